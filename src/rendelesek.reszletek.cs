/*
 * Drives the rendelesek form's right-hand panel from the rows selected in fuggorendeles, and
 * handles layout, the courier filter and printer byte conversion. mezokfrissit reduces the
 * selection to one common status and one common restaurant id, switches the action buttons on or
 * off from those values and the jogos flags, and preloads the futar, futardij and penznem controls
 * from MySQL. fuggorendeles_SelectionChanged calls mezokfrissit, then fills rendeleslista with
 * item lines and writes the total into vegosszeg. Both methods build the same per-restaurant SQL
 * condition from the selected rows and fm.etteremlista. Change handlers are detached while
 * controls are filled from code, so they only react to user edits. meretvaltas places controls on
 * resize, futarfrissit reloads futarszuro, and stringtoprinterformat turns a string into one byte
 * per kept character.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Data.SQLite;
using System.Net.Mail;

namespace RalnoBex
{
    public partial class rendelesek : Form
    {
        /// <summary>
        /// Needs the fuggorendeles columns "status", "etteremid" and "asztalrendelesid". With a
        /// selection, it first sets button states by status, then opens one MySQL connection and
        /// fills futar, futardij and penznem with the values the selected orders share. Without a
        /// selection it only disables controls. Any exception is passed to fm.hiba, so a failed
        /// query leaves the controls in whatever state the earlier steps produced.
        /// </summary>
        private void mezokfrissit()
        {
            try
            {
                // Reused for each query text in this method.
                string sqlstr="";
                if (fuggorendeles.SelectedRows.Count > 0)
                {
                    // terkep and futar are enabled for any non-empty selection; the status
                    // branches below may switch futar off again.
                    terkep.Enabled = true;
                    futar.Enabled = true;
                    // Both values are seeded from the first selected row, and the loop below only
                    // compares against that seed.
                    int psailapot = Convert.ToInt32(fuggorendeles.SelectedRows[0].Cells["status"].Value);
                    long pettermekid = Convert.ToInt64(fuggorendeles.SelectedRows[0].Cells["etteremid"].Value);

                    // The loop collapses the selection to a single value: psailapot becomes -1
                    // when the selected rows differ in status, and pettermekid becomes -1 when
                    // they belong to different restaurants.
                    for (int i = 0; i < fuggorendeles.SelectedRows.Count; i++)
                    {
                        if (psailapot != Convert.ToInt32(fuggorendeles.SelectedRows[i].Cells["status"].Value))
                            psailapot = -1;
                        if (pettermekid != Convert.ToInt64(fuggorendeles.SelectedRows[i].Cells["etteremid"].Value))
                            pettermekid = -1;
                    }
                    // Compared as strings against the alapetteremvalodi setting. For a
                    // mixed-restaurant selection pettermekid is -1, so rendujra stays enabled only
                    // if the setting itself is "-1".
                    if (pettermekid.ToString() == fm.beallitas["alapetteremvalodi"])
                    {
                        rendujra.Enabled = true;
                    }
                    else
                    {
                        rendujra.Enabled = false;
                    }
                    // Status values not handled by any branch (for example 2) leave the buttons as
                    // the previous call set them.
                    if (psailapot == 1)//ha zárolódott
                    {
                        fogadas.Enabled = false;
                        szamla.Enabled = false;
                        zaras.Enabled = true;
                        // futar and penznem follow the jogos flags and are enabled only when the
                        // flag is exactly 1. futardij stays locked in this state.
                        if (jogos.hazhoz_futmodos == 1) futar.Enabled = true; else futar.Enabled = false;
                        if (jogos.hazhoz_fizmodos == 1) penznem.Enabled = true; else penznem.Enabled = false;
                        futardij.Enabled = false;
                        if (jogos.zaroltmodos == 0) modositas.Enabled = false; else modositas.Enabled = true;
                        // Deletion needs both rendelesstorno and rendelestorles to be non-zero. If
                        // either is 0, torles is disabled.
                        if (jogos.rendelesstorno == 0 || jogos.rendelestorles == 0) torles.Enabled = false; else torles.Enabled = true;
                        szamlaujranyom.Enabled = true;
                    }
                    else if (psailapot == 0)//RENDELÉS BEKÜLDVE
                    {
                        fogadas.Enabled = false;
                        // A bill can be made only when every selected row belongs to the
                        // alapetteremvalodi restaurant.
                        if (pettermekid.ToString() == fm.beallitas["alapetteremvalodi"])
                        {
                            szamla.Enabled = true;
                        }
                        else
                        {
                            szamla.Enabled = false;
                        }
                        zaras.Enabled = false;
                        // The courier and payment lists are loaded per restaurant, so they are
                        // usable only when all selected rows share one restaurant.
                        if (pettermekid != -1) futar.Enabled = true; else futar.Enabled = false;
                        if (pettermekid != -1) penznem.Enabled = true; else penznem.Enabled = false;
                        futardij.Enabled = true;
                        modositas.Enabled = true;
                        if (jogos.rendelesstorno == 0 || jogos.rendelestorles == 0) torles.Enabled = false; else torles.Enabled = true;
                        szamlaujranyom.Enabled = false;
                    }
                    else if (psailapot == -1 || psailapot == 3)
                    {
                        // A status of -1 here means the selected rows have different statuses.
                        // That case and status 3 disable every order action except modositas and
                        // torles, which follow the permission flags.
                        fogadas.Enabled = false;
                        szamla.Enabled = false;
                        zaras.Enabled = false;
                        futar.Enabled = false;
                        penznem.Enabled = false;
                        futardij.Enabled = false;
                        if (jogos.zaroltmodos == 0) modositas.Enabled = false; else modositas.Enabled = true;
                        if (jogos.rendelesstorno == 0 || jogos.rendelestorles == 0) torles.Enabled = false; else torles.Enabled = true;
                        szamlaujranyom.Enabled = false;
                    }
                    else if (psailapot == 4 || psailapot == 5)
                    { 
                        // fogadas needs a single common restaurant that also matches the
                        // alapetteremvalodi setting. In every other case it stays off.
                        if (pettermekid == -1)
                            fogadas.Enabled = false;
                        else
                        {
                            if (pettermekid.ToString() == fm.beallitas["alapetteremvalodi"])
                            {
                                fogadas.Enabled = true;
                            }
                            else
                            {
                                fogadas.Enabled = false;
                            }
                        }
                        szamla.Enabled = false;
                        zaras.Enabled = false;
                        futar.Enabled = false;
                        penznem.Enabled = false;
                        futardij.Enabled = false;
                        if (jogos.zaroltmodos == 0) modositas.Enabled = false; else modositas.Enabled = true;
                        if (jogos.rendelesstorno == 0 || jogos.rendelestorles == 0) torles.Enabled = false; else torles.Enabled = true;
                        szamlaujranyom.Enabled = false;
                    }
                    // Builds one OR term per entry of fm.etteremlista. Example with restaurants 7
                    // and 9 and selected rows (7,101), (7,102): "((asztal_rendeles_etteremid = '7'
                    // AND asztalrendelesid IN (-1,101,102)) OR (asztal_rendeles_etteremid = '9'
                    // AND asztalrendelesid IN (-1)) )". The leading -1 keeps each IN list
                    // non-empty.
                    string asztal_rendelesid = "-1";
                    string asztal_rendeles_feltel = "(";
                    for (int i = 0; i < fm.etteremlista.Length; i++)
                    {
                        asztal_rendelesid = "-1";
                        for (int j = 0; j < fuggorendeles.SelectedRows.Count; j++)
                        {
                            // A selected row whose etteremid matches no entry of fm.etteremlista
                            // adds nothing to the condition.
                            if (Convert.ToInt64(fuggorendeles.SelectedRows[j].Cells["etteremid"].Value) == fm.etteremlista[i].ettermekid)
                                asztal_rendelesid = asztal_rendelesid + "," + Convert.ToInt64(fuggorendeles.SelectedRows[j].Cells["asztalrendelesid"].Value).ToString();
                        }
                        // Only the first term is written without a leading " OR ".
                        if (asztal_rendeles_feltel != "(") { asztal_rendeles_feltel += " OR "; }
                        asztal_rendeles_feltel = asztal_rendeles_feltel + "(asztal_rendeles_etteremid = '" + fm.etteremlista[i].ettermekid.ToString() + "' AND asztalrendelesid IN (" + asztal_rendelesid + ")) ";
                    }
                    asztal_rendeles_feltel += ")";
                    //Töltsük fel a dátasourcot és tegyük le az alapot, hogy kitudjuk jelölni
                    futar.SelectedIndexChanged -= new EventHandler(futar_SelectedIndexChanged);
                    futardij.TextChanged -= new EventHandler(futardij_TextChanged);
                    penznem.SelectedIndexChanged -= new EventHandler(penznem_SelectedIndexChanged);
                    using (MySqlConnection sqlconn = new MySqlConnection(fm.DBdstring))
                    {
                        sqlconn.Open();
                        // With no single common restaurant there is no courier or payment list to
                        // show, so the controls are emptied.
                        if (pettermekid == -1)
                        {
                            futar.DataSource = null;
                            penznem.DataSource = null;
                            futardij.Text = "";
                        }
                        else
                        {
                            //megkeressük a hozzá tartozó rendelésekből az alapot
                            string futarkivalogato = "";
                            string penznemkivalogato = "";
                            string futardijstr = "";
                            // Returns one row per selected order. IFNULL turns a missing courier
                            // or currency into '-10', so it can be compared like any other value.
                            sqlstr = "SELECT IFNULL(hazhoz_futardij, 0) as hazhoz_futardij , IFNULL(hazhozfutar_id, '-10') as  hazhozfutar_id, IFNULL ( elonyugta_penznem,  '-10') as elonyugta_penznem  FROM asztal_rendeles WHERE " + asztal_rendeles_feltel;
                            using (MySqlCommand sqlcomm = new MySqlCommand(sqlstr, sqlconn))
                            {
                                using (MySqlDataReader sqlread = sqlcomm.ExecuteReader())
                                {
                                    if (sqlread.HasRows)
                                    {
                                        while (sqlread.Read())
                                        {
                                            // Each of the three strings works like the selection
                                            // loop. The first row seeds the value, and any later
                                            // mismatch turns it into "-1". Example: fees 500, 500,
                                            // 700 give "500" and then "-1".
                                            if (futardijstr == "")
                                                futardijstr = sqlread["hazhoz_futardij"].ToString();
                                            else
                                            {
                                                if (futardijstr != sqlread["hazhoz_futardij"].ToString())
                                                    futardijstr = "-1";
                                            }
                                            if (futarkivalogato == "")
                                                futarkivalogato = sqlread["hazhozfutar_id"].ToString();
                                            else
                                            {
                                                if (futarkivalogato != sqlread["hazhozfutar_id"].ToString())
                                                    futarkivalogato = "-1";
                                            }
                                            if (penznemkivalogato == "")
                                                penznemkivalogato = sqlread["elonyugta_penznem"].ToString();
                                            else
                                            {
                                                if (penznemkivalogato != sqlread["elonyugta_penznem"].ToString())
                                                    penznemkivalogato = "-1";
                                            }
                                        }
                                    }
                                }
                            }
                            // "-1" means the orders have different fees, so the box is left blank
                            // instead of showing a value.
                            if (futardijstr == "-1")
                                futardij.Text = "";
                            else
                                futardij.Text = futardijstr;
                            //Adjuk hozzá a futárokat
                            List<futartipus> data = new List<futartipus>();
                            // Only couriers of the single common restaurant whose invalid column
                            // is null are listed, sorted by name.
                            sqlstr = "SELECT * FROM hazhoz_futar WHERE hazhoz_futar_etteremid = @etteremid AND invalid is null ORDER BY futarnev ";
                            using (MySqlCommand sqlcomm = new MySqlCommand(sqlstr, sqlconn))
                            {
                                sqlcomm.Parameters.AddWithValue("@etteremid", pettermekid.ToString());
                                using (MySqlDataReader sqlread = sqlcomm.ExecuteReader())
                                {
                                    futartipus mychild;
                                    int i = 0;
                                    int ind = -1;
                                    while (sqlread.Read())
                                    {
                                        mychild = new futartipus();
                                        mychild.futarid = Convert.ToInt64(sqlread["futarid"]);
                                        mychild.futarnev = printing.ekezetconvert(sqlread["futarnev"].ToString());
                                        data.Add(mychild);
                                        // ind ends as the list position of the courier all orders
                                        // share. It stays -1 when they differ ("-1") or when the
                                        // shared id is not in the list.
                                        if (sqlread["futarid"].ToString() == futarkivalogato) ind = i;
                                        i++;
                                    }
                                    sqlread.Close();
                                    futar.DataSource = data;
                                    futar.ValueMember = "futarid";
                                    futar.DisplayMember = "futarnev";
                                    // Binding a DataSource makes a ComboBox select its first item.
                                    // Resetting to -1 first means nothing is shown when ind is -1,
                                    // and otherwise the shared courier is shown.
                                    futar.Text = "";
                                    futar.SelectedIndex = -1;
                                    futar.SelectedIndex = ind;
                                    sqlread.Close();
                                }
                            }
                            //Adjuk hozzá a fizetési műdokat
                            List<penznemtype> data2 = new List<penznemtype>();
                            // The LEFT JOIN picks up each payment method's rate for the current
                            // work day of this restaurant. Ids 0, 1, 2, 5 and 6 are listed even
                            // without a rate, while other methods are listed only when they have
                            // one. A missing rate becomes 1.
                            sqlstr = "SELECT fizetoeszkoz_etteremid, fizetoeszkozid, munkanaparfolyamid, IFNULL(arfolyam, 1) as arfolyam, hosszunev, rnev, rovidnev " +
                                "FROM fizetoeszkoz LEFT JOIN munkanap_arfolyam  ON munkanap_arfolyam_etteremid = fizetoeszkoz_etteremid AND munkanap_arfolyam.munkanap_id = @munkanap AND fizetoeszkozid = fizetoeszkoz_id" +
                                " WHERE  fizetoeszkoz_etteremid = @etteremid AND  (fizetoeszkozid IN (0,1,2,5,6) OR arfolyam is not null) ORDER BY fizetoeszkozid";
                            using (MySqlCommand sqlcomm = new MySqlCommand(sqlstr, sqlconn))
                            {
                                sqlcomm.Parameters.AddWithValue("@munkanap", fm.aktmunkanap(pettermekid).ToString());
                                sqlcomm.Parameters.AddWithValue("@etteremid", pettermekid.ToString());
                                using (MySqlDataReader sqlread = sqlcomm.ExecuteReader())
                                {
                                    penznemtype mychild;
                                    List<penznemtype> data3 = new List<penznemtype>();
                                    int i = 0;
                                    int ind = -1;
                                    while (sqlread.Read())
                                    {
                                        mychild = new penznemtype();
                                        mychild.fizetoeszkozid = Convert.ToInt64(sqlread["fizetoeszkozid"]);
                                        mychild.arfolyam = Convert.ToDouble(sqlread["arfolyam"]);
                                        mychild.rovidnev = sqlread["rovidnev"].ToString();
                                        mychild.rnev = sqlread["rnev"].ToString();
                                        mychild.etteremid = Convert.ToInt64(sqlread["fizetoeszkoz_etteremid"]);
                                        mychild.hosszunev = ekezetconvert(sqlread["hosszunev"].ToString());
                                        // The rate is added to the display text in parentheses
                                        // unless its text is "1". Example: hosszunev "X" with rate
                                        // 400 is shown as "X (400)".
                                        mychild.megjelenites = ekezetconvert(sqlread["hosszunev"].ToString()) + (sqlread["arfolyam"].ToString()!="1"?" (" + sqlread["arfolyam"].ToString() + ")":"");
                                        data3.Add(mychild);
                                        if (sqlread["fizetoeszkozid"].ToString() == penznemkivalogato) ind = i;
                                        i++;
                                    }
                                    penznem.DataSource = data3;
                                    penznem.DisplayMember = "megjelenites";
                                    penznem.ValueMember = "fizetoeszkozid";
                                    // Setting the index selects the payment method all orders
                                    // share, or nothing when ind is -1.
                                    penznem.SelectedIndex = ind;
                                    sqlread.Close();
                                }
                            }
                        }
                    }
                    // Handlers are reattached on both branches, after every programmatic change is
                    // done.
                    futardij.TextChanged += new EventHandler(futardij_TextChanged);
                    futar.SelectedIndexChanged += new EventHandler(futar_SelectedIndexChanged);
                    penznem.SelectedIndexChanged += new EventHandler(penznem_SelectedIndexChanged);
                }
                else
                {
                    // With nothing selected, only modositas and torles follow the permission flags
                    // and every other action is disabled. terkep is not changed here.
                    szamla.Enabled = false;
                    zaras.Enabled = false;
                    futar.Enabled = false;
                    penznem.Enabled = false;
                    futardij.Enabled = false;
                    if (jogos.zaroltmodos == 0) modositas.Enabled = false; else modositas.Enabled = true;
                    if (jogos.rendelesstorno == 0 || jogos.rendelestorles == 0) torles.Enabled = false; else torles.Enabled = true;
                    szamlaujranyom.Enabled = false;
                    fogadas.Enabled = false;
                }
            }
            catch (Exception e)
            {
                // The exception message and stack trace are handed to fm.hiba with a "rendelések"
                // prefix.
                fm.hiba("rendelések"+e.Message + e.StackTrace);
            }

        }

        /// <summary>
        /// Refreshes button and combo states through mezokfrissit, then reloads rendeleslista and
        /// vegosszeg on one connection. It runs up to four queries: modifier ids of the selected
        /// lines, the modifier definitions, the summed delivery fee and the item lines. With an
        /// empty selection it clears the panel instead.
        /// </summary>
        private void fuggorendeles_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (fuggorendeles.SelectedRows.Count > 0)
                {
                    string sqlstr = "";
                    // The item grid is cleared before the reload so that a failing query never
                    // leaves lines from the previous selection mixed with new ones.
                    rendeleslista.Rows.Clear();
                    mezokfrissit();
                    // Builds the same per-restaurant condition as mezokfrissit, from the same
                    // selected rows.
                    string asztal_rendelesid = "-1";
                    string asztal_rendeles_feltel = "(";
                    for (int i = 0; i < fm.etteremlista.Length; i++)
                    {
                        asztal_rendelesid = "-1";
                        for (int j = 0; j < fuggorendeles.SelectedRows.Count; j++)
                        {
                            if (Convert.ToInt64(fuggorendeles.SelectedRows[j].Cells["etteremid"].Value) == fm.etteremlista[i].ettermekid)
                                asztal_rendelesid = asztal_rendelesid + "," + Convert.ToInt64(fuggorendeles.SelectedRows[j].Cells["asztalrendelesid"].Value).ToString();
                        }
                        if (asztal_rendeles_feltel != "(") { asztal_rendeles_feltel += " OR "; }
                        asztal_rendeles_feltel = asztal_rendeles_feltel + "(asztal_rendeles_etteremid = '" + fm.etteremlista[i].ettermekid.ToString() + "' AND asztalrendelesid IN (" + asztal_rendelesid + ")) ";
                    }
                    asztal_rendeles_feltel += ")";
                    using (MySqlConnection sqlconn = new MySqlConnection(fm.DBdstring))
                    {
                        sqlconn.Open();
                        //módosítók alapadatai 
                        Dictionary<alaplistatype, modositotype> modositok = new Dictionary<alaplistatype, modositotype>();

                        List<modoslista> tempmodositok = new List<modoslista>();
                        // Collects the modifier text of every non-cancelled line (storno_id is
                        // null) that has modifiers, so that only the needed modifier definitions
                        // are fetched next.
                        sqlstr = "SELECT asztal_rendeles_etteremid , modositok    from asztal_rendeles  "+
                        " JOIN rendeles on asztalrendelesid = asztal_rendeles_id AND rendeles_etteremid = asztal_rendeles_etteremid " +
                        " JOIN termek on rendeles.termek_id = termekid AND (termek_etteremid= -100 OR termek_etteremid = asztal_rendeles_etteremid) " +
                        " JOIN termek_kiszereles on ter_ki_id = termekkiszerelesid AND (termek_kiszereles_etteremid = -100 OR termek_kiszereles_etteremid = asztal_rendeles_etteremid) " +
                        " JOIN kiszereles on kiszereles_id = kiszerelesid AND (kiszereles_etteremid = asztal_rendeles_etteremid OR kiszereles_etteremid = -100) WHERE modositok is not null AND storno_id is null AND " + asztal_rendeles_feltel;
                        using (MySqlCommand sqlcomm = new MySqlCommand(sqlstr, sqlconn))
                        {
                            using (MySqlDataReader sqlread = sqlcomm.ExecuteReader())
                            {
                                while (sqlread.Read())
                                {
                                    modoslista mit = new modoslista();
                                    mit.etteremid = Convert.ToInt32(sqlread["asztal_rendeles_etteremid"]);
                                    // Only the text before the first newline is kept; it holds the
                                    // comma-separated modifier ids. Example: "12,12,-3\n..."
                                    // becomes "12,12,-3".
                                    mit.modositok = sqlread["modositok"].ToString().Split(new char[] { '\n' })[0];
                                    tempmodositok.Add(mit);
                                }
                            }
                        }
                        // When no selected line has modifiers, the definition query is skipped and
                        // the dictionary stays empty.
                        if (tempmodositok.Count > 0)
                        {
                            string modosok_feltel = "(";
                            string modosok_in = "-1";
                            for (int i = 0; i < fm.etteremlista.Length; i++)
                            {
                                modosok_in = "-1";
                                for (int j = 0; j < tempmodositok.Count; j++)
                                {
                                    if (tempmodositok[j].etteremid == fm.etteremlista[i].ettermekid)
                                    {
                                        foreach (string modositoid in tempmodositok[j].modositok.Split(new char[] { ',' }))
                                            modosok_in = modosok_in + "," + Convert.ToInt64(modositoid).ToString();
                                    }
                                }
                                if (modosok_feltel != "(") { modosok_feltel += " OR "; }
                                // Rows with modositok_etteremid -100 also match, so shared
                                // modifiers are found next to the restaurant's own. Example:
                                // restaurant 7 with ids 12 and -3 gives "((modositok_etteremid =
                                // -100 OR modositok_etteremid = '7') AND modositoid IN
                                // (-1,12,-3))".
                                modosok_feltel = modosok_feltel + "((modositok_etteremid = -100 OR modositok_etteremid = '" + fm.etteremlista[i].ettermekid.ToString() + "') AND modositoid IN (" + modosok_in + ")) ";
                            }
                            modosok_feltel += ")";

                            sqlstr = "SELECT modositok_etteremid, modositoid, IFNULL(felar, 0) as felar, modosito_nev FROM modositok WHERE " + modosok_feltel;
                            using (MySqlCommand sqlcomm = new MySqlCommand(sqlstr, sqlconn))
                            {
                                using (MySqlDataReader sqlread = sqlcomm.ExecuteReader())
                                {
                                    while (sqlread.Read())
                                    {
                                        alaplistatype kulcs = new alaplistatype();
                                        modositotype mod = new modositotype();

                                        kulcs.tablaid = Convert.ToInt64(sqlread["modositoid"]);
                                        kulcs.etteremid = Convert.ToInt32(sqlread["modositok_etteremid"]);
                                        mod.etteremid = Convert.ToInt32(sqlread["modositok_etteremid"]);
                                        mod.felar = Convert.ToDouble(sqlread["felar"]);
                                        mod.modositoid = Convert.ToInt64(sqlread["modositoid"]);
                                        mod.modositonev = printing.ekezetconvert(sqlread["modosito_nev"].ToString());
                                        // The indexer assignment lets a later row with the same
                                        // key replace an earlier one instead of throwing as Add
                                        // would.
                                        modositok[kulcs] = mod;
                                    }
                                }
                            }

                        }


                        // The delivery fees of all selected orders are summed once here and added
                        // to the total after the item lines, so they are not counted per item.
                        double sumhazhozfutardij = 0;
                        sqlstr = "SELECT SUM(IFNULL(hazhoz_futardij, 0)) as hazhoz_futardij  FROM asztal_rendeles WHERE " + asztal_rendeles_feltel;
                        using (MySqlCommand sqlcomm = new MySqlCommand(sqlstr, sqlconn))
                        {
                            using (MySqlDataReader sqlread = sqlcomm.ExecuteReader())
                            {
                                while (sqlread.Read())
                                {
                                    sumhazhozfutardij=Convert.ToDouble(sqlread["hazhoz_futardij"]);
                                }
                            }
                        }


                        // One row per non-cancelled item line. IFNULL supplies '' or 0 for missing
                        // modifier text and prices, so the string and number conversions below do
                        // not meet nulls.
                        sqlstr = "SELECT asztal_rendeles_etteremid , IFNULL(hazhoz_futardij, 0) as hazhoz_futardij,  asztal_rendeles_id, IFNULL(modositok, '') as modositok," +
                        "  IFNULL(extra_modos, '') as extra_modos,  IFNULL(modosito_osszeg, 0) as   modosito_osszeg, rendeles.termek_id, ter_ki_id , termek_db, termek.nev as termeknev, kiszerelesnev, ifnull(fizetett_ar, 0) as fizetett_ar " +
                        "  from asztal_rendeles  " +
                        " JOIN rendeles on asztalrendelesid = asztal_rendeles_id AND rendeles_etteremid = asztal_rendeles_etteremid " +
                        " JOIN termek on rendeles.termek_id = termekid AND (termek_etteremid = -100 OR termek_etteremid = asztal_rendeles_etteremid) " +
                        " JOIN termek_kiszereles on ter_ki_id = termekkiszerelesid AND (termek_kiszereles_etteremid = -100 OR termek_kiszereles_etteremid = asztal_rendeles_etteremid) " +
                        " JOIN kiszereles on kiszereles_id = kiszerelesid AND (kiszereles_etteremid = -100 OR kiszereles_etteremid = asztal_rendeles_etteremid)" +
                        " WHERE storno_id is null AND " + asztal_rendeles_feltel;
                        using (MySqlCommand sqlcomm = new MySqlCommand(sqlstr, sqlconn))
                        {
                            using (MySqlDataReader sqlread = sqlcomm.ExecuteReader())
                            {
                                double innersum = 0;
                                while (sqlread.Read())
                                {
                                    string cellastring = ekezetconvert(sqlread["termeknev"].ToString());
                                    if (sqlread["modositok"].ToString() != "")
                                    {
                                        // Only the first line of modositok holds the ids.
                                        // Splitting on commas keeps duplicates, and those
                                        // duplicates are counted below.
                                        string[] modositok2 = sqlread["modositok"].ToString().Split(new char[] { '\n' })[0].Split(new char[] { ',' });
                                        List<long> modoslist = new List<long>();
                                        // Builds the distinct ids in order of first appearance.
                                        // Example: "12,12,-3" gives [12, -3].
                                        for (int j = 0; j < modositok2.Length; j++)
                                        {
                                            int u = 0;
                                            for (int k = 0; k < modoslist.Count; k++)
                                            {
                                                if (Convert.ToInt64(modositok2[j]) == modoslist[k]) u = 1;
                                            }
                                            if (u == 0) modoslist.Add(Convert.ToInt64(modositok2[j]));
                                        }
                                        string cellamod = "";
                                        for (int j = 0; j < modoslist.Count; j++)
                                        {
                                            // Counts how often each distinct id occurs so repeats
                                            // are shown once with a prefix. Example: "12,12,-3"
                                            // gives "   2x<name of 12>" and "   <name of -3>" on
                                            // separate lines.
                                            int count = 0;
                                            for (int k = 0; k < modositok2.Length; k++)
                                            {
                                                if (modositok2[k] == modoslist[j].ToString()) { count += 1; }
                                            }
                                            if (cellamod != "") cellamod += "\n";
                                            alaplistatype kulcs = new alaplistatype();
                                            kulcs.etteremid = Convert.ToInt32(sqlread["asztal_rendeles_etteremid"]);
                                            kulcs.tablaid = modoslist[j];
                                            // Negative ids are looked up under restaurant -100 and
                                            // all others under the line's own restaurant. An id
                                            // with no matching dictionary entry throws and ends
                                            // the refresh.
                                            if (modoslist[j] < 0)
                                                kulcs.etteremid = -100;
                                            cellamod = cellamod + "   " + (count > 1 ? count.ToString() + "x" : "") + modositok[kulcs].modositonev;
                                            // The surcharge is shown only if it is still above
                                            // zero after rounding to fm.alappenzkerek decimals.
                                            // Example: 0.004 with 2 decimals rounds to 0 and is
                                            // not shown.
                                            if (Math.Round(modositok[kulcs].felar, fm.alappenzkerek) > 0)
                                                cellamod = cellamod + "(" + Math.Round(modositok[kulcs].felar, fm.alappenzkerek).ToString() + ")";
                                        }
                                        cellastring = cellastring + "\n" + cellamod;
                                    }
                                    // The free-text modifier goes on its own indented line after
                                    // the listed modifiers.
                                    if (sqlread["extra_modos"].ToString() != "")
                                    {
                                        cellastring = cellastring + "\n   " + ekezetconvert(sqlread["extra_modos"].ToString());
                                    }
                                    // Running total of paid price times quantity. Example: 2
                                    // pieces at 450 adds 900.
                                    innersum += Convert.ToDouble(sqlread["fizetett_ar"]) * Convert.ToDouble(sqlread["termek_db"]);
                                    // The nine values must keep the rendeleslista column order.
                                    // Column 4 holds the display text with modifier lines, while
                                    // column 7 keeps the raw product name.
                                    rendeleslista.Rows.Add(new object[] {
                                    sqlread["termek_id"].ToString(),
                                    sqlread["ter_ki_id"].ToString(),
                                    sqlread["termek_db"].ToString(),
                                    cellastring,
                                    ekezetconvert(sqlread["kiszerelesnev"].ToString()),
                                    sqlread["fizetett_ar"].ToString(),
                                    sqlread["termeknev"].ToString(),
                                    sqlread["asztal_rendeles_id"].ToString(),
                                    sqlread["modositok"].ToString()
                                });
                                }
                                // Example: items of 900 plus delivery fees of 300 give "1200"
                                // followed by fm.alappenznem.
                                innersum += sumhazhozfutardij;
                                vegosszeg.Text = innersum.ToString() + " " + fm.alappenznem;
                                sqlread.Close();
                            }
                        }
                        sqlconn.Close();
                    }
                }
                else
                {
                    // Without a selection the panel is cleared. mezokfrissit is not called on this
                    // path.
                    szamlaujranyom.Enabled = false;
                    modositas.Enabled = false;
                    futardij.Text = "";
                    zaras.Enabled = false;
                    szamla.Enabled = false;
                    // The handler is detached so that clearing the courier selection from code
                    // does not run futar_SelectedIndexChanged.
                    futar.SelectedIndexChanged -= new EventHandler(futar_SelectedIndexChanged);
                    futar.SelectedIndex = -1;
                    futar.SelectedIndexChanged += new EventHandler(futar_SelectedIndexChanged);
                    futar.Enabled = false;
                    rendeleslista.Rows.Clear();
                    vegosszeg.Text = "";
                    terkep.Enabled = false;
                    torles.Enabled = false;
                    fogadas.Enabled = false;
                }
            }
            catch (Exception a)
            {
                // Reports the failure through fm.hiba with a "rendelések" prefix.
                fm.hiba("rendelések"+a.Message + a.StackTrace);

            }
        }


        private void rendelesek_Resize(object sender, EventArgs e)
        {
            // Every resize recomputes the whole layout.
            meretvaltas();
        }


        /// <summary>
        /// Splits the client area into a left column (szuro above fuggorendeles) and a right column
        /// 320 pixels wide. The right column holds rendeleslista with the total, fee, courier and
        /// payment rows and the buttons stacked below it. SuspendLayout and ResumeLayout batch the
        /// moves into one layout pass.
        /// </summary>
        private void meretvaltas()
        {
            this.SuspendLayout();
            int top = 25;
            int left = 25;
            int szelesseg = 320;
            int bottom = 25;
            int w = this.ClientSize.Width;
            int h = this.ClientSize.Height;
            try
            {
                // The left column takes what remains after the margin, the right column and a
                // 20-pixel gap. Example: width 1200 gives 1200-25-320-20 = 835.
                szuro.Width = w - left - szelesseg - 20;
                szuro.Top = top;
                szuro.Left = left;
                // szuro.Height is read only after szurorendez(0) has run, so fuggorendeles is
                // sized from the arranged filter bar.
                szurorendez(0);



                fuggorendeles.Width = w - left - szelesseg - 20;
                // Example: height 800 and szuro height 60 give 800-25-25-10-60 = 680.
                fuggorendeles.Height = h - top - bottom - 10 - szuro.Height;
                fuggorendeles.Top = szuro.Bottom + 10;
                fuggorendeles.Left = left;

                rendeleslista.Width = szelesseg - 35;
                // 210 pixels plus the heights of two button rows are kept free under rendeleslista
                // for the stacked controls.
                rendeleslista.Height = h - bottom - top - 210 - modositas.Height - szamlaujranyom.Height;
                // Example: width 1200 puts rendeleslista at 890, and its width of 285 ends at
                // 1175.
                rendeleslista.Left = w - szelesseg + 10;
                rendeleslista.Top = top;
                
                vegosszegf.Left = rendeleslista.Left;
                vegosszegf.Top = rendeleslista.Bottom + 10;
                vegosszeg.Top = rendeleslista.Bottom + 10;
                vegosszeg.Left = vegosszegf.Right + 10;

                futardijf.Left = rendeleslista.Left;
                futardijf.Top = vegosszegf.Bottom + 10;
                // Each input fills the right column after its label, leaving 45 pixels for margins
                // and the gap.
                futardij.Width = szelesseg - 45 - futardijf.Width;
                futardij.Left = futardijf.Right + 10;
                futardij.Top = vegosszegf.Bottom + 10;

                futarf.Left = rendeleslista.Left;
                futarf.Top = futardij.Bottom + 10;
                futar.Width = szelesseg - 45 - futarf.Width;
                futar.Left = futarf.Right + 10;
                futar.Top = futardij.Bottom + 10;

                penznemf.Left = rendeleslista.Left;
                penznemf.Top = futar.Bottom + 10;
                penznem.Width = szelesseg - 45 - penznemf.Width;
                penznem.Left = penznemf.Right + 10;
                penznem.Top = futar.Bottom + 10;

                szamlaujranyom.Top = penznem.Bottom + 10;
                szamlaujranyom.Left = rendeleslista.Left;

                modositas.Top = szamlaujranyom.Bottom + 10;
                modositas.Left = rendeleslista.Right - modositas.Width;
                szamla.Top = modositas.Bottom + 10;
                szamla.Left = rendeleslista.Right - szamla.Width;
                terkep.Top = modositas.Bottom + 10;
                terkep.Left = rendeleslista.Left;
                zaras.Top = modositas.Bottom + 10;
                // Centres zaras in the space left between terkep and szamla. Example: list width
                // 285 and three buttons 80 wide give (285-240)/2 = 22 pixels after terkep.Right.
                zaras.Left = (rendeleslista.Width - terkep.Width - szamla.Width - zaras.Width) / 2 + terkep.Right;
                // torles shares a row with szamlaujranyom, aligned under zaras.
                torles.Top = szamlaujranyom.Bottom + 10;
                torles.Left = zaras.Left;

                // rendujra sits left of torles and modositas; fogadas in the free middle of
                // szamlaujranyom's row.
                fogadas.Top = szamlaujranyom.Top;
                fogadas.Left = zaras.Left;
                rendujra.Top = modositas.Top;
                rendujra.Left = rendeleslista.Left;
                this.Invalidate();
                this.ResumeLayout();
            }
            catch (Exception e)
            {
                // Layout errors are reported through fm.hiba. Suspended layout is not resumed on
                // this path.
                fm.hiba(e.Message + e.StackTrace);
            }
        }
        /// <summary>
        /// Reloads futarszuro with the couriers of the restaurant selected in this form's
        /// etteremlista. A "Minden" entry with id -1 comes first. The previous selection is kept if
        /// that courier is still listed, otherwise the first entry is chosen. After that
        /// mezokfrissit refreshes the panel.
        /// </summary>
        public void futarfrissit()
        {
            // Requires a selected item in etteremlista. This cast runs before the try, so a
            // missing selection throws to the caller.
            long etteremid = ((etteremtipus2)etteremlista.SelectedItem).ettermekid;
            // With nothing selected, eredeti is -1, the same id as the "Minden" entry.
            long eredeti = futarszuro.SelectedIndex != -1 ? ((futartipus)futarszuro.SelectedItem).futarid : -1;
            // Detached so that rebinding the list does not trigger filtering. It is reattached
            // after the try on both the success and failure paths.
            futarszuro.SelectedIndexChanged -= new EventHandler(futarszuro_SelectedIndexChanged);
            try
            {
                using (MySqlConnection sqlconn = new MySqlConnection(fm.DBdstring))
                {
                    sqlconn.Open();
                    List<futartipus> data = new List<futartipus>();
                    string sqlstr = "SELECT * FROM hazhoz_futar WHERE hazhoz_futar_etteremid = @etteremid AND invalid is null ORDER BY futarnev ";
                    using (MySqlCommand sqlcomm = new MySqlCommand(sqlstr, sqlconn))
                    {
                        sqlcomm.Parameters.AddWithValue("@etteremid", etteremid.ToString());
                        using (MySqlDataReader sqlread = sqlcomm.ExecuteReader())
                        {
                            futartipus mychild = new futartipus();
                            mychild.futarid = -1;
                            mychild.futarnev = "Minden";
                            data.Add(mychild);
                            // Counting starts at 1 because index 0 is the "Minden" entry.
                            int i = 1;
                            int ind = -1;
                            while (sqlread.Read())
                            {
                                mychild = new futartipus();
                                mychild.futarid = Convert.ToInt64(sqlread["futarid"]);
                                mychild.futarnev = printing.ekezetconvert(sqlread["futarnev"].ToString());
                                data.Add(mychild);
                                if (Convert.ToInt64(sqlread["futarid"]) == eredeti)
                                    ind = i;
                                i++;
                            }
                            sqlread.Close();
                            futarszuro.DataSource = data;
                            futarszuro.ValueMember = "futarid";
                            futarszuro.DisplayMember = "futarnev";
                            // A courier no longer listed falls back to index 0, "Minden".
                            if (ind != -1)
                                futarszuro.SelectedIndex = ind;
                            else
                                futarszuro.SelectedIndex = 0;
                            sqlread.Close();
                        }
                    }
                    sqlconn.Close();
                }
                mezokfrissit();
            }
            catch (Exception e)
            {
                fm.hiba("rendelesek "+e.Message + " " + e.StackTrace);
            }
            futarszuro.SelectedIndexChanged += new EventHandler(futarszuro_SelectedIndexChanged);
            // The handler is called by hand once, only when the selected id really changed.
            // Example: previous courier 5 was removed, so the list shows "Minden" (-1), which
            // differs from 5 and triggers the handler. When eredeti was already -1, nothing runs.
            if (((futartipus)futarszuro.SelectedItem).futarid != eredeti)
                futarszuro_SelectedIndexChanged(this, null);
        }

        private void rendelesek_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears fm.rendelesekform when this form closes.
            fm.rendelesekform = null;
        }

        /// <summary>
        /// Produces one byte per kept character. Letters with a case in the switch get the byte
        /// value written there. Other characters with a code below 255 are copied as their code,
        /// and every other character is dropped. Example: a three-character string whose last
        /// character is above 255 and not listed gives two bytes.
        /// </summary>
        public byte[] stringtoprinterformat(string str)
        {
            // Sized to the input length because no character produces more than one byte. j counts
            // the bytes actually written.
            byte[] nem = new byte[str.Length];
            int j = 0;

            for (int i = 0; i < str.Length; i++)
            {
                int x = str[i];
                // Switches on the character's numeric code, so each case matches exactly one
                // character.
                switch (x)
                {
                    case 225: //á  
                        nem[j] = Convert.ToByte(160);
                        j += 1;
                        break;
                    case 193: //Á  
                        nem[j] = Convert.ToByte(181);
                        j += 1;
                        break;
                    case 233: // é    
                        nem[j] = Convert.ToByte(130);
                        j += 1;
                        break;
                    case 201: //É   
                        nem[j] = Convert.ToByte(144);
                        j += 1;
                        break;
                    case 252: //ü
                        nem[j] = Convert.ToByte(129);
                        j += 1;
                        break;
                    case 220: //Ü   
                        nem[j] = Convert.ToByte(154);
                        j += 1;
                        break;
                    case 250: //ú
                        nem[j] = Convert.ToByte(163);
                        j += 1;
                        break;
                    case 218: //Ú   
                        nem[j] = Convert.ToByte(233);
                        j += 1;
                        break;
                    case 337: //ő  
                        nem[j] = Convert.ToByte(139);
                        j += 1;
                        break;
                    case 336: //Ő   
                        nem[j] = Convert.ToByte(138);
                        j += 1;
                        break;
                    case 246: //ö  
                        nem[j] = Convert.ToByte(148);
                        j += 1;
                        break;
                    case 214: //Ö   
                        nem[j] = Convert.ToByte(153);
                        j += 1;
                        break;
                    case 243: //ó  
                        nem[j] = Convert.ToByte(162);
                        j += 1;
                        break;
                    case 211: //Ó   
                        nem[j] = Convert.ToByte(224);
                        j += 1;
                        break;
                    case 237: //í   
                        nem[j] = Convert.ToByte(161);
                        j += 1;
                        break;
                    case 205: //Í   
                        nem[j] = Convert.ToByte(214);
                        j += 1;
                        break;
                    case 369: //ű   
                        nem[j] = Convert.ToByte(251);
                        j += 1;
                        break;
                    case 368: //Ű   
                        nem[j] = Convert.ToByte(235);
                        j += 1;
                        break;
                    default:
                        // The test is strictly below 255, so code 255 is also dropped.
                        if (str[i] < 255)
                        {
                            nem[j] = Convert.ToByte(str[i]);
                            j += 1;
                        }
                        break;
                }

            }

            // Copies just the j written bytes, so dropped characters leave no trailing zeros in
            // the result.
            byte[] nem2 = new byte[j];

            for (int i = 0; i < j; i++)
                nem2[i] = nem[i];

            return nem2;
        }
    }
}
