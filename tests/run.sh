#!/usr/bin/env bash
# Builds the program, its tests and both stand-ins (stubs/meter, stubs/serial),
# starts one stand-in meter of each kind, and runs every test under Xvfb with
# the modem-line library preloaded and Mono mapping the program's Windows
# paths (MONO_IOMAP=all). The meters end with the run.
set -euo pipefail
cd "$(dirname "$0")/.."
export METER_DIR="$(mktemp -d)"
stubs/meter/start.sh DMP40 HADI DSC M4215
trap stubs/meter/stop.sh EXIT
dotnet build -nologo tests/Syrevia_Calibrator.Tests
MONO_IOMAP=all LD_PRELOAD="$PWD/stubs/serial/modemlines.so" xvfb-run -a dotnet test --no-build tests/Syrevia_Calibrator.Tests
