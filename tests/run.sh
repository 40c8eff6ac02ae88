#!/usr/bin/env bash
# Builds every part and runs every test under Mono, with a registry of the run's own.
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build PSLinker2003.slnx -c Debug -nologo -v q || exit 1
export MONO_REGISTRY_PATH="${MONO_REGISTRY_PATH:-$(mktemp -d)}" MONO_IOMAP=all
# The tests write the process id of the Project Server stand-in they start here.
export PSLINKER_SERVER_PID_FILE=$(mktemp)
results=$(mktemp --suffix=.xml)
run() {
  timeout 900 xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe \
    bin/tests/PSLinker.Tests.dll -noshadow -xml "$results" "$@"
}
run "$@"
code=$?
# Mono's Windows Forms (X11, libgdiplus) can hang when several threads show forms; a run that hangs runs once more.
if [ $code -eq 124 ]; then echo "test run hung; running it once more"; [ -s "$PSLINKER_SERVER_PID_FILE" ] && kill "$(cat "$PSLINKER_SERVER_PID_FILE")" 2>/dev/null; run "$@"; code=$?; fi
python3 - "$results" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print(f"{a.get('passed')} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed, {a.get('skipped')} skipped")
PY
exit $code
