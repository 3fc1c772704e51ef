#!/bin/bash
# Starts or stops the stand-ins for the serial devices, each a program behind a pseudo serial port
# that socat links to a name Mono's SerialPort lists:
#   IngenicoTerminal  card terminal  /dev/ttyUSB0  (journal stubs/run/IngenicoTerminal.journal)
#   Scale             scale          /dev/ttyUSB1  (pounds read from stubs/run/Scale.weight; journal stubs/run/Scale.journal)
# A pseudo serial port has no modem lines: the program and the tests open these ports with
# LD_PRELOAD=stubs/SerialLines/bin/libSerialLines.so, which start builds.
# Usage: stubs/devices.sh start|stop|status   (as root, to link in /dev; start builds them first; logs and pid files in stubs/run/)
cd "$(dirname "$0")" || exit 1
run=$PWD/run
mkdir -p "$run"

start_one() { # name port arguments...
    local name=$1 port=$2
    shift 2
    if [ -f "$run/$name.pid" ] && kill -0 "$(cat "$run/$name.pid")" 2>/dev/null; then
        echo "$name already running (pid $(cat "$run/$name.pid"))"; return 0
    fi
    dotnet build "$name/$name.csproj" -nologo -v q >"$run/$name.build.log" 2>&1 || { cat "$run/$name.build.log"; return 1; }
    # Only a link to a pseudo terminal, as socat makes, is replaced; a real adapter at that name stays.
    if [ -L "$port" ] && [[ "$(readlink "$port")" == /dev/pts/* ]]; then
        rm -f "$port"
    elif [ -e "$port" ]; then
        echo "$name not started: $port is a device this script did not make"; return 1
    fi
    socat pty,raw,echo=0,link="$port" EXEC:"mono $PWD/$name/bin/Debug/net48/$name.exe $*" >"$run/$name.log" 2>&1 &
    echo $! >"$run/$name.pid"
    i=0
    while [ ! -e "$port" ]; do
        i=$((i + 1))
        if [ $i -gt 50 ] || ! kill -0 "$(cat "$run/$name.pid")" 2>/dev/null; then
            echo "$name did not start:"; cat "$run/$name.log"; return 1
        fi
        sleep 0.2
    done
    echo "$name on $port (pid $(cat "$run/$name.pid"))"
}

stop_one() {
    if [ -f "$run/$1.pid" ]; then
        kill "$(cat "$run/$1.pid")" 2>/dev/null && echo "$1 stopped"
        rm -f "$run/$1.pid"
    fi
}

case "$1" in
    start)
        sh SerialLines/build.sh &&
        start_one IngenicoTerminal /dev/ttyUSB0 "$run/IngenicoTerminal.journal" &&
        start_one Scale /dev/ttyUSB1 "$run/Scale.weight" "$run/Scale.journal" ;;
    stop)
        for name in IngenicoTerminal Scale; do stop_one $name; done ;;
    status)
        for name in IngenicoTerminal Scale; do
            if [ -f "$run/$name.pid" ] && kill -0 "$(cat "$run/$name.pid")" 2>/dev/null; then
                echo "$name running (pid $(cat "$run/$name.pid"))"
            else
                echo "$name stopped"
            fi
        done ;;
    *)
        echo "usage: $0 start|stop|status"; exit 2 ;;
esac
