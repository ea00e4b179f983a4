/*
 * Runs one synchronization pass between a remote MySQL server and a local MySQL database with the
 * same tables, with a local SQLite store keeping the last processed change id. The pass first
 * reads remote id maxima and counters, then copies new remote rows into the local database. It
 * then applies remote changes listed in the modositas log, pushes local rows flagged through
 * syncfel to the remote side, and promotes timed delivery orders, printing them. Row ids are split
 * into blocks of 100,000,000 per machine id, and most comparisons are made block by block. Each
 * phase runs only while the shared status field is still 1; a failing phase sets it to 0 and the
 * later ones skip. The finally block restarts the timer, runs the refresh callbacks chosen by
 * local flags, and may start a whole new pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Data.SQLite;
using System.Threading;
using System.Windows.Threading;

using MySql.Data.MySqlClient;




using System.Timers;


namespace RalnoBex
{
    public partial class mysqlsync {
        /// <summary>
        /// Does the whole pass in one call and may call itself again from its finally block. It
        /// reads and writes the class fields status, statuserr and the four cached column-list
        /// fields. It relies on tablak and rendelestablak, two-dimensional string tables whose
        /// column 0 holds a table name and column 1 that table's id column; column 2 of tablak
        /// marks tables that hold global rows, written with etteremid -100. Apart from the early
        /// exits, it holds timer1 stopped while it works.
        /// </summary>
        protected void szinkron() {

            // These eight flags start at 0 for every pass and are raised by the phase that touched
            // the matching data. Only the finally block reads them, to decide which refresh
            // methods of fm to call, so a flag raised by a phase that later rolls back still
            // triggers its refresh.
            int rendelesek = 0;
            int futarfrissit = 0;
            // Raised when munkanap rows are inserted or updated from the remote side; it makes
            // finally call fm.munkanapbetolt.
            int munkanapurites = 0;
            int netpincer = 0;
            int ehen = 0;
            int honlap = 0;
            // Raised when a per-restaurant counter key is missing from fm.beallitas during the
            // counter phase. Finally then reloads the settings through fm.beallitasok and runs a
            // complete new pass by calling szinkron again.
            int beallfrissit = 0;
            // Raised when a synced asztal_rendeles row carries status 2, either pulled from the
            // remote side or pushed as a changed local row; it makes finally call
            // fm.zartrendelesfrissit.
            int miru = 0;
            // All exits below, the early returns included, go through the finally block, so timer1
            // is started again and the refresh callbacks are considered on every path out of the
            // method.
            try
            {

                // With volthelyitablacheck at 0 the pass does no work. The return still goes
                // through finally, which starts timer1 and may call the timer2 handler even though
                // nothing was synchronized.
                if (volthelyitablacheck == 0) return;

                // Stopping timer1 keeps its tick from starting a second pass on top of this one;
                // the finally block starts it again however the method ends.
                timer1.Stop();


                // The remote connection string is rebuilt from the ip, port, user, pwd and dbname
                // fields on every pass and also stored on fm. The options let the SQL text contain
                // @ user variables, cap connecting and each command at 15 seconds, and turn zero
                // datetimes into values that can be read instead of raising errors while reading.
                fm.myConnectionString = "Server=" + ip + ";Port=" + port + ";uid=" + user + ";pwd=" + pwd + ";database=" + dbname + ";Allow User Variables=True;Connection Timeout=15;default command timeout=15;convert zero datetime=True";



                // mysqlconn is the remote connection. It stays open for the whole method, is the
                // source of every pull and the target of every push, and is also handed to
                // transzinkron and stornorendelesek near the end.
                using (MySqlConnection mysqlconn = new MySql.Data.MySqlClient.MySqlConnection(fm.myConnectionString))
                {

                    mysqlconn.Open();

                    // Ticks are 100-nanosecond units, so dividing by 10,000 gives milliseconds.
                    // Only the difference to the second reading below is used, to report how long
                    // connecting, tablestruct and the block survey took.
                    long tember = DateTime.Now.Ticks / 10000;

                    // tablestruct gets the open remote connection and can set status to 0; in that
                    // case the pass stops here, before any local connection is opened, and finally
                    // still runs.
                    tablestruct(mysqlconn);

                    if (status == 0) return;

                    string sql = "";
                    // maxlista[restaurant, table] holds the remote maximum id of each machine
                    // block. An entry stays null when the restaurant has no machines or when the
                    // table is skipped below, and the pull phase indexes it the same way.
                    List<long>[,] maxlista = new List<long>[fm.etteremlista.Length, tablak.GetLength(0)];

                    // Remote side of the block comparison: for each restaurant and table, the
                    // highest remote id inside every machine's block. The local counterpart is
                    // built later into olokicsomaybe, and the pull phase copies rows wherever the
                    // remote value is higher.
                    for (int i = 0; i < fm.etteremlista.Length; i++)
                    {

                        int max = 0;
                        // With raktaradatbazis at 1 the machine count is read per restaurant
                        // through gep_etteremid; otherwise one count covers the whole database.
                        // IFNULL turns an empty gep table into 0.
                        if (raktaradatbazis == 1)
                        {
                            sql = "SELECT IFNULL(max(gepid), 0) FROM gep WHERE gep_etteremid = " + fm.etteremlista[i].ettermekid;
                        }
                        else
                        {
                            sql = "SELECT IFNULL(max(gepid), 0) FROM gep";
                        }

                        using (MySqlCommand cmd = new MySqlCommand(sql, mysqlconn))
                        {
                            // max is the highest machine id and doubles as the number of id blocks
                            // scanned. Example: max 3 means blocks 1, 2 and 3, covering ids from 0
                            // up to 299,999,999.
                            max = Convert.ToInt32(cmd.ExecuteScalar());

                        }

                        // A restaurant with no machines gets no maxlista entries, and the pull
                        // phase also skips it because its machine count is 0 there.
                        if (max > 0)
                        {
                            for (int j = 0; j < tablak.GetLength(0); j++)
                            {

                                // raktar_ettermek is surveyed only when raktaradatbazis is 1. With
                                // 0 its maxlista slot stays null, and the pull phase steps over
                                // that table for the same reason.
                                if (raktaradatbazis == 1 ||
                                    (tablak[j, 0] != "raktar_ettermek"))
                                {

                                    // The query text is rebuilt from empty for every table, since
                                    // the loop below appends one SELECT per block to it.
                                    sql = "";

                                    maxlista[i, j] = new List<long>();

                                    // One SELECT per block is chained with UNION ALL, so the
                                    // reader yields max rows, one per machine. The pull phase
                                    // reads list index ii-1 as block ii, so it relies on the rows
                                    // arriving in the order the selects were chained.
                                    for (long ii = 1; ii <= max; ii++)
                                    {
                                        // Without raktaradatbazis, and always for the shared
                                        // address, customer and town tables and for
                                        // raktar_ettermek, the block maximum is taken over the
                                        // whole table. Every other table is filtered by a
                                        // restaurant column whose name is the table name followed
                                        // by _etteremid.
                                        if (raktaradatbazis == 0 ||
                                            (tablak[j, 0] == "hazhoz_szallitas_profil_tetelek"
                                            || tablak[j, 0] == "hazhoz_szallitasi_profil"
                                            || tablak[j, 0] == "hazhoz_cimek"
                                            || tablak[j, 0] == "hazhoz_ugyfel"
                                            || tablak[j, 0] == "hazhoz_varos"
                                            || tablak[j, 0] == "hazhoz_utca"
                                            || tablak[j, 0] == "hazhoz_utca_iranyitoszam"
                                            )
                                            || tablak[j, 0] == "raktar_ettermek")
                                        {

                                            // Block ii covers ids from (ii-1)*100000000 up to but
                                            // not including ii*100000000, and IFNULL falls back to
                                            // the block start when the block is empty. Example: ii
                                            // 2 looks at ids 100000000 to 199999999 and reports
                                            // 100000000 if there are none.
                                            sql = sql + "SELECT " + ii.ToString() + " as gepid, IFNULL(max(" + tablak[j, 1] + "), " + (((ii) - 1) * 100000000).ToString() + ") as maxide FROM " + tablak[j, 0] + " where " + tablak[j, 1] + " >= " + ((ii - 1) * 100000000).ToString() +
                                                "  AND " + tablak[j, 1] + " < " + (ii * 100000000).ToString();

                                        }
                                        else
                                        {
                                            // Same block query, restricted to the current
                                            // restaurant through the table's _etteremid column;
                                            // the restaurant id is placed into the SQL text as a
                                            // number.
                                            sql = sql + "SELECT " + ii.ToString() + " as gepid, IFNULL(max(" + tablak[j, 1] + "), " + (((ii) - 1) * 100000000).ToString() + ") as maxide FROM " + tablak[j, 0] + " where " + tablak[j, 0] + "_etteremid = " + fm.etteremlista[i].ettermekid.ToString()
                                                + " AND " + tablak[j, 1] + " >= " + ((ii - 1) * 100000000).ToString() +
                                                "  AND " + tablak[j, 1] + " < " + (ii * 100000000).ToString();

                                        }

                                        // The separator is added only between selects, so the last
                                        // block ends the statement. Each select has a different
                                        // gepid column value, so UNION ALL returns exactly one row
                                        // per block.
                                        if (ii < max) sql += " UNION ALL ";
                                    }
                                    using (MySqlCommand cmd = new MySqlCommand(sql, mysqlconn))
                                        {
                                            using (MySqlDataReader rdr = cmd.ExecuteReader())
                                            {
                                                while (rdr.Read())
                                                {
                                                    // The list is filled in reader order; its length
                                                    // equals max when the query succeeds.
                                                    maxlista[i, j].Add(Convert.ToInt64(rdr["maxide"]));

                                                }

                                                // The reader must be closed before the next command
                                                // runs on the same remote connection; the using
                                                // block would also close it.
                                                rdr.Close();
                                            }
                                        }

                            }
                            }
                        }
                    }

                    // Elapsed milliseconds since the first reading, passed as text to
                    // fm.idofrissit.
                    long tember2 = DateTime.Now.Ticks / 10000 - tember;
                    fm.idofrissit(tember2.ToString());

                    // sqlitecon is the local settings store. It is only written at the end of the
                    // change-log phase, where the settings row var = 'modositas' receives the new
                    // change watermark.
                    using (SQLiteConnection sqlitecon = new System.Data.SQLite.SQLiteConnection(fm.DBstring))
                    {
                        sqlitecon.Open();
                        // dbconn2 is the local MySQL database opened from fm.DBdstring. It is the
                        // target of every pull and change-log update, and the source of every
                        // push.
                        using (MySqlConnection dbconn2 = new MySql.Data.MySqlClient.MySqlConnection(fm.DBdstring))
                        {
                            dbconn2.Open();

                            // The column lists are class fields filled only while their first slot
                            // is still null, so this information_schema lookup runs on the first
                            // pass and later passes reuse the cached lists.
                            if (tablakmezoklist[0] == null)
                            {
                                for (int i = 0; i < tablak.GetLength(0); i++)
                                {
                                    // Each table gets both a list of column names and the same
                                    // names joined by commas; the joined form is pasted directly
                                    // into SELECT lists further down.
                                    tablakmezoklist[i] = new List<string>();
                                    tablakmezok[i] = "";
                                    // raktar_ettermek gets "*" and an empty name list, so its
                                    // selects return every column. Its insert in the pull phase
                                    // copies only ettermekid and etteremnev.
                                    if (tablak[i, 0] == "raktar_ettermek")
                                    {
                                        tablakmezok[i] = "*";
                                    }
                                    else
                                    {
                                        // Column names come from the local server's
                                        // information_schema for schema hazhozszallitas. syncfel
                                        // and modo are left out because the sync writes them
                                        // itself: syncfel on the local side and modo on the remote
                                        // side.
                                        sql = "select column_name  from information_schema.`COLUMNS` WHERE table_schema = 'hazhozszallitas' AND table_name = '" + tablak[i, 0] + "' AND column_name != 'syncfel' AND column_name != 'modo'";
                                        using (MySqlCommand cmd = new MySqlCommand(sql, dbconn2))
                                        {
                                            using (MySqlDataReader rdr = cmd.ExecuteReader())
                                            {
                                                while (rdr.Read())
                                                {
                                                    tablakmezoklist[i].Add(rdr["column_name"].ToString());
                                                    // The first name is added bare and every later one
                                                    // with a leading comma. Example: columns a, b and c
                                                    // give "a,b,c".
                                                    tablakmezok[i] += tablakmezok[i] == "" ? rdr["column_name"].ToString() : "," + rdr["column_name"].ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Same cached lookup for the order tables. The index of each entry
                            // matches its row in rendelestablak, and the pull phases below address
                            // entries by fixed numbers, such as 6 for hazhoz_netpincer.
                            if (rendelestablamezoklist[0] == null)
                            {
                                for (int i = 0; i < rendelestablak.GetLength(0); i++)
                                {
                                    rendelestablamezoklist[i] = new List<string>();
                                    rendelestablamezok[i] = "";
                                    // Unlike the tablak lookup, no table is given "*" here, so
                                    // every order table gets an explicit column list.
                                    sql = "select column_name  from information_schema.`COLUMNS` WHERE table_schema = 'hazhozszallitas' AND table_name = '" + rendelestablak[i, 0] + "' AND column_name != 'syncfel' AND column_name != 'modo'";
                                    using (MySqlCommand cmd = new MySqlCommand(sql, dbconn2))
                                    {
                                        using (MySqlDataReader rdr = cmd.ExecuteReader())
                                        {
                                            while (rdr.Read())
                                            {
                                                rendelestablamezoklist[i].Add(rdr["column_name"].ToString());
                                                rendelestablamezok[i] += rendelestablamezok[i] == "" ? rdr["column_name"].ToString() : "," + rdr["column_name"].ToString();
                                            }
                                        }
                                    }
                                }
                            }


                            // maxgepo[restaurant] is the remote machine count read in the counter
                            // phase. It decides how many blocks the local survey and the pull
                            // phase scan; it stays 0 for restaurants the counter phase did not
                            // reach.
                            int[] maxgepo = new int[fm.etteremlista.Length];
                            // maxmodosito is the highest remote modositas id read in the counter
                            // phase. The change-log phase reads changes only up to it, and the
                            // stored watermark moves to it at the end.
                            long maxmodosito = 0;



                            // These per-restaurant strings are comma-separated id lists seeded
                            // with -1, so an IN or NOT IN list built from them is never empty.
                            // legutolso collects local asztal_rendeles ids and grows as remote
                            // orders are imported; legutolsohr keeps the list as it was before
                            // those imports.
                            string[] legutolso = new string[fm.etteremlista.Length];
                            string[] legutolsohr = new string[fm.etteremlista.Length];


                            // legutolsoott collects local rendeles ids and grows with imported
                            // items; legutolsostornooolo keeps the list from before those imports
                            // for the change-log phase.
                            string[] legutolsoott = new string[fm.etteremlista.Length];
                            string[] legutolsostornooolo = new string[fm.etteremlista.Length];
                            // bevittoelem[table] records each (table id, restaurant id) pair
                            // inserted by the block pull phase. The change-log phase skips those
                            // pairs, since rows copied in this pass already have their current
                            // content.
                            Dictionary<modostipus, int>[] bevittoelem = new Dictionary<modostipus, int>[tablak.GetLength(0)];
                            for (int i = 0; i < tablak.GetLength(0); i++)
                            {
                                bevittoelem[i] = new Dictionary<modostipus, int>();
                            }

                            // olokicsomaybe mirrors maxlista for the local database: per
                            // restaurant and table, the highest local id in each machine block.
                            List<long>[,] olokicsomaybe = new List<long>[fm.etteremlista.Length, tablak.GetLength(0)];

                            // The -1 seed is what keeps the IN lists valid even for a restaurant
                            // whose local tables are empty.
                            for (int i = 0; i < fm.etteremlista.Length; i++)
                            {
                                legutolso[i] = "-1";
                                legutolsohr[i] = "-1";

                                legutolsoott[i] = "-1";
                                legutolsostornooolo[i] = "-1";
                            }

                            // maxettermekszam ends up as the largest restaurant id, and at least
                            // 1, so the two arrays below can be indexed directly by restaurant id.
                            // Example: restaurants 1, 2 and 7 give 7, and arrays with slots 0 to
                            // 7.
                            long maxettermekszam = 1;
                            for (int i = 0; i < fm.etteremlista.Length; i++) if (fm.etteremlista[i].ettermekid > maxettermekszam) maxettermekszam = fm.etteremlista[i].ettermekid;
                            // etteremlistagl[table, restaurant id] collects ids of changed rows
                            // per table. Slot 0 receives global rows, whose etterem_id is -100 in
                            // the change log.
                            List<long>[,] etteremlistagl = new List<long>[tablak.GetLength(0), maxettermekszam + 1];
                            // etteremlistaheneh[order table, restaurant id] collects ids of
                            // changed order rows; its first index follows rendelestablak.
                            List<long>[,] etteremlistaheneh = new List<long>[rendelestablak.GetLength(0), maxettermekszam + 1];



                            // Counter phase: for each restaurant, read the remote maxima inside
                            // this machine's own id block and raise the local counters in
                            // raktar_ettermek wherever the remote side is ahead.
                            if (status == 1)
                            {
                                for (int j = 0; j < fm.etteremlista.Length; j++)
                                {
                                    // Once a restaurant's counter transaction has failed, the loop
                                    // ends; the remaining restaurants keep maxgepo 0 and their old
                                    // counters for this pass.
                                    if (status != 1) break;






                                    if (raktaradatbazis == 1)
                                    {
                                        // A single-row query without FROM returns the machine
                                        // count, the highest modification id, and for eleven
                                        // tables the highest id inside block fm.gepid, falling
                                        // back to the block start. Example: gepid 3 looks at ids
                                        // 200000000 to 299999999 and returns 200000000 where none
                                        // exist. This variant filters gep and every table by the
                                        // restaurant.
                                        sql = "SELECT IFNULL((SELECT max(gepid) FROM gep WHERE gep_etteremid ='" + fm.etteremlista[j].ettermekid + "' ),0 ) as maxgep, " +
                                        "IFNULL((SELECT max(modositasid) FROM modositas), 0) as maxmod, " +
                                        "IFNULL((select max(rendelesid) from rendeles where rendeles_etteremid = '" + fm.etteremlista[j].ettermekid + "' AND rendelesid >= " + ((fm.gepid - 1) * 100000000).ToString() + " and rendelesid < " + (fm.gepid) * 100000000 + "), " + ((fm.gepid - 1) * 100000000).ToString() + ")"
                                        + " as maxrendelesid, IFNULL((select max(asztalrendelesid) from asztal_rendeles where asztal_rendeles_etteremid = '" + fm.etteremlista[j].ettermekid + "' AND asztalrendelesid >= " + ((fm.gepid - 1) * 100000000).ToString() + " and asztalrendelesid < " + (fm.gepid) * 100000000 + "), " + ((fm.gepid - 1) * 100000000).ToString() + ") as" +
                                            " maxasztalrendelesid, " +
                                            "IFNULL((select max(asztrend_szamlak) from asztal_rendeles_szamlak where asztal_rendeles_szamlak_etteremid = '" + fm.etteremlista[j].ettermekid + "' AND asztrend_szamlak >= " + ((fm.gepid - 1) * 100000000).ToString() + " and asztrend_szamlak < " + (fm.gepid) * 100000000 + "), " + ((fm.gepid - 1) * 100000000).ToString() + ") as" +
                                            " maxasztalrendelesszamlakid, " +
                                            "IFNULL((select max(szamlakid) from rendeles_szamlak where rendeles_szamlak_etteremid = '" + fm.etteremlista[j].ettermekid + "' AND szamlakid >= " + ((fm.gepid - 1) * 100000000).ToString() + " and szamlakid < " + (fm.gepid) * 100000000 + "), " + ((fm.gepid - 1) * 100000000).ToString() + ") as" +
                                             " maxszamlakid ," +
                                            "IFNULL((select max(rendkifid) from rendeles_kifizetes where rendeles_kifizetes_etteremid = '" + fm.etteremlista[j].ettermekid + "' AND rendkifid >= " + ((fm.gepid - 1) * 100000000).ToString() + " and rendkifid < " + (fm.gepid) * 100000000 + "), " + ((fm.gepid - 1) * 100000000).ToString() + ") as" +
                                            " maxrendkifid, " +
                                            "IFNULL((select max(errorlog) from errorlog where errorlog_etteremid = '" + fm.etteremlista[j].ettermekid + "' AND errorlog >= " + ((fm.gepid - 1) * 100000000).ToString() + " and errorlog < " + (fm.gepid) * 100000000 + "), " + ((fm.gepid - 1) * 100000000).ToString() + ") as" +
                                            " maxerrorlog, " +

                                            "IFNULL((select max(hazhoznetpincerid) from hazhoz_netpincer where hazhoz_netpincer_etteremid = '" + fm.etteremlista[j].ettermekid + "' AND hazhoznetpincerid >= " + ((fm.gepid - 1) * 100000000).ToString() + " and hazhoznetpincerid < " + (fm.gepid) * 100000000 + "), " + ((fm.gepid - 1) * 100000000).ToString() + ") as" +
                                            " maxnetpincer, " +

                                          "IFNULL((select max(hazhozehenid) from hazhoz_ehenhalok where hazhoz_ehenhalok_etteremid = '" + fm.etteremlista[j].ettermekid + "' AND hazhozehenid >= " + ((fm.gepid - 1) * 100000000).ToString() + " and hazhozehenid < " + (fm.gepid) * 100000000 + "), " + ((fm.gepid - 1) * 100000000).ToString() + ") as" +
                                            " maxehen, " +


                                        "IFNULL((select max(hazhozhonlapid) from hazhoz_honlap where hazhoz_honlap_etteremid = '" + fm.etteremlista[j].ettermekid + "' AND hazhozhonlapid >= " + ((fm.gepid - 1) * 100000000).ToString() + " and hazhozhonlapid < " + (fm.gepid) * 100000000 + "), " + ((fm.gepid - 1) * 100000000).ToString() + ") as" +
                                            " maxhonlap, " +

                                          "IFNULL((select max(hazhozstornoid) from hazhoz_stornoblokk where hazhoz_stornoblokk_etteremid = '" + fm.etteremlista[j].ettermekid + "' AND hazhozstornoid >= " + ((fm.gepid - 1) * 100000000).ToString() + " and hazhozstornoid < " + (fm.gepid) * 100000000 + "), " + ((fm.gepid - 1) * 100000000).ToString() + ") as" +
                                            " maxhazhozstornoid, " +
                                                  "IFNULL((select max(futartranzakcioid) from hazhoz_futartranzakcio where hazhoz_futartranzakcio_etteremid = '" + fm.etteremlista[j].ettermekid + "' AND futartranzakcioid >= " + ((fm.gepid - 1) * 100000000).ToString() + " and futartranzakcioid < " + (fm.gepid) * 100000000 + "), " + ((fm.gepid - 1) * 100000000).ToString() + ") as" +
                                            " maxhazhozfutartranzakcioid";
                                    }
                                    else
                                    {
                                        // The same query without restaurant filters, for a
                                        // database not split by restaurant; every restaurant then
                                        // sees the same maxima.
                                        sql = "SELECT IFNULL((SELECT max(gepid) FROM gep  ),0 ) as maxgep, " +
                                        "IFNULL((SELECT max(modositasid) FROM modositas), 0) as maxmod, " +
                                        "IFNULL((select max(rendelesid) from rendeles where " + " rendelesid >= " + ((fm.gepid - 1) * 100000000).ToString() + " and rendelesid < " + (fm.gepid) * 100000000 + "), " + ((fm.gepid - 1) * 100000000).ToString() + ")"
                                        + " as maxrendelesid, IFNULL((select max(asztalrendelesid) from asztal_rendeles where " + " asztalrendelesid >= " + ((fm.gepid - 1) * 100000000).ToString() + " and asztalrendelesid < " + (fm.gepid) * 100000000 + "), " + ((fm.gepid - 1) * 100000000).ToString() + ") as" +
                                            " maxasztalrendelesid, " +
                                            "IFNULL((select max(asztrend_szamlak) from asztal_rendeles_szamlak where  asztrend_szamlak >= " + ((fm.gepid - 1) * 100000000).ToString() + " and asztrend_szamlak < " + (fm.gepid) * 100000000 + "), " + ((fm.gepid - 1) * 100000000).ToString() + ") as" +
                                            " maxasztalrendelesszamlakid, " +
                                            "IFNULL((select max(szamlakid) from rendeles_szamlak where  szamlakid >= " + ((fm.gepid - 1) * 100000000).ToString() + " and szamlakid < " + (fm.gepid) * 100000000 + "), " + ((fm.gepid - 1) * 100000000).ToString() + ") as" +
                                             " maxszamlakid ," +
                                            "IFNULL((select max(rendkifid) from rendeles_kifizetes where  rendkifid >= " + ((fm.gepid - 1) * 100000000).ToString() + " and rendkifid < " + (fm.gepid) * 100000000 + "), " + ((fm.gepid - 1) * 100000000).ToString() + ") as" +
                                            " maxrendkifid, " +
                                            "IFNULL((select max(errorlog) from errorlog where  errorlog >= " + ((fm.gepid - 1) * 100000000).ToString() + " and errorlog < " + (fm.gepid) * 100000000 + "), " + ((fm.gepid - 1) * 100000000).ToString() + ") as" +
                                            " maxerrorlog, " +

                                            "IFNULL((select max(hazhoznetpincerid) from hazhoz_netpincer where  hazhoznetpincerid >= " + ((fm.gepid - 1) * 100000000).ToString() + " and hazhoznetpincerid < " + (fm.gepid) * 100000000 + "), " + ((fm.gepid - 1) * 100000000).ToString() + ") as" +
                                            " maxnetpincer, " +

                                          "IFNULL((select max(hazhozehenid) from hazhoz_ehenhalok where  hazhozehenid >= " + ((fm.gepid - 1) * 100000000).ToString() + " and hazhozehenid < " + (fm.gepid) * 100000000 + "), " + ((fm.gepid - 1) * 100000000).ToString() + ") as" +
                                            " maxehen, " +


                                        "IFNULL((select max(hazhozhonlapid) from hazhoz_honlap where  hazhozhonlapid >= " + ((fm.gepid - 1) * 100000000).ToString() + " and hazhozhonlapid < " + (fm.gepid) * 100000000 + "), " + ((fm.gepid - 1) * 100000000).ToString() + ") as" +
                                            " maxhonlap, " +

                                          "IFNULL((select max(hazhozstornoid) from hazhoz_stornoblokk where  hazhozstornoid >= " + ((fm.gepid - 1) * 100000000).ToString() + " and hazhozstornoid < " + (fm.gepid) * 100000000 + "), " + ((fm.gepid - 1) * 100000000).ToString() + ") as" +
                                            " maxhazhozstornoid, " +
                                            "IFNULL((select max(futartranzakcioid) from hazhoz_futartranzakcio where  futartranzakcioid >= " + ((fm.gepid - 1) * 100000000).ToString() + " and futartranzakcioid < " + (fm.gepid) * 100000000 + "), " + ((fm.gepid - 1) * 100000000).ToString() + ") as maxhazhozfutartranzakcioid";
                                    }
                                    // The query runs on the remote connection while the counter
                                    // updates below go to the local one, so this reader can stay
                                    // open during the local transaction.
                                    using (MySqlCommand cmd = new MySqlCommand(sql, mysqlconn))
                                    {
                                        using (MySqlDataReader rdr = cmd.ExecuteReader())
                                        {
                                            // A SELECT without FROM returns one row, so this
                                            // branch is taken whenever the query itself succeeds.
                                            if (rdr.HasRows)
                                            {
                                                rdr.Read();

                                                // The machine count is stored per restaurant and
                                                // later bounds the block loops of the local survey
                                                // and the pull phase.
                                                maxgepo[j] = Convert.ToInt32(rdr["maxgep"]);

                                                // maxmod comes from an unfiltered MAX, so every
                                                // iteration reads the same kind of value and the
                                                // last restaurant's reading is the one kept.
                                                maxmodosito = Convert.ToInt64(rdr["maxmod"]);
                                                // All counter changes of one restaurant, log entries
                                                // included, commit or roll back together in one
                                                // local transaction.
                                                using (MySqlTransaction trans = dbconn2.BeginTransaction())
                                                {
                                                    try
                                                    {

                                                        // rendeles counter. The setting key is the table
                                                        // name followed by the restaurant id, for example
                                                        // rendeles7 for restaurant 7. A missing key changes
                                                        // nothing here and only raises beallfrissit.
                                                        if (fm.beallitas.ContainsKey("rendeles" + fm.etteremlista[j].ettermekid.ToString()))
                                                        {
                                                            // Only a stored value below the remote maximum in
                                                            // this machine's block causes a change, so counters
                                                            // are only ever raised here. Example: stored
                                                            // 200000040 and remote 200000045 set the counter to
                                                            // 200000045; stored 200000050 is left alone.
                                                            if (Convert.ToInt64(fm.beallitas["rendeles" + fm.etteremlista[j].ettermekid.ToString()]) < Convert.ToInt64(rdr["maxrendelesid"].ToString()))
                                                            {

                                                                // A stored -1 marks a counter that was never set, so
                                                                // raising it is not logged. Any other value that was
                                                                // behind gets an errorlog entry.
                                                                if (fm.beallitas["rendeles" + fm.etteremlista[j].ettermekid.ToString()] != "-1")
                                                                {
                                                                    // errorlog1 numbers the log rows written here. It is
                                                                    // raised in memory, written to the errorlog column
                                                                    // of raktar_ettermek row 1, and then used as the id
                                                                    // of the new errorlog row.
                                                                    fm.beallitas["errorlog1"] = (Convert.ToInt64(fm.beallitas["errorlog1"]) + 1).ToString();
                                                                    sql = "UPDATE raktar_ettermek SET errorlog = '" + fm.beallitas["errorlog1"] + "' WHERE ettermekid = '1'";
                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                    {
                                                                        cmd2.Transaction = trans;
                                                                        cmd2.ExecuteNonQuery();
                                                                    }


                                                                    // The message goes in as the @szoveg parameter,
                                                                    // while the id, the time from fm.curtime and the
                                                                    // machine id are placed in the SQL text; the row
                                                                    // joins the same local transaction.
                                                                    sql = "INSERT INTO errorlog (errorlog, szoveg, ido, gepid) VALUES ('" + fm.beallitas["errorlog1"] + "', @szoveg, '" + fm.curtime() + "', '" + fm.gepid + "')";
                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                    {
                                                                        cmd2.Transaction = trans;


                                                                        cmd2.Parameters.AddWithValue("@szoveg", "rendeles ujra sync");
                                                                        cmd2.ExecuteNonQuery();

                                                                    }
                                                                }
                                                                // The restaurant's rendeles column in
                                                                // raktar_ettermek takes the remote maximum, and the
                                                                // in-memory setting is updated to match.
                                                                sql = "UPDATE raktar_ettermek SET rendeles = '" + rdr["maxrendelesid"].ToString() + "' WHERE ettermekid = '" + fm.etteremlista[j].ettermekid + "'";
                                                                using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                {
                                                                    cmd2.Transaction = trans;

                                                                    cmd2.ExecuteNonQuery();

                                                                }
                                                                fm.beallitas["rendeles" + fm.etteremlista[j].ettermekid.ToString()] = rdr["maxrendelesid"].ToString();
                                                            }

                                                        }else{
                                                            // With no rendeles key for this restaurant, nothing
                                                            // is compared; the reload and rerun from finally are
                                                            // expected to supply the key.
                                                            beallfrissit=1;
                                                        }



                                                        // asztal_rendeles counter, compared with
                                                        // maxasztalrendelesid; the same steps as the
                                                        // rendeles counter, with its own log text.
                                                        if (fm.beallitas.ContainsKey("asztal_rendeles" + fm.etteremlista[j].ettermekid.ToString()))
                                                        {
                                                            if (Convert.ToInt64(fm.beallitas["asztal_rendeles" + fm.etteremlista[j].ettermekid.ToString()]) < Convert.ToInt64(rdr["maxasztalrendelesid"].ToString()))
                                                            {

                                                                // Again -1 means never set: the counter is raised
                                                                // without a log entry.
                                                                if (fm.beallitas["asztal_rendeles" + fm.etteremlista[j].ettermekid.ToString()] != "-1")
                                                                {
                                                                    fm.beallitas["errorlog1"] = (Convert.ToInt64(fm.beallitas["errorlog1"]) + 1).ToString();
                                                                    sql = "UPDATE raktar_ettermek SET errorlog = '" + fm.beallitas["errorlog1"] + "' WHERE ettermekid = '1'";
                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                    {
                                                                        cmd2.Transaction = trans;
                                                                        cmd2.ExecuteNonQuery();
                                                                    }


                                                                    sql = "INSERT INTO errorlog (errorlog, szoveg, ido, gepid) VALUES ('" + fm.beallitas["errorlog1"] + "', @szoveg, '" + fm.curtime() + "', '" + fm.gepid + "')";
                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                    {
                                                                        cmd2.Transaction = trans;
                                                                        cmd2.Parameters.AddWithValue("@szoveg", "asztal_rendeles ujra sync");
                                                                        cmd2.ExecuteNonQuery();

                                                                    }
                                                                }
                                                                // The asztal_rendeles column of raktar_ettermek
                                                                // receives the remote maximum for this restaurant
                                                                // only.
                                                                sql = "UPDATE raktar_ettermek SET asztal_rendeles = '" + rdr["maxasztalrendelesid"].ToString() + "' WHERE ettermekid = '" + fm.etteremlista[j].ettermekid + "'";
                                                                using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                {
                                                                    cmd2.Transaction = trans;

                                                                    cmd2.ExecuteNonQuery();

                                                                }
                                                                // The in-memory setting follows the database so that
                                                                // a later pass compares against the new value.
                                                                fm.beallitas["asztal_rendeles" + fm.etteremlista[j].ettermekid.ToString()] = rdr["maxasztalrendelesid"].ToString();
                                                            }

                                                        }else{
                                                            // A missing asztal_rendeles key also defers to the
                                                            // settings reload and rerun.
                                                            beallfrissit=1;
                                                        }


                                                        // rendeles_szamlak counter, compared with
                                                        // maxszamlakid, which the query reads from the
                                                        // szamlakid column of rendeles_szamlak.
                                                        if (fm.beallitas.ContainsKey("rendeles_szamlak" + fm.etteremlista[j].ettermekid.ToString()))
                                                        {
                                                            if (Convert.ToInt64(fm.beallitas["rendeles_szamlak" + fm.etteremlista[j].ettermekid.ToString()]) < Convert.ToInt64(rdr["maxszamlakid"].ToString()))
                                                            {

                                                                if (fm.beallitas["rendeles_szamlak" + fm.etteremlista[j].ettermekid.ToString()] != "-1")
                                                                {
                                                                    fm.beallitas["errorlog1"] = (Convert.ToInt64(fm.beallitas["errorlog1"]) + 1).ToString();
                                                                    sql = "UPDATE raktar_ettermek SET errorlog = '" + fm.beallitas["errorlog1"] + "' WHERE ettermekid = '1'";
                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                    {
                                                                        cmd2.Transaction = trans;
                                                                        cmd2.ExecuteNonQuery();
                                                                    }


                                                                    sql = "INSERT INTO errorlog (errorlog, szoveg, ido, gepid) VALUES ('" + fm.beallitas["errorlog1"] + "', @szoveg, '" + fm.curtime() + "', '" + fm.gepid + "')";
                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                    {
                                                                        cmd2.Transaction = trans;
                                                                        cmd2.Parameters.AddWithValue("@szoveg", "rendeles_szamlak ujra sync");
                                                                        cmd2.ExecuteNonQuery();

                                                                    }
                                                                }
                                                                // Written into the rendeles_szamlak column of
                                                                // raktar_ettermek.
                                                                sql = "UPDATE raktar_ettermek SET rendeles_szamlak = '" + rdr["maxszamlakid"].ToString() + "' WHERE ettermekid = '" + fm.etteremlista[j].ettermekid + "'";
                                                                using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                {
                                                                    cmd2.Transaction = trans;

                                                                    cmd2.ExecuteNonQuery();

                                                                }
                                                                fm.beallitas["rendeles_szamlak" + fm.etteremlista[j].ettermekid.ToString()] = rdr["maxszamlakid"].ToString();
                                                            }
                                                        }else{
                                                            beallfrissit=1;
                                                        }



                                                        // asztal_rendeles_szamlak counter, compared with
                                                        // maxasztalrendelesszamlakid, taken from the
                                                        // asztrend_szamlak column.
                                                        if (fm.beallitas.ContainsKey("asztal_rendeles_szamlak" + fm.etteremlista[j].ettermekid.ToString()))
                                                        {
                                                            if (Convert.ToInt64(fm.beallitas["asztal_rendeles_szamlak" + fm.etteremlista[j].ettermekid.ToString()]) < Convert.ToInt64(rdr["maxasztalrendelesszamlakid"].ToString()))
                                                            {

                                                                if (fm.beallitas["asztal_rendeles_szamlak" + fm.etteremlista[j].ettermekid.ToString()] != "-1")
                                                                {
                                                                    fm.beallitas["errorlog1"] = (Convert.ToInt64(fm.beallitas["errorlog1"]) + 1).ToString();
                                                                    sql = "UPDATE raktar_ettermek SET errorlog = '" + fm.beallitas["errorlog1"] + "' WHERE ettermekid = '1'";
                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                    {
                                                                        cmd2.Transaction = trans;
                                                                        cmd2.ExecuteNonQuery();
                                                                    }


                                                                    sql = "INSERT INTO errorlog (errorlog, szoveg, ido, gepid) VALUES ('" + fm.beallitas["errorlog1"] + "', @szoveg, '" + fm.curtime() + "', '" + fm.gepid + "')";
                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                    {
                                                                        cmd2.Transaction = trans;
                                                                        cmd2.Parameters.AddWithValue("@szoveg", "asztal_rendeles_szamlak ujra sync");
                                                                        cmd2.ExecuteNonQuery();

                                                                    }
                                                                }
                                                                // Written into the asztal_rendeles_szamlak column of
                                                                // raktar_ettermek.
                                                                sql = "UPDATE raktar_ettermek SET asztal_rendeles_szamlak = '" + rdr["maxasztalrendelesszamlakid"].ToString() + "' WHERE ettermekid = '" + fm.etteremlista[j].ettermekid + "'";
                                                                using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                {
                                                                    cmd2.Transaction = trans;

                                                                    cmd2.ExecuteNonQuery();

                                                                }
                                                                fm.beallitas["asztal_rendeles_szamlak" + fm.etteremlista[j].ettermekid.ToString()] = rdr["maxasztalrendelesszamlakid"].ToString();
                                                            }
                                                        }else{
                                                            beallfrissit=1;
                                                        }

                                                        // rendeles_kifizetes counter, compared with
                                                        // maxrendkifid, taken from the rendkifid column.
                                                        if (fm.beallitas.ContainsKey("rendeles_kifizetes" + fm.etteremlista[j].ettermekid.ToString()))
                                                        {

                                                            if (Convert.ToInt64(fm.beallitas["rendeles_kifizetes" + fm.etteremlista[j].ettermekid.ToString()]) < Convert.ToInt64(rdr["maxrendkifid"].ToString()))
                                                            {
                                                                if (fm.beallitas["rendeles_kifizetes" + fm.etteremlista[j].ettermekid.ToString()] != "-1")
                                                                {
                                                                    fm.beallitas["errorlog1"] = (Convert.ToInt64(fm.beallitas["errorlog1"]) + 1).ToString();
                                                                    sql = "UPDATE raktar_ettermek SET errorlog = '" + fm.beallitas["errorlog1"] + "' WHERE ettermekid = '1'";
                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                    {
                                                                        cmd2.Transaction = trans;
                                                                        cmd2.ExecuteNonQuery();
                                                                    }


                                                                    sql = "INSERT INTO errorlog (errorlog, szoveg, ido, gepid) VALUES ('" + fm.beallitas["errorlog1"] + "', @szoveg, '" + fm.curtime() + "', '" + fm.gepid + "')";
                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                    {
                                                                        cmd2.Transaction = trans;
                                                                        cmd2.Parameters.AddWithValue("@szoveg", "rendeles_kifizetes ujra sync");
                                                                        cmd2.ExecuteNonQuery();

                                                                    }
                                                                }
                                                                // Written into the rendeles_kifizetes column of
                                                                // raktar_ettermek.
                                                                sql = "UPDATE raktar_ettermek SET rendeles_kifizetes = '" + rdr["maxrendkifid"].ToString() + "' WHERE ettermekid = '" + fm.etteremlista[j].ettermekid + "'";
                                                                using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                {
                                                                    cmd2.Transaction = trans;

                                                                    cmd2.ExecuteNonQuery();

                                                                }
                                                                fm.beallitas["rendeles_kifizetes" + fm.etteremlista[j].ettermekid.ToString()] = rdr["maxrendkifid"].ToString();
                                                            }
                                                        }else{
                                                            beallfrissit=1;
                                                        }


                                                        // errorlog counter per restaurant, compared with
                                                        // maxerrorlog. For restaurant 1 the key built here
                                                        // is errorlog1, the same setting that numbers the
                                                        // log rows written in this phase.
                                                        if (fm.beallitas.ContainsKey("errorlog" + fm.etteremlista[j].ettermekid.ToString()))
                                                        {
                                                            if (Convert.ToInt64(fm.beallitas["errorlog" + fm.etteremlista[j].ettermekid.ToString()]) < Convert.ToInt64(rdr["maxerrorlog"].ToString()))
                                                            {
                                                                // When this branch logs, it first raises errorlog1
                                                                // and then, for restaurant 1, overwrites the same
                                                                // column of the same raktar_ettermek row with the
                                                                // remote maximum.
                                                                if (fm.beallitas["errorlog" + fm.etteremlista[j].ettermekid.ToString()] != "-1")
                                                                {
                                                                    fm.beallitas["errorlog1"] = (Convert.ToInt64(fm.beallitas["errorlog1"]) + 1).ToString();
                                                                    sql = "UPDATE raktar_ettermek SET errorlog = '" + fm.beallitas["errorlog1"] + "' WHERE ettermekid = '1'";
                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                    {
                                                                        cmd2.Transaction = trans;
                                                                        cmd2.ExecuteNonQuery();
                                                                    }


                                                                    sql = "INSERT INTO errorlog (errorlog, szoveg, ido, gepid) VALUES ('" + fm.beallitas["errorlog1"] + "', @szoveg, '" + fm.curtime() + "', '" + fm.gepid + "')";
                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                    {
                                                                        cmd2.Transaction = trans;
                                                                        cmd2.Parameters.AddWithValue("@szoveg", "errorlog ujra sync");
                                                                        cmd2.ExecuteNonQuery();

                                                                    }
                                                                }
                                                                // Written into the errorlog column of
                                                                // raktar_ettermek for this restaurant.
                                                                sql = "UPDATE raktar_ettermek SET errorlog = '" + rdr["maxerrorlog"].ToString() + "' WHERE ettermekid = '" + fm.etteremlista[j].ettermekid + "'";
                                                                using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                {
                                                                    cmd2.Transaction = trans;

                                                                    cmd2.ExecuteNonQuery();

                                                                }
                                                                fm.beallitas["errorlog" + fm.etteremlista[j].ettermekid.ToString()] = rdr["maxerrorlog"].ToString();
                                                            }
                                                        }else{
                                                            beallfrissit=1;
                                                        }



                                                        // hazhoz_netpincer counter, compared with
                                                        // maxnetpincer from the hazhoznetpincerid column.
                                                        if (fm.beallitas.ContainsKey("hazhoz_netpincer" + fm.etteremlista[j].ettermekid.ToString()))
                                                        {

                                                            if (Convert.ToInt64(fm.beallitas["hazhoz_netpincer" + fm.etteremlista[j].ettermekid.ToString()]) < Convert.ToInt64(rdr["maxnetpincer"].ToString()))
                                                            {
                                                                if (fm.beallitas["hazhoz_netpincer" + fm.etteremlista[j].ettermekid.ToString()] != "-1")
                                                                {
                                                                    fm.beallitas["errorlog1"] = (Convert.ToInt64(fm.beallitas["errorlog1"]) + 1).ToString();
                                                                    sql = "UPDATE raktar_ettermek SET errorlog = '" + fm.beallitas["errorlog1"] + "' WHERE ettermekid = '1'";
                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                    {
                                                                        cmd2.Transaction = trans;
                                                                        cmd2.ExecuteNonQuery();
                                                                    }


                                                                    sql = "INSERT INTO errorlog (errorlog, szoveg, ido, gepid) VALUES ('" + fm.beallitas["errorlog1"] + "', @szoveg, '" + fm.curtime() + "', '" + fm.gepid + "')";
                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                    {
                                                                        cmd2.Transaction = trans;
                                                                        cmd2.Parameters.AddWithValue("@szoveg", "hazhoz_netpincer ujra sync");
                                                                        cmd2.ExecuteNonQuery();

                                                                    }
                                                                }
                                                                // Written into the hazhoz_netpincer column of
                                                                // raktar_ettermek.
                                                                sql = "UPDATE raktar_ettermek SET hazhoz_netpincer = '" + rdr["maxnetpincer"].ToString() + "' WHERE ettermekid = '" + fm.etteremlista[j].ettermekid + "'";
                                                                using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                {
                                                                    cmd2.Transaction = trans;

                                                                    cmd2.ExecuteNonQuery();

                                                                }
                                                                fm.beallitas["hazhoz_netpincer" + fm.etteremlista[j].ettermekid.ToString()] = rdr["maxnetpincer"].ToString();
                                                            }
                                                        }else{
                                                            beallfrissit=1;
                                                        }

                                                        // hazhoz_ehenhalok counter, compared with maxehen
                                                        // from the hazhozehenid column.
                                                        if (fm.beallitas.ContainsKey("hazhoz_ehenhalok" + fm.etteremlista[j].ettermekid.ToString()))
                                                        {

                                                            if (Convert.ToInt64(fm.beallitas["hazhoz_ehenhalok" + fm.etteremlista[j].ettermekid.ToString()]) < Convert.ToInt64(rdr["maxehen"].ToString()))
                                                            {
                                                                if (fm.beallitas["hazhoz_ehenhalok" + fm.etteremlista[j].ettermekid.ToString()] != "-1")
                                                                {
                                                                    fm.beallitas["errorlog1"] = (Convert.ToInt64(fm.beallitas["errorlog1"]) + 1).ToString();
                                                                    sql = "UPDATE raktar_ettermek SET errorlog = '" + fm.beallitas["errorlog1"] + "' WHERE ettermekid = '1'";
                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                    {
                                                                        cmd2.Transaction = trans;
                                                                        cmd2.ExecuteNonQuery();
                                                                    }


                                                                    sql = "INSERT INTO errorlog (errorlog, szoveg, ido, gepid) VALUES ('" + fm.beallitas["errorlog1"] + "', @szoveg, '" + fm.curtime() + "', '" + fm.gepid + "')";
                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                    {
                                                                        cmd2.Transaction = trans;
                                                                        cmd2.Parameters.AddWithValue("@szoveg", "hazhoz_ehenhalok ujra sync");
                                                                        cmd2.ExecuteNonQuery();

                                                                    }
                                                                }
                                                                // Written into the hazhoz_ehenhalok column of
                                                                // raktar_ettermek.
                                                                sql = "UPDATE raktar_ettermek SET hazhoz_ehenhalok = '" + rdr["maxehen"].ToString() + "' WHERE ettermekid = '" + fm.etteremlista[j].ettermekid + "'";
                                                                using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                {
                                                                    cmd2.Transaction = trans;

                                                                    cmd2.ExecuteNonQuery();

                                                                }
                                                                fm.beallitas["hazhoz_ehenhalok" + fm.etteremlista[j].ettermekid.ToString()] = rdr["maxehen"].ToString();
                                                            }
                                                        }else{
                                                            beallfrissit=1;
                                                        }


                                                        // hazhoz_honlap counter, compared with maxhonlap
                                                        // from the hazhozhonlapid column.
                                                        if (fm.beallitas.ContainsKey("hazhoz_honlap" + fm.etteremlista[j].ettermekid.ToString()))
                                                        {
                                                            if (Convert.ToInt64(fm.beallitas["hazhoz_honlap" + fm.etteremlista[j].ettermekid.ToString()]) < Convert.ToInt64(rdr["maxhonlap"].ToString()))
                                                            {
                                                                if (fm.beallitas["hazhoz_honlap" + fm.etteremlista[j].ettermekid.ToString()] != "-1")
                                                                {
                                                                    fm.beallitas["errorlog1"] = (Convert.ToInt64(fm.beallitas["errorlog1"]) + 1).ToString();
                                                                    sql = "UPDATE raktar_ettermek SET errorlog = '" + fm.beallitas["errorlog1"] + "' WHERE ettermekid = '1'";
                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                    {
                                                                        cmd2.Transaction = trans;
                                                                        cmd2.ExecuteNonQuery();
                                                                    }


                                                                    sql = "INSERT INTO errorlog (errorlog, szoveg, ido, gepid) VALUES ('" + fm.beallitas["errorlog1"] + "', @szoveg, '" + fm.curtime() + "', '" + fm.gepid + "')";
                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                    {
                                                                        cmd2.Transaction = trans;
                                                                        cmd2.Parameters.AddWithValue("@szoveg", "hazhoz_honlap ujra sync");
                                                                        cmd2.ExecuteNonQuery();

                                                                    }
                                                                }
                                                                // Written into the hazhoz_honlap column of
                                                                // raktar_ettermek.
                                                                sql = "UPDATE raktar_ettermek SET hazhoz_honlap = '" + rdr["maxhonlap"].ToString() + "' WHERE ettermekid = '" + fm.etteremlista[j].ettermekid + "'";
                                                                using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                {
                                                                    cmd2.Transaction = trans;

                                                                    cmd2.ExecuteNonQuery();

                                                                }
                                                                fm.beallitas["hazhoz_honlap" + fm.etteremlista[j].ettermekid.ToString()] = rdr["maxhonlap"].ToString();
                                                            }
                                                        }else{
                                                            beallfrissit=1;
                                                        }




                                                        // hazhoz_stornoblokk counter, compared with
                                                        // maxhazhozstornoid from the hazhozstornoid column.
                                                        if (fm.beallitas.ContainsKey("hazhoz_stornoblokk" + fm.etteremlista[j].ettermekid.ToString()))
                                                        {

                                                            if (Convert.ToInt64(fm.beallitas["hazhoz_stornoblokk" + fm.etteremlista[j].ettermekid.ToString()]) < Convert.ToInt64(rdr["maxhazhozstornoid"].ToString()))
                                                            {
                                                                if (fm.beallitas["hazhoz_stornoblokk" + fm.etteremlista[j].ettermekid.ToString()] != "-1")
                                                                {
                                                                    fm.beallitas["errorlog1"] = (Convert.ToInt64(fm.beallitas["errorlog1"]) + 1).ToString();
                                                                    sql = "UPDATE raktar_ettermek SET errorlog = '" + fm.beallitas["errorlog1"] + "' WHERE ettermekid = '1'";
                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                    {
                                                                        cmd2.Transaction = trans;
                                                                        cmd2.ExecuteNonQuery();
                                                                    }


                                                                    sql = "INSERT INTO errorlog (errorlog, szoveg, ido, gepid) VALUES ('" + fm.beallitas["errorlog1"] + "', @szoveg, '" + fm.curtime() + "', '" + fm.gepid + "')";
                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                    {
                                                                        cmd2.Transaction = trans;
                                                                        cmd2.Parameters.AddWithValue("@szoveg", "hazhoz_stornoblokk ujra sync");
                                                                        cmd2.ExecuteNonQuery();

                                                                    }
                                                                }
                                                                // Written into the hazhoz_stornoblokk column of
                                                                // raktar_ettermek.
                                                                sql = "UPDATE raktar_ettermek SET hazhoz_stornoblokk = '" + rdr["maxhazhozstornoid"].ToString() + "' WHERE ettermekid = '" + fm.etteremlista[j].ettermekid + "'";
                                                                using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                {
                                                                    cmd2.Transaction = trans;

                                                                    cmd2.ExecuteNonQuery();

                                                                }
                                                                fm.beallitas["hazhoz_stornoblokk" + fm.etteremlista[j].ettermekid.ToString()] = rdr["maxhazhozstornoid"].ToString();
                                                            }
                                                        }else{
                                                            beallfrissit=1;
                                                        }




                                                        // hazhoz_futartranzakcio counter, compared with
                                                        // maxhazhozfutartranzakcioid from the
                                                        // futartranzakcioid column.
                                                        if (fm.beallitas.ContainsKey("hazhoz_futartranzakcio" + fm.etteremlista[j].ettermekid.ToString()))
                                                        {

                                                            if (Convert.ToInt64(fm.beallitas["hazhoz_futartranzakcio" + fm.etteremlista[j].ettermekid.ToString()]) < Convert.ToInt64(rdr["maxhazhozfutartranzakcioid"].ToString()))
                                                            {
                                                                if (fm.beallitas["hazhoz_futartranzakcio" + fm.etteremlista[j].ettermekid.ToString()] != "-1")
                                                                {
                                                                    fm.beallitas["errorlog1"] = (Convert.ToInt64(fm.beallitas["errorlog1"]) + 1).ToString();
                                                                    sql = "UPDATE raktar_ettermek SET errorlog = '" + fm.beallitas["errorlog1"] + "' WHERE ettermekid = '1'";
                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                    {
                                                                        cmd2.Transaction = trans;
                                                                        cmd2.ExecuteNonQuery();
                                                                    }


                                                                    sql = "INSERT INTO errorlog (errorlog, szoveg, ido, gepid) VALUES ('" + fm.beallitas["errorlog1"] + "', @szoveg, '" + fm.curtime() + "', '" + fm.gepid + "')";
                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                    {
                                                                        cmd2.Transaction = trans;
                                                                        cmd2.Parameters.AddWithValue("@szoveg", "hazhoz_futartranzakcio ujra sync");
                                                                        cmd2.ExecuteNonQuery();

                                                                    }
                                                                }
                                                                // Written into the hazhoz_futartranzakcio column of
                                                                // raktar_ettermek.
                                                                sql = "UPDATE raktar_ettermek SET hazhoz_futartranzakcio = '" + rdr["maxhazhozfutartranzakcioid"].ToString() + "' WHERE ettermekid = '" + fm.etteremlista[j].ettermekid + "'";
                                                                using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                {
                                                                    cmd2.Transaction = trans;

                                                                    cmd2.ExecuteNonQuery();

                                                                }
                                                                fm.beallitas["hazhoz_futartranzakcio" + fm.etteremlista[j].ettermekid.ToString()] = rdr["maxhazhozfutartranzakcioid"].ToString();
                                                            }
                                                        }else{
                                                            beallfrissit=1;
                                                        }
                                                        // The commit comes only after all eleven counters of
                                                        // this restaurant were handled.
                                                        trans.Commit();
                                                    }
                                                    catch (Exception e)
                                                    {
                                                        // Any error undoes this restaurant's local writes
                                                        // and sets status to 0, so every later phase skips.
                                                        // The message and stack trace are kept in statuserr
                                                        // and reported through fm.hiba.
                                                        trans.Rollback();
                                                        status = 0;
                                                        statuserr = e.Message + e.StackTrace.ToString();
                                                        fm.hiba(e.Message + e.StackTrace.ToString());
                                                    }
                                                }
                                            }
                                            // The reader is closed before the next restaurant's
                                            // query is sent on the same remote connection.
                                            rdr.Close();
                                        }
                                    }
                                }
                            }




                            // Pull of new hazhoz_netpincer rows: remote rows whose id is not
                            // present locally and whose netp_status is null are copied in one
                            // transaction per restaurant.
                            if (status == 1)
                            {
                                // The loop condition stops the phase as soon as one restaurant's
                                // transaction has failed.
                                for (int j = 0; j < fm.etteremlista.Length && status == 1; j++)
                                {


                                    // maxid collects the local ids, seeded with -1 so that NOT IN
                                    // ( -1 ) is still valid when the local table is empty.
                                    string maxid = "-1";

                                    if (raktaradatbazis == 1)
                                    {
                                        // Local ids are read from dbconn2, filtered by restaurant
                                        // in raktaradatbazis mode.
                                        sql = "SELECT hazhoznetpincerid  FROM hazhoz_netpincer WHERE hazhoz_netpincer_etteremid = '" + fm.etteremlista[j].ettermekid + "'";
                                    }
                                    else
                                    {
                                        sql = "SELECT hazhoznetpincerid  FROM hazhoz_netpincer";
                                    }
                                    using (MySqlCommand cmd = new MySqlCommand(sql, dbconn2))
                                    {
                                        using (MySqlDataReader rdr = cmd.ExecuteReader())
                                        {

                                            while (rdr.Read())
                                            {
                                                // Example: local ids 5 and 9 give "-1,5,9". The
                                                // whole list is placed into the next SQL text, so
                                                // its length grows with the local table.
                                                maxid = maxid + "," + rdr["hazhoznetpincerid"].ToString();
                                            }
                                            rdr.Close();
                                        }
                                    }
                                    if (raktaradatbazis == 1)
                                    {
                                        // The column list is rendelestablamezok[6], the same index
                                        // the change-log phase gives hazhoz_netpincer (its code
                                        // 106 minus 100).
                                        sql = "SELECT " + rendelestablamezok[6] + " FROM hazhoz_netpincer WHERE hazhoz_netpincer_etteremid =  '" + fm.etteremlista[j].ettermekid + "' AND hazhoznetpincerid NOT IN ( " + maxid + ") AND netp_status is null ";
                                    }
                                    else
                                    {
                                        sql = "SELECT " + rendelestablamezok[6] + " FROM hazhoz_netpincer WHERE hazhoznetpincerid NOT IN ( " + maxid + ") AND netp_status is null ";
                                    }
                                    // The selection runs on the remote connection; the inserts go
                                    // to the local one.
                                    using (MySqlCommand cmd = new MySqlCommand(sql, mysqlconn))
                                    {
                                        using (MySqlDataReader rdr = cmd.ExecuteReader())
                                        {
                                            // With no new rows, no local transaction is opened at
                                            // all.
                                            if (rdr.HasRows)
                                            {

                                                // All new rows of one restaurant commit or roll back
                                                // together.
                                                using (MySqlTransaction trans = dbconn2.BeginTransaction())
                                                {
                                                    try
                                                    {
                                                        // The flag is raised before the inserts, so the
                                                        // netpincer refresh in finally also runs when this
                                                        // batch rolls back.
                                                        netpincer = 1;




                                                        // The INSERT names each selected column with a
                                                        // parameter of the same name. Example: columns a and
                                                        // b give INSERT INTO hazhoz_netpincer (a, b,
                                                        // syncfel) VALUES (@a, @b, 1).
                                                        sql = "INSERT INTO hazhoz_netpincer (";
                                                        string values = "";

                                                        // Column names are taken from the reader, so the
                                                        // INSERT always matches exactly what the remote
                                                        // SELECT returned.
                                                        string[] mezol = new string[rdr.FieldCount];

                                                        for (int i = 0; i < rdr.FieldCount; i++)
                                                        {
                                                            mezol[i] = rdr.GetName(i);
                                                        }

                                                        for (int i = 0; i < mezol.Length; i++)
                                                        {
                                                            sql = sql + mezol[i];
                                                            values = values + "@" + mezol[i];
                                                            // Commas go between names only, never after the last
                                                            // one.
                                                            if (i < rdr.FieldCount - 1)
                                                            {
                                                                sql = sql + ", ";
                                                                values = values + ", ";
                                                            }
                                                        }

                                                        // syncfel = 1 marks the copy as already
                                                        // synchronized, so the push phase, which picks rows
                                                        // with a null syncfel, does not send it back.
                                                        sql = sql + ", syncfel" +
                                                            ") VALUES (" + values +
                                                            ", 1)";

                                                        // One INSERT runs per remote row, inside the
                                                        // restaurant's local transaction.
                                                        while (rdr.Read())
                                                        {

                                                            // A fresh command per row carries that row's values
                                                            // as parameters.
                                                            using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                            {
                                                                cmd2.Transaction = trans;



                                                                for (int i = 0; i < mezol.Length; i++)
                                                                {
                                                                    // Values are passed as the reader returns them,
                                                                    // DBNull included for SQL NULL.
                                                                    cmd2.Parameters.AddWithValue("@" + mezol[i], rdr[mezol[i]]);
                                                                }

                                                                cmd2.ExecuteNonQuery();
                                                            }
                                                        }
                                                        // The batch is committed only after every row of
                                                        // this restaurant was inserted.
                                                        trans.Commit();
                                                    }
                                                    catch (Exception e)
                                                    {
                                                        // A failed insert undoes the whole restaurant batch
                                                        // and sets status 0, which ends this loop and skips
                                                        // the later phases.
                                                        trans.Rollback();
                                                        status = 0;
                                                        statuserr = e.Message + e.StackTrace.ToString();
                                                        fm.hiba(e.Message + e.StackTrace.ToString());
                                                    }
                                                }
                                            }
                                            rdr.Close();
                                        }
                                    }
                                }
                            }


                            // Pull of new hazhoz_ehenhalok rows, built the same way as the
                            // netpincer pull.
                            if (status == 1)
                            {
                                for (int j = 0; j < fm.etteremlista.Length && status == 1; j++)
                                {


                                    // Local id list seeded with -1 for the NOT IN filter.
                                    string maxid = "-1";

                                    if (raktaradatbazis == 1)
                                    {
                                        // Local hazhozehenid values, per restaurant in
                                        // raktaradatbazis mode.
                                        sql = "SELECT hazhozehenid  FROM hazhoz_ehenhalok WHERE hazhoz_ehenhalok_etteremid = '" + fm.etteremlista[j].ettermekid + "'";
                                    }
                                    else
                                    {
                                        sql = "SELECT hazhozehenid  FROM hazhoz_ehenhalok";
                                    }
                                    using (MySqlCommand cmd = new MySqlCommand(sql, dbconn2))
                                    {
                                        using (MySqlDataReader rdr = cmd.ExecuteReader())
                                        {

                                            while (rdr.Read())
                                            {
                                                maxid = maxid + "," + rdr["hazhozehenid"].ToString();
                                            }
                                            rdr.Close();
                                        }
                                    }
                                    if (raktaradatbazis == 1)
                                    {
                                        // Column list rendelestablamezok[8], matching code 108 in
                                        // the change-log phase; only rows with a null ehen_status
                                        // are copied.
                                        sql = "SELECT " + rendelestablamezok[8] + " FROM hazhoz_ehenhalok WHERE hazhoz_ehenhalok_etteremid =  '" + fm.etteremlista[j].ettermekid + "' AND hazhozehenid NOT IN ( " + maxid + ") AND ehen_status is null ";
                                    }
                                    else
                                    {
                                        sql = "SELECT " + rendelestablamezok[8] + " FROM hazhoz_ehenhalok WHERE hazhozehenid NOT IN ( " + maxid + ") AND ehen_status is null ";
                                    }
                                    using (MySqlCommand cmd = new MySqlCommand(sql, mysqlconn))
                                    {
                                        using (MySqlDataReader rdr = cmd.ExecuteReader())
                                        {
                                            if (rdr.HasRows)
                                            {

                                                using (MySqlTransaction trans = dbconn2.BeginTransaction())
                                                {
                                                    try
                                                    {
                                                        // Raised before the inserts, so fm.ehenfeltolt runs
                                                        // in finally even if the batch rolls back.
                                                        ehen = 1;




                                                        // Same INSERT layout as above, ending with syncfel
                                                        // set to 1.
                                                        sql = "INSERT INTO hazhoz_ehenhalok (";
                                                        string values = "";

                                                        string[] mezol = new string[rdr.FieldCount];

                                                        for (int i = 0; i < rdr.FieldCount; i++)
                                                        {
                                                            mezol[i] = rdr.GetName(i);
                                                        }

                                                        for (int i = 0; i < mezol.Length; i++)
                                                        {
                                                            sql = sql + mezol[i];
                                                            values = values + "@" + mezol[i];
                                                            if (i < rdr.FieldCount - 1)
                                                            {
                                                                sql = sql + ", ";
                                                                values = values + ", ";
                                                            }
                                                        }

                                                        sql = sql + ", syncfel" +
                                                            ") VALUES (" + values +
                                                            ", 1)";

                                                        while (rdr.Read())
                                                        {

                                                            using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                            {
                                                                cmd2.Transaction = trans;



                                                                for (int i = 0; i < mezol.Length; i++)
                                                                {
                                                                    cmd2.Parameters.AddWithValue("@" + mezol[i], rdr[mezol[i]]);
                                                                }

                                                                cmd2.ExecuteNonQuery();
                                                            }
                                                        }
                                                        // One commit per restaurant.
                                                        trans.Commit();
                                                    }
                                                    catch (Exception e)
                                                    {
                                                        trans.Rollback();
                                                        status = 0;
                                                        statuserr = e.Message + e.StackTrace.ToString();
                                                        fm.hiba(e.Message + e.StackTrace.ToString());
                                                    }
                                                }
                                            }
                                            rdr.Close();
                                        }
                                    }
                                }
                            }




                            // Pull of new hazhoz_honlap rows, same layout as the two pulls above.
                            if (status == 1)
                            {
                                for (int j = 0; j < fm.etteremlista.Length && status == 1; j++)
                                {


                                    // Local id list seeded with -1.
                                    string maxid = "-1";

                                    if (raktaradatbazis == 1)
                                    {
                                        sql = "SELECT hazhozhonlapid  FROM hazhoz_honlap WHERE hazhoz_honlap_etteremid = '" + fm.etteremlista[j].ettermekid + "'";
                                    }
                                    else
                                    {
                                        sql = "SELECT hazhozhonlapid  FROM hazhoz_honlap";
                                    }
                                    using (MySqlCommand cmd = new MySqlCommand(sql, dbconn2))
                                    {
                                        using (MySqlDataReader rdr = cmd.ExecuteReader())
                                        {

                                            while (rdr.Read())
                                            {
                                                maxid = maxid + "," + rdr["hazhozhonlapid"].ToString();
                                            }
                                            rdr.Close();
                                        }
                                    }
                                    if (raktaradatbazis == 1)
                                    {
                                        // Column list rendelestablamezok[9], matching code 109 in
                                        // the change-log phase; only rows with a null
                                        // honlap_status are copied.
                                        sql = "SELECT " + rendelestablamezok[9] + " FROM hazhoz_honlap WHERE hazhoz_honlap_etteremid =  '" + fm.etteremlista[j].ettermekid + "' AND hazhozhonlapid NOT IN ( " + maxid + ") AND honlap_status is null ";
                                    }
                                    else
                                    {
                                        sql = "SELECT " + rendelestablamezok[9] + " FROM hazhoz_honlap WHERE hazhozhonlapid NOT IN ( " + maxid + ") AND honlap_status is null ";
                                    }
                                    using (MySqlCommand cmd = new MySqlCommand(sql, mysqlconn))
                                    {
                                        using (MySqlDataReader rdr = cmd.ExecuteReader())
                                        {
                                            if (rdr.HasRows)
                                            {

                                                using (MySqlTransaction trans = dbconn2.BeginTransaction())
                                                {
                                                    try
                                                    {
                                                        // Raised before the inserts, so fm.honlapfeltolt
                                                        // runs in finally.
                                                        honlap = 1;




                                                        sql = "INSERT INTO hazhoz_honlap (";
                                                        string values = "";

                                                        string[] mezol = new string[rdr.FieldCount];

                                                        for (int i = 0; i < rdr.FieldCount; i++)
                                                        {
                                                            mezol[i] = rdr.GetName(i);
                                                        }

                                                        for (int i = 0; i < mezol.Length; i++)
                                                        {
                                                            sql = sql + mezol[i];
                                                            values = values + "@" + mezol[i];
                                                            if (i < rdr.FieldCount - 1)
                                                            {
                                                                sql = sql + ", ";
                                                                values = values + ", ";
                                                            }
                                                        }

                                                        sql = sql + ", syncfel" +
                                                            ") VALUES (" + values +
                                                            ", 1)";

                                                        while (rdr.Read())
                                                        {

                                                            using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                            {
                                                                cmd2.Transaction = trans;



                                                                for (int i = 0; i < mezol.Length; i++)
                                                                {
                                                                    cmd2.Parameters.AddWithValue("@" + mezol[i], rdr[mezol[i]]);
                                                                }

                                                                cmd2.ExecuteNonQuery();
                                                            }
                                                        }
                                                        trans.Commit();
                                                    }
                                                    catch (Exception e)
                                                    {
                                                        trans.Rollback();
                                                        status = 0;
                                                        statuserr = e.Message + e.StackTrace.ToString();
                                                        fm.hiba(e.Message + e.StackTrace.ToString());
                                                    }
                                                }
                                            }
                                            rdr.Close();
                                        }
                                    }
                                }
                            }






                            // Pull of new asztal_rendeles orders. It also extends legutolso, which
                            // the rendeles pull uses right after.
                            if (status == 1)
                            {
                                for (int j = 0; j < fm.etteremlista.Length && status == 1; j++)
                                {

                                    // Local order ids, per restaurant in raktaradatbazis mode.
                                    if (raktaradatbazis == 1)
                                    {
                                        sql = "SELECT asztalrendelesid  FROM asztal_rendeles WHERE asztal_rendeles_etteremid = '" + fm.etteremlista[j].ettermekid + "'";
                                    }
                                    else
                                    {
                                        sql = "SELECT asztalrendelesid  FROM asztal_rendeles";
                                    }
                                    using (MySqlCommand cmd = new MySqlCommand(sql, dbconn2))
                                    {
                                        using (MySqlDataReader rdr = cmd.ExecuteReader())
                                        {

                                            while (rdr.Read())
                                            {
                                                // legutolso[j] becomes "-1" followed by every local
                                                // asztal_rendeles id of this restaurant.
                                                legutolso[j] = legutolso[j] + "," + rdr["asztalrendelesid"].ToString();
                                            }
                                            rdr.Close();
                                        }
                                    }


                                    // legutolsohr keeps the list from before the imports. The
                                    // change-log phase uses it, so orders imported in this pass
                                    // are not also queued for an update.
                                    legutolsohr[j] = legutolso[j];
                                    if (raktaradatbazis == 1)
                                    {
                                        // Copies remote orders that have a munkanap_id, are not
                                        // local yet, have an asztal_id below 0 and above -100, and
                                        // whose status is null, 1, 3, 4 or 5.
                                        sql = "SELECT " + rendelestablamezok[1] + " FROM asztal_rendeles WHERE asztal_rendeles_etteremid =  '" + fm.etteremlista[j].ettermekid + "' AND munkanap_id is not null AND asztalrendelesid NOT IN ( " + legutolso[j] + ") AND asztal_id is not null AND asztal_id < 0 and asztal_id > -100 AND (status is null or status = 1 or status = 3 or status = 4 or status = 5) ";
                                    }
                                    else
                                    {
                                        // Same filter without the restaurant condition.
                                        sql = "SELECT " + rendelestablamezok[1] + " FROM asztal_rendeles WHERE munkanap_id is not null AND asztalrendelesid NOT IN ( " + legutolso[j] + ") AND asztal_id is not null AND asztal_id < 0 and asztal_id > -100 AND (status is null or status = 1 or status = 3 or status = 4 or status = 5) ";
                                    }
                                    // Selected on the remote connection while the inserts go to
                                    // the local one.
                                    using (MySqlCommand cmd = new MySqlCommand(sql, mysqlconn))
                                    {
                                        using (MySqlDataReader rdr = cmd.ExecuteReader())
                                        {
                                            if (rdr.HasRows)
                                            {
                                                // All imported orders of one restaurant share one
                                                // local transaction.
                                                using (MySqlTransaction trans = dbconn2.BeginTransaction())
                                                {
                                                    try
                                                    {
                                                        // Raised before inserting, so fm.frendelesfrissit
                                                        // runs in finally.
                                                        rendelesek = 1;




                                                        sql = "INSERT INTO asztal_rendeles (";
                                                        string values = "";

                                                        string[] mezol = new string[rdr.FieldCount];

                                                        for (int i = 0; i < rdr.FieldCount; i++)
                                                        {
                                                            mezol[i] = rdr.GetName(i);
                                                        }

                                                        for (int i = 0; i < mezol.Length; i++)
                                                        {
                                                            sql = sql + mezol[i];
                                                            values = values + "@" + mezol[i];
                                                            if (i < rdr.FieldCount - 1)
                                                            {
                                                                sql = sql + ", ";
                                                                values = values + ", ";
                                                            }
                                                        }

                                                        sql = sql + ", syncfel" +
                                                            ") VALUES (" + values +
                                                            ", 1)";

                                                        // Each remote order is inserted with syncfel 1, like
                                                        // the other pulls.
                                                        while (rdr.Read())
                                                        {
                                                            // Each imported order id is added to legutolso[j],
                                                            // so the rendeles pull below, which selects items by
                                                            // asztal_rendeles_id in this list, also fetches the
                                                            // items of orders imported just now.
                                                            legutolso[j] = legutolso[j] + "," + rdr["asztalrendelesid"].ToString();
                                                            using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                            {
                                                                cmd2.Transaction = trans;

                                                                

                                                                for (int i = 0; i < mezol.Length; i++)
                                                                {
                                                                    cmd2.Parameters.AddWithValue("@" + mezol[i], rdr[mezol[i]]);
                                                                }

                                                                cmd2.ExecuteNonQuery();
                                                            }
                                                        }
                                                        // The imported ids stay in legutolso[j] even when
                                                        // this transaction rolls back; status is then 0 and
                                                        // the rendeles pull does not run.
                                                        trans.Commit();
                                                    }
                                                    catch (Exception e)
                                                    {
                                                        trans.Rollback();
                                                        status = 0;
                                                        statuserr = e.Message + e.StackTrace.ToString();
                                                        fm.hiba(e.Message + e.StackTrace.ToString());
                                                    }
                                                }
                                            }
                                            rdr.Close();
                                        }
                                    }

                                }
                            }


                            // Pull of new rendeles rows, limited to items of orders known locally.
                            if (status == 1)
                            {
                                for (int j = 0; j < fm.etteremlista.Length && status == 1; j++)
                                {

                                    if (raktaradatbazis == 1)
                                    {
                                        // Local rendeles ids, per restaurant in raktaradatbazis
                                        // mode.
                                        sql = "SELECT rendelesid  FROM rendeles WHERE rendeles_etteremid = '" + fm.etteremlista[j].ettermekid + "'";
                                    }
                                    else
                                    {
                                        sql = "SELECT rendelesid  FROM rendeles";
                                    }
                                    using (MySqlCommand cmd = new MySqlCommand(sql, dbconn2))
                                    {
                                        using (MySqlDataReader rdr = cmd.ExecuteReader())
                                        {

                                            while (rdr.Read())
                                            {
                                                // legutolsoott[j] lists every local rendeles id
                                                // behind the -1 seed.
                                                legutolsoott[j] = legutolsoott[j] + "," + rdr["rendelesid"].ToString();
                                            }
                                            rdr.Close();
                                        }
                                    }
                                    // legutolsostornooolo keeps the pre-import list; the
                                    // change-log phase reads rendeles changes only for these ids.
                                    legutolsostornooolo[j] = legutolsoott[j];

                                    if (raktaradatbazis == 1)
                                    {
                                        // Items are copied when their asztal_rendeles_id is in the
                                        // local-plus-imported order list, their storno_id is NULL,
                                        // and their id is not yet local.
                                        sql = "SELECT " + rendelestablamezok[0] + " FROM rendeles WHERE  rendeles_etteremid = '" + fm.etteremlista[j].ettermekid + "' AND  storno_id is NULL AND asztal_rendeles_id IN ( " + legutolso[j] + ") AND rendelesid NOT IN (" + legutolsoott[j] + ") ";
                                    }
                                    else
                                    {
                                        // Same filter without the restaurant condition.
                                        sql = "SELECT " + rendelestablamezok[0] + " FROM rendeles WHERE storno_id is NULL AND asztal_rendeles_id IN ( " + legutolso[j] + ") AND rendelesid NOT IN (" + legutolsoott[j] + ") ";
                                    }
                                    using (MySqlCommand cmd = new MySqlCommand(sql, mysqlconn))
                                    {
                                        using (MySqlDataReader rdr = cmd.ExecuteReader())
                                        {
                                            if (rdr.HasRows)
                                            {
                                                using (MySqlTransaction trans = dbconn2.BeginTransaction())
                                                {

                                                    try
                                                    {
                                                        // Raised before inserting, so fm.frendelesfrissit
                                                        // runs.
                                                        rendelesek = 1;

                                                        sql = "INSERT INTO rendeles (";
                                                        string values = "";

                                                        string[] mezol = new string[rdr.FieldCount];

                                                        for (int i = 0; i < rdr.FieldCount; i++)
                                                        {
                                                            mezol[i] = rdr.GetName(i);
                                                        }

                                                        for (int i = 0; i < mezol.Length; i++)
                                                        {
                                                            sql = sql + mezol[i];
                                                            values = values + "@" + mezol[i];
                                                            if (i < rdr.FieldCount - 1)
                                                            {
                                                                sql = sql + ", ";
                                                                values = values + ", ";
                                                            }
                                                        }

                                                        sql = sql + ", syncfel" +
                                                            ") VALUES (" + values +
                                                            ", 1)";

                                                        while (rdr.Read())
                                                        {
                                                            // Imported ids are appended to legutolsoott[j],
                                                            // keeping it in step with the local table.
                                                            legutolsoott[j] = legutolsoott[j] + "," + rdr["rendelesid"].ToString();
                                                            using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                            {

                                                                cmd2.Transaction = trans;


                                                                for (int i = 0; i < mezol.Length; i++)
                                                                {
                                                                    cmd2.Parameters.AddWithValue("@" + mezol[i], rdr[mezol[i]]);
                                                                }

                                                                cmd2.ExecuteNonQuery();


                                                            }
                                                        }



                                                        trans.Commit();
                                                    }
                                                    catch (Exception e)
                                                    {
                                                        trans.Rollback();
                                                        status = 0;
                                                        statuserr = e.Message + e.StackTrace.ToString();
                                                        fm.hiba(e.Message + e.StackTrace.ToString());
                                                    }
                                                }
                                            }
                                            rdr.Close();
                                        }
                                    }
                                }
                            }



                            // Pull of global rows, those with etteremid -100, for tables whose
                            // flag in column 2 of tablak is "1"; this runs only in raktaradatbazis
                            // mode.
                            if (status == 1 && raktaradatbazis == 1)
                            {
                                for (int i = 0; i < tablak.GetLength(0); i++)
                                {
                                    // Only tables flagged "1" hold global rows.
                                    if (tablak[i, 2] == "1")
                                    {


                                        // Smallest local global id, or 0 when there are none.
                                        sql = "SELECT IFNULL(min(" + tablak[i, 1] + "), 0) as minglobalid FROM " + tablak[i, 0] + " WHERE " + tablak[i, 0] + "_etteremid = -100";
                                        using (MySqlCommand cmd = new MySqlCommand(sql, dbconn2))
                                        {
                                            using (MySqlDataReader rdr = cmd.ExecuteReader())
                                            {

                                                // An aggregate query without GROUP BY always returns
                                                // one row, so Read is not checked.
                                                rdr.Read();

                                                // The remote query is built while this reader is
                                                // open and fetches global rows with ids below the
                                                // local minimum. Example: local minimum -40 fetches
                                                // remote global rows with ids below -40; with no
                                                // local global rows the bound is 0.
                                                sql = "SELECT " + tablakmezok[i] + " FROM " + tablak[i, 0] + " WHERE " + tablak[i, 0] + "_etteremid=-100 AND " + tablak[i, 1] + " < " + rdr["minglobalid"].ToString();




                                                rdr.Close();
                                            }
                                        }


                                        // Runs on the remote connection.
                                        using (MySqlCommand cmd = new MySqlCommand(sql, mysqlconn))
                                        {
                                            using (MySqlDataReader rdr = cmd.ExecuteReader())
                                            {

                                                if (rdr.HasRows)
                                                {
                                                    // One local transaction per table.
                                                    using (MySqlTransaction trans = dbconn2.BeginTransaction())
                                                    {
                                                        try
                                                        {
                                                            // Same INSERT layout as the other pulls, with
                                                            // syncfel set to 1.
                                                            sql = "INSERT INTO " + tablak[i, 0] + " (";
                                                            string values = "";

                                                            string[] mezol = new string[rdr.FieldCount];

                                                            for (int ii = 0; ii < rdr.FieldCount; ii++)
                                                            {
                                                                mezol[ii] = rdr.GetName(ii);
                                                            }

                                                            for (int ii = 0; ii < mezol.Length; ii++)
                                                            {
                                                                sql = sql + mezol[ii];
                                                                values = values + "@" + mezol[ii];
                                                                if (ii < rdr.FieldCount - 1)
                                                                {
                                                                    sql = sql + ", ";
                                                                    values = values + ", ";
                                                                }
                                                            }

                                                            sql = sql + ", syncfel" +
                                                                ") VALUES (" + values +
                                                                ", 1)";

                                                            while (rdr.Read())
                                                            {

                                                                using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                {
                                                                    cmd2.Transaction = trans;



                                                                    for (int ii = 0; ii < mezol.Length; ii++)
                                                                    {
                                                                        cmd2.Parameters.AddWithValue("@" + mezol[ii], rdr[mezol[ii]]);
                                                                    }

                                                                    cmd2.ExecuteNonQuery();
                                                                }
                                                            }
                                                            trans.Commit();
                                                        }
                                                        catch (Exception e)
                                                        {
                                                            trans.Rollback();
                                                            status = 0;
                                                            statuserr = e.Message + e.StackTrace.ToString();
                                                            // This report also includes the INSERT text that was
                                                            // being run.
                                                            fm.hiba(e.Message + e.StackTrace.ToString() + sql);
                                                        }
                                                    }
                                                }
                                                rdr.Close();
                                            }
                                        }

                                    }
                                }

                            }








                            // Local side of the block comparison: the same UNION ALL block query
                            // as the remote survey, run on dbconn2 with the machine count from the
                            // counter phase.
                            if (status == 1)
                            {
                                for (int i = 0; i < fm.etteremlista.Length; i++)
                                {
                                    // Restaurants with machine count 0 get no local survey; the
                                    // pull loop below also skips them, since its max is 0.
                                    if (maxgepo[i] > 0)
                                    {
                                        for (int j = 0; j < tablak.GetLength(0); j++)
                                        {
                                            sql = "";


                                            // Unlike the remote survey, every table gets a local
                                            // list here, raktar_ettermek included.
                                            olokicsomaybe[i, j] = new List<long>();

                                            // Example: with maxgepo 2 the query has two selects
                                            // and yields two rows, for blocks 1 and 2.
                                            for (long ii = 1; ii <= maxgepo[i]; ii++)
                                            {

                                                // Same rule as the remote survey: shared tables and
                                                // raktar_ettermek are taken over the whole table,
                                                // the others per restaurant.
                                                if (raktaradatbazis == 0 ||
                                                    (tablak[j, 0] == "hazhoz_szallitas_profil_tetelek"
                                                || tablak[j, 0] == "hazhoz_szallitasi_profil"
                                                || tablak[j, 0] == "hazhoz_cimek"
                                                || tablak[j, 0] == "hazhoz_ugyfel"
                                                || tablak[j, 0] == "hazhoz_varos"
                                                || tablak[j, 0] == "hazhoz_utca"
                                                || tablak[j, 0] == "hazhoz_utca_iranyitoszam"
                                                )
                                                || tablak[j, 0] == "raktar_ettermek")
                                                {
                                                    sql = sql + "SELECT " + ii.ToString() + " as gepid, IFNULL(max(" + tablak[j, 1] + "), " + (((ii) - 1) * 100000000).ToString() + ") as maxide FROM " + tablak[j, 0] + " where " + tablak[j, 1] + " >= " + ((ii - 1) * 100000000).ToString() +
                                                    "  AND " + tablak[j, 1] + " < " + (ii * 100000000).ToString();
                                                }
                                                else
                                                {
                                                    sql = sql + "SELECT " + ii.ToString() + " as gepid, IFNULL(max(" + tablak[j, 1] + "), " + (((ii) - 1) * 100000000).ToString() + ") as maxide FROM " + tablak[j, 0] + " where " + tablak[j, 0] + "_etteremid = " + fm.etteremlista[i].ettermekid.ToString() +
                                                    " AND " + tablak[j, 1] + " >= " + ((ii - 1) * 100000000).ToString() +
                                                    "  AND " + tablak[j, 1] + " < " + (ii * 100000000).ToString();
                                                }
                                                if (ii < maxgepo[i]) sql = sql + " UNION ALL ";

                                            }
                                            // Runs on the local connection, unlike the remote
                                            // survey.
                                            using (MySqlCommand cmd = new MySqlCommand(sql, dbconn2))
                                            {
                                                using (MySqlDataReader rdr = cmd.ExecuteReader())
                                                {
                                                    while (rdr.Read())
                                                    {
                                                        // Row order gives list index ii-1 for block ii,
                                                        // matching maxlista.
                                                        olokicsomaybe[i, j].Add(Convert.ToInt64(rdr["maxide"]));
                                                    }
                                                    rdr.Close();
                                                }
                                            }
                                        }

                                    }
                                }

                                // Pull of new rows block by block: wherever the remote maximum of
                                // a block is above the local one, the remote rows above the local
                                // maximum are copied.
                                for (int j = 0; j < tablak.GetLength(0) && status == 1; j++)
                                {
                                    // With raktaradatbazis 0, raktar_ettermek has no remote survey
                                    // data, so the loop steps past its row.
                                    if (raktaradatbazis == 0 && tablak[j, 0] == "raktar_ettermek")
                                    {
                                        j++;
                                    }



                                    // molikm is the number of restaurant passes: one per
                                    // restaurant, but a single pass for the shared tables and
                                    // raktar_ettermek. Their survey values do not depend on the
                                    // restaurant, so the first restaurant's values stand for all.
                                    int molikm = fm.etteremlista.Length;
                                    if (tablak[j, 0] == "hazhoz_szallitas_profil_tetelek"
                                                || tablak[j, 0] == "hazhoz_szallitasi_profil"
                                                || tablak[j, 0] == "hazhoz_cimek"
                                                || tablak[j, 0] == "hazhoz_ugyfel"
                                                || tablak[j, 0] == "hazhoz_varos"
                                                || tablak[j, 0] == "hazhoz_utca"
                                                || tablak[j, 0] == "hazhoz_utca_iranyitoszam"
                                        || tablak[j, 0] == "raktar_ettermek") molikm = 1;

                                    // The loop ends as soon as a batch has failed.
                                    for (int ett = 0; ett < molikm && status == 1; ett++)
                                    {
                                        // max is this restaurant's machine count, so blocks 1 to
                                        // max are compared.
                                        int max = maxgepo[ett];
                                        if (max > 0)
                                        {




                                            // voltkijelol becomes true when at least one block has
                                            // a local maximum below the remote one; only then is
                                            // the remote table queried. Example: block 1 with
                                            // local 37 and remote 42 marks the table; equal values
                                            // in every block skip it.
                                            bool voltkijelol = false;
                                            for (long ii = 1; ii <= max; ii++)
                                            {


                                                // Block ii sits at list index ii-1 in both lists.
                                                if (olokicsomaybe[ett, j][Convert.ToInt32(ii - 1)] < maxlista[ett, j][Convert.ToInt32(ii - 1)]) voltkijelol = true;
                                            }


                                            if (voltkijelol)
                                            {


                                                // Shared tables are read without a restaurant
                                                // filter; the others are limited by _etteremid.
                                                if (molikm == 1)
                                                {
                                                    sql = "SELECT " + tablakmezok[j] + " FROM " + tablak[j, 0] + " WHERE (";
                                                }
                                                else
                                                {
                                                    sql = "SELECT " + tablakmezok[j] + " FROM " + tablak[j, 0] + " WHERE " + tablak[j, 0] + "_etteremid=" + fm.etteremlista[ett].ettermekid + " AND (";
                                                }
                                                // Each block adds one range condition, and the
                                                // conditions are joined with OR.
                                                for (long ii = 1; ii <= max; ii++)
                                                {
                                                    // For fizetoeszkoz a local maximum of exactly 0 uses
                                                    // >= so that a remote row with id 0 is also copied.
                                                    if (tablak[j, 0] == "fizetoeszkoz" && olokicsomaybe[ett, j][Convert.ToInt32(ii - 1)] == 0)
                                                    {


                                                        sql = sql + " (" + tablak[j, 1] + " >= " + olokicsomaybe[ett, j][Convert.ToInt32(ii - 1)] + " AND " + tablak[j, 1] + " < " + ((ii) * 100000000).ToString() +
                                                       ") ";

                                                    }
                                                    else
                                                    {
                                                        // Otherwise rows strictly above the local maximum up
                                                        // to the block end are fetched. Example: block 2
                                                        // with local maximum 100000005 adds ( id > 100000005
                                                        // AND id < 200000000 ). Blocks without new rows
                                                        // match nothing.
                                                        sql = sql + " (" + tablak[j, 1] + " > " + olokicsomaybe[ett, j][Convert.ToInt32(ii - 1)] + " AND " + tablak[j, 1] + " < " + ((ii) * 100000000).ToString() +
                                                        ") ";
                                                    }
                                                    if (ii < max) sql = sql + " OR ";

                                                }
                                                // The closing parenthesis ends the OR group opened
                                                // in the SELECT head.
                                                sql = sql + ")";
                                                using (MySqlCommand cmd = new MySqlCommand(sql, mysqlconn))
                                                {
                                                    using (MySqlDataReader rdr = cmd.ExecuteReader())
                                                    {
                                                        if (rdr.HasRows)
                                                        {
                                                            using (MySqlTransaction trans = dbconn2.BeginTransaction())
                                                            {
                                                                try
                                                                {


                                                                    // These flags make finally call fm.futarfrissit and
                                                                    // fm.munkanapbetolt.
                                                                    if (tablak[j, 0] == "hazhoz_futar") futarfrissit = 1;
                                                                    if (tablak[j, 0] == "munkanap") munkanapurites = 1;

                                                                    sql = "INSERT INTO " + tablak[j, 0] + " (";
                                                                    string values = "";

                                                                    // raktar_ettermek copies only ettermekid and
                                                                    // etteremnev, although its SELECT returned all
                                                                    // columns.
                                                                    string[] mezol = new string[tablak[j, 0] != "raktar_ettermek" ? rdr.FieldCount : 2];

                                                                    if (tablak[j, 0] == "raktar_ettermek")
                                                                    {
                                                                        mezol[0] = "ettermekid";
                                                                        mezol[1] = "etteremnev";
                                                                    }
                                                                    else
                                                                    {
                                                                        for (int i = 0; i < rdr.FieldCount; i++)
                                                                        {
                                                                            mezol[i] = rdr.GetName(i);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < mezol.Length; i++)
                                                                    {
                                                                        sql = sql + mezol[i];
                                                                        values = values + "@" + mezol[i];
                                                                        // The separator test uses the same count as the
                                                                        // array, so no comma follows the last name.
                                                                        if (i < (tablak[j, 0] != "raktar_ettermek" ? rdr.FieldCount : 2) - 1)
                                                                        {
                                                                            sql = sql + ", ";
                                                                            values = values + ", ";
                                                                        }
                                                                    }

                                                                    // Every copy is stored with syncfel 1, so the push
                                                                    // phase leaves it alone.
                                                                    sql = sql + ", syncfel" +
                                                                        ") VALUES (" + values +
                                                                        ", 1)";

                                                                    while (rdr.Read())
                                                                    {



                                                                        using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                        {
                                                                            cmd2.Transaction = trans;


                                                                            for (int i = 0; i < mezol.Length; i++)
                                                                            {
                                                                                cmd2.Parameters.AddWithValue("@" + mezol[i], rdr[mezol[i]]);
                                                                            }
                                                                            // The inserted row's id and this pass's restaurant
                                                                            // are recorded, so the change-log phase skips the
                                                                            // pair. For shared tables the restaurant is the
                                                                            // first one in the list.
                                                                            modostipus x = new modostipus();
                                                                            x.tablaid = Convert.ToInt64(rdr[tablak[j, 1]]);
                                                                            x.etteremid = Convert.ToInt32(fm.etteremlista[ett].ettermekid);
                                                                            bevittoelem[j].Add(x, 1);

                                                                            // The command runs after the pair is recorded,
                                                                            // inside the same transaction.
                                                                            cmd2.ExecuteNonQuery();


                                                                        }
                                                                    }
                                                                    // All new rows of one table and restaurant commit
                                                                    // together.
                                                                    trans.Commit();
                                                                }
                                                                catch (Exception e)
                                                                {
                                                                    trans.Rollback();
                                                                    status = 0;
                                                                    statuserr = e.Message + e.StackTrace.ToString();
                                                                    fm.hiba(e.Message + e.StackTrace.ToString());
                                                                }
                                                            }
                                                        }
                                                        rdr.Close();
                                                    }
                                                }

                                            }

                                    }


                                    }
                                }




                            }





                            // Change-log phase: read the remote modositas rows written by other
                            // machines since the stored watermark, and queue the changed row ids
                            // per table and restaurant.
                            if (status == 1)
                            {

                                // The CASE turns tablanev into a number: 100, 101, 106, 108 and
                                // 109 for the order tables (100 plus their rendelestablak index),
                                // and the tablak index for every other table. Example: a rendeles
                                // change maps to 100 and lands in etteremlistaheneh row 0.
                                sql = "SELECT max(modositasid) as mid, CASE WHEN tablanev = 'asztal_rendeles' THEN 101 WHEN tablanev = 'rendeles' THEN 100 WHEN tablanev = 'hazhoz_netpincer' THEN 106 WHEN tablanev = 'hazhoz_ehenhalok' THEN 108 WHEN tablanev = 'hazhoz_honlap' THEN 109 ";
                                // One WHEN per tablak row, numbered by its index.
                                for (int ii = 0; ii < tablak.GetLength(0); ii++) sql += " WHEN tablanev = '" + tablak[ii, 0] + "' THEN " + ii + " ";
                                // Only changes made by other machines are read, and a missing
                                // etterem_id counts as restaurant 1.
                                sql = sql + " END as tablanev, tablaid, tablaid_szam, IFNULL(etterem_id, 1) as etterem_id FROM modositas WHERE  gep_id != '" + fm.gepid + "' AND (";

                                // Per restaurant: rendeles and asztal_rendeles changes only for
                                // ids present locally before this pass's imports, plus any
                                // netpincer, ehenhalok or honlap change. The trailing OR joins the
                                // table-name conditions that follow.
                                for (int ii = 0; ii < fm.etteremlista.Length; ii++) sql = sql + "(etterem_id = '" + fm.etteremlista[ii].ettermekid + "' AND  tablanev =  'rendeles' AND tablaid_szam IN (" + legutolsostornooolo[ii] + "))  OR  (etterem_id = '" + fm.etteremlista[ii].ettermekid + "' AND  tablanev =  'hazhoz_netpincer')  OR  (etterem_id = '" + fm.etteremlista[ii].ettermekid + "' AND  tablanev =  'hazhoz_ehenhalok')  OR  (etterem_id = '" + fm.etteremlista[ii].ettermekid + "' AND  tablanev =  'hazhoz_honlap')  OR  (etterem_id = '" + fm.etteremlista[ii].ettermekid + "' AND  tablanev =  'asztal_rendeles' AND tablaid_szam IN (" + legutolsohr[ii] + ")) OR ";

                                // Changes to any tablak table are read without a restaurant
                                // filter; the restaurant is sorted out when the id is queued.
                                for (int ii = 0; ii < tablak.GetLength(0); ii++)
                                {
                                    sql = sql + " tablanev = '" + tablak[ii, 0] + "' ";
                                    if (ii < tablak.GetLength(0) - 1) sql = sql + " OR ";
                                }
                                // The window runs from just above the stored modositas up to
                                // maxmodosito inclusive, so changes logged during this pass wait
                                // for the next one. Grouping gives one row per changed record,
                                // with mid as its latest change id, in ascending mid order.
                                sql = sql + ") AND modositasid > @modositas AND modositasid <= " + maxmodosito + " GROUP BY modositas.tablanev, tablaid, tablaid_szam, etterem_id ORDER BY mid";
                                using (MySqlCommand cmd = new MySqlCommand(sql, mysqlconn))
                                {
                                    // @modositas is the last change id fully processed, from the
                                    // settings.
                                    cmd.Parameters.AddWithValue("@modositas", fm.beallitas["modositas"]);
                                    using (MySqlDataReader rdr = cmd.ExecuteReader())
                                    {


                                        // Lists are allocated only for restaurant ids present in
                                        // the list; the other slots stay null.
                                        for (int i = 0; i < rendelestablak.GetLength(0); i++)
                                        {

                                            for (int j = 0; j < fm.etteremlista.Length; j++)
                                            {
                                                etteremlistaheneh[i, fm.etteremlista[j].ettermekid] = new List<long>();
                                            }

                                        }
                                        // Every tablak table gets slot 0 for global rows plus one
                                        // list per known restaurant.
                                        for (int i = 0; i < tablak.GetLength(0); i++)
                                        {
                                            etteremlistagl[i, 0] = new List<long>();

                                            for (int j = 0; j < fm.etteremlista.Length; j++)
                                            {
                                                etteremlistagl[i, fm.etteremlista[j].ettermekid] = new List<long>();
                                            }

                                        }



                                        int tablanev = 0;
                                        long tablaidszam = 0;
                                        while (rdr.Read())
                                        {
                                            // The numeric code chosen by the CASE decides which
                                            // array receives the id.
                                            tablanev = Convert.ToInt32(rdr["tablanev"]);
                                            tablaidszam = Convert.ToInt64(rdr["tablaid_szam"]);



                                            // x pairs the changed row's id with its restaurant,
                                            // the same pair the pull phase recorded.
                                            modostipus x = new modostipus();

                                            x.etteremid = Convert.ToInt32(rdr["etterem_id"]);
                                            x.tablaid = Convert.ToInt64(rdr["tablaid_szam"]);

                                            // Order-table codes go to etteremlistaheneh at code
                                            // minus 100, under the change's restaurant id.
                                            if (tablanev == 101 || tablanev == 100 || tablanev == 106 || tablanev == 108 || tablanev == 109)
                                            {
                                                etteremlistaheneh[Convert.ToInt32(rdr["tablanev"]) - 100, x.etteremid].Add(x.tablaid);
                                            }
                                            else
                                            {

                                                // Rows copied in this pass are skipped, since their
                                                // content is already current.
                                                if (bevittoelem[tablanev].ContainsKey(x) == false)
                                                {
                                                    // -100 marks a global row and maps to slot 0.
                                                    // Restaurants outside the array, or without an
                                                    // allocated list, are dropped. Example: restaurants
                                                    // 1 and 3 give slots 0 to 3, so etterem_id 5 is
                                                    // dropped.
                                                    int etidx = x.etteremid == -100 ? 0 : x.etteremid;
                                                    if (etidx >= 0 && etidx < etteremlistagl.GetLength(1) && etteremlistagl[tablanev, etidx] != null)
                                                        etteremlistagl[tablanev, etidx].Add(x.tablaid);
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                            // ids is reused by the update steps below as a comma-separated id list
                            // seeded with -1.
                            string ids = "-1";
                            if (status == 1)
                            {



                                // Global updates: queued global ids of flagged tables are read
                                // whole from the remote side and written over the local rows.
                                for (int i = 0; i < tablak.GetLength(0); i++)
                                {
                                    // Only tables flagged "1" with at least one queued global id
                                    // are processed.
                                    if (etteremlistagl[i, 0].Count > 0 && tablak[i, 2] == "1")
                                    {
                                        ids = "-1";



                                        // Example: queued ids 4 and 11 give "-1,4,11".
                                        for (int j = 0; j < etteremlistagl[i, 0].Count; j++)
                                        {
                                            ids = ids + "," + etteremlistagl[i, 0][j];
                                        }


                                        // Reads the changed global rows from the remote side,
                                        // limited to etteremid -100 and the queued ids.
                                        sql = "SELECT " + tablakmezok[i] + " FROM " + tablak[i, 0] + " WHERE " + tablak[i, 0] + "_etteremid=-100 AND " + tablak[i, 1] + " IN (" + ids + ")";

                                        using (MySqlCommand cmd = new MySqlCommand(sql, mysqlconn))
                                        {

                                            using (MySqlDataReader rdr = cmd.ExecuteReader())
                                            {
                                                // The UPDATE sets each column from a parameter of
                                                // its own name. The key is matched through a
                                                // separate @bumm parameter, so the key and the SET
                                                // value of the same column do not share a name.
                                                // Example: columns id and nev give SET id= @id, nev=
                                                // @nev ... AND id= @bummid.
                                                sql = "UPDATE " + tablak[i, 0] + " SET ";
                                                for (int ii = 0; ii < rdr.FieldCount; ii++)
                                                {
                                                    sql = sql + rdr.GetName(ii) + "= @" + rdr.GetName(ii);
                                                    if (ii < rdr.FieldCount - 1) sql = sql + ", ";
                                                }
                                                // Only local global rows are touched.
                                                sql = sql + " WHERE " + tablak[i, 0] + "_etteremid=-100  AND " + tablak[i, 1] + "= @bumm" + tablak[i, 1] + "";
                                                // All rows of one table commit together; with an
                                                // empty reader, the transaction commits without
                                                // statements.
                                                using (MySqlTransaction trans = dbconn2.BeginTransaction())
                                                {
                                                    try
                                                    {
                                                        while (rdr.Read())
                                                        {

                                                            using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                            {
                                                                cmd2.Transaction = trans;

                                                                for (int ii = 0; ii < rdr.FieldCount; ii++)
                                                                {
                                                                    cmd2.Parameters.AddWithValue("@" + rdr.GetName(ii), rdr[rdr.GetName(ii)]);
                                                                }

                                                                // The key parameter is the remote row's id, so the
                                                                // local row with the same id is overwritten.
                                                                cmd2.Parameters.AddWithValue("@bumm" + tablak[i, 1], rdr[tablak[i, 1]]);
                                                                cmd2.ExecuteNonQuery();
                                                            }
                                                        }
                                                        trans.Commit();
                                                    }
                                                    catch (Exception e)
                                                    {
                                                        trans.Rollback();
                                                        status = 0;
                                                        statuserr = e.Message + e.StackTrace.ToString();
                                                        fm.hiba(e.Message + e.StackTrace.ToString());
                                                    }
                                                }
                                                rdr.Close();
                                            }
                                        }
                                    }
                                }
                            }
                            // i12 counts ids in the current batch.
                            int i12 = 0;
                            if (status == 1)
                            {
                                ids = "-1";


                                for (int i = 0; i < tablak.GetLength(0); i++)
                                {
                                    // Shared tables get one pass that reads only the first
                                    // restaurant's bucket and uses no restaurant filter;
                                    // raktar_ettermek is not in this list here.
                                    int molikm = fm.etteremlista.Length;
                                    if (tablak[i, 0] == "hazhoz_szallitas_profil_tetelek"
                                                || tablak[i, 0] == "hazhoz_szallitasi_profil"
                                                || tablak[i, 0] == "hazhoz_cimek"
                                                || tablak[i, 0] == "hazhoz_ugyfel"
                                                || tablak[i, 0] == "hazhoz_varos"
                                                || tablak[i, 0] == "hazhoz_utca"
                                        || tablak[i, 0] == "hazhoz_utca_iranyitoszam"
                                        ) molikm = 1;

                                    // Stops at the first failed batch.
                                    for (int j = 0; j < molikm && status == 1; j++)
                                    {
                                        // Each restaurant starts with an empty batch.
                                        i12 = 0;
                                        ids = "-1";
                                        // Ids are sent in batches, one when i12 passes 100 (101
                                        // ids) and one at the last queued id. Example: 250 queued
                                        // ids go out as 101, 101 and 48.
                                        for (int ii = 0; ii < etteremlistagl[i, fm.etteremlista[j].ettermekid].Count; ii++)
                                        {
                                            // Any queued hazhoz_futar or munkanap change triggers
                                            // its refresh in finally.
                                            if (tablak[i, 0] == "hazhoz_futar") futarfrissit = 1;
                                            if (tablak[i, 0] == "munkanap") munkanapurites = 1;

                                            i12++;
                                            ids = ids + "," + etteremlistagl[i, fm.etteremlista[j].ettermekid][ii];

                                            if (i12 > 100 || ii == etteremlistagl[i, fm.etteremlista[j].ettermekid].Count - 1)
                                            {
                                                // Shared tables are read by id only; the others also
                                                // by restaurant.
                                                if (molikm == 1)
                                                {
                                                    sql = "SELECT " + tablakmezok[i] + " FROM " + tablak[i, 0] + " WHERE " + tablak[i, 1] + " IN (" + ids + ")";
                                                }
                                                else
                                                {
                                                    sql = "SELECT " + tablakmezok[i] + " FROM " + tablak[i, 0] + " WHERE " + tablak[i, 0] + "_etteremid=" + fm.etteremlista[j].ettermekid + " AND " + tablak[i, 1] + " IN (" + ids + ")";
                                                }


                                                using (MySqlCommand cmd = new MySqlCommand(sql, mysqlconn))
                                                {

                                                    using (MySqlDataReader rdr = cmd.ExecuteReader())
                                                    {
                                                        // The UPDATE is built from the reader's columns,
                                                        // like the global update above.
                                                        sql = "UPDATE " + tablak[i, 0] + " SET ";
                                                        for (int ii2 = 0; ii2 < rdr.FieldCount; ii2++)
                                                        {
                                                            sql = sql + rdr.GetName(ii2) + "= @" + rdr.GetName(ii2);
                                                            if (ii2 < rdr.FieldCount - 1) sql = sql + ", ";
                                                        }
                                                        // The restaurant filter is kept for per-restaurant
                                                        // tables so that equal ids of different restaurants
                                                        // do not collide.
                                                        if (molikm == 1)
                                                        {
                                                            sql = sql + " WHERE " + tablak[i, 1] + "= @bumm" + tablak[i, 1] + "";
                                                        }
                                                        else
                                                        {
                                                            sql = sql + " WHERE " + tablak[i, 0] + "_etteremid=" + fm.etteremlista[j].ettermekid + " AND " + tablak[i, 1] + "= @bumm" + tablak[i, 1] + "";
                                                        }
                                                        // Each batch has its own local transaction.
                                                        using (MySqlTransaction trans = dbconn2.BeginTransaction())
                                                        {

                                                            try
                                                            {

                                                                while (rdr.Read())
                                                                {

                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                    {
                                                                        cmd2.Transaction = trans;



                                                                        for (int ii2 = 0; ii2 < rdr.FieldCount; ii2++)
                                                                        {
                                                                            cmd2.Parameters.AddWithValue("@" + rdr.GetName(ii2), rdr[rdr.GetName(ii2)]);
                                                                        }

                                                                        // The @bumm key parameter takes the remote row's id
                                                                        // value.
                                                                        cmd2.Parameters.AddWithValue("@bumm" + tablak[i, 1], rdr[tablak[i, 1]]);
                                                                        cmd2.ExecuteNonQuery();
                                                                    }
                                                                }
                                                                trans.Commit();
                                                            }
                                                            catch (Exception x)
                                                            {
                                                                trans.Rollback();
                                                                status = 0;
                                                                statuserr = x.Message + x.StackTrace.ToString();
                                                                fm.hiba(x.Message + x.StackTrace.ToString());
                                                            }
                                                        }
                                                        // The batch resets after it is sent, whether it
                                                        // succeeded or not.
                                                        i12 = 0;
                                                        ids = "-1";

                                                        rdr.Close();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            i12 = 0;
                            if (status == 1)
                            {
                                ids = "-1";


                                // Order-table updates from the change log, batched the same way.
                                for (int i = 0; i < rendelestablak.GetLength(0); i++)
                                {
                                    // molikm is the restaurant count here. Only with a single
                                    // restaurant does the SELECT drop its restaurant filter, while
                                    // the UPDATE always keeps it.
                                    int molikm = fm.etteremlista.Length;
                                    for (int j = 0; j < molikm && status == 1; j++)
                                    {
                                        i12 = 0;
                                        ids = "-1";
                                        // Reads the bucket filled from the change log under this
                                        // restaurant's id.
                                        for (int ii = 0; ii < etteremlistaheneh[i, fm.etteremlista[j].ettermekid].Count; ii++)
                                        {
                                            // The flag follows the table name, and any other order
                                            // table raises rendelesek.
                                            if (rendelestablak[i, 0] == "hazhoz_netpincer") netpincer = 1;
                                            else if (rendelestablak[i, 0] == "hazhoz_ehenhalok") ehen = 1;
                                            else if (rendelestablak[i, 0] == "hazhoz_honlap") honlap = 1;
                                            else rendelesek = 1;




                                            i12++;
                                            ids = ids + "," + etteremlistaheneh[i, fm.etteremlista[j].ettermekid][ii];

                                            // Same batching rule: 101 ids, or the last one.
                                            if (i12 > 100 || ii == etteremlistaheneh[i, fm.etteremlista[j].ettermekid].Count - 1)
                                            {
                                                if (molikm == 1)
                                                {
                                                    sql = "SELECT " + rendelestablamezok[i] + " FROM " + rendelestablak[i, 0] + " WHERE " + rendelestablak[i, 1] + " IN (" + ids + ")";
                                                }
                                                else
                                                {
                                                    sql = "SELECT " + rendelestablamezok[i] + " FROM " + rendelestablak[i, 0] + " WHERE " + rendelestablak[i, 0] + "_etteremid=" + fm.etteremlista[j].ettermekid + " AND " + rendelestablak[i, 1] + " IN (" + ids + ")";
                                                }


                                                using (MySqlCommand cmd = new MySqlCommand(sql, mysqlconn))
                                                {

                                                    using (MySqlDataReader rdr = cmd.ExecuteReader())
                                                    {
                                                        // SET list from the remote columns, each as a
                                                        // parameter.
                                                        sql = "UPDATE " + rendelestablak[i, 0] + " SET ";
                                                        for (int ii2 = 0; ii2 < rdr.FieldCount; ii2++)
                                                        {
                                                            sql = sql + rdr.GetName(ii2) + "= @" + rdr.GetName(ii2);
                                                            if (ii2 < rdr.FieldCount - 1) sql = sql + ", ";
                                                        }
                                                        // The row is matched by restaurant and id.
                                                        sql = sql + " WHERE " + rendelestablak[i, 0] + "_etteremid=" + fm.etteremlista[j].ettermekid + " AND " + rendelestablak[i, 1] + "= @bumm" + rendelestablak[i, 1] + "";
                                                        using (MySqlTransaction trans = dbconn2.BeginTransaction())
                                                        {

                                                            try
                                                            {

                                                                while (rdr.Read())
                                                                {
                                                                    // An updated asztal_rendeles with status 2 raises
                                                                    // miru.
                                                                    if (rendelestablak[i, 0] == "asztal_rendeles")
                                                                    {
                                                                        // The DBNull check comes first, since a NULL status
                                                                        // has no text to compare.
                                                                        if (!DBNull.Value.Equals(rdr["status"]))
                                                                        {
                                                                            if (rdr["status"].ToString() == "2") miru = 1;
                                                                        }

                                                                    }
                                                                    // The UPDATE runs on the local connection inside the
                                                                    // batch transaction.
                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                    {
                                                                        cmd2.Transaction = trans;



                                                                        for (int ii2 = 0; ii2 < rdr.FieldCount; ii2++)
                                                                        {
                                                                            cmd2.Parameters.AddWithValue("@" + rdr.GetName(ii2), rdr[rdr.GetName(ii2)]);
                                                                        }

                                                                        cmd2.Parameters.AddWithValue("@bumm" + rendelestablak[i, 1], rdr[rendelestablak[i, 1]]);
                                                                        cmd2.ExecuteNonQuery();
                                                                    }
                                                                }
                                                                trans.Commit();
                                                            }
                                                            catch (Exception x)
                                                            {
                                                                trans.Rollback();
                                                                status = 0;
                                                                statuserr = x.Message + x.StackTrace.ToString();
                                                                fm.hiba(x.Message + x.StackTrace.ToString());
                                                            }
                                                        }
                                                        // Reset for the next batch.
                                                        i12 = 0;
                                                        ids = "-1";

                                                        rdr.Close();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // The watermark advances only when every phase succeeded and the
                            // remote maximum is higher. If any phase failed, the next pass reads
                            // the same change window again.
                            if (maxmodosito > Convert.ToInt64(fm.beallitas["modositas"]) && status == 1)
                            {

                                // The in-memory setting is what the next change-log query uses as
                                // @modositas.
                                fm.beallitas["modositas"] = maxmodosito.ToString();
                                // Persists the watermark in the SQLite settings row var =
                                // 'modositas'.
                                sql = "UPDATE settings SET value = '" + maxmodosito.ToString() + "' WHERE var = 'modositas'";
                                using (SQLiteCommand sqlitecmd = new SQLiteCommand(sql, sqlitecon))
                                {
                                    sqlitecmd.ExecuteNonQuery();
                                }

                                // Also records it on the remote gep row of this machine as
                                // modositasle.
                                sql = "UPDATE gep SET modositasle = '" + maxmodosito.ToString() + "' WHERE gepid = '" + fm.gepid + "'";
                                using (MySqlCommand cmd = new MySqlCommand(sql, mysqlconn))
                                {
                                    cmd.ExecuteNonQuery();
                                }



                            }


                            // Push of new local order rows (syncfel null) to the remote side.
                            if (status == 1)
                            {

                                try
                                {
                                    for (int i = 0; i < rendelestablak.GetLength(0) && status == 1; i++)
                                    {

                                        // Rows pulled from the remote side carry syncfel 1, so
                                        // only rows created locally and not yet sent are selected.
                                        sql = "SELECT * FROM " + rendelestablak[i, 0] + " WHERE syncfel is null";

                                        using (MySqlCommand cmd = new MySqlCommand(sql, dbconn2))
                                        {

                                            using (MySqlDataReader rdr = cmd.ExecuteReader())
                                            {

                                                if (rdr.HasRows)
                                                {

                                                    // begyeztem counts the copied columns and numbers
                                                    // their parameters.
                                                    int begyeztem = 0;
                                                    string mezonevek = "";
                                                    string aktmezonevek = "";



                                                    // toupdate maps restaurant id to a comma-separated
                                                    // list of pushed ids, for example {3: "5,8"}.
                                                    Dictionary<long, string> toupdate = new Dictionary<long, string>();

                                                    // Columns other than syncfel and modo become
                                                    // positional parameters @AA0, @AA1 and so on, in the
                                                    // order of mezonevek. Example: columns id and nev
                                                    // give (modo, id,nev) VALUES (null, @AA0,@AA1).
                                                    for (int ii = 0; ii < (rdr.FieldCount); ii++)
                                                    {
                                                        if (rdr.GetName(ii) != "syncfel" && rdr.GetName(ii) != "modo")
                                                        {
                                                            if (begyeztem == 0)
                                                            {
                                                                aktmezonevek = aktmezonevek + "@AA" + begyeztem;
                                                                mezonevek = mezonevek + rdr.GetName(ii).ToString();

                                                            }
                                                            else
                                                            {
                                                                aktmezonevek = aktmezonevek + ",@AA" + begyeztem;
                                                                mezonevek = mezonevek + "," + rdr.GetName(ii).ToString();
                                                            }
                                                            begyeztem++;
                                                        }
                                                    }

                                                    // modo goes in as null on the remote copy.
                                                    sql = "INSERT INTO " + rendelestablak[i, 0] + "(modo, " + mezonevek + ") VALUES (null, " + aktmezonevek + ")";

                                                    // arr[k] is the column whose value fills @AAk.
                                                    string[] arr = mezonevek.Split(',');

                                                    // volthiba records an error other than a duplicate
                                                    // key, which decides between commit and rollback
                                                    // below.
                                                    int volthiba = 0;
                                                    // The inserts run in one remote transaction per
                                                    // table.
                                                    using (MySqlTransaction trans = mysqlconn.BeginTransaction())
                                                    {
                                                        try
                                                        {
                                                            while (rdr.Read())
                                                            {
                                                                // The id is added to the restaurant's list before
                                                                // the insert, so a row that turns out to be a
                                                                // duplicate is still marked as synced.
                                                                if (
                                                                    toupdate.ContainsKey(Convert.ToInt64(rdr[rendelestablak[i, 0] + "_etteremid"])))
                                                                {
                                                                    toupdate[Convert.ToInt64(rdr[rendelestablak[i, 0] + "_etteremid"])] = toupdate[Convert.ToInt64(rdr[rendelestablak[i, 0] + "_etteremid"])] + "," + rdr[rendelestablak[i, 1]].ToString();


                                                                }
                                                                else
                                                                {
                                                                    toupdate[Convert.ToInt64(rdr[rendelestablak[i, 0] + "_etteremid"])] = rdr[rendelestablak[i, 1]].ToString();

                                                                }
                                                                // A fresh remote command per row, bound to the
                                                                // transaction.
                                                                using (MySqlCommand cmd2 = new MySqlCommand(sql, mysqlconn))
                                                                {
                                                                    cmd2.Transaction = trans;
                                                                    for (int ii = 0; ii < arr.Length; ii++)
                                                                    {
                                                                        string ppiq = "@AA" + ii;
                                                                        cmd2.Parameters.Add(new MySqlParameter(ppiq, (rdr[arr[ii]])));
                                                                    }


                                                                    try
                                                                    {
                                                                        // A duplicate-key error means the row already exists
                                                                        // remotely, so it is ignored.
                                                                        cmd2.ExecuteNonQuery();
                                                                    }
                                                                    catch (Exception e)
                                                                    {
                                                                        // Any other error rolls back and sets status 0 and
                                                                        // volthiba.
                                                                        if (e.Message.ToLower().IndexOf("duplicate") == -1)
                                                                        {
                                                                            trans.Rollback();
                                                                            status = 0;
                                                                            volthiba = 1;
                                                                            fm.hiba(e.Message + e.StackTrace.ToString());
                                                                        }
                                                                    }
                                                                }

                                                            }
                                                            rdr.Close();

                                                            // Local rows are marked syncfel 1 only after the
                                                            // remote commit, with one UPDATE per restaurant; if
                                                            // anything fails earlier they stay null for the next
                                                            // pass.
                                                            if (volthiba == 0)
                                                            {
                                                                trans.Commit();
                                                                foreach (KeyValuePair<long, string> kvp in toupdate)
                                                                {
                                                                    sql = "UPDATE " + rendelestablak[i, 0] + " SET syncfel = 1 WHERE " + rendelestablak[i, 0] + "_etteremid = '" + kvp.Key + "' AND " + rendelestablak[i, 1] + " IN (" + kvp.Value + ")";
                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                    {
                                                                        cmd2.ExecuteNonQuery();
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                trans.Rollback();
                                                            }

                                                        }
                                                        catch (Exception e)
                                                        {
                                                            trans.Rollback();
                                                            status = 0;
                                                            statuserr = e.Message + e.StackTrace.ToString();
                                                            fm.hiba(e.Message + e.StackTrace.ToString());
                                                        }
                                                    }


                                                }

                                            }
                                        }
                                    }
                                }
                                catch (Exception e) {
                                    // Any error in the loop outside the transaction also stops the
                                    // later phases.
                                    status = 0;
                                        fm.hiba(e.Message + e.StackTrace.ToString());
                                }

                            }



                            // Push of new local rows of the tablak tables, built like the
                            // order-table push.
                            if (status == 1)
                            {

                                try
                                {
                                    for (int i = 0; i < tablak.GetLength(0) && status == 1; i++)
                                    {
										// Shared tables and raktar_ettermek are grouped under a
										// single key and marked without a restaurant filter.
										int molikm = fm.etteremlista.Length;
										if (tablak[i, 0] == "hazhoz_szallitas_profil_tetelek"
                                                || tablak[i, 0] == "hazhoz_szallitasi_profil"
                                                || tablak[i, 0] == "hazhoz_cimek"
                                                || tablak[i, 0] == "hazhoz_ugyfel"
                                                || tablak[i, 0] == "hazhoz_varos"
                                                || tablak[i, 0] == "hazhoz_utca"
                                        || tablak[i, 0] == "hazhoz_utca_iranyitoszam"
                                        || tablak[i, 0] == "raktar_ettermek") molikm = 1;

                                            // Reads all columns; syncfel and modo are filtered out
                                            // below.
                                            sql = "SELECT * FROM " + tablak[i, 0] + " WHERE syncfel is null";

                                            using (MySqlCommand cmd = new MySqlCommand(sql, dbconn2))
                                            {

                                                using (MySqlDataReader rdr = cmd.ExecuteReader())
                                                {

                                                    if (rdr.HasRows)
                                                    {

                                                        int begyeztem = 0;
                                                        string mezonevek = "";
                                                        string aktmezonevek = "";



                                                        Dictionary<long, string> toupdate = new Dictionary<long, string>();

                                                        for (int ii = 0; ii < (rdr.FieldCount); ii++)
                                                        {
                                                            if (rdr.GetName(ii) != "syncfel" && rdr.GetName(ii) != "modo")
                                                            {
                                                                if (begyeztem == 0)
                                                                {
                                                                    aktmezonevek = aktmezonevek + "@AA" + begyeztem;
                                                                    mezonevek = mezonevek + rdr.GetName(ii).ToString();

                                                                }
                                                                else
                                                                {
                                                                    aktmezonevek = aktmezonevek + ",@AA" + begyeztem;
                                                                    mezonevek = mezonevek + "," + rdr.GetName(ii).ToString();
                                                                }
                                                                begyeztem++;
                                                            }
                                                        }

                                                        // Same INSERT layout, with modo null.
                                                        sql = "INSERT INTO " + tablak[i, 0] + "(modo," + mezonevek + ") VALUES (null," + aktmezonevek + ")";

                                                        string[] arr = mezonevek.Split(',');

                                                        int volthiba = 0;
                                                        using (MySqlTransaction trans = mysqlconn.BeginTransaction())
                                                        {
                                                            try
                                                            {
                                                                // The loop ends after the first error other than a
                                                                // duplicate key, because volthiba is checked on each
                                                                // round.
                                                                while (rdr.Read() && volthiba == 0)
                                                                {
																	// Shared tables collect all their ids under key 1.
																	if (molikm  == 1)
																	{
																		if (toupdate.ContainsKey(1))
																		{
																			toupdate[1] = toupdate[1] + "," + rdr[tablak[i, 1]].ToString();
																		}
																		else
																		{
																			toupdate[1] = rdr[tablak[i, 1]].ToString();
																		}
																	}
																	else
																	{
																		if (toupdate.ContainsKey(Convert.ToInt64(rdr[tablak[i, 0] + "_etteremid"])))
																		{
																			toupdate[Convert.ToInt64(rdr[tablak[i, 0] + "_etteremid"])] = toupdate[Convert.ToInt64(rdr[tablak[i, 0] + "_etteremid"])] + "," + rdr[tablak[i, 1]].ToString();
																		}
																		else
																		{
																			toupdate[Convert.ToInt64(rdr[tablak[i, 0] + "_etteremid"])] = rdr[tablak[i, 1]].ToString();
																		}
																	}

                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, mysqlconn))
                                                                    {
                                                                        cmd2.Transaction = trans;
                                                                        for (int ii = 0; ii < arr.Length; ii++)
                                                                        {
                                                                            string ppiq = "@AA" + ii;
                                                                            cmd2.Parameters.Add(new MySqlParameter(ppiq, (rdr[arr[ii]])));
                                                                        }
                                                                        try
                                                                        {
                                                                            cmd2.ExecuteNonQuery();
                                                                        }
                                                                        catch (Exception e)
                                                                        {
                                                                            // Only errors whose message lacks "duplicate" count
                                                                            // as failures.
                                                                            if (e.Message.ToLower().IndexOf("duplicate") == -1)
                                                                            {
                                                                                trans.Rollback();
                                                                                status = 0;
                                                                                volthiba = 1;
                                                                                fm.hiba(e.Message + e.StackTrace.ToString());
                                                                            }
                                                                        }
                                                                    }

                                                                }
                                                                rdr.Close();
                                                                // Marks rows syncfel 1 only after the remote commit.
                                                                if (volthiba == 0)
                                                                {
                                                                    trans.Commit();
                                                                    string kutas = "";
																	foreach (KeyValuePair<long, string> kvp in toupdate)
																	{
																		// Shared tables are marked by id alone.
																		if (molikm  == 1) kutas = "UPDATE " + tablak[i, 0] + " SET syncfel = 1 WHERE " + tablak[i, 1] + " IN (" + kvp.Value + ")";
																		else { kutas = "UPDATE " + tablak[i, 0] + " SET syncfel = 1 WHERE " + tablak[i, 0] + "_etteremid = '" + kvp.Key + "' AND " + tablak[i, 1] + " IN (" + kvp.Value + ")"; }
																		using (MySqlCommand cmd2 = new MySqlCommand(kutas, dbconn2))
																		{
																			cmd2.ExecuteNonQuery();
																		}
																	}
                                                                }
                                                                else
                                                                {
                                                                    trans.Rollback();
                                                                }
                                                            }
                                                            catch (Exception e)
                                                            {
                                                                trans.Rollback();
                                                                status = 0;
                                                                statuserr = e.Message + e.StackTrace.ToString();
                                                                fm.hiba(e.Message + e.StackTrace.ToString());
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                    }
                                }
                                catch (Exception e)
                                {
                                    status = 0;
                                    fm.hiba(e.Message + e.StackTrace.ToString());
                                }

                            }



                            // Push of changed local order rows (syncfel 2) as remote updates.
                            if (status == 1)
                            {

                                try
                                {
                                    for (int i = 0; i < rendelestablak.GetLength(0) && status == 1; i++)
                                    {

                                        // syncfel 2 marks a local row changed after it was synced;
                                        // its remote copy is updated in place.
                                        sql = "SELECT * FROM " + rendelestablak[i, 0] + " WHERE syncfel = 2";

                                        using (MySqlCommand cmd = new MySqlCommand(sql, dbconn2))
                                        {

                                            using (MySqlDataReader rdr = cmd.ExecuteReader())
                                            {

                                                if (rdr.HasRows)
                                                {

                                                    int begyeztem = 0;
                                                    string mezonevek = "";


                                                    // Same per-restaurant id grouping as the inserts.
                                                    Dictionary<long, string> toupdate = new Dictionary<long, string>();


                                                    // The UPDATE stamps modo with this machine's id and
                                                    // sets every other column from the @AA parameters in
                                                    // column order.
                                                    sql = "UPDATE  " + rendelestablak[i, 0] + " SET modo = '" + fm.gepid + "' ";
                                                    for (int ii = 0; ii < (rdr.FieldCount); ii++)
                                                    {
                                                        if (rdr.GetName(ii) != "syncfel" && rdr.GetName(ii) != "modo")
                                                        {
                                                            sql += "," + rdr.GetName(ii).ToString() + "=@AA" + begyeztem;
                                                            if (begyeztem != 0) mezonevek = mezonevek + ",";
                                                            mezonevek = mezonevek + rdr.GetName(ii).ToString();
                                                            begyeztem++;
                                                        }
                                                    }

                                                    // The row is found by restaurant (@BB2) and id
                                                    // (@BB).
                                                    sql += " WHERE " + rendelestablak[i, 0] + "_etteremid=@BB2 AND " + rendelestablak[i, 1] + "=@BB";

                                                    string sorek = "";


                                                    string[] arr = mezonevek.Split(',');

                                                    // One remote transaction per table.
                                                    using (MySqlTransaction trans = mysqlconn.BeginTransaction())
                                                    {
                                                        try
                                                        {
                                                            // Every changed row becomes one parameterized
                                                            // UPDATE.
                                                            while (rdr.Read())
                                                            {
                                                                if (
                                                                    toupdate.ContainsKey(Convert.ToInt64(rdr[rendelestablak[i, 0] + "_etteremid"])))
                                                                {
                                                                    toupdate[Convert.ToInt64(rdr[rendelestablak[i, 0] + "_etteremid"])] = toupdate[Convert.ToInt64(rdr[rendelestablak[i, 0] + "_etteremid"])] + "," + rdr[rendelestablak[i, 1]].ToString();


                                                                }
                                                                else
                                                                {
                                                                    toupdate[Convert.ToInt64(rdr[rendelestablak[i, 0] + "_etteremid"])] = rdr[rendelestablak[i, 1]].ToString();

                                                                }


                                                                // An asztal_rendeles pushed with status 2 also
                                                                // raises miru.
                                                                if (rendelestablak[i, 0] == "asztal_rendeles")
                                                                {
                                                                    if (!DBNull.Value.Equals(rdr["status"]))
                                                                        if (rdr["status"].ToString() == "2") miru = 1;
                                                                }
                                                                // The constructor binds the command to the remote
                                                                // transaction.
                                                                using (MySqlCommand cmd2 = new MySqlCommand(sql, mysqlconn, trans))
                                                                {
                                                                    for (int ii = 0; ii < arr.Length; ii++)
                                                                    {
                                                                        string ppiq = "@AA" + ii;
                                                                        cmd2.Parameters.Add(new MySqlParameter(ppiq, (rdr[arr[ii]])));
                                                                        sorek += "," + rdr[arr[ii]].ToString();
                                                                    }
                                                                    // The key values come from the local row.
                                                                    cmd2.Parameters.Add(new MySqlParameter("@BB", (rdr[rendelestablak[i, 1]])));
                                                                    cmd2.Parameters.Add(new MySqlParameter("@BB2", (rdr[rendelestablak[i, 0] + "_etteremid"])));
                                                                    cmd2.ExecuteNonQuery();
                                                                }
                                                            }
                                                            // Commit first; only then are the local rows reset
                                                            // to syncfel 1.
                                                            trans.Commit();
                                                            rdr.Close();
                                                            // One marking UPDATE per restaurant.
                                                            foreach (KeyValuePair<long, string> kvp in toupdate)
                                                            {
                                                                sql = "UPDATE " + rendelestablak[i, 0] + " SET syncfel = 1 WHERE " + rendelestablak[i, 0] + "_etteremid = '" + kvp.Key + "' AND " + rendelestablak[i, 1] + " IN (" + kvp.Value + ")";
                                                                using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                {
                                                                    cmd2.ExecuteNonQuery();
                                                                }
                                                            }

                                                        }
                                                        catch (Exception e)
                                                        {
                                                            trans.Rollback();
                                                            status = 0;
                                                            statuserr = e.Message + e.StackTrace.ToString();
                                                            fm.hiba(e.Message + e.StackTrace.ToString());
                                                        }
                                                    }


                                                }

                                            }
                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    status = 0;
                                    fm.hiba(e.Message + e.StackTrace.ToString());
                                }

                            }



                            // Push of changed rows of the tablak tables.
                            if (status == 1)
                            {

                                try
                                {
                                    for (int i = 0; i < tablak.GetLength(0) && status == 1; i++)
                                    {
										int molikm = fm.etteremlista.Length;
										if (tablak[i, 0] == "hazhoz_szallitas_profil_tetelek"
                                                || tablak[i, 0] == "hazhoz_szallitasi_profil"
                                                || tablak[i, 0] == "hazhoz_cimek"
                                                || tablak[i, 0] == "hazhoz_ugyfel"
                                                || tablak[i, 0] == "hazhoz_varos"
                                                || tablak[i, 0] == "hazhoz_utca"
                                        || tablak[i, 0] == "hazhoz_utca_iranyitoszam"
                                        || tablak[i, 0] == "raktar_ettermek") molikm = 1;

                                            // syncfel 2 rows are the local changes waiting to go
                                            // up.
                                            sql = "SELECT * FROM " + tablak[i, 0] + " WHERE syncfel = 2";

                                            using (MySqlCommand cmd = new MySqlCommand(sql, dbconn2))
                                            {

                                                using (MySqlDataReader rdr = cmd.ExecuteReader())
                                                {

                                                    if (rdr.HasRows)
                                                    {

                                                        int begyeztem = 0;
                                                        string mezonevek = "";


                                                        Dictionary<long, string> toupdate = new Dictionary<long, string>();


                                                        // modo is stamped with this machine's id, as for the
                                                        // order tables.
                                                        sql = "UPDATE  " + tablak[i, 0] + " SET modo = '" + fm.gepid + "' ";
                                                        for (int ii = 0; ii < (rdr.FieldCount); ii++)
                                                        {
                                                            if (rdr.GetName(ii) != "syncfel" && rdr.GetName(ii) != "modo")
                                                            {
                                                                sql += "," + rdr.GetName(ii).ToString() + "=@AA" + begyeztem;
                                                                if (begyeztem != 0) mezonevek = mezonevek + ",";
                                                                mezonevek = mezonevek + rdr.GetName(ii).ToString();
                                                                begyeztem++;
                                                            }
                                                        }





                                                        // Shared tables are matched by id only.
                                                        if (molikm == 1)
                                                        {
                                                            sql += " WHERE " + tablak[i, 1] + "=@BB";
                                                        }
                                                        else
                                                        {
                                                            sql += " WHERE " + tablak[i, 0] + "_etteremid=@BB2 AND " + tablak[i, 1] + "=@BB";
                                                        }


                                                        string[] arr = mezonevek.Split(',');

                                                        using (MySqlTransaction trans = mysqlconn.BeginTransaction())
                                                        {
                                                            try
                                                            {
                                                                while (rdr.Read())
                                                                {
                                                                    // Shared tables use key 1 for all ids.
                                                                    if (molikm == 1)
                                                                    {
                                                                        if (toupdate.ContainsKey(1))
                                                                        {
                                                                            toupdate[1] = toupdate[1] + "," + rdr[tablak[i, 1]].ToString();
                                                                        }
                                                                        else
                                                                        {
                                                                            toupdate[1] = rdr[tablak[i, 1]].ToString();
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        if (toupdate.ContainsKey(
                                                                        Convert.ToInt64(rdr[tablak[i, 0] + "_etteremid"])))
                                                                        {
                                                                            toupdate[Convert.ToInt64(rdr[tablak[i, 0] + "_etteremid"])] = toupdate[Convert.ToInt64(rdr[tablak[i, 0] + "_etteremid"])] + "," + rdr[tablak[i, 1]].ToString();


                                                                        }
                                                                        else
                                                                        {
                                                                            toupdate[Convert.ToInt64(rdr[tablak[i, 0] + "_etteremid"])] = rdr[tablak[i, 1]].ToString();

                                                                        }
                                                                    }
                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, mysqlconn, trans))
                                                                    {
                                                                        for (int ii = 0; ii < arr.Length; ii++)
                                                                        {
                                                                            string ppiq = "@AA" + ii;
                                                                            cmd2.Parameters.Add(new MySqlParameter(ppiq, (rdr[arr[ii]])));
                                                                        }
                                                                        cmd2.Parameters.Add(new MySqlParameter("@BB", (rdr[tablak[i, 1]])));
                                                                        // @BB2 is added only when the WHERE clause uses it.
                                                                        if (molikm != 1) cmd2.Parameters.Add(new MySqlParameter("@BB2", (rdr[tablak[i, 0] + "_etteremid"])));
                                                                        cmd2.ExecuteNonQuery();
                                                                    }

                                                                }
                                                                // After the commit, the local rows return to syncfel
                                                                // 1.
                                                                trans.Commit();
                                                                rdr.Close();
                                                                foreach (KeyValuePair<long, string> kvp in toupdate)
                                                                {
                                                                    // Shared tables are marked without a restaurant
                                                                    // filter.
                                                                    if (molikm == 1)
                                                                        sql = "UPDATE " + tablak[i, 0] + " SET syncfel = 1 WHERE " + tablak[i, 1] + " IN ( " + kvp.Value + ")";
                                                                    else
                                                                        sql = "UPDATE " + tablak[i, 0] + " SET syncfel = 1 WHERE " + tablak[i, 0] + "_etteremid = '" + kvp.Key + "' AND " + tablak[i, 1] + " IN (" + kvp.Value + ")";
                                                                    using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                                                    {
                                                                        cmd2.ExecuteNonQuery();
                                                                    }
                                                                }
                                                            }
                                                            catch (Exception e)
                                                            {
                                                                trans.Rollback();
                                                                status = 0;
                                                                statuserr = e.Message + e.StackTrace.ToString();
                                                                fm.hiba(e.Message + e.StackTrace.ToString());
                                                            }
                                                        }
                                                        rdr.Close();
                                                    }
                                                }
                                            }

                                    }
                                }
                                catch (Exception e)
                                {
                                    status = 0;
                                    fm.hiba(e.Message + e.StackTrace.ToString());
                                }

                            }



                            // Closes the local MySQL connection before the follow-up steps.
                            dbconn2.Close();  }

                    // Closes the settings store.
                    sqlitecon.Close();
                    }

                    
                      

                    
                    // These four steps run whatever status is, in this order; the first and the
                    // last get the remote connection.
                    transzinkron(mysqlconn);
                    penzcheck();
                    lezarttorles();
                    stornorendelesek(mysqlconn);


                    // Timed order handling: promote due delivery orders on both sides and print
                    // the ones released.
                    if (status == 1)
                    {
                        // statuslista collects the orders found due on the remote side.
                        List<statuschecktype> statuslista = new List<statuschecktype>();
                        try
                        {
                            
                            // A new local connection is opened, since the earlier one has been
                            // disposed.
                            using (MySqlConnection dbconn2 = new MySql.Data.MySqlClient.MySqlConnection(fm.DBdstring))
                            {

                                dbconn2.Open();


                                // FOR UPDATE inside this remote transaction locks the selected
                                // rows until the commit below, so another session selecting them
                                // FOR UPDATE waits.
                                using (MySqlTransaction trans = mysqlconn.BeginTransaction())
                                {
                                    // Selects orders of the restaurant in setting
                                    // alapetteremvalodi with status 5 or 4, or status 3 whose
                                    // start time minus mennyiido minutes has passed. Example:
                                    // kezdoido 18:30 with mennyiido 20 qualifies from 18:10. The
                                    // joins keep only orders with an address and a customer.
                                    sql = "SELECT * FROM asztal_rendeles JOIN hazhoz_cimek ON hazhozcim_id = cimekid  JOIN hazhoz_ugyfel ON ugyfelid = ugyfel_id  WHERE asztal_rendeles_etteremid = @alapetterem AND  (status = 5 OR status = 4 OR (  status = 3  AND kezdoido +  INTERVAL -1 * mennyiido MINUTE   < now() )) FOR UPDATE";

                                    using (MySqlCommand cmd = new MySqlCommand(sql, mysqlconn, trans))
                                    {
                                        // The restaurant comes from the setting alapetteremvalodi.
                                        cmd.Parameters.AddWithValue("@alapetterem", fm.beallitas["alapetteremvalodi"]);
                                        
                                        using (MySqlDataReader rdr = cmd.ExecuteReader())
                                        {
                                            if (rdr.HasRows)
                                            {
                                                
                                                while (rdr.Read())
                                                {

                                                    // Each entry keeps the restaurant, the order id and
                                                    // the current status.
                                                    statuschecktype elem = new statuschecktype();
                                                    elem.asztal_rendeles_etteremid = Convert.ToInt64(rdr["asztal_rendeles_etteremid"]);
                                                    elem.asztalrendelesid = Convert.ToInt64(rdr["asztalrendelesid"]);
                                                    elem.tipus = Convert.ToInt32(rdr["status"]);




                                                    statuslista.Add(elem);
                                                }
                                            }
                                        }
                                    }
                                        // Walking backwards lets RemoveAt drop entries without
                                        // shifting the ones not yet visited.
                                        for (int i = statuslista.Count - 1; i >= 0; i--)
                                        {

                                            // Checks that the same order exists locally with the
                                            // same joins.
                                            sql = "SELECT * FROM asztal_rendeles JOIN hazhoz_cimek ON hazhozcim_id = cimekid  JOIN hazhoz_ugyfel ON ugyfelid = ugyfel_id  WHERE asztal_rendeles_etteremid = @alapetterem AND  asztalrendelesid =  " + statuslista[i].asztalrendelesid;

                                            using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2))
                                            {
                                                cmd2.Parameters.AddWithValue("@alapetterem", fm.beallitas["alapetteremvalodi"]);

                                                using (MySqlDataReader rdr = cmd2.ExecuteReader())
                                                {
                                                    // An order missing locally, or without its local
                                                    // address or customer, is dropped and left unchanged
                                                    // on both sides.
                                                    if (rdr.HasRows == false)
                                                    {
                                                        statuslista.RemoveAt(i);
                                                    }
                                                }
                                            }
                                        }


                                        // Local changes run in their own transaction and commit
                                        // after the remote one.
                                        using (MySqlTransaction trans2 = dbconn2.BeginTransaction())
                                        {
                                            try
                                            {
                                                int rowcount2 = 0;
                                                // Backwards again, because entries are removed
                                                // inside the loop.
                                                for (int i = statuslista.Count - 1; i >= 0 && status == 1; i--)
                                                {
                                                    rowcount2 = 0;
                                                    // Status 3: the old start time is put in front of
                                                    // the comment, kezdoido becomes now and status is
                                                    // cleared.
                                                    if (statuslista[i].tipus == 3)
                                                    {

                                                        // WHERE status = 3 makes the update change nothing
                                                        // if another machine already moved the order on. The
                                                        // comment prefix passes through
                                                        // printing.ekezetconvert_vissza.
                                                        sql = "UPDATE asztal_rendeles SET asztal_rendeles_megjegyzes = CONCAT('" + printing.ekezetconvert_vissza("IDŐ! ") + ":', kezdoido, ' ', asztal_rendeles_megjegyzes ), modo ='" + fm.gepid + "',  kezdoido = '" + fm.curtime() + "', status = null  WHERE status = 3 AND asztalrendelesid = '" + statuslista[i].asztalrendelesid + "' AND asztal_rendeles_etteremid = '" + statuslista[i].asztal_rendeles_etteremid + "'";
                                                        using (MySqlCommand cmd = new MySqlCommand(sql, mysqlconn, trans))
                                                        {
                                                            rowcount2 = cmd.ExecuteNonQuery();
                                                        }

                                                        // Zero rows means no matching row still had status
                                                        // 3, so the order is dropped and not printed.
                                                        if (rowcount2 > 0)
                                                        {
                                                            // The same SQL is replayed on the local database
                                                            // within trans2.
                                                            using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2, trans2))
                                                            {
                                                                cmd2.ExecuteNonQuery();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Dropped entries are not printed.
                                                            statuslista.RemoveAt(i);
                                                        }
                                                    }

                                                     
                                                    else if (statuslista[i].tipus == 4)
                                                    {

                                                        // Status 4 is cleared, guarded by WHERE status = 4.
                                                        sql = "UPDATE asztal_rendeles SET modo='" + fm.gepid + "', status = null WHERE status = 4 AND asztalrendelesid = '" + statuslista[i].asztalrendelesid + "' AND asztal_rendeles_etteremid = '" + statuslista[i].asztal_rendeles_etteremid + "'";
                                                        using (MySqlCommand cmd = new MySqlCommand(sql, mysqlconn, trans))
                                                        {
                                                            rowcount2 = cmd.ExecuteNonQuery();
                                                        }

                                                        if (rowcount2 > 0)
                                                        {
                                                            using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2, trans2))
                                                            {
                                                                cmd2.ExecuteNonQuery();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            statuslista.RemoveAt(i);
                                                        }

                                                    }
                                                    else if (statuslista[i].tipus == 5)
                                                    {

                                                        // Status 5 becomes 3, guarded by WHERE status = 5.
                                                        sql = "UPDATE asztal_rendeles SET modo='" + fm.gepid + "', status = 3 WHERE status = 5 AND asztalrendelesid = '" + statuslista[i].asztalrendelesid + "' AND asztal_rendeles_etteremid = '" + statuslista[i].asztal_rendeles_etteremid + "'";
                                                        using (MySqlCommand cmd = new MySqlCommand(sql, mysqlconn, trans))
                                                        {
                                                            rowcount2 = cmd.ExecuteNonQuery();
                                                        }

                                                        if (rowcount2 > 0)
                                                        {
                                                            using (MySqlCommand cmd2 = new MySqlCommand(sql, dbconn2, trans2))
                                                            {
                                                                cmd2.ExecuteNonQuery();
                                                            }
                                                        }
                                                        // Status 5 orders are always removed, so they are
                                                        // never printed in this pass.
                                                        statuslista.RemoveAt(i);

                                                    }
                                                }

                                                // The remote commit comes first, then the local one.
                                                trans.Commit();
                                                trans2.Commit();

                                            }
                                            catch (Exception e)
                                            {
                                                // On failure the list is cleared so nothing is
                                                // printed, and both transactions are rolled back.
                                                statuslista.Clear();
                                                trans2.Rollback();
                                                trans.Rollback();
                                                status = 0;
                                                statuserr = e.Message + e.StackTrace.ToString();
                                                fm.hiba(e.Message + e.StackTrace.ToString());
                                            }
                                        }
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            // An error here clears the list and is logged, but status stays
                            // unchanged.
                            statuslista.Clear();

                            fm.hiba("mysqlsync " + ex.Message + " " + ex.StackTrace);
                        }
                        // Entries left are status 3 and 4 orders actually changed; each is sent to
                        // the kitchen printer.
                        if (statuslista.Count > 0)
                        {
                            rendelesek = 1;
                            for (int i = 0; i < statuslista.Count; i++)
                            {

                                // Prints by order id and restaurant through
                                // printing.konyhanyomtato.
                                printing.konyhanyomtato(statuslista[i].asztalrendelesid, "", 0, statuslista[i].asztal_rendeles_etteremid, fm);
                            }
                        }






                    }

                }
                

                

            }
            catch (Exception e)
            {
                // Errors whose message contains "Timeout" are only logged, and status keeps its
                // value.
                if (e.Message.IndexOf("Timeout") == -1)
                {
                    status = 0;
                    statuserr = e.Message + e.StackTrace.ToString();


                    fm.hiba(statuserr);
                }else{
                    fm.hiba("mysqlsync " + e.Message + " " + e.StackTrace);
                }
            }
            finally
            {
                // timer1 restarts on every exit path.
                timer1.Start();
                // If timer2 is not running, its handler is called directly once, with a null event
                // argument.
                if (!timer2.Enabled)
                {
                    myTimer2_Elapsed(this, null);
                }
                // Refresh callbacks run in this fixed order, one for each raised flag.
                if (miru == 1) fm.zartrendelesfrissit();
                if (futarfrissit == 1) fm.futarfrissit();

                if (munkanapurites == 1) fm.munkanapbetolt();
                if (rendelesek == 1) fm.frendelesfrissit();
                if (netpincer == 1) fm.netpincerfeltolt();
                if (ehen == 1) fm.ehenfeltolt();
                if (honlap == 1) fm.honlapfeltolt();
                // A missing counter key reloads settings, then runs a complete new pass.
                if (beallfrissit == 1)
                {
                    fm.beallitasok();

                    // The nested pass stops timer1 again and ends with its own finally.
                    szinkron();
                }


            }
        }


    }







}
