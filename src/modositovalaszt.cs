using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
namespace RalnoBex
{
    public partial class modositovalaszt : Form
    {
        private Form1 fm;
        private termek fm2;
        private long termekid;
        private long etteremid;
        private string aktmodos;
        public string extravissza = "";
        public List<modositocsoptype> aktcsoportok = new List<modositocsoptype>();
        private List<string> kotmodosok;
        public BindingList<modositok20type> modlist = new BindingList<modositok20type>();
        public List<modositokgridtype> modosvissza;
        public Color zoldbr = Color.FromArgb(255, 50, 170, 50);
        public Color pirosbr = Color.FromArgb(255, 170, 50, 50);
        public int siker = 0;
        public double modosar = 0;
        public string modosstringvissza = "";
        public string modosnevvissza = "";
        public modositovalaszt(Form1 fm, termek fm2, long termekid, long etteremid, string aktmodos, string extra)
        {
            InitializeComponent();
            // Only the designer columns are shown, each bound through its DataPropertyName.
            modositolista.AutoGenerateColumns = false;
            kotmodosok = new List<string>();
            this.termekid = termekid;
            this.etteremid = etteremid;
            this.aktmodos = aktmodos;
            extramod.Text = extra;
            this.fm = fm;
            this.fm2 = fm2;
            this.modositolista.RowPostPaint += modositolista_RowPostPaint1;
        }
        private void modositolista_RowPostPaint1(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                // e.RowIndex indexes modlist directly, relying on the grid and the list sharing
                // order.
                if (modlist[e.RowIndex].vonal == 1)
                {
                    e.Graphics.DrawLine(Pens.Black, e.RowBounds.Left, e.RowBounds.Bottom - 1, e.RowBounds.Right, e.RowBounds.Bottom - 1);
                }
            }
            catch (Exception ex)
            {
                fm.hiba("modosito" + ex.Message + ex.StackTrace);
            }
        }
        /// <summary>

        /// UTF-16 to UTF-8 string conversation function

        /// </summary>

        /// <param name="utf16String">UTF-16 string input</param>

        /// <returns>UTF-8 string</returns>

        public static string ekezetconvert(String utf16String)
        {
            // This encodes as code page 1252 and decodes the bytes as UTF-8, which reinterprets
            // text whose UTF-8 bytes were read as 1252. Characters outside 1252 become '?', and
            // invalid UTF-8 sequences become replacement characters.
            Byte[] utf8Bytes = System.Text.Encoding.GetEncoding(1252).GetBytes(utf16String);

            utf16String = System.Text.Encoding.UTF8.GetString(utf8Bytes);
            return utf16String;
        }
        private static string idlista(string lista)
        {
            List<string> idk = new List<string>();
            foreach (string elem in lista.Split(','))
            {
                long id;
                if (long.TryParse(elem.Trim(), out id)) idk.Add(id.ToString());
            }
            return string.Join(",", idk);
        }
        private void modositovalaszt_Load(object sender, EventArgs e)
        {
            try
            {
                // Centres the dialog over the product form, not over the screen.
                Point PositionRelativeToScreen = this.fm2.PointToScreen(Point.Empty);
                this.Left = PositionRelativeToScreen.X + (this.fm2.Width - this.Width) / 2;
                this.Top = PositionRelativeToScreen.Y + (this.fm2.Height - this.Height) / 2;
                using (MySqlConnection dbCon = new MySqlConnection(fm.DBdstring))
                {
                    dbCon.Open();
                    string modcsoport = "";
                    string modositok = "";
                    // Rows with etteremid -100 are accepted alongside the current restaurant's own
                    // rows.
                    string updatestr = "SELECT termek_mod, termek_mod_kot FROM termek WHERE (termek_etteremid = -100 OR " + "   termek_etteremid = @etteremid) AND " + "   termekid  = @termekid";
                    using (var command = new MySqlCommand(updatestr, dbCon))
                    {
                        command.Parameters.AddWithValue("@etteremid", etteremid);
                        command.Parameters.AddWithValue("@termekid", termekid);
                        using (var dr = command.ExecuteReader())
                        {
                            // If several rows match, the last one wins. If none match, both lists
                            // stay empty and no options load.
                            while (dr.Read())
                            {
                                if (DBNull.Value.Equals(dr["termek_mod"])) modositok = ""; else modositok = dr["termek_mod"].ToString();
                                if (DBNull.Value.Equals(dr["termek_mod_kot"])) modcsoport = ""; else modcsoport = dr["termek_mod_kot"].ToString();
                            }
                        }
                    }
                    // Only entries that parse as long survive, so the lists spliced into the IN
                    // clauses below hold numbers and commas. For example, " 5, x,7" becomes "5,7",
                    // and an empty result skips the query.
                    modcsoport = idlista(modcsoport);
                    modositok = idlista(modositok);
                    long modcsoportid = -1;
                    if (modcsoport != "")
                    {
                        // Group changes are detected by comparing consecutive group ids, so rows
                        // of one group must arrive together. Groups with a nonzero minimum sort
                        // first.
                        updatestr = "select modcsoportid, modcsoportnev, IFNULL(mindarab, 0) as mindarab, IFNULL(maxdarab, 0) as " + " maxdarab, modositoid, modosito_nev, IFNULL(felar, 0) as felar " +
                                    " FROM modcsoport " +
                                    "  JOIN modcsoport_modositok ON modcsoportid = modcsoport_id AND modcsoportmodinaktiv IS NULL AND (modcsoport_modositok_etteremid =  -100 OR modcsoport_modositok_etteremid = @etteremid) " +
                                    "  JOIN modositok ON modositoid = modositok_id AND invalid IS NULL AND (modositok_etteremid =  -100 OR modositok_etteremid = @etteremid) " + 
                                    "  WHERE modcsoportinaktiv is null   AND modcsoportid IN (" + modcsoport + ") AND (modcsoport_etteremid =  @etteremid OR modcsoport_etteremid = -100)   ORDER BY IFNULL(mindarab, 0) DESC, modcsoportnev, lower(modosito_nev) ";
                        modcsoportid = -1;
                        using (var command = new MySqlCommand(updatestr, dbCon))
                        {
                            command.Parameters.AddWithValue("@etteremid", etteremid);
                            using (var dr = command.ExecuteReader())
                            {
                                int ujcsoport = 0;
                                while (dr.Read())
                                {
                                    modositok20type uj = new modositok20type();
                                    uj.modositoid = Convert.ToInt64(dr["modositoid"]);
                                    uj.modositocsid = Convert.ToInt64(dr["modcsoportid"]);
                                    if (modcsoportid != uj.modositocsid)
                                    {
                                        // Marks the last row of the previous group so RowPostPaint
                                        // draws a separator line under it.
                                        if (modlist.Count > 0) modlist[modlist.Count - 1].vonal = 1;
                                        ujcsoport = 0;
                                        uj.modcsoportnev = printing.ekezetconvert(dr["modcsoportnev"].ToString());
                                        modcsoportid = uj.modositocsid.Value;

                                        modositocsoptype csoptype = new modositocsoptype();
                                        csoptype.aktpont = 0;
                                        csoptype.mindarab = Convert.ToInt32(dr["mindarab"]);
                                        csoptype.maxdarab = Convert.ToInt32(dr["maxdarab"]);
                                        csoptype.modcsoportnev = printing.ekezetconvert(dr["modcsoportnev"].ToString());
                                        csoptype.modcsoportid = modcsoportid;
                                        aktcsoportok.Add(csoptype);

                                        uj.mindarab = Convert.ToInt32(dr["mindarab"]);
                                        uj.maxdarab = Convert.ToInt32(dr["maxdarab"]);
                                    }
                                    else
                                    {
                                        // ujcsoport is reset to 0 on a new group and incremented
                                        // after each row, so 1 marks the group's second row. That
                                        // row shows the limits under the group name on the first
                                        // row. For example, min 1 and max 2 shows "Min: 1 Max: 2",
                                        // and min 0 with max 3 shows "Max: 3".
                                        if (ujcsoport == 1)
                                        {
                                            int mindb = Convert.ToInt32(dr["mindarab"]);
                                            int maxdb = Convert.ToInt32(dr["maxdarab"]);

                                            if (mindb == 0 && maxdb == 0)
                                            {
                                                uj.modcsoportnev = "";
                                            }
                                            else if (mindb > 0 && maxdb == 0)
                                            {
                                                uj.modcsoportnev = "Min: " + mindb;
                                            }
                                            else if (mindb == 0 && maxdb > 0)
                                            {
                                                uj.modcsoportnev = "Max: " + maxdb;
                                            }
                                            else if (mindb > 0 && maxdb > 0)
                                            {
                                                uj.modcsoportnev = "Min: " + mindb + " Max: " + maxdb;
                                            }
                                            else
                                            {
                                                uj.modcsoportnev = "";
                                            }
                                        }
                                        else
                                        {
                                            uj.modcsoportnev = "";
                                        }
                                    }
                                    uj.aktdarab = 0;
                                    uj.modosito_nev = printing.ekezetconvert(dr["modosito_nev"].ToString());
                                    uj.felar = Convert.ToDouble(dr["felar"]);
                                    uj.termekdarab = 1;
                                    modlist.Add(uj);
                                    ujcsoport++;
                                }
                            }
                        }
                    }
                    if (modositok != "")
                    {
                        // sorrend is a constant 0, so ungrouped options sort by lowercase name
                        // alone.
                        updatestr = "SELECT modositoid, modosito_nev, modosito_pontszam, IFNULL(felar, 0) as felar, 0 as sorrend, lower(modosito_nev) as loo, 0 as kotmod FROM modositok WHERE (invalid IS NULL OR invalid = '') AND (modositok_etteremid = -100 OR modositok_etteremid = @etteremid) AND modositoid IN (" + modositok + ") ORDER BY sorrend, loo";
                        int ujcsoport = 0;
                        using (var command = new MySqlCommand(updatestr, dbCon))
                        {
                            command.Parameters.AddWithValue("@etteremid", etteremid);
                            using (var dr = command.ExecuteReader())
                            {
                                while (dr.Read())
                                {
                                    modositok20type uj = new modositok20type();
                                    uj.aktdarab = 0;
                                    uj.modositoid = Convert.ToInt64(dr["modositoid"]);
                                    uj.modositocsid = null;
                                    // "-" in the group column marks an ungrouped option.
                                    uj.modcsoportnev = "-";
                                    uj.modosito_nev = printing.ekezetconvert(dr["modosito_nev"].ToString());
                                    uj.felar = Convert.ToDouble(dr["felar"]);
                                    uj.termekdarab = 1;
                                    // Only the first ungrouped row sets this, drawing one line
                                    // between the grouped rows and the ungrouped block.
                                    if (modlist.Count > 0 && ujcsoport == 0) modlist[modlist.Count - 1].vonal = 1;
                                    modlist.Add(uj);
                                    ujcsoport++;
                                }
                            }
                        }
                    }
                    // A null or empty selection means nothing is preselected.
                    if (aktmodos != "" && aktmodos != null)
                    {
                        // The saved selection has two lines: comma-separated modifier ids, then
                        // group ids at the same positions, where an empty slot means ungrouped.
                        // For example, "12,12,40\n3,3," restores modifier 12 twice in group 3 and
                        // 40 once without a group.
                        string[] modarr = aktmodos.Split('\n');
                        string[] modostring1 = modarr[0].Split(',');
                        string modostring2 = "";
                        if (modarr.Length > 1)
                        {
                            modostring2 = modarr[1];
                        }
                        string[] modostring2arr = modostring2.Split(',');
                        for (int i = 0; i < modostring1.Length; i++)
                        {
                            long? talalt;
                            long modid;
                            talalt = null;
                            if (long.TryParse(modostring1[i], out modid))
                            {
                                try
                                {
                                    // If the group line is shorter than the id line, talalt stays
                                    // null and the id is matched against ungrouped rows. A
                                    // non-numeric group entry throws, is logged, and also leaves
                                    // talalt null.
                                    if (modostring2arr.Length > i)
                                    {
                                        if (modostring2arr[i] != "")
                                        {
                                            talalt = Convert.ToInt64(modostring2arr[i]);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    fm.hiba(ex.Message + ex.StackTrace);
                                }
                                for (int u = 0; u < modlist.Count; u++)
                                {
                                    // A row matches only on both modifier id and group id, so one
                                    // modifier listed under two groups is restored separately. A
                                    // null group matches only ungrouped rows.
                                    if (modlist[u].modositoid == modid && modlist[u].modositocsid == talalt)
                                    {
                                        modlist[u].aktdarab++;
                                        if (talalt.HasValue)
                                        {
                                            for (int j = 0; j < aktcsoportok.Count; j++)
                                            {
                                                if (aktcsoportok[j].modcsoportid == talalt.Value)
                                                {
                                                    aktcsoportok[j].aktpont++;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    modositolista.DataSource = modlist;
                    // Colouring runs after binding because grid rows exist only once DataSource is
                    // set.
                    modcsoportellenor();
                }
            }
            catch (Exception ex)
            {
                fm.hiba("modosito" + ex.Message + ex.StackTrace);
            }
        }

        private void megsem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void modositolista_SelectionChanged(object sender, EventArgs e)
        {
            // Rows are kept unselected so the selection highlight does not cover the group
            // colours.
            modositolista.ClearSelection();
        }

        private void modositolista_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Columns 3 and 4 are the minusz and plusz button columns in designer order.
            if (e.ColumnIndex == 3)
            {
                // Minus works only above zero, so counts never go negative. Plus has no cap, but
                // going over a group's max turns it red and blocks OK.
                if (modlist[e.RowIndex].aktdarab > 0)
                {
                    modlist[e.RowIndex].aktdarab--;
                    modlist.ResetItem(e.RowIndex);
                    //módosítja a csoport pontszámokat
                    for (int i = 0; i < aktcsoportok.Count; i++)
                    {
                        // Ungrouped rows have a null group id, which never equals a group id, so
                        // no group count changes for them.
                        if (aktcsoportok[i].modcsoportid == modlist[e.RowIndex].modositocsid)
                        {
                            aktcsoportok[i].aktpont--;
                        }
                    }
                    modcsoportellenor();
                }
            }

            if (e.ColumnIndex == 4)
            {
                modlist[e.RowIndex].aktdarab++;
                modlist.ResetItem(e.RowIndex);

                //módosítja a csoport pontszámokat
                for (int i = 0; i < aktcsoportok.Count; i++)
                {
                    if (aktcsoportok[i].modcsoportid == modlist[e.RowIndex].modositocsid)
                    {
                        aktcsoportok[i].aktpont++;
                    }
                }
                modcsoportellenor();
            }
        }
        public string modcsoportellenor()
        {
            try
            {
                string talalt = "";
                for (int i = 0; i < aktcsoportok.Count; i++)
                {
                    Color csopszin;

                    //ha a max vagy a min meg van adva
                    if (aktcsoportok[i].mindarab != 0 || aktcsoportok[i].maxdarab != 0)
                    {
                        // A maxdarab of 0 means no upper limit. With min 1 and max 2, a count of 0
                        // is red, 1–2 is green and 3 is red. Groups with both limits at 0 are
                        // always green.
                        if (aktcsoportok[i].aktpont >= aktcsoportok[i].mindarab && (aktcsoportok[i].aktpont <= aktcsoportok[i].maxdarab || aktcsoportok[i].maxdarab == 0))
                        {
                            csopszin = zoldbr;
                        }
                        else
                        {
                            csopszin = pirosbr;
                            // Holds the name of the last failing group. The OK button stays
                            // disabled while any group fails.
                            talalt = aktcsoportok[i].modcsoportnev;
                        }

                        // Grid row j is assumed to be modlist[j], which holds because the grid is
                        // bound straight to modlist.
                        for (int j = 0; j < modlist.Count; j++)
                        {
                            if (modlist[j].modositocsid == aktcsoportok[i].modcsoportid)
                            {
                                // Colours are set only when they differ, so unchanged rows are not
                                // restyled on every click.
                                if (modositolista.Rows[j].DefaultCellStyle.BackColor != csopszin)
                                {
                                    modositolista.Rows[j].DefaultCellStyle.BackColor = csopszin;
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < modlist.Count; j++)
                        {
                            if (modlist[j].modositocsid == aktcsoportok[i].modcsoportid)
                            {
                                if (modositolista.Rows[j].DefaultCellStyle.BackColor != zoldbr)
                                {
                                    modositolista.Rows[j].DefaultCellStyle.BackColor = zoldbr;
                                }
                            }
                        }
                    }
                }
                if (talalt == "")
                {
                    kedvezmenyok.Enabled = true;
                }
                else
                {
                    kedvezmenyok.Enabled = false;
                }
                return talalt;
            }
            catch (Exception ex)
            {
                fm.hiba(ex.Message + ex.StackTrace);
                return "";
            }
        }

        private void kedvezmenyok_Click(object sender, EventArgs e)
        {
            try
            {
                // The check runs again here, so OK cannot succeed with a failing group even if the
                // button state is stale.
                string talalt = modcsoportellenor();
                if (talalt != "")
                {
                    MessageBox.Show("Hiba a következő módosító csoportban:" + talalt);
                    return;
                }
                string modstr1 = "";
                string modstr2 = "";
                modosnevvissza = "";
                modosar = 0;
                modosstringvissza = "";
                modosvissza = new List<modositokgridtype>();
                for (int i = 0; i < modlist.Count; i++)
                {
                    if (modlist[i].aktdarab > 0)
                    {
                        for (int j = 0; j < modlist[i].aktdarab; j++)
                        {
                            // The comma goes into modstr2 even when the row has no group id, so
                            // both lists keep the same positions and can be read back the same way
                            // the Load handler reads them.
                            if (modstr1 != "") modstr1 += ",";
                            modstr1 += modlist[i].modositoid;
                            if (modstr2 != "") modstr2 += ",";
                            if (modlist[i].modositocsid.HasValue)
                            {
                                modstr2 += modlist[i].modositocsid;
                            }
                        }
                        int megvan = 0;
                        // Entries are merged by modifier id, so the same modifier picked in two
                        // groups becomes one line with the summed count. The price is added in
                        // both branches. For example, felar 150 with aktdarab 2 adds 300.
                        for (int j = 0; j < modosvissza.Count && megvan == 0; j++)
                        {
                            if (modosvissza[j].modositoid == modlist[i].modositoid)
                            {
                                megvan = 1;
                                modosvissza[j].modosito_darab += modlist[i].aktdarab;
                                modosar += modlist[i].aktdarab * modlist[i].felar;
                            }
                        }
                        if (megvan == 0)
                        {
                            modositokgridtype kat = new modositokgridtype();
                            kat.modosito_nev = modlist[i].modosito_nev;
                            kat.modosito_teljesar = modlist[i].felar;
                            kat.modosito_darab = modlist[i].aktdarab;
                            kat.modositoid = modlist[i].modositoid;
                            modosvissza.Add(kat);
                            modosar += modlist[i].aktdarab * modlist[i].felar;
                        }
                    }
                }
                if (modstr1 != "")
                {
                    // modosstringvissza stays empty when nothing is picked, and this format is
                    // what the Load handler parses on reopen.
                    modosstringvissza = modstr1 + "\n" + modstr2;
                }
                for (int i = 0; i < modosvissza.Count; i++)
                {
                    if (modosnevvissza != "") modosnevvissza += "\n";
                    // Each line reads like "  - name (2x150)". The free-text note is appended as a
                    // last line.
                    modosnevvissza = modosnevvissza + "  - " + modosvissza[i].modosito_nev + " (" + modosvissza[i].modosito_darab + "x" + modosvissza[i].modosito_teljesar + ")";
                }

                extravissza = extramod.Text;
                if (extravissza != "")
                {
                    if (modosnevvissza != "") modosnevvissza += "\n";
                    modosnevvissza = modosnevvissza + "  - " + extravissza;
                }
                // Only a successful OK sets siker to 1. Closing through the cancel button leaves
                // it at 0.
                siker = 1;
                Close();

            }
            catch (Exception ex)
            {
                fm.hiba(ex.Message + ex.StackTrace);
            }
        }

        private void modositovalaszt_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Draws a one-pixel black outer border and a white inner border, since the form has no
            // border style.
            g.DrawRoundedRectangle(new Pen(Color.FromArgb(255, 0, 0, 0)), 0, 0, Width - 1, Height - 1, 0);
            g.DrawRoundedRectangle(new Pen(Color.FromArgb(255, 255, 255, 255)), 1, 1, Width - 3, Height - 3, 0);
        }
        private void modszur_TextChanged(object sender, EventArgs e)
        {
            // Restarting the timer delays filtering until 300 ms after the last keystroke.
            timer1.Stop();
            timer1.Start();
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                timer1.Stop();

                CurrencyManager cm = (CurrencyManager)BindingContext[modositolista.DataSource];
                // Binding is suspended because the row at the currency manager's position cannot
                // be hidden while binding is active. It is resumed at the end.
                cm.SuspendBinding();
                string modnev = printing.ekezetcsere(modszur.Text).ToLower();
                int talalat = -1;
                for (int i = 0; i < modositolista.Rows.Count; i++)
                {
                    // A single character is searched as a char. An empty filter goes to the else
                    // branch, where IndexOf("") returns 0, so every row becomes visible.
                    if (modnev.Length == 1)
                    {
                        if (printing.ekezetcsere(modositolista.Rows[i].Cells["modosito_nev"].Value.ToString()).ToLower().IndexOf(modnev[0]) == -1)
                        {
                            modositolista.Rows[i].Visible = false;
                        }
                        else
                        {
                            talalat = i;
                            modositolista.Rows[i].Visible = true;
                        }
                    }
                    else
                    {
                        if (printing.ekezetcsere(modositolista.Rows[i].Cells["modosito_nev"].Value.ToString()).ToLower().IndexOf(modnev) == -1)
                        {
                            modositolista.Rows[i].Visible = false;
                        }
                        else
                        {
                            talalat = i;
                            modositolista.Rows[i].Visible = true;
                        }
                    }
                }
                // Scrolls to the last matching row, and leaves the scroll position alone when
                // nothing matches.
                if (talalat != -1) modositolista.FirstDisplayedScrollingRowIndex = talalat;
                cm.ResumeBinding();
            }
            catch (Exception ex)
            {
                fm.hiba("modosito" + ex.Message + ex.StackTrace);
            }
        }
    }
}
