#!/usr/bin/env bash
# Starts the printer-buffer stand-in (stubs/Bufor.cs) behind a socat pty linked as /dev/ttyUSB0,
# or as the path given, then the built program on the current DISPLAY with stubs/pty_modem.so
# preloaded, so that Mono's SerialPort opens the pty. The stand-in is stopped when the program exits.
set -e
cd "$(dirname "$0")/.."
bash stubs/build.sh
port=${1:-/dev/ttyUSB0}
socat pty,link="$port",raw,echo=0 EXEC:"mono $PWD/stubs/bin/Bufor.exe" &
bufor=$!
trap 'kill $bufor' EXIT
for i in $(seq 50); do [ -e "$port" ] && break; sleep 0.1; done
LD_PRELOAD="$PWD/stubs/bin/pty_modem.so" mono src/bin/Debug/DrukarkaTermiczna_1.exe
