#!/usr/bin/env bash
# Starts what the program and the tests need on this machine: MariaDB (loading database/*.sql
# into a new, empty server) and, once built, the SQL Server stand-in on 127.0.0.1.
# Sourced by .ci/run and start.sh; installs nothing.
set -e
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
DB_USER=drarovio
DB_PASS=drarovio

if ! mysqladmin ping >/dev/null 2>&1; then
  service mariadb start >/dev/null 2>&1 || (mysqld_safe >/dev/null 2>&1 &)
  for i in $(seq 1 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysql -e "CREATE USER IF NOT EXISTS '$DB_USER'@'localhost' IDENTIFIED BY '$DB_PASS';
          CREATE USER IF NOT EXISTS '$DB_USER'@'127.0.0.1' IDENTIFIED BY '$DB_PASS';
          GRANT ALL ON *.* TO '$DB_USER'@'localhost' WITH GRANT OPTION;
          GRANT ALL ON *.* TO '$DB_USER'@'127.0.0.1' WITH GRANT OPTION;"

# database/load.sh creates the databases from database/ where they are missing;
# DB_RELOAD=1 (set by .ci/run) drops and loads them afresh.
if [ -x "$ROOT/database/load.sh" ]; then "$ROOT/database/load.sh" ${DB_RELOAD:+--reload}; fi

# The SQL Server stand-in, when it is built.
SQLSTANDIN="$ROOT/bin/SqlServerStandIn.exe"
SQLPORT=${SQLPORT:-14330}
if [ -f "$SQLSTANDIN" ] && ! (exec 3<>/dev/tcp/127.0.0.1/$SQLPORT) 2>/dev/null; then
  (cd "$ROOT/bin" && nohup mono "$SQLSTANDIN" $SQLPORT > /tmp/sqlserver-standin.log 2>&1 &)
  for i in $(seq 1 30); do (exec 3<>/dev/tcp/127.0.0.1/$SQLPORT) 2>/dev/null && break; sleep 1; done
fi
