#!/usr/bin/env bash
# Builds the native stand-ins (gcc), every project of the solution, and runs the tests (under Mono).
set -euo pipefail
cd "$(dirname "$0")"
for lib in mtc zmf; do
  gcc -shared -fPIC -O1 -o "stubs/$lib/lib$lib.so" stubs/$lib/*.c
done
dotnet build SelmeVex.sln -nologo -v q
dotnet test SelmeVex.sln --no-build -nologo "$@"
