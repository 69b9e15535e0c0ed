#!/usr/bin/env bash
# Builds everything and runs all tests (net48 under Mono).
set -euo pipefail
cd "$(dirname "$0")/.."
scripts/setup.sh
# 003 names its files with backslash paths (PlugIn\CUSDECI\...): Mono maps them to folders.
export MONO_IOMAP=all
dotnet build NORVATIA.sln
dotnet test NORVATIA.sln --no-build
