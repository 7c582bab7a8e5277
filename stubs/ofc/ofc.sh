#!/bin/sh
# Stand-in for Microsoft's Office File Converter (tools\ofc.exe), which runs only on Windows.
# The build copies it to tools/ofc.exe beside the program. Like the real tool started without an
# argument, it reads the ofc.ini that lies beside it; of that file it takes only fldr. Every .xls
# and .doc in that folder, in any letter case, is converted to .xlsx and .docx in fldr/Converted
# by LibreOffice. Each file is written into a scratch folder first and renamed into Converted
# only when whole.
tools=$(dirname "$0")
fldr=$(sed -n 's/^fldr=//p' "$tools/ofc.ini" | head -n 1)
scratch=$(mktemp -d)
mkdir -p "$fldr/Converted"
for source in "$fldr"/*.[xX][lL][sS] "$fldr"/*.[dD][oO][cC]; do
    [ -f "$source" ] || continue
    name=$(basename "$source")x
    soffice -env:UserInstallation="file://$scratch/profile" --headless \
        --convert-to "${source##*.}x" --outdir "$scratch" "$source" >/dev/null 2>&1
    [ -f "$scratch/$name" ] && cp "$scratch/$name" "$fldr/Converted/.$name" \
        && mv "$fldr/Converted/.$name" "$fldr/Converted/$name"
done
rm -rf "$scratch"
