#!/usr/bin/env bash
# Makes this machine ready: Mono (from Debian, when missing), a started PostgreSQL with the role and
# database that the tests and the example use, and the build of the library, stub service, tests
# and example.
set -euo pipefail
cd "$(dirname "$0")/.."

missing=()
command -v mono >/dev/null || missing+=(mono-complete)
command -v pg_ctlcluster >/dev/null || missing+=(postgresql)
if [ ${#missing[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null
fi
# A server that was killed leaves its socket lock behind, and a new process may now hold its PID.
su postgres -c "pg_isready -q" || rm -f /var/run/postgresql/.s.PGSQL.*.lock
service postgresql start >/dev/null
for _ in $(seq 30); do su postgres -c "pg_isready -q" && break; sleep 1; done
if [ -z "$(su postgres -c "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname = 'dralevex'\"")" ]; then
  su postgres -c "psql -qc \"CREATE ROLE dralevex LOGIN PASSWORD 'dralevex'\""
fi
if [ -z "$(su postgres -c "psql -tAc \"SELECT 1 FROM pg_database WHERE datname = 'dralevex'\"")" ]; then
  su postgres -c "psql -qc \"CREATE DATABASE dralevex OWNER dralevex\""
fi

dotnet build Dralevex.slnx -nologo -v quiet
