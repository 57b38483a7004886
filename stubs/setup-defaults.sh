#!/usr/bin/env bash
# Stand-in for the setup program: builds and runs stubs/SetupDefaults.cs under Mono, which writes
# the default values to HKLM\SOFTWARE\Selnevel Mj\LorvanexAbkEditor\2.0\Default.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
out=$(mktemp -d)
mcs -nologo -out:"$out/SetupDefaults.exe" "$here/SetupDefaults.cs"
mono "$out/SetupDefaults.exe"
rm -rf "$out"
