#!/usr/bin/env bash
# Builds every part and runs the tests under Xvfb against the stand-ins (Office, printer driver,
# CUPS queues, help viewer). Installs what is missing with apt-get.
set -euo pipefail
source "$(dirname "$0")/scripts/env.sh"
cd "$top"
dotnet build SolneTro.slnx -clp:ErrorsOnly -nologo
scripts/install.sh "$INSTALL_DIR"
scripts/cups.sh start
trap 'scripts/cups.sh stop' EXIT
# The add-in's registry and settings go to a fresh home; NuGet and the SDK keep theirs.
home=$(mktemp -d)
env "ProgramFiles(x86)=$PF86" HOME="$home" NUGET_PACKAGES="${NUGET_PACKAGES:-$HOME/.nuget/packages}" \
	DOTNET_CLI_HOME="$HOME" xvfb-run -a dotnet test SolneTro.slnx --no-build -nologo "$@"
