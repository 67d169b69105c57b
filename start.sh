#!/usr/bin/env bash
# Builds the setup window and the SQL Server stand-in, starts the stand-in on 127.0.0.1 in the
# background and opens the window under mono; installs mono and xvfb when missing.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null; then
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel xvfb xauth
fi
port="${SQL_PORT:-14330}" user="${SQL_USER:-sa}" password="${SQL_PASSWORD:-Sifre.123}"
dotnet build src/RalriNix.csproj -nologo -v q
dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q
mono stubs/SqlServer/bin/Debug/net48/SqlServerStub.exe --port "$port" --user "$user" --password "$password" &
stub=$!
trap 'kill $stub 2>/dev/null' EXIT
echo "Server: 127.0.0.1,$port   Kullanici: $user   Sifre: $password"
cd src/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then mono RalriNix.exe; else xvfb-run -a mono RalriNix.exe; fi
