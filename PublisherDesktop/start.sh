#!/bin/sh
# Usage: start.sh HOME_DIR USER_DATA_DIR
# Lays HOME_DIR out from the shipped files in home/ (files already there are kept), with Debian's
# java as app/jre/bin/java.exe and Debian's H2 jar (libh2-java) as app/jar/h2-2.2.220.jar, makes
# the bundled database db/ectd.zip with that jar if it is absent, then starts PublisherDesktop.exe.
set -e
here=$(cd "$(dirname "$0")" && pwd)
home=$1
mkdir -p "$home/app/jre/bin" "$home/app/jar" "$home/db/upgrade"
cp -Rn "$here/home/." "$home/"
ln -sf /usr/bin/java "$home/app/jre/bin/java.exe"
ln -sf /usr/share/java/h2.jar "$home/app/jar/h2-2.2.220.jar"
if [ ! -f "$home/db/ectd.zip" ]; then
  seed=$(mktemp -d)
  java=$home/app/jre/bin/java.exe jar=$home/app/jar/h2-2.2.220.jar
  "$java" -cp "$jar" org.h2.tools.Shell -url "jdbc:h2:$seed/ectd" -user ectd -password ectd \
    -sql "CREATE TABLE APP_CONFIG(NAME VARCHAR(64) PRIMARY KEY, VAL VARCHAR(1024))" >/dev/null
  "$java" -cp "$jar" org.h2.tools.Backup -file "$home/db/ectd.zip" -dir "$seed" -db ectd -quiet
  rm -rf "$seed"
fi
exec mono "$here/bin/Release/net48/PublisherDesktop.exe" "$home" "$2"
