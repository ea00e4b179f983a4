/*
 * Lets the user pick a discount for the termek form. The left grid lists the restaurant's valid
 * discounts, and the right grid shows the categories and percentages of the selected discount. Ok
 * writes the chosen id back to fm2.kedvezmenyid. Load fills the discount list with the selection
 * handler detached, then preselects the current discount, which fires the handler once to fill the
 * category grid. Exceptions are passed to fm.hiba instead of being rethrown.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
namespace RalnoBex
{
    public partial class kedvezmenyvalasztas : Form
    {
        /// <summary>
        /// Supplies the connection string, error reporting, the user's jogszint and the language
        /// key for messages.
        /// </summary>
        Form1 fm;
        /// <summary>
        /// The dialog is centered over this form, and its kedvezmenyid is both the initial
        /// selection and the output.
        /// </summary>
        termek fm2;
        /// <summary>
        /// Restaurant id bound into both queries.
        /// </summary>
        long etteremid;
        public kedvezmenyvalasztas(Form1 fm, termek fm2, long etteremid)
        {
            this.fm = fm;
            this.fm2 = fm2;
            this.etteremid = etteremid;
            InitializeComponent();
        }

        /// <summary>
        /// Closes without touching fm2.kedvezmenyid, so the previous choice stays.
        /// </summary>
        private void megsem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Re-reads text whose UTF-8 bytes were decoded as code page 1252: the string is turned
        /// back into those 1252 bytes, which are then decoded as UTF-8. For example "Ã©" becomes
        /// the bytes C3 A9, which UTF-8 reads as "é". Applied to the names read in this form.
        /// </summary>
        public static string ekezetconvert(string utf16String)
        {

            byte[] sourceByteArray = Encoding.GetEncoding(1252).GetBytes(utf16String);
            utf16String = Encoding.UTF8.GetString(sourceByteArray);
            return utf16String;

        }

        private void kedvezmenyvalasztas_Load(object sender, EventArgs e)
        {
            try
            {
                // Centers the dialog on fm2 in screen coordinates, which takes effect because
                // StartPosition is Manual.
                Point gl = fm2.PointToScreen(Point.Empty);
                Left = gl.X + ((fm2.Width - this.Width) / 2);
                Top = gl.Y + ((fm2.Height - this.Height) / 2);

                // Detached while rows are added, so the grid's automatic selection of an added row
                // does not run the category query.
                kedvezmenylista.SelectionChanged -= kedvezmenylista_SelectionChanged;

                using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                {
                    conn.Open();
                    string sqlcommand = "SELECT * from kedvezmeny JOIN jog_szintek ON " +
                    " jog_szintek_etteremid = kedvezmeny_etteremid AND " +
                    " jogszintekid = kedv_jogosultsag_szint " +
                    " WHERE kedvezmeny_etteremid = @etteremid AND valid = 1 ORDER BY kedvezmeny_nev";

                    using (MySqlCommand datacmd = new MySqlCommand(sqlcommand, conn))
                    {
                        datacmd.Parameters.AddWithValue("@etteremid", etteremid);
                        using (MySqlDataReader dr = datacmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                // rank is stored as an int so kedvezmenyok_Click can compare it
                                // with fm.jogszint.
                                kedvezmenylista.Rows.Add(dr["kedvezmenyid"].ToString(), ekezetconvert(dr["kedvezmeny_nev"].ToString()), dr["szazalek"].ToString(), (Convert.ToInt32(dr["rank"])));
                            }
                            dr.Close();
                        }
                        
                    }
                    conn.Close();
                }
                // Drops the automatic selection before the handler is reattached, so no discount
                // appears chosen unless the search below matches.
                kedvezmenylista.ClearSelection();
                kedvezmenylista.SelectionChanged += kedvezmenylista_SelectionChanged;


              

                // rw stays -1 if no row holds fm2.kedvezmenyid, leaving nothing selected and the
                // category grid empty.
                int rw = -1;
                
                for (int i = 0; (i < kedvezmenylista.Rows.Count) && (rw == -1); i++)
                {
                    if (kedvezmenylista.Rows[i].Cells["kedvezmenyid"].Value.ToString() == fm2.kedvezmenyid.ToString()) rw = i;
                }
                // Selecting the row fires kedvezmenylista_SelectionChanged, which fills kategoriak
                // for it.
                if (rw != -1) kedvezmenylista.Rows[rw].Selected = true;


            }
            catch (Exception ex)
            {
                fm.hiba("kedvezmeny"+ex.Message + ex.StackTrace);
            }
        }

        private void kedvezmenylista_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so that losing the selection leaves the grid empty rather than
                // showing the previous discount.
                kategoriak.Rows.Clear();

                if (kedvezmenylista.SelectedRows.Count == 1)
                {
                    SuspendLayout();
                    using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                    {
                        conn.Open();
                        // Lists active top-level categories (kategoriaszulo = 0), each joined both
                        // to itself and to its active children. alkatnev is blanked on the self
                        // row, so sorting by fokatnev, alkatnev puts the parent before its
                        // children. The percentage comes from kedvezmeny_kategoria for the
                        // selected discount and is empty where none is set.
                        string sqlcommand = "select k.kategoriaid, k2.kategoriaid, " +
                            "IFNULL(k.kategorianev, '') as fokatnev, " +
                            "IFNULL(CASE WHEN k2.kategoriaid = k.kategoriaid THEN  '' ELSE k2.kategorianev END , '') as alkatnev, " +
                            "IFNULL( kedvezmeny_szazalek  , '') as kedvezmeny_szazalek  from kategoria k " +
                            " left join kategoria k2 on  k2.kat_inaktiv is null AND " +
                            " k.kategoria_etteremid = k2.kategoria_etteremid AND " +
                            " (k.kategoriaid = k2.kategoriaszulo OR k.kategoriaid = k2.kategoriaid) " +
                            " left join kedvezmeny_kategoria on k.kategoria_etteremid = kedvezmeny_kategoria_etteremid AND  " +
                            "  kedvezmeny_kategoria.kategoria_id = k2.kategoriaid AND kedvezmeny_kategoria.kedvezmeny_id = @kedvezmenyid" +
                            " where k.kat_inaktiv is null AND k.kategoriaszulo = 0 AND k.kategoria_etteremid = @etteremid" +
                            "  ORDER BY fokatnev, alkatnev";

                        using (MySqlCommand datacmd = new MySqlCommand(sqlcommand, conn))
                        {
                            datacmd.Parameters.AddWithValue("@kedvezmenyid", kedvezmenylista.SelectedRows[0].Cells["kedvezmenyid"].Value.ToString());
                            datacmd.Parameters.AddWithValue("@etteremid", etteremid);
                            using (MySqlDataReader dr = datacmd.ExecuteReader())
                            {
                                while (dr.Read())
                                {
                                    kategoriak.Rows.Add(ekezetconvert(dr["fokatnev"].ToString()),ekezetconvert( dr["alkatnev"].ToString()),
                                        dr["kedvezmeny_szazalek"].ToString());
                                }
                            }
                        }

                        



                    }
                    ResumeLayout();
                }
            }
            catch (Exception ex)
            {

                fm.hiba("kedvezmeny"+ex.Message + ex.StackTrace);
             }
        }

        private void kedvezmenyok_Click(object sender, EventArgs e)
        {
            if (kedvezmenylista.SelectedRows.Count == 1)
            {
                // Refuses the choice when the discount's rank is below the user's jogszint, for
                // example rank 2 with jogszint 3. The dialog then stays open and fm2 is unchanged.
                if (Convert.ToInt32(kedvezmenylista.SelectedRows[0].Cells["rank"].Value) < fm.jogszint)
                {
                    MessageBox.Show(Program.szavak[fm.nyelvek]["nincsjoga"]);
                    return;
                }
            }

            // With no row selected, Ok stores 0, clearing the discount on fm2.
            if(kedvezmenylista.SelectedRows.Count == 1)
            fm2.kedvezmenyid = Convert.ToInt64(kedvezmenylista.SelectedRows[0].Cells["kedvezmenyid"].Value.ToString());
            else
            fm2.kedvezmenyid = 0;

            Close();
        }

        private void kedvezmenyvalasztas_Paint(object sender, PaintEventArgs e)
        {
            {
                Graphics graphics = e.Graphics;

                // Radius 0 makes DrawRoundedRectangle draw a plain rectangle. A black outer frame
                // and a white inner frame are drawn, each inset so that it stays inside the
                // borderless form.
                graphics.DrawRoundedRectangle(new Pen(Color.FromArgb(255, 0, 0, 0)), 0, 0, this.Width - 1, this.Height - 1, 0);
                graphics.DrawRoundedRectangle(new Pen(Color.FromArgb(255, 255, 255, 255)), 1, 1, this.Width - 3, this.Height - 3, 0);
            }
        }
    }
}
