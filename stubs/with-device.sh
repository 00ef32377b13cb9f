#!/usr/bin/env bash
# Stand-in, not part of the program: runs COMMAND against an emulated gas converter OPTIM-01.
#   stubs/with-device.sh [name=value ...] COMMAND [ARGS...]
# Builds the modem-line shim and the emulator, makes a pty pair with socat (one end linked as
# /dev/ttyUSB0, where Mono's SerialPort.GetPortNames looks), starts the emulator on the other end
# with the name=value options (see Emulator/Program.cs), runs COMMAND with LD_PRELOAD set to the shim
# (under xvfb-run -a when DISPLAY is unset), stops what it started and exits with COMMAND's code.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
options=()
while [ $# -gt 0 ] && [[ $1 == *=* ]]; do options+=("$1"); shift; done
[ $# -gt 0 ] || { echo "usage: $0 [name=value ...] COMMAND [ARGS...]" >&2; exit 2; }

work=$(mktemp -d)
mkdir -p "$here/bin"
gcc -shared -fPIC -o "$here/bin/modemlines.so" "$here/modemlines.c" -ldl
dotnet build "$here/Emulator" -nologo -v quiet -o "$here/bin/Emulator" >&2
export LD_PRELOAD="$here/bin/modemlines.so"

started=()
stop() {
  for pid in "${started[@]}"; do kill "$pid" 2>/dev/null || true; done
  wait 2>/dev/null || true
  rm -rf "$work"
}
trap stop EXIT

socat pty,raw,echo=0,link=/dev/ttyUSB0 "pty,raw,echo=0,link=$work/device" &
started+=($!)
for _ in $(seq 50); do [ -e /dev/ttyUSB0 ] && [ -e "$work/device" ] && break; sleep 0.1; done
mono "$here/bin/Emulator/Emulator.exe" "$work/device" ${options[@]+"${options[@]}"} &
started+=($!)

status=0
if [ -z "${DISPLAY:-}" ]; then xvfb-run -a "$@" || status=$?; else "$@" || status=$?; fi
exit $status
