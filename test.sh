#!/usr/bin/env bash
# Builds the suite and runs every test headless under Mono + Xvfb (results in TestResults/).
set -eu
cd "$(dirname "$0")"
export LANG=C.UTF-8 LC_ALL=C.UTF-8 MONO_IOMAP=all FONTCONFIG_FILE="$PWD/fonts.conf"
dotnet build Suite.sln -c Debug -nologo -v q
timeout 1800 xvfb-run -a -s "-screen 0 1280x1024x24" \
  dotnet test Suite.sln --no-build --logger trx --results-directory TestResults
