#!/bin/bash
# Installs what is missing (Debian packages), starts the SQL Server stand-in (a private MariaDB),
# builds everything and runs the tests under Xvfb.
set -e
cd "$(dirname "$0")"
PACKAGES="mono-complete xvfb xauth mariadb-server"
dpkg -s $PACKAGES >/dev/null 2>&1 || { apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $PACKAGES >/dev/null; }
stubs/SqlServer/start-mariadb.sh
set +e
xvfb-run -a dotnet test DiversityProjects.slnx "$@" 2>&1 | tee /tmp/diversityprojects-test.log
STATUS=${PIPESTATUS[0]}
# the summary as one plain line
grep -E "^(Passed|Failed)! " /tmp/diversityprojects-test.log | sed -E 's/.*Failed: *([0-9]+), Passed: *([0-9]+), Skipped: *([0-9]+).*/tests: \2 passed, \1 failed, \3 skipped/'
exit $STATUS
