/*
 * Holds one printer's settings as plain auto-properties, among them an IP address and port. Its
 * setters raise no notification, so bound views learn of a change only when OnPropertyChanged is
 * called, which only the class or a subclass can do.
 */
using System.ComponentModel;


namespace RalnoBex
{
    public class printertype : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
        // Copying the delegate to a local before the null check means a handler removed between
        // check and call cannot cause a null reference.
        PropertyChangedEventHandler handler = PropertyChanged;
        if (handler != null)
        {
            handler(this, new PropertyChangedEventArgs(name));
        }
        }

        public long printerid { get; set; }
        public string printernev { get; set; }
        public int karakterszam { get; set; }
        public int eleje_sor_szam { get; set; }
        public int vege_sor_szam { get; set; }
        public int tipus { get; set; }
        public string ip { get; set; }
        public int margo { get; set; }
        public int port { get; set; }
    }






}
