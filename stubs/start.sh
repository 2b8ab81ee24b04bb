#!/usr/bin/env bash
# Stand-in for the MOP station's network share: builds the program, lays in run/ one link per
# UNC path that the program and the stand-ins open, named exactly as the code spells it (Mono on
# Linux takes each such path as one file name), pointing into stubs/mop/XmlData, and starts the
# program from there. Usage: stubs/start.sh [ADDR] (default 127.0.0.1).
set -e
addr=${1:-127.0.0.1}
top=$(cd "$(dirname "$0")/.." && pwd)
share=$top/stubs/mop/XmlData
dotnet build "$top/src/DiagnostiqueSource.csproj" -nologo -v q
rm -rf "$top/run"
mkdir "$top/run"
cd "$top/run"
ln -s "$share" '\\'"$addr"'\Ihmp\XmlData\'
ln -s "$share/Collecteur.xml" '\\'"$addr"'\Ihmp\XmlData\Collecteur.xml'
ln -s "$share/Collecteur.xml" '\\'"$addr"'\IHMP\XMLData\Collecteur.xml'
ln -s "$share/Specific_data" '\\'"$addr"'\IHMP\XMLData\Specific_data'
for dir in "$share"/Specific_data/*/; do
  panel=$(basename "$dir")
  ln -s "$dir/IhmpPupitre.xml" '\\'"$addr"'\IHMP\XMLData\Specific_data\'"$panel"'\IhmpPupitre.xml'
done
exec mono "$top/src/bin/Debug/net48/DiagnostiqueSource.exe" "$addr"
