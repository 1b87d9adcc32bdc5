#!/bin/bash
# Builds everything, starts the service on a free loopback port with an empty store, runs the tests against it,
# and stops the service again, also when a test fails.
set -e
root=$(cd "$(dirname "$0")" && pwd)
dotnet build "$root/Security.slnx" -nologo -v q
work=$(mktemp -d)
port=$(/usr/bin/python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
export SSO_SITE=$work/site SSO_MAILDIR=$work/maildir SSO_URL=http://127.0.0.1:$port/SSO.svc
"$root/start.sh" "$port" &
server=$!
trap 'status=$?; kill $server; wait $server || true; rm -rf "$work"; exit $status' EXIT
until curl -sf -o /dev/null "$SSO_URL"; do
    kill -0 $server
    sleep 1
done
dotnet test "$root/tests/SSO.Tests" --no-build
