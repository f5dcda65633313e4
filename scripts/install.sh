#!/usr/bin/env bash
# Lays out the install folder that the add-in loads the driver wrapper from
# ($ProgramFiles(x86)/<company>/<plugin>/): PICLib64V40.dll, the printer-driver stand-in
# PicDriver.dll and its printers.xml, copied from 004's build output (builds nothing).
# Usage: scripts/install.sh DIR   (CONFIGURATION=Release to take the Release build)
set -euo pipefail
[ $# -eq 1 ] || { echo "usage: $0 INSTALL_DIR" >&2; exit 2; }
out="$(cd "$(dirname "$0")/.." && pwd)/004_PICLibV40/bin/${CONFIGURATION:-Debug}/net48"
mkdir -p "$1"
for f in PICLib64V40.dll PicDriver.dll printers.xml; do
	[ -f "$out/$f" ] || { echo "$0: $out/$f missing; build 004_PICLibV40 first" >&2; exit 1; }
	cp "$out/$f" "$1/"
done
# The help file for each language, under <install>/<locale>/.
cp -r "$(dirname "$0")/../001_SolneTro/help/." "$1/"
