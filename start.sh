#!/usr/bin/env bash
# Starts the bid-management site: builds it if needed, creates the database
# from its schema when missing, then runs the Mono FastCGI server behind nginx
# on 127.0.0.1. Usage: ./start.sh [port]   (default 8080; the FastCGI server
# takes the next port). WEBROOT may name another copy of the web root.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
webroot=$(cd "${WEBROOT:-$here/src/wwwroot}" && pwd)
port=${1:-${PORT:-8080}}
fcgi_port=$((port + 1))

if [ ! -f "$webroot/bin/BidManage.dll" ]; then
  dotnet build "$here/src/BidManage.csproj" -nologo -v q -o "$webroot/bin"
fi
if [ ! -f "$webroot/App_Data/bid.db" ]; then
  sqlite3 "$webroot/App_Data/bid.db" < "$webroot/App_Data/schema.sql"
fi

run=$(mktemp -d)
mkdir -m 1777 "$run/tmp"
cat > "$run/nginx.conf" <<CONF
worker_processes 1;
pid $run/nginx.pid;
error_log $run/nginx.log;
daemon off;
events { worker_connections 64; }
http {
  access_log off;
  client_body_temp_path $run/tmp;
  proxy_temp_path $run/tmp;
  fastcgi_temp_path $run/tmp;
  uwsgi_temp_path $run/tmp;
  scgi_temp_path $run/tmp;
  server {
    listen 127.0.0.1:$port;
    root $webroot;
    index CompleteGuid.aspx;
    location / {
      fastcgi_pass 127.0.0.1:$fcgi_port;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF

fastcgi-mono-server4 /applications=/:"$webroot" /socket=tcp:127.0.0.1:$fcgi_port &
fcgi=$!
nginx -p "$run" -c "$run/nginx.conf" &
web=$!
trap 'kill $fcgi $web 2>/dev/null; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
echo "http://127.0.0.1:$port/manage/shop/bidmanage/CompleteGuid.aspx"
wait
