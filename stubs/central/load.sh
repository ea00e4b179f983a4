#!/bin/bash
# Stand-in for the central POS server: (re)creates the central database $1 (default fruit_1) on this
# machine's MariaDB from schema.sql and data.sql, drops the program's local database hazhozszallitas,
# and makes the user ralnobex/ralnobex that the program's settings name.
# A name of the form fruit_<n> is the multi-restaurant kind, any other the single-restaurant kind (the same
# tables; the sync there reads the settings and gep tables instead of raktar_ettermek).
set -e
db=${1:-fruit_1}
here=$(cd "$(dirname "$0")" && pwd)
mysql -uroot -e "CREATE USER IF NOT EXISTS 'ralnobex'@'localhost' IDENTIFIED BY 'ralnobex';
CREATE USER IF NOT EXISTS 'ralnobex'@'127.0.0.1' IDENTIFIED BY 'ralnobex';
GRANT ALL ON *.* TO 'ralnobex'@'localhost'; GRANT ALL ON *.* TO 'ralnobex'@'127.0.0.1';
DROP DATABASE IF EXISTS hazhozszallitas; DROP DATABASE IF EXISTS $db;
CREATE DATABASE $db DEFAULT CHARACTER SET latin1;"
mysql -uroot "$db" < "$here/schema.sql"
mysql -uroot --default-character-set=latin1 "$db" < "$here/data.sql"
