#!/usr/bin/env bash
# Starts the program: the SQL Server stand-in on 127.0.0.1:14330 (database file data/evveren.db, created from
# database/*.sql when new), then EvveRen.ManuManage under Mono. Build first: dotnet build EvveRen.slnx
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
mkdir -p data
mono bin/SqlServerStandIn.exe --port 14330 --db data/evveren.db --scripts database &
server=$!
trap 'kill $server 2>/dev/null' EXIT
for i in $(seq 1 100); do (exec 3<>/dev/tcp/127.0.0.1/14330) 2>/dev/null && break; sleep 0.2; done
cd bin && mono EvveRen.ManuManage.exe "$@"
