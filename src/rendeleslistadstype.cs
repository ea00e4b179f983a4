/*
 * Holds one row of data as an object that can notify bound views through INotifyPropertyChanged.
 * Only termeknevmodossal, kiszerelesnev, darab and fizetarmodossal raise PropertyChanged when set.
 * Every other value is an auto-property or field that changes silently, so bindings are not told
 * when those change.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace RalnoBex
{
    public class rendeleslistadstype : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            // Copying the event to a local before the null check means a handler removed between
            // the check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        public long termek_id { get; set; }
        public long ter_ki_id { get; set; }
        public int voltvaltozas { get; set; }
        public int voltmodositovaltozas { get; set; }
        public string termeknev { get; set; }
        public string termeknev_eredeti { get; set; }
        /// <summary>
        /// This is a public field, not a property, so it never raises PropertyChanged and
        /// property-based data binding does not see it. It starts as an empty list for each new
        /// instance.
        /// </summary>
        public List<rendeleslistamodosdstype> modositolist = new List<rendeleslistamodosdstype>();
        private string termeknevmodossale = "";
        private string kiszerelesneve = "";
        private double darabe = 0;
        private double fizetarmodossale = 0;

        public rendeleslistadstype()
        {
            mis = 0;
            // mrendelesid starts at -1 rather than the default 0, while the other three are set to
            // the 0 they would already hold.
            mrendelesid = -1;
            voltmodositovaltozas = 0;
            voltvaltozas = 0;
        }
        /// <summary>
        /// Each notifying setter raises the event on every assignment, even when the new value
        /// equals the old one.
        /// </summary>
        public string termeknevmodossal
        {
            get { return termeknevmodossale; }
            set
            {
                termeknevmodossale = value;
                OnPropertyChanged("termeknevmodossal");
            }
        }
        public string kiszerelesnev
        {
            get { return kiszerelesneve; }
            set
            {
                kiszerelesneve = value;
                OnPropertyChanged("kiszerelesnev");
            }
        }
        public double darab
        {
            get { return darabe; }
            set
            {
                darabe = value;
                OnPropertyChanged("darab");
            }
        }
        public double termekar { get; set; }
        public double? idoszakos_ar { get; set; }
        public double modositoar { get; set; }
        public double teljesmodositoar { get; set; }
        public double fizetar { get; set; }
        public double fizetarmodossal
        {
            get { return fizetarmodossale; }
            set
            {
                fizetarmodossale = value;
                OnPropertyChanged("fizetarmodossal");
            }
        }
        public string modositokm { get; set; }
        public string extramodos { get; set; }
        public string modosnev { get; set; }
        public long mrendelesid { get; set; }
        public double afa_ertek { get; set; }
        public long mis { get; set; }
    }
}
