/*
 * Plain data holders with no behaviour beyond storing values: each class is a set of settable
 * properties, and some add public list fields that nest other classes from this file, such as line
 * items under a totals record or modifier lists under a printed item. Several classes carry
 * records as lists of mezo/ertek string pairs instead of typed properties, so their values arrive
 * and leave as text. Only szinktronfeltype builds its list in a constructor. Every other list
 * field starts null and must be assigned before items are added.
 */
using System.Collections.Generic;

namespace RalnoBex
{
    public class fizetestype
    {
        public long penznem { get; set; }
        /// <summary>
        /// Backing field for osszeg. Its initial 0 is what a double gets by default anyway, and the
        /// property only reads and writes it, with no check on the value.
        /// </summary>
        private double osszege = 0;
        public double osszeg { get { return this.osszege; } set { this.osszege = value; } }
        public double arfolyam { get; set; }
        public string hosszunev { get; set; }
        public string rovidnev { get; set; }
        public int kesz { get; set; }

    }
    /// <summary>
    /// Times are kept as strings, so any ordering or arithmetic on them needs parsing first. Ids
    /// are long and amounts are double.
    /// </summary>
    public class zrendelestype
    {
        public string kezdoido { get; set; }
        public string elkuldido { get; set; }
        public string vegeido { get; set; }
        public string elkeszites { get; set; }
        public string futarido { get; set; }
        public string totalido { get; set; }
        public double zaras_osszeg { get; set; }
        public string ugyfel { get; set; }
        public long asztalrendelesid { get; set; }
        public string futarnev { get; set; }
        public int status { get; set; }
        public long asztal_rendeles_etteremid { get; set; }
        public string hosszunev { get; set; }
        public string asztal_rendeles_megjegyzes { get; set; }
        public long fizetoeszkozid { get; set; }
        public double arfolyam { get; set; }
        public long futarid { get; set; }
        public double hazhoz_futardij { get; set; }
    }

    /// <summary>
    /// Pairs a list of line items with vegossz. Nothing here keeps vegossz in step with the list,
    /// so whoever fills the list must also compute and store the sum.
    /// </summary>
    public class zrendeles_tetelektfulltype
    {
        public List<zrendeles_tetelektype> termekek;
        public double vegossz;
    }

    public class zrendeles_tetelektype
    {
        public long termekid { get; set; }
        public long ter_ki_id { get; set; }
        public double termek_db { get; set; }
        public string termeknev { get; set; }
        public string kiszerelesnev { get; set; }
        /// <summary>
        /// Text here, while szamlanyomtatas_termek_vissza holds a value of the same name as double,
        /// so moving it between the two needs a parse or a format.
        /// </summary>
        public string fizetett_ar { get; set; }
        public string termeknev_eredeti { get; set; }
        /// <summary>
        /// Held as string, unlike the long asztalrendelesid of zrendelestype, so comparing the two
        /// needs a conversion.
        /// </summary>
        public string rasztalrendelesid { get; set; }

    }



    /// <summary>
    /// Groups two lists under one record of text and amount fields. Both lists are public fields
    /// that start null.
    /// </summary>
    public class szamlanyomtatasvissza
    {
        public List<szamlanyomtatas_termek_vissza> termekek;
        public List<szamlanyomtatas_afa_vissza> afak;
        public string wdetails { get; set; }
        public double foodora_rsz_dij { get; set; }
        public double foodora_kedvezmeny { get; set; }
        public string futarnev { get; set; }
        public string hosszunev { get; set; }
        public string kezdoido { get; set; }
        public string nev { get; set; }
        public string varos { get; set; }
        public string utca { get; set; }
        public string hazszam { get; set; }
        public string emelet { get; set; }
        public string ajto { get; set; }
        public string kapucsengo { get; set; }
        public string telefonszam2 { get; set; }
        public string telefonszam { get; set; }
        public string megjegyzesszamla { get; set; }
        public string asztal_rendeles_megjegyzes { get; set; }
    }
    public class szamlanyomtatas_afa_vissza
    {
        public string afa_nev { get; set; }
        public double netto { get; set; }
        public double afa { get; set; }
        public double brutto { get; set; }
        public double afa_ertek { get; set; }
    }
    public class szamlanyomtatas_termek_vissza
    {
        /// <summary>
        /// Each printed item carries its own list, a third level below szamlanyomtatasvissza. This
        /// list is null until set.
        /// </summary>
        public List<szamlanyomtatas_modositok_vissza> modositok;
        public string termek_nev { get; set; }
        public string kiszerelesnev { get; set; }
        public double afa_ertek { get; set; }

        public double fizetett_ar { get; set; }
        public double modosito_osszeg { get; set; }
        public double termek_db { get; set; }
        public double termek_ar { get; set; }
    }
    public class szamlanyomtatas_modositok_vissza
    {
        public string modosito_nev { get; set; }
        public long modositoid { get; set; }
        public double modosito_darab { get; set; }
        public double felar { get; set; }

    }


    /// <summary>
    /// One field/value pair with both parts as strings, so every kind of value is flattened to
    /// text.
    /// </summary>
    public class storno_adat_tipus
    {
        public string mezo { get; set; }
        public string ertek { get; set; }
    }


    /// <summary>
    /// Each single list is one record given as pairs, and each list of lists is several records,
    /// one inner list per record. All five fields start null.
    /// </summary>
    public class storno_valasz_type
    {
        public List<storno_adat_tipus> asztal_rendeles;
        public List<storno_adat_tipus> rendeles_kifizetes;
        public List<List<storno_adat_tipus>> rendeles;
        public List<List<storno_adat_tipus>> rendeles_szamlak_afa;
        public List<storno_adat_tipus> rendeles_szamlak;
    }

    public class terkepvissza
    {
        public string futarnev { get; set; }
        public string nev { get; set; }
        /// <summary>
        /// Nullable, so a missing coordinate stays null rather than reading as 0.
        /// terkepkordinataclass below holds the same two values as plain double, where an absent
        /// value can't be told apart from 0.
        /// </summary>
        public double? kord1 { get; set; }
        public double? kord2 { get; set; }
        public long? cimekid { get; set; }
    }

    public class terkepkordinataclass
    {
        public string fnev { get; set; }
        public string nev { get; set; }
        public double kord1 { get; set; }
        public double kord2 { get; set; }
    }

    public class futarlista
    {
        public long futarid { get; set; }
        public string futarnev { get; set; }
        public double egyenleg { get; set; }
        public string telefon { get; set; }
        public int invalid { get; set; }
    }


    public class futartranz
    {
        public string datum { get; set; }
        /// <summary>
        /// The nullable amounts let a row lack a value without it reading as 0, while futardij
        /// always holds a number.
        /// </summary>
        public double? szamla_vegosszeg { get; set; }
        public double futardij { get; set; }
        public string hosszunev { get; set; }
        public double? leadoba { get; set; }
        public string usernev { get; set; }
        public string cim { get; set; }
    }

    public class woltfrissitestipus
    {
        public long hazhozwoltid { get; set; }
        public long hazhoz_wolt_etteremid { get; set; }
    }

    public class wolttipus
    {
        public string woltapi { get; set; }
        public long etteremid { get; set; }
        public string woltutolso { get; set; }
        public long settingsid { get; set; }
        public long woltpenznemid { get; set; }
        public long woltutolsoid { get; set; }
    }

    public class zarandoasztalrendeles
    {
        public long asztalrendelesid { get; set; }
        public long asztal_rendeles_etteremid { get; set; }
        public long aktuserid { get; set; }
    }

    public class woltrendeleslista
    {
        public double darab { get; set; }
        public double termekar { get; set; }
        public string termeknev_eredeti { get; set; }
        public string modositok { get; set; }
        public string kiszerelesnev { get; set; }
    }

    /// <summary>
    /// Same mezo/ertek string-pair shape as storno_adat_tipus, kept as a separate type, so values
    /// of one can't be assigned to the other without copying.
    /// </summary>
    public class szinkonle_rend_deliverytypeitem
    {
        public string mezo { get; set; }
        public string ertek { get; set; }
    }


    /// <summary>
    /// Wraps a list of pairs with identifying data. tablaid is text and tablaid_szam a long, and
    /// nothing here keeps the two equal. mezok starts null.
    /// </summary>
    public class szinkronle_modositas
    {
        public List<szinkonle_rend_deliverytypeitem> mezok;
        public long mid { get; set; }
        public long? etterem_id { get; set; }
        public string tablaid { get; set; }
        public string tablanev { get; set; }
        public long tablaid_szam { get; set; }
    }

    /// <summary>
    /// Same pair shape again, plus an int flag. Being an int rather than a bool, base64e can hold
    /// any value, not just two.
    /// </summary>
    public class szinkonfel_itemtype
    {
        public string mezo { get; set; }
        public string ertek { get; set; }
        public int base64e { get; set; }
    }




    /// <summary>
    /// Sixteen values, one per property. maxgep is int while the other fifteen are long, so it has
    /// the smaller range.
    /// </summary>
    public class max_rendelesidek
    {
        public int maxgep { get; set; }
        public long maxmod { get; set; }
        public long maxrendelesid { get; set; }
        public long maxasztalrendelesid { get; set; }
        public long maxasztalrendelesszamlakid { get; set; }
        public long maxszamlakid { get; set; }
        public long szamlakafaid { get; set; }
        public long maxrendkifid { get; set; }
        public long maxerrorlog { get; set; }
        public long maxnetpincer { get; set; }
        public long maxehen { get; set; }
        public long maxhonlap { get; set; }
        public long maxhazhozstornoid { get; set; }
        public long maxhazhozfutartranzakcioid { get; set; }
        public long maxrendelesmodositokid { get; set; }
        public long maxhazhozwoltid { get; set; }
    }







    public class szinktronfeltype
    {
        /// <summary>
        /// Fills sorok at construction, so rows can be added to a new instance with no null check.
        /// </summary>
        public szinktronfeltype()
        {
            sorok = new List<szinkonfel_itemtype>();
        }
        public List<szinkonfel_itemtype> sorok { get; set; }

        public string tablanev { get; set; }
        public string tablaidnev { get; set; }
        public long tablaid { get; set; }
        public int etteremid { get; set; }
        public int tipus { get; set; }
    }

    public class szinktronfelvisszatype
    {
        public int sorszam { get; set; }
        public int hiba { get; set; }
        public long tablaid { get; set; }
        public int etteremid { get; set; }
    }
    /// <summary>
    /// minid is a long, while tablaid and tablamezok are plain text. Whatever tablamezok lists sits
    /// in that single string.
    /// </summary>
    public class szinkronleglobaltablak
    {
        public string tablanev { get; set; }
        public string tablaid { get; set; }
        public string tablamezok { get; set; }
        public long minid { get; set; }
    }


}
