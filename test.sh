#!/usr/bin/env bash
# Builds, starts the SQL Server stand-in on a fresh database, runs every test under Xvfb, stops it.
set -e
cd "$(dirname "$0")"
./setup.sh
rm -f tests/bin/CET4-test.db
mono stubs/SqlServer/bin/Debug/net48/SqlServer.exe 14330 tests/bin/CET4-test.db &
server=$!
trap 'kill $server' EXIT
for i in $(seq 50); do (echo >/dev/tcp/127.0.0.1/14330) 2>/dev/null && break; sleep 0.2; done
packages=$(dotnet nuget locals global-packages -l | sed "s/^global-packages: //")
MONO_IOMAP=all xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
    tests/bin/Debug/net48/Tests.dll
