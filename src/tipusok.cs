namespace RalnoBex
{
    // Courier of a restaurant (hazhoz_futar): properties, because the combo boxes bind them as value and display member.
    public class futartipus
    {
        public long futarid { get; set; }
        public string futarnev { get; set; }
    }

    // Payment method (fizetoeszkoz) with the working day's rate; the combo boxes bind megjelenites and fizetoeszkozid.
    public class penznemtype
    {
        public long fizetoeszkozid { get; set; }
        public long etteremid { get; set; }
        public double arfolyam { get; set; }
        public string rovidnev { get; set; }
        public string rnev { get; set; }
        public string hosszunev { get; set; }
        public string megjelenites { get; set; }
    }

    // One product button of the order window's search result.
    public struct termeklistatype
    {
        public long termekid;
        public string nev;
    }

    // One option of the mandatory-modifier picker (kotelezomodos) with its score.
    public class kotmodok
    {
        public string modnev;
        public int pontszam;
    }
}
