#!/bin/bash
# Starts the database side for SQL Server: a PostgreSQL cluster of its own, the database kis with
# the schema loaded, and the SQL Server stand-in (stubs/SqlServerStandIn, TDS -> PostgreSQL).
# Usage: bash stubs/db/start.sh [stop]   (start again = restart, the database is created anew)
# Settings (environment): KIS_PG_DATA, KIS_PG_PORT, KIS_TDS_PORT, KIS_SCHEMA, PG_BIN.
set -e
here=$(cd "$(dirname "$0")" && pwd)
PG_BIN=${PG_BIN:-$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)}
KIS_PG_DATA=${KIS_PG_DATA:-/tmp/kis-pg}
KIS_PG_PORT=${KIS_PG_PORT:-55432}
KIS_TDS_PORT=${KIS_TDS_PORT:-14330}
KIS_SCHEMA=${KIS_SCHEMA:-$here/../../Jalvarix.Kis.Db/sql/WIDB.sql}
pidfile=/tmp/kis-standin.pid
log=/tmp/kis-standin.log
# PostgreSQL refuses to run as root: as root its commands run as the postgres user
pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
psql_kis() { PGOPTIONS="-c client_min_messages=warning" psql -X -q -h 127.0.0.1 -p "$KIS_PG_PORT" -U postgres -v ON_ERROR_STOP=1 "$@"; }

# stop what an earlier start left running
if [ -f $pidfile ]; then
	kill "$(cat $pidfile)" 2>/dev/null || true
	rm -f $pidfile
fi
if [ -f "$KIS_PG_DATA/postmaster.pid" ]; then
	pg "$PG_BIN/pg_ctl" -D "$KIS_PG_DATA" -m fast -w stop >/dev/null || true
fi
[ "$1" = stop ] && exit 0

if [ ! -f "$KIS_PG_DATA/PG_VERSION" ]; then
	mkdir -p "$KIS_PG_DATA"
	[ "$(id -u)" = 0 ] && chown postgres "$KIS_PG_DATA"
	pg "$PG_BIN/initdb" -D "$KIS_PG_DATA" -U postgres -A trust -E UTF8 >/dev/null
fi
pg "$PG_BIN/pg_ctl" -D "$KIS_PG_DATA" -w -l "$KIS_PG_DATA/server.log" \
	-o "-c listen_addresses=127.0.0.1 -p $KIS_PG_PORT -k /tmp" start >/dev/null
psql_kis -d postgres -c 'DROP DATABASE IF EXISTS kis' -c 'CREATE DATABASE kis'
if [ -f "$KIS_SCHEMA" ]; then
	psql_kis -d kis -f "$KIS_SCHEMA"
fi

dotnet build "$here/../SqlServerStandIn" -v q -nologo >/dev/null
KIS_TDS_PORT=$KIS_TDS_PORT KIS_PG_CONN="Host=127.0.0.1;Port=$KIS_PG_PORT;Username=postgres;Database=kis" \
	setsid dotnet "$here/../SqlServerStandIn/bin/Debug/net10.0/SqlServerStandIn.dll" >$log 2>&1 </dev/null &
echo $! >$pidfile
for i in $(seq 1 60); do
	if (exec 3<>/dev/tcp/127.0.0.1/$KIS_TDS_PORT) 2>/dev/null; then
		echo "SQL Server stand-in on 127.0.0.1:$KIS_TDS_PORT (PostgreSQL on 127.0.0.1:$KIS_PG_PORT), log $log"
		exit 0
	fi
	sleep 0.5
done
echo "stand-in did not start, see $log" >&2
exit 1
