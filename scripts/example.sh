#!/usr/bin/env bash
# Builds and runs one example program, examples/<name>, under Mono: scripts/example.sh <name>
set -euo pipefail
cd "$(dirname "$0")/.."
scripts/setup.sh
# Mono's System.Data.OracleClient loads Oracle's client library (libclntsh.so) from the library path: the stand-in.
export LD_LIBRARY_PATH="$PWD/stubs/oci${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
# 003 names its files with backslash paths (PlugIn\CUSDECI\...): Mono maps them to folders (see scripts/test.sh).
[ "$1" != CusdeciCommon ] || export MONO_IOMAP=all
dotnet build "examples/$1" -nologo -v q
cd "examples/$1/bin/Debug"
mono ./*.exe
