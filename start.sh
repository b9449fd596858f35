#!/usr/bin/env bash
# Starts the site on 127.0.0.1: fastcgi-mono-server4 runs the ASP.NET pages, nginx serves them.
#   ./start.sh [port]      port defaults to $PORT, else 8080
# Settings: SITE_DIR (the site root, default ./Web), RUN_DIR (nginx/socket files, default /tmp/program-<port>).
# Builds the code when Web/bin/Program.dll is missing and creates the database from
# App_Data/schema.sql when App_Data/personal.db is missing. Stops both servers on Ctrl-C.
set -eu
ROOT=$(cd "$(dirname "$0")" && pwd)
PORT=${1:-${PORT:-8080}}
SITE_DIR=$(cd "${SITE_DIR:-$ROOT/Web}" && pwd)
RUN_DIR=${RUN_DIR:-/tmp/program-$PORT}

[ -f "$SITE_DIR/bin/Program.dll" ] || dotnet build "$ROOT/Program.csproj" -nologo -v q
[ -f "$SITE_DIR/App_Data/personal.db" ] || sqlite3 "$SITE_DIR/App_Data/personal.db" < "$SITE_DIR/App_Data/schema.sql"

mkdir -p "$RUN_DIR"
rm -f "$RUN_DIR/fcgi.sock"
cat > "$RUN_DIR/nginx.conf" <<CONF
$( [ "$(id -u)" = 0 ] && echo "user root;" )
worker_processes 1;
daemon off;
pid $RUN_DIR/nginx.pid;
error_log $RUN_DIR/error.log;
events { worker_connections 256; }
http {
  include /etc/nginx/mime.types;
  access_log off;
  client_body_temp_path $RUN_DIR/body;
  fastcgi_temp_path $RUN_DIR/fastcgi;
  proxy_temp_path $RUN_DIR/proxy;
  uwsgi_temp_path $RUN_DIR/uwsgi;
  scgi_temp_path $RUN_DIR/scgi;
  server {
    listen 127.0.0.1:$PORT;
    root $SITE_DIR;
    index Default.aspx;
    # The code writes ~/admin/Images/... while the folder is Admin/Images.
    location /admin/Images/ { alias $SITE_DIR/Admin/Images/; }
    location ~ \.(aspx|axd|ashx|asmx)$ {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass unix:$RUN_DIR/fcgi.sock;
    }
    location ~ ^/(bin|App_Data)/ { deny all; }
  }
}
CONF

fastcgi-mono-server4 /applications=/:"$SITE_DIR" /socket=unix /filename="$RUN_DIR/fcgi.sock" &
FCGI=$!
nginx -c "$RUN_DIR/nginx.conf" &
NGINX=$!
trap 'kill $FCGI $NGINX 2>/dev/null' EXIT INT TERM
echo "Program: http://127.0.0.1:$PORT/"
wait -n $FCGI $NGINX
