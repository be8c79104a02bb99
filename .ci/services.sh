#!/usr/bin/env bash
# Installs and starts the mail, FTP and SSH servers that zaldeTra's client tests talk to, all on
# 127.0.0.1 (IMAP 143, FTP 21, SFTP 22), with one local test user, and the SQL Server stand-in
# (stubs/SqlServer) on 127.0.0.1:1433. Safe to run more than once.
set -euo pipefail
export DEBIAN_FRONTEND=noninteractive

TEST_USER=erptest
TEST_PASSWORD=erptest-pw

missing=()
command -v dovecot >/dev/null || missing+=(dovecot-imapd)
command -v vsftpd >/dev/null || missing+=(vsftpd)
command -v sshd >/dev/null || [ -x /usr/sbin/sshd ] || missing+=(openssh-server)
if [ ${#missing[@]} -gt 0 ]; then
  apt-get -o DPkg::Lock::Timeout=600 update
  apt-get -o DPkg::Lock::Timeout=600 install -y --no-install-recommends "${missing[@]}"
fi

# The test user: a login shell (vsftpd's PAM wants one from /etc/shells) and an upload folder.
if ! id "$TEST_USER" >/dev/null 2>&1; then
  useradd --create-home --shell /bin/bash "$TEST_USER"
fi
echo "$TEST_USER:$TEST_PASSWORD" | chpasswd
install -d -o "$TEST_USER" -g "$TEST_USER" "/home/$TEST_USER/upload"

# IMAP: plain text login without TLS, mail in ~/Maildir.
cat > /etc/dovecot/local.conf <<'CONF'
protocols = imap
listen = 127.0.0.1
ssl = no
disable_plaintext_auth = no
auth_mechanisms = plain login
mail_location = maildir:~/Maildir
CONF
if pgrep -x dovecot >/dev/null; then dovecot reload; else dovecot; fi

# FTP: local users may log in and write; passive data ports on 127.0.0.1.
install -d /var/run/vsftpd/empty
cat > /etc/vsftpd.erptest.conf <<'CONF'
listen=YES
listen_ipv6=NO
listen_address=127.0.0.1
background=YES
anonymous_enable=NO
local_enable=YES
write_enable=YES
local_umask=022
pam_service_name=vsftpd
secure_chroot_dir=/var/run/vsftpd/empty
seccomp_sandbox=NO
pasv_enable=YES
pasv_address=127.0.0.1
pasv_min_port=40000
pasv_max_port=40100
CONF
pgrep -x vsftpd >/dev/null || vsftpd /etc/vsftpd.erptest.conf

# SFTP: sshd with password login.
ssh-keygen -A >/dev/null
install -d -m 755 /run/sshd
pgrep -x sshd >/dev/null || /usr/sbin/sshd -o ListenAddress=127.0.0.1 -o PasswordAuthentication=yes

# SQL Server stand-in: any earlier instance ends first; then build, and start it with a fresh data folder and
# the logins example/settings.xml leads the code to use (bfSql's workstation user, EF6's sa); the schema
# (pelveRel/sql/schema.sql) is applied to its fresh database mention before it listens.
SQL_STANDIN_PID=/tmp/sqlserver-standin.pid
if [ -f "$SQL_STANDIN_PID" ]; then
  old_pid=$(cat "$SQL_STANDIN_PID")
  if kill "$old_pid" 2>/dev/null; then
    while kill -0 "$old_pid" 2>/dev/null; do sleep 0.2; done
  fi
  rm -f "$SQL_STANDIN_PID"
fi
ROOT=$(cd "$(dirname "$0")/.." && pwd)
dotnet build "$ROOT/stubs/SqlServer/SqlServer.csproj" -nologo -v q
SQL_DATA=$(mktemp -d /tmp/sqlserver-standin.XXXXXX)
nohup dotnet "$ROOT/stubs/SqlServer/bin/Debug/net10.0/SqlServerStandIn.dll" --port 1433 --data "$SQL_DATA" \
  --login WS01:beispiel --login sa:beispiel --script "mention:$ROOT/pelveRel/sql/schema.sql" > "$SQL_DATA.log" 2>&1 &
echo $! > "$SQL_STANDIN_PID"

for port in 143 21 22 1433; do
  for _ in $(seq 1 300); do
    (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && break
    sleep 0.2
  done
done
kill -0 "$(cat "$SQL_STANDIN_PID")" 2>/dev/null || { cat "$SQL_DATA.log"; exit 1; }
echo "services: IMAP 143, FTP 21, SFTP 22 on 127.0.0.1 for user $TEST_USER; SQL Server stand-in 1433 (data $SQL_DATA)"
