#!/usr/bin/env bash
# Builds the setup window and opens it under mono; installs mono and xvfb when missing.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null; then
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel xvfb xauth
fi
dotnet build src/RalriNix.csproj -nologo -v q
cd src/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then mono RalriNix.exe; else xvfb-run -a mono RalriNix.exe; fi
