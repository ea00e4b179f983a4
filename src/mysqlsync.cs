/*
 * Copies rows and missing columns from a server MySQL database into a local one and tracks whether
 * the server can be reached. The server connection string is built into fm.myConnectionString; the
 * local one is fm.DBdstring. The constructor fills the table lists with tablaksync, starts a
 * 10-second timer and, when all connection values are present, runs dbconnect2. Each later tick
 * either starts szinkron on a new thread or repeats dbconnect2. dbconnect2 probes the server with
 * dbconnect1, which sets status, then copies raktar_ettermek rows with etteremszinkron or, when
 * offline, loads them from the local copy with etteremfeltolt. tablestruct compares per-table
 * column counts between the two databases and lets tablestrucsync add missing columns locally;
 * status, statuserr and the cached field arrays are shared by the timer threads and these methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;
using System.Windows;
using System.Net;

namespace RalnoBex
{
    public partial class mysqlsync
    {

        /// <summary>
        /// Filled by tablaksync with 38 rows of name, key column and flag; tablestruct reads column
        /// 0 of every row to build its IN list, so each row must be set.
        /// </summary>
        public string[,] tablak;
        /// <summary>
        /// One slot per tablak row, matched by index; tablaksync and tablestrucsync both replace it
        /// with a new array of empty slots.
        /// </summary>
        public string[] tablakmezok;
        /// <summary>
        /// Same indexing as tablakmezok, one list per tablak row; replaced together with it.
        /// </summary>
        public List<string>[] tablakmezoklist;
        /// <summary>
        /// Ten rows of table name and key column, with no flag column, unlike tablak.
        /// </summary>
        public string[,] rendelestablak;
        /// <summary>
        /// One slot per rendelestablak row, matched by index, and replaced in the same places as
        /// tablakmezok.
        /// </summary>
        public string[] rendelestablamezok;
        public List<string>[] rendelestablamezoklist;
        /// <summary>
        /// Connection values are kept so that dbconnect1 can rebuild the connection string on every
        /// timer tick.
        /// </summary>
        private string ip;
        /// <summary>
        /// Never empty after the constructor, which replaces "" with 3306.
        /// </summary>
        private string port;
        private string user;
        private string pwd;
        private string dbname;
        /// <summary>
        /// Becomes 1 only after dbconnect1 has opened a server connection. A failed probe sets it
        /// back to 0, and so do the catch blocks of etteremszinkron, tablestruct and
        /// tablestrucsync. It is read and written from timer threads.
        /// </summary>
        public int status;
        /// <summary>
        /// Supplies both connection strings and the etteremlista array this class fills, and
        /// receives error text through hiba.
        /// </summary>
        private Form1 fm;
        /// <summary>
        /// Holds the message and stack trace of the last caught exception; each failure overwrites
        /// it rather than appending.
        /// </summary>
        public string statuserr;
        /// <summary>
        /// Fires every 10 seconds; myTimer_Elapsed stops it for the length of each tick's work.
        /// </summary>
        public System.Timers.Timer timer1;
        /// <summary>
        /// Fires every 30 seconds; netpincerszarok stops it at the start of each run and starts it
        /// again in its finally.
        /// </summary>
        public System.Timers.Timer timer2;
        public int netpincerstatus = 0;
        public int ehenhalokstatus = 0;
        public int honlapstatus = 0;
        public int trandarab = 0;
        /// <summary>
        /// Set to 1 after helyitablacheck has returned in a connected dbconnect2; nothing in this
        /// class resets it.
        /// </summary>
        public int volthelyitablacheck = 0;
        public int raktaradatbazis = 0; // 0 - ha pincér 1 - ha raktár
        

        /// <summary>
        /// A dbname such as "fruit_12" sets raktaradatbazis to 1. If the part after "fruit_"
        /// is not a number, Convert throws, the empty catch swallows it, and the flag stays 0.
        /// </summary>
        public mysqlsync(string ip, string port, string user, string pwd, string dbname, Form1 fm)
        {

            // These ServicePointManager settings are process-wide, so they apply to every HTTP
            // request made through it in the program, not only to this object.
            ServicePointManager.Expect100Continue = true;
             ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            try
            {
                // The length guard keeps Substring(0, 6) from throwing on short names and also
                // excludes the bare "fruit_", which has no number after it.
                if (dbname.Length > 6)
                {
                    if (dbname.Substring(0, 6) == "fruit_")
                    {
                        // vege is only parsed so that a non-numeric suffix throws before the flag
                        // is set.
                        int vege = Convert.ToInt32(dbname.Substring(6, dbname.Length - 6));
                        raktaradatbazis = 1;
                    }
                }
            }
            catch { }
            // status stays 0 until a probe succeeds, so the timer path treats the object as
            // disconnected from the start.
            status = 0;

            this.ip = ip;
            // An empty port falls back to 3306, the default MySQL port.
            if (port == "")
                port = "3306";
            this.port = port;
            this.user = user;
            this.pwd = pwd;
            this.dbname = dbname;

            this.fm = fm;
            statuserr = "";
            // Runs before the timers and the first connect, so tablak and rendelestablak exist
            // before any code that reads them can run.
            tablaksync();

            //elindítjuk a timert ami 10 másodpercenként ellenőrzi a db kapcsolatot és, ha megvan akkor frissít
            timer1 = new System.Timers.Timer(10000);
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so myTimer_Elapsed runs
            // alongside the constructor and the UI thread.
            timer1.Elapsed += new System.Timers.ElapsedEventHandler(myTimer_Elapsed);
            // Started before the first connect attempt, so retries continue even when the
            // constructor skips or fails the connect.
            timer1.Start();

            //timer ami 30 másodpercenként ellenőrzi a db kapcsolatot és, ha megvan akkor lépteti az api kapcsokat
            timer2 = new System.Timers.Timer(30000);
            // Only wired here; netpincerszarok starts it again in its finally after each run.
            timer2.Elapsed += new System.Timers.ElapsedEventHandler(myTimer2_Elapsed);

            



            // With any of the four values empty, no connect is tried now. status stays 0 and the
            // 10-second timer keeps probing with the same values.
            if (ip != "" && user != "" && pwd != "" && dbname != "")
            {
                //létrehozzuk a kapcsolatot
                try
                {
                    // Runs on the constructing thread. When the server answers, the constructor
                    // returns only after etteremszinkron, helyitablacheck and the first szinkron
                    // have finished.
                    dbconnect2();

                }
                catch (Exception e)
                {
                    // Reached only by exceptions that the methods called from dbconnect2 do not
                    // catch themselves; status is forced back to 0.
                    status = 0;
                    fm.hiba(e.Message + e.StackTrace.ToString());
                    statuserr = "Hiányzó adatok!" + e.Message + e.StackTrace.ToString();
                }

            }
        }

        ~mysqlsync()
        {
        }

        /// <summary>
        /// A server column's default (SHOW COLUMNS) as a column definition's DEFAULT clause: none for NULL,
        /// CURRENT_TIMESTAMP as the keyword, any other value quoted, so 0 gives DEFAULT '0'.
        /// </summary>
        private static string defaultresz(object ertek)
        {
            // Checked before ToString, because a DBNull would otherwise turn into DEFAULT ''
            // instead of no default clause.
            if (DBNull.Value.Equals(ertek)) return "";
            string s = ertek.ToString();
            // The case-insensitive prefix match also covers forms such as CURRENT_TIMESTAMP(3),
            // which must stay unquoted to remain the keyword rather than become a literal string.
            return s.StartsWith("CURRENT_TIMESTAMP", StringComparison.OrdinalIgnoreCase) ? " DEFAULT " + s : " DEFAULT '" + s + "'";
        }

        private void myTimer2_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {

            // Each tick creates a new thread, so the timer thread returns at once and the three
            // calls in netpincerszarok run off it.
            System.Threading.Thread netpincer = new System.Threading.Thread(netpincerszarok);
            netpincer.Start();
        

        }

        public void netpincerszarok()
        {
            try
            {
                // Stopping here and restarting in finally makes the 30-second wait count from the
                // end of each run instead of from its start.
                timer2.Stop();
                // One server connection, opened from the string dbconnect1 last stored, is shared
                // by all three calls of this run.
                using (MySqlConnection myDB = new MySqlConnection(fm.myConnectionString))
                {
                    myDB.Open();
                    // status is checked again before each call, so once it drops to 0 the later
                    // calls in this run are skipped.
                    if (status == 1)
                        netpincer(myDB);
                    if (status == 1)
                        ehenhalok(myDB);
                    if (status == 1)
                        honlap(myDB);
                }

            }
            catch (Exception e)
            {
                // A failure here is only reported; status is left as it is, and the timer restarts
                // in finally.
                fm.hiba(e.Message + e.StackTrace);
            }
            finally
            {
                timer2.Start();
            }




        }

        /// <summary>
        /// Runs every 10 seconds. If the server answers and status is already 1, a sync starts on a
        /// new thread. Otherwise dbconnect2 runs on the timer thread, which recomputes status and
        /// may redo the whole start-up sequence. The timer stops while a tick's work runs, so a slow
        /// connect cannot overlap the next tick: szinkron's finally starts it again on the sync
        /// thread, this method's finally on the other paths.
        /// </summary>
        private void myTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Stopped first so that a slow probe or a slow dbconnect2 on this thread cannot
            // overlap the next tick.
            timer1.Stop();
            bool szalindult = false;
            try
            {
                // dbconnect1 also rewrites fm.myConnectionString, so the sync thread started below
                // opens connections from this probe's values.
                int sz = dbconnect1();
                // Example: the server comes back after an outage. sz is 1 but status is still 0,
                // so dbconnect2 redoes the whole start-up, including etteremszinkron and
                // helyitablacheck.
                if (sz == 1 && status == 1)
                {
                    System.Threading.Thread syncthread = new System.Threading.Thread(szinkron);
                    syncthread.Start();
                    // From here the sync thread owns restarting timer1, so the finally below must
                    // not start it a second time.
                    szalindult = true;
                }
                else 
                    dbconnect2();
            }
            finally
            {
                // Runs even when dbconnect2 throws, so a failing tick still schedules the next one
                // before the exception leaves the handler.
                if (!szalindult)
                    timer1.Start();
            }

        }


        /// <summary>
        /// Each tablak row holds the table name, its key column and a "1"/"0" flag. Every row up to
        /// the array length must be filled, because later loops read all rows. Row 24 is set out of
        /// order but still fills its slot. Rows 35–37 are read by the order window in both kinds.
        /// </summary>
        private void tablaksync()
        {
            // sync lista
            tablak = new string[38, 3]; //a kiszolgáló mysql szerver táblái


            // Sized from tablak, so tablakmezok[i] and tablakmezoklist[i] belong to row i of
            // tablak.
            tablakmezok = new string[tablak.GetLength(0)]; // a kiszolgáló mysql szerver táblák mezői
            tablakmezoklist = new List<string>[tablak.GetLength(0)];
            //vissza sync lista
            rendelestablak = new string[10, 2];
            // Sized from rendelestablak in the same way, keeping index i aligned with row i of
            // that list.
            rendelestablamezok = new string[rendelestablak.GetLength(0)]; // a kiszolgáló mysql szerver táblák mezői
            rendelestablamezoklist = new List<string>[rendelestablak.GetLength(0)];


            //sync lista döntő mezővel 
        
            tablak[0, 0] = "termek";
            tablak[0, 1] = "termekid";
            // Column 2 is "1" for termek, kategoria, termek_kiszereles, kiszereles, afa, user,
            // modositok, modcsoport and modcsoport_modositok, and "0" for every other row.
            tablak[0, 2] = "1";

            tablak[1, 0] = "kategoria";
            tablak[1, 1] = "kategoriaid";
            tablak[1, 2] = "1";

            //módosítók törlős rendszerének beépítése
            tablak[24, 0] = "modositok";
            tablak[24, 1] = "modositoid";
            tablak[24, 2] = "1";
                      

            tablak[2, 0] = "termek_kiszereles";
            tablak[2, 1] = "termekkiszerelesid";
            tablak[2, 2] = "1";

            tablak[3, 0] = "kiszereles";
            tablak[3, 1] = "kiszerelesid";
            tablak[3, 2] = "1";

            tablak[4, 0] = "hazhoz_futar";
            tablak[4, 1] = "futarid";
            tablak[4, 2] = "0";

            tablak[5, 0] = "munkanap";
            tablak[5, 1] = "munkanapid";
            tablak[5, 2] = "0";

            tablak[6, 0] = "munkanap_arfolyam";
            tablak[6, 1] = "munkanaparfolyamid";
            tablak[6, 2] = "0";

            tablak[7, 0] = "hazhoz_cimek";
            tablak[7, 1] = "cimekid";
            tablak[7, 2] = "0";

            tablak[8, 0] = "hazhoz_ugyfel";
            tablak[8, 1] = "ugyfelid";
            tablak[8, 2] = "0";

            tablak[9, 0] = "hazhoz_varos";
            tablak[9, 1] = "varosid";
            tablak[9, 2] = "0";

            tablak[10, 0] = "hazhoz_utca";
            tablak[10, 1] = "utcaid";
            tablak[10, 2] = "0";

            tablak[11, 0] = "printer_sablon";
            tablak[11, 1] = "printersablonid";
            tablak[11, 2] = "0";

            tablak[12, 0] = "printer_sablon_tarsitas";
            tablak[12, 1] = "tarsitasid";
            tablak[12, 2] = "0";

            tablak[13, 0] = "printer";
            tablak[13, 1] = "printerid";
            tablak[13, 2] = "0";

            tablak[14, 0] = "printer_gep_szamla";
            tablak[14, 1] = "gep_id";
            tablak[14, 2] = "0";

            tablak[15, 0] = "afa";
            tablak[15, 1] = "afaid";
            tablak[15, 2] = "1";

            tablak[16, 0] = "helyszin";
            tablak[16, 1] = "helyszinid";
            tablak[16, 2] = "0";

            
            tablak[17, 0] = "fizetoeszkoz";
            tablak[17, 1] = "fizetoeszkozid";
            tablak[17, 2] = "0";

            tablak[18, 0] = "hazhoz_utca_iranyitoszam";
            tablak[18, 1] = "utcairanyid";
            tablak[18, 2] = "0";

            tablak[19, 0] = "hazhoz_futardij";
            tablak[19, 1] = "futardijid";
            tablak[19, 2] = "0";
    
            
            tablak[20, 0] = "user";
            tablak[20, 1] = "userid";
            tablak[20, 2] = "1";

            tablak[21, 0] = "kedvezmeny";
            tablak[21, 1] = "kedvezmenyid";
            tablak[21, 2] = "0";

            tablak[22, 0] = "kedvezmeny_kategoria";
            tablak[22, 1] = "kedvezmenykategoriaid";
            tablak[22, 2] = "0";

            tablak[23, 0] = "jog_szintek";
            tablak[23, 1] = "jogszintekid";
            tablak[23, 2] = "0";

            /** lista szavak */

            tablak[25, 0] = "szavak";
            tablak[25, 1] = "szavakid";
            tablak[25, 2] = "0";

            /** lista szavak vége **/

            tablak[26, 0] = "raktar_ettermek";
            // tablestruct skips this row by name, so the layout of raktar_ettermek is set only by
            // the CREATE TABLE statements in etteremszinkron.
            tablak[26, 1] = "ettermekid";
            tablak[26, 2] = "0";

            tablak[27, 0] = "hazhoz_szallitasi_profil";
            tablak[27, 1] = "szallitasprofilid";
            tablak[27, 2] = "0";

            tablak[28, 0] = "hazhoz_szallitas_profil_tetelek";
            tablak[28, 1] = "szallitasprofiltetelid";
            tablak[28, 2] = "0";

            tablak[29, 0] = "hazhoz_netpincer_penzparos";
            tablak[29, 1] = "nppenzparosid";
            tablak[29, 2] = "0";

            tablak[30, 0] = "settings";
            tablak[30, 1] = "settingsid";
            tablak[30, 2] = "0";

            tablak[31, 0] = "hazhoz_ehenhalok_penzparos";
            tablak[31, 1] = "ehenpenzparosid";
            tablak[31, 2] = "0";


            tablak[32, 0] = "hazhoz_honlap_penzparos";
            tablak[32, 1] = "honlappenzparosid";
            tablak[32, 2] = "0";

            tablak[33, 0] = "modcsoport";
            tablak[33, 1] = "modcsoportid";
            tablak[33, 2] = "1";

            tablak[34, 0] = "modcsoport_modositok";
            tablak[34, 1] = "modcsoportmodid";
            tablak[34, 2] = "1";

            {
                tablak[35, 0] = "kategoria_pult_lat";
                tablak[35, 1] = "kategoriapultlatid";
                tablak[35, 2] = "0";

                tablak[36, 0] = "termek_pult_lat";
                tablak[36, 1] = "termekpultlatid";
                tablak[36, 2] = "0";

                tablak[37, 0] = "termek_kiszereles_pult_ar";
                tablak[37, 1] = "termekkiszpultarid";
                tablak[37, 2] = "0";
            }

            //Fordított irányú sync lista
   
            rendelestablak[0, 0] = "rendeles";
            rendelestablak[0, 1] = "rendelesid";
                     
            rendelestablak[1, 0] = "asztal_rendeles";
            rendelestablak[1, 1] = "asztalrendelesid";

            rendelestablak[2, 0] = "asztal_rendeles_szamlak";
            rendelestablak[2, 1] = "asztrend_szamlak";
                    
            rendelestablak[3, 0] = "rendeles_szamlak";
            rendelestablak[3, 1] = "szamlakid";
                       
            rendelestablak[4, 0] = "rendeles_kifizetes";
            rendelestablak[4, 1] = "rendkifid";

            
            rendelestablak[5, 0] = "errorlog";
            rendelestablak[5, 1] = "errorlog";
                       
            rendelestablak[6, 0] = "hazhoz_netpincer";
            rendelestablak[6, 1] = "hazhoznetpincerid";

            
            rendelestablak[7, 0] = "hazhoz_stornoblokk";
            rendelestablak[7, 1] = "hazhozstornoid";

            rendelestablak[8, 0] = "hazhoz_ehenhalok";
            rendelestablak[8, 1] = "hazhozehenid";

            rendelestablak[9, 0] = "hazhoz_honlap";
            // tablestruct relies on this last row to close its IN list without a trailing comma,
            // so the list must keep at least one row.
            rendelestablak[9, 1] = "hazhozhonlapid";

        }


        protected int dbconnect1()
        {
            try
            {
                // Rebuilt and stored on fm at every probe, so every method that opens
                // fm.myConnectionString uses the most recent values. Connect and command timeouts
                // are 15 seconds, and zero dates are read as DateTime.MinValue instead of
                // throwing.
                fm.myConnectionString = "Server=" + ip + ";Port=" + port + ";uid=" + user + ";pwd=" + pwd + ";database=" + dbname + ";Allow User Variables=True;Connection Timeout=15;default command timeout=15;convert zero datetime=True";
                using (MySqlConnection myDB = new MySqlConnection(fm.myConnectionString))
                {
                    // The open is only a probe; returning from inside the using block still closes
                    // the connection.
                    myDB.Open();
                    return 1;
                }
            }
            catch (Exception e)
            {
                // Only statuserr is written here; callers assign the returned 0 to status
                // themselves.
                statuserr = e.Message + e.StackTrace.ToString();
                return 0;
            }
        }


        /// <summary>
        /// The order matters. Restaurant rows are copied and the local table check runs only while
        /// connected. When offline, the restaurant list is loaded from the local copy instead. A
        /// full sync runs only if status is still 1 after those steps, since etteremszinkron can
        /// reset it to 0.
        /// </summary>
        protected void dbconnect2()
        {
            // status now mirrors this probe, so it drops to 0 as soon as the server stops
            // answering, even if it was 1 before.
            status = dbconnect1();
                if (status == 1)
                {
                    etteremszinkron();
                    
                    helyitablacheck();
                    // Set once helyitablacheck returns, whatever status is at that point.
                    volthelyitablacheck = 1;
                }
                else
                    etteremfeltolt();

                       
                    if (status == 1)
                    {
                         szinkron();
                    }
                
        }




        /// <summary>
        /// Copies rows of the server table raktar_ettermek into the local table of the same name.
        /// When raktaradatbazis is 1, every server row is matched by ettermekid. Otherwise only
        /// local row 1 is kept in step with the server's netpincerapi setting and its highest
        /// gepid. Changed rows are updated and missing ones inserted; local rows absent on the
        /// server are left as they are.
        /// </summary>
        public void etteremszinkron()
        {
            try
            {
                // The server connection stays open for reading while all writes go through the
                // second, local connection.
                using (MySqlConnection myDBraktar = new MySqlConnection(fm.myConnectionString))
                {
                    myDBraktar.Open();
                    if (raktaradatbazis == 1)
                    {
                        using (MySqlConnection myDB = new MySqlConnection(fm.DBdstring))
                        {
                            myDB.Open();
                            string queryddl = "";
                            try
                            {
                                // A plain CREATE TABLE: if the table already exists it throws, and
                                // the empty catch below turns it into create-if-missing.
                                queryddl = "CREATE TABLE raktar_ettermek (ettermekid INTEGER NOT NULL, etteremnev VARCHAR(50) NULL, rendeles BIGINT, asztal_rendeles BIGINT, rendeles_kifizetes BIGINT, rendeles_szamlak BIGINT, asztal_rendeles_szamlak BIGINT, errorlog BIGINT, hazhoz_netpincer BIGINT, hazhoz_ehenhalok BIGINT, hazhoz_honlap BIGINT, hazhoz_stornoblokk BIGINT,hazhoz_futartranzakcio BIGINT, netpincerapi VARCHAR(50), ehenhalokapi VARCHAR(50), honlapapi VARCHAR(200), maxgep INTEGER,  syncfel TINYINT)";
                                using (MySqlCommand cmdddl = new MySqlCommand(queryddl, myDB))
                                {
                                    cmdddl.ExecuteNonQuery();
                                }

                            }
                            catch
                            { }
                            // The transaction lives on the local connection; only the UPDATE and
                            // INSERT commands are enlisted in it.
                            using (MySqlTransaction myTrans = myDB.BeginTransaction())
                            {
                                try
                                {
                                    // maxgep is the highest gepid in gep for that ettermekid, or 0
                                    // when it has none; IFNULL turns NULL text columns into '' so
                                    // they compare equal to local values.
                                    queryddl = "SELECT ettermekid, IFNULL(etteremnev, '') as etteremnev  , IFNULL(netpincerapi, '') as netpincerapi, IFNULL(ehenhalokapi, '')  as ehenhalokapi ,  IFNULL(honlapapi, '')  as honlapapi ,IFNULL( (SELECT max(gepid) FROM gep WHERE gep_etteremid = ettermekid), 0)  as maxgep   FROM raktar_ettermek";
                                    using (MySqlCommand cmdddl = new MySqlCommand(queryddl, myDBraktar))
                                    {
                                        using (MySqlDataReader rddl = cmdddl.ExecuteReader())
                                        {
                                            while (rddl.Read())
                                            {
                                                // The local values go through the same IFNULL
                                                // defaults, so a NULL on one side and '' or 0 on the
                                                // other counts as equal.
                                                queryddl = "SELECT IFNULL(netpincerapi, '') as netpincerapi, IFNULL(ehenhalokapi, '') as ehenhalokapi,  IFNULL(honlapapi, '')  as honlapapi, IFNULL(etteremnev, '') as etteremnev, IFNULL(maxgep, 0) as maxgep FROM raktar_ettermek WHERE ettermekid = @ettermekid";
                                                // 0 means the local row matches, 1 means it exists
                                                // but differs, and 2 means no local row has this
                                                // ettermekid.
                                                int voltnetpincer = 0;
                                                using (MySqlCommand cmdddl2 = new MySqlCommand(queryddl, myDB))
                                                {
                                                    cmdddl2.Parameters.AddWithValue("@ettermekid", rddl["ettermekid"].ToString());
                                                    using (MySqlDataReader rddl2 = cmdddl2.ExecuteReader())
                                                    {
                                                        //ha van már ilyen ettermekid
                                                        if (rddl2.HasRows)
                                                        {
                                                            rddl2.Read();
                                                            // All five fields are compared as strings. Example:
                                                            // the server gives maxgep 4 while the local row
                                                            // holds 3, so the flag becomes 1 and the row is
                                                            // updated.
                                                            if (rddl2["maxgep"].ToString() != rddl["maxgep"].ToString() || rddl2["honlapapi"].ToString() != rddl["honlapapi"].ToString() || rddl2["ehenhalokapi"].ToString() != rddl["ehenhalokapi"].ToString() || rddl2["netpincerapi"].ToString() != rddl["netpincerapi"].ToString() || rddl2["etteremnev"].ToString() != rddl["etteremnev"].ToString())
                                                                voltnetpincer = 1;
                                                        }
                                                        else
                                                            voltnetpincer = 2;

                                                    }//using rspg2
                                                }//using cmdpg2
                                                // The update rewrites all five fields but leaves
                                                // syncfel at whatever value it had.
                                                if (voltnetpincer == 1)
                                                {
                                                    queryddl = "UPDATE raktar_ettermek SET honlapapi = @honlapapi, ehenhalokapi = @ehenhalokapi, maxgep = @maxgep,  etteremnev = @etteremnev, netpincerapi = @netpincerapi WHERE ettermekid = @ettermekid";
                                                    using (MySqlCommand cmdddl2 = new MySqlCommand(queryddl, myDB))
                                                    {
                                                        cmdddl2.Transaction = myTrans;
                                                        cmdddl2.Parameters.AddWithValue("@honlapapi", rddl["honlapapi"].ToString());
                                                        cmdddl2.Parameters.AddWithValue("@ehenhalokapi", rddl["ehenhalokapi"].ToString());
                                                        cmdddl2.Parameters.AddWithValue("@maxgep", rddl["maxgep"].ToString());
                                                        cmdddl2.Parameters.AddWithValue("@etteremnev", rddl["etteremnev"].ToString());
                                                        cmdddl2.Parameters.AddWithValue("@netpincerapi", rddl["netpincerapi"].ToString());
                                                        cmdddl2.Parameters.AddWithValue("@ettermekid", rddl["ettermekid"].ToString());
                                                        cmdddl2.ExecuteNonQuery();
                                                    }//using cmdpg2
                                                }//ha van

                                                // New rows start with syncfel set to 1, and the id
                                                // is taken from the server row.
                                                if (voltnetpincer == 2)
                                                {
                                                    queryddl = "INSERT INTO raktar_ettermek (ettermekid, etteremnev , netpincerapi, ehenhalokapi, honlapapi,   maxgep, syncfel)    VALUES (@ettermekid, @etteremnev, @netpincerapi, @ehenhalokapi, @honlapapi, @maxgep, 1)";

                                                    using (MySqlCommand cmdddl2 = new MySqlCommand(queryddl, myDB))
                                                    {
                                                        cmdddl2.Transaction = myTrans;
                                                        cmdddl2.Parameters.AddWithValue("@ettermekid", rddl["ettermekid"].ToString());
                                                        cmdddl2.Parameters.AddWithValue("@etteremnev", rddl["etteremnev"].ToString());
                                                        cmdddl2.Parameters.AddWithValue("@netpincerapi", rddl["netpincerapi"].ToString());
                                                        cmdddl2.Parameters.AddWithValue("@ehenhalokapi", rddl["ehenhalokapi"].ToString());
                                                        cmdddl2.Parameters.AddWithValue("@honlapapi", rddl["honlapapi"].ToString());
                                                        cmdddl2.Parameters.AddWithValue("@maxgep", rddl["maxgep"].ToString());
                                                        cmdddl2.ExecuteNonQuery();
                                                    }//using cmd

                                                }//ha nincs
                                            }//while
                                            // The reader on the server connection is closed before
                                            // the commit, and the commit runs only once all rows
                                            // have been handled.
                                            rddl.Close();
                                            // A single commit covers the whole run, so a failure
                                            // on any row rolls back every update and insert made
                                            // in this call.
                                            myTrans.Commit();
                                        }//using r
                                    }//using cmd
                                }// try
                                catch (Exception e)
                                {
                                    statuserr = e.Message + e.StackTrace.ToString();
                                    fm.hiba(statuserr);
                                    // This inner catch does not touch status; only the outer
                                    // catch, for example when opening either connection fails,
                                    // sets it to 0.
                                    myTrans.Rollback();
                                }//catch

                            }//using trans
                        }//using myDB
                    }
                    else
                    {
                        using (MySqlConnection myDB = new MySqlConnection(fm.DBdstring))
                        {
                            myDB.Open();
                            try
                            {
                                // IF NOT EXISTS leaves an existing table untouched; the catch
                                // still hides any other DDL error.
                                string queryddl = "CREATE TABLE IF NOT EXISTS raktar_ettermek (ettermekid INTEGER NOT NULL, etteremnev VARCHAR(50) NULL, rendeles BIGINT, asztal_rendeles BIGINT, rendeles_kifizetes BIGINT, rendeles_szamlak BIGINT, asztal_rendeles_szamlak BIGINT, errorlog BIGINT, hazhoz_netpincer BIGINT, hazhoz_ehenhalok BIGINT, hazhoz_honlap BIGINT, hazhoz_stornoblokk BIGINT, hazhoz_futartranzakcio BIGINT, netpincerapi VARCHAR(50), ehenhalokapi VARCHAR(50), honlapapi VARCHAR(200), maxgep INTEGER,  syncfel TINYINT)";
                                using (MySqlCommand cmdddl = new MySqlCommand(queryddl, myDB))
                                {
                                    cmdddl.ExecuteNonQuery();
                                }

                            }
                            catch { }

                            using (MySqlTransaction myTrans = myDB.BeginTransaction())
                            {
                                try
                                {
                                    // Returns exactly one row: the first netpincerapi value in
                                    // settings or '', and the highest gepid across all of gep or
                                    // 0.
                                    string queryddl = "SELECT IFNULL((SELECT value FROM settings WHERE var = 'netpincerapi' LIMIT 1), '') as netpincerapi , IFNULL( (SELECT max(gepid) FROM gep ), 0)  as maxgep ";
                                    using (MySqlCommand cmdddl = new MySqlCommand(queryddl, myDBraktar))
                                    {
                                        using (MySqlDataReader rddl = cmdddl.ExecuteReader())
                                        {
                                            // The query above always yields one row, so this loop
                                            // body runs once.
                                            while (rddl.Read())
                                            {
                                                // Only local row 1 is checked, and only on
                                                // netpincerapi and maxgep; etteremnev, ehenhalokapi
                                                // and honlapapi are left out of the comparison.
                                                queryddl = "SELECT IFNULL(netpincerapi, '') as netpincerapi , IFNULL(maxgep, 0) as maxgep FROM raktar_ettermek WHERE ettermekid = '1'";
                                                int voltnetpincer = 0;
                                                using (MySqlCommand cmdddl2 = new MySqlCommand(queryddl, myDB))
                                                {
                                                    using (MySqlDataReader rddl2 = cmdddl2.ExecuteReader())
                                                    {
                                                        //ha van már ilyen ettermekid
                                                        if (rddl2.HasRows)
                                                        {
                                                            rddl2.Read();
                                                            if (rddl2["maxgep"].ToString() != rddl["maxgep"].ToString() || rddl2["netpincerapi"].ToString() != rddl["netpincerapi"].ToString())
                                                                voltnetpincer = 1;
                                                        }
                                                        else
                                                            voltnetpincer = 2;

                                                    }//using rspg2
                                                }//using cmdpg2
                                                if (voltnetpincer == 1)
                                                {
                                                    queryddl = "UPDATE raktar_ettermek SET maxgep = @maxgep, netpincerapi = @netpincerapi WHERE ettermekid = '1'";
                                                    using (MySqlCommand cmdddl2 = new MySqlCommand(queryddl, myDB))
                                                    {
                                                        cmdddl2.Transaction = myTrans;
                                                        cmdddl2.Parameters.AddWithValue("@maxgep", rddl["maxgep"].ToString());
                                                        cmdddl2.Parameters.AddWithValue("@netpincerapi", rddl["netpincerapi"].ToString());
                                                        cmdddl2.ExecuteNonQuery();
                                                    }//using cmdpg2
                                                }//ha van

                                                if (voltnetpincer == 2)
                                                {
                                                    // Inserted with an empty etteremnev, because this
                                                    // branch has no name to copy from the server.
                                                    queryddl = "INSERT INTO raktar_ettermek (ettermekid, etteremnev , netpincerapi, maxgep, syncfel)    VALUES ('1','', @netpincerapi, @maxgep, 1)";

                                                    using (MySqlCommand cmdddl2 = new MySqlCommand(queryddl, myDB))
                                                    {
                                                        cmdddl2.Transaction = myTrans;
                                                        cmdddl2.Parameters.AddWithValue("@netpincerapi", rddl["netpincerapi"].ToString());
                                                        cmdddl2.Parameters.AddWithValue("@maxgep", rddl["maxgep"].ToString());
                                                        cmdddl2.ExecuteNonQuery();
                                                    }//using cmd

                                                }//ha nincs
                                            }//while
                                            rddl.Close();
                                            myTrans.Commit();
                                        }//using r
                                    }//using cmd
                                }// try
                                catch (Exception e)
                                {
                                    statuserr = e.Message + e.StackTrace.ToString();
                                    fm.hiba(statuserr);
                                    myTrans.Rollback();
                                }//catch

                            }//using trans
                        }//using  mySQL


                    }
                }//using myDBraktar

            }// try
            catch (Exception e)
            {
                // status 0 makes dbconnect2 skip szinkron for this attempt.
                statuserr = e.Message + e.StackTrace.ToString();
                status = 0;
                fm.hiba(statuserr);
            }//catch

        }


        public int statuscheck()
        {
            return status;

        }

        /// <summary>
        /// For every listed table except raktar_ettermek, counts the server's columns in schema
        /// dbname and the local columns in schema hazhozszallitas, leaving out syncfel. It then
        /// calls tablestrucsync for each table whose counts differ. A table present on only one
        /// side never matches in the nested loop and is skipped.
        /// </summary>
        public void tablestruct(MySqlConnection myDB)
        {
            try
            {
                // Returns silently on a closed connection, so the caller must pass an open one.
                if (myDB.State != ConnectionState.Open)
                    return;
                //sync lista
                // a kiszolgáló mysql szerver táblái
                string tablakw = "";
                string querytablaf;
                for (int i = 0; i < tablak.GetLength(0); i++)
                {
                    if (tablak[i, 0] != "raktar_ettermek")
                        tablakw = tablakw + "'" + tablak[i, 0] + "',"; // a kiszolgáló mysql szerver táblái
                }

                //vissza sync lista
                // a kiszolgáló mysql szerver táblái
                for (int i = 0; i < rendelestablak.GetLength(0); i++)
                {
                    // Example ending: ...,'hazhoz_ehenhalok','hazhoz_honlap'. The names come only
                    // from the two fixed lists, and only dbname is passed as a parameter.
                    tablakw = tablakw + @"'" + rendelestablak[i, 0] + (i < rendelestablak.GetLength(0) - 1 ? "'," : @"'");
                }

                querytablaf = "select information_schema.COLUMNS.TABLE_NAME , count(*) as darab from information_schema.COLUMNS WHERE information_schema.COLUMNS.TABLE_SCHEMA = @dbname AND information_schema.COLUMNS.TABLE_NAME IN (" + tablakw + ") GROUP BY information_schema.COLUMNS.TABLE_NAME ";
                List<mezoo> lma = new List<mezoo>();
                List<mezoo> lmc = new List<mezoo>();
                using (MySqlCommand cmda = new MySqlCommand(querytablaf, myDB))
                {
                    cmda.Parameters.AddWithValue("@dbname", dbname);
                    using (MySqlDataReader rfa = cmda.ExecuteReader())
                    {
                        while (rfa.Read())
                        {
                            mezoo mezoj;
                            mezoj.mezonev = rfa["TABLE_NAME"].ToString();
                            mezoj.mezoszam = Convert.ToInt32(rfa["darab"]);
                            lma.Add(mezoj);
                        }
                    }
                }

                using (MySqlConnection myDBc = new MySqlConnection(fm.DBdstring))
                {
                    myDBc.Open();
                    // syncfel is left out of the local count. Example: server termek has 12
                    // columns and local termek has 13 including syncfel, so both counts are 12 and
                    // no sync runs.
                    querytablaf = "select table_name , COUNT(*) as darab from information_schema.`COLUMNS` WHERE table_schema = 'hazhozszallitas' AND TABLE_NAME IN (" + tablakw + ") AND COLUMN_NAME != 'syncfel' GROUP BY table_name";
                    using (MySqlCommand cmdb = new MySqlCommand(querytablaf, myDBc))
                    {
                        using (MySqlDataReader rfb = cmdb.ExecuteReader())
                        {
                            while (rfb.Read())
                            {
                                mezoo mezoj;
                                mezoj.mezonev = rfb["table_name"].ToString();
                                mezoj.mezoszam = Convert.ToInt32(rfb["darab"]);
                                lmc.Add(mezoj);
                            }
                            rfb.Close();
                        }
                    }
                }


                for (int i = 0; i < lma.Count; i++)
                {
                    for (int j = 0; j < lmc.Count; j++)
                    {
                        // Any difference triggers a sync, including a local table with more
                        // columns; tablestrucsync then finds nothing missing and adds nothing.
                        if (lma[i].mezonev == lmc[j].mezonev && lma[i].mezoszam != lmc[j].mezoszam)
                        {
                            tablestrucsync(lma[i].mezonev, myDB);
                        }
                    }
                }

            }// try
            catch (Exception e)
            {
                // A failure in the check sets status to 0, so callers that test status afterwards
                // stop.
                status = 0;
                statuserr = e.Message + e.StackTrace.ToString();
                fm.hiba(statuserr);
            }//catch

        }

        /// <summary>
        /// Adds to the local table each column that SHOW COLUMNS lists on the server but not
        /// locally, copying its type, nullability and default. It never drops, renames or changes
        /// existing columns, and copies no key or extra attributes such as auto_increment.
        /// </summary>
        public void tablestrucsync(string tablename, MySqlConnection myDB)
        {
            try
            {
                List<string> lma = new List<string>();
                string queryf = "";
                using (MySqlConnection myDBc = new MySqlConnection(fm.DBdstring))
                {
                    myDBc.Open();
                    // The table name is inserted into the SQL unquoted; tablestruct passes only
                    // names returned by its own IN-list query.
                    queryf = "SHOW COLUMNS FROM " + tablename;
                    using (MySqlCommand cmd = new MySqlCommand(queryf, myDBc))
                    {
                        using (MySqlDataReader rd = cmd.ExecuteReader())
                        {
                            while (rd.Read())
                            {
                                lma.Add(rd["Field"].ToString());
                            }
                        }//using m
                    }//using h
                    queryf = "SHOW COLUMNS FROM " + tablename;

                    // The server reader stays open on myDB while the ALTER statements run on
                    // myDBc, so the two uses never share a connection.
                    using (MySqlCommand cmd = new MySqlCommand(queryf, myDB))
                    {
                        using (MySqlDataReader rd = cmd.ExecuteReader())
                        {
                            while (rd.Read())
                            {
                                int savane = 0;
                                // The linear search stops at the first match; savane stays 0 only
                                // when the server column is absent locally.
                                for (int i = 0; i < lma.Count && savane == 0; i++)
                                {
                                    if (lma[i] == rd["Field"].ToString())
                                        savane = 1;
                                }
                                if (savane == 0)
                                {
                                    string datatypesync = rd["Type"].ToString();
                                    // defaultresz writes the DEFAULT clause.
                                    queryf = "ALTER TABLE " + tablename + " ADD COLUMN  " + rd["Field"].ToString() + " " + datatypesync + (rd["Null"].ToString() == "NO" ? " NOT NULL " : " NULL ") + defaultresz(rd["Default"]);

                                    using (MySqlCommand cmda = new MySqlCommand(queryf, myDBc))
                                    {
                                        cmda.ExecuteNonQuery();
                                    }
                                }
                            }//while
                        }//using r
                    }//using cmd
                }//using myDB


                // Replaced even when no column was added, which empties every slot of both cached
                // field arrays.
                tablakmezok = new string[tablak.GetLength(0)]; // a kiszolgáló mysql szerver táblák mezői
                tablakmezoklist = new List<string>[tablak.GetLength(0)];
                //vissza sync lista

                rendelestablamezok = new string[rendelestablak.GetLength(0)]; // a kiszolgáló mysql szerver táblák mezői
                rendelestablamezoklist = new List<string>[rendelestablak.GetLength(0)];
            }// try
            catch (Exception e)
            {
                // Sets status to 0 after a failed ALTER, so the caller of tablestruct sees the
                // sync as failed.
                status = 0;
                statuserr = e.Message + e.StackTrace.ToString();
                fm.hiba(statuserr);
            }//catch

        }

        /// <summary>
        /// Fills fm.etteremlista from the local raktar_ettermek in ettermekid order; dbconnect2
        /// calls it when the server cannot be reached.
        /// </summary>
        protected void etteremfeltolt()
        {
            try
            {
                using (MySqlConnection myDB = new MySqlConnection(fm.DBdstring))
                {
                    myDB.Open();
                    string querypt = "SELECT COUNT(*) as darab FROM raktar_ettermek";
                    int termekdarab = 0;
                    using (MySqlCommand cmdpt = new MySqlCommand(querypt, myDB))
                    {
                        using (MySqlDataReader rspt = cmdpt.ExecuteReader())
                        {
                            rspt.Read();
                            termekdarab = Convert.ToInt32(rspt["darab"]);
                            // An empty table still yields a one-slot array whose element stays
                            // null, so etteremlista is never zero-length.
                            if (termekdarab == 0)
                                termekdarab = 1;
                            rspt.Close();
                        }//using r
                    }//using cmd
                    // The array is replaced, not extended, so entries from an earlier call are
                    // discarded.
                    fm.etteremlista = new etteremtipus[termekdarab];
                    querypt = "SELECT ettermekid, IFNULL(etteremnev, '') as etteremnev FROM raktar_ettermek ORDER BY ettermekid";
                    using (MySqlCommand cmdpt = new MySqlCommand(querypt, myDB))
                    {
                        using (MySqlDataReader rspt = cmdpt.ExecuteReader())
                        {
                            int i = 0;
                            while (rspt.Read())
                            {
                                // Slots are filled in query order, so index 0 holds the lowest
                                // ettermekid.
                                fm.etteremlista[i] = new etteremtipus();
                                fm.etteremlista[i].ettermekid = Convert.ToInt32(rspt["ettermekid"]);
                                fm.etteremlista[i].etteremnev = rspt["etteremnev"].ToString();
                                i++;
                            }
                            rspt.Close();
                        }//using r
                    }//using cmd
                }//using mysql


            }//try
            catch (Exception e)
            {
                // Only reported; status is left unchanged, and fm.etteremlista may be left partly
                // filled.
                statuserr = e.Message + e.StackTrace.ToString();
                fm.hiba(statuserr);
            }

        }

    }
}
