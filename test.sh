#!/usr/bin/env bash
# Builds the site, the stubs and the tests, then runs the tests under Mono (they start the site with start.sh).
set -e
root=$(cd "$(dirname "$0")" && pwd)
cd "$root"
dotnet build stubs/SqlServer/SqlServer.csproj -v q -nologo
dotnet build stubs/Ais/Ais.csproj -v q -nologo
dotnet build src/ArmSADIS/ArmSADIS.csproj -v q -nologo
dotnet build tests/ArmSADIS.Tests/ArmSADIS.Tests.csproj -v q -nologo
# The tests start the site themselves, on their own databases: a site started by start.sh is stopped first.
./start.sh stop
# The runner runs from the tests' bin folder, where its configuration is the site's web.config.
bin=tests/ArmSADIS.Tests/bin
cp "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.{console.exe,runner.*.dll} "$bin"/
set +e
mono "$bin"/xunit.console.exe "$bin"/ArmSADIS.Tests.dll -noshadow -appdomains denied -parallel none -xml "$root/.run-tests.xml" "$@"
status=$?
set -e
python3 - "$root/.run-tests.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
total = failed = skipped = 0
for a in ET.parse(sys.argv[1]).getroot().iter('assembly'):
    total += int(a.get('total')); failed += int(a.get('failed')) + int(a.get('errors', 0)); skipped += int(a.get('skipped'))
print(f"{total - failed - skipped} passed, {failed} failed, {skipped} skipped")
PY
exit $status
