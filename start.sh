#!/usr/bin/env bash
# The start: build if needed, run the back-end replacement on 127.0.0.1:8080, then the device
# with the app; the device reads its commands (screen, tap, type, ...) from this terminal.
# Extra arguments go to the device (e.g. --offline). The device keeps its data in $VELRENEX_DATA.
set -e
cd "$(dirname "$0")"
dotnet build VelreNex.sln -v q -nologo > /tmp/velrenex-build.log || { cat /tmp/velrenex-build.log; exit 1; }
mono stubs/Server/bin/Debug/net48/Server.exe --port 8080 &
server=$!
trap 'kill $server 2>/dev/null' EXIT
for i in $(seq 100); do (echo > /dev/tcp/127.0.0.1/8080) 2>/dev/null && break; sleep 0.2; done
mono src/bin/Debug/net48/Android.exe src/bin/Debug/net48/VelreNex.dll \
  --net app.example=127.0.0.1:8080 --net app3.offers-service.example=127.0.0.1:8080 \
  --location 35.70,51.40 --data "${VELRENEX_DATA:-$HOME/.velrenex-device}" "$@"
