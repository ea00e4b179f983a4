/*
 * Handles product picking on the termek form: keyboard and mouse input move a highlighted cell
 * through the product grid termektabla or through the address list cimek, typed text filters a
 * product list read from MySQL, and choosing a product adds or merges a line in the order grid
 * rendeleslista. termek_KeyDown branches on nezet: in view 2 arrow keys move aktivcell, Ctrl with
 * Up or Down steps through fokategoriak, and Enter or a cell click calls termekfelutes. The search
 * text and the selected category feed termekkereses, which fills termeklista and then calls
 * meretvaltas. termekfelutes reads product data from the termekossz cache, may open a modifier
 * dialog, applies the active discount and adds to the running total vegossz. Selection changes in
 * rendeleslista set which packaging buttons in kisz are shown and whether the delete and modifier
 * buttons are enabled, gated by flags on jogos.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Data.SqlClient;
using System.Diagnostics;
namespace RalnoBex
{
    public partial class termek : Form
    {
        /// <summary>
        /// Key handler for the whole form; its behaviour depends on nezet, with view 2 navigating
        /// the product grid and category list and view 1 navigating the address list cimek. Any
        /// exception is caught and reported at the end.
        /// </summary>
        private void termek_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                int jelen1 = 0;
                if (nezet == 2)
                {
                    jelen1 = 0;
                    // When focus is on any control other than these five, it is moved to the
                    // search box termekkereso, so typing lands in the search field instead of some
                    // other control.
                    if (ActiveControl.Name.ToString() != "futar" && ActiveControl.Name.ToString() != "termekkereso" && ActiveControl.Name.ToString() != "futardij" && ActiveControl.Name.ToString() != "extra" && ActiveControl.Name.ToString() != "darabmezo")
                    {
                        termekkereso.Focus();
                        jelen1 = 0;
                    }


                    // The courier controls keep their own arrow and Enter handling, so the method
                    // leaves before the key switch when either has focus.
                    if (ActiveControl.Name.ToString() == "futar" || ActiveControl.Name.ToString() == "futardij")
                        return;
                    // Cases use Windows virtual key codes: 106 is the numeric keypad multiply key,
                    // 17 is Ctrl, 13 is Enter, and 37, 38, 39 and 40 are Left, Up, Right and Down.
                    switch (e.KeyValue)
                    {
                        case 106:
                            // The keypad multiply key toggles focus between the quantity field
                            // darabmezo and the search box, so quantity and search can be reached
                            // without the mouse.
                            if (ActiveControl.Name.ToString() == "darabmezo")
                                termekkereso.Focus();
                            else
                                darabmezo.Focus();

                            jelen1 = 0;
                            break;
                        // 106
                        case 17:
                            // Pressing Ctrl on its own changes nothing here; Ctrl is read as a
                            // modifier by the Up and Down cases below.
                            jelen1 = 0;
                            break;
                        // 17
                        case 13:
                            // aktivcell is a 1-based running index over the grid's cells, read row
                            // by row; 0 means no cell is highlighted, so Enter then does nothing.
                            if (aktivcell > 0)
                            {
                                // With 4 columns, aktivcell 5 gives row 4/4 = 1 and column 5%4-1 =
                                // 0, the first cell of the second row.
                                int sor = (aktivcell - 1) / termektabla.Columns.Count;
                                int oszlop = aktivcell % termektabla.Columns.Count - 1;
                                // A multiple of the column count gives -1 here, which stands for
                                // the last column; with 4 columns, aktivcell 8 gives row 7/4 = 1
                                // and column 3.
                                if (oszlop == -1)
                                    oszlop = termektabla.Columns.Count - 1;
                                termekfelutes(sor, oszlop);
                            }

                            jelen1 = 0;
                            break;
                        // 13
                        case 39:
                            // A remainder of 0 marks the last column, so Right stops at the row's
                            // end rather than wrapping to the next row.
                            if (aktivcell % termektabla.Columns.Count != 0)
                            {
                                aktivcell += 1;
                                cellakijeloles();
                            }

                            jelen1 = 0;
                            break;
                        // 39
                        case 37:
                            // A remainder of 1 marks the first column, so Left stops at the row's
                            // start.
                            if (aktivcell % termektabla.Columns.Count != 1)
                            {
                                aktivcell -= 1;
                                cellakijeloles();
                            }

                            jelen1 = 0;
                            break;
                        // 37
                        case 40:
                            // Ctrl+Down moves the selection in the category list fokategoriak one
                            // row down instead of moving in the product grid.
                            if (Control.ModifierKeys == (Keys.Control))
                            {
                                if (fokategoriak.Rows.Count > 0)
                                {
                                    // With no category selected, the first row is selected; when
                                    // the last row is already selected, the selection stays put.
                                    if (fokategoriak.SelectedRows.Count == 0)
                                        fokategoriak.Rows[0].Selected = true;
                                    else
                                    {
                                        if (fokategoriak.SelectedRows[0].Index < fokategoriak.Rows.Count - 1)
                                        {
                                            fokategoriak.Rows[fokategoriak.SelectedRows[0].Index + 1].Selected = true;

                                            // utolsojelolt keeps the index of the category row
                                            // just selected, or -1 when no row ended up selected.
                                            if (fokategoriak.SelectedRows.Count > 0)
                                                utolsojelolt = fokategoriak.SelectedRows[0].Index;
                                            else
                                                utolsojelolt = -1;
                                        }
                                    }
                                }
                                // When the selected row is below the visible area, the view
                                // scrolls just far enough to show it as the bottom row: with first
                                // visible row 0, 5 rows shown and selected index 5, the first
                                // visible row becomes 0 + 5 - 0 - 5 + 1 = 1.
                                if (fokategoriak.SelectedRows[0].Index >= fokategoriak.FirstDisplayedScrollingRowIndex + fokategoriak.DisplayedRowCount(true))
                                    fokategoriak.FirstDisplayedScrollingRowIndex += fokategoriak.SelectedRows[0].Index - fokategoriak.FirstDisplayedScrollingRowIndex - fokategoriak.DisplayedRowCount(true) + 1;
                                // When the selected row is above the visible area, it becomes the
                                // top visible row.
                                if (fokategoriak.SelectedRows[0].Index < fokategoriak.FirstDisplayedScrollingRowIndex)
                                    fokategoriak.FirstDisplayedScrollingRowIndex = fokategoriak.SelectedRows[0].Index;
                            }
                            else
                            {
                                // Without Ctrl, Down moves one whole row by adding the column
                                // count to aktivcell, unless the highlighted cell is already in
                                // the last grid row.
                                if ((aktivcell - 1) / termektabla.Columns.Count != termektabla.Rows.Count - 1)
                                {
                                    aktivcell += termektabla.Columns.Count;
                                    cellakijeloles();
                                }
                            }
                            jelen1 = 0;
                            break;
                        // 40
                        case 38:
                            if (Control.ModifierKeys == (Keys.Control))
                            {
                                // Ctrl+Up with no category selected starts from the last row,
                                // mirroring Ctrl+Down, which starts from the first.
                                if (fokategoriak.SelectedRows.Count == 0)
                                    fokategoriak.Rows[fokategoriak.Rows.Count - 1].Selected = true;
                                else
                                {
                                    if (fokategoriak.SelectedRows[0].Index > 0)
                                    {
                                        fokategoriak.Rows[fokategoriak.SelectedRows[0].Index - 1].Selected = true;

                                        if (fokategoriak.SelectedRows.Count > 0)
                                            utolsojelolt = fokategoriak.SelectedRows[0].Index;
                                        else
                                            utolsojelolt = -1;
                                    }
                                }
                                // The same two scroll checks as for Ctrl+Down keep the newly
                                // selected category row in view.
                                if (fokategoriak.SelectedRows[0].Index < fokategoriak.FirstDisplayedScrollingRowIndex)
                                    fokategoriak.FirstDisplayedScrollingRowIndex = fokategoriak.SelectedRows[0].Index;
                                if (fokategoriak.SelectedRows[0].Index >= fokategoriak.FirstDisplayedScrollingRowIndex + fokategoriak.DisplayedRowCount(true))
                                    fokategoriak.FirstDisplayedScrollingRowIndex += fokategoriak.SelectedRows[0].Index - fokategoriak.FirstDisplayedScrollingRowIndex - fokategoriak.DisplayedRowCount(true) + 1;
                            }
                            else
                            {
                                // Up subtracts one row's worth of cells, unless the highlighted
                                // cell is already in the first grid row.
                                if ((aktivcell - 1) / termektabla.Columns.Count != 0)
                                {
                                    aktivcell -= termektabla.Columns.Count;


                                    cellakijeloles();
                                }
                            }

                            jelen1 = 0;
                            break;
                        // 38
                    }
                }
                // In view 1 the arrow keys move the single selected row of the address list cimek
                // and Enter picks it.
                if (nezet == 1)
                {

                    switch (e.KeyValue)
                    {
                        case 40:
                            if (cimek.Rows.Count > 0)
                            {
                                // Down with nothing selected selects the first address; at the
                                // last address the selection stays put.
                                if (cimek.SelectedRows.Count == 0 && cimek.Rows.Count > 0)
                                    cimek.Rows[0].Selected = true;
                                else
                                {
                                    if (cimek.SelectedRows[0].Index < cimek.Rows.Count - 1)
                                        cimek.Rows[cimek.SelectedRows[0].Index + 1].Selected = true;
                                }
                            }
                            jelen1 = 0;
                            break;
                        // 40
                        case 38:
                            if (cimek.Rows.Count > 0)
                            {
                                // Up with nothing selected selects the last address; at the first
                                // address the selection stays put.
                                if (cimek.SelectedRows.Count == 0 && cimek.Rows.Count > 0)
                                    cimek.Rows[cimek.Rows.Count - 1].Selected = true;
                                else
                                {
                                    if (cimek.SelectedRows[0].Index > 0)
                                        cimek.Rows[cimek.SelectedRows[0].Index - 1].Selected = true;
                                }
                            }
                            jelen1 = 0;
                            break;
                        // 38
                        case 13:
                            // Enter acts like clicking the address list, but only when exactly one
                            // address is selected; cimek_Click gets null as its event arguments.
                            if (cimek.SelectedRows.Count == 1)
                                cimek_Click(this, null);
                            break;

                    }


                }


                return;

            }
            catch (Exception ex)
            {
                // The exception message and stack trace, prefixed with "termek", are passed to
                // fm.hiba.
                fm.hiba("termek " + ex.Message + " " + ex.StackTrace);
            }
        }
        private void termektabla_KeyDown(object sender, KeyEventArgs e)
        {
            // Page Up, Page Down, the arrow keys and Enter are marked handled and their key press
            // suppressed, so the grid does not move its own current cell on them; End and Home
            // fall through unchanged.
            switch (e.KeyData & Keys.KeyCode)
            {
                case Keys.Prior:
                case Keys.Next:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
                case Keys.Return:
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
                case Keys.End:
                    break;
                case Keys.Home:
                    break;
            }
        }
        /// <summary>
        /// Filters and normalizes characters typed into the text box: any character that is not
        /// accepted is swallowed by setting Handled.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {

            int jelen1 = 0;
            int g = Convert.ToInt32(e.KeyChar);
            // Upper-case ASCII letters are turned into lower case by adding 32, so 'A' (65)
            // becomes 'a' (97).
            if (g >= 65 && g <= 90)
            {
                g = g + 32;
                e.KeyChar = (char)g;
            }
            // Accepted as typed: lower-case letters, backspace (8), digits 48 to 57, the period
            // (46) and space (32).
            if (g >= 97 && g <= 122)
                jelen1 = 1;
            if (g == 8)
                jelen1 = 1;
            if (g >= 48 && g <= 57)
                jelen1 = 1;
            if (g == 46)
                jelen1 = 1;
            if (g == 32)
                jelen1 = 1;
            // Any other character is looked up in engedchar, where column 0 holds an accepted code
            // and column 1 the character written in its place; the loop stops at the first match.
            for (int jelen2 = 0; jelen2 < engedchar.GetLength(0) && jelen1 == 0; jelen2++)
            {
                if (g == engedchar[jelen2, 0])
                {
                    e.KeyChar = (char)engedchar[jelen2, 1];
                    jelen1 = 1;
                }
            }
            // A character that matched neither the rules above nor engedchar never reaches the
            // text box.
            if (jelen1 == 0)
            {
                e.Handled = true;
                return;
            }

        }
        private void termekkereso_TextChanged(object sender, EventArgs e)
        {
            // The category selection is cleared so that a text search runs over all categories;
            // the SelectionChanged handler is detached meanwhile so the clearing does not fire
            // fokategoriak_SelectionChanged, and it is attached again after the search.
            fokategoriak.SelectionChanged -= fokategoriak_SelectionChanged;
            fokategoriak.ClearSelection();

            termekkereses();
            fokategoriak.SelectionChanged += fokategoriak_SelectionChanged;
        }
        /// <summary>
        /// Two passes are made: a COUNT sizes termeklista, then the rows fill it. Both queries must
        /// keep identical filters, or the fill loop will index past the array or leave empty slots.
        /// The fill query adds a non-null price condition that the count lacks, so the count can
        /// only be equal or larger; termeklista is then cut to the rows read.
        /// </summary>
        private void termekkereses()
        {
            try
            {
                // Each new search clears the highlighted product cell, since the grid is rebuilt
                // from a new list.
                elozo_aktivcell = 0;
                aktivcell = 0;
                string jelen1 = "";
                string kateg = "";
                string kategertek = "";
                // A category filter applies only when exactly one category row is selected; its
                // key is read from the row's second cell.
                if (fokategoriak.SelectedRows.Count == 1)
                {
                    kategertek = fokategoriak.SelectedRows[0].Cells[1].Value.ToString();
                    // The filter matches products whose own category or whose category's parent
                    // equals the selected key; the fragment ends in AND so it joins the conditions
                    // that follow in the WHERE clause.
                    kateg = " (szulo  = @kategoria OR kategoriaszulo = @kategoria) AND ";
                }
                // With empty search text the count may be narrowed by category; with search text
                // the category fragment is left out and leiras is matched against the text
                // instead.
                if (termekkereso.Text == "")
                    jelen1 = "SELECT COUNT(*) as darab FROM termek " +
                        " LEFT JOIN termek_pult_lat ON termek_pult_lat_etteremid = '" + ((etteremtipus2)etteremlista.SelectedItem).ettermekid + "' AND termek_pult_lat.helyszin_id = 16 AND termek_pult_lat.termek_id = termekid  " +
                        " JOIN kategoria ON (termek_etteremid = kategoria_etteremid OR kategoria_etteremid = -100) AND szulo = kategoriaid " +
                   "   JOIN termek_kiszereles ON (termek_etteremid = termek_kiszereles_etteremid OR termek_kiszereles_etteremid = -100) AND termek_kiszereles.termek_id = termekid AND alapkisz = 1 " +
                   "   JOIN kiszereles ON (termek_etteremid = kiszereles_etteremid OR kiszereles_etteremid = -100) AND kiszereles_id = kiszerelesid" +
                        " WHERE (termek_etteremid = -100 OR termek_etteremid = '" + ((etteremtipus2)etteremlista.SelectedItem).ettermekid + "') AND " + kateg +
                        " inaktiv is null and kisz_valid is null AND IFNULL(putlat, termek.pult_lat16) = 1";
                else
                    jelen1 = "SELECT COUNT(*) as darab FROM termek " +
                        " LEFT JOIN termek_pult_lat ON termek_pult_lat_etteremid = '" + ((etteremtipus2)etteremlista.SelectedItem).ettermekid + "' AND termek_pult_lat.helyszin_id = 16 AND termek_pult_lat.termek_id = termekid  " +
                        " JOIN kategoria ON (termek_etteremid = kategoria_etteremid OR kategoria_etteremid = -100) AND  szulo = kategoriaid" +
                   "   JOIN termek_kiszereles ON (termek_etteremid = termek_kiszereles_etteremid OR termek_kiszereles_etteremid = -100) AND termek_kiszereles.termek_id = termekid AND alapkisz = 1 " +
                   "   JOIN kiszereles ON (termek_etteremid = kiszereles_etteremid OR kiszereles_etteremid = -100) AND kiszereles_id = kiszerelesid " +
                        " WHERE (termek_etteremid = -100 OR termek_etteremid = '" + ((etteremtipus2)etteremlista.SelectedItem).ettermekid + "') AND leiras like @kereso AND inaktiv is null and kisz_valid is null AND IFNULL(putlat,  termek.pult_lat16) = 1";
            
                
                using (MySqlConnection kapcsolat = new MySqlConnection(fm.DBdstring))
                {
                    kapcsolat.Open();
                    using (MySqlCommand adatlekerdezes = new MySqlCommand(jelen1, kapcsolat))
                    {
                        // Both parameters are bound whichever query text was built; the search
                        // pattern wraps the text in % signs so it matches anywhere in leiras.
                        adatlekerdezes.Parameters.AddWithValue("@kategoria", kategertek);
                        adatlekerdezes.Parameters.AddWithValue("@kereso", "%" + termekkereso.Text + "%");
                        using (MySqlDataReader rekordok = adatlekerdezes.ExecuteReader())
                        {
                            if (!rekordok.HasRows)
                                Close();

                            rekordok.Read();
                            // termekdb holds the count from the first query and sizes termeklista
                            // before the rows are read.
                            termekdb = Convert.ToInt32(rekordok["darab"]);
                            // With no matching products the grid is hidden and the method returns
                            // before termeklista is rebuilt or meretvaltas is called.
                            if (termekdb == 0)
                            {

                                termektabla.Visible = false;
                                return;

                            }
                            // The product grid is shown only in view 2, even when products were
                            // found.
                            termektabla.Visible = nezet == 2;

                            termeklista = new termeklistatype[termekdb];
                            rekordok.Close();
                        }
                    }
                    // The displayed price is the first non-null of pult_ar, pult_ar_16 and
                    // pult_ar_1; rows where all three are null are left out, and results are
                    // ordered by lower-cased leiras.
                    if (termekkereso.Text == "")
                        jelen1 = "SELECT termekid,  nev, kiszerelesnev, IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) as pult_ar FROM termek " +
                            " LEFT JOIN termek_pult_lat ON termek_pult_lat_etteremid = '" + ((etteremtipus2)etteremlista.SelectedItem).ettermekid + "' AND termek_pult_lat.helyszin_id = 16 AND termek_pult_lat.termek_id = termekid  " +
                            " JOIN kategoria ON (termek_etteremid = kategoria_etteremid OR kategoria_etteremid = -100) AND szulo = kategoriaid " +
                       "   JOIN termek_kiszereles ON (termek_etteremid = termek_kiszereles_etteremid OR termek_kiszereles_etteremid = -100) " +
                            " AND termek_kiszereles.termek_id = termekid AND alapkisz = 1 " +
                       "   LEFT JOIN termek_kiszereles_pult_ar ON termek_kiszereles_pult_ar_etteremid = '" + ((etteremtipus2)etteremlista.SelectedItem).ettermekid + "' AND termek_kiszereles_pult_ar.helyszin_id = 16 AND termek_kiszereles_pult_ar.termekkiszereles_id = termekkiszerelesid " +
                       "   JOIN kiszereles ON (termek_etteremid = kiszereles_etteremid OR kiszereles_etteremid = -100) AND kiszereles_id = kiszerelesid" +
                            " WHERE IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) is not null AND (termek_etteremid = -100 OR termek_etteremid = '" + ((etteremtipus2)etteremlista.SelectedItem).ettermekid + "') AND " + kateg +
                        " inaktiv is null and kisz_valid is null AND IFNULL(putlat, termek.pult_lat16) = 1 ORDER BY lower(leiras) ";
                    else
                        jelen1 = "SELECT termekid,  nev, kiszerelesnev, IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) as pult_ar  FROM termek " +
                             " LEFT JOIN termek_pult_lat ON termek_pult_lat_etteremid = '" + ((etteremtipus2)etteremlista.SelectedItem).ettermekid + "' AND termek_pult_lat.helyszin_id = 16 AND termek_pult_lat.termek_id = termekid  " +
                            " JOIN kategoria ON (termek_etteremid = kategoria_etteremid OR kategoria_etteremid  = -100) AND szulo = kategoriaid" +
                       "   JOIN termek_kiszereles ON (termek_etteremid = termek_kiszereles_etteremid OR termek_kiszereles_etteremid = -100) " +
                            "AND termek_kiszereles.termek_id = termekid AND alapkisz = 1 " +
                       "   LEFT JOIN termek_kiszereles_pult_ar ON termek_kiszereles_pult_ar_etteremid = '" + ((etteremtipus2)etteremlista.SelectedItem).ettermekid + "' AND termek_kiszereles_pult_ar.helyszin_id = 16 AND termek_kiszereles_pult_ar.termekkiszereles_id = termekkiszerelesid " +
                       "   JOIN kiszereles ON (termek_etteremid = kiszereles_etteremid OR kiszereles_etteremid = -100) AND kiszereles_id = kiszerelesid" +
                            " WHERE IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) is not null AND (termek_etteremid = -100 OR termek_etteremid = '" + ((etteremtipus2)etteremlista.SelectedItem).ettermekid + "') AND leiras like @kereso AND inaktiv is null and kisz_valid is null AND IFNULL(putlat, termek.pult_lat16) = 1 ORDER BY lower(leiras)";

                    
                    using (MySqlCommand adatlekerdezes = new MySqlCommand(jelen1, kapcsolat))
                    {
                        adatlekerdezes.Parameters.AddWithValue("@kategoria", kategertek);
                        adatlekerdezes.Parameters.AddWithValue("@kereso", "%" + termekkereso.Text + "%");
                        using (MySqlDataReader rekordok = adatlekerdezes.ExecuteReader())
                        {
                            int jelen2 = 0;
                            while (rekordok.Read())
                            {
                                // Each entry's text is name, packaging name, a line break, then
                                // the price rounded to fm.alappenzkerek decimals and the currency
                                // fm.alappenznem; with 2 decimals a price of 1234.567 shows as
                                // 1234.57.
                                termeklista[jelen2].nev = rekordok["nev"].ToString() + " " + rekordok["kiszerelesnev"].ToString() + "\n" + Math.Round(Convert.ToDouble(rekordok["pult_ar"]), fm.alappenzkerek).ToString() + " " + fm.alappenznem;
                                // The product id is stored alongside the text for lookups in
                                // termekossz when the product is chosen.
                                termeklista[jelen2].termekid = Convert.ToInt64(rekordok["termekid"]);
                                jelen2++;

                            }

                            // When the fill query returned fewer rows than counted, the array is
                            // shrunk to the rows read so no empty entries remain.
                            if (jelen2 < termekdb) Array.Resize(ref termeklista, jelen2);
                            rekordok.Close();
                        }
                    }


                    kapcsolat.Close();
                }

                // meretvaltas runs only once termeklista holds the new results.
                meretvaltas();

                return;


            }
            catch (Exception ex)
            {
                fm.hiba("termek " + ex.Message + " " + ex.StackTrace);
            }

        }

        private void termekkereso_KeyDown(object sender, KeyEventArgs e)
        {




            switch (e.KeyData & Keys.KeyCode)
            {
                case Keys.Prior:
                case Keys.Next:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
                case Keys.Return:
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
                case Keys.End:
                    break;
                case Keys.Home:
                    break;
            }

        }
        private void termekfelutes(int sor, int oszlop)
        {
            try
            {
                // The product id is taken from the clicked cell's Tag; when termekossz does not
                // yet hold it, termekfeltolt is called before the lookup below.
                if (!termekossz.ContainsKey(Convert.ToInt64(termektabla.Rows[sor].Cells[oszlop].Tag.ToString())))
                    termekfeltolt();

                osszestermek ter = termekossz[Convert.ToInt64(termektabla.Rows[sor].Cells[oszlop].Tag.ToString())];
                string modosnev1 = "";
                double modosar1 = 0;
                string modosstring1 = "";
                string extra1 = "";
                try
                {

                    // A non-empty termek_mod_kot means the product takes modifiers, so a modal
                    // modifier dialog opens before anything is added.
                    if (ter.termek_mod_kot != "")
                    {
                        long ettermekid1 = ((etteremtipus2)etteremlista.SelectedItem).ettermekid;
                        modositovalaszt ujmodvalaszt = new modositovalaszt(fm, this, ter.termekid, ettermekid1, "", "");

                        ujmodvalaszt.ShowDialog();

                        // On success the dialog's modifier string, total modifier price, display
                        // name and extra text are carried into the new order row.
                        if (ujmodvalaszt.siker == 1)
                        {

                            modosstring1 = ujmodvalaszt.modosstringvissza;
                            modosar1 = ujmodvalaszt.modosar;

                            modosnev1 = ujmodvalaszt.modosnevvissza;
                            extra1 = ujmodvalaszt.extravissza;

                        }
                        else
                        {

                            // Cancelling the dialog adds nothing; this return leaves the method
                            // entirely, so darabmezofrissit at the end is skipped too.
                            return;

                        }
                    }

                }
                catch (Exception ex)
                {
                    // An error while choosing modifiers is reported, and the product is still
                    // added with empty modifiers and a zero modifier price.
                    fm.hiba(ex.Message + ex.StackTrace);

                }

                // A repeat choice of the product on the last order row within less than 1000 units
                // of ms() since that row was last touched raises its quantity instead of adding a
                // new row.
                if (rendeleslista.RowCount > 0 &&
                   rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["termekid"].Value.ToString() == ter.termekid.ToString() &&
                   ms() - Convert.ToInt64(rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["mis"].Value) < 1000)
                {
                    // The quantity goes up by one and the timestamp is refreshed, so quick
                    // repeated picks keep merging into the same row.
                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["darab"].Value = Convert.ToInt64(rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["darab"].Value.ToString()) + 1;
                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["mis"].Value = ms();
                    // The running total grows by the row's rounded fizetar value, the price of one
                    // unit.
                    vegossz += Math.Round(Convert.ToDouble(rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["fizetar"].Value), fm.alappenzkerek);
                    arkiszamol(false);
                }
                else
                {
                    // A new order row starts from the product's first packaging slot: index 0 of
                    // tkiszid, kisznev and kiszar.
                    osszestermek ter2 = termekossz[ter.termekid];
                    // Only the first two columns are set positionally, product id then packaging
                    // id; every other cell is then set by column name.
                    rendeleslista.Rows.Add(new object[] { ter.termekid, ter2.tkiszid[0] });
                    // The displayed name is passed through printing.ekezetconvert, while
                    // termeknev_eredeti keeps the name unchanged.
                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["termeknev"].Value = printing.ekezetconvert(ter.termeknev);
                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["modosnev"].Value = modosnev1;
                    // The combined display name puts the modifier name on a second line only when
                    // a modifier name was returned.
                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["termeknevmodossal"].Value = printing.ekezetconvert(ter.termeknev) + (modosnev1 != "" ? "\n" + modosnev1 : "");
                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["termeknev_eredeti"].Value = ter.termeknev;
                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["darab"].Value = 1;
                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["kiszerelesnev"].Value = ter2.kisznev[0];
                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["termekar"].Value = Math.Round(ter2.kiszar[0], fm.alappenzkerek);
                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["mis"].Value = ms();
                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["modositokm"].Value = modosstring1;
                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["extramodos"].Value = extra1;
                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["afa_ertek"].Value = ter2.afa_ertek;
                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["teljesmodositoar"].Value = modosar1;
                    // mrendelesid is set to -1 on every row added here.
                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["mrendelesid"].Value = -1;

                    // The new row becomes the current cell so the grid shows and points at the
                    // latest line.
                    rendeleslista.CurrentCell = rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["termeknevmodossal"];



                    // The first discount whose category matches the product's category applies its
                    // percentage to the base price, the modifier price and their sum. For example,
                    // 1000 plus 200 at 10% gives 1080. If no discount matches, or the discount loop
                    // throws, undiscounted prices are written.
                    if (aktkedvezmeny != null)
                    {
                        try
                        {
                            int siker1 = 0;
                            for (int jelen4 = 0; jelen4 < aktkedvezmeny.Length && siker1 == 0; jelen4++)
                            {
                                if (aktkedvezmeny[jelen4].kategoriaid == ter2.kategoria)
                                {
                                    siker1 = 1;

                                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["fizetar"].Value =
                                        ter2.kiszar[0] * (1 - (aktkedvezmeny[jelen4].szazalek / 100));

                                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["fizetarmodossal"].Value = (ter2.kiszar[0] + modosar1) * (1 - (aktkedvezmeny[jelen4].szazalek / 100));
                                    rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["modositoar"].Value = modosar1 * (1 - (aktkedvezmeny[jelen4].szazalek / 100));


                                }

                            }
                            if (siker1 == 0)
                            {
                                rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["fizetar"].Value = ter2.kiszar[0];
                                rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["fizetarmodossal"].Value = ter2.kiszar[0] + modosar1;
                                rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["modositoar"].Value = modosar1;
                            }
                        }
                        catch (Exception)
                        {
                            rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["fizetar"].Value = ter2.kiszar[0];
                            rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["fizetarmodossal"].Value = ter2.kiszar[0] + modosar1;
                            rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["modositoar"].Value = modosar1;

                        }
                    }
                    else
                    {
                        rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["fizetar"].Value = ter2.kiszar[0];
                        rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["fizetarmodossal"].Value = ter2.kiszar[0] + modosar1;
                        rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["modositoar"].Value = modosar1;
                    }

                    // The running total grows by the rounded price including modifiers, after any
                    // discount.
                    vegossz += Math.Round(Convert.ToDouble(rendeleslista.Rows[rendeleslista.RowCount - 1].Cells["fizetarmodossal"].Value), fm.alappenzkerek);
                    arkiszamol(false);
                    // Selecting the whole search text lets the next typed characters replace it.
                    termekkereso.SelectAll();

                    rendeleslista.Invalidate();



                }

            }
            catch (Exception ex)
            {
                fm.hiba("termek " + ex.Message + " " + ex.StackTrace);
            }

            // Runs both after a successful add and after an error caught above, but not when the
            // modifier dialog was cancelled.
            darabmezofrissit();
        }

        private void termektabla_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            // A mouse click on a cell adds that product, with the same row and column indices
            // Enter would use.
            termekfelutes(e.RowIndex, e.ColumnIndex);

        }

        private void rendeleslista_SelectionChanged(object sender, EventArgs e)
        {

            if (rendeleslista.SelectedRows.Count > 0)
            {
                // Deleting is enabled only with at least one order row selected and the
                // rendelestorles flag on jogos equal to 1.
                if (jogos.rendelestorles == 1)
                    torles.Enabled = true;
                else
                    torles.Enabled = false;

            }
            else
            {
                torles.Enabled = false;
            }
            if (rendeleslista.SelectedRows.Count == 1)
            {
                // A row whose product id is 0 stops processing here, leaving the packaging buttons
                // and the modifier button as they were.
                long sel_rendelkisz = Convert.ToInt64(rendeleslista.SelectedRows[0].Cells["termekid"].Value);
                if (sel_rendelkisz == 0)
                    return;

                osszestermek ter2 = termekossz[sel_rendelkisz];

                // Buttons kisz[1] to kisz[3] map to packaging slots 0 to 2 of the product; a
                // packaging id of 0 marks an empty slot and hides its button.
                for (int jelen1 = 0; jelen1 < 3; jelen1++)
                {
                    if (ter2.tkiszid[jelen1] != 0)
                    {
                        kisz[jelen1 + 1].Visible = true;
                        kisz[jelen1 + 1].Text = ter2.kisznev[jelen1] + "\n" + ter2.kiszar[jelen1] + " " + fm.alappenznem;
                        // The button for the packaging the selected row currently uses is shown in
                        // light blue, the others with the default back color.
                        if (Convert.ToInt64(rendeleslista.SelectedRows[0].Cells["tkiszid"].Value) == ter2.tkiszid[jelen1])
                            kisz[jelen1 + 1].BackColor = Color.LightBlue;
                        else
                            kisz[jelen1 + 1].BackColor = Color.Empty;

                    }
                    else
                    {
                        kisz[jelen1 + 1].Visible = false;


                    }
                }
                // With one row selected the modifier button follows the modositok flag on jogos
                // alone.
                if (jogos.modositok == 1)
                    modositok.Enabled = true;
                else
                    modositok.Enabled = false;

            }
            else
            {
                // Packaging buttons appear only for a single selected row, so they are hidden for
                // zero or several rows.
                kisz[1].Visible = false;
                kisz[2].Visible = false;
                kisz[3].Visible = false;
                // legyenkap becomes 1 as soon as any selected row differs from the first in
                // product id, modifier string or extra text, because modifiers can be edited
                // together only on identical lines.
                int legyenkap = 0;
                for (int jelen1 = 0; jelen1 < rendeleslista.SelectedRows.Count; jelen1++)
                {
                    if (rendeleslista.SelectedRows[jelen1].Cells["termekid"].Value.ToString() != rendeleslista.SelectedRows[0].Cells["termekid"].Value.ToString()
                        || rendeleslista.SelectedRows[jelen1].Cells["modositokm"].Value.ToString() != rendeleslista.SelectedRows[0].Cells["modositokm"].Value.ToString()
                        || rendeleslista.SelectedRows[jelen1].Cells["extramodos"].Value.ToString() != rendeleslista.SelectedRows[0].Cells["extramodos"].Value.ToString()
                        )
                        legyenkap = 1;
                }
                // With nothing selected the loop does not run, so the modifier button again
                // follows the modositok permission flag alone.
                if (legyenkap == 1)
                {
                    modositok.Enabled = false;
                }
                else
                    if (jogos.modositok == 1)
                    modositok.Enabled = true;
                else
                    modositok.Enabled = false;
            }

            darabmezofrissit();
        }
        private void termek_MouseMove(object sender, MouseEventArgs e)
        {
            return;


        }
        private void futar_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // aktfutarid holds the chosen courier's id, or -1 when the combo box has no
                // selection.
                if (futar.SelectedIndex != -1)
                    aktfutarid = ((futartipus)futar.SelectedItem).futarid;
                else
                    aktfutarid = -1;

            }
            catch (Exception ex)
            {
                fm.hiba("termek " + ex.Message + " " + ex.StackTrace);
            }
        }

        private void cimek_SelectionChanged(object sender, EventArgs e)
        {

        }

        private void varos_TextChanged(object sender, EventArgs e)
        {
            // The address list is refreshed on every change of the city text, whether typed or set
            // in code.
            cimekfrissit(1);
            // varosmegadta is set only while the city box has focus, so text set in code while
            // focus is elsewhere does not mark the city as entered.
            if (varos.Focused)
            {
                varosmegadta = 1;
            }

        }
    }
}
