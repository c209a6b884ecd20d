#!/usr/bin/env bash
# Builds the whole solution and runs every test assembly under Mono with xunit's console runner.
# Its last line is 'N passed, N failed'; it exits non-zero when the build or a test fails.
set -u
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  export DISPLAY=:99
  sleep 1
fi
if ! dotnet build eCTDViewer4.sln -c Release -v q -nologo; then
  echo "0 passed, 1 failed"
  exit 1
fi
runner=~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
passed=0 failed=0 status=0
for dll in tests/*/bin/Release/net48/*.Tests.dll; do
  out=$(mono "$runner" "$dll" -noshadow -parallel none 2>&1) || status=1
  echo "$out"
  summary=$(echo "$out" | grep -E 'Total: [0-9]+' | tail -n 1)
  total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
  errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
  fails=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
  skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
  if [ -z "$summary" ]; then failed=$((failed + 1)); status=1; continue; fi
  passed=$((passed + total - fails - skipped))
  failed=$((failed + fails + errors))
done
echo "$passed passed, $failed failed"
exit $status
