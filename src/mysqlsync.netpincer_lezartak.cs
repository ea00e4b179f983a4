/*
 * Pulls new transactions from the NetPincer XML feed into local tables, clears closed and already
 * synced table orders, and loads the base currency. netpincer downloads each restaurant's
 * transaction list and walks it from the end until it meets a transaction id already stored. It
 * fetches each new transaction's detail, writes it into hazhoz_netpincer in two databases under a
 * per-restaurant running number, and finally calls fm.netpincerfeltolt if anything was added.
 * lezarttorles deletes status 2 table orders whose order rows are all synced, together with their
 * invoice and payment rows, in one transaction. penzcheck fills fm.alappenznem once.
 */
using HtmlAgilityPack;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Services;
using System.Text;
using System.Timers;
using System.Windows;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Controls;

namespace RalnoBex
{
    public partial class mysqlsync
    {

        /// <summary>
        /// Returns without touching netpincerstatus when there are no restaurants, no NetPincer
        /// list, Program.jogg is null or jogos.hazhoz_netpincerfelv is 0.
        /// </summary>
        public void netpincer(MySqlConnection myDB)
        {
            if (fm.etteremlista == null)
                return;
            if (fm.etteremlista.GetLength(0) == 0)
                return;
            if (fm.netpincerlist == null)
                return;
            if (fm.netpincerlist.Count == 0)
                return;
            if(Program.jogg == null)
                return;
            if (jogos.hazhoz_netpincerfelv == 0)
                return;
            // These are declared outside the try so the catch blocks can log the raw feed text,
            // and the finally block can see whether anything was inserted.
            string sqlstring = "";
            string valasz = "";
            int jaratfelcheckneed = 0;
            try
            {
                List<etteremtipus> lista = fm.netpincerlist;
                if(lista == null)
                {
                    using (var DB = new MySqlConnection(fm.DBdstring))
                    {
                        DB.Open();
                        string butor = "";
                        // A setting of "-100" leaves the query unfiltered; any other value limits
                        // it to that one restaurant.
                        if (fm.beallitas["alapetterem"] != "-100")
                            butor = " ettermekid = @alapetterem AND ";
                        sqlstring = "select ettermekid, netpincerapi FROM raktar_ettermek WHERE " + butor + " IFNULL(netpincerapi, '') != ''";
                        lista = new List<etteremtipus>();
                        using (MySqlCommand cmd = new MySqlCommand(sqlstring, myDB))
                        {
                            cmd.Parameters.AddWithValue("@alapetterem", fm.beallitas["alapetterem"]);
                            using (MySqlDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    etteremtipus elem = new etteremtipus();
                                    elem.etteremnev = (reader["netpincerapi"]).ToString(); ;
                                    elem.ettermekid = Convert.ToInt64(reader["ettermekid"]);
                                    lista.Add(elem);
                                }
                            }
                        }
                    }
                }


                for (int i = 0; i < lista.Count; i++)
                {
                    // Last number used for this restaurant, kept in the settings under
                    // "hazhoz_netpincer" plus its id. New rows are numbered from here.
                    Int64 nemuthetosor = Convert.ToInt64(fm.beallitas["hazhoz_netpincer" + lista[i].ettermekid.ToString()]);

                    valasz = "";
                    string detail = "";

                    using (WebClient wc = new WebClient())
                    {
                        wc.Encoding = Encoding.UTF8;
                        // Download or parse failures here are outside the per-transaction try, so
                        // the outer catch handles them: netpincerstatus becomes 0 and the
                        // remaining restaurants are skipped.
                        valasz = wc.DownloadString(fm.platformcim("netpincerurl", "https://www.netpincer.hu/xml/v2/list/?api-key=" + lista[i].etteremnev));
                    }

                    xmldesertran tartalom = null;
                    XmlSerializer serializer = new XmlSerializer(typeof(xmldesertran));
                    using (TextReader reader = new StringReader(valasz))
                    {
                        tartalom = (xmldesertran)serializer.Deserialize(reader);
                    }

                    // An empty or missing feed skips only this restaurant, and the loop moves on
                    // to the next one in the list.
                    if (tartalom.transaction == null)
                            continue;
                     if (tartalom.transaction.Length == 0)
                        continue;
                        
                      
                     // Set to 1 once a transaction id is found already stored; that ends the inner
                     // loop.
                     int kellob = 0;
                                   
                    // Walks from the last array entry toward the first and stops at the first
                    // already-known id. Example: with 5 entries where indexes 4 and 3 are new and
                    // 2 is stored, it inserts 4, then 3, then stops; indexes 1 and 0 are never
                    // checked.
                    for (int j = tartalom.transaction.Length - 1; (j >= 0 && kellob == 0); j--)
                    {
                        try
                        {
                            sqlstring = "SELECT 1 FROM hazhoz_netpincer WHERE transactionid = @transactionid";
                            using (MySqlCommand cmd = new MySqlCommand(sqlstring, myDB))
                            {
                                cmd.Parameters.AddWithValue("@transactionid", tartalom.transaction[j].id);
                                using (MySqlDataReader reader = cmd.ExecuteReader())
                                {
                                    if (reader.HasRows)
                                    {
                                        kellob = 1;
                                    }
                                }
                            }

                            if (kellob == 0)
                            {
                                          
                                detail = "";
                                using (WebClient wc = new WebClient())
                                {
                                    wc.Encoding = Encoding.UTF8;
                                    detail = wc.DownloadString(fm.platformcim("netpincerurl", "https://www.netpincer.hu/xml/v2/detail/?api-key=" + lista[i].etteremnev + "&tx_id=" + tartalom.transaction[j].id));
                                }

                                // The number is raised before inserting. If the stored value is
                                // 41, the first new transaction gets 42 and the next gets 43, even
                                // if a later step for that transaction fails.
                                nemuthetosor++;
                                sqlstring = "INSERT INTO hazhoz_netpincer (hazhoznetpincerid, hazhoz_netpincer_etteremid, transactionid, details, date) VALUES  (@hazhoznetpincerid, @etteremid, @transactionid, @detail , @date)";
                                string sqlstring2 = "INSERT INTO hazhoz_netpincer (hazhoznetpincerid, hazhoz_netpincer_etteremid, transactionid, details, date, syncfel) VALUES  (@hazhoznetpincerid, @etteremid, @transactionid, @detail , @date, 1)";

                                // The first insert goes to myDB without syncfel. The second goes
                                // to a fresh connection on fm.DBdstring with syncfel = 1. A
                                // duplicate-key error on the first skips the second insert and the
                                // counter update for this transaction.
                                using (MySqlCommand cmd2 = new MySqlCommand(sqlstring, myDB))
                                {
                                    cmd2.Parameters.AddWithValue("@hazhoznetpincerid", nemuthetosor.ToString());
                                    cmd2.Parameters.AddWithValue("@etteremid", lista[i].ettermekid.ToString());
                                    cmd2.Parameters.AddWithValue("@transactionid", tartalom.transaction[j].id);
                                    cmd2.Parameters.AddWithValue("@date", tartalom.transaction[j].date);
                                    // The detail XML passes through Base64Encode before storage in
                                    // both tables.
                                    cmd2.Parameters.AddWithValue("@detail", Base64Encode(detail));
                                    cmd2.ExecuteNonQuery();
                                }



                                using (var DB = new MySqlConnection(fm.DBdstring))
                                {
                                    DB.Open();

                                    using (MySqlCommand cmd = new MySqlCommand(sqlstring2, DB))
                                    {
                                        cmd.Parameters.AddWithValue("@hazhoznetpincerid", nemuthetosor.ToString());
                                        cmd.Parameters.AddWithValue("@etteremid", lista[i].ettermekid.ToString());
                                        cmd.Parameters.AddWithValue("@transactionid", tartalom.transaction[j].id);
                                        cmd.Parameters.AddWithValue("@date", tartalom.transaction[j].date);
                                        cmd.Parameters.AddWithValue("@detail", Base64Encode(detail));
                                        cmd.ExecuteNonQuery();
                                    }

                                    // Stores the new number on the restaurant row in the
                                    // fm.DBdstring database, so the counter survives a restart.
                                    sqlstring = "UPDATE raktar_ettermek SET hazhoz_netpincer = @hazhoznetpincerid WHERE ettermekid = @etteremid";
                                    using (MySqlCommand cmd = new MySqlCommand(sqlstring, DB))
                                    {
                                        cmd.Parameters.AddWithValue("@hazhoznetpincerid", nemuthetosor.ToString());
                                        cmd.Parameters.AddWithValue("@etteremid", lista[i].ettermekid.ToString());
                                        cmd.ExecuteNonQuery();
                                    }

                                }

                                // Keeps the in-memory setting in step with the database, so the
                                // next run continues from the same number.
                                fm.beallitas["hazhoz_netpincer" + lista[i].ettermekid.ToString()] = nemuthetosor.ToString();
                                // Tells the finally block that at least one transaction was
                                // inserted and fm.netpincerfeltolt must run.
                                jaratfelcheckneed = 1;

                            }
                        }
                        catch (MySqlException e)
                        {
                            // A duplicate-key error is detected only by the word "duplicate" in
                            // the message and is ignored. The loop then goes on to the next older
                            // transaction. Any other database error sets netpincerstatus to 0,
                            // logs the raw list feed and ends the method.
                            if ((e.Message.ToLower()).IndexOf("duplicate") == -1)
                            {
                                netpincerstatus = 0;
                                fm.hiba((e.Message) + (e.StackTrace.ToString()) + valasz);
                                if (jaratfelcheckneed == 1)
                                    fm.netpincerfeltolt();
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            netpincerstatus = 0;
                            fm.hiba((ex.Message) + (ex.StackTrace.ToString()) + valasz);
                            if (jaratfelcheckneed == 1)
                                fm.netpincerfeltolt();
                            return;
                        }
                    }
                }

                // Reached only when every restaurant was processed without an error that ended the
                // method.
                netpincerstatus = 1;
            }
            catch (Exception ex)
            {
                netpincerstatus = 0;
                fm.hiba("Szinkron " + ex.Message + ex.StackTrace.ToString());
            }
            finally
            {
                if (jaratfelcheckneed == 1)
                    fm.netpincerfeltolt();

            }

        }
        /// <summary>
        /// Holds one table order slated for deletion, plus the ids of its joined invoice link,
        /// invoice and payment rows. A missing joined row is carried as -1 from the IFNULL in the
        /// query.
        /// </summary>
        private class lezarttorlestype
        {
            public Int64 asztalrendelesid { get; set; }
            public Int64 szamlakid { get; set; }
            public Int64 asztrend_szamlak { get; set; }
            public Int64 rendkifid { get; set; }
            public int asztal_rendeles_etteremid { get; set; }
        }
       
        private void lezarttorles()
        {
            try
            {
                List<lezarttorlestype> torles = new List<lezarttorlestype>();

                using (var DB = new MySqlConnection(fm.DBdstring))
                {
                    DB.Open();
                    
                    // Selects closed (status 2) table orders that are already synced, left-joined
                    // to their synced invoice links, invoices and payments. renddarab counts the
                    // order's rendeles rows whose syncfel is null or not 1. An order with several
                    // matching invoice or payment rows yields one row per combination.
                    var S = "select asztalrendelesid, IFNULL(szamlakid, -1) as  szamlakid , IFNULL(asztrend_szamlak, -1) as   asztrend_szamlak, IFNULL(rendkifid, -1) as  rendkifid, asztal_rendeles_etteremid, (SELECT count(*) FROM rendeles WHERE rendeles_etteremid = asztal_rendeles_etteremid AND asztal_rendeles_id = asztalrendelesid AND (rendeles.syncfel is null OR rendeles.syncfel !=1))  as renddarab  from asztal_rendeles LEFT join asztal_rendeles_szamlak ON asztal_rendeles_szamlak_etteremid = asztal_rendeles_etteremid AND x_asztal_rendeles_id = asztalrendelesid  and asztal_rendeles_szamlak.syncfel = 1 LEFT join rendeles_szamlak ON rendeles_szamlak_etteremid = asztal_rendeles_etteremid AND x_rendeles_szamlak_id = szamlakid AND rendeles_szamlak.syncfel = 1 LEFT join rendeles_kifizetes ON rendeles_kifizetes_etteremid = asztal_rendeles_etteremid  AND rendeles_kifizetes.syncfel = 1 AND asztal_rendeles_id = asztalrendelesid where status = 2 and asztal_rendeles.syncfel = 1";
                    using (MySqlCommand cmd = new MySqlCommand(S, DB))
                    {
                        using (MySqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Only orders with no unsynced rendeles rows are removed.
                                // Otherwise unsent order lines would be lost.
                                if (reader["renddarab"].ToString() == "0")
                                {
                                    lezarttorlestype elem = new lezarttorlestype();

                                    elem.asztalrendelesid = Convert.ToInt64(reader["asztalrendelesid"]);
                                    elem.szamlakid = Convert.ToInt64(reader["szamlakid"]);
                                    elem.asztrend_szamlak = Convert.ToInt64(reader["asztrend_szamlak"]);
                                    elem.rendkifid = Convert.ToInt64(reader["rendkifid"]);
                                    elem.asztal_rendeles_etteremid = Convert.ToInt32(reader["asztal_rendeles_etteremid"]);
                                    torles.Add(elem);
                                }
                            }
                        }
                    }

                 
                    // This return also skips the cleanup of hazhoz_netpincer, hazhoz_honlap and
                    // hazhoz_ehenhalok below.
                    if (torles.Count == 0)
                        return;

                    // All deletes for all orders, plus the errorlog and hazhoz_stornoblokk
                    // cleanup, commit or roll back together. An id of -1 from a missing join makes
                    // that DELETE target id -1.
                    using (MySqlTransaction transaction = DB.BeginTransaction())
                    {
                        try
                        {
                            for (int i = 0; i < torles.Count; i++)
                            {
                                
                                S = "DELETE FROM asztal_rendeles WHERE  asztal_rendeles_etteremid = '" + torles[i].asztal_rendeles_etteremid.ToString() + "' AND asztalrendelesid = '" + torles[i].asztalrendelesid.ToString() + "'";
                                using (MySqlCommand cmd = new MySqlCommand(S, DB, transaction))
                                {
                                    cmd.ExecuteNonQuery();
                                }
                                S = "DELETE FROM asztal_rendeles_szamlak WHERE  asztal_rendeles_szamlak_etteremid = '" + torles[i].asztal_rendeles_etteremid.ToString() + "' AND asztrend_szamlak = '" + torles[i].asztrend_szamlak.ToString() + "'";
                                using (MySqlCommand cmd = new MySqlCommand(S, DB, transaction))
                                {
                                    cmd.ExecuteNonQuery();
                                }
                                S = "DELETE FROM rendeles_kifizetes WHERE  rendeles_kifizetes_etteremid = '" + torles[i].asztal_rendeles_etteremid.ToString() + "' AND rendkifid = '" + torles[i].rendkifid.ToString() + "'";
                                using (MySqlCommand cmd = new MySqlCommand(S, DB, transaction))
                                {
                                    cmd.ExecuteNonQuery();
                                }
                                S = "DELETE FROM rendeles_szamlak WHERE rendeles_szamlak_etteremid = '" + torles[i].asztal_rendeles_etteremid.ToString() + "' AND szamlakid = '" + torles[i].szamlakid.ToString() + "'";
                                using (MySqlCommand cmd = new MySqlCommand(S, DB, transaction))
                                {
                                    cmd.ExecuteNonQuery();
                                }
                                S = "DELETE FROM rendeles WHERE rendeles_etteremid = '" + torles[i].asztal_rendeles_etteremid.ToString() + "' AND asztal_rendeles_id = '" + torles[i].asztalrendelesid.ToString() + "'";
                                using (MySqlCommand cmd = new MySqlCommand(S, DB, transaction))
                                {
                                    cmd.ExecuteNonQuery();
                                }
                            }
                                                
                            S = "DELETE FROM errorlog WHERE syncfel = 1";
                            // Assigning Transaction here ties the command to the open transaction,
                            // like the constructor argument used above.
                            using (MySqlCommand cmd = new MySqlCommand(S, DB))
                            {
                                cmd.Transaction = transaction;
                                cmd.ExecuteNonQuery();
                            }

                            S = "DELETE FROM hazhoz_stornoblokk WHERE syncfel = 1";
                            using (MySqlCommand cmd = new MySqlCommand(S, DB))
                            {
                                cmd.Transaction = transaction;
                                cmd.ExecuteNonQuery();
                            }
                            transaction.Commit();
                        }
                        catch (Exception e)
                        {
                            // After the rollback the error is only logged and status is left
                            // alone. Execution goes on to the status-row deletes below.
                            transaction.Rollback();
                            fm.hiba("Szinkron " + e.Message + e.StackTrace.ToString());
                        }
                    }

                    // These three deletes run outside the transaction, after either a commit or a
                    // rollback. Each removes delivery rows whose status column has any value.
                    S = "DElETE FROM hazhoz_netpincer WHERE netp_status IS NOT NULL";
                    using (MySqlCommand cmd = new MySqlCommand(S, DB))
                    {
                        cmd.ExecuteNonQuery();
                    }

                    S = "DElETE FROM hazhoz_honlap WHERE honlap_status IS NOT NULL";
                    using (MySqlCommand cmd = new MySqlCommand(S, DB))
                    {
                        cmd.ExecuteNonQuery();
                    }

                    S = "DElETE FROM hazhoz_ehenhalok WHERE ehen_status IS NOT NULL";
                    using (MySqlCommand cmd = new MySqlCommand(S, DB))
                    {
                        cmd.ExecuteNonQuery();
                    }
                    DB.Close();
                }
            }
            catch (Exception e)
            {
                // Setting status and statuserr here lets the caller see the failure. fm.hiba also
                // receives the same text.
                status = 0;
                statuserr = e.Message + e.StackTrace.ToString();
                fm.hiba(statuserr);
            }
            
        }
        public struct modostipus
        {
            public long tablaid;
            public int etteremid;
        }
        /// <summary>
        /// Runs the query only while fm.alappenznem is still empty. A missing fizetoeszkoz row with
        /// id 0 leaves it empty, so the next call tries again.
        /// </summary>
        private void penzcheck()
        {

            if (fm.alappenznem == "")
            {
                try
                {
                    using (var DB = new MySqlConnection(fm.DBdstring))
                    {
                        DB.Open();
                        string sqlstring = "SELECT * FROM fizetoeszkoz WHERE fizetoeszkozid = 0";

                        using (MySqlCommand cmd = new MySqlCommand(sqlstring, DB))
                        {
                            using (MySqlDataReader reader = cmd.ExecuteReader())
                            {
                                if (!reader.HasRows)
                                    return;
                                reader.Read();
                                fm.alappenznem = (reader["rovidnev"]).ToString();
                                // "Ft" sets fm.alappenzkerek to 0; any other short name sets it to
                                // 2.
                                if (fm.alappenznem == "Ft")
                                    fm.alappenzkerek = 0;
                                else
                                    fm.alappenzkerek = 2;
                                reader.Close();
                            }
                        }
                        DB.Close();
                    }
                }
                catch (Exception e)
                {
                    status = 0;
                    statuserr = e.Message + e.StackTrace.ToString();
                    fm.hiba(statuserr);
                }
            }
        }
       
        public struct maharajatipus
        {
            public long etteremid;
            public double szallitasiar;
        }
    
        public struct mezoo
        {
            public string mezonev;
            public int mezoszam;
        }

    }

}
