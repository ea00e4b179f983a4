/*
 * Starts the program and holds state shared across windows: the main form, two global strings and
 * the interface words in two languages. Main first passes the command-line arguments to
 * autoupdate.ellenoriz and stops at once when it returns true. Otherwise it sets up visual styles
 * and text rendering and runs Form1 as the main window, keeping it in the public static form1 so
 * any class can reach it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RalnoBex
{
    static class Program
    {
        /// <summary>
        /// Assigned in Main just before Application.Run, so it is null until then.
        /// </summary>
        public static Form1 form1;
        public static string jogg;
        public static string futardijnev = "Futárdíj";
        /// <summary>
        /// Both dictionaries have the same keys: index 0 gives the Hungarian word and index 1 the
        /// English one, so szavak[1]["afa"] is "VAT" and szavak[0]["afa"] is "ÁFA".
        /// </summary>
        public static Dictionary<string, string>[] szavak = new Dictionary<string, string>[]
        {
            new Dictionary<string, string>
            {
                { "minden", "Minden" }, { "felveve", "Felvéve" }, { "elkuldve", "Elküldve" }, { "nincsjoga", "Nincs jogosultsága!" },
                { "emelet", "emelet" }, { "ajto", "ajtó" }, { "kapucsengo", "kapucsengő" }, { "terminal", "Terminál" },
                { "futar", "Futár" }, { "tetel", "Tétel" }, { "menny", "Menny." }, { "ar", "Ár" }, { "osszeg", "Összeg" },
                { "futardij", "Futárdíj" }, { "kedvezmeny", "Kedvezmény" }, { "netto", "Nettó" }, { "afa", "ÁFA" },
                { "brutto", "Bruttó" }, { "vegosszeg", "Végösszeg" }, { "biztostorol", "Biztosan törölni akarja?" }, { "figyelem", "Figyelem" }
            },
            new Dictionary<string, string>
            {
                { "minden", "All" }, { "felveve", "Received" }, { "elkuldve", "Sent" }, { "nincsjoga", "You have no right to do this!" },
                { "emelet", "floor" }, { "ajto", "door" }, { "kapucsengo", "doorbell" }, { "terminal", "Terminal" },
                { "futar", "Courier" }, { "tetel", "Item" }, { "menny", "Qty" }, { "ar", "Price" }, { "osszeg", "Amount" },
                { "futardij", "Delivery fee" }, { "kedvezmeny", "Discount" }, { "netto", "Net" }, { "afa", "VAT" },
                { "brutto", "Gross" }, { "vegosszeg", "Total" }, { "biztostorol", "Are you sure you want to delete it?" }, { "figyelem", "Warning" }
            }
        };

        /// <summary>
        /// A null s gives "". A longer string is cut to its first n characters, so Subs("Futárdíj",
        /// 5) is "Futár", and a string of n characters or fewer comes back unchanged. A negative n
        /// makes Substring throw.
        /// </summary>
        public static string Subs(string s, int n)
        {
            if (s == null) return "";
            return s.Length > n ? s.Substring(0, n) : s;
        }

        [STAThread]
        static void Main(string[] args)
        {
            // When the update check returns true, the program exits before any window is created.
            if (autoupdate.ellenoriz(args)) return;
            Application.EnableVisualStyles();
            // Must run before the first window is created; otherwise WinForms throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            form1 = new Form1();
            Application.Run(form1);
        }
    }
}
