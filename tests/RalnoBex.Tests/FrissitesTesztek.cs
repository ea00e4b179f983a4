/*
 * Runs autoupdate.ellenoriz against a Python server on a free local port that serves the temporary
 * folder kiadas. xUnit builds a new instance for each test, so the constructor and Dispose wrap
 * every test. The constructor writes proba.txt as "regi" into the program folder. Kiad then
 * publishes a release and writes updateurl into a new settings.sqlite. Dispose removes everything
 * the update could leave behind. There are three cases: a changed file is downloaded and moved
 * into place by the updater, equal files cause no download, and a checksum mismatch is refused and
 * logged.
 */
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace RalnoBex.Tests
{
    // The update check at start against the update stand-in (stubs/update), which serves the folder kiadas.
    public class FrissitesTesztek : IDisposable
    {
        /// <summary>
        /// exeDir is the folder of the assembly that holds autoupdate. The update reads
        /// settings.sqlite from there and writes update\ and update.log there.
        /// </summary>
        private readonly string exeDir = Path.GetDirectoryName(typeof(autoupdate).Assembly.Location);
        private readonly string kiadas = Path.Combine(Path.GetTempPath(), "ralnobex-frissites");
        private Process kiszolgalo;

        public FrissitesTesztek()
        {
            // Clears files left by an earlier run, so the server only serves what this test
            // writes.
            if (Directory.Exists(kiadas)) Directory.Delete(kiadas, true);
            Directory.CreateDirectory(kiadas);
            // "regi" is the installed content. The tests compare proba.txt against it to see
            // whether it was replaced.
            File.WriteAllText(Path.Combine(exeDir, "proba.txt"), "regi");
        }

        /// <summary>Puts proba.txt (and the stand-in updater) in kiadas, starts the stand-in on a free port, points updateurl at it.</summary>
        private void Kiad(string proba, bool frissitovel)
        {
            File.WriteAllText(Path.Combine(kiadas, "proba.txt"), proba);
            if (frissitovel)
                Process.Start(new ProcessStartInfo("mcs", "-out:" + Path.Combine(kiadas, "FruitDeliveryUpd.exe") + " " +
                    Path.Combine(Kornyezet.Gyoker, "stubs", "update", "FruitDeliveryUpd.cs")) { UseShellExecute = false }).WaitForExit();
            int port = Kornyezet.SzabadPort();
            // The server gets the port and the folder to serve as its arguments.
            kiszolgalo = Process.Start(new ProcessStartInfo("python3", Path.Combine(Kornyezet.Gyoker, "stubs", "update", "update.py") + " " + port + " " + kiadas) { UseShellExecute = false });
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Path.Combine(exeDir, "settings.sqlite") + ";Version=3;"))
            {
                conn.Open();
                // CREATE TABLE would fail on an existing file. Dispose deletes settings.sqlite, so
                // every test starts without one.
                SQLiteCommand cmd = new SQLiteCommand("CREATE TABLE settings (var TEXT PRIMARY KEY, value TEXT); INSERT INTO settings VALUES ('updateurl', @url)", conn);
                // The URL ends with a slash.
                cmd.Parameters.AddWithValue("@url", "http://127.0.0.1:" + port + "/");
                cmd.ExecuteNonQuery();
            }
            // Polls up to 50 times, 100 ms apart (about 5 s), until a connection succeeds. If it
            // never does, Kiad returns anyway and the test fails later.
            for (int i = 0; i < 50; i++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
        }

        public void Dispose()
        {
            // The server is stopped before its folder kiadas is deleted below.
            if (kiszolgalo != null) { kiszolgalo.Kill(); kiszolgalo.WaitForExit(); }
            // File.Delete does not throw for a missing file, so this list also covers files that
            // only some tests create.
            foreach (string fajl in new[] { "proba.txt", "FruitDeliveryUpd.exe", "settings.sqlite", "update.log" })
                File.Delete(Path.Combine(exeDir, fajl));
            if (Directory.Exists(Path.Combine(exeDir, "update"))) Directory.Delete(Path.Combine(exeDir, "update"), true);
            Directory.Delete(kiadas, true);
        }

        [Fact]
        public void A_valtozott_fajlt_letolti_es_a_frissito_a_helyere_teszi()
        {
            Kiad("uj", true);
            // True means a change was found and the updater was started.
            Assert.True(autoupdate.ellenoriz(new string[0]));
            // the updater was started; its end removes update\
            for (int i = 0; i < 100 && Directory.Exists(Path.Combine(exeDir, "update")); i++) Thread.Sleep(100);
            // The loop above waits at most 100 × 100 ms = 10 s.
            Assert.False(Directory.Exists(Path.Combine(exeDir, "update")));
            Assert.Equal("uj", File.ReadAllText(Path.Combine(exeDir, "proba.txt")));
            // A successful update writes no log.
            Assert.False(File.Exists(Path.Combine(exeDir, "update.log")));
        }

        [Fact]
        public void Egyezo_fajloknal_nem_tolt_le_semmit()
        {
            Kiad("regi", false);
            // The published proba.txt matches the installed one, so false comes back, no update\
            // folder is made and nothing is logged.
            Assert.False(autoupdate.ellenoriz(new string[0]));
            Assert.False(Directory.Exists(Path.Combine(exeDir, "update")));
            Assert.False(File.Exists(Path.Combine(exeDir, "update.log")));
        }

        [Fact]
        public void Az_md5_elteres_nem_frissit_es_naploz()
        {
            Kiad("uj", true);
            // changed after the stand-in took the manifest: the download no longer matches it
            File.WriteAllText(Path.Combine(kiadas, "proba.txt"), "mas");
            // The mismatch makes ellenoriz return false. The asserts below show that the
            // downloaded files are dropped, the updater is not copied and proba.txt keeps "regi".
            Assert.False(autoupdate.ellenoriz(new string[0]));
            Assert.Contains("md5 eltér", File.ReadAllText(Path.Combine(exeDir, "update.log")));
            Assert.False(Directory.Exists(Path.Combine(exeDir, "update")));
            Assert.False(File.Exists(Path.Combine(exeDir, "FruitDeliveryUpd.exe")));
            Assert.Equal("regi", File.ReadAllText(Path.Combine(exeDir, "proba.txt")));
        }
    }
}
