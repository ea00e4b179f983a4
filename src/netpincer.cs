/*
 * Shows one pending delivery order from an external source selected by hptipus (1, 2 or 3),
 * matches its lines to the restaurant's own products and modifiers, and on OK saves it as a
 * home-delivery table order. netpincer_Load reads the stored Base64 payload, parses it as JSON for
 * one database and source combination or as XML otherwise, and fills the left grid
 * netpincertermekek and the customer fields. javaslatok then adds exactly one row to the right
 * grid fruittermekek for each left row, so row x on the right describes row x on the left; saving,
 * code pairing and manual search all rely on that alignment. gomb511_Click stores the payment and
 * code pairings, calls elkuldes to write the customer, address and order rows, and then confirms
 * to the source, while gomb512_Click rejects the order. fm, the MDI parent set in Load, supplies
 * the connection string, settings, counters and error logging used by every other method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Net.Mail;
using System.Net.Mime;
using System.Drawing.Printing;

namespace RalnoBex
{
    public partial class netpincer : Form
    {
        /// <summary>
        /// MDI parent, assigned in netpincer_Load from MdiParent. Every database call reads
        /// fm.DBdstring and every catch block logs through fm.hiba, so no method here works before
        /// Load has run.
        /// </summary>
        private Form1 fm;
        /// <summary>
        /// Id of the pending source record, passed to the constructor. Depending on hptipus it is
        /// matched against hazhoznetpincerid, hazhozehenid or hazhozhonlapid when the record is
        /// loaded, saved as status 1 or rejected as status 2.
        /// </summary>
        public long hazhoznetpincerid;
        /// <summary>
        /// Key read from raktar_ettermek in Load: the netpincerapi column for hptipus 1 and the
        /// ehenhalokapi column for every other hptipus, including 3. It is placed in the confirm
        /// and reject URLs.
        /// </summary>
        public string netpincerapi;
        /// <summary>
        /// Copied from the source record's transactionid column in Load and sent as the transaction
        /// or order id in the confirm, reject and delete requests.
        /// </summary>
        public string transactionid;
        /// <summary>
        /// Restaurant whose products, modifiers, payment means, counters and workday are used. Many
        /// queries also accept rows with etteremid -100, which the code treats as shared across
        /// restaurants.
        /// </summary>
        private long etteremid;
        /// <summary>
        /// Parsed XML order; it stays null on the JSON path, and the save code tests npmenu != null
        /// to tell which payload it is dealing with.
        /// </summary>
        xmldeserdeta npmenu;
        /// <summary>
        /// Parsed JSON order, set only on the JSON path of Load. The save code reads it only when
        /// npmenu is null.
        /// </summary>
        ordertype order;

        /// <summary>
        /// Order source: 1 and 2 each have their own tables, code columns and web calls, and any
        /// other value falls through to the hazhoz_honlap tables. Load compares it with 3 for the
        /// JSON path and the delete request.
        /// </summary>
        public int hptipus;

        /// <summary>
        /// Only stores the three arguments. Database access and the choice of payload happen later,
        /// in netpincer_Load, because fm is not available until the form has an MDI parent.
        /// </summary>
        public netpincer(long hazhoznetpincerid, long etteremid, int hptipus)
        {
            InitializeComponent();
            #region Ssl protocol intializer 
            // These ServicePointManager settings are process-wide, so they apply to every later
            // web request in the application, not only to the confirm and reject calls made by
            // this form.
            System.Net.ServicePointManager.Expect100Continue = true;
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            #endregion
            this.hazhoznetpincerid = hazhoznetpincerid;
            this.etteremid = etteremid;
            this.hptipus = hptipus;
        }

        /// <summary>
        /// Right-aligns each total label to the right edge of its grid and places its caption
        /// directly to the left. Because the labels are AutoSize, this has to run again after their
        /// text changes, which is why it follows vegosszegkiszamol.
        /// </summary>
        public void vegosszegigazit()
        {
            vegossz1.Left = netpincertermekek.Right - vegossz1.Width;
            vegosszf1.Left = vegossz1.Left - vegosszf1.Width;
            vegossz2.Left = fruittermekek.Right - vegossz2.Width;
            vegosszf2.Left = vegossz2.Left - vegosszf2.Width;
        }

        /// <summary>
        /// Replaces the Hungarian accented vowels in both cases with plain ASCII vowels, for
        /// example "Húsleves" becomes "Husleves". javaslatok uses it to normalise a platform item
        /// name before matching words against product tags. Other characters pass through
        /// unchanged.
        /// </summary>
        public string ekezettorles(string str)
        {
            str = str.Replace('á', 'a').Replace('é', 'e').Replace('ó', 'o').Replace('ö', 'o').Replace('ő', 'o').Replace('í', 'i').Replace('ű', 'u').Replace('ú', 'u').Replace('ü', 'u');
            str = str.Replace('Á', 'A').Replace('É', 'E').Replace('Ó', 'O').Replace('Ö', 'O').Replace('Ő', 'O').Replace('Í', 'I').Replace('Ű', 'U').Replace('Ú', 'U').Replace('Ü', 'U');
            return str;
        }

        /// <summary>
        /// Saves the order in two separate transactions: first the customer and address, then the
        /// order lines, the table order, the counters and the source record's status. The form
        /// closes only when neither transaction failed; any early return leaves it open, and
        /// gomb511_Click uses that to decide whether to confirm.
        /// </summary>
        private void elkuldes()
        {
            try
            {
                #region Beallitasok
                // Comma list of the rendeles ids written below, starting with the "-1" sentinel;
                // for two lines it becomes "-1,101,102". It is passed to the kitchen printer only
                // if it grew past "-1".
                string konyhanyomtatas = "-1";
                // Id of the customer's address row, found or newly inserted; it becomes
                // hazhozcim_id on the table order and is passed to the coordinate lookup.
                long ugyfelcimid = 0;
                // x and y are set only here, so both stay 0 when the coordinate test at the end of
                // this method runs.
                double x = 0;
                double y = 0;
                // Set to 1 when a new address row is inserted.
                int cimujratol = 0;
                // Table order id; -1 until it is taken from the settings counter and incremented
                // in the second transaction, then passed to the kitchen printer.
                long astrendel = -1;
                // Status text placed unquoted into the asztal_rendeles INSERT, so "null" becomes
                // SQL NULL; the kitchen print at the end runs only while it is still "null".
                string benyitva = "null";
                #endregion
                // An order needs an open workday because its munkanap_id comes from
                // fm.aktmunkanap; -1 means none is open, and nothing is written.
                if (fm.aktmunkanap(etteremid) == -1)
                {
                    MessageBox.Show("Nincs nyitott munkanap!");
                    return;
                }


                if (ugyfelnev.Text == "")
                {
                    MessageBox.Show("Nincs ügyfélnév megadva!");
                    return;
                }


                // Both phone parts are required, and both are part of the customer lookup key
                // below. A number of 7 characters or fewer leaves telefonszam2 empty in Load, so
                // such an order stops here until the user fills it in.
                if (telefonszam.Text == "" || telefonszam2.Text == "")
                {
                    MessageBox.Show("Nincs telefonszám megadva!");
                    return;
                }

                if (varos.Text == "" || utca.Text == "")
                {
                    MessageBox.Show("Nincs cím megadva!");
                    return;
                }
                // Set to 1 by either transaction's catch. After the first it ends the method;
                // after the second it only prevents the kitchen print and the close.
                int connectionsuccess = 0;
                using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                {
                    long ugyfelid = 0;
                    string mysqlcommand = "";
                    conn.Open();
                    using (MySqlTransaction myTrans = conn.BeginTransaction())
                    {
                        try
                        {
                            #region Ugyfel            
                            // A customer is identified by name plus both phone parts among rows
                            // with invalid NULL. Stored names are compared with '*' characters
                            // removed and trimmed, and the entered name is trimmed too, so
                            // "*Kovács Anna " matches "Kovács Anna".
                            mysqlcommand = "SELECT ugyfelid FROM hazhoz_ugyfel WHERE TRIM(REPLACE(nev, '*', '')) = @nev AND telefonszam2 = @telefonszam2 AND telefonszam = @telefonszam AND invalid is null";
                            using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                            {
                                command.Parameters.AddWithValue("@nev", printing.ekezetconvert_vissza(ugyfelnev.Text).Trim());
                                command.Parameters.AddWithValue("@telefonszam2", printing.ekezetconvert_vissza(telefonszam2.Text));
                                command.Parameters.AddWithValue("@telefonszam", printing.ekezetconvert_vissza(telefonszam.Text));
                                using (MySqlDataReader reader = command.ExecuteReader())
                                {
                                    if (reader.HasRows)
                                    {
                                        reader.Read();
                                        ugyfelid = Convert.ToInt64(reader["ugyfelid"]);
                                    }
                                    reader.Close();
                                }
                            }
                            // No matching customer: a new id is taken from the block reserved for
                            // this fm.gepid and the row is inserted.
                            if (ugyfelid == 0)
                            {
                                long copyugyfelid = (fm.gepid - 1) * 100000000;
                                // Each gepid owns a block of 100000000 ids. For gepid 3 the query
                                // searches between 200000000 and 300000000 exclusive; with no rows
                                // there, IFNULL returns 200000000 and the new id becomes
                                // 200000001.
                                mysqlcommand = "SELECT IFNULL(max(ugyfelid) , " + ((fm.gepid - 1) * 100000000).ToString() + ") as maxid FROM hazhoz_ugyfel WHERE ugyfelid > " + ((fm.gepid - 1) * 100000000).ToString() + " AND ugyfelid < " + (fm.gepid * 100000000).ToString();
                                using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                                {
                                    using (MySqlDataReader reader = command.ExecuteReader())
                                    {
                                        if (reader.HasRows)
                                        {
                                            reader.Read();
                                            copyugyfelid = Convert.ToInt64(reader["maxid"]);
                                        }
                                        reader.Close();
                                    }
                                }

                                copyugyfelid++;
                                // leiras gets the accent-stripped name from ekezetcsere, while nev
                                // gets the converted entered name.
                                mysqlcommand = "INSERT INTO hazhoz_ugyfel (ugyfelid, nev, leiras, telefonszam, telefonszam2, szamlacim) VALUES ('" + copyugyfelid + "', @nev, @leiras, @telefonszam, @telefonszam2, @szamlacim)";
                                using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                                {
                                    command.Transaction = myTrans;
                                    command.Parameters.AddWithValue("@nev", printing.ekezetconvert_vissza(ugyfelnev.Text));
                                    command.Parameters.AddWithValue("@leiras", ekezetcsere(ugyfelnev.Text));
                                    command.Parameters.AddWithValue("@telefonszam", printing.ekezetconvert_vissza(telefonszam.Text));
                                    command.Parameters.AddWithValue("@telefonszam2", printing.ekezetconvert_vissza(telefonszam2.Text));
                                    command.Parameters.AddWithValue("@szamlacim", printing.ekezetconvert_vissza(szamlacim.Text));
                                    command.ExecuteNonQuery();
                                }
                                ugyfelid = copyugyfelid;
                            }
                            else
                            {
                                // Existing customer: only the billing address is compared, and it
                                // is rewritten when it differs.
                                int modositva = 0;
                                mysqlcommand = "SELECT  IFNULL(szamlacim, '') as szamlacim   FROM hazhoz_ugyfel WHERE ugyfelid = '" + ugyfelid + "'";
                                using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                                {
                                    using (MySqlDataReader reader = command.ExecuteReader())
                                    {
                                        if (reader.HasRows)
                                        {
                                            reader.Read();
                                            // The stored value is compared with the raw textbox
                                            // text, not with its converted form, so any difference
                                            // made by that conversion also counts as a change and
                                            // triggers the UPDATE.
                                            if (reader["szamlacim"].ToString() != szamlacim.Text)
                                                modositva = 1;
                                        }
                                        reader.Close();
                                    }
                                }
                                if (modositva == 1)
                                {
                                    // The syncfel CASE maps 1 to 2 and keeps 2 and NULL; with no
                                    // ELSE, any other value becomes NULL. The same expression
                                    // appears in every UPDATE in this file.
                                    mysqlcommand = "UPDATE hazhoz_ugyfel SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, szamlacim=@szamlacim WHERE ugyfelid = '" + ugyfelid + "'";
                                    using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                                    {
                                        command.Transaction = myTrans;
                                        command.Parameters.AddWithValue("@szamlacim", printing.ekezetconvert_vissza(szamlacim.Text));
                                        command.ExecuteNonQuery();
                                    }
                                }
                            }
                            #endregion
                            #region Cim
                            int cimmodositva = 0;
                            // An address is identified by customer, city, street and house number,
                            // searched in their stored form as the INSERT below writes them.
                            // Floor, door and doorbell are not part of the key and are overwritten
                            // in place when they differ.
                            mysqlcommand = "SELECT cimekid, ifnull(kord1, 0) as kord1, ifnull(kord2, 0) as kord2 , ifnull(emelet, '') as emelet, IFNULL(ajto, '') as ajto, ifnull(kapucsengo, '') as kapucsengo FROM hazhoz_cimek WHERE ugyfel_id  = '" + ugyfelid + "' AND varos = @varos AND utca = @utca AND hazszam = @hazszam";
                            using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                            {
                                command.Parameters.AddWithValue("@varos", printing.ekezetconvert_vissza(varos.Text));
                                command.Parameters.AddWithValue("@utca", printing.ekezetconvert_vissza(utca.Text));
                                command.Parameters.AddWithValue("@hazszam", printing.ekezetconvert_vissza(hazszam.Text));
                                using (MySqlDataReader reader = command.ExecuteReader())
                                {
                                    if (reader.HasRows)
                                    {
                                        reader.Read();
                                        ugyfelcimid = Convert.ToInt64(reader["cimekid"]);
                                        // Stored floor, door and doorbell go through ekezetconvert
                                        // before being compared with the textbox values; any
                                        // difference sets cimmodositva.
                                        if (printing.ekezetconvert(reader["emelet"].ToString()) != emelet.Text || printing.ekezetconvert(reader["ajto"].ToString()) != ajto.Text || printing.ekezetconvert(reader["kapucsengo"].ToString()) != kapucsengo.Text)
                                            cimmodositva = 1;
                                    }
                                    reader.Close();
                                }
                            }
                             
                            // Only an existing address with changed floor, door or doorbell is
                            // updated; the key fields city, street and house number never change
                            // here.
                            if (ugyfelcimid != 0 && cimmodositva == 1)
                            {
                                mysqlcommand = "UPDATE hazhoz_cimek SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END , emelet = @emelet, ajto = @ajto, kapucsengo = @kapucsengo WHERE cimekid = '" + ugyfelcimid + "'";
                                using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                                {
                                    command.Transaction = myTrans;
                                    command.Parameters.AddWithValue("@emelet", printing.ekezetconvert_vissza(emelet.Text));
                                    command.Parameters.AddWithValue("@ajto", printing.ekezetconvert_vissza(ajto.Text));
                                    command.Parameters.AddWithValue("@kapucsengo", printing.ekezetconvert_vissza(kapucsengo.Text));
                                    command.ExecuteNonQuery();
                                }
                            }
                           
                            // No stored address for this customer with this city, street and house
                            // number: a new row is created in the gepid id block, with the same
                            // range arithmetic as the customer id.
                            if (ugyfelcimid == 0)
                            {

                                cimujratol = 1;
                                long cimcopyid = (fm.gepid - 1) * 100000000;

                                mysqlcommand = "SELECT IFNULL(max(cimekid) , " + ((fm.gepid - 1) * 100000000).ToString() + ") as maxid FROM hazhoz_cimek WHERE cimekid > " + ((fm.gepid - 1) * 100000000).ToString() + " AND cimekid < " + (fm.gepid * 100000000).ToString();
                                using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                                {
                                    using (MySqlDataReader reader = command.ExecuteReader())
                                    {
                                        if (reader.HasRows)
                                        {
                                            reader.Read();
                                            cimcopyid = Convert.ToInt64(reader["maxid"]);
                                        }
                                        reader.Close();
                                    }
                                }

                                cimcopyid++;
                                // varosleiras and utcaleiras take accent-stripped copies from
                                // ekezetcsere next to the converted varos and utca values.
                                mysqlcommand = "INSERT INTO hazhoz_cimek (cimekid, ugyfel_id, iranyitoszam, varos, varosleiras, utca, utcaleiras, hazszam, emelet, ajto, kapucsengo) VALUES ('" + cimcopyid + "', '" + ugyfelid + "', @iranyitoszam, @varos, @varosleiras, @utca, @utcaleiras, @hazszam, @emelet, @ajto, @kapucsengo)";
                                using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                                {
                                    command.Transaction = myTrans;
                                    command.Parameters.AddWithValue("@iranyitoszam", printing.ekezetconvert_vissza(iranyszam.Text));
                                    command.Parameters.AddWithValue("@varos", printing.ekezetconvert_vissza(varos.Text));
                                    command.Parameters.AddWithValue("@varosleiras", ekezetcsere(varos.Text));
                                    command.Parameters.AddWithValue("@utca", printing.ekezetconvert_vissza(utca.Text));
                                    command.Parameters.AddWithValue("@utcaleiras", ekezetcsere(utca.Text));
                                    command.Parameters.AddWithValue("@hazszam", printing.ekezetconvert_vissza(hazszam.Text));
                                    command.Parameters.AddWithValue("@emelet", printing.ekezetconvert_vissza(emelet.Text));
                                    command.Parameters.AddWithValue("@ajto", printing.ekezetconvert_vissza(ajto.Text));
                                    command.Parameters.AddWithValue("@kapucsengo", printing.ekezetconvert_vissza(kapucsengo.Text));
                                    command.ExecuteNonQuery();
                                }
                                ugyfelcimid = cimcopyid;
                            }
                            #endregion
                            // Customer and address are committed before the order lines are looked
                            // up, so a later return or failure leaves them saved.
                            myTrans.Commit();
                        }
                        catch (Exception ex)
                        {
                            // A failure here rolls back the customer and address changes, logs
                            // through fm.hiba, and makes the method return below with the form
                            // still open.
                            connectionsuccess = 1;
                            fm.hiba(ex.Message + " " + ex.StackTrace);
                            myTrans.Rollback();
                        }
                    }
                    if (connectionsuccess == 1) return;
                    #region NetpincerAruk
                    // One entry per product row of the right grid, with its modifiers folded in;
                    // the order rows are written from this list in the second transaction.
                    List<rendeleslist> termekek = new List<rendeleslist>();
                    for (int x1 = 0; x1 < fruittermekek.Rows.Count; x1++)
                    {
                        // Only matched product rows (fruittipus "1" with a non-empty code) start
                        // an order line. Unmatched rows have an empty code and are skipped, and
                        // modifier rows are read by the inner loop below.
                        if (fruittermekek.Rows[x1].Cells["fruittipus"].Value.ToString() == "1" && fruittermekek.Rows[x1].Cells["fruitcode"].Value.ToString() != "")
                        {
                            rendeleslist uj = new rendeleslist();
                            // The product's counter price falls back from pult_ar through
                            // pult_ar_16 to pult_ar_1, the first one that is not NULL. The LEFT
                            // JOIN keeps products that have no row in termek_kiszereles_pult_ar.
                            mysqlcommand = "SELECT termek.nev as termeknev, termekid, termekkiszerelesid, IFNULL( IFNULL(pult_ar, pult_ar_16), pult_ar_1) as termekar, afa_ertek  FROM termek"
                            + "  JOIN afa ON afa_id = afaid AND (termek_etteremid = afa_etteremid OR afa_etteremid = -100)"
                                + " JOIN termek_kiszereles ON termekid = termek_id AND (termek_etteremid = termek_kiszereles_etteremid OR termek_kiszereles_etteremid = -100) AND termekkiszerelesid = '"
                                 + fruittermekek.Rows[x1].Cells["fruitcode"].Value.ToString() + "' LEFT JOIN termek_kiszereles_pult_ar ON termek_kiszereles_pult_ar_etteremid  = '" + etteremid.ToString( ) + "' AND termekkiszereles_id  = termekkiszerelesid  AND helyszin_id = 16" 
                                + " WHERE termek_etteremid = -100 OR termek_etteremid = '" + etteremid.ToString() + "'";
                            using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                            {
                                using (MySqlDataReader reader = command.ExecuteReader())
                                {
                                    // If a matched code no longer resolves to a product, elkuldes
                                    // returns from here: no order rows are written, the form stays
                                    // open, and the customer and address committed above remain.
                                    if (!reader.HasRows)
                                        return;
                                    reader.Read();
                                    // With "Ft" as the base currency the VAT rate is fixed at 27;
                                    // otherwise the product's afa_ertek is used.
                                    if (fm.alappenznem == "Ft")
                                        uj.afa_ertek = 27;
                                    else
                                        uj.afa_ertek = Convert.ToDouble(reader["afa_ertek"]);
                                    uj.termeknev = reader["termeknev"].ToString();
                                    uj.termekid = Convert.ToInt64(reader["termekid"]);
                                    uj.kiszid = Convert.ToInt64(reader["termekkiszerelesid"]);
                                    uj.termek_db = Convert.ToDouble(fruittermekek.Rows[x1].Cells["fruitamount"].Value);
                                    string beadast = "";
                                    double moddij = 0;
                                    #region Cydarel módosítók
                                    // The modifiers of a product are the fruittipus "2" rows
                                    // directly below it; the loop stops at the first row of any
                                    // other type, so the next product or an unmatched row ends the
                                    // group.
                                    for (int az = x1 + 1; az < fruittermekek.Rows.Count; az++)
                                    {
                                        if (fruittermekek.Rows[az].Cells["fruittipus"].Value.ToString() == "2")
                                        {
                                            for (int az2 = 0; az2 < Convert.ToInt32(fruittermekek.Rows[az].Cells["fruitamount"].Value); az2++)
                                            {
                                                // Each modifier code is repeated fruitamount times
                                                // and its price is added just as often. Rows for
                                                // code 12 with amount 2 and price 150, and code 15
                                                // with amount 1 and price 0, give "12,12,15" and a
                                                // modifier total of 300.
                                                beadast = beadast + (beadast == "" ? "" : ",") + fruittermekek.Rows[az].Cells["fruitcode"].Value.ToString();
                                                moddij = moddij + Convert.ToDouble(fruittermekek.Rows[az].Cells["termekarr"].Value);
                                            }

                                        }
                                        else
                                            break;
                                    }
                                    #endregion
                                    uj.modososszeg = moddij;
                                    uj.modositok = beadast;
                                    double termekar = 0;
                                    try
                                    {
                                        termekar = Convert.ToDouble(reader["termekar"]);
                                    }
                                    catch
                                    {

                                    }
                                    // The grid price overwrites the database price whenever it
                                    // converts, so the price shown on the right, normally the
                                    // platform's, is what gets saved; the database price remains
                                    // only when the grid cell cannot be converted.
                                    try
                                    {
                                        termekar = Convert.ToDouble(fruittermekek.Rows[x1].Cells["termekarr"].Value);
                                    }
                                    catch
                                    {

                                    }
                                    uj.termekar = termekar;
                                    termekek.Add(uj);
                                }
                            }
                        }
                    }
                    #endregion
                    #region CydarelRendelesek
                    // rendid and ac keep these values, so kedvezmeny_id is written as NULL and the
                    // empty hazhozfutar_id literal also becomes NULL through the quote
                    // replacement.
                    long rendid = 0;
                    string ac = "";
                    using (MySqlTransaction myTrans = conn.BeginTransaction())
                    {
                        #region Rendelesek
                        // The last used order-line and table-order ids per restaurant come from
                        // fm.beallitas and are advanced in memory here; the new values are written
                        // back to raktar_ettermek in the same transaction.
                        long rendeles = Convert.ToInt64(fm.beallitas["rendeles" + etteremid.ToString()]);

                        astrendel = Convert.ToInt64(fm.beallitas["asztal_rendeles" + etteremid.ToString()]);
                        
                        astrendel++;
                        try
                        {
                            double zarosszeg = 0;
                            double zarkedv = 0;
                            for (int x1 = 0; x1 < termekek.Count; x1++)
                            {
                                // Each order line takes the next rendeles id; with the counter at
                                // 100 and two lines, the lines get 101 and 102.
                                rendeles++;
                                mysqlcommand = "INSERT INTO rendeles (rendeles_etteremid, rendelesid, asztal_rendeles_id, termek_nev, gep_id, user_id, rendelesido, termek_id, termek_ar, termek_db , ter_ki_id, fizetett_ar, szek_id, fizetve, modositok, modosito_osszeg, extra_modos,  rpult_id, kds_kiadva, nyomt, rend_user_id,  syncfel, rafaertek) VALUES ('" + etteremid + "', '" + rendeles + "', '" + astrendel + "', @termek_nev, '" + fm.gepid + "', '" + fm.userid + "', '" + fm.curtime() + "', '" + termekek[x1].termekid.ToString() + "',@termekar,@darab, '" + termekek[x1].kiszid + "',@fizetettar,0, 1000, '" + termekek[x1].modositok + "', @modosito_osszeg, @extramodos, 16, 1, 1, '" + fm.userid + "',  null, @rafaertek)";
                                // The table order's closing total is the sum of (unit price +
                                // modifier total per unit) × quantity. Price 1500, modifiers 300
                                // and quantity 2 add 3600. The courier fee is not included here;
                                // it is stored in its own column.
                                zarosszeg = zarosszeg + (termekek[x1].termekar+termekek[x1].modososszeg) * termekek[x1].termek_db;
                                zarkedv = zarkedv + 0;
                                // The kitchen print list records each line id, giving "-1,101,102"
                                // for the example above.
                                konyhanyomtatas = konyhanyomtatas + "," + rendeles.ToString();
                                // Every empty quoted literal in the built SQL becomes NULL, for
                                // example the modifier list of a line without modifiers. Parameter
                                // values are not affected by this replacement.
                                mysqlcommand = mysqlcommand.Replace("''", "null");
                                using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                                {
                                    command.Transaction = myTrans;
                                    command.Parameters.AddWithValue("@termek_nev", termekek[x1].termeknev);
                                    command.Parameters.AddWithValue("@termekar", Math.Round(termekek[x1].termekar, fm.alappenzkerek));
                                    // Quantities are rounded to 4 decimals, while prices use
                                    // fm.alappenzkerek decimals.
                                    command.Parameters.AddWithValue("@darab", Math.Round(termekek[x1].termek_db,4));
                                    command.Parameters.AddWithValue("@fizetettar", Math.Round(termekek[x1].termekar + termekek[x1].modososszeg, fm.alappenzkerek));
                                    command.Parameters.AddWithValue("@modosito_osszeg", Math.Round(termekek[x1].modososszeg, fm.alappenzkerek));
                                    command.Parameters.AddWithValue("@rafaertek", termekek[x1].afa_ertek);
                                    command.Parameters.AddWithValue("@extramodos", "");
                                    command.ExecuteNonQuery();
                                }
                            }
                            double hazhozfutar = 0;
                            try
                            {
                                // A courier fee that is empty or not a number is saved as 0.
                                hazhozfutar = Convert.ToDouble(futardij.Text);
                            }
                            catch
                            {

                            }
                            string mennyiido1 = "";
                            try
                            {
                                // The preparation time is kept only if it parses as a whole
                                // number; otherwise it stays "" and becomes NULL after the quote
                                // replacement.
                                mennyiido1 = Convert.ToInt32(mennyiido.Text).ToString();

                            }
                            catch
                            {
                            }

                            // The status depends on whether the time field is visible, which Load
                            // sets only for XML orders flagged as scheduled, and on whether
                            // etteremid differs from the alapetteremvalodi setting. Visible: 5 or
                            // 3; hidden: 4 or NULL. Only NULL allows the kitchen print later.
                            benyitva = "null";
                            if (mennyiido.Visible)
                            {
                                if (etteremid.ToString() != fm.beallitas["alapetteremvalodi"])
                                    benyitva = "5";
                                else
                                    benyitva = "3";
                            }
                            else
                            {
                                if (etteremid.ToString() != fm.beallitas["alapetteremvalodi"])
                                    benyitva = "4";
                            }

                            // asztal_id is the negative gepid and munkanap_id is the current
                            // workday. The payment means is the selected combo item; with none
                            // selected the literal is empty and turns into NULL.
                            mysqlcommand = "INSERT INTO asztal_rendeles (asztal_rendeles_megjegyzes, mennyiido, asztal_rendeles_etteremid , hazhoz_futardij, hazhoz_futardijlead, elonyugta_penznem, hazhozcim_id, asztalrendelesid, munkanap_id, gep_id, szekszam, asztal_id, rendeles_user_id, kezdoido, vegeido, status , zaras_osszeg, zaras_borravalo, zaras_kedvezmeny, zaras_szervizdij, helyszin_id, szervizdij, hazhozfutar_id, kedvezmeny_id, hazhoz_szamlacim,  syncfel) VALUES (@extra, '" + mennyiido1 + "', '" + etteremid.ToString() + "',   @hazhoz_futardij, '" + fm.beallitas["futardij"] + "',  '" + (penznem.SelectedIndex > -1 ? ((penznemtype)penznem.SelectedItem).fizetoeszkozid.ToString() : "") + "', '" + ugyfelcimid + "', '" + astrendel + "', '" + fm.aktmunkanap(etteremid) + "', '" + fm.gepid + "', '0', '" + (-1 * fm.gepid).ToString() + "',  '" + fm.userid + "', @kezodido,'" + fm.curtime() + "',"+benyitva+", @zarosszeg, 0, @zarkedv, 0, 16, 0, '" + ac + "', " + (rendid == 0 ? "null" : "'" + rendid + "'") + ", @hazhoz_szamlacim, null)";
                                mysqlcommand = mysqlcommand.Replace("''", "null");
                                using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                                {
                                    command.Transaction = myTrans;
                                    command.Parameters.AddWithValue("@hazhoz_futardij", Math.Round(hazhozfutar, fm.alappenzkerek));
                                    command.Parameters.AddWithValue("@zarosszeg", Math.Round(zarosszeg, fm.alappenzkerek));
                                    command.Parameters.AddWithValue("@zarkedv", Math.Round(zarkedv, fm.alappenzkerek));
                                    // The start time comes from the XML order's date value or, for
                                    // a JSON order, from order_date.
                                    if (npmenu != null)
                                    {
                                        command.Parameters.AddWithValue("@kezodido", npmenu.date.value);
                                    }
                                    else
                                    {
                                        command.Parameters.AddWithValue("@kezodido", order.order_date);
                                    }
                                    command.Parameters.AddWithValue("@hazhoz_szamlacim", printing.ekezetconvert_vissza(szamlacim.Text));
                                    command.Parameters.AddWithValue("@extra", printing.ekezetconvert_vissza(extra.Text));
                                    command.ExecuteNonQuery();
                                }
                                // These in-memory counters are assigned before the remaining
                                // updates and the commit, so a rollback below does not put them
                                // back.
                                fm.beallitas["rendeles" + etteremid.ToString()] = rendeles.ToString();

                               fm.beallitas["asztal_rendeles" + etteremid.ToString()] = astrendel.ToString();


                          // Persists both counters for this restaurant, so the next order
                          // continues from 102 and the new table order id.
                          string acasd = "UPDATE raktar_ettermek SET rendeles = '" + rendeles.ToString() + "' WHERE ettermekid = '" + etteremid.ToString() + "'";
                        using (MySqlCommand command = new MySqlCommand(acasd, conn))
                        {
                            command.Transaction = myTrans;
                            command.ExecuteNonQuery();
                        }

                        acasd = "UPDATE raktar_ettermek SET asztal_rendeles = '" + astrendel.ToString() + "' WHERE ettermekid = '" + etteremid.ToString() + "'";
                        using (MySqlCommand command = new MySqlCommand(acasd, conn))
                        {
                            command.Transaction = myTrans;
                            command.ExecuteNonQuery();
                        }

                        // Marks the source record as processed (status 1) and links it to the new
                        // table order. The tables follow the same hptipus split as in Load, with
                        // any value other than 1 and 2 going to hazhoz_honlap.
                        if (hptipus == 1)
                            acasd = "UPDATE hazhoz_netpincer SET netp_status = 1, asztal_rendeles_id = '" + astrendel.ToString() + "' , syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END WHERE hazhoz_netpincer_etteremid = '" + etteremid.ToString() + "' AND hazhoznetpincerid = '" + hazhoznetpincerid.ToString() + "'";
                        else if (hptipus == 2)
                            acasd = "UPDATE hazhoz_ehenhalok SET ehen_status = 1, asztal_rendeles_id = '" + astrendel.ToString() + "' , syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END WHERE hazhoz_ehenhalok_etteremid = '" + etteremid.ToString() + "' AND hazhozehenid = '" + hazhoznetpincerid.ToString() + "'";
                        else
                            acasd = acasd = "UPDATE hazhoz_honlap SET honlap_status = 1, asztal_rendeles_id = '" + astrendel.ToString() + "' , syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END WHERE hazhoz_honlap_etteremid = '" + etteremid.ToString() + "' AND hazhozhonlapid = '" + hazhoznetpincerid.ToString() + "'";
                        using (MySqlCommand command = new MySqlCommand(acasd, conn))
                        {
                            command.Transaction = myTrans;
                            command.ExecuteNonQuery();
                        }
                        
                        // Commits all order lines, the table order, both counters and the source
                        // status together; a failure anywhere in this block rolls all of them
                        // back.
                        myTrans.Commit();
                        }
                        catch (Exception ex)
                        {
                            connectionsuccess = 1;
                            fm.hiba(ex.Message + " " + ex.StackTrace);
                            myTrans.Rollback();
                        }
                        #endregion
                    }
                    #endregion

                }
                #region Refresh
                // The source list in the parent is reloaded whether or not the second transaction
                // succeeded.
                if (hptipus == 1)
                    fm.netpincerfeltolt();
                else if (hptipus == 2)
                    fm.ehenfeltolt();
                else
                    fm.honlapfeltolt();
                #endregion
                #region Coordinata Lekérdezés
                // With x and y still 0 from the start of the method, y == 0 is true, so the
                // coordinate lookup runs for every call that reaches this point. It receives
                // postcode, city, street and house number joined by spaces.
                if ((!(cimujratol != 1 && x != 0)) || ((y == 0)))
                    fm.koordinataletolt(iranyszam.Text + " " + varos.Text + " " + utca.Text + " " + hazszam.Text, ugyfelcimid);
                #endregion
                #region Konyhanyomtato
                if (connectionsuccess == 0)
                {
                    // The kitchen print needs at least one saved line and a NULL status, which
                    // means a non-scheduled order for the restaurant named in alapetteremvalodi.
                    if (konyhanyomtatas != "-1" && benyitva == "null")
                        printing.konyhanyomtato(astrendel, konyhanyomtatas, 0, etteremid, fm);
                    fm.frendelesfrissit();
                    // Closing here disposes the form, which tells gomb511_Click that the order was
                    // saved.
                    this.Close();
                }
                #endregion
            }
            catch (Exception ex)
            {
                fm.hiba(ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Same mapping as ekezettorles, applied one character at a time; it fills the leiras,
        /// varosleiras and utcaleiras search columns when rows are inserted.
        /// </summary>
        public string ekezetcsere(string str)
        {
            #region ekezet csere
            str = str.Replace('á', 'a');
            str = str.Replace('é', 'e');
            str = str.Replace('ü', 'u');
            str = str.Replace('ű', 'u');
            str = str.Replace('ú', 'u');
            str = str.Replace('í', 'i');
            str = str.Replace('ö', 'o');
            str = str.Replace('ő', 'o');
            str = str.Replace('ó', 'o');
            str = str.Replace('Á', 'A');
            str = str.Replace('É', 'E');
            str = str.Replace('Ü', 'U');
            str = str.Replace('Ű', 'U');
            str = str.Replace('Ú', 'U');
            str = str.Replace('Í', 'I');
            str = str.Replace('Ö', 'O');
            str = str.Replace('Ő', 'O');
            str = str.Replace('Ó', 'O');
            #endregion
            return str;
        }

        /// <summary>
        /// Loads the restaurant's payment means with today's exchange rates into penznem. Binding
        /// the list as DataSource with fizetoeszkozid as value and megjelenites as text is what
        /// lets the payment lookups cast SelectedItem and Items to penznemtype.
        /// </summary>
        public void penznemfeltolt()
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                {
                    conn.Open();
                    
                    #region Árfolyámok
                    List<penznemtype> penznemek = new List<penznemtype>();
                    // Means 0, 1, 2, 5 and 6 are always listed; any other means appears only when
                    // the current workday has a rate for it. A missing rate counts as 1.
                    string mysqlcommand = "SELECT fizetoeszkozid, munkanaparfolyamid, IFNULL(arfolyam, 1) as arfolyam, hosszunev, rnev, rovidnev FROM fizetoeszkoz " +
                    " LEFT JOIN munkanap_arfolyam " +
                    " ON fizetoeszkoz_etteremid = munkanap_arfolyam_etteremid AND " +
                    " munkanap_arfolyam.munkanap_id = '" + fm.aktmunkanap(etteremid).ToString() + "' AND fizetoeszkozid = munkanap_arfolyam.fizetoeszkoz_id WHERE " +
                    " fizetoeszkoz_etteremid = '" + etteremid.ToString() + "' AND (fizetoeszkozid IN (0,1,2,5,6) OR arfolyam is not null) ORDER BY fizetoeszkozid";
                    using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                    {
                        using (MySqlDataReader reader = command.ExecuteReader())
                        {
                            int rownumber = 0;
                            // Earlier items are cleared before the list is rebound as the combo's
                            // DataSource.
                            penznem.Items.Clear();
                            while (reader.Read())
                            {

                                #region Feltoltes
                                penznemtype x = new penznemtype();
                                x.fizetoeszkozid = Convert.ToInt64(reader["fizetoeszkozid"]);
                                x.arfolyam = Convert.ToDouble(reader["arfolyam"]);
                                x.rovidnev = reader["rovidnev"].ToString();
                                x.rnev = reader["rnev"].ToString();
                                x.hosszunev = ekezetconvert(reader["hosszunev"].ToString());
                                // The rate is shown only when its text differs from "1", so a
                                // means with rate 385,5 is listed as its name followed by "
                                // (385,5)". The text follows the current culture's number format.
                                x.megjelenites = ekezetconvert(reader["hosszunev"].ToString()) + (reader["arfolyam"].ToString() != "1" ? " (" + reader["arfolyam"].ToString() + ")" : "");
                                penznemek.Add(x);
                                #endregion

                                rownumber++;
                            }
                            // Binding a DataSource makes the combo select its first item, which is
                            // why Load resets SelectedIndex to -1 right after calling this method.
                            penznem.DataSource = penznemek;
                            penznem.ValueMember = "fizetoeszkozid";
                            penznem.DisplayMember = "megjelenites";
                            reader.Close();
                        }
                    }
                    #endregion

                }
            }
            catch (Exception ex)
            {
                fm.hiba(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Fills the form in a fixed order: source type, API key, pending record, parsed payload,
        /// customer fields, match rows, payment list, preselected payment. Any exception is logged
        /// and leaves the form partly filled.
        /// </summary>
        private void netpincer_Load(object sender, EventArgs e)
        {
            this.DoubleBuffered = true;
            // Assumes the form was opened as an MDI child of Form1; the cast result is used by
            // every other method.
            fm = (Form1)this.MdiParent;
            string asdfg = "";
            try
            {
                if (hptipus == 1)
                {
                    this.Text = "NetPincér";
                    this.Icon = RalnoBex.Properties.Resources.netpincerico;
                }
                else if (hptipus == 2)
                {
                    this.Text = "ÉhenHalok";
                    this.Icon = RalnoBex.Properties.Resources.ehenhalokico;
                }
                else
                {
                    this.Text = "Honlap rendelés";
                    this.Icon = RalnoBex.Properties.Resources.Umut_Pulat_Tulliana_2_Www;
                }
                long penznemnr = -1;
                #region Netpincerrendeles
                using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                {
                    conn.Open();

                    string mysqlcommand = "";

                    // Only hptipus 1 reads the netpincerapi column; types 2 and 3 both read
                    // ehenhalokapi.
                    if (hptipus == 1)
                    {
                        mysqlcommand = "SELECT netpincerapi FROM  raktar_ettermek  WHERE ettermekid = '" + etteremid + "'";
                        using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                        {
                            using (MySqlDataReader reader = command.ExecuteReader())
                            {
                                if (reader.HasRows)
                                {
                                    reader.Read();
                                    netpincerapi = reader["netpincerapi"].ToString();
                                }
                            }
                        }
                    }
                    else
                    {
                        mysqlcommand = "SELECT ehenhalokapi FROM  raktar_ettermek  WHERE ettermekid = '" + etteremid + "'";
                        using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                        {
                            using (MySqlDataReader reader = command.ExecuteReader())
                            {
                                if (reader.HasRows)
                                {
                                    reader.Read();
                                    netpincerapi = reader["ehenhalokapi"].ToString();
                                }
                            }
                        }
                    }



                    // Only a record still in the pending state (status NULL) is loaded, so a
                    // record that has been saved (1) or rejected (2) is not shown again.
                    if (hptipus == 1)
                        mysqlcommand = "select * from hazhoz_netpincer WHERE hazhoz_netpincer_etteremid = '" + etteremid + "' AND hazhoznetpincerid = '" + hazhoznetpincerid + "' AND netp_status is null";
                    else if (hptipus == 2)
                        mysqlcommand = "select * from hazhoz_ehenhalok WHERE hazhoz_ehenhalok_etteremid = '" + etteremid + "' AND hazhozehenid = '" + hazhoznetpincerid + "' AND ehen_status is null";
                    else
                        mysqlcommand = "select * from hazhoz_honlap WHERE hazhoz_honlap_etteremid = '" + etteremid + "' AND hazhozhonlapid = '" + hazhoznetpincerid + "' AND honlap_status is null";
                    using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                    {
                        using (MySqlDataReader reader = command.ExecuteReader())
                        {
                            // If the record is gone or no longer pending, the form closes itself
                            // during Load.
                            if (!reader.HasRows)
                            {
                                this.Close();
                                return;
                            }
                            reader.Read();
                            // The details column holds the order as Base64 text of UTF-8 bytes,
                            // which decodes to JSON or XML depending on the branch below.
                            asdfg = Base64Decode(reader["details"].ToString());
                            transactionid = reader["transactionid"].ToString();
                        }
                    }
                }

                // JSON is expected only when the dbname setting has this literal value and hptipus
                // is 3; every other combination is parsed as XML.
                if (fm.beallitas["dbname"] == "fruit_506" && hptipus == 3)
                {

                    order = Newtonsoft.Json.JsonConvert.DeserializeObject<ordertype>(asdfg);

                    // Each JSON product becomes one row with no modifier rows, and valodidarab
                    // repeats the quantity. The order's total is its products plus the delivery fee.
                    double rendelesosszeg = order.delivery_price;
                    // Assumes order.products is non-null.
                    for (int gh = 0; gh < order.products.GetLength(0); gh++)
                    {
                        double mennyiseg = order.products[gh].product_qnt;
                        double egysegar = order.products[gh].product_itemprice;
                        rendelesosszeg += mennyiseg * egysegar;
                        netpincertermekek.Rows.Add(mennyiseg, order.products[gh].product_name, egysegar, order.products[gh].product_id, mennyiseg.ToString());
                    }
                    string phonenumber = order.user_phone;
                    // The phone number is cleaned of '-', ' ' and '/'; when more than 7 characters
                    // remain, the last 7 become the subscriber number and the rest the area code.
                    phonenumber = phonenumber.Replace("-", "").Replace(" ", "").Replace("/", "");
                    if (phonenumber.Length > 7)
                    {
                        telefonszam.Text = phonenumber.Substring(phonenumber.Length - 7, 7);
                        // The prefix is stripped of "+36", then "36", then "06". "+36 30 123 4567"
                        // gives "1234567" and "30", and "06 30 123 4567" gives "30" as well.
                        telefonszam2.Text = phonenumber.Substring(0, phonenumber.Length - 7).Replace("+36", "").Replace("36", "").Replace("06", "");
                    }
                    else
                        telefonszam.Text = phonenumber;
                    // The left total is computed from the products plus the delivery fee: two
                    // items at 1200 and a fee of 300 show 2700.
                    vegossz1.Text = rendelesosszeg.ToString();
                    ugyfelnev.Text = order.user_last_name + " " + order.user_first_name;
                    varos.Text = order.delivery_city;
                    futardij.Text = order.delivery_price.ToString();
                    iranyszam.Text = order.delivery_zip;
                    utca.Text = order.delivery_street;
                    hazszam.Text = order.delivery_number;
                    emelet.Text = order.delivery_floor;
                    kapucsengo.Text = "";
                    ajto.Text = "";
                    extra.Text = order.order_comment;
                    if (order.payment_type != null && order.payment_type != "")
                        extra.Text = extra.Text + (extra.Text != "" ? " " : "") + order.payment_type;
                    // JSON orders are never scheduled, so the time field is hidden and empty,
                    // which later selects status 4 or NULL in elkuldes.
                    mennyiido.Visible = false;
                    mennyiidofield.Visible = false;
                    mennyiido.Text = "";
                }
                else
                {
                    // Resets npmenu so that only this parse decides the XML path.
                    npmenu = null;
                    XmlSerializer serializer = new XmlSerializer(typeof(xmldeserdeta));

                    // DTDs are ignored and no XmlResolver is set, so the payload cannot pull in
                    // external entities or documents while it is deserialised.
                    using (TextReader reader = new StringReader(asdfg))
                    using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                    {
                        npmenu = (xmldeserdeta)serializer.Deserialize(xmlReader);
                    }
                    // A scheduled order shows the time field, prefilled with the parent's default
                    // minutes from fm.mennyiido; the field's visibility is what elkuldes reads to
                    // pick the status.
                    if (npmenu.date.scheduled == "1")
                    {
                        mennyiido.Visible = true;
                        mennyiidofield.Visible = true;
                        mennyiido.Text = fm.mennyiido.ToString();
                    }
                    else
                    {
                        mennyiido.Visible = false;
                        mennyiidofield.Visible = false;
                        mennyiido.Text = "";
                    }

                    if (npmenu.basket != null)
                    {
                        // Each basket item becomes one left row, followed by one indented row per
                        // addon. The fifth column, valodidarab, holds the real count used for
                        // order quantities.
                        if (npmenu.basket.item != null)
                            for (int d = 0; d < npmenu.basket.item.GetLength(0); d++)
                            {
                                double mennyiseg = Convert.ToDouble(npmenu.basket.item[d].amount);
                                // The unit price is rewritten so that both '.' and ',' become the
                                // current culture's decimal separator before conversion; "1290.50"
                                // and "1290,50" both give 1290.5.
                                double egysegar = Convert.ToDouble(npmenu.basket.item[d].unitprice.ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                                netpincertermekek.Rows.Add(npmenu.basket.item[d].amount, npmenu.basket.item[d].name, egysegar, npmenu.basket.item[d].code, mennyiseg.ToString());
                                #region Modositok
                                if (npmenu.basket.item[d].addon != null)
                                {
                                    for (int addonlenght = 0; addonlenght < npmenu.basket.item[d].addon.GetLength(0); addonlenght++)
                                    {
                                        double modosegar = Convert.ToDouble(npmenu.basket.item[d].addon[addonlenght].unitprice.ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                                        double modositmennyiseg = Convert.ToDouble(npmenu.basket.item[d].addon[addonlenght].amount);
                                        // Addon names are indented with five spaces. Their
                                        // valodidarab is item amount × addon amount, so 2 pizzas
                                        // each with 1 extra cheese give 2, while termekdarab keeps
                                        // the per-item amount 1.
                                        netpincertermekek.Rows.Add(npmenu.basket.item[d].addon[addonlenght].amount, "     " + npmenu.basket.item[d].addon[addonlenght].name, modosegar, npmenu.basket.item[d].addon[addonlenght].code, (mennyiseg * modositmennyiseg).ToString());
                                    }
                                }

                                #endregion
                            }
                    }

                    string phonenumber = npmenu.user.phone;
                    // "&amp" is removed without its semicolon, as in the fields below.
                    phonenumber = phonenumber.Replace("-", "").Replace(" ", "").Replace("/", "").Replace("&amp", "");

                    // With "Ft" as the base currency, Hungarian prefixes are stripped from the
                    // area code as on the JSON path; otherwise only "+43" is removed.
                    if (fm.alappenznem == "Ft")
                    {
                        if (phonenumber.Length > 7)
                        {
                            telefonszam.Text = phonenumber.Substring(phonenumber.Length - 7, 7);
                            // "0630/123-4567" is cleaned to "06301234567", split into "1234567"
                            // and "0630", and the prefix becomes "30".
                            telefonszam2.Text = phonenumber.Substring(0, phonenumber.Length - 7).Replace("+36", "").Replace("36", "").Replace("06", "");

                        }
                        else
                            telefonszam.Text = phonenumber.Replace("'", "").Replace("\"", "").Replace("&amp", "");
                    }
                    else
                    {
                        if (phonenumber.Length > 7)
                        {
                            telefonszam.Text = phonenumber.Substring(phonenumber.Length - 7, 7);
                            telefonszam2.Text = phonenumber.Substring(0, phonenumber.Length - 7).Replace("+43", "");

                        }
                        else
                            telefonszam.Text = phonenumber.Replace("'", "").Replace("\"", "").Replace("&amp", "");
                    }
                    // The platform's own total is shown as it arrives, with both separators
                    // changed to the culture's decimal separator; it is not recomputed from the
                    // rows.
                    vegossz1.Text = npmenu.total.totalsum.ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).ToString();
                    // The "ÚJ!" marker is removed from the customer name, then quotes and "&amp"
                    // are dropped, as in the address fields below.
                    ugyfelnev.Text = npmenu.user.name.Replace("ÚJ!", "").Trim().Replace("'", "").Replace("\"", "").Replace("&amp", "");
                    varos.Text = npmenu.user.address.city.Replace("'", "").Replace("\"", "").Replace("&amp", "");
                    // The billing address is taken only when the payload carries a non-empty full
                    // invoicing address; otherwise the field keeps its designer value.
                    if (npmenu.user.invoicingaddress != null)
                    {
                        if (npmenu.user.invoicingaddress.full != "" && npmenu.user.invoicingaddress.full != null)
                        {
                            szamlacim.Text = npmenu.user.invoicingaddress.full;
                        }
                    }

                    iranyszam.Text = npmenu.user.address.postalcode.Replace("'", "").Replace("\"", "").Replace("&amp", "");
                    utca.Text = npmenu.user.address.street.Replace("'", "").Replace("\"", "").Replace("&amp", "");
                    hazszam.Text = npmenu.user.address.streetnumber.Replace("'", "").Replace("\"", "").Replace("&amp", "");
                    emelet.Text = npmenu.user.address.floor.Replace("'", "").Replace("\"", "").Replace("&amp", "");
                    kapucsengo.Text = npmenu.user.address.doorbell.Replace("'", "").Replace("\"", "").Replace("&amp", "");
                    ajto.Text = npmenu.user.address.doornum.Replace("'", "").Replace("\"", "").Replace("&amp", "");
                    // The delivery fee text is copied unchanged; vegosszegkiszamol and elkuldes
                    // treat text that does not convert as 0.
                    futardij.Text = npmenu.total.delivery;
                    // A scheduled order gets its requested date appended to the comment, and in
                    // that case the quote and "&amp" filtering is not applied to the comment.
                    if (npmenu.date.scheduled == "1")
                        extra.Text = npmenu.extra.comment + " " + npmenu.date.value;
                    else
                        extra.Text = npmenu.extra.comment.Replace("'", "").Replace("\"", "").Replace("&amp", "");
                    // A non-blank banknote value is appended to the comment after "Címlet: ".
                    if (npmenu.payment.banknote != null)
                        if (npmenu.payment.banknote.Trim() != "")
                        {
                            extra.Text = extra.Text + (extra.Text != "" ? " " : "") + "Címlet: " + npmenu.payment.banknote.Trim().Replace("'", "").Replace("\"", "").Replace("&amp", "");
                        }
                }


                #endregion
                // javaslatok must run after the left grid is filled, since it builds exactly one
                // right row per left row.
                javaslatok();
                penznemfeltolt();
                // Clears the first-item selection made by data binding, so a payment means is
                // preselected only when a stored pairing is found below; otherwise gomb511_Click
                // requires the user to choose one.
                penznem.SelectedIndex = -1;

                #region Penznemtipus

                penznemnr = -1;
           

                using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                {
                    conn.Open();

                    string mysqlcommand = "";
                    string fizetesmod = "";
                    // The source's payment method text is looked up in that source's pairing table
                    // for this restaurant; rows without a fizetoeszkoz_id are ignored.
                    if (fm.beallitas["dbname"] == "fruit_506" && hptipus == 3)
                    {
                        fizetesmod = order.payment_type;
                        mysqlcommand = "SELECT fizetoeszkoz_id FROM hazhoz_honlap_penzparos WHERE fizetoeszkoz_id is not null AND honlappenz = @fizetesmod AND hazhoz_honlap_penzparos_etteremid = '" + etteremid.ToString() + "'";
                    }
                    else
                    {
                        fizetesmod = npmenu.payment.method;
                        if (hptipus == 1)
                            mysqlcommand = "SELECT fizetoeszkoz_id FROM hazhoz_netpincer_penzparos WHERE fizetoeszkoz_id is not null AND netpincerpenz = @fizetesmod AND hazhoz_netpincer_penzparos_etteremid = '" + etteremid.ToString() + "'";
                        else if (hptipus == 2)
                            mysqlcommand = "SELECT fizetoeszkoz_id FROM hazhoz_ehenhalok_penzparos WHERE fizetoeszkoz_id is not null AND ehenpenz = @fizetesmod AND hazhoz_ehenhalok_penzparos_etteremid = '" + etteremid.ToString() + "'";
                        else
                            mysqlcommand = "SELECT fizetoeszkoz_id FROM hazhoz_honlap_penzparos WHERE fizetoeszkoz_id is not null AND honlappenz = @fizetesmod AND hazhoz_honlap_penzparos_etteremid = '" + etteremid.ToString() + "'";
                    }
                    using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                    {
                        // A missing payment method is searched as an empty string rather than
                        // NULL.
                        command.Parameters.AddWithValue("@fizetesmod", fizetesmod ?? "");
                        using (MySqlDataReader reader = command.ExecuteReader())
                        {
                            if (reader.HasRows)
                            {
                                reader.Read();
                                try
                                {
                                    penznemnr = Convert.ToInt64(reader["fizetoeszkoz_id"]);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
                

                // Selects the combo item whose id matches the stored pairing; with no pairing,
                // penznemnr stays -1 and nothing is selected.
                for (int x = 0; x < penznem.Items.Count; x++)
                {
                    if (((penznemtype)penznem.Items[x]).fizetoeszkozid == penznemnr)
                        penznem.SelectedIndex = x;
                }

                #endregion

                // For XML orders the raw payment method is appended to the comment, after any
                // banknote text.
                if (npmenu != null)
                {
                    extra.Text = extra.Text + (extra.Text != "" ? " " : "") + npmenu.payment.method;
                }
            }
            catch (Exception ex)
            {
                fm.hiba(ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns the Base64 text of the string's UTF-8 bytes, the reverse of Base64Decode; for
        /// example "A" gives "QQ==".
        /// </summary>
        public static string Base64Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        /// <summary>
        /// Decodes Base64 text and reads the bytes as UTF-8; malformed input throws
        /// FormatException, which netpincer_Load catches and logs.
        /// </summary>
        public static string Base64Decode(string base64EncodedData)
        {
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }

        private void netpincer_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Turns the text into Windows-1252 bytes and reads those bytes as UTF-8, which repairs
        /// UTF-8 text that had been read as 1252: the two characters "Ã©" become "é". Characters
        /// that have no 1252 code are replaced by the encoder before decoding.
        /// </summary>
        public static string ekezetconvert(string utf16String)
        {
            var win1252Chars = System.Text.Encoding.GetEncoding(1252).GetBytes(utf16String);
            utf16String = System.Text.Encoding.UTF8.GetString(win1252Chars);
            return utf16String;
        }

        /// <summary>
        /// For each left row it tries the stored platform code first (green), then price plus name
        /// matching (salmon), and otherwise adds an empty row with a blank code. Every path adds
        /// exactly one right row, which keeps the two grids index-aligned; afterwards the right
        /// total is recomputed and realigned.
        /// </summary>
        private void javaslatok()
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                {
                    conn.Open();
                    string mysqlcommand = "";
                    for (int x = 0; x < netpincertermekek.Rows.Count; x++)
                    {
                        #region termekjavaslat
                        // Products and modifiers carrying this platform code are looked up
                        // together: product rows return tipus 1 and modifier rows tipus 2 with an
                        // empty size name. For hptipus 1 a negative size id is matched through
                        // npazon on the restaurant price row instead of netpincerazon.
                        if (hptipus == 1)
                            mysqlcommand = "select termekkiszerelesid, termek.nev as termeknev, kiszerelesnev, IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) as ar, 1 as tipus from termek " +
                          " LEFT JOIN termek_pult_lat ON termek_pult_lat_etteremid = " + etteremid.ToString() + " AND termek_pult_lat.helyszin_id = 16 AND termek_pult_lat.termek_id = termekid " +
                            " join termek_kiszereles on kisz_valid is null and termek_kiszereles.termek_id = termekid AND (termek_etteremid = termek_kiszereles_etteremid OR termek_kiszereles_etteremid= -100)" +
                            " LEFT JOIN termek_kiszereles_pult_ar ON termek_kiszereles_pult_ar_etteremid = " + etteremid.ToString() + " AND termekkiszereles_id = termekkiszerelesid AND termek_kiszereles_pult_ar.helyszin_id = 16"+
                        " join kiszereles on (kiszereles_etteremid = -100 OR kiszereles_etteremid = termek_etteremid) and kiszerelesid = kiszereles_id " +
                            "  WHERE inaktiv is null " +
                        " AND IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) is not null" +
                            " and (termek_etteremid = -100 OR termek_etteremid = '" + etteremid.ToString() + "') and IFNULL(putlat, pult_lat16)  = 1 " +
                            " AND  IF(termekkiszerelesid < 0, termek_kiszereles_pult_ar.npazon,   termek_kiszereles.netpincerazon) = @code" +
                            " UNION ALL " +
                            " SELECT modositoid, modosito_nev, '' , felar, 2 from modositok "+
                            " WHERE invalid IS NULL AND (modositok_etteremid = -100 OR modositok_etteremid = '" + etteremid.ToString() + "')" +
                            " AND modositok.netpincerazonm = @code";

                        else if (hptipus == 2)
                            mysqlcommand = "select termekkiszerelesid, termek.nev as termeknev, kiszerelesnev, IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) as ar, 1 as tipus from termek " +
                              " LEFT JOIN termek_pult_lat ON termek_pult_lat_etteremid = " + etteremid.ToString() + " AND termek_pult_lat.helyszin_id = 16 AND termek_pult_lat.termek_id = termekid " +
                                " join termek_kiszereles on kisz_valid is null and termek_kiszereles.termek_id = termekid AND (termek_etteremid = termek_kiszereles_etteremid OR termek_kiszereles_etteremid= -100)" +
                                                            " LEFT JOIN termek_kiszereles_pult_ar ON termek_kiszereles_pult_ar_etteremid = " + etteremid.ToString() + " AND termekkiszereles_id = termekkiszerelesid AND termek_kiszereles_pult_ar.helyszin_id = 16" +
                            " join kiszereles on (kiszereles_etteremid = -100 OR kiszereles_etteremid = termek_etteremid) and kiszerelesid = kiszereles_id " +
                                "  WHERE inaktiv is null " +
                            " AND IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) is not null" +
                                " and (termek_etteremid = -100 OR termek_etteremid = '" + etteremid.ToString() + "') and IFNULL(putlat, pult_lat16)  = 1 " +
                                " AND termek_kiszereles.ehenhalokazon = @code" +
                                " UNION ALL " +
                                " SELECT modositoid, modosito_nev, '' , felar, 2 from modositok "+
                                " WHERE invalid IS NULL AND (modositok_etteremid = -100 OR modositok_etteremid = '" + etteremid.ToString() + "')" +
                                " AND modositok.ehenhalokazonm = @code";
                        else
                            mysqlcommand = "select termekkiszerelesid, termek.nev as termeknev, kiszerelesnev, IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) as ar, 1 as tipus from termek " +
                         " LEFT JOIN termek_pult_lat ON termek_pult_lat_etteremid = " + etteremid.ToString() + " AND termek_pult_lat.helyszin_id = 16 AND termek_pult_lat.termek_id = termekid " +
                           " join termek_kiszereles on kisz_valid is null and termek_kiszereles.termek_id = termekid AND (termek_etteremid = termek_kiszereles_etteremid OR termek_kiszereles_etteremid= -100)" +
                                                       " LEFT JOIN termek_kiszereles_pult_ar ON termek_kiszereles_pult_ar_etteremid = " + etteremid.ToString() + " AND termekkiszereles_id = termekkiszerelesid AND termek_kiszereles_pult_ar.helyszin_id = 16" +
                           " join kiszereles on (kiszereles_etteremid = -100 OR kiszereles_etteremid = termek_etteremid) and kiszerelesid = kiszereles_id " +
                               "  WHERE inaktiv is null " +
                           " AND IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) is not null" +
                               " and (termek_etteremid = -100 OR termek_etteremid = '" + etteremid.ToString() + "') and IFNULL(putlat, pult_lat16)  = 1 " +
                               " AND termek_kiszereles.honlapazon = @code" +
                               " UNION ALL " +
                               " SELECT modositoid, modosito_nev, '' , felar, 2 from modositok " +
                               " WHERE invalid IS NULL AND (modositok_etteremid = -100 OR modositok_etteremid = '" + etteremid.ToString() + "')" +
                               " AND modositok.honlapazonm = @code";
                        using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                        {
                            // The code comes from the left row's hidden code column, which holds
                            // the platform item or addon code.
                            command.Parameters.AddWithValue("@code", netpincertermekek.Rows[x].Cells["code"].Value.ToString());
                            using (MySqlDataReader reader = command.ExecuteReader())
                            {
                                if (reader.HasRows)
                                {
                                    // Only the first result is used, so at most one right row is
                                    // added for a given code.
                                    reader.Read();

                                    // The platform's price replaces the menu price when it
                                    // converts, so the grid shows what the customer was charged.
                                    // A modifier without a surcharge (NULL) starts from 0.
                                    double termekar = DBNull.Value.Equals(reader["ar"]) ? 0 : Convert.ToDouble(reader["ar"]);
                                    // As in elkuldes, the left row's platform price replaces the
                                    // database price whenever it converts, so the grid shows what
                                    // the customer was charged.
                                    try
                                    {
                                        termekar = Convert.ToDouble(netpincertermekek.Rows[x].Cells["ar"].Value);
                                    }
                                    catch
                                    {
                                    }
                                    // A product row takes valodidarab as its quantity, while a
                                    // modifier row takes termekdarab, the amount per parent item;
                                    // vegosszegkiszamol multiplies the latter by the parent's
                                    // quantity.
                                    if (reader["tipus"].ToString() == "1")
                                        fruittermekek.Rows.Add(netpincertermekek.Rows[x].Cells["valodidarab"].Value, ekezetconvert(reader["termeknev"].ToString() + " " + reader["kiszerelesnev"].ToString()), termekar, reader["termekkiszerelesid"].ToString(), "Keresés", reader["tipus"].ToString());
                                    else
                                        fruittermekek.Rows.Add(netpincertermekek.Rows[x].Cells["termekdarab"].Value, ekezetconvert(reader["termeknev"].ToString() + " " + reader["kiszerelesnev"].ToString()), termekar, reader["termekkiszerelesid"].ToString(), "Keresés", reader["tipus"].ToString());
                                    // Indexing the new row by x relies on the alignment: before
                                    // this pass there are exactly x right rows, so the row just
                                    // added is row x.
                                    fruittermekek.Rows[x].DefaultCellStyle.BackColor = Color.LightGreen;

                                }

                            }
                        }
                        #endregion

                        #region Nem találta meg a terméket
                        // Fewer than x + 1 right rows means the code lookup added nothing for this
                        // row, so the name and price fallback runs.
                        if (fruittermekek.Rows.Count < (x + 1))
                        {
                            // The name is accent-stripped and lowercased, and commas, hyphens and
                            // doubled spaces are removed, so "Pizza Margherita - 32 cm" becomes
                            // "pizza margherita 32 cm".
                            string ph = ekezettorles(netpincertermekek.Rows[x].Cells["termeknev"].Value.ToString()).ToLower().Replace(",", "").Replace("-", "").Replace("  ", " ").Trim();

                            // The platform price is normalised like the other prices; only
                            // products whose counter price equals it exactly are considered by
                            // both searches.
                            double termekar = Convert.ToDouble(netpincertermekek.Rows[x].Cells["ar"].Value.ToString().Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                            string[] termeknevek = ph.Split(new char[] { ' ' });
                            termeklistatype marvanyosterm;
                            marvanyosterm.termekid = -1;
                            marvanyosterm.nev = "";
                            int marvanyos = 0;
                            #region Címkékben keres
                            // First search: for every active product at exactly this price, the
                            // words of its leiras tag text are tested against the normalised name.
                            mysqlcommand = "select termekkiszerelesid, lower(leiras) as leiras, kiszerelesnev, IFNULL(pult_ar,  IFNULL(pult_ar_16, pult_ar_1)) as ar,  1 as pont, termek.nev as termeknev from termek " +
                         " LEFT JOIN termek_pult_lat ON termek_pult_lat_etteremid = " + etteremid.ToString() + " AND termek_pult_lat.helyszin_id = 16 AND termek_pult_lat.termek_id = termekid " +
                           " join termek_kiszereles on kisz_valid is null and termek_kiszereles.termek_id = termekid AND (termek_etteremid = termek_kiszereles_etteremid OR termek_kiszereles_etteremid = -100) " +
                                                       " LEFT JOIN termek_kiszereles_pult_ar ON termek_kiszereles_pult_ar_etteremid = " + etteremid.ToString() + " AND termekkiszereles_id = termekkiszerelesid AND termek_kiszereles_pult_ar.helyszin_id = 16" +
                           " join kiszereles on (kiszereles_etteremid = -100 OR kiszereles_etteremid = termek_etteremid) and kiszerelesid = kiszereles_id" +
                               " WHERE inaktiv is null " +
                           " AND IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) is not null" +
                               " and (termek_etteremid = -100 OR termek_etteremid = '" + etteremid.ToString() + "') and IFNULL(putlat, pult_lat16)  = 1 " +
                                " AND IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) = @termekar";
                            using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                            {
                                command.Parameters.AddWithValue("@termekar", termekar);
                                using (MySqlDataReader reader = command.ExecuteReader())
                                {
                                    while (reader.Read())
                                    {

                                        int pont = 0;
                                        // Tags are tested with IndexOf, so a tag only has to occur
                                        // inside the name: "32" also matches "320".
                                        string[] cimkek = reader["leiras"].ToString().Replace(",", "").Replace("-", "").Replace("  ", " ").Trim().Split(new char[] { ' ' });
                                        for (int y = 0; y < cimkek.Length; y++)
                                            if (cimkek[y].Length > 0)
                                            {
                                                int van = ph.IndexOf(cimkek[y]);
                                                if (van != -1)
                                                    pont++;
                                            }
                                        // A candidate needs more hits than the best so far and at
                                        // least half of its own tags. With tags "pizza margherita"
                                        // and name "pizza margherita 32 cm", 2 hits ≥ 1 makes it
                                        // the best with score 2; a later tie does not replace it.
                                        if (pont > marvanyos && pont >= cimkek.Length * 0.5)
                                        {
                                            marvanyosterm.termekid = Convert.ToInt64(reader["termekkiszerelesid"].ToString());
                                            marvanyosterm.nev = ekezetconvert(reader["termeknev"].ToString() + " " + reader["kiszerelesnev"].ToString());
                                            marvanyos = pont;
                                        }

                                    }
                                }
                            }
                            #endregion



                            // Second search: one UNION ALL branch per name word, each giving 1
                            // point when leiras contains that word; summing per size id counts how
                            // many name words a product's tags contain.
                            mysqlcommand = "SELECT termekkiszerelesid, leiras, kiszerelesnev,  ar, SUM(pont) as pont,  termeknev FROM (";
                            for (int x1 = 0; x1 < termeknevek.Length; x1++)
                            {

                                mysqlcommand = mysqlcommand + "select termekkiszerelesid, leiras, kiszerelesnev, IFNULL( putlat, IFNULL(pult_ar_16, pult_ar_1)) as ar,  1 as pont, termek.nev as termeknev from termek " +
                         " LEFT JOIN termek_pult_lat ON termek_pult_lat_etteremid = " + etteremid.ToString() + " AND termek_pult_lat.helyszin_id = 16 AND termek_pult_lat.termek_id = termekid " +
                           " join termek_kiszereles on kisz_valid is null and termek_kiszereles.termek_id = termekid AND (termek_etteremid = termek_kiszereles_etteremid OR termek_kiszereles_etteremid = -100)" +
                           " join kiszereles on (kiszereles_etteremid = -100 OR kiszereles_etteremid = termek_etteremid) and kiszerelesid = kiszereles_id " +
                                                       " LEFT JOIN termek_kiszereles_pult_ar ON termek_kiszereles_pult_ar_etteremid = " + etteremid.ToString() + " AND termekkiszereles_id = termekkiszerelesid AND termek_kiszereles_pult_ar.helyszin_id = 16" +
                               " WHERE inaktiv is null and (termek_etteremid = -100 OR termek_etteremid = '" + etteremid.ToString() + "') and IFNULL(putlat, pult_lat16)  = 1 " +
                               " AND lower(leiras) like @nev" + x1.ToString() + " AND IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) is not null" +
                        " AND IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) = @termekar ";
                                if (x1 < termeknevek.Length - 1)
                                    mysqlcommand = mysqlcommand + " UNION ALL ";
                            }
                            // Grouping by size id and sorting by points puts the product that
                            // shares the most words with the name first; only that first row is
                            // read.
                            mysqlcommand = mysqlcommand + ") t GROUP BY termekkiszerelesid ORDER BY pont desc";
                            using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                            {
                                command.Parameters.AddWithValue("@termekar", termekar);
                                for (int x1 = 0; x1 < termeknevek.Length; x1++)
                                    command.Parameters.AddWithValue("@nev" + x1.ToString(), "%" + termeknevek[x1] + "%");
                                using (MySqlDataReader reader = command.ExecuteReader())
                                {
                                    if (reader.HasRows)
                                    {
                                        reader.Read();
                                        int pont = Convert.ToInt32(reader["pont"]);
                                        // The word match wins when it scores at least the tag
                                        // score and at least half of the name words. For 4 words,
                                        // a product matching "pizza", "margherita" and "32" has 3
                                        // ≥ 2 and is chosen.
                                        if (pont >= marvanyos && pont >= termeknevek.Length * 0.5)
                                        {
                                            fruittermekek.Rows.Add(netpincertermekek.Rows[x].Cells["valodidarab"].Value, ekezetconvert(reader["termeknev"].ToString() + " " + reader["kiszerelesnev"].ToString()), netpincertermekek.Rows[x].Cells["ar"].Value, reader["termekkiszerelesid"].ToString(), "Keresés", 1);
                                            fruittermekek.Rows[x].DefaultCellStyle.BackColor = Color.Salmon;
                                        }
                                        else
                                        {
                                            if (marvanyos > 0)
                                            {
                                                fruittermekek.Rows.Add(netpincertermekek.Rows[x].Cells["valodidarab"].Value, marvanyosterm.nev, netpincertermekek.Rows[x].Cells["ar"].Value, marvanyosterm.termekid, "Keresés", 1);
                                                fruittermekek.Rows[x].DefaultCellStyle.BackColor = Color.Salmon;
                                            }
                                            else
                                            {
                                                // No acceptable match: an empty row with a blank
                                                // code keeps the alignment, is skipped by saving and
                                                // totals, and can be filled through the search
                                                // button.
                                                fruittermekek.Rows.Add(netpincertermekek.Rows[x].Cells["termekdarab"].Value, "", "", "", "Keresés", 1);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (marvanyos > 0)
                                        {
                                            fruittermekek.Rows.Add(netpincertermekek.Rows[x].Cells["valodidarab"].Value, marvanyosterm.nev, netpincertermekek.Rows[x].Cells["ar"].Value, marvanyosterm.termekid, "Keresés", 1);
                                            fruittermekek.Rows[x].DefaultCellStyle.BackColor = Color.Salmon;
                                        }
                                        else
                                        {
                                            fruittermekek.Rows.Add(netpincertermekek.Rows[x].Cells["termekdarab"].Value, "", "", "", "Keresés", 1);
                                        }
                                    }
                                }
                            }

                        }
                        #endregion
                    }
                }
                // Totals are recomputed from the right grid and then realigned, because the label
                // width depends on the new text.
                vegosszegkiszamol();
                vegosszegigazit();

            }
            catch (Exception ex)
            {
                fm.hiba("netpincer" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// OK button. A payment means must be chosen first. The payment mapping and the code links
        /// are then saved in one transaction, the order is saved through elkuldes, and once it is
        /// saved the source is confirmed.
        /// </summary>
        private void gomb511_Click(object sender, EventArgs e)
        {
            try
            {
                // The payment means is required because the pairing below and the order's payment
                // column are both taken from it.
                if (penznem.SelectedIndex == -1)
                {
                    MessageBox.Show("Válasszon fizetőeszközt!");
                    return;
                }
                #region parosit
                string mysqlcommand = "";
                using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                {
                    conn.Open();
                    using (MySqlTransaction myTrans = conn.BeginTransaction())
                    {
                        try
                        {
                            long npenznemid = -1;
                            bool paros = false;
                            // The payment text comes from the XML order when npmenu is set,
                            // otherwise from the JSON order, and is treated as "" when missing.
                            string fizetesmod = (npmenu != null ? npmenu.payment.method : order.payment_type) ?? "";

                            // XML orders use their source's pairing table; JSON orders always use
                            // the hazhoz_honlap table.
                            if (npmenu != null)
                            {
                                if (hptipus == 1)
                                    mysqlcommand = "SELECT fizetoeszkoz_id, nppenzparosid FROM hazhoz_netpincer_penzparos WHERE netpincerpenz = @fizetesmod AND hazhoz_netpincer_penzparos_etteremid = '" + etteremid.ToString() + "'";
                                else if (hptipus == 2)
                                    mysqlcommand = "SELECT fizetoeszkoz_id, ehenpenzparosid as nppenzparosid  FROM hazhoz_ehenhalok_penzparos WHERE ehenpenz = @fizetesmod AND hazhoz_ehenhalok_penzparos_etteremid = '" + etteremid.ToString() + "'";
                                else
                                    mysqlcommand = "SELECT fizetoeszkoz_id, honlappenzparosid as nppenzparosid  FROM hazhoz_honlap_penzparos WHERE honlappenz = @fizetesmod AND hazhoz_honlap_penzparos_etteremid = '" + etteremid.ToString() + "'";
                            }
                            else
                            {
                                mysqlcommand = "SELECT fizetoeszkoz_id, honlappenzparosid as nppenzparosid  FROM hazhoz_honlap_penzparos WHERE honlappenz = @fizetesmod AND hazhoz_honlap_penzparos_etteremid = '" + etteremid.ToString() + "'";
                            }
                            using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                            {
                                command.Parameters.AddWithValue("@fizetesmod", fizetesmod);
                                using (MySqlDataReader reader = command.ExecuteReader())
                                {
                                    if (reader.HasRows)
                                    {
                                        reader.Read();
                                        // An existing pairing is rewritten only when it points to
                                        // a different means than the one selected; a missing
                                        // pairing leaves npenznemid at -1 and is inserted.
                                        npenznemid = Convert.ToInt64(reader["nppenzparosid"]);
                                        if (((penznemtype)penznem.SelectedItem).fizetoeszkozid.ToString() != reader["fizetoeszkoz_id"].ToString())
                                            paros = true;
                                    }
                                    else
                                        paros = true;
                                }
                            }
                            if (paros)
                            {

                                if (npenznemid == -1)
                                {
                                    #region INSERT
                                    // The new pairing id comes from this gepid's block of
                                    // 100000000, limited to this restaurant: for gepid 2 and no
                                    // rows yet, the result is 100000000 + 1.
                                    if (hptipus == 1)
                                        mysqlcommand = "SELECT IFNULL(max(nppenzparosid) , " + (((fm.gepid - 1) * 100000000).ToString()) + ") as maxid FROM hazhoz_netpincer_penzparos WHERE hazhoz_netpincer_penzparos_etteremid = '"  + etteremid.ToString() + "' AND nppenzparosid > " + (fm.gepid - 1) * 100000000 + " AND nppenzparosid < " + fm.gepid * 100000000;
                                    else if (hptipus == 2)
                                        mysqlcommand = "SELECT IFNULL(max(ehenpenzparosid) , " + (((fm.gepid - 1) * 100000000).ToString()) + ") as maxid FROM hazhoz_ehenhalok_penzparos WHERE hazhoz_ehenhalok_penzparos_etteremid = '" + etteremid.ToString() + "' AND ehenpenzparosid > " + (fm.gepid - 1) * 100000000 + " AND ehenpenzparosid < " + fm.gepid * 100000000;
                                    else
                                        mysqlcommand = "SELECT IFNULL(max(honlappenzparosid) , " + (((fm.gepid - 1) * 100000000).ToString()) + ") as maxid FROM hazhoz_honlap_penzparos WHERE hazhoz_honlap_penzparos_etteremid = '" + etteremid.ToString() + "' AND honlappenzparosid > " + (fm.gepid - 1) * 100000000 + " AND honlappenzparosid < " + fm.gepid * 100000000;

                                    using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                                    {
                                        npenznemid = Convert.ToInt64(command.ExecuteScalar());
                                    }
                                    npenznemid++;

                                    if (npmenu != null)
                                    {
                                        if (hptipus == 1)
                                            mysqlcommand = "INSERT INTO hazhoz_netpincer_penzparos ( nppenzparosid, hazhoz_netpincer_penzparos_etteremid, fizetoeszkoz_id, netpincerpenz) VALUES  ('" + npenznemid + "', '" + etteremid.ToString() + "', '" + ((penznemtype)penznem.SelectedItem).fizetoeszkozid.ToString() + "', @fizetesmod)";
                                        else if (hptipus == 2)
                                            mysqlcommand = "INSERT INTO hazhoz_ehenhalok_penzparos ( ehenpenzparosid, hazhoz_ehenhalok_penzparos_etteremid, fizetoeszkoz_id, ehenpenz) VALUES  ('" + npenznemid + "', '" + etteremid.ToString() + "', '" + ((penznemtype)penznem.SelectedItem).fizetoeszkozid.ToString() + "', @fizetesmod)";
                                        else
                                            mysqlcommand = "INSERT INTO hazhoz_honlap_penzparos ( honlappenzparosid, hazhoz_honlap_penzparos_etteremid, fizetoeszkoz_id, honlappenz) VALUES  ('" + npenznemid + "', '" + etteremid.ToString() + "', '" + ((penznemtype)penznem.SelectedItem).fizetoeszkozid.ToString() + "', @fizetesmod)";
                                    }
                                    else
                                    {
                                        mysqlcommand = "INSERT INTO hazhoz_honlap_penzparos ( honlappenzparosid, hazhoz_honlap_penzparos_etteremid, fizetoeszkoz_id, honlappenz) VALUES  ('" + npenznemid + "', '" + etteremid.ToString() + "', '" + ((penznemtype)penznem.SelectedItem).fizetoeszkozid.ToString() + "', @fizetesmod)";
                                    }
                                    using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                                    {
                                        command.Transaction = myTrans;
                                        command.Parameters.AddWithValue("@fizetesmod", fizetesmod);
                                        command.ExecuteNonQuery();
                                    }
                                    #endregion
                                }
                                else
                                {
                                    #region Update
                                    // Existing pairing: only its fizetoeszkoz_id is switched to
                                    // the selected means, so the next order with the same payment
                                    // text preselects it in Load.
                                    if (hptipus == 1)
                                        mysqlcommand = "UPDATE hazhoz_netpincer_penzparos SET fizetoeszkoz_id = '" + ((penznemtype)penznem.SelectedItem).fizetoeszkozid.ToString() + "' WHERE nppenzparosid = '" + npenznemid + "' AND hazhoz_netpincer_penzparos_etteremid = '" + etteremid.ToString() + "'";
                                    else if (hptipus == 2)
                                        mysqlcommand = "UPDATE hazhoz_ehenhalok_penzparos SET fizetoeszkoz_id = '" + ((penznemtype)penznem.SelectedItem).fizetoeszkozid.ToString() + "' WHERE ehenpenzparosid = '" + npenznemid + "' AND hazhoz_ehenhalok_penzparos_etteremid = '" + etteremid.ToString() + "'";
                                    else
                                        mysqlcommand = "UPDATE hazhoz_honlap_penzparos SET fizetoeszkoz_id = '" + ((penznemtype)penznem.SelectedItem).fizetoeszkozid.ToString() + "' WHERE honlappenzparosid = '" + npenznemid + "' AND hazhoz_honlap_penzparos_etteremid = '" + etteremid.ToString() + "'";
                                    using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                                    {
                                        command.Transaction = myTrans;
                                        command.ExecuteNonQuery();
                                    }
                                    #endregion
                                }
                            }
                            #endregion
                            #region Paros2
                            // Saves each matched right row's code as the platform code of that
                            // product or modifier, so javaslatok finds it directly next time. Rows
                            // with an empty code are skipped.
                            for (int x = 0; x < fruittermekek.Rows.Count; x++)
                            {
                                if (fruittermekek.Rows[x].Cells["fruitcode"].Value.ToString() != "")
                                {
                                    // The platform code is read from the left row with the same
                                    // index, relying on the grid alignment.
                                    string kod = netpincertermekek.Rows[x].Cells["code"].Value.ToString();
                                    if (fruittermekek.Rows[x].Cells["fruittipus"].Value.ToString() == "1")
                                    {
                                        long gf = etteremid;
                                        // A negative size id is handled with restaurant scope -100
                                        // in the product updates below.
                                        if (Convert.ToInt64(fruittermekek.Rows[x].Cells["fruitcode"].Value) < 0)
                                        {
                                            gf = -100;
                                        }
                                        if (hptipus == 1)
                                        {
                                            // For hptipus 1 a negative size id stores the code as
                                            // npazon on this restaurant's price row with
                                            // helyszin_id 16; any other id stores it as
                                            // netpincerazon on the size row.
                                            long rgr = Convert.ToInt64(fruittermekek.Rows[x].Cells["fruitcode"].Value.ToString());
                                            if (rgr < 0)
                                            {
                                                mysqlcommand = "UPDATE termek_kiszereles_pult_ar SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, npazon = @code WHERE termekkiszereles_id = '" + rgr.ToString() + "' AND termek_kiszereles_pult_ar_etteremid = '" + etteremid.ToString() + "' AND helyszin_id = 16";
                                            }
                                            else
                                            {
                                                mysqlcommand = "UPDATE termek_kiszereles SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, netpincerazon = @code WHERE (termek_kiszereles_etteremid = -100 OR termek_kiszereles_etteremid = '" + gf.ToString() + "') AND termekkiszerelesid = '" + rgr.ToString() + "'";

                                            }
                                            }
                                        else if(hptipus == 2)
                                          mysqlcommand = "UPDATE termek_kiszereles SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, ehenhalokazon = @code WHERE (termek_kiszereles_etteremid = -100 OR termek_kiszereles_etteremid = '" + gf.ToString() + "') AND termekkiszerelesid = '" + fruittermekek.Rows[x].Cells["fruitcode"].Value.ToString() + "'";
                                        else
                                            mysqlcommand = "UPDATE termek_kiszereles SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, honlapazon = @code WHERE (termek_kiszereles_etteremid  =  -100 OR termek_kiszereles_etteremid = '" + gf.ToString() + "') AND termekkiszerelesid = '" + fruittermekek.Rows[x].Cells["fruitcode"].Value.ToString() + "'";

                                        using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                                        {
                                            command.Transaction = myTrans;
                                            command.Parameters.AddWithValue("@code", kod);
                                            command.ExecuteNonQuery();
                                        }

                                        // The same code is then removed from every other product
                                        // size in scope, so one platform code points to at most
                                        // one product size.
                                        if (hptipus == 1)
                                            mysqlcommand = "UPDATE termek_kiszereles SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, netpincerazon = NULL WHERE netpincerazon = @code" +
                                            "  AND (termek_kiszereles_etteremid = -100 OR termek_kiszereles_etteremid = '" + gf.ToString() + "') AND termekkiszerelesid != '" + fruittermekek.Rows[x].Cells["fruitcode"].Value.ToString() + "'";
                                        else if (hptipus == 2)
                                            mysqlcommand = "UPDATE termek_kiszereles SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, ehenhalokazon = NULL WHERE ehenhalokazon = @code" +
                                            "  AND (termek_kiszereles_etteremid = -100 OR termek_kiszereles_etteremid = '" + gf.ToString() + "') AND termekkiszerelesid != '" + fruittermekek.Rows[x].Cells["fruitcode"].Value.ToString() + "'";
                                        else
                                            mysqlcommand = "UPDATE termek_kiszereles SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, honlapazon = NULL WHERE honlapazon = @code" +
                                            "  AND (termek_kiszereles_etteremid = -100 OR termek_kiszereles_etteremid = '" + gf.ToString() + "') AND termekkiszerelesid != '" + fruittermekek.Rows[x].Cells["fruitcode"].Value.ToString() + "'";

                                        using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                                        {
                                            command.Transaction = myTrans;
                                            command.Parameters.AddWithValue("@code", kod);
                                            command.ExecuteNonQuery();
                                        }

                                        if (hptipus == 1)
                                        {
                                            // For hptipus 1 the code is also cleared from this
                                            // restaurant's other price rows, matching the npazon
                                            // lookup in javaslatok.
                                            mysqlcommand = "UPDATE termek_kiszereles_pult_ar SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, npazon = NULL WHERE npazon = @code" +
                                            "  AND termek_kiszereles_pult_ar_etteremid = '" + etteremid.ToString() + "' AND termekkiszereles_id != '" + fruittermekek.Rows[x].Cells["fruitcode"].Value.ToString() + "'";

                                            using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                                            {
                                                command.Transaction = myTrans;
                                                command.Parameters.AddWithValue("@code", kod);
                                                command.ExecuteNonQuery();
                                            }
                                        }
                                        // A code now linked to a product is removed from every
                                        // modifier in scope, since javaslatok searches products
                                        // and modifiers with the same code.
                                        if (hptipus == 1)
                                            mysqlcommand = "UPDATE modositok SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, netpincerazonm = NULL WHERE (modositok_etteremid = -100 OR modositok_etteremid = '" + gf.ToString() + "') AND netpincerazonm = @code";
                                        else if (hptipus == 2)
                                            mysqlcommand = "UPDATE modositok SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, ehenhalokazonm = NULL WHERE (modositok_etteremid = -100 OR modositok_etteremid = '" + gf.ToString() + "') AND ehenhalokazonm = @code";
                                        else
                                            mysqlcommand = "UPDATE modositok SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, honlapazonm = NULL WHERE (modositok_etteremid = -100 OR  modositok_etteremid = '" + gf.ToString() + "') AND honlapazonm = @code";
                                        using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                                        {
                                            command.Transaction = myTrans;
                                            command.Parameters.AddWithValue("@code", kod);
                                            command.ExecuteNonQuery();
                                        }
                                    }

                                    // Modifier rows take the opposite steps: the code is cleared
                                    // from other modifiers, set on this one, then cleared from all
                                    // product sizes and, for hptipus 1, from price rows.
                                    if (fruittermekek.Rows[x].Cells["fruittipus"].Value.ToString() == "2")
                                    {
                                        if (hptipus == 1)
                                            mysqlcommand = "UPDATE modositok SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, netpincerazonm = NULL WHERE (modositok_etteremid = -100 OR modositok_etteremid = '" + etteremid.ToString() + "') AND netpincerazonm = @code AND modositoid != '" + fruittermekek.Rows[x].Cells["fruitcode"].Value.ToString() + "'";
                                        else if (hptipus == 2)
                                            mysqlcommand = "UPDATE modositok SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, ehenhalokazonm = NULL WHERE (modositok_etteremid = -100 OR modositok_etteremid = '" + etteremid.ToString() + "') AND ehenhalokazonm = @code AND modositoid != '" + fruittermekek.Rows[x].Cells["fruitcode"].Value.ToString() + "'";
                                        else
                                            mysqlcommand = "UPDATE modositok SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, honlapazonm = NULL WHERE (modositok_etteremid = -100 OR modositok_etteremid = '" + etteremid.ToString() + "') AND honlapazonm = @code AND modositoid != '" + fruittermekek.Rows[x].Cells["fruitcode"].Value.ToString() + "'";
                                        using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                                        {
                                            command.Transaction = myTrans;
                                            command.Parameters.AddWithValue("@code", kod);
                                            command.ExecuteNonQuery();
                                        }
                                        if (hptipus == 1)
                                            mysqlcommand = "UPDATE modositok SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, netpincerazonm = @code WHERE (modositok_etteremid = -100 OR modositok_etteremid = '" + etteremid.ToString() + "') AND modositoid = '" + fruittermekek.Rows[x].Cells["fruitcode"].Value.ToString() + "'";
                                        else if (hptipus == 2)
                                            mysqlcommand = "UPDATE modositok SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, ehenhalokazonm = @code WHERE (modositok_etteremid = -100 OR modositok_etteremid = '" + etteremid.ToString() + "') AND modositoid = '" + fruittermekek.Rows[x].Cells["fruitcode"].Value.ToString() + "'";
                                        else
                                            mysqlcommand = "UPDATE modositok SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, honlapazonm = @code WHERE (modositok_etteremid = -100 OR modositok_etteremid = '" + etteremid.ToString() + "') AND modositoid = '" + fruittermekek.Rows[x].Cells["fruitcode"].Value.ToString() + "'";

                                        using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                                        {
                                            command.Transaction = myTrans;
                                            command.Parameters.AddWithValue("@code", kod);
                                            command.ExecuteNonQuery();
                                        }

                                        if (hptipus == 1)
                                            mysqlcommand = "UPDATE termek_kiszereles SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, netpincerazon = NULL WHERE netpincerazon = @code" +
                                                    "  AND (termek_kiszereles_etteremid = -100 OR termek_kiszereles_etteremid = '" + etteremid.ToString() + "')";
                                        else if (hptipus == 2)
                                            mysqlcommand = "UPDATE termek_kiszereles SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, ehenhalokazon = NULL WHERE ehenhalokazon = @code" +
                                                    "  AND (termek_kiszereles_etteremid = -100 OR termek_kiszereles_etteremid = '" + etteremid.ToString() + "')";
                                        else
                                            mysqlcommand = "UPDATE termek_kiszereles SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, honlapazon = NULL WHERE honlapazon = @code" +
                                                    "  AND (termek_kiszereles_etteremid = -100 OR termek_kiszereles_etteremid = '" + etteremid.ToString() + "')";

                                        using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                                        {
                                            command.Transaction = myTrans;
                                            command.Parameters.AddWithValue("@code", kod);
                                            command.ExecuteNonQuery();
                                        }
                                        if (hptipus == 1)
                                        {
                                            mysqlcommand = "UPDATE termek_kiszereles_pult_ar SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, npazon = NULL WHERE npazon = @code" +
                                                    "  AND termek_kiszereles_pult_ar_etteremid = '" + etteremid.ToString() + "'";
                                            using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                                            {
                                                command.Transaction = myTrans;
                                                command.Parameters.AddWithValue("@code", kod);
                                                command.ExecuteNonQuery();
                                            }
                                        }
                                    }
                                }
                            }

                            // All pairings are committed together; on failure they are rolled back
                            // and logged, and the order is still saved by elkuldes below.
                            myTrans.Commit();
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            myTrans.Rollback();
                            fm.hiba("netpincer" + ex.Message + ex.StackTrace);
                        }
                    }
                }
                // Saving runs outside the pairing transaction and reports its own errors.
                elkuldes();
                // elkuldes closes the window only when it saved the order: an unsaved order is not confirmed.
                if (!IsDisposed)
                    return;
                // Confirmation to the source runs only after the order was saved. Any exception
                // from these requests is swallowed, so a failed confirmation leaves the saved
                // order as it is.
                try {
                    #region netpincerapi
                    if (hptipus == 1)
                    {
                        using (System.Net.WebClient client = new System.Net.WebClient())
                        {
                            client.Encoding = Encoding.UTF8;
                            string downloadString = client.DownloadString(fm.platformcim("netpincerurl", "https://www.netpincer.hu/xml/v2/confirm/?api-key=" + netpincerapi + "&tx_id=" + transactionid));

                            // When netpincerapi equals one of the listed key strings, the
                            // confirmation is sent again with the key paired with it; the first
                            // request has already been sent with the stored key.
                            if (netpincerapi == "NETPINCER_API_KEY_1")
                            { 
                                downloadString = client.DownloadString(fm.platformcim("netpincerurl", "https://www.netpincer.hu/xml/v2/confirm/?api-key=NETPINCER_API_KEY_2&tx_id=" + transactionid));
                            }
                            if (netpincerapi == "NETPINCER_API_KEY_3")
                            {
                                downloadString = client.DownloadString(fm.platformcim("netpincerurl", "https://www.netpincer.hu/xml/v2/confirm/?api-key=NETPINCER_API_KEY_4&tx_id=" + transactionid));
                            }
                                if (netpincerapi == "NETPINCER_API_KEY_5")
                            {
                                downloadString = client.DownloadString(fm.platformcim("netpincerurl", "https://www.netpincer.hu/xml/v2/confirm/?api-key=NETPINCER_API_KEY_5&tx_id=" + transactionid));
                            }

                        }
                    }
                    else if (hptipus == 2)
                    {
                        using (System.Net.WebClient client = new System.Net.WebClient())
                        {
                            client.Encoding = Encoding.UTF8;
                            string downloadString = client.DownloadString(fm.platformcim("ehenhalokurl", " http://ehenhalok.hu/xml/v1/confirm/?tx_id=" + transactionid + "&api-key=" + netpincerapi));
                        }
                    }
                    else if (hptipus == 3)
                    {
                        // For hptipus 3 a request is sent only when dbname has the same value as
                        // in Load; the order id goes in transactionid.
                        if (fm.beallitas["dbname"] == "fruit_506")
                        {
                                using (System.Net.WebClient client = new System.Net.WebClient()) {

                                    String URI = "https://shop.example/wc-json-data-export-developer-page/?key=SHOP_EXPORT_API_KEY&order_id_for_delete="  + transactionid;

                                    var downloadString = client.DownloadString(fm.platformcim("honlapurl", URI));


                                }
                            }

                        }
                    #endregion
                }
                catch { }
            }
            catch (Exception ex)
            {
                fm.hiba("netpincer" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Reject button. After a Yes answer it sets the source record to status 2 and clears its
        /// table order link, then informs the source where the code does so, refreshes the parent's
        /// list and closes.
        /// </summary>
        private void gomb512_Click(object sender, EventArgs e)
        {
            try
            {
                // Answering No returns before anything is changed.
                if (MessageBox.Show(this, "Biztosan törölni akarja?", "Figyelem!", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
                using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                {
                    conn.Open();
                    string mysqlcommand = "";
                    // The status update runs without a transaction and before any web request, so
                    // it stays saved even if the request below fails.
                    if (hptipus == 1)
                        mysqlcommand = "UPDATE hazhoz_netpincer SET netp_status = 2, asztal_rendeles_id = null , syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END WHERE hazhoz_netpincer_etteremid = '" + etteremid.ToString() + "' AND hazhoznetpincerid = '" + hazhoznetpincerid.ToString() + "'";
                    else if (hptipus == 2)
                        mysqlcommand = "UPDATE hazhoz_ehenhalok SET ehen_status = 2, asztal_rendeles_id = null , syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END WHERE hazhoz_ehenhalok_etteremid = '" + etteremid.ToString() + "' AND hazhozehenid = '" + hazhoznetpincerid.ToString() + "'";
                    else
                        mysqlcommand = "UPDATE hazhoz_honlap SET honlap_status = 2, asztal_rendeles_id = null , syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END WHERE hazhoz_honlap_etteremid = '" + etteremid.ToString() + "' AND hazhozhonlapid = '" + hazhoznetpincerid.ToString() + "'";
                    using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                    {
                        command.ExecuteNonQuery();
                    }
                }
                // hptipus 1 only reloads the list; no request is sent to that source.
                if (hptipus == 1)
                    fm.netpincerfeltolt();
                else if (hptipus == 2)
                {
                    // For hptipus 2 a reject request carrying the transaction id and key is sent
                    // before the list is reloaded; if it throws, the catch logs it, the list is
                    // not reloaded and the form stays open.
                    using (System.Net.WebClient client = new System.Net.WebClient())
                    {
                        client.Encoding = Encoding.UTF8;
                        string downloadString = client.DownloadString(fm.platformcim("ehenhalokurl", " http://ehenhalok.hu/xml/v1/reject/?tx_id=" + transactionid + "&api-key=" + netpincerapi));
                    }
                    fm.ehenfeltolt();
                }
                else if (hptipus == 3)
                {
                    // Other types send the delete request only for the dbname value checked in
                    // Load, then reload the list.
                    if (fm.beallitas["dbname"] == "fruit_506")
                    {



                            using (System.Net.WebClient client = new System.Net.WebClient()) {

                                String URI = "https://shop.example/wc-json-data-export-developer-page/?key=SHOP_EXPORT_API_KEY&order_id_for_delete=" + transactionid;

                                var downloadString = client.DownloadString(fm.platformcim("honlapurl", URI));


                            }


                    }
                    fm.honlapfeltolt();
                }
                this.Close();
            }
            catch (Exception ex)
            {
                fm.hiba("netpincer" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Computes the right total from matched rows: products add quantity × price, and modifiers
        /// add the quantity of the last product row above × their own quantity × price. Product 2 ×
        /// 1500 with a modifier 1 × 200 and fee 500 gives 3000 + 400 + 500 = 3900, rounded to
        /// fm.alappenzkerek decimals.
        /// </summary>
        public void vegosszegkiszamol()
        {
            double vegsosszeg = 0;
            double modszorzo = 0;
            for (int x3 = 0; x3 < fruittermekek.Rows.Count; x3++)
            {
                // modszorzo is taken from every product row, including an unmatched one with a
                // blank code, so modifiers below an unmatched product use that product's quantity.
                if (fruittermekek.Rows[x3].Cells["fruittipus"].Value.ToString() == "1")
                    modszorzo = Convert.ToDouble(fruittermekek.Rows[x3].Cells["fruitamount"].Value.ToString());
                // Rows with an empty code add nothing, so unmatched products do not count toward
                // the total.
                if (fruittermekek.Rows[x3].Cells["fruitcode"].Value.ToString() != "")
                {
                    if (fruittermekek.Rows[x3].Cells["fruittipus"].Value.ToString() == "1")
                        vegsosszeg = vegsosszeg + Convert.ToDouble(fruittermekek.Rows[x3].Cells["fruitamount"].Value) * Convert.ToDouble(fruittermekek.Rows[x3].Cells["termekarr"].Value);
                    else
                        vegsosszeg = vegsosszeg + modszorzo * Convert.ToDouble(fruittermekek.Rows[x3].Cells["fruitamount"].Value) * Convert.ToDouble(fruittermekek.Rows[x3].Cells["termekarr"].Value);
                }
            }
            double hazhozfutar = 0;
            try
            {
                hazhozfutar = Convert.ToDouble(futardij.Text);
            }
            catch
            {

            }
            // The courier fee is added once, and fee text that does not convert counts as 0.
            vegossz2.Text = Math.Round((vegsosszeg + hazhozfutar), fm.alappenzkerek).ToString();
        }
        /// <summary>
        /// Handles the search button in a right row: the dialog starts from the left row's price,
        /// code and name, and the chosen product or modifier replaces every right row whose left
        /// row has the same platform code.
        /// </summary>
        private void fruittermekek_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                if (fruittermekek.Columns[e.ColumnIndex].Name == "termekkereses")
                {
                    // netpincerkereses receives the platform price, fm, the restaurant, the
                    // platform code and the item name of the clicked row; its result is read from
                    // termekkiszid or modositid after the dialog closes.
                    netpincerkereses nk = new netpincerkereses(Convert.ToDouble(netpincertermekek.Rows[e.RowIndex].Cells["ar"].Value), fm, etteremid, netpincertermekek.Rows[e.RowIndex].Cells["code"].Value.ToString(), netpincertermekek.Rows[e.RowIndex].Cells["termeknev"].Value.ToString());
                    nk.hptipus = hptipus;
                    nk.ShowDialog();
                    // A chosen product is checked to still exist and to have a counter price; if
                    // the query finds nothing the method returns without changing the grid.
                    if (nk.termekkiszid != -1)
                    {
                        string mysqlcommand = "select termekkiszerelesid, lower(leiras) as leiras, kiszerelesnev, IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) as ar,  1 as pont, termek.nev as termeknev from termek " +
                            " join termek_kiszereles on kisz_valid is null and termek_id = termekid AND (termek_etteremid = termek_kiszereles_etteremid OR termek_kiszereles_etteremid = -100) " +
                            " LEFT JOIN termek_kiszereles_pult_ar ON termek_kiszereles_pult_ar_etteremid = " + etteremid.ToString() + " AND termekkiszereles_id = termekkiszerelesid AND termek_kiszereles_pult_ar.helyszin_id = 16" +
                            " join kiszereles on (kiszereles_etteremid = -100 OR kiszereles_etteremid = termek_etteremid) and kiszerelesid = kiszereles_id" +
                            " WHERE IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) is not null AND inaktiv is null and (termek_etteremid = -100 OR termek_etteremid = '" + etteremid.ToString() + "') " +
                            " and termekkiszerelesid = '" + nk.termekkiszid + "'";
                        using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                        {
                            conn.Open();
                            using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                            {
                                using (MySqlDataReader reader = command.ExecuteReader())
                                {
                                    if (!reader.HasRows)
                                        return;
                                    reader.Read();
                                    string adsad = netpincertermekek.Rows[e.RowIndex].Cells["code"].Value.ToString();
                                    // Every left row with the same platform code is updated, so an
                                    // item that appears twice in the order is switched in both
                                    // places.
                                    for (int x = 0; x < netpincertermekek.Rows.Count; x++)
                                    {
                                        if (netpincertermekek.Rows[x].Cells["code"].Value.ToString() == adsad)
                                        {
                                            fruittermekek.Rows[x].Cells["fruitnev"].Value = (ekezetconvert(reader["termeknev"].ToString() + " " + reader["kiszerelesnev"].ToString()));

                                            fruittermekek.Rows[x].Cells["fruitcode"].Value = nk.termekkiszid;

                                            fruittermekek.Rows[x].Cells["fruittipus"].Value = 1;
                                            // As in javaslatok, a product row gets valodidarab as
                                            // its quantity and the platform price as its price,
                                            // and fruittipus 1 marks it as a product.
                                            fruittermekek.Rows[x].Cells["fruitamount"].Value = netpincertermekek.Rows[x].Cells["valodidarab"].Value;
                                            fruittermekek.Rows[x].Cells["termekarr"].Value = netpincertermekek.Rows[x].Cells["ar"].Value;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                        if (nk.modositid != -1)
                    {
                        // Otherwise a chosen modifier is looked up by id, with a missing surcharge
                        // returned as 0; if no row comes back, nothing changes.
                        string mysqlcommand = "select modositoid, modosito_nev, IFNULL(felar, 0) as felar FROM modositok WHERE (modositok_etteremid = -100 OR modositok_etteremid = '" + etteremid.ToString() + "') AND modositoid = '" + nk.modositid.ToString() + "'";
                        using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                        {
                            conn.Open();
                            using (MySqlCommand command = new MySqlCommand(mysqlcommand, conn))
                            {
                                using (MySqlDataReader reader = command.ExecuteReader())
                                {
                                    if (!reader.HasRows)
                                        return;
                                    reader.Read();
                                    string adsad = netpincertermekek.Rows[e.RowIndex].Cells["code"].Value.ToString();
                                    for (int x = 0; x < netpincertermekek.Rows.Count; x++)
                                    {
                                        if (netpincertermekek.Rows[x].Cells["code"].Value.ToString() == adsad)
                                        {
                                            fruittermekek.Rows[x].Cells["fruitnev"].Value = (ekezetconvert(reader["modosito_nev"].ToString()));

                                            fruittermekek.Rows[x].Cells["fruitcode"].Value = nk.modositid;

                                            fruittermekek.Rows[x].Cells["fruittipus"].Value = 2;
                                            // Modifier rows take termekdarab, the per-item amount,
                                            // because vegosszegkiszamol multiplies it by the
                                            // parent product's quantity.
                                            fruittermekek.Rows[x].Cells["fruitamount"].Value = netpincertermekek.Rows[x].Cells["termekdarab"].Value;
                                            fruittermekek.Rows[x].Cells["termekarr"].Value = netpincertermekek.Rows[x].Cells["ar"].Value;
                                        }
                                    }
                                }
                            }
                        }

                    }
                    // The totals are recomputed and realigned whenever the dialog was used, even
                    // if nothing was chosen.
                    vegosszegkiszamol();
                    vegosszegigazit();
                }
            }
            catch (Exception ex)
            {
                fm.hiba("netpincer" + ex.Message + ex.StackTrace);
            }
        }

        private void label10_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Draws the background: two translucent grey rounded rectangles inset 5 and 7 px from the
        /// client edge with a light border, then a white rounded panel behind the controls.
        /// </summary>
        private void netpincer_Paint(object sender, PaintEventArgs e)
        {
            this.SuspendLayout();
            int H = 5;
            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            graphics.FillRoundedRectangle(new SolidBrush(Color.FromArgb(100, 170, 170, 170)), H, H, ClientSize.Width - (2 * H), ClientSize.Height - (2 * H), 10);
            graphics.FillRoundedRectangle(new SolidBrush(Color.FromArgb(100, 170, 170, 170)), H + 2, H + 2, ClientSize.Width - 4 - (2 * H), ClientSize.Height - 4 - (2 * H), 10);
            graphics.DrawRoundedRectangle(new Pen(System.Windows.Forms.ControlPaint.Light(SystemColors.InactiveBorder, 0f)), H + 2, H + 2, ClientSize.Width - 4 - (2 * H), ClientSize.Height - 4 - (2 * H), 10);

            // The white panel starts 10 px left of and above label1, and its width
            // netpincerok.Right + 20 - label1.Left puts its right edge 10 px beyond the OK button;
            // the bottom is likewise 10 px below it, so the panel follows the buttons when
            // meretvaltas moves them.
            graphics.FillRoundedRectangle(new SolidBrush(Color.FromArgb(255, 255, 255, 255)), label1.Left - 10, label1.Top - 10, netpincerok.Right + 20 - label1.Left, netpincerok.Bottom + 20 - label1.Top, 5);

            this.ResumeLayout();
        }

        /// <summary>
        /// Lays out the lower part of the form from the window height. Each step reads the Bottom
        /// of a control placed just before it, so the order must stay: grids, totals, comment,
        /// time, buttons.
        /// </summary>
        private void meretvaltas()
        {
            try
            {
                // A minimized window is skipped, because its client height would give the grids
                // negative heights.
                if (WindowState == FormWindowState.Minimized)
                    return;
                this.SuspendLayout();

                // Both grids keep a 191 px reserve below them for the totals, comment, time field
                // and buttons. At the designer size of 694 px and a top of 178, each grid is 325
                // px high.
                fruittermekek.Height = this.ClientSize.Height - fruittermekek.Top - 191;
                netpincertermekek.Height = this.ClientSize.Height - netpincertermekek.Top - 191;

                vegossz1.Top = netpincertermekek.Bottom;
                vegosszf1.Top = netpincertermekek.Bottom;
                vegossz1.Left = netpincertermekek.Right - vegossz1.Width;
                vegosszf1.Left = vegossz1.Left - vegosszf1.Width;

                vegossz2.Top = fruittermekek.Bottom;
                vegosszf2.Top = fruittermekek.Bottom;
                vegossz2.Left = fruittermekek.Right - vegossz2.Width;
                vegosszf2.Left = vegossz2.Left - vegosszf2.Width;

                // The comment box starts 10 px under the left total, so it follows the grids when
                // they grow.
                extraf.Top = vegossz1.Bottom + 10;
                extra.Top = vegossz1.Bottom + 10;

                mennyiidofield.Top = extra.Bottom + 10;
                mennyiido.Top = extra.Bottom + 10;

                netpincermegsem.Top = mennyiido.Bottom + 10;
                netpincerok.Top = mennyiido.Bottom + 10;
                // The OK button is right-aligned to the right grid and the reject button sits 10
                // px to its left.
                netpincerok.Left = fruittermekek.Right - netpincerok.Width;
                netpincermegsem.Left = netpincerok.Left - netpincermegsem.Width - 10;

                // Invalidate repaints the white panel, whose size netpincer_Paint derives from the
                // button positions set above.
                this.Invalidate();
                this.ResumeLayout();
            }
            catch (Exception ex)
            {
                fm.hiba(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Every resize recomputes the layout through meretvaltas.
        /// </summary>
        private void netpincer_Resize(object sender, EventArgs e)
        {
            meretvaltas();
        }

       
    }
}
