#!/usr/bin/env bash
# Prepares this machine for a build and a run: installs the Debian packages that are missing.
set -euo pipefail
cd "$(dirname "$0")/.."

PACKAGES="mono-complete libgdiplus"
missing=""
for p in $PACKAGES; do
  dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
  echo "installing:$missing"
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi
