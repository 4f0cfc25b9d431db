#!/usr/bin/env bash
# Puts .eml files into a mailbox (default news@example.test): mail/put.sh mail/samples/*.eml
set -e
box=/var/mail/vhosts/example.test/news
if [[ "$1" == *@example.test ]]; then box=/var/mail/vhosts/example.test/${1%@example.test}; shift; fi
mkdir -p "$box/new" "$box/cur" "$box/tmp"
for f in "$@"; do
  cp "$f" "$box/new/$(date +%s%N).$RANDOM.put"
done
chown -R vmail:vmail "$box"
