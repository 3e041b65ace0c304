#!/bin/bash
# Starts a local IMAP server (dovecot, 127.0.0.1 only, user test password test) for tests and tries.
# Usage: start-dovecot.sh <tmpdir> <port>
# It starts dovecot in the background, waits until the port answers, then prints dovecot's pid
# (also written to <tmpdir>/dovecot.pid). Stop it with: kill <pid>
set -euo pipefail

if [ $# -ne 2 ]; then
    echo "usage: $0 <tmpdir> <port>" >&2
    exit 2
fi
dir=$(mkdir -p "$1" && cd "$1" && pwd)
port=$2
here=$(cd "$(dirname "$0")" && pwd)

mkdir -p "$dir/run" "$dir/state" "$dir/mail"
chown nobody:nogroup "$dir/mail"
sed -e "s|@DIR@|$dir|g" -e "s|@PORT@|$port|g" "$here/dovecot.conf" > "$dir/dovecot.conf"
echo 'test:{PLAIN}test' > "$dir/users"

dovecot -F -c "$dir/dovecot.conf" > "$dir/dovecot.out" 2>&1 &
pid=$!
echo "$pid" > "$dir/dovecot.pid"

for _ in $(seq 1 50); do
    if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
        echo "$pid"
        exit 0
    fi
    if ! kill -0 "$pid" 2>/dev/null; then
        break
    fi
    sleep 0.1
done
echo "dovecot did not start; see $dir/dovecot.out and $dir/dovecot.log" >&2
kill "$pid" 2>/dev/null || true
exit 1
