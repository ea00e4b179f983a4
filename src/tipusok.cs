namespace RalnoBex
{
    /// <summary>A payment method of a restaurant with its rate for the working day; bound by DisplayMember/ValueMember.</summary>
    public class penznemtype
    {
        public long fizetoeszkozid { get; set; }
        public double arfolyam { get; set; }
        public string rovidnev { get; set; }
        public string rnev { get; set; }
        public string hosszunev { get; set; }
        public string megjelenites { get; set; }
        public long etteremid { get; set; }
    }

    /// <summary>A courier; bound by DisplayMember/ValueMember.</summary>
    public class futartipus
    {
        public long futarid { get; set; }
        public string futarnev { get; set; }
    }

    /// <summary>A row key of a per-restaurant table: a struct, so a new instance finds the same dictionary entry.</summary>
    public struct alaplistatype
    {
        public int etteremid;
        public long tablaid;
    }

    public class modositotype
    {
        public int etteremid;
        public double felar;
        public long modositoid;
        public string modositonev;
    }

    /// <summary>The modifier ids (comma list) of one order line and its restaurant.</summary>
    public class modoslista
    {
        public int etteremid;
        public string modositok;
    }
}
