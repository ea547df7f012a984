#!/usr/bin/env bash
# Starts ArmSADIS on http://127.0.0.1:8080/: the SQL Server stand-in (stubs/SqlServer) on 127.0.0.1:1433,
# the AIS stand-in (stubs/Ais) on 127.0.0.1:8091, then fastcgi-mono-server4 for src/ArmSADIS behind nginx.
# "./start.sh stop" stops what it started. Build first (see README).
set -e
root=$(cd "$(dirname "$0")" && pwd)
run=${ARMSADIS_RUN:-$root/.run}
port=${ARMSADIS_PORT:-8080}
mkdir -p "$run"

stop() {
    [ -f "$run/nginx.pid" ] && kill "$(cat "$run/nginx.pid")" 2>/dev/null || true
    [ -f "$run/fastcgi.pid" ] && kill -- -"$(cat "$run/fastcgi.pid")" 2>/dev/null || true
    [ -f "$run/sqlserver.pid" ] && kill "$(cat "$run/sqlserver.pid")" 2>/dev/null || true
    [ -f "$run/ais.pid" ] && kill "$(cat "$run/ais.pid")" 2>/dev/null || true
    rm -f "$run/nginx.pid" "$run/fastcgi.pid" "$run/sqlserver.pid" "$run/ais.pid"
}

if [ "$1" = stop ]; then stop; exit 0; fi
stop

# ARMSADIS_NO_SQL=1: another instance of the site already runs the SQL Server stand-in on 127.0.0.1:1433.
if [ -z "$ARMSADIS_NO_SQL" ]; then
    # The login sa with the password of the connection strings in src/ArmSADIS/web.config.
    MSSQL_SA_PASSWORD=ArmSadis1 nohup dotnet "$root/stubs/SqlServer/bin/SqlServer.dll" --data "$run/sqldata" > "$run/sqlserver.log" 2> "$run/sqlserver.err" &
    echo $! > "$run/sqlserver.pid"
    for i in $(seq 1 60); do grep -q listening "$run/sqlserver.log" 2>/dev/null && break; sleep 1; done
    # The stand-in for the external AIS web services (appSettings AisServiceUrl).
    nohup dotnet "$root/stubs/Ais/bin/Ais.dll" 8091 --data "$run/aisdata" > "$run/ais.log" 2>&1 &
    echo $! > "$run/ais.pid"
fi

export MONO_IOMAP=all
# Mono's file watchers poll instead of taking inotify instances, of which all the processes of a user may hold 128
# together, and a site process takes more as it runs.
export MONO_MANAGED_WATCHER=1
# Each instance compiles its pages in its own temporary folder.
export TMPDIR="$run/tmp"
mkdir -p "$TMPDIR"
# Like IIS recycling an application, a new server is started when the server ends (an unhandled exception on a
# background thread ends it) and when web.config changes: Mono neither restarts an application on a change that the
# application saves itself (ChangePassword, SmetaManagement) nor reads that change. nginx reaches the server through
# the link $run/fastcgi.sock. Each server takes a socket of its own (/socket=pipe) that python3 has made, open to
# nginx's workers, so that from the moment the link points to it requests wait there for the new server, while those
# that run on the server before end there (it is stopped when they have, after a minute at most).
# "stop" ends the whole process group.
serve() {
    local app=$1 run=$2 n=0 server old oldsock sock changed
    while :; do
        n=$((1 - n)); sock="$run/fastcgi-$n.sock"; rm -f "$sock"
        changed=$(stat -c %y "$app/web.config")
        python3 -c 'import os, socket, sys
s = socket.socket(socket.AF_UNIX); s.bind(sys.argv[1]); os.chmod(sys.argv[1], 0o666); s.listen(128); os.dup2(s.fileno(), 0)
os.execvp("fastcgi-mono-server4", ["fastcgi-mono-server4", "/applications=/:" + sys.argv[2], "/socket=pipe"])' "$sock" "$app" &
        server=$!
        while [ ! -S "$sock" ] && kill -0 $server 2>/dev/null; do sleep 0.05; done
        ln -s "$sock" "$run/fastcgi.sock.new" && mv -T "$run/fastcgi.sock.new" "$run/fastcgi.sock"
        if [ -n "$old" ]; then
            (for i in $(seq 600); do ss -Hx state established | grep -q "$oldsock " || break; sleep 0.1; done; kill $old 2>/dev/null) &
        fi
        while kill -0 $server 2>/dev/null && [ "$(stat -c %y "$app/web.config")" = "$changed" ]; do sleep 0.1; done
        if kill -0 $server 2>/dev/null; then echo "web.config changed: a new server is started"; else sleep 1; fi
        old=$server; oldsock=$sock
    done
}
setsid bash -c "$(declare -f serve); serve \"\$@\"" serve "$root/src/ArmSADIS/" "$run" > "$run/fastcgi.log" 2>&1 < /dev/null &
echo $! > "$run/fastcgi.pid"
sed "s#@RUN@#$run#g; s#@PORT@#$port#g" "$root/deploy/nginx.conf" > "$run/nginx.conf"
nginx -c "$run/nginx.conf" -p "$run"

for i in $(seq 1 120); do
    code=$(curl -s -o /dev/null -w '%{http_code}' http://127.0.0.1:$port/Default.aspx || true)
    [ "$code" = 200 ] && break
    sleep 1
done
echo "ArmSADIS: http://127.0.0.1:$port/ (super administrator: architect / Architect1)"
