#!/bin/bash
# Starts the back end on 127.0.0.1: the SQL Server stand-in (stubs/SqlServer, its port in its App.config),
# which creates the account-set and client catalogs from the schema scripts when they don't exist yet,
# and nginx in front of mono-fastcgi-server4 serving the web application in 005_EVTAVIAControllers.
# Ports and catalog names come from 005_EVTAVIAControllers/Web.config (HttpPort, FastCgiPort, RuntimeDbName,
# the PdaClient connection string).
#   ./backend.sh start   build if needed, start everything, print the URL, stop it all again on Ctrl-C
#   ./backend.sh stop    stop what an earlier start left running
set -u
ROOT="$(cd "$(dirname "$0")" && pwd)"
APP="$ROOT/005_EVTAVIAControllers"
RUN="$ROOT/.run"
export MONO_IOMAP=all

setting() { # setting FILE KEY: the value of <add key="KEY" value="..."/> in FILE
    sed -n "s/.*<add key=\"$2\" value=\"\([^\"]*\)\".*/\1/p" "$1" | head -1
}

stop() {
    for pidfile in "$RUN"/*.pid; do
        [ -f "$pidfile" ] || continue
        pid="$(cat "$pidfile")"
        kill "$pid" 2>/dev/null && echo "stopped $(basename "$pidfile" .pid) ($pid)"
        rm -f "$pidfile"
    done
}

start() {
    HTTP_PORT="$(setting "$APP/Web.config" HttpPort)"
    FCGI_PORT="$(setting "$APP/Web.config" FastCgiPort)"
    ACCOUNT_DB="$(setting "$APP/Web.config" RuntimeDbName)"
    CLIENT_DB="$(sed -n 's/.*name="PdaClient".*Initial Catalog=\([^;]*\);.*/\1/p' "$APP/Web.config")"
    mkdir -p "$RUN/nginx"
    stop >/dev/null
    if [ ! -f "$APP/bin/EVTAVIA.dll" ]; then
        dotnet build "$ROOT/Backend.sln" -nologo -v q || exit 1
    fi

    mono "$ROOT/stubs/SqlServer/bin/SqlServerStandIn.exe" --data "$RUN/sqldata" \
        --load "$ACCOUNT_DB=$ROOT/003_DBUtility/Schema/AccountSet.sql" \
        --load "$CLIENT_DB=$ROOT/003_DBUtility/Schema/PdaClient.sql" >"$RUN/sqlserver.log" 2>&1 &
    echo $! >"$RUN/sqlserver.pid"
    for _ in $(seq 1 50); do
        grep -q '^listening' "$RUN/sqlserver.log" && break
        kill -0 "$(cat "$RUN/sqlserver.pid")" 2>/dev/null || { cat "$RUN/sqlserver.log"; stop; exit 1; }
        sleep 0.2
    done

    fastcgi-mono-server4 /applications=/:"$APP" /socket=tcp:127.0.0.1:"$FCGI_PORT" \
        /printlog=false >"$RUN/fastcgi.log" 2>&1 &
    echo $! >"$RUN/fastcgi.pid"

    cat >"$RUN/nginx/nginx.conf" <<CONF
pid $RUN/nginx/nginx.pid;
error_log $RUN/nginx/error.log;
events { worker_connections 64; }
http {
    access_log $RUN/nginx/access.log;
    client_body_temp_path $RUN/nginx/body;
    fastcgi_temp_path $RUN/nginx/fastcgi;
    proxy_temp_path $RUN/nginx/proxy;
    uwsgi_temp_path $RUN/nginx/uwsgi;
    scgi_temp_path $RUN/nginx/scgi;
    server {
        listen 127.0.0.1:$HTTP_PORT;
        root $APP;
        location / {
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF
    nginx -p "$RUN/nginx" -c "$RUN/nginx/nginx.conf" -g 'daemon off;' &
    echo $! >"$RUN/nginx.pid"

    for _ in $(seq 1 60); do
        curl -s -o /dev/null "http://127.0.0.1:$HTTP_PORT/" && break
        sleep 1
    done
    echo "Back end running at http://127.0.0.1:$HTTP_PORT/  (Ctrl-C or ./backend.sh stop to stop)"
    trap 'stop; exit 0' INT TERM
    wait
}

case "${1:-}" in
    start) start ;;
    stop) stop ;;
    *) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
