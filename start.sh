#!/usr/bin/env bash
# Starts the Office host stand-in with the add-in: ./start.sh word|excel|powerpoint VERSION
# (11.0 = toolbar, 12.0/14.0/15.0 = ribbon). Builds, lays out the install folder, starts cupsd with
# the stand-in printers and runs the host under Mono (under Xvfb when there is no DISPLAY).
set -euo pipefail
[ $# -eq 2 ] || { echo "usage: $0 word|excel|powerpoint VERSION" >&2; exit 2; }
source "$(dirname "$0")/scripts/env.sh"
cd "$top"
dotnet build SolneTro.slnx -clp:ErrorsOnly -nologo
scripts/install.sh "$INSTALL_DIR"
scripts/cups.sh start
trap 'scripts/cups.sh stop' EXIT
run=(env "ProgramFiles(x86)=$PF86" mono stubs/OfficeHost/bin/Debug/net48/OfficeHost.exe "$1" "$2")
if [ -z "${DISPLAY:-}" ]; then run=(xvfb-run -a "${run[@]}"); fi
"${run[@]}"
