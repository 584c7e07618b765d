#!/usr/bin/env bash
# Serves the strength standards site at http://127.0.0.1:8080 (MariaDB, fastcgi-mono-server4 behind nginx)
# until it is stopped. `./run.sh test` starts the same, runs `dotnet test`, then stops all that it started.
set -u
cd "$(dirname "$0")"
site=$PWD/src/Assignment1/Assignment1 run=$PWD/.run pids=
packages="mono-complete mono-fastcgi-server4 nginx mariadb-server curl libmono-system-web-mvc3.0-cil
    libmono-system-web-webpages2.0-cil libmono-system-web-razor2.0-cil libmono-system-web-webpages-razor2.0-cil
    libmono-microsoft-web-infrastructure1.0-cil"
dpkg -s $packages >/dev/null 2>&1 || { apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $packages; } || exit 1
stop()
{
    [ -n "$pids" ] && kill $pids 2>/dev/null && wait $pids 2>/dev/null
}
trap stop EXIT
trap exit INT TERM
mkdir -p $run
db="mariadb --socket=$run/db.sock -u root"
[ -d $run/db ] || { fresh=1; mariadb-install-db --user=root --datadir=$run/db >$run/db.log || exit 1; }
mariadbd --user=root --datadir=$run/db --socket=$run/db.sock --pid-file=$run/db.pid --bind-address=127.0.0.1 \
    --port=3306 --old-mode=UTF8_IS_UTF8MB3,NO_NULL_COLLATION_IDS >>$run/db.log 2>&1 &
pids=$!
for i in $(seq 60); do mariadb-admin --socket=$run/db.sock ping >/dev/null 2>&1 && break; sleep 1; done
if [ -n "${fresh:-}" ]; then
    $db -e "CREATE DATABASE StrengthStandards;
        CREATE USER strength@localhost IDENTIFIED BY 'strength'; CREATE USER strength@'127.0.0.1' IDENTIFIED BY 'strength';
        GRANT SELECT ON StrengthStandards.* TO strength@localhost, strength@'127.0.0.1';" || exit 1
    $db StrengthStandards <$site/App_Data/StrengthStandards.sql || exit 1
fi
dotnet build Assignment1.slnx || exit 1
cat >$run/nginx.conf <<CONF
daemon off; pid nginx.pid; error_log nginx.log;
events {}
http {
    access_log off; client_body_temp_path body;
    server {
        listen 127.0.0.1:8080; root $site;
        location / {
            include /etc/nginx/fastcgi_params; fastcgi_param PATH_INFO ""; fastcgi_pass 127.0.0.1:9000;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF
fastcgi-mono-server4 /applications=/:$site /socket=tcp:127.0.0.1:9000 >$run/site.log 2>&1 &
pids="$pids $!"
nginx -p $run/ -c nginx.conf &
pids="$pids $!"
for i in $(seq 120); do curl -sf http://127.0.0.1:8080/Home/IsPost >/dev/null && break; sleep 1; done
if [ "${1:-}" = test ]; then
    dotnet test Assignment1.slnx
    exit
fi
echo "Serving http://127.0.0.1:8080 (Ctrl-C stops)"
wait
