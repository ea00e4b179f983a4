-- Stand-in for the fruit_506 web shop's street table maharaja.db (SQLite, beside the program): the streets each
-- branch delivers to, with a delivery fee. The sync sends a web-shop order to the branch of its street
-- (mysqlsync.storno_honlap_ehenhalok.cs getmaharajaetteremid): becsiut 2, csengerynappal 3, nagymezo 1. The
-- stand-in central data has restaurant 1 only: the sample order's street is branch 1's.
CREATE TABLE becsiut (irszam TEXT, utcanev TEXT, ar REAL);
CREATE TABLE csengerynappal (irszam TEXT, utcanev TEXT, ar REAL);
CREATE TABLE nagymezo (irszam TEXT, utcanev TEXT, ar REAL);
INSERT INTO nagymezo VALUES ('1011', 'fő utca', 0);
