#!/bin/bash
# Stand-in for SQL Server: starts a private MariaDB on 127.0.0.1 (own data folder, sql_mode MSSQL),
# idempotently, makes the local account that "Integrated Security=True" maps to (the operating
# system user, no password), and creates the other workbench modules' databases from the plainest
# schema scripts in stubs/Modules (no rows). Named in the README.
set -e
HERE="$(cd "$(dirname "$0")" && pwd)"
DIR="${DIVERSITY_MARIADB_DIR:-/tmp/diversityprojects-mariadb}"
PORT="${DIVERSITY_MARIADB_PORT:-14330}"
ME="$(id -un)"
SQL="mariadb --protocol=socket -S $DIR/mysqld.sock -uroot"
if ! mariadb-admin --protocol=socket -S "$DIR/mysqld.sock" -uroot ping >/dev/null 2>&1; then
  mkdir -p "$DIR"
  if [ ! -d "$DIR/data/mysql" ]; then
    mariadb-install-db --no-defaults --user="$ME" --datadir="$DIR/data" --auth-root-authentication-method=normal >"$DIR/install.log" 2>&1
  fi
  (setsid mariadbd --no-defaults --user="$ME" --datadir="$DIR/data" --socket="$DIR/mysqld.sock" \
    --port="$PORT" --bind-address=127.0.0.1 --skip-name-resolve --pid-file="$DIR/mysqld.pid" \
    --log-error="$DIR/error.log" --sql-mode="MSSQL,NO_BACKSLASH_ESCAPES,STRICT_ALL_TABLES" --lower-case-table-names=0 \
    </dev/null >/dev/null 2>&1 &)
  for i in $(seq 1 60); do
    mariadb-admin --protocol=socket -S "$DIR/mysqld.sock" -uroot ping >/dev/null 2>&1 && break
    sleep 1
  done
fi
$SQL -e "CREATE USER IF NOT EXISTS '$ME'@'127.0.0.1' IDENTIFIED BY ''; GRANT ALL ON *.* TO '$ME'@'127.0.0.1' WITH GRANT OPTION;"
for f in "$HERE"/../Modules/*.sql; do
  [ -e "$f" ] || continue
  DB="$(basename "$f" .sql)"
  if [ -z "$($SQL -N -e "SHOW DATABASES LIKE '$DB'")" ]; then
    $SQL -e "CREATE DATABASE \`$DB\`"
    $SQL --init-command="SET sql_mode='MSSQL,NO_BACKSLASH_ESCAPES,STRICT_ALL_TABLES'" "$DB" < "$f"
  fi
done
echo "MariaDB stand-in for SQL Server on 127.0.0.1,$PORT"
