#!/usr/bin/env bash
# Builds every part and runs every test under Mono, with a registry of the run's own.
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build PSLinker2003.slnx -c Debug -nologo -v q || exit 1
export MONO_REGISTRY_PATH="${MONO_REGISTRY_PATH:-$(mktemp -d)}" MONO_IOMAP=all
results=$(mktemp --suffix=.xml)
xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe \
  bin/tests/PSLinker.Tests.dll -noshadow -xml "$results" "$@"
code=$?
python3 - "$results" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print(f"{a.get('passed')} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed, {a.get('skipped')} skipped")
PY
exit $code
