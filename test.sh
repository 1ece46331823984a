#!/usr/bin/env bash
# Builds every part and stand-in, starts the local services the tests use, runs the tests under
# Mono (inside Xvfb) and prints "N passed, N failed". Exits non-zero when a test fails or none ran.
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all
if [ -z "${SKIP_BUILD:-}" ]; then
  if [ -f stubs/native/Makefile ]; then make -s -C stubs/native || exit 1; fi
  dotnet build EnvioEstadoCuenta.slnx -nologo -v q 2>&1 | grep -E "error|Build succeeded" | sort -u
  [ "${PIPESTATUS[0]}" -eq 0 ] || { echo "0 passed, 1 failed"; exit 1; }
fi
started=""
if [ -x stubs/SqlServer/start.sh ] && ! (exec 3<>/dev/tcp/127.0.0.1/14333) 2>/dev/null; then
  stubs/SqlServer/start.sh && started="$started sql"
fi
if ! (exec 3<>/dev/tcp/127.0.0.1/2525) 2>/dev/null; then
  mkdir -p .data/mail/new .data/mail/cur .data/mail/tmp
  /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox .data/mail >/dev/null 2>&1 &
  echo $! > .data/smtp.pid; started="$started smtp"; sleep 1
fi
# The runner goes beside the tests, so that Application.ExecutablePath (where 001 reads its INI
# files) is the tests' folder.
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/* tests/bin/Debug/net48/
rm -f .data/tests.xml
xvfb-run -a mono tests/bin/Debug/net48/xunit.console.exe tests/bin/Debug/net48/Tests.dll -xml .data/tests.xml -noshadow -parallel none "$@"
case "$started" in *smtp*) kill "$(cat .data/smtp.pid)" 2>/dev/null;; esac
case "$started" in *sql*) stubs/SqlServer/stop.sh;; esac
total=$(grep -o 'total="[0-9]*"' .data/tests.xml 2>/dev/null | head -1 | grep -o '[0-9]*')
failed=$(grep -o 'failed="[0-9]*"' .data/tests.xml 2>/dev/null | head -1 | grep -o '[0-9]*')
errors=$(grep -o 'errors="[0-9]*"' .data/tests.xml 2>/dev/null | head -1 | grep -o '[0-9]*')
total=${total:-0}; failed=$(( ${failed:-0} + ${errors:-0} ))
echo "$((total - failed)) passed, $failed failed"
[ "$total" -gt 0 ] && [ "$failed" -eq 0 ]
