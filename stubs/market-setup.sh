#!/usr/bin/env bash
# Setup for the market stand-in (stubs/MarketStandIn, standing in for the marketplace sites): makes a CA and a
# server certificate for the site hosts into stubs/MarketStandIn/certs, and trusts the CA in Chrome's NSS store
# and Mono's. Idempotent; run as root on Debian (openssl, libnss3-tools, mono).
set -e
cd "$(dirname "$0")/MarketStandIn"
hosts="jp.mercari.com static.mercdn.net fril.jp item.fril.jp img.fril.jp auctions.yahoo.co.jp chromedriver.storage.googleapis.com"
name="Market Stand-in CA"
mkdir -p certs
cd certs
if [ ! -f ca.pem ] || ! openssl x509 -checkend 86400 -noout -in ca.pem >/dev/null; then
  openssl req -x509 -newkey rsa:2048 -nodes -sha256 -days 3650 -keyout ca.key -out ca.pem -subj "/CN=$name" \
    -addext "basicConstraints=critical,CA:TRUE" -addext "keyUsage=critical,keyCertSign,cRLSign" 2>/dev/null
  rm -f server.pem
fi
# The server certificate is remade when missing, expiring or when the host list changes.
if [ ! -f server.pem ] || [ "$(cat hosts 2>/dev/null)" != "$hosts" ] || ! openssl x509 -checkend 86400 -noout -in server.pem >/dev/null; then
  san=$(printf 'DNS:%s,' $hosts)
  printf 'subjectAltName=%s\nbasicConstraints=CA:FALSE\nkeyUsage=critical,digitalSignature,keyEncipherment\nextendedKeyUsage=serverAuth\n' "${san%,}" > server.ext
  openssl req -newkey rsa:2048 -nodes -sha256 -keyout server.key -out server.csr -subj "/CN=jp.mercari.com" 2>/dev/null
  openssl x509 -req -in server.csr -CA ca.pem -CAkey ca.key -CAcreateserial -days 825 -sha256 -extfile server.ext -out server.pem 2>/dev/null
  echo "$hosts" > hosts
fi
# Chrome (NSS): replace any earlier copy of the CA.
db="$HOME/.pki/nssdb"
mkdir -p "$db"
[ -f "$db/cert9.db" ] || certutil -d "sql:$db" -N --empty-password
certutil -d "sql:$db" -D -n "$name" 2>/dev/null || true
certutil -d "sql:$db" -A -t "C,," -n "$name" -i ca.pem
# Mono (WebClient, HttpClient). An earlier copy of the CA in the BTLS store has the same file name (subject hash),
# and cert-sync would delete it after writing the new one: remove it first.
for f in "$HOME"/.config/.mono/new-certs/Trust/*; do
  [ -f "$f" ] && openssl x509 -noout -subject -in "$f" 2>/dev/null | grep -q "$name" && rm -f "$f"
done
cert-sync --quiet --user ca.pem
