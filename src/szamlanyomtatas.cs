/*
 * Lets the user give each terminal of a restaurant a printer (printer_id) and a second printer
 * (cimkeprinter_id), and saves these choices to MySQL. On load the restaurant combo is filled from
 * the parent form's list. Each restaurant change does four things: it builds the terminal numbers
 * 1..maxgep, creates any missing printer_gep_szamla rows, binds the terminal list and both printer
 * lists, and preselects this machine's terminal. Selecting a terminal shows its stored printers in
 * the two printer lists. Changing a printer selection writes the choice into that terminal's list
 * item and flags the item, and the save button writes back only flagged terminals in one
 * transaction. Selection handlers are detached while lists are rebound or synchronized, so a
 * selection made by code is not taken as a user edit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Data.Common;

namespace RalnoBex
{
    /// <summary>
    /// Form that ties each terminal of the selected restaurant to two printers; it reads and writes
    /// through fm and the connection string fm.DBdstring, so it needs a Form1 as its MDI parent.
    /// </summary>
    public class szamlanyomtatas : Form
    {
        /// <summary>
        /// Parent form, assigned in Load from MdiParent. It supplies the restaurant list, the
        /// current restaurant and machine ids, the connection string, the language index and the
        /// hiba error reporter that every catch block uses.
        /// </summary>
        Form1 fm;
        private Label label4;
        /// <summary>
        /// Its SelectedItem is an etteremtipus2 whose ettermekid keys every query and update on
        /// this form.
        /// </summary>
        public ComboBox etteremlista;
        private ListBox terminallist;
        private ListBox printerlist;
        /// <summary>
        /// Save button; its Click handler writes the changed terminals.
        /// </summary>
        private Gomb52 futarok;
        private Label label1;
        private Label label2;
        private ListBox printerlist2;
        private Label label3;
        private System.ComponentModel.IContainer components = null;

        public szamlanyomtatas()
        {
            InitializeComponent();
        }

        private void szamlanyomtatas_Load(object sender, EventArgs e)
        {
            fm = (Form1)MdiParent;
            try
            {
                this.DoubleBuffered = true;
                List<etteremtipus2> lista2 = new List<etteremtipus2>();

                for (int i = 0; i < fm.etteremlista.Length; i++)
                {
                    // When fm.aktetteremid is -100 every restaurant is copied; otherwise only
                    // entries with that id are copied.
                    if (fm.aktetteremid == -100 || fm.etteremlista[i].ettermekid == fm.aktetteremid)
                    {
                        etteremtipus2 e2 = new etteremtipus2();
                        e2.ettermekid = fm.etteremlista[i].ettermekid;
                        e2.etteremnev = fm.etteremlista[i].etteremnev;
                        lista2.Add(e2);
                    }
                }

                // Setting DataSource and SelectedIndex can raise SelectedIndexChanged, so the
                // handler is detached while binding. It is then called once by hand, so the
                // terminal and printer lists load for the first restaurant exactly once.
                etteremlista.SelectedIndexChanged -= etteremlista_SelectedIndexChanged;
                etteremlista.DataSource = lista2;
                etteremlista.ValueMember = "ettermekid";
                etteremlista.DisplayMember = "etteremnev";
                // With an empty list this assignment throws, and the catch below reports it,
                // leaving the other lists unbound.
                etteremlista.SelectedIndex = 0;
                etteremlista.SelectedIndexChanged += etteremlista_SelectedIndexChanged;
                etteremlista_SelectedIndexChanged(this, null);
                // The combo and its caption are shown only when there is more than one restaurant
                // to choose from. With a single restaurant, the column captions move up to
                // label4's row.
                if (etteremlista.Items.Count > 1)
                {
                    etteremlista.Visible = true;
                    label4.Visible = true;

                    label1.Top = etteremlista.Bottom + 10;
                    label2.Top = etteremlista.Bottom + 10;
                    label3.Top = etteremlista.Bottom + 10;
                }
                else
                {
                    etteremlista.Visible = false;
                    label4.Visible = false;
                    label1.Top = label4.Top;
                    label2.Top = label4.Top;
                    label3.Top = label4.Top;
                }

                // The lists sit under label1 and the save button under printerlist, so this
                // placement must follow the caption placement above.
                terminallist.Top = label1.Bottom + 5;
                printerlist.Top = label1.Bottom + 5;
                printerlist2.Top = label1.Bottom + 5;
                futarok.Top = printerlist.Bottom + 10;

                meretvaltas();
            }
            catch (Exception ex)
            {
                fm.hiba(ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Reloads everything for the selected restaurant over one connection: the terminal count,
        /// missing mapping rows, the terminal list and the printer lists, then preselects this
        /// machine's terminal.
        /// </summary>
        private void etteremlista_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                long aktetteremid = ((etteremtipus2)etteremlista.SelectedItem).ettermekid;

                // maxgepek is raktar_ettermek.maxgep, the number of terminals, which are numbered
                // from 1.
                int maxgepek = 0;
                using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                {
                    conn.Open();

                    List<long> ujgeppel = new List<long>();
                    string sqlcmd = "SELECT maxgep FROM raktar_ettermek WHERE ettermekid = @etteremid";
                    using (MySqlCommand cmd = new MySqlCommand(sqlcmd, conn))
                    {
                        cmd.Parameters.AddWithValue("@etteremid", aktetteremid);
                        maxgepek = Convert.ToInt32(cmd.ExecuteScalar());
                    }
                    // Builds an inline table of terminal numbers. For maxgepek = 3 it is "SELECT 1
                    // as gepid UNION SELECT 2 as gepid UNION SELECT 3 as gepid". Only loop
                    // integers are concatenated into the SQL.
                    string union = "";
                    for (long i = 1; i <= maxgepek; i++)
                    {
                        union += "SELECT " + i + " as gepid";
                        if (i < maxgepek) union += " UNION ";
                    }

                    // The left join with "gep_id is null" keeps only the terminal numbers that
                    // have no printer_gep_szamla row for this restaurant.
                    sqlcmd = "select gepid from (" + union + ") t " +
                        " left join printer_gep_szamla on gepid = gep_id AND printer_gep_szamla_etteremid = @etteremid " +
                        " where gep_id is null";
                    using (MySqlCommand cmd = new MySqlCommand(sqlcmd, conn))
                    {
                        cmd.Parameters.AddWithValue("@etteremid", aktetteremid);
                        using (MySqlDataReader rdr = cmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                ujgeppel.Add(Convert.ToInt64(rdr["gepid"]));
                            }
                        }
                    }

                    // Missing rows are inserted with ids only, so every terminal gets a row,
                    // because the save button issues only UPDATEs. The inserts commit together or
                    // are all rolled back. A failure is reported, but loading of the lists
                    // continues.
                    if (ujgeppel.Count > 0)
                    {
                        using (MySqlTransaction tran = conn.BeginTransaction())
                        {
                            try
                            {
                                for (int i = 0; i < ujgeppel.Count; i++)
                                {
                                    sqlcmd = "INSERT INTO printer_gep_szamla (gep_id, printer_gep_szamla_etteremid)" +
                                    " VALUES (@gep_id, @etteremid)";
                                    using (MySqlCommand cmd = new MySqlCommand(sqlcmd, conn))
                                    {
                                        cmd.Parameters.AddWithValue("@gep_id", ujgeppel[i]);
                                        cmd.Parameters.AddWithValue("@etteremid", aktetteremid);
                                        cmd.Transaction = tran;
                                        cmd.ExecuteNonQuery();
                                    }
                                }

                                tran.Commit();
                            }
                            catch (Exception ex)
                            {
                                tran.Rollback();
                                fm.hiba("szamlanyomform " + ex.Message + " " + ex.StackTrace);
                            }
                        }
                    }


                    // Unlike the previous query, this one keeps every terminal. IFNULL turns a
                    // missing or NULL printer into -1, the value that the handlers and the save
                    // treat as no printer.
                    sqlcmd = "SELECT gepid, IFNULL(printer_id, -1) as printer_id , IFNULL(cimkeprinter_id, -1) as cimkeprinter_id FROM (" + union + ") t " +
                        " left join printer_gep_szamla on gepid = gep_id AND printer_gep_szamla_etteremid = @etteremid";
                    List<szamlanyomstruct> lista = new List<szamlanyomstruct>();
                    using (MySqlCommand cmd = new MySqlCommand(sqlcmd, conn))
                    {
                        cmd.Parameters.AddWithValue("@etteremid", aktetteremid);
                        using (MySqlDataReader rdr = cmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                szamlanyomstruct sz = new szamlanyomstruct();
                                sz.gepid = Convert.ToInt32(rdr["gepid"]);
                                sz.printerid = Convert.ToInt64(rdr["printer_id"]);
                                sz.cimkeprinter_id = Convert.ToInt64(rdr["cimkeprinter_id"]);
                                // modo 0 marks the terminal as unchanged; the printer handlers set
                                // it to 1, and only rows with 1 are saved.
                                sz.modo = 0;
                                // Display text is the word looked up under "terminal" for the
                                // current language, a space and the number; terminal 5 ends in "
                                // 5".
                                sz.nev = Program.szavak[fm.nyelvek]["terminal"] + " " + rdr["gepid"].ToString();
                                lista.Add(sz);
                            }
                        }
                    }



                    // Leaving no terminal selected, with the handler detached, avoids syncing
                    // against printer lists that are still bound to the previous restaurant.
                    terminallist.SelectedIndexChanged -= terminallist_SelectedIndexChanged;
                    terminallist.DataSource = lista;
                    terminallist.DisplayMember = "nev";
                    terminallist.ValueMember = "gepid";
                    terminallist.SelectedIndex = -1;
                    terminallist.SelectedIndexChanged += terminallist_SelectedIndexChanged;


                    // Separate list objects are filled from the same rows, so both printer lists
                    // show the same items in the same order but can select different ones.
                    // terminallist_SelectedIndexChanged relies on their counts being equal.
                    List<printerstruct> listap1 = new List<printerstruct>();
                    List<printerstruct> listap2 = new List<printerstruct>();

                    // Only this restaurant's printers whose invalid column is NULL are listed.
                    sqlcmd = "SELECT * FROM printer WHERE printer_etteremid = @etteremid AND invalid is null ";
                    using (MySqlCommand cmd = new MySqlCommand(sqlcmd, conn))
                    {
                        cmd.Parameters.AddWithValue("@etteremid", aktetteremid);
                        using (MySqlDataReader rdr = cmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                printerstruct sz = new printerstruct();
                                sz.printerid = Convert.ToInt64(rdr["printerid"]);
                                sz.printernev = rdr["printernev"].ToString();

                                listap1.Add(sz);

                                sz = new printerstruct();
                                sz.printerid = Convert.ToInt64(rdr["printerid"]);
                                sz.printernev = rdr["printernev"].ToString();

                                listap2.Add(sz);
                            }
                        }
                    }


                    printerlist.SelectedIndexChanged -= printerlist_SelectedIndexChanged;
                    printerlist2.SelectedIndexChanged -= printerlist2_SelectedIndexChanged;
                    printerlist.DataSource = listap1;
                    printerlist2.DataSource = listap2;
                    printerlist.DisplayMember = "printernev";
                    printerlist.ValueMember = "printerid";
                    printerlist.SelectedIndex = -1;
                    printerlist2.DisplayMember = "printernev";
                    printerlist2.ValueMember = "printerid";
                    printerlist2.SelectedIndex = -1;

                    printerlist.SelectedIndexChanged += printerlist_SelectedIndexChanged;
                    printerlist2.SelectedIndexChanged += printerlist2_SelectedIndexChanged;

                    // This runs last, with all handlers attached. Selecting the row whose gepid
                    // equals fm.gepid raises terminallist_SelectedIndexChanged, which highlights
                    // that terminal's stored printers. If no row matches, nothing stays selected.
                    for (int i = 0; i < terminallist.Items.Count; i++)
                    {
                        if (((szamlanyomstruct)terminallist.Items[i]).gepid == fm.gepid) terminallist.SelectedIndex = i;
                    }
                }
            }
            catch (Exception ex)
            {
                fm.hiba(ex.Message + " " + ex.StackTrace);
            }
        }

        void meretvaltas()
        {
        }

        private void szamlanyomtatas_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Drops the parent's reference to this form once it closes.
            fm.szamlanyomform = null;
        }

        /// <summary>
        /// Mirrors the selected terminal's printerid and cimkeprinter_id in the two printer lists.
        /// The printer handlers are detached meanwhile, so the selection made here neither flags
        /// the terminal nor clears its assignment.
        /// </summary>
        private void terminallist_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (terminallist.SelectedIndex >= 0)
                {
                    printerlist.SelectedIndexChanged -= printerlist_SelectedIndexChanged;
                    printerlist2.SelectedIndexChanged -= printerlist2_SelectedIndexChanged;

                    // Both lists are cleared first, so an id of -1, or an id not in the list, ends
                    // with no selection. One loop over printerlist's count indexes both lists,
                    // which holds because both were filled from the same rows. Example: with
                    // printerid 4 and cimkeprinter_id -1, only the row with printerid 4 in
                    // printerlist is selected.
                    printerlist.SelectedIndex = -1;
                    printerlist2.SelectedIndex = -1;
                    for (int i = 0; i < printerlist.Items.Count; i++)
                    {
                        if (((szamlanyomstruct)terminallist.SelectedItem).printerid == ((printerstruct)printerlist.Items[i]).printerid) printerlist.SelectedIndex = i;
                        if (((szamlanyomstruct)terminallist.SelectedItem).cimkeprinter_id == ((printerstruct)printerlist2.Items[i]).printerid) printerlist2.SelectedIndex = i;
                    }


                    printerlist.SelectedIndexChanged += printerlist_SelectedIndexChanged;
                    printerlist2.SelectedIndexChanged += printerlist2_SelectedIndexChanged;
                }
                else
                {
                    // With no terminal selected, both printer lists are cleared here.
                    printerlist.SelectedIndexChanged -= printerlist_SelectedIndexChanged;
                    printerlist2.SelectedIndexChanged -= printerlist2_SelectedIndexChanged;

                    printerlist.SelectedIndex = -1;
                    printerlist2.SelectedIndex = -1;
                    printerlist.SelectedIndexChanged += printerlist_SelectedIndexChanged;
                    printerlist2.SelectedIndexChanged += printerlist2_SelectedIndexChanged;
                }
            }
            catch (Exception ex)
            {
                fm.hiba(ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Stores a printer choice in the selected terminal's item and flags it with modo 1.
        /// Choosing the printer already stored clears it to -1 and deselects the row. Setting
        /// SelectedIndex to -1 re-enters this handler, which takes the else branch and stores -1
        /// again. With no terminal selected, the printer selection is undone.
        /// </summary>
        private void printerlist_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (terminallist.SelectedIndex >= 0)
                {
                    ((szamlanyomstruct)terminallist.SelectedItem).modo = 1;
                    if (printerlist.SelectedIndex >= 0)
                    {
                        if (((szamlanyomstruct)terminallist.SelectedItem).printerid == ((printerstruct)printerlist.SelectedItem).printerid)
                        {
                            ((szamlanyomstruct)terminallist.SelectedItem).printerid = -1;
                            printerlist.SelectedIndex = -1;
                        }
                        else
                            ((szamlanyomstruct)terminallist.SelectedItem).printerid = ((printerstruct)printerlist.SelectedItem).printerid;
                    }
                    else
                        ((szamlanyomstruct)terminallist.SelectedItem).printerid = -1;
                }
                else
                    printerlist.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                fm.hiba(ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Same logic as printerlist_SelectedIndexChanged, applied to cimkeprinter_id through
        /// printerlist2.
        /// </summary>
        private void printerlist2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (terminallist.SelectedIndex >= 0)
                {
                    ((szamlanyomstruct)terminallist.SelectedItem).modo = 1;
                    if (printerlist2.SelectedIndex >= 0)
                    {
                        if (((szamlanyomstruct)terminallist.SelectedItem).cimkeprinter_id == ((printerstruct)printerlist2.SelectedItem).printerid)
                        {
                            ((szamlanyomstruct)terminallist.SelectedItem).cimkeprinter_id = -1;
                            printerlist2.SelectedIndex = -1;
                        }
                        else
                            ((szamlanyomstruct)terminallist.SelectedItem).cimkeprinter_id = ((printerstruct)printerlist2.SelectedItem).printerid;
                    }
                    else
                        ((szamlanyomstruct)terminallist.SelectedItem).cimkeprinter_id = -1;
                }
                else
                    printerlist2.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                fm.hiba(ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Paints two translucent gray rounded areas inset b and b + 2 pixels, a border on the
        /// inner one, and a white panel behind the controls. With ClientSize 823 x 550 and b = 5,
        /// the outer area is 813 x 540 at (5, 5) and the inner one is 809 x 536 at (7, 7).
        /// </summary>
        private void szamlanyomtatas_Paint(object sender, PaintEventArgs e)
        {
            this.SuspendLayout();
            int b = 5;
            var g = e.Graphics; // Get the graphics object
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;  // Turn on anti-aliasing

            // Fill rectangle
            g.FillRoundedRectangle(new SolidBrush(Color.FromArgb(100, 170, 170, 170)), b, b, ClientSize.Width - 2 * b, ClientSize.Height - 2 * b, 10);
            g.FillRoundedRectangle(new SolidBrush(Color.FromArgb(100, 170, 170, 170)), b + 2, b + 2, ClientSize.Width - 4 - 2 * b, ClientSize.Height - 4 - 2 * b, 10);
            g.DrawRoundedRectangle(new Pen(ControlPaint.Light(SystemColors.InactiveBorder, 0)), b + 2, b + 2, ClientSize.Width - 4 - 2 * b, ClientSize.Height - 4 - 2 * b, 10);
            // The white panel starts 10 pixels above and left of label4 and ends 10 pixels past
            // futarok's right and bottom edges, so it follows the positions set in Load.
            g.FillRoundedRectangle(new SolidBrush(Color.FromArgb(255, 255, 255, 255)), label4.Left - 10, label4.Top - 10, futarok.Right + 20 - label4.Left, futarok.Bottom + 20 - label4.Top, 5);

            this.ResumeLayout();
        }

        /// <summary>
        /// Writes the printer choices of every terminal flagged with modo 1 in one transaction; any
        /// error rolls back all updates of this save.
        /// </summary>
        private void futarok_Click(object sender, EventArgs e)
        {
            try
            {
                long aktetteremid = ((etteremtipus2)etteremlista.SelectedItem).ettermekid;

                using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                {
                    conn.Open();


                    string sqlcmd = "";
                    using (MySqlTransaction tran = conn.BeginTransaction())
                    {
                        try
                        {
                            for (int i = 0; i < terminallist.Items.Count; i++)
                            {
                                if (((szamlanyomstruct)terminallist.Items[i]).modo == 1)
                                {
                                    // The CASE keeps syncfel values 2 and NULL as they are and
                                    // turns 1 into 2; any other value matches no branch and
                                    // becomes NULL.
                                    sqlcmd = "UPDATE printer_gep_szamla SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END , " +
                                    " cimkeprinter_id = @cimkeprinter_id, printer_id = @printer_id WHERE gep_id = @gep_id AND printer_gep_szamla_etteremid = @etteremid";
                                    using (MySqlCommand cmd = new MySqlCommand(sqlcmd, conn))
                                    {
                                        // -1 is stored as NULL, which the IFNULL in the load query
                                        // turns back into -1.
                                        if (((szamlanyomstruct)terminallist.Items[i]).printerid == -1)
                                        {
                                            cmd.Parameters.AddWithValue("@printer_id", DBNull.Value);
                                        }
                                        else
                                        {
                                            cmd.Parameters.AddWithValue("@printer_id", ((szamlanyomstruct)terminallist.Items[i]).printerid);
                                        }

                                        if (((szamlanyomstruct)terminallist.Items[i]).cimkeprinter_id == -1)
                                        {
                                            cmd.Parameters.AddWithValue("@cimkeprinter_id", DBNull.Value);
                                        }
                                        else
                                        {
                                            cmd.Parameters.AddWithValue("@cimkeprinter_id", ((szamlanyomstruct)terminallist.Items[i]).cimkeprinter_id);
                                        }

                                        // gep_id and the restaurant id match the row that loading
                                        // created or found for this terminal.
                                        cmd.Parameters.AddWithValue("@gep_id", ((szamlanyomstruct)terminallist.Items[i]).gepid);
                                        cmd.Parameters.AddWithValue("@etteremid", aktetteremid);

                                        cmd.Transaction = tran;
                                        cmd.ExecuteNonQuery();
                                    }
                                }
                            }

                            tran.Commit();
                        }
                        catch (Exception ex)
                        {
                            tran.Rollback();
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the restaurant combo, three list boxes, four captions and the save
        /// button. It wires Load, Paint, FormClosed and the selection and click handlers; Load
        /// later detaches and reattaches etteremlista's handler around binding.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(szamlanyomtatas));
            this.label4 = new System.Windows.Forms.Label();
            this.etteremlista = new System.Windows.Forms.ComboBox();
            this.terminallist = new System.Windows.Forms.ListBox();
            this.printerlist = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.futarok = new Gomb52();
            this.printerlist2 = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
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
            this.label4.TabIndex = 53;
            this.label4.Text = "Étterem:";
            // 
            // etteremlista
            // 
            this.etteremlista.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.etteremlista.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.etteremlista.FormattingEnabled = true;
            this.etteremlista.Location = new System.Drawing.Point(92, 22);
            this.etteremlista.Name = "etteremlista";
            this.etteremlista.Size = new System.Drawing.Size(138, 24);
            this.etteremlista.TabIndex = 52;
            this.etteremlista.TabStop = false;
            this.etteremlista.SelectedIndexChanged += new System.EventHandler(this.etteremlista_SelectedIndexChanged);
            // 
            // terminallist
            // 
            this.terminallist.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.terminallist.FormattingEnabled = true;
            this.terminallist.ItemHeight = 16;
            this.terminallist.Location = new System.Drawing.Point(28, 84);
            this.terminallist.Name = "terminallist";
            this.terminallist.Size = new System.Drawing.Size(243, 372);
            this.terminallist.TabIndex = 54;
            this.terminallist.SelectedIndexChanged += new System.EventHandler(this.terminallist_SelectedIndexChanged);
            // 
            // printerlist
            // 
            this.printerlist.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.printerlist.FormattingEnabled = true;
            this.printerlist.ItemHeight = 16;
            this.printerlist.Location = new System.Drawing.Point(291, 84);
            this.printerlist.Name = "printerlist";
            this.printerlist.Size = new System.Drawing.Size(243, 372);
            this.printerlist.TabIndex = 55;
            this.printerlist.SelectedIndexChanged += new System.EventHandler(this.printerlist_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(25, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 17);
            this.label1.TabIndex = 57;
            this.label1.Text = "Terminálok:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(288, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 17);
            this.label2.TabIndex = 58;
            this.label2.Text = "Nyomtatók:";
            // 
            // futarok
            // 
            this.futarok.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("futarok.BackgroundImage")));
            this.futarok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.futarok.ForeColor = System.Drawing.Color.White;
            this.futarok.Location = new System.Drawing.Point(703, 471);
            this.futarok.MaximumSize = new System.Drawing.Size(500, 51);
            this.futarok.MinimumSize = new System.Drawing.Size(0, 51);
            this.futarok.Name = "futarok";
            this.futarok.Size = new System.Drawing.Size(92, 51);
            this.futarok.TabIndex = 56;
            this.futarok.Text = "Mentés";
            this.futarok.UseVisualStyleBackColor = true;
            this.futarok.Click += new System.EventHandler(this.futarok_Click);
            // 
            // printerlist2
            // 
            this.printerlist2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.printerlist2.FormattingEnabled = true;
            this.printerlist2.ItemHeight = 16;
            this.printerlist2.Location = new System.Drawing.Point(552, 84);
            this.printerlist2.Name = "printerlist2";
            this.printerlist2.Size = new System.Drawing.Size(243, 372);
            this.printerlist2.TabIndex = 59;
            this.printerlist2.SelectedIndexChanged += new System.EventHandler(this.printerlist2_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(549, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(119, 17);
            this.label3.TabIndex = 60;
            this.label3.Text = "Cimke nyomtatók:";
            // 
            // szamlanyomtatas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(823, 550);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.printerlist2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.futarok);
            this.Controls.Add(this.printerlist);
            this.Controls.Add(this.terminallist);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.etteremlista);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(609, 588);
            this.Name = "szamlanyomtatas";
            this.Text = "Számla nyomtatás";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.szamlanyomtatas_FormClosed);
            this.Load += new System.EventHandler(this.szamlanyomtatas_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.szamlanyomtatas_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
