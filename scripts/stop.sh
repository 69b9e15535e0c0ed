#!/usr/bin/env bash
# Stops the SQL Server stand-in that scripts/setup.sh started (MariaDB, a system service, keeps running).
set -euo pipefail
cd "$(dirname "$0")/.."
if [ -f .run/sqlserver.pid ]; then
  kill "$(cat .run/sqlserver.pid)" 2>/dev/null || true
  rm -f .run/sqlserver.pid
fi
