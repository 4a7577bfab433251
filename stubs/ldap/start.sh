#!/bin/bash
# Stand-in for Active Directory, used by this project under test/dev only.
# Usage: bash start.sh DIR  -- fresh database in DIR, slapd on ldap://127.0.0.1:389/
set -e
HERE=$(cd "$(dirname "$0")" && pwd)
DIR=${1:?usage: start.sh DIR}
mkdir -p "$DIR"; DIR=$(cd "$DIR" && pwd)
if [ -f "$DIR/slapd.pid" ]; then
  PID=$(cat "$DIR/slapd.pid"); kill "$PID" 2>/dev/null || true
  for i in $(seq 50); do kill -0 "$PID" 2>/dev/null || break; sleep 0.1; done
fi
rm -rf "${DIR:?}"/*
sed -e "s|@HERE@|$HERE|g" -e "s|@DIR@|$DIR|g" "$HERE/slapd.conf" > "$DIR/slapd.conf"
slapadd -f "$DIR/slapd.conf" -l "$HERE/data.ldif"
slapd -f "$DIR/slapd.conf" -h ldap://127.0.0.1:389/
for i in $(seq 50); do
  ldapsearch -x -H ldap://127.0.0.1:389 -b dc=localhost -s base >/dev/null 2>&1 && exit 0
  sleep 0.1
done
echo "slapd did not answer on 127.0.0.1:389" >&2; exit 1
