#!/usr/bin/env bash
# Servers on this machine for PriviTec Manager's Test and Install tabs, from Debian's packages:
#   lighttpd with CGI (Perl with DBD::CSV and DBD::mysql), vsftpd, MariaDB, and the IIS/ASP stand-in (iis-standin.py).
# This machine's host name (local path):   web root /var/www/html, CGI-BIN /usr/lib/cgi-bin at http://<host>/cgi-bin/.
# $PRIVITEC_REMOTE_HOST (remote path):     a hosts entry on another loopback address, so the installer goes over FTP;
#                                          FTP port $PRIVITEC_FTP_PORT, user $PRIVITEC_FTP_USER, home $PRIVITEC_REMOTE_HOME with httpdocs/ and cgi-bin/.
# MariaDB:                                 database $PRIVITEC_MYSQL_DB, user and password $PRIVITEC_MYSQL_USER / $PRIVITEC_MYSQL_PASSWORD.
# IIS stand-in:                            http://<host>:$PRIVITEC_IIS_PORT/ serving /InetPub/wwwroot (\InetPub\wwwroot with MONO_IOMAP),
#                                          ODBC data source (DSN) "PriviTec" = /InetPub/odbc/PriviTec.db.
# Also sets the user shell folders (Favorites, Desktop) in Mono's registry.
# Usage: start-servers.sh [stop]. Run as root (ports 21 and 80, users, /etc/hosts).
set -euo pipefail
HERE="$(cd "$(dirname "$0")" && pwd)"
RUN=/tmp/privitec-servers
: "${PRIVITEC_REMOTE_HOST:=privitec-remote.example}"
: "${PRIVITEC_REMOTE_ADDR:=127.0.0.2}"
: "${PRIVITEC_FTP_USER:=privitec}"
: "${PRIVITEC_FTP_PASSWORD:=privitec-ftp}"
: "${PRIVITEC_FTP_PORT:=2121}"
: "${PRIVITEC_REMOTE_HOME:=/srv/privitec-remote}"
: "${PRIVITEC_MYSQL_DB:=privitec}"
: "${PRIVITEC_MYSQL_USER:=privitec}"
: "${PRIVITEC_MYSQL_PASSWORD:=privitec-db}"
: "${PRIVITEC_IIS_PORT:=8081}"

stop() {
	for p in lighttpd vsftpd vsftpd-remote mariadb iis; do
		if [ -f "$RUN/$p.pid" ]; then kill "$(cat "$RUN/$p.pid")" 2>/dev/null || true; rm -f "$RUN/$p.pid"; fi
	done
}
if [ "${1:-}" = stop ]; then stop; exit 0; fi
stop
# the packages' own services, if their install started them, would hold the ports
for s in lighttpd vsftpd mariadb; do service "$s" stop >/dev/null 2>&1 || true; done
mkdir -p "$RUN" /var/run/vsftpd/empty /var/www/html /usr/lib/cgi-bin /InetPub/wwwroot

# the remote host name on another loopback address
grep -q " $PRIVITEC_REMOTE_HOST\$" /etc/hosts || echo "$PRIVITEC_REMOTE_ADDR $PRIVITEC_REMOTE_HOST" >> /etc/hosts

# the FTP user whose home holds the remote web root and CGI-BIN
id "$PRIVITEC_FTP_USER" >/dev/null 2>&1 || useradd -m -d "$PRIVITEC_REMOTE_HOME" -s /bin/bash "$PRIVITEC_FTP_USER"
echo "$PRIVITEC_FTP_USER:$PRIVITEC_FTP_PASSWORD" | chpasswd
mkdir -p "$PRIVITEC_REMOTE_HOME/httpdocs" "$PRIVITEC_REMOTE_HOME/cgi-bin"
chown -R "$PRIVITEC_FTP_USER:" "$PRIVITEC_REMOTE_HOME"

# a home page in each web root: the wizard's Server step requests the server URL
for root in /var/www/html "$PRIVITEC_REMOTE_HOME/httpdocs" /InetPub/wwwroot; do
	[ -f "$root/index.html" ] || echo "<html><body>Web server on this machine for PriviTec.</body></html>" > "$root/index.html"
done
chown "$PRIVITEC_FTP_USER:" "$PRIVITEC_REMOTE_HOME/httpdocs/index.html"

# lighttpd: runs its CGI scripts as the user that starts it, so that they can write the CSV folders the installer makes.
# Locally the scripts run through perl (copied files have no execute bit); on the remote host name they run
# as programs, by their first line, so they need the permissions the installer sets over FTP.
cat > "$RUN/lighttpd.conf" <<CONF
server.modules = ( "mod_access", "mod_alias", "mod_cgi" )
server.port = 80
# no kept-alive connections: a client reusing one the server has since closed gets no reply
server.max-keep-alive-requests = 0
server.document-root = "/var/www/html"
server.errorlog = "$RUN/lighttpd-error.log"
server.pid-file = "$RUN/lighttpd.pid"
index-file.names = ( "index.html" )
mimetype.assign = ( ".html" => "text/html", ".xml" => "text/xml", ".xsl" => "text/xml", ".css" => "text/css",
	".png" => "image/png", ".gif" => "image/gif", ".jpg" => "image/jpeg", "" => "application/octet-stream" )
static-file.exclude-extensions = ( ".pl", ".cgi" )
alias.url = ( "/cgi-bin/" => "/usr/lib/cgi-bin/" )
\$HTTP["url"] =~ "^/cgi-bin/" {
	cgi.assign = ( ".pl" => "/usr/bin/perl" )
}
\$HTTP["host"] =~ "^$PRIVITEC_REMOTE_HOST(:[0-9]+)?\$" {
	server.document-root = "$PRIVITEC_REMOTE_HOME/httpdocs"
	alias.url = ( "/cgi-bin/" => "$PRIVITEC_REMOTE_HOME/cgi-bin/" )
	\$HTTP["url"] =~ "^/cgi-bin/" {
		cgi.assign = ( ".pl" => "" )
	}
}
CONF
lighttpd -f "$RUN/lighttpd.conf"

# vsftpd: port 21 on this machine's loopback address (the manual FTP check), and port $PRIVITEC_FTP_PORT
# on the remote host's address (set on the wizard's FTP tab); no chroot, so absolute paths work too
for ftp in "vsftpd 127.0.0.1 21 40000" "vsftpd-remote $PRIVITEC_REMOTE_ADDR $PRIVITEC_FTP_PORT 40101"; do
	set -- $ftp
	cat > "$RUN/$1.conf" <<CONF
listen=YES
listen_address=$2
listen_port=$3
anonymous_enable=NO
local_enable=YES
write_enable=YES
chmod_enable=YES
local_umask=022
pam_service_name=vsftpd
secure_chroot_dir=/var/run/vsftpd/empty
seccomp_sandbox=NO
isolate=NO
isolate_network=NO
pasv_min_port=$4
pasv_max_port=$(($4 + 99))
ssl_enable=NO
background=NO
CONF
	vsftpd "$RUN/$1.conf" > "$RUN/$1.log" 2>&1 &
	echo $! > "$RUN/$1.pid"
done

# MariaDB with the database and user the MySQL tab names
mkdir -p /run/mysqld && chown mysql: /run/mysqld
[ -d /var/lib/mysql/mysql ] || mariadb-install-db --user=mysql > "$RUN/mariadb-install.log" 2>&1
mariadbd --user=mysql --bind-address=127.0.0.1 > "$RUN/mariadb.log" 2>&1 &
echo $! > "$RUN/mariadb.pid"
for i in $(seq 1 30); do mariadb-admin ping >/dev/null 2>&1 && break; sleep 1; done
mariadb <<SQL
CREATE DATABASE IF NOT EXISTS \`$PRIVITEC_MYSQL_DB\`;
CREATE USER IF NOT EXISTS '$PRIVITEC_MYSQL_USER'@'localhost' IDENTIFIED BY '$PRIVITEC_MYSQL_PASSWORD';
CREATE USER IF NOT EXISTS '$PRIVITEC_MYSQL_USER'@'%' IDENTIFIED BY '$PRIVITEC_MYSQL_PASSWORD';
GRANT ALL ON \`$PRIVITEC_MYSQL_DB\`.* TO '$PRIVITEC_MYSQL_USER'@'localhost';
GRANT ALL ON \`$PRIVITEC_MYSQL_DB\`.* TO '$PRIVITEC_MYSQL_USER'@'%';
SQL

# the IIS/ASP stand-in, with the ODBC data source "PriviTec" (a SQLite file)
mkdir -p /InetPub/odbc && touch /InetPub/odbc/PriviTec.db
python3 "$HERE/iis-standin.py" "$PRIVITEC_IIS_PORT" /InetPub/wwwroot /InetPub/odbc > "$RUN/iis.log" 2>&1 &
echo $! > "$RUN/iis.pid"

# user shell folders in Mono's registry (Installer.getUserShellFoldersRegKey)
REG="$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/explorer/shell folders"
mkdir -p "$REG" "$HOME/Favorites" "$HOME/Desktop"
cat > "$REG/values.xml" <<XML
<values>
<value name="Favorites" type="string">$HOME/Favorites</value>
<value name="Desktop" type="string">$HOME/Desktop</value>
</values>
XML

for i in $(seq 1 20); do
	curl -s -o /dev/null "http://$(hostname):80/" && curl -s -o /dev/null "http://$(hostname):$PRIVITEC_IIS_PORT/" && break
	sleep 0.5
done
echo "servers started: http://$(hostname)/ (CGI-BIN /cgi-bin/), http://$PRIVITEC_REMOTE_HOST/ over FTP port $PRIVITEC_FTP_PORT user $PRIVITEC_FTP_USER, MariaDB database $PRIVITEC_MYSQL_DB, IIS stand-in http://$(hostname):$PRIVITEC_IIS_PORT/"
