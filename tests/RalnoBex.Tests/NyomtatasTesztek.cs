/*
 * Drives the printer windows of a logged-in main window and its print queue. Reflection reaches
 * the private fields and click handlers. Nyomtato starts a Python network printer on a free port.
 * Var pumps window messages until a condition holds. KonyhaiRendeles seeds a printer, a profile
 * link, a customer, an address and a two-line order through Ertek. The first three tests check the
 * rows that the printer, terminal and profile windows save. The last two send a kitchen slip
 * through fm.nyom, once to a listening printer and once to a port where nothing listens yet.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RalnoBex.Tests
{
    public class NyomtatasTesztek
    {
        static T Mezo<T>(object o, string nev)
        {
            return Kornyezet.Mezo<T>(o, nev);
        }

        static void Katt(object ablak, string kezelo)
        {
            // The window itself is passed as sender, with empty event data.
            Kornyezet.Hiv(ablak, kezelo, ablak, EventArgs.Empty);
        }

        // The network printer stand-in (stubs/printer) on the port: each job lands in mappa/job-N.bin.
        static Process Nyomtato(int port, string mappa)
        {
            // The script path and the folder are quoted because either may contain spaces.
            Process p = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Kornyezet.Gyoker, "stubs", "printer", "printer.py") + "\" " + port + " \"" + mappa + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            p.StandardOutput.ReadLine();
            return p;
        }

        // Pumps the main window's messages (the queue reports through Invoke) until the condition holds.
        static void Var(Func<bool> feltetel)
        {
            // Waits at most 200 × 50 ms = 10 s.
            for (int i = 0; i < 200 && !feltetel(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            // The last check is asserted, so a timeout fails the test and the loop does not just
            // end.
            Assert.True(feltetel());
        }

        // A LAN printer linked with the kitchen profile of the central data (both products) to this terminal;
        // an order of the restaurant with two lines, stored as the order window stores it.
        static void KonyhaiRendeles(Form1 fm, int port)
        {
            // Type 2 with an ip of host:port makes the printer the network one that listens on the
            // given port. The line width is 42.
            Kornyezet.Ertek(fm, "INSERT INTO printer (printerid, printer_etteremid, printernev, tipus, ip, eleje_sor_szam, vege_sor_szam, karakterszam) VALUES (1, 1, 'Konyha', 2, '127.0.0.1:" + port + "', 0, 2, 42)");
            Kornyezet.Ertek(fm, "INSERT INTO printer_sablon_tarsitas (tarsitasid, printer_sablon_tarsitas_etteremid, gep_id, sablon_id, printer_id) VALUES (1, 1, 1, 2, 1)");
            Kornyezet.Ertek(fm, "INSERT INTO hazhoz_ugyfel (ugyfelid, nev, leiras, telefonszam, telefonszam2, megjegyzesblokk) VALUES (1, 'Kiss Anna', 'kiss anna', '301234567', '06', 'Csengessen')");
            Kornyezet.Ertek(fm, "INSERT INTO hazhoz_cimek (cimekid, ugyfel_id, iranyitoszam, varos, varosleiras, utca, utcaleiras, hazszam) VALUES (1, 1, '1011', 'Budapest', 'budapest', 'Fo utca', 'fo utca', '5')");
            // The order is linked to the address inserted above through hazhozcim_id 1.
            Kornyezet.Ertek(fm, "INSERT INTO asztal_rendeles (asztal_rendeles_etteremid, asztalrendelesid, munkanap_id, gep_id, hazhozcim_id, kezdoido, status) VALUES (1, 1, 1, 1, 1, '2024-01-01 12:00:00', NULL)");
            Kornyezet.Ertek(fm, "INSERT INTO rendeles (rendeles_etteremid, rendelesid, asztal_rendeles_id, termek_nev, gep_id, termek_id, termek_ar, termek_db, ter_ki_id, fizetett_ar) VALUES " +
                "(1, 1, 1, 'Gulyasleves', 1, 1, 1490, 2, 1, 1490), (1, 2, 1, 'Margherita pizza', 1, 2, 2590, 1, 2, 2590)");
        }

        [Fact]
        public void A_nyomtatoablakban_felvett_nyomtato_a_printer_tablaba_kerul_modosithato_es_torolheto()
        {
            Form1 fm = Kornyezet.Belep();
            Katt(fm, "nyomtatokmenu_Click");
            printerform pf = fm.nyomform;
            Mezo<RadioButton>(pf, "radioButton2").Checked = true;
            Mezo<TextBox>(pf, "ipcim").Text = "127.0.0.1:9100";
            Mezo<TextBox>(pf, "karakterszam").Text = "42";
            Mezo<TextBox>(pf, "vege_sor_szam").Text = "3";

            // Without a name nothing is saved.
            Katt(pf, "mentesprinter_Click");
            Assert.Equal(0L, Convert.ToInt64(Kornyezet.Ertek(fm, "SELECT COUNT(*) FROM printer")));

            Mezo<TextBox>(pf, "printernev").Text = "Konyha";
            Katt(pf, "mentesprinter_Click");
            // radioButton2 is stored as tipus 2, and the new printer gets id 1.
            Assert.Equal("1 2 127.0.0.1:9100 42 3", Kornyezet.Ertek(fm, "SELECT CONCAT_WS(' ', printerid, tipus, ip, karakterszam, vege_sor_szam) FROM printer WHERE printernev = 'Konyha' AND invalid IS NULL"));

            // The saved printer stays selected: saving again edits the same row.
            Mezo<TextBox>(pf, "printernev").Text = "Pult";
            Katt(pf, "mentesprinter_Click");
            // One row with id 1 means the second save renamed the printer and did not insert a new
            // one.
            Assert.Equal("1 Pult", Kornyezet.Ertek(fm, "SELECT GROUP_CONCAT(printerid, ' ', printernev) FROM printer"));

            Katt(pf, "torlesprinter_Click");
            // Deleting sets invalid to 1 and keeps the row, and the list no longer shows the
            // printer.
            Assert.Equal(1, Convert.ToInt32(Kornyezet.Ertek(fm, "SELECT invalid FROM printer WHERE printerid = 1")));
            Assert.Empty(Mezo<ListBox>(pf, "printerlist").Items);

            pf.Close();
            // Closing the window clears fm.nyomform.
            Assert.Null(fm.nyomform);
        }

        [Fact]
        public void A_terminal_szamla_es_cimkenyomtatoja_mentheto()
        {
            Form1 fm = Kornyezet.Belep();
            Kornyezet.Ertek(fm, "INSERT INTO printer (printerid, printer_etteremid, printernev, tipus, ip) VALUES (1, 1, 'Pult', 2, '127.0.0.1:9100'), (2, 1, 'Cimke', 1, NULL)");
            Katt(fm, "szamlanyomtatasmenu_Click");
            szamlanyomtatas sz = fm.szamlanyomform;
            // This machine's terminal is selected when the window opens.
            Assert.Equal(1, ((szamlanyomstruct)Mezo<ListBox>(sz, "terminallist").SelectedItem).gepid);
            Mezo<ListBox>(sz, "printerlist").SelectedIndex = 0;
            Mezo<ListBox>(sz, "printerlist2").SelectedIndex = 1;
            // futarok_Click is this window's save handler. The first printer in the list becomes
            // the bill printer and the second the label printer.
            Katt(sz, "futarok_Click");
            Assert.Equal("1 2", Kornyezet.Ertek(fm, "SELECT CONCAT_WS(' ', printer_id, cimkeprinter_id) FROM printer_gep_szamla WHERE gep_id = 1 AND printer_gep_szamla_etteremid = 1"));
        }

        [Fact]
        public void Terminal_profil_es_nyomtato_tarsithato()
        {
            Form1 fm = Kornyezet.Belep();
            Kornyezet.Ertek(fm, "INSERT INTO printer (printerid, printer_etteremid, printernev, tipus, ip) VALUES (1, 1, 'Pult', 2, '127.0.0.1:9100')");
            Katt(fm, "profiltarsitasmenu_Click");
            profiltarsitas pt = fm.profiltarsitasform;
            Mezo<ListBox>(pt, "terminallist").SelectedIndex = 0;
            Mezo<ListBox>(pt, "profillist").SelectedIndex = 0;
            Mezo<ListBox>(pt, "printerlist").SelectedIndex = 0;
            Katt(pt, "mentesprofil_Click");
            // The first profile in the list is stored as sablon 2, linked to terminal 1 and
            // printer 1, and the grid shows it by name.
            Assert.Equal("1 1 2 1", Kornyezet.Ertek(fm, "SELECT CONCAT_WS(' ', tarsitasid, gep_id, sablon_id, printer_id) FROM printer_sablon_tarsitas WHERE valid IS NULL"));
            DataGridView grid = Mezo<DataGridView>(pt, "profiltarsitasok");
            Assert.Equal("Konyha Pult", grid.Rows[0].Cells["profil"].Value + " " + grid.Rows[0].Cells["nyomtato"].Value);
        }

        [Fact]
        public void A_tarolt_rendeles_konyhai_blokkja_a_rendeles_soraival_a_nyomtatohoz_er()
        {
            Form1 fm = Kornyezet.Belep();
            int port = Kornyezet.SzabadPort();
            string mappa = Path.Combine(Path.GetTempPath(), "ralnobex-nyomtato-" + port);
            KonyhaiRendeles(fm, port);
            Process nyomtato = Nyomtato(port, mappa);
            try
            {
                printing.konyhanyomtato(1, "", 0, 1, fm);
                string fajl = Path.Combine(mappa, "job-1.bin");
                Var(() => File.Exists(fajl));
                byte[] blokk = File.ReadAllBytes(fajl);
                // Each byte maps to one char, so byte values match the escapes in the asserts
                // below.
                string szoveg = new string(blokk.Select(b => (char)b).ToArray());
                Assert.Contains("Kiss Anna", szoveg);
                Assert.Contains("Budapest Fo utca 5", szoveg);
                // Bytes 0xA0 are read as 'a' before this one comparison.
                Assert.Contains("2x    Gulyasleves", new string(blokk.Select(b => b == 0xA0 ? 'a' : (char)b).ToArray()));
                // These escape sequences are removed first, so the product name and "db" must
                // follow each other.
                Assert.Contains("1x    Margherita pizza db", szoveg.Replace("\x1b!\b", "").Replace("\x1b!\0", ""));
                Assert.EndsWith("\x1dV\x01", szoveg);
                // After a successful send, the job leaves nyomtatassr.
                Var(() => fm.nyom.nyomtatassr.Count == 0);
            }
            finally
            {
                nyomtato.Kill();
                Directory.Delete(mappa, true);
            }
        }

        [Fact]
        public void A_nem_valaszolo_nyomtato_blokkja_sorban_marad_es_kimegy_amikor_valaszol()
        {
            Form1 fm = Kornyezet.Belep();
            int port = Kornyezet.SzabadPort();
            string mappa = Path.Combine(Path.GetTempPath(), "ralnobex-nyomtato-" + port);
            KonyhaiRendeles(fm, port);

            // Nothing listens on the port yet, so sending fails. The nyomihiba label shows a count
            // of 1, and the job stays in the queue.
            printing.konyhanyomtato(1, "", 0, 1, fm);
            Var(() => fm.nyomihiba.Text == "1");
            Assert.True(fm.nyomihiba.Visible);
            Assert.Single(fm.nyom.nyomtatassr);

            Process nyomtato = Nyomtato(port, mappa);
            try
            {
                // The retry timer's tick.
                Kornyezet.Hiv(fm.nyom, "timer2_Tick", null, EventArgs.Empty);
                // After the resend, the job arrives, the label is hidden and the queue is empty.
                Var(() => File.Exists(Path.Combine(mappa, "job-1.bin")) && !fm.nyomihiba.Visible);
                Assert.Empty(fm.nyom.nyomtatassr);
            }
            finally
            {
                nyomtato.Kill();
                Directory.Delete(mappa, true);
            }
        }
    }
}
