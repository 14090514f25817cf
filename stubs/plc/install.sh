#!/usr/bin/env bash
# Installs the controller stand-in (node-snap7, the snap7 S7 server) and builds its native part
# with npm's own node-gyp, offline. Skips both when the module is built already.
set -euo pipefail
cd "$(dirname "$0")"
[ -f node_modules/node-snap7/build/Release/node_snap7.node ] && exit 0
npm ci --ignore-scripts --no-audit --no-fund
gyp="$(npm root -g)/npm/node_modules/node-gyp/bin/node-gyp.js"
prefix="$(node -p "require('path').resolve(process.execPath, '..', '..')")"
out=$(cd node_modules/node-snap7 && node "$gyp" rebuild --nodedir="$prefix" 2>&1) || { echo "$out"; exit 1; }
