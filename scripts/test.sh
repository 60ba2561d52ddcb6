#!/usr/bin/env bash
# Builds everything, starts what the tests need (scripts/services.sh), runs the xunit tests under Mono,
# stops the services and ends with a line "N passed, N failed".
set -e
top=$(cd "$(dirname "$0")/.." && pwd)
cd "$top"
dotnet build Dravalix.sln -nologo -v q -clp:NoSummary
export MONO_IOMAP=all
scripts/services.sh start
trap '"$top/scripts/services.sh" stop' EXIT
out=tests/bin/Debug/net48
rm -f "$top/tests/bin/results.xml"
set +e
(cd "$out" && timeout 1800 xvfb-run -a mono xunit.console.exe Dravalix.Tests.dll -noshadow -appdomains denied -parallel none -xml "$top/tests/bin/results.xml")
rc=$?
set -e
python3 - "$top/tests/bin/results.xml" <<'PY'
import os, sys, xml.etree.ElementTree as ET
if not os.path.exists(sys.argv[1]):
    print('0 passed, 1 failed (the test run did not finish)'); sys.exit(0)
a = ET.parse(sys.argv[1]).getroot().findall('assembly')
p = sum(int(x.get('passed', 0)) for x in a); f = sum(int(x.get('failed', 0)) + int(x.get('errors', 0)) for x in a)
print(f'{p} passed, {f} failed')
PY
exit $rc
