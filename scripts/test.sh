#!/usr/bin/env bash
# The README's test command: sets the machine up, starts the stub service, runs the tests and the
# example, and stops the service again.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh

mono stubs/DralevexStubService/bin/Debug/net48/DralevexStubService.exe > stub-service.log 2>&1 &
service_pid=$!
trap 'kill $service_pid 2>/dev/null || true' EXIT
for _ in $(seq 60); do
  grep -q "listening" stub-service.log && break
  kill -0 $service_pid 2>/dev/null || { cat stub-service.log; exit 1; }
  sleep 1
done

dotnet test tests/Dralevex.Tests --no-build -nologo

echo "The example, against the same service:"
mono example/DralevexExample/bin/Debug/net48/DralevexExample.exe
