#!/usr/bin/env bash
# Builds the program and runs each job from a fresh folder, with stubs/ standing in for Exchange.
cd "$(dirname "$0")/.." && dotnet build -v q --nologo || exit 1
export PSModulePath=$PWD/stubs exe=$PWD/bin/Debug/net10.0/GetExchangeServer pass=0 fail=0
cd "$(mktemp -d)" && mkdir 1 2 3
(cd 1 && $exe EX01); (cd 2 && $exe nobody); (cd 3 && $exe)
check() { if "$@"; then ((++pass)); else echo "FAIL: $*"; ((++fail)); fi; }
check grep -q '"EX01","ex01.corp.test"' 1/exchange.csv
check cmp -s 1/ps-error.txt /dev/null
check grep -q "identity 'nobody'" 2/ps-error.txt
check grep -q 'outside the bounds of the array' 3/exe-error.txt
echo "$pass passed, $fail failed"; ((fail == 0))
