#!/usr/bin/env bash
# Builds the whole solution and runs every test class under Mono with xunit's console runner, one
# runner process a class (a class is tests/<assembly>/<Class>Tests.cs): each viewer a test starts
# stays in the runner's memory, so in one process for all classes the viewer's own full garbage
# collections grow slower test by test.
# Its last line is 'N passed, N failed'; it exits non-zero when the build or a test fails.
# The runner runs from a copy beside each test assembly: the viewer reads its data beside
# Application.StartupPath, which under Mono is the folder of the program started (the runner).
# Per-user data (Mono's ApplicationData, ~/.config) goes to a fresh folder for each run.
set -u
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
export XDG_CONFIG_HOME=$(mktemp -d)
trap 'rm -rf "$XDG_CONFIG_HOME"' EXIT
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  export DISPLAY=:99
  sleep 1
fi
if ! dotnet build eCTDViewer4.sln -c Release -v q -nologo; then
  echo "0 passed, 1 failed"
  exit 1
fi
runner=~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48
passed=0 failed=0 status=0
for dll in tests/*/bin/Release/net48/*.Tests.dll; do
  cp -n "$runner"/* "$(dirname "$dll")/"
  asm=$(basename "$dll" .dll)
  for class in tests/"$asm"/*Tests.cs; do
    log=$(mktemp)
    mono "$(dirname "$dll")/xunit.console.exe" "$dll" -noshadow -parallel none -class "$asm.$(basename "$class" .cs)" >"$log" 2>&1 &
    pid=$!
    # Once the summary is out the runner gets 30 s to exit, then it is ended: Mono can hang at exit
    # on a viewer thread left waiting on X. A run that gives no summary in 15 minutes is ended too.
    for second in $(seq 900); do
      kill -0 $pid 2>/dev/null || break
      if grep -qE 'Total: [0-9]+' "$log"; then
        for grace in $(seq 30); do kill -0 $pid 2>/dev/null || break; sleep 1; done
        break
      fi
      sleep 1
    done
    kill -9 $pid 2>/dev/null
    wait $pid 2>/dev/null
    out=$(cat "$log"); rm -f "$log"
    echo "$out"
    summary=$(echo "$out" | grep -E 'Total: [0-9]+' | tail -n 1)
    total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
    errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
    fails=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
    skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
    if [ -z "$summary" ]; then failed=$((failed + 1)); status=1; continue; fi
    passed=$((passed + total - fails - skipped))
    failed=$((failed + fails + errors))
    [ $((fails + errors)) -eq 0 ] || status=1
  done
done
echo "$passed passed, $failed failed"
exit $status
