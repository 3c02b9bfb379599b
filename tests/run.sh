#!/usr/bin/env bash
# Runs the built Launcher.exe under mono as a user does; build it first with `dotnet build src`.
exe="$(cd "$(dirname "$0")/.." && pwd)/src/bin/Debug/net48/Launcher.exe"
dir=$(mktemp -d "/tmp/launcher test.XXXX"); trap 'rm -rf "$dir"' EXIT
pass=0; fail=0
check() { # name, output, text it must have, text it must not have
    if [[ $2 == *"$3"* && ( -z $4 || $2 != *"$4"* ) ]]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1"; echo "$2"; fi
}

printf '#!/bin/sh\npwd > ran.txt\n' > "$dir/PCInfo.exe"; chmod +x "$dir/PCInfo.exe"
# no argument from the app's folder, then its path (with a space) from /: each run writes where it ran
out=$(cd "$dir" && mono "$exe" </dev/null 2>&1; cat ran.txt; rm -f ran.txt
    cd / && mono "$exe" "$dir/PCInfo.exe" </dev/null >/dev/null 2>&1; cat "$dir/ran.txt")
check "default app starts in its folder" "$out" \
    $'PCInfo.exe exist\nDirectory => '"$dir"$'\nProcess started with admin rights.\n'"$dir"$'\n'"$dir"

out=$(mono "$exe" "$dir/missing.exe" </dev/null 2>&1)
check "missing path" "$out" "$dir/missing.exe does not exist" "Process started"

touch "$dir/norun.exe"
out=$(mono "$exe" "$dir/norun.exe" </dev/null 2>&1)
check "failed start" "$out" "Error:" "Process started"

echo "$pass passed, $fail failed"
[ "$fail" -eq 0 ]
