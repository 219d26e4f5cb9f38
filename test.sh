#!/usr/bin/env bash
# Builds every project of the solution and runs all the tests: the engine's and the demo's on .NET,
# the editor's under Mono. Brings up its own Xvfb when no display is set (the engine's tests open a
# MonoGame window, the editor's use Windows Forms). Ends with one line: "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")"
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1024x768x24 >/dev/null 2>&1 &
  XVFB_PID=$!
  trap 'kill $XVFB_PID 2>/dev/null || true' EXIT
  export DISPLAY=:99
  sleep 2
fi
export MONO_IOMAP=all
dotnet tool restore
dotnet build BlackSurface2DEngine.sln
LOG=$(mktemp)
status=0
dotnet test tests/BlackSurface2DEngine.Tests --no-build 2>&1 | tee "$LOG" || status=1
mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/SpriteAnimator.Tests/bin/Debug/net48/SpriteAnimator.Tests.dll 2>&1 | tee -a "$LOG" || status=1
counts=$(awk '
  /^(Passed|Failed)! / { for (i = 1; i <= NF; i++) { if ($i == "Failed:") f += $(i+1); if ($i == "Passed:") p += $(i+1) } }
  /Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+/ { t = $0; sub(/.*Total: /, "", t); split(t, n, /[^0-9]+/); p += n[1] - n[2] - n[3]; f += n[2] + n[3] }
  END { print p + 0, f + 0 }' "$LOG")
rm -f "$LOG"
set -- $counts
echo "$1 passed, $2 failed"
[ "$status" -eq 0 ] && [ "$2" -eq 0 ] && [ "$1" -gt 0 ]
