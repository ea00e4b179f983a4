/*
 * Runs against the default fruit_1 central database, through Kornyezet.Indit, which reloads the
 * data and runs the first sync. The tests cover what that sync copies, how a later sync takes over
 * a central change, and logging in through the uservalasztas window. The window's private handlers
 * are called by reflection, with the sender each handler expects.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

namespace RalnoBex.Tests
{
    public class IndulasTesztek
    {
        [Fact]
        public void Az_elso_szinkron_letrehozza_a_helyi_tablakat_es_atmasolja_a_torzsadatot()
        {
            Form1 fm = Kornyezet.Indit();
            Assert.Equal(1, fm.sync.status);
            Assert.Equal("1234", Kornyezet.Ertek(fm, "SELECT password FROM user WHERE userid = 1"));
            // Exactly one restaurant row was copied into raktar_ettermek.
            Assert.Equal(1L, Convert.ToInt64(Kornyezet.Ertek(fm, "SELECT COUNT(*) FROM raktar_ettermek")));
            Assert.Equal("0", fm.beallitas["rendeles1"]);
            // Indit has already called munkanapbetolt, so a workday exists and aktmunkanap does
            // not return -1.
            Assert.NotEqual(-1, fm.aktmunkanap(1));
        }

        [Fact]
        public void A_kozponti_modositast_a_szinkron_atveszi_a_gepen_nem_levo_etterem_modositasa_mellett()
        {
            Form1 fm = Kornyezet.Indit();
            using (MySqlConnection conn = new MySqlConnection(fm.myConnectionString))
            {
                conn.Open();
                // Another terminal renamed product 1, and the change log also holds a change of restaurant 5.
                new MySqlCommand("UPDATE termek SET nev = 'Gulyas leves' WHERE termekid = 1; INSERT INTO modositas (modositasid, tablanev, tablaid, tablaid_szam, etterem_id, gep_id) " +
                    "VALUES (1, 'termek', 'termekid', 1, 1, 2), (2, 'termek', 'termekid', 7, 5, 2)", conn).ExecuteNonQuery();
            }
            // szinkron is not public, so it is called by reflection.
            Kornyezet.Hiv(fm.sync, "szinkron");
            fm.sync.timer1.Stop();
            Assert.Equal(1, fm.sync.status);
            Assert.Equal("Gulyas leves", Kornyezet.Ertek(fm, "SELECT nev FROM termek WHERE termekid = 1"));
        }

        [Fact]
        public void A_jo_jelszo_belep_a_rossz_nem()
        {
            Form1 fm = Kornyezet.Indit();
            uservalasztas uv = new uservalasztas(fm);
            uv.Show();
            TextBox jelszo = Kornyezet.Mezo<TextBox>(uv, "jelszofield");

            jelszo.Text = "rossz";
            Kornyezet.Hiv(uv, "gomb511_Click", uv, EventArgs.Empty);
            // A wrong password leaves userid at 0 and clears the password field.
            Assert.Equal(0, fm.userid);
            Assert.Equal("", jelszo.Text);

            jelszo.Text = "1234";
            Kornyezet.Hiv(uv, "gomb511_Click", uv, EventArgs.Empty);
            // The right password sets the user, the current restaurant and the static
            // jogos.hazhoz_beall.
            Assert.Equal(1, fm.userid);
            Assert.Equal(1, fm.aktetteremid);
            Assert.Equal(1, jogos.hazhoz_beall);
        }

        [Fact]
        public void Etteremvaltas_utan_az_uj_etterem_felhasznaloja_lep_be()
        {
            Form1 fm = Kornyezet.Indit();
            // Ertek uses ExecuteScalar, which also runs statements that return no rows, such as
            // these inserts.
            Kornyezet.Ertek(fm, "INSERT INTO raktar_ettermek (ettermekid, etteremnev, maxgep) VALUES (2, 'Masik Etterem', 1)");
            Kornyezet.Ertek(fm, "INSERT INTO user (userid, user_etteremid, nev, password, kep, jogok, jog_szint_id, valid) VALUES (2, 1, 'Ujonc Ede', '5678', 1, '1', 1, 1), (3, 2, 'Masik Bela', '9999', 1, '1', 1, 1)");
            uservalasztas uv = new uservalasztas(fm);
            uv.Show();
            ComboBox etteremlista = Kornyezet.Mezo<ComboBox>(uv, "etteremlista");
            // Index 0 is "Minden étterem"; the second user of the first restaurant is picked, then the other restaurant.
            etteremlista.SelectedIndex = 1;
            // The second user button is passed as sender, as a click on it would be.
            Kornyezet.Hiv(uv, "uservalasztas_Click", uv.userek[1], EventArgs.Empty);
            etteremlista.SelectedIndex = 2;
            Kornyezet.Mezo<TextBox>(uv, "jelszofield").Text = "9999";
            Kornyezet.Hiv(uv, "gomb511_Click", uv, EventArgs.Empty);
            // After the restaurant changes, the password 9999 logs in user 3 of restaurant 2, not
            // the user picked before.
            Assert.Equal(3, fm.userid);
            Assert.Equal(2, fm.aktetteremid);
        }
    }
}
