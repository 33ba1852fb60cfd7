#!/usr/bin/env bash
# Builds everything and runs the tests under Mono and Xvfb, in a fresh process namespace
# with HOME and the Mono registry in temp folders.
set -e
cd "$(dirname "$0")/.."
dotnet build MCleaner.slnx -nologo -v q
T=$(mktemp -d)
mkdir -p "$T/home" "$T/reg" "$T/windows/system"
exec unshare --pid --fork --mount-proc env HOME="$T/home" MONO_REGISTRY_PATH="$T/reg" \
  WINDIR="$T/windows" windir="$T/windows" MONO_IOMAP=all MONO_PATH="$PWD/build/stubs" \
  LD_LIBRARY_PATH="$PWD/build/stubs" PATH="$PWD/stubs/bin:$PATH" \
  RUNNER="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
  bash -c 'Xvfb -displayfd 3 -screen 0 1280x1024x24 -nolisten tcp 3>"$HOME/display" & sleep 2
    DISPLAY=:$(cat "$HOME/display") timeout 1200 mono "$RUNNER" build/Tests/Tests.dll -noappdomain "$@"' run "$@"
