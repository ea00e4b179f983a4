/*
 * Declares plain data holders nested in the termek form: a product record with three fixed-size
 * array slots and a per-category discount entry, plus a standalone type carrying one name
 * property.
 */
using System.Windows.Forms;

using System.Diagnostics.Eventing.Reader;


using System.Security.Cryptography;



namespace RalnoBex
{
    public partial class termek : Form
    {
        #region valtozok
        private class osszestermek
        {
            public long termekid,kategoria;
            public double afa_ertek;
            public string termeknev, termek_mod_kot;

            public int termek_mod_kot_pont;

            /// <summary>
            /// These three arrays are each created with exactly three entries, so any index shared
            /// across them must stay between 0 and 2.
            /// </summary>
            public long[] tkiszid = new long[3];
            public double[] kiszar = new double[3];
            public string[] kisznev = new string[3];
        }

        public class kedvezmeny
        {
            public long kategoriaid;
            public double szazalek;
        }

        #endregion
    }

    public class cimtype
    {
            public string nev { get; set; }
    }

}
