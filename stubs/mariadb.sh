#!/usr/bin/env bash
# Stand-in for SQL Server: installs Debian's MariaDB where it is missing, starts it where it is not
# running, recreates the database DB_TDTV_E4 and its user, and loads the schema in db/.
# Runs unattended as root; may run again on a machine where it already ran.
set -euo pipefail
cd "$(dirname "$0")/.."

if ! command -v mysqld_safe >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mariadb-server >/dev/null
fi

if ! mysqladmin ping --silent >/dev/null 2>&1; then
  mkdir -p /run/mysqld
  chown mysql:mysql /run/mysqld
  nohup mysqld_safe >/dev/null 2>&1 &
  for _ in $(seq 60); do
    mysqladmin ping --silent >/dev/null 2>&1 && break
    sleep 1
  done
fi

mysql <<'SQL'
DROP DATABASE IF EXISTS DB_TDTV_E4;
CREATE DATABASE DB_TDTV_E4 CHARACTER SET utf8mb4 COLLATE utf8mb4_uca1400_vietnamese_as_ci;
CREATE USER IF NOT EXISTS 'tdtv'@'localhost' IDENTIFIED BY 'tdtv';
GRANT ALL ON DB_TDTV_E4.* TO 'tdtv'@'localhost';
SQL

for f in db/*.sql; do
  mysql DB_TDTV_E4 < "$f"
done
