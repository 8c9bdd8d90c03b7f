#!/usr/bin/env bash
# Starts the MDF-e services on this machine: Firebird with the MDF-e database, and the MDFe_api
# site under mono-fastcgi-server4 behind nginx on 127.0.0.1:$MDFE_PORT (default 8088).
# Installs the Debian packages that are missing, builds and deploys the site, creates the
# database from 002_api/db/mdfe_firebird.sql when it is absent. "services.sh stop" stops the host.
set -e
ROOT=$(cd "$(dirname "$0")/.." && pwd)
RUN=$ROOT/.run
PORT=${MDFE_PORT:-8088}
DATA=/var/lib/firebird/3.0/data
export MONO_IOMAP=all
# Log.AbreLog rewrites the site's Web.config on every call; with file watching off, Mono's
# ASP.NET does not restart the application each time.
export MONO_MANAGED_WATCHER=disabled

stop_host() {
  [ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null || true
  pkill -f "fastcgi-mono-server4.exe.*$RUN" 2>/dev/null || true
  sleep 1
}
if [ "$1" = stop ]; then stop_host; exit 0; fi

missing=$(for p in mono-complete firebird3.0-server mono-fastcgi-server4 nginx-light xvfb; do dpkg -s $p >/dev/null 2>&1 || echo $p; done)
if [ -n "$missing" ]; then
  apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q $missing
fi

# Firebird and the databases: user MDFE owns the tables
service firebird3.0 start >/dev/null
. /etc/firebird/3.0/SYSDBA.password
for i in $(seq 20); do echo quit | isql-fb -q -user SYSDBA -password "$ISC_PASSWORD" localhost:employee 2>&1 | grep -q "refused" || break; sleep 1; done
cria_banco() { # $1 = database file, $2 = schema script
  [ -f "$1" ] && return 0
  (cd /tmp && echo "CREATE DATABASE 'localhost:$1' USER 'SYSDBA' PASSWORD '$ISC_PASSWORD' DEFAULT CHARACTER SET UTF8;
    CREATE OR ALTER USER MDFE PASSWORD 'mdfe'; GRANT CREATE TABLE TO USER MDFE; COMMIT;" | isql-fb -q -b)
  (cd /tmp && { echo "CONNECT 'localhost:$1' USER 'MDFE' PASSWORD 'mdfe';"; cat "$2"; } | isql-fb -q -b)
}
cria_banco $DATA/mdfe.fdb "$ROOT/002_api/db/mdfe_firebird.sql"

# build and deploy the site: markup, Web.config, bin/ with the assemblies and MDF-e.ini
stop_host
dotnet build "$ROOT/002_api/MDFe_api.csproj" -c Release -v q -nologo >/dev/null
deploy() { # $1 = site name, $2 = folder with the markup, $3 = build output
  mkdir -p "$RUN/sites/$1/bin"
  cp "$2"/*.asmx "$2/Web.config" "$RUN/sites/$1/"
  cp "$3"/*.dll "$RUN/sites/$1/bin/"
  [ -f "$RUN/sites/$1/bin/MDF-e.ini" ] || cp "$2/MDF-e.ini" "$RUN/sites/$1/bin/"
}
deploy MDFe_api "$ROOT/002_api/site" "$ROOT/002_api/bin/Release/net48"

# host: one FastCGI server with the sites as applications, nginx in front
mkdir -p "$RUN/logs"
cat > "$RUN/nginx.conf" <<CONF
pid $RUN/nginx.pid;
error_log $RUN/logs/nginx-error.log;
events {}
http {
  access_log $RUN/logs/nginx-access.log;
  client_body_temp_path $RUN/logs;
  server {
    listen 127.0.0.1:$PORT;
    location / {
      fastcgi_pass unix:$RUN/fastcgi.sock;
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_read_timeout 300;
    }
  }
}
CONF
rm -f "$RUN/fastcgi.sock"
nohup fastcgi-mono-server4 --socket=unix:$RUN/fastcgi.sock \
  --applications=/MDFe_api:$RUN/sites/MDFe_api \
  >"$RUN/logs/fastcgi.log" 2>&1 &
for i in $(seq 30); do [ -S "$RUN/fastcgi.sock" ] && break; sleep 1; done
chmod 777 "$RUN/fastcgi.sock"
nginx -c "$RUN/nginx.conf"
# first request compiles the site
curl -s -o /dev/null --max-time 120 "http://127.0.0.1:$PORT/MDFe_api/MDFe_api.asmx" || true
echo "MDFe_api: http://127.0.0.1:$PORT/MDFe_api/MDFe_api.asmx"
