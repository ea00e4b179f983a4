using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RalnoBex.Tests
{
    // The platform pairing windows, opened from the main window's settings menu: the platforms' stand-in serves the
    // sample menus (stubs/platform/minta: Gulyásleves P-101, Margherita pizza P-102, Extra sajt P-103) under the keys of
    // the central data (NP-KULCS-1, EH-KULCS-1).
    public class ParositasTesztek : IDisposable
    {
        private readonly Form1 fm;
        private readonly Process allas;
        private readonly string mappa;

        public ParositasTesztek()
        {
            fm = Kornyezet.Belep();
            // Stopping timer2 keeps its ticks out of the test.
            fm.sync.timer2.Stop();
            // platformbetolt is private and reloads the platform data that the windows list.
            Kornyezet.Hiv(fm, "platformbetolt");
            allas = PlatformTesztek.Allas(fm, out mappa);
            // The first element is the platform folder, the second the restaurant's key and the
            // third the sample file, so each menu lands at mappa/platform/key/file.
            foreach (string[] m in new[] { new[] { "netpincer", "NP-KULCS-1", "menu.xml" }, new[] { "ehenhalok", "EH-KULCS-1", "items.xml" } })
            {
                Directory.CreateDirectory(Path.Combine(mappa, m[0], m[1]));
                File.Copy(Path.Combine(Kornyezet.Gyoker, "stubs", "platform", "minta", m[2]), Path.Combine(mappa, m[0], m[1], m[2]));
            }
        }

        public void Dispose()
        {
            allas.Kill();
            Directory.Delete(mappa, true);
        }

        private object Ertek(string sql)
        {
            return Kornyezet.Ertek(fm, sql);
        }

        private static DataGridView Menu(netpincerparos ablak)
        {
            return Kornyezet.Mezo<DataGridView>(ablak, "netpincertermekek");
        }

        // A click on the row's button (Keresés / Törlés).
        private static void Gomb(netpincerparos ablak, int sor)
        {
            // The event names the netpkereses column and the given row, as a click on that row's
            // button would.
            Kornyezet.Hiv(ablak, "netpincertermekek_CellContentClick", ablak, new DataGridViewCellEventArgs(Menu(ablak).Columns["netpkereses"].Index, sor));
        }

        [Fact]
        public void A_parositas_a_kodot_a_valasztott_kiszerelesre_irja_es_mashonnan_torli()
        {
            // The culture is saved here and restored in the finally block, so later tests keep
            // their own culture.
            CultureInfo kultura = Thread.CurrentThread.CurrentCulture;
            // The menu's prices have a decimal point, which the Hungarian culture does not read.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("hu-HU");
            try
            {
                Kornyezet.Hiv(fm, "netpincerparosmenu_Click", fm, EventArgs.Empty);
                netpincerparos ablak = fm.netpincerparosform;
                // Meanwhile the Gulyásleves' code got onto its packaging and a modifier.
                Ertek("INSERT INTO modositok (modositoid, modositok_etteremid, modosito_nev, felar, netpincerazonm) VALUES (1, 1, 'Extra sajt', 300, 'P-101'); " +
                    "UPDATE termek_kiszereles SET netpincerazon = 'P-101' WHERE termekkiszerelesid = 1");
                // The search dialog is opened from inside Gomb, and Gomb only returns once the
                // dialog closes. So the choice is made from Tick handlers of a WinForms timer,
                // which run in the dialog's message loop every 200 ms. Any exception is stored in
                // hiba and the dialog is closed, so Gomb still returns and the Assert.Null below
                // reports it.
                string hiba = null;
                System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 200 };
                t.Tick += delegate
                {
                    netpincerkereses k = Application.OpenForms.OfType<netpincerkereses>().FirstOrDefault(f => f.Visible);
                    // Until the dialog is visible, the tick does nothing and waits for the next
                    // one.
                    if (k == null) return;
                    t.Stop();
                    try
                    {
                        // The dialog shows the modifier holding the code; the user picks the pizza's packaging.
                        Kornyezet.Mezo<TabControl>(k, "tabControl1").SelectedIndex = 0;
                        DataGridView termekek = Kornyezet.Mezo<DataGridView>(k, "termekek");
                        // Single throws unless exactly one row has the id "2" (stored as a
                        // string).
                        termekek.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["termekkiszerelesid"].Value == "2").Selected = true;
                        Kornyezet.Hiv(k, "netpincerkeresesok_Click", k, EventArgs.Empty);
                    }
                    catch (Exception ex) { hiba = ex.ToString(); k.Close(); }
                };
                t.Start();
                Gomb(ablak, 0);
                t.Stop();

                Assert.Null(hiba);
                // Only packaging 2 holds P-101 now: the code was removed from packaging 1, where
                // the setup had put it.
                Assert.Equal("2", Ertek("SELECT GROUP_CONCAT(termekkiszerelesid) FROM termek_kiszereles WHERE netpincerazon = 'P-101'").ToString());
                // The modifier that held the same code lost it too.
                Assert.Equal(DBNull.Value, Ertek("SELECT netpincerazonm FROM modositok"));
                // The menu row now shows the name of the paired packaging.
                Assert.Equal("Margherita pizza db", Menu(ablak).Rows[0].Cells["termeknev2"].Value);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = kultura;
            }
        }

        [Fact]
        public void A_menuben_a_parositott_tetel_jelolt_es_a_torles_a_kodjat_torli()
        {
            // Packaging 2 (Margherita) is paired with P-102 before the window opens.
            Ertek("UPDATE termek_kiszereles SET ehenhalokazon = 'P-102' WHERE termekkiszerelesid = 2");
            Kornyezet.Hiv(fm, "ehenparosmenu_Click", fm, EventArgs.Empty);
            netpincerparos ablak = fm.ehenparosform;
            DataGridView menu = Menu(ablak);
            // Trim removes the leading space of a row with no category, such as the Extra sajt
            // row. Only the paired item shows Törlés.
            Assert.Equal("Levesek Gulyásleves Keresés|Pizzák Margherita pizza Törlés|Extra sajt Keresés",
                string.Join("|", menu.Rows.Cast<DataGridViewRow>().Select(r => (r.Cells["kategoria"].Value + " " + r.Cells["termeknev"].Value + " " + r.Cells["netpkereses"].Value).Trim())));
            // The paired row is colored LightGreen.
            Assert.Equal(System.Drawing.Color.LightGreen, menu.Rows[1].DefaultCellStyle.BackColor);

            // Clicking Törlés on row 1 removes the pairing. The asserts below show the code
            // cleared and the button reset to Keresés.
            Gomb(ablak, 1);

            Assert.Equal(DBNull.Value, Ertek("SELECT ehenhalokazon FROM termek_kiszereles WHERE termekkiszerelesid = 2"));
            Assert.Equal("Keresés", menu.Rows[1].Cells["netpkereses"].Value);
        }

        [Fact]
        public void A_penznem_parositas_modositasa_mentodik()
        {
            // A payment method id of 0 shows as Készpénz in the grid.
            Ertek("INSERT INTO hazhoz_netpincer_penzparos (nppenzparosid, hazhoz_netpincer_penzparos_etteremid, fizetoeszkoz_id, netpincerpenz) VALUES (1, 1, 0, 'Online')");
            Kornyezet.Hiv(fm, "netpincerpenzparosmenu_Click", fm, EventArgs.Empty);
            netpincerpenzparos ablak = fm.netpincerpenzparosform;
            DataGridView sorok = Kornyezet.Mezo<DataGridView>(ablak, "netpincerpenznemek");
            Assert.Equal("Online Készpénz", sorok.Rows[0].Cells["netpincerpenznem"].Value + " " + sorok.Rows[0].Cells["penznem"].FormattedValue);

            // The user picks the second method (Bankkártya, id 1) in the cell's dropdown and leaves the cell.
            sorok.CurrentCell = sorok.Rows[0].Cells["penznem"];
            // The value is changed through the cell's combo box editor. EndEdit returning true
            // shows the grid accepted it, before futardijok_Click saves.
            sorok.BeginEdit(true);
            ((ComboBox)sorok.EditingControl).SelectedIndex = 1;
            Assert.True(sorok.EndEdit());
            Kornyezet.Hiv(ablak, "futardijok_Click", ablak, EventArgs.Empty);

            Assert.Equal(1L, Convert.ToInt64(Ertek("SELECT fizetoeszkoz_id FROM hazhoz_netpincer_penzparos")));
        }

        [Fact]
        public void Az_EhenHalok_penznem_ablak_az_EhenHalok_kulcsu_ettermeket_listazza()
        {
            // The restaurant keeps its ÉhenHalok key only.
            Ertek("UPDATE raktar_ettermek SET netpincerapi = NULL");
            // After the key change, the platforms are reloaded so the window sees the new keys.
            Kornyezet.Hiv(fm, "platformbetolt");
            Kornyezet.Hiv(fm, "ehenpenzparosmenu_Click", fm, EventArgs.Empty);
            ComboBox ettermek = Kornyezet.Mezo<ComboBox>(fm.ehenpenzparosform, "etteremlista");
            // Only the restaurant with an ÉhenHalok key is listed, shown with that key.
            Assert.Equal("Proba Etterem EH-KULCS-1", string.Join("|", ettermek.Items.Cast<netpincertipus>().Select(e => e.etteremnev + " " + e.apikulcs)));
        }
    }
}
