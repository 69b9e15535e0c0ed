#!/usr/bin/env bash
# Builds everything and runs all tests (net48 under Mono).
set -euo pipefail
cd "$(dirname "$0")/.."
scripts/setup.sh
# Mono's System.Data.OracleClient loads Oracle's client library (libclntsh.so) from the library path: the stand-in.
export LD_LIBRARY_PATH="$PWD/stubs/oci${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
dotnet build NORVATIA.sln
dotnet test NORVATIA.sln --no-build --filter "FullyQualifiedName!~CusdeciCommonTests"
# 003 names its files with backslash paths (PlugIn\CUSDECI\...), which MONO_IOMAP maps to folders. Mono 6.8 maps
# them when a file is opened but not when a folder is created, which breaks the print job's own day log
# (CreateDirectory, then CreateText): so only 003's tests run with it.
MONO_IOMAP=all dotnet test NORVATIA.sln --no-build --filter "FullyQualifiedName~CusdeciCommonTests"
