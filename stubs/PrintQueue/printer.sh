#!/bin/bash
# Stand-in for the shop's receipt printer: a CUPS print queue (Debian's cups) named DorneRo, made
# the default printer, whose backend (dornero-file, beside this script) writes each job to a file
# in stubs/run/prints. Mono lists the CUPS queues as the installed printers, so the screens that
# list printers show it, the default printer has a name and the program's printer code runs on.
# Usage: stubs/PrintQueue/printer.sh start|stop|status   (as root; start installs the backend)
cd "$(dirname "$0")" || exit 1
queue=DorneRo
prints="$(cd .. && pwd)/run/prints"

running() { lpstat -r 2>/dev/null | grep -q "is running"; }

case "$1" in
    start)
        install -m 0700 dornero-file /usr/lib/cups/backend/dornero-file
        if ! running; then
            /usr/sbin/cupsd
            i=0
            until running; do
                i=$((i + 1)); [ $i -gt 50 ] && { echo "cupsd did not start" >&2; exit 1; }
                sleep 0.2
            done
        fi
        mkdir -p "$prints"
        lpadmin -p "$queue" -E -v "dornero-file:$prints" 2>/dev/null &&
        lpadmin -d "$queue" &&
        echo "printer $queue (default) writes each job to $prints" ;;
    stop)
        lpadmin -x "$queue" 2>/dev/null && echo "printer $queue removed" ;;
    status)
        lpstat -d -v 2>&1 ;;
    *)
        echo "usage: $0 start|stop|status"; exit 2 ;;
esac
