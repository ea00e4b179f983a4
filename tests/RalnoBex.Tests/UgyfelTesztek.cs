/*
 * Tests the customer window's search, paging and editing, the background geocoding of addresses,
 * and the delivery-profile window. A class fixture starts a Python geocoding server on port 8939
 * once for the customer tests and kills it afterwards. Indit points the main window's geocode URL
 * at that server. Customers are seeded straight into the database with parameterised SQL. Each
 * name and street is stored twice: converted by ekezetconvert_vissza and stripped of accents by
 * ekezetcsere. Coordinates are written in the background, so Koordinata polls the database for
 * them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

namespace RalnoBex.Tests
{
    // The geocoding stand-in (stubs/geocode/geocode.py) on its own port for the tests of this class.
    public class GeokodoloAllas : IDisposable
    {
        public const string Cim = "http://127.0.0.1:8939/maps/api/geocode/xml";
        private readonly Process folyamat;

        public GeokodoloAllas()
        {
            // The script path is quoted so a root folder with spaces still reaches python3 as one
            // argument; the port is passed as the second argument.
            folyamat = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Kornyezet.Gyoker, "stubs", "geocode", "geocode.py") + "\" 8939") { UseShellExecute = false });
            // Waits up to 50 × 100 ms = 5 s for the server to accept a connection, returning at
            // the first success.
            for (int i = 0; i < 50; i++)
            {
                try { new TcpClient("127.0.0.1", 8939).Close(); return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
        }

        public void Dispose()
        {
            // Runs once after every test in UgyfelTesztek has finished, since xUnit disposes class
            // fixtures at the end of the class.
            folyamat.Kill();
        }
    }

    public class UgyfelTesztek : IClassFixture<GeokodoloAllas>
    {
        // Runs one statement with its values as @p0, @p1, ... on the local database.
        static void Sql(Form1 fm, string sql, params object[] ertekek)
        {
            // Each call opens and closes its own connection on the main window's connection
            // string.
            using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                for (int i = 0; i < ertekek.Length; i++) cmd.Parameters.AddWithValue("@p" + i, ertekek[i]);
                cmd.ExecuteNonQuery();
            }
        }

        // A customer with one address, stored the way termek.cs stores them.
        static void Ugyfel(Form1 fm, long ugyfelid, string nev, string telefon, string irsz, string varos, string utca, string hazszam)
        {
            // The second phone number is fixed at '06' and syncfel starts at 1; the edit test
            // checks that saving raises it to 2.
            Sql(fm, "INSERT INTO hazhoz_ugyfel (ugyfelid, nev, leiras, telefonszam, telefonszam2, syncfel) VALUES (@p0, @p1, @p2, @p3, '06', 1)",
                ugyfelid, printing.ekezetconvert_vissza(nev), printing.ekezetcsere(nev), telefon);
            // @p0 is used for both cimekid and ugyfel_id, so each seeded customer has exactly one
            // address with the same id as the customer.
            Sql(fm, "INSERT INTO hazhoz_cimek (cimekid, ugyfel_id, iranyitoszam, varos, varosleiras, utca, utcaleiras, hazszam, syncfel) VALUES (@p0, @p0, @p1, @p2, @p3, @p4, @p5, @p6, 1)",
                ugyfelid, irsz, printing.ekezetconvert_vissza(varos), printing.ekezetcsere(varos), printing.ekezetconvert_vissza(utca), printing.ekezetcsere(utca), hazszam);
        }

        // The logged-in main window, its geocoding address at the stand-in.
        internal static Form1 Indit()
        {
            Form1 fm = Kornyezet.Belep();
            fm.beallitas["geocodeurl"] = GeokodoloAllas.Cim;
            return fm;
        }

        static ugyfel Ugyfelablak(Form1 fm)
        {
            Kornyezet.Hiv(fm, "ugyfelmenu_Click", fm, EventArgs.Empty);
            return fm.ugyfelform;
        }

        // Polls until the address has coordinates (the lookup runs in the background), at most 10 s.
        static object Koordinata(Form1 fm, long cimekid)
        {
            // 100 tries × 100 ms gives the 10 s limit; DBNull is returned if no coordinate has
            // appeared by then.
            for (int i = 0; i < 100; i++)
            {
                object kord = Kornyezet.Ertek(fm, "SELECT kord1 FROM hazhoz_cimek WHERE cimekid = " + cimekid);
                if (kord != DBNull.Value) return kord;
                Thread.Sleep(100);
            }
            return DBNull.Value;
        }

        [Fact]
        public void Az_ugyfelkereses_a_talalo_ugyfelt_es_az_oldalszamot_adja()
        {
            Form1 fm = Indit();
            // 14 customers fill two pages, so the label reads 1/2.
            for (int i = 1; i <= 13; i++) Ugyfel(fm, i, "Kovács " + i.ToString("00"), "301234" + i, "1061", "Budapest", "Andrássy út", i.ToString());
            Ugyfel(fm, 14, "Szabó Éva", "209999999", "6720", "Szeged", "Kárász utca", "5");
            ugyfel u = Ugyfelablak(fm);
            DataGridView cimek = Kornyezet.Mezo<DataGridView>(u, "cimek");
            Assert.Equal("1/2", Kornyezet.Mezo<Label>(u, "oldalszam").Text);

            // Setting Text alone runs the search, since the rows are asserted at once with no
            // other call.
            Kornyezet.Mezo<TextBox>(u, "ugyfelnev").Text = "szabo";
            Assert.Equal(1, cimek.Rows.Count);
            Assert.Equal("Szabó Éva", cimek.Rows[0].Cells["nev"].Value);
            Assert.Equal("1/1", Kornyezet.Mezo<Label>(u, "oldalszam").Text);

            Kornyezet.Hiv(u, "mezotorles_Click", u, EventArgs.Empty);
            Kornyezet.Mezo<TextBox>(u, "ugyfelnev").Text = "kovacs";
            // All 13 Kovács customers match but a page holds 12, so the 13th is on page 2.
            Assert.Equal(12, cimek.Rows.Count);
            // pbtn3 moves to the next page, as the 2/2 label and the single remaining row show.
            Kornyezet.Hiv(u, "pbtn3_Click", u, EventArgs.Empty);
            Assert.Equal("2/2", Kornyezet.Mezo<Label>(u, "oldalszam").Text);
            Assert.Equal(1, cimek.Rows.Count);
            Assert.StartsWith("Kovács", cimek.Rows[0].Cells["nev"].Value.ToString());
        }

        [Fact]
        public void Az_utca_egymagaban_es_a_kattintas_utani_iranyitoszam_is_szur()
        {
            Form1 fm = Indit();
            Ugyfel(fm, 1, "Kiss Anna", "301111111", "1051", "Budapest", "Nádor utca", "7");
            Ugyfel(fm, 2, "Szabó Éva", "209999999", "6720", "Szeged", "Kárász utca", "5");
            ugyfel u = Ugyfelablak(fm);
            DataGridView cimek = Kornyezet.Mezo<DataGridView>(u, "cimek");

            // The street box filters on its own, with no name or phone number given.
            Kornyezet.Mezo<TextBox>(u, "utca").Text = "karasz";
            Assert.Equal(1, cimek.Rows.Count);
            Assert.Equal("Szabó Éva", cimek.Rows[0].Cells["nev"].Value);

            // A click that leaves no customer selected clears the boxes; the postcode box searches again.
            Kornyezet.Hiv(u, "mezotorles_Click", u, EventArgs.Empty);
            Kornyezet.Hiv(u, "cimek_Click", u, EventArgs.Empty);
            Kornyezet.Mezo<TextBox>(u, "iranyszam").Text = "1051";
            Assert.Equal(1, cimek.Rows.Count);
            Assert.Equal("Kiss Anna", cimek.Rows[0].Cells["nev"].Value);
        }

        [Fact]
        public void A_modositas_syncfel_jelolessel_tarolodik_es_a_cim_koordinatat_kap()
        {
            Form1 fm = Indit();
            Ugyfel(fm, 1, "Kiss Anna", "301111111", "1051", "Budapest", "Nádor utca", "5");
            ugyfel u = Ugyfelablak(fm);
            DataGridView cimek = Kornyezet.Mezo<DataGridView>(u, "cimek");
            DataGridView cimek2 = Kornyezet.Mezo<DataGridView>(u, "cimek2");
            cimek.Rows[0].Selected = true;
            Kornyezet.Hiv(u, "cimek_Click", u, EventArgs.Empty);
            // The customer's address row must be selected in cimek2 for the edit to apply to it.
            cimek2.Rows[0].Selected = true;
            Assert.Equal("5", Kornyezet.Mezo<TextBox>(u, "hazszam").Text);

            Kornyezet.Mezo<TextBox>(u, "ugyfelnev").Text = "Kiss Anikó";
            Kornyezet.Mezo<TextBox>(u, "megjegy1").Text = "kapukód 12";
            Kornyezet.Mezo<TextBox>(u, "hazszam").Text = "7";
            // Saves both the customer and the address; the changed address is then geocoded in the
            // background.
            Kornyezet.Hiv(u, "gomb512_Click", u, EventArgs.Empty);

            Assert.Equal(printing.ekezetconvert_vissza("Kiss Anikó"), Kornyezet.Ertek(fm, "SELECT nev FROM hazhoz_ugyfel WHERE ugyfelid = 1"));
            Assert.Equal("Kiss Aniko", Kornyezet.Ertek(fm, "SELECT leiras FROM hazhoz_ugyfel WHERE ugyfelid = 1"));
            Assert.Equal(printing.ekezetconvert_vissza("kapukód 12"), Kornyezet.Ertek(fm, "SELECT megjegyzesszamla FROM hazhoz_ugyfel WHERE ugyfelid = 1"));
            // An edited row gets syncfel 2, compared with the 1 it was seeded with.
            Assert.Equal("2", Kornyezet.Ertek(fm, "SELECT syncfel FROM hazhoz_ugyfel WHERE ugyfelid = 1").ToString());
            Assert.Equal("7", Kornyezet.Ertek(fm, "SELECT hazszam FROM hazhoz_cimek WHERE cimekid = 1"));
            Assert.Equal("2", Kornyezet.Ertek(fm, "SELECT syncfel FROM hazhoz_cimek WHERE cimekid = 1").ToString());
            // "1051 Budapest Nádor utca 7" is in the stand-in's address table.
            Assert.Equal(47.4998, Convert.ToDouble(Koordinata(fm, 1)), 4);
        }

        [Fact]
        public void A_cim_koordinatat_kap_az_ismeretlen_cim_nem()
        {
            Form1 fm = Indit();
            Ugyfel(fm, 1, "Kiss Anna", "301111111", "1051", "Budapest", "Nádor utca", "7");
            Ugyfel(fm, 2, "Nagy Béla", "302222222", "1111", "Sehol", "Nincs utca", "1");

            // The unknown address is requested first, so the sleep after the known address's
            // result gives its lookup time to finish before checking that nothing was written.
            fm.koordinataletolt("1111 Sehol Nincs utca 1", 2);
            // The overload taking city, postcode and street with house number is expected to find
            // the same address as the edit test.
            fm.koordinataletolt("Budapest", "1051", "Nádor utca 7", 1);

            Assert.Equal(47.4998, Convert.ToDouble(Koordinata(fm, 1)), 4);
            Assert.Equal(19.049, Convert.ToDouble(Kornyezet.Ertek(fm, "SELECT kord2 FROM hazhoz_cimek WHERE cimekid = 1")), 4);
            Thread.Sleep(500);
            Assert.Equal(DBNull.Value, Kornyezet.Ertek(fm, "SELECT kord1 FROM hazhoz_cimek WHERE cimekid = 2"));
            // An address that gets no coordinates keeps its seeded syncfel of 1.
            Assert.Equal("1", Kornyezet.Ertek(fm, "SELECT syncfel FROM hazhoz_cimek WHERE cimekid = 2").ToString());
        }
    }

    public class SzallitasiprofilTesztek
    {
        [Fact]
        public void A_profil_iranyitoszam_hozzarendelese_tarolodik_es_a_profil_torolheto()
        {
            Form1 fm = UgyfelTesztek.Indit();
            uservalasztas uv = new uservalasztas(fm);
            uv.Show();
            Kornyezet.Mezo<TextBox>(uv, "jelszofield").Text = "1234";
            // Logs a user in through the user-selection window with password 1234 before the
            // profile window is opened.
            Kornyezet.Hiv(uv, "gomb511_Click", uv, EventArgs.Empty);
            Kornyezet.Hiv(fm, "szallitasprofilmenu_Click", fm, EventArgs.Empty);
            szalitasiprofil sz = fm.szallitasprofilform;
            DataGridView profilok = Kornyezet.Mezo<DataGridView>(sz, "hazhozprofil");
            DataGridView tetelek = Kornyezet.Mezo<DataGridView>(sz, "hazhozprofiltetel");

            tetelek.ClearSelection();
            // Selects only the postcode 1011 rows of the profile item grid for the new profile.
            foreach (DataGridViewRow sor in tetelek.Rows)
                if (sor.Cells["iranyitoszam"].Value.ToString() == "1011") sor.Selected = true;
            Kornyezet.Mezo<TextBox>(sz, "profilnevv").Text = "Belváros";
            Kornyezet.Hiv(sz, "etteremlista_SelectedIndexChanged", sz, EventArgs.Empty);
            Kornyezet.Hiv(sz, "szalprofment_Click", sz, EventArgs.Empty);

            Assert.Equal("Belváros", Kornyezet.Ertek(fm, "SELECT szallitasprofilnev FROM hazhoz_szallitasi_profil WHERE szallitasprofilid = 1"));
            // The assigned postcode row records restaurant 1.
            Assert.Equal("1", Kornyezet.Ertek(fm, "SELECT etterem_id FROM hazhoz_szallitas_profil_tetelek WHERE szallitasprofil_id = 1 AND iranyitoszam = '1011'").ToString());
            Assert.Equal(1, profilok.SelectedRows.Count);

            // Deleting marks the profile with szpinvalid 1 instead of removing its row, and the
            // profile grid then lists no profiles.
            Kornyezet.Hiv(sz, "gomb521_Click", sz, EventArgs.Empty);
            Assert.Equal("1", Kornyezet.Ertek(fm, "SELECT szpinvalid FROM hazhoz_szallitasi_profil WHERE szallitasprofilid = 1").ToString());
            Assert.Equal(0, profilok.Rows.Count);
        }
    }
}
