-- Seed data for the stand-in central database (load with --default-character-set=latin1).

-- a) login: restaurant (its name unaccented: the program shows restaurant names as stored, unconverted), terminal, rights level, user, base currency, open working day

INSERT INTO raktar_ettermek (ettermekid, etteremnev, maxgep) VALUES (1, 'Proba Etterem', 1);

INSERT INTO gep (gepid, gep_etteremid, modositasle) VALUES (1, 1, 0);

INSERT INTO jog_szintek (jogszintekid, jog_szintek_etteremid, rank) VALUES (1, 1, 1);

INSERT INTO user (userid, user_etteremid, nev, password, kep, jogok, jog_szint_id, valid)
VALUES (1, 1, 'Teszt Elek', '1234', 1, '11111111111111111111111111111111111111111111111111111111111', 1, 1);

INSERT INTO fizetoeszkoz (fizetoeszkozid, fizetoeszkoz_etteremid, hosszunev, rnev, rovidnev, leadoba)
VALUES (0, 1, 'Készpénz', 'Ft', 'Ft', 0);

INSERT INTO munkanap (munkanapid, munkanap_etteremid, kezdet, vege) VALUES (1, 1, '2024-01-01 08:00:00', NULL);

-- b) ordering master data: VAT, category, packagings, products, courier, card payment, address lists

INSERT INTO afa (afaid, afa_etteremid, afa_nev, afa_ertek) VALUES (1, 1, '27%', 27);

INSERT INTO kategoria (kategoriaid, kategoria_etteremid, kategorianev, kategoriaszulo) VALUES (1, 1, 'Ételek', 0);

INSERT INTO kiszereles (kiszerelesid, kiszereles_etteremid, kiszerelesnev) VALUES
(1, 1, 'adag'),
(2, 1, 'db');

INSERT INTO termek (termekid, termek_etteremid, nev, leiras, szulo, afa_id, pult_lat16, kapkedvez) VALUES
(1, 1, 'Gulyásleves', 'gulyasleves', 1, 1, 1, 1),
(2, 1, 'Margherita pizza', 'margherita pizza', 1, 1, 1, 1);

INSERT INTO termek_kiszereles (termekkiszerelesid, termek_kiszereles_etteremid, termek_id, kiszereles_id, alapkisz, pult_ar_1) VALUES
(1, 1, 1, 1, 1, 1490),
(2, 1, 2, 2, 1, 2590);

INSERT INTO hazhoz_futar (futarid, hazhoz_futar_etteremid, futarnev) VALUES (1, 1, 'Futár Feri');

INSERT INTO fizetoeszkoz (fizetoeszkozid, fizetoeszkoz_etteremid, hosszunev, rnev, rovidnev, leadoba)
VALUES (1, 1, 'Bankkártya', 'Ft', 'Ft', 0);

INSERT INTO hazhoz_varos (varosid, varosnev) VALUES (1, 'Budapest');

INSERT INTO hazhoz_utca (utcaid, varosid, utcanev) VALUES (1, 1, 'Fő utca');

INSERT INTO hazhoz_utca_iranyitoszam (utcairanyid, utca_id, iranyitoszam) VALUES (1, 1, '1011');

-- c) discounts for the order window: one within the user's rank (rank 1), one above it (rank 0)

INSERT INTO jog_szintek (jogszintekid, jog_szintek_etteremid, rank) VALUES (2, 1, 0);

INSERT INTO kedvezmeny (kedvezmenyid, kedvezmeny_etteremid, kedvezmeny_nev, szazalek, kedv_jogosultsag_szint, valid) VALUES
(1, 1, 'Törzsvendég', 10, 1, 1),
(2, 1, 'Tulajdonosi', 50, 2, 1);

INSERT INTO kedvezmeny_kategoria (kedvezmenykategoriaid, kedvezmeny_kategoria_etteremid, kedvezmeny_id, kategoria_id, kedvezmeny_szazalek) VALUES
(1, 1, 1, 1, 10),
(2, 1, 2, 1, 50);

-- d) printing: a print profile for the kitchen (the program links it to a terminal and a printer, it does not edit it)

INSERT INTO printer_sablon (printersablonid, printer_sablon_etteremid, sablonnev, termek_id, peldany) VALUES (2, 1, 'Konyha', '1,2', 1);

-- e) ordering platforms (stubs/platform): the restaurant's keys at NetPincér and ÉhenHalok; the web shop's only in the
-- databases of a web-shop kind (load.sh fruit_178, fruit_241, fruit_506, fruit_550): fruit_550 names there its order
-- list's address, the others a key. The user's rights string grants hazhoz_netpincerfelv (digit 57).

UPDATE raktar_ettermek SET netpincerapi = 'NP-KULCS-1', ehenhalokapi = 'EH-KULCS-1',
  honlapapi = CASE DATABASE() WHEN 'fruit_550' THEN 'https://webshop-one.example/fsorder.php?key=WS-KULCS-1'
    WHEN 'fruit_178' THEN 'WS-KULCS-1' WHEN 'fruit_241' THEN 'WS-KULCS-1' WHEN 'fruit_506' THEN 'WS-KULCS-1' END
WHERE ettermekid = 1;
