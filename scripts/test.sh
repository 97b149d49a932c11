#!/usr/bin/env bash
# The README's test command: sets the machine up and runs the tests.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh
dotnet test tests/Dralevex.Tests --no-build -nologo
