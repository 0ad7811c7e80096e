#!/usr/bin/env bash
# Builds Syrevia Calibrator and starts it from its output folder, on the
# display in DISPLAY, or under Xvfb where there is none.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build -nologo -v q Syrevia_Calibrator.csproj
cd bin/Debug/net48
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
    exec mono Syrevia_Calibrator.exe
fi
exec xvfb-run -a mono Syrevia_Calibrator.exe
