#!/usr/bin/env bash
# Starts the MDF-e services on this machine: Firebird with the database (the MDF-e tables beside
# the ERP stand-in's, as the code keeps them in one database), the MDFe_api and MDFeApollo_api sites under mono-fastcgi-server4 behind nginx on
# 127.0.0.1:$MDFE_PORT (default 8088), and the SEFAZ stand-in on 127.0.0.1:$MDFE_SEFAZ_PORT
# (default 8090). Installs the Debian packages that are missing, builds and deploys the sites
# under $MDFE_RUN (default .run), creates each database when it is absent.
# "services.sh stop" stops the host and the SEFAZ stand-in.
set -e
ROOT=$(cd "$(dirname "$0")/.." && pwd)
RUN=${MDFE_RUN:-$ROOT/.run}
PORT=${MDFE_PORT:-8088}
SEFAZ_PORT=${MDFE_SEFAZ_PORT:-8090}
DATA=/var/lib/firebird/3.0/data
DB=${MDFE_DB:-$DATA/mdfe.fdb}
export MONO_IOMAP=all
# Log.AbreLog rewrites the site's Web.config on every call; with file watching off, Mono's
# ASP.NET does not restart the application each time.
export MONO_MANAGED_WATCHER=disabled

stop_host() {
  [ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null || true
  pkill -f "fastcgi-mono-server4.exe --socket=unix:$RUN/fastcgi.sock" 2>/dev/null || true
  pkill -f "Sefaz.exe $SEFAZ_PORT" 2>/dev/null || true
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
cria_banco() { # $1 = database file, then the scripts that fill it
  local banco=$1; shift
  [ -f "$banco" ] && return 0
  (cd /tmp && echo "CREATE DATABASE 'localhost:$banco' USER 'SYSDBA' PASSWORD '$ISC_PASSWORD' DEFAULT CHARACTER SET UTF8;
    CREATE OR ALTER USER MDFE PASSWORD 'mdfe'; GRANT CREATE TABLE TO USER MDFE; COMMIT;" | isql-fb -q -b)
  (cd /tmp && { echo "CONNECT 'localhost:$banco' USER 'MDFE' PASSWORD 'mdfe';"; cat "$@"; } | isql-fb -q -b)
  NOVO=1
}
cria_banco "$DB" "$ROOT/MDFe_api/db/mdfe_firebird.sql" "$ROOT/stubs/apollo/apollo_firebird.sql"

# build and deploy the site: markup, Web.config, bin/ with the assemblies and MDF-e.ini
stop_host
dotnet build "$ROOT/MDFe_api/MDFe_api.csproj" -c Release -v q -nologo >/dev/null
APOLLO="$ROOT/MDFeApollo_api/MDFeApollo_api.csproj"
[ -f "$APOLLO" ] && dotnet build "$APOLLO" -c Release -v q -nologo >/dev/null
deploy() { # $1 = site name, $2 = folder with the markup, $3 = build output, $4 = its database
  mkdir -p "$RUN/sites/$1/bin"
  cp "$2"/*.asmx "$2/Web.config" "$RUN/sites/$1/"
  cp "$3"/*.dll "$RUN/sites/$1/bin/"
  [ -f "$RUN/sites/$1/bin/MDF-e.ini" ] || sed "s|^Database=.*|Database=$4|; s|127.0.0.1:8088|127.0.0.1:$PORT|" \
    "$2/MDF-e.ini" >"$RUN/sites/$1/bin/MDF-e.ini"
}
deploy MDFe_api "$ROOT/MDFe_api/site" "$ROOT/MDFe_api/bin/Release/net48" "$DB"
APPS=/MDFe_api:$RUN/sites/MDFe_api
if [ -f "$APOLLO" ]; then
  deploy MDFeApollo_api "$ROOT/MDFeApollo_api/site" "$ROOT/MDFeApollo_api/bin/Release/net48" "$DB"
  APPS=$APPS,/MDFeApollo_api:$RUN/sites/MDFeApollo_api
fi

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
  --applications=$APPS \
  >"$RUN/logs/fastcgi.log" 2>&1 &
for i in $(seq 30); do [ -S "$RUN/fastcgi.sock" ] && break; sleep 1; done
chmod 777 "$RUN/fastcgi.sock"
nginx -c "$RUN/nginx.conf"
# first request compiles the site
curl -s -o /dev/null --max-time 120 "http://127.0.0.1:$PORT/MDFe_api/MDFe_api.asmx" || true
echo "MDFe_api: http://127.0.0.1:$PORT/MDFe_api/MDFe_api.asmx"
# a new database gets its status tables from VersaoBD, as the service seeds them
[ -n "$NOVO" ] && curl -s -o /dev/null -H 'Content-Type: text/xml; charset=utf-8' -H 'SOAPAction: "http://tempuri.org/VersaoBD"' \
  --data '<soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/"><soap:Body><VersaoBD xmlns="http://tempuri.org/"><cnpj></cnpj><versao>5</versao></VersaoBD></soap:Body></soap:Envelope>' \
  "http://127.0.0.1:$PORT/MDFe_api/MDFe_api.asmx"
if [ -f "$APOLLO" ]; then
  curl -s -o /dev/null --max-time 120 "http://127.0.0.1:$PORT/MDFeApollo_api/MDFeApollo_api.asmx" || true
  echo "MDFeApollo_api: http://127.0.0.1:$PORT/MDFeApollo_api/MDFeApollo_api.asmx"
fi

# SEFAZ stand-in, keeping its state under $RUN/sefaz
SEFAZ="$ROOT/stubs/sefaz/Sefaz.csproj"
if [ -f "$SEFAZ" ]; then
  dotnet build "$SEFAZ" -c Release -v q -nologo >/dev/null
  mkdir -p "$RUN/sefaz"
  nohup mono "$ROOT/stubs/sefaz/bin/Release/net48/Sefaz.exe" $SEFAZ_PORT "$RUN/sefaz" >"$RUN/logs/sefaz.log" 2>&1 &
  for i in $(seq 20); do curl -s -o /dev/null "http://127.0.0.1:$SEFAZ_PORT/" && break; sleep 0.5; done
  echo "SEFAZ stand-in: http://127.0.0.1:$SEFAZ_PORT/"
fi
