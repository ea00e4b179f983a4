/*
 * Holds per-row amounts and item collections, with one total computed from two of the amounts on
 * every read.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace RalnoBex
{
    public class termekgridtype_alap
    {
        public int vendeg_idx { get; set; }
        public double vendegar { get; set; }
        public double vendegkedvezmeny { get; set; }
        public double vendegszervizdij { get; set; }
        /// <summary>
        /// Sum of vendegar and vendegszervizdij, for example 1000 + 100 = 1100. vendegkedvezmeny is
        /// not part of it and must be applied elsewhere if needed.
        /// </summary>
        public double vendegosszeg
        {
            get
            {
                return vendegar + vendegszervizdij;
            }
        }
        public ObservableCollection<termekgridtyp_alap> termekek { get; set; }
        public ObservableCollection<termekgridtyp_alap>[] termekkorok { get; set; }

        public event EventHandler adatvaltozas;
        public termekgridtype_alap()
        {
            termekek = new ObservableCollection<termekgridtyp_alap>();
            // Fixed length of 20, with each slot filled by an empty collection, so indexes 0 to 19
            // need no null check. Index 20 or above throws.
            termekkorok = new ObservableCollection<termekgridtyp_alap>[20];
            for (int a = 0; a < 20; a++)
            {
                termekkorok[a] = new ObservableCollection<termekgridtyp_alap>();
            }
        }
    }
}
