#!/usr/bin/env bash
# Starts ArmSADIS on http://127.0.0.1:8080/: the SQL Server stand-in (stubs/SqlServer) on 127.0.0.1:1433,
# the AIS stand-in (stubs/Ais) on 127.0.0.1:8091, then fastcgi-mono-server4 for src/ArmSADIS behind nginx.
# "./start.sh stop" stops what it started. Build first (see README).
set -e
root=$(cd "$(dirname "$0")" && pwd)
run=${ARMSADIS_RUN:-$root/.run}
port=${ARMSADIS_PORT:-8080}
fastcgi=${ARMSADIS_FASTCGI_PORT:-9000}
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
# Each instance compiles its pages in its own temporary folder.
export TMPDIR="$run/tmp"
mkdir -p "$TMPDIR"
# Like IIS recycling a worker process, the server is started again when it ends (an unhandled exception on a
# background thread ends it); "stop" ends the whole process group.
setsid bash -c "while :; do fastcgi-mono-server4 /applications=/:'$root/src/ArmSADIS/' /socket=tcp:127.0.0.1:$fastcgi; sleep 1; done" \
    > "$run/fastcgi.log" 2>&1 < /dev/null &
echo $! > "$run/fastcgi.pid"
sed "s#@RUN@#$run#g; s#@PORT@#$port#g; s#@FASTCGI@#$fastcgi#g" "$root/deploy/nginx.conf" > "$run/nginx.conf"
nginx -c "$run/nginx.conf" -p "$run"

for i in $(seq 1 120); do
    code=$(curl -s -o /dev/null -w '%{http_code}' http://127.0.0.1:$port/Default.aspx || true)
    [ "$code" = 200 ] && break
    sleep 1
done
echo "ArmSADIS: http://127.0.0.1:$port/ (super administrator: architect / Architect1)"
