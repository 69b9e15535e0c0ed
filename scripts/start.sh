#!/usr/bin/env bash
# Builds the harness (001) and runs one pass of the LORLENEX label-printing job under Mono.
set -euo pipefail
cd "$(dirname "$0")/.."
scripts/setup.sh
dotnet build 001_NORVATIAJobsTestProjects/NORVATIA.Jobs.TestProjects.csproj
cd 001_NORVATIAJobsTestProjects/bin/Debug
mono NORVATIA.Jobs.TestProjects.exe
