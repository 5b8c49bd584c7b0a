#!/bin/sh
# Set-up for the FTP server that AlteTia's FTP transfer is run against (Debian's vsftpd with
# stubs/vsftpd/vsftpd.conf): the local user ftptransfer (password Transfer-Example-1, home
# /srv/ftptransfer) that logs in through PAM, and vsftpd's empty secure_chroot_dir.
# Needs root and the package vsftpd. Usage: sh setup-ftp-standin.sh
set -e
user=ftptransfer
id -u "$user" > /dev/null 2>&1 || useradd -m -d /srv/ftptransfer -s /bin/sh "$user"
echo "$user:Transfer-Example-1" | chpasswd
mkdir -p /var/run/vsftpd/empty
