/*
 * Main MDI window of a delivery-order program. On load it reads the local SQLite settings and the
 * per-restaurant id counters from MySQL, then starts the sync. It then shows the uservalasztas
 * dialog and closes unless a nonzero userid comes back. After that it loads the open working days
 * and the restaurants' platform keys, and fills the pending platform-order list. Menu items open
 * single-instance child windows through megnyit, most of them behind the hazhoz_beall right.
 * Background threads for the sync, printing and address lookups reach the UI only through uiszal.
 * The beallitas dictionary is shared state: asztrendzaras advances its counters after each
 * committed bill, and hiba advances errorlog1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace RalnoBex
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// MySQL connection string used by every database method below. It stays empty until
        /// beallitasok builds it, so szinkronindit must run first.
        /// </summary>
        public string DBdstring = "";
        public string myConnectionString = "";
        /// <summary>
        /// SQLite connection to settings.sqlite in the program's startup folder, set in the
        /// constructor.
        /// </summary>
        public string DBstring;
        /// <summary>
        /// Holds two kinds of entry. One is the settings rows, keyed by var. The other is id
        /// counters keyed by column name plus restaurant id, e.g. "rendeles_szamlak3" for
        /// restaurant 3. Later writes overwrite a key, so no key appears twice.
        /// </summary>
        public Dictionary<string, string> beallitas = new Dictionary<string, string>();
        public etteremtipus[] etteremlista;
        public List<etteremtipus> netpincerlist;
        public List<etteremtipus> ehenhaloklist;
        public List<etteremtipus> honlaplist;
        /// <summary>
        /// Parsed from the "gepid" setting and written into every errorlog row.
        /// </summary>
        public long gepid;
        public long userid = 0;
        public long aktetteremid;
        public int jogszint;
        public int nyelvek = 0;
        public int szlanyelvek = 0;
        public string alappenznem = "";
        public int alappenzkerek = 0;
        public int mennyiido = 30;
        public double futardijafa = 27;
        public mysqlsync sync;
        public nyomtatassor nyom;
        /// <summary>
        /// Restaurant id to open munkanap id. munkanapbetolt replaces the whole map at once, so
        /// readers never see a half-filled one.
        /// </summary>
        private Dictionary<long, long> munkanapok = new Dictionary<long, long>();
        /// <summary>
        /// Lock for hiba, so two threads cannot take the same errorlog id.
        /// </summary>
        private object hibazar = new object();

        // The counter columns of raktar_ettermek: one id counter a table for each restaurant.
        private static readonly string[] szamlalok = { "rendeles", "asztal_rendeles", "rendeles_szamlak", "asztal_rendeles_szamlak",
            "rendeles_kifizetes", "errorlog", "hazhoz_netpincer", "hazhoz_ehenhalok", "hazhoz_honlap", "hazhoz_stornoblokk", "hazhoz_futartranzakcio" };

        // The settings file's rows when it is created.
        private static readonly string[,] alapbeallitasok = { { "gepid", "1" }, { "ip", "" }, { "port", "3306" }, { "user", "" }, { "pwd", "" }, { "dbname", "" },
            { "dbip", "localhost" }, { "dbport", "3306" }, { "dbuser", "root" }, { "dbpwd", "" }, { "alapetterem", "-100" }, { "alapetteremvalodi", "1" },
            { "futardij", "0" }, { "alapprofil", "-1" }, { "frendelesoszlop", "111111111" }, { "modositas", "0" } };

        public Form1()
        {
            InitializeComponent();
            // The print queue is created before Load, so nyomtatascheck can be called as soon as
            // the sync runs.
            nyom = new nyomtatassor(this);
            // Resolved against the startup folder, not the current directory, so the settings file
            // is found wherever the program is started from.
            DBstring = "Data Source=" + Path.Combine(Application.StartupPath, "settings.sqlite") + ";Version=3;";
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // munkanapbetolt and platformbetolt below read DBdstring and beallitas, which
            // szinkronindit fills, so it runs first.
            szinkronindit();
            uservalasztas uv = new uservalasztas(this);
            uv.ShowDialog();
            // exitt of 1 or no chosen user ends the program by closing the main window from within
            // Load.
            if (uv.exitt == 1 || userid == 0)
            {
                Close();
                return;
            }
            munkanapbetolt();
            platformbetolt();
            // Opened once the main window shows: an MDI child shown before its parent stays hidden under Mono.
            uiszal(delegate { rendelesekmenu_Click(this, EventArgs.Empty); });
        }

        /// <summary>Reads the settings and starts the sync, whose constructor runs the first sync.</summary>
        public void szinkronindit()
        {
            beallitasok();
            // The sync gets the remote server's settings (ip, port, user, pwd, dbname). The local
            // database is reached through DBdstring instead.
            sync = new mysqlsync(beallitas["ip"], beallitas["port"], beallitas["user"], beallitas["pwd"], beallitas["dbname"], this);
        }

        /// <summary>
        /// Reads the settings file (created with its rows when missing) and the id counters of the local
        /// raktar_ettermek into beallitas: key column name + ettermekid, "-1" for NULL.
        /// </summary>
        public void beallitasok()
        {
            // Opening the connection creates settings.sqlite if it does not exist.
            using (SQLiteConnection conn = new SQLiteConnection(DBstring))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand("CREATE TABLE IF NOT EXISTS settings (var TEXT PRIMARY KEY, value TEXT)", conn))
                    cmd.ExecuteNonQuery();
                // INSERT OR IGNORE adds only the keys that are missing and keeps existing values,
                // so an older settings file gains newly added default rows without losing its own.
                for (int i = 0; i < alapbeallitasok.GetLength(0); i++)
                {
                    using (SQLiteCommand cmd = new SQLiteCommand("INSERT OR IGNORE INTO settings (var, value) VALUES (@var, @value)", conn))
                    {
                        cmd.Parameters.AddWithValue("@var", alapbeallitasok[i, 0]);
                        cmd.Parameters.AddWithValue("@value", alapbeallitasok[i, 1]);
                        cmd.ExecuteNonQuery();
                    }
                }
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT var, value FROM settings", conn))
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                        beallitas[reader["var"].ToString()] = reader["value"].ToString();
                }
            }
            // This sits outside the try, so a non-numeric gepid throws to the caller.
            gepid = Convert.ToInt64(beallitas["gepid"]);
            // The database name is fixed to hazhozszallitas. The dbname setting is used only by
            // the sync.
            DBdstring = "Server=" + beallitas["dbip"] + ";Port=" + beallitas["dbport"] + ";uid=" + beallitas["dbuser"] + ";pwd=" + beallitas["dbpwd"] +
                ";database=hazhozszallitas;Allow User Variables=True;Connection Timeout=15;default command timeout=15;convert zero datetime=True";
            try
            {
                // Connects without a database so CREATE DATABASE can run before hazhozszallitas
                // exists; ChangeDatabase then selects it.
                using (MySqlConnection conn = new MySqlConnection(DBdstring.Replace("database=hazhozszallitas;", "")))
                {
                    conn.Open();
                    using (MySqlCommand cmd = new MySqlCommand("CREATE DATABASE IF NOT EXISTS hazhozszallitas DEFAULT CHARACTER SET latin1", conn))
                        cmd.ExecuteNonQuery();
                    conn.ChangeDatabase("hazhozszallitas");
                    using (MySqlCommand cmd = new MySqlCommand("SELECT * FROM raktar_ettermek", conn))
                    using (MySqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            foreach (string szamlalo in szamlalok)
                            {
                                // A counter column missing from the table leaves no key, and any
                                // later lookup of that key throws.
                                if (!HasColumn(reader, szamlalo)) continue;
                                // Example: a row with ettermekid 2 and rendeles 57 gives
                                // beallitas["rendeles2"] = "57". A NULL counter gives "-1", so the
                                // next id taken from it is 0.
                                beallitas[szamlalo + reader["ettermekid"].ToString()] = reader[szamlalo] == DBNull.Value ? "-1" : reader[szamlalo].ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Before the first sync the local raktar_ettermek does not exist yet.
            }
        }

        /// <summary>
        /// Case-sensitive linear search through the reader's column names.
        /// </summary>
        private static bool HasColumn(MySqlDataReader reader, string oszlop)
        {
            for (int i = 0; i < reader.FieldCount; i++)
                if (reader.GetName(i) == oszlop) return true;
            return false;
        }

        /// <summary>Writes the text into the local errorlog the way the sync does. Callable from any thread; never throws.</summary>
        public void hiba(string szoveg)
        {
            // The whole read-increment-write is held under the lock, so concurrent callers get
            // consecutive ids.
            lock (hibazar)
            {
                try
                {
                    // Example: "41" becomes "42" and is stored before the database write. A
                    // missing errorlog1 key or a non-numeric value throws here; the catch below
                    // swallows it and nothing is logged.
                    beallitas["errorlog1"] = (Convert.ToInt64(beallitas["errorlog1"]) + 1).ToString();
                    using (MySqlConnection conn = new MySqlConnection(DBdstring))
                    {
                        conn.Open();
                        // The stored counter of restaurant 1 is updated to the new id, then the
                        // errorlog row is inserted with that same id.
                        using (MySqlCommand cmd = new MySqlCommand("UPDATE raktar_ettermek SET errorlog = @errorlog WHERE ettermekid = '1'", conn))
                        {
                            cmd.Parameters.AddWithValue("@errorlog", beallitas["errorlog1"]);
                            cmd.ExecuteNonQuery();
                        }
                        using (MySqlCommand cmd = new MySqlCommand("INSERT INTO errorlog (errorlog, szoveg, ido, gepid) VALUES (@errorlog, @szoveg, @ido, @gepid)", conn))
                        {
                            cmd.Parameters.AddWithValue("@errorlog", beallitas["errorlog1"]);
                            cmd.Parameters.AddWithValue("@szoveg", szoveg);
                            cmd.Parameters.AddWithValue("@ido", curtime());
                            cmd.Parameters.AddWithValue("@gepid", gepid);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Runs the given SQL text as is on a fresh connection. Failures go to hiba and are not
        /// reported to the caller.
        /// </summary>
        public void dbdiras(string sql)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(DBdstring))
                {
                    conn.Open();
                    using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                        cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                hiba(ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Local time, 24-hour, in the yyyy-MM-dd HH:mm:ss form MySQL accepts for DATETIME.
        /// </summary>
        public string curtime()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>Reloads the open working day (munkanap without an end) of every restaurant.</summary>
        public void munkanapbetolt()
        {
            // Filled into a new map and swapped in only on success, so a failed query keeps the
            // previous working days.
            Dictionary<long, long> uj = new Dictionary<long, long>();
            try
            {
                using (MySqlConnection conn = new MySqlConnection(DBdstring))
                {
                    conn.Open();
                    // If a restaurant has more than one open day, rows come in ascending id, so
                    // the highest munkanapid is written last and wins.
                    using (MySqlCommand cmd = new MySqlCommand("SELECT munkanapid, munkanap_etteremid FROM munkanap WHERE vege IS NULL ORDER BY munkanapid", conn))
                    using (MySqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                            uj[Convert.ToInt64(reader["munkanap_etteremid"])] = Convert.ToInt64(reader["munkanapid"]);
                    }
                }
                munkanapok = uj;
            }
            catch (Exception ex)
            {
                hiba(ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// -1 when the restaurant has no open day, or when the map has not been loaded yet.
        /// </summary>
        public long aktmunkanap(long etteremid)
        {
            long munkanapid;
            return munkanapok.TryGetValue(etteremid, out munkanapid) ? munkanapid : -1;
        }

        /// <summary>Word-wraps the text into lines of at most szelesseg characters.</summary>
        public string[] darabolas(string szoveg, int szelesseg)
        {
            // Worked example: "ab cdefgh ij" at width 4 gives "ab", "cdef", "gh", "ij". The long
            // word flushes "ab", is cut into "cdef", and its rest "gh" starts a new line. Null or
            // empty input gives one empty line. Consecutive spaces produce empty words, which are
            // kept as extra spaces.
            List<string> sorok = new List<string>();
            string sor = "";
            foreach (string szo in (szoveg ?? "").Split(' '))
            {
                string maradek = szo;
                // A word longer than the width is cut into full-width pieces, each on its own
                // line. Any line in progress is closed first so that the order is kept.
                while (maradek.Length > szelesseg)
                {
                    if (sor != "") sorok.Add(sor);
                    sor = "";
                    sorok.Add(maradek.Substring(0, szelesseg));
                    maradek = maradek.Substring(szelesseg);
                }
                if (sor == "") sor = maradek;
                else if (sor.Length + 1 + maradek.Length <= szelesseg) sor += " " + maradek;
                else
                {
                    sorok.Add(sor);
                    sor = maradek;
                }
            }
            // The last line is always added, even when it is empty.
            sorok.Add(sor);
            return sorok.ToArray();
        }

        // Opens a single-instance MDI child window, or brings it forward when it is open.
        private T megnyit<T>(T ablak, Func<T> uj) where T : Form
        {
            // ablak is the caller's stored field. A non-null reference is activated and never
            // recreated, so a new window opens only after that field is null again.
            if (ablak == null)
            {
                ablak = uj();
                // MdiParent is set before Show so the window opens inside the main window.
                ablak.MdiParent = this;
                ablak.Show();
            }
            else ablak.Activate();
            return ablak;
        }

        // The settings windows need the right hazhoz_beall.
        private bool beallitasjog()
        {
            if (jogos.hazhoz_beall == 1) return true;
            // The message text comes from Program.szavak in the current language index nyelvek.
            MessageBox.Show(Program.szavak[nyelvek]["nincsjoga"]);
            return false;
        }

        // The sync calls these from its own threads: the work goes to the UI thread.
        private void uiszal(Action munka)
        {
            // BeginInvoke queues the work and returns at once, so the calling thread never waits
            // for the UI. Before the handle exists, or after disposal, the work is dropped.
            if (IsHandleCreated && !IsDisposed) BeginInvoke(munka);
        }

        public void nyomtatascheck()
        {
            // A background pass starts only when nyom.status is 0. IsBackground lets the process
            // exit while that pass is still running.
            if (nyom.status == 0) new Thread(nyom.nyomtatascheck) { IsBackground = true }.Start();
        }

        public void idofrissit(string ms)
        {
            // ms is the time text passed in by the caller; the label shows it with " ms" added.
            uiszal(delegate { szinkronido.Text = ms + " ms"; });
        }

        /// <summary>
        /// The null check runs on the UI thread when the queued work executes, so an orders window
        /// closed in the meantime is skipped.
        /// </summary>
        public void frendelesfrissit() { uiszal(delegate { if (rendelesekform != null) rendelesekform.rendelesfrissit(); }); }

        public void futarfrissit() { uiszal(delegate { if (rendelesekform != null) rendelesekform.futarfrissit(); }); }

        // A closed order synced: it leaves the pending list.
        public void zartrendelesfrissit() { uiszal(delegate { if (rendelesekform != null) rendelesekform.rendelesfrissit(); }); }

        // No window in this code shows the couriers' cash count.
        public void rovancsfrissit() { }

        // The sync and the platform order window (netpincer) call these: one list shows the pending orders of all three platforms.
        public void netpincerfeltolt() { uiszal(platformfrissit); }

        /// <summary>
        /// Every platform's notice runs the same refresh, which re-queries all three tables.
        /// </summary>
        public void ehenfeltolt() { uiszal(platformfrissit); }

        public void honlapfeltolt() { uiszal(platformfrissit); }

        /// <summary>
        /// At login: the restaurants whose platform key (raktar_ettermek netpincerapi, ehenhalokapi, honlapapi) is set,
        /// the key in etteremnev, only the chosen one unless alapetterem is -100; the sync polls their orders.
        /// </summary>
        public void platformbetolt()
        {
            // Errors are not caught in platformkulcsok, so a failed query here throws into
            // Form1_Load.
            netpincerlist = platformkulcsok("netpincerapi");
            ehenhaloklist = platformkulcsok("ehenhalokapi");
            honlaplist = platformkulcsok("honlapapi");
            // A pairing window with no restaurant of the login's to show closes in its Load, which ends the program under
            // Mono: the entries of such a platform stay hidden.
            netpincerparosmenu.Visible = netpincerpenzparosmenu.Visible = netpincerlist.Count > 0;
            ehenparosmenu.Visible = ehenpenzparosmenu.Visible = ehenhaloklist.Count > 0;
            honlapparosmenu.Visible = honlaplist.Count > 0;
            // Fills the pending list once at login; later refreshes come through the three feltolt
            // methods.
            platformfrissit();
        }

        private List<etteremtipus> platformkulcsok(string oszlop)
        {
            List<etteremtipus> lista = new List<etteremtipus>();
            using (MySqlConnection conn = new MySqlConnection(DBdstring))
            {
                conn.Open();
                // oszlop is concatenated into the SQL as a column name, and the callers pass only
                // the three fixed names. An alapetterem of '-100' matches every restaurant. IFNULL
                // drops both NULL and empty keys.
                using (MySqlCommand cmd = new MySqlCommand("SELECT ettermekid, " + oszlop + " FROM raktar_ettermek WHERE (@alapetterem = '-100' OR ettermekid = @alapetterem) AND IFNULL(" + oszlop + ", '') != ''", conn))
                {
                    cmd.Parameters.AddWithValue("@alapetterem", beallitas["alapetterem"]);
                    using (MySqlDataReader reader = cmd.ExecuteReader())
                        while (reader.Read())
                            lista.Add(new etteremtipus { ettermekid = Convert.ToInt64(reader["ettermekid"]), etteremnev = reader[oszlop].ToString() });
                }
            }
            return lista;
        }

        // The pending (status NULL) platform orders, hptipus 1 NetPincér, 2 ÉhenHalok, 3 web shop.
        private void platformfrissit()
        {
            // If the query fails, the list is bound to this empty table, so it is cleared rather
            // than keeping old rows.
            DataTable tabla = new DataTable();
            try
            {
                // UNION ALL takes its column names from the first SELECT, so the other two only
                // need the same column order. The final ORDER BY date sorts the combined rows of
                // all three platforms.
                using (MySqlDataAdapter da = new MySqlDataAdapter("SELECT 1 AS hptipus, hazhoznetpincerid AS id, hazhoz_netpincer_etteremid AS etteremid, date, CONCAT('NetPincér ', date, ' ', transactionid) AS megjelenites FROM hazhoz_netpincer WHERE netp_status IS NULL " +
                    "UNION ALL SELECT 2, hazhozehenid, hazhoz_ehenhalok_etteremid, date, CONCAT('ÉhenHalok ', date, ' ', transactionid) FROM hazhoz_ehenhalok WHERE ehen_status IS NULL " +
                    "UNION ALL SELECT 3, hazhozhonlapid, hazhoz_honlap_etteremid, date, CONCAT('Honlap ', date, ' ', transactionid) FROM hazhoz_honlap WHERE honlap_status IS NULL ORDER BY date", DBdstring))
                    da.Fill(tabla);
            }
            catch (Exception ex)
            {
                hiba(ex.Message + " " + ex.StackTrace);
            }
            // DisplayMember is set before DataSource so the list shows the megjelenites text from
            // the first binding.
            platformlista.DisplayMember = "megjelenites";
            platformlista.DataSource = tabla;
        }

        // A double click opens the order in the platform order window; an order already open comes forward.
        private void platformlista_DoubleClick(object sender, EventArgs e)
        {
            // Items are DataRowView because the list is bound to a DataTable. The value is null
            // when nothing is selected.
            DataRowView sor = platformlista.SelectedItem as DataRowView;
            if (sor == null) return;
            long id = Convert.ToInt64(sor["id"]);
            int hptipus = Convert.ToInt32(sor["hptipus"]);
            foreach (Form ablak in MdiChildren)
            {
                netpincer nyitott = ablak as netpincer;
                // The match uses both id and hptipus, because ids from the three platform tables
                // can be equal.
                if (nyitott != null && nyitott.hazhoznetpincerid == id && nyitott.hptipus == hptipus)
                {
                    nyitott.Activate();
                    return;
                }
            }
            // One window class serves all three platforms, and hptipus tells it which table the id
            // belongs to.
            netpincer np = new netpincer(id, Convert.ToInt64(sor["etteremid"]), hptipus);
            np.MdiParent = this;
            np.Show();
        }

        /// <summary>
        /// The setting nev (netpincerurl, ehenhalokurl, honlapurl: scheme, host and port, e.g. http://127.0.0.1:8932) points a
        /// platform's address at another server (stubs/platform), path and query kept; without it the code's own address is used.
        /// </summary>
        public string platformcim(string nev, string cim)
        {
            string szerver;
            // Without the setting, the address passed in is returned unchanged.
            if (!beallitas.TryGetValue(nev, out szerver)) return cim;
            // cim must be an absolute URI, or new Uri throws. The setting is joined to a path that
            // begins with a slash, so a trailing slash in the setting gives a double slash.
            return szerver + new Uri(cim.Trim()).PathAndQuery;
        }

        public rendelesek rendelesekform;

        private void rendelesekmenu_Click(object sender, EventArgs e)
        {
            // The stored reference is what frendelesfrissit and futarfrissit use to reach the
            // orders window.
            rendelesekform = megnyit(rendelesekform, () => new rendelesek());
        }

        /// <summary>
        /// Closes the order's bill: a bill (rendeles_szamlak), its link to the order
        /// (asztal_rendeles_szamlak, whose x_rendeles_szamlak_id the receipt prints) and its payment
        /// (rendeles_kifizetes), with the next ids of the restaurant's counters. An order that has
        /// its bill already keeps it.
        /// </summary>
        public void asztrendzaras(long asztalrendelesid, long etteremid)
        {
            using (MySqlConnection conn = new MySqlConnection(DBdstring))
            {
                conn.Open();
                // A bill link that already exists for this order ends the method before any
                // counter is taken, so calling it twice creates one bill.
                using (MySqlCommand cmd = new MySqlCommand("SELECT COUNT(*) FROM asztal_rendeles_szamlak WHERE asztal_rendeles_szamlak_etteremid = @etteremid AND x_asztal_rendeles_id = @asztalrendelesid", conn))
                {
                    cmd.Parameters.AddWithValue("@etteremid", etteremid);
                    cmd.Parameters.AddWithValue("@asztalrendelesid", asztalrendelesid);
                    if (Convert.ToInt64(cmd.ExecuteScalar()) > 0) return;
                }
                // Example: counters 10, 20 and 5 give ids 11, 21 and 6. A restaurant whose counter
                // keys were never loaded throws KeyNotFoundException here.
                long szamlakid = Convert.ToInt64(beallitas["rendeles_szamlak" + etteremid]) + 1;
                long asztrend_szamlak = Convert.ToInt64(beallitas["asztal_rendeles_szamlak" + etteremid]) + 1;
                long rendkifid = Convert.ToInt64(beallitas["rendeles_kifizetes" + etteremid]) + 1;
                string[] sqlek = {
                    "INSERT INTO rendeles_szamlak (szamlakid, rendeles_szamlak_etteremid) VALUES (@szamlakid, @etteremid)",
                    "INSERT INTO asztal_rendeles_szamlak (asztrend_szamlak, asztal_rendeles_szamlak_etteremid, x_asztal_rendeles_id, x_rendeles_szamlak_id) VALUES (@asztrend_szamlak, @etteremid, @asztalrendelesid, @szamlakid)",
                    "INSERT INTO rendeles_kifizetes (rendkifid, rendeles_kifizetes_etteremid, asztal_rendeles_id) VALUES (@rendkifid, @etteremid, @asztalrendelesid)",
                    "UPDATE raktar_ettermek SET rendeles_szamlak = @szamlakid, asztal_rendeles_szamlak = @asztrend_szamlak, rendeles_kifizetes = @rendkifid WHERE ettermekid = @etteremid" };
                // All four statements share one transaction. If any statement throws, the using
                // disposes it uncommitted, nothing is stored, and the exception reaches the
                // caller.
                using (MySqlTransaction tran = conn.BeginTransaction())
                {
                    foreach (string sql in sqlek)
                    {
                        using (MySqlCommand cmd = new MySqlCommand(sql, conn, tran))
                        {
                            cmd.Parameters.AddWithValue("@szamlakid", szamlakid);
                            cmd.Parameters.AddWithValue("@asztrend_szamlak", asztrend_szamlak);
                            cmd.Parameters.AddWithValue("@rendkifid", rendkifid);
                            cmd.Parameters.AddWithValue("@etteremid", etteremid);
                            cmd.Parameters.AddWithValue("@asztalrendelesid", asztalrendelesid);
                            cmd.ExecuteNonQuery();
                        }
                    }
                    tran.Commit();
                }
                // The in-memory counters advance only after the commit, so they stay equal to the
                // stored raktar_ettermek values.
                beallitas["rendeles_szamlak" + etteremid] = szamlakid.ToString();
                beallitas["asztal_rendeles_szamlak" + etteremid] = asztrend_szamlak.ToString();
                beallitas["rendeles_kifizetes" + etteremid] = rendkifid.ToString();
            }
        }

        public ugyfel ugyfelform;
        public szalitasiprofil szallitasprofilform;

        private void ugyfelmenu_Click(object sender, EventArgs e)
        {
            // The customer window is single-instance, with no right check.
            ugyfelform = megnyit(ugyfelform, () => new ugyfel());
        }

        private void szallitasprofilmenu_Click(object sender, EventArgs e)
        {
            // Only users with the hazhoz_beall right can open the shipping profiles.
            if (beallitasjog()) szallitasprofilform = megnyit(szallitasprofilform, () => new szalitasiprofil());
        }

        // A customer edit shows in the pending-orders list, which lists the customers' names, phones and addresses.
        public void ugyfelfrissit()
        {
            // Re-queries the orders window, if one is open, through the UI thread.
            frendelesfrissit();
        }

        // Looks the address up in the background; koordinata writes kord1, kord2 of the hazhoz_cimek row.
        public void koordinataletolt(string cim, long cimekid)
        {
            // Each lookup runs on its own background thread, so the caller does not wait for the
            // result.
            new Thread(new koordinata(cim, cimekid, this).letolt2) { IsBackground = true }.Start();
        }

        public void koordinataletolt(string varos, string iranyszam, string utcahazszam, long cimekid)
        {
            // The parts are joined as postcode, city, then street and house number, with single
            // spaces between them.
            koordinataletolt(iranyszam + " " + varos + " " + utcahazszam, cimekid);
        }

        // "Új rendelés": a new order window (termek) for the user's restaurant; several can be open at once.
        private void ujrendelesmenu_Click(object sender, EventArgs e)
        {
            // The window is not stored in a field, so the refresh methods above do not reach it.
            termek ujrendeles = new termek(this, -1, aktetteremid);
            ujrendeles.MdiParent = this;
            ujrendeles.Show();
        }

        public printerform nyomform;
        public szamlanyomtatas szamlanyomform;
        public profiltarsitas profiltarsitasform;

        private void nyomtatokmenu_Click(object sender, EventArgs e)
        {
            // Printer settings window, single-instance, behind the settings right.
            if (beallitasjog()) nyomform = megnyit(nyomform, () => new printerform());
        }

        private void szamlanyomtatasmenu_Click(object sender, EventArgs e)
        {
            // Bill printing settings window, single-instance, behind the settings right.
            if (beallitasjog()) szamlanyomform = megnyit(szamlanyomform, () => new szamlanyomtatas());
        }

        private void profiltarsitasmenu_Click(object sender, EventArgs e)
        {
            // Profile linking window, single-instance, behind the settings right.
            if (beallitasjog()) profiltarsitasform = megnyit(profiltarsitasform, () => new profiltarsitas());
        }

        // The platform pairing windows: products (1 NetPincér, 2 ÉhenHalok, 3 web shop) and payment methods (1, 2).
        public netpincerparos netpincerparosform, ehenparosform, honlapparosform;
        /// <summary>
        /// Each platform has its own field, so the same window class can be open once per platform.
        /// </summary>
        public netpincerpenzparos netpincerpenzparosform, ehenpenzparosform;

        private void netpincerparosmenu_Click(object sender, EventArgs e)
        {
            // The argument 1 selects the platform, as listed in the comment above the fields.
            if (beallitasjog()) netpincerparosform = megnyit(netpincerparosform, () => new netpincerparos(1));
        }

        private void ehenparosmenu_Click(object sender, EventArgs e)
        {
            // The same pairing window class with argument 2, held in its own field.
            if (beallitasjog()) ehenparosform = megnyit(ehenparosform, () => new netpincerparos(2));
        }

        private void honlapparosmenu_Click(object sender, EventArgs e)
        {
            // The same pairing window class with argument 3, held in its own field.
            if (beallitasjog()) honlapparosform = megnyit(honlapparosform, () => new netpincerparos(3));
        }

        private void netpincerpenzparosmenu_Click(object sender, EventArgs e)
        {
            // Payment-method pairing for platform 1.
            if (beallitasjog()) netpincerpenzparosform = megnyit(netpincerpenzparosform, () => new netpincerpenzparos(1));
        }

        private void ehenpenzparosmenu_Click(object sender, EventArgs e)
        {
            // Payment-method pairing for platform 2. There is no such menu item for the web shop.
            if (beallitasjog()) ehenpenzparosform = megnyit(ehenpenzparosform, () => new netpincerpenzparos(2));
        }
    }
}
