#!/bin/sh
# Builds the print spooler stand-in as bin/libwinspool.Drv.so, the name under which Mono loads
# [DllImport("winspool.Drv")]. Devices.csproj runs it on Linux and copies the library beside the
# program.
set -e
cd "$(dirname "$0")"
mkdir -p bin
if [ ! -f bin/libwinspool.Drv.so ] || [ winspool.c -nt bin/libwinspool.Drv.so ]; then
    cc -shared -fPIC -O2 -Wall -o bin/libwinspool.Drv.so winspool.c -ldl
fi
