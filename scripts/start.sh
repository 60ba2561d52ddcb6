#!/usr/bin/env bash
# Builds and starts the program (dravalix.loader) with MariaDB and both stand-ins,
# under xvfb-run when there is no display; stops the services when the program ends.
set -e
top=$(cd "$(dirname "$0")/.." && pwd)
cd "$top"
exe=dravalix.loader/bin/Debug/net48/dravalix.loader.exe
dotnet build Dravalix.sln -nologo -v q -clp:NoSummary
if [ ! -f "$exe" ]; then
  echo "The program does not build yet: dravalix.loader.exe is not there (see README.md, files left out)."
  exit 1
fi
export MONO_IOMAP=all
scripts/services.sh start
trap '"$top/scripts/services.sh" stop' EXIT
cd "$(dirname "$exe")"
if [ -n "$DISPLAY" ]; then mono dravalix.loader.exe; else xvfb-run -a mono dravalix.loader.exe; fi
