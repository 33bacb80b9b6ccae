#!/bin/bash
# STAND-IN start for one of the programs: builds what is missing, puts the stand-ins for the
# main application and kernel32 beside the program, starts the stand-ins for Windows Explorer and
# the backup service when none runs, runs the program under Mono, then stops what it started.
# Usage: stubs/start.sh SignupWizard|SignupWizard_BeltaFen|SoldaTro [args...]
# Optional: SERVICE_ACCOUNTS=<accounts JSON file>, SERVICE_CLOCK_OFFSET=<minutes>.

prog=$1
case "$prog" in
    SignupWizard) app="Safekeep Online" ;;
    SignupWizard_BeltaFen) app="BeltaFen" ;;
    SoldaTro) app="SoldaTro" ;; # the wizard itself is built as SoldaTroSetup.exe
    *) echo "usage: $0 SignupWizard|SignupWizard_BeltaFen|SoldaTro [args...]" >&2; exit 2 ;;
esac
shift

root=$(cd "$(dirname "$0")/.." && pwd)
stubs=$root/stubs
dir=$root/src/$prog/bin/Debug
exe=$dir/$prog.exe
[ "$prog" = SoldaTro ] && exe=$dir/SoldaTroSetup.exe
service=$stubs/BackupService/bin/Debug/BackupService.exe

if [ ! -f "$exe" ] || { [ -f "$stubs/BackupService/BackupService.csproj" ] && [ ! -f "$service" ]; }; then
    dotnet build "$root/SignupWizard.slnx" || exit 1
fi

# Compile the C stand-ins when missing or older than their source.
mkdir -p "$stubs/bin"
compile() { # output source [gcc options]
    if [ ! -e "$1" ] || [ "$2" -nt "$1" ]; then
        gcc -O2 -o "$1" "$2" "${@:3}" || exit 1
    fi
}
compile "$stubs/bin/explorer" "$stubs/explorer/explorer.c"
compile "$stubs/bin/mainapp" "$stubs/mainapp/mainapp.c"
compile "$stubs/bin/libkernel32.so" "$stubs/kernel32/kernel32.c" -shared -fPIC

# Put a stand-in beside the program when missing or older (rm first: an old copy may still run).
place() { # source destination
    if [ ! -e "$2" ] || [ "$1" -nt "$2" ]; then
        rm -f "$2" && cp "$1" "$2" || exit 1
    fi
}
place "$stubs/bin/mainapp" "$dir/$app.exe"
place "$stubs/bin/libkernel32.so" "$dir/libkernel32.so"
place "$stubs/kernel32/RalraRex.dll.config" "$dir/RalraRex.dll.config"

started=()
cleanup() {
    [ ${#started[@]} -gt 0 ] && kill "${started[@]}" 2>/dev/null
}
trap cleanup EXIT
trap 'exit 130' INT TERM

if ! pgrep -x explorer >/dev/null; then
    "$stubs/bin/explorer" &
    started+=($!)
fi

if (: </dev/tcp/127.0.0.1/8391) 2>/dev/null; then
    : # something already listens on the service's port
elif [ ! -f "$service" ]; then
    echo "warning: $service is missing; running without the backup service" >&2
else
    args=(--port 8391 --state "$stubs/bin/service-state.json")
    [ -n "$SERVICE_ACCOUNTS" ] && args+=(--accounts "$SERVICE_ACCOUNTS")
    [ -n "$SERVICE_CLOCK_OFFSET" ] && args+=(--clock-offset-minutes "$SERVICE_CLOCK_OFFSET")
    mono "$service" "${args[@]}" &
    started+=($!)
fi

export MONO_IOMAP=all
export USERPROFILE=${USERPROFILE:-$HOME}
export userprofile=$USERPROFILE # the wizard reads %userprofile%, and Linux names are case-sensitive
export SETSYSTEMTIME_LOG=${SETSYSTEMTIME_LOG:-$dir/SetSystemTime.log}
export LANG=${LANG:-en_US.UTF-8}

if [ -n "$DISPLAY" ]; then
    mono "$exe" "$@"
else
    xvfb-run -a -s "-screen 0 1024x768x24" mono "$exe" "$@"
fi
exit $?
