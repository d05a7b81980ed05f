#!/usr/bin/env bash
# Starts the program: MariaDB (creating the databases from database/ when missing), the SQL
# Server stand-in, then DRAROVIO.exe under Mono. Build first with `bash .ci/run` or
# `dotnet build DRAROVIO.sln`. Without a display it runs under xvfb-run.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
bash scripts/services.sh
if [ ! -f bin/DRAROVIO.exe ]; then echo "bin/DRAROVIO.exe is not built yet (see README)"; exit 1; fi
cd bin
if [ -n "${DISPLAY:-}" ]; then exec mono DRAROVIO.exe "$@"; else exec xvfb-run -a mono DRAROVIO.exe "$@"; fi
