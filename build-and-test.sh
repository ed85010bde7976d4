#!/usr/bin/env bash
# Builds the solution and runs every test under Mono (xvfb for the windows).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build CPDA.slnx -c Release
export MONO_IOMAP=all
# The runner is copied beside the tests, so the program's StartupPath (settings, report font) is
# the test folder.
out=tests/CPDAexplorer.Tests/bin/Release/net48
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: *//')
cp "$packages"/xunit.runner.console/2.9.3/tools/net48/xunit.* "$out"/
xvfb-run -a mono "$out/xunit.console.exe" "$out/CPDAexplorer.Tests.dll" -parallel none
