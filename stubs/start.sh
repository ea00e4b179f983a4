#!/bin/bash
# Starts the program against the stand-ins: MariaDB on this machine with the central database
# (stubs/central), and a settings file that points every server at this machine.
# Usage: bash stubs/start.sh [--fresh] [--update] [DB]   (--fresh reloads the central database and empties the local one;
# --update checks for updates at start, against the update stand-in; DB names the central database, default fruit_1:
# fruit_178, fruit_241, fruit_506, fruit_550 poll a web shop; a name not of the form fruit_<n> is the single-restaurant kind)
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
db=fruit_1
for a in "$@"; do case "$a" in --fresh) fresh=1;; --update) update=1;; *) db=$a;; esac; done
mysqladmin -uroot status >/dev/null 2>&1 || service mariadb start
if [ -n "$fresh" ] || ! mysql -uroot -e "USE $db" 2>/dev/null; then
  bash "$root/stubs/central/load.sh" "$db"
fi
dotnet build "$root/src/RalnoBex.csproj" -v q -nologo
out="$root/src/bin/Debug/net48"
sqlite3 "$out/settings.sqlite" "CREATE TABLE IF NOT EXISTS settings (var TEXT PRIMARY KEY, value TEXT);
INSERT OR REPLACE INTO settings (var, value) VALUES ('gepid','1'),('ip','localhost'),('port','3306'),('user','ralnobex'),
('pwd','ralnobex'),('dbname','$db'),('dbip','localhost'),('dbport','3306'),('dbuser','ralnobex'),('dbpwd','ralnobex'),
('geocodeurl','http://127.0.0.1:8931/maps/api/geocode/xml'),('updateurl','http://127.0.0.1:8935/'),
('netpincerurl','http://127.0.0.1:8932'),('ehenhalokurl','http://127.0.0.1:8932'),('honlapurl','http://127.0.0.1:8932');"
# the fruit_506 web shop's street table (stubs/central/maharaja.sql), read from the program's folder
if [ "$db" = fruit_506 ]; then rm -f "$out/maharaja.db"; sqlite3 "$out/maharaja.db" < "$root/stubs/central/maharaja.sql"; fi
# the geocoding stand-in (stubs/geocode), for as long as the program runs
python3 "$root/stubs/geocode/geocode.py" 8931 >/dev/null 2>&1 &
geokod=$!
# on --update: the update stand-in (stubs/update) serves src/bin/Debug/frissites, which gets its updater, and the
# program checks for updates at start (no /noupdate)
kapcsolo=/noupdate
if [ -n "$update" ]; then
  kiadas="$root/src/bin/Debug/frissites"
  mkdir -p "$kiadas"
  [ -f "$kiadas/FruitDeliveryUpd.exe" ] || mcs -out:"$kiadas/FruitDeliveryUpd.exe" "$root/stubs/update/FruitDeliveryUpd.cs"
  python3 "$root/stubs/update/update.py" 8935 "$kiadas" >/dev/null 2>&1 &
  frissito=$!
  sleep 1
  kapcsolo=
fi
# the network printer stand-in (stubs/printer): a printer row with ip 127.0.0.1:9100 prints into nyomtato/ beside the program
python3 "$root/stubs/printer/printer.py" 9100 "$out/nyomtato" >/dev/null 2>&1 &
nyomtato=$!
# the ordering platforms' stand-in (stubs/platform): orders placed in platform/ beside the program
python3 "$root/stubs/platform/platform.py" 8932 "$out/platform" >/dev/null 2>&1 &
trap "kill $geokod $nyomtato $! $frissito" EXIT
cd "$out"
export MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then mono RalnoBex.exe $kapcsolo; exit; fi
xvfb-run -a -s "-screen 0 1280x1024x24" mono RalnoBex.exe $kapcsolo
