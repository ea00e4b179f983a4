using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalnoBex.Tests
{
    // The stand-in central database (stubs/central) and a main window whose settings point at this machine.
    static class Kornyezet
    {
        public static string Gyoker
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }

        /// <summary>
        /// Reloads the central database (and runs the extra central SQL on it), empties the local one, starts the sync
        /// of a new main window.
        /// </summary>
        public static Form1 Indit(string adatbazis = "fruit_1", string kozponti = null)
        {
            Process p = Process.Start(new ProcessStartInfo("bash", Path.Combine(Gyoker, "stubs", "central", "load.sh") + " " + adatbazis) { UseShellExecute = false });
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
            if (kozponti != null)
                using (MySqlConnection conn = new MySqlConnection("Server=localhost;uid=ralnobex;pwd=ralnobex;database=" + adatbazis))
                {
                    conn.Open();
                    new MySqlCommand(kozponti, conn).ExecuteNonQuery();
                }
            Form1 fm = new Form1();
            string fajl = Path.Combine(Path.GetTempPath(), "ralnobex-teszt.sqlite");
            File.Delete(fajl);
            fm.DBstring = "Data Source=" + fajl + ";Version=3;";
            using (SQLiteConnection conn = new SQLiteConnection(fm.DBstring))
            {
                conn.Open();
                new SQLiteCommand("CREATE TABLE settings (var TEXT PRIMARY KEY, value TEXT); INSERT INTO settings VALUES ('ip','localhost'), ('user','ralnobex'), ('pwd','ralnobex'), " +
                    "('dbname','" + adatbazis + "'), ('dbuser','ralnobex'), ('dbpwd','ralnobex')", conn).ExecuteNonQuery();
            }
            fm.szinkronindit();
            fm.sync.timer1.Stop();
            fm.munkanapbetolt();
            return fm;
        }

        /// <summary>
        /// Indit, then the seed user logs in, and the main window is shown without its Load (sync and login ran
        /// above): under Mono MDI children load only in a shown main window.
        /// </summary>
        public static Form1 Belep(string adatbazis = "fruit_1", string kozponti = null)
        {
            Form1 fm = Indit(adatbazis, kozponti);
            uservalasztas uv = new uservalasztas(fm);
            uv.Show();
            Mezo<System.Windows.Forms.TextBox>(uv, "jelszofield").Text = "1234";
            Hiv(uv, "gomb511_Click", uv, EventArgs.Empty);
            fm.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), fm, "Form1_Load");
            fm.Show();
            return fm;
        }

        public static int SzabadPort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public static object Ertek(Form1 fm, string sql)
        {
            using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
            {
                conn.Open();
                return new MySqlCommand(sql, conn).ExecuteScalar();
            }
        }

        public static T Mezo<T>(object o, string nev)
        {
            return (T)o.GetType().GetField(nev, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
        }

        public static object Hiv(object o, string nev, params object[] parameterek)
        {
            return o.GetType().GetMethod(nev, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, parameterek);
        }
    }
}
