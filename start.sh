#!/bin/bash
# Starts the SSO service on 127.0.0.1, port $1 (8080 unless given), and stays in the foreground until stopped:
# mono-fastcgi-server4 serves the site behind nginx, and aiosmtpd on 127.0.0.1:2525 keeps the mail in a maildir.
# SSO_SITE: serve a new copy of the site from that folder, with an empty store. SSO_MAILDIR: the maildir.
set -e
root=$(cd "$(dirname "$0")" && pwd)
port=${1:-8080}
site=${SSO_SITE:-$root/SignInServices.Code}
maildir=${SSO_MAILDIR:-$root/maildir}
dotnet build "$root/SignInServices.Code" -nologo -v q
if [ "$site" != "$root/SignInServices.Code" ]; then
    mkdir -p "$site"
    cp -r "$root/SignInServices.Code/"{SSO.svc,web.config,bin} "$site"
fi
run=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$run"' EXIT
trap exit INT TERM
sed -e "s|@PORT@|$port|; s|@SITE@|$site|; s|@RUN@|$run|g" "$root/nginx.conf" > "$run/nginx.conf"
/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox "$maildir" &
fastcgi-mono-server4 /applications=/:"$site" /socket=unix /filename="$run/fastcgi.sock" &
nginx -e stderr -p "$run" -c "$run/nginx.conf" -g 'daemon off;' &
echo "SSO service: http://127.0.0.1:$port/SSO.svc"
echo "Mail kept in: $maildir"
wait -n
