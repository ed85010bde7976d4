#!/usr/bin/env bash
# Builds the solution and runs every test under Mono (xvfb for the windows).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build CPDA.slnx -c Release
export MONO_IOMAP=all
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: *//')
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/CPDAexplorer.Tests/bin/Release/net48/CPDAexplorer.Tests.dll -parallel none
