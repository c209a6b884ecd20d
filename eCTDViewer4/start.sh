#!/bin/sh
# Usage: start.sh [FOLDER]
# Starts the viewer under Mono: with no argument the Home window opens, with a submission folder the Main
# window opens. Where no display is set, it runs under a virtual one (Xvfb).
here=$(cd "$(dirname "$0")" && pwd)
export MONO_IOMAP=all
cd "$here/bin/Release/net48" || exit 1
if [ -z "${DISPLAY:-}" ]; then
  exec xvfb-run -a -s "-screen 0 1280x1024x24" mono eCTDViewer4.exe "$@"
fi
exec mono eCTDViewer4.exe "$@"
