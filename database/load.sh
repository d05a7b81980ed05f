#!/usr/bin/env bash
# Creates the system database (belsano5_System) and the business database of the data set
# (DyeingFactory_Business) from database/*.sql, in file-name order, when they are missing; an
# existing database is left alone. `load.sh --reload` drops both first and loads them afresh.
# Runs mysql as root through the unix socket.
set -e
DIR=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
MYSQL="mysql --default-character-set=utf8mb4"
if [ "${1:-}" = "--reload" ]; then
  $MYSQL -e "DROP DATABASE IF EXISTS belsano5_System; DROP DATABASE IF EXISTS DyeingFactory_Business;"
fi
have() { [ -n "$($MYSQL -N -e "SHOW DATABASES LIKE '$1'")" ]; }
if have belsano5_System || have DyeingFactory_Business; then exit 0; fi
# A file named *_both_* is loaded into each database in turn.
for f in "$DIR"/[0-9]*.sql; do
  case "$f" in
    *_both_*) for db in belsano5_System DyeingFactory_Business; do echo "USE $db;"; cat "$f"; done ;;
    *) cat "$f" ;;
  esac
done | $MYSQL || {
  $MYSQL -e "DROP DATABASE IF EXISTS belsano5_System; DROP DATABASE IF EXISTS DyeingFactory_Business;"
  echo "database/load.sh: loading failed, databases dropped" >&2; exit 1; }
