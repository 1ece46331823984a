#!/usr/bin/env bash
# Starts the SQL Server stand-in in the background: TDS on 127.0.0.1,14333 (SQL login dorrimex /
# Sku-Local1), one SQLite file per database in .data/sql; builds it first when needed, waits
# until the port answers, writes .data/sql/server.pid and loads seed.sql through it (the host's
# tables; seed.sh; "start.sh EMPRESA=<company database>" names the company database, default
# ctEMPRESA_DEMO; "--no-seed" skips it). SQL_PORT, SQL_DATA, SQL_USER, SQL_PASSWORD change the
# defaults.
set -u
here="$(cd "$(dirname "$0")" && pwd)"
root="$(cd "$here/../.." && pwd)"
port="${SQL_PORT:-14333}"
data="${SQL_DATA:-$root/.data/sql}"
dll="$here/bin/Debug/net10.0/SqlServerStandIn.dll"
mkdir -p "$data"
if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
  echo "SQL Server stand-in: 127.0.0.1,$port already answers"; exit 0
fi
if [ ! -f "$dll" ] || [ -n "$(find "$here/src" "$here/SqlServerStandIn.csproj" -newer "$dll" 2>/dev/null | head -1)" ]; then
  dotnet build "$here/SqlServerStandIn.csproj" -nologo -v q >"$data/build.log" 2>&1 || { cat "$data/build.log"; exit 1; }
fi
nohup dotnet "$dll" --port "$port" --data "$data" --user "${SQL_USER:-dorrimex}" --password "${SQL_PASSWORD:-Sku-Local1}" \
  >"$data/server.log" 2>&1 </dev/null &
echo $! >"$data/server.pid"
for _ in $(seq 1 100); do
  if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
    echo "SQL Server stand-in on 127.0.0.1,$port (pid $(cat "$data/server.pid"), data in $data)"
    if [ "${1:-}" != "--no-seed" ]; then "$here/seed.sh" "$here/seed.sql" "$@" || exit 1; fi
    exit 0
  fi
  kill -0 "$(cat "$data/server.pid")" 2>/dev/null || break
  sleep 0.2
done
echo "SQL Server stand-in did not start:"; cat "$data/server.log"; exit 1
