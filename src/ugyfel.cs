/*
 * Provides an MDI child form for finding, editing and soft-deleting rows of hazhoz_ugyfel and
 * their linked hazhoz_cimek address rows. Typing in the search boxes runs cimekfrissit, which
 * builds a WHERE clause, counts the matches and fills the cimek grid twelve rows per page. It
 * keeps the query prefix in szuroq so the pager can fetch other pages. Selecting a cimek row loads
 * its addresses into cimek2 and copies its values into the edit boxes, and selecting a cimek2 row
 * fills the address boxes. gomb512_Click writes both selections back in one transaction, and
 * handlers detach event subscriptions while filling controls so that setting values in code does
 * not re-run queries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using MySql.Data.MySqlClient;
namespace RalnoBex
{
    /// <summary>
    /// Form whose own state is the current page (oldal), the page count (maxoldal) and the cached
    /// query prefix (szuroq); the two grids and the edit boxes are kept in step by the event
    /// handlers below, not by data binding.
    /// </summary>
    public class ugyfel : Form
    {
        /// <summary>
        /// Designer container released in Dispose; InitializeComponent never assigns it, so it
        /// stays null here.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Holds MdiParent cast to Form1, set in ugyfel_Load; every query opens its connection from
        /// fm.DBdstring and every error goes to fm.hiba, so no database code may run before Load.
        /// </summary>
        private Form1 fm;
        /// <summary>
        /// Current 1-based page of the cimek grid; page n starts at row offset 12 * (n - 1), and a
        /// changed value takes effect on the next cimekfrissit call.
        /// </summary>
        public int oldal = 1;
        /// <summary>
        /// Number of 12-row pages from the last count query, never below 1: a count of 0 still
        /// gives 1 because (0 - 1) / 12 truncates to 0.
        /// </summary>
        public int maxoldal = 1;
        /// <summary>
        /// Last list query built by cimekfrissit(1), ending with the LIMIT keyword; cimekfrissit(0)
        /// appends only the page offset, so paging keeps the filter that was active when this was
        /// built.
        /// </summary>
        string szuroq = "";
        #region Drawing
        #endregion

        #region FormEvents
        /// <summary>
        /// Only creates the controls; database work waits for ugyfel_Load, because fm is not set
        /// until then.
        /// </summary>
        public ugyfel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// fm must be assigned before cimekfrissit, because the refresh opens its connection from
        /// fm.DBdstring; the form therefore has to be shown with a Form1 as its MdiParent.
        /// meretvaltas sizes the grids to the client area before the first fill.
        /// </summary>
        private void ugyfel_Load(object sender, EventArgs e)
        {
            // Double buffering keeps the rounded panels drawn in ugyfel_Paint from flickering when
            // the form repaints on resize.
            this.DoubleBuffered = true;


            meretvaltas();
            fm = (Form1)MdiParent;
            // Argument 1 rebuilds the filter and count, so szuroq exists before any pager button
            // can call cimekfrissit(0).
            cimekfrissit(1);
        }
        /// <summary>
        /// Return in the multiline szamlacim box moves on to utca, but only while no cimek row is
        /// selected.
        /// </summary>
        private void szamlacim_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.ToString() == "Return" && cimek.SelectedRows.Count == 0)
                utca.Focus();
        }

        /// <summary>
        /// szamlacim is Multiline, so without suppressing Return here the key would insert a line
        /// break; Up and Down are swallowed too, while KeyUp still fires and moves the focus.
        /// </summary>
        private void szamlacim_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.ToString() == "Return" || e.KeyCode.ToString() == "Down" || e.KeyCode.ToString() == "Up" )
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Same suppression as szamlacim_KeyDown, for megjegy1, which has its own handler instead
        /// of the shared telefonszam2_KeyDown but behaves identically.
        /// </summary>
        private void megjegy1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.ToString() == "Return" || e.KeyCode.ToString() == "Down" || e.KeyCode.ToString() == "Up")
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Same suppression for megjegy2, the last box of the Return focus chain.
        /// </summary>
        private void megjegy2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.ToString() == "Return" || e.KeyCode.ToString() == "Down" || e.KeyCode.ToString() == "Up")
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }



        /// <summary>
        /// megjegy2 ends the Return chain, so Return here moves focus nowhere.
        /// </summary>
        private void megjegy2_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Advances from megjegy1 to megjegy2, again only when no cimek row is selected.
        /// </summary>
        private void megjegy1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.ToString() == "Return" && cimek.SelectedRows.Count == 0)
                megjegy2.Focus();
        }



        /// <summary>
        /// Shows one hazhoz_ugyfel row by id and preselects its address cimid, bypassing the search
        /// boxes and the invalid and cinvalid conditions. It runs its own count and list queries
        /// instead of going through cimekfrissit, so szuroq keeps whatever the previous search
        /// built. The pager ends up disabled because the count is at most one page. It needs fm, so
        /// it may only be called after Load.
        /// </summary>
        public void ugyfelkeres(long ugyfelid, long cimid)
        {
            try
            {
                using (MySqlConnection adatbazis = new MySqlConnection(fm.DBdstring))
                {
                    adatbazis.Open();
                    string sqlstring = "";
                    // Grouping by ugyfelid collapses the joined address rows, so darab is 0 or 1
                    // here, however many addresses the row has.
                    sqlstring = "select COUNT(*) as darab from (SELECT ugyfelid, cimekid FROM hazhoz_ugyfel "
                            + " left join hazhoz_cimek on ugyfel_id = ugyfelid "
                            + " WHERE ugyfelid = '" + ugyfelid.ToString() + "' "
                            + "  GROUP BY ugyfelid) t ";

                    using (MySqlCommand sqlcommand = new MySqlCommand(sqlstring, adatbazis))
                    {
                        using (MySqlDataReader reader2 = sqlcommand.ExecuteReader())
                        {
                            reader2.Read();
                            // Ceiling of darab / 12 with a minimum of 1: 25 rows give (24 / 12) +
                            // 1 = 3 pages, 12 rows give 1, and 0 rows give (-1 / 12) + 1 = 1
                            // because integer division truncates toward zero.
                            maxoldal = ((Convert.ToInt32(reader2["darab"]) - 1) / 12) + 1;
                            reader2.Close();
                        }
                    }
                    // A direct lookup always starts at the first page, whatever page the search
                    // was showing.
                    oldal = 1;
                    // With these handlers detached, clearing and refilling the grid runs no
                    // address query per selection change; they are attached again before the first
                    // row is selected, so that selection does load the addresses.
                    cimek.SelectionChanged -= cimek_SelectionChanged;
                    cimek2.SelectionChanged -= cimek2_SelectionChanged;
                    sqlstring = "SELECT * FROM (select ugyfelid, "
                            + " IFNULL(megjegyzesszamla, '') as megjegyzesszamla, "
                            + " IFNULL(megjegyzesblokk, '') as megjegyzesblokk, "
                            + " IFNULL(szamlacim, '') as szamlacim, "
                            + " IFNULL(iranyitoszam, '') as iranyitoszam, "
                            + " IFNULL(nev, '') as nev, "
                            + " IFNULL(telefonszam, '') as telefonszam, "
                            + " IFNULL(telefonszam2, '') as telefonszam2, "
                            + " IFNULL(varos, '') as varos "
                            + " from hazhoz_ugyfel "
                            + " left join hazhoz_cimek on ugyfel_id = ugyfelid "
                            + " WHERE ugyfelid = '" + ugyfelid.ToString() + "' "
                            + " GROUP BY ugyfelid "
                            + "  ORDER BY leiras, varosleiras) t "
                            + " LIMIT 0,12";
                    using (MySqlCommand sqlcommand = new MySqlCommand(sqlstring, adatbazis))
                    {
                        using (MySqlDataReader reader = sqlcommand.ExecuteReader())
                        {
                            cimek.Rows.Clear();
                            while (reader.Read())
                            {

                                // Values are positional and must follow the designer column order
                                // ugyfelidm, nev, telefon, Telefon2, telefon3, torles1m,
                                // szamlacimm, megjegyzesszamlam, megjegyzesblokkm. The telefon
                                // column gets telefonszam2 and Telefon2 gets telefonszam;
                                // cimek_Click and gomb512_Click use the same crossed mapping, so a
                                // change here must be made in all three places. telefon3 holds
                                // both numbers joined by a space.
                                cimek.Rows.Add(
                                    Convert.ToInt64(reader["ugyfelid"]),
                                    printing.ekezetconvert(reader["nev"].ToString()),
                                    printing.ekezetconvert(reader["telefonszam2"].ToString()),
                                    printing.ekezetconvert(reader["telefonszam"].ToString()),
                                    printing.ekezetconvert(reader["telefonszam2"].ToString()) + " " + printing.ekezetconvert(reader["telefonszam"].ToString()),
                                    "Törlés",
                                    printing.ekezetconvert(reader["szamlacim"].ToString()),
                                    printing.ekezetconvert(reader["megjegyzesszamla"].ToString()),
                                    printing.ekezetconvert(reader["megjegyzesblokk"].ToString())
                                    );
                            }
                            reader.Close();
                            // Leaves no row selected before the code below picks the first row
                            // itself.
                            cimek.ClearSelection();
                        }
                    }
                    cimek.SelectionChanged += cimek_SelectionChanged;
                    cimek2.SelectionChanged += cimek2_SelectionChanged;
                    // Selecting row 0 with the handler attached fires cimek_SelectionChanged,
                    // which fills cimek2. cimek_Click then copies the row into the edit boxes, and
                    // the loop selects the address whose cimekidm equals cimid. If no address
                    // matches, the loop selects nothing.
                    if (cimek.Rows.Count > 0)
                    {
                        cimek.Rows[0].Selected = true;
                        // The handler ignores its EventArgs, so null is accepted.
                        cimek_Click(this, null);
                        for (int i = 0; i < cimek2.Rows.Count; i++)
                        {
                            if (Convert.ToInt64(cimek2.Rows[i].Cells["cimekidm"].Value) == cimid)
                            {
                                cimek2.Rows[i].Selected = true;
                            }
                        }
                    }
                    // pbtn1 and pbtn2 jump to page 1 and step back one page, so both are disabled
                    // on page 1; pbtn3 and pbtn4 step forward and jump to the last page, so both
                    // are disabled on the last. With a single page all four are disabled.
                    if (oldal == 1)
                    {


                        pbtn1.Enabled = false;
                        pbtn2.Enabled = false;
                    }
                    else
                    {
                        pbtn1.Enabled = true;
                        pbtn2.Enabled = true;
                    }
                    if (oldal == maxoldal)
                    {
                        pbtn3.Enabled = false;
                        pbtn4.Enabled = false;
                    }
                    else
                    {
                        pbtn3.Enabled = true;
                        pbtn4.Enabled = true;
                    }
                    // Shows the position as oldal/maxoldal, for example 2/3.
                    oldalszam.Text = oldal.ToString() + "/" + maxoldal.ToString();
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a connection error or a missing column, is passed to
                // fm.hiba as message plus stack trace and is not rethrown.
                fm.hiba(ex.Message + ex.StackTrace);
            }



        }

        #endregion FormEvents
        #region Functions
        /// <summary>
        /// Reloads the current page of cimek. With ujszuro equal to 1 it rebuilds the WHERE clause
        /// from the search boxes and recounts the matches into maxoldal. It resets oldal to 1 if
        /// oldal now lies past the end and stores the new prefix in szuroq. Any other value reuses
        /// szuroq and changes only the LIMIT offset, so it needs an earlier call with 1. The pager
        /// buttons and the page label are updated in both cases.
        /// </summary>
        private void cimekfrissit(int ujszuro)
        {
            try
            {
                using (MySqlConnection adatbazis = new MySqlConnection(fm.DBdstring))
                {
                    adatbazis.Open();

                    // The base condition drops hazhoz_ugyfel rows with invalid set and joined
                    // hazhoz_cimek rows with cinvalid set. A row with no address at all still
                    // passes, since the left join gives it a null cinvalid, while a row whose
                    // every address has cinvalid set is dropped.
                    string wherestring = " WHERE invalid is null AND cinvalid is null ";
                    if ((iranyszam.Text != "" || varos.Text != "" || ugyfelnev.Text != "" || telefonszam.Text != "")
                       || telefonszam2.Text != "" || utca.Text != "")
                    {
                        if (varos.Text.ToLower() != "")
                        {
                            // Each non-empty box adds one AND condition: the text is lower-cased,
                            // stripped of accents by ekezetcsere, escaped and matched as a
                            // substring, so typing Szőlő in varos adds AND lower(varosleiras) like
                            // '%szolo%'. The varos, ugyfelnev and utca boxes are matched against
                            // varosleiras, leiras and utcaleiras, the accent-free copies that
                            // gomb512_Click writes with ekezetcsere, so accented and plain input
                            // find the same rows.
                            wherestring += " AND lower(varosleiras) like '%" + MySqlHelper.EscapeString(ekezetcsere(varos.Text.ToLower())) + "%' ";
                        }

                        if (ugyfelnev.Text.ToLower() != "")
                        {
                            wherestring += " AND lower(leiras) like '%" + MySqlHelper.EscapeString(ekezetcsere(ugyfelnev.Text.ToLower())) + "%' ";
                        }

                        // The telefonszam, telefonszam2 and iranyitoszam conditions match the
                        // stored columns themselves rather than an accent-free copy; ekezetcsere
                        // only touches accented vowels, so digits pass through unchanged.
                        if (telefonszam.Text.ToLower() != "")
                        {
                            wherestring += " AND lower(telefonszam) like '%" + MySqlHelper.EscapeString(ekezetcsere(telefonszam.Text.ToLower())) + "%' ";
                        }

                        if (telefonszam2.Text.ToLower() != "")
                        {
                            wherestring += " AND lower(telefonszam2) like '%" + MySqlHelper.EscapeString(ekezetcsere(telefonszam2.Text.ToLower())) + "%' ";
                        }
                        if (iranyszam.Text.ToLower() != "")
                        {
                            wherestring += " AND lower(iranyitoszam) like '%" + MySqlHelper.EscapeString(ekezetcsere(iranyszam.Text.ToLower())) + "%' ";
                        }

                        if (utca.Text.ToLower() != "")
                        {
                            wherestring += " AND lower(utcaleiras) like '%" + MySqlHelper.EscapeString(ekezetcsere(utca.Text.ToLower())) + "%' ";
                        }
                    }
                    string sqlstring = "";

                    // The count uses the same WHERE and GROUP BY as the list, so maxoldal agrees
                    // with the number of rows the list query can return.
                    if (ujszuro == 1)
                    {
                        sqlstring = "select COUNT(*) as darab from (SELECT ugyfelid,cimekid FROM hazhoz_ugyfel "
                            +" left join hazhoz_cimek on ugyfel_id = ugyfelid";

                        sqlstring += wherestring
                            + " GROUP BY ugyfelid) t ";

                        using (MySqlCommand sqlcommand = new MySqlCommand(sqlstring, adatbazis))
                        {
                            using (MySqlDataReader reader2 = sqlcommand.ExecuteReader())
                            {
                                reader2.Read();
                                // After a filter change, a page past the new end resets to 1, not
                                // to the last page: on page 3, a drop to 5 matches gives maxoldal
                                // (4 / 12) + 1 = 1 and oldal 1.
                                maxoldal = ((Convert.ToInt32(reader2["darab"]) - 1) / 12) + 1;
                                if (oldal > maxoldal)
                                    oldal = 1;
                                reader2.Close();
                            }
                        }
                    }

                    // Detached for the refill as in ugyfelkeres; this method selects no row
                    // afterwards, so it does not reload cimek2.
                    cimek.SelectionChanged -= cimek_SelectionChanged;
                    cimek2.SelectionChanged -= cimek2_SelectionChanged;
                    if (ujszuro == 1)
                    {
                        // The prefix is stored ending in LIMIT, so only the offset and the fixed
                        // count of 12 need appending for any page.
                        szuroq = "SELECT * FROM (select IFNULL(megjegyzesblokk, '') as megjegyzesblokk," +
                                "IFNULL(megjegyzesszamla, '') as megjegyzesszamla," +
                                "IFNULL(szamlacim, '') as szamlacim," +
                                " ugyfelid, "
                                   + " IFNULL(iranyitoszam, '') as iranyitoszam, "
                                   + " IFNULL(nev, '') as nev, "
                                   + " IFNULL(telefonszam, '') as telefonszam, "
                                   + " IFNULL(telefonszam2, '') as telefonszam2, "
                                   + " IFNULL(varos, '') as varos "
                                   + " from hazhoz_ugyfel "
                                   + " left join hazhoz_cimek on ugyfel_id = ugyfelid ";

                        szuroq += wherestring;
                        szuroq += " GROUP BY ugyfelid "
                                   + "  ORDER BY leiras, varosleiras) t "
                                   + " LIMIT ";
                        // The offset is 12 * (oldal - 1): page 3 becomes LIMIT 24, 12, which
                        // returns rows 25 to 36 of the result.
                        sqlstring = szuroq + (12 * (oldal - 1)).ToString() + ", 12";
                    }
                    else
                    {

                        // Reuses the last prefix unchanged, so the search boxes are not read
                        // again; their current text only counts after the next cimekfrissit(1).
                        sqlstring = szuroq + (12 * (oldal - 1)).ToString() + ", 12";
                    }
                    using (MySqlCommand sqlcommand = new MySqlCommand(sqlstring, adatbazis))
                    {
                        using (MySqlDataReader reader = sqlcommand.ExecuteReader())
                        {
                            cimek.Rows.Clear();
                            while (reader.Read())
                            {

                                // Same positional column order and crossed telefon mapping as in
                                // ugyfelkeres.
                                cimek.Rows.Add(
                                    Convert.ToInt64(reader["ugyfelid"]),
                                    printing.ekezetconvert(reader["nev"].ToString()),
                                    printing.ekezetconvert(reader["telefonszam2"].ToString()),
                                    printing.ekezetconvert(reader["telefonszam"].ToString()),
                                    printing.ekezetconvert(reader["telefonszam2"].ToString()) + " " + printing.ekezetconvert(reader["telefonszam"].ToString()),
                                    "Törlés",
                                    printing.ekezetconvert(reader["szamlacim"].ToString()),
                                    printing.ekezetconvert(reader["megjegyzesszamla"].ToString()),
                                    printing.ekezetconvert(reader["megjegyzesblokk"].ToString())
                                    );
                            }
                            reader.Close();
                            cimek.ClearSelection();
                        }
                    }
                    cimek.SelectionChanged += cimek_SelectionChanged;
                    cimek2.SelectionChanged += cimek2_SelectionChanged;


                    // Same pager enabling rule as in ugyfelkeres, applied to the possibly reset
                    // oldal.
                    if (oldal == 1)
                    {


                        pbtn1.Enabled = false;
                        pbtn2.Enabled = false;
                    }
                    else
                    {
                        pbtn1.Enabled = true;
                        pbtn2.Enabled = true;
                    }
                    if (oldal == maxoldal)
                    {
                        pbtn3.Enabled = false;
                        pbtn4.Enabled = false;
                    }
                    else
                    {
                        pbtn3.Enabled = true;
                        pbtn4.Enabled = true;
                    }
                    oldalszam.Text = oldal.ToString() + "/" + maxoldal.ToString();
                }
            }
            catch (Exception ex)
            {
                // Errors go to fm.hiba and are swallowed, so a failed refresh leaves the grid as
                // it was at the point of failure.
                fm.hiba(ex.Message + ex.StackTrace);
            }


        }



        #endregion Functions
        #region Controlevents
        /// <summary>
        /// Clears the parent's ugyfelform reference once this form has closed.
        /// </summary>
        private void ugyfel_FormClosed(object sender, FormClosedEventArgs e)
        {
            fm.ugyfelform = null;
        }

        /// <summary>
        /// Shared KeyDown handler for most single-line boxes (see InitializeComponent): swallowing
        /// Return, Up and Down stops the box from acting on those keys and leaves KeyUp to move the
        /// focus.
        /// </summary>
        private void telefonszam2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.ToString() == "Return" || e.KeyCode.ToString() == "Down" || e.KeyCode.ToString() == "Up")
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Start of the Return focus chain: telefonszam2, telefonszam, ugyfelnev, varos, iranyszam,
        /// szamlacim, utca, hazszam, emelet, ajto, kapucsengo, megjegy1, megjegy2. Every step
        /// except the one from telefonszam advances only while no cimek row is selected.
        /// </summary>
        private void telefonszam2_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.ToString() == "Return" && cimek.SelectedRows.Count == 0)
                telefonszam.Focus();
        }

        /// <summary>
        /// Shared TextChanged handler of telefonszam2, telefonszam, ugyfelnev, varos, iranyszam and
        /// utca. While no cimek row is selected, each keystroke reruns the whole search, both count
        /// and list; once a row is selected, typing edits it without filtering. Handlers that fill
        /// these boxes detach it first, and every -= must stay paired with a += or a box stops
        /// searching or searches twice per keystroke.
        /// </summary>
        private void telefonszam2_TextChanged(object sender, EventArgs e)
        {
            if (cimek.SelectedRows.Count == 0)
                cimekfrissit(1);

        }

        /// <summary>
        /// Unlike the other steps of the chain, this one moves to ugyfelnev even while a cimek row
        /// is selected.
        /// </summary>
        private void telefonszam_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.ToString() == "Return")
            {
                e.Handled = true;
                ugyfelnev.Focus();

            }
        }

        private void ugyfelnev_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.ToString() == "Return" && cimek.SelectedRows.Count == 0)
                varos.Focus();
        }

        private void varos_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.ToString() == "Return" && cimek.SelectedRows.Count == 0)
                iranyszam.Focus();
        }

        private void iranyszam_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.ToString() == "Return" && cimek.SelectedRows.Count == 0)
                szamlacim.Focus();
        }
        private void utca_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.ToString() == "Return" && cimek.SelectedRows.Count == 0)
                hazszam.Focus();
        }
        private void hazszam_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.ToString() == "Return" && cimek.SelectedRows.Count == 0)
                emelet.Focus();
        }
        private void emelet_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.ToString() == "Return" && cimek.SelectedRows.Count == 0)
                ajto.Focus();
        }
        private void ajto_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.ToString() == "Return" && cimek.SelectedRows.Count == 0)
                kapucsengo.Focus();
        }
        private void kapucsengo_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.ToString() == "Return" && cimek.SelectedRows.Count == 0)
                megjegy1.Focus();
        }

        /// <summary>
        /// Copies the selected hazhoz_ugyfel row into the edit boxes and empties the address boxes,
        /// which are filled only when a cimek2 row is chosen; without a single selected row it
        /// empties every box. The search handler is detached around the assignments, which matters
        /// most in the else branch, where each emptied box would otherwise start its own
        /// cimekfrissit(1).
        /// </summary>
        private void cimek_Click(object sender, EventArgs e)
        {
            if (cimek.SelectedRows.Count == 1)
            {
                iranyszam.TextChanged -= telefonszam2_TextChanged;

                ugyfelnev.TextChanged -= telefonszam2_TextChanged;
                varos.TextChanged -= telefonszam2_TextChanged;

                utca.TextChanged -= telefonszam2_TextChanged;
                telefonszam.TextChanged -= telefonszam2_TextChanged;
                telefonszam2.TextChanged -= telefonszam2_TextChanged;

                varos.Text = "";
                ugyfelnev.Text = cimek.Rows[cimek.SelectedRows[0].Index].Cells["nev"].Value.ToString();

                utca.Text = "";

                // Crossed mapping: the Telefon2 cell holds telefonszam and goes to the telefonszam
                // box, and the telefon cell holds telefonszam2.
                telefonszam.Text = cimek.Rows[cimek.SelectedRows[0].Index].Cells["telefon2"].Value.ToString();
                telefonszam2.Text = cimek.Rows[cimek.SelectedRows[0].Index].Cells["telefon"].Value.ToString();

                ajto.Text = "";
                emelet.Text = "";
                kapucsengo.Text = "";
                hazszam.Text = "";
                iranyszam.Text = "";
                varos.TextChanged += telefonszam2_TextChanged;

                ugyfelnev.TextChanged += telefonszam2_TextChanged;

                utca.TextChanged += telefonszam2_TextChanged;
                telefonszam.TextChanged += telefonszam2_TextChanged;
                telefonszam2.TextChanged += telefonszam2_TextChanged;
                iranyszam.TextChanged += telefonszam2_TextChanged;
                // The note and szamlacim boxes carry no search handler, so they can be set after
                // the handlers are back.
                megjegy1.Text = cimek.Rows[cimek.SelectedRows[0].Index].Cells["megjegyzesszamlam"].Value.ToString();
                megjegy2.Text = cimek.Rows[cimek.SelectedRows[0].Index].Cells["megjegyzesblokkm"].Value.ToString();
                szamlacim.Text = cimek.Rows[cimek.SelectedRows[0].Index].Cells["szamlacimm"].Value.ToString();
            }
            else
            {

                iranyszam.TextChanged -= telefonszam2_TextChanged;

                ugyfelnev.TextChanged -= telefonszam2_TextChanged;
                varos.TextChanged -= telefonszam2_TextChanged;

                utca.TextChanged -= telefonszam2_TextChanged;
                telefonszam.TextChanged -= telefonszam2_TextChanged;
                telefonszam2.TextChanged -= telefonszam2_TextChanged;

                varos.Text = "";
                ugyfelnev.Text = "";

                utca.Text = "";
                telefonszam.Text = "";
                telefonszam2.Text = "";

                ajto.Text = "";
                emelet.Text = "";
                kapucsengo.Text = "";
                hazszam.Text = "";
                iranyszam.Text = "";
                varos.TextChanged += telefonszam2_TextChanged;
                ugyfelnev.TextChanged += telefonszam2_TextChanged;

                utca.TextChanged += telefonszam2_TextChanged;
                telefonszam.TextChanged += telefonszam2_TextChanged;
                telefonszam2.TextChanged += telefonszam2_TextChanged;
                iranyszam.TextChanged += telefonszam2_TextChanged;
                megjegy1.Text = "";
                megjegy2.Text = "";
                szamlacim.Text = "";

            }
        }

        /// <summary>
        /// Loads the hazhoz_cimek rows without cinvalid of the single selected cimek row into
        /// cimek2, or empties cimek2 when the selection is not exactly one row. It runs on grid
        /// selection changes and is also called directly from cimek2_CellContentClick, and it
        /// ignores sender and e.
        /// </summary>
        private void cimek_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (cimek.SelectedRows.Count == 1)
                {
                    using (MySqlConnection adatbazis = new MySqlConnection(fm.DBdstring))
                    {
                        adatbazis.Open();
                        string sqlstring = "select " +
                                            " cimekid, " +
                                            " IFNULL(iranyitoszam, '') as iranyitoszam, " +
                                            " IFNULL(varos, '') as varos, " +
                                            " IFNULL(utca, '') as utca," +
                                            " IFNULL(hazszam, '') as hazszam," +
                                            " IFNULL(emelet, '') as emelet," +
                                            " IFNULL(ajto, '') as ajto," +
                                            " IFNULL(kapucsengo, '') as kapucsengo " +
                                            " from hazhoz_cimek "
                                            + " WHERE cinvalid is null AND  ugyfel_id = '" + cimek.SelectedRows[0].Cells["ugyfelidm"].Value.ToString() + "'";
                        using (MySqlCommand sqlcommand = new MySqlCommand(sqlstring, adatbazis))
                        {
                            using (MySqlDataReader reader = sqlcommand.ExecuteReader())
                            {
                                // Under Mono Rows.Add raises SelectionChanged before the new row has its values.
                                cimek2.SelectionChanged -= cimek2_SelectionChanged;
                                cimek2.Rows.Clear();
                                while (reader.Read())
                                {

                                    // Positional order must match cimek2's designer columns
                                    // cimekidm, varosm, irszm, utcam, hazszamm, emeletm, ajtom,
                                    // kapucsengom, torles2m; the last cell gets the button text.
                                    cimek2.Rows.Add(
                                        Convert.ToInt64(reader["cimekid"]),
                                        printing.ekezetconvert(reader["varos"].ToString()),
                                        printing.ekezetconvert(reader["iranyitoszam"].ToString()),
                                        printing.ekezetconvert(reader["utca"].ToString()),
                                        printing.ekezetconvert(reader["hazszam"].ToString()),
                                        printing.ekezetconvert(reader["emelet"].ToString()),
                                        printing.ekezetconvert(reader["ajto"].ToString()),
                                        printing.ekezetconvert(reader["kapucsengo"].ToString()),
                                        "Törlés"
                                        );
                                }
                                reader.Close();
                                // Attached again before ClearSelection, so any selection change
                                // caused by clearing reaches cimek2_SelectionChanged, which
                                // empties the address boxes when nothing is selected.
                                cimek2.SelectionChanged += cimek2_SelectionChanged;
                                cimek2.ClearSelection();
                            }
                        }
                        adatbazis.Close();
                    }
                }
                else
                {
                    // Reached for instance through the ClearSelection in mezotorles_Click;
                    // cimek2's own handler stays attached during this clear.
                    cimek2.Rows.Clear();
                }



            }
            catch (Exception ex)
            {
                fm.hiba(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Copies the selected address parts into the address boxes, or empties them when the
        /// selection is not exactly one row, and leaves the other boxes alone. varos, utca and
        /// iranyszam carry the search handler, hence the detach around the assignments.
        /// </summary>
        private void cimek2_SelectionChanged(object sender, EventArgs e)
        {
            if (cimek2.SelectedRows.Count == 1)
            {
                iranyszam.TextChanged -= telefonszam2_TextChanged;

                ugyfelnev.TextChanged -= telefonszam2_TextChanged;
                varos.TextChanged -= telefonszam2_TextChanged;

                utca.TextChanged -= telefonszam2_TextChanged;
                telefonszam.TextChanged -= telefonszam2_TextChanged;
                telefonszam2.TextChanged -= telefonszam2_TextChanged;

                varos.Text = cimek2.SelectedRows[0].Cells["varosm"].Value.ToString();

                utca.Text = cimek2.SelectedRows[0].Cells["utcam"].Value.ToString();

                ajto.Text = cimek2.SelectedRows[0].Cells["ajtom"].Value.ToString();
                emelet.Text = cimek2.SelectedRows[0].Cells["emeletm"].Value.ToString();
                kapucsengo.Text = cimek2.SelectedRows[0].Cells["kapucsengom"].Value.ToString();
                hazszam.Text = cimek2.SelectedRows[0].Cells["hazszamm"].Value.ToString();
                iranyszam.Text = cimek2.SelectedRows[0].Cells["irszm"].Value.ToString();
                varos.TextChanged += telefonszam2_TextChanged;
                ugyfelnev.TextChanged += telefonszam2_TextChanged;

                utca.TextChanged += telefonszam2_TextChanged;
                telefonszam.TextChanged += telefonszam2_TextChanged;
                telefonszam2.TextChanged += telefonszam2_TextChanged;
                iranyszam.TextChanged += telefonszam2_TextChanged;
            }
            else
            {

                iranyszam.TextChanged -= telefonszam2_TextChanged;

                ugyfelnev.TextChanged -= telefonszam2_TextChanged;
                varos.TextChanged -= telefonszam2_TextChanged;

                utca.TextChanged -= telefonszam2_TextChanged;
                telefonszam.TextChanged -= telefonszam2_TextChanged;
                telefonszam2.TextChanged -= telefonszam2_TextChanged;

                varos.Text = "";

                utca.Text = "";

                ajto.Text = "";
                emelet.Text = "";
                kapucsengo.Text = "";
                hazszam.Text = "";
                iranyszam.Text = "";
                varos.TextChanged += telefonszam2_TextChanged;
                ugyfelnev.TextChanged += telefonszam2_TextChanged;

                utca.TextChanged += telefonszam2_TextChanged;
                telefonszam.TextChanged += telefonszam2_TextChanged;
                telefonszam2.TextChanged += telefonszam2_TextChanged;
                iranyszam.TextChanged += telefonszam2_TextChanged;
            }
        }

        #endregion Controlevents

        /// <summary>
        /// Resets the search. It empties the search and address boxes with the search handler
        /// detached and deselects cimek, and any selection change then reaches
        /// cimek_SelectionChanged, which empties cimek2. It then runs one cimekfrissit(1), so the
        /// unfiltered list loads once instead of once per box. szamlacim and the note boxes keep
        /// their text.
        /// </summary>
        private void mezotorles_Click(object sender, EventArgs e)
        {

            ugyfelnev.TextChanged -= telefonszam2_TextChanged;
            varos.TextChanged -= telefonszam2_TextChanged;

            utca.TextChanged -= telefonszam2_TextChanged;
            telefonszam.TextChanged -= telefonszam2_TextChanged;
            telefonszam2.TextChanged -= telefonszam2_TextChanged;
            iranyszam.TextChanged -= telefonszam2_TextChanged;
            ajto.Text = "";

            varos.Text = "";
            ugyfelnev.Text = "";

            telefonszam.Text = "";
            telefonszam2.Text = "";
            utca.Text = "";
            hazszam.Text = "";
            kapucsengo.Text = "";
            emelet.Text = "";
            iranyszam.Text = "";
            // Deselecting happens before the refresh, so cimekfrissit runs with no cimek row
            // selected.
            cimek.ClearSelection();
            ugyfelnev.TextChanged += telefonszam2_TextChanged;
            varos.TextChanged += telefonszam2_TextChanged;

            utca.TextChanged += telefonszam2_TextChanged;
            telefonszam.TextChanged += telefonszam2_TextChanged;
            telefonszam2.TextChanged += telefonszam2_TextChanged;
            iranyszam.TextChanged += telefonszam2_TextChanged;

            cimekfrissit(1);
        }
        #region pbuttons
        /// <summary>
        /// Jumps to the last page with the stored szuroq; maxoldal is not recounted, so the page
        /// count is the one from the last cimekfrissit(1) or ugyfelkeres.
        /// </summary>
        private void pbtn4_Click(object sender, EventArgs e)
        {
            if (oldal != maxoldal)
            {
                oldal = maxoldal;
                cimekfrissit(0);
            }
        }

        /// <summary>
        /// One page forward; the check against maxoldal keeps oldal in range and runs no query on
        /// the last page.
        /// </summary>
        private void pbtn3_Click(object sender, EventArgs e)
        {
            if (oldal < maxoldal)
            {
                oldal++;
                cimekfrissit(0);
            }
        }

        /// <summary>
        /// One page back, never below 1.
        /// </summary>
        private void pbtn2_Click(object sender, EventArgs e)
        {
            if (oldal > 1)
            {
                oldal--;
                cimekfrissit(0);
            }
        }

        /// <summary>
        /// Back to page 1, with no query when already there.
        /// </summary>
        private void pbtn1_Click(object sender, EventArgs e)
        {
            if (oldal != 1)
            {
                oldal = 1;
                cimekfrissit(0);
            }
        }
        #endregion
        /// <summary>
        /// Draws the background panels from the current control positions, so whatever meretvaltas
        /// sets is reflected. It draws two translucent grey rounded rectangles inset by margin,
        /// then opaque white panels behind the edit boxes, behind cimek2, and behind cimek with its
        /// pager row. With the designer client size of 884 x 562, the outer rectangle is 874 x 552
        /// at (5, 5) and the second 870 x 548 at (7, 7).
        /// </summary>
        private void ugyfel_Paint(object sender, PaintEventArgs e)
        {
            SuspendLayout();
            int margin = 5;
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            //HATTER
            g.FillRoundedRectangle(new SolidBrush(System.Drawing.Color.FromArgb(100, 170, 170, 170)), margin, margin, this.ClientSize.Width - 2 * margin, this.ClientSize.Height - 2 * margin, 10);
            g.FillRoundedRectangle(new SolidBrush(System.Drawing.Color.FromArgb(100, 170, 170, 170)), margin + 2, margin + 2, this.ClientSize.Width - 4 - 2 * margin, this.ClientSize.Height - 4 - 2 * margin, 10);
            g.DrawRoundedRectangle(new Pen(System.Windows.Forms.ControlPaint.Light(System.Drawing.SystemColors.InactiveBorder, 0F)), margin + 2, margin + 2, this.ClientSize.Width - 4 - 2 * margin, this.ClientSize.Height - 4 - 2 * margin, 10);

            //INPUTOK
            g.FillRoundedRectangle(new SolidBrush(System.Drawing.Color.FromArgb(255, 255, 255, 255)), label4.Left - 10, telefonszam.Top - 10, utca.Right + 20 - label4.Left, mezotorles.Bottom + 20 - telefonszam.Top, 5);
            // This fill and the one above pad their controls by 10 px on each side: the edit-box
            // panel spans label4.Left - 10 to utca.Right + 10 and telefonszam.Top - 10 to
            // mezotorles.Bottom + 10, and cimek2's panel is its bounds grown by 10.
            g.FillRoundedRectangle(new SolidBrush(System.Drawing.Color.FromArgb(255, 255, 255, 255)), cimek2.Left - 10, cimek2.Top - 10, cimek2.Width + 20, cimek2.Height + 20, 5);
            // The extra height of 25 + pbtn1.Height makes the panel cover the pager row: it ends
            // at cimek.Bottom + 15 + pbtn1.Height, 10 px below the buttons, which start 5 px under
            // cimek.
            g.FillRoundedRectangle(new SolidBrush(System.Drawing.Color.FromArgb(255, 255, 255, 255)), cimek.Left - 10, cimek.Top - 10, cimek.Width + 20, cimek.Height + 25 + pbtn1.Height, 5);
            ResumeLayout();

        }
        /// <summary>
        /// Lays out the grids and the pager relative to mezotorles, utca and the client size, then
        /// invalidates so the painted panels follow. cimek2 spans the width below the buttons with
        /// 25 px margins and ends 25 px above the bottom; cimek sits right of utca and, with its
        /// pager, ends where mezotorles does. With the designer positions (mezotorles bottom 404,
        /// utca right 390) and an 884 x 562 client, cimek2 gets top 434 and height 103, and cimek
        /// gets left 420, width 439 and height 351.
        /// </summary>
        public void meretvaltas()
        {
            cimek2.Height = this.ClientSize.Height - mezotorles.Bottom - 55;
            cimek2.Width = this.ClientSize.Width - 50;

            cimek2.Top = mezotorles.Bottom + 30;
            cimek2.Left = 25;

            cimek.Width = this.ClientSize.Width - utca.Right - 55;
            cimek.Left = utca.Right + 30;
            // The pager row (5 px gap plus pbtn1.Height) ends exactly at mezotorles.Bottom: 25 +
            // 351 + 5 + 23 = 404.
            cimek.Height = mezotorles.Bottom - 25 - pbtn1.Height - 5;
            cimek.Top = 25;
            pbtn1.Left = cimek.Left;
            pbtn2.Left = pbtn1.Right + 10;
            pbtn4.Left = cimek.Right - pbtn4.Width;
            pbtn3.Left = pbtn4.Left - pbtn3.Width - 10;
            // Centres the page label under cimek, 2 px lower than the buttons.
            oldalszam.Left = cimek.Left + cimek.Width / 2 - oldalszam.Width / 2;
            pbtn1.Top = cimek.Bottom + 5;
            pbtn2.Top = cimek.Bottom + 5;
            pbtn3.Top = cimek.Bottom + 5;
            pbtn4.Top = cimek.Bottom + 5;
            oldalszam.Top = cimek.Bottom + 7;
            Invalidate();
        }
        /// <summary>
        /// Every resize recomputes the layout, and the Invalidate in meretvaltas repaints the
        /// panels.
        /// </summary>
        private void ugyfel_Resize(object sender, EventArgs e)
        {

            meretvaltas();
        }

        /// <summary>
        /// Empties only the address boxes, among them varos, utca and iranyszam, which are also
        /// search fields, with the search handler detached. No search runs, and the other boxes and
        /// the grid selections stay as they are.
        /// </summary>
        private void gomb511_Click(object sender, EventArgs e)
        {

            ugyfelnev.TextChanged -= telefonszam2_TextChanged;
            varos.TextChanged -= telefonszam2_TextChanged;

            utca.TextChanged -= telefonszam2_TextChanged;
            telefonszam.TextChanged -= telefonszam2_TextChanged;
            telefonszam2.TextChanged -= telefonszam2_TextChanged;
            iranyszam.TextChanged -= telefonszam2_TextChanged;

            ajto.Text = "";
            varos.Text = "";

            utca.Text = "";
            hazszam.Text = "";
            kapucsengo.Text = "";
            emelet.Text = "";
            iranyszam.Text = "";
            ugyfelnev.TextChanged += telefonszam2_TextChanged;
            varos.TextChanged += telefonszam2_TextChanged;

            utca.TextChanged += telefonszam2_TextChanged;
            telefonszam.TextChanged += telefonszam2_TextChanged;
            telefonszam2.TextChanged += telefonszam2_TextChanged;
            iranyszam.TextChanged += telefonszam2_TextChanged;
        }


        /// <summary>
        /// Maps the accented vowels listed below, in lower and upper case, to their plain letters
        /// and leaves every other character, and its case, unchanged: Szőlő Út becomes Szolo Ut.
        /// gomb512_Click stores the result in leiras, varosleiras and utcaleiras, and cimekfrissit
        /// applies it to the search text, so both sides of each LIKE compare in the same
        /// accent-free form. A null argument throws.
        /// </summary>
        public string ekezetcsere(string str)
        {
            str = str.Replace('á', 'a');
            str = str.Replace('é', 'e');
            str = str.Replace('ü', 'u');
            str = str.Replace('ű', 'u');
            str = str.Replace('ú', 'u');
            str = str.Replace('í', 'i');
            str = str.Replace('ö', 'o');
            str = str.Replace('ő', 'o');
            str = str.Replace('ó', 'o');

            str = str.Replace('Á', 'A');
            str = str.Replace('É', 'E');
            str = str.Replace('Ü', 'U');
            str = str.Replace('Ű', 'U');
            str = str.Replace('Ú', 'U');
            str = str.Replace('Í', 'I');
            str = str.Replace('Ö', 'O');
            str = str.Replace('Ő', 'O');
            str = str.Replace('Ó', 'O');
            return str;
        }

        /// <summary>
        /// Saves the edit boxes in one transaction: the hazhoz_ugyfel row if exactly one cimek row
        /// is selected, the hazhoz_cimek row if exactly one cimek2 row is selected, or both. After
        /// each UPDATE the selected grid row is patched with the typed text instead of being
        /// reloaded. Both updates stamp modo with fm.gepid and move syncfel through the same CASE.
        /// After the commit, fm.koordinataletolt receives iranyszam, varos, utca and hazszam joined
        /// by spaces.
        /// </summary>
        private void gomb512_Click(object sender, EventArgs e)
        {

            try
            {
                using (MySqlConnection adatbazis = new MySqlConnection(fm.DBdstring))
                {
                    adatbazis.Open();
                    using (MySqlTransaction myTrans = adatbazis.BeginTransaction())
                    {
                        try
                        {
                            if (cimek.SelectedRows.Count == 1)
                            {
                                // The syncfel CASE turns 1 into 2, keeps 2 and keeps null; having
                                // no ELSE, it turns any other value into null.
                                string sqlstring = "UPDATE hazhoz_ugyfel SET " +
                                    "megjegyzesblokk = @megjegyzesblokk, " +
                                    "szamlacim = @szamlacim, " +
                                "megjegyzesszamla = @megjegyzesszamla, " +
                                    "modo = '" + fm.gepid.ToString() +
                                    "',  telefonszam = @telefonszam, telefonszam2 = @telefonszam2"
                                        + ",  leiras = @leiras, nev = @nev"
                                              + ", syncfel = " +
                                                    " CASE " +
                                                    " WHEN syncfel = 2 THEN 2" +
                                                    " WHEN syncfel is null  THEN  null" +
                                                    " WHEN syncfel = 1 THEN 2" +
                                                    " END " +
                                        " WHERE ugyfelid = '" + cimek.SelectedRows[0].Cells["ugyfelidm"].Value.ToString() + "'";


                                using (MySqlCommand sqlcommand = new MySqlCommand(sqlstring, adatbazis))
                                {
                                    sqlcommand.Parameters.AddWithValue("@megjegyzesblokk", printing.ekezetconvert_vissza(megjegy2.Text));
                                    sqlcommand.Parameters.AddWithValue("@megjegyzesszamla", printing.ekezetconvert_vissza(megjegy1.Text));
                                    sqlcommand.Parameters.AddWithValue("@szamlacim", printing.ekezetconvert_vissza(szamlacim.Text));
                                    sqlcommand.Parameters.AddWithValue("@telefonszam", printing.ekezetconvert_vissza(telefonszam.Text));
                                    sqlcommand.Parameters.AddWithValue("@telefonszam2", printing.ekezetconvert_vissza(telefonszam2.Text));
                                    // leiras receives the accent-free form that the ugyfelnev
                                    // search filter reads, while nev receives the display text.
                                    sqlcommand.Parameters.AddWithValue("@leiras", ekezetcsere(ugyfelnev.Text));
                                    sqlcommand.Parameters.AddWithValue("@nev", printing.ekezetconvert_vissza(ugyfelnev.Text));
                                    sqlcommand.Transaction = myTrans;
                                    sqlcommand.ExecuteNonQuery();
                                }
                                // Cells get the raw box text, the same crossed telefon mapping as
                                // cimek_Click and a rebuilt telefon3, so the grid shows the edit
                                // without a new query.
                                cimek.SelectedRows[0].Cells["nev"].Value = ugyfelnev.Text;
                                cimek.SelectedRows[0].Cells["telefon"].Value = telefonszam2.Text;
                                cimek.SelectedRows[0].Cells["Telefon2"].Value = telefonszam.Text;
                                cimek.SelectedRows[0].Cells["szamlacimm"].Value = szamlacim.Text;
                                cimek.SelectedRows[0].Cells["megjegyzesszamlam"].Value = megjegy1.Text;
                                cimek.SelectedRows[0].Cells["megjegyzesblokkm"].Value = megjegy2.Text;
                                cimek.SelectedRows[0].Cells["telefon3"].Value = telefonszam2.Text + " " + telefonszam.Text;
                            }
                            if (cimek2.SelectedRows.Count == 1)
                            {
                                // Besides the typed parts, the address update refreshes
                                // varosleiras and utcaleiras, the accent-free copies that the
                                // varos and utca search filters read.
                                string sqlstring = "UPDATE hazhoz_cimek SET modo = '" + fm.gepid.ToString() + "',  kord1 = null, kord2 = null," +
                                " kapucsengo = @kapucsengo"
                                + ", ajto = @ajto, emelet = @emelet"
                                + ", hazszam = @hazszam, varos = @varos"
                                + ", varosleiras = @varosleiras,  iranyitoszam = @iranyitoszam"
                                + ", utca = @utca , utcaleiras = @utcaleiras "
                                  + ", syncfel = " +
                                " CASE " +
                                " WHEN syncfel = 2 THEN 2" +
                                " WHEN syncfel is null  THEN  null" +
                                " WHEN syncfel = 1 THEN 2" +
                                " END " +
                                  " WHERE cimekid = '" + cimek2.SelectedRows[0].Cells["cimekidm"].Value.ToString() + "'";

                                using (MySqlCommand sqlcommand = new MySqlCommand(sqlstring, adatbazis))
                                {
                                    sqlcommand.Parameters.AddWithValue("@kapucsengo", printing.ekezetconvert_vissza(kapucsengo.Text));
                                    sqlcommand.Parameters.AddWithValue("@ajto", printing.ekezetconvert_vissza(ajto.Text));
                                    sqlcommand.Parameters.AddWithValue("@emelet", printing.ekezetconvert_vissza(emelet.Text));
                                    sqlcommand.Parameters.AddWithValue("@hazszam", printing.ekezetconvert_vissza(hazszam.Text));
                                    sqlcommand.Parameters.AddWithValue("@varos", printing.ekezetconvert_vissza(varos.Text));
                                    sqlcommand.Parameters.AddWithValue("@varosleiras", ekezetcsere(varos.Text));
                                    sqlcommand.Parameters.AddWithValue("@iranyitoszam", printing.ekezetconvert_vissza(iranyszam.Text));
                                    sqlcommand.Parameters.AddWithValue("@utca", printing.ekezetconvert_vissza(utca.Text));
                                    sqlcommand.Parameters.AddWithValue("@utcaleiras", ekezetcsere(utca.Text));
                                    sqlcommand.Transaction = myTrans;
                                    sqlcommand.ExecuteNonQuery();
                                }
                                cimek2.SelectedRows[0].Cells["varosm"].Value = varos.Text;
                                cimek2.SelectedRows[0].Cells["irszm"].Value = iranyszam.Text;

                                cimek2.SelectedRows[0].Cells["utcam"].Value = utca.Text;
                                cimek2.SelectedRows[0].Cells["hazszamm"].Value = hazszam.Text;

                                cimek2.SelectedRows[0].Cells["emeletm"].Value = emelet.Text;
                                cimek2.SelectedRows[0].Cells["ajtom"].Value = ajto.Text;
                                cimek2.SelectedRows[0].Cells["kapucsengom"].Value = kapucsengo.Text;
                            }
                            // Commit is reached only when every executed UPDATE succeeded; any
                            // exception jumps to the catch below, which reports it and rolls back
                            // both updates together.
                            myTrans.Commit();
                            adatbazis.Close();
                            // The saved address lost its coordinates above: they are looked up again.
                            if (cimek2.SelectedRows.Count == 1)
                                fm.koordinataletolt(iranyszam.Text + " " + varos.Text + " " + utca.Text + " " + hazszam.Text, Convert.ToInt64(cimek2.SelectedRows[0].Cells["cimekidm"].Value));
                        }
                        catch (Exception ex)
                        {
                            fm.hiba(ex.Message + " " + ex.StackTrace);
                            myTrans.Rollback();
                        }
                    }
                    // Runs after the transaction block on every path that opened the connection,
                    // including after a rollback.
                    fm.ugyfelfrissit();
                }
            }
            catch (Exception ex)
            {

                // Catches failures outside the transaction, such as opening the connection or
                // starting the transaction, and reports them with an ugyfeltorzs prefix.
                fm.hiba("ugyfeltorzs" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Handles clicks in the torles1m button column. After Yes in the confirmation box, whose
        /// texts come from Program.szavak for fm.nyelvek, it sets invalid = 1 on the selected
        /// hazhoz_ugyfel row, stamping modo and syncfel as saving does. It acts on the selected
        /// row, not on e.RowIndex. mezotorles_Click then clears the boxes and reruns the search,
        /// and the base filter hides the row because invalid is no longer null.
        /// </summary>
        private void cimek_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (cimek.Columns[e.ColumnIndex].Name == "torles1m")
            {
                if (cimek.SelectedRows.Count == 1)
                {
                    DialogResult result = MessageBox.Show(Program.szavak[fm.nyelvek]["biztostorol"], Program.szavak[fm.nyelvek]["figyelem"] + "!", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        try
                        {
                            using (MySqlConnection adatbazis = new MySqlConnection(fm.DBdstring))
                            {
                                adatbazis.Open();

                                string sqlstring = "UPDATE hazhoz_ugyfel SET modo = '" + fm.gepid.ToString() + "',  invalid = 1, "
                                              + "syncfel = " +
                                                    " CASE " +
                                                    " WHEN syncfel = 2 THEN 2" +
                                                    " WHEN syncfel is null  THEN  null" +
                                                    " WHEN syncfel = 1 THEN 2" +
                                                    " END " +
                                    " WHERE ugyfelid = '" + cimek.SelectedRows[0].Cells["ugyfelidm"].Value.ToString() + "'";

                                using (MySqlCommand sqlcommand = new MySqlCommand(sqlstring, adatbazis))
                                {
                                    sqlcommand.ExecuteNonQuery();
                                    mezotorles_Click(this, null);
                                }
                            }
                        }

                        catch (Exception ex)
                        {

                            fm.hiba("ugyfeltorzs" + ex.Message + ex.StackTrace);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// The cimek2 counterpart marks the selected hazhoz_cimek row cinvalid = 1 in a single
        /// UPDATE without a transaction. It then calls cimek_SelectionChanged to reload the
        /// addresses of the still-selected cimek row, and the reload leaves that address out
        /// because its query requires a null cinvalid.
        /// </summary>
        private void cimek2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (cimek2.Columns[e.ColumnIndex].Name == "torles2m")
            {
                if (cimek2.SelectedRows.Count == 1)
                {
                    DialogResult result = MessageBox.Show(Program.szavak[fm.nyelvek]["biztostorol"], Program.szavak[fm.nyelvek]["figyelem"] + "!", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        try
                        {
                            using (MySqlConnection adatbazis = new MySqlConnection(fm.DBdstring))
                            {
                                adatbazis.Open();

                                string sqlstring = "UPDATE hazhoz_cimek SET modo = '" + fm.gepid.ToString() + "',  cinvalid = 1, "
                                              + "syncfel = " +
                                                    " CASE " +
                                                    " WHEN syncfel = 2 THEN 2" +
                                                    " WHEN syncfel is null  THEN  null" +
                                                    " WHEN syncfel = 1 THEN 2" +
                                                    " END " +
                                    " WHERE cimekid = '" + cimek2.SelectedRows[0].Cells["cimekidm"].Value.ToString() + "'";

                                using (MySqlCommand sqlcommand = new MySqlCommand(sqlstring, adatbazis))
                                {
                                    sqlcommand.ExecuteNonQuery();
                                    cimek_SelectionChanged(this, null);
                                }
                            }
                        }

                        catch (Exception ex)
                        {

                            fm.hiba("ugyfeltorzs" + ex.Message + ex.StackTrace);
                        }

                    }
                }
            }
        }
        #region GeneratedCode


        /// <summary>
        /// Standard disposal: disposes the component container when disposing, then the form
        /// itself.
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
        /// Designer-built controls and event wiring. telefonszam2_TextChanged is attached only to
        /// the six search boxes, so hazszam, emelet, ajto, kapucsengo, szamlacim and the note boxes
        /// never trigger a search. telefonszam2_KeyDown serves every single-line box except
        /// megjegy1 and megjegy2, which have their own KeyDown handlers, as has the multiline
        /// szamlacim. Column names set here, such as Telefon2 with a capital T, are the keys the
        /// handlers pass to Cells, so renaming a column breaks those lookups.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ugyfel));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pbtn4 = new RalnoBex.NonFocusButton();
            this.pbtn3 = new RalnoBex.NonFocusButton();
            this.oldalszam = new System.Windows.Forms.Label();
            this.pbtn2 = new RalnoBex.NonFocusButton();
            this.pbtn1 = new RalnoBex.NonFocusButton();
            this.cimek = new RalnoBex.NonFocusDatagridview();
            this.iranyszam = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.telefonszam2 = new System.Windows.Forms.TextBox();
            this.varos = new System.Windows.Forms.TextBox();
            this.ugyfelnev = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.telefonszam = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.kapucsengo = new System.Windows.Forms.TextBox();
            this.ajto = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.utca = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.emelet = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.hazszam = new System.Windows.Forms.TextBox();
            this.szamlacimf = new System.Windows.Forms.Label();
            this.szamlacim = new System.Windows.Forms.TextBox();
            this.megjegyf1 = new System.Windows.Forms.Label();
            this.megjegy1 = new System.Windows.Forms.TextBox();
            this.megjegyf2 = new System.Windows.Forms.Label();
            this.megjegy2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cimek2 = new RalnoBex.NonFocusDatagridview();
            this.mezotorles = new RalnoBex.Gomb51();
            this.gomb511 = new RalnoBex.Gomb51();
            this.gomb512 = new RalnoBex.Gomb51();
            this.cimekidm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.varosm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.irszm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.utcam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hazszamm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emeletm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ajtom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kapucsengom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.torles2m = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ugyfelidm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.telefon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Telefon2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.telefon3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.torles1m = new System.Windows.Forms.DataGridViewButtonColumn();
            this.szamlacimm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.megjegyzesszamlam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.megjegyzesblokkm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.cimek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cimek2)).BeginInit();
            this.SuspendLayout();
            // 
            // pbtn4
            // 
            this.pbtn4.Location = new System.Drawing.Point(797, 296);
            this.pbtn4.Name = "pbtn4";
            this.pbtn4.Size = new System.Drawing.Size(75, 23);
            this.pbtn4.TabIndex = 46;
            this.pbtn4.Text = "Utolsó";
            this.pbtn4.UseVisualStyleBackColor = true;
            this.pbtn4.Click += new System.EventHandler(this.pbtn4_Click);
            // 
            // pbtn3
            // 
            this.pbtn3.Location = new System.Drawing.Point(697, 296);
            this.pbtn3.Name = "pbtn3";
            this.pbtn3.Size = new System.Drawing.Size(75, 23);
            this.pbtn3.TabIndex = 48;
            this.pbtn3.Text = "Következő oldal";
            this.pbtn3.UseVisualStyleBackColor = true;
            this.pbtn3.Click += new System.EventHandler(this.pbtn3_Click);
            // 
            // oldalszam
            // 
            this.oldalszam.AutoSize = true;
            this.oldalszam.Location = new System.Drawing.Point(630, 301);
            this.oldalszam.Name = "oldalszam";
            this.oldalszam.Size = new System.Drawing.Size(35, 13);
            this.oldalszam.TabIndex = 47;
            this.oldalszam.Text = "label2";
            // 
            // pbtn2
            // 
            this.pbtn2.Location = new System.Drawing.Point(521, 296);
            this.pbtn2.Name = "pbtn2";
            this.pbtn2.Size = new System.Drawing.Size(75, 23);
            this.pbtn2.TabIndex = 45;
            this.pbtn2.Text = "Előző";
            this.pbtn2.UseVisualStyleBackColor = true;
            this.pbtn2.Click += new System.EventHandler(this.pbtn2_Click);
            // 
            // pbtn1
            // 
            this.pbtn1.Location = new System.Drawing.Point(426, 296);
            this.pbtn1.Name = "pbtn1";
            this.pbtn1.Size = new System.Drawing.Size(75, 23);
            this.pbtn1.TabIndex = 44;
            this.pbtn1.Text = "Első";
            this.pbtn1.UseVisualStyleBackColor = true;
            this.pbtn1.Click += new System.EventHandler(this.pbtn1_Click);
            // 
            // cimek
            // 
            this.cimek.AllowUserToAddRows = false;
            this.cimek.AllowUserToDeleteRows = false;
            this.cimek.AllowUserToResizeColumns = false;
            this.cimek.AllowUserToResizeRows = false;
            this.cimek.BackgroundColor = System.Drawing.Color.White;
            this.cimek.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cimek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.cimek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ugyfelidm,
            this.nev,
            this.telefon,
            this.Telefon2,
            this.telefon3,
            this.torles1m,
            this.szamlacimm,
            this.megjegyzesszamlam,
            this.megjegyzesblokkm});
            this.cimek.Location = new System.Drawing.Point(426, 20);
            this.cimek.MultiSelect = false;
            this.cimek.Name = "cimek";
            this.cimek.ReadOnly = true;
            this.cimek.RowHeadersVisible = false;
            this.cimek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.cimek.Size = new System.Drawing.Size(446, 270);
            this.cimek.TabIndex = 43;
            this.cimek.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.cimek_CellContentClick);
            this.cimek.SelectionChanged += new System.EventHandler(this.cimek_SelectionChanged);
            this.cimek.Click += new System.EventHandler(this.cimek_Click);
            // 
            // iranyszam
            // 
            this.iranyszam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.iranyszam.Location = new System.Drawing.Point(137, 112);
            this.iranyszam.Name = "iranyszam";
            this.iranyszam.Size = new System.Drawing.Size(145, 20);
            this.iranyszam.TabIndex = 14;
            this.iranyszam.TextChanged += new System.EventHandler(this.telefonszam2_TextChanged);
            this.iranyszam.KeyDown += new System.Windows.Forms.KeyEventHandler(this.telefonszam2_KeyDown);
            this.iranyszam.KeyUp += new System.Windows.Forms.KeyEventHandler(this.iranyszam_KeyUp);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label9.Location = new System.Drawing.Point(25, 115);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 13);
            this.label9.TabIndex = 35;
            this.label9.Text = "Irányítószám:";
            // 
            // telefonszam2
            // 
            this.telefonszam2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.telefonszam2.Location = new System.Drawing.Point(137, 25);
            this.telefonszam2.Name = "telefonszam2";
            this.telefonszam2.Size = new System.Drawing.Size(37, 20);
            this.telefonszam2.TabIndex = 10;
            this.telefonszam2.TextChanged += new System.EventHandler(this.telefonszam2_TextChanged);
            this.telefonszam2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.telefonszam2_KeyDown);
            this.telefonszam2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.telefonszam2_KeyUp);
            // 
            // varos
            // 
            this.varos.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.varos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.varos.Location = new System.Drawing.Point(137, 83);
            this.varos.Name = "varos";
            this.varos.Size = new System.Drawing.Size(253, 20);
            this.varos.TabIndex = 13;
            this.varos.TextChanged += new System.EventHandler(this.telefonszam2_TextChanged);
            this.varos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.telefonszam2_KeyDown);
            this.varos.KeyUp += new System.Windows.Forms.KeyEventHandler(this.varos_KeyUp);
            // 
            // ugyfelnev
            // 
            this.ugyfelnev.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ugyfelnev.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ugyfelnev.Location = new System.Drawing.Point(137, 54);
            this.ugyfelnev.Name = "ugyfelnev";
            this.ugyfelnev.Size = new System.Drawing.Size(253, 20);
            this.ugyfelnev.TabIndex = 12;
            this.ugyfelnev.TextChanged += new System.EventHandler(this.telefonszam2_TextChanged);
            this.ugyfelnev.KeyDown += new System.Windows.Forms.KeyEventHandler(this.telefonszam2_KeyDown);
            this.ugyfelnev.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ugyfelnev_KeyUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(25, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Név:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(25, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "Telefonszám:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(25, 85);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Város:";
            // 
            // telefonszam
            // 
            this.telefonszam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.telefonszam.Location = new System.Drawing.Point(189, 25);
            this.telefonszam.Name = "telefonszam";
            this.telefonszam.Size = new System.Drawing.Size(201, 20);
            this.telefonszam.TabIndex = 11;
            this.telefonszam.TextChanged += new System.EventHandler(this.telefonszam2_TextChanged);
            this.telefonszam.KeyDown += new System.Windows.Forms.KeyEventHandler(this.telefonszam2_KeyDown);
            this.telefonszam.KeyUp += new System.Windows.Forms.KeyEventHandler(this.telefonszam_KeyUp);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label8.Location = new System.Drawing.Point(212, 260);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 13);
            this.label8.TabIndex = 25;
            this.label8.Text = "Kapucsengő:";
            // 
            // kapucsengo
            // 
            this.kapucsengo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.kapucsengo.Location = new System.Drawing.Point(288, 257);
            this.kapucsengo.Name = "kapucsengo";
            this.kapucsengo.Size = new System.Drawing.Size(102, 20);
            this.kapucsengo.TabIndex = 20;
            this.kapucsengo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.telefonszam2_KeyDown);
            this.kapucsengo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.kapucsengo_KeyUp);
            // 
            // ajto
            // 
            this.ajto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ajto.Location = new System.Drawing.Point(137, 257);
            this.ajto.Name = "ajto";
            this.ajto.Size = new System.Drawing.Size(55, 20);
            this.ajto.TabIndex = 19;
            this.ajto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.telefonszam2_KeyDown);
            this.ajto.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ajto_KeyUp);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.Location = new System.Drawing.Point(25, 260);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 13);
            this.label7.TabIndex = 22;
            this.label7.Text = "Ajtó:";
            // 
            // utca
            // 
            this.utca.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.utca.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.utca.Location = new System.Drawing.Point(137, 197);
            this.utca.Name = "utca";
            this.utca.Size = new System.Drawing.Size(253, 20);
            this.utca.TabIndex = 16;
            this.utca.TextChanged += new System.EventHandler(this.telefonszam2_TextChanged);
            this.utca.KeyDown += new System.Windows.Forms.KeyEventHandler(this.telefonszam2_KeyDown);
            this.utca.KeyUp += new System.Windows.Forms.KeyEventHandler(this.utca_KeyUp);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(240, 230);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 13);
            this.label6.TabIndex = 21;
            this.label6.Text = "Emelet:";
            // 
            // emelet
            // 
            this.emelet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.emelet.Location = new System.Drawing.Point(288, 227);
            this.emelet.Name = "emelet";
            this.emelet.Size = new System.Drawing.Size(102, 20);
            this.emelet.TabIndex = 18;
            this.emelet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.telefonszam2_KeyDown);
            this.emelet.KeyUp += new System.Windows.Forms.KeyEventHandler(this.emelet_KeyUp);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(25, 230);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "Házszám:";
            // 
            // hazszam
            // 
            this.hazszam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.hazszam.Location = new System.Drawing.Point(137, 227);
            this.hazszam.Name = "hazszam";
            this.hazszam.Size = new System.Drawing.Size(102, 20);
            this.hazszam.TabIndex = 17;
            this.hazszam.KeyDown += new System.Windows.Forms.KeyEventHandler(this.telefonszam2_KeyDown);
            this.hazszam.KeyUp += new System.Windows.Forms.KeyEventHandler(this.hazszam_KeyUp);
            // 
            // szamlacimf
            // 
            this.szamlacimf.AutoSize = true;
            this.szamlacimf.BackColor = System.Drawing.Color.Transparent;
            this.szamlacimf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.szamlacimf.Location = new System.Drawing.Point(25, 144);
            this.szamlacimf.Name = "szamlacimf";
            this.szamlacimf.Size = new System.Drawing.Size(65, 13);
            this.szamlacimf.TabIndex = 57;
            this.szamlacimf.Text = "Számla cím:";
            // 
            // szamlacim
            // 
            this.szamlacim.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.szamlacim.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.szamlacim.Location = new System.Drawing.Point(137, 141);
            this.szamlacim.Multiline = true;
            this.szamlacim.Name = "szamlacim";
            this.szamlacim.Size = new System.Drawing.Size(253, 46);
            this.szamlacim.TabIndex = 15;
            this.szamlacim.KeyDown += new System.Windows.Forms.KeyEventHandler(this.szamlacim_KeyDown);
            this.szamlacim.KeyUp += new System.Windows.Forms.KeyEventHandler(this.szamlacim_KeyUp);
            // 
            // megjegyf1
            // 
            this.megjegyf1.AutoSize = true;
            this.megjegyf1.BackColor = System.Drawing.Color.Transparent;
            this.megjegyf1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.megjegyf1.Location = new System.Drawing.Point(24, 291);
            this.megjegyf1.Name = "megjegyf1";
            this.megjegyf1.Size = new System.Drawing.Size(107, 13);
            this.megjegyf1.TabIndex = 59;
            this.megjegyf1.Text = "Megjegyzés: (számla)";
            // 
            // megjegy1
            // 
            this.megjegy1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.megjegy1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.megjegy1.Location = new System.Drawing.Point(137, 288);
            this.megjegy1.Name = "megjegy1";
            this.megjegy1.Size = new System.Drawing.Size(253, 20);
            this.megjegy1.TabIndex = 21;
            this.megjegy1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.megjegy1_KeyDown);
            this.megjegy1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.megjegy1_KeyUp);
            // 
            // megjegyf2
            // 
            this.megjegyf2.AutoSize = true;
            this.megjegyf2.BackColor = System.Drawing.Color.Transparent;
            this.megjegyf2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.megjegyf2.Location = new System.Drawing.Point(24, 321);
            this.megjegyf2.Name = "megjegyf2";
            this.megjegyf2.Size = new System.Drawing.Size(101, 13);
            this.megjegyf2.TabIndex = 61;
            this.megjegyf2.Text = "Megjegyzés: (blokk)";
            // 
            // megjegy2
            // 
            this.megjegy2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.megjegy2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.megjegy2.Location = new System.Drawing.Point(137, 318);
            this.megjegy2.Name = "megjegy2";
            this.megjegy2.Size = new System.Drawing.Size(253, 20);
            this.megjegy2.TabIndex = 22;
            this.megjegy2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.megjegy2_KeyDown);
            this.megjegy2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.megjegy2_KeyUp);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(25, 199);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Utca:";
            // 
            // cimek2
            // 
            this.cimek2.AllowUserToAddRows = false;
            this.cimek2.AllowUserToDeleteRows = false;
            this.cimek2.AllowUserToResizeColumns = false;
            this.cimek2.AllowUserToResizeRows = false;
            this.cimek2.BackgroundColor = System.Drawing.Color.White;
            this.cimek2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cimek2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.cimek2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cimekidm,
            this.varosm,
            this.irszm,
            this.utcam,
            this.hazszamm,
            this.emeletm,
            this.ajtom,
            this.kapucsengom,
            this.torles2m});
            this.cimek2.Location = new System.Drawing.Point(40, 373);
            this.cimek2.MultiSelect = false;
            this.cimek2.Name = "cimek2";
            this.cimek2.ReadOnly = true;
            this.cimek2.RowHeadersVisible = false;
            this.cimek2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.cimek2.Size = new System.Drawing.Size(832, 189);
            this.cimek2.TabIndex = 68;
            this.cimek2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.cimek2_CellContentClick);
            this.cimek2.SelectionChanged += new System.EventHandler(this.cimek2_SelectionChanged);
            // 
            // mezotorles
            // 
            this.mezotorles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mezotorles.BackgroundImage")));
            this.mezotorles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mezotorles.ForeColor = System.Drawing.Color.White;
            this.mezotorles.Location = new System.Drawing.Point(28, 353);
            this.mezotorles.MaximumSize = new System.Drawing.Size(500, 51);
            this.mezotorles.MinimumSize = new System.Drawing.Size(0, 51);
            this.mezotorles.Name = "mezotorles";
            this.mezotorles.Size = new System.Drawing.Size(92, 51);
            this.mezotorles.TabIndex = 69;
            this.mezotorles.Text = "Mezők törlése";
            this.mezotorles.UseVisualStyleBackColor = true;
            this.mezotorles.Click += new System.EventHandler(this.mezotorles_Click);
            // 
            // gomb511
            // 
            this.gomb511.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gomb511.BackgroundImage")));
            this.gomb511.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gomb511.ForeColor = System.Drawing.Color.White;
            this.gomb511.Location = new System.Drawing.Point(137, 353);
            this.gomb511.MaximumSize = new System.Drawing.Size(500, 51);
            this.gomb511.MinimumSize = new System.Drawing.Size(0, 51);
            this.gomb511.Name = "gomb511";
            this.gomb511.Size = new System.Drawing.Size(92, 51);
            this.gomb511.TabIndex = 70;
            this.gomb511.Text = "Cím mezők törlése";
            this.gomb511.UseVisualStyleBackColor = true;
            this.gomb511.Click += new System.EventHandler(this.gomb511_Click);
            // 
            // gomb512
            // 
            this.gomb512.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gomb512.BackgroundImage")));
            this.gomb512.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gomb512.ForeColor = System.Drawing.Color.White;
            this.gomb512.Location = new System.Drawing.Point(298, 353);
            this.gomb512.MaximumSize = new System.Drawing.Size(500, 51);
            this.gomb512.MinimumSize = new System.Drawing.Size(0, 51);
            this.gomb512.Name = "gomb512";
            this.gomb512.Size = new System.Drawing.Size(92, 51);
            this.gomb512.TabIndex = 71;
            this.gomb512.Text = "Módosítás";
            this.gomb512.UseVisualStyleBackColor = true;
            this.gomb512.Click += new System.EventHandler(this.gomb512_Click);
            // 
            // cimekidm
            // 
            this.cimekidm.HeaderText = "cimekidm";
            this.cimekidm.Name = "cimekidm";
            this.cimekidm.ReadOnly = true;
            this.cimekidm.Visible = false;
            // 
            // varosm
            // 
            this.varosm.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.varosm.DefaultCellStyle = dataGridViewCellStyle7;
            this.varosm.HeaderText = "Város";
            this.varosm.Name = "varosm";
            this.varosm.ReadOnly = true;
            // 
            // irszm
            // 
            this.irszm.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.irszm.HeaderText = "Irsz.";
            this.irszm.Name = "irszm";
            this.irszm.ReadOnly = true;
            this.irszm.Width = 51;
            // 
            // utcam
            // 
            this.utcam.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.utcam.DefaultCellStyle = dataGridViewCellStyle8;
            this.utcam.HeaderText = "Utca";
            this.utcam.Name = "utcam";
            this.utcam.ReadOnly = true;
            this.utcam.Width = 55;
            // 
            // hazszamm
            // 
            this.hazszamm.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.hazszamm.DefaultCellStyle = dataGridViewCellStyle9;
            this.hazszamm.HeaderText = "Házszám";
            this.hazszamm.Name = "hazszamm";
            this.hazszamm.ReadOnly = true;
            this.hazszamm.Width = 75;
            // 
            // emeletm
            // 
            this.emeletm.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.emeletm.DefaultCellStyle = dataGridViewCellStyle10;
            this.emeletm.HeaderText = "Emelet";
            this.emeletm.Name = "emeletm";
            this.emeletm.ReadOnly = true;
            this.emeletm.Width = 64;
            // 
            // ajtom
            // 
            this.ajtom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ajtom.DefaultCellStyle = dataGridViewCellStyle11;
            this.ajtom.HeaderText = "Ajtó";
            this.ajtom.Name = "ajtom";
            this.ajtom.ReadOnly = true;
            this.ajtom.Width = 50;
            // 
            // kapucsengom
            // 
            this.kapucsengom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.kapucsengom.DefaultCellStyle = dataGridViewCellStyle12;
            this.kapucsengom.HeaderText = "Kapucsengő";
            this.kapucsengom.Name = "kapucsengom";
            this.kapucsengom.ReadOnly = true;
            this.kapucsengom.Width = 92;
            // 
            // torles2m
            // 
            this.torles2m.HeaderText = "";
            this.torles2m.Name = "torles2m";
            this.torles2m.ReadOnly = true;
            // 
            // ugyfelidm
            // 
            this.ugyfelidm.HeaderText = "ugyfelidm";
            this.ugyfelidm.Name = "ugyfelidm";
            this.ugyfelidm.ReadOnly = true;
            this.ugyfelidm.Visible = false;
            // 
            // nev
            // 
            this.nev.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.nev.DefaultCellStyle = dataGridViewCellStyle13;
            this.nev.HeaderText = "Név";
            this.nev.MinimumWidth = 150;
            this.nev.Name = "nev";
            this.nev.ReadOnly = true;
            // 
            // telefon
            // 
            this.telefon.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.telefon.DefaultCellStyle = dataGridViewCellStyle14;
            this.telefon.HeaderText = "Telefon";
            this.telefon.Name = "telefon";
            this.telefon.ReadOnly = true;
            this.telefon.Visible = false;
            this.telefon.Width = 68;
            // 
            // Telefon2
            // 
            this.Telefon2.HeaderText = "telefon2";
            this.Telefon2.Name = "Telefon2";
            this.Telefon2.ReadOnly = true;
            this.Telefon2.Visible = false;
            // 
            // telefon3
            // 
            this.telefon3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.telefon3.DefaultCellStyle = dataGridViewCellStyle15;
            this.telefon3.HeaderText = "Telefon";
            this.telefon3.Name = "telefon3";
            this.telefon3.ReadOnly = true;
            this.telefon3.Width = 68;
            // 
            // torles1m
            // 
            this.torles1m.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.torles1m.HeaderText = "";
            this.torles1m.Name = "torles1m";
            this.torles1m.ReadOnly = true;
            this.torles1m.Width = 5;
            // 
            // szamlacimm
            // 
            this.szamlacimm.HeaderText = "szamlacimm";
            this.szamlacimm.Name = "szamlacimm";
            this.szamlacimm.ReadOnly = true;
            this.szamlacimm.Visible = false;
            // 
            // megjegyzesszamlam
            // 
            this.megjegyzesszamlam.HeaderText = "megjegyzesszamlam";
            this.megjegyzesszamlam.Name = "megjegyzesszamlam";
            this.megjegyzesszamlam.ReadOnly = true;
            this.megjegyzesszamlam.Visible = false;
            // 
            // megjegyzesblokkm
            // 
            this.megjegyzesblokkm.HeaderText = "megjegyzesblokkm";
            this.megjegyzesblokkm.Name = "megjegyzesblokkm";
            this.megjegyzesblokkm.ReadOnly = true;
            this.megjegyzesblokkm.Visible = false;
            // 
            // ugyfel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(884, 562);
            this.Controls.Add(this.gomb512);
            this.Controls.Add(this.gomb511);
            this.Controls.Add(this.mezotorles);
            this.Controls.Add(this.cimek2);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.kapucsengo);
            this.Controls.Add(this.ajto);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.utca);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.emelet);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.hazszam);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.iranyszam);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.telefonszam2);
            this.Controls.Add(this.varos);
            this.Controls.Add(this.ugyfelnev);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.telefonszam);
            this.Controls.Add(this.pbtn4);
            this.Controls.Add(this.pbtn3);
            this.Controls.Add(this.oldalszam);
            this.Controls.Add(this.pbtn2);
            this.Controls.Add(this.pbtn1);
            this.Controls.Add(this.cimek);
            this.Controls.Add(this.szamlacim);
            this.Controls.Add(this.szamlacimf);
            this.Controls.Add(this.megjegy2);
            this.Controls.Add(this.megjegyf2);
            this.Controls.Add(this.megjegy1);
            this.Controls.Add(this.megjegyf1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(900, 600);
            this.Name = "ugyfel";
            this.Text = "Ügyféltörzs";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ugyfel_FormClosed);
            this.Load += new System.EventHandler(this.ugyfel_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ugyfel_Paint);
            this.Resize += new System.EventHandler(this.ugyfel_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.cimek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cimek2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private RalnoBex.NonFocusButton pbtn4;
        private RalnoBex.NonFocusButton pbtn3;
        private System.Windows.Forms.Label oldalszam;
        private RalnoBex.NonFocusButton pbtn2;
        private RalnoBex.NonFocusButton pbtn1;
        /// <summary>
        /// Grid of hazhoz_ugyfel rows, at most 12 per page; its rows are added positionally, so the
        /// column order in Columns.AddRange is bound to the Rows.Add calls.
        /// </summary>
        private RalnoBex.NonFocusDatagridview cimek;
        private System.Windows.Forms.TextBox iranyszam;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox telefonszam2;
        private System.Windows.Forms.TextBox varos;
        private System.Windows.Forms.TextBox ugyfelnev;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox telefonszam;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox kapucsengo;
        private System.Windows.Forms.TextBox ajto;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox utca;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox emelet;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox hazszam;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Address grid for the selected cimek row, also filled positionally.
        /// </summary>
        private RalnoBex.NonFocusDatagridview cimek2;
        private RalnoBex.Gomb51 mezotorles;
        private RalnoBex.Gomb51 gomb511;
        private RalnoBex.Gomb51 gomb512;
        /// <summary>
        /// Hidden key of each address row, used by ugyfelkeres to preselect cimid and in the WHERE
        /// clause of the address UPDATEs.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn cimekidm;
        private System.Windows.Forms.DataGridViewTextBoxColumn varosm;
        private System.Windows.Forms.DataGridViewTextBoxColumn irszm;
        private System.Windows.Forms.DataGridViewTextBoxColumn utcam;
        private System.Windows.Forms.DataGridViewTextBoxColumn hazszamm;
        private System.Windows.Forms.DataGridViewTextBoxColumn emeletm;
        private System.Windows.Forms.DataGridViewTextBoxColumn ajtom;
        private System.Windows.Forms.DataGridViewTextBoxColumn kapucsengom;
        /// <summary>
        /// Button column whose clicks cimek2_CellContentClick recognises by this column's name.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn torles2m;
        private System.Windows.Forms.Label szamlacimf;
        private System.Windows.Forms.TextBox szamlacim;
        private System.Windows.Forms.Label megjegyf1;
        private System.Windows.Forms.TextBox megjegy1;
        private System.Windows.Forms.Label megjegyf2;
        private System.Windows.Forms.TextBox megjegy2;
        /// <summary>
        /// Hidden key column whose value goes into the WHERE clause of every hazhoz_ugyfel UPDATE
        /// and of the address query.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ugyfelidm;
        private System.Windows.Forms.DataGridViewTextBoxColumn nev;
        private System.Windows.Forms.DataGridViewTextBoxColumn telefon;
        private System.Windows.Forms.DataGridViewTextBoxColumn Telefon2;
        private System.Windows.Forms.DataGridViewTextBoxColumn telefon3;
        /// <summary>
        /// Button column whose clicks cimek_CellContentClick recognises by this column's name.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn torles1m;
        private System.Windows.Forms.DataGridViewTextBoxColumn szamlacimm;
        private System.Windows.Forms.DataGridViewTextBoxColumn megjegyzesszamlam;
        private System.Windows.Forms.DataGridViewTextBoxColumn megjegyzesblokkm;

        #endregion Generated Code


    }
}
