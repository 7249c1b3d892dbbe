#!/usr/bin/env bash
# Starts a throwaway PostgreSQL 15 on 127.0.0.1:55432 (data in a temporary folder), creates the
# database webfront and loads db/esquema.sql into it, which leaves its tables empty. When the server
# it started is already up, it only reloads the schema.
set -e
esquema="$(cd "$(dirname "$0")" && pwd)/esquema.sql"
bin=/usr/lib/postgresql/15/bin
datos=/tmp/webfront-pg
puerto=55432
export PGHOST=127.0.0.1 PGPORT=$puerto PGUSER=postgres PGOPTIONS=--client-min-messages=warning

# initdb refuses root: as root, the server's commands run as the postgres user.
como_postgres() {
    if [ "$(id -u)" = 0 ]; then (cd / && su postgres -s /bin/sh -c "$*"); else sh -c "$*"; fi
}

if ! "$bin/pg_isready" -q; then
    rm -rf "$datos"
    mkdir -p "$datos"
    [ "$(id -u)" = 0 ] && chown postgres "$datos"
    como_postgres "'$bin/initdb' -D '$datos' -U postgres -A trust" >/dev/null
    como_postgres "'$bin/pg_ctl' -D '$datos' -l '$datos/log' -w -o \"-h 127.0.0.1 -p $puerto -k '$datos'\" start" >/dev/null
fi
psql -d postgres -tAc "select 1 from pg_database where datname = 'webfront'" | grep -q 1 || createdb webfront
psql -q -v ON_ERROR_STOP=1 -d webfront -f "$esquema"
echo "PostgreSQL en 127.0.0.1:$puerto, base webfront cargada."
