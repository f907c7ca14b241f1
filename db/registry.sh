#!/bin/bash
# Writes the settings that the point-of-sale program reads at its start from the registry key
# HKCU\Software\Telbefen\POS Retail 8.0.0 (Program.Caja, frmLogin's Conexion) when they are absent.
# Mono keeps Registry.CurrentUser in ~/.mono/registry: each key is a folder (its name in lower case)
# with a values.xml. Values already there are kept.
#   Caja      the register (TDA_CAJAS, seed: 1)
#   Conexion  the connection the log-in opens (Esquemas.xml / Conexiones.xml: Oracle.POS)
#   LectorBac the serial port of the RapiBAC PIN pad (CApp.vLectorBac; the socat link of the README)
set -eo pipefail
key="${MONO_REGISTRY_PATH:-$HOME/.mono/registry}/CurrentUser/software/telbefen/pos retail 8.0.0"
mkdir -p "$key"
file="$key/values.xml"
[ -f "$file" ] || printf '<values>\n</values>\n' > "$file"
add() {
    grep -q "<value name=\"$1\"" "$file" && return 0
    sed -i "s|</values>|<value name=\"$1\"\ntype=\"string\">$2</value>\n</values>|" "$file"
}
add Caja 1
add Conexion Oracle.POS
add LectorBac /tmp/pinpad
