#!/usr/bin/env bash
# Builds the program and its tests and runs every test under Xvfb, with Mono
# mapping the program's Windows paths (MONO_IOMAP=all).
set -euo pipefail
cd "$(dirname "$0")/.."
MONO_IOMAP=all xvfb-run -a dotnet test tests/Syrevia_Calibrator.Tests
