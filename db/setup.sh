#!/bin/bash
# Prepares the database stand-in: MariaDB, run in sql_mode=ORACLE, with the database and user that
# Esquemas.xml names, the schema (db/schema/*.sql), the query catalogue CG_QUERIES (db/queries/*.sql)
# and the seed rows (db/seed.sql). Installs MariaDB when it is missing and starts it when it is not
# running. Safe to run again: tables are created when missing, catalogue rows are replaced, rows the
# program wrote are kept.
set -eo pipefail
cd "$(dirname "$0")"
export DEBIAN_FRONTEND=noninteractive
if ! command -v mariadbd >/dev/null 2>&1; then
    apt-get update
    apt-get install -y mariadb-server
fi
if ! mariadb-admin ping --silent >/dev/null 2>&1; then
    service mariadb start >/dev/null
    for i in $(seq 30); do mariadb-admin ping --silent >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb -u root <<'SQL'
CREATE DATABASE IF NOT EXISTS rallator CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'rallator'@'localhost' IDENTIFIED BY 'rallator';
CREATE USER IF NOT EXISTS 'rallator'@'127.0.0.1' IDENTIFIED BY 'rallator';
GRANT ALL PRIVILEGES ON rallator.* TO 'rallator'@'localhost';
GRANT ALL PRIVILEGES ON rallator.* TO 'rallator'@'127.0.0.1';
SQL
# The general and point-of-sale tables first: the files of the other parts add to them (loading a file
# again changes nothing).
for f in schema/general.sql schema/pdv.sql schema/*.sql queries/*.sql seed.sql; do
    mariadb -u root rallator < "$f"
done
# The registry values the program reads at its start (Caja, Conexion).
bash registry.sh
# The folder of the text files that GENERAR_IMPRESION_POS writes (as the database server's user) and
# imprimir.bat prints and removes (as the program's user).
install -d -m 0777 /tmp/rallator
