# Sourced by test.sh and start.sh: installs what is missing, and sets the folders and variables
# that the add-in reads (the install folder under ProgramFiles(x86), MONO_IOMAP, the help viewer).
top=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
need=""
for p in mono-devel xvfb xauth libgdiplus cups cups-client cups-bsd imagemagick; do
	dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
	apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
resx="$top/001_SolneTro/src/Properties/Resources.resx"
res() { python3 -c 'import sys,xml.etree.ElementTree as E; print([d.find("value").text for d in E.parse(sys.argv[1]).getroot().iter("data") if d.get("name")==sys.argv[2]][0])' "$resx" "$1"; }
export PF86="$top/.build/ProgramFiles"
export INSTALL_DIR="$PF86/$(res IDS_COMPANY_NAME)/$(res IDS_PLUGIN_NAME)"
export MONO_IOMAP=all
# The add-in's event log entries go to files there (Mono's local event log).
export MONO_EVENTLOG_TYPE="local:$top/.build/eventlog"
export MONO_HELP_VIEWER="$top/stubs/HelpViewer/helpviewer.sh"
export MONO_PATH="$INSTALL_DIR${MONO_PATH:+:$MONO_PATH}"
