/*
 * Restaurant id and name, as plain fields and as bindable properties.
 */
namespace RalnoBex
{
    public class etteremtipus
    {
        public long ettermekid;
        public string etteremnev;
    }

    public class etteremtipus2
    {
        public long ettermekid { get; set; }
        public string etteremnev { get; set; }
    }
}
