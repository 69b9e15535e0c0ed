#!/usr/bin/env bash
# Prepares this machine for a build and a run: installs the Debian packages that are missing.
set -euo pipefail
cd "$(dirname "$0")/.."

PACKAGES="mono-complete libgdiplus gcc libc6-dev pkg-config libfreetype-dev libfontconfig-dev fonts-noto-cjk"
missing=""
for p in $PACKAGES; do
  dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
  echo "installing:$missing"
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi

# Native stand-ins for FNTHEX32.DLL and winspool.drv (copied beside NORVATIA.dll by its build), and the
# harness's printer (appSettings "Printer") "installed" as a folder under the stand-in spooler's root.
cc -shared -fPIC -O2 -o stubs/FNTHEX32/libFNTHEX32.so stubs/FNTHEX32/fnthex32.c $(pkg-config --cflags --libs freetype2 fontconfig)
cc -shared -fPIC -O2 -o stubs/winspool/libwinspool.so stubs/winspool/winspool.c
printer=$(sed -n 's/.*key="Printer" value="\([^"]*\)".*/\1/p' 001_NORVATIAJobsTestProjects/App.config)
mkdir -p "${WINSPOOL_DIR:-001_NORVATIAJobsTestProjects/bin/Debug/spool}/$printer"
