#!/usr/bin/env bash
# Test command: installs what is missing, builds everything and runs all tests under Xvfb with
# MONO_IOMAP=all; ends on "N passed, N failed" and exits non-zero when a test fails.
set -euo pipefail
cd "$(dirname "$0")"
. ./deps.sh
dotnet build ScanLink.sln -nologo -v q
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
log=$(mktemp)
status=0
MONO_IOMAP=all xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
	tests/ScanLink.Tests/bin/Debug/net48/ScanLink.Tests.dll -noshadow -parallel none | tee "$log" || status=$?
summary=$(grep -E 'Total: [0-9]+' "$log" | tail -1 || true)
total=$(echo "$summary" | sed -nE 's/.*Total: ([0-9]+).*/\1/p')
errors=$(echo "$summary" | sed -nE 's/.*Errors: ([0-9]+).*/\1/p')
failed=$(echo "$summary" | sed -nE 's/.*Failed: ([0-9]+).*/\1/p')
skipped=$(echo "$summary" | sed -nE 's/.*Skipped: ([0-9]+).*/\1/p')
rm -f "$log"
if [ -z "$total" ]; then
	echo "0 passed, 1 failed"
	exit 1
fi
failed=$((failed + errors))
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$status" -eq 0 ] && [ "$failed" -eq 0 ]
