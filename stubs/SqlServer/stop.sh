#!/usr/bin/env bash
# Stops the SQL Server stand-in that start.sh started (pid in .data/sql/server.pid).
set -u
here="$(cd "$(dirname "$0")" && pwd)"
data="${SQL_DATA:-$(cd "$here/../.." && pwd)/.data/sql}"
[ -f "$data/server.pid" ] || exit 0
pid="$(cat "$data/server.pid")"
kill "$pid" 2>/dev/null
for _ in $(seq 1 25); do kill -0 "$pid" 2>/dev/null || break; sleep 0.2; done
rm -f "$data/server.pid"
