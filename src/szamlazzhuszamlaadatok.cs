/*
 * One static set of values shared by the whole process: each assignment replaces the value for
 * every reader. Strings start null and eszamla starts at 0.
 */
namespace RalnoBex
{
    public static class szamlazzhuszamlaadatok
    {

        public static string adoszam { get; set; }
        public static string nev { get; set; }
        public static string ira { get; set; }
        public static string varos { get; set; }
        public static string cim { get; set; }
        public static string email { get; set; }
        public static int eszamla { get; set; }





    }
}
