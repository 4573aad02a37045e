#!/usr/bin/env bash
# Starts the app on the stand-ins: the stand-in server (left running for later starts, so that a second
# start finds the account, favourites and history of the first), then the phone stand-in's launch of the
# app, or its opening from a link when one is given. On the first start the app shows its backup page,
# where the user taps Done (DoBtn). Usage: stubs/start.sh [vod://<channel>?pid=<video>]
set -euo pipefail
cd "$(dirname "$0")/.."
port=${WELNOTIA_PORT:-8888}
# The stand-in's own certificate file, whatever SSL_CERT_FILE the environment holds (often a shared CA bundle).
export SSL_CERT_FILE=$HOME/.welnotia/standin-cert.pem
log=$HOME/.welnotia/standin-$port.log
export WP_APPDATA=${WP_APPDATA:-$HOME/.welnotia/AppData}
dotnet build stubs/PhoneHost/PhoneHost.csproj -nologo -v q >/dev/null
dotnet build stubs/Server/StandInServer.csproj -nologo -v q >/dev/null

if ! (exec 3<>/dev/tcp/127.0.0.1/"$port") 2>/dev/null; then
  mkdir -p "$(dirname "$log")"
  nohup dotnet stubs/Server/bin/Debug/net10.0/StandInServer.dll --port "$port" --cert "$SSL_CERT_FILE" >"$log" 2>&1 &
  for _ in $(seq 50); do
    [ -s "$log" ] && break
    sleep 0.2
  done
  head -n 1 "$log"
  (exec 3<>/dev/tcp/127.0.0.1/"$port") 2>/dev/null || exit 1
else
  # Left running by an earlier start: the command line it was started with names its port and certificate.
  pgrep -af "StandInServer(\.dll)? (.* )?--port $port( |\$)" || echo "stand-in server already on 127.0.0.1:$port"
fi

export http_proxy=http://127.0.0.1:$port https_proxy=http://127.0.0.1:$port
exec dotnet stubs/PhoneHost/bin/Debug/net10.0/PhoneHost.dll --tap DoBtn "$@"
