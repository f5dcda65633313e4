#!/usr/bin/env bash
# Starts or stops cupsd (as root, by PID) with one queue per printer of the printer-driver
# stand-in's data file (stubs/PicDriver/printers.xml), so PrinterSettings.InstalledPrinters lists
# them. Installs nothing (scripts/env.sh apt-installs cups). Usage: scripts/cups.sh start|stop
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
pidfile="$top/.build/cupsd.pid"
case "${1:-}" in
start)
	mkdir -p "$top/.build"
	if [ -f "$pidfile" ] && kill -0 "$(cat "$pidfile")" 2>/dev/null; then
		echo "cupsd already running (pid $(cat "$pidfile"))"
	else
		/usr/sbin/cupsd -f >"$top/.build/cupsd.log" 2>&1 &
		echo $! >"$pidfile"
	fi
	ready() { [ "$(LC_ALL=C lpstat -r 2>/dev/null)" = "scheduler is running" ]; }
	for i in $(seq 1 100); do ready && break; sleep 0.1; done
	ready || { echo "$0: cupsd did not start" >&2; exit 1; }
	for q in $(sed -n 's/.*<printer [^>]*queue="\([^"]*\)".*/\1/p' "$top/stubs/PicDriver/printers.xml"); do
		# (lpadmin warns that printer drivers are deprecated; the warning is dropped)
		lpadmin -p "$q" -E -v file:///dev/null -m drv:///sample.drv/generic.ppd 2>&1 | { grep -v deprecated || true; } >&2
		first=${first:-$q}
	done
	# The first printer is the system default, which the Office stand-ins start on.
	lpadmin -d "$first"
	;;
stop)
	if [ -f "$pidfile" ]; then
		pid=$(cat "$pidfile")
		kill "$pid" 2>/dev/null || true
		for i in $(seq 1 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
		rm -f "$pidfile"
	fi
	;;
*) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
