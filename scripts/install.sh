#!/usr/bin/env bash
# Installs what the program, its stand-ins and its tests need on Debian (idempotent; run as root).
set -e
cd "$(dirname "$0")/.."
pkgs="mono-complete xvfb xauth chromium chromium-driver libnss3-tools fonts-ipafont-gothic openssl curl"
if ! dpkg -s $pkgs >/dev/null 2>&1; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $pkgs
fi
# As Chrome's installer does, registers the browser where the program looks for Chrome (Mono's registry, this user).
csharp -e 'Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\App Paths\chrome.exe", "", "/usr/lib/chromium/chromium");'
bash stubs/market-setup.sh
