#!/usr/bin/env bash
# Starts WeatherForecast as on a phone: ./start.sh [WIDTHxHEIGHT] (default 240x320).
# Builds what is out of date, lays the device's files under /Windows/mm2/Weather where they are
# not there yet, then runs Xvfb at that size, matchbox-window-manager (the phone's shell: every
# form full screen), the web service's stand-in and the program, and stops them all at its end.
set -e
cd "$(dirname "$0")"
size=${1:-240x320}
dotnet build -nologo -v q WeatherForecast.csproj >/dev/null
dotnet build -nologo -v q stubs/Service/WeatherService.csproj >/dev/null
mkdir -p /Windows/mm2/Weather/Navigation
cp -rn device/Windows/mm2/Weather/. /Windows/mm2/Weather/
n=1
while [ -e /tmp/.X$n-lock ]; do n=$((n + 1)); done
export DISPLAY=:$n
Xvfb $DISPLAY -screen 0 ${size}x24 -nolisten tcp >/dev/null 2>&1 &
pids=$!
trap 'kill $pids 2>/dev/null' EXIT
sleep 1
matchbox-window-manager >/dev/null 2>&1 &
pids="$pids $!"
mono stubs/Service/bin/Debug/net48/WeatherService.exe &
pids="$pids $!"
echo "WeatherForecast on display $DISPLAY at $size"
MONO_IOMAP=all mono bin/Debug/net48/WeatherForecast.exe
