#!/usr/bin/env bash
# Builds every project of the solution and runs all the tests. Brings up its own Xvfb when no
# display is set (the engine's tests open a MonoGame window, the editor's tests use Windows Forms).
set -eu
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
dotnet test tests/BlackSurface2DEngine.Tests --no-build
