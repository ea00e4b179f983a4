-- Stand-in for the central POS server's database (another program's): the tables and columns this program reads and writes there.

CREATE TABLE gep (
  gepid bigint(20) NOT NULL,
  gep_etteremid int(11) NULL,
  modositasle bigint(20) NULL DEFAULT '0',
  PRIMARY KEY (gepid)
) ENGINE=InnoDB;

CREATE TABLE modositas (
  modositasid bigint(20) NOT NULL,
  tablanev varchar(64) NULL,
  tablaid varchar(50) NULL, -- guess: type (only grouped on)
  tablaid_szam bigint(20) NULL,
  etterem_id int(11) NULL,
  gep_id bigint(20) NULL,
  PRIMARY KEY (modositasid)
) ENGINE=InnoDB;

CREATE TABLE raktar_ettermek (
  ettermekid bigint(20) NOT NULL,
  etteremnev varchar(50) NULL,
  rendeles bigint(20) NULL,
  asztal_rendeles bigint(20) NULL,
  rendeles_kifizetes bigint(20) NULL,
  rendeles_szamlak bigint(20) NULL,
  asztal_rendeles_szamlak bigint(20) NULL,
  errorlog bigint(20) NULL,
  hazhoz_netpincer bigint(20) NULL,
  hazhoz_ehenhalok bigint(20) NULL,
  hazhoz_honlap bigint(20) NULL,
  hazhoz_stornoblokk bigint(20) NULL,
  hazhoz_futartranzakcio bigint(20) NULL,
  netpincerapi varchar(50) NULL,
  ehenhalokapi varchar(50) NULL,
  honlapapi varchar(200) NULL,
  maxgep int(11) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (ettermekid)
) ENGINE=InnoDB;

CREATE TABLE settings (
  settingsid bigint(20) NOT NULL,
  settings_etteremid int(11) NOT NULL,
  var varchar(100) NULL,
  value text NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (settingsid, settings_etteremid)
) ENGINE=InnoDB;

CREATE TABLE hazhoz_futartranzakcio (
  futartranzakcioid bigint(20) NOT NULL,
  hazhoz_futartranzakcio_etteremid int(11) NOT NULL,
  futar_id bigint(20) NOT NULL,
  osszeg double NOT NULL,
  tipus tinyint(4) NOT NULL,
  ft_munkanap_id bigint(20) NULL,
  tranzakcioido datetime NULL,
  ft_penznem bigint(20) NULL DEFAULT '0',
  ft_arfolyam double NULL DEFAULT '1',
  PRIMARY KEY (futartranzakcioid, hazhoz_futartranzakcio_etteremid)
) ENGINE=InnoDB;

CREATE TABLE termek (
  termekid bigint(20) NOT NULL,
  termek_etteremid int(11) NOT NULL,
  nev varchar(100) NULL,
  leiras varchar(255) NULL,
  szulo bigint(20) NULL,
  afa_id bigint(20) NULL,
  inaktiv tinyint(4) NULL,
  pult_lat16 tinyint(4) NULL,
  termek_mod varchar(255) NULL,
  termek_mod_kot varchar(255) NULL,
  kapkedvez tinyint(4) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (termekid, termek_etteremid)
) ENGINE=InnoDB;

CREATE TABLE kategoria (
  kategoriaid bigint(20) NOT NULL,
  kategoria_etteremid int(11) NOT NULL,
  kategorianev varchar(100) NULL,
  kategoriaszulo bigint(20) NULL,
  kat_inaktiv tinyint(4) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (kategoriaid, kategoria_etteremid)
) ENGINE=InnoDB;

CREATE TABLE termek_kiszereles (
  termekkiszerelesid bigint(20) NOT NULL,
  termek_kiszereles_etteremid int(11) NOT NULL,
  termek_id bigint(20) NULL,
  kiszereles_id bigint(20) NULL,
  alapkisz tinyint(4) NULL,
  kisz_valid tinyint(4) NULL,
  pult_ar_1 double NULL, -- guess: table (never qualified in the code)
  pult_ar_16 double NULL, -- guess: table (never qualified in the code)
  netpincerazon varchar(50) NULL,
  ehenhalokazon varchar(50) NULL,
  honlapazon varchar(50) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (termekkiszerelesid, termek_kiszereles_etteremid)
) ENGINE=InnoDB;

CREATE TABLE kiszereles (
  kiszerelesid bigint(20) NOT NULL,
  kiszereles_etteremid int(11) NOT NULL,
  kiszerelesnev varchar(50) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (kiszerelesid, kiszereles_etteremid)
) ENGINE=InnoDB;

CREATE TABLE hazhoz_futar (
  futarid bigint(20) NOT NULL,
  hazhoz_futar_etteremid int(11) NOT NULL,
  futarnev varchar(100) NULL,
  invalid tinyint(4) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (futarid, hazhoz_futar_etteremid)
) ENGINE=InnoDB;

CREATE TABLE munkanap (
  munkanapid bigint(20) NOT NULL,
  munkanap_etteremid int(11) NOT NULL,
  kezdet datetime NULL, -- guess: name of the start column
  vege datetime NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (munkanapid, munkanap_etteremid)
) ENGINE=InnoDB;

CREATE TABLE munkanap_arfolyam (
  munkanaparfolyamid bigint(20) NOT NULL,
  munkanap_arfolyam_etteremid int(11) NOT NULL,
  munkanap_id bigint(20) NULL,
  fizetoeszkoz_id bigint(20) NULL,
  arfolyam double NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (munkanaparfolyamid, munkanap_arfolyam_etteremid)
) ENGINE=InnoDB;

CREATE TABLE hazhoz_cimek (
  cimekid bigint(20) NOT NULL,
  ugyfel_id bigint(20) NULL,
  iranyitoszam varchar(10) NULL,
  varos varchar(100) NULL,
  varosleiras varchar(100) NULL,
  utca varchar(100) NULL,
  utcaleiras varchar(100) NULL,
  hazszam varchar(20) NULL,
  emelet varchar(20) NULL,
  ajto varchar(20) NULL,
  kapucsengo varchar(50) NULL,
  kord1 double NULL,
  kord2 double NULL,
  cinvalid tinyint(4) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (cimekid)
) ENGINE=InnoDB;

CREATE TABLE hazhoz_ugyfel (
  ugyfelid bigint(20) NOT NULL,
  nev varchar(100) NULL,
  leiras varchar(100) NULL,
  telefonszam varchar(30) NULL,
  telefonszam2 varchar(30) NULL,
  szamlacim varchar(255) NULL,
  megjegyzesszamla varchar(255) NULL,
  megjegyzesblokk varchar(255) NULL,
  invalid tinyint(4) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (ugyfelid)
) ENGINE=InnoDB;

CREATE TABLE hazhoz_varos (
  varosid bigint(20) NOT NULL,
  varosnev varchar(100) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (varosid)
) ENGINE=InnoDB;

CREATE TABLE hazhoz_utca (
  utcaid bigint(20) NOT NULL,
  varosid bigint(20) NULL,
  utcanev varchar(100) NULL, -- guess: name of the street-name column
  modo bigint(20) NULL,
  PRIMARY KEY (utcaid)
) ENGINE=InnoDB;

CREATE TABLE hazhoz_utca_iranyitoszam (
  utcairanyid bigint(20) NOT NULL,
  utca_id bigint(20) NULL,
  iranyitoszam varchar(10) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (utcairanyid)
) ENGINE=InnoDB;

CREATE TABLE printer_sablon (
  printersablonid bigint(20) NOT NULL,
  printer_sablon_etteremid int(11) NOT NULL,
  sablonnev varchar(100) NULL,
  termek_id text NULL,
  fokateg text NULL,
  alkateg text NULL,
  peldany int(11) NULL,
  valid tinyint(4) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (printersablonid, printer_sablon_etteremid)
) ENGINE=InnoDB;

CREATE TABLE printer_sablon_tarsitas (
  tarsitasid bigint(20) NOT NULL,
  printer_sablon_tarsitas_etteremid int(11) NOT NULL,
  gep_id bigint(20) NULL,
  sablon_id bigint(20) NULL,
  printer_id bigint(20) NULL,
  valid tinyint(4) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (tarsitasid, printer_sablon_tarsitas_etteremid)
) ENGINE=InnoDB;

CREATE TABLE printer (
  printerid bigint(20) NOT NULL,
  printer_etteremid int(11) NOT NULL,
  printernev varchar(100) NULL,
  tipus int(11) NULL,
  ip varchar(100) NULL,
  margo int(11) NULL,
  eleje_sor_szam int(11) NULL,
  vege_sor_szam int(11) NULL,
  karakterszam int(11) NULL,
  kellcheck tinyint(4) NULL,
  invalid tinyint(4) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (printerid, printer_etteremid)
) ENGINE=InnoDB;

CREATE TABLE printer_gep_szamla (
  gep_id bigint(20) NOT NULL,
  printer_gep_szamla_etteremid int(11) NOT NULL,
  printer_id bigint(20) NULL,
  cimkeprinter_id bigint(20) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (gep_id, printer_gep_szamla_etteremid)
) ENGINE=InnoDB;

CREATE TABLE afa (
  afaid bigint(20) NOT NULL,
  afa_etteremid int(11) NOT NULL,
  afa_nev varchar(50) NULL,
  afa_ertek double NULL,
  eafa_ertek double NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (afaid, afa_etteremid)
) ENGINE=InnoDB;

CREATE TABLE helyszin (
  helyszinid bigint(20) NOT NULL,
  helyszin_etteremid int(11) NOT NULL,
  fejlec text NULL,
  fejlec2 text NULL,
  lablec text NULL,
  szamlainfo text NULL,
  szamlarendez text NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (helyszinid, helyszin_etteremid)
) ENGINE=InnoDB;

CREATE TABLE fizetoeszkoz (
  fizetoeszkozid bigint(20) NOT NULL,
  fizetoeszkoz_etteremid int(11) NOT NULL,
  hosszunev varchar(50) NULL,
  rnev varchar(20) NULL,
  rovidnev varchar(10) NULL,
  adoparos2 varchar(20) NULL,
  leadoba tinyint(4) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (fizetoeszkozid, fizetoeszkoz_etteremid)
) ENGINE=InnoDB;

CREATE TABLE hazhoz_futardij (
  futardijid bigint(20) NOT NULL,
  hazhoz_futardij_etteremid int(11) NOT NULL,
  iranyitoszam varchar(10) NULL, -- guess: nothing reads this table
  futardij double NULL, -- guess: nothing reads this table
  modo bigint(20) NULL,
  PRIMARY KEY (futardijid, hazhoz_futardij_etteremid)
) ENGINE=InnoDB;

CREATE TABLE user (
  userid bigint(20) NOT NULL,
  user_etteremid int(11) NOT NULL,
  nev varchar(50) NULL,
  password varchar(50) NULL,
  kep int(11) NULL,
  jogok varchar(100) NULL,
  jog_szint_id bigint(20) NULL,
  valid tinyint(4) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (userid, user_etteremid)
) ENGINE=InnoDB;

CREATE TABLE kedvezmeny (
  kedvezmenyid bigint(20) NOT NULL,
  kedvezmeny_etteremid int(11) NOT NULL,
  kedvezmeny_nev varchar(100) NULL,
  szazalek double NULL,
  kedv_jogosultsag_szint bigint(20) NULL,
  valid tinyint(4) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (kedvezmenyid, kedvezmeny_etteremid)
) ENGINE=InnoDB;

CREATE TABLE kedvezmeny_kategoria (
  kedvezmenykategoriaid bigint(20) NOT NULL,
  kedvezmeny_kategoria_etteremid int(11) NOT NULL,
  kedvezmeny_id bigint(20) NULL,
  kategoria_id bigint(20) NULL,
  kedvezmeny_szazalek double NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (kedvezmenykategoriaid, kedvezmeny_kategoria_etteremid)
) ENGINE=InnoDB;

CREATE TABLE jog_szintek (
  jogszintekid bigint(20) NOT NULL,
  jog_szintek_etteremid int(11) NOT NULL,
  rank int(11) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (jogszintekid, jog_szintek_etteremid)
) ENGINE=InnoDB;

CREATE TABLE modositok (
  modositoid bigint(20) NOT NULL,
  modositok_etteremid int(11) NOT NULL,
  modosito_nev varchar(100) NULL,
  felar double NULL,
  modosito_pontszam int(11) NULL,
  invalid tinyint(4) NULL,
  netpincerazonm varchar(50) NULL,
  ehenhalokazonm varchar(50) NULL,
  honlapazonm varchar(50) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (modositoid, modositok_etteremid)
) ENGINE=InnoDB;

CREATE TABLE szavak (
  szavakid bigint(20) NOT NULL,
  szavak_etteremid int(11) NOT NULL,
  tablanev varchar(64) NULL,
  tablaid bigint(20) NULL,
  nyelvid int(11) NULL,
  forditas varchar(255) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (szavakid, szavak_etteremid)
) ENGINE=InnoDB;

CREATE TABLE hazhoz_szallitasi_profil (
  szallitasprofilid bigint(20) NOT NULL,
  szallitasprofilnev varchar(100) NULL,
  szpinvalid tinyint(4) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (szallitasprofilid)
) ENGINE=InnoDB;

CREATE TABLE hazhoz_szallitas_profil_tetelek (
  szallitasprofiltetelid bigint(20) NOT NULL,
  szallitasprofil_id bigint(20) NULL,
  iranyitoszam varchar(10) NULL,
  etterem_id int(11) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (szallitasprofiltetelid)
) ENGINE=InnoDB;

CREATE TABLE hazhoz_netpincer_penzparos (
  nppenzparosid bigint(20) NOT NULL,
  hazhoz_netpincer_penzparos_etteremid int(11) NOT NULL,
  fizetoeszkoz_id bigint(20) NULL,
  netpincerpenz varchar(100) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (nppenzparosid, hazhoz_netpincer_penzparos_etteremid)
) ENGINE=InnoDB;

CREATE TABLE hazhoz_ehenhalok_penzparos (
  ehenpenzparosid bigint(20) NOT NULL,
  hazhoz_ehenhalok_penzparos_etteremid int(11) NOT NULL,
  fizetoeszkoz_id bigint(20) NULL,
  ehenpenz varchar(100) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (ehenpenzparosid, hazhoz_ehenhalok_penzparos_etteremid)
) ENGINE=InnoDB;

CREATE TABLE hazhoz_honlap_penzparos (
  honlappenzparosid bigint(20) NOT NULL,
  hazhoz_honlap_penzparos_etteremid int(11) NOT NULL,
  fizetoeszkoz_id bigint(20) NULL,
  honlappenz varchar(100) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (honlappenzparosid, hazhoz_honlap_penzparos_etteremid)
) ENGINE=InnoDB;

CREATE TABLE modcsoport (
  modcsoportid bigint(20) NOT NULL,
  modcsoport_etteremid int(11) NOT NULL,
  modcsoportnev varchar(100) NULL,
  mindarab int(11) NULL,
  maxdarab int(11) NULL,
  modcsoportinaktiv tinyint(4) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (modcsoportid, modcsoport_etteremid)
) ENGINE=InnoDB;

CREATE TABLE modcsoport_modositok (
  modcsoportmodid bigint(20) NOT NULL,
  modcsoport_modositok_etteremid int(11) NOT NULL,
  modcsoport_id bigint(20) NULL,
  modositok_id bigint(20) NULL,
  modcsoportmodinaktiv tinyint(4) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (modcsoportmodid, modcsoport_modositok_etteremid)
) ENGINE=InnoDB;

CREATE TABLE kategoria_pult_lat (
  kategoriapultlatid bigint(20) NOT NULL,
  kategoria_pult_lat_etteremid int(11) NOT NULL,
  kategoria_id bigint(20) NULL, -- guess: nothing reads this table
  helyszin_id int(11) NULL, -- guess: nothing reads this table
  putlat tinyint(4) NULL, -- guess: nothing reads this table
  modo bigint(20) NULL,
  PRIMARY KEY (kategoriapultlatid, kategoria_pult_lat_etteremid)
) ENGINE=InnoDB;

CREATE TABLE termek_pult_lat (
  termekpultlatid bigint(20) NOT NULL,
  termek_pult_lat_etteremid int(11) NOT NULL,
  termek_id bigint(20) NULL,
  helyszin_id int(11) NULL,
  putlat tinyint(4) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (termekpultlatid, termek_pult_lat_etteremid)
) ENGINE=InnoDB;

CREATE TABLE termek_kiszereles_pult_ar (
  termekkiszpultarid bigint(20) NOT NULL,
  termek_kiszereles_pult_ar_etteremid int(11) NOT NULL,
  termekkiszereles_id bigint(20) NULL,
  helyszin_id int(11) NULL,
  pult_ar double NULL,
  npazon varchar(50) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (termekkiszpultarid, termek_kiszereles_pult_ar_etteremid)
) ENGINE=InnoDB;

CREATE TABLE rendeles (
  rendelesid bigint(20) NOT NULL,
  rendeles_etteremid int(11) NOT NULL,
  asztal_rendeles_id bigint(20) NULL,
  termek_id bigint(20) NULL,
  ter_ki_id bigint(20) NULL,
  termek_nev varchar(255) NULL,
  termek_ar double NULL,
  termek_db double NULL,
  fizetett_ar double NULL,
  modositok text NULL,
  modosito_osszeg double NULL,
  extra_modos text NULL,
  rafaertek double NULL,
  gep_id bigint(20) NULL,
  user_id bigint(20) NULL,
  rend_user_id bigint(20) NULL,
  rendelesido datetime NULL,
  szek_id int(11) NULL,
  fizetve int(11) NULL,
  rpult_id int(11) NULL,
  kds_kiadva tinyint(4) NULL,
  kds_megkapta tinyint(4) NULL,
  nyomt int(11) NULL,
  storno_id bigint(20) NULL,
  elvitel tinyint(4) NULL,
  menu_id bigint(20) NULL,
  kedvezmeny_id bigint(20) NULL,
  kedvezmeny_osszeg double NULL,
  idoszakos_ar double NULL,
  kor_szam int(11) NULL,
  r_tarifa varchar(50) NULL, -- guess: type
  tar_start datetime NULL, -- guess: type
  tar_ido int(11) NULL, -- guess: type
  vevohivo varchar(50) NULL, -- guess: type
  modo bigint(20) NULL,
  PRIMARY KEY (rendelesid, rendeles_etteremid)
) ENGINE=InnoDB;

CREATE TABLE asztal_rendeles (
  asztalrendelesid bigint(20) NOT NULL,
  asztal_rendeles_etteremid int(11) NOT NULL,
  munkanap_id bigint(20) NULL,
  gep_id bigint(20) NULL,
  asztal_id bigint(20) NULL,
  szekszam int(11) NULL,
  helyszin_id int(11) NULL,
  rendeles_user_id bigint(20) NULL,
  status int(11) NULL,
  kezdoido datetime NULL,
  vegeido datetime NULL,
  elkuldido datetime NULL,
  mennyiido int(11) NULL,
  hazhozcim_id bigint(20) NULL,
  hazhozfutar_id bigint(20) NULL,
  hazhoz_futardij double NULL,
  hazhoz_futardijlead double NULL,
  hazhoz_szamlacim varchar(255) NULL,
  hazhoz_tipus int(11) NULL,
  asztal_rendeles_megjegyzes text NULL,
  elonyugta_penznem bigint(20) NULL,
  elonyugta_nyomdb int(11) NULL,
  kedvezmeny_id bigint(20) NULL,
  szervizdij double NULL,
  zaras_osszeg double NULL,
  zaras_borravalo double NULL,
  zaras_kedvezmeny double NULL,
  zaras_szervizdij double NULL,
  aktiv_kor int(11) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (asztalrendelesid, asztal_rendeles_etteremid)
) ENGINE=InnoDB;

CREATE TABLE asztal_rendeles_szamlak (
  asztrend_szamlak bigint(20) NOT NULL,
  asztal_rendeles_szamlak_etteremid int(11) NOT NULL,
  x_asztal_rendeles_id bigint(20) NULL,
  x_rendeles_szamlak_id bigint(20) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (asztrend_szamlak, asztal_rendeles_szamlak_etteremid)
) ENGINE=InnoDB;

CREATE TABLE rendeles_szamlak (
  szamlakid bigint(20) NOT NULL,
  rendeles_szamlak_etteremid int(11) NOT NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (szamlakid, rendeles_szamlak_etteremid)
) ENGINE=InnoDB;

CREATE TABLE rendeles_kifizetes (
  rendkifid bigint(20) NOT NULL,
  rendeles_kifizetes_etteremid int(11) NOT NULL,
  asztal_rendeles_id bigint(20) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (rendkifid, rendeles_kifizetes_etteremid)
) ENGINE=InnoDB;

CREATE TABLE errorlog (
  errorlog bigint(20) NOT NULL,
  errorlog_etteremid int(11) NOT NULL DEFAULT '1',
  szoveg text NULL,
  ido datetime NULL,
  gepid bigint(20) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (errorlog, errorlog_etteremid)
) ENGINE=InnoDB;

CREATE TABLE hazhoz_netpincer (
  hazhoznetpincerid bigint(20) NOT NULL,
  hazhoz_netpincer_etteremid int(11) NOT NULL,
  transactionid varchar(100) NULL,
  details mediumtext NULL,
  date datetime NULL,
  netp_status int(11) NULL,
  asztal_rendeles_id bigint(20) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (hazhoznetpincerid, hazhoz_netpincer_etteremid)
) ENGINE=InnoDB;

CREATE TABLE hazhoz_stornoblokk (
  hazhozstornoid bigint(20) NOT NULL,
  hazhoz_stornoblokk_etteremid int(11) NOT NULL,
  asztalrendeles_id bigint(20) NULL,
  rendelesidek text NULL,
  stornoblokk tinyint(4) NULL,
  feldolgozva tinyint(4) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (hazhozstornoid, hazhoz_stornoblokk_etteremid)
) ENGINE=InnoDB;

CREATE TABLE hazhoz_ehenhalok (
  hazhozehenid bigint(20) NOT NULL,
  hazhoz_ehenhalok_etteremid int(11) NOT NULL,
  transactionid varchar(100) NULL,
  details mediumtext NULL,
  date datetime NULL,
  ehen_status int(11) NULL,
  asztal_rendeles_id bigint(20) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (hazhozehenid, hazhoz_ehenhalok_etteremid)
) ENGINE=InnoDB;

CREATE TABLE hazhoz_honlap (
  hazhozhonlapid bigint(20) NOT NULL,
  hazhoz_honlap_etteremid int(11) NOT NULL,
  transactionid varchar(100) NULL,
  details mediumtext NULL,
  date datetime NULL,
  honlap_status int(11) NULL,
  asztal_rendeles_id bigint(20) NULL,
  modo bigint(20) NULL,
  PRIMARY KEY (hazhozhonlapid, hazhoz_honlap_etteremid)
) ENGINE=InnoDB;
