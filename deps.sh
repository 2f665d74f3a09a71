# Sourced by start.sh and test.sh: installs the Debian packages that ScanLink needs under Mono,
# where they are missing.
packages="mono-devel libmono-system-windows-forms4.0-cil libmono-system-web-services4.0-cil libgdiplus xvfb xauth"
missing=$(for p in $packages; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
	apt-get update -qq
	DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi
