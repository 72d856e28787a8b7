#!/bin/bash
# Starts the site: Mono's FastCGI server with the application / at SITE, nginx in front of it, both on 127.0.0.1.
# Settings: PORT (default 8080; Mono's FastCGI server listens on PORT+1), SITE (default src/BACKEND).
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
SITE=$(realpath "${SITE:-src/BACKEND}")
if ! command -v fastcgi-mono-server4 >/dev/null || ! command -v nginx >/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-fastcgi-server4 nginx-light
fi
[ -d "$SITE/node_modules/flotr2" ] || (cd "$SITE" && npm ci)
RUN=$(mktemp -d)
chmod 755 "$RUN"
sed -e "s/@PORT@/$PORT/" -e "s/@FASTCGI_PORT@/$((PORT + 1))/" nginx.conf > "$RUN/nginx.conf"
fastcgi-mono-server4 --applications=/:"$SITE" --socket=tcp:127.0.0.1:$((PORT + 1)) &
MONO=$!
nginx -p "$RUN" -c nginx.conf -e stderr -g "daemon off;" &
NGINX=$!
trap 'kill $MONO $NGINX 2>/dev/null; rm -rf "$RUN"' EXIT
trap 'exit 143' TERM INT
echo "Serving http://127.0.0.1:$PORT/Default.aspx"
wait
