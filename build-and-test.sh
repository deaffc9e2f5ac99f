#!/usr/bin/env bash
# Builds everything into bin/ and runs the tests under an X display, with a home folder of their
# own (settings, session and logs), and prints "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")"
dotnet build DrariNor.slnx
home=$(mktemp -d)
status=0
HOME="$home" MONO_IOMAP=all timeout 1800 xvfb-run -a -s "-screen 0 1280x1024x24" \
  mono bin/xunit.console.exe bin/DrariNor.Tests.dll -parallel none -noshadow -xml "$home/results.xml" || status=$?
if [ -f "$home/results.xml" ]; then
  passed=$(grep -o 'passed="[0-9]*"' "$home/results.xml" | head -1 | tr -dc 0-9)
  failed=$(grep -o 'failed="[0-9]*"' "$home/results.xml" | head -1 | tr -dc 0-9)
  echo "${passed:-0} passed, ${failed:-0} failed"
fi
exit $status
