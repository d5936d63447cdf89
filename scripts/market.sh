# Sourced by test.sh and start.sh: builds and starts the marketplace stand-in (stubs/MarketStandIn) unless it
# already answers, and points the program's browser and web clients at its proxy.
dotnet build stubs/MarketStandIn -nologo -v q
if ! curl -sf "http://127.0.0.1:${MARKET_ADMIN_PORT:-5080}/_state" >/dev/null; then
  dotnet stubs/MarketStandIn/bin/Debug/net10.0/MarketStandIn.dll > /tmp/market-standin.log 2>&1 &
  market_pid=$!
  trap 'kill $market_pid 2>/dev/null' EXIT
  for i in $(seq 60); do curl -sf "http://127.0.0.1:${MARKET_ADMIN_PORT:-5080}/_state" >/dev/null && break; sleep 0.5; done
fi
export http_proxy="http://127.0.0.1:${MARKET_PROXY_PORT:-3128}" https_proxy="http://127.0.0.1:${MARKET_PROXY_PORT:-3128}"
export no_proxy=localhost,127.0.0.1
