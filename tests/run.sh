#!/bin/bash
# Builds the launcher and its tests and runs them under Mono and Xvfb on the stand-ins, as a user
# whose home is a fresh folder (its LocalAppData, registry, documents and stand-in folders).
# Stops a file server or message host that stubs/start.sh left running: the tests serve their own.
set -e
cd "$(dirname "$0")/.."
command -v mono >/dev/null && command -v xvfb-run >/dev/null || { apt-get update && apt-get install -y mono-complete xvfb; }
export NUGET_PACKAGES="${NUGET_PACKAGES:-$HOME/.nuget/packages}" DOTNET_CLI_HOME="${DOTNET_CLI_HOME:-$HOME}"
dotnet build tests/JalveZo.Tests/JalveZo.Tests.csproj -nologo -v q -nodeReuse:false -p:UseSharedCompilation=false
pkill -f "http.server 80 --bind 127.0.0.1" || true
pkill -f "stubs/message_host.py" || true
export HOME=/tmp/jalvezo-test-home
rm -rf "$HOME" && mkdir -p "$HOME"
export JALVEZO_STUBS="$HOME/JalveZoStubs" MONO_IOMAP=all LocalAppData="$HOME/.local/share"
bash stubs/start.sh --stand-ins
xvfb-run -a mono "$NUGET_PACKAGES/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/JalveZo.Tests/bin/Debug/net48/Tests.dll "$@"
