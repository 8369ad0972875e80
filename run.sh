#!/usr/bin/env bash
# ./run.sh test         installs what the machine lacks, builds, and runs all tests
# ./run.sh start [port] builds (incrementally) and starts the site, printing its URL
# ./run.sh service      builds and runs the message-subscribe service (085) under mono-service,
#                       beside the stand-ins of the services it calls (stubs/MessageServices)
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all

install_missing() {
    if ! command -v mono >/dev/null || [ ! -f /usr/lib/mono/4.5/System.Web.dll ] || ! command -v mono-service >/dev/null; then
        SUDO=""; [ "$(id -u)" = 0 ] || SUDO=sudo
        $SUDO apt-get install -y mono-devel mono-4.0-service >/dev/null \
            || { $SUDO apt-get update >/dev/null && $SUDO apt-get install -y mono-devel mono-4.0-service >/dev/null; }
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
        exec mono bin/WebHost.exe "$@"
        ;;
    service)
        mono bin/MessageServices.exe & trap "kill $!" EXIT
        cd 085_LanmeriaTEAPMicroServiceMessageS/bin
        mono-service --no-daemon -l:/tmp/messagesubscribe.lock Lanmeria.T.EAP.MicroService.MessageSubscribe.Host.exe
        ;;
    *)
        echo "use: ./run.sh test | ./run.sh start [port] | ./run.sh service" >&2
        exit 2
        ;;
esac
