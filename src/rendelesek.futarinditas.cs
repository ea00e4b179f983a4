/*
 * Event handlers of the delivery orders form that act on the rows selected in the fuggorendeles
 * grid. Choosing a courier, a payment method or a delivery fee writes that value into
 * asztal_rendeles for each selected order, and each of these writes sets syncfel by one shared
 * CASE rule. szamla_Click checks that every selected order has a courier and a payment method,
 * marks them all as sent in one transaction and then prints. htmlfeldolgoz and nodeparser turn
 * HTML paragraphs into receipt-printer text: nodeparser fills the shared htmlsor list, which
 * htmlfeldolgoz then reads.
 */
using System;
using MySql.Data.MySqlClient;
using System.Windows;
using System.Windows.Controls;
using System.Web;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Forms;
using DataGridView = System.Windows.Forms.DataGridView;
using DataGridViewColumn = System.Windows.Forms.DataGridViewColumn;
using MessageBox = System.Windows.Forms.MessageBox;
using System.Collections.Generic;
using System.Windows.Threading;
using HtmlAgilityPack;
using System.Net.NetworkInformation;

using System.Xml.XPath;
using Keys = System.Windows.Forms.Keys;
using Font = System.Drawing.Font;
using FontStyle = System.Drawing.FontStyle;
using Rectangle = System.Drawing.Rectangle;
using Color = System.Windows.Media.Color;
using Pen = System.Windows.Media.Pen;
using Clipboard = System.Windows.Forms.Clipboard;
using DataFormats = System.Windows.Forms.DataFormats;
using URIParameters = System.Collections.Generic.Dictionary<string, string>;
using System.Data.SQLite;

namespace RalnoBex
{
    public partial class rendelesek : System.Windows.Forms.Form
    {
        private void szamla_Click(object sender, EventArgs e)
        {
            try
            {
                // The reprint button, named "szamlaujranyom", skips every check and database write
                // and goes straight to szamlanyomtatas; any other sender first sends the selected
                // orders.
                Gomb51 g6 = sender as Gomb51;
                string q = "";
                if (g6.Name != "szamlaujranyom")
                {
                    // With no selected row the click does nothing, not even print.
                    if (fuggorendeles.SelectedRows.Count < 1) return;

                    // The WHERE clause has one group per restaurant in fm.etteremlista. For
                    // example, with restaurants 3 and 4 and the rows (3,10) and (3,12) selected it
                    // becomes ((asztal_rendeles_etteremid = '3' AND asztalrendelesid IN
                    // (-1,10,12)) OR (asztal_rendeles_etteremid = '4' AND asztalrendelesid IN
                    // (-1)) ).
                    string s = "-1";
                    string where = "(";
                    int i = 0;
                    for (i = 0; i < fm.etteremlista.Length; i++)
                    {
                        // Seeding the list with -1 keeps the IN list non-empty for a restaurant
                        // that has no selected rows. Such a group then matches no order.
                        s = "-1";
                        for (int j = 0; j < fuggorendeles.SelectedRows.Count; j++)
                        {
                            if (Convert.ToInt64(fuggorendeles.SelectedRows[j].Cells["etteremid"].Value) == fm.etteremlista[i].ettermekid)
                                s = s + "," + Convert.ToInt64(fuggorendeles.SelectedRows[j].Cells["asztalrendelesid"].Value.ToString()).ToString();
                        }
                        // Groups after the first are joined with OR, so a row matches if it fits
                        // any restaurant's id list.
                        if (where != "(") where += " OR ";
                        where = where + "(asztal_rendeles_etteremid = '" + fm.etteremlista[i].ettermekid.ToString() + "' AND asztalrendelesid IN (" + s + ")) ";
                    }
                    where += ")";
                    using (var conn = new MySqlConnection(fm.DBdstring))
                    {
                        conn.Open();
                        // If any selected order still has no courier, the method stops before
                        // anything is written.
                        q = "SELECT * FROM asztal_rendeles WHERE  hazhozfutar_id is null AND " + where;
                        using (MySqlCommand command = new MySqlCommand(q, conn))
                        {
                            using (MySqlDataReader dr = command.ExecuteReader())
                            {
                                if (dr.HasRows)
                                {
                                    MessageBox.Show("Válasszon futárt!");
                                    dr.Close();
                                    return;
                                }
                                dr.Close();
                            }
                        }
                        // The second check runs only after the courier check passes. An order with
                        // no payment method also stops the method before any write.
                        q = "SELECT * FROM asztal_rendeles WHERE elonyugta_penznem is null AND " + where;
                        using (MySqlCommand command = new MySqlCommand(q, conn))
                        {
                            using (MySqlDataReader dr = command.ExecuteReader())
                            {
                                if (dr.HasRows)
                                {
                                    MessageBox.Show("Válasszon fizetőeszközt!");
                                    dr.Close();
                                    return;
                                }
                                dr.Close();
                            }
                        }

                        int hiba = 0;
                        q = "";
                        long asztrendid = 0, earetteremid = 0, ettid = 0;
                        // All updates share one transaction. Any failure rolls back every status
                        // change made in this batch; the list is then reloaded and nothing is
                        // printed.
                        using (var transaction = conn.BeginTransaction())
                        {
                            try
                            {
                                // Each pass closes one order with fm.asztrendzaras. Its UPDATE
                                // uses the whole WHERE clause, though, so every pass rewrites all
                                // selected orders. The elkuldido that stays in the table is the
                                // one from the last pass.
                                for (int z = 0; z < fuggorendeles.SelectedRows.Count; z++)
                                {
                                    asztrendid = Convert.ToInt64(fuggorendeles.SelectedRows[z].Cells["asztalrendelesid"].Value.ToString());
                                    earetteremid = Convert.ToInt64(fuggorendeles.SelectedRows[z].Cells["etteremid"].Value.ToString());
                                    try
                                    {
                                        // An exception from asztrendzaras is swallowed, so it
                                        // neither aborts the batch nor triggers the rollback.
                                        fm.asztrendzaras(asztrendid, earetteremid);
                                    }
                                    catch { }
                                    string curtimu = fm.curtime();
                                    string modo = fm.gepid.ToString();
                                    // The syncfel CASE keeps 2 and NULL as they are and turns 1
                                    // into 2. Because the CASE has no ELSE, any other value, such
                                    // as 0, becomes NULL.
                                    q = "UPDATE asztal_rendeles SET modo = @modo,  " +
                                        "elkuldido = @elkuldido,   status = 1, " +
                                        " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END "+
                                        "WHERE " + where;
                                    using (MySqlCommand cmd = new MySqlCommand(q, conn))
                                    {
                                        // Attaching the transaction puts this update into the
                                        // batch that Commit or Rollback below ends.
                                        cmd.Transaction = transaction;
                                        // An empty machine id or time is stored as NULL rather
                                        // than as an empty string.
                                        cmd.Parameters.AddWithValue("@modo", string.IsNullOrEmpty(modo) ? (object)DBNull.Value : modo);
                                        cmd.Parameters.AddWithValue("@elkuldido", string.IsNullOrEmpty(curtimu) ? (object)DBNull.Value : curtimu);
                                        cmd.ExecuteNonQuery();
                                    }
                                    // The grid cells change before the commit. If a later row
                                    // fails, the grid shows "Elküldve" for orders the rollback
                                    // reverted; the rendelesfrissit call after the rollback
                                    // replaces these cells with database values.
                                    fuggorendeles.SelectedRows[z].Cells["status"].Value = "1";
                                    fuggorendeles.SelectedRows[z].Cells["status2"].Value = "Elküldve";
                                    fuggorendeles.SelectedRows[z].Cells["elkuldido"].Value = curtimu;
                                }
                                transaction.Commit();
                                // mezokfrissit runs only once the commit has succeeded.
                                mezokfrissit();
                            }
                            catch (Exception ex)
                            {
                                hiba = 1;
                                fm.hiba(ex.Message + " " + ex.StackTrace);
                                transaction.Rollback();
                            }
                        }
                        conn.Close();
                        // After a failed batch the list is reloaded from the database and printing
                        // is skipped.
                        if (hiba == 1) { rendelesfrissit(); return; }
                    }
                }
                // Printing runs after a successful send or on a reprint. A failed validation or
                // rollback returns before reaching it.
                szamlanyomtatas();
                // When the status filter is on any entry but the first, the list is reloaded,
                // since the newly sent orders may no longer match it. A reprint changes no status,
                // so it skips the reload.
                if (allapotszuro.SelectedIndex != 0 && g6.Name != "szamlaujranyom") rendelesfrissit();

            }
            catch (Exception ex) { fm.hiba("rendelesek " + ex.Message + " " + ex.StackTrace); }
        }
        /// <summary>
        /// Each paragraph becomes one or more printer lines. Every text run is preceded by ESC/POS
        /// mode and size commands, and each paragraph ends with a reset and a newline. karakterszam
        /// is the line width passed to fm.darabolas.
        /// </summary>
        public string htmlfeldolgoz(string htmlString,int karakterszam)
        {
            try
            {
                string ret = "";
                var doc = new HtmlAgilityPack.HtmlDocument();
                doc.LoadHtml(htmlString);
                // SelectNodes("p") on the document node finds only top-level p elements, so any
                // text outside them is ignored. When there are none, the result is "".
                HtmlNodeCollection collection = doc.DocumentNode.SelectNodes("p");
                if (collection != null)
                {
                    foreach (HtmlNode node in collection)
                    {
                        // htmlsor is a form field that nodeparser appends to, so it is cleared for
                        // each paragraph before parsing.
                        htmlsor = new List<htmlszavak>();
                        nodeparser(node, "");
                        string sor = "";
                        for (int hs = 0; hs < htmlsor.Count; hs++)
                        {
                            string sp = "";
                            // Later checks overwrite earlier ones, so the highest size digit in
                            // param wins. That digit minus one gives the number of tildes.
                            if (htmlsor[hs].param.IndexOf('2') != -1) sp = "~";
                            if (htmlsor[hs].param.IndexOf('3') != -1) sp = "~~";
                            if (htmlsor[hs].param.IndexOf('4') != -1) sp = "~~~";
                            if (htmlsor[hs].param.IndexOf('5') != -1) sp = "~~~~";
                            if (htmlsor[hs].param.IndexOf('6') != -1) sp = "~~~~~";
                            if (htmlsor[hs].param.IndexOf('7') != -1) sp = "~~~~~~";
                            if (htmlsor[hs].param.IndexOf('8') != -1) sp = "~~~~~~~";
                            string hsz = "";
                            // Each kept character is followed by the tildes, so a size-3 run "ab"
                            // becomes "a~~b~~", six places long. A space that follows another
                            // space is dropped. The first character of a run is always kept.
                            for (int z = 0; z < htmlsor[hs].szo.Length; z++)
                            {
                                if (z == 0) hsz = hsz + htmlsor[hs].szo[z].ToString() + sp;
                                else
                                {
                                    if ((htmlsor[hs].szo[z] != ' ') ||
                                        (htmlsor[hs].szo[z] == ' ' && htmlsor[hs].szo[z - 1] != ' ')) hsz = hsz + htmlsor[hs].szo[z].ToString() + sp;
                                }
                            }
                            if (hsz.Length > 0)
                            {
                                var obj = htmlsor[hs];
                                obj.szo = htmlsor[hs].szo;
                                obj.param = htmlsor[hs].param;
                                // kezd and hossz record where this run sits in the padded line.
                                // Runs that come out empty keep hossz 0 and start at the current end.
                                obj.kezd = sor.Length;
                                obj.hossz = hsz.Length;
                                htmlsor[hs] = obj;
                                sor = sor + hsz;
                            }
                            else
                            {
                                var obj = htmlsor[hs];
                                obj.kezd = sor.Length;
                                htmlsor[hs] = obj;
                            }
                        }
                        // The tilde padding makes enlarged text count as wider when fm.darabolas
                        // splits the line at karakterszam. The pieces are then joined with
                        // newlines.
                        string[] st = fm.darabolas(sor, karakterszam);
                        sor = "";
                        for (int z = 0; z < st.Length; z++) sor = sor + st[z] + (z < st.Length - 1 ? "\n" : "");
                        for (int hs = 0; hs < htmlsor.Count; hs++)
                        {
                            int p = 0;
                            // These are the ESC ! print-mode bits: 8 for bold and 128 for
                            // underline, added together, so b and u give 136. An i tag produces no
                            // command.
                            if (htmlsor[hs].param.IndexOf('b') != -1) p = p + 8;
                            if (htmlsor[hs].param.IndexOf('u') != -1) p = p + 128;
                            if (p > 0) ret = ret + '\x1B' + '!' + (char)p;
                            // GS ! n sets character size, with the high nibble as width minus one
                            // and the low nibble as height minus one. So 0x11 doubles both, '3'
                            // (0x33) gives four times, and 'w' (0x77) gives eight times, matching
                            // the digit.
                            if (htmlsor[hs].param.IndexOf('2') != -1) ret = ret + '\x1D' + '!' + (char)0x11;
                            if (htmlsor[hs].param.IndexOf('3') != -1) ret = ret + '\x1D' + '!' + '\"';
                            if (htmlsor[hs].param.IndexOf('4') != -1) ret = ret + '\x1D' + '!' + '3';
                            if (htmlsor[hs].param.IndexOf('5') != -1) ret = ret + '\x1D' + '!' + 'D';
                            if (htmlsor[hs].param.IndexOf('6') != -1) ret = ret + '\x1D' + '!' + 'U';
                            if (htmlsor[hs].param.IndexOf('7') != -1) ret = ret + '\x1D' + '!' + 'f';
                            if (htmlsor[hs].param.IndexOf('8') != -1) ret = ret + '\x1D' + '!' + 'w';
                            // The last run takes everything from its start to the end of the
                            // joined text. The Math.Min keeps the start inside the string when it
                            // lies past the end.
                            if (hs == htmlsor.Count - 1) ret = ret + sor.Substring(Math.Min(htmlsor[hs].kezd, sor.Length), sor.Length - Math.Min(htmlsor[hs].kezd, sor.Length));
                            else ret = ret + sor.Substring(htmlsor[hs].kezd, htmlsor[hs].hossz);
                        }
                        // Both modes are reset to 0 after each paragraph, so formatting never
                        // carries over into the next one.
                        ret = ret + '\x1B' + '!' + '\0' + '\x1D' + '!' + '\0';
                        // The padding tildes are removed only after splitting, so they affect line
                        // breaks but are never printed.
                        ret = ret.Replace("~", "") + "\n";
                    }
                }
                return ret;
            }
            catch (Exception ex)
            {
                // Any error throws away the whole result, including paragraphs already converted,
                // and the method returns "".
                fm.hiba("rendelesek " + ex.Message + " " + ex.StackTrace);
                return "";
            }
        }
        /// <summary>
        /// Walks the tree depth-first. Each element appends its code to param, so nested tags
        /// accumulate, as in "b2u". Each leaf becomes one entry in htmlsor, in document order.
        /// </summary>
        private void nodeparser(HtmlNode node,string param)
        {
            if (node.HasChildNodes)
            {
                foreach (var childNode in node.ChildNodes)
                {
                    string pr = "";
                    if (childNode.Name == "b") pr = "b";
                    if (childNode.Name == "u") pr = "u";
                    if (childNode.Name == "i") pr = "i";
                    if (childNode.Name == "font")
                    {
                        int size = 1;
                        try
                        {
                            // A missing size attribute gives null, and its ToString throws. The
                            // catch leaves size at 1.
                            size = int.Parse(childNode.GetAttributeValue("size", null).ToString());
                        }
                        catch { }
                        // The size is divided by 16 and rounded to the nearest even number at a
                        // midpoint: 32 gives 2, 24 gives 2 and 40 gives 2. A result outside 1..8
                        // becomes 1, and digit 1 matches no size check in htmlfeldolgoz, so that
                        // text prints at normal size.
                        size = (int)Math.Round((float)size / 16, 0);
                        if (size < 1 || size > 8) size = 1;
                        pr = size.ToString();
                    }
                    nodeparser(childNode, param+pr);
                }
            }
            else
            {
                // A leaf can also be an element with no children; its decoded InnerText then
                // becomes an empty run.
                htmlszavak hs = new htmlszavak();
                hs.szo = HttpUtility.HtmlDecode(node.InnerText);
                hs.kezd = 0;
                hs.hossz = 0;
                hs.param = param;
                htmlsor.Add(hs);
            }
        }
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }

        private void futar_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing the courier list unassigns the courier from every selected order, which
                // blocks sending until a new courier is chosen.
                if (futar.SelectedIndex == -1)
                {
                    using (var conn = new MySqlConnection(fm.DBdstring))
                    {
                        conn.Open();
                        string q = "";
                        for (int i = 0; i < fuggorendeles.SelectedRows.Count; i++)
                        {
                            q = "UPDATE asztal_rendeles SET modo = @modo,  " +
                                " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, "+
                                " hazhozfutar_id = null  " +
                                "WHERE   asztal_rendeles_etteremid = @etteremid AND " +
                                "asztalrendelesid = @asztalrendelesid";
                            using (MySqlCommand cmd = new MySqlCommand(q, conn))
                            {
                                cmd.Parameters.AddWithValue("@modo", fm.gepid.ToString());
                                cmd.Parameters.AddWithValue("@etteremid", fuggorendeles.SelectedRows[i].Cells["etteremid"].Value.ToString());
                                cmd.Parameters.AddWithValue("@asztalrendelesid", fuggorendeles.SelectedRows[i].Cells["asztalrendelesid"].Value.ToString());
                                cmd.ExecuteNonQuery();
                            }
                            fuggorendeles.SelectedRows[i].Cells["futarnev"].Value = "";
                        }
                        conn.Close();
                    }
                }
                else
                {
                    // Each row is written in its own statement without a transaction, so a failure
                    // leaves the rows before it already updated. Unlike the clearing branch, this
                    // one does not set modo.
                    if (fuggorendeles.SelectedRows.Count > 0)
                    {
                        using (var conn = new MySqlConnection(fm.DBdstring))
                        {
                            conn.Open();
                            string q = "";
                            for (int i = 0; i < fuggorendeles.SelectedRows.Count; i++)
                            {
                                q = "UPDATE asztal_rendeles SET  " +
                                    " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, " +
                                    " hazhozfutar_id = @futarid  " +
                                    "WHERE  asztal_rendeles_etteremid = @etteremid AND " +
                                    "asztalrendelesid = @asztalrendelesid";
                                using (MySqlCommand cmd = new MySqlCommand(q, conn))
                                {
                                    cmd.Parameters.AddWithValue("@futarid", ((futartipus)futar.SelectedItem).futarid.ToString());
                                    cmd.Parameters.AddWithValue("@etteremid", fuggorendeles.SelectedRows[i].Cells["etteremid"].Value.ToString());
                                    cmd.Parameters.AddWithValue("@asztalrendelesid", fuggorendeles.SelectedRows[i].Cells["asztalrendelesid"].Value.ToString());
                                    cmd.ExecuteNonQuery();
                                }
                                fuggorendeles.SelectedRows[i].Cells["futarnev"].Value = ((futartipus)futar.SelectedItem).futarnev;
                            }
                            conn.Close();
                        }
                    }
                }
                // When the courier filter is on any entry but the first, the list reloads so that
                // it still matches the filter.
                if (futarszuro.SelectedIndex != 0) rendelesfrissit();
            }
            catch (Exception ex) { fm.hiba("rendelesek " + ex.Message + " " + ex.StackTrace); }
        }

        /// <summary>
        /// Writes one column of every selected order, one update per row, with modo and the
        /// syncfel rule of the other writes.
        /// </summary>
        private void kijeloltiras(string oszlop, object ertek)
        {
            // oszlop is placed into the SQL text as written, so it must be a column name. Both
            // callers here pass fixed names. Rows are written one by one without a transaction.
            using (var conn = new MySqlConnection(fm.DBdstring))
            {
                conn.Open();
                for (int i = 0; i < fuggorendeles.SelectedRows.Count; i++)
                {
                    string q = "UPDATE asztal_rendeles SET modo = @modo, " + oszlop + " = @ertek, " +
                        " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END " +
                        "WHERE asztal_rendeles_etteremid = @etteremid AND asztalrendelesid = @asztalrendelesid";
                    using (MySqlCommand cmd = new MySqlCommand(q, conn))
                    {
                        cmd.Parameters.AddWithValue("@modo", fm.gepid.ToString());
                        cmd.Parameters.AddWithValue("@ertek", ertek);
                        cmd.Parameters.AddWithValue("@etteremid", fuggorendeles.SelectedRows[i].Cells["etteremid"].Value.ToString());
                        cmd.Parameters.AddWithValue("@asztalrendelesid", fuggorendeles.SelectedRows[i].Cells["asztalrendelesid"].Value.ToString());
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// The chosen payment method becomes the selected orders' elonyugta_penznem; "Futár
        /// indítás" needs it.
        /// </summary>
        private void penznem_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A cleared payment method list writes nothing, unlike the courier list, which
                // clears the value.
                if (penznem.SelectedIndex == -1) return;
                penznemtype pn = (penznemtype)penznem.SelectedItem;
                kijeloltiras("elonyugta_penznem", pn.fizetoeszkozid);
                for (int i = 0; i < fuggorendeles.SelectedRows.Count; i++)
                {
                    // The grid is updated by hand to match the write, and a reload happens only
                    // when a payment filter is active.
                    fuggorendeles.SelectedRows[i].Cells["penznemm"].Value = pn.hosszunev;
                    fuggorendeles.SelectedRows[i].Cells["fizetoeszkozid"].Value = pn.fizetoeszkozid;
                }
                if (penznemszuro.SelectedIndex != 0) rendelesfrissit();
            }
            catch (Exception ex) { fm.hiba("rendelesek " + ex.Message + " " + ex.StackTrace); }
        }

        /// <summary>
        /// The typed delivery fee becomes the selected orders' hazhoz_futardij (an empty box
        /// clears it); the list reloads to show the new totals.
        /// </summary>
        private void futardij_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // TextChanged fires on every keystroke, so typing "150" writes 1, 15 and 150 in
                // turn, each followed by a reload.
                kijeloltiras("hazhoz_futardij", uresnull(futardij.Text));
                rendelesfrissit();
            }
            catch (Exception ex) { fm.hiba("rendelesek " + ex.Message + " " + ex.StackTrace); }
        }

        private void futardij_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and control keys (backspace) only.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true;
        }
    }
}
