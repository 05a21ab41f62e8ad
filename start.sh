#!/bin/sh
# Startet das gebaute ColorManager.exe unter Mono mit den übergebenen Argumenten
# (z.B. ./start.sh /open datei.col).
export MONO_IOMAP=all
# Der Run-Schlüssel, den die GUI beim Start öffnet, besteht unter Windows immer
mkdir -p "$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run"
exec mono "$(dirname "$0")/build/ColorManager.exe" "$@"
