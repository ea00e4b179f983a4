/*
 * Compares the files beside the executable with a remote MD5 manifest, downloads each differing
 * file into an update folder, checks its hash, and then starts a separate updater program to
 * install them. ellenoriz drives this on the calling UI thread, showing the window from
 * letoltoablak and pumping messages with Application.DoEvents between blocking steps.
 * manifestbeolvas turns the manifest text into hash and path pairs. fajlmd5 hashes local and
 * downloaded files in the same text form. vedettfajl keeps SQLite databases out of the comparison.
 * IdokorlatosWebClient sets separate timeouts for the manifest and for the files. Exceptions are
 * logged through naplo and end the check with false.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace RalnoBex
{
    public static class autoupdate
    {
        private const string updatelink = "https://download.example/fruitdelivery/";
        private const string md5fajl = "fruitdelivery.md5";
        private const string frissitoexe = "FruitDeliveryUpd.exe";
        /// <summary>
        /// Command-line switches, matched case-insensitively; either one makes ellenoriz return
        /// false before any network access.
        /// </summary>
        public const string frissitvekapcsolo = "/frissitve";
        public const string nincsfrissiteskapcsolo = "/noupdate";

        /// <summary>
        /// Timeouts in milliseconds for IdokorlatosWebClient: 8 s for the manifest, 60 s per file.
        /// </summary>
        private const int manifestidokorlat = 8000;
        private const int fajlidokorlat = 60000;

        // false: nincs mit csinálni (tovább indul), true: frissített (a főprogramot most be kell zárni)
        public static bool ellenoriz(string[] args)
        {
            if (args != null && args.Any(a => string.Equals(a, frissitvekapcsolo, StringComparison.OrdinalIgnoreCase)))
                return false;

            // exeDir ends with a backslash, and every local path below is built by plain
            // concatenation onto it or onto tmpDir.
            string exeDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\";
            string tmpDir = exeDir + "update\\";
            Form ablak = null;

            if (args != null && args.Any(a => string.Equals(a, nincsfrissiteskapcsolo, StringComparison.OrdinalIgnoreCase)))
                return false;

            try
            {
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
                ablak = letoltoablak(out var szoveg, out var folyamat);
                szoveg.Text = "Frissítés ellenőrzése...";
                folyamat.Style = ProgressBarStyle.Marquee;
                ablak.Show();
                Application.DoEvents();

                // The setting updateurl (settings.sqlite beside the exe) points the check at another update server (stubs/update).
                string link = updatelink;
                if (File.Exists(exeDir + "settings.sqlite"))
                    using (var conn = new SQLiteConnection("Data Source=" + exeDir + "settings.sqlite;Version=3;"))
                    {
                        conn.Open();
                        // A missing row, NULL or non-text value falls back to the built-in server;
                        // a stored value must end with a slash, since file names are appended to
                        // it directly.
                        link = new SQLiteCommand("SELECT value FROM settings WHERE var = 'updateurl'", conn).ExecuteScalar() as string ?? updatelink;
                    }

                string manifest;
                using (var wc = new IdokorlatosWebClient { idokorlat = manifestidokorlat, Encoding = Encoding.UTF8 })
                    manifest = wc.DownloadString(link + md5fajl);

                var eltero = new List<manifestsor>();
                // A file is queued when it is missing locally or its hash differs; protected
                // database files are skipped even when the manifest lists them.
                foreach (manifestsor s in manifestbeolvas(manifest))
                {
                    string celut = exeDir + s.utvonal;
                    if (vedettfajl(celut)) continue;
                    if (!File.Exists(celut) || fajlmd5(celut) != s.md5)
                        eltero.Add(s);
                }

                // This runs before the empty-queue return, so leftovers are cleared even when
                // nothing needs updating.
                if (Directory.Exists(tmpDir)) Directory.Delete(tmpDir, true); // előző sikertelen próbák maradéka

                if (eltero.Count == 0)
                {
                    ablak.Close();
                    return false;
                }

                // With the updater neither on disk nor in the queue, the run logs the reason and
                // returns without downloading anything.
                if (!File.Exists(Path.Combine(exeDir, frissitoexe))
                    && !eltero.Any(k => string.Equals(k.utvonal, frissitoexe, StringComparison.OrdinalIgnoreCase)))
                {
                    naplo(exeDir, "Frissítés kimarad: nincs FruitDeliveryUpd.exe");
                    ablak.Close();
                    return false;
                }

                folyamat.Style = ProgressBarStyle.Continuous;
                // Progress counts files, not bytes: with 3 files the bar shows 0, 1 and 2 before
                // each download and 3 after the loop.
                folyamat.Maximum = eltero.Count;
                Directory.CreateDirectory(tmpDir);

                using (var wc = new IdokorlatosWebClient { idokorlat = fajlidokorlat })
                {
                    for (int i = 0; i < eltero.Count; i++)
                    {
                        szoveg.Text = "Frissítés letöltése... (" + (i + 1) + "/" + eltero.Count + ")\n" + eltero[i].utvonal;
                        folyamat.Value = i;
                        Application.DoEvents();

                        string helyi = tmpDir + eltero[i].utvonal;
                        Directory.CreateDirectory(Path.GetDirectoryName(helyi));
                        // Each backslash-separated segment is URL-escaped on its own and joined
                        // with slashes, so sub dir\a b.dll is requested as sub%20dir/a%20b.dll
                        // under the base link.
                        string innen = link + string.Join("/", eltero[i].utvonal.Split('\\').Select(Uri.EscapeDataString));
                        wc.DownloadFile(innen, helyi);

                        // A mismatch throws into the catch block, which deletes the update folder
                        // and returns false, so the updater never starts with a partial set.
                        if (fajlmd5(helyi) != eltero[i].md5)
                            throw new Exception("Hibás letöltés (md5 eltér): " + eltero[i].utvonal);
                    }
                }
                folyamat.Value = eltero.Count;
                szoveg.Text = "Frissítés telepítése...";
                Application.DoEvents();

                string frissitoTemp = Path.Combine(tmpDir, frissitoexe);
                // A new updater is copied straight into place before it is launched and is then
                // removed from the update folder.
                if (File.Exists(frissitoTemp))
                {
                    File.Copy(frissitoTemp, exeDir + frissitoexe, true);
                    File.Delete(frissitoTemp);
                }

                // If the updater was the only changed file, the folder is now empty, the update is
                // complete and the program keeps running.
                if (Directory.GetFiles(tmpDir, "*", SearchOption.AllDirectories).Length == 0)
                {
                    Directory.Delete(tmpDir, true);
                    ablak.Close();
                    return false;
                }

                var psi = new ProcessStartInfo();
                psi.FileName = exeDir + frissitoexe;
                psi.WorkingDirectory = exeDir.TrimEnd('\\'); // Mono starts no process in a folder given with a closing backslash
                psi.UseShellExecute = false;
                Process.Start(psi);
                ablak.Close();
                return true;
            }
            catch (Exception hiba)
            {
                naplo(exeDir, "Frissítés hiba: " + hiba.Message);
                try { if (Directory.Exists(tmpDir)) Directory.Delete(tmpDir, true); } catch { }
                try { if (ablak != null) ablak.Close(); } catch { }
                return false;
            }
        }

        /// <summary>
        /// One manifest entry: 32 lowercase hex digits and a relative path using backslashes.
        /// </summary>
        private class manifestsor
        {
            public string md5, utvonal;
        }

        /// <summary>
        /// Reads md5sum-style lines: 32 hex digits, a space, then the path after an optional second
        /// space or '*'. For a line of 32 hex digits plus " *lib/x.dll", the space is at index 32
        /// and t[33] is '*', so the path starts at 33, loses the star and becomes lib\x.dll. Blank
        /// or malformed lines, rooted or drive paths, '..' segments and non-hex hashes are dropped.
        /// </summary>
        private static List<manifestsor> manifestbeolvas(string content)
        {
            var lista = new List<manifestsor>();
            foreach (string sor in content.Split('\n'))
            {
                // Stripping a byte-order mark lets the first line parse.
                string t = sor.Trim('\r', ' ', '\uFEFF');
                if (t == "") continue;
                int szokoz = t.IndexOf(' ');
                if (szokoz != 32) continue;
                string md5 = t.Substring(0, 32).ToLowerInvariant();
                string utvonal = t.Substring(t[33] == ' ' ? 34 : 33).TrimStart('*').Replace('/', '\\');
                if (utvonal == "" || Path.IsPathRooted(utvonal) || utvonal.Contains(":") || utvonal.Split('\\').Contains(".."))
                    continue; // csak mappán belüli útvonal jöhet a manifestből
                if (!md5.All(c => (c >= '0' && c <= '9') || (c >= 'a' && c <= 'f')))
                    continue;
                lista.Add(new manifestsor() { md5 = md5, utvonal = utvonal });
            }
            return lista;
        }

        /// <summary>
        /// An extension match alone marks a file protected, even if it is missing; otherwise the
        /// first 16 bytes must exist and begin with the SQLite header text, and shorter files are
        /// not protected.
        /// </summary>
        public static bool vedettfajl(string fajl)
        {
            string ext = Path.GetExtension(fajl).ToLowerInvariant();
            if (ext == ".sqlite" || ext == ".sqlite3" || ext == ".db" || ext == ".db3") return true;
            try
            {
                if (!File.Exists(fajl)) return false;
                byte[] fejlec = new byte[16];
                using (var fs = new FileStream(fajl, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    if (fs.Read(fejlec, 0, 16) < 16) return false;
                }
                return Encoding.ASCII.GetString(fejlec, 0, 15) == "SQLite format 3";
            }
            catch
            {
                return true; // ha nem tudjuk elolvasni, ne frissítsünk
            }
        }

        private static string fajlmd5(string fajl)
        {
            // Produces 32 lowercase hex digits without dashes, the same form manifestbeolvas
            // stores, so plain string comparison works.
            using (MD5 md5 = MD5.Create())
            using (FileStream fs = File.OpenRead(fajl))
                return BitConverter.ToString(md5.ComputeHash(fs)).Replace("-", "").ToLowerInvariant();
        }

        /// <summary>
        /// Builds but does not show the window; the label and bar come back as out parameters for
        /// ellenoriz to update. ControlBox off gives no close button, and TopMost keeps the window
        /// above others.
        /// </summary>
        private static Form letoltoablak(out Label szoveg, out ProgressBar folyamat)
        {
            var ablak = new Form();
            ablak.Text = "CydaRel Delivery";
            ablak.FormBorderStyle = FormBorderStyle.FixedDialog;
            ablak.ControlBox = false;
            ablak.StartPosition = FormStartPosition.CenterScreen;
            ablak.ClientSize = new Size(420, 110);
            ablak.TopMost = true;

            szoveg = new Label();
            szoveg.SetBounds(15, 12, 390, 45);
            szoveg.Font = new Font(ablak.Font.FontFamily, 10);
            szoveg.Text = "Frissítés letöltése...";

            folyamat = new ProgressBar();
            folyamat.SetBounds(15, 65, 390, 25);
            folyamat.MarqueeAnimationSpeed = 30;

            ablak.Controls.Add(szoveg);
            ablak.Controls.Add(folyamat);
            return ablak;
        }

        private static void naplo(string exeDir, string uzenet)
        {
            // Appends a timestamped line to update.log beside the executable; write failures are
            // ignored.
            try { File.AppendAllText(exeDir + "update.log", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + uzenet + Environment.NewLine); }
            catch { }
        }

        /// <summary>
        /// idokorlat must be set before the first request; it becomes the request Timeout and, for
        /// HTTP, also the ReadWriteTimeout.
        /// </summary>
        private class IdokorlatosWebClient : WebClient
        {
            public int idokorlat;

            protected override WebRequest GetWebRequest(Uri address)
            {
                WebRequest req = base.GetWebRequest(address);
                req.Timeout = idokorlat;
                HttpWebRequest http = req as HttpWebRequest;
                if (http != null) http.ReadWriteTimeout = idokorlat;
                return req;
            }
        }
    }
}
