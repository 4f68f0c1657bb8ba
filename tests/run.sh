#!/usr/bin/env bash
# Builds the solution and runs every test under Mono and Xvfb; ends with "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build RenneNex.sln -c Release -v q -nologo
result="$PWD/tests/bin/TestResult.xml"
rm -f "$result"
set +e
xvfb-run -a mono "$HOME/.nuget/packages/nunit.consolerunner/3.16.3/tools/nunit3-console.exe" \
  tests/bin/RenneNex.Tests.dll --noheader --result="$result"
set -e
[ -f "$result" ] || { echo "0 passed, 1 failed"; exit 1; }
passed=$(grep -o -m1 'passed="[0-9]*"' "$result" | tr -dc 0-9)
failed=$(grep -o -m1 'failed="[0-9]*"' "$result" | tr -dc 0-9)
echo "$passed passed, $failed failed"
[ "$failed" = 0 ] && [ "$passed" != 0 ]
