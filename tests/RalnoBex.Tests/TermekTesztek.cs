/*
 * Drives the order window through reflection the way a user would: it fills the customer boxes,
 * clicks products in the grid, sends the order, and then reads the local database to check what
 * was stored. Modal dialogs would block the test thread, so Modalisan and UzenetetBezar arm a
 * WinForms timer before the blocking call. The timer's tick then runs inside that dialog's message
 * loop. The static fields hibak and uzenetek carry errors and message-box counts out of those
 * ticks; UjRendeles resets both for each test. UjRendelesMentese builds one saved order that the
 * edit and search tests start from.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RalnoBex.Tests
{
    // The order window (termek): a new order, its edit, the required fields, the discount's rank.
    public class TermekTesztek
    {
        // The central stand-in, a logged-in user (rank 1) and a new order window opened from the main window's menu.
        static termek UjRendeles(out Form1 fm, string adatbazis = "fruit_1")
        {
            // Resetting the two static fields here keeps a previous test's message-box count or
            // caught errors out of this test's assertions.
            uzenetek = 0;
            hibak = "";
            fm = Kornyezet.Belep(adatbazis);
            // Saving asks for the address's coordinates: a closed port of this machine, not the code's default server.
            fm.beallitas["geocodeurl"] = "http://127.0.0.1:1/maps/api/geocode/xml";
            Kornyezet.Hiv(fm, "ujrendelesmenu_Click", fm, EventArgs.Empty);
            // The newest order window is taken as the last order window among the MDI children;
            // any earlier ones stay open.
            return fm.MdiChildren.OfType<termek>().Last();
        }

        /// <summary>
        /// Postcode and house number are fixed at 1011 and 1, so callers vary only the fields that
        /// the validation and search tests care about.
        /// </summary>
        static void Mezok(termek t, string nev, string telefon2, string telefon, string varos, string utca)
        {
            Kornyezet.Mezo<TextBox>(t, "ugyfelnev").Text = nev;
            Kornyezet.Mezo<TextBox>(t, "telefonszam2").Text = telefon2;
            Kornyezet.Mezo<TextBox>(t, "telefonszam").Text = telefon;
            Kornyezet.Mezo<TextBox>(t, "iranyszam").Text = "1011";
            Kornyezet.Mezo<TextBox>(t, "varos").Text = varos;
            Kornyezet.Mezo<TextBox>(t, "utca").Text = utca;
            Kornyezet.Mezo<TextBox>(t, "hazszam").Text = "1";
        }

        // A click on the product button in the row and column of the product grid.
        static void Felut(termek t, int sor, int oszlop)
        {
            // DataGridViewCellEventArgs takes the column first and the row second, the reverse of
            // this method's parameters.
            Kornyezet.Hiv(t, "termektabla_CellContentClick", t, new DataGridViewCellEventArgs(oszlop, sor));
        }

        static DataGridView Tetelek(termek t)
        {
            return Kornyezet.Mezo<DataGridView>(t, "rendeleslista");
        }

        // Runs the work on the first open form that fits as soon as the message loop of a modal window turns;
        // what it throws is kept in hibak, since an exception there would only end the modal loop.
        static string hibak;
        static void Modalisan(Func<Form, bool> melyik, Action<Form> munka)
        {
            // A Windows Forms timer ticks on the UI thread and only while a message loop runs,
            // here the nested loop of a modal dialog. Polling every 100 ms allows for the window
            // not yet being visible on the first tick.
            Timer ora = new Timer { Interval = 100 };
            ora.Tick += delegate
            {
                Form ablak = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && melyik(f));
                if (ablak == null) return;
                // The timer stops before the work runs, so work that opens its own modal loop is
                // not re-entered by later ticks.
                ora.Stop();
                try { munka(ablak); } catch (Exception ex) { hibak += ex.ToString(); }
            };
            ora.Start();
        }

        // Closes the next message box and counts it (under Mono a message box is a form of its own).
        static int uzenetek;
        static void UzenetetBezar()
        {
            // Matching on the type name rather than the form type also catches the message-box
            // form under Mono. Each closed box adds one to uzenetek, which tests then compare with
            // the number of rejections they expect.
            Modalisan(f => f.GetType().Name.Contains("MessageBox"), f => { uzenetek++; f.Close(); });
        }

        static long Szam(Form1 fm, string sql)
        {
            // Convert.ToInt64 accepts whatever numeric type the driver returns for a single
            // scalar.
            return Convert.ToInt64(Kornyezet.Ertek(fm, sql));
        }

        // Gulyásleves twice (a second click within a second raises the quantity), a pizza, courier, card, 500 fee.
        internal static void UjRendelesMentese(out Form1 fm, string adatbazis = "fruit_1")
        {
            termek t = UjRendeles(out fm, adatbazis);
            // The printer points at a refused local port, so the kitchen ticket routed through the
            // template-2 link can never print and stays queued where the test can read it.
            Kornyezet.Ertek(fm, "INSERT INTO printer (printerid, printer_etteremid, printernev, tipus, ip, karakterszam) VALUES (1, 1, 'Konyha', 2, '127.0.0.1:1', 42)");
            Kornyezet.Ertek(fm, "INSERT INTO printer_sablon_tarsitas (tarsitasid, printer_sablon_tarsitas_etteremid, gep_id, sablon_id, printer_id) VALUES (1, 1, 1, 2, 1)");
            Mezok(t, "Kovács Anna", "30", "1234567", "Budapest", "Fő utca");
            // Confirms the customer data before products are added.
            Kornyezet.Hiv(t, "ugyfelok_Click", t, EventArgs.Empty);
            Felut(t, 0, 0);
            Felut(t, 0, 0);
            Felut(t, 0, 1);
            // Courier fee 500 is added on top of the item total.
            Kornyezet.Mezo<TextBox>(t, "futardij").Text = "500";
            Kornyezet.Mezo<ComboBox>(t, "futar").SelectedIndex = 0;
            Kornyezet.Mezo<ComboBox>(t, "penznem").SelectedIndex = 1;
            Assert.StartsWith("6070 ", Kornyezet.Mezo<Label>(t, "vegosszeg").Text);
            Kornyezet.Hiv(t, "elkuldes", t, EventArgs.Empty);
            // A successful save closes and disposes the order window; a rejected one leaves it
            // open.
            Assert.True(t.IsDisposed);
        }

        [Fact]
        public void Uj_rendeles_mentese_a_tetelekkel_es_vegosszeggel()
        {
            Form1 fm;
            UjRendelesMentese(out fm);
            // The kitchen profile of the central data goes to a printer (down): the ticket waits in the queue.
            Assert.Contains("Margherita pizza", new string(fm.nyom.nyomtatassr.Single().parama.Select(b => (char)b).ToArray()));
            Assert.Equal(1, Szam(fm, "SELECT asztal_rendeles FROM raktar_ettermek WHERE ettermekid = 1"));
            // 5570 is the item total without the 500 courier fee, which is stored separately in
            // hazhoz_futardij.
            Assert.Equal(5570, Szam(fm, "SELECT zaras_osszeg FROM asztal_rendeles WHERE asztalrendelesid = 1 AND asztal_rendeles_etteremid = 1"));
            Assert.Equal(0, Szam(fm, "SELECT zaras_kedvezmeny FROM asztal_rendeles WHERE asztalrendelesid = 1"));
            Assert.Equal("500|1|1|1", Kornyezet.Ertek(fm, "SELECT CONCAT_WS('|', hazhoz_futardij, hazhozfutar_id, elonyugta_penznem, munkanap_id) FROM asztal_rendeles WHERE asztalrendelesid = 1"));
            Assert.Equal(DBNull.Value, Kornyezet.Ertek(fm, "SELECT status FROM asztal_rendeles WHERE asztalrendelesid = 1"));
            // Each item row is product:quantity:price, so the soup clicked twice is one row of
            // quantity 2, not two rows.
            Assert.Equal("1:2:1490,2:1:2590", Kornyezet.Ertek(fm, "SELECT GROUP_CONCAT(CONCAT_WS(':', termek_id, termek_db, fizetett_ar) ORDER BY rendelesid) FROM rendeles WHERE asztal_rendeles_id = 1"));
            Assert.Equal(2, Szam(fm, "SELECT rendeles FROM raktar_ettermek WHERE ettermekid = 1"));
            // The search columns leiras and utcaleiras hold accent-free copies ('Kovacs Anna', 'Fo
            // utca') of what was typed.
            Assert.Equal(1, Szam(fm, "SELECT COUNT(*) FROM asztal_rendeles JOIN hazhoz_cimek ON hazhozcim_id = cimekid JOIN hazhoz_ugyfel ON ugyfelid = ugyfel_id " +
                "WHERE telefonszam = '1234567' AND telefonszam2 = '30' AND utcaleiras = 'Fo utca' AND leiras = 'Kovacs Anna'"));
        }

        [Fact]
        public void Modositaskor_a_torolt_tetel_stornozva_a_mennyiseg_atirva()
        {
            Form1 fm;
            UjRendelesMentese(out fm);
            // "Módosítás" of the pending-orders window opens the stored order.
            Kornyezet.Hiv(fm, "rendelesekmenu_Click", fm, EventArgs.Empty);
            // Loads the pending list before a row can be selected in it.
            Kornyezet.Hiv(fm.rendelesekform, "rendelesfrissit2");
            Kornyezet.Mezo<DataGridView>(fm.rendelesekform, "fuggorendeles").Rows[0].Selected = true;
            Kornyezet.Hiv(fm.rendelesekform, "modositas_Click", fm, EventArgs.Empty);
            termek t = fm.MdiChildren.OfType<termek>().Last();
            DataGridView tetelek = Tetelek(t);
            Assert.Equal(2, tetelek.Rows.Count);
            Assert.Equal("Kovács Anna", Kornyezet.Mezo<TextBox>(t, "ugyfelnev").Text);
            Assert.Equal(0, Kornyezet.Mezo<ComboBox>(t, "futar").SelectedIndex);

            tetelek.ClearSelection();
            tetelek.Rows[1].Selected = true;
            // Deletes the pizza (row 1), then the soup's quantity is changed to 3 through
            // darabmezo while row 0 is selected.
            Kornyezet.Hiv(t, "torles_Click", t, EventArgs.Empty);
            tetelek.ClearSelection();
            tetelek.Rows[0].Selected = true;
            Kornyezet.Mezo<TextBox>(t, "darabmezo").Text = "3";
            Kornyezet.Hiv(t, "elkuldes", t, EventArgs.Empty);

            Assert.True(t.IsDisposed);
            // The deleted pizza row is kept but marked with storno_id 1, while the soup row now
            // has quantity 3 and no storno mark.
            Assert.Equal("1:3:,2:1:1", Kornyezet.Ertek(fm, "SELECT GROUP_CONCAT(CONCAT_WS(':', termek_id, termek_db, IFNULL(storno_id, '')) ORDER BY rendelesid) FROM rendeles WHERE asztal_rendeles_id = 1"));
            // 4470 = 3 × 1490; the cancelled pizza no longer counts towards the total.
            Assert.Equal(4470, Szam(fm, "SELECT zaras_osszeg FROM asztal_rendeles WHERE asztalrendelesid = 1"));
            // Saving an edited order updates the existing row instead of adding a second order.
            Assert.Equal(1, Szam(fm, "SELECT COUNT(*) FROM asztal_rendeles"));
        }

        [Fact]
        public void Hianyzo_kotelezo_adattal_nem_ment()
        {
            Form1 fm;
            termek t = UjRendeles(out fm);
            Kornyezet.Ertek(fm, "INSERT INTO printer (printerid, printer_etteremid, printernev, tipus, ip, karakterszam) VALUES (1, 1, 'Konyha', 2, '127.0.0.1:1', 42)");
            Kornyezet.Ertek(fm, "INSERT INTO printer_sablon_tarsitas (tarsitasid, printer_sablon_tarsitas_etteremid, gep_id, sablon_id, printer_id) VALUES (1, 1, 1, 2, 1)");
            Mezok(t, "Kovács Anna", "30", "1234567", "Budapest", "Fő utca");
            // Armed before each send, because elkuldes blocks inside the rejection's message box
            // until the timer closes it.
            UzenetetBezar();
            // The first send has every customer field filled but no item yet.
            Kornyezet.Hiv(t, "elkuldes", t, EventArgs.Empty);

            Felut(t, 0, 0);
            // Each required field is emptied on its own and restored afterwards, so exactly one
            // rule is broken per send.
            foreach (string mezo in new[] { "ugyfelnev", "telefonszam2", "utca" })
            {
                TextBox doboz = Kornyezet.Mezo<TextBox>(t, mezo);
                string eredeti = doboz.Text;
                doboz.Text = "";
                UzenetetBezar();
                Kornyezet.Hiv(t, "elkuldes", t, EventArgs.Empty);
                doboz.Text = eredeti;
            }

            Assert.Equal("", hibak);
            // One rejection for the empty order plus one for each of the three emptied fields
            // gives 4.
            Assert.Equal(4, uzenetek);
            Assert.False(t.IsDisposed);
            Assert.Equal(0, Szam(fm, "SELECT COUNT(*) FROM asztal_rendeles"));
            // A rejected send writes no customer row either, not only no order.
            Assert.Equal(0, Szam(fm, "SELECT COUNT(*) FROM hazhoz_ugyfel"));
        }

        [Fact]
        public void Rangon_feluli_kedvezmeny_elutasitva_a_megengedett_araz()
        {
            Form1 fm;
            termek t = UjRendeles(out fm);
            Kornyezet.Hiv(t, "ugyfelok_Click", t, EventArgs.Empty);
            Felut(t, 0, 0);
            Modalisan(f => f is kedvezmenyvalasztas, kv =>
            {
                DataGridView lista = Kornyezet.Mezo<DataGridView>(kv, "kedvezmenylista");
                foreach (string nev in new[] { "Tulajdonosi", "Törzsvendég" })
                {
                    lista.ClearSelection();
                    lista.Rows.Cast<DataGridViewRow>().First(r => r.Cells["kedvezmeny_nev"].Value.ToString() == nev).Selected = true;
                    // Only the owner discount is expected to be refused for the rank-1 user, so
                    // the message-box closer is armed just for that click.
                    if (nev == "Tulajdonosi") UzenetetBezar();
                    Kornyezet.Hiv(kv, "kedvezmenyok_Click", kv, EventArgs.Empty);
                    if (nev == "Tulajdonosi") Assert.Equal(0, t.kedvezmenyid);
                }
            });
            Kornyezet.Hiv(t, "kedvezmeny_Click", t, EventArgs.Empty);

            Assert.Equal("", hibak);
            Assert.Equal(1, uzenetek);
            Assert.Equal(1, t.kedvezmenyid);
            // The accepted discount takes a tenth off: 1490 × 0.9 = 1341.
            Assert.Equal(1341.0, Convert.ToDouble(Tetelek(t).Rows[0].Cells["fizetarmodossal"].Value), 6);
            Felut(t, 0, 1);
            // An item added after the discount is chosen gets it too: 2590 × 0.9 = 2331.
            Assert.Equal(2331.0, Convert.ToDouble(Tetelek(t).Rows[1].Cells["fizetarmodossal"].Value), 6);
        }

        [Fact]
        public void Modosito_a_csoport_minimumaig_elutasitva_utana_felarral_mentve()
        {
            Form1 fm;
            termek t = UjRendeles(out fm);
            // The pizza gets a mandatory group (exactly one of two toppings).
            Kornyezet.Ertek(fm, "INSERT INTO modcsoport (modcsoportid, modcsoport_etteremid, modcsoportnev, mindarab, maxdarab) VALUES (1, 1, 'Feltet', 1, 1); " +
                "INSERT INTO modositok (modositoid, modositok_etteremid, modosito_nev, felar) VALUES (1, 1, 'Extra sajt', 200), (2, 1, 'Sonka', 300); " +
                "INSERT INTO modcsoport_modositok (modcsoportmodid, modcsoport_modositok_etteremid, modcsoport_id, modositok_id) VALUES (1, 1, 1, 1), (2, 1, 1, 2); " +
                "UPDATE termek SET termek_mod_kot = '1' WHERE termekid = 2");
            // Reloads the product grid so the pizza's new binding to the modifier group is seen.
            Kornyezet.Hiv(t, "termekfeltolt");
            Mezok(t, "Kovács Anna", "30", "1234567", "Budapest", "Fő utca");
            Kornyezet.Hiv(t, "ugyfelok_Click", t, EventArgs.Empty);
            Modalisan(f => f is modositovalaszt, mv =>
            {
                UzenetetBezar();
                // Confirming with nothing chosen breaks the group's minimum of 1 and is refused
                // with one message box.
                Kornyezet.Hiv(mv, "kedvezmenyok_Click", mv, EventArgs.Empty);
                // Column 4 of row 0 picks the first modifier, Extra sajt, before the second
                // confirmation succeeds.
                Kornyezet.Hiv(mv, "modositolista_CellContentClick", mv, new DataGridViewCellEventArgs(4, 0));
                Kornyezet.Hiv(mv, "kedvezmenyok_Click", mv, EventArgs.Empty);
            });
            // Clicking the pizza opens the modifier dialog whose work was queued just above.
            Felut(t, 0, 1);

            Assert.Equal("", hibak);
            Assert.Equal(1, uzenetek);
            Assert.Equal("Margherita pizza\n  - Extra sajt (1x200)", Tetelek(t).Rows[0].Cells["termeknevmodossal"].Value);
            Kornyezet.Hiv(t, "elkuldes", t, EventArgs.Empty);
            // The price stored for the pizza row includes the surcharge: 2590 + 200 = 2790.
            Assert.Equal("1\n1|200|2790", Kornyezet.Ertek(fm, "SELECT CONCAT_WS('|', modositok, modosito_osszeg, fizetett_ar) FROM rendeles"));
            Assert.Equal(2790, Szam(fm, "SELECT zaras_osszeg FROM asztal_rendeles"));
        }

        [Fact]
        public void Ugyfel_keresese_nevre_es_kivalasztasa()
        {
            Form1 fm;
            UjRendelesMentese(out fm);
            // A second order window is opened after the first one was saved and closed.
            Kornyezet.Hiv(fm, "ujrendelesmenu_Click", fm, EventArgs.Empty);
            termek t = fm.MdiChildren.OfType<termek>().Last();
            // The lowercase, unaccented query finds the accented stored name through the
            // accent-free search column.
            Kornyezet.Mezo<TextBox>(t, "ugyfelnev").Text = "kovacs";
            // The search is driven by the window's timer, so its tick is called directly instead
            // of waiting for it.
            Kornyezet.Hiv(t, "timer1_Tick", t, EventArgs.Empty);

            DataGridView cimek = Kornyezet.Mezo<DataGridView>(t, "cimek");
            Assert.Equal(1, cimek.Rows.Count);
            Assert.Equal("1/1", Kornyezet.Mezo<Label>(t, "oldalszam").Text);
            cimek.Rows[0].Selected = true;
            // Clicking the found row copies the customer back into the boxes with its accents
            // restored.
            Kornyezet.Hiv(t, "cimek_Click", t, EventArgs.Empty);
            Assert.Equal("Kovács Anna", Kornyezet.Mezo<TextBox>(t, "ugyfelnev").Text);
            Assert.Equal("1234567", Kornyezet.Mezo<TextBox>(t, "telefonszam").Text);
            Assert.Equal("30", Kornyezet.Mezo<TextBox>(t, "telefonszam2").Text);
            Assert.Equal("Fő utca", Kornyezet.Mezo<TextBox>(t, "utca").Text);
        }
    }
}
