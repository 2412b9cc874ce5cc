#!/usr/bin/env bash
# Builds the stand-ins into stubs/bin/ when they are missing or older than their source.
set -e
cd "$(dirname "$0")"
mkdir -p bin
[ bin/Bufor.exe -nt Bufor.cs ] || mcs -nologo -out:bin/Bufor.exe Bufor.cs
[ bin/pty_modem.so -nt pty_modem.c ] || gcc -shared -fPIC -O2 -o bin/pty_modem.so pty_modem.c -ldl
