#!/usr/bin/env bash
# Makes this machine ready: Mono (from Debian, when missing) and the build of the library and tests.
set -euo pipefail
cd "$(dirname "$0")/.."

if ! command -v mono >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete >/dev/null
fi

dotnet build Dralevex.slnx -nologo -v quiet
