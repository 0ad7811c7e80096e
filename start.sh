#!/usr/bin/env bash
# Starts the stand-in meters of the kinds given (one HADI when none is named),
# then builds Syrevia Calibrator and starts it from its output folder, with the
# modem-line library preloaded, on the display in DISPLAY, or under Xvfb where
# there is none. The meters end with the program.
set -euo pipefail
root="$(cd "$(dirname "$0")" && pwd)"
cd "$root"
[ $# -gt 0 ] || set -- HADI
"$root/stubs/meter/start.sh" "$@"
trap "$root/stubs/meter/stop.sh" EXIT
dotnet build -nologo -v q Syrevia_Calibrator.csproj
cd bin/Debug/net48
export MONO_IOMAP=all LD_PRELOAD="$root/stubs/serial/modemlines.so"
if [ -n "${DISPLAY:-}" ]; then
    mono Syrevia_Calibrator.exe
else
    xvfb-run -a mono Syrevia_Calibrator.exe
fi
