#!/usr/bin/env bash
# Puts .eml files into a mailbox (default news@example.test), in the order given:
#   mail/put.sh mail/samples/*.eml
#   mail/put.sh other@example.test some.eml
set -e
user=news@example.test
if [[ "$1" == *@example.test ]]; then user=$1; shift; fi
for f in "$@"; do
  doveadm -c /etc/dovecot/example.test.conf save -u "$user" < "$f"
done
