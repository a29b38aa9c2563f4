#!/usr/bin/env bash
# Builds the whole solution and runs all the tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Program.sln
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
mono "$runner" tests/bin/Debug/net48/Tests.dll -noshadow | tee tests/bin/last-run.txt
awk '/Tests  Total:/ { gsub(",", ""); t = $3; e = $5; f = $7; s = $9 }
     END { printf "%d passed, %d failed, %d skipped\n", t - e - f - s, e + f, s; exit t == 0 }' tests/bin/last-run.txt
