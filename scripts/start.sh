#!/usr/bin/env bash
# Builds and starts the program under the user's display, or under Xvfb when there is none.
set -e
cd "$(dirname "$0")/.."
dotnet build AllInOneAutoMationTool.csproj -nologo -v q
. scripts/market.sh
cd bin/Debug/net48
if [ -n "$DISPLAY" ]; then mono AllInOneAutoMationTool.exe; exit; fi
xvfb-run -a -s "-screen 0 1600x1000x24" mono AllInOneAutoMationTool.exe
