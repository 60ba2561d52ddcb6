#!/usr/bin/env bash
# Builds everything, starts what the tests need (scripts/services.sh), runs the xunit tests under Mono,
# stops the services and ends with a line "N passed, N failed".
set -e
top=$(cd "$(dirname "$0")/.." && pwd)
cd "$top"
dotnet build Dravalix.sln -nologo -v q -clp:NoSummary
export MONO_IOMAP=all
scripts/services.sh start
trap 'scripts/services.sh stop' EXIT
out=tests/bin/Debug/net48
set +e
(cd "$out" && xvfb-run -a mono xunit.console.exe Dravalix.Tests.dll -noshadow -parallel none -xml "$top/tests/bin/results.xml")
rc=$?
set -e
python3 - "$top/tests/bin/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().findall('assembly')
p = sum(int(x.get('passed', 0)) for x in a); f = sum(int(x.get('failed', 0)) + int(x.get('errors', 0)) for x in a)
print(f'{p} passed, {f} failed')
PY
exit $rc
