#!/usr/bin/env bash
# ./run.sh test         installs what the machine lacks, builds, and runs all tests
# ./run.sh start [port] builds (incrementally), makes the site's missing databases and starts the
#                       site, printing its URL
# ./run.sh service      builds, makes 085's missing PostgreSQL database and runs the message-subscribe
#                       service (085) under mono-service, beside the stand-ins of the services it
#                       calls (stubs/MessageServices)
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all

install_missing() {
    if ! command -v mono >/dev/null || [ ! -f /usr/lib/mono/4.5/System.Web.dll ] || ! command -v mono-service >/dev/null \
        || ! command -v sqlite3 >/dev/null; then
        apt_install mono-devel mono-4.0-service sqlite3
    fi
}

SUDO=""; [ "$(id -u)" = 0 ] || SUDO=sudo
apt_install() {
    $SUDO apt-get install -y "$@" >/dev/null \
        || { $SUDO apt-get update >/dev/null && $SUDO apt-get install -y "$@" >/dev/null; }
}

# The site's databases (Appserver/config/DataBaseConfig.xml): SQLite files in App_Data, each made
# from its schema file (Appserver/db) when it is missing.
make_databases() {
    mkdir -p App_Data
    for database in UFTSystem:UFTSystem UFTData_demo:UFTData; do
        file="App_Data/${database%%:*}.sqlite"
        [ -f "$file" ] || { rm -f "$file.new"; sqlite3 "$file.new" < "Appserver/db/${database#*:}.sql" && mv "$file.new" "$file"; }
    done
}

# 085's database (its connection string "uftsystem": PostgreSQL on 127.0.0.1, database uftsystem,
# user postgres with password postgres), made from Appserver/db/UFTSystem.sql when it is missing.
make_service_database() {
    command -v pg_ctlcluster >/dev/null || apt_install postgresql
    cluster=$(pg_lsclusters -h | head -1 | awk '{print $1" "$2}')
    $SUDO pg_ctlcluster $cluster start >/dev/null 2>&1 || true
    psql_postgres() { $SUDO runuser -u postgres -- psql -v ON_ERROR_STOP=1 -q "$@"; }
    psql_postgres -c "alter user postgres password 'postgres'"
    if [ -z "$(psql_postgres -tAc "select 1 from pg_database where datname='uftsystem'")" ]; then
        psql_postgres -c "create database uftsystem"
        psql_postgres -d uftsystem < Appserver/db/UFTSystem.sql
    fi
}

install_missing
dotnet build Enterprise.sln -nologo -v q
case "$1" in
    test)
        runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
        mono "$runner" tests/Enterprise.Tests/bin/Debug/net48/Enterprise.Tests.dll
        ;;
    start)
        shift
        make_databases
        exec mono bin/WebHost.exe "$@"
        ;;
    service)
        make_service_database
        mono bin/MessageServices.exe & trap "kill $!" EXIT
        cd 085_LanmeriaTEAPMicroServiceMessageS/bin
        mono-service --no-daemon -l:/tmp/messagesubscribe.lock Lanmeria.T.EAP.MicroService.MessageSubscribe.Host.exe
        ;;
    *)
        echo "use: ./run.sh test | ./run.sh start [port] | ./run.sh service" >&2
        exit 2
        ;;
esac
