#!/usr/bin/env bash
# Ends the stand-in meters that start.sh started.
METER_DIR="${METER_DIR:-/tmp/syrevia-meters}"
[ -f "$METER_DIR/pids" ] && kill $(cat "$METER_DIR/pids") 2>/dev/null
rm -f "$METER_DIR/pids" "$METER_DIR/meters"
