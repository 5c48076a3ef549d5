#!/usr/bin/env bash
# Builds ConsoleApp1, then runs it from its output folder as a user does.
cd "$(dirname "$0")"
dotnet build src -nologo -v q || exit 1
cd src/bin/Debug/net48
pass=0 fail=0
check() { if [[ $out == $1 ]]; then ((pass++)); else ((fail++)); echo "FAIL: $2"; fi; }
out=$(timeout 60 mono ConsoleApp1.exe one two </dev/null 2>&1)
check $'one\ntwo\n*' "prints its arguments"
echo "$pass passed, $fail failed"
((fail == 0))
