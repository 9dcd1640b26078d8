#!/bin/bash
# Starts a throwaway PostgreSQL 15 cluster that stands in for SQL Server, and loads the schemas.
#   bash db/start.sh            loads the AC_DATABASE and CompanyDB schemas of App.config,
#                               ixverenontrack (src/Tracking.cs) and backendtest (the tests)
#   bash db/start.sh s1 s2      loads only schemas s1 and s2
# Run as root. The cluster lives in $BACKEND_PG_DIR (default /tmp/backend-pg) and listens on
# 127.0.0.1 at the port of ServerName in App.config. The login role SQLUSERNAME/SQLPWD owns a
# database of its own name; each SQL Server database is a schema in it. Safe to run again: a
# running cluster is kept, the schemas are dropped and loaded anew.
set -euo pipefail

root=$(cd "$(dirname "$0")/.." && pwd)
bin=/usr/lib/postgresql/15/bin
dir=${BACKEND_PG_DIR:-/tmp/backend-pg}
cd /  # the postgres user may not enter the caller's folder

fail() { echo "db/start.sh: $*" >&2; exit 1; }
[ -x "$bin/postgres" ] || fail "PostgreSQL 15 is not installed ($bin); apt-get install postgresql postgresql-contrib"
[ -f "$root/App.config" ] || fail "no App.config in $root"

setting() { sed -n "s/.*key=\"$1\"[[:space:]]*value=\"\([^\"]*\)\".*/\1/p" "$root/App.config" | head -n 1; }
server=$(setting ServerName)
user=$(setting SQLUSERNAME)
password=$(setting SQLPWD)
port=${server##*,}
[ "$port" != "$server" ] || port=5432
[ -n "$user" ] || fail "SQLUSERNAME is not set in App.config"

if [ $# -gt 0 ]; then
    schemas=("$@")
else
    schemas=("$(setting AC_DATABASE)" "$(setting CompanyDB)" ixverenontrack backendtest)
fi

# The cluster: created once, started unless it runs.
if [ ! -s "$dir/PG_VERSION" ]; then
    rm -rf "$dir"
    mkdir -p "$dir"
    chown postgres:postgres "$dir"
    chmod 700 "$dir"
    runuser -u postgres -- "$bin/initdb" -D "$dir" -E UTF8 --locale=C.UTF-8 \
        --auth-local=trust --auth-host=scram-sha-256 >"$dir.initdb.log" 2>&1 \
        || { cat "$dir.initdb.log" >&2; fail "initdb failed"; }
    echo "datestyle = 'iso, mdy'" >>"$dir/postgresql.conf"
fi
if ! runuser -u postgres -- "$bin/pg_ctl" -D "$dir" status >/dev/null 2>&1; then
    runuser -u postgres -- "$bin/pg_ctl" -D "$dir" -l "$dir/server.log" -w -t 60 start \
        -o "-c listen_addresses=127.0.0.1 -p $port -k $dir -c fsync=off -c synchronous_commit=off -c full_page_writes=off" \
        >/dev/null || { tail -n 20 "$dir/server.log" >&2; fail "the server did not start"; }
fi

psql() { PGOPTIONS="-c client_min_messages=warning" "$bin/psql" -X -q -v ON_ERROR_STOP=1 -h "$dir" -p "$port" "$@"; }

# The login role and its own database.
psql -U postgres -d postgres -v user="$user" -v password="$password" <<'SQL'
select format('create role %I login', :'user') where not exists (select from pg_roles where rolname = :'user') \gexec
select format('alter role %I login password %L', :'user', :'password') \gexec
select format('create database %I owner %I', :'user', :'user') where not exists (select from pg_database where datname = :'user') \gexec
SQL

# SQL Server's built-ins into public, then db/schema.sql into each schema, owned by the role.
psql -U postgres -d "$user" -f "$root/stubs/sqlserver.sql"
for schema in "${schemas[@]}"; do
    schema=$(echo "$schema" | tr '[:upper:]' '[:lower:]')
    [ -n "$schema" ] || continue
    psql -1 -U "$user" -d "$user" \
        -c "drop schema if exists \"$schema\" cascade; create schema \"$schema\"" \
        -c "set search_path = \"$schema\", public" -f "$root/db/schema.sql" \
        || fail "loading db/schema.sql into schema $schema failed"
    echo "schema $schema loaded"
done
echo "PostgreSQL on 127.0.0.1:$port, database $user, role $user"
