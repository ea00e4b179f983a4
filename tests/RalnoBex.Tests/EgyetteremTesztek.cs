/*
 * Checks the sync against the central database loaded under the name pincer. The first test
 * asserts what the first sync leaves locally: the stock flag, an empty error log, a status of 1,
 * the seed user, a setting and a workday. The second test saves a new order, runs one sync by hand
 * and then reads both the local and the central rows.
 */
using System;
using MySql.Data.MySqlClient;
using Xunit;

namespace RalnoBex.Tests
{
    // The sync with a single-restaurant central database (a dbname other than fruit_<n>).
    public class EgyetteremTesztek
    {
        [Fact]
        public void Az_elso_szinkron_letrehozza_a_helyi_tablakat()
        {
            Form1 fm = Kornyezet.Indit("pincer");
            Assert.Equal(0, fm.sync.raktaradatbazis);
            Assert.Equal(0L, Convert.ToInt64(Kornyezet.Ertek(fm, "SELECT COUNT(*) FROM errorlog")));
            Assert.Equal(1, fm.sync.status);
            Assert.Equal("1234", Kornyezet.Ertek(fm, "SELECT password FROM user WHERE userid = 1"));
            // This database is checked with the hazhoz_futartranzakcio1 key, where the fruit_1
            // tests check rendeles1.
            Assert.Equal("0", fm.beallitas["hazhoz_futartranzakcio1"]);
            Assert.NotEqual(-1, fm.aktmunkanap(1));
        }

        [Fact]
        public void A_szinkron_feltolti_az_uj_rendelest()
        {
            Form1 fm;
            TermekTesztek.UjRendelesMentese(out fm, "pincer");
            Kornyezet.Hiv(fm.sync, "szinkron");
            // The sync reflection call is a one-off run, so stopping the timer keeps further ticks
            // from touching the rows while they are asserted.
            fm.sync.timer1.Stop();
            Assert.Equal(1, fm.sync.status);
            // A syncfel of 1 on the local order marks it as uploaded.
            Assert.Equal(1L, Convert.ToInt64(Kornyezet.Ertek(fm, "SELECT syncfel FROM asztal_rendeles WHERE asztalrendelesid = 1")));
            using (MySqlConnection conn = new MySqlConnection(fm.myConnectionString))
            {
                conn.Open();
                // CONCAT_WS joins the closing sum and the row count, so one string checks that
                // there is exactly one central order, with a sum of 5570.
                Assert.Equal("5570|1", new MySqlCommand("SELECT CONCAT_WS('|', zaras_osszeg, COUNT(*)) FROM asztal_rendeles WHERE asztalrendelesid = 1", conn).ExecuteScalar());
                // Both lines of the order reached the central rendeles table.
                Assert.Equal(2L, Convert.ToInt64(new MySqlCommand("SELECT COUNT(*) FROM rendeles WHERE asztal_rendeles_id = 1", conn).ExecuteScalar()));
            }
        }
    }
}
