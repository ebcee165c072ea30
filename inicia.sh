#!/usr/bin/env bash
# Builds and starts the stand-in service (stubs/AdministracaoAPI) on localhost:5080, then the
# program under Mono; the service stops when the program closes. Needs a display (DISPLAY or xvfb-run).
set -eu
cd "$(dirname "$0")"
dotnet build stubs/AdministracaoAPI
dotnet build src
dotnet stubs/AdministracaoAPI/bin/Debug/net10.0/AdministracaoAPI.dll &
servico=$!
trap 'kill $servico' EXIT
for _ in $(seq 60); do (exec 3<>/dev/tcp/127.0.0.1/5080) 2>/dev/null && break; sleep 1; done
mono src/bin/Debug/net48/WelnoVia.exe
