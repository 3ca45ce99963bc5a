# Runs the program as the context menu does, on files of its own.
exe=$(dirname "$0")/../src/bin/Debug/net48/ShellExtension.exe
t=$(mktemp -d)
passed=0
failed=0
run() { MONO_IOMAP=all timeout 60 mono "$exe" "$@"; }
answer() { timeout 30 xdotool search --sync --onlyvisible --name "$1" windowfocus --sync type "$2"; xdotool key Return; }
check() { if [ $? -eq 0 ]; then passed=$((passed+1)); else failed=$((failed+1)); echo "failed: $1"; fi; }

mkdir -p "$t/d/sub"
echo hi > "$t/d/sub/a.txt"
echo secret > "$t/r.txt"
run zz "$t/r.txt" && [ "$(ls "$t")" = "$(printf 'd\nr.txt')" ] && ! run 2>/dev/null
check "unknown command, no arguments"

run c "$t/r.txt" "$t/d" && [ "$(unzip -Z1 "$t/r.zip" | sort)" = "$(printf 'd/sub/a.txt\nr.txt')" ]
check "c zips a file and a folder"

rm -r "$t/d"
run eh "$t/r.zip" "$t/r.txt" && [ "$(cat "$t/d/sub/a.txt")" = hi ]
check "eh extracts beside the zip"

answer "Extract to" "$t/out" &
run et "$t/r.zip" "$t/r.txt" && wait && [ -f "$t/out/d/sub/a.txt" ]
check "et extracts where typed"

answer Encrypt pw &
run enc "$t/r.txt" && wait && [ "$(unzip -p -P pw "$t/r.zip" r.txt)" = secret ] && ! unzip -p -P bad "$t/r.zip" r.txt >/dev/null 2>&1
check "enc uses the password"

rm -r "$t"
echo "$passed passed, $failed failed"
[ $failed -eq 0 ]
