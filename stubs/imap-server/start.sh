#!/bin/sh
# Starts the stand-in for the Yahoo IMAP server: Debian's Dovecot (dovecot-imapd) on 127.0.0.1:1143,
# one account (see ./users), mail kept under $TMPDIR/mboxyahoowizard-imap. Safe to run twice.
set -e
here=$(cd "$(dirname "$0")" && pwd)
dir=${TMPDIR:-/tmp}/mboxyahoowizard-imap
listening() { bash -c 'exec 3<>/dev/tcp/127.0.0.1/1143' 2>/dev/null; }
if listening; then
  echo "imap stand-in already running on 127.0.0.1:1143"
  exit 0
fi
# A master.pid left by a run that was killed may name a live process of another program.
rm -rf "$dir/run"
mkdir -p "$dir/run" "$dir/state" "$dir/mail"
chown dovecot:dovecot "$dir/mail"
sed -e "s|@DIR@|$dir|g" -e "s|@HERE@|$here|g" "$here/dovecot.conf" > "$dir/dovecot.conf"
/usr/sbin/dovecot -c "$dir/dovecot.conf" </dev/null >/dev/null 2>&1
for i in 1 2 3 4 5 6 7 8 9 10; do listening && break; sleep 1; done
listening || { echo "imap stand-in did not start; see $dir/dovecot.log" >&2; exit 1; }
echo "imap stand-in started on 127.0.0.1:1143"
