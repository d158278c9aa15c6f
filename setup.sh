#!/usr/bin/env bash
# Installs what the program needs on this machine (Mono for Windows Forms, Xvfb), then builds it.
set -e
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel libmono-system-windows-forms4.0-cil \
        libmono-system-data4.0-cil xvfb xauth
fi
dotnet build cet2010.sln -nologo -v quiet
