#!/usr/bin/env bash
# Builds eBrowser.sln and runs every test on this machine. The product services clients talk to
# https://localhost:44312 (their UseLocalDebugServer setting), so this script makes and trusts a
# localhost development certificate where there is none, starts the refusing stand-in portal
# (stubs/ProductServicesPortal), waits until it answers, runs the tests and the library's example
# against it, and stops it by its process id.
set -uo pipefail
cd "$(dirname "$0")"

# Makes the certificate if there is none; on Linux it is trusted by OpenSSL clients through
# SSL_CERT_DIR only, so the command reports a partial trust, which is enough here.
dotnet dev-certs https --trust >/dev/null 2>&1
ls "$HOME"/.aspnet/dev-certs/trust/*.pem >/dev/null || { echo "no trusted development certificate"; exit 1; }
export SSL_CERT_DIR="$HOME/.aspnet/dev-certs/trust:/usr/lib/ssl/certs"

dotnet build eBrowser.sln || exit 1

portal_log="$(mktemp)"
dotnet stubs/ProductServicesPortal/bin/Debug/net10.0/ProductServicesPortal.dll >"$portal_log" 2>&1 &
portal_pid=$!
trap 'kill "$portal_pid" 2>/dev/null; wait "$portal_pid" 2>/dev/null; rm -f "$portal_log"' EXIT

for _ in $(seq 1 60); do
    curl -sk -o /dev/null https://localhost:44312/ && break
    kill -0 "$portal_pid" 2>/dev/null || break
    sleep 1
done
curl -sk -o /dev/null https://localhost:44312/ || { echo "the stand-in portal did not answer"; cat "$portal_log"; exit 1; }

test_log="$(mktemp)"
dotnet test eBrowser.sln --no-build 2>&1 | tee "$test_log"
rc=${PIPESTATUS[0]}

example_out="$(dotnet run --no-build --project examples/LicenseClient -- AAAAABBBBBCCCCCDDDDD)"
echo "$example_out"
if ! grep -q "Return code: INVALID_ACTIVATION_KEY" <<<"$example_out"; then
    echo "the example did not print the portal's refusal"
    rc=1
fi

counts="$(grep -Eo 'Failed: +[0-9]+, Passed: +[0-9]+' "$test_log" | tail -1)"
rm -f "$test_log"
failed="$(grep -Eo 'Failed: +[0-9]+' <<<"$counts" | grep -Eo '[0-9]+')"
passed="$(grep -Eo 'Passed: +[0-9]+' <<<"$counts" | grep -Eo '[0-9]+')"
echo "${passed:-0} passed, ${failed:-0} failed"
[ -n "$passed" ] && [ "$passed" -gt 0 ] || rc=1
exit "$rc"
