#!/bin/sh
# Builds the program and starts it from its run folder (the build output, which holds APPS\), with
# the stand-ins in stubs/ on PATH and the web host stand-in serving a folder of test files (the
# one given, or tests/Data/web) on a free local port through http_proxy. The host stops with it.
set -e
repo=$(cd "$(dirname "$0")" && pwd)
web=$(cd "${1:-$repo/tests/Data/web}" && pwd)
dotnet build "$repo/src"
dotnet build "$repo/stubs/SetACL"
port=$(mktemp)
python3 "$repo/stubs/webhost.py" "$web" > "$port" 2>/dev/null &
host=$!
trap 'kill $host; rm -f "$port"' EXIT
while [ ! -s "$port" ]; do sleep 0.1; done
cd "$repo/src/bin/Debug/net48"
http_proxy="http://127.0.0.1:$(cat "$port")" PATH="$repo/stubs:$PATH" MONO_IOMAP=all xvfb-run -a mono Reducer.exe
