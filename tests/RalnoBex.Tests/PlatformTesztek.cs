/*
 * Drives platform order intake end to end. The constructor logs in and stops the sync timer, so
 * polls happen only when a test calls them. It then adds a kitchen printer and its template
 * pairing, loads the platform keys and starts the python process through Allas. Each test drops a
 * sample order file into that process's folder through Rendeles, which runs the matching sync
 * poll. The test then checks the stored rows, the main window's platform list and the process's
 * log. Megnyit and Ok drive the order window as a user would, Valaszol answers the message boxes
 * they raise, and Dispose kills the process and deletes its folder.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

namespace RalnoBex.Tests
{
    // Platform orders: the platforms' stand-in (stubs/platform) on a free port with its own data folder, the settings
    // pointing the platforms' addresses at it, a logged-in main window with its platform keys (central data: NP-KULCS-1,
    // EH-KULCS-1) and a kitchen printer that is down (its ticket waits in the print queue).
    public class PlatformTesztek : IDisposable
    {
        /// <summary>
        /// Not readonly because Belep replaces it with a fresh login; every helper reads whichever
        /// window is current.
        /// </summary>
        private Form1 fm;
        /// <summary>
        /// Started once per test instance in the constructor and killed in Dispose; Belep reuses it
        /// rather than starting another.
        /// </summary>
        private readonly Process allas;
        private readonly string mappa;

        public PlatformTesztek()
        {
            fm = Kornyezet.Belep();
            // With the timer stopped, nothing polls in the background, so row counts depend only
            // on the Rendeles calls each test makes.
            fm.sync.timer2.Stop();
            // Geocoding goes to the same loopback port as the printer below, so no outside service
            // is contacted while an order is handled.
            fm.beallitas["geocodeurl"] = "http://127.0.0.1:1/maps/api/geocode/xml";
            // The ip column holds host and port together; with this port nothing answers, so print
            // jobs for this printer stay queued in fm.nyom.nyomtatassr.
            Kornyezet.Ertek(fm, "INSERT INTO printer (printerid, printer_etteremid, printernev, tipus, ip, karakterszam) VALUES (1, 1, 'Konyha', 2, '127.0.0.1:1', 42)");
            // Pairs machine 1's template 2 with printer 1, which is how an accepted order's
            // kitchen ticket gets routed to the unreachable printer.
            Kornyezet.Ertek(fm, "INSERT INTO printer_sablon_tarsitas (tarsitasid, printer_sablon_tarsitas_etteremid, gep_id, sablon_id, printer_id) VALUES (1, 1, 1, 2, 1)");
            // Must run after the inserts and before any poll: it loads the per-restaurant platform
            // entries (such as netpincerlist) that the sync walks.
            Kornyezet.Hiv(fm, "platformbetolt");
            allas = Allas(fm, out mappa);
        }

        // Starts the platforms' stand-in on a free port with its own data folder and points the platforms' addresses at it.
        internal static Process Allas(Form1 fm, out string mappa)
        {
            // The port also names the data folder, e.g. port 50123 gives ralnobex-platform-50123
            // under the temp path, so concurrent instances do not share files.
            int port = Kornyezet.SzabadPort();
            mappa = Path.Combine(Path.GetTempPath(), "ralnobex-platform-" + port);
            // All three platform addresses point at one process; the script path tells the
            // platforms apart by the folder layout Rendeles writes.
            foreach (string nev in new[] { "netpincerurl", "ehenhalokurl", "honlapurl" }) fm.beallitas[nev] = "http://127.0.0.1:" + port;
            // The script path and folder are quoted so spaces in them survive; the port goes
            // unquoted as the first argument.
            Process allas = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Kornyezet.Gyoker, "stubs", "platform", "platform.py") + "\" " + port + " \"" + mappa + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the process prints its first line, used as the signal that it is
            // listening, so the first poll does not race its startup.
            allas.StandardOutput.ReadLine();
            return allas;
        }

        public void Dispose()
        {
            // Killed before the folder is removed, so the process no longer writes into it; the
            // recursive delete takes the order files and naplo.txt with it.
            allas.Kill();
            Directory.Delete(mappa, true);
        }

        // Places the sample order (stubs/platform/minta: Kovács Anna, Fő utca 1, 2 Gulyásleves and a pizza, cash) on the
        // platform under the key (listed with the time given), then runs the platform's poll of the sync as its timer does.
        private void Rendeles(string platform, string kulcs, string tx, DateTime? ido = null)
        {
            // Layout is folder/platform/key/rendelesek/tx.xml, e.g.
            // mappa/netpincer/NP-KULCS-1/rendelesek/np-1.xml.
            string hova = Path.Combine(mappa, platform, kulcs, "rendelesek");
            Directory.CreateDirectory(hova);
            // File.Copy throws if the target already exists, so each tx must be new under its key
            // within one test.
            File.Copy(Path.Combine(Kornyezet.Gyoker, "stubs", "platform", "minta", "rendeles.xml"), Path.Combine(hova, tx + ".xml"));
            // The file's last-write time is the order time the listing reports, which lets a test
            // make one order older than another.
            if (ido != null) File.SetLastWriteTime(Path.Combine(hova, tx + ".xml"), ido.Value);
            using (MySqlConnection conn = new MySqlConnection(fm.myConnectionString))
            {
                conn.Open();
                // Any platform name other than netpincer or honlap falls through to the ehenhalok
                // poll.
                if (platform == "netpincer") fm.sync.netpincer(conn);
                else if (platform == "honlap") fm.sync.honlap(conn);
                else fm.sync.ehenhalok(conn);
            }
            // Lets the main window handle what the poll posted before the tests read its list or
            // database counters.
            Application.DoEvents();
        }

        // Logs in again on another central database, the platforms' addresses pointing at the same stand-in.
        private void Belep(string adatbazis, string kozponti = null)
        {
            // Kept so the new login can take over the old window's platform addresses, since its
            // own settings come from the other database.
            Form1 elso = fm;
            // The second argument is handed to Kornyezet.Belep unchanged; the tests pass extra
            // INSERT statements in it.
            fm = Kornyezet.Belep(adatbazis, kozponti);
            fm.sync.timer2.Stop();
            // Copied before platformbetolt, in the same order the constructor uses, so the
            // reloaded platform entries poll the running process.
            foreach (string nev in new[] { "netpincerurl", "ehenhalokurl", "honlapurl" }) fm.beallitas[nev] = elso.beallitas[nev];
            Kornyezet.Hiv(fm, "platformbetolt");
        }

        private string[] Lista()
        {
            Application.DoEvents();
            // Each item is a DataRowView whose megjelenites text starts with the platform label
            // and ends with a space and the transaction id, which Megnyit searches on.
            return Kornyezet.Mezo<ListBox>(fm, "platformlista").Items.Cast<DataRowView>().Select(r => r["megjelenites"].ToString()).ToArray();
        }

        // A double click on the order's row of the main window's list opens it.
        private netpincer Megnyit(string tx)
        {
            ListBox lista = Kornyezet.Mezo<ListBox>(fm, "platformlista");
            // When no row ends with the id, FindIndex gives -1, which clears the selection, so the
            // double click opens nothing and the Last call below throws.
            lista.SelectedIndex = Array.FindIndex(Lista(), s => s.EndsWith(" " + tx));
            Kornyezet.Hiv(fm, "platformlista_DoubleClick", lista, EventArgs.Empty);
            // Earlier order windows may still be open, so the last netpincer child is taken as the
            // one this double click opened.
            return fm.MdiChildren.OfType<netpincer>().Last();
        }

        private void Ok(netpincer np)
        {
            // Index 0 picks the first payment method; without a choice the OK handler refuses, as
            // the test with no payment method shows.
            Kornyezet.Mezo<ComboBox>(np, "penznem").SelectedIndex = 0;
            Kornyezet.Hiv(np, "gomb511_Click", np, EventArgs.Empty);
        }

        private string Naplo()
        {
            string fajl = Path.Combine(mappa, "naplo.txt");
            // A missing log means nothing was confirmed or rejected yet, so tests can assert an
            // empty string instead of handling the absent file.
            return File.Exists(fajl) ? File.ReadAllText(fajl) : "";
        }

        private object Ertek(string sql)
        {
            return Kornyezet.Ertek(fm, sql);
        }

        // MessageBox.Show blocks until closed: a timer answers the box the call shows and returns its text.
        private static string Valaszol(DialogResult valasz, Action hivas)
        {
            string szoveg = null;
            // A WinForms timer ticks on the UI thread, which keeps pumping messages inside the
            // modal loop of MessageBox.Show, so the tick can see the box.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 200 };
            t.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(a => a.GetType().Name == "MessageBoxForm");
                if (f == null) return;
                // The text is read from the private msgbox_text field of the form type named
                // MessageBoxForm; setting DialogResult then closes the modal box and lets the call
                // return.
                szoveg = (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                f.DialogResult = valasz;
            };
            t.Start();
            hivas();
            t.Stop();
            // Null when the call showed no box before it returned.
            return szoveg;
        }

        [Fact]
        public void Az_allasba_tett_rendelest_a_lekerdezes_tarolja_es_a_foablak_listazza()
        {
            Rendeles("netpincer", "NP-KULCS-1", "np-1");
            // One poll stores the order with no platform status yet and syncfel set to 1;
            // CONCAT_WS gives row id and transaction id, e.g. "1 np-1".
            Assert.Equal("1 np-1", Ertek("SELECT CONCAT_WS(' ', hazhoznetpincerid, transactionid) FROM hazhoz_netpincer WHERE netp_status IS NULL AND syncfel = 1"));
            // The restaurant's hazhoz_netpincer counter is raised to 1 for the new order.
            Assert.Equal(1L, Convert.ToInt64(Ertek("SELECT hazhoz_netpincer FROM raktar_ettermek WHERE ettermekid = 1")));
            Assert.StartsWith("NetPincér ", Assert.Single(Lista()));
        }

        [Fact]
        public void Az_egyik_etterem_ures_listaja_utan_a_kovetkezo_etterem_rendelese_is_megjon()
        {
            // Two restaurants with NetPincér keys and a user of all restaurants (-100), who polls both: the first has no order.
            Belep("fruit_1", "INSERT INTO raktar_ettermek (ettermekid, etteremnev, maxgep, netpincerapi) VALUES (2, 'Masik Etterem', 1, 'NP-KULCS-2'); " +
                "INSERT INTO user (userid, user_etteremid, nev, password, kep, jogok, jog_szint_id, valid) SELECT 2, -100, 'Mindenes', password, kep, jogok, jog_szint_id, 1 FROM user WHERE userid = 1");
            // The user with restaurant -100 gets one netpincerlist entry per keyed restaurant, in
            // order, and etteremnev here carries the key.
            Assert.Equal("NP-KULCS-1 NP-KULCS-2", string.Join(" ", fm.netpincerlist.Select(e => e.etteremnev)));
            // Only key 2 gets a folder, so key 1's listing is empty; the poll must go on to the
            // next restaurant instead of stopping there.
            Rendeles("netpincer", "NP-KULCS-2", "np-2");
            // The order is stored under restaurant 2, the one whose key it came from.
            Assert.Equal("2 np-2", Ertek("SELECT CONCAT_WS(' ', hazhoz_netpincer_etteremid, transactionid) FROM hazhoz_netpincer"));
        }

        [Fact]
        public void A_le_nem_toltott_regebbi_rendelest_a_kovetkezo_lekerdezes_ujra_lekeri()
        {
            // The ehenhalok pass runs on the constructor's login; the honlap pass logs in again
            // first because its key lives in the fruit_178 data.
            foreach (string platform in new[] { "ehenhalok", "honlap" })
            {
                // The web shop of the fruit_178 kind (its key: WS-KULCS-1).
                if (platform == "honlap") Belep("fruit_178");
                string kulcs = platform == "honlap" ? "WS-KULCS-1" : "EH-KULCS-1";
                // At the first poll the older order's detail can't be had (a folder stands in its file's place).
                string hiany = Path.Combine(mappa, platform, kulcs, "rendelesek", "1.xml");
                // A directory named 1.xml appears in the listing but cannot be read as a file, so
                // order 1 fails at the first poll while the newer order 2 is stored.
                Directory.CreateDirectory(hiany);
                Directory.SetLastWriteTime(hiany, DateTime.Now.AddMinutes(-2));
                Rendeles(platform, kulcs, "2", DateTime.Now.AddMinutes(-1));
                // The directory must go before the second Rendeles, whose File.Copy would
                // otherwise fail on the existing path.
                Directory.Delete(hiany);
                Rendeles(platform, kulcs, "1", DateTime.Now.AddMinutes(-2));
                // Order 1 is older than the already stored order 2, yet the second poll must still
                // fetch it, giving "1 2".
                Assert.Equal("1 2", Ertek("SELECT GROUP_CONCAT(transactionid ORDER BY transactionid SEPARATOR ' ') FROM hazhoz_" + platform));
            }
        }

        [Fact]
        public void Az_elfogadas_tarolja_a_rendelest_parosit_nyomtat_es_visszaigazol()
        {
            Rendeles("netpincer", "NP-KULCS-1", "np-1");
            netpincer np = Megnyit("np-1");
            // The window splits the sample phone into a prefix ("30") and number and keeps only
            // the street part of the address in utca.
            Assert.Equal("Kovács Anna|30|1234567|Fő utca", string.Join("|", new[] { "ugyfelnev", "telefonszam2", "telefonszam", "utca" }.Select(m => Kornyezet.Mezo<TextBox>(np, m).Text)));
            // The suggestions of the lines by price and name: packagings 1 and 2.
            DataGridView javaslat = Kornyezet.Mezo<DataGridView>(np, "fruittermekek");
            Assert.Equal("1 2", string.Join(" ", javaslat.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["fruitcode"].Value)));

            // Picks the first payment method and presses OK, which stores, prints, confirms and
            // closes the window.
            Ok(np);

            Assert.True(np.IsDisposed);
            // The order is stored open (status NULL) with the sample total and address row 1.
            Assert.Equal("5570 1", Ertek("SELECT CONCAT_WS(' ', zaras_osszeg, hazhozcim_id) FROM asztal_rendeles WHERE asztalrendelesid = 1 AND status IS NULL"));
            // Item rows in rendelesid order as item:quantity: two of item 1 and one of item 2.
            Assert.Equal("1:2,2:1", Ertek("SELECT GROUP_CONCAT(CONCAT(termek_id, ':', termek_db) ORDER BY rendelesid) FROM rendeles WHERE asztal_rendeles_id = 1"));
            // The platform row is marked with status 1 and linked to the stored order 1.
            Assert.Equal("1 1", Ertek("SELECT CONCAT_WS(' ', netp_status, asztal_rendeles_id) FROM hazhoz_netpincer"));
            // The platform's item codes are written onto packagings 1 and 2, which the next order
            // matches on.
            Assert.Equal("P-101 P-102", Ertek("SELECT GROUP_CONCAT(netpincerazon ORDER BY termekkiszerelesid SEPARATOR ' ') FROM termek_kiszereles"));
            // The platform's payment name is paired with method id 0, the one Ok chose.
            Assert.Equal(0L, Convert.ToInt64(Ertek("SELECT fizetoeszkoz_id FROM hazhoz_netpincer_penzparos WHERE netpincerpenz = 'Készpénz'")));
            // The printer is unreachable, so the ticket stays in the queue; its bytes are widened
            // to chars one by one to search the text.
            Assert.Contains("Margherita pizza", new string(fm.nyom.nyomtatassr.Single().parama.Select(b => (char)b).ToArray()));
            // The log line format is platform, action, key and transaction id.
            Assert.Equal("netpincer confirm NP-KULCS-1 np-1\n", Naplo());
            // Once accepted, the order leaves the main window's platform list.
            Assert.Empty(Lista());

            // The next order of the same items finds them by their stored codes, and its payment by the pairing.
            Rendeles("netpincer", "NP-KULCS-1", "np-2");
            np = Megnyit("np-2");
            // A light green row marks a line matched by its stored platform code.
            Assert.Equal(System.Drawing.Color.LightGreen, Kornyezet.Mezo<DataGridView>(np, "fruittermekek").Rows[1].DefaultCellStyle.BackColor);
            Assert.Equal("Készpénz", Kornyezet.Mezo<ComboBox>(np, "penznem").Text);
        }

        [Fact]
        public void A_felar_nelkuli_modosito_kodja_is_parosul()
        {
            // A modifier without a surcharge carries the sample's second code, so it is suggested
            // in place of packaging 2, giving "1 5".
            Ertek("INSERT INTO modositok (modositoid, modositok_etteremid, modosito_nev, netpincerazonm) VALUES (5, 1, 'Extra hagyma', 'P-102')");
            Rendeles("netpincer", "NP-KULCS-1", "np-1");
            DataGridView javaslat = Kornyezet.Mezo<DataGridView>(Megnyit("np-1"), "fruittermekek");
            Assert.Equal("1 5", string.Join(" ", javaslat.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["fruitcode"].Value)));
        }

        [Fact]
        public void Az_EhenHalok_rendeles_elvetese_elutasitast_kuld()
        {
            Rendeles("ehenhalok", "EH-KULCS-1", "eh-1");
            Assert.Equal(1L, Convert.ToInt64(Ertek("SELECT hazhoz_ehenhalok FROM raktar_ettermek WHERE ettermekid = 1")));
            netpincer np = Megnyit("eh-1");
            Assert.Equal("Biztosan törölni akarja?", Valaszol(DialogResult.Yes, () => Kornyezet.Hiv(np, "gomb512_Click", np, EventArgs.Empty)));
            // Rejecting sets ehen_status to 2 and logs a reject line, and the order leaves the
            // list.
            Assert.Equal(2, Convert.ToInt32(Ertek("SELECT ehen_status FROM hazhoz_ehenhalok")));
            Assert.Equal("ehenhalok reject EH-KULCS-1 eh-1\n", Naplo());
            Assert.Empty(Lista());
        }

        [Fact]
        public void Fizetoeszkoz_nelkul_vagy_el_nem_mentett_rendelesnel_az_Ok_semmit_sem_kuld()
        {
            Rendeles("netpincer", "NP-KULCS-1", "np-1");
            netpincer np = Megnyit("np-1");
            // No payment pairing exists yet, so nothing is preselected.
            Assert.Equal(-1, Kornyezet.Mezo<ComboBox>(np, "penznem").SelectedIndex);
            Assert.Equal("Válasszon fizetőeszközt!", Valaszol(DialogResult.OK, () => Kornyezet.Hiv(np, "gomb511_Click", np, EventArgs.Empty)));
            // An order that elkuldes refuses (no name) is not confirmed either.
            Kornyezet.Mezo<TextBox>(np, "ugyfelnev").Text = "";
            Assert.Equal("Nincs ügyfélnév megadva!", Valaszol(DialogResult.OK, () => Ok(np)));

            // Neither refusal stores an order, sets a platform status, confirms or closes the
            // window.
            Assert.False(np.IsDisposed);
            Assert.Equal(0L, Convert.ToInt64(Ertek("SELECT COUNT(*) FROM asztal_rendeles")));
            Assert.Equal(DBNull.Value, Ertek("SELECT netp_status FROM hazhoz_netpincer"));
            Assert.Equal("", Naplo());
        }

        [Fact]
        public void Az_ekezetes_cim_a_kovetkezo_rendelesnel_a_tarolt_cim_marad()
        {
            Rendeles("netpincer", "NP-KULCS-1", "np-1");
            Ok(Megnyit("np-1"));
            Rendeles("netpincer", "NP-KULCS-1", "np-2");
            Ok(Megnyit("np-2"));
            // Both accepted orders point at address row 1, and no second address row is created
            // for the same accented street.
            Assert.Equal(2L, Convert.ToInt64(Ertek("SELECT COUNT(*) FROM asztal_rendeles WHERE hazhozcim_id = 1")));
            Assert.Equal(1L, Convert.ToInt64(Ertek("SELECT COUNT(*) FROM hazhoz_cimek")));
        }
    }
}
