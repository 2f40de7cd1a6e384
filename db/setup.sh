#!/usr/bin/env bash
# Installs MariaDB from Debian's packages when it is missing, starts it on 127.0.0.1:3306,
# creates the database and user that Web/appsettings.json names, and loads db/*.sql in name
# order. Safe to run again: every file creates only what is missing and replaces procedures.
#   TMS_DB=name  database to create and load (default: tms)
#   --reset      drop the database first, for a known state (the tests use it)
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
db=${TMS_DB:-tms}

if ! command -v mariadbd >/dev/null 2>&1; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -qq
  apt-get install -y -qq mariadb-server >/dev/null
fi
# System.Drawing (the Validation and FASTag image actions) needs GDI+ on Linux.
if [ ! -e /usr/lib/libgdiplus.so ]; then
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq libgdiplus >/dev/null || { apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq libgdiplus >/dev/null; }
fi

conf=/etc/mysql/mariadb.conf.d/99-tms.cnf
if [ ! -f "$conf" ]; then
  cat > "$conf" <<'CNF'
[mysqld]
bind-address = 127.0.0.1
port = 3306
lower_case_table_names = 1
sql_mode = NO_ENGINE_SUBSTITUTION
log_bin_trust_function_creators = 1
CNF
  if mysqladmin ping >/dev/null 2>&1; then mysqladmin shutdown; sleep 1; fi
fi

if ! mysqladmin ping >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  (mysqld_safe >/dev/null 2>&1 &)
  for _ in $(seq 1 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 0.5; done
fi

if [ "${1:-}" = "--reset" ]; then
  mariadb -e "DROP DATABASE IF EXISTS \`$db\`"
fi
mariadb -e "CREATE DATABASE IF NOT EXISTS \`$db\` CHARACTER SET utf8mb4;
  CREATE USER IF NOT EXISTS 'tms'@'localhost' IDENTIFIED BY 'tms';
  CREATE USER IF NOT EXISTS 'tms'@'127.0.0.1' IDENTIFIED BY 'tms';
  GRANT ALL PRIVILEGES ON \`$db\`.* TO 'tms'@'localhost';
  GRANT ALL PRIVILEGES ON \`$db\`.* TO 'tms'@'127.0.0.1';"

for f in "$here"/*.sql; do
  mariadb "$db" < "$f" || { echo "db/setup.sh: loading $(basename "$f") failed" >&2; exit 1; }
done

# Configuration: the lane PCs' database stand-in (LaneDbAppSetting), loaded from db/lane/*.sql.
lane="${db}_lane"
if [ "${1:-}" = "--reset" ]; then mariadb -e "DROP DATABASE IF EXISTS \`$lane\`"; fi
mariadb -e "CREATE DATABASE IF NOT EXISTS \`$lane\` CHARACTER SET utf8mb4;
  GRANT ALL PRIVILEGES ON \`$lane\`.* TO 'tms'@'localhost'; GRANT ALL PRIVILEGES ON \`$lane\`.* TO 'tms'@'127.0.0.1';"
for f in "$here"/lane/*.sql; do mariadb "$lane" < "$f" || { echo "db/setup.sh: loading lane/$(basename "$f") failed" >&2; exit 1; }; done
