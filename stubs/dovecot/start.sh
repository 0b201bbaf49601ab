#!/bin/bash
# Starts (or restarts) the Dovecot of dovecot.conf in the background; "start.sh stop" stops it.
# Runtime data, the Maildir of user gps (password gpsheslo) and the log live in /tmp/kis-mail.
# A test mail is a file written into /tmp/kis-mail/gps/Maildir/new; its mtime is the INTERNALDATE.
set -e
CONF="$(cd "$(dirname "$0")" && pwd)/dovecot.conf"
D=/tmp/kis-mail
if [ -f $D/run/master.pid ] && kill -0 "$(cat $D/run/master.pid)" 2>/dev/null; then
	/usr/sbin/dovecot -c "$CONF" stop
	while kill -0 "$(cat $D/run/master.pid 2>/dev/null)" 2>/dev/null; do sleep 0.2; done
fi
[ "$1" = stop ] && exit 0
mkdir -p $D/run $D/state $D/gps/Maildir/{new,cur,tmp}
chown -R nobody:nogroup $D/gps
echo "gps:{PLAIN}gpsheslo" > $D/passwd
/usr/sbin/dovecot -c "$CONF" </dev/null >/dev/null 2>&1
for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/10143) 2>/dev/null && exit 0; sleep 0.2; done
echo "dovecot did not start, see $D/dovecot.log" >&2; exit 1
