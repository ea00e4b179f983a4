/*
 * Collects payment-method rows with exchange rates into one list of penznemtype objects. For each
 * entry of fm.etteremlista, one query runs with that entry's ettermekid and the value
 * fm.aktmunkanap gives for it, and each result row becomes one list item. Any exception ends the
 * whole method.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Data.SqlClient;


namespace RalnoBex
{
    public partial class rendelesek : Form
    {
        /// <summary>
        /// One query runs per fm.etteremlista entry on the open DBd connection, and rows are
        /// appended in list order, then by fizetoeszkozid.
        /// </summary>
        public List<penznemtype> getfullpenznem(MySqlConnection DBd)
        {
            try
            {

                List<penznemtype> penznemek = new List<penznemtype>();

                for (int e = 0; e < fm.etteremlista.GetLength(0); e++)
                {

                    // The rate condition sits in the LEFT JOIN's ON clause, so payment methods
                    // with no rate row for that munkanap still appear, and IFNULL then gives them
                    // a rate of 1.
                    string query = @"SELECT fizetoeszkoz_etteremid, fizetoeszkozid, munkanaparfolyamid, IFNULL(arfolyam, 1) as arfolyam, hosszunev, rnev, rovidnev 
                        FROM fizetoeszkoz 
                        LEFT JOIN munkanap_arfolyam " +
                      @" ON munkanap_arfolyam_etteremid = fizetoeszkoz_etteremid AND munkanap_arfolyam.munkanap_id = @munkanap AND fizetoeszkozid = fizetoeszkoz_id WHERE " + " fizetoeszkoz_etteremid = @etteremid ORDER BY fizetoeszkozid";


                    using (MySqlCommand command = new MySqlCommand(query, DBd))
                    {
                        command.Parameters.AddWithValue("@munkanap", fm.aktmunkanap(fm.etteremlista[e].ettermekid).ToString());
                        command.Parameters.AddWithValue("@etteremid", fm.etteremlista[e].ettermekid.ToString());

                        using (MySqlDataReader reader = command.ExecuteReader())
                        {

                            while (reader.Read())
                            {
                                penznemtype adat = new penznemtype();
                                adat.fizetoeszkozid = Convert.ToInt64(reader["fizetoeszkozid"]);
                                adat.arfolyam = Convert.ToDouble(reader["arfolyam"]);
                                adat.rovidnev = reader["rovidnev"].ToString();
                                adat.rnev = reader["rnev"].ToString();
                                adat.etteremid = Convert.ToInt64(reader["fizetoeszkoz_etteremid"]);
                                adat.hosszunev = ekezetconvert(reader["hosszunev"].ToString());
                                // The rate is appended only when its text is not "1"; for example,
                                // hosszunev "X" with arfolyam 1.5 gives "X (1.5)".
                                adat.megjelenites = ekezetconvert(reader["hosszunev"].ToString()) + (reader["arfolyam"].ToString() != "1" ? " (" + reader["arfolyam"].ToString() + ")" : "");



                                penznemek.Add(adat);
                            }
                        }
                    }
                }
                return penznemek;
            }
            catch (Exception Ex)
            {
                fm.hiba("rendelesek " + Ex.Message + " " + Ex.StackTrace);

                // Rows already gathered for earlier entries are dropped, so callers get null
                // rather than a partial list.
                return null;

            }
        }

    }
}
