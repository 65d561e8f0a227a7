#!/usr/bin/env bash
# Starts the program the way a user runs it, on this Linux machine with the stand-ins of stubs/:
# builds, prepares what a Windows machine already has (the Run registry key, the dock's host name),
# starts the dock web service stand-in and runs the program under Mono.
set -e
stubs=$(cd "$(dirname "$0")" && pwd)
root=$(dirname "$stubs")

dotnet build "$root/src/ZalvoRio.csproj" -v q -nologo
dotnet build "$stubs/Dockd/Dockd.csproj" -v q -nologo

# On Windows the Run key always exists; Mono's registry needs its folder.
mkdir -p ~/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run
# The dock is reached by the name in the resource DOCK_HOST_NAME ("prodock").
grep -q "[[:space:]]prodock\$" /etc/hosts || echo "127.0.0.1 prodock" >> /etc/hosts

export PATH="$stubs/bin:$PATH"
export MONO_IOMAP=all
export ZALVORIO_HOST_FILE="${ZALVORIO_HOST_FILE:-$stubs/host.json}"

mono "$stubs/Dockd/bin/Debug/net48/Dockd.exe" "$stubs/dockd.json" &
dockd=$!
trap 'kill $dockd 2>/dev/null || true' EXIT
# Windows names a process after its .exe, and the program finds a running copy by that name: Mono
# runs here under the program's name (a link to, or copy of, the mono binary beside the .exe).
app="$root/src/bin/Debug/net48"
runtime=$(readlink -f "$(command -v mono)")
ln -f "$runtime" "$app/ZalvoRio" 2>/dev/null || cp "$runtime" "$app/ZalvoRio"
"$app/ZalvoRio" "$app/ZalvoRio.exe"
