#!/usr/bin/env bash
# Builds the program, the tests and the stand-ins in stubs/, then runs the tests under Xvfb with
# the pty library preloaded. Exits non-zero when the build or any test fails.
set -e
cd "$(dirname "$0")/.."
xbuild /nologo /v:minimal tests/DrukarkaTermiczna_1.Tests.csproj
bash stubs/build.sh
xvfb-run -a env LD_PRELOAD="$PWD/stubs/bin/pty_modem.so" nunit-console -nologo -noshadow tests/bin/Debug/DrukarkaTermiczna_1.Tests.dll -xml=tests/bin/TestResult.xml
