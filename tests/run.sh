#!/usr/bin/env bash
# Builds the program and the tests, then runs the tests under mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/BveTool.Tests/BveTool.Tests.csproj -c Release
export ALSOFT_DRIVERS=null
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/BveTool.Tests/bin/Release/net48/BveTool.Tests.dll -parallel none
