#!/usr/bin/env bash
# Stand-in for the broadcast server's database: starts this machine's MariaDB, makes the database
# and user that App.config names, loads the schema (sql/schema.sql) and registers one console and
# its session's devices (stubs/server.sql). Run as root.
set -e
cd "$(dirname "$0")/.."
service mariadb start >/dev/null
mysql -uroot <<'SQL'
CREATE DATABASE IF NOT EXISTS idste DEFAULT CHARSET utf8mb4;
CREATE USER IF NOT EXISTS 'idste'@'localhost' IDENTIFIED BY 'idste';
CREATE USER IF NOT EXISTS 'idste'@'127.0.0.1' IDENTIFIED BY 'idste';
GRANT ALL ON idste.* TO 'idste'@'localhost';
GRANT ALL ON idste.* TO 'idste'@'127.0.0.1';
SQL
mysql -uroot --default-character-set=utf8mb4 idste < sql/schema.sql
mysql -uroot --default-character-set=utf8mb4 idste < stubs/server.sql
