/*
 * Handles the order list window's buttons, filters, column menu and painting. Orders are read from
 * and written to MySQL through fm.DBdstring, while the column choice is saved in the local SQLite
 * settings through fm.DBstring and kept in fm.beallitas. Delete, accept, close and reprint act on
 * every selected row of fuggorendeles, while edit uses only the first selected row. Each filter
 * change reloads the grid through rendelesfrissit. The column menu's nine checkboxes c1–c9 are
 * loaded by checkbetolt, applied by datagridfrissit and saved by menument as a nine-character 0/1
 * string. Each handler catches its own exceptions and logs them through fm.hiba instead of letting
 * them reach the form.
 */
namespace RalnoBex
{
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Data.SQLite;
using System.Drawing;

public partial class rendelesek : Form
{
    private void torles_Click(System.Object sender, EventArgs e)
    {
        // Deleting needs both the cancel right and the delete right: if either flag is 0, the user
        // only sees the localized no-permission message and nothing is changed.
        if (jogos.rendelesstorno == 0 || jogos.rendelestorles == 0)
        {
            MessageBox.Show(Program.szavak[fm.nyelvek]["nincsjoga"]);
            return;
        }

        // Only an explicit No stops here; a Yes goes on to close every selected order.
        if (MessageBox.Show(this, "Biztosan törölni akarja?", "Figyelem!",MessageBoxButtons.YesNo) == DialogResult.No)
        {
            return;
        }

        try
        {
            #region ASZTALRENDELÉS + ASZTAL SZÁMÁNAK MEGHATÁROZÁSA + ASZTAL LEZÁRÁSA

            // With nothing selected the method returns before any database work, and the list is
            // not refreshed.
            if (fuggorendeles.SelectedRows.Count == 0) return;

            // Each selected row is handled on its own, with its own connection and transaction, so
            // a failure on one row does not undo rows already committed.
            for (int i=0; i < fuggorendeles.SelectedRows.Count; i++)
            {
                long arid = Convert.ToInt64(fuggorendeles.SelectedRows[i].Cells["asztalrendelesid"].Value);
                long etteremid = Convert.ToInt64(fuggorendeles.SelectedRows[i].Cells["etteremid"].Value);

                // először le kell zárni a megfelelő asztalokat is
                try
                {
                    // fm.asztrendzaras runs outside the transaction below, and any exception it
                    // throws is dropped, so the order and item rows are still closed even when it
                    // fails.
                    fm.asztrendzaras(arid, etteremid);
                }
                catch
                { }


                // Holds the order status read before closing, and decides whether a cancel ticket
                // is printed with mode 1. Orders of the base restaurant always print. Other orders
                // print unless that status was 3, 4 or 5. For example, status 1 or NULL (read as
                // 0) prints, while status 4 does not.
                int konyhanyomtatos = 0;

                #region lezárás

                using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                {
                    conn.Open();

                 // nem az alapétteremben az asztalrendelés állapota dönti el a konyhanyomtatást
                        if (etteremid.ToString() != fm.beallitas["alapetteremvalodi"])
                        {
                            // This runs before the transaction, so it sees the status the order
                            // had before the delete.
                            var fullstring = "SELECT IFNULL(status, 0) as status FROM asztal_rendeles WHERE asztalrendelesid = @arid AND asztal_rendeles_etteremid = @etteremid";
                            using (MySqlCommand UCM = new MySqlCommand(fullstring, conn))
                            {
                                UCM.Parameters.AddWithValue("@arid", arid.ToString());
                                UCM.Parameters.AddWithValue("@etteremid", etteremid.ToString());
                                // IFNULL turns a NULL status into 0, and when no row matches,
                                // ExecuteScalar returns null, which Convert.ToInt32 also turns
                                // into 0.
                                konyhanyomtatos = Convert.ToInt32(UCM.ExecuteScalar());
                            }
                        }

                    // The order row and its item rows are updated in one transaction on the same
                    // connection, so each command must have Transaction set to it.
                    using (var tran = conn.BeginTransaction())
                    {
                        try
                        {
                        // asztalrendelés lezárása
                        // FORGALMI JELENTÉS SZÁMOLÁSHOZ KELL!!!!!
                        string fullstring = "UPDATE asztal_rendeles SET modo = @modo" +
                                ",  status = 2, zaras_szervizdij=  0, zaras_osszeg = 0, zaras_kedvezmeny = 0, zaras_borravalo = 0" +
                                ",  syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END " +
                                " WHERE asztal_rendeles_etteremid = @etteremid AND  asztalrendelesid = @arid";

                         // The syncfel CASE keeps 2 and NULL and turns 1 into 2. Because it has no
                         // ELSE, any other value, such as 0, becomes NULL. The same expression is
                         // used by every update in this file.
                         using (MySqlCommand Insertecommand = new MySqlCommand(fullstring, conn))
                         {
                            Insertecommand.Transaction = tran;
                            Insertecommand.Parameters.AddWithValue("@modo", fm.gepid.ToString());
                            Insertecommand.Parameters.AddWithValue("@etteremid", etteremid.ToString());
                            Insertecommand.Parameters.AddWithValue("@arid", arid.ToString());
                             Insertecommand.ExecuteNonQuery();
                         }

                        // Every item row of the order in the same restaurant is marked with
                        // storno_id 1, and its payment fields are cleared to NULL.
                        fullstring = "UPDATE rendeles SET modo = @modo" +
                                ", storno_id = 1, fizetve = null, fizetett_ar = null, " +
                                 " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END " +
                                 "  WHERE rendeles_etteremid = @etteremid  AND asztal_rendeles_id = @arid";

                         using (MySqlCommand Insertecommand = new MySqlCommand(fullstring, conn))
                         {
                            Insertecommand.Transaction = tran;
                            Insertecommand.Parameters.AddWithValue("@modo", fm.gepid.ToString());
                            Insertecommand.Parameters.AddWithValue("@etteremid", etteremid.ToString());
                            Insertecommand.Parameters.AddWithValue("@arid", arid.ToString());
                             Insertecommand.ExecuteNonQuery();
                         }

                        // Both updates commit together or not at all. On failure the error is
                        // logged, the transaction is rolled back, no cancel ticket is printed, and
                        // the loop goes on to the next row.
                        tran.Commit();

                        }
                      catch (Exception exc)
                        { fm.hiba("rendelesek " + exc.Message + " " + exc.StackTrace);
                            // After the rollback, continue skips the printing for this row only,
                            // and the next selected row is processed.
                            tran.Rollback();
                            continue; }

              }


                }

                // AL-ban történt - konyhanyomtatás
                    if (etteremid.ToString() == fm.beallitas["alapetteremvalodi"])
                        printing.konyhanyomtato(arid, "", 1, etteremid, fm);
                    else if (konyhanyomtatos != 4 && konyhanyomtatos != 5 && konyhanyomtatos != 3)
                        printing.konyhanyomtato(arid, "", 1, etteremid, fm); // konyhanyomtatás


                #endregion
            }

            #endregion

            // The list is reloaded once, after all rows. An exception outside the per-row catch
            // skips the remaining rows and this reload, and is logged below.
            rendelesfrissit();
        }
        catch (Exception exc)
        {
            fm.hiba("rendelesek " + exc.Message + " " + exc.StackTrace);
        }
    }

    private void etteremlista_SelectedIndexChanged(Object sender, System.EventArgs e)
    {
        try
        {
            #region aktuális étterem beállítása

            // The selected restaurant entry supplies the id. A null selection throws here and ends
            // in the log below.
            long etteremid = ((etteremtipus2)etteremlista.SelectedItem).ettermekid;

            // For the -100 entry, the courier and currency filters are disabled, but the currency
            // list is still rebuilt.
            if (etteremid == -100)
            {
                futarszuro.Enabled = false; 
                penznemszuro.Enabled = false;
            }
            else
            {
                futarszuro.Enabled = true;
                penznemszuro.Enabled = true;
            }


            // The handler is detached so that rebinding the DataSource and resetting SelectedIndex
            // below do not each start a reload. It is attached again after the reset, and the grid
            // is reloaded once at the end.
            penznemszuro.SelectedIndexChanged -= new EventHandler(penznemszuro_SelectedIndexChanged); 

            #endregion aktuális étterem beállítása

            #region pénznem szűrő

            using (MySqlConnection altalanosconnection = new MySqlConnection(fm.DBdstring))
            {
                altalanosconnection.Open();

                // The penznemlist field is replaced with the payment methods of every restaurant
                // returned by the query. Only the filtered list is bound to the combo box.
                penznemlist = new List<penznemtype>();

                List<penznemtype> penznemlistfiltered = new List<penznemtype>();
                string fullstring2 = "";

                // The LEFT JOIN adds the exchange rate for the given workday of the same
                // restaurant. Methods 0, 1, 2, 5 and 6 are always listed, while any other method
                // is listed only when it has a rate. A missing rate is read as 1.
                fullstring2 = @"SELECT fizetoeszkoz_etteremid, fizetoeszkozid, munkanaparfolyamid, IFNULL(arfolyam, 1) as arfolyam, hosszunev, rnev, rovidnev FROM fizetoeszkoz
                                LEFT JOIN munkanap_arfolyam 
                                  ON munkanap_arfolyam_etteremid = fizetoeszkoz_etteremid AND munkanap_arfolyam.munkanap_id = @munkanap AND fizetoeszkozid = fizetoeszkoz_id " +
                                    "WHERE   (fizetoeszkozid IN (0,1,2,5,6) OR arfolyam is not null) ORDER BY fizetoeszkozid";

                using (MySqlCommand UpdateCommand = new MySqlCommand(@fullstring2, altalanosconnection))
                {
                    // The workday is looked up with fm.aktmunkanap for the selected restaurant id,
                    // including -100.
                    UpdateCommand.Parameters.AddWithValue("@munkanap", Convert.ToString(fm.aktmunkanap(etteremid)));
                    using (MySqlDataReader dr2 = UpdateCommand.ExecuteReader())
                    {
                        // The first entry always has id -100 and the localized "minden" label. The
                        // SelectedIndex = 0 reset below picks it.
                        penznemtype z = new penznemtype();
                        z.fizetoeszkozid = -100;
                        z.megjelenites = Program.szavak[fm.nyelvek]["minden"];
                        penznemlistfiltered.Add(z);

                        while (dr2.Read())
                        {
                            z = new penznemtype();
                            z.fizetoeszkozid = Convert.ToInt64(dr2["fizetoeszkozid"]);
                            z.arfolyam = Convert.ToDouble(dr2["arfolyam"]);
                            z.rovidnev = dr2["rovidnev"].ToString();
                            z.rnev = dr2["rnev"].ToString();
                            z.etteremid = Convert.ToInt64(dr2["fizetoeszkoz_etteremid"]);
                            z.hosszunev =  ekezetconvert(dr2["hosszunev"].ToString());
                            // The label is the converted long name, plus the rate in parentheses
                            // when the rate's text is not "1". For example, a rate of 300 gives
                            // "Name (300)", while a rate of 1 gives just "Name".
                            z.megjelenites =  ekezetconvert(dr2["hosszunev"].ToString()) + (dr2["arfolyam"].ToString() != "1" ? " (" + dr2["arfolyam"].ToString()  + ")" : "");
                            penznemlist.Add(z);
                            // A method enters the combo box only when its restaurant id equals the
                            // selected one, after the leading -100 entry.
                            if (z.etteremid == etteremid)  penznemlistfiltered.Add(z);
                        }

                        // The list is bound after the loop, so the combo box gets all entries at
                        // once.
                        penznemszuro.DataSource = penznemlistfiltered;
                        penznemszuro.DisplayMember = "megjelenites";
                        penznemszuro.ValueMember = "fizetoeszkozid";

                        dr2.Close();
                    }
                }

                altalanosconnection.Close();
            }

            // The filter always restarts at the first entry after a restaurant change, while the
            // handler is still detached.
            penznemszuro.SelectedIndex = 0;
            penznemszuro.SelectedIndexChanged += new EventHandler(penznemszuro_SelectedIndexChanged); 
            #endregion pénznem szűrő
         

            // The courier filter is refreshed first, and the orders are then reloaded with both
            // new filters.
            futarfrissit();
            rendelesfrissit();
        }
        catch (Exception exc)
        {
           fm.hiba("rendelesek " + exc.Message + " " + exc.StackTrace);
        }
    }

    private void szuro_SizeChanged(System.Object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Turns a null or empty text into DBNull, so the parameter stores SQL NULL instead of an empty
    /// string.
    /// </summary>
    private static object uresnull(string ertek)
    {
        return string.IsNullOrEmpty(ertek) ? (object)DBNull.Value : ertek;
    }

    private void fogadas_Click(System.Object sender, EventArgs e)
    {
        try
        {
        string fullstring = "";
        // With nothing selected, the method returns before opening a connection and prints
        // nothing.
        if (fuggorendeles.SelectedRows.Count < 1) return;
        using (MySqlConnection connection = new MySqlConnection(fm.DBdstring))
        {
            connection.Open();

            long asztalrendelesid = 0;


            // All selected rows share one transaction: a failure on any row rolls back every row's
            // update.
            using (var tran = connection.BeginTransaction())
            {
                try
                {
                    
                    for (int i=0; i < fuggorendeles.SelectedRows.Count; i++)
                    {
                        // Reads the id through ToString, so an empty cell makes Convert.ToInt64
                        // throw, which leads to the rollback below.
                        asztalrendelesid = Convert.ToInt64(fuggorendeles.SelectedRows[i].Cells["asztalrendelesid"].Value.ToString());

                         // Status 5 is checked before status 4, and each check reads the grid cell
                         // as it is at that moment. A row moved from 5 to 3 therefore fails the 4
                         // check and stays at 3.
                         if (fuggorendeles.SelectedRows[i].Cells["status"].Value.ToString() == "5")
                        {
                             fullstring = "UPDATE asztal_rendeles SET modo = @modo" +
                                 ",  elkuldido = @elkuldido" +
                                         ",   status = 3 " +
                                 ",  syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END " +
                                         " WHERE asztal_rendeles_etteremid = @etteremid AND asztalrendelesid = @arid";
                                          
                                    using (MySqlCommand UpdateCommand = new MySqlCommand(@fullstring, connection))
                                    {
                                        UpdateCommand.Transaction = tran;
                                        // Every parameter value passes through uresnull, so an
                                        // empty machine id, time or restaurant id is written as
                                        // NULL.
                                        UpdateCommand.Parameters.AddWithValue("@modo", uresnull(fm.gepid.ToString()));
                                        UpdateCommand.Parameters.AddWithValue("@elkuldido", uresnull(Convert.ToString(fm.curtime())));
                                        UpdateCommand.Parameters.AddWithValue("@etteremid", uresnull(fuggorendeles.SelectedRows[i].Cells["etteremid"].Value.ToString()));
                                        UpdateCommand.Parameters.AddWithValue("@arid", asztalrendelesid.ToString());
                                        UpdateCommand.ExecuteNonQuery();
                                    }
                                // The grid cells are changed inside the loop, before the commit,
                                // and show the new state at once.
                                fuggorendeles.SelectedRows[i].Cells["status"].Value = "3";
                                fuggorendeles.SelectedRows[i].Cells["status2"].Value = "Időzített";
                                fuggorendeles.SelectedRows[i].DefaultCellStyle.BackColor = Color.LightYellow;
                        }

                        // A status-4 order gets a NULL status in the database, while the grid
                        // shows it as "0" with the "Felvéve" label.
                        if (fuggorendeles.SelectedRows[i].Cells["status"].Value.ToString() == "4")
                        {
                            fullstring = "UPDATE asztal_rendeles SET modo = @modo" +
                                ",  elkuldido = @elkuldido" +
                                        ",   status = null " +
                                ",  syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END " +
                                        " WHERE asztal_rendeles_etteremid = @etteremid AND asztalrendelesid = @arid";
                                    using (MySqlCommand UpdateCommand = new MySqlCommand(@fullstring, connection))
                                    {
                                        UpdateCommand.Transaction = tran;
                                        UpdateCommand.Parameters.AddWithValue("@modo", uresnull(fm.gepid.ToString()));
                                        UpdateCommand.Parameters.AddWithValue("@elkuldido", uresnull(Convert.ToString(fm.curtime())));
                                        UpdateCommand.Parameters.AddWithValue("@etteremid", uresnull(fuggorendeles.SelectedRows[i].Cells["etteremid"].Value.ToString()));
                                        UpdateCommand.Parameters.AddWithValue("@arid", asztalrendelesid.ToString());
                                        UpdateCommand.ExecuteNonQuery();
                                    }
                                fuggorendeles.SelectedRows[i].Cells["status"].Value = "0";
                                fuggorendeles.SelectedRows[i].Cells["status2"].Value = "Felvéve";
                                fuggorendeles.SelectedRows[i].DefaultCellStyle.BackColor = Color.LightPink;
                        }


                        
                    }

                    // The commit covers every row's update together. Only after it succeeds are
                    // the detail fields refreshed.
                    tran.Commit();

                    mezokfrissit();

                }
                catch (Exception exc)
                { 
                    fm.hiba(exc.Message + " " + exc.StackTrace);
                    tran.Rollback();
                    // The grid already shows the new statuses: it is reloaded, and no kitchen
                    // ticket is printed.
                    rendelesfrissit();
                    // Returning here skips the kitchen printing below and the connection's Close,
                    // which the using block still covers.
                    return; }
            }

            connection.Close();
        }

        // konyhanyomtató
        for (int i = 0; i < fuggorendeles.SelectedRows.Count; i++)
        {
            // After the commit, a kitchen ticket with mode 0 is printed for every selected row
            // whose grid status is "0". This covers rows just moved from 4, and any row that
            // already showed "0".
            if (fuggorendeles.SelectedRows[i].Cells["status"].Value.ToString() == "0")
            {
                long arid= Convert.ToInt64(fuggorendeles.SelectedRows[i].Cells["asztalrendelesid"].Value.ToString());
                printing.konyhanyomtato(arid, "", 0, Convert.ToInt64(fuggorendeles.SelectedRows[i].Cells["etteremid"].Value), fm);
            }
        }
        }
        catch (Exception exc)
        {
            fm.hiba("rendelesek " + exc.Message + " " + exc.StackTrace);
        }
    }

    /// <summary>
    /// Saves the column choice as nine characters in c1–c9 order, "1" for checked. For example,
    /// only c1 and c3 checked gives "101000000". checkbetolt reads the same positions back.
    /// </summary>
    private void menument()
    {
            string temp = "";

            temp += c1.Checked ? "1" : "0";
            temp += c2.Checked ? "1" : "0";
            temp += c3.Checked ? "1" : "0";
            temp += c4.Checked ? "1" : "0";
            temp += c5.Checked ? "1" : "0";
            temp += c6.Checked ? "1" : "0";
            temp += c7.Checked ? "1" : "0";
            temp += c8.Checked ? "1" : "0";
            temp += c9.Checked ? "1" : "0";

            using (SQLiteConnection conn = new SQLiteConnection(fm.DBstring))
            {
                conn.Open();
                // The in-memory setting is updated before the write, so this window sees the new
                // value even if the SQLite update fails.
                fm.beallitas["frendelesoszlop"] = temp;

                // This is an UPDATE only: when the settings table has no frendelesoszlop row, no
                // row changes and the choice is kept only in memory.
                var vsql = "UPDATE settings SET value = @value WHERE var = 'frendelesoszlop'";
                using (SQLiteCommand cmd = new SQLiteCommand(vsql, conn))
                {
                    cmd.Parameters.AddWithValue("@value", temp);
                    cmd.ExecuteNonQuery();
                }
            }
    }

    /// <summary>
    /// Loads the nine checkbox states from the saved string and then applies them to the grid.
    /// </summary>
    private void checkbetolt()
    {
        try
        {
                    // Each checkbox reads one character at its index. A string shorter than nine
                    // characters makes Substring throw, which leaves the earlier checkboxes set,
                    // skips datagridfrissit and logs the error.
                    c1.Checked = fm.beallitas["frendelesoszlop"].Substring(0, 1) == "1";
                    c2.Checked = fm.beallitas["frendelesoszlop"].Substring(1, 1) == "1";
                    c3.Checked = fm.beallitas["frendelesoszlop"].Substring(2, 1) == "1";
                    c4.Checked = fm.beallitas["frendelesoszlop"].Substring(3, 1) == "1";
                    c5.Checked = fm.beallitas["frendelesoszlop"].Substring(4, 1) == "1";
                    c6.Checked = fm.beallitas["frendelesoszlop"].Substring(5, 1) == "1";
                    c7.Checked = fm.beallitas["frendelesoszlop"].Substring(6, 1) == "1";
                    c8.Checked = fm.beallitas["frendelesoszlop"].Substring(7, 1) == "1";
                    c9.Checked = fm.beallitas["frendelesoszlop"].Substring(8, 1) == "1";
                    

                    datagridfrissit();
        }
        catch (Exception exc)
        {
            fm.hiba("rendelesek " + exc.Message + " " + exc.StackTrace);
        }
    }

    /// <summary>
    /// Shows or hides each grid column by its checkbox. A missing column name throws, which leaves
    /// the earlier columns changed and logs the error.
    /// </summary>
    private void datagridfrissit()
    {
        try
        {
            fuggorendeles.Columns["dataGridViewTextBoxColumn1"].Visible = c1.Checked;
            fuggorendeles.Columns["elkuldido"].Visible = c2.Checked;
            fuggorendeles.Columns["dataGridViewTextBoxColumn2"].Visible = c3.Checked;
            fuggorendeles.Columns["dataGridViewTextBoxColumn3"].Visible = c4.Checked;
            // The checkboxes do not map to columns in order: c9 controls the customer name column,
            // and c5–c8 control courier, currency, status and note.
            fuggorendeles.Columns["ugyfelnev"].Visible = c9.Checked;
            fuggorendeles.Columns["futarnev"].Visible = c5.Checked;
            fuggorendeles.Columns["penznemm"].Visible = c6.Checked;
            fuggorendeles.Columns["status2"].Visible = c7.Checked;
            fuggorendeles.Columns["megjegyzes"].Visible = c8.Checked;
        }
        catch (Exception exc)
        {
            fm.hiba("rendelesek " + exc.Message + " " + exc.StackTrace);
        }
    }

    private void almaToolStripMenuItem_Click(System.Object sender, EventArgs e)
    {
        var item = (ToolStripMenuItem)sender;
        // Counts the checked column boxes, to tell whether the click would leave none visible.
        int cc = 0;


        if (c1.Checked) cc++;
        if (c2.Checked) cc++;
        if (c3.Checked) cc++;
        if (c4.Checked) cc++;
        if (c5.Checked) cc++;
        if (c6.Checked) cc++;
        if (c7.Checked) cc++;
        if (c8.Checked) cc++;
        if (c9.Checked) cc++;
        
        // Checking is always allowed, but unchecking is allowed only while more than one box is
        // checked. For example, with only c2 checked, clicking c2 changes nothing. The grid is
        // updated first, and the new choice is then saved.
        if (cc > 1 || item.Checked == false)
        {
            item.Checked = !item.Checked;
            datagridfrissit();
            menument();
        }
    }

    private void contextMenuStrip1_Closing(System.Object sender, ToolStripDropDownClosingEventArgs e)
    {
        // A close attempt is cancelled while the flag is false, and the flag is then set back to
        // true. The next close attempt therefore goes through unless another item press clears the
        // flag again.
        e.Cancel = !CloseContextMenu;
        CloseContextMenu = true;
    }

    private void almaToolStripMenuItem_MouseDown(System.Object sender, MouseEventArgs e)
    {
        // Pressing a menu item clears the flag, so the close that follows the click is cancelled
        // and the menu stays open for further column toggles.
        this.CloseContextMenu = false;
    }

    private void contextMenuStrip1_Opening(System.Object sender, System.ComponentModel.CancelEventArgs e)
    {
        // The flag is also cleared on opening, so the first close attempt after the menu opens is
        // cancelled as well.
        this.CloseContextMenu = false;
    }

    private void fuggorendeles_MouseEnter(System.Object sender, EventArgs e)
    {
        // The grid takes input focus as soon as the mouse enters it, without a click.
        fuggorendeles.Focus();
    }

    private void gomb511_Click(System.Object sender, EventArgs e)
    {
        try
        {
            if (fuggorendeles.SelectedRows.Count == 0) return;
            for (int i=0; i < fuggorendeles.SelectedRows.Count; i++)
            {
                long etteremid = Convert.ToInt64(fuggorendeles.SelectedRows[i].Cells["etteremid"].Value);
                long asztalrendelesid = Convert.ToInt64(fuggorendeles.SelectedRows[i].Cells["asztalrendelesid"].Value);
                // Sends each selected order to printing.konyhanyomtato with mode 2. An exception
                // on one row stops the remaining rows.
                printing.konyhanyomtato(asztalrendelesid, "", 2, etteremid, fm); // konyhanyomtatás
            }
        }
        catch (Exception exc)
        {
            fm.hiba("rendelesek " + exc.Message + " " + exc.StackTrace);
        }
    }

    private void cimkereses_TextChanged(object sender, EventArgs e)
    {
        // Every text change, so every keystroke, reloads the order list.
        rendelesfrissit();
    }

    private void timer1_Tick(object sender, EventArgs e)
    {
        // The timer calls rendelesfrissit2, not the rendelesfrissit used by the filters.
        rendelesfrissit2();
    }

    private void futarszuro_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Each filter change reloads the list with the current values of all filters.
        rendelesfrissit();
    }

    private void penznemszuro_SelectedIndexChanged(object sender, EventArgs e)
    {
        rendelesfrissit();
    }

    private void allapotszuro_SelectedIndexChanged(object sender, EventArgs e)
    {
        rendelesfrissit();
    }

    /// <summary>
    /// "Zárás": the selected orders, all out with the courier (status 1), are closed with status
    /// 2 and leave the list.
    /// </summary>
    private void nonFocusButton1_Click(object sender, EventArgs e)
    {
        try
        {
            // With nothing selected, neither the status write nor the reload happens.
            if (fuggorendeles.SelectedRows.Count == 0) return;
            kijeloltiras("status", 2);
            // The list is reloaded after the write, so the closed orders disappear from the grid.
            rendelesfrissit();
        }
        catch (Exception exc)
        {
            fm.hiba("rendelesek " + exc.Message + " " + exc.StackTrace);
        }
    }

    /// <summary>"Módosítás" opens the order window on the first selected order.</summary>
    private void modositas_Click(object sender, EventArgs e)
    {
        try
        {
            if (fuggorendeles.SelectedRows.Count == 0) return;
            // Only the first selected row is used, even when more rows are selected.
            long asztalrendelesid = Convert.ToInt64(fuggorendeles.SelectedRows[0].Cells["asztalrendelesid"].Value);
            long etteremid = Convert.ToInt64(fuggorendeles.SelectedRows[0].Cells["etteremid"].Value);
            // The edit window is shown modelessly as an MDI child of fm, and nothing here reloads
            // this list when it closes.
            new termek(fm, asztalrendelesid, etteremid) { MdiParent = fm }.Show();
        }
        catch (Exception exc)
        {
            fm.hiba("rendelesek " + exc.Message + " " + exc.StackTrace);
        }
    }

    /// <summary>
    /// "Térkép" shows the selected orders' addresses that have coordinates (hazhoz_cimek
    /// kord1/kord2) on the map, each pin named after the customer.
    /// </summary>
    private void terkep_Click(object sender, EventArgs e)
    {
        try
        {
            // Collects one point for each selected order that has coordinates. Orders without
            // kord1 or kord2 add nothing.
            List<terkepkordinataclass> pontok = new List<terkepkordinataclass>();
            using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
            {
                conn.Open();
                for (int i = 0; i < fuggorendeles.SelectedRows.Count; i++)
                {
                    // One query runs per selected row. The courier table is LEFT JOINed, so an
                    // order without a courier still gives a point, with an empty courier name.
                    string sql = "SELECT IFNULL(futarnev, '') as futarnev, nev, kord1, kord2 FROM asztal_rendeles JOIN hazhoz_cimek ON hazhozcim_id = cimekid JOIN hazhoz_ugyfel ON ugyfelid = ugyfel_id " +
                        " LEFT JOIN hazhoz_futar ON futarid = hazhozfutar_id AND hazhoz_futar_etteremid = asztal_rendeles_etteremid " +
                        " WHERE kord1 is not null AND kord2 is not null AND asztal_rendeles_etteremid = @etteremid AND asztalrendelesid = @asztalrendelesid";
                    using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@etteremid", fuggorendeles.SelectedRows[i].Cells["etteremid"].Value.ToString());
                        cmd.Parameters.AddWithValue("@asztalrendelesid", fuggorendeles.SelectedRows[i].Cells["asztalrendelesid"].Value.ToString());
                        using (MySqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                terkepkordinataclass pont = new terkepkordinataclass();
                                pont.fnev = printing.ekezetconvert(reader["futarnev"].ToString());
                                pont.nev = printing.ekezetconvert(reader["nev"].ToString());
                                pont.kord1 = Convert.ToDouble(reader["kord1"]);
                                pont.kord2 = Convert.ToDouble(reader["kord2"]);
                                pontok.Add(pont);
                            }
                        }
                    }
                }
            }
            // With no points found, no map window is opened.
            if (pontok.Count == 0) return;
            string[] fnevek = new string[pontok.Count];
            string[] nevek = new string[pontok.Count];
            // The three arrays are parallel: index i holds the courier name, the customer name,
            // and in kordinatak row i, kord1 in column 0 and kord2 in column 1.
            double[,] kordinatak = new double[pontok.Count, 2];
            for (int i = 0; i < pontok.Count; i++)
            {
                fnevek[i] = pontok[i].fnev;
                nevek[i] = pontok[i].nev;
                kordinatak[i, 0] = pontok[i].kord1;
                kordinatak[i, 1] = pontok[i].kord2;
            }
            // Made in a delegate: where WPF can't load, the map window's type then fails inside this try.
            ((Action)(() => new terkep(fnevek, nevek, kordinatak).Show()))();
        }
        catch (Exception exc)
        {
            fm.hiba("rendelesek " + exc.Message + " " + exc.StackTrace);
        }
    }

    private void rendeleslista_SelectionChanged(object sender, EventArgs e)
    {
        // The item lines are only shown, not picked.
        rendeleslista.ClearSelection();
    }

    private void rendelesek_ResizeEnd(object sender, EventArgs e)
    {
        // The filter area is laid out again with szurorendez(1) once a resize ends.
        szurorendez(1);
    }

    /// <summary>
    /// Two translucent rounded rectangles form the window frame; white panels sit behind the
    /// filter and order list, and behind the item list with its fields and buttons.
    /// </summary>
    private void rendelesek_Paint(object sender, PaintEventArgs e)
    {
        this.SuspendLayout();
        // Every rectangle is measured from the client size with a 5-pixel margin.
        int margo = 5;
        Graphics g = e.Graphics;
        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        // The outer frame is inset by 5 pixels on each side. For example, an 800×600 client area
        // gives a 790×590 rectangle at (5,5).
        g.FillRoundedRectangle(new SolidBrush(Color.FromArgb(100, 170, 170, 170)), margo, margo, ClientSize.Width - 2 * margo, ClientSize.Height - 2 * margo, 10);
        // The second rectangle is inset by 7 pixels, giving 786×586 at (7,7) in the same example.
        // Because both use alpha 100, the overlap looks darker than the 2-pixel outer rim.
        g.FillRoundedRectangle(new SolidBrush(Color.FromArgb(100, 170, 170, 170)), margo + 2, margo + 2, ClientSize.Width - 4 - 2 * margo, ClientSize.Height - 4 - 2 * margo, 10);
        g.DrawRoundedRectangle(new Pen(ControlPaint.Light(SystemColors.InactiveBorder, 0f)), margo + 2, margo + 2, ClientSize.Width - 4 - 2 * margo, ClientSize.Height - 4 - 2 * margo, 10);
        // The white panel reaches 10 pixels beyond the filter area's left and top and the order
        // grid's right and bottom edges. Its width is the grid's right edge plus 20 minus the
        // filter's left edge.
        g.FillRoundedRectangle(new SolidBrush(Color.White), szuro.Left - 10, szuro.Top - 10, fuggorendeles.Right + 20 - szuro.Left, fuggorendeles.Bottom + 20 - szuro.Top, 5);
        // The second white panel runs from the item list's top-left corner down to the szamla
        // control's bottom edge, with the same 10-pixel margin.
        g.FillRoundedRectangle(new SolidBrush(Color.White), rendeleslista.Left - 10, rendeleslista.Top - 10, rendeleslista.Right + 20 - rendeleslista.Left, szamla.Bottom + 20 - rendeleslista.Top, 5);
        this.ResumeLayout();
    }

    protected override void Dispose(bool disposing)
    {
        // The components container is disposed only on an explicit dispose, not during
        // finalization, and the base class then releases the form itself.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
}
