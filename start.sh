#!/bin/bash
# Builds FitnessManager, installs and starts what it needs (scripts/setup.sh) and runs it under
# Mono; without a display it starts Xvfb on :99 first.
set -e
cd "$(dirname "$0")"
dotnet build FitnessManager.csproj -nologo -v q
out=bin/Debug/net48
bash scripts/setup.sh "$out"
if [ -z "$DISPLAY" ]; then
  pgrep -f "Xvfb :99" >/dev/null || (Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &)
  sleep 1
  export DISPLAY=:99
fi
cd "$out"
MONO_IOMAP=all exec mono FitnessManager.exe
