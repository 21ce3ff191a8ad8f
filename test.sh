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
# If the port is taken (another checkout's tests), it retries for up to two minutes.
SQLDATA="$(mktemp -d /tmp/backend-sqldata.XXXXXX)"
SQLPID=
trap 'if [ -n "$SQLPID" ]; then kill "$SQLPID" 2>/dev/null; wait "$SQLPID" 2>/dev/null; fi; rm -rf "$SQLDATA" "$SQLDATA.log"' EXIT
for _ in $(seq 1 120); do
    mono stubs/SqlServer/bin/SqlServerStandIn.exe --data "$SQLDATA" >"$SQLDATA.log" 2>&1 &
    SQLPID=$!
    for _ in $(seq 1 100); do
        kill -0 "$SQLPID" 2>/dev/null && ! grep -q '^listening' "$SQLDATA.log" || break
        sleep 0.1
    done
    grep -q '^listening' "$SQLDATA.log" && break
    kill "$SQLPID" 2>/dev/null; wait "$SQLPID" 2>/dev/null
    SQLPID=
    sleep 1
done
[ -n "$SQLPID" ] || { echo "SQL Server stand-in did not start:"; cat "$SQLDATA.log"; exit 1; }

RUNNER="$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)"
# Mono can hang unloading the tests' AppDomain once every test has finished (a timer thread aborted mid-sort):
# after "Finished:" the runner gets a minute to exit, then it is stopped and the results are read from its log.
mono "$RUNNER" tests/bin/Debug/Backend.Tests.dll -noshadow -verbose >.test.log 2>&1 &
RUNPID=$!
stopped=0
while kill -0 "$RUNPID" 2>/dev/null; do
    if grep -q '^  Finished: ' .test.log; then
        for _ in $(seq 1 60); do kill -0 "$RUNPID" 2>/dev/null || break; sleep 1; done
        if kill -0 "$RUNPID" 2>/dev/null; then kill -9 "$RUNPID"; stopped=1; fi
        break
    fi
    sleep 1
done
wait "$RUNPID"
status=$?
cat .test.log

total=0; failed=0; skipped=0
summary="$(grep -E 'Total: [0-9]+' .test.log | tail -1)"
if [ -n "$summary" ]; then
    total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
    failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
    errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
    skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
    failed=$((failed + errors))
elif [ "$stopped" -eq 1 ]; then
    echo "(the runner did not exit after the tests finished and was stopped)"
    total=$(grep -c '\[FINISHED\]' .test.log)
    failed=$(grep -c '\[FAIL\]' .test.log)
    skipped=$(grep -c '\[SKIP\]' .test.log)
    status=0
else
    failed=1
fi
rm -f .test.log
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$status" -eq 0 ] && [ "$failed" -eq 0 ] && [ "$total" -gt 0 ]
