/*
 * Holds one ordered product line for data binding: its quantity, prices, discount, modifiers,
 * round and times, plus formatted and rounded values derived from them. Changes to the modifier
 * collection run modositovaltozas, which rebuilds or extends the modifier name strings and the
 * modifier total. Their setters then raise PropertyChanged for the computed properties that read
 * them, so bound views refresh. Computed prices round to Program.form1.alappenzkerek decimals and
 * append Program.form1.alappenznem, so that form must exist before they are read.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace RalnoBex
{
    public class termekgridtyp_alap: INotifyPropertyChanged
    {
        /// <summary>
        /// Starts with szamlanyomtatasar and aktiv at zero and an empty modifier collection whose
        /// CollectionChanged runs modositovaltozas; only the collection created here gets that
        /// handler.
        /// </summary>
        public termekgridtyp_alap()
        {
            szamlanyomtatasar = 0;
            aktiv = 0;
            modositok = new System.Collections.ObjectModel.ObservableCollection<modositokgridtype>();
            modositok.CollectionChanged += modositovaltozas;
        }


        
        private double termekdarabe;
        private string termeknev_teljese;
        private double termekare;
        private int elvitelese = 0;
        /// <summary>
        /// Public backing field for kedvezmenyszazalek; writing it directly skips the notifications
        /// the property setter raises.
        /// </summary>
        public double? kedvezmenyszazaleke = null;
        private string tarifae = "";
        public int kapkedvez = 1;
        /// <summary>
        /// Raw modifier total; modositovaltozas reads and adds to this field directly, while the
        /// modositoosszeg getter may divide it by the quantity.
        /// </summary>
        public double modositoosszege = 0;
        private string extramodose = "";
        public string fizetosmodositoneveke = "";
        public string modositoneveke = "";
        private string kiszerelesneve = "";


        public delegate void korch(object sender);
        public event korch korchange;

        /// <summary>
        /// Round number shifted by one, so a kor_szam of 0 gives 1.
        /// </summary>
        public int kornormal
        {
            get
            {
                return kor_szam + 1;
            }
        }
        /// <summary>
        /// Returns "Elvitel" only when elviteles is 1; any other value gives an empty string.
        /// </summary>
        public string elvitelstr
        {
            get
            {
                if (elvitelese == 1)
                {
                    return "Elvitel";
                }
                else return "";
            }
        }
        public int elviteles
        {
            get
            {
                return elvitelese;
            }
            set
            {
                // Notifies only elvitelstr, the text bound views show; no notification for
                // elviteles itself is raised.
                elvitelese = value;
                OnPropertyChanged("elvitelstr");
            }
        }



        /// <summary>
        /// Recomputes the modifier summaries after modositok changes. An empty collection clears
        /// the names, the paid names and the total. An Add event extends the current strings and
        /// total from NewStartingIndex to the end instead of rebuilding, so it relies on the
        /// earlier state matching the collection. Any other action, or a null event, rebuilds
        /// everything from index 0. Each entry reads as name (countxunit price), so a count of 2
        /// and a price of 150 give "name (2x150)".
        /// </summary>
        void modositovaltozas(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (modositok.Count == 0)
            {
                modositonevek = "";
                modositoosszeg = 0;
                fizetosmodositonevek = "";
            }
            else
            {
                if ((e != null) && (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add))
                {
                    // Starts from the current strings so that new entries are appended after the
                    // ones already listed.
                    string nevek = modositoneveke;
                    string fizetos_nevek = fizetosmodositoneveke;
                    for (int i = e.NewStartingIndex; i < modositok.Count; i++)
                    {
                        if (nevek != "") nevek += ", ";
                        nevek += modositok[i].modosito_nev + " (" + modositok[i].modosito_darab.ToString() + "x" + modositok[i].modosito_teljesar.ToString() + ")";

                        // Adds count times unit price to the stored total; each assignment goes
                        // through the setter and so raises its notifications once per entry.
                        modositoosszeg = modositoosszege + modositok[i].modosito_darab * modositok[i].modosito_teljesar;

                        // Only entries with a nonzero modosito_teljesar join the paid list,
                        // separated by newlines; the inner if guards only the separator, not the
                        // append.
                        if (modositok[i].modosito_teljesar != 0) 
                        {
                            if (fizetos_nevek != "")
                                fizetos_nevek += "\n";
                                fizetos_nevek += modositok[i].modosito_nev + " (" + modositok[i].modosito_darab.ToString() + "x" + modositok[i].modosito_teljesar.ToString() + ")";
                        }

                        // Entries still flagged 0 are marked 1 once they have been summarised.
                        if (modositok[i].flag == 0)
                        {
                            modositok[i].flag = 1;
                        }
                    }
                    modositonevek = nevek;
                    fizetosmodositonevek = fizetos_nevek;
                }
                else
                {
                    string nevek = "";
                    string fizetos_nevek = "";
                    // The total is reset first so that the loop rebuilds it from every entry.
                    modositoosszeg = 0;
                    for (int i = 0; i < modositok.Count; i++)
                    {
                        if (nevek != "") nevek += ", ";
                        nevek += modositok[i].modosito_nev + " (" + modositok[i].modosito_darab.ToString() + "x" + modositok[i].modosito_teljesar.ToString() + ")";
                        // In this rebuild the paid list is filtered on modosito_ar, while the Add
                        // branch filters on modosito_teljesar.
                        if (modositok[i].modosito_ar != 0)
                        {
                            if (fizetos_nevek != "")
                                fizetos_nevek += "\n";
                                fizetos_nevek += modositok[i].modosito_nev + " (" + modositok[i].modosito_darab.ToString() + "x" + modositok[i].modosito_teljesar.ToString() + ")";
                        }
                        modositoosszeg = modositoosszege + modositok[i].modosito_darab * modositok[i].modosito_teljesar;

                        if (modositok[i].flag == 0)
                        {
                            modositok[i].flag = 1;
                        }
                    }
                    fizetosmodositonevek = fizetos_nevek;
                    modositonevek = nevek;
                }
            }
        }
        /// <summary>
        /// Adapter with a PropertyChanged signature that forces a full rebuild by passing a null
        /// event.
        /// </summary>
        void modositovaltozas2(object sender,PropertyChangedEventArgs e)
        {
            modositovaltozas(this, null);
        }
     

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            
        // The local copy means a handler removed between the null check and the call cannot cause
        // a null reference.
        PropertyChangedEventHandler handler = PropertyChanged;
        if (handler != null)
        {
            handler(this, new PropertyChangedEventArgs(name));
        }
        
        }
        public double szamlanyomtatasar { get; set; }
        /// <summary>
        /// Base price plus the modifier total, where a nonzero kedvezmenyszazalek discounts only
        /// the modifier part. For example, termekar 1000, modositoosszeg 200 and a discount of 10
        /// give 1000 + 200 × 0.9 = 1180.
        /// </summary>
        public double termekarmod { get 
        {
            double m = 1;
            if (kedvezmenyszazalek != null && kedvezmenyszazalek != 0)
            {
                m = 1 - (double)kedvezmenyszazalek / 100;
            }           
            return Math.Round(termekar + (modositoosszeg*m),Program.form1.alappenzkerek);
        }
        }
        /// <summary>
        /// The setter raises notifications for the computed price properties, which have no setters
        /// of their own, so bound views refresh them.
        /// </summary>
        public double? kedvezmenyszazalek 
        { 
            get
            {
                return kedvezmenyszazaleke;
            }
            set
            {
                kedvezmenyszazaleke = value;
                OnPropertyChanged("teljesarmod");
                OnPropertyChanged("termekarmod");
                OnPropertyChanged("autofizetendoosszeg");
                OnPropertyChanged("termekarbov1");
                OnPropertyChanged("termekarbov2");
                OnPropertyChanged("modositoosszeg");

            }

        }
        /// <summary>
        /// True when menu_id is set and differs from rendelesid; a line whose menu_id equals its
        /// own rendelesid does not count as a menu item.
        /// </summary>
        public bool menutetele
        { 
            get
            {
                if (menu_id != null && menu_id != rendelesid) return true;
                else return false;
            }
        }
        /// <summary>
        /// Unlike termekarmod, this starts from teljesar and applies no discount to the modifiers.
        /// </summary>
        public double teljesarmod
        {
            get
            {
                return Math.Round(teljesar + modositoosszeg, Program.form1.alappenzkerek);                
             }
        }
        public string tarifa 
        { 
            get
            {
                return tarifae;
            }
            set
            {
                tarifae = value;
            }
        }
        public long termekid { get; set; }
        public long termekkiszerelesid { get; set; }
        public long rendelesid { get; set; }
        public long afaid { get; set; }
        public double afa_ertek { get; set; }
        public long szulo { get; set; }
        public long fokat { get; set; }
        public string termeknev { get; set; }
        public long? menu_id { get; set; }
        public double? kedvezmeny_szaz { get; set; }
        public long? kedvezmeny_id { get; set; }
        public System.Collections.ObjectModel.ObservableCollection<modositokgridtype> modositok { get; set; }
        /// <summary>
        /// For kiszerelesnev "g" or "dkg" the stored total is divided by termekdarab, so 300 over
        /// 150 gives 2. A termekdarab of 0 then gives infinity or NaN under double division. Other
        /// units return the stored total unchanged.
        /// </summary>
        public double modositoosszeg
        {
            get
            {
                if (kiszerelesnev== "g" || kiszerelesnev=="dkg") return modositoosszege/termekdarab; else
                return modositoosszege;
            }
            set
            {
                // Stores the raw total without the division that the getter applies.
                modositoosszege = value;
                OnPropertyChanged("modositonevek");
                OnPropertyChanged("termekarmod");
                OnPropertyChanged("autofizetendoosszeg");
                OnPropertyChanged("teljesarmod");
                OnPropertyChanged("termekarbov1");
                OnPropertyChanged("termekarbov2");
            }
        }
        
        public string extramodos
        {
            get
            {
                return extramodose;
            }
            set
            {
                
                // Also raises modositonevek, because that getter appends extramodos.
                extramodose = value;
                OnPropertyChanged("modositonevek");
                OnPropertyChanged("extramodos");
            }
        }
        public string fizetosmodositonevek
        {
            get
            {
                return fizetosmodositoneveke;
            }
            set
            {
                fizetosmodositoneveke = value;
                OnPropertyChanged("fizetosmodositonevek");
            }
        }
        public string modositonevek
        {
            get
            {
                // Joins the stored names and extramodos with ", ", so "a (1x0)" and "b" give "a
                // (1x0), b"; either part on its own is returned as it is.
                if (extramodos == "") return modositoneveke;
                else
                {
                    if (modositoneveke != "")
                        return modositoneveke + ", " + extramodos;
                    else return extramodos;
                }
            }
            set
            {
                // Raises a notification only on a real change.
                if (modositoneveke != value)
                {
                    modositoneveke = value;
                    OnPropertyChanged("modositonevek");
                }
            }
        }
        public string darab
        {
            get
            {
                // Rows with rendelesid -1, -2 or -3 and menu items show no quantity. Otherwise the
                // quantity is rounded to three decimals with an x suffix, so 2 gives "2x".
                if (rendelesid == -1 || rendelesid == -2 || rendelesid == -3) return "";
                else
                if (menu_id != null && menu_id != rendelesid) return "";
                else
                {
                    return Math.Round(termekdarab,3).ToString() +"x";
                }
            }
        }
        public string termeknev_teljes
        {
            get
            {
                return termeknev_teljese;
            }
            set
            {
                if (termeknev_teljese != value)
                {
                    termeknev_teljese = value;
                    OnPropertyChanged("termeknev_teljes");                    

                }
            }
        }
        public string kiszerelesnev
        {
            get
            {
                return kiszerelesneve;
            }
            set
            {
                kiszerelesneve = value;
                OnPropertyChanged("kiszerelesnev");
                // Raises modositoosszeg because the unit decides whether its getter divides by
                // termekdarab.
                OnPropertyChanged("modositoosszeg");
            }
        }
        public double termekdarab
        {
            get
            {
                return termekdarabe;
            }
            set
            {
                // The equality guard skips the notifications when the same quantity is assigned
                // again.
                if (termekdarabe != value)
                {
                    termekdarabe = value;
                    OnPropertyChanged("termekdarab");
                    OnPropertyChanged("autofizetendoosszeg");
                    OnPropertyChanged("darab");
                }
            }
        }
        public double termekar
        {
            get
            {
                return termekare;
            }
            set
            {
                // Raises notifications only on a real change, for the computed prices that read
                // termekar.
                if (termekare != value)
                {
                    termekare = value;
                    OnPropertyChanged("termekar");
                    OnPropertyChanged("termekarmod");
                    OnPropertyChanged("autofizetendoosszeg");
                    OnPropertyChanged("termekarbov2");
                }

            }
        }
        public double teljesar { get; set; }
        public string fizetendoosszeg { get; set; }
        /// <summary>
        /// Private backing for aktiv.
        /// </summary>
        private int aktive { get; set; }
        public int aktiv
        {
            get
            {
                return aktive;
            }
            set
            {
                if (aktive != value)
                {
                    aktive = value;
                    OnPropertyChanged("aktiv");
                    OnPropertyChanged("bovitettbetuszin");                    
                }
            }
        }

        /// <summary>
        /// Line total: termekarmod times termekdarab, rounded, so 1180 × 2 gives 2360.
        /// </summary>
        public double autofizetendoosszeg
        {
            get
            {
                return Math.Round(termekarmod * termekdarab, Program.form1.alappenzkerek);
            }

        }
        public string usernev { get; set; }
        private int kor_szame { get; set; }
        public int kor_szam
        {
            get
            {
                return kor_szame;
            }

            set
            {
                if (kor_szame != value)
                {
                    kor_szame = value;
                    OnPropertyChanged("kor_szam");
                    OnPropertyChanged("kornormal");
                }
            }
        }
        public string kor_szambov
        {
            get
            {
                // -1 shows "-"; otherwise 3 gives "3. Kör".
                if (kor_szam == -1) return "-";
                else
                {
                    return kor_szam.ToString() + ". Kör";
                }
            }
        }
        public int nyomt { get; set; }
        public long userid { get; set; }
        public long felutesiido { get; set; }
        public DateTime rendelesiido { get; set; }
        public string rendelesidobov
        {
            get
            {
                // Orders from today show only the time with HH:mm; older ones add month and day
                // with MM.dd HH:mm.
                if (rendelesiido.Date == DateTime.Now.Date)
                {
                    return rendelesiido.ToString("HH:mm");
                }
                else
                {
                    return rendelesiido.ToString("MM.dd HH:mm");
                }
            }
        }

        public string termekarbov1
        {
            get
            {
                // Appends Program.form1.alappenznem to the rounded teljesarmod.
                return teljesarmod.ToString()+Program.form1.alappenznem;
            }
        }
        public string termekarbov2
        {
            get
            {
                // Empty when the two prices match; otherwise termekarmod minus teljesarmod with
                // the suffix, so 1180 and 1200 give -20 followed by the suffix.
                if (termekarmod == teljesarmod) return "";
                else return (termekarmod - teljesarmod).ToString()+Program.form1.alappenznem;
            }
        }
    }
}
