#!/usr/bin/env bash
# MariaDB in Oracle mode (sql_mode=ORACLE) stands in for elvarenAdmin's Oracle server.
# Starts a private instance on 127.0.0.1 (port of the App.config setting) and loads db/schema.sql into it;
# an instance that already runs is left as it is, rows and all.
set -e
here=$(cd "$(dirname "$0")" && pwd)
dir=${ELVAREN_DB_DIR:-/tmp/elvaren-db}
sock=$dir/mariadb.sock
if ! mariadb-admin --socket="$sock" ping >/dev/null 2>&1; then
  rm -rf "$dir" && mkdir -p "$dir"
  mariadb-install-db --user=root --datadir="$dir/data" >"$dir/install.log" 2>&1
  mariadbd --user=root --datadir="$dir/data" --socket="$sock" --pid-file="$dir/mariadb.pid" \
    --bind-address=127.0.0.1 --port=3307 --sql-mode=ORACLE --lower-case-table-names=1 \
    --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci >"$dir/mariadb.log" 2>&1 &
  for i in $(seq 60); do mariadb-admin --socket="$sock" ping >/dev/null 2>&1 && break; sleep 1; done
  mariadb --socket="$sock" --default-character-set=utf8mb4 <"$here/schema.sql"
fi
