#!/bin/bash
# Builds the solution, checks the size limits, starts the SQL Server stand-in, runs the tests under Mono
# and ends with "N passed, N failed".
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all

dotnet build Backend.sln -nologo -v q || { echo "build failed"; exit 1; }
if [ -f ../shared/limits.py ]; then
    python3 ../shared/limits.py || { echo "limits failed"; exit 1; }
fi

# The SQL Server stand-in (stubs/SqlServer) on its configured port, with a fresh data folder; stopped on exit.
SQLDATA="$(mktemp -d /tmp/backend-sqldata.XXXXXX)"
mono stubs/SqlServer/bin/SqlServerStandIn.exe --data "$SQLDATA" >"$SQLDATA.log" 2>&1 &
SQLPID=$!
trap 'kill "$SQLPID" 2>/dev/null; wait "$SQLPID" 2>/dev/null; rm -rf "$SQLDATA" "$SQLDATA.log"' EXIT
for _ in $(seq 1 100); do
    grep -q '^listening' "$SQLDATA.log" && break
    kill -0 "$SQLPID" 2>/dev/null || break
    sleep 0.1
done
grep -q '^listening' "$SQLDATA.log" || { echo "SQL Server stand-in did not start:"; cat "$SQLDATA.log"; exit 1; }

RUNNER="$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)"
mono "$RUNNER" tests/bin/Debug/Backend.Tests.dll -noshadow | tee .test.log
status=${PIPESTATUS[0]}

total=0; failed=0; skipped=0
summary="$(grep -E 'Total: [0-9]+' .test.log | tail -1)"
if [ -n "$summary" ]; then
    total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
    failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
    errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
    skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
    failed=$((failed + errors))
else
    failed=1
fi
rm -f .test.log
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$status" -eq 0 ] && [ "$failed" -eq 0 ]
