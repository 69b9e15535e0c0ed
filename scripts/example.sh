#!/usr/bin/env bash
# Builds and runs one example program, examples/<name>, under Mono: scripts/example.sh <name>
set -euo pipefail
cd "$(dirname "$0")/.."
scripts/setup.sh
# 003 names its files with backslash paths (PlugIn\CUSDECI\...): Mono maps them to folders (see scripts/test.sh).
[ "$1" != CusdeciCommon ] || export MONO_IOMAP=all
dotnet build "examples/$1" -nologo -v q
cd "examples/$1/bin/Debug"
mono ./*.exe
