/*
 * Shows home-delivery orders in the fuggorendeles grid and lets the user filter them by
 * restaurant, courier, currency, status and a search text. rendelesek_Load fills the filter combo
 * boxes with their change handlers detached, then triggers the first refresh and the filter
 * layout. rendelesfrissit only restarts timer1, while rendelesfrissit2 runs a MySQL query built
 * from the current filters, rebuilds and colours the rows, and re-selects the orders that were
 * selected before. szurorendez arranges the filter group box in one or two lines and sizes the
 * grid under it. Errors in most methods are passed as message plus stack trace to fm.hiba.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using HtmlAgilityPack;
using System.Windows.Controls;
using System.Windows;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Windows.Media;
using System.Data.SqlClient;
using System.Web;
using Newtonsoft.Json;
using Color = System.Drawing.Color;
namespace RalnoBex
{
    public partial class rendelesek : Form
    {
        /// <summary>
        /// Set in rendelesek_Load from MdiParent; it supplies the connection string, the restaurant
        /// list, the current restaurant id and the language key, and receives error texts through
        /// hiba.
        /// </summary>
        private Form1 fm;
        public List<htmlszavak> htmlsor;
        public List<penznemtype> penznemlist;
        /// <summary>
        /// Main order grid; columns are looked up by name ("status", "elteltido", "mennyiido",
        /// "etteremid", "asztalrendelesid", "etteremnev") in rendelesfrissit2.
        /// </summary>
        private NonFocusDatagridview fuggorendeles;
        private System.Windows.Forms.DataGridViewTextBoxColumn rendelesfelvetel;
        private System.Windows.Forms.DataGridViewTextBoxColumn osszeg;
        private System.Windows.Forms.DataGridViewTextBoxColumn ugyfel;
        private NonFocusDatagridview rendeleslista;
        /// <summary>
        /// Disabled and reset to no selection by rendelesfrissit2 whenever no order row is selected
        /// after a refresh.
        /// </summary>
        public System.Windows.Forms.ComboBox futar;
        private System.Windows.Forms.Label futarf;
        private System.Windows.Forms.Label vegosszeg;
        private System.Windows.Forms.Label vegosszegf;
        private Gomb51 szamla;
        private Gomb51 zaras;
        public System.Windows.Forms.ComboBox penznem;
        private System.Windows.Forms.Label penznemf;
        private System.Windows.Forms.TextBox futardij;
        private System.Windows.Forms.Label futardijf;
        private Gomb51 terkep;
        public System.Windows.Forms.ComboBox penznemszuro;
        private System.Windows.Forms.GroupBox szuro;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox futarszuro;
        public System.Windows.Forms.ComboBox allapotszuro;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn termekid;
        private System.Windows.Forms.DataGridViewTextBoxColumn tkiszid;
        private System.Windows.Forms.DataGridViewTextBoxColumn darab;
        private System.Windows.Forms.DataGridViewTextBoxColumn termeknev;
        private System.Windows.Forms.DataGridViewTextBoxColumn kiszerelesnev;
        private System.Windows.Forms.DataGridViewTextBoxColumn termekar;
        private System.Windows.Forms.DataGridViewTextBoxColumn termeknev_eredeti;
        private System.Windows.Forms.DataGridViewTextBoxColumn rasztalrendelesid;
        private System.Windows.Forms.DataGridViewTextBoxColumn modositok;
        private Gomb51 modositas;
        private Gomb51 torles;
        private Gomb51 szamlaujranyom;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Holds etteremtipus2 items whose ettermekid is read in rendelesfrissit2; an id of -100
        /// means every restaurant and drops the restaurant condition from the query.
        /// </summary>
        public System.Windows.Forms.ComboBox etteremlista;
        private Gomb51 fogadas;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem c1;
        private System.Windows.Forms.ToolStripMenuItem c2;
        private System.Windows.Forms.ToolStripMenuItem c3;
        private System.Windows.Forms.ToolStripMenuItem c4;
        private System.Windows.Forms.ToolStripMenuItem c5;
        private System.Windows.Forms.ToolStripMenuItem c6;
        private System.Windows.Forms.ToolStripMenuItem c7;
        private System.Windows.Forms.ToolStripMenuItem c8;
        private Gomb51 rendujra;
        private System.Windows.Forms.ToolStripMenuItem c9;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox cimkereses;
        /// <summary>
        /// Restarted by rendelesfrissit and stopped at the start of rendelesfrissit2.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn etteremnev;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn elkuldido;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ugyfelnev;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn asztalrendelesid;
        private System.Windows.Forms.DataGridViewTextBoxColumn futarnev;
        private System.Windows.Forms.DataGridViewTextBoxColumn penznemm;
        private System.Windows.Forms.DataGridViewTextBoxColumn status;
        private System.Windows.Forms.DataGridViewTextBoxColumn status2;
        private System.Windows.Forms.DataGridViewTextBoxColumn futardijm;
        private System.Windows.Forms.DataGridViewTextBoxColumn fizetoeszkozid;
        private System.Windows.Forms.DataGridViewTextBoxColumn etteremid;
        private System.Windows.Forms.DataGridViewTextBoxColumn elteltido;
        private System.Windows.Forms.DataGridViewTextBoxColumn megjegyzes;
        private System.Windows.Forms.DataGridViewTextBoxColumn mennyiido;
        private bool CloseContextMenu = true;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Only builds the controls; fm stays null until rendelesek_Load runs, so the methods that
        /// report errors through fm.hiba rely on the load having happened first.
        /// </summary>
        public rendelesek()
        {            
            InitializeComponent();

        }
        /// <summary>
        /// Lays out the filter group box and then fits fuggorendeles below it. With idx 0 the
        /// method returns early when the group box already has the height of the chosen layout,
        /// which skips both the repositioning and the grid resize; idx 1 always lays out.
        /// </summary>
        private void szurorendez(int idx)
        {
            try
            {
                // Margins in pixels: top and bottom 25, left 25, and 320 pixels kept free to the
                // right of the grid.
                int eltol_bent = 25;
                int eltol_jobb = 25;
                int tabla_props = 320;
                int eltol_lent = 25;
                int jobbszel = ClientSize.Width;
                int jobbmag = ClientSize.Height;
                // The restaurant filter is shown only in all-restaurants mode, and only then can
                // the filters need two lines.
                if (etteremlista.Visible)
                {                    
                    // Width needed to fit all five label/combo pairs on one line: 4 pixels at each
                    // edge, 6 between each label and its control, and 19 between pairs.
                    int kiterjedes = 0;
                    kiterjedes += 4 + label2.Width+6+ futarszuro.Width;
                    kiterjedes += 19 + label1.Width + 6 + penznemszuro.Width;
                    kiterjedes += 19 + label3.Width + 6 + allapotszuro.Width;
                    kiterjedes += 19 + label4.Width + 6 + etteremlista.Width;
                    kiterjedes += 19 + label5.Width + 6 + cimkereses.Width;
                    kiterjedes += 4;
                    // One-line layout, 59 pixels high, in the order restaurant, courier, currency,
                    // status, search.
                    if (szuro.Width > kiterjedes)
                    {
                        // Nothing changed in layout mode, so the controls and the grid keep their
                        // current positions.
                        if (idx == 0 && szuro.Height == 59) return;
                        szuro.Height = 59;
                        label4.Top = 19;
                        label4.Left = 4;
                        etteremlista.Left = label4.Right + 6;
                        etteremlista.Top = 19;                        
                        label2.Top = 19;
                        label2.Left = etteremlista.Right + 19;
                        futarszuro.Left = label2.Right + 6;
                        futarszuro.Top = 19;
                        label1.Top = 19;
                        label1.Left = futarszuro.Right + 19;
                        penznemszuro.Top = 19;
                        penznemszuro.Left = label1.Right + 6;
                        label3.Top = 19;
                        allapotszuro.Top = 19;
                        label3.Left = penznemszuro.Right + 19;
                        allapotszuro.Left = label3.Right + 6;

                        label5.Top = label4.Top;
                        label5.Left = allapotszuro.Right + 19;
                        cimkereses.Left = label5.Right + 6;
                        cimkereses.Top = 19;
                    }
                    else
                    {
                        if (idx == 0 && szuro.Height == 102) return;
                        szuro.Height = 102;
                        label4.Top = 19;
                        label4.Left = 4;
                        etteremlista.Left = label4.Right + 6;
                        etteremlista.Top = 19;

                        label2.Top = 62;
                        label2.Left = 4;

                        futarszuro.Left = label2.Right + 6;
                        futarszuro.Top = 62;
                        label1.Top = 62;
                        label1.Left = futarszuro.Right + 19;
                        penznemszuro.Top = 62;
                        penznemszuro.Left = label1.Right + 6;
                        label3.Top = 62;
                        allapotszuro.Top = 62;
                        label3.Left = penznemszuro.Right + 19;
                        allapotszuro.Left = label3.Right + 6;

                        label5.Top = label4.Top;
                        label5.Left = etteremlista.Right + 19;
                        cimkereses.Left = label5.Right + 6;
                        cimkereses.Top = 19;
                    }

                }
                else
                {
                    if (idx == 0 && szuro.Height == 59) return;
                    szuro.Height = 59;
                    label2.Top = 19;
                    label2.Left = 4;
                    futarszuro.Left = label2.Right + 6;
                    futarszuro.Top = 19;
                    label1.Top = 19;
                    label1.Left = futarszuro.Right + 19;
                    penznemszuro.Top = 19;
                    penznemszuro.Left = label1.Right + 6;
                    label3.Top = 19;
                    allapotszuro.Top = 19;
                    label3.Left = penznemszuro.Right + 19;
                    allapotszuro.Left = label3.Right + 6;

                    label5.Top = label3.Top;
                    label5.Left = allapotszuro.Right + 19;
                    cimkereses.Left = label5.Right + 6;
                    cimkereses.Top = 19;
                }

                // Example: a 1280 by 800 client area with the two-line filter gives a grid width
                // of 1280-25-320-20 = 915 and a height of 800-25-25-10-102 = 638, starting 10
                // pixels below the group box.
                fuggorendeles.Width = (jobbszel - (eltol_jobb) - tabla_props) - 20;
                fuggorendeles.Height = (jobbmag - eltol_bent - eltol_lent) - 10 - szuro.Height;
                fuggorendeles.Top = szuro.Bottom+ 10;
                fuggorendeles.Left = eltol_jobb;
            }
            catch (Exception ex)
            {
                fm.hiba(ex.Message + ex.StackTrace);
            }
        }        
        /// <summary>
        /// Initial setup; the form must be opened as an MDI child of a Form1, because fm is taken
        /// from MdiParent and used for every later step.
        /// </summary>
        private void rendelesek_Load(object sender, EventArgs e)
        {
            try
            {
                DoubleBuffered = true;                
                // The terkep button starts disabled.
                this.terkep.Enabled = false;
                fm = (Form1)MdiParent;
                // Replaces the grid's own wheel scrolling speed with DataGridView1_MouseWheel.
                fuggorendeles.MouseWheel += new MouseEventHandler(DataGridView1_MouseWheel);                
                // Every column header gets the same context menu.
                foreach (DataGridViewColumn i in this.fuggorendeles.Columns)
                {
                    i.HeaderCell.ContextMenuStrip = contextMenuStrip1;
                }
                checkbetolt();
                // In all-restaurants mode (aktetteremid -100) the list starts with a "Minden
                // étterem" entry with id -100 and then holds every restaurant; otherwise it holds
                // only the restaurant whose id matches aktetteremid.
                List<etteremtipus2> tmp = new List<etteremtipus2>();
                if (fm.aktetteremid == -100)
                {
                    etteremtipus2 dd = new etteremtipus2();
                    dd.etteremnev = "Minden étterem";
                    dd.ettermekid = -100;
                    tmp.Add(dd);
                }                
                for (int i5 = 0; i5 < fm.etteremlista.Length; i5++)
                {
                    if ((fm.aktetteremid == -100) || (fm.etteremlista[i5].ettermekid == fm.aktetteremid))
                    {
                        etteremtipus2 dd = new etteremtipus2();
                        dd.ettermekid = fm.etteremlista[i5].ettermekid;
                        dd.etteremnev = fm.etteremlista[i5].etteremnev;
                        tmp.Add(dd);
                    }
                }
                // Handlers are detached while items and the first selection are set, so filling
                // the combos does not start a refresh before everything is ready.
                allapotszuro.SelectedIndexChanged -= new EventHandler(allapotszuro_SelectedIndexChanged);
                // Index 0 means all states, 1 recorded, 2 sent; rendelesfrissit2 builds its status
                // condition from these positions.
                allapotszuro.Items.Add(Program.szavak[fm.nyelvek]["minden"]);
                allapotszuro.Items.Add(Program.szavak[fm.nyelvek]["felveve"]);
                allapotszuro.Items.Add(Program.szavak[fm.nyelvek]["elkuldve"]);
                allapotszuro.SelectedIndex = 0;
                allapotszuro.SelectedIndexChanged += new EventHandler(allapotszuro_SelectedIndexChanged);
                etteremlista.SelectedIndexChanged -= new EventHandler(etteremlista_SelectedIndexChanged);
                etteremlista.DataSource = tmp;
                etteremlista.ValueMember = "ettermekid";
                etteremlista.DisplayMember = "etteremnev";
                etteremlista.SelectedIndex = 0;                
                etteremlista.SelectedIndexChanged += new EventHandler(etteremlista_SelectedIndexChanged);
                // The restaurant chooser and its label are visible only when the user can pick
                // among all restaurants.
                if (fm.aktetteremid == -100)
                {
                    etteremlista.Visible = true;
                    label4.Visible = true;
                }
                else
                {
                    etteremlista.Visible = false;
                    label4.Visible = false;
                }                
                // Called directly once, since the handler was detached when SelectedIndex was set.
                etteremlista_SelectedIndexChanged(this, null);
                meretvaltas();
                // Argument 1 forces the filter layout even if the group box height already
                // matches.
                szurorendez(1);
            }
            catch (Exception ex)
            {
                fm.hiba(ex.Message + ex.StackTrace);
            }
        }
        /// <summary>
        /// Scrolls fuggorendeles by the system's wheel-scroll line count per event, whatever the
        /// size of Delta. Example: first visible row 10 and 3 lines gives 7 on wheel up; on wheel
        /// down with 12 rows it stays at 10, since 12 is not more than 13. Any exception is
        /// ignored.
        /// </summary>
        private void DataGridView1_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                int firstDisplayedRowIndex = fuggorendeles.FirstDisplayedScrollingRowIndex;
                int scrollLines = SystemInformation.MouseWheelScrollLines;
                if (e.Delta > 0)
                {
                    // Scrolling up stops at the first row.
                    fuggorendeles.FirstDisplayedScrollingRowIndex
                        = Math.Max(0, firstDisplayedRowIndex - scrollLines);
                }
                else if (e.Delta < 0)
                {
                    // Scrolling down happens only if a row exists at the new index; otherwise the
                    // view does not move.
                    if (fuggorendeles.Rows.Count > firstDisplayedRowIndex + scrollLines)
                        fuggorendeles.FirstDisplayedScrollingRowIndex =
                            firstDisplayedRowIndex + scrollLines;
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Stopping and starting timer1 restarts its interval, so calls that follow each other
        /// within one interval push its next tick further back.
        /// </summary>
        public void rendelesfrissit()
        {
            try
            {
                timer1.Stop();
                timer1.Start();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Reloads the order grid from the database using the current filter controls, then
        /// recolours the rows, restores the earlier selection and clears the detail controls when
        /// nothing ends up selected.
        /// </summary>
        public void rendelesfrissit2()
        {
            try
            {
                // Stopped here so a pending tick does not follow a refresh that is already
                // running.
                timer1.Stop();
                string sqlstring = "";
                using (var DBcon = new MySqlConnection(fm.DBdstring))
                {
                    List<alaplistatype> alap = new List<alaplistatype>();
                    // Remembers each selected order as a restaurant id and order id pair, read
                    // before the rows are cleared, so the same orders can be re-selected after the
                    // reload.
                    for (int i = 0; i < fuggorendeles.SelectedRows.Count; i++)
                    {
                        alaplistatype bbb2 = new alaplistatype();
                        bbb2.etteremid = Convert.ToInt32(fuggorendeles.SelectedRows[i].Cells["etteremid"].Value);
                        bbb2.tablaid = Convert.ToInt64(fuggorendeles.SelectedRows[i].Cells["asztalrendelesid"].Value);
                        alap.Add(bbb2);
                    }
                    DBcon.Open();
                    // Detached while rows are cleared and added, so the selection handler does not
                    // run for each intermediate state; it is reattached and called once at the
                    // end.
                    fuggorendeles.SelectionChanged -= new EventHandler(fuggorendeles_SelectionChanged);
                    fuggorendeles.Rows.Clear();
                    fuggorendeles.ClearSelection();
                    string szuro = "";
                    string szuro2 = "";
                    string szuro3 = "";                                      
                    // Index 0 of penznemszuro and futarszuro adds no condition. These two
                    // fragments end in "AND" because they come before "hazhozcim_id is not null"
                    // in the WHERE clause, while szuro3, ettid and szuro4 begin with "AND" because
                    // they follow it.
                    if (penznemszuro.SelectedIndex > 0)
                        szuro = " elonyugta_penznem = '" + ((penznemtype)penznemszuro.SelectedItem).fizetoeszkozid.ToString() + "' AND elonyugta_penznem is not null AND ";
                    if (futarszuro.SelectedIndex > 0)
                        szuro2 = " hazhozfutar_id = '" + ((futartipus)futarszuro.SelectedItem).futarid.ToString() + "' AND hazhozfutar_id is not null AND ";
                    // Index 0 keeps statuses null, 1, 3, 4 and 5; index 1 keeps only null (shown
                    // as 0); index 2 keeps only 1. So every loaded row has a status of 0, 1, 3, 4
                    // or 5.
                    if (allapotszuro.SelectedIndex == 0)
                        szuro3 = " AND  (asztal_rendeles.status = 1 OR asztal_rendeles.status is null OR asztal_rendeles.status = 4 OR asztal_rendeles.status = 3 OR asztal_rendeles.status = 5) ";
                    if (allapotszuro.SelectedIndex == 1)
                        szuro3 = " AND  asztal_rendeles.status is null ";
                    if (allapotszuro.SelectedIndex == 2)
                        szuro3 = " AND  asztal_rendeles.status = 1 AND asztal_rendeles.status is not null ";
                    string szuro4 = "";
                    string kereses = "";
                    // The search text is lowercased, converted by printing.ekezetconvert_vissza
                    // and wrapped in % so LIKE finds it anywhere in the name, either phone number,
                    // city or street.
                    if (cimkereses.Text!="")
                    {
                        string tmp = printing.ekezetconvert_vissza(cimkereses.Text.ToLower());
                        kereses = "%" + tmp + "%";
                        szuro4 = " AND (hazhoz_ugyfel.nev like @kereses OR telefonszam like @kereses OR telefonszam2 like @kereses OR hazhoz_cimek.varos like @kereses OR utca like @kereses) ";
                    }
                    long itt = ((etteremtipus2)etteremlista.SelectedItem).ettermekid;
                    string ettid = "";
                    // With the all-restaurants id -100 no restaurant condition is added.
                    if (itt != -100) ettid= " AND asztal_rendeles_etteremid = '" + itt.ToString() + "' ";
                    // Inner joins leave out orders without a restaurant, address or customer
                    // record, while the left joins keep orders with no courier or currency, filled
                    // in by IFNULL as empty text or -1. elteltido is kezdoido minus the current
                    // time in seconds, so it is negative for orders started in the past.
                    // zaras_osszeg already includes the courier fee. Newest orders come first.
                    sqlstring = "SELECT etteremnev, IFNULL(hazhoz_szamlacim, '') as  hazhoz_szamlacim,  TIMESTAMPDIFF(SECOND, NOW() , kezdoido) as elteltido, asztal_rendeles_etteremid, IFNULL(elonyugta_penznem, -1) as elonyugta_penznem,  ifnull(hazhoz_futardij, 0 )  as hazhoz_futardij,  ifnull(hosszunev, '') as hosszunev, ifnull(status, 0) as status, IFNULL(mennyiido, 0) as mennyiido,   IFNULL(futarnev, '') as futarnev,  asztalrendelesid, kezdoido, elkuldido, zaras_osszeg + IFNULL(hazhoz_futardij, 0) as zaras_osszeg, hazhoz_ugyfel.nev as ugyfelnev, telefonszam, telefonszam2, hazhoz_cimek.varos as varos , utca, hazszam, emelet, ajto, IFNULL(kapucsengo, '') as kapucsengo , IFNULL(asztal_rendeles_megjegyzes, '') as asztal_rendeles_megjegyzes FROM asztal_rendeles  JOIN raktar_ettermek ON ettermekid = asztal_rendeles_etteremid  JOIN hazhoz_cimek ON hazhozcim_id = cimekid  JOIN hazhoz_ugyfel ON ugyfelid = ugyfel_id   LEFT JOIN hazhoz_futar ON futarid = hazhozfutar_id AND hazhoz_futar_etteremid =  asztal_rendeles_etteremid  LEFT JOIN fizetoeszkoz ON fizetoeszkoz_etteremid = asztal_rendeles_etteremid AND  elonyugta_penznem = fizetoeszkozid WHERE " + szuro + szuro2 + " hazhozcim_id is not null " + szuro3 + ettid + szuro4 + " ORDER BY kezdoido desc";
                    using (var DBcmd = new MySqlCommand(sqlstring, DBcon))
                    {
                        // The parameter is added only when a search text was given, because only
                        // then does the query contain @kereses.
                        if (kereses != "")
                            DBcmd.Parameters.AddWithValue("@kereses", kereses);
                        using (var readerdkkjd = DBcmd.ExecuteReader())
                        {
                            string allapot = "";
                            while (readerdkkjd.Read())
                            {
                                // Turns the numeric status into the text shown in the status2
                                // column; status null has already become 0 in the query.
                                if (readerdkkjd["status"].ToString() == "0") allapot = "Felvéve";
                                if (readerdkkjd["status"].ToString() == "1") allapot = "Elküldve";
                                if (readerdkkjd["status"].ToString() == "3") allapot = "Időzített";
                                if (readerdkkjd["status"].ToString() == "4") allapot = "Érkezett";
                                if (readerdkkjd["status"].ToString() == "5") allapot = "Érkezett Időzített";
                                // Customer cell: name, then " 06 ", then the second and first
                                // phone numbers.
                                string nev = printing.ekezetconvert(readerdkkjd["ugyfelnev"].ToString()) + " 06 " + printing.ekezetconvert(readerdkkjd["telefonszam2"].ToString()) + " " + printing.ekezetconvert(readerdkkjd["telefonszam"].ToString());
                                // Address cell: city, street, house number, then floor and door
                                // joined by "/" only when both are present (floor "2" and door "5"
                                // give "2/5"), plus the doorbell text when it is not empty.
                                string cim = printing.ekezetconvert(readerdkkjd["varos"].ToString()) + " " + printing.ekezetconvert(readerdkkjd["utca"].ToString()) + " " + printing.ekezetconvert(readerdkkjd["hazszam"].ToString()) + " " + printing.ekezetconvert(readerdkkjd["emelet"].ToString()) + (((readerdkkjd["emelet"].ToString() != "") && (readerdkkjd["ajto"].ToString() != "")) ? "/" : "") + printing.ekezetconvert(readerdkkjd["ajto"].ToString()) + ((readerdkkjd["kapucsengo"].ToString() == "") ? "" : " Kapucsengő: " + printing.ekezetconvert(readerdkkjd["kapucsengo"].ToString()));
                                    // Values are positional and follow the grid's column order.
                                    // Dates have their space replaced by a newline so date and
                                    // time sit on two lines, and the comment cell gets the billing
                                    // address on a new line when there is one.
                                    fuggorendeles.Rows.Add(new object[] { readerdkkjd["etteremnev"].ToString(),
                                                                      readerdkkjd["kezdoido"].ToString().Replace(' ', '\n'),
                                                                      DBNull.Value.Equals(readerdkkjd["elkuldido"]) ? "" : readerdkkjd["elkuldido"].ToString().Replace(' ', '\n'),
                                                                      readerdkkjd["zaras_osszeg"].ToString(),                                                                  
                                                                      nev,
                                                                      cim,
                                                                      readerdkkjd["asztalrendelesid"].ToString(),
                                                                      printing.ekezetconvert(readerdkkjd["futarnev"].ToString()),
                                        ekezetconvert(readerdkkjd["hosszunev"].ToString()),
                                        readerdkkjd["status"].ToString(),
                                        allapot,
                                        readerdkkjd["hazhoz_futardij"].ToString(),
                                        Convert.ToInt64(readerdkkjd["elonyugta_penznem"]),
                                        Convert.ToInt64(readerdkkjd["asztal_rendeles_etteremid"]),
                                        Convert.ToInt64(readerdkkjd["elteltido"]),
                                        printing.ekezetconvert(readerdkkjd["asztal_rendeles_megjegyzes"].ToString())+ ((readerdkkjd["hazhoz_szamlacim"].ToString()!="")?"\nSzámla cím:"+ printing.ekezetconvert(readerdkkjd["hazhoz_szamlacim"].ToString()):""),
                                        readerdkkjd["mennyiido"].ToString()
                                        });
                            }
                            // The restaurant name column is shown only when orders of all
                            // restaurants are listed.
                            if (itt!=-100)
                                fuggorendeles.Columns["etteremnev"].Visible = false;
                            else
                                fuggorendeles.Columns["etteremnev"].Visible = true;
                            readerdkkjd.Close();
                            // Row colours: status 0 with no mennyiido value and more than 1800
                            // seconds (30 minutes) from kezdoido is pink, otherwise green; status
                            // 3, or status 0 with a mennyiido value, is yellow; statuses 4 and 5
                            // are grey; the rest (status 1) is blue. Example: an order started 40
                            // minutes ago has elteltido -2400, whose absolute value 2400 exceeds
                            // 1800, so it turns pink.
                            for (int i = 0; i < fuggorendeles.Rows.Count; i++)
                            {
                                if ((fuggorendeles.Rows[i].Cells["status"].Value.ToString() == "0") && (Math.Abs(Convert.ToInt64(fuggorendeles.Rows[i].Cells["elteltido"].Value)) > 1800) && (fuggorendeles.Rows[i].Cells["mennyiido"].Value.ToString() == "0")) fuggorendeles.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
                                else if ((fuggorendeles.Rows[i].Cells["status"].Value.ToString() == "0") && (fuggorendeles.Rows[i].Cells["mennyiido"].Value.ToString() == "0")) fuggorendeles.Rows[i].DefaultCellStyle.BackColor = Color.LightGreen;
                                else if ((fuggorendeles.Rows[i].Cells["status"].Value.ToString() == "3") || ((fuggorendeles.Rows[i].Cells["mennyiido"].Value.ToString() != "0") && (fuggorendeles.Rows[i].Cells["status"].Value.ToString() == "0"))) fuggorendeles.Rows[i].DefaultCellStyle.BackColor = Color.LightYellow;
                                else if (fuggorendeles.Rows[i].Cells["status"].Value.ToString() == "4") fuggorendeles.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                                else if (fuggorendeles.Rows[i].Cells["status"].Value.ToString() == "5") fuggorendeles.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                                else fuggorendeles.Rows[i].DefaultCellStyle.BackColor = Color.LightBlue;
                            }
                            // Clears the selection the grid may have set while rows were added, so
                            // that only the remembered orders end up selected.
                            fuggorendeles.ClearSelection();
                            if (alap.Count>0)
                            {
                                // A row is selected again only when both its order id and its
                                // restaurant id match one remembered pair.
                                for (int k = 0; k < fuggorendeles.Rows.Count; k++)
                                {
                                    for (int i = 0; i < alap.Count; i++)
                                        if ((Convert.ToInt64(fuggorendeles.Rows[k].Cells["asztalrendelesid"].Value) == alap[i].tablaid)
                                            && (Convert.ToInt32(fuggorendeles.Rows[k].Cells["etteremid"].Value) == alap[i].etteremid))
                                            fuggorendeles.Rows[k].Selected = true;
                                }
                                fuggorendeles_SelectionChanged(this, null);
                            }
                           

                            fuggorendeles.SelectionChanged += new EventHandler(fuggorendeles_SelectionChanged);
                            // Run once with the handler attached so the detail controls follow the
                            // final selection.
                            fuggorendeles_SelectionChanged(this, null);
                        }
                    }
                    DBcon.Close();
                }
                // With nothing selected the courier box is reset with its handler detached, so the
                // reset does not run futar_SelectedIndexChanged, and the item list, courier fee
                // and total are cleared.
                if (fuggorendeles.SelectedRows.Count == 0)
                {
                    futar.SelectedIndexChanged -= new EventHandler(futar_SelectedIndexChanged);
                    futar.SelectedIndex = -1;
                    futar.SelectedIndexChanged += new EventHandler(futar_SelectedIndexChanged);
                    futar.Enabled = false;
                    rendeleslista.Rows.Clear();
                    futardij.Text = "";
                    vegosszeg.Text = "";
                }
            }
            catch (Exception ex)
            {
                fm.hiba("rendelések" + ex.Message + ex.StackTrace);
            }
        }
        /// <summary>
        /// Encodes the text with code page 1252 and decodes the bytes as UTF-8, which restores text
        /// whose UTF-8 bytes had been read as 1252 characters: "Ã©" becomes "é", because both are
        /// the bytes C3 A9. A null argument makes GetBytes throw.
        /// </summary>
        public static string ekezetconvert(string utf16String)
        {
            byte[] tmp = Encoding.GetEncoding(1252).GetBytes(utf16String);
            utf16String = Encoding.UTF8.GetString(tmp);
            return utf16String;
        }
        /// <summary>
        /// Reverse of ekezetconvert: encodes as UTF-8 and reads the bytes as code page 1252, so "é"
        /// becomes "Ã©". Characters that cannot be represented are replaced by the encoder's
        /// default fallback character.
        /// </summary>
        public static string ekezetconvert_vissza(string utf16String)
        {
            byte[] tmp = Encoding.UTF8.GetBytes(utf16String);
            utf16String = Encoding.GetEncoding(1252).GetString(tmp);
            return utf16String;
        }
    }
}
