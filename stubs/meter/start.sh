#!/usr/bin/env bash
# Starts one stand-in meter per kind given (DMP40, HADI, DSC, M4215), each on
# the next free /dev/ttyUSBn, and prints which is where. Builds the meter and
# the modem-line library (stubs/serial) first. Each meter reads its load
# signal (mV/V) from $METER_DIR/ttyUSBn.signal, written as 1.0 if missing;
# $METER_DIR/meters lists "KIND PORT SERIAL SIGNAL_FILE", one meter a line.
# stop.sh ends them.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
METER_DIR="${METER_DIR:-/tmp/syrevia-meters}"
mkdir -p "$METER_DIR"
dotnet build "$here/meter.csproj" -nologo -v q >/dev/null
gcc -shared -fPIC -o "$here/../serial/modemlines.so" "$here/../serial/modemlines.c" -ldl
n=0
for kind in "$@"; do
    while [ -e "/dev/ttyUSB$n" ]; do n=$((n + 1)); done
    port="/dev/ttyUSB$n"
    serial=$((1234560 + n))
    signal="$METER_DIR/ttyUSB$n.signal"
    [ -f "$signal" ] || echo 1.0 > "$signal"
    setsid socat PTY,link="$port",raw,echo=0 EXEC:"mono $here/bin/Debug/net48/meter.exe $kind $serial $signal" </dev/null >/dev/null 2>&1 &
    echo $! >> "$METER_DIR/pids"
    while [ ! -e "$port" ]; do sleep 0.1; done
    echo "$kind $port $serial $signal" >> "$METER_DIR/meters"
    echo "$kind on $port, serial $serial, signal in $signal"
done
