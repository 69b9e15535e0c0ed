#!/usr/bin/env bash
# Prepares this machine for a build and a run: installs the Debian packages that are missing, starts MariaDB
# with the database norvatia (schema from db/*.sql) and the SQL Server stand-in (stubs/SqlServer) on 127.0.0.1:1433.
set -euo pipefail
cd "$(dirname "$0")/.."

PACKAGES="mono-complete libgdiplus mariadb-server gcc libc6-dev pkg-config libfreetype-dev libfontconfig-dev libmariadb-dev fonts-noto-cjk libreoffice-writer-nogui libreoffice-calc-nogui libreoffice-impress-nogui"
missing=""
for p in $PACKAGES; do
  dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
  echo "installing:$missing"
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi

# MariaDB: table names case-insensitive like SQL Server's (set before the data directory holds tables).
CNF=/etc/mysql/mariadb.conf.d/60-norvatia.cnf
[ -f "$CNF" ] || printf '[mysqld]\nlower_case_table_names = 1\n' > "$CNF"
mysqladmin ping >/dev/null 2>&1 || service mariadb start >/dev/null
[ "$(mysql -Nse 'SELECT @@lower_case_table_names')" = 1 ] || service mariadb restart >/dev/null
mysql <<'SQL'
CREATE DATABASE IF NOT EXISTS norvatia CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'norvatia'@'localhost' IDENTIFIED BY 'norvatia';
CREATE USER IF NOT EXISTS 'norvatia'@'127.0.0.1' IDENTIFIED BY 'norvatia';
GRANT ALL ON norvatia.* TO 'norvatia'@'localhost', 'norvatia'@'127.0.0.1';
SQL
for f in db/*.sql; do
  MYSQL_PWD=norvatia mysql -h127.0.0.1 -unorvatia --default-character-set=utf8mb4 norvatia \
    --init-command="SET sql_mode='MSSQL,STRICT_TRANS_TABLES,ERROR_FOR_DIVISION_BY_ZERO,NO_ENGINE_SUBSTITUTION'" < "$f"
done

# The SQL Server stand-in, unless something already listens there (scripts/stop.sh stops it).
LISTEN="${SQLSERVER_STANDIN_LISTEN:-127.0.0.1:1433}"
listening() { (exec 3<>"/dev/tcp/${LISTEN%:*}/${LISTEN##*:}") 2>/dev/null; }
if ! listening; then
  dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q
  mkdir -p .run
  setsid nohup dotnet stubs/SqlServer/bin/Debug/SqlServerStandIn.dll </dev/null >.run/sqlserver.log 2>&1 &
  echo $! > .run/sqlserver.pid
  for i in $(seq 60); do listening && break; sleep 0.5; done
  listening || { cat .run/sqlserver.log; exit 1; }
fi
# Native stand-ins for FNTHEX32.DLL and winspool.drv (copied beside NORVATIA.dll by its build) and for Oracle's
# client library (stubs/oci/libclntsh.so, found through the LD_LIBRARY_PATH that test.sh and example.sh set),
# and the harness's printer (appSettings "Printer") "installed" as a folder under the stand-in spooler's root.
cc -shared -fPIC -O2 -o stubs/FNTHEX32/libFNTHEX32.so stubs/FNTHEX32/fnthex32.c $(pkg-config --cflags --libs freetype2 fontconfig)
cc -shared -fPIC -O2 -o stubs/winspool/libwinspool.so stubs/winspool/winspool.c
cc -shared -fPIC -O2 -o stubs/oci/libclntsh.so stubs/oci/oci.c $(pkg-config --cflags --libs libmariadb)
printer=$(sed -n 's/.*key="Printer" value="\([^"]*\)".*/\1/p' NORVATIA.Jobs.TestProjects/App.config)
mkdir -p "${WINSPOOL_DIR:-NORVATIA.Jobs.TestProjects/bin/Debug/spool}/$printer"
