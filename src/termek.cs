/*
 * Saves a delivery order from the form in two MySQL transactions on one connection. The first
 * transaction finds or creates the customer row in hazhoz_ugyfel and the address row in
 * hazhoz_cimek. The second writes the item rows to rendeles and the order header to
 * asztal_rendeles. The form field asztalrendelesid decides whether a new header is inserted (-1)
 * or an existing one is updated, and toroltrendelesidek lists item ids to cancel. New customer and
 * address ids come from a block reserved per fm.gepid; item and header ids come from counters in
 * fm.beallitas that are written back to raktar_ettermek. Afterwards it passes the address to
 * fm.koordinataletolt, may send item ids to printing.konyhanyomtato, refreshes through
 * fm.frendelesfrissit and closes the form.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Globalization;
using System.Timers;

namespace RalnoBex
{
    public partial class termek : Form
    {
        /// <summary>
        /// Runs as an event handler. Any exception the inner handlers do not catch reaches the
        /// outer catch and is passed to fm.hiba, so the form stays open with its inputs instead of
        /// failing.
        /// </summary>
        private void elkuldes(object sender, EventArgs e)
        {
            try
            {
                // Stays false unless an existing header is saved with status 4 or 5 and its stored
                // status is not 3, 4 or 5. Only then does it allow kitchen printing for a non-null
                // status at the end.
                bool bConsignment = false;

                // If no restaurant is selected, this cast and member access throw, and the outer
                // catch logs the error before anything is written.
                long ettermekid2 = ((etteremtipus2)etteremlista.SelectedItem).ettermekid;
                // Starts as "-1" and gains a comma and the new rendelesid for each inserted item,
                // for example "-1,101,102". The print step reads it staying "-1" as meaning that
                // no new item was inserted.
                string sSavedOrderIDs = "-1";
                // Stays 0 until an address row is matched or inserted. It then becomes the
                // hazhozcim_id of the order header and the id passed to fm.koordinataletolt.
                long iAddressID = 0;
                double fPackingFee = 0;
                double fPackingFeePlusMod = 0;
                int iAddressModified = 0;

                // A result of -1 from fm.aktmunkanap for the chosen restaurant stops the save with
                // a message box, before any database work.
                if (fm.aktmunkanap(ettermekid2) == -1)
                {
                    MessageBox.Show("Nincs nyitott munkanap!");
                    return;
                }

                // Kept as SQL text rather than a number. The word null is concatenated straight
                // into the header INSERT and becomes a SQL NULL there, while 3, 4 and 5 set later
                // decide both the stored status and the printing branch.
                string sOrderStatus = "null";
                DateTime takeawaystart = default(DateTime);

                // The invariant culture makes ParseExact read the fixed "yyyy-MM-dd HH:mm" pattern
                // the same way whatever the machine's regional settings are.
                CultureInfo invCi = CultureInfo.InvariantCulture;

                try
                {
                    // A positive numericUpDown1 marks a scheduled order. Its start is the
                    // calendar's selected day plus the hour and minute of dateTimePicker2, both
                    // padded to two digits, so 9 and 5 give "09:05". Otherwise the start is
                    // printing.curtime().
                    if (numericUpDown1.Value > 0)
                    {
                        takeawaystart = DateTime.ParseExact(monthCalendar1.SelectionRange.Start.Year.ToString() + "-" + monthCalendar1.SelectionRange.Start.Month.ToString().PadLeft(2, '0') + "-" + monthCalendar1.SelectionRange.Start.Day.ToString().PadLeft(2, '0') + " " + dateTimePicker2.Value.Hour.ToString().PadLeft(2, '0') +
                                                          ":" + dateTimePicker2.Value.Minute.ToString().PadLeft(2, '0'), "yyyy-MM-dd HH:mm", invCi);
                    }
                    else
                        takeawaystart = printing.curtime();
                }
                catch (Exception ex)
                {
                    // A parse failure is logged and falls back to the current time, so the save
                    // continues instead of stopping.
                    fm.hiba(ex.Message + " " + ex.StackTrace);
                    takeawaystart = printing.curtime();
                }

                // Gives scheduled orders a 15 minute grace period. With the clock at 12:00, a
                // start of 11:40 is rejected because 11:55 < 12:00, while 11:50 passes because
                // 12:05 is not earlier. Unscheduled orders skip this check.
                if (takeawaystart.AddMinutes(15) < DateTime.Now && numericUpDown1.Value > 0)  
                {
                    MessageBox.Show("Hibás dátum!");
                    return;
                }

                // A new order (asztalrendelesid -1) needs at least one item row. An existing order
                // may be saved with an empty grid.
                if (asztalrendelesid == -1 && rendeleslista.Rows.Count == 0)
                {
                    MessageBox.Show("Nincs termék felütve!");
                    return;
                }

                // Only the customer name, both phone fields, city and street are required. House
                // number, postcode, floor and door may be empty.
                if (ugyfelnev.Text == "")
                {
                    MessageBox.Show("Nincs ügyfélnév megadva!");
                    return;
                }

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

                // Set to 1 by either transaction's catch block. After the first transaction it
                // causes the early return. After the second it skips printing, the refresh and
                // closing the form.
                int error1 = 0;

                // Both transactions run on this one connection, one after the other. A customer
                // and address committed in the first stay saved even if the second transaction
                // rolls back.
                using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                {
                    string akarmi = "";
                    long ugyfelid = 0;
                    conn.Open();

                    // Covers only the customer and address rows, so their ids are final before any
                    // order row refers to them.
                    using (MySqlTransaction tran = conn.BeginTransaction())
                    {
                        try
                        {
                            // A customer matches only on the exact name and both phone numbers
                            // among rows whose invalid column is null. The values pass through
                            // printing.ekezetconvert_vissza exactly as they do when stored, so the
                            // lookup compares stored forms. With no match, ugyfelid stays 0.
                            akarmi = "SELECT ugyfelid FROM hazhoz_ugyfel WHERE nev = @nev AND telefonszam2 = @telefonszam2 AND telefonszam = @telefonszam AND invalid is null";
                            using (MySqlCommand reszgeosszeg = new MySqlCommand(akarmi, conn))
                            {
                                reszgeosszeg.Parameters.AddWithValue("@nev", printing.ekezetconvert_vissza(ugyfelnev.Text));
                                reszgeosszeg.Parameters.AddWithValue("@telefonszam2", printing.ekezetconvert_vissza(telefonszam2.Text));
                                reszgeosszeg.Parameters.AddWithValue("@telefonszam", printing.ekezetconvert_vissza(telefonszam.Text));
                                using (MySqlDataReader reszgeosszegrd = reszgeosszeg.ExecuteReader())
                                {
                                    // When several rows match, only the first one read is used.
                                    if (reszgeosszegrd.HasRows)
                                    {
                                        reszgeosszegrd.Read();
                                        ugyfelid = Convert.ToInt64(reszgeosszegrd["ugyfelid"]);
                                    }
                                    reszgeosszegrd.Close();
                                }
                            }

                            // A zero ugyfelid means no matching customer, so a new row with a new
                            // id is inserted.
                            if (ugyfelid == 0) //új ügyfél
                            {
                                // Each fm.gepid owns a block of 100000000 ids. For gepid 3 the
                                // block runs from 200000001 to 299999999, and this default
                                // 200000000 is its base.
                                long maxid = (fm.gepid - 1) * 100000000;

                                // Finds the highest id already used inside this machine's block.
                                // IFNULL returns the block base when the block is still empty, so
                                // the first customer gets base + 1.
                                akarmi = "SELECT IFNULL(max(ugyfelid) , " + ((fm.gepid - 1) * 100000000).ToString() + ") as maxid FROM hazhoz_ugyfel WHERE ugyfelid > " + ((fm.gepid - 1) * 100000000).ToString() + " AND ugyfelid < " + (fm.gepid * 100000000).ToString();
                                using (MySqlCommand reszgeosszeg = new MySqlCommand(akarmi, conn))
                                {
                                    using (MySqlDataReader reszgeosszegrd = reszgeosszeg.ExecuteReader())
                                    {
                                        if (reszgeosszegrd.HasRows)
                                        {
                                            reszgeosszegrd.Read();
                                            maxid = Convert.ToInt64(reszgeosszegrd["maxid"]);

                                        }
                                        reszgeosszegrd.Close();
                                    }
                                }

                                // For gepid 3 with the block empty, maxid goes from 200000000 to
                                // 200000001. With 200000041 already used, it becomes 200000042.
                                maxid++;
                                // Name, phones, both remarks and the billing address go through
                                // printing.ekezetconvert_vissza. The leiras column gets the name
                                // through printing.ekezetcsere instead.
                                akarmi = "INSERT INTO hazhoz_ugyfel (ugyfelid, nev, leiras, telefonszam, telefonszam2,megjegyzesszamla, megjegyzesblokk, szamlacim) VALUES ('" + maxid + "', @nev, @leiras, @telefonszam, @telefonszam2, @megjegyszam, @megjegyblokk, @szamlacim)";

                                using (MySqlCommand myCommand = new MySqlCommand(akarmi, conn))
                                {
                                    myCommand.Transaction = tran;
                                    myCommand.Parameters.AddWithValue("@nev", printing.ekezetconvert_vissza(ugyfelnev.Text));
                                    myCommand.Parameters.AddWithValue("@leiras", printing.ekezetcsere(ugyfelnev.Text));
                                    myCommand.Parameters.AddWithValue("@telefonszam", printing.ekezetconvert_vissza(telefonszam.Text));
                                    myCommand.Parameters.AddWithValue("@telefonszam2", printing.ekezetconvert_vissza(telefonszam2.Text));
                                    myCommand.Parameters.AddWithValue("@megjegyszam", printing.ekezetconvert_vissza(megjegy1.Text));
                                    myCommand.Parameters.AddWithValue("@megjegyblokk", printing.ekezetconvert_vissza(megjegy2.Text));
                                    myCommand.Parameters.AddWithValue("@szamlacim", printing.ekezetconvert_vissza(szamlacim.Text));
                                    myCommand.ExecuteNonQuery();
                                }

                                // The address lookup and insert below use this new id as their
                                // customer key.
                                ugyfelid = maxid;
                            }
                            else
                            {
                                // Set to 1 when any of the three stored fields differs from the
                                // form, and then the update below runs.
                                int mranytottam = 0;

                                // IFNULL turns missing values into empty strings, so a NULL column
                                // compares equal to an empty text box and does not count as a
                                // change.
                                akarmi = "SELECT  IFNULL(szamlacim, '') as szamlacim   , IFNULL(megjegyzesszamla, '') as  megjegyzesszamla , IFNULL(megjegyzesblokk, '') as megjegyzesblokk FROM hazhoz_ugyfel WHERE ugyfelid = '" + ugyfelid + "'";
                                using (MySqlCommand reszgeosszeg = new MySqlCommand(akarmi, conn))
                                {
                                    using (MySqlDataReader reszgeosszegrd = reszgeosszeg.ExecuteReader())
                                    {
                                        if (reszgeosszegrd.HasRows)
                                        {
                                            reszgeosszegrd.Read();

                                            // Stored values go through printing.ekezetconvert
                                            // before the comparison, the reverse of the conversion
                                            // applied when saving, so the comparison uses the
                                            // form's text.
                                            if (printing.ekezetconvert(reszgeosszegrd["szamlacim"].ToString()) != szamlacim.Text
                                                || printing.ekezetconvert(reszgeosszegrd["megjegyzesszamla"].ToString()) != megjegy1.Text ||
                                                printing.ekezetconvert(reszgeosszegrd["megjegyzesblokk"].ToString()) != megjegy2.Text)
                                                mranytottam = 1;
                                        }
                                        reszgeosszegrd.Close();
                                    }
                                }

                                if (mranytottam == 1)
                                {
                                    // Only the billing address and the two remarks are rewritten;
                                    // the name and phones were the match keys and do not change.
                                    // The syncfel CASE turns 1 into 2 and keeps 2 or null as they
                                    // are.
                                    akarmi = "UPDATE hazhoz_ugyfel SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, megjegyzesszamla = @megjegyszam, megjegyzesblokk = @megjegyblokk, szamlacim=@szamlacim WHERE ugyfelid = '" + ugyfelid + "'";
                                    using (MySqlCommand myCommand = new MySqlCommand(akarmi, conn))
                                    {
                                        myCommand.Transaction = tran;
                                        myCommand.Parameters.AddWithValue("@megjegyszam", printing.ekezetconvert_vissza(megjegy1.Text));
                                        myCommand.Parameters.AddWithValue("@megjegyblokk", printing.ekezetconvert_vissza(megjegy2.Text));
                                        myCommand.Parameters.AddWithValue("@szamlacim", printing.ekezetconvert_vissza(szamlacim.Text));
                                        myCommand.ExecuteNonQuery();
                                    }
                                }
                            }

                            // Set to 1 when the matched address has a different floor, door or
                            // doorbell entry, and then the update below runs.
                            int iAddressChanged = 0;

                            // An address matches on the customer id, city, street and house
                            // number; the postcode takes no part. Floor, door and doorbell are
                            // read with IFNULL as empty strings so they can be compared with the
                            // text boxes.
                            akarmi = "SELECT cimekid, ifnull(kord1, 0) as kord1, ifnull(kord2, 0) as kord2, ifnull(emelet, '') as emelet, IFNULL(ajto, '') as ajto, ifnull(kapucsengo, '') as kapucsengo  FROM hazhoz_cimek WHERE ugyfel_id  = '" + ugyfelid + "' AND varos = @varos AND utca = @utca AND hazszam = @hazszam";
                            using (MySqlCommand reszgeosszeg = new MySqlCommand(akarmi, conn))
                            {
                                reszgeosszeg.Parameters.AddWithValue("@varos", printing.ekezetconvert_vissza(varos.Text));
                                reszgeosszeg.Parameters.AddWithValue("@utca", printing.ekezetconvert_vissza(utca.Text));
                                reszgeosszeg.Parameters.AddWithValue("@hazszam", printing.ekezetconvert_vissza(hazszam.Text));
                                using (MySqlDataReader reszgeosszegrd = reszgeosszeg.ExecuteReader())
                                {
                                    if (reszgeosszegrd.HasRows)
                                    {
                                        reszgeosszegrd.Read();
                                        iAddressID = Convert.ToInt64(reszgeosszegrd["cimekid"]);

                                        if (printing.ekezetconvert(reszgeosszegrd["emelet"].ToString()) != emelet.Text || printing.ekezetconvert(reszgeosszegrd["ajto"].ToString()) != ajto.Text 
                                            || printing.ekezetconvert(reszgeosszegrd["kapucsengo"].ToString()) != kapucsengo.Text)
                                            iAddressChanged = 1;

                                    }
                                    reszgeosszegrd.Close();
                                }
                            }

                            // A matched address that is unchanged needs no write. A missing
                            // address is handled by the insert that follows.
                            if (iAddressID != 0 && iAddressChanged == 1)
                            {
                                akarmi = "UPDATE hazhoz_cimek SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END , emelet = @emelet, ajto = @ajto, kapucsengo = @kapucsengo WHERE cimekid = '" + iAddressID + "'";
                                using (MySqlCommand myCommand = new MySqlCommand(akarmi, conn))
                                {
                                    myCommand.Transaction = tran;
                                    myCommand.Parameters.AddWithValue("@emelet", printing.ekezetconvert_vissza(emelet.Text));
                                    myCommand.Parameters.AddWithValue("@ajto", printing.ekezetconvert_vissza(ajto.Text));
                                    myCommand.Parameters.AddWithValue("@kapucsengo", printing.ekezetconvert_vissza(kapucsengo.Text));
                                    myCommand.ExecuteNonQuery();
                                }
                            }

                            // No address with this city, street and house number exists for the
                            // customer, so a new row is created.
                            if (iAddressID == 0)
                            {
                                iAddressModified = 1;

                                // Uses the same per-gepid id block as customers, but over cimekid.
                                // For gepid 3 the first address id is 200000001.
                                long maxid = (fm.gepid - 1) * 100000000;

                                akarmi = "SELECT IFNULL(max(cimekid) , " + ((fm.gepid - 1) * 100000000).ToString() + ") as maxid FROM hazhoz_cimek WHERE cimekid > " + ((fm.gepid - 1) * 100000000).ToString() + " AND cimekid < " + (fm.gepid * 100000000).ToString();
                                using (MySqlCommand reszgeosszeg = new MySqlCommand(akarmi, conn))
                                {
                                    using (MySqlDataReader reszgeosszegrd = reszgeosszeg.ExecuteReader())
                                    {
                                        if (reszgeosszegrd.HasRows)
                                        {
                                            reszgeosszegrd.Read();
                                            maxid = Convert.ToInt64(reszgeosszegrd["maxid"]);
                                        }
                                        reszgeosszegrd.Close();
                                    }
                                }

                                maxid++;
                                // City and street are stored twice: in the converted form used by
                                // the lookup above, and through printing.ekezetcsere in the
                                // varosleiras and utcaleiras columns.
                                akarmi = "INSERT INTO hazhoz_cimek (cimekid, ugyfel_id, iranyitoszam, varos, varosleiras, utca, utcaleiras, hazszam, emelet, ajto, kapucsengo) VALUES ('" + maxid + "', '" +
                                    ugyfelid + "', @iranyitoszam, @varos, @varosleiras, @utca, @utcaleiras, @hazszam, @emelet, @ajto, @kapucsengo)";

                                using (MySqlCommand myCommand = new MySqlCommand(akarmi, conn))
                                {
                                    myCommand.Transaction = tran;
                                    myCommand.Parameters.AddWithValue("@iranyitoszam", printing.ekezetconvert_vissza(iranyszam.Text));
                                    myCommand.Parameters.AddWithValue("@varos", printing.ekezetconvert_vissza(varos.Text));
                                    myCommand.Parameters.AddWithValue("@varosleiras", printing.ekezetcsere(varos.Text));
                                    myCommand.Parameters.AddWithValue("@utca", printing.ekezetconvert_vissza(utca.Text));
                                    myCommand.Parameters.AddWithValue("@utcaleiras", printing.ekezetcsere(utca.Text));
                                    myCommand.Parameters.AddWithValue("@hazszam", printing.ekezetconvert_vissza(hazszam.Text));
                                    myCommand.Parameters.AddWithValue("@emelet", printing.ekezetconvert_vissza(emelet.Text));
                                    myCommand.Parameters.AddWithValue("@ajto", printing.ekezetconvert_vissza(ajto.Text));
                                    myCommand.Parameters.AddWithValue("@kapucsengo", printing.ekezetconvert_vissza(kapucsengo.Text));
                                    myCommand.ExecuteNonQuery();
                                }

                                // The new id becomes the order header's hazhozcim_id and the id
                                // passed to fm.koordinataletolt.
                                iAddressID = maxid;
                            }

                            // Committing here fixes the customer and address before the order
                            // transaction starts.
                            tran.Commit();
                        }
                        catch (Exception ex)
                        {
                            // A failure rolls back both customer and address writes and is logged
                            // through fm.hiba. The return that follows leaves the form open with
                            // its inputs.
                            error1 = 1;
                            tran.Rollback();
                            fm.hiba("termek " + ex.Message + ex.StackTrace);
                        }
                    }

                    if (error1 == 1)
                        return;

                    // Stays an empty string when no courier is selected. The later Replace of ''
                    // turns it into a SQL NULL in hazhozfutar_id.
                    string deliveryguyid1 = "";

                    if (futar.SelectedIndex != -1)
                    {
                        deliveryguyid1 = ((futartipus)futar.SelectedItem).futarid.ToString();
                    }

                    // Covers the cancellations, item rows, order header and counter write-backs,
                    // so they are committed or rolled back together.
                    using (MySqlTransaction tran = conn.BeginTransaction())
                    {
                        // The item id counter is kept per restaurant under the key "rendeles" plus
                        // the restaurant id. Each new item row increments it before its insert: a
                        // stored 100 with two new rows gives 101 and 102, and 102 is written back
                        // at the end.
                        long bonid = Convert.ToInt64(fm.beallitas["rendeles" + ettermekid2.ToString()]);

                        // True when this call creates a new header. It also decides which counters
                        // are written back at the end.
                        bool asztal = false;
                        if (asztalrendelesid == -1)
                        {
                            asztal = true;
                            // A new header takes the stored per-restaurant counter plus one. The
                            // field is assigned before the try block so the catch can reset it to
                            // -1.
                            asztalrendelesid = Convert.ToInt64(fm.beallitas["asztal_rendeles" + ettermekid2.ToString()]);
                            asztalrendelesid++;
                        }
                        try
                        {
                            // toroltrendelesidek holds a comma-separated id list, or "-1" when
                            // there is nothing to cancel. The listed rows are not deleted: they
                            // get storno_id 1, this machine's gepid in modo, and an updated
                            // syncfel.
                            if (toroltrendelesidek != "-1")
                            {
                                akarmi = "UPDATE rendeles SET modo = '" + fm.gepid.ToString() + "',  storno_id = 1, syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END WHERE rendeles_etteremid = '" +
                                     ettermekid2.ToString() + "' AND  rendelesid IN (" + toroltrendelesidek + ") ";
                                using (MySqlCommand myCommand = new MySqlCommand(akarmi, conn))
                                {
                                    myCommand.Transaction = tran;
                                    myCommand.ExecuteNonQuery();
                                }
                            }

                            // papirosszeg collects paid price times quantity. osszeg collects list
                            // price plus modifier price minus paid price, times quantity. They are
                            // stored in zaras_osszeg and zaras_kedvezmeny.
                            double osszeg = 0;
                            double papirosszeg = 0;

                            for (int i = 0; i < rendeleslista.Rows.Count; i++)
                            {

                                // A "-1" in mrendelesid marks a grid row not yet saved, which is
                                // inserted with a new id. Any other value is the rendelesid of an
                                // existing row, which is updated in place.
                                if (rendeleslista.Rows[i].Cells["mrendelesid"].Value.ToString() == "-1")
                                {
                                    bonid++;
                                    // Restaurant, new item id, header id, machine, user and time
                                    // are concatenated into the text. Name, prices, quantity and
                                    // free-text modifiers are bound as parameters.
                                    akarmi = "INSERT INTO rendeles (rendeles_etteremid, rendelesid, asztal_rendeles_id, termek_nev, gep_id, user_id, rendelesido, termek_id, termek_ar, termek_db " +
                                        ", ter_ki_id, fizetett_ar, szek_id, fizetve, modositok, modosito_osszeg, extra_modos,  rpult_id, kds_kiadva, nyomt, rend_user_id,  syncfel, rafaertek) VALUES ('" + ettermekid2 + "', '" + bonid +
                                                   "', '" + asztalrendelesid + "', @termek_nev, '" + fm.gepid + "', '" + fm.userid + "', '" + fm.curtime() + "', '" + rendeleslista.Rows[i].Cells["termekid"].Value.ToString() +
                                                   "',@termekar,@darab, '" + rendeleslista.Rows[i].Cells["tkiszid"].Value.ToString() + "',@fizetettar,0, 1000, '" + rendeleslista.Rows[i].Cells["modositokm"].Value.ToString() +
                                                   "', @modosito_osszeg, @extramodos, 16, 1, 1, '" + fm.userid + "',  null, '" + rendeleslista.Rows[i].Cells["afa_ertek"].Value.ToString() + "')";

                                    NumberFormatInfo provider = new NumberFormatInfo();
                                    provider.NumberDecimalSeparator = ",";

                                    // The quantity text has dots replaced by commas and is parsed
                                    // with a comma decimal separator, so "1.5" and "1,5" both give
                                    // 1.5. The result is rounded to 4 places.
                                    double darab = Math.Round(Convert.ToDouble(rendeleslista.Rows[i].Cells["darab"].Value.ToString().Replace(".", ","), provider), 4);
                                    // With termekar 1000, teljesmodositoar 200, fizetarmodossal
                                    // 1100 and quantity 2, papirosszeg grows by 2200 and osszeg
                                    // grows by (1000 + 200 - 1100) * 2 = 200.
                                    papirosszeg += Convert.ToDouble(rendeleslista.Rows[i].Cells["fizetarmodossal"].Value) * darab;
                                    osszeg += (Convert.ToDouble(rendeleslista.Rows[i].Cells["termekar"].Value)
                                    + Convert.ToDouble(rendeleslista.Rows[i].Cells["teljesmodositoar"].Value) - Convert.ToDouble(rendeleslista.Rows[i].Cells["fizetarmodossal"].Value)) * darab;

                                    // Only inserted rows are added here, so the kitchen print at
                                    // the end receives new items only, not edited ones.
                                    sSavedOrderIDs = sSavedOrderIDs + "," + bonid.ToString();

                                    // Every empty quoted value in the text, such as an empty
                                    // tkiszid, modositokm or afa_ertek cell, becomes SQL NULL.
                                    // Bound parameters are not affected.
                                    akarmi = akarmi.Replace("''", "null");
                                    using (MySqlCommand myCommand = new MySqlCommand(akarmi, conn))
                                    {
                                        myCommand.Transaction = tran;
                                        myCommand.Parameters.AddWithValue("@termek_nev", rendeleslista.Rows[i].Cells["termeknev_eredeti"].Value.ToString());
                                        // Prices are rounded to fm.alappenzkerek decimal places
                                        // before binding. The quantity keeps its 4-place rounding.
                                        myCommand.Parameters.AddWithValue("@termekar", Math.Round(Convert.ToDouble(rendeleslista.Rows[i].Cells["termekar"].Value), fm.alappenzkerek));
                                        myCommand.Parameters.AddWithValue("@darab", darab);
                                        myCommand.Parameters.AddWithValue("@fizetettar", Math.Round(Convert.ToDouble(rendeleslista.Rows[i].Cells["fizetarmodossal"].Value), fm.alappenzkerek));
                                        myCommand.Parameters.AddWithValue("@modosito_osszeg", Math.Round(Convert.ToDouble(rendeleslista.Rows[i].Cells["teljesmodositoar"].Value), fm.alappenzkerek));
                                        myCommand.Parameters.AddWithValue("@extramodos", printing.ekezetconvert_vissza(rendeleslista.Rows[i].Cells["extramodos"].Value.ToString()));
                                        myCommand.ExecuteNonQuery();
                                    }
                                }
                                else
                                {
                                    // Rewrites the product, prices, quantity, modifiers, user and
                                    // order time of the existing row, and stamps modo with this
                                    // machine's gepid.
                                    akarmi = "UPDATE rendeles set modo = '" + fm.gepid.ToString() + "',  termek_nev = @termek_nev, gep_id = '" + fm.gepid + "', user_id = '" + fm.userid + "', rendelesido  = '" + fm.curtime() + "',   termek_id = '" +
                          rendeleslista.Rows[i].Cells["termekid"].Value.ToString() + "',  termek_ar = @termekar, termek_db = @darab, ter_ki_id = '" + rendeleslista.Rows[i].Cells["tkiszid"].Value.ToString() + "',  fizetett_ar = @fizetettar, " +
                          "modositok = '" + rendeleslista.Rows[i].Cells["modositokm"].Value.ToString() + "',  modosito_osszeg = @modosito_osszeg, extra_modos = @extramodos, rend_user_id = '" + fm.userid + "', syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END WHERE rendeles_etteremid = '" +
                          ettermekid2.ToString() + "' AND rendelesid = '" + rendeleslista.Rows[i].Cells["mrendelesid"].Value.ToString() + "'";

                                    NumberFormatInfo provider = new NumberFormatInfo();
                                    provider.NumberDecimalSeparator = ",";

                                    // Parsed and added to both totals the same way as for new
                                    // rows, so the header totals cover every row in the grid.
                                    double darab = Math.Round(Convert.ToDouble(rendeleslista.Rows[i].Cells["darab"].Value.ToString().Replace(".", ","), provider), 4);
                                    papirosszeg += Convert.ToDouble(rendeleslista.Rows[i].Cells["fizetarmodossal"].Value) * darab;
                                    osszeg += (Convert.ToDouble(rendeleslista.Rows[i].Cells["termekar"].Value)
                                    + Convert.ToDouble(rendeleslista.Rows[i].Cells["teljesmodositoar"].Value) - Convert.ToDouble(rendeleslista.Rows[i].Cells["fizetarmodossal"].Value)) * darab;

                                    // Turns empty quoted values into SQL NULL here as well, the
                                    // same as for inserted rows.
                                    akarmi = akarmi.Replace("''", "null");  
                                    using (MySqlCommand myCommand = new MySqlCommand(akarmi, conn))
                                    {
                                        myCommand.Transaction = tran;
                                        myCommand.Parameters.AddWithValue("@termek_nev", rendeleslista.Rows[i].Cells["termeknev_eredeti"].Value.ToString());
                                        myCommand.Parameters.AddWithValue("@termekar", Math.Round(Convert.ToDouble(rendeleslista.Rows[i].Cells["termekar"].Value), fm.alappenzkerek));
                                        myCommand.Parameters.AddWithValue("@darab", darab);
                                        myCommand.Parameters.AddWithValue("@fizetettar", Math.Round(Convert.ToDouble(rendeleslista.Rows[i].Cells["fizetarmodossal"].Value), fm.alappenzkerek));
                                        myCommand.Parameters.AddWithValue("@modosito_osszeg", Math.Round(Convert.ToDouble(rendeleslista.Rows[i].Cells["teljesmodositoar"].Value), fm.alappenzkerek));
                                        myCommand.Parameters.AddWithValue("@extramodos", printing.ekezetconvert_vissza(rendeleslista.Rows[i].Cells["extramodos"].Value.ToString()));
                                        myCommand.ExecuteNonQuery();
                                    }
                                }
                            }

                            double futardij = 0;
                            try
                            {
                                futardij = Convert.ToDouble(this.futardij.Text);
                            }
                            catch { }

                            // A scheduled order gets status 5, or 3 when the restaurant id equals
                            // fm.beallitas["alapetteremvalodi"]. An unscheduled order gets 4 for
                            // other restaurants.
                            if (numericUpDown1.Value > 0)
                            {
                                if (ettermekid2.ToString() != fm.beallitas["alapetteremvalodi"])
                                    sOrderStatus = "5";
                                else
                                    sOrderStatus = "3";
                            }
                            else
                            {
                                // An unscheduled order of the alapetteremvalodi restaurant keeps
                                // the text null, so the INSERT writes a NULL status.
                                if (ettermekid2.ToString() != fm.beallitas["alapetteremvalodi"])
                                    sOrderStatus = "4";
                                
                            }

                            // A new header gets a full insert. An existing header is updated by
                            // one of the three statements in the else branch.
                            if (asztal) 
                            {
                            // asztal_id is the negated gepid and szekszam is 0. kezdoido is the
                            // computed start and vegeido is fm.curtime(). A kedvezmenyid of 0 is
                            // written as NULL. The payment type comes from penznemlista at
                            // penznem's selected index, or stays empty when nothing is selected.
                            akarmi = "INSERT INTO asztal_rendeles (asztal_rendeles_etteremid ,mennyiido, hazhoz_szamlacim, hazhoz_futardij, hazhoz_futardijlead, elonyugta_penznem, " +
                                         "hazhozcim_id, asztalrendelesid, munkanap_id, gep_id, szekszam, asztal_id, rendeles_user_id, kezdoido, vegeido, status , zaras_osszeg, zaras_borravalo, " +
                                         "zaras_kedvezmeny, zaras_szervizdij, helyszin_id, szervizdij, hazhozfutar_id, kedvezmeny_id, asztal_rendeles_megjegyzes, syncfel) VALUES ('" +
                                         ettermekid2 + "', @mennyiido,  @hazszcim,  @hazhoz_futardij, '" + fm.beallitas["futardij"] + "',  '" + (penznem.SelectedIndex > -1 ? penznemlista[penznem.SelectedIndex].fizetoeszkozid.ToString() : "") + "', '" + iAddressID + "', '" + asztalrendelesid + "', '" +
                                         fm.aktmunkanap(ettermekid2) + "', '" + fm.gepid + "', '0', '" + (-1 * fm.gepid).ToString() + "',  '" + fm.userid + "', @kezdoido,'" + fm.curtime() + "', " + sOrderStatus + ", @zarosszeg, 0, @zarkedv, 0, 16, 0, '" + deliveryguyid1 + "', " +
                                         (kedvezmenyid == 0 ? "null" : "'" + kedvezmenyid + "'") + ", @asztal_rendeles_megjegyzes, null)";

                            // Turns the empty courier id or payment type into SQL NULL before the
                            // command is built.
                            akarmi = akarmi.Replace("''", "null");

                            using (MySqlCommand myCommand = new MySqlCommand(akarmi, conn))
                            {
                                myCommand.Transaction = tran;
                                myCommand.Parameters.AddWithValue("@asztal_rendeles_megjegyzes", printing.ekezetconvert_vissza(this.extra.Text));

                                // Without kerszamla checked, the billing address column gets an
                                // empty string. Because it is a bound parameter, the Replace above
                                // does not turn it into NULL.
                                if (kerszamla.Checked)
                                    myCommand.Parameters.AddWithValue("@hazszcim", printing.ekezetconvert_vissza(szamlacim.Text));
                                else
                                    myCommand.Parameters.AddWithValue("@hazszcim", "");

                                // mennyiido stores the numericUpDown1 value for scheduled orders
                                // and 0 otherwise.
                                if (numericUpDown1.Value > 0)
                                    myCommand.Parameters.AddWithValue("@mennyiido", numericUpDown1.Value);
                                else
                                    myCommand.Parameters.AddWithValue("@mennyiido", 0);

                                myCommand.Parameters.AddWithValue("@hazhoz_futardij", Math.Round(futardij, fm.alappenzkerek));
                                // papirosszeg goes to zaras_osszeg and osszeg goes to
                                // zaras_kedvezmeny, both rounded to fm.alappenzkerek places.
                                myCommand.Parameters.AddWithValue("@zarosszeg", Math.Round(papirosszeg, fm.alappenzkerek));
                                myCommand.Parameters.AddWithValue("@kezdoido", takeawaystart);
                                myCommand.Parameters.AddWithValue("@zarkedv", Math.Round(osszeg, fm.alappenzkerek));

                                myCommand.ExecuteNonQuery();
                            }
                            }
                            else
                            {
                                // For status 5 or 4 the stored status decides whether it may be
                                // overwritten and whether the kitchen print runs.
                                if (sOrderStatus == "5" || sOrderStatus == "4")
                                {
                                    int status1 = 0;

                                    // A NULL stored status is read as 0.
                                    akarmi = "SELECT IFNULL(status, 0) as status FROM asztal_rendeles WHERE asztalrendelesid = '" + asztalrendelesid.ToString() + "' AND asztal_rendeles_etteremid = '" + ettermekid2.ToString() + "'";
                                    using (MySqlCommand myCommand = new MySqlCommand(akarmi, conn))
                                    {
                                        status1 = Convert.ToInt32(myCommand.ExecuteScalar());
                                    }

                                    // Stored 0, 1 or any other status outside 3, 4 and 5 sets
                                    // bConsignment. For example, stored 0 gives true and stored 3
                                    // gives false.
                                    switch (status1)
                                    {
                                        case 4:
                                        case 5:
                                        case 3:
                                            bConsignment = false;
                                            break;
                                        default:
                                            bConsignment = true;
                                            break;
                                    }

                                    // If the stored status is neither 4 nor 5, the update leaves
                                    // the status column unchanged. If it is 4 or 5, the status is
                                    // set to the new value.
                                    if (status1 != 4 && status1 != 5)
                                    {
                                        akarmi = "UPDATE asztal_rendeles SET  asztal_rendeles_megjegyzes = @asztal_rendeles_megjegyzes, mennyiido  = @mennyiido,  hazhoz_szamlacim = @hazszcim, modo = '" + fm.gepid.ToString() + "',  hazhoz_futardij  = @hazhoz_futardij, hazhoz_futardijlead = '" + fm.beallitas["futardij"] +
                              "', elonyugta_penznem = '" + (penznem.SelectedIndex > -1 ? penznemlista[penznem.SelectedIndex].fizetoeszkozid.ToString() : "") + "',  hazhozcim_id = '" + iAddressID + "', munkanap_id = '" + fm.aktmunkanap(ettermekid2) +
                              "', vegeido = '" + fm.curtime() + "', zaras_osszeg = @zarosszeg,   zaras_kedvezmeny = @zarkedv , hazhozfutar_id = '" + deliveryguyid1 + "', kedvezmeny_id = " + (kedvezmenyid == 0 ? "null" : "'" + kedvezmenyid + "'") +
                              " , syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END  WHERE asztal_rendeles_etteremid = '" +
                                  ettermekid2.ToString() + "' AND  asztalrendelesid = '" + asztalrendelesid + "'";
                                    }
                                    else
                                    {
                                        akarmi = "UPDATE asztal_rendeles SET  asztal_rendeles_megjegyzes = @asztal_rendeles_megjegyzes, status = " + sOrderStatus + " ,  mennyiido  = @mennyiido,  hazhoz_szamlacim = @hazszcim, modo = '" + fm.gepid.ToString() + "',  hazhoz_futardij  = @hazhoz_futardij, hazhoz_futardijlead = '" + fm.beallitas["futardij"] +
                              "', elonyugta_penznem = '" + (penznem.SelectedIndex > -1 ? penznemlista[penznem.SelectedIndex].fizetoeszkozid.ToString() : "") + "',  hazhozcim_id = '" + iAddressID + "', munkanap_id = '" + fm.aktmunkanap(ettermekid2) +
                              "', vegeido = '" + fm.curtime() + "', zaras_osszeg = @zarosszeg,   zaras_kedvezmeny = @zarkedv , hazhozfutar_id = '" + deliveryguyid1 + "', kedvezmeny_id = " + (kedvezmenyid == 0 ? "null" : "'" + kedvezmenyid + "'") +
                              " , syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END  WHERE asztal_rendeles_etteremid = '" +
                                  ettermekid2.ToString() + "' AND  asztalrendelesid = '" + asztalrendelesid + "'";
                                    }

                                }
                                else
                                {
                                    // For status 3 or null, a stored status of 1 is kept and any
                                    // other status is replaced by the new value.
                                    akarmi = "UPDATE asztal_rendeles SET  asztal_rendeles_megjegyzes = @asztal_rendeles_megjegyzes, status = CASE WHEN status = 1 THEN 1 ELSE " + sOrderStatus + " END,  mennyiido  = @mennyiido,  hazhoz_szamlacim = @hazszcim, modo = '" + fm.gepid.ToString() + "',  hazhoz_futardij  = @hazhoz_futardij, hazhoz_futardijlead = '" + fm.beallitas["futardij"] +
                              "', elonyugta_penznem = '" + (penznem.SelectedIndex > -1 ? penznemlista[penznem.SelectedIndex].fizetoeszkozid.ToString() : "") + "',  hazhozcim_id = '" + iAddressID + "', munkanap_id = '" + fm.aktmunkanap(ettermekid2) +
                              "', vegeido = '" + fm.curtime() + "', zaras_osszeg = @zarosszeg,   zaras_kedvezmeny = @zarkedv , hazhozfutar_id = '" + deliveryguyid1 + "', kedvezmeny_id = " + (kedvezmenyid == 0 ? "null" : "'" + kedvezmenyid + "'") +
                              " , syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END  WHERE asztal_rendeles_etteremid = '" +
                                  ettermekid2.ToString() + "' AND  asztalrendelesid = '" + asztalrendelesid + "'";
                                }

                                akarmi = akarmi.Replace("''", "null");
                                using (MySqlCommand myCommand = new MySqlCommand(akarmi, conn))
                                {
                                    myCommand.Transaction = tran;

                                    // Binds the same values as the insert, except kezdoido, which
                                    // is handled separately below.
                                    if (numericUpDown1.Value > 0)
                                        myCommand.Parameters.AddWithValue("@mennyiido", numericUpDown1.Value);
                                    else
                                    myCommand.Parameters.AddWithValue("@mennyiido", 0);

                                    if (kerszamla.Checked)
                                        myCommand.Parameters.AddWithValue("@hazszcim", printing.ekezetconvert_vissza(szamlacim.Text));
                                    else
                                        myCommand.Parameters.AddWithValue("@hazszcim", "");

                                    myCommand.Parameters.AddWithValue("@hazhoz_futardij", Math.Round(futardij, fm.alappenzkerek));
                                    myCommand.Parameters.AddWithValue("@zarosszeg", Math.Round(papirosszeg, fm.alappenzkerek));
                                    myCommand.Parameters.AddWithValue("@zarkedv", Math.Round(osszeg, fm.alappenzkerek));
                                    myCommand.Parameters.AddWithValue("@asztal_rendeles_megjegyzes", printing.ekezetconvert_vissza(this.extra.Text));

                                    myCommand.ExecuteNonQuery();
                                }

                                // Only a scheduled order moves kezdoido, to the chosen start. An
                                // unscheduled existing order keeps the start time it already has.
                                if(numericUpDown1.Value > 0)
                                {
                                    akarmi = "UPDATE asztal_rendeles SET kezdoido = @kezdoido, syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END  WHERE asztal_rendeles_etteremid = '" +
                                            ettermekid2.ToString() + "' AND  asztalrendelesid = '" + asztalrendelesid + "'";

                                    using (MySqlCommand myCommand = new MySqlCommand(akarmi, conn))
                                    {
                                        myCommand.Transaction = tran;
                                        myCommand.Parameters.AddWithValue("@kezdoido", takeawaystart);
                                        myCommand.ExecuteNonQuery();
                                    }
                                }
                            }

                            // A new header consumed both counters, so both are written to
                            // fm.beallitas and to raktar_ettermek inside this transaction.
                            if (asztal) //kettő ellenörző állandó létrehozása
                            {

                                // The in-memory counters are updated along with the table, so the
                                // next save on this machine continues from these values.
                                fm.beallitas["rendeles" + ettermekid2.ToString()] = bonid.ToString();
                                fm.beallitas["asztal_rendeles" + ettermekid2.ToString()] = asztalrendelesid.ToString();

                                string atmeneti1 = "UPDATE raktar_ettermek SET rendeles = '" + bonid.ToString() + "' WHERE ettermekid = '" + ettermekid2.ToString() + "'";
                                using (MySqlCommand myCommand = new MySqlCommand(atmeneti1, conn))
                                {
                                    myCommand.Transaction = tran;
                                    myCommand.ExecuteNonQuery();
                                }

                                atmeneti1 = "UPDATE raktar_ettermek SET asztal_rendeles = '" + asztalrendelesid.ToString() + "' WHERE ettermekid = '" + ettermekid2.ToString() + "'";
                                using (MySqlCommand myCommand = new MySqlCommand(atmeneti1, conn))
                                {
                                    myCommand.Transaction = tran;
                                    myCommand.ExecuteNonQuery();
                                }
                            }
                            else //csak ellenörző állandó létrehozása
                            {
                                // An existing header used only the item counter. It is written
                                // back even when no row was inserted, which rewrites the same
                                // value.
                                fm.beallitas["rendeles" + ettermekid2.ToString()] = bonid.ToString();
                                string atmeneti1 = "UPDATE raktar_ettermek SET rendeles = '" + bonid.ToString() + "' WHERE ettermekid = '" + ettermekid2.ToString() + "'";
                                using (MySqlCommand myCommand = new MySqlCommand(atmeneti1, conn))
                                {
                                    myCommand.Transaction = tran;
                                    myCommand.ExecuteNonQuery();
                                }
                            }

                            // Cancellations, items, header and counters become visible together.
                            tran.Commit();
                        }
                        catch (Exception ex)
                        {
                            // On failure a newly allocated header id is reset to -1, so the next
                            // save allocates a header id again. The error is logged and everything
                            // in this transaction is rolled back.
                            error1 = 1;
                            if (asztal)
                                asztalrendelesid = -1;
                            fm.hiba(ex.Message + " " + ex.StackTrace);
                            tran.Rollback();
                        }
                    }
                }

                // Sends postcode, city, street and house number joined by spaces, together with
                // iAddressID, to fm.koordinataletolt. It sits before the error1 check, so it also
                // runs when the order transaction rolled back.
                if (!(iAddressModified != 1 && fPackingFee != 0) || fPackingFeePlusMod == 0)
                    fm.koordinataletolt(iranyszam.Text + " " + varos.Text + " " + utca.Text + " " + hazszam.Text, iAddressID);


                // Printing, the refresh and closing the form happen only when the order
                // transaction committed. After a failure the form stays open for another attempt.
                if(error1 == 0)
                {
                    // New items are printed with flag 0 and cancelled ones with flag 1. Status
                    // null always prints. Statuses 3, 4 and 5 print only when bConsignment is
                    // true, so a newly inserted scheduled order with status 5 prints nothing here.
                    if (sOrderStatus == "null" || sOrderStatus =="1")
                    {
                        if (sSavedOrderIDs != "-1")
                            printing.konyhanyomtato(asztalrendelesid, sSavedOrderIDs, 0, ettermekid2, fm);

                        if (toroltrendelesidek != "-1")
                            printing.konyhanyomtato(asztalrendelesid, toroltrendelesidek, 1, ettermekid2, fm);
                    }
                    else
                    {
                        if (bConsignment)
                        {
                            if (sSavedOrderIDs != "-1")
                                printing.konyhanyomtato(asztalrendelesid, sSavedOrderIDs, 0, ettermekid2, fm);

                            if (toroltrendelesidek != "-1")
                                printing.konyhanyomtato(asztalrendelesid, toroltrendelesidek, 1, ettermekid2, fm);
                        }
                    }

                    // Refreshes the order list through fm.frendelesfrissit before closing this
                    // form.
                    fm.frendelesfrissit();
                    Close();
                }

            }
            catch (Exception ex)
            {
                // Logs any error not caught by the inner handlers, including cast or conversion
                // failures outside the transaction try blocks.
                fm.hiba(ex.Message + " " + ex.StackTrace);
            }
        }
    }
}
