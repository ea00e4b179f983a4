/*
 * Builds kitchen tickets, item labels and customer receipts for orders read from a MySQL database,
 * and prints them through System.Drawing or queues them as raw bytes. konyhanyomtato is the entry
 * point for an order: it loads the delivery data and ordered items, optionally prints one label
 * per unit, matches print templates to printers, then either renders a graphical ticket through
 * the printing_rblokk handler or builds an escape-coded text ticket that is added to
 * fm.nyom.nyomtatassr. The PrintPage handlers receive their parameter object through the sender
 * argument of a lambda rather than from the event source. printing_rblokk, printing_PrintPage and
 * htmlfeldolgoz2 share the static vertical cursor winnyomoffset and left margin xoffset; each
 * handler resets them before drawing, and htmlfeldolgoz2 continues from wherever the calling
 * handler left them. The remaining helpers convert accented text, format numbers and encode Base64
 * for these paths.
 */
namespace RalnoBex
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Web;
    using HtmlAgilityPack;
    using MySql.Data.MySqlClient;

    public static class printing
    {
        /// <summary>
        /// Vertical drawing position on the current page, in the Graphics page units. Each
        /// PrintPage handler resets it at the start, and every drawn block adds its measured
        /// height, so later blocks and htmlfeldolgoz2 continue directly below the previous output.
        /// </summary>
        public static int winnyomoffset = 0;
        /// <summary>
        /// Left edge for drawing, copied from the parameter object's margo by each handler. Text
        /// rectangles start at this x value, and the usable width is the page width minus twice
        /// this margin.
        /// </summary>
        public static int xoffset = 0;
        /// <summary>
        /// Holds the text leaves of one HTML paragraph. htmlfeldolgoz2 replaces it with a new list
        /// for each &lt;p&gt;, and nodeparser fills it through recursion, so it must be reset
        /// before each nodeparser call.
        /// </summary>
        public static List<htmlszavak> htmlsor;
        /// <summary>
        /// Builds a "yyyy-MM-dd HH:mm" string from the current local time and parses it back, so
        /// the result keeps the minute but has seconds and fractions set to zero. Example:
        /// 14:07:45.300 on some day gives the same day at 14:07:00.
        /// </summary>
        public static DateTime curtime()
        {
            // The invariant culture keeps the exact-format parse independent of the machine's
            // regional settings. The zero-padded fields always match the "yyyy-MM-dd HH:mm"
            // pattern.
            CultureInfo provider = CultureInfo.InvariantCulture;
            DateTime time = DateTime.ParseExact(DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString().PadLeft(2, '0') + "-" + DateTime.Now.Day.ToString().PadLeft(2, '0') + " " + DateTime.Now.Hour.ToString().PadLeft(2, '0') + ":" + DateTime.Now.Minute.ToString().PadLeft(2, '0'), "yyyy-MM-dd HH:mm", provider);
            return time;
        }
        /// <summary>
        /// Replaces each Hungarian accented vowel, lower and upper case, with its unaccented ASCII
        /// letter one character at a time and leaves every other character alone. Example: "Győr
        /// Ütő" becomes "Gyor Uto". A null argument throws, because Replace is called on it.
        /// </summary>
        public static string ekezetcsere(string str)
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
        /// Encodes the string with code page 1252 and decodes those bytes as UTF-8. Text whose
        /// UTF-8 bytes had been read as 1252 characters is turned back into the intended
        /// characters, so "Ã¡" becomes "á". Plain ASCII passes through unchanged. Characters that
        /// 1252 cannot hold become '?' first, and byte runs that are not valid UTF-8 become
        /// replacement characters.
        /// </summary>
        public static string ekezetconvert(string utf16String)
        {
            try
            {
                byte[] utf8 = System.Text.Encoding.GetEncoding(1252).GetBytes(utf16String);
                utf16String = System.Text.Encoding.UTF8.GetString(utf8);
                return utf16String;
            }
            catch (Exception)
            {
                // Any exception, such as a null argument or an unavailable code page, yields an
                // empty string instead of propagating. Callers concatenate the result directly, so
                // a failed field simply prints as nothing.
                return "";
            }

        }
        /// <summary>
        /// Does the inverse of ekezetconvert: it takes the UTF-8 bytes of the string and reads them
        /// as code page 1252 characters, so "á" becomes "Ã¡". There is no try block here, so
        /// exceptions such as a null argument reach the caller.
        /// </summary>
        public static string ekezetconvert_vissza(string utf16String)
        {
            byte[] utf8 = System.Text.Encoding.UTF8.GetBytes(utf16String);
            utf16String = System.Text.Encoding.GetEncoding(1252).GetString(utf8);
            return utf16String;

        }
        /// <summary>
        /// Turns ticket text into one byte per kept character for the raw printer stream. Each
        /// accented letter listed in the switch gets the fixed byte written there. The pairs ő/õ,
        /// Ő/Õ, ű/û and Ű/Û share a byte. Any other character below 255 is cast to its own code,
        /// and characters 255 and above are dropped. Example: "ő€x" yields two bytes, the table
        /// byte for ő and 0x78, because € is dropped.
        /// </summary>
        public static byte[] stringtoprinterformat(string str)
        {
            // At most one byte is written per input character, so a buffer as long as the string
            // can never overflow. The counter e tracks how many bytes were actually produced.
            byte[] buff = new byte[str.Length];
            int e = 0;
            for (int i = 0; i < str.Length; i++)
            {
                switch (str[i])
                {
                    case 'á':
                        buff[e] = 0xA0;
                        e++;
                        break;
                    case 'Á':
                        buff[e] = 0xB5;
                        e++;
                        break;
                    case 'é':
                        buff[e] = 0x82;
                        e++;
                        break;
                    case 'É':
                        buff[e] = 0x90;
                        e++;
                        break;
                    case 'ü':
                        buff[e] = 0x81;
                        e++;
                        break;
                    case 'Ü':
                        buff[e] = 0x9A;
                        e++;
                        break;
                    case 'ú':
                        buff[e] = 0xA3;
                        e++;
                        break;
                    case 'Ú':
                        buff[e] = 0xE9;
                        e++;
                        break;
                    case 'ó':
                        buff[e] = 0xA2;
                        e++;
                        break;
                    case 'Ó':
                        buff[e] = 0xE0;
                        e++;
                        break;
                    case 'í':
                        buff[e] = 0xA1;
                        e++;
                        break;
                    case 'Í':
                        buff[e] = 0xD6;
                        e++;
                        break;
                    case 'ő':
                    case 'õ':
                        buff[e] = 0x8B;
                        e++;
                        break;
                    case 'Ő':
                    case 'Õ':
                        buff[e] = 0x8A;
                        e++;
                        break;
                    case 'ö':
                        buff[e] = 0x94;
                        e++;
                        break;
                    case 'Ö':
                        buff[e] = 0x99;
                        e++;
                        break;
                    case 'ű':
                    case 'û':
                        buff[e] = 0xFB;
                        e++;
                        break;
                    case 'Ű':
                    case 'Û':
                        buff[e] = 0xEB;
                        e++;
                        break;


                    default:
                        // Control characters built from codes 27 and 29 for the ticket's escape
                        // sequences pass through here unchanged, so they reach the printer as
                        // written. Code 255 and anything higher falls outside this test and is
                        // silently skipped.
                        if (str[i] < 255)
                        {
                            buff[e] = (byte)str[i];
                            e++;
                        }
                        break;

                }
            }
            // Copies only the first e bytes, so dropped characters leave no zero bytes behind in
            // the result.
            byte[] processed = new byte[e];
            for (int i = 0; i < e; i++)
                processed[i] = buff[i];
            return processed;
        }
        /// <summary>First letter capital, the rest small: "BUDAPEST" -&gt; "Budapest".</summary>
        public static string elsonagy(string szoveg)
        {
            // A null or empty string is returned as it is. Case conversion uses the current
            // culture.
            if (string.IsNullOrEmpty(szoveg)) return szoveg;
            return szoveg.Substring(0, 1).ToUpper() + szoveg.Substring(1).ToLower();
        }
        /// <summary>
        /// Encodes the string's UTF-8 bytes as Base64. Example: "á" (bytes C3 A1) becomes "w6E=".
        /// </summary>
        public static string Base64Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }
        /// <summary>
        /// Reverses Base64Encode. Input that is not valid Base64 throws FormatException, which is
        /// not caught here.
        /// </summary>
        public static string Base64Decode(string base64EncodedData)
        {
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }

        /// <summary>
        /// Normalises a comma-separated id list so that only integer values can reach SQL text
        /// built by concatenation. Each item is trimmed and kept only if it parses as a long, and
        /// kept values are rewritten in canonical form. Example: " 12, x,005,,-3" gives "12,5,-3".
        /// A null list, or one with no valid items, gives "-1", so IN (...) clauses built from it
        /// are never empty.
        /// </summary>
        private static string szamlista(string lista)
        {
            if (lista == null) return "-1";
            List<string> elemek = new List<string>();
            foreach (string elem in lista.Split(','))
            {
                long szam;
                if (long.TryParse(elem.Trim(), out szam)) elemek.Add(szam.ToString());
            }
            if (elemek.Count == 0) return "-1";
            return string.Join(",", elemek.ToArray());
        }

        /// <summary>
        /// Handles one delivery order identified by rendelesid, which the queries match against the
        /// asztal_rendeles id. For a restaurant other than the configured default, it only records
        /// a pending row and returns. Otherwise it resolves the rendeles ids and reads the customer
        /// data, prints labels when stornoblokk is 0, and builds a ticket per matching template and
        /// printer. stornoblokk 1 adds S T O R N O banners, and 2 adds M Á S O L A T banners and
        /// prints every product to this machine's own printer. Any exception is passed to fm.hiba
        /// and then swallowed.
        /// </summary>
        public static void konyhanyomtato(long rendelesid, string rendelesidek, int stornoblokk, long etteremid, Form1 fm)
        {
            try
            {
                // One connection serves every query in this method. Only the modifier lookup
                // inside the raw-ticket loop opens a second connection, because a reader is still
                // open on this one at that point.
                using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                {
                    conn.Open();
                    string sql = "";
                    // Orders of a restaurant whose id differs from the "alapetteremvalodi" setting
                    // are not printed here. A numbered hazhoz_stornoblokk row is written instead,
                    // and the method returns.
                    if (etteremid.ToString() != fm.beallitas["alapetteremvalodi"])
                    {
                        // The next number is the value kept in the settings under
                        // "hazhoz_stornoblokk" plus this restaurant's id, increased by one.
                        // Example: a stored "41" gives row id 42, and 42 is then saved back.
                        Int64 futarstornoid = Convert.ToInt64(fm.beallitas["hazhoz_stornoblokk" + etteremid.ToString()]);
                        futarstornoid++;
                        // The insert and the counter update share a transaction, so the database
                        // keeps both or neither. On failure the transaction is rolled back and the
                        // error is reported, without rethrowing.
                        using (MySqlTransaction tran = conn.BeginTransaction())
                        {
                            try
                            {
                                sql = "INSERT INTO hazhoz_stornoblokk (hazhozstornoid, hazhoz_stornoblokk_etteremid, asztalrendeles_id,rendelesidek,  stornoblokk, feldolgozva) VALUES " +
                                    " (@hazhozstornoid, @hazhoz_stornoblokk_etteremid, @asztalrendeles_id, @rendelesidek, @stornoblokk,  @feldolgozva) ";
                                using (MySqlCommand command = new MySqlCommand(sql, conn))
                                {
                                    command.Transaction = tran;
                                    command.Parameters.AddWithValue("@hazhozstornoid", futarstornoid);
                                    command.Parameters.AddWithValue("@hazhoz_stornoblokk_etteremid", etteremid);
                                    command.Parameters.AddWithValue("@asztalrendeles_id", rendelesid);
                                    command.Parameters.AddWithValue("@rendelesidek", rendelesidek);
                                    // Only the value 1 is stored as 1. Both 0 and 2 are written as
                                    // 0.
                                    if (stornoblokk == 1)
                                        command.Parameters.AddWithValue("@stornoblokk", 1);
                                    else
                                        command.Parameters.AddWithValue("@stornoblokk", 0);
                                    command.Parameters.AddWithValue("@feldolgozva", 0);



                                    command.ExecuteNonQuery();

                                }

                                //settings frissités
                                fm.beallitas["hazhoz_stornoblokk" + etteremid.ToString()] = futarstornoid.ToString();

                                // Saves the new counter on the restaurant's raktar_ettermek row,
                                // so the next call continues from it.
                                sql = "UPDATE raktar_ettermek SET hazhoz_stornoblokk = @hazhoz_stornoblokk WHERE ettermekid = @ettermekid";
                                using (MySqlCommand command = new MySqlCommand(sql, conn))
                                {
                                    command.Transaction = tran;
                                    command.Parameters.AddWithValue("@hazhoz_stornoblokk", futarstornoid.ToString());
                                    command.Parameters.AddWithValue("@ettermekid", etteremid.ToString());
                                    command.ExecuteNonQuery();

                                }




                                tran.Commit();
                            }
                            catch (System.Exception ex)
                            {
                                tran.Rollback();
                                fm.hiba("printing  " + ex.Message + " " + ex.StackTrace);
                            }
                        }
                        // This branch never reaches the printing steps or the fm.nyomtatascheck
                        // call at the end.
                        return;
                    }



                    // With no ids supplied, every rendeles row of this order and restaurant is
                    // collected. The list is seeded with "-1" so that it can be extended with
                    // commas. Example: rows 51 and 52 give "-1,51,52".
                    if (rendelesidek == "")
                    {
                        rendelesidek = "-1";
                        sql = "SELECT rendelesid FROM rendeles WHERE asztal_rendeles_id = @rendelesid AND rendeles_etteremid = @etteremid";
                        using (MySqlCommand command = new MySqlCommand(sql, conn))
                        {
                            command.Parameters.AddWithValue("@rendelesid", rendelesid);
                            command.Parameters.AddWithValue("@etteremid", etteremid);

                            using (MySqlDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    rendelesidek = rendelesidek + "," + reader["rendelesid"].ToString();
                                }

                            }
                        }
                    }


                    // If the lookup found no rows, the list is still exactly "-1" and nothing is
                    // printed.
                    if (rendelesidek == "-1" || rendelesidek == "") return; // nincs termék töröltek csak





                    // These stay empty when the order query returns no row, and the printing below
                    // then runs with an empty customer block.
                    string hazhoznev = "";
                    string hazhozcim = "";
                    string hazhozido = "";
                    string hazhoznevcim = "";
                    string hazhoztel = "";
                    string hazhozmegj = "";
                    string futarnev = "";
                    // IFNULL turns missing optional columns into empty strings, so the ToString
                    // checks below work without DBNull tests. kezdoido and futarnev are not
                    // wrapped in IFNULL. The courier comes through a LEFT JOIN and may be NULL.
                    // The inner joins to address and customer mean an order lacking either returns
                    // no row.
                    sql = "select kezdoido, IFNULL(megjegyzesblokk, '') as megjegyzesblokk, IFNULL(nev, '') as nev , IFNULL(hazhoz_cimek.varos, '') as varos  ,  IFNULL(utca, '') as utca " +
                                ",  IFNULL(hazszam, '') as hazszam  ,  IFNULL(emelet, '') as emelet " +
                                ", IFNULL(ajto, '') as ajto , IFNULL(kapucsengo, '') as kapucsengo " +
                                ",  IFNULL(telefonszam2, '') as telefonszam2 , IFNULL(telefonszam, '') as telefonszam " +
                                ", futarnev " +
                                "from asztal_rendeles " +
                                "  join hazhoz_cimek on hazhozcim_id = cimekid " +
                                "  JOIN hazhoz_ugyfel on ugyfelid = ugyfel_id " +
                                " LEFT JOIN hazhoz_futar ON hazhozfutar_id = futarid AND hazhoz_futar_etteremid = asztal_rendeles_etteremid " +
                                " where asztal_rendeles_etteremid = @etteremid AND asztalrendelesid = @rendelesid";

                    using (MySqlCommand command = new MySqlCommand(sql, conn))
                    {
                        command.Parameters.AddWithValue("@etteremid", etteremid);
                        command.Parameters.AddWithValue("@rendelesid", rendelesid);

                        using (MySqlDataReader reader = command.ExecuteReader())
                        {
                            // Only the first row is used, which is enough when the order id and
                            // restaurant select a single order.
                            if (reader.HasRows)
                            {
                                reader.Read();
                                // The kezdoido text is stored in hazhoznevcim and later printed as
                                // the first header line of tickets and labels.
                                hazhoznevcim = reader["kezdoido"].ToString();
                                hazhoznev = ekezetconvert(reader["nev"].ToString());
                                // The address is city, street and house number joined by spaces.
                                // Floor, door and doorbell are appended only when present, each
                                // followed by its word from Program.szavak for the language in
                                // fm.nyelvek.
                                hazhozcim = ekezetconvert(reader["varos"].ToString()) + " " + ekezetconvert(reader["utca"].ToString()) + " " + ekezetconvert(reader["hazszam"].ToString());
                                if (reader["emelet"].ToString() != "") hazhozcim += " " + ekezetconvert(reader["emelet"].ToString()) + " " + Program.szavak[fm.nyelvek]["emelet"];
                                if (reader["ajto"].ToString() != "") hazhozcim += " " + ekezetconvert(reader["ajto"].ToString()) + " " + Program.szavak[fm.nyelvek]["ajto"];
                                if (reader["kapucsengo"].ToString() != "") hazhozcim += " " + ekezetconvert(reader["kapucsengo"].ToString()) + " " + Program.szavak[fm.nyelvek]["kapucsengo"];
                                // The leading part may be empty, so leading spaces are trimmed.
                                // The trailing "\n" ends the phone line when these parts
                                // are joined later.
                                hazhoztel = (ekezetconvert(reader["telefonszam2"].ToString()) + " " + ekezetconvert(reader["telefonszam"].ToString())).TrimStart() + "\n";
                                // Length > 3 counts the "\n" too. Example:
                                // telefonszam2 "" and telefonszam "301234567" give "301234567\n".
                                // That does not start with "06" or "+36", so it becomes "06
                                // 301234567\n".
                                if (hazhoztel.Length > 3)
                                {
                                    if (hazhoztel.Substring(0, 2) != "06" && hazhoztel.Substring(0, 3) != "+36")
                                    {
                                        hazhoztel = "06 " + hazhoztel;
                                    }
                                }


                                // The note column is taken without ekezetconvert, unlike the name
                                // and address parts.
                                hazhozmegj = reader["megjegyzesblokk"].ToString();
                                // The DBNull test is needed because futarnev is the one selected
                                // column that comes through the LEFT JOIN without IFNULL.
                                if (!System.DBNull.Value.Equals(reader["futarnev"]) && reader["futarnev"].ToString() != "")
                                    futarnev = ekezetconvert(reader["futarnev"].ToString());
                            }
                        }
                    }

                    #region stornoprinter
                    // Label printing has its own try block, so a failing label printer is reported
                    // and the ticket printing below still runs.
                    try
                    {
                        // Labels are printed only for normal tickets (stornoblokk 0) of the
                        // default restaurant.
                        if (stornoblokk == 0 && etteremid.ToString() == fm.beallitas["alapetteremvalodi"])
                        {
                            // Looks up the printer linked to this machine (fm.gepid) through
                            // cimkeprinter_id. The loop below keeps the last row read, so with
                            // several rows the last one wins. A NULL margin reads as 0.
                            sql = "SELECT printernev, IFNULL(margo, 0) as margo FROM printer_gep_szamla JOIN printer ON printer_etteremid = printer_gep_szamla_etteremid AND printerid = cimkeprinter_id\r\n                                \r\n                                WHERE  printer_gep_szamla_etteremid = @etteremid AND gep_id = @gepid";

                            string rendelonyomtatasnev = "";
                            int rendelonyomtatasmargo = 0;
                            using (MySqlCommand command = new MySqlCommand(sql, conn))
                            {
                                command.Parameters.AddWithValue("@etteremid", etteremid);
                                command.Parameters.AddWithValue("@gepid", fm.gepid);

                                using (MySqlDataReader reader = command.ExecuteReader())
                                {
                                    while (reader.Read())
                                    {
                                        rendelonyomtatasnev = reader["printernev"].ToString();
                                        rendelonyomtatasmargo = Convert.ToInt32(reader["margo"]);
                                    }
                                }
                            }
                            // An empty printer name means no label printer is configured for this
                            // machine, and no labels are printed.
                            if (rendelonyomtatasnev != "")
                            {
                                // ROUND makes the quantity a whole number, because the loop below
                                // prints one label per unit. The id list passes through szamlista
                                // before it is placed into the SQL text.
                                sql = "SELECT ROUND(termek_db) as termek_db, termek.nev, kiszerelesnev,IFNULL(modositok, '') as modositok , IFNULL(extra_modos, '') as extra_modos FROM rendeles " +
                                    "  JOIN termek on (termek_etteremid = -100 OR termek_etteremid = rendeles_etteremid) AND rendeles.termek_id = termekid " +
                                    "  JOIN termek_kiszereles ON (termek_kiszereles_etteremid = -100 OR termek_kiszereles_etteremid = rendeles_etteremid) AND ter_ki_id = termekkiszerelesid " +
                                    "  JOIN kiszereles ON (kiszereles_etteremid = -100 OR kiszereles_etteremid = rendeles_etteremid) AND  kiszereles_id = kiszerelesid" +
                                    " WHERE rendeles_etteremid = @etteremid AND rendelesid IN ( " + szamlista(rendelesidek) + ")  AND asztal_rendeles_id = @rendelesid";

                                List<string> termeklista = new List<string>();
                                using (MySqlCommand command = new MySqlCommand(sql, conn))
                                {
                                    command.Parameters.AddWithValue("@etteremid", etteremid);
                                    command.Parameters.AddWithValue("@rendelesid", rendelesid);
                                    using (MySqlDataReader reader = command.ExecuteReader())
                                    {
                                        while (reader.Read())
                                        {

                                            // Adds one identical entry per unit. Example:
                                            // termek_db 3 gives three entries of "name size", and
                                            // therefore three separate print jobs. A quantity that
                                            // rounds to 0 adds nothing.
                                            for (int i = Convert.ToInt32(reader["termek_db"]), x = 0; x < i; x++)
                                            {
                                                string onetermek = ekezetconvert(reader["nev"].ToString()) + " " + ekezetconvert(reader["kiszerelesnev"].ToString());
                                                termeklista.Add(onetermek);
                                            }
                                        }
                                    }
                                }

                                // Each label is a separate PrintDocument with its own parameter
                                // object, so every label is printed as its own one-page job.
                                for (int i = 0; i < termeklista.Count; i++)
                                {
                                    System.Drawing.Printing.PrintDocument rendelesprint = new System.Drawing.Printing.PrintDocument();
                                    printparameters parama = new printparameters();
                                    parama.margo = rendelonyomtatasmargo;
                                    parama.kezdoido = hazhoznevcim;
                                    // The name, address and phone are joined with "\n". hazhoztel
                                    // already ends with "\n".
                                    parama.hazhozadatok = hazhoznev + "\n" + hazhozcim + "\n" + hazhoztel;
                                    parama.termeknev = termeklista[i];

                                    // Chooses the first installed printer whose name contains the
                                    // configured name, ignoring case. Example: a configured
                                    // "label" matches "Label Printer 2". If nothing matches,
                                    // PrinterName is left unset and the document goes to the
                                    // system default printer.
                                    int foundprinter = 0;
                                    foreach (string sPrinters in PrinterSettings.InstalledPrinters)
                                    {
                                        if (sPrinters.ToLower().IndexOf(rendelonyomtatasnev.ToLower(), StringComparison.Ordinal) != -1 && foundprinter == 0)
                                        {
                                            // FOUND!
                                            rendelesprint.PrinterSettings.PrinterName = sPrinters;
                                            foundprinter = 1;
                                        }
                                    }

                                    // The lambda captures parama and passes it in place of the
                                    // event sender. printing_blokk casts its first argument back
                                    // to printparameters, so the two must stay in step.
                                    rendelesprint.PrintPage += new PrintPageEventHandler(
                                       (object sender, PrintPageEventArgs args) =>
                                       printing_blokk(parama, args));

                                    // StandardPrintController prints without the status dialog
                                    // that the default controller shows.
                                    rendelesprint.PrintController = new StandardPrintController();
                                    // Print raises PrintPage synchronously. printing_blokk never
                                    // sets HasMorePages, so each label is exactly one page.
                                    rendelesprint.Print();
                                }
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        fm.hiba(ex.Message + ex.StackTrace);
                    }
                    #endregion stornoprinter


                    // Counts the active template assignments (both valid columns NULL) for this
                    // restaurant and machine. The count sizes the template array that the later
                    // query fills.
                    int sablonokdarab = 0;
                    sql = "select count(*)  as darab from printer_sablon join printer_sablon_tarsitas on printer_sablon_tarsitas_etteremid = printer_sablon_etteremid AND  printersablonid = sablon_id " +
                        " where printer_sablon_etteremid = @etteremid AND gep_id = @gepid AND printer_sablon.valid  is null and printer_sablon_tarsitas.valid is null";
                    using (MySqlCommand command = new MySqlCommand(sql, conn))
                    {
                        command.Parameters.AddWithValue("@etteremid", etteremid);
                        command.Parameters.AddWithValue("@gepid", fm.gepid);

                        using (MySqlDataReader reader = command.ExecuteReader())
                        {

                            // COUNT(*) always returns exactly one row, so a single Read without a
                            // check is enough.
                            reader.Read();
                            sablonokdarab = Convert.ToInt32(reader["darab"]);

                            reader.Close();

                        }
                    }

                    sablonok[] sablonoklist = new sablonok[sablonokdarab];

                    // For M Á S O L A T tickets the configured templates are replaced by one
                    // synthetic template. It covers every product of this restaurant or of id
                    // -100, prints one copy, and gets its printer id from the query at 513.
                    if (stornoblokk == 2)
                    {
                        sablonoklist = new sablonok[1];
                        sql = "SELECT termekid FROM termek WHERE termek_etteremid = -100 OR termek_etteremid = @etteremid";
                        string termekidek = "-1";
                        using (MySqlCommand command = new MySqlCommand(sql, conn))
                        {
                            command.Parameters.AddWithValue("@etteremid", etteremid);

                            using (MySqlDataReader reader = command.ExecuteReader())
                            {
                                int i = 0;
                                while (reader.Read())
                                {
                                    // Produces a list such as "-1,3,4,9". szamlista later keeps
                                    // only the integer items when the list goes into SQL.
                                    termekidek = termekidek + "," + reader["termekid"].ToString();
                                }
                            }
                        }
                        sablonoklist[0].printer_id = 0;

                        sablonoklist[0].peldany = 1;
                        sablonoklist[0].termek_id = termekidek;
                    }
                    else
                    {
                        // Uses the same joins and filter as the count query that sized
                        // sablonoklist. Each row fills the next slot.
                        sql = "select * from printer_sablon " +
                            "join printer_sablon_tarsitas on  printer_sablon_tarsitas_etteremid = printer_sablon_etteremid AND  printersablonid = sablon_id " +
                        " where printer_sablon_etteremid = @etteremid AND gep_id = @gepid AND printer_sablon.valid  is null and printer_sablon_tarsitas.valid is null";

                        using (MySqlCommand command = new MySqlCommand(sql, conn))
                        {
                            command.Parameters.AddWithValue("@etteremid", etteremid);
                            command.Parameters.AddWithValue("@gepid", fm.gepid);

                            using (MySqlDataReader reader = command.ExecuteReader())
                            {
                                int i = 0;
                                while (reader.Read())
                                {
                                    sablonoklist[i].printer_id = Convert.ToInt64(reader["printer_id"]);
                                    sablonoklist[i].peldany = Convert.ToInt32(reader["peldany"]);
                                    sablonoklist[i].termek_id = reader["termek_id"].ToString();
                                    // A template with no product list gets "-1", so its IN (...)
                                    // clause still parses.
                                    if (sablonoklist[i].termek_id == "") sablonoklist[i].termek_id = "-1";
                                    i++;
                                }
                                reader.Close();
                            }
                        }
                    }

                    printerek[] printerlist = null;
                    if (stornoblokk == 2)
                    {
                        // For M Á S O L A T the receipt printer assigned to this machine in
                        // printer_gep_szamla is used. Only the first row is read.
                        sql = "SELECT printernev, printer_id, tipus, IFNULL(karakterszam, 0) as karakterszam " +
                            ", IFNULL(vege_sor_szam, 0) as vege_sor_szam, IFNULL(eleje_sor_szam, 0) as eleje_sor_szam " +
                            ", ip, IFNULL(margo, 0) as margo " +
                            "FROM printer_gep_szamla " +
                            " JOIN printer on printer_gep_szamla_etteremid = printer_etteremid AND printer_id = printerid " +
                            "WHERE printer_gep_szamla_etteremid = @etteremid AND gep_id = @gepid";
                        using (MySqlCommand command = new MySqlCommand(sql, conn))
                        {
                            command.Parameters.AddWithValue("@etteremid", etteremid);
                            command.Parameters.AddWithValue("@gepid", fm.gepid);
                            using (MySqlDataReader reader = command.ExecuteReader())
                            {
                                if (reader.HasRows)
                                {
                                    reader.Read();
                                    // Every template, here only the synthetic one, is pointed at
                                    // this printer, so the pairing loop at 640 matches them.
                                    for (int i = 0; i < sablonoklist.GetLength(0); i++)
                                    {
                                        sablonoklist[i].printer_id = Convert.ToInt64(reader["printer_id"]);
                                    }

                                    printerlist = new printerek[1];

                                    // The ip column may carry a port after a colon. Example:
                                    // "prn:9101" gives ip "prn" and port 9101, while "prn" alone
                                    // gets port 9100.
                                    var ipport = reader["ip"].ToString().Split(':');
                                    if (ipport.Length == 1) printerlist[0].port = 9100;
                                    else printerlist[0].port = Convert.ToInt32(ipport[1]);
                                    printerlist[0].ip = (string)ipport[0];
                                    printerlist[0].printernev = reader["printernev"].ToString();
                                    printerlist[0].printerid = Convert.ToInt64(reader["printer_id"]);
                                    printerlist[0].tipus = Convert.ToInt32(reader["tipus"]);
                                    //karakterszam
                                    if (System.DBNull.Value.Equals(reader["karakterszam"]))
                                        printerlist[0].karakterszam = 0;
                                    else
                                        printerlist[0].karakterszam = Convert.ToInt32(reader["karakterszam"]);
                                    //vege_sor_szam
                                    printerlist[0].vege_sor_szam = Convert.ToInt32(reader["vege_sor_szam"]);
                                    //eleje_sor_szam
                                    printerlist[0].eleje_sor_szam = Convert.ToInt32(reader["eleje_sor_szam"]);
                                    printerlist[0].margo = Convert.ToInt32(reader["margo"]);
                                }
                                else
                                {
                                    // With no printer for this machine, the method returns before
                                    // building any ticket and before fm.nyomtatascheck.
                                    return;
                                }


                            }
                        }



                    }
                    else
                    {
                        // Counts the distinct printers used by the active templates to size
                        // printerlist. It uses the same filter as the template queries.
                        sql = "select COUNT(distinct printer_id) as printerdarab from printer_sablon " +
                            "join printer_sablon_tarsitas on  printer_sablon_tarsitas_etteremid = printer_sablon_etteremid AND printersablonid = sablon_id " +
                        " where printer_sablon_etteremid = @etteremid AND gep_id = @gepid AND printer_sablon.valid  is null and printer_sablon_tarsitas.valid is null";
                        int printerdb = 0;

                        using (MySqlCommand command = new MySqlCommand(sql, conn))
                        {
                            command.Parameters.AddWithValue("@etteremid", etteremid);
                            command.Parameters.AddWithValue("@gepid", fm.gepid);

                            using (MySqlDataReader reader = command.ExecuteReader())
                            {

                                reader.Read();
                                printerdb = Convert.ToInt32(reader["printerdarab"]);
                                reader.Close();

                            }
                        }
                        printerlist = new printerek[printerdb];
                        // One row per distinct printer with its layout settings. The IFNULLs turn
                        // missing layout values into 0.
                        sql = "select distinct printernev, printer_id, tipus, IFNULL(karakterszam, 0) as karakterszam, IFNULL(vege_sor_szam, 0) as vege_sor_szam, IFNULL(eleje_sor_szam, 0) as eleje_sor_szam, ip, IFNULL(margo, 0) as margo  from printer_sablon " +
                            "join printer_sablon_tarsitas on  printer_sablon_tarsitas_etteremid = printer_sablon_etteremid AND printersablonid = sablon_id " +
                            "JOIN printer on printer_etteremid = printer_sablon_etteremid AND   printer_id = printerid where printer_sablon_etteremid = @etteremid AND gep_id = @gepid AND printer_sablon.valid  is null and printer_sablon_tarsitas.valid is null";


                        using (MySqlCommand command = new MySqlCommand(sql, conn))
                        {
                            command.Parameters.AddWithValue("@etteremid", etteremid);
                            command.Parameters.AddWithValue("@gepid", fm.gepid);
                            using (MySqlDataReader reader = command.ExecuteReader())
                            {
                                int s = 0;
                                while (reader.Read())
                                {

                                    // Splits host and port the same way as for the single M Á S O
                                    // L A T printer above.
                                    var ipport = reader["ip"].ToString().Split(':');
                                    if (ipport.Length == 1) printerlist[s].port = 9100;
                                    else printerlist[s].port = Convert.ToInt32(ipport[1]);
                                    printerlist[s].ip = (string)ipport[0];
                                    printerlist[s].printernev = reader["printernev"].ToString();
                                    printerlist[s].printerid = Convert.ToInt64(reader["printer_id"]);
                                    printerlist[s].tipus = Convert.ToInt32(reader["tipus"]);
                                    //karakterszam
                                    if (System.DBNull.Value.Equals(reader["karakterszam"]))
                                        printerlist[s].karakterszam = 0;
                                    else
                                        printerlist[s].karakterszam = Convert.ToInt32(reader["karakterszam"]);
                                    //vege_sor_szam
                                    printerlist[s].vege_sor_szam = Convert.ToInt32(reader["vege_sor_szam"]);
                                    //eleje_sor_szam
                                    printerlist[s].eleje_sor_szam = Convert.ToInt32(reader["eleje_sor_szam"]);
                                    //margo
                                    printerlist[s].margo = Convert.ToInt32(reader["margo"]);
                                    s++;
                                }
                                reader.Close();

                            }
                        }
                    }
                    // komplrendeles collects a ticket's header text and inverzkapcsolo its item
                    // lines. Both are rebuilt for each matching template and printer pair.
                    string komplrendeles = "";
                    string inverzkapcsolo = "";

                    // Each control string is made of char code 27 or 29, a letter and an argument
                    // character. They are placed directly into the text, and stringtoprinterformat
                    // passes characters below 255 through unchanged, so they reach the printer as
                    // written.
                    string font = (char)27 + "t" + (char)18;
                    string inverz = (char)27 + "!" + (char)8;
                    string inverzclr = (char)27 + "!" + (char)0;
                    string clear = (char)27 + "@" + (char)27 + "t" + (char)2;
                    string left = (char)27 + "a" + (char)0;
                    string vagas = (char)29 + "V" + (char)1;
                    string center = (char)27 + "a" + (char)1; //(Center aligment)
                    string menettipusvissza = (char)29 + "!" + (char)0;
                    string menettipus = (char)29 + "!" + (char)17;

                    // Pairs each printer with every template assigned to it. A printer used by
                    // several templates prints several tickets, each limited to that template's
                    // products.
                    for (int j = 0; j < printerlist.GetLength(0); j++)
                    {
                        for (int i = 0; i < sablonoklist.GetLength(0); i++)
                        {
                            if (sablonoklist[i].printer_id == printerlist[j].printerid)
                            {
                                DateTime dtAktual = curtime();
                                // Printers of type 1 get a graphical ticket drawn through the
                                // Windows print system by printing_rblokk. All other types get an
                                // escape-coded text ticket that is queued with the printer's ip
                                // and port.
                                if (printerlist[j].tipus == 1)
                                {
                                    List<termeknyomtatastype> printtermeklist = new List<termeknyomtatastype>();

                                    // Keeps only the ids of this order and the template's
                                    // products, with both lists passed through szamlista. GROUP BY
                                    // rendelesid gives one row per ordered line, with its quantity
                                    // summed.
                                    sql = "SELECT sum(termek_db) as termek_db, termek.nev, kiszerelesnev,IFNULL(modositok, '') as modositok " +
                                       ", IFNULL(extra_modos, '') as extra_modos FROM rendeles " +
                                        "  JOIN termek on (termek_etteremid = -100 OR termek_etteremid = rendeles_etteremid) AND rendeles.termek_id = termekid " +
                                        "  JOIN termek_kiszereles ON (termek_kiszereles_etteremid = -100 OR termek_kiszereles_etteremid = rendeles_etteremid) AND ter_ki_id = termekkiszerelesid " +
                                        "  JOIN kiszereles ON (kiszereles_etteremid = -100 OR kiszereles_etteremid = rendeles_etteremid) AND  kiszereles_id = kiszerelesid" +
                                       " WHERE rendeles_etteremid = @etteremid AND rendelesid IN ( " + szamlista(rendelesidek) + ") AND rendeles.termek_id IN (" + szamlista(sablonoklist[i].termek_id) + ") AND asztal_rendeles_id = @rendelesid GROUP BY rendelesid ";

                                    inverzkapcsolo = "";
                                    using (MySqlCommand command3 = new MySqlCommand(sql, conn))
                                    {
                                        command3.Parameters.AddWithValue("@etteremid", etteremid);
                                        command3.Parameters.AddWithValue("@rendelesid", rendelesid);
                                        using (MySqlDataReader reader2 = command3.ExecuteReader())
                                        {
                                            while (reader2.Read())
                                            {
                                                termeknyomtatastype egytermek = new termeknyomtatastype();
                                                egytermek.nev = ekezetconvert(reader2["nev"].ToString());
                                                egytermek.kiszerelesnev = ekezetconvert(reader2["kiszerelesnev"].ToString());
                                                // The quantity is turned into text such as "2x" at
                                                // this point, so printing_rblokk prints it as given.
                                                egytermek.darab = reader2["termek_db"].ToString() + "x";
                                                egytermek.modositok = reader2["modositok"].ToString();
                                                egytermek.extra_modos = reader2["extra_modos"].ToString();
                                                egytermek.vendeg = 0;
                                                egytermek.kor_szam = -1;
                                                printtermeklist.Add(egytermek);
                                            }
                                        }
                                    }
                                    // If none of the template's products are in the order, no
                                    // ticket is printed for this template and printer pair.
                                    if (printtermeklist.Count > 0)
                                    {
                                        printparameters2 ujparam = new printparameters2();
                                        komplrendeles = hazhoznev;
                                        komplrendeles += "\n" + hazhozcim;
                                        komplrendeles += "\n" + hazhoztel;

                                        string[] rows = fm.darabolas(hazhozmegj, printerlist[j].karakterszam);
                                        for (int ia = 0; ia < rows.Length; ia++)
                                            komplrendeles += rows[ia] + "\n";


                                        // An empty fejlec makes printing_rblokk skip its header
                                        // block.
                                        ujparam.fejlec = "";
                                        ujparam.margo = printerlist[j].margo;
                                        ujparam.eleje_sor_szam = printerlist[j].eleje_sor_szam;
                                        ujparam.vege_sor_szam = printerlist[j].vege_sor_szam;
                                        ujparam.termeklista = printtermeklist;
                                        ujparam.stornoblokk = stornoblokk;

                                        ujparam.hazhoznev = hazhoznev + "\n";
                                        ujparam.hazhozcim = hazhozcim;
                                        ujparam.hazhoztel = hazhoztel;
                                        ujparam.hazhozmegj = hazhozmegj;
                                        ujparam.hazhozfutar = futarnev;
                                        // hazhozszallitas true makes printing_rblokk draw the
                                        // customer, phone, courier and note block at the top.
                                        ujparam.hazhozszallitas = true;
                                        ujparam.kovkorblokk = false;
                                        ujparam.fm = fm;
                                        ujparam.etteremid = etteremid;

                                        PrintDocument bizprint = new System.Drawing.Printing.PrintDocument();
                                        int foundprinter = 0;
                                        // Uses the same first-substring printer match as for
                                        // labels. With no match the default printer is used.
                                        foreach (string sPrinters in PrinterSettings.InstalledPrinters)
                                        {
                                            if (sPrinters.ToLower().IndexOf(printerlist[j].printernev.ToLower(), StringComparison.Ordinal) != -1 && foundprinter == 0)
                                            {
                                                // FOUND!
                                                bizprint.PrinterSettings.PrinterName = sPrinters;
                                                foundprinter = 1;
                                            }
                                        }

                                        // As with labels, the parameter object reaches
                                        // printing_rblokk as its sender argument.
                                        bizprint.PrintPage += new PrintPageEventHandler(
                                           (object sender, PrintPageEventArgs args) =>
                                           printing_rblokk(ujparam, args));

                                        bizprint.PrintController = new StandardPrintController();
                                        // Each copy is a separate Print call. printing_rblokk
                                        // therefore redraws the page and queries the modifier
                                        // names again for every copy.
                                        for (int peldany = 0; peldany < sablonoklist[i].peldany; peldany++)
                                        {
                                            bizprint.Print();
                                        }
                                    }
                                }
                                else
                                {
                                    // Uses the same product filter as the type-1 query, but the
                                    // text is built here into escape-coded lines for the raw
                                    // ticket.
                                    sql = "SELECT sum(termek_db) as termek_db, termek.nev, kiszerelesnev,IFNULL(modositok, '') as modositok , IFNULL(extra_modos, '') as extra_modos FROM rendeles " +
                                        "  JOIN termek on (termek_etteremid = -100 OR termek_etteremid = rendeles_etteremid) AND rendeles.termek_id = termekid " +
                                        "  JOIN termek_kiszereles ON (termek_kiszereles_etteremid = -100 OR termek_kiszereles_etteremid = rendeles_etteremid) AND ter_ki_id = termekkiszerelesid " +
                                        "  JOIN kiszereles ON (kiszereles_etteremid = -100 OR kiszereles_etteremid = rendeles_etteremid) AND  kiszereles_id = kiszerelesid" +
                                       " WHERE rendeles_etteremid = @etteremid AND rendelesid IN ( " + szamlista(rendelesidek) + ") AND rendeles.termek_id IN (" + szamlista(sablonoklist[i].termek_id) + ") AND asztal_rendeles_id = @rendelesid GROUP BY rendelesid ";
                                    inverzkapcsolo = "";
                                    using (MySqlCommand command3 = new MySqlCommand(sql, conn))
                                    {
                                        command3.Parameters.AddWithValue("@etteremid", etteremid);
                                        command3.Parameters.AddWithValue("@rendelesid", rendelesid);
                                        using (MySqlDataReader reader2 = command3.ExecuteReader())
                                        {
                                            bool stornovankonyhablokk = false;
                                            bool masolatvankonyhablokk = false;

                                            // The opening banner is added only when the query
                                            // returned rows, so an order with no matching products
                                            // gets no banner. The codes before the text switch on
                                            // the banner style, and those after it switch back to
                                            // normal left-aligned text.
                                            if (stornoblokk == 1 && reader2.HasRows == true)
                                            {
                                                stornovankonyhablokk = true;
                                                inverzkapcsolo += inverz + center + menettipus + "!!! S T O R N O !!!\n" + menettipusvissza + inverzclr + left;
                                            }
                                            if (stornoblokk == 2 && reader2.HasRows == true)
                                            {
                                                masolatvankonyhablokk = true;
                                                inverzkapcsolo += inverz + center + menettipus + "!!! M Á S O L A T !!!\n" + menettipusvissza + inverzclr + left;
                                            }
                                            while (reader2.Read())
                                            {
                                                string sor1 = "";
                                                // The name is split for the printer width minus six
                                                // columns, which leaves room for the quantity
                                                // column.
                                                string[] rowsa = fm.darabolas(ekezetconvert(reader2["nev"].ToString()), printerlist[j].karakterszam - 6);
                                                for (int ia = 0; ia < rowsa.Length; ia++)
                                                {
                                                    if (ia == 0)
                                                    {
                                                        // The first piece starts with the quantity padded to
                                                        // six characters. Example: "2x" plus four spaces.
                                                        // Later pieces are indented by six spaces, so the
                                                        // names line up.
                                                        sor1 = reader2["termek_db"].ToString() + "x";
                                                        int len = sor1.Length;
                                                        for (int b = 0; b < 6 - len; b++) sor1 += " ";
                                                    }
                                                    else
                                                    {
                                                        sor1 = "";
                                                        for (int b = 0; b < 6; b++) sor1 += " ";
                                                    }
                                                    sor1 += rowsa[ia];

                                                    //utolsó sorba meg a kiszerelés
                                                    if (ia == rowsa.Length - 1)
                                                    {
                                                        // The size name goes after the last name piece
                                                        // unless the line would then exceed karakterszam.
                                                        // Example: width 32, a 28-character line and "0,5l"
                                                        // give 28+1+4 = 33, so the size moves to its own
                                                        // six-space-indented line. Only visible text is
                                                        // counted, not the control codes.
                                                        if (sor1.Length + ekezetconvert(reader2["kiszerelesnev"].ToString()).Length + 1 > printerlist[j].karakterszam)
                                                        {
                                                            inverzkapcsolo += sor1 + "\n";
                                                            for (int b = 0; b < 6; b++)
                                                                inverzkapcsolo += " ";
                                                            inverzkapcsolo += inverz + ekezetconvert(reader2["kiszerelesnev"].ToString()) + inverzclr + "\n";

                                                        }
                                                        else
                                                        {
                                                            inverzkapcsolo += sor1 + " " + inverz + ekezetconvert(reader2["kiszerelesnev"].ToString()) + inverzclr + "\n";

                                                        }

                                                    }
                                                    else
                                                    {
                                                        inverzkapcsolo += sor1 + "\n";
                                                    }
                                                }
                                                if (reader2["modositok"].ToString() != "" || reader2["extra_modos"].ToString() != "")
                                                {
                                                    string moditokdarabolva = "";

                                                    if (reader2["modositok"].ToString() != "")
                                                    {
                                                        // A second connection is opened because reader2 is
                                                        // still open on conn. MySql.Data allows only one
                                                        // open reader per connection.
                                                        using (MySqlConnection connx = new MySqlConnection(fm.DBdstring))
                                                        {
                                                            connx.Open();
                                                            // Only the first line of the modifier field is used,
                                                            // and it is reduced to integer ids. Each id becomes
                                                            // one row of a UNION ALL derived table, so a
                                                            // repeated id produces repeated rows.
                                                            string[] modositok = szamlista(reader2["modositok"].ToString().Split('\n')[0]).Split(',');
                                                            string sqly = "SELECT -1 as modosito_id ";
                                                            for (int x = 0; x < modositok.Length; x++)
                                                            {

                                                                sqly += " UNION ALL SELECT " + modositok[x];

                                                            }
                                                            // The grouping counts rows per modifier and shows
                                                            // each as "name(count)". Example: ids "4,4,7" give
                                                            // "name4(2), name7(1)" after the join with
                                                            // modositok.
                                                            sqly = "SELECT CONCAT(modosito_nev , '('  ,  SUM(1) , ')') as modnev  FROM  (" + sqly + ") t JOIN modositok ON (modositok_etteremid  = -100 OR modositok_etteremid = @etteremid) AND modositoid = modosito_id GROUP by modositoid";
                                                            using (MySqlCommand commandx = new MySqlCommand(sqly, connx))
                                                            {
                                                                commandx.Parameters.AddWithValue("@etteremid", etteremid);
                                                                using (MySqlDataReader readerx = commandx.ExecuteReader())
                                                                {

                                                                    while (readerx.Read())
                                                                    {
                                                                        if (moditokdarabolva != "") moditokdarabolva += ", ";
                                                                        moditokdarabolva += readerx["modnev"].ToString();

                                                                    }
                                                                    readerx.Close();
                                                                }
                                                            }

                                                        }
                                                    }
                                                    // Free-text extras are appended after the looked-up
                                                    // names, separated by ", ".
                                                    if (reader2["extra_modos"].ToString() != "")
                                                    {
                                                        if (moditokdarabolva != "") moditokdarabolva += ", ";
                                                        moditokdarabolva += reader2["extra_modos"].ToString();

                                                    }
                                                    // The combined modifier text is split for the width
                                                    // minus eight, and each piece is indented by eight
                                                    // spaces, so modifiers sit deeper than the item
                                                    // names.
                                                    string[] moditokdarabolvadarabolva = fm.darabolas(ekezetconvert(moditokdarabolva), printerlist[j].karakterszam - 8);
                                                    for (int ia = 0; ia < moditokdarabolvadarabolva.Length; ia++)
                                                    {
                                                        sor1 = "";
                                                        for (int b = 0; b < 8; b++) sor1 += " ";
                                                        sor1 += moditokdarabolvadarabolva[ia] + "\n";
                                                        inverzkapcsolo += sor1;

                                                    }
                                                }


                                            }
                                            // The closing banner repeats the opening one only when
                                            // that banner was added, so cancellation and copy
                                            // tickets are marked at both ends.
                                            if (stornoblokk == 1 & stornovankonyhablokk)
                                            {
                                                inverzkapcsolo += inverz + center + menettipus + "!!! S T O R N O !!!\n" + menettipusvissza + inverzclr + left;
                                            }
                                            if (stornoblokk == 2 & masolatvankonyhablokk)
                                            {
                                                inverzkapcsolo += inverz + center + menettipus + "!!! M Á S O L A T !!!\n" + menettipusvissza + inverzclr + left;
                                            }
                                            reader2.Close();
                                        }
                                    }
                                    // The body is non-empty only when the item query returned
                                    // rows, so tickets without matching items are not queued.
                                    if (inverzkapcsolo != "")
                                    {
                                        // The header starts in the same style as the banners. It
                                        // holds the kezdoido line, then the name and the address,
                                        // each split into pieces of half the character count.
                                        // Example: karakterszam 42 gives 21-column pieces.
                                        komplrendeles = inverz + menettipus + hazhoznevcim + "\n";
                                        string[] kez1 = fm.darabolas(hazhoznev, printerlist[j].karakterszam / 2);
                                        for (int ia = 0; ia < kez1.Length; ia++)
                                            komplrendeles += kez1[ia] + "\n";
                                        string[] kez2 = fm.darabolas(hazhozcim, printerlist[j].karakterszam / 2);
                                        for (int ia = 0; ia < kez2.Length; ia++)
                                            komplrendeles += kez2[ia] + "\n";


                                        // The style is switched back before the phone line.
                                        // hazhoztel already ends with "\n", and the notes follow
                                        // at full width.
                                        komplrendeles += menettipusvissza + inverzclr + hazhoztel;

                                        string[] rows = fm.darabolas(hazhozmegj, printerlist[j].karakterszam);
                                        for (int ia = 0; ia < rows.Length; ia++)
                                            komplrendeles += rows[ia] + "\n";

                                        // The separator line is one dash per character of the
                                        // printer's width, followed by a newline.
                                        string vonal = "";
                                        for (int ia = 0; ia < printerlist[j].karakterszam; ia++) { vonal += "-"; }
                                        vonal += "\n";

                                        // Final layout: font and alignment codes, eleje_sor_szam
                                        // empty lines, header, dashes, item body, vege_sor_szam
                                        // empty lines, and the vagas sequence at the end.
                                        string komplrendelesa = font + left;
                                        for (int ia = 0; ia < printerlist[j].eleje_sor_szam; ia++) komplrendelesa += "\n";
                                        komplrendelesa += komplrendeles + vonal + inverzkapcsolo;
                                        for (int ia = 0; ia < printerlist[j].vege_sor_szam; ia++) komplrendelesa += "\n";
                                        komplrendelesa += vagas;

                                        nyomtatas ujnyomtatas = new nyomtatas();
                                        ujnyomtatas.ip = printerlist[j].ip;
                                        ujnyomtatas.port = printerlist[j].port;
                                        ujnyomtatas.peldany = sablonoklist[i].peldany;
                                        ujnyomtatas.tipus = printerlist[j].tipus;
                                        // Text that already went through ekezetconvert is mapped
                                        // here to single printer bytes. Characters outside the
                                        // table that are 255 or above are dropped.
                                        ujnyomtatas.parama = stringtoprinterformat(komplrendelesa);
                                        ujnyomtatas.status = 0;
                                        // The job is only queued with its ip, port, type and copy
                                        // count. Nothing is sent to the printer within this
                                        // method.
                                        fm.nyom.nyomtatassr.Add(ujnyomtatas);
                                    }

                                }
                            }
                        }
                    }


                    // Reached only when the method runs to the end. The early returns for other
                    // restaurants, empty id lists and a missing M Á S O L A T printer skip this
                    // call.
                    fm.nyomtatascheck();

                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                fm.hiba("printing " + ex.Message + " " + ex.StackTrace);
            }
        }





        /// <summary>
        /// Draws one graphical kitchen ticket page. The printparameters2 object arrives as sender
        /// through the lambda in konyhanyomtato. It draws the optional customer block, optional
        /// header, banner, the item lines with their modifiers, the closing banner, bottom padding
        /// and a final tiny dot. Modifier names are read from the database while the page is drawn.
        /// </summary>
        public static void printing_rblokk(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {

            // Without a parameter object there is no fm to report through, so the method returns
            // silently.
            if (sender == null) return;
            Form1 fm;
            printparameters2 param = (printparameters2)sender;
            if (param != null)
                fm = param.fm;
            else
                return;
            try
            {
                if (param != null)
                {
                    // The cursor starts below eleje_sor_szam blank lines of the 11-point font.
                    // Example: 3 lines with a font height of 18 start at 54.
                    winnyomoffset = 0;
                    xoffset = param.margo;
                    Font rendelonyomtatasfont = new Font("Calibri", 11);
                    Font rendelonyomtatasfontb = new Font("Calibri", 11, FontStyle.Bold);
                    Font rendelonyomtatasfonti = new Font("Calibri", 11, FontStyle.Italic);
                    winnyomoffset += param.eleje_sor_szam * rendelonyomtatasfont.Height;


                    Font rendelonyomtatasfont2 = new Font("Calibri", 22);
                    Font rendelonyomtatasfontb2 = new Font("Calibri", 22, FontStyle.Bold);
                    Font rendelonyomtatasfonti2 = new Font("Calibri", 22, FontStyle.Italic);


                    Font rendelonyomtatasfont3 = new Font("Calibri", 33);
                    Font rendelonyomtatasfontb3 = new Font("Calibri", 33, FontStyle.Bold);
                    Font rendelonyomtatasfonti3 = new Font("Calibri", 33, FontStyle.Italic);


                    // Usable width is the page width minus the margin on both sides. Example: page
                    // width 300 with margo 10 gives 280.
                    int szeles = Convert.ToInt32(e.PageBounds.Width - 2 * xoffset);
                    StringFormat drawFormatbal = new StringFormat();
                    drawFormatbal.Alignment = StringAlignment.Near;
                    drawFormatbal.LineAlignment = StringAlignment.Center;

                    StringFormat drawFormatjobb = new StringFormat();
                    drawFormatjobb.Alignment = StringAlignment.Far;
                    drawFormatjobb.LineAlignment = StringAlignment.Center;

                    StringFormat drawFormatkozep = new StringFormat();
                    drawFormatkozep.Alignment = StringAlignment.Center;
                    drawFormatkozep.LineAlignment = StringAlignment.Center;




                    using (Graphics g = e.Graphics)
                    {
                        SizeF announcementSize;

                        // Both size selectors are fixed at 16, so 16/16 = 1 picks the 11-point
                        // bold header font, the regular and italic item fonts and a 0.15 offset.
                        // Values of 32 or 48 would pick the 22 or 33 point sets, with offsets 0.3
                        // or 0.4.
                        int fejtornagy = 16;
                        int fejtornagy2 = 16;

                        Font rendelonyomtatasfontall;
                        if (fejtornagy2 / 16 == 2) rendelonyomtatasfontall = rendelonyomtatasfontb2;
                        else if (fejtornagy2 / 16 == 3) rendelonyomtatasfontall = rendelonyomtatasfontb3;
                        else rendelonyomtatasfontall = rendelonyomtatasfontb;


                        Font rendelonyomtatasfontall2, rendelonyomtatasfontall3;
                        double offsetszaz;
                        if (fejtornagy / 16 == 2)
                        {
                            rendelonyomtatasfontall2 = rendelonyomtatasfont2;
                            rendelonyomtatasfontall3 = rendelonyomtatasfonti2;
                            offsetszaz = 0.3;
                        }
                        else if (fejtornagy / 16 == 3)
                        {
                            rendelonyomtatasfontall2 = rendelonyomtatasfont3;
                            rendelonyomtatasfontall3 = rendelonyomtatasfonti3;
                            offsetszaz = 0.4;
                        }
                        else
                        {
                            rendelonyomtatasfontall2 = rendelonyomtatasfont;
                            rendelonyomtatasfontall3 = rendelonyomtatasfonti;
                            offsetszaz = 0.15;
                        }

                        // Each part of the customer block is measured at full width first, so
                        // wrapped text gets its full height and the cursor moves below it.
                        if (param.hazhozszallitas)
                        {
                            announcementSize = g.MeasureString(param.hazhoznev, rendelonyomtatasfontb, szeles, drawFormatbal);
                            g.DrawString(param.hazhoznev, rendelonyomtatasfontb, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, announcementSize.Height), drawFormatbal);
                            winnyomoffset += Convert.ToInt32(announcementSize.Height);


                            announcementSize = g.MeasureString(param.hazhozcim, rendelonyomtatasfont, szeles, drawFormatbal);
                            g.DrawString(param.hazhozcim, rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, announcementSize.Height), drawFormatbal);
                            winnyomoffset += Convert.ToInt32(announcementSize.Height);


                            announcementSize = g.MeasureString(param.hazhoztel, rendelonyomtatasfont, szeles, drawFormatbal);
                            g.DrawString(param.hazhoztel, rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, announcementSize.Height), drawFormatbal);
                            winnyomoffset += Convert.ToInt32(announcementSize.Height);

                            if (param.hazhozfutar != "")
                            {
                                announcementSize = g.MeasureString("Futár: " + param.hazhozfutar, rendelonyomtatasfont, szeles, drawFormatbal);
                                g.DrawString("Futár: " + param.hazhozfutar, rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, announcementSize.Height), drawFormatbal);
                                winnyomoffset += Convert.ToInt32(announcementSize.Height);
                            }

                            if (param.hazhozmegj != "")
                            {
                                announcementSize = g.MeasureString(param.hazhozmegj, rendelonyomtatasfont, szeles, drawFormatbal);
                                g.DrawString(param.hazhozmegj, rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, announcementSize.Height), drawFormatbal);
                                winnyomoffset += Convert.ToInt32(announcementSize.Height);
                            }

                            // Create pen.
                            using (Pen blackPen = new Pen(Color.Black))
                            {
                                // Draw line to screen.
                                g.DrawLine(blackPen, xoffset, winnyomoffset + 5, szeles + xoffset, winnyomoffset + 5);
                                // The separator is drawn 5 units below the cursor, and the cursor
                                // then moves 10, which leaves equal space above and below the
                                // line.
                                winnyomoffset += 10;
                            }
                        }
                        // konyhanyomtato always passes an empty fejlec, so this block is skipped
                        // for its tickets.
                        if (param.fejlec != "")
                        {

                            announcementSize = g.MeasureString(param.fejlec, rendelonyomtatasfontall, szeles, drawFormatbal);
                            g.DrawString(param.fejlec, rendelonyomtatasfontall, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, announcementSize.Height), drawFormatbal);
                            winnyomoffset += Convert.ToInt32(announcementSize.Height) + 1;

                            // Create pen.
                            using (Pen blackPen = new Pen(Color.Black))
                            {
                                // Draw line to screen.
                                g.DrawLine(blackPen, xoffset, winnyomoffset + 5, szeles + xoffset, winnyomoffset + 5);
                                winnyomoffset += 10;
                            }
                        }
                        // The banner strings are drawn in 22-point bold, independent of the
                        // selected item font.
                        if (param.stornoblokk == 1)
                        {
                            announcementSize = g.MeasureString("!!! S T O R N O !!!", rendelonyomtatasfontb2, szeles, drawFormatbal);
                            g.DrawString("!!! S T O R N O !!!", rendelonyomtatasfontb2, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, announcementSize.Height), drawFormatbal);
                            winnyomoffset += Convert.ToInt32(announcementSize.Height) + 1;
                        }
                        if (param.stornoblokk == 2)
                        {
                            announcementSize = g.MeasureString("!!! M Á S O L A T !!!", rendelonyomtatasfontb2, szeles, drawFormatbal);
                            g.DrawString("!!! M Á S O L A T !!!", rendelonyomtatasfontb2, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, announcementSize.Height), drawFormatbal);
                            winnyomoffset += Convert.ToInt32(announcementSize.Height) + 1;
                        }


                        int s = 0;//orders table item counter
                        int itemrowcounter = -1;//orders table row per item counter
                        using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                        {
                            conn.Open();
                            for (s = 0; s < param.termeklista.Count; s++)
                            {
                                // The quantity is drawn at the left edge, and the name and size in
                                // a column starting at offsetszaz of the width. Example: width 280
                                // and offset 0.15 place the name 42 units in, with 238 units for
                                // it. The cursor moves by the name's measured height, so a wrapped
                                // name pushes the next item down.
                                g.DrawString(param.termeklista[s].darab, rendelonyomtatasfontall2, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, rendelonyomtatasfontall2.Height), drawFormatbal);
                                string tmpsor = param.termeklista[s].nev + " " + param.termeklista[s].kiszerelesnev;

                                announcementSize = g.MeasureString(tmpsor, rendelonyomtatasfontall2, Convert.ToInt32(szeles * (1 - offsetszaz)), drawFormatbal);
                                g.DrawString(tmpsor, rendelonyomtatasfontall2, new SolidBrush(Color.Black), new RectangleF(xoffset + Convert.ToInt32(offsetszaz * szeles), winnyomoffset, Convert.ToInt32(szeles * (1 - offsetszaz)), announcementSize.Height), drawFormatbal);



                                winnyomoffset += Convert.ToInt32(announcementSize.Height) + 1;

                                if (param.termeklista[s].modositok != "" || param.termeklista[s].extra_modos != "")
                                {

                                    string modositok = "";
                                    if (param.termeklista[s].modositok != "")
                                    {
                                        // Uses the same aggregation as the raw ticket: the first
                                        // line of the field, reduced to integer ids, with repeats
                                        // counted as "name(count)". conn can be reused here
                                        // because no other reader is open on it.
                                        string[] modositoklist = szamlista(param.termeklista[s].modositok.Split('\n')[0]).Split(',');
                                        string sqly = "SELECT -1 as modosito_id ";


                                        for (int x = 0; x < modositoklist.Length; x++)
                                        {

                                            sqly += " UNION ALL SELECT " + modositoklist[x];

                                        }
                                        sqly = "SELECT CONCAT(modosito_nev , '('  , SUM(1) , ')') as modnev  FROM  (" + sqly + ") t JOIN modositok ON (modositok_etteremid  = -100 OR modositok_etteremid = @etteremid) AND modositoid = modosito_id GROUP by modositoid";
                                        using (MySqlCommand commandx = new MySqlCommand(sqly, conn))
                                        {
                                            commandx.Parameters.AddWithValue("@etteremid", param.etteremid);
                                            using (MySqlDataReader readerx = commandx.ExecuteReader())
                                            {

                                                while (readerx.Read())
                                                {
                                                    if (modositok != "") modositok += ", ";
                                                    modositok += printing.ekezetconvert(readerx["modnev"].ToString());

                                                }

                                                readerx.Close();
                                            }
                                        }
                                    }
                                    if (param.termeklista[s].extra_modos != "")
                                    {
                                        if (modositok != "") modositok += ", ";
                                        modositok += printing.ekezetconvert(param.termeklista[s].extra_modos);

                                    }

                                    // Modifiers are drawn in the italic variant under the item
                                    // name, in the same indented column.
                                    announcementSize = g.MeasureString(modositok, rendelonyomtatasfontall3, Convert.ToInt32(szeles * (1 - offsetszaz)), drawFormatbal);
                                    g.DrawString(modositok, rendelonyomtatasfontall3, new SolidBrush(Color.Black), new RectangleF(xoffset + Convert.ToInt32(offsetszaz * szeles), winnyomoffset, Convert.ToInt32(szeles * (1 - offsetszaz)), announcementSize.Height), drawFormatbal);


                                    winnyomoffset += Convert.ToInt32(announcementSize.Height) + 1;
                                }


                            }


                        }
                        if (param.stornoblokk == 1)
                        {
                            announcementSize = g.MeasureString("!!! S T O R N O !!!", rendelonyomtatasfontb2, szeles, drawFormatbal);
                            g.DrawString("!!! S T O R N O !!!", rendelonyomtatasfontb2, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, announcementSize.Height), drawFormatbal);
                            winnyomoffset += Convert.ToInt32(announcementSize.Height) + 1;
                        }
                        if (param.stornoblokk == 2)
                        {
                            announcementSize = g.MeasureString("!!! M Á S O L A T !!!", rendelonyomtatasfontb2, szeles, drawFormatbal);
                            g.DrawString("!!! M Á S O L A T !!!", rendelonyomtatasfontb2, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, announcementSize.Height), drawFormatbal);
                            winnyomoffset += Convert.ToInt32(announcementSize.Height) + 1;
                        }
                        // Adds vege_sor_szam blank lines, then draws a 3-point "." at that
                        // position. It is the only mark below the last text, so the drawn content
                        // reaches down to the padded position.
                        winnyomoffset += param.vege_sor_szam * rendelonyomtatasfont.Height;

                        g.DrawString(".", new Font("Calibri", 3), new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, rendelonyomtatasfont.Height), drawFormatbal);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go to fm.hiba. Whatever was drawn before the failure stays on the page.
                fm.hiba(ex.Message + " " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Draws a customer receipt page from a printparameters3 object passed as sender. The page
        /// holds an optional logo, the delivery header read from the database, HTML header
        /// sections, a four-column item table, discount, service, courier and rounding rows, a VAT
        /// summary, the amount due with an optional euro amount, HTML footers, payment text,
        /// padding and a final dot. Any exception is swallowed without a report, so a failure just
        /// ends the page early.
        /// </summary>
        public static void printing_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                printparameters3 param = (printparameters3)sender;
                Form1 fm = param.fm;
                if (param != null)
                {
                    int aktnyelv = param.aktnyelv;
                    xoffset = param.margo;

                    Font rendelonyomtatasfont = new Font("Calibri", 11);
                    Font rendelonyomtatasfontb = new Font("Calibri", 11, FontStyle.Bold);
                    Font rendelonyomtatasfonti = new Font("Calibri", 11, FontStyle.Italic);
                    Font rendelonyomtatasfontfejlc = new Font("Calibri", 22, FontStyle.Bold);
                    // The receipt cursor starts after eleje_sor_szam blank lines of the 11-point
                    // font.
                    winnyomoffset = param.eleje_sor_szam * rendelonyomtatasfont.Height;

                    int szeles = Convert.ToInt32(e.PageBounds.Width - 2 * xoffset);


                    StringFormat drawFormatbal = new StringFormat();
                    drawFormatbal.Alignment = StringAlignment.Near;
                    drawFormatbal.LineAlignment = StringAlignment.Center;

                    StringFormat drawFormatjobb = new StringFormat();
                    drawFormatjobb.Alignment = StringAlignment.Far;
                    drawFormatjobb.LineAlignment = StringAlignment.Center;

                    StringFormat drawFormatkozep = new StringFormat();
                    drawFormatkozep.Alignment = StringAlignment.Center;
                    drawFormatkozep.LineAlignment = StringAlignment.Center;


                    SizeF announcementSize;


                    using (Graphics g = e.Graphics)
                    {
                        // The logo is Base64 image data. Any decode or image error is caught and
                        // ignored, so a bad logo is skipped and the rest of the receipt still
                        // prints.
                        if (param.logo != "")
                        {
                            try
                            {
                                System.Drawing.Image logoimage;
                                byte[] decoded;
                                decoded = Convert.FromBase64String(param.logo);
                                if (decoded.Length == 0)
                                {
                                }
                                else
                                {
                                    using (MemoryStream stream = new MemoryStream(decoded, 0, decoded.Length))
                                    {
                                        logoimage = System.Drawing.Image.FromStream(stream, true);

                                        // A logo wider than the usable width is scaled down,
                                        // keeping its ratio. Example: width 280 and a 560×200
                                        // image give ratio 0.5, so it is drawn 280×100 and the
                                        // cursor moves 100. A narrower logo is centred: 200 wide
                                        // gives x = 40 + margin.
                                        if (logoimage.Width > szeles)
                                        {
                                            double sarany = Convert.ToDouble(szeles) / Convert.ToDouble(logoimage.Width);
                                            RectangleF logorectangle = new RectangleF(xoffset, winnyomoffset, szeles, (float)(sarany * logoimage.Height));
                                            g.DrawImage(logoimage, logorectangle);
                                            winnyomoffset += (int)(sarany * logoimage.Height);
                                        }
                                        else
                                        {
                                            RectangleF logorectangle = new RectangleF((szeles - logoimage.Width) / 2 + xoffset, winnyomoffset, logoimage.Width, logoimage.Height);
                                            g.DrawImage(logoimage, logorectangle);
                                            winnyomoffset += logoimage.Height;
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }




                        double hazhozfutardij = 0;
                        // Only delivery receipts (hazhozszallitas 1) query and print the order
                        // header and courier fee.
                        if (param.hazhozszallitas == 1)
                        {
                            using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                            {
                                conn.Open();

                                string sql = "select kezdoido, hazhoz_ugyfel.nev as ugyfelnev, CONCAT(IFNULL(telefonszam2, ''),  telefonszam) as telefonszam , hazhoz_cimek.varos as varos , utca, hazszam, hazhoz_cimek.emelet, ajto, kapucsengo" +
                                    ",futarnev, asztalrendelesid, asztal_rendeles_megjegyzes, elonyugta_penznem, hosszunev, megjegyzesszamla, IFNULL(hazhoz_futardij, 0) as hazhoz_futardij\r\n                                    FROM asztal_rendeles  ar\r\n                                    JOIN hazhoz_cimek ON hazhozcim_id = cimekid\r\n                                    JOIN hazhoz_ugyfel ON hazhoz_ugyfel.ugyfelid = ugyfel_id" +
                                    "\r\n                                    LEFT JOIN fizetoeszkoz ON fizetoeszkozid = elonyugta_penznem AND fizetoeszkoz_etteremid = asztal_rendeles_etteremid               " +
                                    "\r\n                                    LEFT JOIN hazhoz_futar ON hazhozfutar_id = futarid AND hazhoz_futar_etteremid = asztal_rendeles_etteremid               " +
                                    "\r\n                                    WHERE asztal_rendeles_etteremid = @etteremid AND asztalrendelesid = @asztalrendelesid";

                                using (MySqlCommand command = new MySqlCommand(sql, conn))
                                {
                                    command.Parameters.AddWithValue("@etteremid", param.etteremid);
                                    command.Parameters.AddWithValue("@asztalrendelesid", param.asztalrendelesid);

                                    using (MySqlDataReader reader = command.ExecuteReader())
                                    {
                                        if (reader.HasRows)
                                        {
                                            reader.Read();
                                            // The courier fee is rounded to fm.alappenzkerek
                                            // decimals here. It is added to the payable total
                                            // later.
                                            hazhozfutardij = Math.Round(Convert.ToDouble(reader["hazhoz_futardij"]), fm.alappenzkerek);
                                            announcementSize = g.MeasureString(reader["kezdoido"].ToString(), rendelonyomtatasfontfejlc, szeles, drawFormatbal);
                                            g.DrawString(reader["kezdoido"].ToString(), rendelonyomtatasfontfejlc, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, announcementSize.Height), drawFormatbal);
                                            winnyomoffset += Convert.ToInt32(announcementSize.Height);


                                            announcementSize = g.MeasureString(ekezetconvert(reader["ugyfelnev"].ToString()), rendelonyomtatasfontfejlc, szeles, drawFormatbal);
                                            g.DrawString(ekezetconvert(reader["ugyfelnev"].ToString()), rendelonyomtatasfontfejlc, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, announcementSize.Height), drawFormatbal);
                                            winnyomoffset += Convert.ToInt32(announcementSize.Height);


                                            string hazhozcim = ekezetconvert(reader["varos"].ToString()) + " " + ekezetconvert(reader["utca"].ToString()) + " " + ekezetconvert(reader["hazszam"].ToString());
                                            // Floor, door and doorbell are appended with literal
                                            // labels only when present.
                                            if (!System.DBNull.Value.Equals(reader["emelet"]) && reader["emelet"].ToString() != "") hazhozcim += " Emelet:" + ekezetconvert(reader["emelet"].ToString());
                                            if (!System.DBNull.Value.Equals(reader["ajto"]) && reader["ajto"].ToString() != "") hazhozcim += " Ajtó:" + ekezetconvert(reader["ajto"].ToString());
                                            if (!System.DBNull.Value.Equals(reader["kapucsengo"]) && reader["kapucsengo"].ToString() != "") hazhozcim += " Kapucsengő:" + ekezetconvert(reader["kapucsengo"].ToString());


                                            announcementSize = g.MeasureString(hazhozcim, rendelonyomtatasfontfejlc, szeles, drawFormatbal);
                                            g.DrawString(hazhozcim, rendelonyomtatasfontfejlc, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, announcementSize.Height), drawFormatbal);
                                            winnyomoffset += Convert.ToInt32(announcementSize.Height);

                                            announcementSize = g.MeasureString(reader["telefonszam"].ToString(), rendelonyomtatasfont, szeles, drawFormatbal);
                                            g.DrawString(reader["telefonszam"].ToString(), rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, announcementSize.Height), drawFormatbal);
                                            winnyomoffset += Convert.ToInt32(announcementSize.Height);

                                            // The courier name is drawn without moving the cursor,
                                            // so hosszunev below is drawn right-aligned on the
                                            // same line.
                                            if (!System.DBNull.Value.Equals(reader["futarnev"]) && reader["futarnev"].ToString() != "")
                                            {
                                                announcementSize = g.MeasureString("Futár: " + ekezetconvert(reader["futarnev"].ToString()), rendelonyomtatasfont, szeles, drawFormatbal);
                                                g.DrawString("Futár: " + ekezetconvert(reader["futarnev"].ToString()), rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, announcementSize.Height), drawFormatbal);

                                            }

                                            if (!System.DBNull.Value.Equals(reader["hosszunev"]))
                                            {
                                                string hosszunev = ekezetconvert(reader["hosszunev"].ToString());
                                                announcementSize = g.MeasureString(hosszunev, rendelonyomtatasfont, szeles, drawFormatjobb);
                                                // The right-aligned rectangle starts at margin +
                                                // width − text width, so the text ends at the right
                                                // margin.
                                                g.DrawString(hosszunev, rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(xoffset + szeles - announcementSize.Width, winnyomoffset, announcementSize.Width, announcementSize.Height), drawFormatjobb);


                                            }


                                            // A single advance covers the shared courier and
                                            // hosszunev line, using the most recent measured
                                            // height.
                                            winnyomoffset += Convert.ToInt32(announcementSize.Height);

                                            if (!System.DBNull.Value.Equals(reader["megjegyzesszamla"]) && reader["megjegyzesszamla"].ToString() != "")
                                            {
                                                announcementSize = g.MeasureString(ekezetconvert(reader["megjegyzesszamla"].ToString()), rendelonyomtatasfont, szeles, drawFormatbal);
                                                g.DrawString(ekezetconvert(reader["megjegyzesszamla"].ToString()), rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, announcementSize.Height), drawFormatbal);

                                                winnyomoffset += Convert.ToInt32(announcementSize.Height);
                                            }

                                            if (!System.DBNull.Value.Equals(reader["asztal_rendeles_megjegyzes"]) && reader["asztal_rendeles_megjegyzes"].ToString() != "")
                                            {
                                                announcementSize = g.MeasureString(ekezetconvert(reader["asztal_rendeles_megjegyzes"].ToString()), rendelonyomtatasfont, szeles, drawFormatbal);
                                                g.DrawString(ekezetconvert(reader["asztal_rendeles_megjegyzes"].ToString()), rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, announcementSize.Height), drawFormatbal);

                                                winnyomoffset += Convert.ToInt32(announcementSize.Height);
                                            }


                                            // Create pen.
                                            using (Pen blackPen = new Pen(Color.Black))
                                            {
                                                // Draw line to screen.
                                                g.DrawLine(blackPen, xoffset, winnyomoffset + 5, szeles + xoffset, winnyomoffset + 5);
                                                winnyomoffset += 10;
                                            }
                                        }
                                    }

                                }
                            }


                        }

                        // Each HTML section continues from the current cursor. rendez selects
                        // left, centre or right alignment.
                        htmlfeldolgoz2(param.fejlec, g, szeles, param.fejlecrendez);
                        htmlfeldolgoz2(param.fejlec2, g, szeles, param.fejlec2rendez);

                        // Create pen.
                        using (Pen blackPen = new Pen(Color.Black))
                        {

                            // Draw line to screen.
                            g.DrawLine(blackPen, xoffset, winnyomoffset + 5, szeles + xoffset, winnyomoffset + 5);
                            winnyomoffset += 10;
                        }
                        // Column positions are fractions of the usable width: item name at 0,
                        // quantity at 22%, unit price at 47.6% and total right-aligned. Example:
                        // width 280 puts the quantity at 62 and the price at 133.
                        g.DrawString("Tétel", rendelonyomtatasfontb, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, rendelonyomtatasfontb.Height), drawFormatbal);
                        g.DrawString("Menny.", rendelonyomtatasfontb, new SolidBrush(Color.Black), new RectangleF(Convert.ToInt32(0.220 * szeles) + xoffset, winnyomoffset, szeles, rendelonyomtatasfontb.Height), drawFormatbal);
                        g.DrawString("Ár", rendelonyomtatasfontb, new SolidBrush(Color.Black), new RectangleF(Convert.ToInt32(0.476 * szeles) + xoffset, winnyomoffset, szeles, rendelonyomtatasfontb.Height), drawFormatbal);
                        g.DrawString("Összeg", rendelonyomtatasfontb, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, rendelonyomtatasfontb.Height), drawFormatjobb);

                        winnyomoffset += Convert.ToInt32(rendelonyomtatasfontb.Height);
                        // Create pen.
                        using (Pen blackPen = new Pen(Color.Black))
                        {

                            // Draw line to screen.
                            g.DrawLine(blackPen, xoffset, winnyomoffset + 5, szeles + xoffset, winnyomoffset + 5);
                            winnyomoffset += 10;
                        }







                        // The totals count only lines without menu_id. Each gross line is rounded
                        // before it is added. Example: teljesarmod 1000, termekarmod 900, 2 pieces
                        // and 10% service add 2000 gross, 200 discount and 180 service.
                        double bruttoosszeg = 0;
                        double kedvezmenyosszeg = 0;
                        double szervizosszesen = 0;
                        for (int p = 0; p < param.fizetgrid.termekek.Count; p++)
                        {

                            if (param.fizetgrid.termekek[p].menu_id == null)
                            {
                                bruttoosszeg = bruttoosszeg + Math.Round(param.fizetgrid.termekek[p].teljesarmod * param.fizetgrid.termekek[p].termekdarab, fm.alappenzkerek);
                                kedvezmenyosszeg = kedvezmenyosszeg + Math.Round((param.fizetgrid.termekek[p].teljesarmod - param.fizetgrid.termekek[p].termekarmod) * param.fizetgrid.termekek[p].termekdarab, fm.alappenzkerek);
                                if (param.fizetgrid.termekek[p].termekarmod > 0)
                                    szervizosszesen = szervizosszesen + (param.fizetgrid.termekek[p].termekarmod * param.fizetgrid.termekek[p].termekdarab * (double)param.szervizszazalek / 100.0);
                            }


                            // Lines that belong to a menu (menu_id set) print no name or price
                            // row. Their priced modifiers are still listed below.
                            if (param.fizetgrid.termekek[p].menu_id == null)
                            {
                                announcementSize = g.MeasureString(param.fizetgrid.termekek[p].termeknev_teljes, rendelonyomtatasfont, szeles, drawFormatbal);
                                g.DrawString(param.fizetgrid.termekek[p].termeknev_teljes, rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, announcementSize.Height), drawFormatbal);
                                winnyomoffset += Convert.ToInt32(announcementSize.Height) + 1;
                            }

                            if (param.fizetgrid.termekek[p].menu_id == null)
                            {
                                g.DrawString(param.fizetgrid.termekek[p].darab, rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(Convert.ToInt32(0.220 * szeles) + xoffset, winnyomoffset, szeles, rendelonyomtatasfont.Height), drawFormatbal);

                                g.DrawString(Math.Round(param.fizetgrid.termekek[p].teljesarmod, fm.alappenzkerek).ToString() + fm.alappenznem, rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(Convert.ToInt32(0.476 * szeles) + xoffset, winnyomoffset, szeles, rendelonyomtatasfont.Height), drawFormatbal);

                                g.DrawString(Math.Round(param.fizetgrid.termekek[p].teljesarmod * param.fizetgrid.termekek[p].termekdarab, fm.alappenzkerek).ToString() + fm.alappenznem, rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, rendelonyomtatasfont.Height), drawFormatjobb);

                                winnyomoffset += Convert.ToInt32(rendelonyomtatasfont.Height) + 1;
                            }

                            // Only modifiers with a nonzero price are printed, in italic and
                            // indented by four spaces. Example: "    2x name (150)".
                            if (param.fizetgrid.termekek[p].modositok.Count != 0)
                            {
                                for (int x = 0; x < param.fizetgrid.termekek[p].modositok.Count; x++)
                                {
                                    if (param.fizetgrid.termekek[p].modositok[x].modosito_teljesar != 0)
                                    {
                                        string modostermek = "    " + param.fizetgrid.termekek[p].modositok[x].modosito_darab + "x " +
                                            param.fizetgrid.termekek[p].modositok[x].modosito_nev + " (" +
                                            param.fizetgrid.termekek[p].modositok[x].modosito_teljesar + ")";
                                        announcementSize = g.MeasureString(modostermek, rendelonyomtatasfonti, szeles, drawFormatbal);
                                        g.DrawString(modostermek, rendelonyomtatasfonti, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, announcementSize.Height), drawFormatbal);

                                        winnyomoffset = winnyomoffset + Convert.ToInt32(announcementSize.Height) + 1;


                                    }
                                }
                            }


                        }

                        // The discount is subtracted from the gross total and shown as a negative
                        // amount. Example continued: 2000 − 200 = 1800.
                        if (kedvezmenyosszeg > 0)
                        {
                            bruttoosszeg = bruttoosszeg - kedvezmenyosszeg;
                            announcementSize = g.MeasureString("Kedvezmény", rendelonyomtatasfont, szeles, drawFormatbal);
                            g.DrawString("Kedvezmény", rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, announcementSize.Height), drawFormatbal);
                            winnyomoffset += Convert.ToInt32(announcementSize.Height) + 1;

                            g.DrawString("1x", rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(Convert.ToInt32(0.220 * szeles) + xoffset, winnyomoffset, szeles, rendelonyomtatasfont.Height), drawFormatbal);
                            g.DrawString("-" + Math.Round(kedvezmenyosszeg, fm.alappenzkerek).ToString() + fm.alappenznem, rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(Convert.ToInt32(0.476 * szeles) + xoffset, winnyomoffset, szeles, rendelonyomtatasfont.Height), drawFormatbal);

                            g.DrawString("-" + Math.Round(kedvezmenyosszeg, fm.alappenzkerek).ToString() + fm.alappenznem, rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, rendelonyomtatasfont.Height), drawFormatjobb);

                            winnyomoffset += Convert.ToInt32(rendelonyomtatasfont.Height) + 1;
                        }
                        if (szervizosszesen > 0)
                        {
                            // Service is rounded once, after summing, and then added. Example
                            // continued: 1800 + 180 = 1980.
                            szervizosszesen = Math.Round(szervizosszesen, fm.alappenzkerek);
                            bruttoosszeg = bruttoosszeg + szervizosszesen;

                            announcementSize = g.MeasureString("Szervizdíj", rendelonyomtatasfont, szeles, drawFormatbal);
                            g.DrawString("Szervizdíj", rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, announcementSize.Height), drawFormatbal);
                            winnyomoffset += Convert.ToInt32(announcementSize.Height) + 1;

                            g.DrawString("1x", rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(Convert.ToInt32(0.220 * szeles) + xoffset, winnyomoffset, szeles, rendelonyomtatasfont.Height), drawFormatbal);

                            g.DrawString(Math.Round(szervizosszesen, fm.alappenzkerek).ToString() + fm.alappenznem, rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(Convert.ToInt32(0.476 * szeles) + xoffset, winnyomoffset, szeles, rendelonyomtatasfont.Height), drawFormatbal);

                            g.DrawString(Math.Round(szervizosszesen, fm.alappenzkerek).ToString() + fm.alappenznem, rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, rendelonyomtatasfont.Height), drawFormatjobb);

                            winnyomoffset += Convert.ToInt32(rendelonyomtatasfont.Height) + 1;
                        }
                        if (hazhozfutardij != 0)
                        {
                            bruttoosszeg = bruttoosszeg + hazhozfutardij;

                            announcementSize = g.MeasureString("Futár díj", rendelonyomtatasfont, szeles, drawFormatbal);
                            g.DrawString("Futár díj", rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, announcementSize.Height), drawFormatbal);
                            winnyomoffset += Convert.ToInt32(announcementSize.Height) + 1;

                            g.DrawString("1x", rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(Convert.ToInt32(0.220 * szeles) + xoffset, winnyomoffset, szeles, rendelonyomtatasfont.Height), drawFormatbal);

                            g.DrawString(Math.Round(hazhozfutardij, fm.alappenzkerek).ToString() + fm.alappenznem, rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(Convert.ToInt32(0.476 * szeles) + xoffset, winnyomoffset, szeles, rendelonyomtatasfont.Height), drawFormatbal);

                            g.DrawString(Math.Round(hazhozfutardij, fm.alappenzkerek).ToString() + fm.alappenznem, rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, rendelonyomtatasfont.Height), drawFormatjobb);

                            winnyomoffset += Convert.ToInt32(rendelonyomtatasfont.Height) + 1;
                        }
                        // A rounding amount, which may be negative, is added to the total and
                        // printed as its own row.
                        if (param.kerekiteszosszeg != 0)
                        {
                            bruttoosszeg = bruttoosszeg + param.kerekiteszosszeg;

                            announcementSize = g.MeasureString("Kerekítés", rendelonyomtatasfont, szeles, drawFormatbal);
                            g.DrawString("Kerekítés", rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, announcementSize.Height), drawFormatbal);
                            winnyomoffset += Convert.ToInt32(announcementSize.Height) + 1;

                            g.DrawString("1x", rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(Convert.ToInt32(0.220 * szeles) + xoffset, winnyomoffset, szeles, rendelonyomtatasfont.Height), drawFormatbal);

                            g.DrawString(Math.Round(param.kerekiteszosszeg, fm.alappenzkerek).ToString() + fm.alappenznem, rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(Convert.ToInt32(0.476 * szeles) + xoffset, winnyomoffset, szeles, rendelonyomtatasfont.Height), drawFormatbal);

                            g.DrawString(Math.Round(param.kerekiteszosszeg, fm.alappenzkerek).ToString() + fm.alappenznem, rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, rendelonyomtatasfont.Height), drawFormatjobb);

                            winnyomoffset += Convert.ToInt32(rendelonyomtatasfont.Height) + 1;
                        }

                        // Create pen.
                        using (Pen blackPen = new Pen(Color.Black))
                        {
                            // Draw line to screen.
                            g.DrawLine(blackPen, xoffset, winnyomoffset + 5, szeles + xoffset, winnyomoffset + 5);
                            winnyomoffset += 10;
                        }


                        g.DrawString("Nettó", rendelonyomtatasfontb, new SolidBrush(Color.Black), new RectangleF(Convert.ToInt32(0.31 * szeles) + xoffset, winnyomoffset, szeles, rendelonyomtatasfontb.Height), drawFormatbal);
                        g.DrawString("Áfa", rendelonyomtatasfontb, new SolidBrush(Color.Black), new RectangleF(Convert.ToInt32(0.580 * szeles) + xoffset, winnyomoffset, szeles, rendelonyomtatasfontb.Height), drawFormatbal);
                        g.DrawString("Bruttó", rendelonyomtatasfontb, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, rendelonyomtatasfontb.Height), drawFormatjobb);

                        winnyomoffset += Convert.ToInt32(rendelonyomtatasfontb.Height) + 1;
                        // Create pen.
                        using (Pen blackPen = new Pen(Color.Black))
                        {

                            // Draw line to screen.
                            g.DrawLine(blackPen, xoffset, winnyomoffset + 5, szeles + xoffset, winnyomoffset + 5);
                            winnyomoffset += 10;
                        }
                        // Each VAT group's gross is rounded, and net = gross / (1 + rate/100) is
                        // rounded too. VAT is the difference, so net + VAT equals gross for each
                        // row. The values are written back into param.afalist. The "Összesen" row
                        // sums these groups separately from bruttoosszeg.
                        double szamlanetto = 0;double szamlaafa = 0;double szamlabrutto = 0;
                        for (int i = 0; i < param.afalist.Count; i++)
                        {
                            param.afalist[i].brutto =Math.Round(param.afalist[i].brutto,fm.alappenzkerek);
                            param.afalist[i].netto = Math.Round(param.afalist[i].brutto / (1 + param.afalist[i].afa_ertek / 100), fm.alappenzkerek);
                            param.afalist[i].afa = param.afalist[i].brutto - param.afalist[i].netto;

                            szamlanetto += param.afalist[i].netto;
                            szamlabrutto += param.afalist[i].brutto;
                            szamlaafa += param.afalist[i].afa;


                            g.DrawString(param.afalist[i].afanev, rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, rendelonyomtatasfont.Height), drawFormatbal);
                            g.DrawString(param.afalist[i].netto.ToString(), rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(Convert.ToInt32(0.31 * szeles) + xoffset, winnyomoffset, szeles, rendelonyomtatasfont.Height), drawFormatbal);
                            g.DrawString(param.afalist[i].afa.ToString(), rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(Convert.ToInt32(0.580 * szeles) + xoffset, winnyomoffset, szeles, rendelonyomtatasfont.Height), drawFormatbal);
                            g.DrawString(param.afalist[i].brutto.ToString(), rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, rendelonyomtatasfont.Height), drawFormatjobb);
                           
                            winnyomoffset += Convert.ToInt32(rendelonyomtatasfont.Height) + 1;
                        }
                        using (Pen blackPen = new Pen(Color.Black))
                        {
                            // Draw line to screen.
                            g.DrawLine(blackPen, xoffset, winnyomoffset + 5, szeles + xoffset, winnyomoffset + 5);
                            winnyomoffset += 10;
                        }
                        g.DrawString("Összesen", rendelonyomtatasfontb, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, rendelonyomtatasfont.Height), drawFormatbal);
                        g.DrawString(szamlanetto.ToString(), rendelonyomtatasfontb, new SolidBrush(Color.Black), new RectangleF(Convert.ToInt32(0.31 * szeles) + xoffset, winnyomoffset, szeles, rendelonyomtatasfont.Height), drawFormatbal);
                        g.DrawString(szamlaafa.ToString(), rendelonyomtatasfontb, new SolidBrush(Color.Black), new RectangleF(Convert.ToInt32(0.580 * szeles) + xoffset, winnyomoffset, szeles, rendelonyomtatasfont.Height), drawFormatbal);
                        g.DrawString(szamlabrutto.ToString(), rendelonyomtatasfontb, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, rendelonyomtatasfont.Height), drawFormatjobb);
                        winnyomoffset += Convert.ToInt32(rendelonyomtatasfontb.Height) + 1;
                        using (Pen blackPen = new Pen(Color.Black))
                        {
                            // Draw line to screen.
                            g.DrawLine(blackPen, xoffset, winnyomoffset + 5, szeles + xoffset, winnyomoffset + 5);
                            winnyomoffset += 10;
                        }

                        // forintkiemel 2 prints the amount due in 22-point bold; any other value
                        // uses the 11-point bold font.
                        if (param.forintkiemel == 2)
                        {
                            g.DrawString("Fizetendő", rendelonyomtatasfontfejlc, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, rendelonyomtatasfontfejlc.Height), drawFormatbal);
                            g.DrawString(szamformaz(bruttoosszeg) + fm.alappenznem, rendelonyomtatasfontfejlc, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, rendelonyomtatasfontfejlc.Height), drawFormatjobb);
                            winnyomoffset += Convert.ToInt32(rendelonyomtatasfontfejlc.Height) + 1;
                        }
                        else
                        {
                            g.DrawString("Fizetendő", rendelonyomtatasfontb, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, rendelonyomtatasfontb.Height), drawFormatbal);
                            g.DrawString(szamformaz(bruttoosszeg) + fm.alappenznem, rendelonyomtatasfontb, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, rendelonyomtatasfontb.Height), drawFormatjobb);
                            winnyomoffset += Convert.ToInt32(rendelonyomtatasfontb.Height) + 1;
                        }

                        // With a euro rate given and vanhotel not 1, the total is divided by the
                        // rate and rounded to 2 decimals. Example: 1980 at a rate of 400 prints
                        // "4.95 €".
                        if (param.euroar.HasValue && param.vanhotel != 1)
                        {
                            if (param.eurokiemel == 2)
                            {
                                g.DrawString("Eu:", rendelonyomtatasfontfejlc, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, rendelonyomtatasfontfejlc.Height), drawFormatbal);
                                g.DrawString(Math.Round(bruttoosszeg / param.euroar.Value, 2).ToString() + " €", rendelonyomtatasfontfejlc, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, rendelonyomtatasfontfejlc.Height), drawFormatjobb);
                                winnyomoffset += Convert.ToInt32(rendelonyomtatasfontfejlc.Height) + 1;
                            }
                            else
                            {
                                g.DrawString("Eu:", rendelonyomtatasfontb, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, rendelonyomtatasfontb.Height), drawFormatbal);
                                g.DrawString(Math.Round(bruttoosszeg / param.euroar.Value, 2).ToString() + " €", rendelonyomtatasfontb, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, rendelonyomtatasfontb.Height), drawFormatjobb);
                                winnyomoffset += Convert.ToInt32(rendelonyomtatasfontb.Height) + 1;
                            }
                        }

                        htmlfeldolgoz2(param.szamlainfo, g, szeles, param.szamlainforendez);
                        htmlfeldolgoz2(param.lablec, g, szeles, param.lablecrendez);

                        if (param.fizetoeszkozok != "")
                        {
                            announcementSize = g.MeasureString(param.fizetoeszkozok, rendelonyomtatasfont, szeles, drawFormatbal);
                            g.DrawString(param.fizetoeszkozok, rendelonyomtatasfont, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, announcementSize.Height), drawFormatbal);
                            winnyomoffset += Convert.ToInt32(announcementSize.Height) + 1;
                        }
                        // Extra text is drawn centred in a single-line-high rectangle.
                        if (param.extraszoveg != "")
                        {
                            g.DrawString(param.extraszoveg, rendelonyomtatasfontb, new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, rendelonyomtatasfontb.Height), drawFormatkozep);
                            winnyomoffset += Convert.ToInt32(rendelonyomtatasfontb.Height) + 1;
                        }
                        winnyomoffset += param.vege_sor_szam * rendelonyomtatasfont.Height;

                        g.DrawString(".", new Font("Calibri", 3), new SolidBrush(Color.Black), new RectangleF(xoffset, winnyomoffset, szeles, rendelonyomtatasfont.Height), drawFormatbal);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Formats a number with spaces between groups of three integer digits and '.' as the
        /// decimal mark, whatever the culture's separator. Example: -1234567.5 gives "-1 234
        /// 567.5", and 123 gives " 123", which is trimmed to "123". On any exception, plain
        /// ToString is returned.
        /// </summary>
        public static string szamformaz(double szam)
        {
            try
            {
                int negativ = 0;
                if (szam < 0) { szam = Math.Abs(szam); negativ = 1; }
                // The sign was removed above, so only digits and one separator remain. A culture
                // comma becomes '.' before splitting.
                string bemenő = szam.ToString().Replace(',', '.');
                string utoejegyzetek = "";
                if (bemenő.IndexOf('.') != -1)
                {
                    utoejegyzetek = bemenő.Substring(bemenő.IndexOf('.') + 1);
                    bemenő = bemenő.Substring(0, bemenő.IndexOf('.'));
                }
                string kimenő = "";
                for (int i = 0; i < bemenő.Length; i++)
                {
                    // Digits are taken from the right. A space goes before every completed group
                    // of three. Example "1234": i=2 gives " 234", i=3 gives "1 234".
                    kimenő = bemenő.Substring(bemenő.Length - 1 - i, 1) + kimenő;
                    if ((i + 1) % 3 == 0) kimenő = " " + kimenő;
                }
                if (utoejegyzetek != "") kimenő = kimenő + "." + utoejegyzetek;
                if (negativ == 1) kimenő = "-" + kimenő.Trim();
                return kimenő.Trim();
            }
            catch
            {
                return szam.ToString();
            }
        }

        /// <summary>
        /// Walks the HTML tree depth first and passes down a style code. b, u and i add their
        /// letter, and &lt;font&gt; adds a size digit. Every leaf, text or an empty element,
        /// becomes one htmlszavak entry in htmlsor carrying its HTML-decoded text and the code
        /// collected on its path.
        /// </summary>
        static private void nodeparser(HtmlNode node, string param)
        {
            if (node.HasChildNodes)
            {
                foreach (var child in node.ChildNodes)
                {
                    string p = "";
                    if (child.Name == "b") p += 'b';
                    if (child.Name == "u") p += 'u';
                    if (child.Name == "i") p += 'i';
                    if (child.Name == "font")
                    {
                        int subscript = 1;
                        try
                        {
                            // A missing size attribute makes ToString throw on null. The catch
                            // then keeps the default 1, as it also does for non-numeric sizes.
                            subscript = int.Parse(child.GetAttributeValue("size", null).ToString());

                        }
                        catch
                        {
                        }
                        // The size is divided by 16 and rounded half to even. Example: 32 gives 2,
                        // 24 gives 2 (1.5), 40 gives 2 (2.5), and 3 gives 0. Results outside 1–8
                        // fall back to 1.
                        subscript = (int)Math.Round((double)subscript / 16, 0);
                        if (subscript < 1 || subscript > 8)
                            subscript = 1;
                        p += subscript;
                    }
                    nodeparser(child, param + p);
                }
            }
            else
            {

                htmlszavak sz = new htmlszavak();
                sz.szo = HttpUtility.HtmlDecode(node.InnerText);
                sz.kezd = 0;
                sz.hossz = 0;
                sz.param = param;
                htmlsor.Add(sz);

            }
        }
        /// <summary>
        /// Draws each top-level &lt;p&gt; of the HTML at the current cursor, one leaf per line, so
        /// bold or sized words inside a paragraph get their own lines. If the HTML has no top-level
        /// &lt;p&gt;, SelectNodes returns null and the loop throws. The error is caught silently,
        /// so an empty or null section draws nothing.
        /// </summary>
        public static void htmlfeldolgoz2(string htmlString, System.Drawing.Graphics g, int width, int rendez)
        {
            try
            {
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(htmlString);

                var bekezd = doc.DocumentNode.SelectNodes("p");
                foreach (var b in bekezd)
                {

                    // A new list for each paragraph, because nodeparser only appends to the shared
                    // static list.
                    htmlsor = new List<htmlszavak>();

                    nodeparser(b, "");

                    for (int i = 0; i < htmlsor.Count; i++)
                    {
                        Font myFont;
                        // The size digits are checked from 1 upward, so with nested sizes the
                        // smallest digit wins. Example: code "32" gives 22 points. Without a digit
                        // the font is 11 points.
                        if (htmlsor[i].param.IndexOf('1') != -1) myFont = new Font("Calibri", 11);
                        else if (htmlsor[i].param.IndexOf('2') != -1) myFont = new Font("Calibri", 22);
                        else if (htmlsor[i].param.IndexOf('3') != -1) myFont = new Font("Calibri", 33);
                        else if (htmlsor[i].param.IndexOf('4') != -1) myFont = new Font("Calibri", 44);
                        else if (htmlsor[i].param.IndexOf('5') != -1) myFont = new Font("Calibri", 55);
                        else if (htmlsor[i].param.IndexOf('6') != -1) myFont = new Font("Calibri", 66);
                        else if (htmlsor[i].param.IndexOf('7') != -1) myFont = new Font("Calibri", 77);
                        else if (htmlsor[i].param.IndexOf('8') != -1) myFont = new Font("Calibri", 88);
                        else myFont = new Font("Calibri", 11);
                        // Bold replaces the style, then underline and italic are combined with it.
                        // Example: code "b2i" gives 22-point bold italic.
                        if (htmlsor[i].param.IndexOf('b') != -1) myFont = new Font(myFont, FontStyle.Bold);
                        if (htmlsor[i].param.IndexOf('u') != -1) myFont = new Font(myFont, myFont.Style | FontStyle.Underline);
                        if (htmlsor[i].param.IndexOf('i') != -1) myFont = new Font(myFont, myFont.Style | FontStyle.Italic);

                        StringFormat drawFormat = new StringFormat();
                        // rendez 2 centres, 3 right-aligns, and any other value aligns left.
                        if (rendez == 2)
                        {
                            drawFormat.Alignment = StringAlignment.Center;
                            drawFormat.LineAlignment = StringAlignment.Center;
                        }
                        else if (rendez == 3)
                        {
                            drawFormat.Alignment = StringAlignment.Far;
                            drawFormat.LineAlignment = StringAlignment.Center;
                        }
                        else
                        {
                            drawFormat.Alignment = StringAlignment.Near;
                            drawFormat.LineAlignment = StringAlignment.Center;
                        }

                        SizeF announcementSize = g.MeasureString(htmlsor[i].szo, myFont, width, drawFormat);
                        // An empty leaf is measured as a single space, so empty elements still
                        // move the cursor down by one line.
                        if (htmlsor[i].szo == "") announcementSize = g.MeasureString(" ", myFont, width, drawFormat);
                        g.DrawString(htmlsor[i].szo, myFont, new SolidBrush(Color.Black), new Rectangle(xoffset, winnyomoffset, width, Convert.ToInt32(announcementSize.Height) + 1), drawFormat);
                        winnyomoffset += Convert.ToInt32(announcementSize.Height) + 1;
                    }
                }


            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Draws one item label from a printparameters object passed as sender. The kezdoido text
        /// goes at the top in 20-point bold, followed by the delivery text. The product name is
        /// placed at a fixed spot 15 units above the bottom of the printable area, independent of
        /// the text above. This handler keeps its own local cursor and leaves winnyomoffset
        /// untouched.
        /// </summary>
        public static void printing_blokk(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {

            try
            {
                printparameters param = (printparameters)sender;
                if (param != null)
                {
                    int sorokszama = 0;
                    xoffset = param.margo;
                    RectangleF printterulet = e.PageSettings.PrintableArea;

                    Font rendelonyomtatasfont = new Font("Calibri", 10);
                    Font rendelonyomtatasfontb = new Font("Calibri", 10, FontStyle.Bold);
                    Font rendelonyomtatasfonti = new Font("Calibri", 10, FontStyle.Italic);


                    Font rendelonyomtatasfont2 = new Font("Calibri", 20);
                    Font rendelonyomtatasfontb2 = new Font("Calibri", 20, FontStyle.Bold);
                    Font rendelonyomtatasfonti2 = new Font("Calibri", 20, FontStyle.Italic);


                    Font rendelonyomtatasfont3 = new Font("Calibri", 30);
                    Font rendelonyomtatasfontb3 = new Font("Calibri", 30, FontStyle.Bold);
                    Font rendelonyomtatasfonti3 = new Font("Calibri", 30, FontStyle.Italic);
                    // The width comes from the printer's printable area rather than the page
                    // bounds, minus the margin on both sides.
                    int szeles = Convert.ToInt32(printterulet.Width - 2 * xoffset);

                    StringFormat drawFormatbal = new StringFormat();
                    drawFormatbal.Alignment = StringAlignment.Near;
                    drawFormatbal.LineAlignment = StringAlignment.Center;
                    StringFormat drawFormatjobb = new StringFormat();
                    drawFormatjobb.Alignment = StringAlignment.Far;
                    drawFormatjobb.LineAlignment = StringAlignment.Center;
                    StringFormat drawFormatkozep = new StringFormat();
                    drawFormatkozep.Alignment = StringAlignment.Center;
                    drawFormatkozep.LineAlignment = StringAlignment.Center;

                    param.hazhozadatok = param.hazhozadatok.Replace('\n', ' ');
                    string[] hazhozsplit = param.hazhozadatok.Split('\n');



                    SizeF announcementSize;
                    using (Graphics g = e.Graphics)
                    {

                        if (param.kezdoido != "")
                        {
                            announcementSize = g.MeasureString(param.kezdoido, rendelonyomtatasfontb2, szeles, drawFormatbal);
                            g.DrawString(param.kezdoido, rendelonyomtatasfontb2, new SolidBrush(Color.Black), new RectangleF(xoffset, sorokszama, szeles, announcementSize.Height), drawFormatbal);
                            sorokszama = sorokszama + Convert.ToInt32(announcementSize.Height);
                        }

                        for (int i = 0; i < hazhozsplit.Length; i++)
                        {
                            Font hazhozfont;
                            if (i == 0)
                                hazhozfont = rendelonyomtatasfontb2;
                            else if (i == 1)
                                hazhozfont = rendelonyomtatasfontb2;
                            else
                                hazhozfont = rendelonyomtatasfont;
                            announcementSize = g.MeasureString(hazhozsplit[i], hazhozfont, szeles, drawFormatbal);
                            g.DrawString(hazhozsplit[i], hazhozfont, new SolidBrush(Color.Black), new RectangleF(xoffset, sorokszama, szeles, announcementSize.Height), drawFormatbal);
                            sorokszama = sorokszama + Convert.ToInt32(announcementSize.Height);
                        }
                        // The name's y position is the printable height minus its measured height
                        // minus 15. Example: height 200 and text height 20 give 165.
                        announcementSize = g.MeasureString(param.termeknev, rendelonyomtatasfontb, szeles, drawFormatbal);
                        g.DrawString(param.termeknev, rendelonyomtatasfontb, new SolidBrush(Color.Black), new RectangleF(xoffset, printterulet.Height - announcementSize.Height - 15, szeles, announcementSize.Height), drawFormatbal);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
