#!/bin/sh
# Builds the EpsonFiscalProtocol stand-in as bin/libEpsonFiscalProtocol.so, the name under which
# Mono loads [DllImport("EpsonFiscalProtocol.dll")]. Devices.csproj runs it on Linux and copies
# the library beside the program.
set -e
cd "$(dirname "$0")"
mkdir -p bin
if [ ! -f bin/libEpsonFiscalProtocol.so ] || [ EpsonFiscalProtocol.c -nt bin/libEpsonFiscalProtocol.so ]; then
    cc -shared -fPIC -O2 -Wall -o bin/libEpsonFiscalProtocol.so EpsonFiscalProtocol.c -ldl
fi
