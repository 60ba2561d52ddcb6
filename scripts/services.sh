#!/usr/bin/env bash
# Starts or stops what runs beside the program: a private MariaDB (schema from db/schema.sql),
# the UDB database server stand-in (stubs/UdbServer) and the main server stand-in (stubs/DravalixServer).
#   scripts/services.sh start | stop
# Settings (environment): DRAVALIX_RUN (state folder), DB_PORT (3307), UDB_PORT (9872), SVR_PORT (9871).
set -e
top=$(cd "$(dirname "$0")/.." && pwd)
run=${DRAVALIX_RUN:-/tmp/dravalix-run}
db_port=${DB_PORT:-3307}
export UDB_PORT=${UDB_PORT:-9872} SVR_PORT=${SVR_PORT:-9871}
export DB_SOCKET=$run/mysqld.sock DB_PORT=$db_port DB_NAME=${DB_NAME:-dravalix} DB_USER=${DB_USER:-dravalix} DB_PASSWORD=${DB_PASSWORD:-dravalix}
stubs=$top/stubs

start_db() {
  command -v mysqld >/dev/null || { echo "services: mysqld missing (apt-get install mariadb-server)"; return 1; }
  rm -rf "$run/db"; mkdir -p "$run/db"
  mysql_install_db --no-defaults --datadir="$run/db" --auth-root-authentication-method=normal --user="$(id -un)" >"$run/db-install.log" 2>&1
  mysqld --no-defaults --datadir="$run/db" --socket="$DB_SOCKET" --port="$db_port" --bind-address=127.0.0.1 \
    --pid-file="$run/mysqld.pid" --user="$(id -un)" --lower-case-table-names=1 >"$run/mysqld.log" 2>&1 &
  for i in $(seq 60); do mysqladmin --no-defaults -uroot --socket="$DB_SOCKET" ping >/dev/null 2>&1 && break; sleep 0.5; done
  mysql --no-defaults -uroot --socket="$DB_SOCKET" <<SQL
CREATE DATABASE $DB_NAME CHARACTER SET utf8mb4;
CREATE USER '$DB_USER'@'localhost' IDENTIFIED BY '$DB_PASSWORD';
CREATE USER '$DB_USER'@'127.0.0.1' IDENTIFIED BY '$DB_PASSWORD';
GRANT ALL ON *.* TO '$DB_USER'@'localhost';
GRANT ALL ON *.* TO '$DB_USER'@'127.0.0.1';
SET GLOBAL log_bin_trust_function_creators = 1;
SQL
  if [ -f "$top/db/schema.sql" ]; then
    mysql --no-defaults -uroot --socket="$DB_SOCKET" "$DB_NAME" < "$top/db/schema.sql"
  fi
}

start_stub() { # name exe port
  local dir="$stubs/$1/bin/Debug/net48"
  [ -f "$dir/$2" ] || return 0
  (cd "$dir" && exec mono "$2") >"$run/$1.log" 2>&1 &
  echo $! > "$run/$1.pid"
  for i in $(seq 60); do (exec 3<>/dev/tcp/127.0.0.1/$3) 2>/dev/null && break; sleep 0.5; done
}

stop_all() {
  for p in "$run"/*.pid; do [ -f "$p" ] && kill "$(cat "$p")" 2>/dev/null || true; rm -f "$p"; done
}

case "$1" in
  start)
    mkdir -p "$run"; stop_all
    start_db
    start_stub UdbServer UdbServer.exe "$UDB_PORT"
    start_stub DravalixServer DravalixServer.exe "$SVR_PORT"
    ;;
  stop) stop_all ;;
  *) echo "usage: $0 start|stop"; exit 2 ;;
esac
