#!/usr/bin/env bash
# Stand-in for the serial cable and the device: builds the modem-line library (modemlines.c),
# makes a pseudo-terminal pair with socat, starts the device stand-in (device.py) on one end and
# runs the given command with the library preloaded; the program opens the other end, $DEVICE_PORT.
#
# usage: run-with-device.sh [dm01|dm10 IMAGE [DEVICE OPTIONS]] -- COMMAND...
#   without a device, only the library is built and preloaded (the tests start their own devices)
set -e
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$here/obj"
gcc -shared -fPIC -O2 -o "$here/obj/modemlines.so" "$here/modemlines.c" -ldl

device=()
while [ $# -gt 0 ] && [ "$1" != "--" ]; do device+=("$1"); shift; done
shift

if [ ${#device[@]} -gt 0 ]; then
    export DEVICE_PORT=${DEVICE_PORT:-/tmp/ttyDRAREVIK}
    rm -f "$DEVICE_PORT" "$DEVICE_PORT.device"
    socat pty,raw,echo=0,link="$DEVICE_PORT" pty,raw,echo=0,link="$DEVICE_PORT.device" &
    pids=$!
    while [ ! -e "$DEVICE_PORT" ] || [ ! -e "$DEVICE_PORT.device" ]; do sleep 0.1; done
    python3 "$here/device.py" "${device[0]}" "${device[1]}" "$DEVICE_PORT.device" --hold "$DEVICE_PORT" "${device[@]:2}" <&0 &
    pids="$pids $!"
    while ! ls -l /proc/$!/fd 2>/dev/null | grep -q "$(readlink "$DEVICE_PORT.device")"; do sleep 0.1; done
    trap 'kill $pids 2>/dev/null' EXIT
    echo "Device stand-in ${device[0]} on port $DEVICE_PORT" >&2
fi

LD_PRELOAD="$here/obj/modemlines.so${LD_PRELOAD:+:$LD_PRELOAD}" "$@"
