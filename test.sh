#!/usr/bin/env bash
# Builds the solution, then runs every test assembly under Mono and Xvfb with xunit's console runner.
# Xvfb runs with -noreset: a test whose last X client was a child process (065's setups) would otherwise open its
# window while the server resets, and fail to reach the display.
# MONO_DEBUG=no-gdb-backtrace: a native crash (now and then inside libgdiplus) prints its stack and ends at once instead
# of hanging in Mono's crash dumper; an assembly that so ends with no summary is run once more and only that run counts.
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all MONO_DEBUG=no-gdb-backtrace
dotnet build Scientific.sln -nologo -v q -clp:ErrorsOnly || exit 1
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: *//')
runner="$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
[ -f "$runner" ] || { echo "xunit.console.exe not found at $runner"; exit 1; }
status=0; passed=0; failed=0; ran=0
for dll in tests/*/bin/*/*.Tests.dll; do
  [ -f "$dll" ] || continue
  ran=$((ran + 1))
  for try in 1 2; do
    log=$(mktemp)
    timeout -k 10 1200 xvfb-run -a -s "-screen 0 1280x1024x24 -noreset" mono "$runner" "$dll" -noappdomain 2>&1 | tee "$log"; rc=${PIPESTATUS[0]}
    out=$(cat "$log"); rm -f "$log"
    total=$(echo "$out" | sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' | tail -1)
    [ -z "$total" ] && [ $try -eq 1 ] && [ $rc -ne 124 ] && [ $rc -ne 137 ] || break
    echo "$dll: no summary, crashed (exit $rc); running it once more and counting only that run"
  done
  [ $rc -eq 0 ] || status=1
  if [ -n "$total" ]; then
    set -- $total
    passed=$((passed + $1 - $2 - $3 - $4)); failed=$((failed + $2 + $3))
  else
    echo "$dll: no summary (crashed or timed out)"; status=1; failed=$((failed + 1))
  fi
done
[ $ran -gt 0 ] || { echo "no test assembly found"; exit 1; }
echo "$passed passed, $failed failed"
exit $status
