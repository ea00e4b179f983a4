/*
 * Holds one record's settings and turns its two date strings into numbers. Setting datum_kezdete
 * or datum_vege splits the text at '.' and stores month and day in the matching int properties.
 * Any exception text is sent to the Form1 given to the constructor through hiba. That form must
 * therefore be set before either date is assigned, which the constructor does before filling the
 * full-year defaults.
 */
using System;

namespace RalnoBex
{


    public class idoszakostype
    {
        private Form1 fm;
        private string datum_kezdetee = "";
        private string datum_vegee = "";
        public idoszakostype(Form1 fm)
        {
            this.fm = fm;
            // These go through the setters, so the four int date fields are filled too. That
            // depends on fm having been assigned on the line above.
            datum_kezdete = "1.1";
            datum_vege = "12.31";
        }
        public int idoszak_kezdete { get; set; }
        public int idoszak_vege { get; set; }
        public string nap { get; set; }
        public long? termek_id { get; set; }
        public long? termekkiszereles_id { get; set; }
        public long? kategoria_id { get; set; }
        public double? fix_ar { get; set; }
        public double? osszeg { get; set; }
        public double? szazalekos { get; set; }
        public string datum_kezdete
        {
            get { return datum_kezdetee; }
            set
            {
                datum_kezdetee = value;
                // Parsed as month.day, so "3.15" gives honap 3 and nap 15. Both start at 1, but
                // TryParse writes 0 to its out value on failure, so a non-numeric part yields 0,
                // not 1.
                int honap = 1;
                int nap = 1;
                try
                {
                    string[] dk = datum_kezdetee.Split('.');
                    int.TryParse(dk[0], out honap);
                }
                catch (Exception ee)
                {
                    fm.hiba(ee.Message + ee.StackTrace);
                }

                // A value with no '.', such as "5", makes dk[1] throw. The catch reports it and
                // nap keeps 1, so "5" yields month 5, day 1. A null value throws at Split in both
                // blocks and leaves both fields at 1.
                try
                {
                    string[] dk = datum_kezdetee.Split('.');
                    int.TryParse(dk[1], out nap);
                }
                catch (Exception ee)
                {
                    fm.hiba(ee.Message + ee.StackTrace);
                }



                datum_kezdete_nap = nap;

                datum_kezdete_honap = honap;
            }
        }
        public string datum_vege
        {
            get { return datum_vegee; }
            set
            {
                datum_vegee = value;

                // Same parse and fallbacks as datum_kezdete, written to the end fields.
                int honap = 1;
                int nap = 1;
                try
                {
                    string[] dk = datum_vegee.Split('.');
                    int.TryParse(dk[0], out honap);
                }
                catch (Exception ee)
                {
                    fm.hiba(ee.Message + ee.StackTrace);
                }

                try
                {
                    string[] dk = datum_vegee.Split('.');
                    int.TryParse(dk[1], out nap);
                }
                catch (Exception ee)
                {
                    fm.hiba(ee.Message + ee.StackTrace);
                }

                datum_vege_nap = nap;
                datum_vege_honap = honap;
            }
        }
        public int datum_kezdete_honap { get; set; }
        public int datum_kezdete_nap { get; set; }
        public int datum_vege_honap { get; set; }
        public int datum_vege_nap { get; set; }
        public long id_kedv_id { get; set; }

        public string idoszaknev { get; set; }

        public string napok
        {
            get
            {
                // Replaces each digit in nap with a day name, so "135" becomes the three names run
                // together with no separator. The names contain no digits, so later replacements
                // can't alter earlier ones. A null nap throws here.
                return nap.Replace("1", "Hétfő").Replace("2", "Kedd").Replace("3", "Szerda").Replace("4", "Csütörtök").Replace("5", "Péntek").Replace("6", "Szombat").Replace("7", "Vasárnap");
            }
        }




    }
}
