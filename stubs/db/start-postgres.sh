#!/usr/bin/env bash
# Substituto do servidor de banco da clínica: inicia um PostgreSQL privado em 127.0.0.1:55432 (initdb como usuário
# postgres), cria o usuário tef (senha tef) e o banco clinica, e carrega o schema.sql ao lado deste arquivo.
# Sem efeito quando o servidor já responde. A pasta de dados é $CARDPAYMENT_PGDATA (padrão /tmp/cardpayment-pg).
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
port=55432
data=${CARDPAYMENT_PGDATA:-/tmp/cardpayment-pg}
bin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
as_postgres() { if [ "$(id -un)" = postgres ]; then "$@"; else runuser -u postgres -- "$@"; fi; }

if "$bin/pg_isready" -q -h 127.0.0.1 -p "$port"; then
    echo "PostgreSQL já está em 127.0.0.1:$port"
    exit 0
fi
if [ ! -s "$data/PG_VERSION" ]; then
    mkdir -p "$data" && chown postgres "$data" && chmod 700 "$data"
    as_postgres "$bin/initdb" -D "$data" -U postgres --auth-local=trust --auth-host=scram-sha-256 >/dev/null
fi
as_postgres "$bin/pg_ctl" -D "$data" -l "$data/server.log" -w \
    -o "-c listen_addresses=127.0.0.1 -p $port -k $data" start >/dev/null
if ! "$bin/psql" -h "$data" -p "$port" -U postgres -tAc "SELECT 1 FROM pg_database WHERE datname = 'clinica'" | grep -q 1; then
    "$bin/psql" -q -h "$data" -p "$port" -U postgres -c "CREATE ROLE tef LOGIN PASSWORD 'tef'" -c "CREATE DATABASE clinica OWNER tef"
    PGPASSWORD=tef "$bin/psql" -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p "$port" -U tef -d clinica -f "$here/schema.sql"
fi
echo "PostgreSQL em 127.0.0.1:$port, banco clinica, usuário tef"
