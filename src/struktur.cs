/*
 * Data holders for a result made of column rows and index rows, every value kept as a string, plus
 * a wrapper with a list and a separate count that nothing here ties to the list's length.
 */
using System.Collections.Generic;

namespace RalnoBex
{
    public class structvissza
    {
        /// <summary>
        /// Both lists are public fields, left null until assigned.
        /// </summary>
        public List<structvisszatablak> oszlopok;
        public List<structvisszaindexek> indexek;
    }
    public class structvisszatablak
    {
        public string Field { get; set; }
        public string Type { get; set; }
        public string Null { get; set; }
        public string Default { get; set; }
    }
    public class structvisszaindexek
    {
        public string Key_name { get; set; }
        public string Non_unique { get; set; }
        public string Collation { get; set; }
        public string Column_name { get; set; }
    }


    public class etteremvissza
    {
        public List<etteremvisszaetterem> data;
        public int count { get; set; }
    }



}
