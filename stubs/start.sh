#!/bin/bash
# Starts the launcher on its stand-ins: installs Mono and Xvfb when missing, builds the launcher and
# the setup stand-in, applies the hosts list (stubs/hosts), the registry values for the stand-in
# Steam and TeamSpeak folders and an Arma 3 profile for $HOME, starts the file server (stubs/www on
# 127.0.0.1:80) and the message host, and runs the launcher under Mono (under xvfb-run without a
# display). With --stand-ins it stops before the servers and the launcher. Stand-in folders and logs:
# $JALVEZO_STUBS, by default $HOME/JalveZoStubs.
set -e
here=$(cd "$(dirname "$0")" && pwd)
run="${JALVEZO_STUBS:-$HOME/JalveZoStubs}"
command -v mono >/dev/null && command -v xvfb-run >/dev/null || { apt-get update && apt-get install -y mono-complete xvfb; }
dotnet build "$here/../JalveZo.csproj" -nologo -v q -nodeReuse:false -p:UseSharedCompilation=false
dotnet build "$here/Setup/Setup.csproj" -nologo -v q -nodeReuse:false -p:UseSharedCompilation=false

grep -q "JalveZo stand-ins" /etc/hosts || cat "$here/hosts" >> /etc/hosts
mkdir -p "$run"
cp -rn "$here/Steam" "$here/TeamSpeak 3 Client" "$run/"
mkdir -p "$HOME/.mono/registry/CurrentUser/software/valve/steam" /etc/mono/registry/ClassesRoot/ts3server/shell/open/command
echo "<values><value name=\"SteamPath\" type=\"string\">$run/Steam</value></values>" > "$HOME/.mono/registry/CurrentUser/software/valve/steam/values.xml"
echo "<values><value name=\"\" type=\"string\">\"$run/TeamSpeak 3 Client/ts3client_win64.exe\" %1</value></values>" > /etc/mono/registry/ClassesRoot/ts3server/shell/open/command/values.xml
mkdir -p "$HOME/Arma 3 - Other Profiles" "$HOME/Arma 3"
touch "$HOME/Arma 3/Spieler.3den.Arma3Profile"

[ "$1" = "--stand-ins" ] && exit 0
port=$(sed -n 's/^MessagePort=//p' "$here/www/JalveZo/Data/UpdateVersion.ini")
if ! (exec 3<>/dev/tcp/127.0.0.1/80) 2>/dev/null; then
    nohup python3 -m http.server 80 --bind 127.0.0.1 --directory "$here/www" > "$run/fileserver.log" 2>&1 &
fi
if ! (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; then
    nohup python3 "$here/message_host.py" "$port" "$run/messages.log" > /dev/null 2>&1 &
fi
for i in $(seq 50); do
    (exec 3<>/dev/tcp/127.0.0.1/80) 2>/dev/null && (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && break
    sleep 0.2
done

export MONO_IOMAP=all LocalAppData="$HOME/.local/share"
if [ -z "$DISPLAY" ]; then
    exec xvfb-run -a mono "$here/../bin/Debug/net48/JalveZo.exe"
fi
exec mono "$here/../bin/Debug/net48/JalveZo.exe"
