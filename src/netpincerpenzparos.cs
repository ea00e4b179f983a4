/*
 * Lets the user pair each payment-type name of a delivery source (hazhoz_netpincer_penzparos or
 * hazhoz_ehenhalok_penzparos, chosen by hptipus) with one of the restaurant's own payment methods
 * from fizetoeszkoz. Load builds the restaurant list from the MDI parent Form1. Each change of
 * restaurant reloads the combo column's choices and the grid rows from MySQL. Editing a row sets
 * its hidden modo cell, and the Ok button writes only those rows back in one transaction.
 * penznemcella lets the combo column show and edit by the stored fizetoeszkozid, while meretvaltas
 * and Paint handle layout and background.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Linq;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;


namespace RalnoBex
{
    public partial class netpincerpenzparos : Form
    {
        /// <summary>
        /// The MDI parent, assigned in Load; it supplies the connection string, the source lists,
        /// the hiba error logger and the form references cleared on close.
        /// </summary>
        public Form1 fm;
        /// <summary>
        /// Points at fm.netpincerlist or fm.ehenhaloklist. Entries are matched to restaurants by
        /// ettermekid.
        /// </summary>
        public List<etteremtipus> netpincerlista;
        /// <summary>
        /// 1 selects the netpincer titles, lists, table and form field; any other value selects the
        /// ehenhalok ones.
        /// </summary>
        public int hptipus;
        public netpincerpenzparos(int hptipus)
        {
            this.hptipus = hptipus;
            InitializeComponent();
            // Every cell of the penznem column is created from this template. It must come after
            // InitializeComponent, which creates the column.
            penznem.CellTemplate = new penznemcella();
        }

        private void netpincerpenzparos_Load(object sender, EventArgs e)
        {
            if (hptipus == 1)
            {
                this.Text = "NetPincér pénznem párosítás";
                netpincerpenznemek.Columns[0].HeaderText = "NetPincér pénznem";
            }
            else
            {
                this.Text = "ÉhenHalok pénznem párosítás";
                netpincerpenznemek.Columns[0].HeaderText = "ÉhenHalok pénznem";
            }
            // The form has to be opened as an MDI child of Form1, because every later step reads
            // its data through fm.
            fm = (Form1)this.MdiParent;
            this.DoubleBuffered = true;
            try
            {
                // With no source list there is nothing to pair, so the form closes before touching
                // the grid.
                if (hptipus == 1 && (fm.netpincerlist == null || fm.netpincerlist.Count == 0)) { this.Close(); return; }

                if (hptipus == 2 && (fm.ehenhaloklist == null || fm.ehenhaloklist.Count == 0)) { this.Close(); return; }

                netpincerlista = hptipus == 1 ? fm.netpincerlist : fm.ehenhaloklist;
                List<netpincertipus> temp = new List<netpincertipus>();
                for (int i = 0; i < fm.etteremlista.GetLength(0); i++)
                {
                    // When aktetteremid is -100, every restaurant passes; otherwise only the
                    // matching one does. Example: aktetteremid 7 keeps just restaurant 7, and it
                    // gets one entry per source-list item whose ettermekid is 7.
                    if (fm.aktetteremid == -100 || fm.aktetteremid == fm.etteremlista[i].ettermekid)
                    {
                        for (int j = 0; j < netpincerlista.Count; j++)
                        {
                            if (netpincerlista[j].ettermekid == fm.etteremlista[i].ettermekid)
                            {
                                netpincertipus tem = new netpincertipus();
                                tem.ettermekid = fm.etteremlista[i].ettermekid;
                                tem.etteremnev = fm.etteremlista[i].etteremnev;
                                tem.apikulcs = netpincerlista[j].etteremnev;
                                temp.Add(tem);
                            }
                        }
                    }
                }

                // The handler is detached because assigning DataSource changes the selection.
                // Loading would otherwise run before DisplayMember/ValueMember are set. After
                // reattaching, it is called once directly with null arguments to fill the grid.
                etteremlista.SelectedIndexChanged -= new System.EventHandler(etteremlista_SelectedIndexChanged);
                etteremlista.DataSource = temp;
                etteremlista.DisplayMember = "etteremnev";
                etteremlista.ValueMember = "ettermekid";
                if (etteremlista.Items.Count == 0) this.Close();
                etteremlista.SelectedIndexChanged += new System.EventHandler(etteremlista_SelectedIndexChanged);
                etteremlista_SelectedIndexChanged(this, null);

                // With one restaurant the selector is hidden; meretvaltas then places the grid at
                // 25 because etteremlista is no longer visible.
                if (etteremlista.Items.Count == 1)
                {
                    etteremfield.Visible = false;
                    etteremlista.Visible = false;
                    netpincerpenznemek.Top = etteremfield.Top;
                }
                meretvaltas();
            }
            catch (Exception ex) { fm.hiba("netpincerpenzparos" + ex.Message + " " + ex.StackTrace); }
        }

        private void etteremlista_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Each selection opens its own connection, and both queries below run on it in
                // turn.
                using (MySqlConnection conn = new MySqlConnection(this.fm.DBdstring))
                {
                    conn.Open();
                    List<penznemtype> tempcombolista = new List<penznemtype>();
                    string selectString = "SELECT * FROM fizetoeszkoz WHERE fizetoeszkoz_etteremid = @etteremid";

                    using (MySqlCommand command = new MySqlCommand(selectString, conn))
                    {
                        command.Parameters.AddWithValue("@etteremid", ((netpincertipus)etteremlista.SelectedItem).ettermekid.ToString());
                        using (MySqlDataReader dataReader = command.ExecuteReader())
                        {
                            while (dataReader.Read())
                            {
                                penznemtype tempcombol = new penznemtype();
                                tempcombol.fizetoeszkozid = Convert.ToInt64(dataReader["fizetoeszkozid"]);
                                tempcombol.hosszunev = printing.ekezetconvert(dataReader["hosszunev"].ToString());
                                tempcombolista.Add(tempcombol);
                            }
                        }
                    }
                    // ToList keeps the DataSource a List<penznemtype>, which penznemcella casts it
                    // back to.
                    netpincerpenznemek.Rows.Clear();
                    ((DataGridViewComboBoxColumn)netpincerpenznemek.Columns["penznem"]).DataSource = tempcombolista.ToList();
                    ((DataGridViewComboBoxColumn)netpincerpenznemek.Columns["penznem"]).DisplayMember = "hosszunev";
                    ((DataGridViewComboBoxColumn)netpincerpenznemek.Columns["penznem"]).ValueMember = "fizetoeszkozid";

                    // The LEFT JOIN keeps source payment names that have no pairing yet; ifnull
                    // turns their missing id into '', which becomes -1 in the grid. The aliases in
                    // the second query give both queries the same column names.
                    if (hptipus == 1)
                        selectString = " SELECT netpincerpenz, nppenzparosid, ifnull(fizetoeszkozid, '') as fizetoeszkozid FROM hazhoz_netpincer_penzparos LEFT JOIN fizetoeszkoz ON fizetoeszkoz_id = fizetoeszkozid AND hazhoz_netpincer_penzparos_etteremid = fizetoeszkoz_etteremid  WHERE hazhoz_netpincer_penzparos_etteremid = @etteremid ORDER BY netpincerpenz";
                    else
                        selectString = " SELECT ehenpenz as netpincerpenz, ehenpenzparosid as  nppenzparosid, ifnull(fizetoeszkozid, '') as fizetoeszkozid FROM hazhoz_ehenhalok_penzparos LEFT JOIN fizetoeszkoz ON fizetoeszkoz_id = fizetoeszkozid AND hazhoz_ehenhalok_penzparos_etteremid = fizetoeszkoz_etteremid  WHERE hazhoz_ehenhalok_penzparos_etteremid = @etteremid ORDER BY ehenpenz";

                    using (MySqlCommand command = new MySqlCommand(selectString, conn))
                    {
                        command.Parameters.AddWithValue("@etteremid", ((netpincertipus)etteremlista.SelectedItem).ettermekid.ToString());
                        using (MySqlDataReader dataReader = command.ExecuteReader())
                        {
                            while (dataReader.Read())
                            {
                                // Values follow the column order: source name, pairing id, modo 0
                                // (unchanged), payment id. Convert.ToInt64 stores a long, so
                                // penznemcella's Equals against the long fizetoeszkozid can match;
                                // -1 matches no entry.
                                netpincerpenznemek.Rows.Add(new object[] { dataReader["netpincerpenz"].ToString(), dataReader["nppenzparosid"].ToString(), 0, (dataReader["fizetoeszkozid"].ToString() == "") ?  -1  : Convert.ToInt64(dataReader["fizetoeszkozid"]) });
                            }
                            dataReader.Close();
                        }
                    }
                    conn.Close();
                }
            }
            catch (Exception ex) { fm.hiba("netpincerpenzparos" + ex.Message + " " + ex.StackTrace); }
        }

        private void netpincerpenzparos_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears whichever parent reference hptipus selects.
            if (hptipus == 1) fm.netpincerpenzparosform = null;
            else fm.ehenpenzparosform = null;
        }

        private void futardijok_Click(object sender, EventArgs e)
        {
            try
            {
                string updatestring = "";
                using (MySqlConnection conn = new MySqlConnection(this.fm.DBdstring))
                {
                    conn.Open();
                    using (MySqlTransaction transact = conn.BeginTransaction())
                    {
                        try
                        {
                            // Only rows whose modo cell is 1, set by CellEndEdit, are written; all
                            // other rows are left alone.
                            for (int i = 0; i < netpincerpenznemek.Rows.Count; i++)
                            {
                                if (netpincerpenznemek.Rows[i].Cells["modo"].Value.ToString() == "1")
                                {
                                    // syncfel 1 becomes 2, while 2 and NULL are kept; because the
                                    // CASE has no ELSE, any other value becomes NULL.
                                    if (hptipus == 1) updatestring = "UPDATE hazhoz_netpincer_penzparos SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, fizetoeszkoz_id = @fizetoeszkozid WHERE nppenzparosid = @parosid AND hazhoz_netpincer_penzparos_etteremid = @etteremid";
                                    else updatestring = "UPDATE hazhoz_ehenhalok_penzparos SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, fizetoeszkoz_id = @fizetoeszkozid WHERE ehenpenzparosid = @parosid AND hazhoz_ehenhalok_penzparos_etteremid = @etteremid";


                                    using (MySqlCommand command = new MySqlCommand(updatestring, conn))
                                    {
                                        command.Transaction = transact;
                                        command.Parameters.AddWithValue("@fizetoeszkozid", netpincerpenznemek.Rows[i].Cells["penznem"].Value.ToString());
                                        command.Parameters.AddWithValue("@parosid", netpincerpenznemek.Rows[i].Cells["nppenzparosid"].Value.ToString());
                                        // The restaurant id also limits the update to the
                                        // currently selected restaurant's pairings.
                                        command.Parameters.AddWithValue("@etteremid", ((netpincertipus)etteremlista.SelectedItem).ettermekid.ToString());
                                        command.ExecuteNonQuery();
                                    }

                                }
                            }
                            // Commit runs only after every flagged row updated. Any exception
                            // rolls back all of them and is reported through hiba.
                            transact.Commit();
                        }
                        catch (Exception ex)
                        {
                            transact.Rollback();
                            fm.hiba("netpincerpenzparos" + ex.Message + " " + ex.StackTrace);
                        }
                    }
                }
            }
            catch (Exception ex) { fm.hiba("netpincerpenzparos" + ex.Message + " " + ex.StackTrace); }
        }

        private void netpincerpenzparos_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                this.SuspendLayout();
                int dist = 5;
                Graphics g = e.Graphics;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // Two translucent grey rounded layers and a light outline frame the window, inset
                // 5 and 7 pixels from the client edges.
                g.FillRoundedRectangle(new SolidBrush(Color.FromArgb(100, 170, 170, 170)), dist, dist, ClientSize.Width - 2 * dist, ClientSize.Height - 2 * dist, 10);
                g.FillRoundedRectangle(new SolidBrush(Color.FromArgb(100, 170, 170, 170)), dist + 2, dist + 2, ClientSize.Width - 4 - 2 * dist, ClientSize.Height - 4 - 2 * dist, 10);
                g.DrawRoundedRectangle(new Pen(ControlPaint.Light(SystemColors.InactiveBorder, 0f)), dist + 2, dist + 2, ClientSize.Width - 4 - 2 * dist, ClientSize.Height - 4 - 2 * dist, 10);
                // A white rounded panel spans from just left of the label to past the grid's right
                // edge and down below the Ok button, behind the controls.
                g.FillRoundedRectangle(new SolidBrush(Color.FromArgb(255, 255, 255, 255)), etteremfield.Left - 10, 15, netpincerpenznemek.Right + 20 - etteremfield.Left, netpincerpenzok.Bottom - etteremfield.Top + 20, 5);
                this.ResumeLayout();
            }
            catch (Exception ex) { fm.hiba("netpincerpenzparos" + ex.Message + " " + ex.StackTrace); }
        }

        public void meretvaltas()
        {
            try
            {
                // A minimized form has no usable client height, so layout is skipped rather than
                // given a negative grid height.
                if (this.WindowState == FormWindowState.Minimized) return;
                this.SuspendLayout();
                if (etteremlista.Visible)
                {
                    netpincerpenznemek.Top = etteremlista.Bottom + 10;
                    // Height leaves 25 + button height + 10 below the grid. Example: client height
                    // 527 and selector bottom 46 give top 56 and height 527 - 56 - 25 - 51 - 10 =
                    // 385, so the button lands at 451.
                    netpincerpenznemek.Height = this.ClientSize.Height - netpincerpenznemek.Top - 25 - this.netpincerpenzok.Height - 10;
                }
                else
                {
                    netpincerpenznemek.Top = 25;
                    netpincerpenznemek.Height = this.ClientSize.Height - netpincerpenznemek.Top - 25 - this.netpincerpenzok.Height - 10;
                }

                this.netpincerpenzok.Top = netpincerpenznemek.Bottom + 10;
                this.ResumeLayout();
                // Invalidate makes Paint redraw the background panel around the moved controls.
                this.Invalidate();
            }
            catch (Exception ex) { fm.hiba("netpincerparos" + ex.Message + " " + ex.StackTrace); }
        }

        private void netpincerpenzparos_Resize(object sender, EventArgs e)
        {
            meretvaltas();
        }

        private void netpincerpenznemek_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Flags the edited row for futardijok_Click; the flag stays until the grid is
            // reloaded.
            netpincerpenznemek.Rows[e.RowIndex].Cells["modo"].Value = 1;
        }
    }

    // Mono's combo cell shows, parses back and opens on the cell value itself, not through DisplayMember/ValueMember.
    public class penznemcella : DataGridViewComboBoxCell
    {
        /// <summary>
        /// Looks up the entry whose fizetoeszkozid equals the stored long and shows its hosszunev.
        /// A value with no entry, such as -1, falls back to the base formatting.
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            penznemtype p = ((List<penznemtype>)DataSource).Find(x => x.fizetoeszkozid.Equals(value));
            return p != null ? p.hosszunev : base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        /// <summary>
        /// Reverse lookup: the chosen display text is turned back into its fizetoeszkozid, which
        /// becomes the cell value. This relies on hosszunev being unique within the list.
        /// </summary>
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            return ((List<penznemtype>)DataSource).Find(x => x.hosszunev == (string)formattedValue).fizetoeszkozid;
        }

        /// <summary>
        /// After the base setup, the editing combo is pointed at the cell's stored id so the
        /// dropdown opens on the current pairing.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            ((ComboBox)DataGridView.EditingControl).SelectedValue = Value;
        }
    }
}
