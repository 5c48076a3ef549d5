#!/usr/bin/env bash
# Builds ConsoleApp1, then runs it from its output folder as a user does,
# against Python's http.server over a folder made here as its update server.
cd "$(dirname "$0")"
www=$(mktemp -d)
python3 -m http.server 8765 -b 127.0.0.1 -d $www 2>/dev/null &
trap "kill $!" EXIT
dotnet build src -nologo -v q || exit 1
cd src/bin/Debug/net48
export UPDATE_URL=http://127.0.0.1:8765
pass=0 fail=0
check() { if [[ $out == $1 ]]; then ((pass++)); else ((fail++)); echo "FAIL: $2"; fi; }
run() { out=$(timeout 60 mono ConsoleApp1.exe "$@" </dev/null 2>&1); }
cp current.txt $www/version.txt
run one two
check $'one\ntwo\n*' "prints its arguments"
check '*No update required!*' "same version: no update"
echo 1.0.0.1 >$www/version.txt
run
check "*(404)*Press any key to quit*" "download error is caught"
echo 9.9.9 >$www/version.txt
echo release >$www/ConsoleApp1.exe
run
for i in {1..50}; do [ -e temp_ConsoleApp1 ] || break; sleep .2; done
[ ! -e temp_ConsoleApp1 ] && cmp ConsoleApp1.exe $www/ConsoleApp1.exe && out=swapped
check swapped "updater.exe swaps in the new version"
echo "$pass passed, $fail failed"
((fail == 0))
