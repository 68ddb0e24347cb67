#!/bin/bash
# Builds the License Manager and the licensing server stand-in, starts the stand-in on a loopback
# port, then the program pointed at it through the HTTP proxy setting. Arguments (/unlock) go to
# the program.
set -e
cd "$(dirname "$0")"
port=${LICENSING_PORT:-8731}
dotnet build src >/dev/null
dotnet build stubs/LicensingServer >/dev/null
mono stubs/LicensingServer/bin/Debug/net48/LicensingServer.exe "$port" &
trap "kill $!" EXIT
http_proxy=http://127.0.0.1:$port mono src/bin/Debug/net48/LicenseManager.exe "$@"
