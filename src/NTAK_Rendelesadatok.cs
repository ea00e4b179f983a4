/*
 * Plain data classes that carry one order record: ntakszamla holds a provider number and one
 * ntakszamlaorder, which holds the order's times, flags, payment totals and line items. Each
 * constructor or field initializer creates its nested object or list, so a freshly built graph has
 * no null order, payment block, payment-mode list or item list. The two time properties take text
 * in one fixed layout and hand it back in round-trip form. The static classes hold the fixed
 * string values meant for fields such as mennyisegiEgyseg, afaKategoria, rendelesBesorolasa,
 * fizetesiMod and osszesitettIndoklasa.
 */
using System;
using System.Collections.Generic;

namespace RalnoBex
{
    public class ntakszamla
    {
        public int providerID { get; set; }
        public ntakszamlaorder order { get; set; }

        /// <summary>
        /// Creating the order here lets callers fill order fields straight after construction
        /// without a null check.
        /// </summary>
        public ntakszamla()
        {
            this.order = new ntakszamlaorder();
        }

    }

    public class ntakszamlaorder
    {

        /// <summary>
        /// Only fizetesiInformaciok is created here; the item list gets its empty value from its
        /// field initializer.
        /// </summary>
        public ntakszamlaorder()
        {
            this.fizetesiInformaciok = new fizetesiInformacioktype();
        }

        public string rendelesBesorolasa { get; set; }

        public string orderUID { get; set; }
        public string targynap { get; set; }
        /// <summary>
        /// Backing value for rendelesKezdete; until the setter runs it is DateTime.MinValue, which
        /// the getter then formats.
        /// </summary>
        private DateTime rendelesKezdetee;
        public string rendelesKezdete {

            // The "o" format on the parsed value, whose Kind is Unspecified, gives date, a T, time
            // and seven fractional digits with no offset, e.g. text "… 14:30:00" comes back as
            // "…T14:30:00.0000000".
            get { return this.rendelesKezdetee.ToString("o", System.Globalization.CultureInfo.InvariantCulture); }
            // Only the exact "yyyy-MM-dd HH:mm:ss" layout is accepted: a T separator, missing
            // seconds or fractions throw FormatException, and null throws ArgumentNullException.
            set { this.rendelesKezdetee = DateTime.ParseExact(value, "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture); }

        }


        private DateTime rendelesVegee;
        public string rendelesVege
        {

            // Same round-trip formatting as rendelesKezdete, so the two times read and write in
            // matching layouts.
            get { return this.rendelesVegee.ToString("o", System.Globalization.CultureInfo.InvariantCulture); }
            // Parsed with the same strict layout as rendelesKezdete; a value in any other layout
            // throws before the field changes.
            set { this.rendelesVegee = DateTime.ParseExact(value, "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture); }

        }

        public bool helybenFogyasztott { get; set; }
        public bool osszesitett { get; set; }

        public string osszesitettIndoklasa { get; set; }


        public fizetesiInformacioktype fizetesiInformaciok { get; set; }
        /// <summary>
        /// Starts empty, so items can be added with Add without first assigning a list.
        /// </summary>
        public List<rendelesTetelektype> rendelesTetelek = new List<rendelesTetelektype>();


    }

    public class fizetesiInformacioktype
    {

        public int rendelesVegosszegeHUF { get; set; }
        /// <summary>
        /// Starts empty; each payment method used for the order is meant to be one entry here.
        /// </summary>
        public List<fizetesiModoktype> fizetesiModok = new List<fizetesiModoktype>();

    }

    public class fizetesiModoktype
    {

        public string fizetesiMod { get; set; }
        public int fizetettOsszegHUF { get; set; }

    }

    public class rendelesTetelektype
    {
        public string megnevezes { get; set; }
        public string fokategoria { get; set; }
        public string alkategoria { get; set; }
        public string afaKategoria { get; set; }

        public double bruttoEgysegar { get; set; }
        public string mennyisegiEgyseg { get; set; }
        public double mennyiseg { get; set; }
        public double tetelszam { get; set; }

    }

    /// <summary>
    /// Values meant for mennyisegiEgyseg on rendelesTetelektype and ntakmenu.
    /// </summary>
    public static class ntakmennyisegEgysegtype
    {
        public static string DARAB = "DARAB";
        public static string EGYSEG = "EGYSEG";
        public static string LITER = "LITER";
        public static string KILOGRAMM = "KILOGRAMM";
    }

    public static class ntakosszesitettIndoklasatype
    {
        public static string UZEMSZUNET_ARAMSZOLGALTATAS_TERVEZETT_KIMARADASA_MIATT = "UZEMSZUNET_ARAMSZOLGALTATAS_TERVEZETT_KIMARADASA_MIATT";
        public static string UZEMSZUNET_INTERNETSZOLGALTATAS_TERVEZETT_KIMARADASA_MIATT = "UZEMSZUNET_INTERNETSZOLGALTATAS_TERVEZETT_KIMARADASA_MIATT";
        public static string UZEMZAVAR_ARAMSZOLGALTATAS_ATMENETI_KIMARADASA_MIATT = "UZEMZAVAR_ARAMSZOLGALTATAS_ATMENETI_KIMARADASA_MIATT";
        public static string UZEMZAVAR_TERMESZETI_KATASZTROFA_MIATT = "UZEMZAVAR_TERMESZETI_KATASZTROFA_MIATT";

    }

    public static class ntakafaKategoriatype
    {
        public static string A_5 = "A_5";
        public static string B_18 = "B_18";
        public static string C_27 = "C_27";
        public static string D_AJT = "D_AJT";
        public static string E_0 = "E_0";
    }

    public static class ntakrendelesBesorolasatipus
    {
        public static string NORMAL = "NORMAL";
        public static string SZTORNO = "SZTORNO";
    }

    public static class ntakfizetesiModtipus
    {
        public static string KESZPENZHUF = "KESZPENZHUF";
        public static string BANKKARTYA = "BANKKARTYA";
        public static string VOUCHER = "VOUCHER";
        public static string EGYEB = "EGYEB";
        public static string KESZPENZEUR = "KESZPENZEUR";
        public static string SZEPKARTYA = "SZEPKARTYA";
        public static string ATUTALAS = "ATUTALAS";
        public static string SZOBAHITEL = "SZOBAHITEL";
        public static string KEREKITES = "KEREKITES";
    }


    /// <summary>
    /// Pairs fokat and alkat; both are public fields set only through the constructor.
    /// </summary>
    public class ntakkategoria
    {

        public string fokat;
        public string alkat;

        public ntakkategoria(string fokat, string alkat)
        {
            this.fokat = fokat;
            this.alkat = alkat;

        }

    }

    public class ntakmenu
    {
        public Int64 rendelesid { get; set; }
        public Int64 menu_id { get; set; }
        public double eredetidarab { get; set; }
        public double termek_ar { get; set; }
        public double eladasi_ar { get; set; }
        public string fokategoria { get; set; }
        public string alkategoria { get; set; }
        public string afaKategoria { get; set; }
        public string megnevezes { get; set; }
        public double mennyiseg { get; set; }
        public string mennyisegiEgyseg { get; set; }


    }

    public class ntakvalasz
    {

        public bool success { get; set; }

    }

    public class ntakhazhozlisttype
    {
        public int etteremid { get; set; }
        public string ntakazonhazhoz { get; set; }
        public string ntakprovideridhazhoz { get; set; }

    }

    public class ntakszamlaklisttype
    {
        public int etteremid { get; set; }
        public Int64 szamlakid { get; set; }

    }

    public class rendeleslistamodosdstype
    {

        public Int64 modositoid { get; set; }
        public string modosito_nev { get; set; }
        public double mod_darab { get; set; }
        public double mod_ar { get; set; }
        /// <summary>
        /// Nullable, so a row with no modcsoportmod_id holds null rather than zero.
        /// </summary>
        public Int64? modcsoportmod_id { get; set; }
 }

    public class modositovisszatolttype
    {
        public Int64 modositoid { get; set; }
        public Int64? modcsoportmod_id { get; set; }
        public double mod_darab { get; set; }

    }


}
