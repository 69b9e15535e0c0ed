#!/usr/bin/env bash
# Builds everything and runs all tests (net48 under Mono).
set -euo pipefail
cd "$(dirname "$0")/.."
scripts/setup.sh
dotnet build NORVATIA.sln
dotnet test NORVATIA.sln --no-build
