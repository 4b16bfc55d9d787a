#!/usr/bin/env bash
# Sets up the ItLibraryV1 database on this machine, as root, and is safe to run again: installs PostgreSQL
# through apt where it is missing, starts the cluster, creates the role and database that the connection
# strings name (itlibrary, password itlibrary) where they are missing, and loads db/schema.sql, which
# re-creates schema dbo so that each run starts clean. It talks to localhost only.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)

if ! ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
fi
if [ -z "$(pg_lsclusters -h)" ]; then
    pg_createcluster "$(ls /usr/lib/postgresql | sort -V | tail -n 1)" main
fi
pg_lsclusters -h | while read -r version cluster port status rest; do
    [ "$status" = online ] || pg_ctlcluster "$version" "$cluster" start
done

as_postgres() { (cd / && runuser -u postgres -- psql -v ON_ERROR_STOP=1 -qtA "$@"); }
[ "$(as_postgres -c "SELECT 1 FROM pg_roles WHERE rolname = 'itlibrary'")" = 1 ] \
    || as_postgres -c "CREATE ROLE itlibrary LOGIN PASSWORD 'itlibrary'"
[ "$(as_postgres -c "SELECT 1 FROM pg_database WHERE datname = 'itlibrary'")" = 1 ] \
    || as_postgres -c "CREATE DATABASE itlibrary OWNER itlibrary"

PGPASSWORD=itlibrary psql -h localhost -U itlibrary -d itlibrary -v ON_ERROR_STOP=1 -q -f "$here/schema.sql"
echo "database itlibrary ready on localhost"
