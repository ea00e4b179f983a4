/*
 * Runs a paged search over customers joined to their addresses in MySQL and shows one page in the
 * cimek grid. On each timer1 tick, the code builds a WHERE clause from the filter text boxes. If
 * teljesenujszuro is 1, it first counts matches to set maxoldal. It then loads the page selected
 * by oldal and updates the paging buttons and page label. The fields oldal, maxoldal,
 * teljesenujszuro and iranyszammegadta are shared state across ticks. Courier-fee edits trigger
 * arkiszamol(false), and Dispose releases the designer components.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Media;
using MySql.Data.MySqlClient;

namespace RalnoBex
{
    public partial class termek : Form
    {
        /// <summary>
        /// Does one complete search pass. The grid, the paging buttons and the page label are
        /// rebuilt from the database each time.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopped before any work, so a single start of timer1 yields exactly one search,
                // even if the query is slow.
                timer1.Stop();

                // The connection is opened and disposed within this tick, and both commands below
                // share it.
                using (var dbconn = new MySqlConnection(fm.DBdstring))
                {
                    dbconn.Open();

                    // Rows marked invalid on either the customer or the address are always
                    // excluded, with or without other filters.
                    string where = " WHERE invalid is null AND cinvalid is null ";
                    // Filter values are kept here as parameters rather than spliced into the SQL.
                    // The same set is bound to both the count query and the page query, so they
                    // match identical rows.
                    var parameters = new Dictionary<string, string>();

                    // Filters are added only if some box has text. The postcode box counts only
                    // when iranyszammegadta is 1. The second phone box is tested on its own via
                    // the OR.
                    if (!((iranyszam.Text == "" || iranyszammegadta != 1) && (varos.Text == "") && (ugyfelnev.Text == "") && (utca.Text == "") && (telefonszam.Text == "")) || telefonszam2.Text != "")

                    {

                        if (varos.Text.ToLower() != "")
                        {
                            where = where + " AND lower(varosleiras) like @varos ";
                            // Wrapped in % for a substring match: typing "pest" gives "%pest%"
                            // after conversion with printing.ekezetcsere. Name and street below
                            // use the same conversion.
                            parameters["@varos"] = "%" + printing.ekezetcsere(varos.Text.ToLower()) + "%";
                        }


                        if (ugyfelnev.Text.ToLower() != "")
                        {
                            where = where + " AND lower(leiras) like @leiras ";
                            parameters["@leiras"] = "%" + printing.ekezetcsere(ugyfelnev.Text.ToLower()) + "%";
                        }

                        if (utca.Text.ToLower() != "")
                        {
                            where = where + " AND lower(utcaleiras) like @utca ";
                            parameters["@utca"] = "%" + printing.ekezetcsere(utca.Text.ToLower()) + "%";
                        }

                        if (telefonszam.Text.ToLower() != "")
                        {
                            where = where + " AND lower(telefonszam) like @telefonszam ";
                            // Phone numbers and postcode go through printing.ekezetconvert_vissza
                            // instead of printing.ekezetcsere.
                            parameters["@telefonszam"] = "%" + printing.ekezetconvert_vissza(telefonszam.Text.ToLower()) + "%";
                        }

                        if (telefonszam2.Text.ToLower() != "")
                        {
                            where = where + " AND lower(telefonszam2) like @telefonszam2 ";
                            parameters["@telefonszam2"] = "%" + printing.ekezetconvert_vissza(telefonszam2.Text.ToLower()) + "%";
                        }


                        // Postcode text alone does not filter; iranyszammegadta must also be 1.
                        if (iranyszam.Text.ToLower() != "" && iranyszammegadta == 1)
                        {
                            where = where + " AND lower(iranyitoszam) like @iranyitoszam ";
                            parameters["@iranyitoszam"] = "%" + printing.ekezetconvert_vissza(iranyszam.Text.ToLower()) + "%";
                        }
                    }
                    string query = "";

                    // The row count runs only when a recount is requested. Otherwise maxoldal
                    // keeps its value from an earlier tick.
                    if (teljesenujszuro == 1)
                    {
                        query = "select COUNT(*) as darab from hazhoz_ugyfel join hazhoz_cimek on ugyfel_id = ugyfelid";

                        query = query + where;


                        using (MySqlCommand command = new MySqlCommand(query, dbconn))
                        {
                            foreach (var p in parameters)
                            {
                                command.Parameters.AddWithValue(p.Key, p.Value);
                            }

                            using (MySqlDataReader dr = command.ExecuteReader())
                            {
                                dr.Read();
                                // Rounds up to whole 50-row pages. For example, 120 rows gives
                                // (119/50)+1 = 3 and 50 rows gives 1. For 0 rows, C# truncates
                                // -1/50 to 0, so maxoldal is still 1.
                                maxoldal = ((Convert.ToInt32(dr["darab"]) - 1) / 50) + 1;
                                // Keeps the current page in range when a narrower filter shrinks
                                // the page count.
                                if (oldal > maxoldal)
                                    oldal = 1;
                                dr.Close();
                            }
                        }
                    }

                    // Null columns come back as empty strings, and a null cimekid as -100, so the
                    // Convert and ToString calls below get a value.
                    query = "SELECT * FROM (select ugyfelid, IFNULL(cimekid, -100) as cimekid,  IFNULL(iranyitoszam, '') as iranyitoszam,  IFNULL(nev, '') as nev, IFNULL(telefonszam, '') as telefonszam,   IFNULL(telefonszam2, '') as telefonszam2, IFNULL(varos, '') as varos, IFNULL(utca, '') as utca, IFNULL(hazszam, '') as hazszam, IFNULL (emelet, '') as emelet,  IFNULL(ajto, '') as ajto, IFNULL(kapucsengo , '') as kapucsengo, IFNULL(megjegyzesszamla, '') as megjegyzesszamla, IFNULL(megjegyzesblokk, '') as megjegyzesblokk, IFNULL(szamlacim, '') as szamlacim ,  leiras, varosleiras, utcaleiras  FROM hazhoz_ugyfel join hazhoz_cimek on ugyfel_id = ugyfelid";


                    query = query + where;

                    // The inner query picks the page by a stable order (leiras, ugyfelid), using
                    // offset 50*(oldal-1); page 3 starts at row 100. The outer query then re-sorts
                    // just those 50 rows by name, town, street and house number.
                    query = query + " ORDER BY leiras, ugyfelid LIMIT " + (50 * (oldal - 1)).ToString() + ", 50) t ORDER BY  leiras, varosleiras, utcaleiras, hazszam ";

                    using (MySqlCommand command = new MySqlCommand(query, dbconn))
                    {
                        foreach (var p in parameters)
                        {
                            command.Parameters.AddWithValue(p.Key, p.Value);
                        }

                        using (MySqlDataReader dr = command.ExecuteReader())
                        {

                            // Old rows are removed before the new page is added, so an empty
                            // result leaves an empty grid.
                            cimek.Rows.Clear();

                            // Autosizing is switched off while rows are added, so column widths
                            // are not recomputed for every row. It is restored after the loop.
                            nev.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            telefon.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            telefon3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            varosm.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            iranyszamm.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            utcam.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            hazszamm.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            emeletm.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            ajtom.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            kapucsengom.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

                            cimek.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;

                            while (dr.Read())
                            {

                                // The order of these 16 values must match the grid's column order.
                                // The fourth value joins both phone numbers with a space. The ids
                                // are added as Int64.
                                cimek.Rows.Add(
                                    printing.ekezetconvert(dr["nev"].ToString()),
                                    printing.ekezetconvert(dr["telefonszam2"].ToString()),
                                    printing.ekezetconvert(dr["telefonszam"].ToString()),
                                    printing.ekezetconvert(dr["telefonszam2"].ToString()) + " " + printing.ekezetconvert(dr["telefonszam"].ToString()),
                                    printing.ekezetconvert(dr["varos"].ToString()),
                                    printing.ekezetconvert(dr["iranyitoszam"].ToString()),
                                    printing.ekezetconvert(dr["utca"].ToString()),
                                    printing.ekezetconvert(dr["hazszam"].ToString()),
                                    printing.ekezetconvert(dr["emelet"].ToString()),
                                    printing.ekezetconvert(dr["ajto"].ToString()),
                                    printing.ekezetconvert(dr["kapucsengo"].ToString()),
                                      Convert.ToInt64(dr["ugyfelid"]),
                                   Convert.ToInt64(dr["cimekid"]),
                                   printing.ekezetconvert(dr["megjegyzesszamla"].ToString()),
                                    printing.ekezetconvert(dr["megjegyzesblokk"].ToString()),
                                   printing.ekezetconvert(dr["szamlacim"].ToString())
                                   );
                            }
                            dr.Close();

                            // Autosizing is restored once all rows are in, so the name column
                            // fills the remaining width and the others fit their contents.
                            nev.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                            telefon.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                            telefon3.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                            varosm.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                            iranyszamm.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                            utcam.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                            hazszamm.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                            emeletm.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                            ajtom.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                            kapucsengom.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                            // Leaves no row selected after the refresh.
                            cimek.ClearSelection();


                        }
                    }

                    // The first and previous buttons are disabled on page 1.
                    if (oldal == 1)
                    {
                        pbtn1.Enabled = false;
                        pbtn2.Enabled = false;
                    }
                    else
                    {
                        pbtn1.Enabled = true;
                        pbtn2.Enabled = true;
                    }

                    // The next and last buttons are disabled on the last page. With a single page,
                    // all four buttons end up disabled.
                    if (oldal == maxoldal)
                    {
                        pbtn3.Enabled = false;
                        pbtn4.Enabled = false;
                    }
                    else
                    {
                        pbtn3.Enabled = true;
                        pbtn4.Enabled = true;
                    }
                    // Shows the position as "current/total", for example "2/3".
                    oldalszam.Text = oldal.ToString() + "/" + maxoldal.ToString();


                }

                // Called only after a search without exceptions, once the connection is closed.
                profilcheck();
            }
            catch (Exception ex)
            {
                // Any failure in the pass is reported with its message and stack trace instead of
                // propagating out of the timer event.
                fm.hiba(ex.Message + ex.StackTrace);
            }

            // Cleared even after an error, so later ticks reuse maxoldal until a recount is
            // requested again.
            teljesenujszuro = 0;

        }
        private void futardij_TextChanged(object sender, EventArgs e)
        {
            // Recalculates on every text change in the fee box.
            arkiszamol(false);
        }
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only when called for managed disposal and
            // when it exists; the base form is then always disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
