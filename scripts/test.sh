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
res=$top/tests/bin/results
# The tests' own scratch folders (Path.GetTempPath()): a folder left by an earlier run could hide a fault.
rm -rf "${TMPDIR:-/tmp}"/dravalix-*-tests
# Mono's file dialog keeps its last folder in $HOME/.mono/mwf_config and hung where that folder was gone
# (a checkout since removed): the tests get a home of their own.
export HOME="${TMPDIR:-/tmp}/dravalix-home-tests"; mkdir -p "$HOME"
rm -rf "$res"; mkdir -p "$res"
# One run a test class: a Mono crash while a run shuts down (seen in libgdiplus finalizers) then costs
# only that class's run, which is tried once more; a run that hangs (Mono's crash report, seen once) is
# ended after 5 minutes.
classes=$(python3 - <<'PY'
import re, glob
left = re.findall(r'<Compile Remove="([^"]+)"', open('tests/Dravalix.Tests.csproj').read())
seen = []
for f in sorted(glob.glob('tests/*.cs')):
    if f[len('tests/'):] in left: continue
    seen += [c for c in re.findall(r'public (?:sealed |partial )?class (\w+)', open(f, encoding='utf-8').read()) if c not in seen]
print('\n'.join(seen))
PY
)
set +e
for c in $classes; do
  for try in 1 2; do
    (cd "$out" && xvfb-run -a timeout -k 10 300 mono xunit.console.exe Dravalix.Tests.dll -noshadow -appdomains denied \
      -parallel none -class "Dravalix.Tests.$c" -xml "$res/$c.xml") > "$res/$c.log" 2>&1
    [ -s "$res/$c.xml" ] && break
    echo "$c: the run did not finish (try $try)"
  done
  grep -E "\[FAIL\]" -A 20 "$res/$c.log" | grep -v "^\s*at \(System\|Xunit\|Mono\|(wrapper\)" | head -60
done
set -e
python3 - "$res" $classes <<'PY'
import os, sys, xml.etree.ElementTree as ET
p = f = 0
for c in sys.argv[2:]:
    x = os.path.join(sys.argv[1], c + '.xml')
    if not os.path.exists(x) or os.path.getsize(x) == 0:
        f += 1; continue
    for a in ET.parse(x).getroot().findall('assembly'):
        p += int(a.get('passed', 0)); f += int(a.get('failed', 0)) + int(a.get('errors', 0))
print(f'{p} passed, {f} failed')
sys.exit(1 if f else 0)
PY
