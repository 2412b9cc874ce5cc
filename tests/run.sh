#!/usr/bin/env bash
# Builds the program and the tests with xbuild, then runs the tests under Xvfb.
# Exits non-zero when the build or any test fails.
set -e
cd "$(dirname "$0")/.."
xbuild /nologo /v:minimal tests/DrukarkaTermiczna_1.Tests.csproj
xvfb-run -a nunit-console -nologo -noshadow tests/bin/Debug/DrukarkaTermiczna_1.Tests.dll -xml=tests/bin/TestResult.xml
