#!/bin/bash
# Starts (or with "stop" ends) every stand-in the services and the tests need: the SQL Server
# stand-in on PostgreSQL, the GSM modem stand-in and the Dovecot mail server.
set -e
here=$(cd "$(dirname "$0")" && pwd)
bash "$here/db/start.sh" "$@"
bash "$here/modem/start.sh" "$@"
bash "$here/dovecot/start.sh" "$@"
