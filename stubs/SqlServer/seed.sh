#!/usr/bin/env bash
# Loads a .sql script into the running SQL Server stand-in through TDS, as sqlcmd would:
#   seed.sh [file.sql] [NAME=value ...]
# Batches are split at GO lines; $(NAME) is replaced by the value given. For seed.sql (the
# accounting system's tables that the program reads but never creates) EMPRESA names the company
# database (default ctEMPRESA_DEMO; start.sh runs this on every start).
set -u
here="$(cd "$(dirname "$0")" && pwd)"
file="${1:-$here/seed.sql}"; [ $# -gt 0 ] && shift
vars=(--var "EMPRESA=ctEMPRESA_DEMO")
for kv in "$@"; do vars+=(--var "$kv"); done
dll="$here/bin/Debug/net10.0/SqlServerStandIn.dll"
[ -f "$dll" ] || dotnet build "$here/SqlServerStandIn.csproj" -nologo -v q >/dev/null || exit 1
exec dotnet "$dll" --run "$file" --port "${SQL_PORT:-14333}" --user "${SQL_USER:-dorrimex}" --password "${SQL_PASSWORD:-Sku-Local1}" "${vars[@]}"
