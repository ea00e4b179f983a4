/*
 * Tests the pending-orders window (rendelesek) against the database and a TCP listener on the
 * loopback address that receives print jobs. Each test calls Indit first. Indit logs in, registers
 * the listener's port as printer 1 for machine 1's receipts and kitchen template, seeds a
 * modifier, a customer and an address, and opens the window from the menu. Rendeles then inserts
 * an order with two items, Kijelol reloads the grid and selects it, and Gomb fires a button
 * handler by name. Nyomtatott reads one connection as a print job, Valaszol answers message boxes,
 * and each test stops the listener itself.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

namespace RalnoBex.Tests
{
    /// <summary>
    /// Setup is in Indit rather than a constructor, so each test opens its own login and listener
    /// and must stop the listener when done.
    /// </summary>
    public class RendelesekTesztek
    {
        // A logged-in main window, a receipt and kitchen printer (tipus 2) listening on this machine, and the
        // pending-orders window opened from the main window's menu.
        private Form1 fm;
        private rendelesek ablak;
        private TcpListener nyomtato;

        private void Indit()
        {
            fm = Kornyezet.Belep();
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint for
            // the printer row.
            nyomtato = new TcpListener(IPAddress.Loopback, 0);
            nyomtato.Start();
            Ir("INSERT INTO printer (printerid, printer_etteremid, printernev, tipus, ip, karakterszam) VALUES (1, 1, 'Pult', 2, @p1, 42)",
                "127.0.0.1:" + ((IPEndPoint)nyomtato.LocalEndpoint).Port);
            // Receipts printed on machine 1 go to printer 1, i.e. the listener.
            Ir("INSERT INTO printer_gep_szamla (gep_id, printer_gep_szamla_etteremid, printer_id) VALUES (1, 1, 1)");
            // One copy of a kitchen ticket for items 1 and 2, paired with printer 1 for machine 1
            // below.
            Ir("INSERT INTO printer_sablon (printersablonid, printer_sablon_etteremid, sablonnev, termek_id, peldany) VALUES (1, 1, 'Konyha', '1,2', 1)");
            Ir("INSERT INTO printer_sablon_tarsitas (tarsitasid, printer_sablon_tarsitas_etteremid, gep_id, sablon_id, printer_id) VALUES (1, 1, 1, 1, 1)");
            // The 200 surcharge shows up in the item name as "Extra sajt(200)" and in the second
            // item's paid price.
            Ir("INSERT INTO modositok (modositoid, modositok_etteremid, modosito_nev, felar) VALUES (1, 1, 'Extra sajt', 200)");
            Ir("INSERT INTO hazhoz_ugyfel (ugyfelid, nev, telefonszam, telefonszam2) VALUES (1, 'Kiss Anna', '1234567', '30')");
            // The street is stored in the form printing.ekezetconvert_vissza gives, the form the
            // window reads back and later prints.
            Ir("INSERT INTO hazhoz_cimek (cimekid, ugyfel_id, varos, utca, hazszam) VALUES (1, 1, 'Budapest', @p1, '1')", printing.ekezetconvert_vissza("Fő utca"));
            Kornyezet.Hiv(fm, "rendelesekmenu_Click", fm, EventArgs.Empty);
            // Read after the menu handler, which sets rendelesekform on the main window.
            ablak = fm.rendelesekform;
        }

        // An order as the order window stores it: status NULL (received), a soup and a pizza with a modifier.
        private void Rendeles(long id, object futar, object penznem, object status)
        {
            // @p1 is the id, @p2 the courier, @p3 the payment method and @p4 the status; a null
            // argument leaves that column NULL. The courier fee is 300 and the stored total is
            // 4280.
            Ir("INSERT INTO asztal_rendeles (asztalrendelesid, asztal_rendeles_etteremid, munkanap_id, gep_id, status, kezdoido, mennyiido, hazhozcim_id, " +
                "hazhozfutar_id, hazhoz_futardij, elonyugta_penznem, zaras_osszeg) VALUES (@p1, 1, 1, 1, @p4, NOW(), 0, 1, @p2, 300, @p3, 4280)", id, futar, penznem, status);
            // Row ids are id*10 and id*10+1, e.g. 70 and 71 for order 7. Item 2's paid price 2790
            // is 2590 plus the 200 of modifier 1, so 1490 + 2790 = 4280.
            Ir("INSERT INTO rendeles (rendelesid, rendeles_etteremid, asztal_rendeles_id, termek_id, ter_ki_id, termek_ar, termek_db, fizetett_ar, modosito_osszeg, modositok) VALUES " +
                "(@p1 * 10, 1, @p1, 1, 1, 1490, 1, 1490, 0, NULL), (@p1 * 10 + 1, 1, @p1, 2, 2, 2590, 1, 2790, 200, '1')", id);
        }

        private void Ir(string sql, params object[] ertekek)
        {
            using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                // Parameters are named @p1, @p2 and so on in argument order, and null becomes
                // DBNull.Value so it is written as SQL NULL.
                for (int i = 0; i < ertekek.Length; i++) cmd.Parameters.AddWithValue("@p" + (i + 1), ertekek[i] ?? DBNull.Value);
                cmd.ExecuteNonQuery();
            }
        }

        // Reloads the list and selects the order.
        private DataGridView Kijelol(long id)
        {
            Kornyezet.Hiv(ablak, "rendelesfrissit2");
            DataGridView lista = Kornyezet.Mezo<DataGridView>(ablak, "fuggorendeles");
            foreach (DataGridViewRow sor in lista.Rows)
                if (sor.Cells["asztalrendelesid"].Value.ToString() == id.ToString()) sor.Selected = true;
            return lista;
        }

        private void Gomb(string nev, string kezelo)
        {
            // The handler gets the named button as sender, as a real click would pass it.
            Kornyezet.Hiv(ablak, kezelo, Kornyezet.Mezo<Gomb51>(ablak, nev), EventArgs.Empty);
        }

        // What arrives at the printer as one job, read as single bytes.
        private string Nyomtatott()
        {
            Task<TcpClient> kapcsolat = nyomtato.AcceptTcpClientAsync();
            // Fails after 15 seconds if nothing connects, instead of hanging the run.
            Assert.True(kapcsolat.Wait(15000), "nothing reached the printer");
            using (TcpClient kliens = kapcsolat.Result)
            using (MemoryStream ms = new MemoryStream())
            {
                // Reads until the printer side closes the connection, so one connection is taken
                // as one whole job.
                kliens.GetStream().CopyTo(ms);
                return Encoding.GetEncoding(28591).GetString(ms.ToArray());
            }
        }

        // MessageBox.Show blocks until closed: a timer answers the box the call shows and returns its text.
        private static string Valaszol(DialogResult valasz, Action hivas)
        {
            string szoveg = null;
            Timer t = new Timer { Interval = 200 };
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name != "MessageBoxForm") continue;
                    szoveg = (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                    f.DialogResult = valasz;
                    break;
                }
            };
            t.Start();
            hivas();
            t.Stop();
            return szoveg;
        }

        private object Ertek(string sql)
        {
            return Kornyezet.Ertek(fm, sql);
        }

        [Fact]
        public void A_futar_inditas_elkuldi_szamlat_zar_es_nyugtat_nyomtat_a_tetelekkel_es_vegosszeggel()
        {
            Indit();
            try
            {
                Rendeles(7, 1, 0, null);
                // The receipt's header: a paragraph that ends in a line break.
                Ir("INSERT INTO helyszin (helyszinid, helyszin_etteremid, fejlec) VALUES (1, 1, '<p>Proba Etterem<br></p>')");
                Kijelol(7);
                DataGridView tetelek = Kornyezet.Mezo<DataGridView>(ablak, "rendeleslista");
                // Two item rows; the list name of the second carries its modifier and surcharge.
                Assert.Equal(2, tetelek.Rows.Count);
                Assert.Contains("Extra sajt(200)", tetelek.Rows[1].Cells["termeknev"].Value.ToString());
                // The shown total adds the courier fee: 4280 + 300 = 4580.
                Assert.StartsWith("4580", Kornyezet.Mezo<Label>(ablak, "vegosszeg").Text);

                Gomb("szamla", "szamla_Click");

                // Sending moves the order from status NULL to 1 and stamps the send time.
                Assert.Equal(1, Convert.ToInt32(Ertek("SELECT status FROM asztal_rendeles WHERE asztalrendelesid = 7")));
                Assert.NotNull(Ertek("SELECT elkuldido FROM asztal_rendeles WHERE asztalrendelesid = 7"));
                object szamla = Ertek("SELECT x_rendeles_szamlak_id FROM asztal_rendeles_szamlak WHERE x_asztal_rendeles_id = 7");
                Assert.Equal(szamla, Ertek("SELECT szamlakid FROM rendeles_szamlak WHERE szamlakid = " + szamla));
                // The invoice row exists under the linked id, and exactly one payment row is
                // written for the order.
                Assert.Equal(1L, Convert.ToInt64(Ertek("SELECT COUNT(*) FROM rendeles_kifizetes WHERE asztal_rendeles_id = 7")));
                // The setting rendeles_szamlak1 is left holding the id just used.
                Assert.Equal(fm.beallitas["rendeles_szamlak1"], szamla.ToString());

                string nyugta = Nyomtatott();
                Assert.Contains("Margherita pizza", nyugta);
                Assert.Contains("Extra sajt (200)", nyugta);
                Assert.Contains("4580", nyugta);
                Assert.Contains("F\u008B utca", nyugta); // ő in code table PC852
                Assert.Single(System.Text.RegularExpressions.Regex.Matches(nyugta, "Proba Etterem"));
            }
            finally { nyomtato.Stop(); }
        }

        [Fact]
        public void Futar_es_fizetoeszkoz_nelkul_a_futar_inditas_elutasitva_a_valasztok_beirjak_a_rendelesbe()
        {
            Indit();
            try
            {
                // No courier and no payment method, so both checks below can be reached one after
                // the other.
                Rendeles(8, null, null, null);
                Kijelol(8);
                // The courier check comes first; the order's status stays NULL.
                Assert.Equal("Válasszon futárt!", Valaszol(DialogResult.OK, () => Gomb("szamla", "szamla_Click")));
                Assert.Equal(DBNull.Value, Ertek("SELECT status FROM asztal_rendeles WHERE asztalrendelesid = 8"));

                Kornyezet.Mezo<ComboBox>(ablak, "futar").SelectedIndex = 0;
                // Picking a courier writes it to the order at once, with no separate save.
                Assert.Equal(1L, Convert.ToInt64(Ertek("SELECT hazhozfutar_id FROM asztal_rendeles WHERE asztalrendelesid = 8")));
                // With a courier set, the payment check refuses next, and no invoice link is made.
                Assert.Equal("Válasszon fizetőeszközt!", Valaszol(DialogResult.OK, () => Gomb("szamla", "szamla_Click")));
                Assert.Equal(DBNull.Value, Ertek("SELECT status FROM asztal_rendeles WHERE asztalrendelesid = 8"));
                Assert.Equal(0L, Convert.ToInt64(Ertek("SELECT COUNT(*) FROM asztal_rendeles_szamlak")));

                Kornyezet.Mezo<ComboBox>(ablak, "penznem").SelectedIndex = 1;
                Kornyezet.Mezo<TextBox>(ablak, "futardij").Text = "450";
                // Choosing index 1 stores payment method 1, and the typed fee 450 is stored as
                // hazhoz_futardij.
                Assert.Equal(1L, Convert.ToInt64(Ertek("SELECT elonyugta_penznem FROM asztal_rendeles WHERE asztalrendelesid = 8")));
                Assert.Equal(450.0, Convert.ToDouble(Ertek("SELECT hazhoz_futardij FROM asztal_rendeles WHERE asztalrendelesid = 8")));
            }
            finally { nyomtato.Stop(); }
        }

        [Fact]
        public void A_torles_sztornozza_a_rendelest_es_teteleit_es_sztorno_blokkot_nyomtat()
        {
            Indit();
            try
            {
                Rendeles(9, 1, 0, null);
                Kijelol(9);
                Assert.Equal("Biztosan törölni akarja?", Valaszol(DialogResult.Yes, () => Gomb("torles", "torles_Click")));

                // Deleting sets status 2 and a zero total, and marks both items with storno_id 1
                // and a NULL paid price.
                Assert.Equal(2, Convert.ToInt32(Ertek("SELECT status FROM asztal_rendeles WHERE asztalrendelesid = 9")));
                Assert.Equal(0.0, Convert.ToDouble(Ertek("SELECT zaras_osszeg FROM asztal_rendeles WHERE asztalrendelesid = 9")));
                Assert.Equal(2L, Convert.ToInt64(Ertek("SELECT COUNT(*) FROM rendeles WHERE asztal_rendeles_id = 9 AND storno_id = 1 AND fizetett_ar IS NULL")));
                string blokk = Nyomtatott();
                // A cancellation slip that lists the items reaches the printer.
                Assert.Contains("S T O R N O", blokk);
                Assert.Contains("Margherita pizza", blokk);
            }
            finally { nyomtato.Stop(); }
        }

        [Fact]
        public void A_vissza_nem_irt_fogadas_es_torles_nem_nyomtat_blokkot()
        {
            Indit();
            // The printer is down: a ticket stays in the print queue.
            nyomtato.Stop();
            Rendeles(11, 1, 0, 4);
            Rendeles(12, 1, 0, 4);
            Kijelol(11);
            Kijelol(12);
            // The database refuses the second order's status change in the accepting transaction, whichever comes first.
            Ir("CREATE TABLE fogadott (n INT)");
            // The trigger counts the updates on asztal_rendeles and signals an error on the second
            // one, so one order of the two is updated before the failure.
            Ir("CREATE TRIGGER fogadas_hiba BEFORE UPDATE ON asztal_rendeles FOR EACH ROW BEGIN INSERT INTO fogadott VALUES (1); " +
                "IF (SELECT COUNT(*) FROM fogadott) > 1 THEN SIGNAL SQLSTATE '45000'; END IF; END");
            Gomb("fogadas", "fogadas_Click");
            // Both orders still have status 4 after the failed accept, so the first update did not
            // persist, and no ticket was queued.
            Assert.Equal(2L, Convert.ToInt64(Ertek("SELECT COUNT(*) FROM asztal_rendeles WHERE status = 4")));
            Assert.Empty(fm.nyom.nyomtatassr);

            // The database refuses the cancelling of the orders' items.
            Ir("DROP TRIGGER fogadas_hiba");
            // Every update of item rows now fails, so cancelling cannot mark the items.
            Ir("CREATE TRIGGER torles_hiba BEFORE UPDATE ON rendeles FOR EACH ROW SIGNAL SQLSTATE '45000'");
            Valaszol(DialogResult.Yes, () => Gomb("torles", "torles_Click"));
            // The failed delete leaves both orders at status 4 and queues no cancellation slip.
            Assert.Equal(2L, Convert.ToInt64(Ertek("SELECT COUNT(*) FROM asztal_rendeles WHERE status = 4")));
            Assert.Empty(fm.nyom.nyomtatassr);
        }

        [Fact]
        public void A_zaras_lezarja_az_elkuldott_rendelest_es_az_kikerul_a_listabol()
        {
            Indit();
            try
            {
                Rendeles(10, 1, 0, 1);
                Kijelol(10);
                // An order with status 1 enables the closing button.
                Assert.True(Kornyezet.Mezo<Gomb51>(ablak, "zaras").Enabled);

                Gomb("zaras", "nonFocusButton1_Click");

                // Closing sets status 2, and the reloaded list no longer shows the order, leaving
                // it with no rows.
                Assert.Equal(2, Convert.ToInt32(Ertek("SELECT status FROM asztal_rendeles WHERE asztalrendelesid = 10")));
                Assert.Equal(0, Kijelol(10).Rows.Count);
            }
            finally { nyomtato.Stop(); }
        }
    }
}
