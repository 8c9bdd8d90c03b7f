#!/usr/bin/env bash
# Builds everything and runs the tests: starts the services first (scripts/services.sh), and a
# virtual display for the desktop program's tests when none is set.
set -e
ROOT=$(cd "$(dirname "$0")/.." && pwd)
bash "$ROOT/scripts/services.sh"
export MONO_IOMAP=all
if [ -z "$DISPLAY" ]; then
  Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  export DISPLAY=:99
fi
# the test projects share the running services, so they run one after another
dotnet test "$ROOT/MDFe.sln" -m:1
