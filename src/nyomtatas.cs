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
}
