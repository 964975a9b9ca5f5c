#!/usr/bin/env bash
# Installs what is missing (Debian packages), builds both programs into bin/ and starts the
# hospital database stand-in (stubs/db/start.sh, which installs MariaDB and writes bin/himconf.cfg).
set -euo pipefail
cd "$(dirname "$0")"
missing=""
for pkg in mono-devel xvfb xauth libgdiplus; do
  dpkg -s "$pkg" >/dev/null 2>&1 || missing="$missing $pkg"
done
if [ -n "$missing" ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi
dotnet build 001_chkupdaterep
dotnet build 002_chkupdaterep
bash stubs/db/start.sh bin
