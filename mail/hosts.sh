#!/usr/bin/env bash
# Configures and starts the mail hosts the program talks to, from Debian's packages:
# dovecot (POP3, 127.0.0.1:110, plain log-in) and postfix (SMTP, 127.0.0.1:25) for the domain
# example.test. Every @example.test recipient is handed to dovecot (LMTP), which writes it into the
# Maildir /var/mail/vhosts/example.test/<name>/ and serves it over POP3. Account: news@example.test / news123.
set -e
MAILDIRS=/var/mail/vhosts
grep -q "pop.example.test" /etc/hosts || echo "127.0.0.1 pop.example.test smtp.example.test example.test" >> /etc/hosts
id vmail >/dev/null 2>&1 || useradd -u 5000 -U -d "$MAILDIRS" -s /usr/sbin/nologin vmail
mkdir -p "$MAILDIRS/example.test/news/new" "$MAILDIRS/example.test/news/cur" "$MAILDIRS/example.test/news/tmp"
chown -R vmail:vmail "$MAILDIRS"

cat > /etc/dovecot/example.test.conf <<CONF
protocols = pop3 lmtp
listen = 127.0.0.1
ssl = no
disable_plaintext_auth = no
auth_mechanisms = plain login
auth_failure_delay = 0
login_trusted_networks = 127.0.0.0/8
log_path = /var/log/dovecot.log
mail_location = maildir:$MAILDIRS/%d/%n
mail_uid = vmail
mail_gid = vmail
first_valid_uid = 1
passdb {
  driver = passwd-file
  args = scheme=PLAIN username_format=%u /etc/dovecot/example.test.passwd
}
userdb {
  driver = static
  args = uid=vmail gid=vmail home=$MAILDIRS/%d/%n allow_all_users=yes
}
pop3_uidl_format = %08Xu%08Xv
service anvil {
  unix_listener anvil-auth-penalty {
    mode = 0
  }
}
service lmtp {
  unix_listener /var/spool/postfix/private/dovecot-lmtp {
    user = postfix
    group = postfix
    mode = 0600
  }
}
CONF
echo "news@example.test:{PLAIN}news123" > /etc/dovecot/example.test.passwd
doveadm -c /etc/dovecot/example.test.conf stop >/dev/null 2>&1 || true
dovecot -c /etc/dovecot/example.test.conf

postconf -e "myhostname = smtp.example.test" "mydestination = localhost" \
  "inet_interfaces = 127.0.0.1" "inet_protocols = ipv4" "mynetworks = 127.0.0.0/8" \
  "virtual_mailbox_domains = example.test" "virtual_mailbox_maps = static:any" \
  "virtual_transport = lmtp:unix:private/dovecot-lmtp" \
  "maillog_file = /var/log/postfix.log" "smtputf8_enable = no" "relayhost ="
newaliases
postfix stop >/dev/null 2>&1 || true
postfix start
