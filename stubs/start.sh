#!/bin/bash
# Starts the stand-ins for the hardware this machine lacks (controllers, card issuer, serial ports):
# builds stubs/Devices and the serial shim, makes two socat pty pairs whose program ends are the
# links COM1 (card issuer) and COM2 (RS485 bus) in DIR, and runs the stand-in with this terminal as
# its standard input (syntax: header of stubs/Devices/Devices.cs). Stops its children on exit.
#   usage: stubs/start.sh [DIR] [CTRL...]   DIR: where the program runs (default bin/Debug/net48)
#                                           CTRL: PORT:REGION:ID or bus:REGION:ID (default below)
set -e
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "${1:-$here/../bin/Debug/net48}"; dir=$(cd "${1:-$here/../bin/Debug/net48}" && pwd); shift || true
ctrls=("$@"); [ ${#ctrls[@]} -gt 0 ] || ctrls=(50000:1:1 50001:1:2 bus:1:3)
out=$here/Devices/bin
dotnet build "$here/Devices/Devices.csproj" -nologo -v q -o "$out" >&2
gcc -shared -fPIC -O2 -o "$out/serialshim.so" "$here/serialshim.c" -ldl
run=$(mktemp -d)
pids=()
cleanup() { kill "${pids[@]}" 2>/dev/null; wait 2>/dev/null; rm -rf "$run" "$dir/COM1" "$dir/COM2"; }
trap cleanup EXIT; trap exit INT TERM
socat pty,raw,echo=0,link="$dir/COM1" pty,raw,echo=0,link="$run/DEV1" & pids+=($!)
socat pty,raw,echo=0,link="$dir/COM2" pty,raw,echo=0,link="$run/DEV2" & pids+=($!)
for i in $(seq 50); do [ -e "$run/DEV1" ] && [ -e "$run/DEV2" ] && break; sleep 0.1; done
echo "Run the program in $dir with:  LD_PRELOAD=$out/serialshim.so mono Lift.exe"
exec 3<&0
mono "$out/Devices.exe" -issuer "$run/DEV1" -bus "$run/DEV2" "${ctrls[@]}" <&3 & pids+=($!)
wait "${pids[-1]}"
