/*
 * Lets the user link a terminal number, a print profile and a printer for one restaurant, showing
 * the active links in a grid and keeping them in a MySQL database. Load fills the restaurant combo
 * from fm.etteremlista and calls etteremlista_SelectedIndexChanged, which reloads the grid and the
 * terminal, profile and printer lists for the chosen restaurant, adding missing printer_gep_szamla
 * rows on the way. Selecting a grid row selects the matching entry in each list; Mentés then
 * updates that link or, with no row selected, inserts a new one, and Törlés marks the selected
 * link with valid = 1, and both reload through the restaurant handler afterwards. meretvaltas
 * positions every control on load and resize, and the Paint handler draws rounded panels around
 * the positions it sets. List and grid handlers are detached while data sources are swapped, so
 * rebinding does not run them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace RalnoBex
{
    public partial class profiltarsitas : Form
    {

        public profiltarsitas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The MDI parent cast to Form1, set in Load; every handler reads the connection string,
        /// the language key and the error reporter fm.hiba through it, so the form must be opened
        /// as an MDI child of a Form1.
        /// </summary>
        Form1 fm;

        /// <summary>
        /// Builds the restaurant choices, loads that restaurant's data, decides whether the
        /// restaurant picker is shown, and only then lays out the form, because meretvaltas reads
        /// etteremlista.Visible.
        /// </summary>
        private void profiltarsitas_Load(object sender, System.EventArgs e)
        {
            fm = (Form1)MdiParent;
            try
            {
                this.DoubleBuffered = true;
                List<etteremtipus2> etstrul = new List<etteremtipus2>();

                for (int i = 0; i < fm.etteremlista.Length; i++)
                {
                    // An aktetteremid of -100 admits every restaurant in fm.etteremlista; any
                    // other value admits only the entry with that ettermekid, so the combo then
                    // holds one item.
                    if ((fm.aktetteremid == -100 || fm.etteremlista[i].ettermekid == fm.aktetteremid) )
                    {
                        etteremtipus2 et = new etteremtipus2();
                        et.ettermekid = fm.etteremlista[i].ettermekid;
                        et.etteremnev = fm.etteremlista[i].etteremnev;
                        etstrul.Add(et);
                    }

                }

                // Detached while DataSource and SelectedIndex are set, because each of those can
                // raise SelectedIndexChanged and start a full database reload; the handler is
                // reattached and then called exactly once by hand.
                etteremlista.SelectedIndexChanged -= etteremlista_SelectedIndexChanged;
                etteremlista.DataSource = etstrul;
                etteremlista.ValueMember = "ettermekid";
                etteremlista.DisplayMember = "etteremnev";
                // Index 0 selects the first admitted restaurant, which the database load below
                // reads through SelectedItem.
                etteremlista.SelectedIndex = 0;
                etteremlista.SelectedIndexChanged += etteremlista_SelectedIndexChanged;

                etteremlista_SelectedIndexChanged(this, null);

                // With a single restaurant there is nothing to choose, so the combo and its label
                // are hidden and meretvaltas moves the grid up to where the combo sits.
                if (etteremlista.Items.Count > 1)
                {
                    etteremlista.Visible = true;
                    label4.Visible = true;
                }
                else
                {
                    etteremlista.Visible = false;
                    label4.Visible = false;
                }
                meretvaltas();

            }
            catch (Exception ex)
            {

                                fm.hiba(ex.Message + " " + ex.StackTrace);
            }

        }

        /// <summary>
        /// Positions all controls from the current client size: the grid and the three buttons fill
        /// the upper part, and the three lists with their labels share the rest. Called on load and
        /// on every resize.
        /// </summary>
        public void meretvaltas()
        {
            try
            {
                this.SuspendLayout();
                // When the combo is hidden the grid takes over its top, otherwise it starts 10
                // pixels below it.
                if (etteremlista.Visible) profiltarsitasok.Top = etteremlista.Bottom + 10;
                else profiltarsitasok.Top = etteremlista.Top;
                profiltarsitasok.Width = this.ClientSize.Width - 50;
                // The grid gets half of the height left after its top offset, one label, one
                // button row and the fixed gaps (20, 25, 5, 25). For example, with a client height
                // of 562, a grid top of 56, a label height of 17 and a button height of 51, the
                // result is (562 - 199) / 2 = 181 by integer division.
                profiltarsitasok.Height = (this.ClientSize.Height - label1.Height - ujprofil.Height - 20 - profiltarsitasok.Top - 25 - 5 - 25) / 2;
                profiltarsitasok.Left = 25;
                ujprofil.Top = profiltarsitasok.Bottom + 10;
                mentesprofil.Top = profiltarsitasok.Bottom + 10;
                torlesprofil.Top = profiltarsitasok.Bottom + 10;
                // The three lists split the width that remains after two 25-pixel outer margins
                // and two 25-pixel gaps; a client width of 784 gives (784 - 100) / 3 = 228 per
                // list.
                terminallist.Width = (this.ClientSize.Width - 50 - 50) / 3;
                profillist.Width = terminallist.Width;
                printerlist.Width = terminallist.Width;
                terminallist.Left = 25;
                profillist.Left = terminallist.Right + 25;
                // The printer list is aligned to the grid's right edge rather than placed after
                // the profile list. With width 784 the grid's right edge is 759, so the printer
                // list starts at 531, while the profile list spans 278 to 506, which leaves the
                // same 25-pixel gap.
                printerlist.Left = profiltarsitasok.Right - printerlist.Width;

                label1.Top = ujprofil.Bottom + 25;
                label2.Top = ujprofil.Bottom + 25;
                label3.Top = ujprofil.Bottom + 25;

                label1.Left = terminallist.Left;
                label3.Left = profillist.Left;
                label2.Left = printerlist.Left;

                // All three labels share one Top, so taking the list tops from label2 aligns all
                // three lists.
                printerlist.Top = label2.Bottom + 5;
                terminallist.Top = label2.Bottom + 5;
                profillist.Top = label2.Bottom + 5;

                // Each list stretches to 15 pixels above the bottom of the client area.
                profillist.Height = this.ClientSize.Height - profillist.Top - 15;
                terminallist.Height = this.ClientSize.Height - profillist.Top - 15;
                printerlist.Height = this.ClientSize.Height - profillist.Top - 15;

                torlesprofil.Left = 25;
                ujprofil.Left = torlesprofil.Right + 10;
                mentesprofil.Left = ujprofil.Right + 10;



                // Forces a repaint so the rounded panels drawn in nyomprofil_Paint follow the new
                // control positions.
                this.Invalidate();
                this.ResumeLayout();

            }
            catch (Exception ex)
            {

                                fm.hiba(ex.Message + " " + ex.StackTrace);
            }

        }

        /// <summary>
        /// Draws the form background: two overlapping translucent grey rounded rectangles inset by
        /// m pixels plus a light border, then one white rounded panel behind each control group.
        /// Every panel is computed from live control positions, so it depends on meretvaltas having
        /// run.
        /// </summary>
        private void nyomprofil_Paint(object sender, PaintEventArgs e)
        {
            this.SuspendLayout();
            int m = 5;


            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            GraphicsExtension.FillRoundedRectangle(g, new SolidBrush(Color.FromArgb(100, 170, 170, 170)), m, m, this.ClientSize.Width - 2 * m, this.ClientSize.Height - 2 * m, 10);
            GraphicsExtension.FillRoundedRectangle(g, new SolidBrush(Color.FromArgb(100, 170, 170, 170)), m + 2, m + 2, this.ClientSize.Width - 4 - 2 * m, this.ClientSize.Height - 4 - 2 * m, 10);

            GraphicsExtension.DrawRoundedRectangle(g, new Pen(ControlPaint.Light(SystemColors.InactiveBorder, 0f)), m + 2, m + 2, this.ClientSize.Width - 4 - 2 * m, this.ClientSize.Height - 4 - 2 * m, 10);


            // The panel starts 10 pixels up and left of label4 and reaches 10 pixels past the
            // grid's right edge and the buttons' bottom edge; label4 still anchors the panel when
            // it is hidden.
            GraphicsExtension.FillRoundedRectangle(g, new SolidBrush(Color.FromArgb(255, 255, 255, 255)), label4.Left - 10, label4.Top - 10, profiltarsitasok.Right + 20 - label4.Left, ujprofil.Bottom + 20 - label4.Top, 5);
            // The three list panels follow the same pattern, each one framing its label and its
            // list with 10 pixels of padding.
            GraphicsExtension.FillRoundedRectangle(g, new SolidBrush(Color.FromArgb(255, 255, 255, 255)), label1.Left - 10, label1.Top - 10, terminallist.Right + 20 - label1.Left, terminallist.Bottom + 20 - label1.Top, 5);
            GraphicsExtension.FillRoundedRectangle(g, new SolidBrush(Color.FromArgb(255, 255, 255, 255)), label3.Left - 10, label3.Top - 10, profillist.Right + 20 - label3.Left, profillist.Bottom + 20 - label3.Top, 5);
            GraphicsExtension.FillRoundedRectangle(g, new SolidBrush(Color.FromArgb(255, 255, 255, 255)), label2.Left - 10, label2.Top - 10, printerlist.Right + 20 - label2.Left, printerlist.Bottom + 20 - label2.Top, 5);

            this.ResumeLayout();

        }

        /// <summary>
        /// Reloads everything for the selected restaurant on one connection, in order: the grid of
        /// active links, the profile list, missing terminal rows, the terminal list and the printer
        /// list. Any failure is reported through fm.hiba, and the controls keep whatever was loaded
        /// before the failure.
        /// </summary>
        private void etteremlista_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                int maxgep = 0;

                // Needs a selected restaurant; both the ID and the cast depend on the combo being
                // bound to etteremtipus2 items.
                long ettermekid = ((etteremtipus2)etteremlista.SelectedItem).ettermekid;

                using (MySqlConnection mySQLconn = new MySqlConnection(fm.DBdstring))
                {
                    mySQLconn.Open();

                    profiltarsitasok.Rows.Clear();
                    // The grid's SelectionChanged stays detached while rows are added, and the
                    // selection is cleared before it is reattached, so refilling does not push a
                    // row's IDs into the lists.
                    profiltarsitasok.SelectionChanged -= profiltarsitasok_SelectionChanged;
                    // Returns only links that are not deleted (valid NULL or empty), joined to
                    // their profile and printer within the same restaurant, sorted by terminal,
                    // profile and printer.
                    String sql = "SELECT tarsitasid, gep_id, sablon_id, printer_id, sablonnev, printernev  FROM printer_sablon_tarsitas  JOIN printer_sablon ON sablon_id = printersablonid and printer_sablon_tarsitas_etteremid = printer_sablon_etteremid  JOIN printer ON  printer_id = printerid AND printer_etteremid = printer_sablon_tarsitas_etteremid  WHERE printer_sablon_tarsitas_etteremid = @etteremid AND (printer_sablon_tarsitas.valid is null OR printer_sablon_tarsitas.valid = '')  ORDER BY gep_id, sablon_id, printer_id";

                    using (MySqlCommand mySQLcomm = new MySqlCommand(sql, mySQLconn))
                    {
                        mySQLcomm.Parameters.AddWithValue("@etteremid", ettermekid);
                        using (MySqlDataReader rdr = mySQLcomm.ExecuteReader())
                        {
                            while (rdr.Read())
                            {

                                // The values follow the designer's column order: the link ID and
                                // three visible texts, then the hidden terminal, profile and
                                // printer IDs that the selection, save and delete handlers read by
                                // column name.
                                profiltarsitasok.Rows.Add(Convert.ToInt64(rdr["tarsitasid"]), Program.szavak[fm.nyelvek]["terminal"] + " " + rdr["gep_id"].ToString(), rdr["sablonnev"].ToString(), rdr["printernev"].ToString(), Convert.ToInt32(rdr["gep_id"]), Convert.ToInt64(rdr["sablon_id"]), Convert.ToInt64(rdr["printer_id"]));

                            }
                        }
                    }
                    profiltarsitasok.ClearSelection();
                    profiltarsitasok.SelectionChanged += profiltarsitasok_SelectionChanged;

                    List<profilstruct> proflista = new List<profilstruct>();

                    // Only profiles whose valid column is NULL are offered, sorted by name.
                    sql = "SELECT * FROM printer_sablon WHERE valid is null AND printer_sablon_etteremid = @etteremid ORDER BY sablonnev";
                    using (MySqlCommand mySQLcomm = new MySqlCommand(sql, mySQLconn))
                    {
                        mySQLcomm.Parameters.AddWithValue("@etteremid", ettermekid);
                        using (MySqlDataReader rdr = mySQLcomm.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                profilstruct pr = new profilstruct();
                                pr.sablonnev = rdr["sablonnev"].ToString();
                                pr.termek_id = rdr["termek_id"].ToString();
                                pr.fokateg = rdr["fokateg"].ToString();
                                pr.alkateg = rdr["alkateg"].ToString();
                                pr.printersablonid = Convert.ToInt64(rdr["printersablonid"]);
                                pr.peldany = Convert.ToInt32(rdr["peldany"]);

                                proflista.Add(pr);
                            }
                        }
                    }

                    profillist.SelectedIndexChanged -= profillist_SelectedIndexChanged;
                    profillist.DataSource = proflista;
                    profillist.DisplayMember = "sablonnev";
                    profillist.ValueMember = "printersablonid";
                    // After rebinding no profile is preselected, so a save needs an explicit
                    // choice or a grid row.
                    profillist.SelectedIndex = -1;
                    profillist.SelectedIndexChanged += profillist_SelectedIndexChanged;


                    List<long> ujgeplista = new List<long>();
                    // maxgep is the number of terminals for the restaurant, and the terminal
                    // numbers run from 1 up to that value.
                    sql = "SELECT maxgep FROM raktar_ettermek WHERE ettermekid = @etteremid";
                    using (MySqlCommand mySQLcomm = new MySqlCommand(sql, mySQLconn))
                    {
                        mySQLcomm.Parameters.AddWithValue("@etteremid", ettermekid);
                        maxgep = Convert.ToInt32(mySQLcomm.ExecuteScalar());
                    }
                    String getnums = "";
                    // Builds a derived table of numbers from 1 to maxgep; for maxgep 3 it reads
                    // "SELECT 1 as gepid UNION SELECT 2 as gepid UNION SELECT 3 as gepid".
                    for (int i = 1; i <= maxgep; i++)
                    {
                        getnums += "SELECT " + i.ToString() + " as gepid";
                        if (i < maxgep) getnums += " UNION ";
                    }


                    // A left join with a NULL test keeps only the terminal numbers that have no
                    // printer_gep_szamla row for this restaurant.
                    sql = "select gepid from (" + getnums + ") t  left join printer_gep_szamla on gepid = gep_id AND printer_gep_szamla_etteremid = @etteremid  where gep_id is null";
                    using (MySqlCommand mySQLcomm = new MySqlCommand(sql, mySQLconn))
                    {
                        mySQLcomm.Parameters.AddWithValue("@etteremid", ettermekid);
                        using (MySqlDataReader rdr = mySQLcomm.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                ujgeplista.Add(Convert.ToInt64(rdr["gepid"]));

                            }
                        }
                    }

                    // The missing rows are inserted in one transaction, so either all of them are
                    // added or none; on failure the error is reported and loading continues with
                    // the next query.
                    if (ujgeplista.Count > 0)
                    {
                        using (MySqlTransaction myTrans = mySQLconn.BeginTransaction()) //transaction stuff
                        {
                            try
                            {

                                for (int i = 0; i < ujgeplista.Count; i++)
                                {
                                    sql = "INSERT INTO printer_gep_szamla (gep_id, printer_gep_szamla_etteremid) VALUES (@gepid ,@etteremid)";
                                    using (MySqlCommand mySQLcomm = new MySqlCommand(sql, mySQLconn))
                                    {
                                        mySQLcomm.Transaction = myTrans;
                                        mySQLcomm.Parameters.AddWithValue("@gepid", ujgeplista[i]);
                                        mySQLcomm.Parameters.AddWithValue("@etteremid", ettermekid);
                                        mySQLcomm.ExecuteNonQuery();
                                    }
                                }

                                myTrans.Commit();


                            }
                            catch (Exception ex)
                            {

                                myTrans.Rollback(); //transaction rollback  
                                fm.hiba("szamlanyomform " + ex.Message + " " + ex.StackTrace);
                            }
                        }
                    }



                    // Lists every terminal number from 1 to maxgep with its assigned printer,
                    // using -1 where the joined printer_id is NULL.
                    sql = "SELECT gepid, IFNULL(printer_id, -1) as printer_id  FROM (" + getnums + ") t  left join printer_gep_szamla on gepid = gep_id AND printer_gep_szamla_etteremid = @etteremid";

                    List<szamlanyomstruct> nyomtsz = new List<szamlanyomstruct>();
                    using (MySqlCommand mySQLcomm = new MySqlCommand(sql, mySQLconn))
                    {
                        mySQLcomm.Parameters.AddWithValue("@etteremid", ettermekid);
                        using (MySqlDataReader rdr = mySQLcomm.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                szamlanyomstruct nyomjel = new szamlanyomstruct();
                                nyomjel.gepid = Convert.ToInt32(rdr["gepid"]);
                                nyomjel.printerid = Convert.ToInt64(rdr["printer_id"]);
                                nyomjel.modo = 0;
                                nyomjel.nev = Program.szavak[fm.nyelvek]["terminal"] + " " + rdr["gepid"].ToString();
                                nyomtsz.Add(nyomjel);

                            }
                        }
                    }


                    terminallist.SelectedIndexChanged -= terminallist_SelectedIndexChanged;
                    terminallist.DataSource = nyomtsz;
                    terminallist.DisplayMember = "nev";
                    terminallist.ValueMember = "gepid";
                    terminallist.SelectedIndex = -1;
                    terminallist.SelectedIndexChanged += terminallist_SelectedIndexChanged;


                    List<printerstruct> printerek = new List<printerstruct>();

                    // Printers whose invalid column is NULL are offered.
                    sql = "SELECT * FROM printer WHERE printer_etteremid =@etteremid AND invalid is null ";
                    using (MySqlCommand mySQLcomm = new MySqlCommand(sql, mySQLconn))
                    {
                        mySQLcomm.Parameters.AddWithValue("@etteremid", ettermekid);
                        using (MySqlDataReader rdr = mySQLcomm.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                printerstruct ps = new printerstruct();
                                ps.printerid = Convert.ToInt64(rdr["printerid"]);
                                ps.printernev = rdr["printernev"].ToString();

                                printerek.Add(ps);

                            }
                        }
                    }



                    printerlist.SelectedIndexChanged -= printerlist_SelectedIndexChanged;
                    printerlist.DataSource = printerek;
                    printerlist.DisplayMember = "printernev";
                    printerlist.ValueMember = "printerid";
                    printerlist.SelectedIndex = -1;
                    printerlist.SelectedIndexChanged += printerlist_SelectedIndexChanged;

                    profillist_SelectedIndexChanged(this, null);

                }



            }
            catch (Exception ex)
            {

                                fm.hiba(ex.Message+" "+ex.StackTrace);
            }
        }

        /// <summary>
        /// Clears the parent's reference so Form1 no longer holds this closed instance.
        /// </summary>
        private void profiltarsitas_FormClosed(object sender, FormClosedEventArgs e)
        {
            fm.profiltarsitasform = null;
        }

        private void profillist_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void terminallist_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void printerlist_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void profiltarsitas_Resize(object sender, EventArgs e)
        {
            // Relays out the controls for the new client size; meretvaltas also triggers the
            // repaint.
            meretvaltas();
        }

        /// <summary>
        /// Mirrors the selected link into the three lists by matching the hidden ID cells against
        /// item IDs as strings. A list whose items contain no match keeps its previous selection.
        /// With no selected row, all three lists are cleared and delete is disabled.
        /// </summary>
        private void profiltarsitasok_SelectionChanged(object sender, EventArgs e)
        {

            try
            {
                if (profiltarsitasok.SelectedRows.Count > 0)
                {

                    for (int i = 0; i < terminallist.Items.Count; i++)
                    {
                        // Scans every item, so if several items matched, the last one would stay
                        // selected.
                        if (((szamlanyomstruct)terminallist.Items[i]).gepid.ToString() == profiltarsitasok.SelectedRows[0].Cells["gepidm"].Value.ToString()) terminallist.SelectedIndex = i;
                    }

                    for (int i = 0; i < profillist.Items.Count; i++)
                    {
                        if (((profilstruct)profillist.Items[i]).printersablonid.ToString() == profiltarsitasok.SelectedRows[0].Cells["profilidm"].Value.ToString()) profillist.SelectedIndex = i;
                    }

                    for (int i = 0; i < printerlist.Items.Count; i++)
                    {
                        if (((printerstruct)printerlist.Items[i]).printerid.ToString() == profiltarsitasok.SelectedRows[0].Cells["printeridm"].Value.ToString()) printerlist.SelectedIndex = i;
                    }

                    // Delete is enabled only while a link row is selected, because
                    // torlesprofil_Click acts on SelectedRows[0].
                    torlesprofil.Enabled = true;
                }
                else
                {
                    printerlist.SelectedIndex = -1;
                    profillist.SelectedIndex = -1;
                    terminallist.SelectedIndex = -1;

                    torlesprofil.Enabled = false;
                }
            }
            catch (Exception ex)
            {

                                fm.hiba(ex.Message + " " + ex.StackTrace);
            }
        }

        private void ujprofil_Click(object sender, EventArgs e)
        {
            // Clearing the grid selection runs the SelectionChanged handler, which empties the
            // three lists, so the next Mentés inserts a new link instead of updating one.
            profiltarsitasok.ClearSelection();
        }

        /// <summary>
        /// Saves the current terminal, profile and printer choice: it updates the selected link or,
        /// with no row selected, inserts a new one, then reloads and reselects the saved row by its
        /// ID.
        /// </summary>
        private void mentesprofil_Click(object sender, EventArgs e)
        {
            try
            {

                // If any of the three lists has no selection, the handler returns without saving
                // or reporting anything.
                if (printerlist.SelectedIndex == -1) return;
                if (profillist.SelectedIndex == -1) return;
                if (terminallist.SelectedIndex == -1) return;


                long ettermekid = ((etteremtipus2)etteremlista.SelectedItem).ettermekid;
                long tarsitasid = 0;

                if (profiltarsitasok.SelectedRows.Count > 0)
                {
                    using (MySqlConnection mySQLconn = new MySqlConnection(fm.DBdstring))
                    {
                        mySQLconn.Open();
                        using (MySqlTransaction myTrans = mySQLconn.BeginTransaction()) //transaction stuff
                        {
                            try
                            {

                                // The syncfel CASE keeps 2 as 2, keeps NULL as NULL and turns 1
                                // into 2; any other value becomes NULL, because the CASE has no
                                // ELSE.
                                String sql = "UPDATE printer_sablon_tarsitas SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END,  gep_id = @gepid, sablon_id  = @sablonid , printer_id = @printerid WHERE printer_sablon_tarsitas_etteremid = @etteremid AND tarsitasid = @tarsitasid";
                                // The ID is kept so the same row can be selected again after the
                                // reload.
                                tarsitasid = Convert.ToInt64(profiltarsitasok.SelectedRows[0].Cells["tarsitasid"].Value.ToString());

                                using (MySqlCommand mySQLcomm = new MySqlCommand(sql, mySQLconn))
                                {
                                    mySQLcomm.Transaction = myTrans;
                                    mySQLcomm.Parameters.AddWithValue("@gepid", ((szamlanyomstruct)terminallist.SelectedItem).gepid);
                                    mySQLcomm.Parameters.AddWithValue("@sablonid", ((profilstruct)profillist.SelectedItem).printersablonid);
                                    mySQLcomm.Parameters.AddWithValue("@printerid", ((printerstruct)printerlist.SelectedItem).printerid);
                                    mySQLcomm.Parameters.AddWithValue("@etteremid", ettermekid);
                                    mySQLcomm.Parameters.AddWithValue("@tarsitasid", tarsitasid);
                                    mySQLcomm.ExecuteNonQuery();
                                }



                                myTrans.Commit();


                            }
                            catch (Exception ex)
                            {

                                myTrans.Rollback(); //transaction rollback  

                                fm.hiba(ex.Message + " " + ex.StackTrace);
                            }
                        }
                    }
                }
                else
                {
                    using (MySqlConnection mySQLconn = new MySqlConnection(fm.DBdstring))
                    {
                        mySQLconn.Open();
                        using (MySqlTransaction myTrans = mySQLconn.BeginTransaction()) //transaction stuff
                        {
                            try
                            {

                                // New IDs are allocated within a block for fm.gepid: values
                                // greater than (gepid - 1) * 100000000 and less than gepid *
                                // 100000000. For gepid 3, an empty block yields 200000000 through
                                // IFNULL, so the first ID is 200000001; otherwise the highest ID
                                // in the block is incremented by one.
                                String sql = "SELECT IFNULL(max(tarsitasid) , @also) as maxid FROM printer_sablon_tarsitas WHERE printer_sablon_tarsitas_etteremid = @etteremid AND tarsitasid > @also AND tarsitasid < @felso";
                                using (MySqlCommand mySQLcomm = new MySqlCommand(sql, mySQLconn))
                                {
                                    mySQLcomm.Parameters.AddWithValue("@also", (fm.gepid - 1) * 100000000);
                                    mySQLcomm.Parameters.AddWithValue("@felso", (fm.gepid) * 100000000);
                                    mySQLcomm.Parameters.AddWithValue("@etteremid", ettermekid);
                                    tarsitasid = Convert.ToInt64(mySQLcomm.ExecuteScalar());
                                }

                                tarsitasid++;

                                // valid and syncfel are not supplied, so the new row gets whatever
                                // the columns default to, and it appears in the grid only if valid
                                // ends up NULL or empty.
                                sql = "INSERT INTO printer_sablon_tarsitas (tarsitasid, printer_sablon_tarsitas_etteremid, gep_id, sablon_id, printer_id) VALUES (@tarsitasid, @etteremid, @gepid, @sablonid, @printerid)";

                                using (MySqlCommand mySQLcomm = new MySqlCommand(sql, mySQLconn))
                                {
                                    mySQLcomm.Transaction = myTrans;
                                    mySQLcomm.Parameters.AddWithValue("@tarsitasid", tarsitasid);
                                    mySQLcomm.Parameters.AddWithValue("@etteremid", ettermekid);
                                    mySQLcomm.Parameters.AddWithValue("@gepid", ((szamlanyomstruct)terminallist.SelectedItem).gepid);
                                    mySQLcomm.Parameters.AddWithValue("@sablonid", ((profilstruct)profillist.SelectedItem).printersablonid);
                                    mySQLcomm.Parameters.AddWithValue("@printerid", ((printerstruct)printerlist.SelectedItem).printerid);
                                    mySQLcomm.ExecuteNonQuery();
                                }



                                myTrans.Commit();


                            }
                            catch (Exception ex)
                            {

                                myTrans.Rollback(); //transaction rollback  
                                fm.hiba(ex.Message + " " + ex.StackTrace);
                            }
                        }
                    }
                }

                // The reload runs whether the transaction committed or rolled back. Selecting the
                // matching row afterwards runs SelectionChanged, which restores the three list
                // selections and enables delete.
                etteremlista_SelectedIndexChanged(this, null);

                for (int i = 0; i < profiltarsitasok.Rows.Count; i++)
                {
                    if (profiltarsitasok.Rows[i].Cells["tarsitasid"].Value.ToString() == tarsitasid.ToString()) profiltarsitasok.Rows[i].Selected = true;
                }


            }
            catch (Exception ex)
            {

                                fm.hiba(ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Marks the selected link as deleted instead of removing the row, using the same syncfel
        /// rule as the update, and reloads so the grid query filters it out. With no row selected,
        /// nothing happens.
        /// </summary>
        private void torlesprofil_Click(object sender, EventArgs e)
        {
            try
            {
                long ettermekid = ((etteremtipus2)etteremlista.SelectedItem).ettermekid;

                if (profiltarsitasok.SelectedRows.Count > 0)
                {
                    using (MySqlConnection mySQLconn = new MySqlConnection(fm.DBdstring))
                    {
                        mySQLconn.Open();
                        using (MySqlTransaction myTrans = mySQLconn.BeginTransaction()) //transaction stuff
                        {
                            try
                            {

                                // Setting valid = 1 makes the row fail the grid query's "valid is
                                // null or empty" filter on the next load.
                                String sql = "UPDATE printer_sablon_tarsitas SET valid = 1 , syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END  WHERE printer_sablon_tarsitas_etteremid = @etteremid AND tarsitasid = @tarsitasid";

                                using (MySqlCommand mySQLcomm = new MySqlCommand(sql, mySQLconn))
                                {
                                    mySQLcomm.Transaction = myTrans;
                                    mySQLcomm.Parameters.AddWithValue("@etteremid", ettermekid);
                                    mySQLcomm.Parameters.AddWithValue("@tarsitasid", profiltarsitasok.SelectedRows[0].Cells["tarsitasid"].Value.ToString());
                                    mySQLcomm.ExecuteNonQuery();
                                }



                                myTrans.Commit();


                            }
                            catch (Exception ex)
                            {

                                myTrans.Rollback(); //transaction rollback  
                                fm.hiba(ex.Message + " " + ex.StackTrace);
                            }
                        }

                    }
                    // Reloads after both commit and rollback, which clears the grid selection and
                    // so disables delete again.
                    etteremlista_SelectedIndexChanged(this, null);
                }

            }
            catch (Exception ex)
            {

                                fm.hiba(ex.Message + " " + ex.StackTrace);
            }
        }
    }
}
