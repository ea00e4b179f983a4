/*
 * Brings pending cancellations and downloaded orders into the MySQL tables, and maps a delivery
 * address to a restaurant id. stornorendelesek locks the current workday's unprocessed
 * cancellation rows, marks them processed and passes each to printing.konyhanyomtato, all in one
 * transaction. honlap and ehenhalok download an order list for each configured restaurant, skip
 * orders already stored, and write each new order, Base64-encoded, to the connection passed in and
 * to a second connection opened from fm.DBdstring. Each keeps a running row id per restaurant in
 * fm.beallitas and raktar_ettermek, so the next run continues numbering from it.
 * getmaharajaetteremid is called by the JSON branch of honlap and looks the address up in a local
 * SQLite file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Globalization;
using System.Windows.Threading;
using MySql.Data.MySqlClient;
using System.Xml;
using System.Xml.Serialization;
using System.Net;
using System.Data.SQLite;


namespace RalnoBex
{
    public partial class mysqlsync
    {
        /// <summary>
        /// Turns the text into UTF-8 bytes and returns them as Base64. For example "é" is the two
        /// bytes C3 A9 and becomes "w6k=". Order details are stored in this form.
        /// </summary>
        public static string Base64Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        /// <summary>
        /// Reverses Base64Encode: Base64 to bytes, then the bytes read as UTF-8. Input that is not
        /// valid Base64 throws FormatException.
        /// </summary>
        public static string Base64Decode(string base64EncodedData)
        {
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }

        /// <summary>
        /// Collects the unprocessed cancellation rows of the current workday for the base
        /// restaurant (fm.beallitas["alapetteremvalodi"]). It marks them feldolgozva = 1 and sends
        /// each one to printing.konyhanyomtato. All of this happens inside one transaction on myDB,
        /// so on any error the rows stay unprocessed and are picked up again on the next call.
        /// </summary>
        public void stornorendelesek(MySqlConnection myDB)
        {
            try
            {
                List<stornonyomtatas> nyomtatas = new List<stornonyomtatas>();

                using (MySqlTransaction DBTrans = myDB.BeginTransaction())
                {
                    try
                    {
                        // Seeded with -1 so each id can be appended after a comma, giving for
                        // example "-1,15,16". An unchanged value means the SELECT returned no
                        // rows.
                        string idstr = "-1";
                        // The join ties each cancellation to its order row by restaurant and order
                        // id. IFNULL turns a missing stornoblokk into 0. FOR UPDATE keeps the
                        // matched rows locked until the transaction commits or rolls back.
                        string SQL = "SELECT hazhozstornoid, rendelesidek , IFNULL(stornoblokk, 0) as stornoblokk , asztalrendeles_id FROM hazhoz_stornoblokk " +
                            " JOIN asztal_rendeles ON hazhoz_stornoblokk_etteremid = asztal_rendeles_etteremid AND asztalrendeles_id = asztalrendelesid " +
                            " WHERE rendelesidek is not NULL AND asztal_rendeles.munkanap_id = '" + fm.aktmunkanap(Convert.ToInt64(fm.beallitas["alapetteremvalodi"])) + "' AND feldolgozva = 0 AND hazhoz_stornoblokk_etteremid = '" + fm.beallitas["alapetteremvalodi"] + "' FOR UPDATE";
                        using (MySqlCommand MyDBCommand1 = new MySqlCommand(SQL, myDB))
                        {
                            // The reader is disposed before the UPDATE below, because a MySQL
                            // connection allows only one open reader at a time.
                            using (var MyDataReader1 = MyDBCommand1.ExecuteReader())
                            {
                                while (MyDataReader1.Read())
                                {
                                    idstr += "," + MyDataReader1["hazhozstornoid"].ToString();
                                    stornonyomtatas t;
                                    t = new stornonyomtatas();
                                    t.asztalrendeles_id = Convert.ToInt64(MyDataReader1["asztalrendeles_id"]);
                                    // Only the exact text "1" gives 1. Any other value, including
                                    // the IFNULL default 0, gives 0.
                                    if (MyDataReader1["stornoblokk"].ToString() == "1")
                                        t.stornoblokk = 1;
                                    else
                                        t.stornoblokk = 0;
                                    t.rendelesidek = MyDataReader1["rendelesidek"].ToString();
                                    nyomtatas.Add(t);
                                }
                            }
                        }
                        // With no rows read there is nothing to mark, so the UPDATE is skipped.
                        // Printing still loops over the empty list, and the commit follows.
                        if (idstr != "-1")
                        {
                            // Marks exactly the rows read above, still limited to the base
                            // restaurant. It runs inside the same transaction, so a later failure
                            // undoes it.
                            SQL = "UPDATE hazhoz_stornoblokk SET feldolgozva = 1 WHERE hazhozstornoid IN ( " + idstr + ") AND  hazhoz_stornoblokk_etteremid = '" + fm.beallitas["alapetteremvalodi"] + "'";
                            using (MySqlCommand MyDBCommand1 = new MySqlCommand(SQL, myDB))
                            {
                                MyDBCommand1.ExecuteNonQuery();
                            }
                        }
                        // Printing runs before the commit. If a print call throws, the catch rolls
                        // back the UPDATE, and all rows of this batch keep feldolgozva = 0.
                        for (int i = 0; i < nyomtatas.Count; i++)
                        {
                            printing.konyhanyomtato(nyomtatas[i].asztalrendeles_id, nyomtatas[i].rendelesidek, nyomtatas[i].stornoblokk, Convert.ToInt64(fm.beallitas["alapetteremvalodi"]), fm);
                        }
                        DBTrans.Commit();
                    }
                    catch (Exception ex)
                    {
                        DBTrans.Rollback();
                        // Errors are logged through fm.hiba and not rethrown, so the caller
                        // continues as if the call had returned.
                        fm.hiba("Szinkron " + ex.Message + ex.StackTrace.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached when BeginTransaction itself fails, for example on a closed connection.
                fm.hiba("Szinkron " + ex.Message + ex.StackTrace.ToString());
            }
        }

        /// <summary>
        /// Chooses the restaurant id and delivery price for a postcode and street. It first matches
        /// the postcode together with part of the street name, then the postcode alone. A
        /// restaurant 1 or 2 match outside its time window becomes 3. When nothing matches or an
        /// error occurs, the result is etteremid 3 with price 0.
        /// </summary>
        public maharajatipus getmaharajaetteremid(string irszam, string utcanev)
        {
            try
            {
                // Every digit and slash is removed, so a house number such as 12/B leaves only the
                // letter B after the street name, and Trim drops outer spaces.
                for (int d = 0; d <= 9; d++)
                    utcanev = utcanev.Replace(d.ToString(), "");
                utcanev = utcanev.Replace("/", "").Trim();
                // The relative file name maharaja.db is resolved against the process's current
                // directory.
                String connectionbottom = "Data Source=maharaja.db;Version=3;datetimeformat=CurrentCulture;Connect Timeout=30;";

                using (SQLiteConnection conn = new SQLiteConnection(connectionbottom))
                {
                    conn.Open();
                    // Each of the three tables is tagged with a fixed etteremid (becsiut 2,
                    // csengerynappal 3, nagymezo 1). The street must contain the cleaned name as a
                    // substring, and IFNULL makes a missing price 0.
                    string SQL1 = "SELECT 2 as etteremid, utcanev, irszam, IFNULL(ar, 0) as ar FROM becsiut WHERE irszam = @irszam AND LOWER(utcanev) like @utcanev " +
                        " UNION ALL " +
                        " SELECT 3 as etteremid, utcanev, irszam, IFNULL(ar, 0) as ar FROM csengerynappal WHERE irszam = @irszam AND LOWER(utcanev) like @utcanev " +
                        " UNION ALL " +
                        " SELECT 1 as etteremid, utcanev, irszam, IFNULL(ar, 0) as ar FROM nagymezo WHERE irszam = @irszam AND LOWER(utcanev) like @utcanev";
                    using (SQLiteCommand vendegekolv = new SQLiteCommand(SQL1, conn))
                    {
                        vendegekolv.Parameters.AddWithValue("@irszam", irszam);
                        // The % on both sides lets LIKE match the cleaned name anywhere in the
                        // stored street, compared in lower case.
                        vendegekolv.Parameters.AddWithValue("@utcanev", "%" + utcanev.ToLower() + "%");
                        using (SQLiteDataReader vendeg = vendegekolv.ExecuteReader())
                        {
                            if (vendeg.HasRows)
                            {
                                // The query has no ORDER BY, and only the first row returned is
                                // read. Further matches from other tables are ignored.
                                vendeg.Read();

                                maharajatipus t;
                                t = new maharajatipus();
                                t.etteremid = Convert.ToInt32(vendeg["etteremid"]);

                                // The price is read as text, any "." is changed to ",", and it is
                                // parsed with "," as decimal separator. For example "450.5"
                                // becomes "450,5", which is read as 450.5 whatever the machine
                                // culture.
                                var oo = vendeg["ar"].ToString();
                                NumberFormatInfo czinfos = new NumberFormatInfo();
                                czinfos.NumberDecimalSeparator = ",";
                                oo = oo.Replace(".", ",");
                                t.szallitasiar = Convert.ToDouble(oo, czinfos);
                                DateTime masok = DateTime.Now;
                                CultureInfo aktculturem = new CultureInfo(CultureInfo.CurrentCulture.Name);
                                int ora = masok.Hour;
                                int perc = masok.Minute;

                                // Restaurant 1 is kept only from 04:35 to 21:30 inclusive. At
                                // 21:45 the check fails on hour 21 with minute 45 > 30, and at
                                // 04:20 it fails on hour 4 with minute 20 < 35; both times
                                // etteremid becomes 3.
                                if (t.etteremid == 1 && ((ora <= 21 && (ora != 21 || perc <= 30) && ora >= 4 && (ora != 4 || perc >= 35)) == false))
                                    t.etteremid = 3;

                                // Restaurant 2 has the same rule with the evening limit at 22:30.
                                // For example 22:31 switches it to 3, while 22:30 keeps it at 2.
                                if (t.etteremid == 2 && ((ora <= 22 && (ora != 22 || perc <= 30) && ora >= 4 && (ora != 4 || perc >= 35)) == false))
                                    t.etteremid = 3;

                                return t;
                            }
                        }
                    }

                    SQL1 = "SELECT 2 as etteremid, utcanev, irszam, ar FROM becsiut WHERE irszam = @irszam " +
                    " UNION ALL " +
                    " SELECT 3 as etteremid, utcanev, irszam, ar FROM csengerynappal WHERE irszam = @irszam " +
                    " UNION ALL " +
                    " SELECT 1 as etteremid, utcanev, irszam, ar FROM nagymezo WHERE irszam = @irszam " +
                    "";
                    using (SQLiteCommand vendegekolv = new SQLiteCommand(SQL1, conn))
                    {
                        vendegekolv.Parameters.AddWithValue("@irszam", irszam);
                        using (SQLiteDataReader vendeg = vendegekolv.ExecuteReader())
                        {
                            if (vendeg.HasRows)
                            {
                                vendeg.Read();

                                maharajatipus t;
                                t = new maharajatipus();
                                t.etteremid = Convert.ToInt32(vendeg["etteremid"]);
                                var oo = vendeg["ar"].ToString();
                                NumberFormatInfo czinfos = new NumberFormatInfo();
                                czinfos.NumberDecimalSeparator = ",";
                                oo = oo.Replace(".", ",");
                                t.szallitasiar = Convert.ToDouble(oo, czinfos);
                                DateTime masok = DateTime.Now;
                                CultureInfo aktculturem = new CultureInfo(CultureInfo.CurrentCulture.Name);
                                int ora = masok.Hour;
                                int perc = masok.Minute;

                                // Same time windows as in the first lookup: restaurant 1 until
                                // 21:30, restaurant 2 until 22:30, both from 04:35.
                                if (t.etteremid == 1 && ((ora <= 21 && (ora != 21 || perc <= 30) && ora >= 4 && (ora != 4 || perc >= 35)) == false))
                                    t.etteremid = 3;

                                if (t.etteremid == 2 && ((ora <= 22 && (ora != 22 || perc <= 30) && ora >= 4 && (ora != 4 || perc >= 35)) == false))
                                    t.etteremid = 3;

                                return t;
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, and control falls through to the default result.
                fm.hiba(ex.Message + ex.StackTrace);
            }
            // Default for no match in either query or any exception.
            return new maharajatipus() { etteremid = 3, szallitasiar = 0 };

        }


        /// <summary>
        /// Downloads orders for every entry in fm.honlaplist and stores those not yet present in
        /// hazhoz_honlap, in both databases. It sets honlapstatus to 1 on success and to 0 when it
        /// stops on an error. The guard checks below return early, leaving honlapstatus unchanged.
        /// </summary>
        public void honlap(MySqlConnection myDB)
        {
            if (fm.etteremlista == null)
                return;
            if (fm.etteremlista.GetLength(0) == 0)
                return;
            if (fm.honlaplist == null)
                return;
            if (fm.honlaplist.Count == 0)
                return;
            // The download only runs when Program.jogg is set and jogos.hazhoz_netpincerfelv is
            // nonzero.
            if (Program.jogg == null)
                return;
            if (jogos.hazhoz_netpincerfelv == 0)
                return;
            try
            {
                string aktOrder = "";
                string SQL = "";
                string honlap = "";
                // Set only by the XML branch. It decides whether fm.honlapfeltolt runs once at the
                // end.
                int van = 0;

                for (int ez = 0; ez < fm.honlaplist.Count; ez++)
                {
                    // Last row id used for this restaurant, kept in settings and incremented
                    // before each insert. A missing or non-numeric value throws, and the outer
                    // catch ends the whole run.
                    Int64 id = Convert.ToInt64(fm.beallitas["hazhoz_honlap" + fm.honlaplist[ez].ettermekid]);
                    // etteremnev holds the API key for some databases and the full list URL for
                    // the rest.
                    String apikey = fm.honlaplist[ez].etteremnev;
                    using (WebClient client = new WebClient())
                    {
                        string url = "";
                        // The list URL depends on the database name. For any database not listed
                        // here, etteremnev is used as the URL itself.
                        if (fm.beallitas["dbname"] == "fruit_241")
                            url = @"https://webshop-one.example/fsorder.php?key=" + fm.honlaplist[ez].etteremnev;
                        else if (fm.beallitas["dbname"] == "fruit_178")
                            url = @"http://webshop-one.example/fsorder.php?key=" + apikey + "&do=list&restaurant=w5";
                        else if (fm.beallitas["dbname"] == "fruit_506")
                            url = @"http://webshop-two.example/wp-content/themes/pizzaro/json_data_export/orders.json";
                        else
                            url = fm.honlaplist[ez].etteremnev;
                        // The URL goes through fm.platformcim with the "honlapurl" key before it
                        // is downloaded.
                        honlap = client.DownloadString(fm.platformcim("honlapurl", url));
                    }
                    if (fm.beallitas["dbname"] == "fruit_506")
                    {
                        // Only database fruit_506 receives JSON. Every other database is parsed as
                        // XML in the else branch.
                        honlaptype t = Newtonsoft.Json.JsonConvert.DeserializeObject<honlaptype>(honlap);
                        // An empty order list skips only this restaurant, and the loop moves on
                        // to the next one in honlaplist.
                        if (t.order == null)
                            continue;
                        if (t.order.Length == 0)
                            continue;
                        using (MySqlConnection MyDB = new MySqlConnection(fm.DBdstring))
                        {
                            MyDB.Open();
                            int frisshonlap = 0;
                            for (int i = 0; i < t.order.Length; i++)
                            {
                                // Whether an order is already stored is checked by transactionid
                                // alone, across all restaurants, on myDB.
                                int letezik = 0;
                                SQL = "SELECT transactionid " +
                                " FROM hazhoz_honlap WHERE transactionid = @tid " +
                                " ORDER BY date DESC LIMIT 1";
                                using (MySqlCommand MyDBCommand = new MySqlCommand(SQL, myDB))
                                {
                                    MyDBCommand.Parameters.AddWithValue("@tid", t.order[i].order_id);
                                    using (var MyDataReader = MyDBCommand.ExecuteReader())
                                    {
                                        if (MyDataReader.HasRows)
                                            letezik = 1;
                                    }
                                }
                                if (letezik == 0)
                                {

                                    frisshonlap = 1;
                                    try
                                    {
                                        // The restaurant id stored with the order comes from the
                                        // delivery postcode and street, not from the honlaplist
                                        // entry.
                                        maharajatipus m = getmaharajaetteremid(t.order[i].delivery_zip, t.order[i].delivery_street);
                                        // The id is used up even if the insert then fails as a
                                        // duplicate, so numbering can skip values.
                                        id++;
                                        SQL =
                                    "INSERT INTO hazhoz_honlap (hazhozhonlapid, hazhoz_honlap_etteremid, transactionid, details, date) VALUES " +
                                    " ('" + id + "', '" + m.etteremid + "', @tid, @detail , @date)";
                                        // The deserialized order is turned back into JSON and then
                                        // Base64-encoded for the details column.
                                        var jsontxt = Base64Encode(Newtonsoft.Json.JsonConvert.SerializeObject(t.order[i]));
                                        using (MySqlCommand MyDBo = new MySqlCommand(SQL, myDB))
                                        {
                                            MyDBo.Parameters.AddWithValue("@tid", t.order[i].order_id);
                                            MyDBo.Parameters.AddWithValue("@detail", jsontxt);
                                            MyDBo.Parameters.AddWithValue("@date", t.order[i].order_date);
                                            MyDBo.ExecuteNonQuery();
                                        }
                                        // The same row, with the same id, goes to the second
                                        // database through the connection opened from
                                        // fm.DBdstring.
                                        using (MySqlCommand MyDBo = new MySqlCommand(SQL, MyDB))
                                        {
                                            MyDBo.Parameters.AddWithValue("@tid", t.order[i].order_id);
                                            MyDBo.Parameters.AddWithValue("@detail", jsontxt);
                                            MyDBo.Parameters.AddWithValue("@date", t.order[i].order_date);
                                            MyDBo.ExecuteNonQuery();
                                        }

                                    }
                                    catch (MySqlException ex)
                                    {
                                        // Duplicate-key errors are ignored and the loop goes on.
                                        // Any other database error ends the whole method, which
                                        // skips the remaining restaurants and leaves the advanced
                                        // id unsaved.
                                        if (ex.Message.ToLower().IndexOf("duplicate") == -1)
                                        {
                                            honlapstatus = 0;
                                            fm.hiba(ex.Message + ex.StackTrace.ToString() + honlap);
                                            return;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        fm.hiba(ex.Message + ex.StackTrace);
                                        honlapstatus = 0;
                                        return;
                                    }

                                }
                            }
                            if (frisshonlap == 1)
                            {
                                // The last id is saved as in the XML branch below, so the next run continues numbering from it.
                                using (MySqlCommand MyDBo = new MySqlCommand("UPDATE raktar_ettermek SET hazhoz_honlap = @id WHERE ettermekid = @etteremid", MyDB))
                                {
                                    MyDBo.Parameters.AddWithValue("@id", id);
                                    MyDBo.Parameters.AddWithValue("@etteremid", fm.honlaplist[ez].ettermekid);
                                    MyDBo.ExecuteNonQuery();
                                }
                                fm.beallitas["hazhoz_honlap" + fm.honlaplist[ez].ettermekid] = id.ToString();
                                // The JSON branch calls fm.honlapfeltolt right here, because it
                                // never sets van.
                                fm.honlapfeltolt();
                            }
                            honlapstatus = 1;
                        }
                    }
                    else
                    {
                        // XML branch: the list holds only transaction ids and dates, and each
                        // order's details are downloaded separately.
                        xmldesertran xa = null;
                        System.Xml.Serialization.XmlSerializer xsa = new XmlSerializer(typeof(xmldesertran));
                        using (TextReader trv = new StringReader(honlap))
                        {
                            xa = (xmldesertran)xsa.Deserialize(trv);
                        }
                        using (MySqlConnection MyDB = new MySqlConnection(fm.DBdstring))
                        {
                            MyDB.Open();
                            var szurvana = "";
                            // Finds the newest stored transaction for this restaurant, by date. It
                            // stays empty when the table has none.
                            SQL = "SELECT transactionid " +
                            " FROM hazhoz_honlap WHERE hazhoz_honlap_etteremid = '" + fm.honlaplist[ez].ettermekid + "' " +
                            " ORDER BY date DESC LIMIT 1";
                            using (MySqlCommand MyDBCommand = new MySqlCommand(SQL, myDB))
                            {
                                // ExecuteScalar returns null when no row exists, so szurvana stays
                                // "" and every transaction in the list counts as new.
                                szurvana = MyDBCommand.ExecuteScalar() == null ? "" : MyDBCommand.ExecuteScalar().ToString();
                            }
                            if (xa.transaction == null)
                                continue;
                            if (xa.transaction.Length == 0)
                                continue;

                            int megvoltmar = 0;
                            SQL = "";
                          
                            List<honlaptran> mylist = new List<honlaptran>();
                            // Walks the list from its last element back and stops at the stored
                            // newest id. With stored "B" and list [A,B,C,D] it fetches D, then C,
                            // stops at B, and mylist is [D,C]. If the stored id is not in the
                            // list, every element is fetched.
                            for (int i = xa.transaction.Length - 1; i >= 0 && megvoltmar == 0; i--)
                            {
                                try
                                {
                                    if (szurvana == xa.transaction[i].id)
                                        megvoltmar = 1;
                                    if (megvoltmar == 0)
                                    {
                                        aktOrder = "";
                                        using (WebClient client = new WebClient())
                                        {

                                            client.Encoding = System.Text.Encoding.UTF8;
                                            string url = "";
                                            // The detail URL is known only for the listed
                                            // databases. For the others, an empty string is passed
                                            // to fm.platformcim.
                                            if (fm.beallitas["dbname"] == "fruit_241" || fm.beallitas["dbname"] == "fruit_550")
                                                url = @"http://webshop-one.example/fsorder.php?key=YOUR_API_KEY&do=detail&id=" + xa.transaction[i].id.ToString();
                                            else if (fm.beallitas["dbname"] == "fruit_178")
                                                url = @"http://webshop-one.example/fsorder.php?key=" + apikey + "&do=detail&id=" + xa.transaction[i].id.ToString();
                                            aktOrder = client.DownloadString(fm.platformcim("honlapurl", url));
                                        }
                                        honlaptran d;
                                        d = new honlaptran();
                                        // The date is parsed with the current culture. If parsing
                                        // fails, it throws into the catch below like a failed
                                        // download.
                                        d.date = Convert.ToDateTime(xa.transaction[i].date);
                                        d.transactionid = xa.transaction[i].id;
                                        d.details = aktOrder;
                                        mylist.Add(d);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // The newer orders fetched so far are dropped, so the stored
                                    // last id stays below the failed one and the next run fetches
                                    // it again.
                                    mylist.Clear();
                                    fm.hiba(ex.Message + ex.StackTrace.ToString());
                                }
                            }
                            if (mylist.Count > 0)
                            {

                                for (int i = 0; i < mylist.Count; i++)
                                {
                                    try
                                    {
                                        // Ids follow mylist order: with mylist [D,C] and a stored
                                        // id of 100, D gets 101 and C gets 102.
                                        id++;
                                        SQL =
                                    "INSERT INTO hazhoz_honlap (hazhozhonlapid, hazhoz_honlap_etteremid, transactionid, details, date) VALUES " +
                                    " ('" + id + "', '"+ fm.honlaplist[ez].ettermekid + "', @tid, @detail , @honlapdate)";
                                        // The copy written to the second connection differs only
                                        // in syncfel = 1.
                                        string SQL2 =
                                    "INSERT INTO hazhoz_honlap (hazhozhonlapid, hazhoz_honlap_etteremid, transactionid, details, date, syncfel) VALUES " +
                                    " ('" + id + "', '" + fm.honlaplist[ez].ettermekid + "', @tid, @detail , @honlapdate, 1)";
                                        using (MySqlCommand MyDBo = new MySqlCommand(SQL, myDB))
                                        {
                                            MyDBo.Parameters.AddWithValue("@tid", mylist[i].transactionid);
                                            MyDBo.Parameters.AddWithValue("@honlapdate", mylist[i].date);
                                            MyDBo.Parameters.AddWithValue("@detail", Base64Encode(mylist[i].details));
                                            MyDBo.ExecuteNonQuery();
                                        }
                                        using (MySqlCommand MyDBo = new MySqlCommand(SQL2, MyDB))
                                        {
                                            MyDBo.Parameters.AddWithValue("@tid", mylist[i].transactionid);
                                            MyDBo.Parameters.AddWithValue("@honlapdate", mylist[i].date);
                                            MyDBo.Parameters.AddWithValue("@detail", Base64Encode(mylist[i].details));
                                            MyDBo.ExecuteNonQuery();
                                        }
                                        van = 1;

                                    }
                                    catch (MySqlException ex)
                                    {
                                        // As in the JSON branch, only duplicate-key errors are
                                        // skipped. Any other error stops the method before the id
                                        // is saved.
                                        if (ex.Message.ToLower().IndexOf("duplicate") == -1)
                                        {
                                            honlapstatus = 0;
                                            fm.hiba(ex.Message + ex.StackTrace.ToString() + honlap);
                                            return;
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        honlapstatus = 0;
                                        fm.hiba(ex.Message + ex.StackTrace.ToString() + honlap);
                                        return;
                                    }
                                }
                                // Saves the highest id used so the next run continues from it,
                                // first in raktar_ettermek and then in fm.beallitas.
                                SQL = "UPDATE raktar_ettermek SET hazhoz_honlap = '" + id + "' WHERE ettermekid = '" + fm.honlaplist[ez].ettermekid + "'";
                                using (MySqlCommand MyDBo = new MySqlCommand(SQL, MyDB))
                                {
                                    MyDBo.ExecuteNonQuery();
                                }
                                honlapstatus = 1;
                                fm.beallitas["hazhoz_honlap" + fm.honlaplist[ez].ettermekid] = id.ToString();
                            }
                        }
               
                    }
                }
                // A single refresh after all restaurants, and only if the XML branch inserted at
                // least one row.
                if (van == 1)
                    fm.honlapfeltolt();
                // Reached only when no error ended the run.
                honlapstatus = 1;
            }
            catch (Exception ex)
            {
                // Covers download, parse and settings failures for any restaurant. The loop is not
                // resumed after such an error.
                honlapstatus = 0;
                fm.hiba("SZINKRON HONLAP " + ex.Message + ex.StackTrace.ToString());
            }
        }


        /// <summary>
        /// Downloads the XML order list for each fm.ehenhaloklist entry, fetches details for the
        /// transactions newer than the last stored one, and writes them to hazhoz_ehenhalok in both
        /// databases. Unlike honlap, it writes through explicit transactions and does not skip
        /// duplicate-key errors.
        /// </summary>
        public void ehenhalok(MySqlConnection myDB)
        {
            if (fm.etteremlista == null)
                return;
            if (fm.etteremlista.GetLength(0) == 0)
                return;
            if (fm.ehenhaloklist == null)
                return;
            if (fm.ehenhaloklist.Count == 0)
                return;
            try
            {
                string ehenxml = "";
                string aktOrder = "";
                int van = 0;
                string SQL;
                if (fm.ehenhaloklist == null)
                    return;
                for (int ez = 0; ez < fm.ehenhaloklist.Count; ez++)
                {
                    // Running row id for this restaurant, read from settings and advanced once per
                    // inserted order.
                    Int64 id = Convert.ToInt64(fm.beallitas["hazhoz_ehenhalok" + fm.ehenhaloklist[ez].ettermekid]);
                    String apikey = fm.ehenhaloklist[ez].etteremnev;
                    
                    using (WebClient client = new WebClient())
                    {
                        client.Encoding = System.Text.Encoding.UTF8;
                        // etteremnev is used as the API key in the list request, and the URL goes
                        // through fm.platformcim with the "ehenhalokurl" key.
                        ehenxml = client.DownloadString(fm.platformcim("ehenhalokurl", @"http://www.ehenhalok.hu/xml/v1/list/?api-key=" + apikey));

                    }
                    xmldesertran x = null;
                    System.Xml.Serialization.XmlSerializer xs = new XmlSerializer(typeof(xmldesertran));
                    using (TextReader tr = new StringReader(ehenxml))
                    {
                        x = (xmldesertran)xs.Deserialize(tr);
                    }

                    using (MySqlConnection MyDB = new MySqlConnection(fm.DBdstring))
                    {
                        MyDB.Open();

                        var szurvana = "";
                        // Newest stored transaction for this restaurant by date, read on myDB. It
                        // is "" when no row exists.
                        SQL = "SELECT transactionid " +
                        " FROM hazhoz_ehenhalok WHERE hazhoz_ehenhalok_etteremid = '" + fm.ehenhaloklist[ez].ettermekid + "' " +
                        " ORDER BY date DESC LIMIT 1";
                        using (MySqlCommand MyDBCommand = new MySqlCommand(SQL, myDB))
                        {
                            szurvana = MyDBCommand.ExecuteScalar() == null ? "" : MyDBCommand.ExecuteScalar().ToString();
                        }
                        if (x.transaction == null)
                            continue;
                        if (x.transaction.Length == 0)
                            continue;
                        int megvoltmar = 0;
                        SQL = "";
                        List<ehenhaloktran> mylist = new List<ehenhaloktran>();
                        // Unlike the XML branch of honlap, this walks forward from index 0. With
                        // stored "B" and list [D,C,B,A] it fetches D and C, then stops at B.
                        for (int i = 0; i < x.transaction.Length && megvoltmar == 0; i++)
                        {
                            try
                            {
                                if (szurvana == x.transaction[i].id)
                                    megvoltmar = 1;
                                if (megvoltmar == 0)
                                {
                                    aktOrder = "";
                                    using (WebClient client = new WebClient())
                                    {
                                        client.Encoding = System.Text.Encoding.UTF8;

                                        aktOrder = client.DownloadString(fm.platformcim("ehenhalokurl", @"http://www.ehenhalok.hu/xml/v1/detail/?tx_id=" + x.transaction[i].id.ToString() + "&api-key=" + apikey));
                                    }
                                    ehenhaloktran e;
                                    e = new ehenhaloktran();
                                    e.date = Convert.ToDateTime(x.transaction[i].date);
                                    e.transactionid = x.transaction[i].id;
                                    e.details = aktOrder;
                                    mylist.Add(e);
                                }
                            }
                            catch (Exception ex)
                            {
                                // As in honlap: the newer orders fetched so far are dropped, so
                                // the failed one is fetched again on the next run.
                                mylist.Clear();
                                fm.hiba(ex.Message + ex.StackTrace.ToString());
                            }
                        }
                        if (mylist.Count > 0)
                        {
                            // One transaction is opened on each connection, and both sets of
                            // inserts are enlisted in them. Any error, including a duplicate key,
                            // leaves them uncommitted when disposed. The outer catch then logs it
                            // and ends the loop over restaurants.
                            using (var MyDBTrans2 = MyDB.BeginTransaction())
                            {
                                using (MySqlTransaction myd = myDB.BeginTransaction())
                                {

                                    for (int i = 0; i < mylist.Count; i++)
                                    {
                                        id++;
                                        SQL =
                                    "INSERT INTO hazhoz_ehenhalok (hazhozehenid, hazhoz_ehenhalok_etteremid, transactionid, details, date) VALUES " +
                                    " ('" + id + "', '" + fm.ehenhaloklist[ez].ettermekid + "', @tid, @detail , @ehendatee)";
                                        string SQL2 =
                                    "INSERT INTO hazhoz_ehenhalok (hazhozehenid, hazhoz_ehenhalok_etteremid, transactionid, details, date, syncfel) VALUES " +
                                    " ('" + id + "', '" + fm.ehenhaloklist[ez].ettermekid + "', @tid, @detail , @ehendatee, 1)";
                                        using (MySqlCommand MyDBCommand = new MySqlCommand(SQL, myDB, myd))
                                        {
                                            MyDBCommand.Parameters.AddWithValue("@tid", mylist[i].transactionid);
                                            MyDBCommand.Parameters.AddWithValue("@ehendatee", mylist[i].date);
                                            MyDBCommand.Parameters.AddWithValue("@detail", Base64Encode(mylist[i].details));
                                            MyDBCommand.ExecuteNonQuery();
                                        }
                                        using (MySqlCommand MyDBCommand = new MySqlCommand(SQL2, MyDB, MyDBTrans2))
                                        {
                                            MyDBCommand.Parameters.AddWithValue("@tid", mylist[i].transactionid);
                                            MyDBCommand.Parameters.AddWithValue("@ehendatee", mylist[i].date);
                                            MyDBCommand.Parameters.AddWithValue("@detail", Base64Encode(mylist[i].details));
                                            MyDBCommand.ExecuteNonQuery();
                                        }
                                        van = 1;
                                    }
                                    // The new highest id is written to raktar_ettermek on the
                                    // second connection before the commits.
                                    SQL = "UPDATE raktar_ettermek SET hazhoz_ehenhalok = '" + id + "' WHERE ettermekid = '" + fm.ehenhaloklist[ez].ettermekid + "'";
                                    using (MySqlCommand MyDBCommand = new MySqlCommand(SQL, MyDB))
                                    {
                                        MyDBCommand.ExecuteNonQuery();
                                    }
                                    myd.Commit();
                                    MyDBTrans2.Commit();
                                    // The in-memory counter is updated only after both commits, so
                                    // after a failure the next run starts from the old value.
                                    fm.beallitas["hazhoz_ehenhalok" + fm.ehenhaloklist[ez].ettermekid] = id.ToString();
                                }
                            }
                        }
                    }
                }
                // fm.ehenfeltolt runs once, and only if at least one order was inserted for any
                // restaurant.
                if (van == 1)
                    fm.ehenfeltolt();
            }
            catch (Exception ex)
            {
                // Errors are logged with a prefix that tells them apart from the honlap log
                // entries, and they are not rethrown.
                fm.hiba("SZINKRON ÉHEN " + ex.Message + ex.StackTrace.ToString());
            }

        }

    }
}
