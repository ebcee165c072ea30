#!/usr/bin/env bash
# Builds the program and its tests, starts the stand-in service (stubs/AdministracaoAPI) on
# localhost:5080 with its seed data, runs the tests under Xvfb and stops the service.
set -eu
cd "$(dirname "$0")/.."
dotnet build stubs/AdministracaoAPI
dotnet build tests/WelnoVia.Tests
dotnet stubs/AdministracaoAPI/bin/Debug/net10.0/AdministracaoAPI.dll &
servico=$!
trap 'kill $servico' EXIT
for _ in $(seq 60); do (exec 3<>/dev/tcp/127.0.0.1/5080) 2>/dev/null && break; sleep 1; done
xvfb-run -a dotnet test tests/WelnoVia.Tests --no-build
