#!/usr/bin/env bash
# Builds the harness (001) and runs one pass of the LORLENEX label-printing job under Mono.
set -euo pipefail
cd "$(dirname "$0")/.."
scripts/setup.sh
dotnet build NORVATIA.Jobs.TestProjects/NORVATIA.Jobs.TestProjects.csproj -nologo -v q
cd NORVATIA.Jobs.TestProjects/bin/Debug
mono NORVATIA.Jobs.TestProjects.exe
printer=$(sed -n 's/.*key="Printer" value="\([^"]*\)".*/\1/p' NORVATIA.Jobs.TestProjects.exe.config)
echo "spooled labels: ${WINSPOOL_DIR:-$PWD/spool}/$printer/"
echo "day log:        $PWD/Log\\RunLog\\$(date +%F).RunLog.txt"
