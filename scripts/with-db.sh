#!/usr/bin/env bash
# Runs a command against a throwaway PostgreSQL 15 cluster: starts it as user postgres in a temporary
# folder, listening on 127.0.0.1 on the port that the App.config files name, creates the database
# gestaopub from src/EntityLayer/gestaopub.sql, runs the command and stops the cluster when it ends.
# Usage: scripts/with-db.sh COMMAND [ARGS...]
set -euo pipefail
PORT=55432
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
if ! command -v initdb >/dev/null 2>&1; then
  PGBIN="$(ls -d /usr/lib/postgresql/*/bin 2>/dev/null | sort -V | tail -1 || true)"
  if [ -z "$PGBIN" ]; then
    apt-get update -qq && apt-get install -y -qq postgresql >/dev/null
    PGBIN="$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)"
  fi
  export PATH="$PGBIN:$PATH"
fi
DIR="$(mktemp -d /tmp/gestaopub-pg.XXXXXX)"
chown postgres "$DIR"
as_pg() { if [ "$(id -un)" = postgres ]; then bash -c "$1"; else su postgres -c "PATH='$PATH' $1"; fi; }
stop() { as_pg "pg_ctl -D '$DIR/data' -m immediate stop" >/dev/null 2>&1 || true; rm -rf "$DIR"; }
trap stop EXIT
as_pg "initdb -D '$DIR/data' -A trust -U postgres -E UTF8" >/dev/null
as_pg "pg_ctl -D '$DIR/data' -o \"-c listen_addresses=127.0.0.1 -p $PORT -k '$DIR'\" -l '$DIR/log' -w start" >/dev/null
psql -q -h 127.0.0.1 -p "$PORT" -U postgres -c "CREATE DATABASE gestaopub"
psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p "$PORT" -U postgres -d gestaopub -f "$ROOT/src/EntityLayer/gestaopub.sql"
"$@"
