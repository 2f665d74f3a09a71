#!/usr/bin/env bash
# Start command: builds if needed, starts the scanning service replacement (stubs/ScanServer) in
# the background and runs ScanLink on $DISPLAY. Scans: type a number and Enter in this terminal.
set -euo pipefail
cd "$(dirname "$0")"
. ./deps.sh
dotnet build ScanLink.sln -nologo -v q
# The device folder of frmMain's lock file and of the update program (MONO_IOMAP=all maps
# \Program Files\ScanLink here).
mkdir -p "/Program Files/ScanLink"
cp stubs/Update/bin/Debug/net48/Update.exe "/Program Files/ScanLink/"
mono stubs/ScanServer/bin/Debug/net48/ScanServer.exe &
server=$!
trap 'kill $server' EXIT
MONO_IOMAP=all mono src/ScanLink/bin/Debug/net48/ScanLink.exe
