#!/bin/bash
# Builds every project and runs the tests under Mono (and Xvfb, for the tests that make a form).
# Ends with one line "N passed, N failed" taken from the runner's totals.
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
bash db/setup.sh || exit 1
bash tests/Impresion/printer.sh || exit 1  # the CUPS PDF printer that the printed formats go to
dotnet build tests/Tests.csproj -nologo -v q -clp:ErrorsOnly || exit 1
out=$(mktemp); trap 'rm -f "$out"' EXIT
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export LD_PRELOAD="$PWD/stubs/PinPadDevice/bin/Debug/net48/ptyline.so"  # lets Mono's SerialPort open a socat pseudo-terminal (stubs/PinPadDevice/ptyline.c)
xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll -noshadow "$@" 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
totals=$(grep -E "Tests +Total:" "$out" | tail -1)
num() { echo "$totals" | sed -nE "s/.*$1: ([0-9]+).*/\1/p"; }
total=$(num Total); failed=$(num Failed); errors=$(num Errors); skipped=$(num Skipped)
echo "$(( ${total:-0} - ${failed:-0} - ${errors:-0} - ${skipped:-0} )) passed, $(( ${failed:-0} + ${errors:-0} )) failed"
[ -n "$totals" ] || exit 1
exit $rc
