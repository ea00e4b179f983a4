/*
 * Builds one printout per row selected in the fuggorendeles grid, reading each order from MySQL
 * over one connection kept open for the whole run. For each order it finds the printer row for the
 * order's etteremid and fm.gepid. It then appends blocks to the string tkod in print order: the
 * cimkod block, fejlec and fejlec2, the item lines with their modifiers, the futardijm and
 * kedvezmenyek lines, the rows grouped by afa, up to three vegosszeg lines, szamlainfo and lablec.
 * Column positions are fixed fractions of the printer's karakterszam, and the running sums
 * vegforintok and kedvezmenyek grow while the item rows are read. A printer of tipus 1 gets a
 * printparameters3 object printed through a PrintDocument, any other tipus gets tkod queued as a
 * nyomtatas entry, and fm.nyomtatascheck runs once after the loop.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Drawing.Printing;


namespace RalnoBex
{
    public partial class rendelesek : Form
    {

        /// <summary>
        /// The grid's etteremid, asztalrendelesid, fizetoeszkozid and futardijm cells are the only
        /// per-order input read from the form; everything else comes from the database, from
        /// Program.szavak and from fm.
        /// </summary>
        private void szamlanyomtatas()
        {
            // One try covers the whole run, so an exception on one order also stops every order
            // after it and skips fm.nyomtatascheck; entries already added to fm.nyom.nyomtatassr
            // stay in that list.
            try
            {
                // All the main queries share this connection and run one after another, each
                // reader closed before the next command starts.
                using (var con = new MySqlConnection(fm.DBdstring))
                {
                    con.Open();
                    string sql = "";
                    // Loaded once per call and searched in memory for every order, both for the
                    // order's own fizetoeszkozid and for the entry with fizetoeszkozid 3 at the
                    // same etteremid.
                    List<penznemtype> penznemgrid = getfullpenznem(con);



                    // Each pass handles one selected row. All per-order state (p, t, afagridek,
                    // the texts and the sums) is created inside the loop, so only penznemgrid and
                    // the connection carry over between orders.
                    for (int h = 0; h < fuggorendeles.SelectedRows.Count; h++)
                    {


                        // t collects one termekektype per item line and is handed on as fizetgrid
                        // only on the tipus 1 path.
                        termekgridtype t = new termekgridtype();

                        // afagridek gets one entry per afa group from the grouping query, plus one
                        // more when futardijm is positive; it is also only handed on for tipus 1.
                        List<afabonttype> afagridek = new List<afabonttype>();

                        // Joins this machine's printer assignment to the printer row of the same
                        // etteremid; only the first returned row is read.
                        sql = "SELECT * FROM printer_gep_szamla  JOIN printer on printer_gep_szamla_etteremid = printer_etteremid AND printer_id = printerid WHERE printer_gep_szamla_etteremid = @etteremid AND gep_id = @gepid";
                        printerek p = new printerek();
                        using (var cmd = new MySqlCommand(sql, con))
                        {
                            cmd.Parameters.AddWithValue("@etteremid", fuggorendeles.SelectedRows[h].Cells["etteremid"].Value.ToString());
                            cmd.Parameters.AddWithValue("@gepid", fm.gepid.ToString());
                            using (var Reader1 = cmd.ExecuteReader())
                            {
                                // With no printer row this order is skipped; the remaining
                                // selected orders are still printed.
                                if (Reader1.HasRows)
                                {
                                    // The three nullable layout columns are copied only when they
                                    // are not NULL, so a NULL keeps whatever value a new printerek
                                    // starts with.
                                    Reader1.Read();
                                    p.printernev = Reader1["printernev"].ToString();
                                    if (!DBNull.Value.Equals(Reader1["karakterszam"])) p.karakterszam = Convert.ToInt32(Reader1["karakterszam"]);
                                    if (!DBNull.Value.Equals(Reader1["eleje_sor_szam"])) p.eleje_sor_szam = Convert.ToInt32(Reader1["eleje_sor_szam"]);
                                    if (!DBNull.Value.Equals(Reader1["vege_sor_szam"])) p.vege_sor_szam = Convert.ToInt32(Reader1["vege_sor_szam"]);
                                    // tipus is converted without a NULL check, so a NULL there
                                    // throws and ends the whole run through the outer catch.
                                    p.tipus = Convert.ToInt32(Reader1["tipus"]);
                                    // The ip column may carry a port after a colon. A value like
                                    // "name" gives port 9100, and "name:9101" gives "name" and
                                    // 9101. A non-numeric port makes Int32.Parse throw. Anything
                                    // after a second colon is ignored, because only ipport[1] is
                                    // read.
                                    string[] ipport = Reader1["ip"].ToString().Split(':');
                                    if (ipport.Length == 1)
                                    {
                                        p.ip = ipport[0];
                                        p.port = 9100;
                                    }
                                    else
                                    {
                                        p.ip = ipport[0];
                                        p.port = Int32.Parse(ipport[1]);
                                    }

                                    Reader1.Close();


                                }
                                else continue;

                            }
                        }
                        // These control strings are the same for every order and are inserted
                        // between text blocks. None of them contains '~', so the later
                        // Replace('~', ' ') on cimkod leaves them unchanged.
                        string vezerlokod_sortores = (char)27 + "t" + (char)18;
                        string vezerlokod_logo = "" + (char)28 + "p" + (char)1 + (char)0;
                        string vezerlokod_dup = (char)27 + "!" + (char)8;
                        string vezerlokod_normal = (char)27 + "!" + (char)0;
                        string vezerlokod_nullazas = (char)27 + "@"+(char)27+"t"+(char)2;
                        string vezerlokod_bal = (char)27 + "a" + (char)0;
                        string vezerlokod_koz = (char)27 + "a" + (char)1;
                        string vezerlokod_jobb = (char)27 + "a" + (char)2;
                        string vezerlokod_vg = (char)29 + "V" + (char)1;
                        string vezerlokod_normal_b1 = (char)29 + "!" + (char)0;
                        string vezerlokod_magas_b1 = (char)29 + "!" + (char)17;
                        // The separator line is karakterszam dashes plus a newline, for example 48
                        // dashes on a 48-column printer. With karakterszam 0 it is only the
                        // newline.
                        string feltetkertekifejs = "";

                        for (int i = 0; i < p.karakterszam; i++)
                        {
                            feltetkertekifejs += "-";
                        }
                        feltetkertekifejs += "\n";
                        // Column starts are fixed fractions of the width, truncated by the int
                        // cast. For karakterszam 48: maradekokfejlec is 10 (where termek_db goes),
                        // maradekokfejlec_nyit is 21 (unit price), maradekokfejlec_feltet is 27
                        // (afa column of the grouping) and maradekok_mini is 14 (netto column).
                        int maradekokfejlec = (int)(0.220 * p.karakterszam);
                        int maradekokfejlec_nyit = (int)(0.453 * p.karakterszam);
                        int maradekokfejlec_feltet = (int)(0.580 * p.karakterszam);
                        int maradekok_mini = (int)(0.310 * p.karakterszam);

                        string fejlec = "";
                        string fejlec2 = "";
                        string szamlainfo = "";
                        string lablec = "";
                        // Default layout used when the settings query returns no row. Otherwise it
                        // is replaced by the lines of szamlarendez, whose first line holds one
                        // alignment digit per text block.
                        string[] rendezeslist = { "2222", "16,16,16,16" };

                        // tkod collects the whole output of this order; every later block is
                        // appended to it in print order.
                        string tkod = vezerlokod_sortores;
                        // etteremid is kept as a long for matching penznemgrid, while the SQL
                        // parameters below take the same cell as a string.
                        long etteremid = Convert.ToInt64(fuggorendeles.SelectedRows[h].Cells["etteremid"].Value);
                        penznemtype alappenzid = null;
                        // The loop does not stop at a match, so when several entries share the
                        // fizetoeszkozid and etteremid, the last one wins. No match leaves
                        // alappenzid null, which only suppresses the third vegosszeg line.
                        for (int u = 0; u < penznemgrid.Count; u++)
                        {
                            if (Convert.ToInt64(fuggorendeles.SelectedRows[h].Cells["fizetoeszkozid"].Value) == penznemgrid[u].fizetoeszkozid && etteremid == penznemgrid[u].etteremid)
                            {
                                alappenzid = penznemgrid[u];
                            }
                        }

                        string cimkod = "";
                        string nev = "";

                        string varos = "";
                        string teleponszam = "";
                        string megjegyzessor = "";
                        string asztalrendelesmegjegyzes = "";
                        string pincer = "";
                        string futar = "";
                        string hosszunev = "";
                        string kezdoido = "";

                        // The inner joins to hazhoz_cimek and hazhoz_ugyfel mean an order without
                        // those rows returns nothing. Then every field below stays empty, and
                        // cimkod prints only its codes, the blank kezdoido and line breaks. IFNULL
                        // turns each optional column into '' so the != "" tests below work.
                        sql = "select kezdoido, IFNULL(hosszunev, '') as hosszunev,  IFNULL(futarnev, '') as futarnev, IFNULL(asztal_rendeles_megjegyzes, '') as asztal_rendeles_megjegyzes, IFNULL(nev, '') as nev, IFNULL(hazhoz_cimek.varos, '') as varos, IFNULL(utca, '') as utca , IFNULL(hazszam, '') as hazszam, IFNULL(emelet, '') as emelet, IFNULL(ajto, '') as ajto, IFNULL(kapucsengo, '') as kapucsengo  , IFNULL(telefonszam2, '') as telefonszam2   , IFNULL(telefonszam, '') as  telefonszam, IFNULL(megjegyzesszamla, '') as megjegyzesszamla from  asztal_rendeles  join hazhoz_cimek on hazhozcim_id = cimekid   JOIN hazhoz_ugyfel on ugyfelid = ugyfel_id  left JOIN hazhoz_futar on hazhozfutar_id = futarid AND hazhoz_futar_etteremid =  asztal_rendeles_etteremid  LEFT JOIN fizetoeszkoz ON fizetoeszkoz_etteremid = asztal_rendeles_etteremid AND fizetoeszkozid = elonyugta_penznem  where asztal_rendeles_etteremid = @etteremid AND asztalrendelesid = @asztalrendelesid";
                        using (var cmd = new MySqlCommand(sql, con))
                        {
                            cmd.Parameters.AddWithValue("@etteremid", fuggorendeles.SelectedRows[h].Cells["etteremid"].Value.ToString());
                            cmd.Parameters.AddWithValue("@asztalrendelesid", fuggorendeles.SelectedRows[h].Cells["asztalrendelesid"].Value.ToString());
                            using (var Reader1 = cmd.ExecuteReader())
                            {
                                if (Reader1.HasRows)
                                {
                                    Reader1.Read();
                                    // Text fields pass through printing.ekezetconvert before they
                                    // are printed; kezdoido is used as returned.
                                    futar = printing.ekezetconvert(Reader1["futarnev"].ToString());
                                    hosszunev = printing.ekezetconvert(Reader1["hosszunev"].ToString());
                                    kezdoido = Reader1["kezdoido"].ToString();
                                    nev = printing.ekezetconvert(Reader1["nev"].ToString());

                                    // varos, utca and hazszam are joined with spaces. Each
                                    // optional part is added with '~' before its Program.szavak
                                    // word: emelet "3" becomes "3.~" plus that word, and it shows
                                    // as "3. " plus the word after the Replace further down. These
                                    // words use fm.szlanyelvek, while the futar label below uses
                                    // fm.nyelvek.
                                    varos = printing.ekezetconvert(Reader1["varos"].ToString()) + " " + printing.ekezetconvert(Reader1["utca"].ToString()) + " " + printing.ekezetconvert(Reader1["hazszam"].ToString());
                                    if (Reader1["emelet"].ToString() != "") varos = varos + " " + printing.ekezetconvert(Reader1["emelet"].ToString()) + ".~" + Program.szavak[fm.szlanyelvek]["emelet"];
                                    if (Reader1["ajto"].ToString() != "") varos = varos + " " + printing.ekezetconvert(Reader1["ajto"].ToString()) + ".~" + Program.szavak[fm.szlanyelvek]["ajto"];
                                    if (Reader1["kapucsengo"].ToString() != "") varos = varos + " " + printing.ekezetconvert(Reader1["kapucsengo"].ToString()) + "~" + Program.szavak[fm.szlanyelvek]["kapucsengo"];

                                    // "06 " and both telefonszam columns are joined with spaces
                                    // even when one is empty. Unless the dbname setting equals the
                                    // literal compared here, the futar label and futar name follow
                                    // on a line of their own, ending with a newline.
                                    teleponszam = "06 " + printing.ekezetconvert(Reader1["telefonszam2"].ToString()) + " " + printing.ekezetconvert(Reader1["telefonszam"].ToString());
                                    if (fm.beallitas["dbname"] != "fruit_550") teleponszam = teleponszam + "\n" + Program.szavak[fm.nyelvek]["futar"] + ": " + futar + "\n";
                                    megjegyzessor = printing.ekezetconvert(Reader1["megjegyzesszamla"].ToString());
                                    asztalrendelesmegjegyzes = printing.ekezetconvert(Reader1["asztal_rendeles_megjegyzes"].ToString());

                                }



                            }
                        }

                        // cimkod opens with vezerlokod_dup and vezerlokod_magas_b1, so kezdoido,
                        // hosszunev, nev and varos are written under those codes. nev and varos go
                        // through fm.darabolas with half the width, for example 24 for
                        // karakterszam 48, and each returned piece gets its own line.
                        cimkod = vezerlokod_dup + vezerlokod_magas_b1 + kezdoido;
                        if (hosszunev != "") cimkod = cimkod + " - " + hosszunev;
                        cimkod = cimkod + "\n";
                        string[] nevstring = fm.darabolas(nev, p.karakterszam / 2);

                        for (int i = 0; i < nevstring.Length; i++)
                        {
                            cimkod = cimkod + nevstring[i] + "\n";
                        }

                        string[] varosstring = fm.darabolas(varos, p.karakterszam / 2);

                        for (int i = 0; i < varosstring.Length; i++)
                        {
                            cimkod = cimkod + varosstring[i] + "\n";
                        }

                        // The two normal codes come before teleponszam, so that text and the
                        // megjegyzes lines after it use the normal codes. The '~' characters are
                        // turned into spaces only after everything is joined.
                        cimkod = cimkod + vezerlokod_normal_b1 + vezerlokod_normal + teleponszam;
                        cimkod = cimkod.Replace('~', ' ');


                        // megjegyzések
                        if (megjegyzessor != "")
                        {
                            // megjegyzessor and asztalrendelesmegjegyzes use the full karakterszam
                            // in fm.darabolas, each piece on its own line; an empty text adds
                            // nothing.
                            string[] ne = fm.darabolas(megjegyzessor, p.karakterszam);

                            for (int i = 0; i < ne.Length; i++) cimkod = cimkod + ne[i] + "\n";
                        }
                        if (asztalrendelesmegjegyzes != "")
                        {
                            string[] ne = fm.darabolas(asztalrendelesmegjegyzes, p.karakterszam);

                            for (int i = 0; i < ne.Length; i++) cimkod = cimkod + ne[i] + "\n";
                        }

                        // cimkod is written after vezerlokod_bal and closed by the separator line.
                        tkod = tkod + vezerlokod_bal + cimkod + feltetkertekifejs;


                        // A missing or non-numeric futardijm cell makes Convert throw. The empty
                        // catch then leaves the value at 0, so that order gets no futardij line,
                        // no futardij afa row and nothing added to vegforintok.
                        double futardijm = 0;
                        try
                        {
                            futardijm = Convert.ToDouble(fuggorendeles.SelectedRows[h].Cells["futardijm"].Value);

                        }
                        catch { }

                        // Each of the five texts comes from a settings row of the same etteremid
                        // when one exists, otherwise from the helyszin row with helyszinid 1, and
                        // '' when both are missing. szamlakid is this order's
                        // x_rendeles_szamlak_id, or '' when there is none. Without that helyszin
                        // row no row returns, the four texts stay empty and rendezeslist keeps its
                        // default.
                        sql = "SELECT   IFNULL(IFNULL((SELECT value FROM settings WHERE settings_etteremid = helyszin_etteremid AND var = 'hazhozfejlec') ,  fejlec) , '') as fejlec,  IFNULL(IFNULL((SELECT value FROM settings WHERE settings_etteremid = helyszin_etteremid AND var = 'hazhozfejlec2') ,  fejlec2) , '') as fejlec2,  IFNULL(IFNULL((SELECT value FROM settings WHERE settings_etteremid = helyszin_etteremid AND var = 'hazhozlablec') ,  lablec) , '') as lablec,  IFNULL(IFNULL((SELECT value FROM settings WHERE settings_etteremid = helyszin_etteremid AND var = 'hazhozszamlainfo') ,  szamlainfo) , '') as szamlainfo,  IFNULL(IFNULL((SELECT value FROM settings WHERE settings_etteremid = helyszin_etteremid AND var = 'hazhozrendez') ,  szamlarendez) , '') as szamlarendez,  IFNULL((SELECT x_rendeles_szamlak_id FROM asztal_rendeles_szamlak  WHERE  asztal_rendeles_szamlak_etteremid = @etteremid AND x_asztal_rendeles_id = @asztalrendelesid), '') as szamlakid  FROM helyszin WHERE helyszin_etteremid = @etteremid AND helyszinid = 1";
                        using (var cmd = new MySqlCommand(sql, con))
                        {
                            cmd.Parameters.AddWithValue("@etteremid", fuggorendeles.SelectedRows[h].Cells["etteremid"].Value.ToString());
                            cmd.Parameters.AddWithValue("@asztalrendelesid", fuggorendeles.SelectedRows[h].Cells["asztalrendelesid"].Value.ToString());
                            using (var Reader1 = cmd.ExecuteReader())
                            {
                                if (Reader1.HasRows)
                                {
                                    Reader1.Read();
                                    fejlec = Reader1["fejlec"].ToString();
                                    fejlec2 = Reader1["fejlec2"].ToString();
                                    szamlainfo = Reader1["szamlainfo"].ToString();
                                    lablec = Reader1["lablec"].ToString();
                                    // The layout setting is one entry per line. An empty string
                                    // still splits into one element, so the blocks below test the
                                    // length of the first line.
                                    rendezeslist = Reader1["szamlarendez"].ToString().Split('\n');
                                    //változók:
                                    fejlec = fejlec.Replace("!:vipegy:!", "");
                                    fejlec2 = fejlec2.Replace("!:vipegy:!", "");
                                    szamlainfo = szamlainfo.Replace("!:vipegy:!", "");
                                    lablec = lablec.Replace("!:vipegy:!", ""); ;
                                    // Every token is replaced the same way in all four texts.
                                    // !:futar:! becomes the futar label, ": " and the futar name
                                    // read earlier, which is empty when the order had no futar
                                    // row.
                                    fejlec = fejlec.Replace("!:futar:!", Program.szavak[fm.nyelvek]["futar"] + ": " + futar);
                                    fejlec2 = fejlec2.Replace("!:futar:!", Program.szavak[fm.nyelvek]["futar"] + ": " + futar); ;
                                    szamlainfo = szamlainfo.Replace("!:futar:!", Program.szavak[fm.nyelvek]["futar"] + ": " + futar); ;
                                    lablec = lablec.Replace("!:futar:!", Program.szavak[fm.nyelvek]["futar"] + ": " + futar); ;


                                    // pincer is never assigned in this method, so !:pincer:! is
                                    // removed just like the tokens replaced with "" below.
                                    fejlec = fejlec.Replace("!:pincer:!", pincer);
                                    fejlec2 = fejlec2.Replace("!:pincer:!", pincer);
                                    szamlainfo = szamlainfo.Replace("!:pincer:!", pincer);
                                    lablec = lablec.Replace("!:pincer:!", pincer);

                                    fejlec = fejlec.Replace("!:pincer2:!", "");
                                    fejlec2 = fejlec2.Replace("!:pincer2:!", "");
                                    szamlainfo = szamlainfo.Replace("!:pincer2:!", "");
                                    lablec = lablec.Replace("!:pincer2:!", "");

                                    fejlec = fejlec.Replace("!:asztal:!", "");
                                    fejlec2 = fejlec2.Replace("!:asztal:!", "");
                                    szamlainfo = szamlainfo.Replace("!:asztal:!", "");
                                    lablec = lablec.Replace("!:asztal:!", "");


                                    fejlec = fejlec.Replace("!:vipcim:!", "");
                                    fejlec2 = fejlec2.Replace("!:vipcim:!", "");
                                    szamlainfo = szamlainfo.Replace("!:vipcim:!", "");
                                    lablec = lablec.Replace("!:vipcim:!", "");

                                    fejlec = fejlec.Replace("!:pult:!", "");
                                    fejlec2 = fejlec2.Replace("!:pult:!", "");
                                    szamlainfo = szamlainfo.Replace("!:pult:!", "");
                                    lablec = lablec.Replace("!:pult:!", "");

                                    fejlec = fejlec.Replace("!:vipszam:!", "");
                                    fejlec2 = fejlec2.Replace("!:vipszam:!", "");
                                    szamlainfo = szamlainfo.Replace("!:vipszam:!", "");
                                    lablec = lablec.Replace("!:vipszam:!", "");

                                    fejlec = fejlec.Replace("!:vipszam:!", "");
                                    fejlec2 = fejlec2.Replace("!:vipszam:!", "");
                                    szamlainfo = szamlainfo.Replace("!:vipszam:!", "");
                                    lablec = lablec.Replace("!:vipszam:!", "");

                                    // !:terminal:! becomes the terminal label from Program.szavak,
                                    // ": " and fm.gepid.
                                    fejlec = fejlec.Replace("!:terminal:!", Program.szavak[fm.nyelvek]["terminal"] + ": " + fm.gepid);
                                    fejlec2 = fejlec2.Replace("!:terminal:!", Program.szavak[fm.nyelvek]["terminal"] + ": " + fm.gepid);
                                    szamlainfo = szamlainfo.Replace("!:terminal:!", Program.szavak[fm.nyelvek]["terminal"] + ": " + fm.gepid);
                                    lablec = lablec.Replace("!:terminal:!", Program.szavak[fm.nyelvek]["terminal"] + ": " + fm.gepid);

                                    // The time is taken once per order, so !:datum:! (format "G",
                                    // date and time) and !:datu:! (format "d", short date) agree
                                    // across all four texts; both use a culture built from the
                                    // current culture's name.
                                    System.DateTime localDate = System.DateTime.Now;
                                    var culture = new System.Globalization.CultureInfo(System.Globalization.CultureInfo.CurrentCulture.Name);

                                    fejlec = fejlec.Replace("!:datum:!", localDate.ToString("G", culture));
                                    fejlec2 = fejlec2.Replace("!:datum:!", localDate.ToString("G", culture));
                                    szamlainfo = szamlainfo.Replace("!:datum:!", localDate.ToString("G", culture));
                                    lablec = lablec.Replace("!:datum:!", localDate.ToString("G", culture));

                                    fejlec = fejlec.Replace("!:datu:!", localDate.ToString("d", culture));
                                    fejlec2 = fejlec2.Replace("!:datu:!", localDate.ToString("d", culture));
                                    szamlainfo = szamlainfo.Replace("!:datu:!", localDate.ToString("d", culture));
                                    lablec = lablec.Replace("!:datu:!", localDate.ToString("d", culture));

                                    fejlec = fejlec.Replace("!:vipnev:!", "");
                                    fejlec2 = fejlec2.Replace("!:vipnev:!", "");
                                    szamlainfo = szamlainfo.Replace("!:vipnev:!", "");
                                    lablec = lablec.Replace("!:vipnev:!", "");

                                    fejlec = fejlec.Replace("!:vipjova:!", "");
                                    fejlec2 = fejlec2.Replace("!:vipjova:!", "");
                                    szamlainfo = szamlainfo.Replace("!:vipjova:!", "");
                                    lablec = lablec.Replace("!:vipjova:!", "");

                                    fejlec = fejlec.Replace("!:rendelesszam:!", "");
                                    fejlec2 = fejlec2.Replace("!:rendelesszam:!", "");
                                    szamlainfo = szamlainfo.Replace("!:rendelesszam:!", "");
                                    lablec = lablec.Replace("!:rendelesszam:!", "");



                                    // !:szamla:! becomes szamlakid, which is '' when the order has
                                    // no asztal_rendeles_szamlak row.
                                    fejlec = fejlec.Replace("!:szamla:!", Reader1["szamlakid"].ToString());
                                    fejlec2 = fejlec2.Replace("!:szamla:!", Reader1["szamlakid"].ToString());
                                    szamlainfo = szamlainfo.Replace("!:szamla:!", Reader1["szamlakid"].ToString());
                                    lablec = lablec.Replace("!:szamla:!", Reader1["szamlakid"].ToString());






                                }
                                Reader1.Close();
                            }
                        }


                        // A non-empty text is written after its alignment code and passed through
                        // htmlfeldolgoz with p.karakterszam, followed by a newline. An empty text
                        // adds nothing, not even the alignment code.
                        if (fejlec != "")
                        {


                            // Example: a first layout line "23" gives vezerlokod_koz for fejlec
                            // and vezerlokod_jobb for fejlec2, while szamlainfo and lablec get
                            // vezerlokod_bal. Any other character, such as '1', also gives
                            // vezerlokod_bal. A value saved with "\r\n" line ends keeps a trailing
                            // '\r', which counts toward the length.
                            if (rendezeslist[0].Length < 1)
                            {
                                tkod = tkod + vezerlokod_bal;
                            }
                            else
                            {

                                // The first character of the layout line aligns fejlec; the
                                // later blocks read characters 1 to 3, each left-aligned when the
                                // line is too short for it.
                                if (rendezeslist[0][0] == '2') tkod = tkod + vezerlokod_koz;
                                else if (rendezeslist[0][0] == '3') tkod = tkod + vezerlokod_jobb;
                                else tkod = tkod + vezerlokod_bal;
                            }

                            tkod = tkod + htmlfeldolgoz(fejlec, p.karakterszam) + "\n";
                        }

                        // vezerlokod_logo is written between fejlec and fejlec2 whether or not
                        // either text exists, with vezerlokod_koz before it and vezerlokod_bal
                        // after it.
                        tkod = tkod + vezerlokod_koz + vezerlokod_logo + vezerlokod_bal;
                        if (fejlec2 != "")
                        {
                            if (rendezeslist[0].Length < 2)
                            {
                                tkod = tkod + vezerlokod_bal;
                            }
                            else
                            {

                                if (rendezeslist[0][1] == '2') tkod = tkod + vezerlokod_koz;
                                else if (rendezeslist[0][1] == '3') tkod = tkod + vezerlokod_jobb;
                                else tkod = tkod + vezerlokod_bal;
                            }

                            tkod = tkod + htmlfeldolgoz(fejlec2, p.karakterszam) + "\n";
                        }

                        // tételsorok


                        double vegforintok = 0;
                        // vegforintok ends up as the sum of the paid line totals plus a positive
                        // futardijm. kedvezmenyek is the list value minus the paid value, summed
                        // over the item lines.
                        double kedvezmenyek = 0;
                        tkod = tkod + vezerlokod_bal;
                        string sor = "";
                        // p.eleje_sor_szam blank lines come before the item heading.
                        for (int i = 0; i < p.eleje_sor_szam; i++) tkod = tkod + "\n";

                        // Rows are grouped by ter_ki_id, modositok and extra_modos, so repeats of
                        // the same item with the same modifiers print as one line with summed
                        // termek_db; rows with a storno_id are left out. The name is forditas for
                        // the given nyelvid when a szavak row exists, otherwise termek.nev. Rows
                        // with etteremid -100 in termek, termek_kiszereles and kiszereles join for
                        // every etteremid.
                        sql = "SELECT sum(termek_db) as termek_db, IFNULL(forditas, ifnull(termek.nev, '')) as termek_nev, ifnull(kiszerelesnev, '') as kiszerelesnev, IFNULL(fizetett_ar, 0) as  fizetett_ar , ifnull(termek_ar, 0) as termek_ar, IFNULL(modosito_osszeg, 0) as modosito_osszeg, IFNULL(modositok, '') as modositok    FROM rendeles  JOIN termek ON (rendeles_etteremid = termek_etteremid OR termek_etteremid = -100) AND rendeles.termek_id = termekid  LEFT JOIN  szavak ON rendeles_etteremid = szavak_etteremid AND  termekid = tablaid AND nyelvid = @nyelvid AND tablanev = 'termek'  JOIN termek_kiszereles ON (rendeles_etteremid = termek_kiszereles_etteremid OR termek_kiszereles_etteremid = -100) AND  ter_ki_id = termekkiszerelesid  JOIN kiszereles ON (rendeles_etteremid = kiszereles_etteremid OR kiszereles_etteremid = -100) AND   kiszereles_id = kiszerelesid  WHERE rendeles_etteremid = @etteremid AND  storno_id is null AND  asztal_rendeles_id = @asztalrendelesid GROUP BY ter_ki_id, modositok, extra_modos ";


                        using (var cmd = new MySqlCommand(sql, con))
                        {
                            // nyelvid is fm.szlanyelvek plus one, so index 0 in Program.szavak
                            // pairs with nyelvid 1 in the szavak table.
                            cmd.Parameters.AddWithValue("@nyelvid", (fm.szlanyelvek + 1).ToString());
                            cmd.Parameters.AddWithValue("@etteremid", fuggorendeles.SelectedRows[h].Cells["etteremid"].Value.ToString());
                            cmd.Parameters.AddWithValue("@asztalrendelesid", fuggorendeles.SelectedRows[h].Cells["asztalrendelesid"].Value.ToString());
                            // The heading is built by padding. The tetel word is padded to
                            // maradekokfejlec, the menny word to maradekokfejlec_nyit + 1, then
                            // the ar word follows, and the osszeg word ends at karakterszam. The
                            // pad loops start at the current length, so a word longer than its
                            // column pushes the rest right instead of being cut.
                            sor = Program.szavak[fm.szlanyelvek]["tetel"];
                            for (int i = sor.Length; i < maradekokfejlec; i++)
                            {
                                sor = sor + " ";
                            }
                            sor = sor + Program.szavak[fm.szlanyelvek]["menny"];


                            for (int i = sor.Length; i < maradekokfejlec_nyit + 1; i++)
                            {
                                sor = sor + " ";
                            }
                            sor = sor + Program.szavak[fm.szlanyelvek]["ar"];// jelenlegi sor

                            for (int i = sor.Length + Program.szavak[fm.szlanyelvek]["osszeg"].Length; i < p.karakterszam; i++)
                            {
                                sor = sor + " ";
                            }
                            sor = sor + Program.szavak[fm.szlanyelvek]["osszeg"];



                            //választó
                            tkod = tkod + vezerlokod_dup + sor + vezerlokod_normal + "\n" + feltetkertekifejs;
                            using (var Reader1 = cmd.ExecuteReader())
                            {
                                // Each row prints its name lines, then one line of count, " x ",
                                // unit price and line total. With fm.alappenzkerek 0, termek_db 2,
                                // termek_ar 1000, modosito_osszeg 200 and fizetett_ar 1100 print
                                // "2 x" at column 10, unit price 1200 and total 2400. vegforintok
                                // grows by 2200 and kedvezmenyek by 2400 - 2200 = 200.
                                while (Reader1.Read())
                                {

                                    //név kiírás
                                    sor = ekezetconvert(Reader1["termek_nev"].ToString() + " " + Reader1["kiszerelesnev"].ToString());

                                    // te.termeknev_teljes keeps the whole joined name, while the
                                    // printed copy is cut by fm.darabolas at the full width.
                                    termekektype te = new termekektype();
                                    te.termeknev_teljes = sor;
                                    te.menu_id = null;

                                    string[] termeknevstring = fm.darabolas(sor, p.karakterszam);

                                    for (int i = 0; i < termeknevstring.Length; i++)
                                    {
                                        tkod = tkod + termeknevstring[i] + "\n";
                                    }

                                    sor = "";
                                    for (int i = 0; i < maradekokfejlec; i++)
                                    {
                                        sor = sor + " ";
                                    }
                                    // darab kiírás
                                    sor = sor + Reader1["termek_db"].ToString() + " x ";

                                    // The test uses fizetett_ar plus modosito_osszeg, not the
                                    // printed termek_ar sum. When it is negative, the pad stops at
                                    // maradekokfejlec_nyit instead of one column later, so one
                                    // fewer space comes before the unit price.
                                    if ((Convert.ToDouble(Reader1["fizetett_ar"]) + Convert.ToDouble(Reader1["modosito_osszeg"])) >= 0)
                                    {
                                        for (int i = sor.Length; i < maradekokfejlec_nyit + 1; i++)
                                        { sor = sor + " "; }
                                    }
                                    else
                                    {
                                        for (int i = sor.Length; i < maradekokfejlec_nyit; i++)
                                        {
                                            sor = sor + " ";
                                        }
                                    }

                                    System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();
                                    nfi.NumberDecimalSeparator = ",";
                                    // termek_db comes from a SUM and is read as text; any '.' is
                                    // turned into ',' and parsed with a NumberFormatInfo whose
                                    // decimal separator is ',', so "1.5" gives 1.5. The result is
                                    // rounded to 4 decimals.
                                    double darab = Math.Round(Convert.ToDouble(Reader1["termek_db"].ToString().Replace(".", ","), nfi), 4);
                                    //kedvezmények
                                    kedvezmenyek = kedvezmenyek + (Math.Round(darab * Math.Round(Convert.ToDouble(Reader1["termek_ar"]) + Convert.ToDouble(Reader1["modosito_osszeg"]), fm.alappenzkerek), fm.alappenzkerek) - Math.Round(darab * Convert.ToDouble(Reader1["fizetett_ar"]), fm.alappenzkerek));
                                    vegforintok = vegforintok + Math.Round(darab * Convert.ToDouble(Reader1["fizetett_ar"]), fm.alappenzkerek);
                                    //egységár első rész kiírás
                                    sor = sor + Math.Round(Convert.ToDouble(Reader1["termek_ar"]) + Convert.ToDouble(Reader1["modosito_osszeg"]), fm.alappenzkerek).ToString() + " " + fm.alappenznem;
                                    //összeg második rész

                                    string osszeg = Math.Round(darab * Math.Round(Convert.ToDouble(Reader1["termek_ar"]) + Convert.ToDouble(Reader1["modosito_osszeg"]), fm.alappenzkerek), fm.alappenzkerek).ToString() + " " + fm.alappenznem;

                                    // Pads so the line total ends exactly at karakterszam. When
                                    // the text is already too long, nothing is added and the line
                                    // runs past the width.
                                    for (int i = (sor.Length + osszeg.Length); i < p.karakterszam; i++)
                                    {
                                        sor = sor + " ";
                                    }
                                    tkod = tkod + sor + osszeg + "\n";

                                    // te keeps the list total, the paid total and darab for the
                                    // tipus 1 path, rounded exactly as in the printed text.
                                    te.teljesarmod = Math.Round(darab * Math.Round(Convert.ToDouble(Reader1["termek_ar"]) + Convert.ToDouble(Reader1["modosito_osszeg"]), fm.alappenzkerek), fm.alappenzkerek);
                                    te.termekarmod = Math.Round(darab * Convert.ToDouble(Reader1["fizetett_ar"]), fm.alappenzkerek);
                                    te.termekdarab = darab;


                                    // módosítók
                                    if (Reader1["modositok"].ToString() != "")
                                    {

                                        //módosítószámláló

                                        using (var conmod = new MySqlConnection(fm.DBdstring))
                                        {

                                            // A second connection is opened for each item row with
                                            // modifiers, because Reader1 is still open on con and
                                            // a MySQL connection allows one open reader at a time.
                                            conmod.Open();
                                            // Only the first line of modositok is used, split on
                                            // commas. For example, "5,5,7" gives three entries and
                                            // the parameters @mod0 to @mod2 with trimmed values.
                                            // The IN list holds only parameter names, so the ids
                                            // never enter the SQL text.
                                            string[] modtomb = Reader1["modositok"].ToString().Split('\n')[0].Split(',');
                                            List<string> modparamok = new List<string>();
                                            for (int i = 0; i < modtomb.Length; i++) modparamok.Add("@mod" + i);

                                            // Only modifiers with felar above 0 are returned, so
                                            // modifiers without a felar add no lines.
                                            sql = "SELECT modositoid, IFNULL(modosito_nev, '') as modosito_nev, IFNULL(felar, 0) as felar  from modositok WHERE (modositok_etteremid = -100 OR modositok_etteremid = @etteremid) AND  felar> 0 AND  modositoid IN (" + string.Join(",", modparamok) + ")";



                                            using (var Readermod = new MySqlCommand(sql, conmod))
                                            {
                                                Readermod.Parameters.AddWithValue("@etteremid", fuggorendeles.SelectedRows[h].Cells["etteremid"].Value.ToString());
                                                for (int i = 0; i < modtomb.Length; i++) Readermod.Parameters.AddWithValue("@mod" + i, modtomb[i].Trim());

                                                using (var Reader11 = Readermod.ExecuteReader())
                                                {

                                                    while (Reader11.Read())
                                                    {
                                                        // db counts how often the returned modositoid occurs
                                                        // among the split entries, by exact string
                                                        // comparison. For "5,5,7" the row for 5 gets db 2.
                                                        // Modifier prices are printed here but not added to
                                                        // vegforintok or kedvezmenyek.
                                                        int db = 0;
                                                        for (int i = 0; i < modtomb.Length; i++)
                                                        {
                                                            if (modtomb[i] == Reader11["modositoid"].ToString()) db++;
                                                        }
                                                        modositoktype mo = new modositoktype();

                                                        mo.modosito_nev = (ekezetconvert(Reader11["modosito_nev"].ToString()));
                                                        mo.modosito_darab = db;
                                                        if (!DBNull.Value.Equals(Reader11["felar"])) mo.modosito_teljesar = Math.Round(Convert.ToDouble(Reader11["felar"]), fm.alappenzkerek);



                                                        // The modosito_nev and rounded felar in parentheses
                                                        // are cut to karakterszam - 3 and indented by three
                                                        // spaces. A separate line then gives db and " x "
                                                        // starting at column maradekokfejlec.
                                                        string[] moditostring = fm.darabolas(ekezetconvert(Reader11["modosito_nev"].ToString()) + " (" + Math.Round(Convert.ToDouble(Reader11["felar"]), fm.alappenzkerek).ToString() + ")", (p.karakterszam - 3));

                                                        for (int i = 0; i < moditostring.Length; i++)
                                                        {
                                                            tkod = tkod + "   " + moditostring[i] + "\n";
                                                        }

                                                        sor = "";
                                                        for (int i = 0; i < maradekokfejlec; i++)
                                                        {
                                                            sor = sor + " ";
                                                        }
                                                        // darab kiírás
                                                        sor = sor + db.ToString() + " x ";
                                                        tkod = tkod + sor + "\n";
                                                        te.modositok.Add(mo);

                                                    }
                                                    Reader11.Close();

                                                }

                                            }
                                        }
                                    }

                                    // te is added for every item row, with or without modifiers.
                                    t.termekek.Add(te);

                                }
                                Reader1.Close();
                            }
                        }
                        // A positive futardijm adds a line with the futardij word, then a "1 x"
                        // line laid out like an item line, with the rounded value as both unit
                        // price and total. That value is added to vegforintok but not to
                        // kedvezmenyek.
                        if (futardijm > 0)

                        {
                            tkod = tkod + Program.szavak[fm.szlanyelvek]["futardij"] + "\n";

                            //kötött sor kiírás: 
                            sor = "";
                            for (int i = 0; i < maradekokfejlec; i++) sor = sor + " "; // kiírás         
                            sor = sor + "1 x ";
                            for (int i = sor.Length; i < maradekokfejlec_nyit + 1; i++) sor = sor + " ";
                            sor = sor + Math.Round(futardijm, fm.alappenzkerek).ToString() + " " + fm.alappenznem;  // egységár első feleírás
                            vegforintok = vegforintok + Math.Round(futardijm, fm.alappenzkerek);
                            string osszeg = Math.Round(futardijm, fm.alappenzkerek).ToString() + " " + fm.alappenznem; // összeg meghatározás

                            for (int i = sor.Length + osszeg.Length; i < p.karakterszam; i++) sor = sor + " ";
                            tkod = tkod + sor + osszeg + "\n";

                        }


                        // The kedvezmenyek line shows only when the rounded sum is above zero, for
                        // example 200 from the item example; a negative sum prints nothing. Its
                        // pad stops at maradekokfejlec_nyit so the leading "-" comes one column
                        // earlier. The amount is not subtracted from vegforintok, which already
                        // holds the paid values.
                        if (Math.Round(kedvezmenyek, fm.alappenzkerek) > 0)
                        {
                            //extrasorok
                            tkod = tkod + Program.szavak[fm.szlanyelvek]["kedvezmeny"] + "\n";
                            //kötött sor kiírás: 
                            sor = "";
                            for (int i = 0; i < maradekokfejlec; i++) sor = sor + " "; // kiírás
                            sor = sor + "1 x ";
                            for (int i = sor.Length; i < maradekokfejlec_nyit; i++) sor = sor + " ";
                            sor = sor + "-" + Math.Round(kedvezmenyek, fm.alappenzkerek).ToString() + " " + fm.alappenznem;  // egységár első feleírás                           
                            string osszeg = ("-" + Math.Round(kedvezmenyek, fm.alappenzkerek).ToString() + " " + fm.alappenznem); // összeg meghatározás

                            for (int i = sor.Length + osszeg.Length; i < p.karakterszam; i++) sor = sor + " ";
                            tkod = tkod + sor + osszeg + "\n";
                        }
                        tkod = tkod + feltetkertekifejs;
                        sor = "";

                        //áfa legenda
                        for (int i = 0; i < maradekok_mini; i++)
                        {
                            sor = sor + " ";
                        }
                        // The grouping heading puts the netto word at maradekok_mini and the afa
                        // word at maradekokfejlec_feltet, and ends the brutto word at
                        // karakterszam, all between vezerlokod_dup and vezerlokod_normal.
                        sor = sor + Program.szavak[fm.szlanyelvek]["netto"];
                        for (int i = sor.Length; i < maradekokfejlec_feltet; i++)
                        {
                            sor = sor + " ";
                        }
                        sor = sor + Program.szavak[fm.szlanyelvek]["afa"];

                        for (int i = (sor.Length + Program.szavak[fm.szlanyelvek]["brutto"].Length); i < p.karakterszam; i++)
                        {
                            sor = sor + " ";
                        }
                        tkod = tkod + vezerlokod_dup + sor + Program.szavak[fm.szlanyelvek]["brutto"] + vezerlokod_normal + "\n" + feltetkertekifejs;
                        // Groups the non-storno rows by afa_nev and rate, where a row's rafaertek
                        // overrides afa_ertek. brutto sums termek_db times fizetett_ar, netto
                        // divides each row by 1 + rate/100, and afa is the remainder. At rate 27,
                        // brutto 2700 gives netto 2125.98 and afa 574.02, printed as 2126 and 574
                        // with fm.alappenzkerek 0.
                        sql = "SELECT afaid, afa_nev, IFNULL( rendeles.rafaertek, afa_ertek  ) as  afa_ertek,  sum( termek_db * (IFNULL(fizetett_ar, 0)   )) as brutto , SUM(termek_db * (IFNULL(fizetett_ar, 0)     )   / (1 + IFNULL( rendeles.rafaertek, afa_ertek  )/100.00)  )       as netto  , SUM(termek_db * (IFNULL(fizetett_ar, 0)    )   * (1 - 1 / (1 + IFNULL( rendeles.rafaertek, afa_ertek  )/100.00))  )  as afa  FROM rendeles  JOIN termek on (rendeles_etteremid = termek_etteremid OR termek_etteremid = -100) AND rendeles.termek_id = termekid  JOIN afa on (rendeles_etteremid = afa_etteremid OR afa_etteremid = -100) AND afaid = afa_id  JOIN termek_kiszereles ON (rendeles_etteremid = termek_kiszereles_etteremid OR termek_kiszereles_etteremid = -100) AND ter_ki_id = termekkiszerelesid  JOIN kiszereles ON (rendeles_etteremid = kiszereles_etteremid OR kiszereles_etteremid= -100) AND kiszereles_id = kiszerelesid  WHERE  rendeles_etteremid = @etteremid AND storno_id is null AND asztal_rendeles_id = @asztalrendelesid GROUP BY afa_nev, IFNULL( rendeles.rafaertek, afa_ertek  ) ";
                        using (var cmd = new MySqlCommand(sql, con))
                        {
                            cmd.Parameters.AddWithValue("@etteremid", fuggorendeles.SelectedRows[h].Cells["etteremid"].Value.ToString());
                            cmd.Parameters.AddWithValue("@asztalrendelesid", fuggorendeles.SelectedRows[h].Cells["asztalrendelesid"].Value.ToString());
                            //extrasorok
                            using (var Reader1 = cmd.ExecuteReader())
                            {

                                while (Reader1.Read())
                                {
                                    //kiírás
                                    sor = ekezetconvert(Reader1["afa_nev"].ToString());
                                    // The name is followed by netto from maradekok_mini, afa from
                                    // maradekokfejlec_feltet and brutto ending at karakterszam.
                                    // Each number is rounded on its own, so printed netto plus afa
                                    // can differ from brutto by one unit of the last decimal.
                                    for (int i = sor.Length; i < maradekok_mini; i++) sor = sor + " ";
                                    sor = sor + Math.Round(Convert.ToDouble(Reader1["netto"].ToString()), fm.alappenzkerek).ToString();
                                    for (int i = sor.Length; i < maradekokfejlec_feltet; i++) sor = sor + " ";
                                    sor = sor + Math.Round(Convert.ToDouble(Reader1["afa"].ToString()), fm.alappenzkerek).ToString();
                                    for (int i = (sor.Length + Math.Round(Convert.ToDouble(Reader1["brutto"].ToString()), fm.alappenzkerek).ToString().Length); i < p.karakterszam; i++) sor = sor + " ";
                                    tkod = tkod + sor + Math.Round(Convert.ToDouble(Reader1["brutto"].ToString()), fm.alappenzkerek).ToString() + "\n";

                                    //áfa listához
                                    afabonttype af = new afabonttype();
                                    af.afanev = ekezetconvert(Reader1["afa_nev"].ToString());
                                    af.afa_ertek = Convert.ToDouble(Reader1["afa_ertek"]);
                                    af.brutto = Math.Round(Convert.ToDouble(Reader1["brutto"]), fm.alappenzkerek);
                                    af.netto = Math.Round(Convert.ToDouble(Reader1["netto"]), fm.alappenzkerek);
                                    // af.afa is brutto minus netto after both are rounded, not the
                                    // query's afa value.
                                    af.afa = af.brutto - af.netto;
                                    afagridek.Add(af);

                                }
                                Reader1.Close();
                            }


                        }


                        if (futardijm > 0)
                        {


                            sor = Program.szavak[fm.szlanyelvek]["futardij"];

                            //áfalista hozzáadás

                            afabonttype aflista = new afabonttype();
                            aflista.afanev = (sor);
                            // The futardij row uses fm.futardijafa as its rate. A futardijm of 500
                            // at 27 gives netto 393.70, shown as 394, and afa 500 - 394 = 106.
                            aflista.netto = Math.Round(futardijm / (1 + (fm.futardijafa / 100.0)), fm.alappenzkerek);
                            aflista.brutto = Math.Round(futardijm, fm.alappenzkerek);

                            aflista.afa = aflista.brutto - aflista.netto;
                            afagridek.Add(aflista);


                            for (int i = sor.Length; i < maradekok_mini; i++) sor = sor + " ";
                            sor = sor + Math.Round((futardijm / (1 + (fm.futardijafa / 100.0))), fm.alappenzkerek).ToString();
                            for (int i = sor.Length; i < maradekokfejlec_feltet; i++) sor = sor + " ";
                            sor = sor + Math.Round((futardijm - Math.Round((futardijm / (1 + (fm.futardijafa / 100.0))), fm.alappenzkerek)), fm.alappenzkerek).ToString();
                            for (int i = (sor.Length + Math.Round(futardijm, fm.alappenzkerek).ToString().Length); i < p.karakterszam; i++) sor = sor + " ";
                            tkod = tkod + sor + Math.Round(futardijm, fm.alappenzkerek).ToString() + "\n";

                        }
                        //végösszeg
                        tkod = tkod + feltetkertekifejs;

                        // Both flags start at 1. The third layout line, split on commas, sets
                        // forintkiemel to 2 when its first entry is "1", and euroinkiemel to 2
                        // when its second entry is "1". The default rendezeslist has no third
                        // line, so both stay 1.
                        int forintkiemel = 1;
                        int euroinkiemel = 1;
                        if (rendezeslist.Length > 2)
                        {

                            string[] rendezes = rendezeslist[2].Split(',');
                            if (rendezes.Length != 0)
                                if (rendezes[0] == "1") forintkiemel = 2;
                            if (rendezes.Length > 1)
                                if (rendezes[1] == "1") euroinkiemel = 2;
                        }




                        // vegforintok is printed with plain ToString. With a flag of 2, the amount
                        // follows vezerlokod_magas_b1 and the padding reserves twice its length.
                        // On width 48, a 10-character label and a 9-character amount get 29 spaces
                        // with flag 1 and 20 spaces with flag 2.
                        sor = vegforintok.ToString() + " " + fm.alappenznem;
                        string s = (Program.szavak[fm.szlanyelvek]["vegosszeg"]);

                        for (int i = s.Length + forintkiemel * sor.Length; i < p.karakterszam; i++) s = s + " ";
                        tkod = tkod + vezerlokod_dup + s + (forintkiemel == 1 ? vezerlokod_normal_b1 : vezerlokod_magas_b1) + sor + vezerlokod_normal_b1 + vezerlokod_normal + "\n";


                        double? euroar = null;
                        int euroindex = -1;
                        // Finds the fizetoeszkozid 3 entry at this etteremid; the last match wins,
                        // and euroar stays null when there is none.
                        for (int i = 0; i < penznemgrid.Count; i++)
                            if (3 == penznemgrid[i].fizetoeszkozid && etteremid == penznemgrid[i].etteremid)
                            {
                                euroindex = i;
                                euroar = penznemgrid[euroindex].arfolyam;
                            }

                        // This line prints only when fm.nyelvek is 0, the entry exists and its
                        // arfolyam is not 1. It shows vegforintok divided by arfolyam and rounded
                        // to 2 decimals, for example 2700 / 400 = 6.75, followed by rnev. Its
                        // label always comes from Program.szavak[1].
                        if (fm.nyelvek == 0 && euroindex != -1)
                        {

                            if (penznemgrid[euroindex].arfolyam != 1)
                            {

                                sor = Math.Round(vegforintok / penznemgrid[euroindex].arfolyam, 2).ToString() + " " + penznemgrid[euroindex].rnev;
                                s = (Program.szavak[1]["vegosszeg"]);

                                for (int i = s.Length + euroinkiemel * sor.Length; i < p.karakterszam; i++) s = s + " ";
                                tkod = tkod + vezerlokod_dup + s + (euroinkiemel == 1 ? vezerlokod_normal_b1 : vezerlokod_magas_b1) + sor + vezerlokod_normal_b1 + vezerlokod_normal + "\n";
                            }
                        }
                        // A third line uses the order's own payment entry when its fizetoeszkozid
                        // is not 3 and its arfolyam is not 1. It is computed the same way, but
                        // never with the magas_b1 code.
                        if (alappenzid != null && alappenzid.fizetoeszkozid != 3 && alappenzid.arfolyam != 1)
                        {

                            sor = Math.Round(vegforintok / alappenzid.arfolyam, 2).ToString() + " " + alappenzid.rnev;
                            s = (Program.szavak[1]["vegosszeg"]);

                            for (int i = s.Length + sor.Length; i < p.karakterszam; i++) s = s + " ";
                            tkod = tkod + vezerlokod_dup + s + (sor) + vezerlokod_normal + "\n";
                        }


                        tkod = tkod + "\n";





                        //számlainfó
                        if (szamlainfo != "")
                        {
                            // szamlainfo takes the third alignment character and lablec the
                            // fourth, in the same way as fejlec.
                            if (rendezeslist[0].Length < 3)
                            {
                                tkod = tkod + vezerlokod_bal;
                            }
                            else
                            {

                                if (rendezeslist[0][2] == '2') tkod = tkod + vezerlokod_koz;
                                else if (rendezeslist[0][2] == '3') tkod = tkod + vezerlokod_jobb;
                                else tkod = tkod + vezerlokod_bal;
                            }

                            tkod = tkod + htmlfeldolgoz(szamlainfo, p.karakterszam) + "\n";
                        }


                        // lábléc

                        if (lablec != "")
                        {
                            if (rendezeslist[0].Length < 4)
                            {
                                tkod = tkod + vezerlokod_bal;
                            }
                            else
                            {

                                if (rendezeslist[0][3] == '2') tkod = tkod + vezerlokod_koz;
                                else if (rendezeslist[0][3] == '3') tkod = tkod + vezerlokod_jobb;
                                else tkod = tkod + vezerlokod_bal;
                            }

                            tkod = tkod + htmlfeldolgoz(lablec, p.karakterszam) + "\n";
                        }

                        // tipus 1 printers go through the Windows print system. Everything needed
                        // for the page is copied into printparameters3, and
                        // printing.printing_PrintPage receives it when the page is printed; tkod
                        // is not sent on this path.
                        if (p.tipus == 1)
                        {
                            printparameters3 ujparam = new printparameters3();
                            ujparam.vege_sor_szam = p.vege_sor_szam;
                            ujparam.eleje_sor_szam = p.eleje_sor_szam;
                            ujparam.afalist = afagridek;
                            ujparam.euroar = euroar;
                            ujparam.hazhozszallitas = 1;
                            ujparam.fejlec = fejlec;
                            ujparam.fejlec2 = fejlec2;
                            ujparam.forintkiemel = forintkiemel;
                            ujparam.eurokiemel = euroinkiemel;
                            // Each alignment character maps to 2, 3 or 0. The empty catch blocks
                            // swallow the index error when the first layout line is too short,
                            // leaving that field as printparameters3 sets it.
                            try
                            {

                                if (rendezeslist[0][0] == '2')
                                    ujparam.fejlecrendez = 2;
                                else if (rendezeslist[0][0] == '3') ujparam.fejlecrendez = 3;
                                else ujparam.fejlecrendez = 0;
                            }
                            catch { }
                            try
                            {
                                if (rendezeslist.Length == 0) ujparam.fejlec2rendez = 0;
                                else
                                {

                                    if (rendezeslist[0][1] == '2') ujparam.fejlec2rendez = 2;
                                    else if (rendezeslist[0][1] == '3') ujparam.fejlec2rendez = 3;
                                    else ujparam.fejlec2rendez = 0;
                                }
                            }
                            catch { }
                            try
                            {
                                if (rendezeslist.Length == 0) ujparam.lablecrendez = 0;
                                else
                                {

                                    if (rendezeslist[0][3] == '2') ujparam.lablecrendez = 2;
                                    else if (rendezeslist[0][3] == '3') ujparam.lablecrendez = 3;
                                    else ujparam.lablecrendez = 0;
                                }
                            }
                            catch { }
                            try
                            {
                                if (rendezeslist.Length == 0) ujparam.szamlainforendez = 0;
                                else
                                {

                                    if (rendezeslist[0][2] == '2') ujparam.szamlainforendez = 2;
                                    else if (rendezeslist[0][2] == '3') ujparam.szamlainforendez = 3;
                                    else ujparam.szamlainforendez = 0;
                                }
                            }
                            catch { }
                            // The ids are converted from the grid cells again; t and afagridek
                            // carry the item and afa data collected above.
                            ujparam.asztalrendelesid = Convert.ToInt64(fuggorendeles.SelectedRows[h].Cells["asztalrendelesid"].Value);
                            ujparam.etteremid = Convert.ToInt64(fuggorendeles.SelectedRows[h].Cells["etteremid"].Value);
                            ujparam.szamlainfo = szamlainfo;
                            ujparam.lablec = lablec;
                            ujparam.fizetgrid = t;
                            ujparam.fm = fm;


                            PrintDocument pd3 = new PrintDocument();



                            int index = 0;
                            // Picks the first installed printer whose name contains p.printernev,
                            // both compared in lower case; index stops later matches from
                            // replacing it. With no match, the PrintDocument keeps its default
                            // printer.
                            foreach (string printer in PrinterSettings.InstalledPrinters)
                            {
                                if (printer.ToLower().IndexOf(p.printernev.ToLower(), StringComparison.Ordinal) != -1 && index == 0)
                                {
                                    pd3.PrinterSettings.PrinterName = printer;
                                    index = 1;
                                }
                            }
                            // The handler captures ujparam for the page event.
                            // StandardPrintController prints without the progress dialog that
                            // PrintDocument shows by default.
                            pd3.PrintPage += (sender, args) => printing.printing_PrintPage(ujparam, args);
                            pd3.PrintController = new StandardPrintController();
                            pd3.Print();


                        }
                        else
                        {
                            //vágás
                            for (int i = 0; i < p.vege_sor_szam; i++) tkod = tkod + "\n";
                            // vege_sor_szam blank lines come before vezerlokod_vg, which closes
                            // the text.
                            tkod = tkod + vezerlokod_vg;
                            // The text is converted by stringtoprinterformat and queued with the
                            // printer's ip and port, one copy and status 0; this method itself
                            // sends nothing over the network.
                            nyomtatas ny = new nyomtatas();
                            ny.peldany = 1;
                            ny.parama = stringtoprinterformat(tkod);
                            ny.ip = p.ip;
                            ny.port = p.port;
                            ny.status = 0;
                            ny.tipus = p.tipus;
                            fm.nyom.nyomtatassr.Add(ny);
                        }


                    }

                    // Runs once, after every selected order has been printed or queued; an
                    // exception on any order skips it.
                    fm.nyomtatascheck();
                    con.Close();


                }

            }
            catch (Exception ex)
            {
                // The reported text starts with the form name and carries the exception message
                // and stack trace.
                fm.hiba("rendelesek " + ex.Message + " " + ex.StackTrace);
            }
        }
    }
    
       
}
