/*
 * Loads a saved delivery order into the order form, lays out the product button grid and the
 * right-hand order panel, and keeps grid and quantity selection consistent. asztalfeltoltes reads
 * the order header, customer and address from MySQL, then the non-voided order lines, then each
 * line's modifiers, and builds display names and prices in rendeleslista. meretvaltas rebuilds
 * termektabla as a row-major grid of product buttons whose Tag holds the product id; empty padding
 * cells have a null Tag. aktivcell is a 1-based linear index into that grid shared by
 * cellakijeloles and termektabla_SelectionChanged, which together keep selection off empty cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Net.NetworkInformation;
using System.Net.Mail;
using System.Windows.Forms;

using MySql.Data.MySqlClient;
using System.Web;



namespace RalnoBex
{
    public partial class termek : Form
    {

        /// <summary>
        /// Fills the form from the order asztalrendelesid in restaurant etteremid: header fields
        /// first, then one rendeleslista row per order line, then modifier names and surcharges per
        /// row, and finally a price recalculation through arkiszamol. Any exception stops the load
        /// where it happened and is reported through fm.hiba, so the form can be left partly
        /// filled.
        /// </summary>
        public void asztalfeltoltes()
        {
            try
            {
                // An id of -1 means a new order, so nothing is read and only the grid repaint
                // below runs.
                if (asztalrendelesid != -1)
                {
                    // The header query, the line query and every modifier query share this one
                    // connection, which the using block disposes.
                    using (MySqlConnection connection = new MySqlConnection(fm.DBdstring))
                    {
                        // SQL parancs előkészítése és végrehajtása C#-ban
                        connection.Open();

                        // IFNULL turns missing values into empty strings or zero so the
                        // conversions below never meet DBNull; kezdoido is not wrapped and goes
                        // straight to DateTime.Parse.
                        String select = "SELECT IFNULL(asztal_rendeles.status, 0) as status ";
                        select += " , IFNULL(asztal_rendeles_megjegyzes, '') as asztal_rendeles_megjegyzes  ";
                        select += " , IFNULL(mennyiido, 0) as mennyiido,  kezdoido, IFNULL(hazhoz_szamlacim, '') as hazhoz_szamlacim ";
                        select += " ,  IFNULL(megjegyzesszamla, '') as megjegyzesszamla ";
                        select += " ,  IFNULL(megjegyzesblokk, '') as megjegyzesblokk ";
                        select += " ,  IFNULL(szamlacim, '') as szamlacim ";
                        select += " ,  IFNULL(elonyugta_penznem, 0) as elonyugta_penznem ";
                        select += " , IFNULL(hazhozfutar_id, 0) as hazhozfutar_id ";
                        select += " , IFNULL(hazhoz_futardij, 0) as hazhoz_futardij ";
                        select += " , IFNULL(kedvezmeny_id, 0) as kedvezmeny_id";
                        select += " , IFNULL(varos, '') as varos ";
                        select += " , IFNULL(utca, '') as utca ";
                        select += " , IFNULL(hazszam, '') as hazszam";
                        select += " , IFNULL(emelet, '') as emelet ";
                        select += " , IFNULL(ajto, '') as ajto";
                        select += " , IFNULL(kapucsengo, '') as kapucsengo ";
                        select += " , IFNULL(telefonszam, '') as telefonszam";
                        select += " , IFNULL(telefonszam2, '') as telefonszam2";
                        select += " , IFNULL(nev, '') as nev";
                        select += " , IFNULL(iranyitoszam, '') as iranyitoszam";
                        // Inner joins to the address and customer tables mean the header row is
                        // only found when the order has both an address and a customer.
                        select += " FROM asztal_rendeles JOIN hazhoz_cimek ON " +
                                        " hazhozcim_id   = cimekid JOIN hazhoz_ugyfel ON ugyfelid = ugyfel_id " +
                                        " WHERE asztal_rendeles_etteremid = @etteremid AND " +
                                        " asztalrendelesid = @asztalrendelesid";

                        using (MySqlCommand cmd = new MySqlCommand(select, connection))
                        {
                            cmd.Parameters.AddWithValue("@etteremid", etteremid);
                            cmd.Parameters.AddWithValue("@asztalrendelesid", asztalrendelesid);
                            using (var rdr = cmd.ExecuteReader())
                            {
                                // Execute the reader and obtain the data, istaszan detabazisboi
                                rdr.Read();

                                // The discount id is stored before the discount data is loaded
                                // with kedvezmenybetolt after this reader closes.
                                kedvezmenyid = Convert.ToInt64(rdr["kedvezmeny_id"]);


                                // The address and contact handlers are detached so filling the
                                // boxes below does not run them once per field; they are attached
                                // again after every field is set.
                                utca.TextChanged -= utca_TextChanged;
                                varos.TextChanged -= varos_TextChanged;
                                telefonszam.TextChanged -= telefonszam_TextChanged;
                                telefonszam2.TextChanged -= telefonszam2_TextChanged;
                                ugyfelnev.TextChanged -= ugyfelnev_TextChanged;
                                iranyszam.TextChanged -= iranyszam_TextChanged;

                                // Selects the currency whose fizetoeszkozid matches the stored
                                // payment method. With no match the current selection stays; with
                                // several matches the last one wins because the loop does not
                                // stop.
                                long fizetoeszkzidd = Convert.ToInt64(rdr["elonyugta_penznem"]);
                                for (int joo = 0; joo < penznemlista.Length; joo++)
                                {
                                    if (penznemlista[joo].fizetoeszkozid == fizetoeszkzidd) penznem.SelectedIndex = joo;
                                }
                                // The calendar selection is set from the order start time, parsed
                                // from its string form with the current culture.
                                monthCalendar1.SelectionStart = DateTime.Parse(rdr["kezdoido"].ToString());
                                monthCalendar1.SelectionEnd = DateTime.Parse(rdr["kezdoido"].ToString());
                                monthCalendar1.SelectionRange.Start = DateTime.Parse(rdr["kezdoido"].ToString());
                                monthCalendar1.Refresh();


                                // The time picker gets the same start moment and numericUpDown1
                                // the stored duration; a duration outside the control's Minimum
                                // and Maximum throws and ends the load.
                                dateTimePicker2.Value = DateTime.Parse(rdr["kezdoido"].ToString());
                                numericUpDown1.Value = Convert.ToInt32(rdr["mennyiido"]);

                                // Every shown text goes through printing.ekezetconvert before it
                                // reaches its box.
                                varos.Text = printing.ekezetconvert(rdr["varos"].ToString());
                                utca.Text = printing.ekezetconvert(rdr["utca"].ToString());
                                megjegy1.Text = printing.ekezetconvert(rdr["megjegyzesszamla"].ToString());
                                megjegy2.Text = printing.ekezetconvert(rdr["megjegyzesblokk"].ToString());
                                this.extra.Text = printing.ekezetconvert(rdr["asztal_rendeles_megjegyzes"].ToString());
                                szamlacim.Text = printing.ekezetconvert(rdr["szamlacim"].ToString());

                                // The invoice checkbox is only ever switched on here when a
                                // billing address exists; it is never cleared by this code.
                                if (rdr["hazhoz_szamlacim"].ToString() != "") kerszamla.Checked = true;
                                iranyszam.Text = printing.ekezetconvert(rdr["iranyitoszam"].ToString());
                                ugyfelnev.Text = printing.ekezetconvert(rdr["nev"].ToString());
                                telefonszam.Text = printing.ekezetconvert(rdr["telefonszam"].ToString());
                                telefonszam2.Text = printing.ekezetconvert(rdr["telefonszam2"].ToString());
                                emelet.Text = printing.ekezetconvert(rdr["emelet"].ToString());
                                hazszam.Text = printing.ekezetconvert(rdr["hazszam"].ToString());
                                ajto.Text = printing.ekezetconvert(rdr["ajto"].ToString());
                                kapucsengo.Text = printing.ekezetconvert(rdr["kapucsengo"].ToString());
                                aktfutarid = Convert.ToInt64(rdr["hazhozfutar_id"]);

                                varos.TextChanged += varos_TextChanged;
                                utca.TextChanged += utca_TextChanged;
                                telefonszam.TextChanged += telefonszam_TextChanged;
                                telefonszam2.TextChanged += telefonszam2_TextChanged;
                                ugyfelnev.TextChanged += ugyfelnev_TextChanged;
                                iranyszam.TextChanged += iranyszam_TextChanged;

                                // The courier fee is rounded to fm.alappenzkerek decimals; for
                                // example 350.456 with 0 decimals shows as 350.
                                this.futardij.Text = Math.Round(Convert.ToDouble(rdr["hazhoz_futardij"]), fm.alappenzkerek)+"";

                                // Any status other than 0 locks the courier fee and the courier
                                // choice so they cannot be changed on a processed order.
                                if (rdr["status"].ToString() != "0")
                                {
                                    this.futardij.Enabled = false;
                                    futar.Enabled = false;

                                }

                                // Passing 1 sets the full re-filter flag and restarts the address
                                // refresh timer; nezett(2) is then called with view 2.
                                cimekfrissit(1);
                                nezett(2);

                                rdr.Close();

                            }
                        }

                        kedvezmenybetolt();

                        // Loads the order lines that have no storno_id. Product, VAT, packaging
                        // and unit rows match either the order's restaurant or the shared id -100;
                        // a per-line rafaertek is preferred over the product's VAT rate.
                        select = "SELECT IFNULL(termek_ar, 0) as termek_ar, IFNULL(modosito_osszeg, 0) as modosito_osszeg, ifnull(extra_modos, '') as extra_modos, rendeles.termek_id, ter_ki_id, IFNULL(modositok, '') as modositok, nev, IFNULL(termek_db, 0) as termek_db, " +
                        " IFNULL(fizetett_ar, 0) as fizetett_ar, rendelesid, IFNULL(kiszerelesnev, '') as kiszerelesnev, IFNULL(rendeles.rafaertek, afa.afa_ertek) as afa_ertek " +
                        " FROM rendeles " +
                        " JOIN termek on (termek_etteremid = -100 OR termek_etteremid = rendeles_etteremid) AND rendeles.termek_id = termekid " +
                        " JOIN afa ON (afa_etteremid = -100 OR rendeles_etteremid = afa_etteremid) AND termek.afa_id = afaid " +
                        " JOIN termek_kiszereles on (termek_kiszereles_etteremid = -100 OR termek_kiszereles_etteremid = rendeles_etteremid) AND ter_ki_id = termekkiszerelesid " +
                        " JOIN kiszereles on (kiszereles_etteremid= -100 OR kiszereles_etteremid = rendeles_etteremid) AND kiszereles_id = kiszerelesid " +
                        " WHERE rendeles_etteremid = @etteremid AND asztal_rendeles_id = @asztalrendelesid AND storno_id is null";

                        using (MySqlCommand termcmd = new MySqlCommand(select, connection))
                        {
                            termcmd.Parameters.AddWithValue("@etteremid", etteremid);
                            termcmd.Parameters.AddWithValue("@asztalrendelesid", asztalrendelesid);
                            using (var rdr = termcmd.ExecuteReader())
                            {
                                // Execute the reader and obtain the data, istaszan detabazisboi

                                while (rdr.Read())
                                {

                                    // The new row gets the product id and packaging id as its
                                    // first two cells; all further cells are written by column
                                    // name on the row just added, the last one in the grid.
                                    rendeleslista.Rows.Add(Convert.ToInt64(rdr["termek_id"]), Convert.ToInt64(rdr["ter_ki_id"]));
                                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["termeknev"].Value = printing.ekezetconvert(rdr["nev"].ToString());
                                    // termeknev_eredeti keeps the name without ekezetconvert, next
                                    // to the converted display name.
                                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["termeknev_eredeti"].Value = rdr["nev"].ToString();
                                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["darab"].Value = Convert.ToDouble(rdr["termek_db"]);
                                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["kiszerelesnev"].Value = rdr["kiszerelesnev"].ToString();
                                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["termekar"].Value = Convert.ToDouble(rdr["termek_ar"]);
                                    // The stored paid price already includes the modifier total,
                                    // so that total is subtracted to get the base item price. The
                                    // modifier total is added back in fizetarmodossal further
                                    // down. For example, 1500 paid with 300 of modifiers gives 1200.
                                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["fizetar"].Value = Convert.ToDouble(rdr["fizetett_ar"]) - Convert.ToDouble(rdr["modosito_osszeg"]);
                                    // mis, modositoar and teljesmodositoar start at zero; the
                                    // modifier pass below fills the two price cells for rows that
                                    // have modifiers.
                                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["mis"].Value = 0;
                                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["modositokm"].Value = rdr["modositok"].ToString();
                                    // extramodos is blanked and then overwritten from the database
                                    // a few cells later.
                                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["extramodos"].Value = "";
                                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["modositoar"].Value = 0;
                                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["extramodos"].Value = rdr["extra_modos"].ToString();
                                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["teljesmodositoar"].Value = 0;
                                    // The VAT rate is kept as an integer.
                                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["afa_ertek"].Value = Convert.ToInt32(rdr["afa_ertek"]);
                                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["mrendelesid"].Value = Convert.ToInt64(rdr["rendelesid"]);

                                }
                                rdr.Close();

                            }
                        }

                        // Second pass over every grid row, run after the reader is closed because
                        // the modifier queries reuse the same connection.
                        for (int ii = 0; ii < rendeleslista.Rows.Count; ii++)
                        {
                            // A row without listed or free-text modifiers shows its plain name and
                            // base price unchanged.
                            if (rendeleslista.Rows[ii].Cells["modositokm"].Value.ToString() == "" && rendeleslista.Rows[ii].Cells["extramodos"].Value.ToString() == "")
                            {
                                rendeleslista.Rows[ii].Cells["termeknevmodossal"].Value = rendeleslista.Rows[ii].Cells["termeknev"].Value;
                                rendeleslista.Rows[ii].Cells["fizetarmodossal"].Value = rendeleslista.Rows[ii].Cells["fizetar"].Value;
                            }
                            else
                            {
                                string jj = rendeleslista.Rows[ii].Cells["modositokm"].Value.ToString();
                                string modositonevek = "";
                                double termekmodarr = 0;
                                double termekmodarr2 = 0;
                                if (jj != "")
                                {

                                    //1 opcionalis modositok
                                    string[] kk = jj.Split(new char[] { '\n' })[0].Split(new char[] { ',' });
                                    List<string> listmodositok = new List<string>();

                                    for (int ll = 0; ll < kk.Length; ll++)
                                    {
                                        if (kk[ll].Trim() != "")
                                        {
                                            listmodositok.Add(kk[ll].Trim());
                                        }
                                    }
                                    if (listmodositok.Count > 0)
                                    {
                                        List<string> modparameterek = new List<string>();
                                        // One parameter is made per listed id, duplicates
                                        // included; the IN clause still returns each distinct
                                        // modifier only once.
                                        for (int pp = 0; pp < listmodositok.Count; pp++) modparameterek.Add("@mod" + pp);
                                        select = "SELECT modositoid, IFNULL(modosito_nev, '') as modosito_nev, IFNULL(felar, 0) as felar  from modositok WHERE (modositok_etteremid = -100 OR modositok_etteremid = @etteremid) AND modositoid IN (" + string.Join(",", modparameterek.ToArray()) + ")";
                                        using (MySqlCommand modcmd = new MySqlCommand(select, connection))
                                        {
                                            modcmd.Parameters.AddWithValue("@etteremid", etteremid);
                                            for (int pp = 0; pp < listmodositok.Count; pp++) modcmd.Parameters.AddWithValue("@mod" + pp, listmodositok[pp]);
                                            using (var rdr = modcmd.ExecuteReader())
                                            {
                                                while (rdr.Read())
                                                {
                                                    // mennyit counts how often this modifier id appears
                                                    // in the list, so the id list 12,12,7 gives mennyit
                                                    // 2 for modifier 12.
                                                    int mennyit = 0;
                                                    for (int bh = 0; bh < listmodositok.Count; bh++)
                                                    {
                                                        if (listmodositok[bh] == rdr["modositoid"].ToString()) mennyit++;
                                                    }
                                                    if (modositonevek != "") modositonevek += "\n";
                                                    // Each modifier becomes an indented line with a
                                                    // count prefix only above one and the rounded
                                                    // surcharge in brackets only when positive, such as
                                                    // "   2xName(200)".
                                                    modositonevek += "   " + (mennyit > 1 ? mennyit.ToString() + "x" : "") + printing.ekezetconvert(rdr["modosito_nev"].ToString());
                                                    if (Math.Round(Convert.ToDouble(rdr["felar"]), fm.alappenzkerek) > 0) modositonevek += "(" + Math.Round(Convert.ToDouble(rdr["felar"]), fm.alappenzkerek).ToString() + ")";

                                                    // The total adds count times rounded surcharge; with
                                                    // 12 costing 200 and 7 costing 150, the list 12,12,7
                                                    // gives 2*200 + 150 = 550.
                                                    termekmodarr += (mennyit) * Math.Round(Convert.ToDouble(rdr["felar"]), fm.alappenzkerek);

                                                }
                                                rdr.Close();
                                                // termekmodarr2 starts as the full surcharge and is
                                                // reduced only if a discount category matches.
                                                termekmodarr2 = termekmodarr;
                                                // Any exception in the discount step, such as a
                                                // product id missing from termekossz, is swallowed
                                                // and leaves termekmodarr2 at the full surcharge.
                                                try
                                                {
                                                    if (aktkedvezmeny != null)
                                                        if (termekmodarr2 > 0)
                                                        {
                                                            long taa = Convert.ToInt64(rendeleslista.Rows[ii].Cells["termekid"].Value);
                                                            if (taa != 0)
                                                            {
                                                                termek.osszestermek ap = termekossz[taa];
                                                                int a = 0;
                                                                // The first discount entry whose category equals the
                                                                // product's category is applied and stops the loop;
                                                                // 550 with a 10 percent discount becomes 495.
                                                                for (int footi = 0; footi < aktkedvezmeny.Length && a == 0; footi++)
                                                                {
                                                                    if (aktkedvezmeny[footi].kategoriaid == ap.kategoria)
                                                                    {
                                                                        a = 1;
                                                                        termekmodarr2 = Math.Round(termekmodarr2 * (1.0 - aktkedvezmeny[footi].szazalek / 100.0), fm.alappenzkerek);
                                                                    }
                                                                }
                                                            }

                                                        }
                                                }
                                                catch (Exception e)
                                                {

                                                }



                                            }
                                        }
                                    }
                                }
                                // Free-text modifiers are appended as one more indented line after
                                // the listed modifiers.
                                if (rendeleslista.Rows[ii].Cells["extramodos"].Value.ToString() != "")
                                {
                                    if (modositonevek != "") modositonevek += "\n";
                                    modositonevek += "   " + rendeleslista.Rows[ii].Cells["extramodos"].Value.ToString();
                                }

                                // The shown line price is the base price plus the full surcharge it
                                // was reduced by, the stored paid price. teljesmodositoar keeps the
                                // undiscounted surcharge.
                                rendeleslista.Rows[ii].Cells["fizetarmodossal"].Value = Math.Round(termekmodarr + Convert.ToDouble(rendeleslista.Rows[ii].Cells["fizetar"].Value), fm.alappenzkerek);
                                // modositoar keeps the discounted surcharge and teljesmodositoar
                                // the full one, so later price code can use either.
                                rendeleslista.Rows[ii].Cells["modositoar"].Value = termekmodarr2;
                                rendeleslista.Rows[ii].Cells["teljesmodositoar"].Value = termekmodarr;
                                rendeleslista.Rows[ii].Cells["modositokm"].Value = jj;
                                rendeleslista.Rows[ii].Cells["modosnev"].Value = modositonevek;
                                // The grid's display name is the product name followed by the
                                // modifier lines built above.
                                rendeleslista.Rows[ii].Cells["termeknevmodossal"].Value = rendeleslista.Rows[ii].Cells["termeknev"].Value.ToString() + "\n" + modositonevek;



                            }
                        }





                        // Prices are recalculated once, after every row has its modifier prices.
                        arkiszamol(true);



                        connection.Close();


                    }



                }
                // The repaint runs for new orders as well as loaded ones.
                rendeleslista.Invalidate();
            }
            catch (Exception e)
            {
                // The message is prefixed with "termék" and includes the stack trace.
                fm.hiba("termék" + e.Message + e.StackTrace);

            }




        }

        /// <summary>
        /// Restarts timer1 so the address refresh waits a full timer interval after the latest
        /// call; rapid calls from typing collapse into a single tick.
        /// </summary>
        private void cimekfrissit(int ujszuro)
        {
            // Any value other than 1 leaves teljesenujszuro as it was; this method never clears
            // it.
            if (ujszuro == 1) teljesenujszuro = 1;
            timer1.Stop();
            timer1.Start();

        }

        /// <summary>
        /// For a new order when the default restaurant setting is -100, picks the restaurant that
        /// the default delivery profile assigns to the typed postal code.
        /// </summary>
        private void profilcheck()
        {
            if (fm.beallitas["alapetterem"] == "-100" && asztalrendelesid==-1)
                using (MySqlConnection connection = new MySqlConnection(fm.DBdstring))
                {
                    try
                    {
                        
                        connection.Open();
                        // Runs the lookup only once the postal code has at least four characters
                        // and a default profile other than -1 is configured.
                        if (iranyszam.Text.Length >= 4 && fm.beallitas["alapprofil"] != "-1")
                        {


                            // Rows with a null or zero restaurant id are excluded, so only a real
                            // assignment can change the selection.
                            string CommandText = "SELECT etterem_id FROM hazhoz_szallitas_profil_tetelek WHERE etterem_id is not null AND etterem_id != 0  AND iranyitoszam = @iranyitoszam AND szallitasprofil_id = @szallitasprofil";
                            using (MySqlCommand cmd = new MySqlCommand(CommandText, connection))
                            {
                                cmd.Parameters.AddWithValue("@iranyitoszam", iranyszam.Text);
                                cmd.Parameters.AddWithValue("@szallitasprofil", fm.beallitas["alapprofil"]);
                                using (var rdr = cmd.ExecuteReader())
                                {
                                    if (rdr.HasRows)

                                    {
                                        // Only the first matching row is used when the profile
                                        // lists the postal code more than once.
                                        rdr.Read();
                                        if (((etteremtipus2)(etteremlista.SelectedItem)).ettermekid != Convert.ToInt64(rdr["etterem_id"]))
                                        {
                                            // Without a break the last list item carrying the id
                                            // is selected; with no match the current selection
                                            // stays.
                                            for (int i = 0; i < etteremlista.Items.Count; i++)
                                            {
                                                if (((etteremtipus2)(etteremlista.Items[i])).ettermekid == Convert.ToInt64(rdr["etterem_id"]))
                                                {                                                  

                                                    etteremlista.SelectedIndex = i;
                                                }

                                            }


                                        }


                                    }

                                }

                            }

                        }


                    }
                    catch (Exception e)
                    {
                        fm.hiba(e.Message + e.StackTrace);
                    }
                }
        }

        /// <summary>
        /// Shows the quantity shared by all selected order lines in darabmezo, or an empty box when
        /// they differ, and disables the box when nothing is selected.
        /// </summary>
        private void darabmezofrissit()
        {

            try
            {
                // The quantity handler is detached so setting the text here does not write back to
                // the selected rows.
                darabmezo.TextChanged -= darabmezo_TextChanged;
                if (rendeleslista.SelectedRows.Count == 0)
                {
                    darabmezo.Text = "";
                    darabmezo.Enabled = false;


                }
                else
                {
                    darabmezo.Enabled = true;
                    // -2 marks no quantity read yet and -1 marks differing quantities; selected
                    // quantities 2 and 2 show "2", while 2 and 3 show an empty box.
                    double darsz = -2;
                    for (int jj = 0; jj < rendeleslista.SelectedRows.Count; jj++)
                    {
                        if (darsz == -2) darsz = Convert.ToDouble(rendeleslista.SelectedRows[jj].Cells["darab"].Value);
                        if (darsz != Convert.ToDouble(rendeleslista.SelectedRows[jj].Cells["darab"].Value)) darsz = -1;
                    }
                    if (darsz != -1)
                    {
                        darabmezo.Text = darsz+"";
                    }
                    else
                    {
                        darabmezo.Text = "";
                    }



                }

            }
            catch (Exception e)
            {
                fm.hiba(e.Message + e.StackTrace);
            }


            // Reattached after the try block, so the handler is restored even when an exception
            // was reported.
            darabmezo.TextChanged += darabmezo_TextChanged;

        }

        /// <summary>
        /// Recomputes the whole layout for the current client size: the product grid in the middle,
        /// the order panel on the right and the address list with its paging buttons.
        /// </summary>
        private void meretvaltas()
        {
            // When minimized, the method returns before the layout is suspended.
            if (this.WindowState == FormWindowState.Minimized) return;
            this.SuspendLayout();


            // Without a product list the grid is hidden and none of the other controls are moved.
            if (termeklista == null)
            {
                termektabla.Visible = false;
                this.ResumeLayout();

            }
            else
            {
                // The product grid is shown only in view 2.
                termektabla.Visible = nezet == 2;

                // Fixed pixel margins: 150 px category column on the left and 325 px order panel
                // on the right.
                int jobboldalimargo = 25;

                int vonal2f = 150;
                int vonal2v = 325;
                int rendelesismet = 25;



                termekkeresof.Left = 25;
                termekkeresof.Top = 25;

                termekkereso.Top = 25;
                termekkereso.Left = termekkeresof.Right + 5;


                adatmodos.Left = termekkereso.Right + 20;
                adatmodos.Top = 25;
                kedvezmenygomb.Top = 25;
                kedvezmenygomb.Left = adatmodos.Right + 10;

                fokategoriak.Width = vonal2f;
                fokategoriak.Height = ClientSize.Height - jobboldalimargo - rendelesismet - adatmodos.Height - 10;
                fokategoriak.Left = 25;
                fokategoriak.Top = adatmodos.Bottom + 10;



                // The grid gets the width left between the category column and the right panel.
                termektabla.Width = ClientSize.Width - vonal2f - vonal2v - 2 * 30;
                termektabla.Height = ClientSize.Height - jobboldalimargo - rendelesismet - adatmodos.Height - 10;
                termektabla.Top = adatmodos.Bottom + 10;
                termektabla.Left = vonal2f + 25;

                vonal1.Height = termektabla.Height;
                vonal1.Left = termektabla.Left;
                vonal1.Top = termektabla.Top;


                int modw = termektabla.Width;
                // One column per 120 px of grid width; 600 px gives 5 columns.
                int oszlopszamm = Math.Max(1, modw / 120);
                // At 70 px per row, when the rows needed exceed the grid height the scrollbar
                // width is taken from the column space; 12 products in 5 columns need 3 rows, 210
                // px.
                if (termeklista.Length != 0)
                    if (70 * ((termeklista.Length - 1) / oszlopszamm + 1) > termektabla.Height) modw -= SystemInformation.VerticalScrollBarWidth;
                // A grid narrower than 120 px still gets one column, so the division below always
                // has a nonzero divisor.
                int oszlopszelm = modw / oszlopszamm;

                try
                {

                    // The address list and its four paging buttons are laid out under megjegy2,
                    // with the page number centred between them.
                    cimek.Width = ClientSize.Width - 2 * label1.Left;
                    cimek.Height = ClientSize.Height - megjegy2.Bottom - 65 - pbtn1.Height;
                    cimek.Left = label1.Left;
                    pbtn1.Left = cimek.Left;
                    pbtn4.Left = cimek.Right - pbtn4.Width;
                    pbtn1.Top = cimek.Bottom + 10;
                    pbtn2.Top = cimek.Bottom + 10;
                    pbtn3.Top = cimek.Bottom + 10;
                    pbtn4.Top = cimek.Bottom + 10;

                    pbtn2.Left = pbtn1.Right + 10;

                    pbtn3.Left = pbtn4.Left - 10 - pbtn3.Width;


                    oldalszam.Top = pbtn1.Top + (pbtn1.Height - oldalszam.Height) / 2;
                    oldalszam.Left = cimek.Left + (cimek.Width) / 2 - oldalszam.Width / 2;



                    DataGridViewCell teglalap_cella = new DataGridViewButtonCell();
                    // Columns are added or removed from the end until the count equals the
                    // computed column count, then every column gets the same width.
                    if (termektabla.Columns.Count < oszlopszamm)
                        for (int i = termektabla.Columns.Count; i < oszlopszamm; i++)
                        {
                            DataGridViewColumn o1 = new DataGridViewColumn();
                            o1.DefaultCellStyle.Padding = new Padding(5, 5, 5, 5);
                            o1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            o1.CellTemplate = teglalap_cella;
                            o1.Width = oszlopszelm;
                            o1.ReadOnly = true;
                            o1.Name = "OSZLOP" + i;

                            termektabla.Columns.Add(o1);
                        }
                    if (termektabla.Columns.Count > oszlopszamm)
                        for (int i = termektabla.Columns.Count; i > oszlopszamm; i--)
                        {
                            termektabla.Columns.RemoveAt(i - 1);
                        }
                    for (int i = 0; i < oszlopszamm; i++)
                    {
                        termektabla.Columns[i].Width = oszlopszelm;
                    }


                    // Rows are the product count divided by columns, rounded up; 12 products in 5
                    // columns give 3 rows.
                    int sorokszama;
                    if (termeklista == null) sorokszama = 0;
                    else if (termeklista.Length % oszlopszamm == 0) sorokszama = termeklista.Length / oszlopszamm;
                    else sorokszama = termeklista.Length / oszlopszamm + 1;
                    if (termektabla.Rows.Count < sorokszama)
                        for (int i = termektabla.Rows.Count; i < sorokszama; i++)
                        {
                            termektabla.Rows.Add();
                        }
                    if (termektabla.Rows.Count > sorokszama)
                        for (int i = termektabla.Rows.Count; i > sorokszama; i--)
                        {
                            termektabla.Rows.RemoveAt(i - 1);
                        }

                    int ssor = 0;
                    int socella = 0;
                    if (termeklista != null)
                    {
                        for (int i = 0; i < termeklista.Length; i++)
                        {
                            // A new button cell is placed in each slot, so a slot that was a
                            // padding text cell before becomes a product button again.
                            termektabla.Rows[ssor].Cells[socella] = new DataGridViewButtonCell();
                            termektabla.Rows[ssor].Cells[socella].Value = printing.ekezetconvert(termeklista[i].nev);
                            termektabla.Rows[ssor].Cells[socella].Style.BackColor = Color.White;
                            // The Tag holds the product id; a null Tag is how the selection code
                            // recognises an empty slot.
                            termektabla.Rows[ssor].Cells[socella].Tag = termeklista[i].termekid;
                            termektabla.Rows[ssor].Cells[socella].ReadOnly = false;



                            // Filling goes row by row: after the last column the next row starts
                            // at column 0.
                            socella++;
                            if (socella > oszlopszamm - 1)
                            {
                                socella = 0;
                                ssor++;
                            }

                        }
                        // The unused slots of a partly filled last row become read-only text cells
                        // with a null Tag.
                        if (socella != 0)
                        {
                            for (int i = socella; i < oszlopszamm; i++)
                            {
                                termektabla.Rows[ssor].Cells[i].Value = null;
                                termektabla.Rows[ssor].Cells[i] = new DataGridViewTextBoxCell();
                                termektabla.Rows[ssor].Cells[i].ReadOnly = true;
                                termektabla.Rows[ssor].Cells[i].ReadOnly = true;
                                termektabla.Rows[ssor].Cells[i].Style.BackColor = Color.White;
                                termektabla.Rows[ssor].Cells[i].Tag = null;

                            }
                        }
                    }
                    // The first product is made active, with aktivcell and elozo_aktivcell both
                    // set to 1.
                    if (termeklista != null && termektabla.Rows.Count > 0)
                    {
                        aktivcell = 1;
                        elozo_aktivcell = 1;
                        termektabla.CurrentCell = termektabla.Rows[0].Cells[0];
                    }

                    // The right panel is stacked from the bottom: submit and discard buttons, the
                    // comment box, currency, courier, courier fee, total, the quantity and delete
                    // row, and rendeleslista fills what remains below the kisz buttons.
                    rendeleslista.Left = this.Width - vonal2v - 25;
                    rendeleslista.Width = vonal2v - 15;


                    submit.Top = ClientSize.Height - submit.Height - 25;
                    submit.Left = rendeleslista.Right - submit.Width;
                    eldob.Top = submit.Top;
                    eldob.Left = submit.Left - submit.Width - 10;
                    this.extra.Width = rendeleslista.Width;
                    this.extra.Top = submit.Top - this.extra.Height - 10;
                    extraf.Top = this.extra.Top - extraf.Height - 5;
                    this.extra.Left = rendeleslista.Left;
                    extraf.Left = rendeleslista.Left;

                    penznemf.Left = rendeleslista.Left;
                    penznem.Width = rendeleslista.Width - penznemf.Width - 5;
                    penznem.Left = penznemf.Right + 5;
                    penznem.Top = extraf.Top - penznem.Height - 10;
                    penznemf.Top = penznem.Top + 3;


                    futarf.Left = rendeleslista.Left;
                    futar.Width = rendeleslista.Width - futarf.Width - 5;
                    futar.Left = futarf.Right + 5;
                    futar.Top = penznem.Top - futar.Height - 10;
                    futarf.Top = futar.Top + 3;

                    futardijf.Left = rendeleslista.Left;
                    this.futardij.Width = rendeleslista.Width - futardijf.Width - 5;
                    this.futardij.Left = futardijf.Right + 5;
                    this.futardij.Top = futar.Top - this.futardij.Height - 10;
                    futardijf.Top = this.futardij.Top + 3;

                    vegosszegf.Left = rendeleslista.Left;
                    vegosszeg.Top = this.futardij.Top - vegosszeg.Height - 10;
                    vegosszegf.Top = vegosszeg.Top + 3;
                    vegosszeg.Left = vegosszegf.Right + 5;

                    torles.Top = vegosszeg.Top - torles.Height - 10;
                    darabf.Top = torles.Top + 3;
                    darabmezo.Top = torles.Top + 3;

                    modositok.Left = rendeleslista.Right - torles.Width;
                    modositok.Top = torles.Top;


                    torles.Left = modositok.Left - torles.Width - 10;
                    darabf.Left = rendeleslista.Left;
                    darabmezo.Left = darabf.Right + 10;

                    // kisz[1] sits at the left edge of the right panel and kisz[3] at the right
                    // window edge; kisz[2] is placed from their positions.
                    kisz[1].Top = 25;
                    kisz[1].Left = this.ClientSize.Width - vonal2v;
                    kisz[2].Top = 25;
                    kisz[3].Top = 25;

                    kisz[3].Left = this.ClientSize.Width - kisz[3].Width - 5;
                    kisz[2].Left = (kisz[3].Left - kisz[1].Right) / 2 + kisz[1].Left + kisz[2].Width / 2;

                    rendeleslista.Height = torles.Top - kisz[1].Bottom - 20;
                    rendeleslista.Top = kisz[1].Bottom + 10;
                    // With more than one restaurant the date controls go under the restaurant
                    // list; otherwise they take the position of etteremfield.
                    if (etteremlista.Items.Count > 1)
                    {
                        label10.Top = etteremlista.Bottom + 30;
                    }
                    else
                    {
                        label10.Top = etteremfield.Top;
                    }
                    monthCalendar1.Top = label10.Top;
                    dateTimePicker2.Top = monthCalendar1.Bottom+10;
                    label11.Top = dateTimePicker2.Bottom + 14;
                    numericUpDown1.Top = dateTimePicker2.Bottom + 10;
                    this.Invalidate();
                    this.ResumeLayout();

                }
                catch (Exception e)
                {



                    fm.hiba(e.Message + e.StackTrace);
                }
            }
        }



        /// <summary>
        /// Moves the grid's current cell to the 1-based linear index aktivcell, or reverts
        /// aktivcell to the last valid index when that slot is empty.
        /// </summary>
        private void cellakijeloles()
        {
            try
            {
                if (termeklista == null) return;
                if (termektabla.Rows.Count == 0) return;
                // -1 means no active cell, so nothing is moved.
                if (aktivcell == -1) return;
                // Converts the linear index to row and column: with 5 columns, aktivcell 7 gives
                // row (7-1)/5 = 1 and column 7-5-1 = 1.
                int eor = (aktivcell - 1) / termektabla.Columns.Count;
                int ecel = aktivcell - (eor * termektabla.Columns.Count) - 1;



                // Only a slot holding a product becomes current and is remembered in
                // elozo_aktivcell as the fallback for later moves onto empty slots.
                if (termektabla.Rows[eor].Cells[ecel].Tag != null)
                {
                    termektabla.CurrentCell = termektabla.Rows[eor].Cells[ecel];


                    elozo_aktivcell = aktivcell;



                }
                else
                {
                    aktivcell = elozo_aktivcell;
                }

            }
            catch (Exception e)
            {

                fm.hiba(e.Message + e.StackTrace);
            }
        }

        /// <summary>
        /// Each resize of the form rebuilds the layout and the product grid.
        /// </summary>
        private void termek_Resize(object sender, EventArgs e)
        {


            meretvaltas();
        }

        /// <summary>
        /// Keeps the selection on product cells: a click on an empty padding cell is undone, and
        /// any other selection updates aktivcell as row * columns + column + 1, so row 2, column 3
        /// in 4 columns gives 12.
        /// </summary>
        private void termektabla_SelectionChanged(object sender, EventArgs e)
        {
            // An active index of 0 turns this handler off.
            if (aktivcell == 0) return;
            if (termektabla.SelectedCells.Count == 0) return;
            if (termektabla.Rows[termektabla.SelectedCells[0].RowIndex].Cells[termektabla.SelectedCells[0].ColumnIndex].Tag == null)
            {
                // The highlight is made transparent while the empty cell is briefly selected, the
                // selection moves back to aktivcell's cell through cellakijeloles, and the saved
                // first visible row is restored so the grid does not jump.
                termektabla.RowsDefaultCellStyle.SelectionBackColor = Color.Transparent;
                int curr = termektabla.FirstDisplayedScrollingRowIndex;
                termektabla.ClearSelection();
                cellakijeloles();
                termektabla.FirstDisplayedScrollingRowIndex = curr;
                termektabla.RowsDefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            }
            else { aktivcell = termektabla.SelectedCells[0].RowIndex * termektabla.Columns.Count + termektabla.SelectedCells[0].ColumnIndex + 1; }
        }
    }
}
