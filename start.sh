#!/usr/bin/env bash
# Starts the stand-ins (SQL Server on 127.0.0.1:14330, the SaaS API on 127.0.0.1:18080) and the
# Outlook host with the add-in for a message file; stops the stand-ins when the form closes.
#   ./start.sh stubs/OutlookHost/sample/received.txt     (build first: see README)
# Settings: SQL_PORT, API_PORT, SQL_DATA (the stand-in's database folder; delete it to start over).
# The ODBC entry (stubs/registry) and the add-in's apiUrl name ports 14330 and 18080.
set -euo pipefail
cd "$(dirname "$0")"
SQL_PORT=${SQL_PORT:-14330} API_PORT=${API_PORT:-18080} SQL_DATA=${SQL_DATA:-${TMPDIR:-/tmp}/calbetor-sql}
export MONO_IOMAP=all LD_LIBRARY_PATH="$PWD/stubs/shlwapi" MONO_REGISTRY_PATH="$PWD/stubs/registry"
pids=()
trap 'kill "${pids[@]}" 2>/dev/null || true' EXIT
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll --port "$SQL_PORT" --data "$SQL_DATA" &
pids+=($!)
(cd stubs/SaasApi/bin/Debug/net48 && exec mono SaasApi.exe --port "$API_PORT" --sql-port "$SQL_PORT") &
pids+=($!)
for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/"$SQL_PORT") 2>/dev/null && break; sleep 0.2; done
mono stubs/OutlookHost/bin/Debug/net48/OutlookHost.exe "$@"
