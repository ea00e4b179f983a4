/*
 * Plain data classes with no behaviour: one holds two long ids, a name and three strings; one
 * carries a table name and id, an int code, a long id and nested lists of name/value pairs; one
 * returns two lists of id entries, each entry with a string.
 */
using System.Collections.Generic;

namespace RalnoBex
{
    public class etteremvisszaetterem
    {
        public long ettermekid { get; set; }
        public string etteremnev { get; set; }
        public string netpincerapi { get; set; }
        public string ehenhalokapi { get; set; }
        public string honlapapi { get; set; }
        public long maxgep { get; set; }
    }

    public class szinkronfel
    {
        public string tablanev { get; set; }
        public string tablaid { get; set; }
        public int tipus { get; set; }
        public long gepid { get; set; }
        /// <summary>
        /// Initialized to an empty outer list, so a new instance never starts null; each inner list
        /// groups pairs.
        /// </summary>
        public List<List<szinkronfel_adatok>> adatok = new List<List<szinkronfel_adatok>>();
    }

    public class szinkronfel_adatok
    {
        public string mezonev { get; set; }
        public string adat { get; set; }

    }

    public class szinkronfelvissza
    {
        public string tablanev { get; set; }
        public string tablaid { get; set; }
        /// <summary>
        /// Unlike adatok, both lists are uninitialized fields and stay null until assigned.
        /// </summary>
        public List<szinkronfelvisszaidek> sikeres;
        public List<szinkronfelvisszaidek> sikertelen;
    }

    public class szinkronfelvisszaidek
    {
        public long id { get; set; }
        public long etteremid { get; set; }
        public string hiba { get; set; }
    }


}
