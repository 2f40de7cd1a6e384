#!/usr/bin/env bash
# Starts the program on http://127.0.0.1:5000 with the database ready, and beside it the
# stand-ins of the outside servers (stubs/): the FASTag bank/NPCI API and image server
# (127.0.0.1:5208), the lane PCs' FTP and backup agent (FTP 2121, TCP 6999), the image store
# (HTTP 5120, FTP 2122) and the services manager (stubs/services/bin on PATH).
set -euo pipefail
cd "$(dirname "$0")"
TMS_DB=tms bash db/setup.sh
export PATH="$PWD/stubs/services/bin:$PATH"
dotnet build Web >/dev/null
for p in FastagApi LaneServices ImageStore; do dotnet build "stubs/$p" >/dev/null; done
mkdir -p stubs-data/ftp stubs-data/lane-backups
trap 'kill $(jobs -p) 2>/dev/null' EXIT
dotnet run --no-build --project stubs/FastagApi -- --urls http://127.0.0.1:5208 &
dotnet run --no-build --project stubs/LaneServices -- 2121 stubs-data/ftp tms_lane stubs-data/lane-backups &
dotnet run --no-build --project stubs/ImageStore -- stubs/ImageStore/files 5120 2122 &
cd Web && dotnet run --no-build --urls http://127.0.0.1:5000
