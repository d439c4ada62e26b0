#!/usr/bin/env bash
# Builds and starts the site in the background, runs the tests against it over HTTP, stops the site
# and exits with the tests' status.
cd "$(dirname "$0")"
set -m
./start.sh & site=$!
for i in $(seq 180); do curl -sfo /dev/null 127.0.0.1:8080/RegFunction.aspx && break; sleep 1; done
dotnet test tests -nologo
status=$?
kill -- -$site
exit $status
