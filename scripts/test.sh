#!/usr/bin/env bash
# Builds the program, its stand-ins and tests, and runs the tests under Mono and Xvfb.
set -e
cd "$(dirname "$0")/.."
dotnet build tests/AllInOneAutoMationTool.Tests.csproj -nologo -v q
. scripts/market.sh
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
export SHEETS_STANDIN_DIR="$PWD/tests/bin/Debug/net48/sheets"
out=$(mktemp)
set +e
xvfb-run -a -s "-screen 0 1600x1000x24" mono "$runner" tests/bin/Debug/net48/AllInOneAutoMationTool.Tests.dll -parallel none -noshadow | tee "$out"
rc=${PIPESTATUS[0]}
grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*' "$out" | tail -1 | awk -F'[:,] *' '{print $2-$4-$6 " passed, " $4+$6 " failed"}'
exit $rc
