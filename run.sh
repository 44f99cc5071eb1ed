#!/usr/bin/env bash
# Consult Sync: builds with the .NET SDK, creates the MariaDB databases from src/Sql, and runs
# the tests ("./run.sh test") or the program ("./run.sh start") with Mono.
set -euo pipefail
cd "$(dirname "$0")"

carrega() { mysql < "src/Sql/$1"; }

case "${1:-}" in
    test)
        dotnet build tests -c Release
        # The tests start from the sample data, so both databases are created afresh.
        carrega BancoClientes.sql
        carrega BancoEscritorio.sql
        pacotes=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
        cd tests/bin/Release/net48
        timeout 900 mono "$pacotes/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" FUToCloudApp.Tests.dll
        ;;
    start)
        dotnet build src -c Release
        mysql -e "use consult_clientes" 2>/dev/null || carrega BancoClientes.sql
        mysql -e "use consult_escritorio" 2>/dev/null || carrega BancoEscritorio.sql
        exec mono src/bin/Release/net48/FUToCloudApp.exe
        ;;
    *)
        echo "uso: $0 test|start" >&2
        exit 2
        ;;
esac
