#!/usr/bin/env bash
# Builds and starts the GSM modem stand-in (stubs/ModemStandIn) in the background on 127.0.0.1.
#   start.sh [port [stateFolder]]   defaults 7700 and /tmp/kis-modem; a running one is stopped first
#   start.sh stop [stateFolder]
set -euo pipefail
here=$(cd "$(dirname "$0")/.." && pwd)
if [ "${1:-}" = stop ]; then state=${2:-/tmp/kis-modem}; else port=${1:-7700}; state=${2:-/tmp/kis-modem}; fi
pidfile=$state/modem.pid
if [ -f "$pidfile" ]; then
	pid=$(cat "$pidfile")
	kill "$pid" 2>/dev/null || true
	while kill -0 "$pid" 2>/dev/null; do sleep 0.1; done
	rm -f "$pidfile"
fi
[ "${1:-}" = stop ] && exit 0
mkdir -p "$state"
dotnet build -nologo -v q "$here/ModemStandIn" >/dev/null
nohup dotnet "$here/ModemStandIn/bin/Debug/net10.0/ModemStandIn.dll" "$port" "$state" >"$state/modem.log" 2>&1 &
echo $! >"$pidfile"
for _ in $(seq 100); do
	(exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && { echo "modem stand-in on 127.0.0.1:$port, state $state"; exit 0; }
	sleep 0.1
done
echo "modem stand-in did not start, see $state/modem.log" >&2; exit 1
