#!/bin/sh
# Brings up the local PostgreSQL (Debian's postgresql package) the way the program's default
# connection settings expect it: localhost:5432, user postgres, password postgres, database
# dornero. Then loads schema.sql and seed.sql. Run as root (or as a user that may run
# pg_ctlcluster and sudo -u postgres). Rerunning drops and recreates the database.
set -e
cd "$(dirname "$0")"

VERSION=$(ls /etc/postgresql 2>/dev/null | sort -n | tail -1)
if [ -z "$VERSION" ]; then
    echo "PostgreSQL is not installed (apt-get install postgresql)" >&2
    exit 1
fi
pg_ctlcluster "$VERSION" main start 2>/dev/null || pg_ctlcluster "$VERSION" main status >/dev/null

as_postgres() {
    if [ "$(id -un)" = postgres ]; then "$@"; else runuser -u postgres -- "$@"; fi
}

i=0
until as_postgres psql -q -c 'SELECT 1' >/dev/null 2>&1; do
    i=$((i + 1)); [ $i -gt 30 ] && { echo "PostgreSQL did not start" >&2; exit 1; }
    sleep 1
done

as_postgres psql -q -v ON_ERROR_STOP=1 -c "ALTER USER postgres PASSWORD 'postgres'"
as_postgres psql -q -v ON_ERROR_STOP=1 -c 'DROP DATABASE IF EXISTS dornero WITH (FORCE)'
as_postgres psql -q -v ON_ERROR_STOP=1 -c "CREATE DATABASE dornero ENCODING 'UTF8' TEMPLATE template0"

export PGPASSWORD=postgres
psql -q -h localhost -U postgres -d dornero -v ON_ERROR_STOP=1 -f schema.sql
psql -q -h localhost -U postgres -d dornero -v ON_ERROR_STOP=1 -f seed.sql
echo "database dornero loaded"
