#!/usr/bin/env bash
# Builds once, then runs the program in fresh temporary folders, never in the checkout.
cd "$(dirname "$0")/.." || exit 1
out=$(mktemp -d)
dotnet build src -o "$out/bin" -nologo -v q >/dev/null || { echo "0 passed, 1 failed"; exit 1; }
pass=0 fail=0
check() { if [ "$2" = 0 ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1"; fi; }
run() { dotnet "$out/bin/DnsSetup.dll"; }

mkdir "$out/job" && cd "$out/job"
o=$(run; run)
[ "$(grep -cx '127.0.0.1 devsite.example' 'drivers\etc\hosts')" = 2 ] &&
  [ "$(grep -c 'Added to the host entry' <<< "$o")" = 2 ] &&
  [ "$(grep -c 'You can now enter devsite.example:6969' <<< "$o")" = 2 ]
check "appends the entry on each run and prints both messages" $?

mkdir -p "$out/error/drivers\etc\hosts" && cd "$out/error"
o=$(run)
grep -q 'Access to the path' <<< "$o" && ! grep -q 'You can now enter' <<< "$o"
check "prints the error and no success line when the file can't be written" $?

rm -rf "$out"
echo "$pass passed, $fail failed"
[ "$fail" = 0 ]
