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
setsid xvfb-run -a -s "-screen 0 1600x1000x24" mono "$runner" tests/bin/Debug/net48/AllInOneAutoMationTool.Tests.dll -parallel none -noshadow > "$out" 2>&1 < /dev/null &
sid=$!
wait $sid
rc=$?
# Ends any browser or driver that a failed test left running (they would hold the output open).
pkill -KILL -s $sid 2>/dev/null
cat "$out"
# The failed tests again, last, where a shortened log still shows them.
grep -A12 '\[FAIL\]' "$out"
grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*' "$out" | tail -1 | awk -F'[:,] *' '{print $2-$4-$6 " passed, " $4+$6 " failed"}'
exit $rc
