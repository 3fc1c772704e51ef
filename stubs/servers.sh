#!/bin/bash
# Starts or stops the stand-ins for the servers the POS reaches, all on 127.0.0.1:
#   EtaxcoreServer  e-CF signing service  http://127.0.0.1:5080/api/ecf  (records in stubs/EtaxcoreServer/records)
#   RncServer       RNC lookup service    http://127.0.0.1:5081/rnc/api/ (data in stubs/RncServer/rncs.json)
#   SmtpReceiver    SMTP server           127.0.0.1:2525                 (mail in stubs/SmtpReceiver/mail)
# Usage: stubs/servers.sh start|stop|status   (start builds them first; logs and pid files in stubs/run/)
cd "$(dirname "$0")" || exit 1
run=run
mkdir -p "$run"

start_one() { # name port folder
    if [ -f "$run/$1.pid" ] && kill -0 "$(cat "$run/$1.pid")" 2>/dev/null; then
        echo "$1 already running (pid $(cat "$run/$1.pid"))"; return 0
    fi
    dotnet build "$1/$1.csproj" -nologo -v q >"$run/$1.build.log" 2>&1 || { cat "$run/$1.build.log"; return 1; }
    mono "$1/bin/Debug/net48/$1.exe" "$2" "$3" >"$run/$1.log" 2>&1 &
    echo $! >"$run/$1.pid"
    # Ready once the port takes connections.
    i=0
    while ! (exec 3<>"/dev/tcp/127.0.0.1/$2") 2>/dev/null; do
        i=$((i + 1))
        if [ $i -gt 50 ] || ! kill -0 "$(cat "$run/$1.pid")" 2>/dev/null; then
            echo "$1 did not start:"; cat "$run/$1.log"; return 1
        fi
        sleep 0.2
    done
    echo "$1 listening on 127.0.0.1:$2 (pid $(cat "$run/$1.pid"))"
}

stop_one() {
    if [ -f "$run/$1.pid" ]; then
        kill "$(cat "$run/$1.pid")" 2>/dev/null && echo "$1 stopped"
        rm -f "$run/$1.pid"
    fi
}

case "$1" in
    start)
        start_one EtaxcoreServer 5080 "$PWD/EtaxcoreServer/records" &&
        start_one RncServer 5081 "$PWD/RncServer" &&
        start_one SmtpReceiver 2525 "$PWD/SmtpReceiver/mail" ;;
    stop)
        for name in EtaxcoreServer RncServer SmtpReceiver; do stop_one $name; done ;;
    status)
        for name in EtaxcoreServer RncServer SmtpReceiver; do
            if [ -f "$run/$name.pid" ] && kill -0 "$(cat "$run/$name.pid")" 2>/dev/null; then
                echo "$name running (pid $(cat "$run/$name.pid"))"
            else
                echo "$name stopped"
            fi
        done ;;
    *)
        echo "usage: $0 start|stop|status"; exit 2 ;;
esac
