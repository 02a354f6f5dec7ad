#!/usr/bin/env bash
# Builds the solution and runs the xunit tests under mono and Xvfb.
# Last line: "N passed, N failed"; exit code non-zero when the build or a test fails.
set -u
cd "$(dirname "$0")"

need=()
command -v mono >/dev/null 2>&1 || need+=(mono-complete)
command -v xvfb-run >/dev/null 2>&1 || need+=(xvfb xauth)
if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null \
        || { echo "could not install ${need[*]}"; echo "0 passed, 1 failed"; exit 1; }
fi

if ! dotnet build ZaldeLix.sln -nologo -v q -clp:ErrorsOnly; then
    echo "build failed"
    echo "0 passed, 1 failed"
    exit 1
fi

runner="$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)"
log="$(mktemp)"
MONO_IOMAP=all xvfb-run -a mono "$runner" bin/Tests.dll -noappdomain -parallel none 2>&1 | tee "$log"
summary="$(grep -E 'Total: [0-9]+' "$log" | tail -1)"
rm -f "$log"
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
if [ -z "$summary" ]; then
    echo "0 passed, 1 failed"
    exit 1
fi
failed=$((failed + errors))
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$failed" -eq 0 ]
