/*
 * Manages delivery profiles: each profile gives every postcode in the database a restaurant, and
 * is stored as a header row plus one item row per assigned postcode. Choosing a profile in the
 * left grid reloads the right grid, joining every postcode with that profile's items. The user
 * selects postcode rows and picks a restaurant in the combo box, which marks those rows as
 * changed. Saving writes the header and the new or changed items in one transaction, then reloads
 * the list. Selection handlers are often detached while grids or the combo are refilled, so that
 * handlers run only once and do not copy values back into rows.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace RalnoBex
{
    public partial class szalitasiprofil : Form
    {
        /// <summary>
        /// Parent MDI form, assigned only in szalitasiprofil_Load; it supplies the connection
        /// string, restaurant list, machine id and error logging, so every database method needs
        /// the form to be loaded first.
        /// </summary>
        Form1 fm;


        public szalitasiprofil()
        {
            InitializeComponent();
        }
       
       


        /// <summary>
        /// Reloads the non-deleted profiles into the left grid and keeps a row selected. A row that
        /// is still selected takes priority over the argument, so the argument only matters when
        /// nothing is selected, as after saving a new profile. After a delete, the deleted row's id
        /// is read but no longer returned by the query, so nothing ends up selected.
        /// </summary>
        public void profilfeltolt(long aktprofilid)
        {
            try
            {
                

                if (hazhozprofil.SelectedRows.Count >0 )
                    aktprofilid = Convert.ToInt64(hazhozprofil.SelectedRows[0].Cells["profilid"].Value);


                int jelolrow = -1;

                // Detached so that clearing and refilling the rows does not reload the item grid
                // once per change; it is reattached and called once at the end.
                hazhozprofil.SelectionChanged -= new EventHandler(hazhozprofil_SelectionChanged);


                
                hazhozprofil.Rows.Clear();
                string Sqlva = "SELECT * FROM hazhoz_szallitasi_profil WHERE szpinvalid IS NULL";
                using (MySqlConnection sqlconn = new MySqlConnection(fm.DBdstring))
                {
                    sqlconn.Open();
                    using (MySqlCommand sqlcomm = new MySqlCommand(Sqlva, sqlconn))
                    {
                        using (var rdr = sqlcomm.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                hazhozprofil.Rows.Add(rdr["szallitasprofilnev"].ToString(), rdr["szallitasprofilid"].ToString());

                                // Ids are compared as strings; -1 never matches a stored id, so it
                                // means "select nothing".
                                if (aktprofilid.ToString() == rdr["szallitasprofilid"].ToString())
                                    jelolrow = hazhozprofil.Rows.Count - 1;

                            }
                        }
                    }
                }

                hazhozprofil.ClearSelection();
                if (jelolrow != -1)
                    hazhozprofil.Rows[jelolrow].Selected = true;

                hazhozprofil.SelectionChanged += new EventHandler(hazhozprofil_SelectionChanged);
                                         
                // Called by hand because ClearSelection and the Selected assignment ran while the
                // handler was detached.
                hazhozprofil_SelectionChanged(this, null);

            }
            catch (Exception ex)
            {
                fm.hiba("szalitasprofil" + ex.Message + ex.StackTrace);
            }
        }
      


       

       



        /// <summary>
        /// Startup order: fill the restaurant combo, clear the profile selection so the item grid
        /// shows every postcode unassigned, load the profiles with none selected, then lay out the
        /// controls.
        /// </summary>
        private void szalitasiprofil_Load(object sender, EventArgs e)
        {
            this.DoubleBuffered = true;
            fm = (Form1)this.MdiParent;

            List<etteremtipus2> etterempair = new List<etteremtipus2>();
            for (int k = 0; k < fm.etteremlista.Length; k++)
            {
                // An active restaurant id of -100 lists all restaurants; otherwise only the active
                // restaurant is offered.
                if (fm.aktetteremid == -100 || fm.etteremlista[k].ettermekid == fm.aktetteremid)
                {
                    etteremtipus2 katt = new etteremtipus2();
                    katt.ettermekid = fm.etteremlista[k].ettermekid;
                    katt.etteremnev = fm.etteremlista[k].etteremnev;
                    etterempair.Add(katt);
                }
            }
            // The handler is detached while the data source and members are set, so binding does
            // not write to item rows; it is then run once, with no item rows selected yet.
            etteremlista.SelectedIndexChanged -= new EventHandler(etteremlista_SelectedIndexChanged);
            etteremlista.DataSource = etterempair;
            etteremlista.ValueMember = "ettermekid";
            etteremlista.DisplayMember = "etteremnev";
            etteremlista.SelectedIndexChanged += new EventHandler(etteremlista_SelectedIndexChanged);
            etteremlista_SelectedIndexChanged(this, null);

            ujprofil_Click(this, null);

            profilfeltolt(-1);

            meretvaltas();

        }

        /// <summary>
        /// Places the controls relative to the profile grid: name and restaurant fields below it
        /// and right-aligned with it, the three buttons in a row under them, and the item grid to
        /// its right, filling the height. Skipped while minimized, when the client size is not
        /// usable.
        /// </summary>
        private void meretvaltas()
        {
            try
            {

                if (this.WindowState == FormWindowState.Minimized)
                    return;
                this.SuspendLayout();

                
                hazhozprofil.Top = 25;
                hazhozprofil.Left = 25;

                
                label8.Top = hazhozprofil.Bottom + 15;
                profilnevv.Top = label8.Top - 3;

                label1.Top = label8.Bottom + 15;
                etteremlista.Top = label1.Top - 5;

                label8.Left = hazhozprofil.Left;
                label1.Left = hazhozprofil.Left;

                profilnevv.Left = hazhozprofil.Right - profilnevv.Width;
                etteremlista.Left = hazhozprofil.Right - etteremlista.Width;

                
                

                torles.Top = etteremlista.Bottom + 15;
                szalprofment.Top = etteremlista.Bottom + 15;
                ujprofil.Top = etteremlista.Bottom + 15;

                torles.Left = hazhozprofil.Left;
                szalprofment.Left = hazhozprofil.Right - szalprofment.Width;

                // Centers the new-profile button in the gap between the other two. With the grid
                // at Left 25 and width 296, torles.Right is 117 and szalprofment.Left is 229, so
                // Left = 117 + (112 - 92) / 2 = 127.
                ujprofil.Left = torles.Right + ((szalprofment.Left - torles.Right) - ujprofil.Width ) /2 ;

               
                hazhozprofiltetel.Left = hazhozprofil.Right + 30;
                hazhozprofiltetel.Height = ClientSize.Height - 50;
                hazhozprofiltetel.Top = 25;
            
                
                // Invalidate is needed because the Paint handler draws panels whose sizes depend
                // on these positions.
                Invalidate();
                this.ResumeLayout();
               
            }
            catch (Exception ex)
            {
                fm.hiba(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Fills the item grid with one row per postcode (GROUP BY postcode). The six cells are
        /// city, postcode, item id, restaurant name, restaurant id and change flag. An item id of
        /// -1 means the postcode has no stored item yet, and an empty change flag means the row has
        /// not been edited.
        /// </summary>
        private void hazhozprofil_SelectionChanged(object sender, EventArgs e)
        {


            // With no profile selected, every postcode is listed unassigned (restaurant id "0"),
            // which is how a new profile starts.
            if (hazhozprofil.SelectedRows.Count == 0)
            {

                profilnevv.Text = "";

                string Sqlva = "SELECT iranyitoszam , varosnev from hazhoz_utca_iranyitoszam  JOIN hazhoz_utca on utca_id = utcaid  JOIN hazhoz_varos on hazhoz_utca.varosid = hazhoz_varos.varosid  group by iranyitoszam  ORDER BY iranyitoszam";
                hazhozprofiltetel.Rows.Clear();
                using (MySqlConnection sqlconn = new MySqlConnection(fm.DBdstring))
                {
                    sqlconn.Open();
                    using (MySqlCommand sqlcomm = new MySqlCommand(Sqlva, sqlconn))
                    {
                       
                        using (var rdr = sqlcomm.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                hazhozprofiltetel.Rows.Add(printing.ekezetconvert(rdr["varosnev"].ToString()), rdr["iranyitoszam"].ToString(), -1, "", "0", "");
                                
                            }
                        }
                    }
                }

               

            }
            else
            {
                profilnevv.Text = hazhozprofil.SelectedRows[0].Cells["profilnev"].Value.ToString();

                // The LEFT JOINs keep postcodes that have no item in this profile; IFNULL turns
                // them into item id -1, restaurant id 0 and an empty name, so Save can tell
                // inserts from updates.
                string Sqlva = "SELECT hazhoz_utca_iranyitoszam.iranyitoszam , varosnev, IFNULL(ettermekid, 0) as  ettermekid , IFNULL(etteremnev, '') as  etteremnev, IFNULL(szallitasprofiltetelid, -1) as szallitasprofiltetelid  from hazhoz_utca_iranyitoszam  JOIN hazhoz_utca on utca_id = utcaid  JOIN hazhoz_varos on hazhoz_utca.varosid = hazhoz_varos.varosid  LEFT JOIN hazhoz_szallitas_profil_tetelek ON szallitasprofil_id = @profilid AND hazhoz_szallitas_profil_tetelek.iranyitoszam = hazhoz_utca_iranyitoszam.iranyitoszam  LEFT JOIN raktar_ettermek ON ettermekid = etterem_id  group by hazhoz_utca_iranyitoszam.iranyitoszam  ORDER BY hazhoz_utca_iranyitoszam.iranyitoszam";



                hazhozprofiltetel.Rows.Clear();
                using (MySqlConnection sqlconn = new MySqlConnection(fm.DBdstring))
                {
                    sqlconn.Open();
                    using (MySqlCommand sqlcomm = new MySqlCommand(Sqlva, sqlconn))
                    {
                        sqlcomm.Parameters.AddWithValue("@profilid", hazhozprofil.SelectedRows[0].Cells["profilid"].Value.ToString());
                        using (var rdr = sqlcomm.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                hazhozprofiltetel.Rows.Add(printing.ekezetconvert(rdr["varosnev"].ToString()), rdr["iranyitoszam"].ToString(), rdr["szallitasprofiltetelid"].ToString(), rdr["etteremnev"].ToString(), rdr["ettermekid"].ToString(), "");

                            }
                        }
                    }
                }

               

            }
        }

        /// <summary>
        /// Starts a new profile by clearing the profile selection without reloading twice, then
        /// shows the empty item grid and clears the name box through the selection handler.
        /// </summary>
        private void ujprofil_Click(object sender, EventArgs e)
        {
            hazhozprofil.SelectionChanged -= new EventHandler(hazhozprofil_SelectionChanged);

            hazhozprofil.ClearSelection();
            hazhozprofil.SelectionChanged += new EventHandler(hazhozprofil_SelectionChanged);
            hazhozprofil_SelectionChanged(this, null);
        }

        private void szalitasiprofil_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the parent's reference to this form after it closes.
            fm.szallitasprofilform = null;
        }

        /// <summary>
        /// Copies the chosen restaurant into every selected item row and sets the change flag to
        /// "1", which Save uses to choose which existing items to update. With no restaurant
        /// chosen, the rows get an empty id and name and are still flagged.
        /// </summary>
        private void etteremlista_SelectedIndexChanged(object sender, EventArgs e)
        {
           if (hazhozprofiltetel.SelectedRows.Count > 0)
            {

                for (int k = 0; k < hazhozprofiltetel.SelectedRows.Count; k++)
                {
                    if (etteremlista.SelectedIndex != -1)
                    {
                        hazhozprofiltetel.SelectedRows[k].Cells["etteremid"].Value = ((etteremtipus2)etteremlista.SelectedItem).ettermekid;
                        hazhozprofiltetel.SelectedRows[k].Cells["etterem"].Value = ((etteremtipus2)etteremlista.SelectedItem).etteremnev;
                        hazhozprofiltetel.SelectedRows[k].Cells["modo"].Value = "1";
                    }
                    else
                    {
                        hazhozprofiltetel.SelectedRows[k].Cells["etteremid"].Value = "";
                        hazhozprofiltetel.SelectedRows[k].Cells["etterem"].Value = "";
                        hazhozprofiltetel.SelectedRows[k].Cells["modo"].Value = "1";
                    }
                }
            }
        }

        /// <summary>
        /// Restarts the 300 ms timer on each selection change, so the combo box is only synced once
        /// the selection has stopped changing.
        /// </summary>
        private void hazhozprofiltetel_SelectionChanged(object sender, EventArgs e)
        {
            timer1.Stop();
            timer1.Start();
        }

        /// <summary>
        /// Shows in the combo box the restaurant shared by the selected item rows, and disables the
        /// combo box when no rows are selected.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();

            if (hazhozprofiltetel.SelectedRows.Count == 0)
            {
                etteremlista.SelectedIndex = -1;
                etteremlista.Enabled = false;
               
            }
            else
            {
                etteremlista.Enabled = true;

                // -100 means no row has been read yet, and -1 means no restaurant or mixed
                // restaurants. For example, rows with ids 5 and 5 give 5, while 5 and 7 give -1. A
                // restaurant id of 0 matches no combo item, so it also ends with nothing selected.
                int aktettid = -100;
                for(int k = 0; k < hazhozprofiltetel.SelectedRows.Count; k++)
                {
                    if(aktettid == -100)
                    {
                        if (hazhozprofiltetel.SelectedRows[k].Cells["etteremid"].Value.ToString() == "")
                        {
                            aktettid = -1;
                        }
                        else
                        {
                            aktettid = Convert.ToInt32(hazhozprofiltetel.SelectedRows[k].Cells["etteremid"].Value);
                        }
                    }
                    int mostaktid;
                    if (hazhozprofiltetel.SelectedRows[k].Cells["etteremid"].Value.ToString() == "")
                    {
                        mostaktid = -1;
                    }
                    else
                    {
                        mostaktid = Convert.ToInt32(hazhozprofiltetel.SelectedRows[k].Cells["etteremid"].Value);
                    }

                    if (mostaktid != aktettid)
                        aktettid = -1;
                }

                // Detached so that selecting the matching restaurant does not write it back into
                // the rows and flag them as changed.
                etteremlista.SelectedIndexChanged -= new EventHandler(etteremlista_SelectedIndexChanged);

                etteremlista.SelectedIndex = -1;
                for (int k = 0; k < etteremlista.Items.Count; k++)
                {
                    if (((etteremtipus2)etteremlista.Items[k]).ettermekid == aktettid)
                        etteremlista.SelectedIndex = k;
                }

                etteremlista.SelectedIndexChanged += new EventHandler(etteremlista_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// Saves the profile. It checks that the name is non-empty and unique, inserts or renames
        /// the header, then inserts items for newly assigned postcodes and updates flagged existing
        /// items, all in one transaction.
        /// </summary>
        private void szalprofment_Click(object sender, EventArgs e)
        {

            long aktuusid = 0;
            // Holds the selected profile's id during the name check, then is reused as the running
            // item id counter.
            long profiltetelid = -1;

            if (profilnevv.Text.Trim() == "")
            {
                MessageBox.Show("Nem adott meg nevet!");
                return;
            }
            else
            {
                if (hazhozprofil.SelectedRows.Count != 0)
                {
                    profiltetelid = Convert.ToInt64(hazhozprofil.SelectedRows[0].Cells["profilid"].Value);
                }



                for (int k = 0; k < hazhozprofil.Rows.Count; k++)
                {
                    // The profile being edited is skipped by id, so keeping its current name is
                    // allowed; a new profile (-1) is checked against every row.
                    if (hazhozprofil.Rows[k].Cells["profilnev"].Value.ToString() == profilnevv.Text.Trim() && profiltetelid != Convert.ToInt64(hazhozprofil.Rows[k].Cells["profilid"].Value))
                    {
                        MessageBox.Show("Ilyen nevű profil már létezik!");
                        return;
                    }
                }
            }

            using (MySqlConnection sqlconn = new MySqlConnection(fm.DBdstring))
            {
                sqlconn.Open();

                using (MySqlTransaction tran = sqlconn.BeginTransaction())
                {
                    try
                    {
                        // Ids are split into ranges per machine id: for machine 3 the range is the
                        // numbers between 200000000 and 300000000. An empty range yields the lower
                        // bound, so the first new id is 200000001.
                        string Sqlva = "SELECT IFNULL(max(szallitasprofiltetelid) , " + ((fm.gepid - 1) * 100000000) + ") as maxid FROM hazhoz_szallitas_profil_tetelek WHERE szallitasprofiltetelid > " + ((fm.gepid - 1) * 100000000) + " AND szallitasprofiltetelid < " + (fm.gepid * 100000000);
                        using (MySqlCommand sqlcomm = new MySqlCommand(Sqlva, sqlconn))
                        {
                            profiltetelid = Convert.ToInt64(sqlcomm.ExecuteScalar());
                        }


                        // No selected profile means a new header with the next id in this
                        // machine's range; otherwise the selected profile is renamed.
                        if (hazhozprofil.SelectedRows.Count == 0) //új feljvétel
                        {
                            Sqlva = "SELECT IFNULL(max(szallitasprofilid) , " + ((fm.gepid - 1) * 100000000) + ") as maxid FROM hazhoz_szallitasi_profil WHERE szallitasprofilid > " + ((fm.gepid - 1) * 100000000) + " AND szallitasprofilid < " + (fm.gepid * 100000000);
                            using (MySqlCommand sqlcomm = new MySqlCommand(Sqlva, sqlconn))
                            {
                                aktuusid = Convert.ToInt64(sqlcomm.ExecuteScalar());
                            }
                            aktuusid++;

                            Sqlva = "INSERT INTO hazhoz_szallitasi_profil (szallitasprofilid, szallitasprofilnev) VALUES (@profilid, @profilnev)";
                            using (MySqlCommand sqlcomm = new MySqlCommand(Sqlva, sqlconn))
                            {
                                sqlcomm.Transaction = tran;
                                sqlcomm.Parameters.AddWithValue("@profilid", aktuusid.ToString());
                                sqlcomm.Parameters.AddWithValue("@profilnev", profilnevv.Text.Trim());
                                sqlcomm.ExecuteNonQuery();
                            }
                        }
                        else //módosítás
                        {
                            aktuusid = Convert.ToInt64(hazhozprofil.SelectedRows[0].Cells["profilid"].Value);

                            // The CASE changes sync state 1 to 2 and keeps 2 and NULL as they are.
                            Sqlva = "UPDATE hazhoz_szallitasi_profil SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END , szallitasprofilnev = @profilnev WHERE szallitasprofilid = @profilid";

                            using (MySqlCommand sqlcomm = new MySqlCommand(Sqlva, sqlconn))
                            {
                                sqlcomm.Transaction = tran;
                                sqlcomm.Parameters.AddWithValue("@profilnev", profilnevv.Text.Trim());
                                sqlcomm.Parameters.AddWithValue("@profilid", aktuusid.ToString());
                                sqlcomm.ExecuteNonQuery();
                            }
                        }

                        for (int k = 0; k < hazhozprofiltetel.Rows.Count; k++)
                        {
                            // Postcodes without a stored item get a new row only if they were
                            // given a real restaurant (not "" or "0"), each taking the next id
                            // after the maximum read above.
                            if (hazhozprofiltetel.Rows[k].Cells["profiltetelid"].Value.ToString() == "-1")
                            {

                                if (hazhozprofiltetel.Rows[k].Cells["etteremid"].Value.ToString() != "" && hazhozprofiltetel.Rows[k].Cells["etteremid"].Value.ToString() != "0")
                                {
                                    profiltetelid++;

                                    Sqlva = "INSERT INTO hazhoz_szallitas_profil_tetelek (szallitasprofiltetelid, szallitasprofil_id, iranyitoszam, etterem_id) VALUES (@tetelid, @profilid, @iranyitoszam, @etteremid)";

                                    using (MySqlCommand sqlcomm = new MySqlCommand(Sqlva, sqlconn))
                                    {
                                        sqlcomm.Transaction = tran;
                                        sqlcomm.Parameters.AddWithValue("@tetelid", profiltetelid.ToString());
                                        sqlcomm.Parameters.AddWithValue("@profilid", aktuusid.ToString());
                                        sqlcomm.Parameters.AddWithValue("@iranyitoszam", hazhozprofiltetel.Rows[k].Cells["iranyitoszam"].Value.ToString());
                                        sqlcomm.Parameters.AddWithValue("@etteremid", hazhozprofiltetel.Rows[k].Cells["etteremid"].Value.ToString());
                                        sqlcomm.ExecuteNonQuery();
                                    }
                                }
                            }
                            else
                            {
                                // Existing items are written only when the change flag is "1",
                                // that is, when they were edited through the combo box.
                                if ((hazhozprofiltetel.Rows[k].Cells["modo"].Value.ToString() == "1") )
                                {
                                    Sqlva = "UPDATE hazhoz_szallitas_profil_tetelek SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END , etterem_id = @etteremid WHERE szallitasprofiltetelid = @tetelid";

                                    using (MySqlCommand sqlcomm = new MySqlCommand(Sqlva, sqlconn))
                                    {
                                        sqlcomm.Transaction = tran;
                                        sqlcomm.Parameters.AddWithValue("@etteremid", hazhozprofiltetel.Rows[k].Cells["etteremid"].Value.ToString());
                                        sqlcomm.Parameters.AddWithValue("@tetelid", hazhozprofiltetel.Rows[k].Cells["profiltetelid"].Value.ToString());
                                        sqlcomm.ExecuteNonQuery();
                                    }

                                }
                            }
                        }
                       

                        tran.Commit();


                        // Reloads after the commit, passing the saved id so a newly inserted
                        // profile becomes selected.
                        profilfeltolt(aktuusid);
                    }
                    catch (Exception ex)
                    {
                        tran.Rollback();
                        fm.hiba("szalitasprofil" + ex.Message + ex.StackTrace);
                    }
                }
            }

            
        }

        /// <summary>
        /// Deletes the selected profile by marking it invalid instead of removing its rows, then
        /// reloads the list.
        /// </summary>
        private void gomb521_Click(object sender, EventArgs e)
        {
            if (hazhozprofil.SelectedRows.Count == 0) return;
            try
            {
                // Soft delete: szpinvalid = 1 hides the profile from profilfeltolt, and syncfel
                // follows the same CASE rule as the save.
                string Sqlva = "UPDATE hazhoz_szallitasi_profil SET szpinvalid = 1, syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END WHERE szallitasprofilid = @profilid";
                using (MySqlConnection sqlconn = new MySqlConnection(fm.DBdstring))
                {
                    sqlconn.Open();
                    using (MySqlCommand sqlcomm = new MySqlCommand(Sqlva, sqlconn))
                    {
                        sqlcomm.Parameters.AddWithValue("@profilid", hazhozprofil.SelectedRows[0].Cells["profilid"].Value.ToString());
                        sqlcomm.ExecuteNonQuery();
                    }
                }
                profilfeltolt(-1);
            }
            catch (Exception ex)
            {
                fm.hiba("szalitasprofil" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Draws the window background: two translucent grey rounded rectangles with a light border
        /// around the client area, then white rounded panels behind the left column (from the
        /// profile grid down to the save button) and behind the item grid, each with a 10 px
        /// margin.
        /// </summary>
        private void szalitasiprofil_Paint(object sender, PaintEventArgs e)
        {

            this.SuspendLayout();

            int margo = 5;
            Graphics g = e.Graphics;        

            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillRoundedRectangle(new SolidBrush(Color.FromArgb(100, 170, 170, 170)), margo, margo, ClientSize.Width - 2 * margo, ClientSize.Height - 2 * margo, 10);
            g.FillRoundedRectangle(new SolidBrush(Color.FromArgb(100, 170, 170, 170)), margo + 2, margo + 2, ClientSize.Width - 4 - 2 * margo, ClientSize.Height - 4 - 2 * margo, 10);
            g.DrawRoundedRectangle(new Pen(ControlPaint.Light(SystemColors.InactiveBorder, 0f)), margo + 2, margo + 2, ClientSize.Width - 4 - 2 * margo, ClientSize.Height - 4 - 2 * margo, 10);

            g.FillRoundedRectangle(new SolidBrush(Color.FromArgb(255, 255, 255, 255)), hazhozprofil.Left - 10, hazhozprofil.Top - 10, szalprofment.Right + 20 - hazhozprofil.Left, szalprofment.Bottom + 20 - hazhozprofil.Top, 5);
            g.FillRoundedRectangle(new SolidBrush(Color.FromArgb(255, 255, 255, 255)), hazhozprofiltetel.Left - 10, hazhozprofiltetel.Top - 10, hazhozprofiltetel.Right + 20 - hazhozprofiltetel.Left, hazhozprofiltetel.Bottom + 20 - hazhozprofiltetel.Top, 5);

            this.ResumeLayout();
        }

        /// <summary>
        /// Repositions the controls whenever the window is resized.
        /// </summary>
        private void szalitasiprofil_SizeChanged(object sender, EventArgs e)
        {
            meretvaltas();
        }
    }

}
