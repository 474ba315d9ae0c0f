#!/usr/bin/env bash
# Loopback mail servers for VELLATRA_EMAIL's runs and tests (Debian 12, as root; idempotent: a second run
# rewrites the settings and restarts both servers). Dovecot serves IMAP (plain + STARTTLS, and implicit
# TLS) and hands Postfix's deliveries into the mailbox over LMTP; Postfix takes SMTP (plain + STARTTLS, and
# implicit TLS) with SASL logins checked by Dovecot, so a mail sent to the test user is listed over IMAP.
# Self-signed certificate for localhost. The same MAIL_* settings (defaults below) point the tests here.
set -euo pipefail
MAIL_USER=${MAIL_USER:-note@vellatra.test} MAIL_PSW=${MAIL_PSW:-note-psw}
MAIL_IMAP_PORT=${MAIL_IMAP_PORT:-10143} MAIL_IMAPS_PORT=${MAIL_IMAPS_PORT:-10993} MAIL_SMTP_PORT=${MAIL_SMTP_PORT:-10025} MAIL_SMTPS_PORT=${MAIL_SMTPS_PORT:-10465}
D=/etc/vellatra-mail

export DEBIAN_FRONTEND=noninteractive
if ! dpkg -s dovecot-imapd dovecot-lmtpd postfix openssl >/dev/null 2>&1; then
  echo "postfix postfix/main_mailer_type select No configuration" | debconf-set-selections
  apt-get update -qq
  apt-get install -y -qq --no-install-recommends dovecot-imapd dovecot-lmtpd postfix openssl >/dev/null
fi
id vmail >/dev/null 2>&1 || useradd --system --home-dir /var/vmail --shell /usr/sbin/nologin vmail
mkdir -p $D /var/vmail && chown vmail:vmail /var/vmail
[ -f $D/key.pem ] || openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=localhost \
  -addext subjectAltName=DNS:localhost -keyout $D/key.pem -out $D/cert.pem 2>/dev/null
chmod 600 $D/key.pem
echo "$MAIL_USER:{PLAIN}$MAIL_PSW" > $D/users

cat > $D/dovecot.conf <<EOF
protocols = imap lmtp
listen = 127.0.0.1
base_dir = /run/dovecot-vellatra
instance_name = dovecot-vellatra
log_path = /var/log/dovecot-vellatra.log
ssl = yes
ssl_cert = <$D/cert.pem
ssl_key = <$D/key.pem
disable_plaintext_auth = no
auth_mechanisms = plain login
mail_location = maildir:/var/vmail/%d/%n
passdb {
  driver = passwd-file
  args = $D/users
}
userdb {
  driver = static
  args = uid=vmail gid=vmail home=/var/vmail/%d/%n
}
protocol imap {
  mail_max_userip_connections = 100
}
service imap-login {
  inet_listener imap {
    port = $MAIL_IMAP_PORT
  }
  inet_listener imaps {
    port = $MAIL_IMAPS_PORT
    ssl = yes
  }
}
service lmtp {
  unix_listener /var/spool/postfix/private/dovecot-lmtp {
    mode = 0600
    user = postfix
    group = postfix
  }
}
service auth {
  unix_listener /var/spool/postfix/private/auth {
    mode = 0660
    user = postfix
    group = postfix
  }
}
EOF

cp /usr/share/postfix/master.cf.dist /etc/postfix/master.cf
postconf -M# smtp/inet
postconf -Me "$MAIL_SMTP_PORT/inet=$MAIL_SMTP_PORT inet n - n - - smtpd"
postconf -Me "$MAIL_SMTPS_PORT/inet=$MAIL_SMTPS_PORT inet n - n - - smtpd -o smtpd_tls_wrappermode=yes"
postconf -F '*/*/chroot = n'
cat > /etc/postfix/main.cf <<EOF
compatibility_level = 3.6
myhostname = localhost
mydestination =
alias_maps =
alias_database =
inet_interfaces = 127.0.0.1
inet_protocols = ipv4
mynetworks = 127.0.0.0/8
maillog_file = /var/log/postfix-vellatra.log
virtual_mailbox_domains = ${MAIL_USER#*@}
virtual_transport = lmtp:unix:private/dovecot-lmtp
smtpd_reject_unlisted_recipient = no
smtpd_sasl_auth_enable = yes
smtpd_sasl_type = dovecot
smtpd_sasl_path = private/auth
smtpd_tls_security_level = may
smtpd_tls_auth_only = no
smtpd_tls_cert_file = $D/cert.pem
smtpd_tls_key_file = $D/key.pem
EOF

mkdir -p /var/spool/postfix/private
dovecot -c $D/dovecot.conf stop 2>/dev/null && sleep 1 || true
dovecot -c $D/dovecot.conf </dev/null >/dev/null 2>&1   # no inherited output: a pipe on .ci/run must close
postfix check
postfix status >/dev/null 2>&1 && postfix stop >/dev/null 2>&1 || true
postfix start </dev/null >/dev/null 2>&1
for p in $MAIL_IMAP_PORT $MAIL_IMAPS_PORT $MAIL_SMTP_PORT $MAIL_SMTPS_PORT; do
  for i in $(seq 50); do (exec 3<>/dev/tcp/localhost/$p) 2>/dev/null && break; sleep 0.2; done
  (exec 3<>/dev/tcp/localhost/$p) 2>/dev/null || { echo "mail: nothing listens on port $p"; exit 1; }
done
echo "mail: IMAP $MAIL_IMAP_PORT (STARTTLS), IMAPS $MAIL_IMAPS_PORT, SMTP $MAIL_SMTP_PORT (STARTTLS), SMTPS $MAIL_SMTPS_PORT on localhost; user $MAIL_USER"
