namespace RalnoBex
{
    public class nyomtatas
    {
        public string ip;
        public int port;
        public byte[] parama;
        public int peldany;
        public int status;
        public int tipus;
    }

    public struct sablonok
    {
        public long printer_id;
        public int peldany;
        public string termek_id;
    }

    public struct printerek
    {
        public string printernev;
        public long printerid;
        public int tipus;
        public int karakterszam;
        public int vege_sor_szam;
        public int eleje_sor_szam;
        public string ip;
        public int port;
        public int margo;
    }

    // List items of the printer windows: the printer rows are the same record as printertype.
    public class printerstruct : printertype
    {
    }

    public class printermstruct : printertype
    {
    }

    // A terminal's receipt and label printer in szamlanyomtatas (modo 1: changed, to be saved).
    public class szamlanyomstruct
    {
        public int gepid { get; set; }
        public long printerid { get; set; }
        public long cimkeprinter_id { get; set; }
        public int modo { get; set; }
        public string nev { get; set; }
    }

    // A print profile (printer_sablon row) in profiltarsitas.
    public class profilstruct
    {
        public string sablonnev { get; set; }
        public string termek_id { get; set; }
        public string fokateg { get; set; }
        public string alkateg { get; set; }
        public long printersablonid { get; set; }
        public int peldany { get; set; }
    }
}
