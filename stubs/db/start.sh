#!/bin/bash
# Stand-in for the hospital's HIMPRO database: MariaDB on 127.0.0.1:3306 (tis620), with the
# schema and seed rows the program needs, and himconf.cfg for the program.
# Usage (as root): stubs/db/start.sh [folder for himconf.cfg, default: bin/ of this repo]
# Idempotent: installs, initialises and starts only what is missing; never drops data.
# Login of the program: himpro / himpro over TCP; seed login user ADMIN / 1234.
set -euo pipefail

HERE="$(cd "$(dirname "$0")" && pwd)"
CFG_DIR="${1:-$HERE/../../bin}"
DATADIR=/var/lib/himdb
SOCK="$DATADIR/himdb.sock"
PORT=3306
DBUSER=himpro
DBPASS=himpro   # length a multiple of 3: no '=' padding in its base64 (himconf.cfg is split on '=')

answers() { (exec 3<>/dev/tcp/127.0.0.1/$PORT) 2>/dev/null; }

# 1. install MariaDB when missing (without letting the package start its own server)
if ! command -v mariadbd >/dev/null 2>&1; then
  apt-get update
  made_policy=0
  if [ ! -e /usr/sbin/policy-rc.d ]; then
    printf '#!/bin/sh\nexit 101\n' > /usr/sbin/policy-rc.d; chmod +x /usr/sbin/policy-rc.d; made_policy=1
  fi
  DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
  if [ "$made_policy" = 1 ]; then rm -f /usr/sbin/policy-rc.d; fi
fi

# 2. start the server when nothing answers on the port
if ! answers; then
  if [ ! -d "$DATADIR/mysql" ]; then
    mkdir -p "$DATADIR"
    mariadb-install-db --no-defaults --user=root --datadir="$DATADIR" --skip-test-db >"$DATADIR/install.log" 2>&1 \
      || { cat "$DATADIR/install.log"; exit 1; }
  fi
  # NO_NULL_COLLATION_IDS: MySql.Data 6.9.12 fails reading collations without it.
  # sql-mode without STRICT: lenient like the older MySQL servers the program was written for
  # (its connections allow zero dates; Dbpop writes '0000-00-00').
  setsid mariadbd --no-defaults --user=root --datadir="$DATADIR" --socket="$SOCK" \
    --pid-file="$DATADIR/himdb.pid" --log-error="$DATADIR/himdb.err" \
    --bind-address=127.0.0.1 --port=$PORT --skip-name-resolve \
    --character-set-server=tis620 --collation-server=tis620_thai_ci \
    --old-mode=NO_NULL_COLLATION_IDS --sql-mode=NO_ENGINE_SUBSTITUTION \
    </dev/null >/dev/null 2>&1 &
  for _ in $(seq 60); do answers && break; sleep 1; done
  answers || { echo "MariaDB did not start; log:" >&2; tail -n 30 "$DATADIR/himdb.err" >&2; exit 1; }
fi

# 3. an administrator connection: root on our socket, root on the Debian socket, or the program's user
ADMIN=()
for try in "mariadb -S $SOCK -uroot" "mariadb -uroot" "mariadb -h127.0.0.1 -P$PORT -u$DBUSER -p$DBPASS"; do
  if $try -e 'select 1' >/dev/null 2>&1; then read -ra ADMIN <<<"$try"; break; fi
done
[ ${#ADMIN[@]} -gt 0 ] || { echo "cannot log in to the server on port $PORT as an administrator" >&2; exit 1; }
sql() { "${ADMIN[@]}" --default-character-set=utf8mb4 "$@"; }

# 4. the program's login (ALL PRIVILEGES: it runs SET GLOBAL init_connect)
sql <<SQL
SET GLOBAL old_mode = 'NO_NULL_COLLATION_IDS';
CREATE USER IF NOT EXISTS '$DBUSER'@'%' IDENTIFIED BY '$DBPASS';
CREATE USER IF NOT EXISTS '$DBUSER'@'localhost' IDENTIFIED BY '$DBPASS';
GRANT ALL PRIVILEGES ON *.* TO '$DBUSER'@'%' WITH GRANT OPTION;
GRANT ALL PRIVILEGES ON *.* TO '$DBUSER'@'localhost' WITH GRANT OPTION;
SQL

# 5. schema, then columns added to schema.sql or given another type since a table was created,
#    then seed rows. The columns come from loading schema.sql once more into zz_new_<db> copies and
#    comparing.
sql < "$HERE/schema.sql"
DROP_COPIES="SELECT CONCAT('DROP DATABASE \`', schema_name, '\`;') FROM information_schema.schemata WHERE schema_name LIKE 'zz\\_new\\_%'"
sql -N -B -e "$DROP_COPIES" | sql
sed -E -e 's/(CREATE[[:space:]]+(DATABASE|TABLE)[[:space:]]+IF[[:space:]]+NOT[[:space:]]+EXISTS[[:space:]]+`?)([A-Za-z0-9_]+)/\1zz_new_\3/I' \
  -e 's/([[:space:]]LIKE[[:space:]]+)([A-Za-z0-9_]+\.)/\1zz_new_\2/I' \
  "$HERE/schema.sql" | sql
sql -N -B -e "SELECT CONCAT('ALTER TABLE \`', SUBSTRING(n.table_schema, 8), '\`.\`', n.table_name, '\`', IF(o.column_name IS NULL, ' ADD', ' MODIFY'), ' COLUMN \`', n.column_name, '\` ', n.column_type, ';')
  FROM information_schema.columns n
  LEFT JOIN information_schema.columns o ON o.table_schema = SUBSTRING(n.table_schema, 8)
    AND o.table_name = n.table_name AND o.column_name = n.column_name
  WHERE n.table_schema LIKE 'zz\\_new\\_%' AND (o.column_name IS NULL OR o.column_type <> n.column_type)
  ORDER BY n.table_schema, n.table_name, n.ordinal_position" | sql
sql -N -B -e "$DROP_COPIES" | sql
sql < "$HERE/seed.sql"

# 6. himconf.cfg for the program (passwords base64 of UTF-8, as EncDec decodes them).
#    CHKCHAR620=1: the program sends SET NAMES tis620 before each query, so a query with warnings
#    still reads (MySql.Data 6.9.12 cannot read MariaDB's utf8mb3 SHOW WARNINGS result otherwise).
PASS64="$(printf '%s' "$DBPASS" | base64)"
case "$PASS64" in *=*) echo "password length must be a multiple of 3" >&2; exit 1;; esac
mkdir -p "$CFG_DIR"
cat > "$CFG_DIR/himconf.cfg" <<CFG
HIMPROSERVER=127.0.0.1
HIMPROUSER=$DBUSER
HIMPROPASS=$PASS64
HIMPROPORT=$PORT
SERVER21=127.0.0.1
USER21=$DBUSER
PASS21=$PASS64
PORT21=$PORT
CHKCHAR620=1
CFG
echo "HIMPRO stand-in ready on 127.0.0.1:$PORT (user $DBUSER); wrote $(cd "$CFG_DIR" && pwd)/himconf.cfg"
