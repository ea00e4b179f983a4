/*
 * Plain data classes that carry values for printing, with no logic beyond defaults and one
 * computed string. printparameters, printparameters2 and printparameters3 each bundle one print
 * job's settings. printparameters2 holds its items as termeknyomtatastype entries.
 * printparameters3 reaches its lines through fizetgrid, which holds termekektype items that in
 * turn hold modositoktype entries, and its VAT breakdown through afalist. Nothing here checks
 * values, so callers must fill the properties before use.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Collections.Concurrent;
namespace RalnoBex
{
    public class printparameters
    {
        public string hazhozadatok { get; set; }
        public string kezdoido { get; set; }
        public int margo { get; set; }
        public string termeknev { get; set; }
    }
    public class termeknyomtatastype
    {
        public string nev { get; set; }
        /// <summary>
        /// darab is a string here, unlike termekektype, which keeps the count as a double and
        /// builds its display text from it.
        /// </summary>
        public string darab { get; set; }
        public string kiszerelesnev { get; set; }
        public string modositok { get; set; }
        public string extra_modos { get; set; }
        public int vendeg { get; set; }
        public int kor_szam { get; set; }

    }
    public class htmlszavak
    {
        public string szo { get; set; }
        public string param { get; set; }
        public int kezd { get; set; }
        public int hossz { get; set; }

    }
    public class printparameters3
    {
        /// <summary>
        /// Nullable, so an unset euroar stays null rather than reading as 0.
        /// </summary>
        public double? euroar { get; set; }
        /// <summary>
        /// Carries a reference to the form instance alongside the print data.
        /// </summary>
        public Form1 fm { get; set; }
        public string logo { get; set; }
        public int aktnyelv { get; set; }
        public string extraszoveg { get; set; }
        public string fejlec { get; set; }
        public int fejlecrendez { get; set; }
        public string fejlec2 { get; set; }
        public int fejlec2rendez { get; set; }
        public int eleje_sor_szam { get; set; }
        public int vege_sor_szam { get; set; }
        public long asztalrendelesid { get; set; }
        public long etteremid { get; set; }
        public int margo { get; set; }
        public string szamlainfo { get; set; }
        public int szamlainforendez { get; set; }
        public string lablec { get; set; }
        public int lablecrendez { get; set; }
        public string fizetoeszkozok { get; set; }
        public termekgridtype fizetgrid { get; set; }
        public List<afabonttype> afalist { get; set; }
        public int eurokiemel { get; set; }
        public int forintkiemel { get; set; }
        public double kerekiteszosszeg { get; set; }
        public double szervizszazalek { get; set; }
        public double borravalo { get; set; }
        public int hazhozszallitas { get; set; }
        public int vanhotel { get; set; }
    }
    public class termekgridtype
    {
        /// <summary>
        /// Starts as an empty list, so items can be added straight away; as a public field it can
        /// still be replaced, including with null.
        /// </summary>
        public List<termekektype> termekek = new List<termekektype>();
    }
    public class termekektype
    {
        /// <summary>
        /// Each item gets its own empty modifier list at construction.
        /// </summary>
        public List<modositoktype> modositok = new List<modositoktype>();
        public termekektype()
        {
            // The nullable type lets a missing menu_id stay null instead of looking like id 0.
            this.menu_id = null;
        }
        public string termeknev_teljes { get; set; }
        public long? menu_id { get; set; }
        public double termekdarab { get; set; }
        /// <summary>
        /// Appends "x" to the double's current-culture ToString, so 2 gives "2x" and 1.5 gives
        /// "1.5x" or, under a comma-decimal culture, "1,5x".
        /// </summary>
        public string darab { get { return termekdarab + "x"; } }
        public double termekarmod { get; set; }
        public double teljesarmod { get; set; }
    }
    public class modositoktype
    {
        public string modosito_nev { get; set; }
        public double modosito_teljesar { get; set; }
        public int modosito_darab { get; set; }
    }
    public class afabonttype
    {
        public afabonttype()
        {
            // Both flags start at 0 and are only changed by whoever fills the object.
            szervizdije = 0;
            reggelie = 0;
        }
        public long afaid { get; set; }
        public string afanev { get; set; }
        /// <summary>
        /// netto, afa and brutto are backed by plain fields with no rounding or checks, so each
        /// value is stored exactly as assigned.
        /// </summary>
        private double nettoe;
        public double netto
        {
            get { return nettoe; }
            set { nettoe = value; }
        }
        private double afae;
        public double afa
        {
            get { return afae; }
            set { afae = value; }
        }
        private double bruttoe;
        public double brutto
        {
            get { return bruttoe; }
            set { bruttoe = value; }
        }
        public double afa_ertek { get; set; }
        public int szervizdije { get; set; }
        public int reggelie { get; set; }
    }
    public class printparameters2
    {
        public string hazhoznev { get; set; }
        public string hazhozcim { get; set; }
        public string hazhoztel { get; set; }
        public string hazhozfutar { get; set; }
        public string hazhozmegj { get; set; }
        public int stornoblokk { get; set; }
        public bool kovkorblokk { get; set; }
        public string fejlec { get; set; }
        public int margo { get; set; }
        public int eleje_sor_szam { get; set; }
        public int vege_sor_szam { get; set; }
        /// <summary>
        /// Nothing initializes this list, so it is null until set.
        /// </summary>
        public List<termeknyomtatastype> termeklista { get; set; }
        public Form1 fm { get; set; }
        public bool hazhozszallitas { get; set; }
        public long etteremid { get; set; }

    }
}
