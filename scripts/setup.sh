#!/bin/bash
# Installs and starts what FitnessManager needs on Debian (Mono, Xvfb, the Firebird 3 server),
# then points the program in folder $1 at a database in $1/data, created from db/schema.sql
# when there is none (always anew with --fresh as $2). The login is written to $1/fitnes.ini
# when it has none yet, so that the settings that Options saves there stay.
set -e
dir=$(cd "$1" && pwd)
root=$(cd "$(dirname "$0")/.." && pwd)
need=""
command -v mono >/dev/null || need="$need mono-complete"
command -v Xvfb >/dev/null || need="$need xvfb"
command -v isql-fb >/dev/null || need="$need firebird3.0-server firebird3.0-utils"
if [ -n "$need" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
if ! (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null; then
  mkdir -p /run/firebird3.0 && chown firebird:firebird /run/firebird3.0
  su -s /bin/sh firebird -c "/usr/sbin/fbguard -daemon -forever"
  for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null && break; sleep 0.2; done
fi
. <(grep ^ISC_ /etc/firebird/3.0/SYSDBA.password)
mkdir -p "$dir/data"
chown firebird:firebird "$dir/data"
db="$dir/data/fitnes.fdb"
[ "$2" = "--fresh" ] && rm -f "$db"
if [ ! -f "$db" ]; then
  { echo "CREATE DATABASE 'localhost:$db' USER '$ISC_USER' PASSWORD '$ISC_PASSWORD' DEFAULT CHARACTER SET UTF8;"
    cat "$root/db/schema.sql"; } | isql-fb -q -b >/dev/null
fi
[ -f "$dir/fitnes.ini" ] && [ "$2" != "--fresh" ] && exit 0
cat > "$dir/fitnes.ini" <<INI
[local]
NetworkMode=server
DbPath=$dir/data/
DbName=fitnes.fdb
User=$ISC_USER
Password=$ISC_PASSWORD
INI
