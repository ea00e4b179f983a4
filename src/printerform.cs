/*
 * Manages printer rows in a MySQL table for the restaurants available to the parent MDI form.
 * Loading fills the restaurant combo from the parent's list. Picking a restaurant loads its
 * non-deleted printers into the list box, and picking a printer copies its fields into the editor,
 * whose visible inputs follow the chosen type radio button. Saving inserts a new row when nothing
 * is selected, or updates the selected row, then reloads the list and reselects that row. Deleting
 * marks the row invalid and reloads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using MySql.Data.MySqlClient;
using System.Security.Policy;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RalnoBex
{
    /// <summary>
    /// List items are printermstruct records. A list SelectedIndex of -1 is the "new printer" mode
    /// that both the editor and the save logic test for.
    /// </summary>
    public class printerform : Form
    {
        /// <summary>
        /// Set in Load from MdiParent. It supplies the connection string, restaurant list, current
        /// restaurant id and machine id, and each catch block passes errors to it.
        /// </summary>
        private Form1 fm;

        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox etteremlista;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox printerlist;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.TextBox printernev;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox ipcim;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox eleje_sor_szam;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox vege_sor_szam;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox karakterszam;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox margo;
        private System.Windows.Forms.Label label8;
        private Gomb52 torlesprinter;
        private Gomb52 ujprinter;
        private Gomb52 mentesprinter;

        /// <summary>
        /// Designer component container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public printerform()
        {
            InitializeComponent();
        }

        private void printerform_Load(object sender, EventArgs e)
        {
            // MdiParent must be a Form1; any other parent makes this cast throw before the try
            // block.
            fm = (Form1)MdiParent;
            try
            {
                this.DoubleBuffered = true;
                List<etteremtipus2> elist = new List<etteremtipus2>();
                for (int i = 0; i < fm.etteremlista.Length; i++)
                {
                    // An aktetteremid of -100 lists every restaurant in the parent's list; any
                    // other value keeps only the matching one.
                    if (fm.aktetteremid == -100 || fm.etteremlista[i].ettermekid == fm.aktetteremid)
                    {
                        etteremtipus2 elem = new etteremtipus2();
                        elem.ettermekid = fm.etteremlista[i].ettermekid;
                        elem.etteremnev = fm.etteremlista[i].etteremnev;
                        elist.Add(elem);
                    }
                }
                // DataSource binding raises SelectedIndexChanged, so the handler is detached while
                // binding and then called once explicitly. The designer's own subscription is the
                // one removed here and re-added, leaving exactly one.
                etteremlista.SelectedIndexChanged -= etteremlista_SelectedIndexChanged;
                etteremlista.DataSource = elist;
                etteremlista.ValueMember = "ettermekid";
                etteremlista.DisplayMember = "etteremnev";
                // If no restaurant matched, index 0 is out of range and throws. The catch then
                // hands the error to fm.hiba, and the printer list stays unloaded.
                etteremlista.SelectedIndex = 0;
                etteremlista.SelectedIndexChanged += etteremlista_SelectedIndexChanged;
                etteremlista_SelectedIndexChanged(this, null);

                // With only one restaurant there is nothing to choose, so the combo and its label
                // are hidden, and meretvaltas moves the printer list up into that space.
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
        /// Stacks the printer label, list and buttons vertically so the list fills the remaining
        /// client height. With the combo visible, label1.Top = 22+24+10 = 56 and its bottom is 73.
        /// In a 562-pixel client, the list height is 562-73-35-51 = 403, the list runs from 78 to
        /// 481, and the buttons sit at 491–542, leaving a 20-pixel bottom gap.
        /// </summary>
        private void meretvaltas()
        {
            try
            {
                this.SuspendLayout();
                if (etteremlista.Visible)
                {
                    label1.Top = etteremlista.Bottom + 10;
                }
                else
                {
                    // When the combo is hidden, the label takes the hidden restaurant label's
                    // place at the top.
                    label1.Top = label4.Top;
                }

                printerlist.Height = ClientSize.Height - label1.Bottom - 35 - torlesprinter.Height;
                printerlist.Top = label1.Bottom + 5;
                torlesprinter.Top = printerlist.Bottom + 10;
                ujprinter.Top = printerlist.Bottom + 10;
                mentesprinter.Top = printerlist.Bottom + 10;
                this.Invalidate();
                this.ResumeLayout();
            }
            catch (Exception ex)
            {
                fm.hiba(ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Loads the selected restaurant's printers (rows whose invalid is null, ordered by name)
        /// and resets the editor to new-printer mode. Save and delete also call it to refresh the
        /// list.
        /// </summary>
        private void etteremlista_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                long etteremid = ((etteremtipus2)etteremlista.SelectedItem).ettermekid;
                using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                {
                    conn.Open();
                    List<printermstruct> pritext = new List<printermstruct>();
                    string sqlstr = "SELECT * FROM printer WHERE invalid is null AND printer_etteremid = @etteremid ORDER BY printernev";
                    using (MySqlCommand mpos_cmd = new MySqlCommand(sqlstr, conn))
                    {
                        mpos_cmd.Parameters.AddWithValue("@etteremid", etteremid);
                        using (MySqlDataReader rdr = mpos_cmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                printermstruct rec = new printermstruct();
                                // Names read from the database pass through
                                // printing.ekezetconvert; saving applies
                                // printing.ekezetconvert_vissza to the typed name.
                                rec.printernev = printing.ekezetconvert(rdr["printernev"].ToString());
                                rec.printerid = Convert.ToInt64(rdr["printerid"]);
                                // Nullable columns are copied only when not DBNull, so a missing
                                // value leaves the record's default.
                                if (!DBNull.Value.Equals(rdr["eleje_sor_szam"])) rec.eleje_sor_szam = Convert.ToInt16(rdr["eleje_sor_szam"]);
                                if (!DBNull.Value.Equals(rdr["vege_sor_szam"])) rec.vege_sor_szam = Convert.ToInt16(rdr["vege_sor_szam"]);
                                if (!DBNull.Value.Equals(rdr["karakterszam"])) rec.karakterszam = Convert.ToInt16(rdr["karakterszam"]);
                                if (!DBNull.Value.Equals(rdr["tipus"])) rec.tipus = Convert.ToInt16(rdr["tipus"]);
                                if (!DBNull.Value.Equals(rdr["margo"])) rec.margo = Convert.ToInt32(rdr["margo"]);
                                if (!DBNull.Value.Equals(rdr["ip"])) rec.ip = rdr["ip"].ToString();
                                pritext.Add(rec);
                            }
                        }
                    }

                    printerlist.SelectedIndexChanged -= printerlist_SelectedIndexChanged;
                    printerlist.DataSource = pritext;
                    printerlist.DisplayMember = "printernev";
                    printerlist.ValueMember = "printerid";
                    // Binding a DataSource selects the first item, so the selection is cleared.
                    // The explicit call below then puts the editor into the empty new-printer
                    // state.
                    printerlist.SelectedIndex = -1;
                    printerlist.SelectedIndexChanged += printerlist_SelectedIndexChanged;
                    printerlist_SelectedIndexChanged(this, null);
                }
            }
            catch (Exception ex)
            {
                fm.hiba(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Sets the parent's nyomform field to null when this window closes.
        /// </summary>
        private void printerform_FormClosed(object sender, FormClosedEventArgs e)
        {
            fm.nyomform = null;
        }

        private void printerform_Resize(object sender, EventArgs e)
        {
            meretvaltas();
        }

        /// <summary>
        /// Shared by all three radio buttons. Each switch raises the event twice, once for the
        /// button being unchecked and once for the one being checked.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                RadioButton rb = (RadioButton)sender;
                // Only the newly checked button's event reconfigures the editor; the unchecked
                // one's event returns here.
                if (!rb.Checked) return;
                // Types 2 and 3 show the address, leading/trailing line count and
                // characters-per-line inputs, and hide the margin. Type 1 shows only the margin.
                // The inputs that become visible are cleared.
                if (rb.Name == "radioButton2" || rb.Name == "radioButton3")
                {
                    label3.Visible = true;
                    label5.Visible = true;
                    label6.Visible = true;
                    label7.Visible = true;
                    label8.Visible = false;
                    vege_sor_szam.Visible = true;
                    eleje_sor_szam.Visible = true;
                    ipcim.Visible = true;
                    karakterszam.Visible = true;
                    margo.Visible = false;
                    // The same textbox holds an IP address for type 2 and a port for type 3; only
                    // its caption changes.
                    if (rb.Name == "radioButton2") label3.Text = "IP cím:";
                    else label3.Text = "Port:";
                    vege_sor_szam.Text = "";
                    eleje_sor_szam.Text = "";
                    ipcim.Text = "";
                    karakterszam.Text = "";
                }
                else
                {
                    label3.Visible = false;
                    label5.Visible = false;
                    label6.Visible = false;
                    label7.Visible = false;
                    label8.Visible = true;
                    vege_sor_szam.Visible = false;
                    eleje_sor_szam.Visible = false;
                    ipcim.Visible = false;
                    karakterszam.Visible = false;
                    margo.Text = "";
                    margo.Visible = true;
                }

            }
            catch (Exception ex)
            {
                fm.hiba(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Draws two translucent grey rounded rectangles inset 5 and 7 pixels from the client edge,
        /// plus a border. In a 784×562 client the outer one is at (5,5), size 774×552. It then
        /// draws white rounded panels behind the left column (combo to buttons) and the right
        /// column (radio buttons to character count).
        /// </summary>
        private void printerform_Paint(object sender, PaintEventArgs e)
        {
            this.SuspendLayout();
            int sugar = 5;
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillRoundedRectangle(
              new SolidBrush(Color.FromArgb(100, 170, 170, 170)), sugar, sugar, ClientSize.Width - 2 * sugar, ClientSize.Height - 2 * sugar, 10);
            g.FillRoundedRectangle(
              new SolidBrush(Color.FromArgb(100, 170, 170, 170)), sugar + 2, sugar + 2, ClientSize.Width - 4 - 2 * sugar, ClientSize.Height - 4 - 2 * sugar, 10);
            g.DrawRoundedRectangle(
              new Pen(ControlPaint.Light(SystemColors.InactiveBorder, 0.0F)), sugar + 2, sugar + 2, ClientSize.Width - 4 - 2 * sugar, ClientSize.Height - 4 - 2 * sugar, 10);
            g.FillRoundedRectangle(
              new SolidBrush(Color.FromArgb(255, 255, 255, 255)), label4.Left - 10, label4.Top - 10, printerlist.Right + 20 - label4.Left, mentesprinter.Bottom + 20 - label4.Top, 5);
            g.FillRoundedRectangle(
              new SolidBrush(Color.FromArgb(255, 255, 255, 255)), radioButton1.Left - 10, radioButton1.Top - 10, radioButton3.Right + 20 - radioButton1.Left, karakterszam.Bottom + 20 - radioButton1.Top, 5);
            this.ResumeLayout();
        }

        /// <summary>
        /// Index -1 resets to a blank type-1 editor with delete disabled. Otherwise the selected
        /// record's fields are copied in.
        /// </summary>
        private void printerlist_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (printerlist.SelectedIndex == -1)
                {
                    radioButton1.Checked = true;
                    printernev.Text = "";
                    margo.Text = "";
                    torlesprinter.Enabled = false;
                }
                else
                {
                    printermstruct printerelem = (printermstruct)printerlist.SelectedItem;
                    // The radio button is set before the textboxes are filled, because checking a
                    // button runs the shared handler, which clears the inputs it shows. Filling
                    // first would have those values erased.
                    if (printerelem.tipus == 1) radioButton1.Checked = true;
                    if (printerelem.tipus == 2) radioButton2.Checked = true;
                    if (printerelem.tipus == 3) radioButton3.Checked = true;
                    ipcim.Text = printerelem.ip;
                    eleje_sor_szam.Text = printerelem.eleje_sor_szam.ToString();
                    vege_sor_szam.Text = printerelem.vege_sor_szam.ToString();
                    karakterszam.Text = printerelem.karakterszam.ToString();
                    margo.Text = printerelem.margo.ToString();
                    printernev.Text = printerelem.printernev;
                    torlesprinter.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                fm.hiba(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Deselecting switches the editor to new-printer mode; the next save then inserts instead
        /// of updating.
        /// </summary>
        private void ujprinter_Click(object sender, EventArgs e)
        {
            printerlist.SelectedIndex = -1;
        }

        /// <summary>
        /// Reads only the inputs belonging to the selected type, so fields of the other type are
        /// stored as NULL. It returns silently, before touching the database, when a type 2/3
        /// printer has no address or the name is empty.
        /// </summary>
        private void mentesprinter_Click(object sender, EventArgs e)
        {
            try
            {
                long etteremid = ((etteremtipus2)etteremlista.SelectedItem).ettermekid;

                string ipstr = "";
                string kskstr = "";
                string esszstr = "";
                string vsszstr = "";
                string margo1 = "";
                string printernev2 = "";
                short tipus = 0;
                printernev2 = printernev.Text;
                if (radioButton1.Checked)
                {
                    tipus = 1;
                    margo1 = margo.Text;
                }
                else
                {
                    ipstr = ipcim.Text;
                    esszstr = eleje_sor_szam.Text;
                    vsszstr = vege_sor_szam.Text;
                    kskstr = karakterszam.Text;
                    // The address is required only for types 2 and 3; type 1 is saved without it.
                    if (ipstr == "") return;
                    if (radioButton2.Checked) tipus = 2; else tipus = 3;
                }
                long kint_printerid = 0;
                if (printernev2 == "") return;
                string sqlstr = "";

                using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                {
                    conn.Open();
                    using (MySqlTransaction mpos_tran = conn.BeginTransaction())
                    {

                        try
                        {
                            if (printerlist.SelectedIndex == -1)
                            {
                                // New ids are taken per machine from the range between
                                // (gepid-1)*100000000 and gepid*100000000, both bounds exclusive.
                                // For gepid 3 with no printers yet, IFNULL returns 200000000 and
                                // the new id is 200000001. If the highest is 200000005, the new id
                                // is 200000006. The query does not filter on invalid, so ids of
                                // deleted rows are not reused.
                                sqlstr = "SELECT IFNULL(max(printerid) , @minid) as maxid FROM printer WHERE printer_etteremid = @etteremid" +
                                " AND printerid > @minid AND printerid < @maxid";
                                using (MySqlCommand command = new MySqlCommand(sqlstr, conn))
                                {
                                    command.Parameters.AddWithValue("@minid", (fm.gepid - 1) * 100000000);
                                    command.Parameters.AddWithValue("@maxid", fm.gepid * 100000000);
                                    command.Parameters.AddWithValue("@etteremid", etteremid);
                                    kint_printerid = Convert.ToInt64(command.ExecuteScalar());
                                }
                                kint_printerid++;
                                sqlstr = "INSERT INTO printer (printerid, printer_etteremid, margo, ip, eleje_sor_szam, vege_sor_szam, tipus, kellcheck, karakterszam, printernev) VALUES (" +
                                         "@printerid, @etteremid, @margo, @ip, @eleje_sor_szam, @vege_sor_szam, @tipus, 0, @karakterszam, @printernev)";
                            }
                            else
                            {
                                printermstruct aktelem = (printermstruct)printerlist.SelectedItem;
                                // The CASE keeps syncfel at 2, keeps NULL as NULL and turns 1 into
                                // 2. Any other value becomes NULL, since the CASE has no ELSE.
                                sqlstr = "UPDATE printer SET margo=@margo, ip=@ip, eleje_sor_szam=@eleje_sor_szam, vege_sor_szam=@vege_sor_szam, tipus =@tipus," +
                                    "karakterszam = @karakterszam, kellcheck=0, syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END," +
                                    " printernev=@printernev WHERE printerid = @printerid AND printer_etteremid = @etteremid";
                                kint_printerid = aktelem.printerid;
                            }
                            using (MySqlCommand mpos_cmd = new MySqlCommand(sqlstr, conn, mpos_tran))
                            {

                                // An empty input is stored as NULL. Non-numeric text makes Convert
                                // throw inside the transaction, so the catch rolls back.
                                if (margo1 == "") mpos_cmd.Parameters.AddWithValue("@margo", DBNull.Value); else mpos_cmd.Parameters.AddWithValue("@margo", Convert.ToInt32(margo1));
                                if (ipstr == "") mpos_cmd.Parameters.AddWithValue("@ip", DBNull.Value); else mpos_cmd.Parameters.AddWithValue("@ip", ipstr);
                                if (esszstr == "") mpos_cmd.Parameters.AddWithValue("@eleje_sor_szam", DBNull.Value); else mpos_cmd.Parameters.AddWithValue("@eleje_sor_szam", Convert.ToInt16(esszstr));
                                if (vsszstr == "") mpos_cmd.Parameters.AddWithValue("@vege_sor_szam", DBNull.Value); else mpos_cmd.Parameters.AddWithValue("@vege_sor_szam", Convert.ToInt16(vsszstr));
                                mpos_cmd.Parameters.AddWithValue("@tipus", tipus);
                                if (kskstr == "") mpos_cmd.Parameters.AddWithValue("@karakterszam", DBNull.Value); else mpos_cmd.Parameters.AddWithValue("@karakterszam", Convert.ToInt16(kskstr));
                                mpos_cmd.Parameters.AddWithValue("@printernev", printing.ekezetconvert_vissza(printernev2));
                                mpos_cmd.Parameters.AddWithValue("@printerid", kint_printerid);
                                mpos_cmd.Parameters.AddWithValue("@etteremid", etteremid);
                                mpos_cmd.ExecuteNonQuery();
                            }
                            mpos_tran.Commit();
                            // Reloading resets the selection to -1. The loop then finds the saved
                            // id and reselects it, which refills the editor through the list's
                            // selection handler.
                            etteremlista_SelectedIndexChanged(this, null);
                            for (int i = 0; i < printerlist.Items.Count; i++)
                            {
                                if (((printermstruct)printerlist.Items[i]).printerid == kint_printerid) printerlist.SelectedIndex = i;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any failure in the id lookup, parameter conversion or write undoes
                            // the transaction before the error goes to fm.hiba.
                            mpos_tran.Rollback();
                            fm.hiba(ex.Message + " " + ex.StackTrace);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                fm.hiba(ex.Message + " " + ex.StackTrace);
            }

        }

        /// <summary>
        /// Soft-deletes the selected printer by setting invalid = 1, which the list query excludes.
        /// It runs without a transaction, and syncfel follows the same CASE as an update.
        /// </summary>
        private void torlesprinter_Click(object sender, EventArgs e)
        {
            try
            {
                long etteremid = ((etteremtipus2)etteremlista.SelectedItem).ettermekid;
                string sqlstr = "";

                using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                {
                    conn.Open();
                    // With nothing selected it returns after the connection has been opened; the
                    // using block still closes it.
                    if (printerlist.SelectedIndex == -1) return;
                    printermstruct aktelem = (printermstruct)printerlist.SelectedItem;
                    sqlstr = "UPDATE printer SET invalid = 1, syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END  WHERE printerid = @printerid" +
                              " AND printer_etteremid = @etteremid";
                    using (MySqlCommand command = new MySqlCommand(sqlstr, conn))
                    {
                        command.Parameters.AddWithValue("@printerid", aktelem.printerid);
                        command.Parameters.AddWithValue("@etteremid", etteremid);
                        command.ExecuteNonQuery();
                    }
                    etteremlista_SelectedIndexChanged(this, null);
                }
            }
            catch (Exception ex)
            {
                fm.hiba(ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Releases the designer container's components, then the form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated setup. It creates the controls, hooks the one CheckedChanged handler
        /// to all three radio buttons, and subscribes the form's Load, Paint, Resize and FormClosed
        /// handlers. The client size is 784×562 and the minimum form size 800×600.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(printerform));
            this.label4 = new System.Windows.Forms.Label();
            this.etteremlista = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.printerlist = new System.Windows.Forms.ListBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.printernev = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ipcim = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.eleje_sor_szam = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.vege_sor_szam = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.karakterszam = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.margo = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.torlesprinter = new Gomb52();
            this.ujprinter = new Gomb52();
            this.mentesprinter = new Gomb52();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(25, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 17);
            this.label4.TabIndex = 57;
            this.label4.Text = "Étterem:";
            // 
            // etteremlista
            // 
            this.etteremlista.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.etteremlista.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.etteremlista.FormattingEnabled = true;
            this.etteremlista.Location = new System.Drawing.Point(92, 22);
            this.etteremlista.Name = "etteremlista";
            this.etteremlista.Size = new System.Drawing.Size(218, 24);
            this.etteremlista.TabIndex = 56;
            this.etteremlista.TabStop = false;
            this.etteremlista.SelectedIndexChanged += new System.EventHandler(this.etteremlista_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(26, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 17);
            this.label1.TabIndex = 61;
            this.label1.Text = "Nyomtatók:";
            // 
            // printerlist
            // 
            this.printerlist.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.printerlist.FormattingEnabled = true;
            this.printerlist.ItemHeight = 16;
            this.printerlist.Location = new System.Drawing.Point(26, 67);
            this.printerlist.Name = "printerlist";
            this.printerlist.Size = new System.Drawing.Size(286, 196);
            this.printerlist.TabIndex = 60;
            this.printerlist.SelectedIndexChanged += new System.EventHandler(this.printerlist_SelectedIndexChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButton1.Location = new System.Drawing.Point(340, 25);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(82, 21);
            this.radioButton1.TabIndex = 62;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Windows";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButton2.Location = new System.Drawing.Point(467, 25);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(50, 21);
            this.radioButton2.TabIndex = 63;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Lan";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButton3.Location = new System.Drawing.Point(562, 25);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(63, 21);
            this.radioButton3.TabIndex = 64;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "Soros";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // printernev
            // 
            this.printernev.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.printernev.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.printernev.Location = new System.Drawing.Point(340, 76);
            this.printernev.Name = "printernev";
            this.printernev.Size = new System.Drawing.Size(285, 23);
            this.printernev.TabIndex = 68;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(340, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 17);
            this.label2.TabIndex = 67;
            this.label2.Text = "Név:";
            // 
            // ipcim
            // 
            this.ipcim.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ipcim.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ipcim.Location = new System.Drawing.Point(340, 129);
            this.ipcim.Name = "ipcim";
            this.ipcim.Size = new System.Drawing.Size(285, 23);
            this.ipcim.TabIndex = 70;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(340, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 17);
            this.label3.TabIndex = 69;
            this.label3.Text = "Név:";
            // 
            // eleje_sor_szam
            // 
            this.eleje_sor_szam.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.eleje_sor_szam.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.eleje_sor_szam.Location = new System.Drawing.Point(340, 186);
            this.eleje_sor_szam.Name = "eleje_sor_szam";
            this.eleje_sor_szam.Size = new System.Drawing.Size(285, 23);
            this.eleje_sor_szam.TabIndex = 72;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(340, 166);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(160, 17);
            this.label5.TabIndex = 71;
            this.label5.Text = "Nyitó üres sorok száma:";
            // 
            // vege_sor_szam
            // 
            this.vege_sor_szam.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.vege_sor_szam.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.vege_sor_szam.Location = new System.Drawing.Point(340, 251);
            this.vege_sor_szam.Name = "vege_sor_szam";
            this.vege_sor_szam.Size = new System.Drawing.Size(285, 23);
            this.vege_sor_szam.TabIndex = 74;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(340, 231);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(158, 17);
            this.label6.TabIndex = 73;
            this.label6.Text = "Záró üres sorok száma:";
            // 
            // karakterszam
            // 
            this.karakterszam.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.karakterszam.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.karakterszam.Location = new System.Drawing.Point(340, 311);
            this.karakterszam.Name = "karakterszam";
            this.karakterszam.Size = new System.Drawing.Size(285, 23);
            this.karakterszam.TabIndex = 76;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.Location = new System.Drawing.Point(340, 291);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(166, 17);
            this.label7.TabIndex = 75;
            this.label7.Text = "Karakterszám soronként:";
            // 
            // margo
            // 
            this.margo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.margo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.margo.Location = new System.Drawing.Point(340, 129);
            this.margo.Name = "margo";
            this.margo.Size = new System.Drawing.Size(285, 23);
            this.margo.TabIndex = 78;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label8.Location = new System.Drawing.Point(340, 109);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(52, 17);
            this.label8.TabIndex = 77;
            this.label8.Text = "Margó:";
            // 
            // torlesprinter
            // 
            this.torlesprinter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("torlesprinter.BackgroundImage")));
            this.torlesprinter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.torlesprinter.ForeColor = System.Drawing.Color.White;
            this.torlesprinter.Location = new System.Drawing.Point(25, 499);
            this.torlesprinter.MaximumSize = new System.Drawing.Size(500, 51);
            this.torlesprinter.MinimumSize = new System.Drawing.Size(0, 51);
            this.torlesprinter.Name = "torlesprinter";
            this.torlesprinter.Size = new System.Drawing.Size(87, 51);
            this.torlesprinter.TabIndex = 81;
            this.torlesprinter.Text = "Törlés";
            this.torlesprinter.UseVisualStyleBackColor = true;
            this.torlesprinter.Click += new System.EventHandler(this.torlesprinter_Click);
            // 
            // ujprinter
            // 
            this.ujprinter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ujprinter.BackgroundImage")));
            this.ujprinter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ujprinter.ForeColor = System.Drawing.Color.White;
            this.ujprinter.Location = new System.Drawing.Point(124, 499);
            this.ujprinter.MaximumSize = new System.Drawing.Size(500, 51);
            this.ujprinter.MinimumSize = new System.Drawing.Size(0, 51);
            this.ujprinter.Name = "ujprinter";
            this.ujprinter.Size = new System.Drawing.Size(87, 51);
            this.ujprinter.TabIndex = 80;
            this.ujprinter.Text = "Új nyomtató";
            this.ujprinter.UseVisualStyleBackColor = true;
            this.ujprinter.Click += new System.EventHandler(this.ujprinter_Click);
            // 
            // mentesprinter
            // 
            this.mentesprinter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mentesprinter.BackgroundImage")));
            this.mentesprinter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mentesprinter.ForeColor = System.Drawing.Color.White;
            this.mentesprinter.Location = new System.Drawing.Point(223, 499);
            this.mentesprinter.MaximumSize = new System.Drawing.Size(500, 51);
            this.mentesprinter.MinimumSize = new System.Drawing.Size(0, 51);
            this.mentesprinter.Name = "mentesprinter";
            this.mentesprinter.Size = new System.Drawing.Size(87, 51);
            this.mentesprinter.TabIndex = 79;
            this.mentesprinter.Text = "Mentés";
            this.mentesprinter.UseVisualStyleBackColor = true;
            this.mentesprinter.Click += new System.EventHandler(this.mentesprinter_Click);
            // 
            // printerform
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.torlesprinter);
            this.Controls.Add(this.ujprinter);
            this.Controls.Add(this.mentesprinter);
            this.Controls.Add(this.margo);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.karakterszam);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.vege_sor_szam);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.eleje_sor_szam);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ipcim);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.printernev);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.printerlist);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.etteremlista);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "printerform";
            this.Text = "Nyomtatók";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.printerform_FormClosed);
            this.Load += new System.EventHandler(this.printerform_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.printerform_Paint);
            this.Resize += new System.EventHandler(this.printerform_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
