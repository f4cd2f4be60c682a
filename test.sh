#!/bin/bash
# Builds FitnessManager and its tests, creates a fresh test database (scripts/setup.sh) and runs
# the xunit tests under Mono; without a display it starts Xvfb on :99 first.
set -e
cd "$(dirname "$0")"
dotnet build tests/FitnessManager.Tests/FitnessManager.Tests.csproj -nologo -v q
out=tests/FitnessManager.Tests/bin/Debug/net48
bash scripts/setup.sh "$out" --fresh
if [ -z "$DISPLAY" ]; then
  pgrep -f "Xvfb :99" >/dev/null || (Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &)
  sleep 1
  export DISPLAY=:99
fi
runner=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
set +e
MONO_IOMAP=all timeout 1200 mono "$runner" "$out/FitnessManager.Tests.dll" -noshadow -noappdomain -parallel none "$@" | tee /tmp/fm-tests.log
rc=${PIPESTATUS[0]}
grep -o "Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*" /tmp/fm-tests.log | tail -1 |
  awk -F'[:,] *' '{ print $2 - $4 - $6 - $8 " passed, " $4 + $6 " failed, " $8 " skipped" }'
exit $rc
