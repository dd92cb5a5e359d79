#!/bin/bash
# Builds, tests and starts the two programs under Mono, with the Windows stand-ins of stubs/.
#   ./run.sh test              installs what is missing, builds everything and runs the tests
#   ./run.sh exam [ARGS]       starts the exam program (under Xvfb when there is no display)
#   ./run.sh explorer [ARGS]   starts ExplorerManager
set -e
root="$(cd "$(dirname "$0")" && pwd)"
export PATH="$root/stubs/bin:/usr/lib/mono/4.5:$PATH"
export STUB_STATE_DIR="${STUB_STATE_DIR:-/tmp/exam-stubs}"
export MONO_REGISTRY_PATH="${MONO_REGISTRY_PATH:-$root/stubs/registry}"
export MONO_EVENTLOG_TYPE="${MONO_EVENTLOG_TYPE:-local:$STUB_STATE_DIR/eventlog}"
build() {
    local output
    output="$(dotnet build -nologo -v q "$1")" || { echo "$output"; exit 1; }
}
command="$1"
shift || true
case "$command" in
    test)
        missing=""
        for package in mono-devel xvfb xauth gcc; do
            dpkg-query -W -f '${Status}' "$package" 2>/dev/null | grep -q "ok installed" || missing="$missing $package"
        done
        if [ -n "$missing" ]; then
            apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q $missing
        fi
        # The tests keep the registry, the event log and the stand-ins' state in folders of their own.
        MONO_REGISTRY_PATH="$(mktemp -d)" MONO_EVENTLOG_TYPE="local:$(mktemp -d)" STUB_STATE_DIR="$(mktemp -d)" \
            xvfb-run -a dotnet test "$root/tests/Tests.csproj" "$@"
        ;;
    exam)
        build "$root/PelsaVio.PrawniczaAplikacjaEgzaminacyjna"
        cd "$root/PelsaVio.PrawniczaAplikacjaEgzaminacyjna/bin/Debug/net48"
        if [ -z "$DISPLAY" ]; then
            exec xvfb-run -a mono PelsaVio.PrawniczaAplikacjaEgzaminacyjna.exe "$@"
        fi
        exec mono PelsaVio.PrawniczaAplikacjaEgzaminacyjna.exe "$@"
        ;;
    explorer)
        build "$root/ExplorerManager"
        exec mono "$root/ExplorerManager/bin/Debug/net48/ExplorerManager64.exe" "$@"
        ;;
    *)
        echo "usage: $0 test|exam|explorer [ARGS]" >&2
        exit 2
        ;;
esac
