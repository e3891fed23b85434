#!/usr/bin/env bash
# Builds the program and runs its tests on a clean Debian machine, as root: installs Mono, Xvfb,
# MariaDB, gcc and libmpg123, starts the stand-in server database (stubs/server.sh), builds, then
# runs the xunit tests under Mono and Xvfb.
set -e
cd "$(dirname "$0")/.."
export DEBIAN_FRONTEND=noninteractive
pkgs="mono-complete xvfb xauth mariadb-server libmpg123-dev gcc"
if ! dpkg -s $pkgs >/dev/null 2>&1; then
    apt-get update -qq
    apt-get install -y -qq $pkgs >/dev/null
fi
bash stubs/server.sh
dotnet build tests/MelvoTec.Tests -nologo -v q
cd tests/MelvoTec.Tests/bin/Debug/net48
MONO_IOMAP=all timeout 1200 xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe MelvoTec.Tests.dll -noshadow
