#!/bin/bash
# Stand-in for the CAD program that installs and starts this dialog (a host, not rebuilt here).
# Like the host, it keeps an install folder holding license.txt and support/settings.dat, stores
# that folder's path in the registry (the string value "path" of the key that Form1 reads) and
# starts trial_expired.exe once the trial is over. It lays out a trial copy only, never a serial.
# Usage: bash stubs/host.sh [folder]   (default: /tmp/cad_host; the built exe must exist)
set -e
root=$(realpath -m "${1:-/tmp/cad_host}")
install="$root/install"
export MONO_REGISTRY_PATH="$root/registry"
key="$MONO_REGISTRY_PATH/LocalMachine/software/madzicad"
mkdir -p "$install/support" "$key"
[ -f "$install/support/settings.dat" ] || : > "$install/support/settings.dat"
# A license.txt already there is kept, so that a serial saved in one run shows in the next.
if [ ! -f "$install/license.txt" ]; then
    printf '%s\r\n' "Kod zadania: 7F3A 19C4 B2E8 05D6" \
        "Serial Number: Wersja Trial - okres próbny się skończył (30 z 30 uruchomień)" \
        "Plik licencji zapisany przez instalator, nie zmieniaj go ręcznie." |
        iconv -f UTF-8 -t CP1250 > "$install/license.txt"
fi
printf '<values>\n<value name="path"\ntype="string">%s</value>\n</values>\n' "$install" \
    > "$key/values.xml"
export MONO_IOMAP=all
exec mono "$(dirname "$0")/../src/bin/Debug/net48/trial_expired.exe"
