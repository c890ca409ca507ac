#!/usr/bin/env bash
# Builds everything and runs the tests under Xvfb against a private MariaDB (port 3307), which it starts and stops.
set -euo pipefail
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
D="$(mktemp -d)"
PORT="${CNAS_TEST_PORT:-3307}"
N=99; while [ -e "/tmp/.X11-unix/X$N" ] || [ -e "/tmp/.X$N-lock" ]; do N=$((N + 1)); done
stop() {
    kill "$(cat "$D/mysqld.pid" 2>/dev/null)" "$(cat "$D/xvfb.pid" 2>/dev/null)" 2>/dev/null || true
    sleep 2; rm -rf "$D"
}
trap stop EXIT
Xvfb ":$N" -screen 0 1280x1024x24 -nolisten tcp >"$D/xvfb.log" 2>&1 & echo $! >"$D/xvfb.pid"
mariadb-install-db --datadir="$D/data" --user=root --auth-root-authentication-method=normal --skip-test-db >"$D/install.log" 2>&1
mariadbd --no-defaults --datadir="$D/data" --socket="$D/mysqld.sock" --port="$PORT" --bind-address=127.0.0.1 \
    --user=root --pid-file="$D/mysqld.pid" --character-set-server=utf8mb4 >"$D/mysqld.log" 2>&1 &
for i in $(seq 60); do mariadb --socket="$D/mysqld.sock" -uroot -e "SELECT 1" >/dev/null 2>&1 && break; sleep 1; done
mariadb --socket="$D/mysqld.sock" -uroot <<SQL
CREATE DATABASE cnas CHARACTER SET utf8mb4;
CREATE USER 'cnas'@'127.0.0.1' IDENTIFIED BY 'cnas_pwd';
GRANT ALL ON cnas.* TO 'cnas'@'127.0.0.1';
SQL
mariadb --socket="$D/mysqld.sock" -uroot cnas < "$ROOT/CNAS_DBSync/sql/cnas_schema.sql"
for i in $(seq 30); do [ -e "/tmp/.X11-unix/X$N" ] && break; sleep 1; done
export CNAS_TEST_PORT="$PORT" DISPLAY=":$N"
cd "$ROOT"
dotnet build CNAS.sln
dotnet test CNAS.sln --no-build "$@"
