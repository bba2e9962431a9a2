#!/usr/bin/env bash
# Inicia o programa aqui, na compilação net48 sob Mono: o PostgreSQL substituto (db/start-postgres.sh), um Xvfb em :99
# quando não há DISPLAY, com o jwm no lugar do shell do Windows (barras de título, barra de tarefas e área de notificação),
# e stubs/bin no PATH (notepad.exe e explorer.exe substitutos). Compile antes com
# dotnet build src/CardPaymentServiceApp.csproj -f net48
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
bash "$root/stubs/db/start-postgres.sh"
if [ -z "${DISPLAY:-}" ]; then
    export DISPLAY=:99
    if ! xdpyinfo >/dev/null 2>&1; then
        Xvfb :99 -screen 0 1280x800x24 >/dev/null 2>&1 &
        sleep 1
        jwm >/dev/null 2>&1 &
        sleep 1
    fi
fi
export PATH="$root/stubs/bin:$PATH"
cd "$root/src/bin/Debug/net48"
exec mono CardPaymentServiceApp.exe
