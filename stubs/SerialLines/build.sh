#!/bin/sh
# Builds the modem-lines stand-in as bin/libSerialLines.so, which the program and the tests load
# with LD_PRELOAD to open the pseudo serial ports of stubs/devices.sh.
set -e
cd "$(dirname "$0")"
mkdir -p bin
if [ ! -f bin/libSerialLines.so ] || [ SerialLines.c -nt bin/libSerialLines.so ]; then
    cc -shared -fPIC -O2 -Wall -o bin/libSerialLines.so SerialLines.c -ldl
fi
