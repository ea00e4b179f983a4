/*
 * A modal picker for mapping an outside order line onto a local product packaging or a modifier.
 * termekfeltolt fills two grids from MySQL, one per tab, each ordered by how close its price is to
 * the reference price, and it selects any row whose stored platform code equals code. Typing in
 * the filter box restarts a 300 ms timer whose tick reloads both grids. OK writes the selected
 * row's id to termekkiszid or modositid, depending on the visible tab, and closes the form. The
 * caller reads these after the form closes: -1 in both means nothing was chosen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace RalnoBex
{
    public partial class netpincerkereses : Form
    {
        /// <summary>
        /// Set only when OK is pressed with a row selected on the products tab; otherwise it keeps
        /// the -1 set in the constructor.
        /// </summary>
        public long termekkiszid { get; set; }
        /// <summary>
        /// The modifier counterpart of termekkiszid, set only from the second tab.
        /// </summary>
        public long modositid { get; set; }
        /// <summary>
        /// Compared against each row's platform code to choose the row that starts selected.
        /// </summary>
        string code;
        double termekar;
        public Form1 fm;
        public long etteremid;
        public string netpincertermek;
        public int tipus;
        // The platform whose stored codes preselect a row: 2 ÉhenHalok, 3 web shop, any other NetPincér.
        public int hptipus;
        /// <summary>
        /// arr is the reference price that both lists are sorted by, and code is matched against
        /// the hptipus platform's product or modifier code to preselect a row.
        /// </summary>
        public netpincerkereses(double arr, Form1 fm, long etteremid, string code, string netpincertermek)
        {
            // Both ids start at -1, so Cancel, closing the window, or pressing OK with no
            // selection leaves a clear "no choice" result.
            termekkiszid = -1;
            modositid = -1;
            this.etteremid = etteremid;
            this.fm = fm;
            this.termekar = arr;
            this.code = code;
            this.netpincertermek = ekezettorles(netpincertermek);
            // hptipus is not a constructor argument. termekfeltolt reads it at Load, so the caller
            // must assign it after construction and before showing the form.
            InitializeComponent();
        }

        public static string ekezetconvert(string utf16String)
        {
            // Reverses text whose UTF-8 bytes were read as single-byte Windows-1252 characters.
            // For example, "Ã©" encodes back to bytes C3 A9, which decode as UTF-8 to "é".
            byte[] bytes_cp1250 = System.Text.Encoding.GetEncoding(1252).GetBytes(utf16String);
            utf16String = System.Text.Encoding.UTF8.GetString(bytes_cp1250);
            return utf16String;

        }
        void termekfeltolt()
        {
            try
            {
                // With an empty filter, all four strings stay empty, so both queries run
                // unfiltered. The bound filter parameters are then not used.
                string where = "";
                string where2 = "";
                string szuro1 = "";
                string szuro2 = "";

                if (netpszur.Text != "")
                {
                    where = " AND lower(leiras)  like @szuro1 ";
                    where2 = " AND modosito_nev  like @szuro2 ";
                    // Products use the text after printing.ekezetcsere, while modifiers use the
                    // raw text. Both are lowercased and wrapped in % for a substring LIKE, so
                    // "Pizza" becomes "%pizza%".
                    szuro1 = "%" + printing.ekezetcsere(netpszur.Text).ToLower() + "%";
                    szuro2 = "%" + netpszur.Text.ToLower() + "%";
                }

                List<netpincerkeres> linenetpincerkeres = new List<netpincerkeres>();
                // Chooses which platform's code column is read. The modifier query appends "m",
                // giving for example "netpincerazonm". Both results are aliased to fixed names, so
                // the reader code stays the same for every platform.
                string azon = hptipus == 2 ? "ehenhalokazon" : hptipus == 3 ? "honlapazon" : "netpincerazon";
                // Price falls back from pult_ar to pult_ar_16 to pult_ar_1. Rows sort by distance
                // from the reference price, then by description. With a reference of 1200 and
                // prices 1500, 1190 and 1200, the order is 1200, 1190, 1500. Only active,
                // counter-visible items of this restaurant or shared ones (-100) are included.
                string sql = "select termekkiszerelesid, lower(leiras) as leiras, kiszerelesnev, IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) as ar,  1 as pont, IFNULL(termek.nev, '')  as termeknev, IFNULL(" + azon + ", '') as netpincerazon " +
                " from termek " +
                " LEFT JOIN termek_pult_lat ON termek_pult_lat_etteremid = " + etteremid.ToString() + " AND termek_pult_lat.helyszin_id = 16 AND termek_pult_lat.termek_id = termekid " +
                " join termek_kiszereles on kisz_valid is null and termek_kiszereles.termek_id = termekid " +
                " AND (termek_etteremid = termek_kiszereles_etteremid OR termek_kiszereles_etteremid = -100) " +
                " LEFT JOIN termek_kiszereles_pult_ar ON termek_kiszereles_pult_ar_etteremid = " + etteremid.ToString() + " AND termekkiszereles_id = termekkiszerelesid AND termek_kiszereles_pult_ar.helyszin_id = 16 " +
                " join kiszereles on (kiszereles_etteremid = -100 OR kiszereles_etteremid = termek_etteremid) and kiszerelesid = kiszereles_id " +
                " WHERE inaktiv is null " + where + " and (termek_etteremid = -100 OR termek_etteremid = '" + etteremid.ToString() + "') " +
                " and IFNULL(putlat, pult_lat16) = 1 " +
                " ORDER BY ABS(IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) - @termekarr) ASC, leiras";

                // One connection serves both queries. The first reader is disposed before the
                // second command runs, because a MySQL connection allows only one open reader at a
                // time.
                using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                {

                    conn.Open();

                    using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@termekarr", termekar);
                        cmd.Parameters.AddWithValue("@szuro1", szuro1);

                        using (MySqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                try
                                {
                                    netpincerkeres net = new netpincerkeres();
                                    // tipus 1 marks a product row, so the grid-filling loop below
                                    // puts it in termekek.
                                    net.termekkiszerelesid = Convert.ToInt64(reader["termekkiszerelesid"]);
                                    net.termeknev = ekezetconvert(reader["termeknev"].ToString());
                                    net.megjelennev = ekezetconvert(reader["termeknev"].ToString() + " " + reader["kiszerelesnev"].ToString());
                                    net.pont = 0;
                                    net.tipus = 1;
                                    // Rounded to fm.alappenzkerek decimal places before it is
                                    // shown in the price column.
                                    net.ar = Math.Round(Convert.ToDouble(reader["ar"]), fm.alappenzkerek);
                                    net.code = reader["netpincerazon"].ToString();

                                    linenetpincerkeres.Add(net);

                                }
                                catch
                                { }
                            }
                        }
                    }

                    // felar defaults to 0, so a modifier without a surcharge sorts by the
                    // reference price's own distance from zero.
                    sql = "select modositoid, IFNULL(modosito_nev, '') as  modosito_nev , IFNULL(" + azon + "m, '') as netpincerazonm , IFNULL(felar, 0) as felar " +
                       "FROM modositok WHERE (modositok_etteremid = -100 OR modositok_etteremid = '" + etteremid.ToString() + "') " + where2 +
                       " ORDER BY ABS(felar - @termekarr) ASC, modosito_nev ";

                    using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@termekarr", termekar);
                        cmd.Parameters.AddWithValue("@szuro2", szuro2);

                        using (MySqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                try
                                {
                                    netpincerkeres net = new netpincerkeres();
                                    // Modifiers reuse the termekkiszerelesid field for modositoid.
                                    // tipus 2 is what routes them to the modifier grid.
                                    net.termekkiszerelesid = Convert.ToInt64(reader["modositoid"]);
                                    net.termeknev = ekezetconvert(reader["modosito_nev"].ToString());
                                    net.megjelennev = ekezetconvert(reader["modosito_nev"].ToString());
                                    net.pont = 0;
                                    net.tipus = 2;
                                    net.ar = Math.Round(Convert.ToDouble(reader["felar"]), fm.alappenzkerek);
                                    net.code = reader["netpincerazonm"].ToString();

                                    linenetpincerkeres.Add(net);

                                }
                                catch
                                { }
                            }
                        }
                    }

                    // Both grids are emptied first, so each timer-driven reload replaces the rows
                    // rather than appending to them.
                    termekek.Rows.Clear();
                    modositok.Rows.Clear();

                    // Each code match overwrites both variables, so if several rows match, the
                    // last one in list order decides the grid and the row.
                    int inttipus = 0;
                    int selectrow = -1;
                    for (int i = 0; i < linenetpincerkeres.Count; i++)
                    {
                        if (linenetpincerkeres[i].tipus == 1)
                        {
                            termekek.Rows.Add(new object[] { linenetpincerkeres[i].megjelennev, linenetpincerkeres[i].termekkiszerelesid.ToString(), linenetpincerkeres[i].ar.ToString() });
                            if (linenetpincerkeres[i].code == code)
                            {
                                inttipus = 1;
                                selectrow = termekek.Rows.Count - 1;
                            }
                        }

                        if (linenetpincerkeres[i].tipus == 2)
                        {

                            modositok.Rows.Add(new object[] { linenetpincerkeres[i].megjelennev, linenetpincerkeres[i].termekkiszerelesid.ToString(), linenetpincerkeres[i].ar.ToString() });
                            if (linenetpincerkeres[i].code == code)
                            {
                                inttipus = 2;

                                selectrow = modositok.Rows.Count - 1;
                            }
                        }
                    }

                    // The view switches to the modifier tab only for a modifier match.
                    // ClearSelection leaves no row selected, so OK does nothing until the user
                    // picks one.
                    if (inttipus == 2)
                    {
                        tabControl1.SelectedIndex = 1;
                        if (selectrow != -1)
                            modositok.Rows[selectrow].Selected = true;
                        else
                            modositok.ClearSelection();
                    }
                    else
                    {
                        if (selectrow != -1)
                            termekek.Rows[selectrow].Selected = true;
                        else
                            termekek.ClearSelection();
                    }


                }
            }
            catch (Exception ex)
            {
                // Errors go to fm.hiba with the stack trace, and the grids keep whatever was
                // filled before the failure.
                fm.hiba(ex.Message + " " + ex.StackTrace);
            }
        }

        private void netpincerkereses_Load(object sender, EventArgs e)
        {
            termekfeltolt();
            // Focus goes to the filter box so the user can type a search straight away.
            netpszur.Focus();
        }

        /// <summary>
        /// Replaces Hungarian accented vowels with plain ones in both cases, so "Gyümölcs" becomes
        /// "Gyumolcs". All other characters pass through unchanged.
        /// </summary>
        public string ekezettorles(string str)
        {
            str = str.Replace('á', 'a');
            str = str.Replace('é', 'e');
            str = str.Replace('ó', 'o');
            str = str.Replace('ö', 'o');
            str = str.Replace('ő', 'o');
            str = str.Replace('í', 'i');
            str = str.Replace('ű', 'u');
            str = str.Replace('ú', 'u');
            str = str.Replace('ü', 'u');
            str = str.Replace('Á', 'A');
            str = str.Replace('É', 'E');
            str = str.Replace('Ó', 'O');
            str = str.Replace('Ö', 'O');
            str = str.Replace('Ő', 'O');
            str = str.Replace('Í', 'I');
            str = str.Replace('Ű', 'U');
            str = str.Replace('Ú', 'U');
            str = str.Replace('Ü', 'U');
            return str;
        }

        private void netpincerkeresesok_Click(object sender, EventArgs e)
        {
            try
            {
                // The result field is chosen by the tab the user is viewing, not by the tab the
                // preselection opened.
                if (tabControl1.SelectedIndex == 0)
                {
                    if (termekek.SelectedRows.Count == 0)
                        return;

                    // Reads the hidden id column by name. The id was stored as a string, and
                    // Convert.ToInt64 parses it back.
                    this.termekkiszid = Convert.ToInt64(termekek.SelectedRows[0].Cells["termekkiszerelesid"].Value);
                    Close();
                }
                else
                {
                    if (modositok.SelectedRows.Count == 0)
                        return;

                    this.modositid = Convert.ToInt64(modositok.SelectedRows[0].Cells["modositoid"].Value);
                    Close();
                }


            }
            catch (Exception ex)
            {
                fm.hiba(ex.Message + " " + ex.StackTrace);
            }
        }

        private void netpincerkeresesmegsem_Click(object sender, EventArgs e)
        {
            // Closes without touching either id, so the caller sees -1 for both.
            Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping the timer makes each pause in typing trigger exactly one reload. For
            // example, typing "piz" quickly runs a single query 300 ms after the "z".
            timer1.Stop();
            termekfeltolt();
        }

        private void netpszur_TextChanged(object sender, EventArgs e)
        {
            // Stop followed by Start resets the countdown, so the reload waits until keystrokes
            // stop for the full interval.
            timer1.Stop();
            timer1.Start();
        }
    }
}
