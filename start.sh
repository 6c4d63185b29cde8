#!/bin/bash
# Starts DiversityProjects: installs what is missing, starts the SQL Server stand-in, builds, and
# runs the program under Mono on the user's X display (or under Xvfb when there is none), with
# stubs/ first on PATH so that the browser stand-in xdg-open is used.
set -e
cd "$(dirname "$0")"
PACKAGES="mono-complete xvfb xauth mariadb-server"
dpkg -s $PACKAGES >/dev/null 2>&1 || { apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $PACKAGES >/dev/null; }
stubs/SqlServer/start-mariadb.sh
dotnet build DiversityProjects.slnx -v quiet -nologo
export PATH="$PWD/stubs:$PATH"
cd DiversityProjects/bin/Debug/net48
if [ -n "$DISPLAY" ]; then exec mono DiversityProjects.exe; else exec xvfb-run -a -s "-screen 0 1280x1024x24" mono DiversityProjects.exe; fi
