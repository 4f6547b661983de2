#!/usr/bin/env bash
# Points PriviTec Manager's manual FTP check (JalmeZa.Test.test: server, user and password "xxxxx",
# folder devuser/test) at this machine's FTP server, vsftpd from stubs/servers/start-servers.sh:
# a hosts entry for the server name and an FTP user with that folder. Run as root.
set -euo pipefail
grep -q " xxxxx\$" /etc/hosts || echo "127.0.0.1 xxxxx" >> /etc/hosts
id xxxxx >/dev/null 2>&1 || useradd -m -d /srv/ftp-check -s /bin/bash xxxxx
echo "xxxxx:xxxxx" | chpasswd
# a clean folder, as the check leaves it when it ends well
rm -rf /srv/ftp-check/devuser/test/octest
mkdir -p /srv/ftp-check/devuser/test
chown -R xxxxx: /srv/ftp-check
