#!/usr/bin/env bash
# Runs the built Rename_Printer.exe, each case in a new folder with its own printers.txt.
exe=$PWD/Rename_Printer.exe
passed=0
failed=0

check() {
    if "${@:2}"; then passed=$((passed + 1)); else echo "FAILED: $1"; failed=$((failed + 1)); fi
}

# Job 1: only the first printer whose name contains the model becomes the new model; no box shows.
rename_first() (
    cd "$(mktemp -d)" && printf 'HP LaserJet\nOKI C831(PS) Office\nOKI C831(PS)\n' > printers.txt &&
    timeout 60 mono "$exe" &&
    [ "$(cat printers.txt)" = "$(printf 'HP LaserJet\niColor 600\nOKI C831(PS)')" ]
)
check "rename the first matching printer" rename_first

# The error box shows; once answered, the program exits 0 and printers.txt is unchanged.
error_box() (
    cd "$(mktemp -d)" && printf '%b' "$1" > printers.txt && cp printers.txt before || return 1
    timeout 60 mono "$exe" & pid=$!
    timeout 60 xdotool search --sync --onlyvisible --name "^Renaming Sequence$" windowfocus --sync key Return
    found=$?
    wait $pid && [ $found = 0 ] && cmp -s printers.txt before
)
check "the new name is in use already" error_box 'iColor 600\nOKI C831(PS)\n'
check "no printer matches (the match is case-sensitive)" error_box 'HP LaserJet\noki c831(ps)\n'
check "no printer at all" error_box ''

echo "$passed passed, $failed failed"
[ $failed = 0 ]
