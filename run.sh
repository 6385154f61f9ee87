#!/usr/bin/env bash
# WelmeZo: ./run.sh test   installs what is missing, starts PostgreSQL, builds, starts the site, runs the tests
#          ./run.sh start  the same, then leaves the site running at http://127.0.0.1:$WELMEZO_PORT/
#          ./run.sh stop   stops the site (PostgreSQL keeps running)
set -eu
cd "$(dirname "$0")"
ROOT=$(pwd)
RUN=$ROOT/.run
PORT=${WELMEZO_PORT:-8080}
FCGI_PORT=${WELMEZO_FCGI_PORT:-9001}

install_packages() {
	local missing="" p
	for p in mono-runtime mono-mcs libmono-system-web4.0-cil libmono-system-data4.0-cil mono-fastcgi-server4 \
		nginx-light postgresql unixodbc odbc-postgresql; do
		dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
	done
	if [ -n "$missing" ]; then
		apt-get update -qq
		DEBIAN_FRONTEND=noninteractive apt-get install -y -q $missing
	fi
}

start_database() {
	pg_lsclusters -h | grep -q '^15 *main' || pg_createcluster 15 main
	if ! pg_lsclusters -h | grep -q '^15 *main.*online'; then
		# a machine stopped without shutting PostgreSQL down leaves its socket lock, naming a pid that may now be another process
		local lock=/var/run/postgresql/.s.PGSQL.5432.lock
		[ -f "$lock" ] && ! ps -p "$(head -1 "$lock")" -o comm= | grep -q postgres && rm -f "$lock" /var/run/postgresql/.s.PGSQL.5432
		pg_ctlcluster 15 main start
	fi
	su postgres -c "psql -tAc \"select 1 from pg_roles where rolname='welmezo'\"" | grep -q 1 \
		|| su postgres -c "psql -qc \"create role welmezo login password 'welmezo'\""
	su postgres -c "psql -tAc \"select 1 from pg_database where datname='welmezo'\"" | grep -q 1 \
		|| su postgres -c "createdb -O welmezo welmezo"
	PGPASSWORD=welmezo psql -h localhost -U welmezo -d welmezo -qv ON_ERROR_STOP=1 -f db/WelmeZo.sql -f stubs/datediff.sql
}

build() {
	dotnet build WelmeZo.slnx -nologo -v q
}

stop_site() {
	local f pid
	for f in "$RUN/nginx.pid" "$RUN/fastcgi.pid"; do
		[ -f "$f" ] || continue
		pid=$(cat "$f")
		kill "$pid" 2>/dev/null || true
		while kill -0 "$pid" 2>/dev/null; do sleep 0.2; done
		rm -f "$f"
	done
}

start_site() {
	stop_site
	mkdir -p "$RUN"
	sed -e "s|@PORT@|$PORT|; s|@FCGI_PORT@|$FCGI_PORT|; s|@RUN@|$RUN|g; s|@ROOT@|$ROOT/WelmeZo.Web|" \
		nginx.conf > "$RUN/nginx.conf"
	fastcgi-mono-server4 /applications=/:"$ROOT/WelmeZo.Web" /socket=tcp:127.0.0.1:"$FCGI_PORT" \
		> "$RUN/fastcgi.log" 2>&1 &
	echo $! > "$RUN/fastcgi.pid"
	nginx -e "$RUN/error.log" -c "$RUN/nginx.conf"
	local i
	for i in $(seq 1 60); do
		curl -sf -o /dev/null "http://127.0.0.1:$PORT/ShowForums.aspx" && break
		sleep 1
	done
	echo "WelmeZo: http://127.0.0.1:$PORT/"
}

case "${1:-}" in
	test)
		install_packages; start_database; build; start_site
		trap stop_site EXIT
		WELMEZO_URL="http://127.0.0.1:$PORT/" dotnet test tests/WelmeZo.Tests/WelmeZo.Tests.csproj --no-build -nologo
		;;
	start) install_packages; start_database; build; start_site ;;
	stop) stop_site ;;
	*) echo "usage: $0 test|start|stop" >&2; exit 2 ;;
esac
