#!/usr/bin/env bash
# Installs what KeySetting needs on Debian (Mono, WinForms, libgdiplus, Xvfb, gcc, libx11-dev),
# builds the user32 stand-in and the projects, then
#   ./build.sh test            runs the tests on a private Xvfb display
#   ./build.sh start KEYFILE   starts the host stand-in with KEYFILE on $DISPLAY
set -euo pipefail
cd "$(dirname "$0")"

packages="mono-devel libmono-system-windows-forms4.0-cil libgdiplus xvfb gcc libx11-dev"
if ! dpkg -s $packages >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $packages
fi
gcc -shared -fPIC -Wall -o stubs/user32/libuser32.so stubs/user32/user32.c -lX11
dotnet build tests/KeySetting.Tests
dotnet build stubs/Host

case "${1:-}" in
test)
    displayfile=$(mktemp)
    Xvfb -displayfd 3 -screen 0 1280x1024x24 -nolisten tcp 3>"$displayfile" &
    xvfb=$!
    trap 'kill $xvfb; rm -f "$displayfile"' EXIT
    while [ ! -s "$displayfile" ]; do sleep 0.1; done
    DISPLAY=:$(cat "$displayfile") dotnet test tests/KeySetting.Tests --no-build
    ;;
start)
    exec mono stubs/Host/bin/Debug/net48/Host.exe "${2:?usage: ./build.sh start KEYFILE}"
    ;;
esac
