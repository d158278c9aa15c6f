#!/usr/bin/env bash
# Starts the program on the current display, with the SQL Server stand-in when nothing listens on 1433.
set -e
cd "$(dirname "$0")"
./setup.sh
if ! (echo >/dev/tcp/127.0.0.1/1433) 2>/dev/null; then
    mono stubs/SqlServer/bin/Debug/net48/SqlServer.exe 1433 &
    for i in $(seq 50); do (echo >/dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 0.2; done
fi
# Mono names another process after its runtime's file, so the program runs under a copy of the runtime
# named cet2010: its check for a copy already running then finds one, as on Windows.
cp -u "$(readlink -f "$(command -v mono)")" cet2010/bin/Debug/net48/cet2010
MONO_IOMAP=all exec cet2010/bin/Debug/net48/cet2010 cet2010/bin/Debug/net48/cet2010.exe
