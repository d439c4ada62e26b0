#!/usr/bin/env bash
# Builds the site and serves it on http://127.0.0.1:8080 (fastcgi-mono-server4 behind nginx) until stopped.
set -e
cd "$(dirname "$0")"
dotnet build src -nologo -v q
run=$PWD/.run
mkdir -p "$run"
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
  access_log off;
  server {
    listen 127.0.0.1:8080;
    root $PWD/src;
    location / {
      fastcgi_pass 127.0.0.1:9000;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
fastcgi-mono-server4 /applications=/:$PWD/src /socket=tcp:127.0.0.1:9000 &
trap "kill $!" EXIT
nginx -p "$run" -c "$run/nginx.conf"
