#!/bin/sh
# Stand-in for the Windows Installer program that DownloadAndInstallForm starts: runs the stand-in
# Installer.exe (built beside this script) with mono. Linked into a folder on PATH under the program
# name the form gives, since Mono cannot start a managed program found on PATH by itself.
exec mono "$(dirname "$(readlink -f "$0")")/bin/Debug/net48/Installer.exe" "$@"
