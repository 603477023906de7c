#!/bin/sh
# Starts the stand-in for the Yahoo IMAP server: Debian's Dovecot (dovecot-imapd) on 127.0.0.1:1143,
# one account (see ./users), mail kept under $TMPDIR/mboxyahoowizard-imap. Safe to run twice.
set -e
here=$(cd "$(dirname "$0")" && pwd)
dir=${TMPDIR:-/tmp}/mboxyahoowizard-imap
if [ -f "$dir/run/master.pid" ] && kill -0 "$(cat "$dir/run/master.pid")" 2>/dev/null; then
  echo "imap stand-in already running on 127.0.0.1:1143"
  exit 0
fi
mkdir -p "$dir/run" "$dir/state" "$dir/mail"
chown dovecot:dovecot "$dir/mail"
sed -e "s|@DIR@|$dir|g" -e "s|@HERE@|$here|g" "$here/dovecot.conf" > "$dir/dovecot.conf"
/usr/sbin/dovecot -c "$dir/dovecot.conf" </dev/null >/dev/null 2>&1
echo "imap stand-in started on 127.0.0.1:1143"
