/*
 * Keeps a queue of print jobs and sends pending ones to a serial port, a parallel port or a TCP
 * printer. A ten-second timer asks Form1 to run a pass. Each pass sends at most three jobs,
 * removes the ones marked sent, and shows the number left in Form1's nyomihiba label. Failed jobs
 * keep status 0 and are tried again on later passes, with their errors passed to Form1.hiba. The
 * status field stops two passes from overlapping.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.Win32.SafeHandles;
using System.Net.Sockets;
using MySql.Data.MySqlClient;
using System.Web;
using System.Web.UI.WebControls;

using System.Media;

namespace RalnoBex
{
    public class nyomtatassor
    {
        public Form1 fm;
        /// <summary>
        /// Pending jobs. An entry is removed only after a pass sets its status to 1, so a failed
        /// job stays for the next tick.
        /// </summary>
        public List<nyomtatas> nyomtatassr;


        /// <summary>
        /// Opens the parallel port device by name through Win32, so the branch below can write to
        /// it through a FileStream over the returned handle.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern SafeFileHandle CreateFile(string lpFileName, FileAccess dwDesiredAccess,
          uint dwShareMode, IntPtr lpSecurityAttributes, FileMode dwCreationDisposition,
          uint dwFlagsAndAttributes, IntPtr hTemplateFile
        );
        public int status = 0;
        // Retries the jobs left in the queue: it ticks on the UI thread, and Form1 runs the pass on
        // a background thread.
        private Timer timer2 = new Timer { Interval = 10000 };
        /// <summary>
        /// The timer starts here, so the first retry pass can run ten seconds after construction
        /// even if no job has been queued.
        /// </summary>
        public nyomtatassor(Form1 fm)
        {
            this.fm = fm;
            nyomtatassr = new List<nyomtatas>();
            timer2.Tick += timer2_Tick;
            timer2.Start();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            fm.nyomtatascheck();
        }
       

        public void nyomtatascheck()
        {
            // status is 1 while a pass runs and goes back to 0 at the end, even after an error,
            // because the outer catch does not rethrow. A pass started while another runs returns.
            if (System.Threading.Interlocked.Exchange(ref status, 1) == 1) return;
            // veglep caps successful sends per pass at three, and the loop stops once it reaches
            // zero. Example: with five pending jobs that all succeed, the first three are sent and
            // removed, and the label shows 2 until the next tick.
            int veglep = 3;
            try
            {
                if (nyomtatassr.Count>0)
                {
                    for (int ij = 0; ij < nyomtatassr.Count && veglep>0; ij++)
                    {
                        nyomtatas np1 = nyomtatassr[ij];
                        if (np1.tipus == 3 && np1.status == 0)
                        {
                            // The length check guards Substring(0, 3). An ip shorter than three
                            // characters matches neither branch, so the job stays pending. The
                            // prefix is lowercased first, so "COM3" and "com3" both match.
                            if (np1.ip.Length >= 3)
                            {
                                if (np1.ip.Substring(0, 3).ToLower() == "com")
                                {
                                    // 9600 baud, no parity, 8 data bits, one stop bit.
                                    System.IO.Ports.SerialPort port = new System.IO.Ports.SerialPort(np1.ip, 9600, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);
                                    try
                                    {
                                        port.WriteTimeout = 3000;
                                        port.ReadTimeout = 5000;

                                        port.Open();

                                        // Each copy (peldany) is written in 1000-byte chunks, with
                                        // a 400 ms pause between chunks and between copies.
                                        // Example: 2500 bytes go out as 1000, 1000 and 500. A
                                        // 1000-byte buffer goes out in one write with no pause,
                                        // since (0+1)*1000 >= 1000 on the first step.
                                        for (int j = 0; j < nyomtatassr[ij].peldany; j++)
                                        {
                                            int jj = 0, oke = 0, meret = 1000;
                                            while (oke == 0)
                                            {
                                                if ((jj + 1) * meret >= np1.parama.Length)
                                                {
                                                    oke = 1;
                                                    port.Write(np1.parama, jj * meret, np1.parama.Length - jj * meret);

                                                }
                                                else
                                                {
                                                    port.Write(np1.parama, jj * meret, meret);
                                                }
                                                jj++;
                                                if (oke == 0) System.Threading.Thread.Sleep(400);
                                            }
                                            if (j < nyomtatassr[ij].peldany - 1) System.Threading.Thread.Sleep(400);

                                        }
                                        port.Close();
                                        np1.status = 1;
                                        nyomtatassr[ij] = np1;
                                        veglep--;
                                    }
                                    catch (Exception ee)
                                    {
                                        // The port is closed on failure so it is not left open for
                                        // the next pass. An error from Close is ignored, and the
                                        // first error is the one reported.
                                        try
                                        {
                                            port.Close();
                                        }
                                        catch { }
                                        fm.hiba(ee.Message + " " + ee.StackTrace);
                                    }
                                }
                                if (np1.ip.Substring(0, 3).ToLower() == "lpt")
                                {
                                    try
                                    {
                                        bool b = false;
                                        SafeFileHandle printerHandle = CreateFile(np1.ip + ":", FileAccess.Write
                                          , 0, IntPtr.Zero, FileMode.OpenOrCreate, 0, IntPtr.Zero);
                                        // An invalid handle raises no error here. Nothing is
                                        // written, nothing is reported, and the job stays pending.
                                        if (!printerHandle.IsInvalid)
                                        {
                                            b = true;

                                            FileStream printerStream = new FileStream(printerHandle, FileAccess.ReadWrite);
                                            // The whole buffer is written in a single call.
                                            printerStream.Write(np1.parama, 0, np1.parama.Length);
                                            printerStream.Close();
                                            np1.status = 1;
                                            nyomtatassr[ij] = np1;
                                            veglep--;
                                        }
                                    }
                                    catch (Exception ee)
                                    {
                                        fm.hiba(ee.Message + " " + ee.StackTrace);
                                    }
                                }

                            }
                        }
                        if (np1.tipus == 2 && np1.status == 0)
                        {
                            try
                            {
                                //Connect to server
                                Socket connection = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                                IAsyncResult result = connection.BeginConnect(np1.ip, np1.port, null, null);
                                // Waits up to three seconds for the connection. On timeout the
                                // socket is closed without an error report, and the job stays
                                // pending.
                                bool success = result.AsyncWaitHandle.WaitOne(3000, true);
                                if (!success)
                                {
                                    connection.Close();
                                }
                                else
                                {
                                    int asdc = 0;
                                    // Sends the full buffer once per copy over the same
                                    // connection.
                                    for (int j = 0; j < nyomtatassr[ij].peldany; j++) asdc = connection.Send(nyomtatassr[ij].parama);

                                    connection.Shutdown(SocketShutdown.Both);
                                    connection.Close();
                                    np1.status = 1;
                                    nyomtatassr[ij] = np1;
                                    veglep--;
                                }


                            }
                            catch (Exception ee)
                            {
                                fm.hiba(ee.Message + " " + ee.StackTrace);
                            }
                        }
                    }
                    // Walks backwards so that RemoveAt does not shift entries that have not been
                    // checked yet.
                    for (int ij = nyomtatassr.Count - 1; ij >= 0; ij--)
                    {
                        if (nyomtatassr[ij].status == 1) nyomtatassr.RemoveAt(ij);
                    }
                    try
                    {
                        // The label belongs to the UI thread, so it is updated through Invoke.
                        // This block runs only when the queue was non-empty at the start of the
                        // pass, so a pass over an empty queue leaves the label as it was. Any
                        // Invoke failure is ignored.
                        if (fm != null)
                            fm.Invoke((Action)delegate ()
                            {
                                if (nyomtatassr.Count > 0)
                                {
                                    fm.nyomihiba.Visible = true;
                                    fm.nyomihiba.Text = nyomtatassr.Count.ToString();
                                }
                                else
                                {
                                    fm.nyomihiba.Visible = false;
                                }
                            }
                                );
                    }
                    catch { }
                }
            }
            catch(Exception ee)
            {
                // Any other error is reported and the method falls through to reset status, so
                // later passes are not blocked by the guard.
                fm.hiba(ee.Message + " " + ee.StackTrace);
            }
            status = 0;

        }

    }
}
