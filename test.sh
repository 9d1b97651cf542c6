#!/usr/bin/env bash
# Builds the solution and runs the xunit tests under Mono (under Xvfb when there is no display).
# Ends with the line "N passed, N failed"; exits non-zero when the build or a test fails.
set -u
cd "$(dirname "$0")"

dotnet build Toolkit.sln || { echo "build failed"; exit 1; }

export MONO_IOMAP=all
if [ -z "${DISPLAY:-}" ]; then
    Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    XVFB_PID=$!
    trap 'kill $XVFB_PID 2>/dev/null' EXIT
    export DISPLAY=:99
    sleep 1
fi

RUNNER="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
LOG=$(mktemp)
mono "$RUNNER" tests/Toolkit.Tests/bin/Debug/net48/Toolkit.Tests.dll -noshadow | tee "$LOG"
RC=${PIPESTATUS[0]}

SUMMARY=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+" "$LOG" | tail -1)
rm -f "$LOG"
TOTAL=$(echo "$SUMMARY" | sed -E 's/.*Total: ([0-9]+).*/\1/')
ERRORS=$(echo "$SUMMARY" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
FAILED=$(echo "$SUMMARY" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
SKIPPED=$(echo "$SUMMARY" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
if [ -z "$SUMMARY" ]; then
    echo "0 passed, 0 failed"
    exit 1
fi
FAILED=$((FAILED + ERRORS))
echo "$((TOTAL - FAILED - SKIPPED)) passed, $FAILED failed"
[ "$RC" -eq 0 ] && [ "$FAILED" -eq 0 ]
