#!/usr/bin/env bash
# build.sh        builds every project of the solution
# build.sh test   builds, runs all tests under Mono and ends with the line "N passed, N failed"
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Suite.sln -nologo -v q || exit 1
[ "${1:-}" = test ] || exit 0
rm -rf tests/TestResults
dotnet test tests/Tests.csproj --no-build -nologo --logger "trx;LogFileName=results.trx" --results-directory tests/TestResults
code=$?
trx=tests/TestResults/results.trx
if [ ! -f "$trx" ]; then echo "0 passed, 1 failed"; exit 1; fi
passed=$(grep -o 'passed="[0-9]*"' "$trx" | head -1 | grep -o '[0-9]*')
failed=$(grep -o 'failed="[0-9]*"' "$trx" | head -1 | grep -o '[0-9]*')
echo "${passed:-0} passed, ${failed:-0} failed"
[ "$code" = 0 ] && [ "${failed:-0}" = 0 ] && [ "${passed:-0}" -gt 0 ]
