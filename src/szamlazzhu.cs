/*
 * Issues an invoice for one table order through a remote invoicing service, then prints it or
 * leaves it to be e-mailed. The constructor sets the thread culture, loads modifier prices, builds
 * the order lines and totals with asztalfeltolt, and runs one tax-number lookup through the timer
 * handler. When the tax-number field reaches 11 characters the timer restarts, and its tick calls
 * adoszamcheck to fill the buyer's name and address from the service. okgomb_Click copies the
 * fields into szamlazzhuszamlaadatok, and szamlazas builds and posts the invoice XML from the
 * totals asztalfeltolt left in akttermekgridtype, vegosszeg and aktszerviz. szamlanyomtatas prints
 * the PDF the service returns, and errors go to Program.form1.hiba.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.Xml;
using MySqlConnector;
using Newtonsoft.Json;
using PdfiumViewer;
using MessageBox = System.Windows.Forms.MessageBox;

namespace RalnoBex
{
    /// <summary>
    /// Holds the state of one invoicing session: the order id, restaurant id, agent key and courier
    /// fee passed to the constructor, plus the lines and totals read from the database. These
    /// fields are filled once during construction, and the invoice request reads them later from
    /// okgomb_Click.
    /// </summary>
    public class szamlazzhu : Form
    {
        /// <summary>
        /// Order being invoiced. asztalfeltolt overwrites it with the id it reads back from
        /// asztal_rendeles. It is part of the saved file names and of the order number sent in
        /// szamlazas.
        /// </summary>
        private long asztalrendelesid = -1L;

        /// <summary>
        /// Restaurant id. Every query filters on it, and it starts each saved file name.
        /// </summary>
        private long etteremid = -1L;

        /// <summary>
        /// Agent key. It goes in the szamlaagentkulcs element of both the tax-number query and the
        /// invoice request.
        /// </summary>
        private string szamlazzhuapi = "";

        /// <summary>
        /// Grand total set at the end of asztalfeltolt: the guest price plus the rounded service
        /// fee. When it is exactly 0, szamlazas returns 0 and sends nothing.
        /// </summary>
        private double vegosszeg = 0.0;

        /// <summary>
        /// Payment means read from elonyugta_penznem, with 0 for a null column. szamlazas turns it
        /// into the fizmod text of the invoice.
        /// </summary>
        private long aktpenznem = 0L;

        /// <summary>
        /// Courier fee. When it is non-zero, asztalfeltolt appends it as an extra line with
        /// rendelesid -1, and afabontas keeps that line out of the service fee.
        /// </summary>
        private double futardij = 0.0;

        /// <summary>
        /// Map from modifier id to name and price. It is static and is replaced by a new dictionary
        /// on each modositokbetolt call, so every open instance of this form sees the most recently
        /// loaded set.
        /// </summary>
        public static Dictionary<long, modositokgridtype> modositok;

        /// <summary>
        /// Discount percent by product category for the order-level discount. asztalfeltolt creates
        /// it and kedvezmenycheck reads it.
        /// </summary>
        private Dictionary<long, double> kedvezmeny_kategoria = null;

        /// <summary>
        /// Second discount-percent map by category. kedvezmenycheck reads it next to
        /// kedvezmeny_kategoria and keeps whichever price is lower.
        /// </summary>
        private Dictionary<long, double> vip_kedvezmeny_kategoria = null;

        /// <summary>
        /// Lines and running totals of the order (termekek, vendegar, vendegkedvezmeny,
        /// vendegszervizdij). asztalfeltolt builds it, and afabontas and szamlazas read it.
        /// </summary>
        public termekgridtype_alap akttermekgridtype;

        /// <summary>
        /// Service fee percentage of the order. It is 0 when the column is null or cannot be
        /// converted.
        /// </summary>
        private double aktszerviz = 0.0;

        private Label extramodosf;

        private TextBox prado;

        private Label label1;

        public TextBox prnev;

        private Label label2;

        public TextBox prira;

        private Label label3;

        public TextBox prvaros;

        private Label label4;

        public TextBox prcim;

        private Label label5;

        private TextBox premail;

        private CheckBox eszamla;

        private Gomb51 gomb511;

        private Gomb51 okgomb;

        private Gomb51 gomb513;

        /// <summary>
        /// Debounce timer for the tax-number lookup. InitializeComponent sets its interval to 500
        /// ms and leaves it stopped.
        /// </summary>
        private System.Windows.Forms.Timer szamlazztimer;

        private IContainer components = null;

        /// <summary>
        /// The order of steps matters. The culture is set before anything is loaded, so values read
        /// and written later use it. asztalfeltolt must finish before okgomb_Click can invoice. The
        /// direct Tick call does a first lookup with the tax-number field as it stands at that
        /// moment.
        /// </summary>
        public szamlazzhu(long asztalrendelesid, long etteremid, string szamlazzhuapi, double futardij)
        {
            try
            {
                InitializeComponent();
                this.asztalrendelesid = asztalrendelesid;
                this.etteremid = etteremid;
                this.futardij = futardij;
                this.szamlazzhuapi = szamlazzhuapi;
                okgomb.Enabled = false;
                okgomb.Enabled = true;
                // The cloned culture is set on the current thread, so it affects every later
                // ToString and Convert on the UI thread, not only this form. Because the decimal
                // separator is a dot, the amounts and quantities written into the invoice XML
                // print as 1234.5 rather than 1234,5.
                CultureInfo cultureInfo = (CultureInfo)CultureInfo.CurrentCulture.Clone();
                // The time is put into the short date pattern and the long time pattern is
                // blanked. This changes how DateTime values format and parse on this thread for
                // the rest of the run.
                cultureInfo.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd HH:mm:ss";
                cultureInfo.DateTimeFormat.LongTimePattern = "";
                cultureInfo.NumberFormat.NumberDecimalSeparator = ".";
                Thread.CurrentThread.CurrentCulture = cultureInfo;
                modositokbetolt();
                asztalfeltolt();
                szamlazztimer_Tick(this, null);
            }
            catch (Exception ex)
            {
                // Any failure during setup is logged with its stack trace, and the form closes.
                Program.form1.hiba(ex.Message + ex.StackTrace);
                Close();
            }
        }


        /// <summary>
        /// Loads every named modifier of this restaurant, plus the shared ones with etteremid -100,
        /// into the static modositok map. The price is the restaurant-specific mod_felar when it
        /// exists, then the modifier's own felar, then 0. A later row with the same id replaces an
        /// earlier one. If an error occurs, the map keeps the rows read so far and the error is
        /// logged.
        /// </summary>
        public void modositokbetolt()
        {
            try
            {
                modositok = new Dictionary<long, modositokgridtype>();
                using (MySqlConnection mySqlConnection = new MySqlConnection(Program.form1.DBdstring))
                {
                    mySqlConnection.Open();
                    string cmdText = "SELECT modositoid, modosito_nev, IFNULL(mod_felar,  IFNULL(felar, 0)) as felar  FROM modositok \r\n                    LEFT JOIN modositok_etterem_felar ON modositok_etterem_felar_etteremid = @etteremid AND modosito_id = modositoid\r\n                    WHERE (modositok_etteremid = @etteremid OR modositok_etteremid  = -100) AND modosito_nev is not null";
                    using (MySqlCommand mySqlCommand = new MySqlCommand(cmdText, mySqlConnection))
                    {
                        mySqlCommand.Parameters.AddWithValue("@etteremid", etteremid);
                        using (MySqlDataReader mySqlDataReader = mySqlCommand.ExecuteReader())
                        {
                            while (mySqlDataReader.Read())
                            {
                                modositokgridtype modositokgridtype = new modositokgridtype();
                                modositokgridtype.modositoid = Convert.ToInt64(mySqlDataReader["modositoid"]);
                                modositokgridtype.modosito_nev = printing.ekezetconvert(mySqlDataReader["modosito_nev"].ToString());
                                modositokgridtype.modosito_teljesar = Convert.ToDouble(mySqlDataReader["felar"]);
                                // Indexer assignment rather than Add, so a duplicate id from the
                                // shared and the restaurant rows does not throw.
                                modositok[modositokgridtype.modositoid] = modositokgridtype;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.form1.hiba(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Paints a black one-pixel frame along the form edge and a white frame one pixel inside
        /// it. With the fixed single border, this gives the dialog its outline.
        /// </summary>
        private void modositovalaszt_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.DrawRoundedRectangle(new Pen(Color.FromArgb(255, 0, 0, 0)), 0, 0, Width - 1, Height - 1, 0);
            graphics.DrawRoundedRectangle(new Pen(Color.FromArgb(255, 255, 255, 255)), 1, 1, Width - 3, Height - 3, 0);
        }

        /// <summary>
        /// Only a text of exactly 11 characters restarts the timer, so the lookup runs 500 ms after
        /// the last edit that leaves 11 characters. Stop followed by Start resets the countdown, so
        /// fast typing triggers only one lookup. Both branches leave okgomb enabled.
        /// </summary>
        private void prado_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (prado.Text.Length == 11)
                {
                    okgomb.Enabled = true;
                    szamlazztimer.Stop();
                    szamlazztimer.Start();
                }
                else
                {
                    okgomb.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Program.form1.hiba(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Asks the service for the taxpayer matching the tax number, using the value Program.Subs
        /// makes of prado.Text with 8 as torzsszam. It fills the name, postal code, city and street
        /// address from the reply. The request is an XML document sent as a multipart file upload,
        /// and the reply is read by element name. Fields missing from the reply keep their old
        /// text. prcim is rewritten whenever the reply parses.
        /// </summary>
        private void adoszamcheck()
        {
            try
            {
                if (okgomb.Enabled)
                {
                    XmlDocument keresxml = new XmlDocument();
                    XmlNode newChild = keresxml.CreateXmlDeclaration("1.0", "UTF-8", "yes");
                    keresxml.AppendChild(newChild);
                    // The request document has the xmltaxpayer root, a beallitasok block holding
                    // the agent key, and the torzsszam element directly under the root.
                    XmlNode gyoker = keresxml.CreateElement("xmltaxpayer");
                    keresxml.AppendChild(gyoker);
                    XmlAttribute xmlAttribute = keresxml.CreateAttribute("xmlns");
                    xmlAttribute.Value = "http://www.szamlazz.hu/xmltaxpayer";
                    gyoker.Attributes.Append(xmlAttribute);
                    xmlAttribute = keresxml.CreateAttribute("xmlns:xsi");
                    xmlAttribute.Value = "http://www.w3.org/2001/XMLSchema-instance";
                    gyoker.Attributes.Append(xmlAttribute);
                    XmlNode beallitasok = keresxml.CreateElement("beallitasok");
                    gyoker.AppendChild(beallitasok);
                    XmlNode agentkulcs = keresxml.CreateElement("szamlaagentkulcs");
                    agentkulcs.InnerText = szamlazzhuapi;
                    beallitasok.AppendChild(agentkulcs);
                    XmlNode torzsszam = keresxml.CreateElement("torzsszam");
                    torzsszam.InnerText = Program.Subs(prado.Text, 8);
                    gyoker.AppendChild(torzsszam);
                    string xmlszoveg = "";
                    byte[] valaszadat = null;
                    // The document is written into memory and read back as a string. It is then
                    // encoded as UTF-8 for the request body. An XmlException leaves xmlszoveg
                    // empty, and the request is still sent.
                    MemoryStream memoryStream = new MemoryStream();
                    XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.Unicode);
                    try
                    {
                        xmlTextWriter.Formatting = System.Xml.Formatting.Indented;
                        keresxml.WriteContentTo(xmlTextWriter);
                        xmlTextWriter.Flush();
                        memoryStream.Flush();
                        memoryStream.Position = 0L;
                        StreamReader streamReader = new StreamReader(memoryStream);
                        string beolvasott = streamReader.ReadToEnd();
                        xmlszoveg = beolvasott;
                    }
                    catch (XmlException)
                    {
                    }

                    memoryStream.Close();
                    xmlTextWriter.Close();
                    byte[] xmladat = Encoding.UTF8.GetBytes(xmlszoveg);
                    // The boundary is a run of dashes followed by the current tick count in hex,
                    // so each request gets a different one. Each part starts with CRLF, two dashes
                    // and the boundary. The closing line adds two more dashes after the boundary.
                    string hatarolo = "----------------------------" + DateTime.Now.Ticks.ToString("x");
                    byte[] hatarsor = Encoding.ASCII.GetBytes("\r\n--" + hatarolo + "\r\n");
                    byte[] zarosor = Encoding.ASCII.GetBytes("\r\n--" + hatarolo + "--");
                    // The first part is the generate form field. Its text begins with its own
                    // boundary line, so the body opens with CRLF and the boundary.
                    string generalmezo = "\r\n--" + hatarolo + "\r\nContent-Disposition: form-data; name=\"generate\";\r\n\r\nQuery taxpayer";
                    byte[] generaladat = Encoding.UTF8.GetBytes(generalmezo);
                    using (Stream tartalom = new MemoryStream())
                    {
                        tartalom.Write(generaladat, 0, generaladat.Length);
                        // The file part header ends with a blank line, and the raw XML bytes
                        // follow it directly. The field name tells the service which action to
                        // run.
                        string fajlfejlec = "Content-Disposition: form-data; name=\"action-szamla_agent_taxpayer\"; filename=\"taxpayer.xml\"\r\n Content-Type: application/octet-stream\r\n\r\n";
                        byte[] fajlfejlecadat = Encoding.UTF8.GetBytes(fajlfejlec);
                        tartalom.Write(hatarsor, 0, hatarsor.Length);
                        tartalom.Write(fajlfejlecadat, 0, fajlfejlecadat.Length);
                        tartalom.Write(xmladat, 0, xmladat.Length);
                        tartalom.Write(zarosor, 0, zarosor.Length);
                        // The request times out after 5000 ms. A timeout or an HTTP error status
                        // throws a WebException, which ends in the outer catch with the fields
                        // unchanged.
                        HttpWebRequest httpWebRequest = WebRequest.Create("https://www.szamlazz.hu/szamla/") as HttpWebRequest;
                        httpWebRequest.ContentType = "multipart/form-data; boundary=" + hatarolo;
                        httpWebRequest.Method = "POST";
                        httpWebRequest.KeepAlive = true;
                        httpWebRequest.Timeout = 5000;
                        using (Stream kimenet = httpWebRequest.GetRequestStream())
                        {
                            // The body is copied into one array and written in one call. Without
                            // resetting Position to 0, Read would return nothing, because the
                            // writes left the position at the end of the stream.
                            tartalom.Position = 0L;
                            byte[] buffer = new byte[tartalom.Length];
                            tartalom.Read(buffer, 0, buffer.Length);
                            tartalom.Close();
                            kimenet.Write(buffer, 0, buffer.Length);
                        }

                        string valasz = "";
                        // The reply is read to the end and decoded as UTF-8. LoadXml throws on a
                        // reply that is not well-formed XML, and the outer catch logs it.
                        using (Stream responseStream = (httpWebRequest.GetResponse() as HttpWebResponse).GetResponseStream())
                        {
                            valaszadat = ReadFully(responseStream);
                            valasz = Encoding.UTF8.GetString(valaszadat);
                        }

                        XmlDocument valaszxml = new XmlDocument();
                        valaszxml.LoadXml(valasz);
                        XmlElement documentElement = valaszxml.DocumentElement;
                        string utca = "";
                        string kozterulet = "";
                        string hazszam = "";
                        int talalt = 0;
                        // Only the root's direct children are searched for taxpayerData, and
                        // inside it for taxpayerName and taxpayerAddressList. Names are compared
                        // exactly against XmlNode.Name.
                        for (int i = 0; i < documentElement.ChildNodes.Count; i++)
                        {
                            XmlNode valaszelem = documentElement.ChildNodes[i];
                            if (valaszelem.Name == "taxpayerData")
                            {
                                for (int j = 0; j < valaszelem.ChildNodes.Count; j++)
                                {
                                    XmlNode adatelem = valaszelem.ChildNodes[j];
                                    if (adatelem.Name == "taxpayerName")
                                    {
                                        // printing.elsonagy is applied to the name and to every
                                        // address part except the house number, which is copied as
                                        // it is.
                                        prnev.Text = printing.elsonagy(adatelem.InnerText);
                                        continue;
                                    }

                                    if (adatelem.Name == "taxpayerAddressList")
                                    {
                                        for (int k = 0; k < adatelem.ChildNodes.Count; k++)
                                        {
                                            XmlNode cimelem = adatelem.ChildNodes[k];
                                            // Only the first taxpayerAddressItem is used. talalt
                                            // turns 1 after it.
                                            if (cimelem.Name == "taxpayerAddressItem" && talalt == 0)
                                            {
                                                talalt = 1;
                                                for (int l = 0; l < cimelem.ChildNodes.Count; l++)
                                                {
                                                    XmlNode cimadat = cimelem.ChildNodes[l];
                                                    if (cimadat.Name == "taxpayerAddress")
                                                    {
                                                        for (int m = 0; m < cimadat.ChildNodes.Count; m++)
                                                        {
                                                            XmlNode cimresz = cimadat.ChildNodes[m];
                                                            // Child names are matched by lowercase substring, so
                                                            // any element whose name contains number also sets
                                                            // hazszam.
                                                            if (cimresz.Name.ToLower().IndexOf("postalcode") != -1)
                                                            {
                                                                prira.Text = printing.elsonagy(cimresz.InnerText);
                                                            }

                                                            if (cimresz.Name.ToLower().IndexOf("city") != -1)
                                                            {
                                                                prvaros.Text = printing.elsonagy(cimresz.InnerText);
                                                            }

                                                            if (cimresz.Name.ToLower().IndexOf("streetname") != -1)
                                                            {
                                                                utca = printing.elsonagy(cimresz.InnerText);
                                                            }

                                                            if (cimresz.Name.ToLower().IndexOf("publicplacecategory") != -1)
                                                            {
                                                                kozterulet = printing.elsonagy(cimresz.InnerText);
                                                            }

                                                            if (cimresz.Name.ToLower().IndexOf("number") != -1)
                                                            {
                                                                hazszam = cimresz.InnerText;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The three parts are joined with single spaces even when some are empty.
                        // For example, street Fő, category utca and number 1 give "Fő utca 1", and
                        // a reply with no address data gives two spaces.
                        prcim.Text = utca + " " + kozterulet + " " + hazszam;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.form1.hiba(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Copies a stream into a byte array in 32 KB chunks until Read returns 0 or less, which
        /// marks the end of the stream. The whole reply is held in memory. The caller owns the
        /// source stream and disposes it.
        /// </summary>
        public byte[] ReadFully(Stream stream)
        {
            byte[] puffer = new byte[32768];
            using (MemoryStream memoryStream = new MemoryStream())
            {
                while (true)
                {
                    int olvasott = stream.Read(puffer, 0, puffer.Length);
                    if (olvasott <= 0)
                    {
                        break;
                    }

                    memoryStream.Write(puffer, 0, olvasott);
                }

                return memoryStream.ToArray();
            }
        }

        /// <summary>
        /// Builds akttermekgridtype and vegosszeg from the database in four steps. First the order
        /// header: payment means, service fee, discount id and any amount already paid elsewhere.
        /// Then the discount percents per category, then the order lines with their modifiers, and
        /// last the adjustments for prior payment and courier fee. A line is added to termekek when
        /// the next rendelesid begins, and only standalone lines and menu headers count toward the
        /// totals.
        /// </summary>
        public void asztalfeltolt()
        {
            try
            {
                long fizetve = -1L;
                int visszajaro = 0;
                long kedv_elso = -1L;
                long kedv_masodik = -1L;
                long rendszam = -1L;
                string cimurl = "";
                akttermekgridtype = new termekgridtype_alap();
                int viphasznalat = 0;
                using (MySqlConnection mySqlConnection = new MySqlConnection(Program.form1.DBdstring))
                {
                    mySqlConnection.Open();
                    double egyebfizetett = 0.0;
                    // Reads only an order of this restaurant whose status is null, 1 or 3. If
                    // several rows match, ORDER BY kezdoido with LIMIT 1 takes the earliest. The
                    // left join returns the details column only when a matching row exists for the
                    // order.
                    string cmdText = "select hazhoz_wolt.details as wdetails, IFNULL(elonyugta_penznem, 0) as elonyugta_penznem, asztal_id, status, elonyugta_penznem, hazhozfutar_id, hazhozcim_id,  asztalrendelesid, kedvezmeny_id, szervizdij, szekszam,  status, elonyugta_nyomdb, IFNULL(aktiv_kor, -1) as aktiv_kor  FROM asztal_rendeles  left JOIN hazhoz_wolt on hazhoz_wolt.asztal_rendeles_id = asztalrendelesid AND hazhoz_wolt_etteremid =  asztal_rendeles_etteremid  WHERE (status is null OR status = 1  OR status = 3) AND asztal_rendeles_etteremid = @etteremid AND asztalrendelesid = @asztalrendelesid  ORDER BY kezdoido asc LIMIT 1";
                    using (MySqlCommand mySqlCommand = new MySqlCommand(cmdText, mySqlConnection))
                    {
                        mySqlCommand.Parameters.AddWithValue("@etteremid", etteremid);
                        mySqlCommand.Parameters.AddWithValue("@asztalrendelesid", asztalrendelesid);
                        using (MySqlDataReader mySqlDataReader = mySqlCommand.ExecuteReader())
                        {
                            // When no row matches, the user is warned and Close is called. The
                            // method still continues, and the later queries run with
                            // asztalrendelesid as it was passed in.
                            if (mySqlDataReader.HasRows)
                            {
                                mySqlDataReader.Read();
                                if (!DBNull.Value.Equals(mySqlDataReader["wdetails"]))
                                {
                                    // The details column holds Base64-encoded JSON. Only
                                    // cash_payment.total_paid_by_other_methods is used, divided by
                                    // 100 and rounded. When that part is missing, egyebfizetett stays 0.
                                    woltpurchase woltpurchase = JsonConvert.DeserializeObject<woltpurchase>(printing.Base64Decode(mySqlDataReader["wdetails"].ToString()));
                                    try
                                    {
                                        if (woltpurchase.cash_payment != null && woltpurchase.cash_payment.total_paid_by_other_methods != null)
                                        {
                                            egyebfizetett = Math.Round((double)woltpurchase.cash_payment.total_paid_by_other_methods.amount / 100.0);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }

                                aktpenznem = Convert.ToInt64(mySqlDataReader["elonyugta_penznem"].ToString());
                                asztalrendelesid = Convert.ToInt64(mySqlDataReader["asztalrendelesid"]);
                                if (!DBNull.Value.Equals(mySqlDataReader["asztal_id"]))
                                {
                                    long.TryParse(mySqlDataReader["asztal_id"].ToString(), out rendszam);
                                }

                                if (DBNull.Value.Equals(mySqlDataReader["szervizdij"]))
                                {
                                    aktszerviz = 0.0;
                                }
                                else
                                {
                                    try
                                    {
                                        aktszerviz = Convert.ToDouble(mySqlDataReader["szervizdij"]);
                                    }
                                    catch
                                    {
                                        aktszerviz = 0.0;
                                    }
                                }

                                if (!DBNull.Value.Equals(mySqlDataReader["status"]) && mySqlDataReader["status"].ToString() == "1")
                                {
                                    visszajaro = 1;
                                }

                                if (visszajaro == 0 && !DBNull.Value.Equals(mySqlDataReader["elonyugta_nyomdb"]))
                                {
                                    visszajaro = 2;
                                }

                                // A null or non-numeric kedvezmeny_id leaves kedv_elso at -1. That
                                // skips the category discount query and leaves
                                // kedvezmeny_kategoria empty.
                                if (DBNull.Value.Equals(mySqlDataReader["kedvezmeny_id"]))
                                {
                                    kedv_elso = -1L;
                                }
                                else
                                {
                                    try
                                    {
                                        kedv_elso = Convert.ToInt64(mySqlDataReader["kedvezmeny_id"]);
                                    }
                                    catch
                                    {
                                        kedv_elso = -1L;
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show(this, "Hiba az asztal betöltése közben!", "Figyelem!");
                                Close();
                            }
                        }
                    }

                    // Both maps are created here even when they stay empty. From this point
                    // kedvezmenycheck finds them non-null, and an empty map simply means no
                    // category discount applies.
                    kedvezmeny_kategoria = new Dictionary<long, double>();
                    vip_kedvezmeny_kategoria = new Dictionary<long, double>();
                    if (kedv_elso != -1)
                    {
                        // If the same category appears twice, the later percent overwrites the
                        // earlier one. A row that fails to convert is logged, the user is warned,
                        // Close is called, and reading continues with the next row.
                        cmdText = "select kategoria_id, IFNULL(kedvezmeny_szazalek, 0) as kedvezmeny_szazalek FROM kedvezmeny_kategoria WHERE kedvezmeny_kategoria_etteremid = @etteremid AND  kedvezmeny_id = @kedvezmenyid";
                        using (MySqlCommand kedvcmd = new MySqlCommand(cmdText, mySqlConnection))
                        {
                            kedvcmd.Parameters.AddWithValue("@etteremid", etteremid);
                            kedvcmd.Parameters.AddWithValue("@kedvezmenyid", kedv_elso);
                            using (MySqlDataReader kedvrd = kedvcmd.ExecuteReader())
                            {
                                while (kedvrd.Read())
                                {
                                    try
                                    {
                                        kedvezmeny_kategoria[Convert.ToInt64(kedvrd["kategoria_id"])] = Convert.ToDouble(kedvrd["kedvezmeny_szazalek"]);
                                    }
                                    catch (Exception ex)
                                    {
                                        Program.form1.hiba(ex.Message + ex.StackTrace);
                                        MessageBox.Show(this, "Hiba az asztal betöltése közben!", "Figyelem!");
                                        Close();
                                    }
                                }
                            }
                        }
                    }

                    // vip_kedvezmeny_kategoria is filled only when kedv_masodik is not -1, using
                    // the same query shape as the order discount.
                    if (kedv_masodik != -1)
                    {
                        cmdText = "select kategoria_id, IFNULL(kedvezmeny_szazalek, 0) as kedvezmeny_szazalek FROM kedvezmeny_kategoria WHERE kedvezmeny_kategoria_etteremid = @etteremid AND kedvezmeny_id = @kedvezmenyid";
                        using (MySqlCommand vipkedvcmd = new MySqlCommand(cmdText, mySqlConnection))
                        {
                            vipkedvcmd.Parameters.AddWithValue("@etteremid", etteremid);
                            vipkedvcmd.Parameters.AddWithValue("@kedvezmenyid", kedv_masodik);
                            using (MySqlDataReader vipkedvrd = vipkedvcmd.ExecuteReader())
                            {
                                while (vipkedvrd.Read())
                                {
                                    try
                                    {
                                        vip_kedvezmeny_kategoria[Convert.ToInt64(vipkedvrd["kategoria_id"])] = Convert.ToDouble(vipkedvrd["kedvezmeny_szazalek"]);
                                    }
                                    catch (Exception ex2)
                                    {
                                        Program.form1.hiba(ex2.Message + ex2.StackTrace);
                                        MessageBox.Show(this, "Hiba az asztal betöltése közben!", "Figyelem!");
                                        Close();
                                    }
                                }
                            }
                        }
                    }

                    // Each order line joins its product, packaging, VAT rate and user, and
                    // storno'd lines are left out. The left join to rendeles_modositok gives one
                    // row per active modifier, so a line with three modifiers comes back as three
                    // rows with the same rendelesid. ORDER BY keeps those rows together. k1szaz
                    // and k2szaz are multipliers of the form 1 minus percent/100, so 15 percent
                    // gives 0.85. afa_ertek takes rafaertek first, then eafa_ertek, then the VAT
                    // table value.
                    cmdText = "SELECT IFNULL(termek_nev, '') AS termek_nev, IFNULL(termek_db, 0) AS termek_db, IFNULL(termek_ar, 0) AS ar, IFNULL(szek_id, 0) AS szek_id,  IFNULL(elvitel, 0) as elvitel,  rendeles.termek_id AS termek_id, IFNULL(rendelesido, '') AS rendelesido, IFNULL(asztalrendelesid, '') AS asztalrendelesid,   rendelesid , ter_ki_id, IFNULL(kiszerelesnev, '') AS kiszereles, IFNULL(fizetve, '') AS fizetve,   IFNULL(fizetett_ar, '') AS fizetett_ar, IFNULL(modosito_osszeg, 0) AS modosito_osszeg, rendeles.menu_id,   IFNULL(rendeles.kedvezmeny_id, '') AS kedvezmeny_id, IFNULL(rendeles.kedvezmeny_osszeg, '') AS kedvezmeny_osszeg,   idoszakos_ar,  IFNULL(modositok, '') AS modositok,   IFNULL(extra_modos, '') AS extra_modos, IFNULL(nyomt, 0) AS nyomt, IFNULL(asztal_rendeles.kedvezmeny_id, '') AS asztal_kedv,   IFNULL(kategoriaid, '') AS kategoriaid, IFNULL(kategoriaszulo, '') AS kategoriaszulo, IFNULL(termek.kapkedvez, 1) AS kapkedvez,   IFNULL(kor_szam, -1) AS kor_szam, IFNULL(user.nev, '') AS unev, '' AS vip_id, '' AS  vnev,   '' AS vipkedv, '' AS szemelyzet,1- IFNULL(K1.kedvezmeny_szazalek,0)/100 as k1szaz,  1-IFNULL(K2.kedvezmeny_szazalek,0)/100 as k2szaz, rendeles.kedvezmeny_id as k2kedv,  IFNULL(szervizdij, '') as szervizdij,  IFNULL(r_tarifa, '')  as tarifa,   tar_start, tar_ido, vevohivo, IFNULL(kds_megkapta, 0) as kds_megkapta,IFNULL(kds_kiadva, 0) as kds_kiadva,  IFNULL(rafaertek, IFNULL(eafa_ertek,  afa_ertek)) as afa_ertek, afa_ertek as eredetiafa , IFNULL(eafa_ertek, 27) as eafa_ertek,   afaid,  rendeles.user_id, UNIX_TIMESTAMP(rendeles.rendelesido) as  felutesiido ,  rendelesmodositokid, modosito_nev, IFNULL(mod_ar, 0) as mod_ar, IFNULL(mod_darab, 0) as mod_darab, modosito_id FROM  asztal_rendeles  JOIN rendeles ON asztal_rendeles_id = asztalrendelesid AND rendeles_etteremid = asztal_rendeles_etteremid   JOIN termek_kiszereles ON termekkiszerelesid = ter_ki_id  AND (termek_kiszereles_etteremid = asztal_rendeles_etteremid OR termek_kiszereles_etteremid = -100)  JOIN kiszereles ON kiszereles_id = kiszerelesid AND (kiszereles_etteremid = asztal_rendeles_etteremid OR kiszereles_etteremid = -100)  JOIN termek ON rendeles.termek_id = termek.termekid AND (termek_etteremid = asztal_rendeles_etteremid OR termek_etteremid = -100)   JOIN afa on afaid = termek.afa_id   AND (afa_etteremid = asztal_rendeles_etteremid OR afa_etteremid = -100)    LEFT JOIN rendeles_modositok on rendeles_modositok.rendeles_id = rendelesid AND  rendeles_modositok.invalid IS NULL AND rendeles_modositok_etteremid = rendeles_etteremid  LEFT JOIN modositok ON modositoid = rendeles_modositok.modosito_id AND (modositok_etteremid = rendeles_etteremid OR modositok_etteremid = -100)  LEFT JOIN kedvezmeny_kategoria K1 ON K1.kedvezmeny_kategoria_etteremid = asztal_rendeles_etteremid AND  K1.kedvezmeny_id = asztal_rendeles.kedvezmeny_id AND K1.kategoria_id = termek.szulo   LEFT JOIN kedvezmeny_kategoria K2 ON K2.kedvezmeny_kategoria_etteremid = asztal_rendeles_etteremid AND  K2.kedvezmeny_id = rendeles.kedvezmeny_id AND K2.kategoria_id = termek.szulo  , kategoria, user  WHERE asztal_rendeles_etteremid = @etteremid AND (kategoria_etteremid = -100 OR kategoria_etteremid = @etteremid) AND (user_etteremid = @etteremid OR user_etteremid = -100) AND  user.userid = rendeles.user_id AND  szulo = kategoriaid AND  (storno_id ='' OR storno_id IS NULL or storno_ID = 0)    AND termekkiszerelesid = ter_ki_id  AND asztalrendelesid = @asztalrendelesid ORDER BY rendelesido, menu_id, rendelesid";
                    using (MySqlCommand tetelcmd = new MySqlCommand(cmdText, mySqlConnection))
                    {
                        tetelcmd.Parameters.AddWithValue("@etteremid", etteremid);
                        tetelcmd.Parameters.AddWithValue("@asztalrendelesid", asztalrendelesid);
                        using (MySqlDataReader tetelrd = tetelcmd.ExecuteReader())
                        {
                            // tetel is the line being built, and aktrendelesid is the rendelesid
                            // of the current group of rows. When a new group starts, the finished
                            // tetel is added to termekek before a new one is created.
                            termekgridtyp_alap tetel = null;
                            long aktrendelesid = -1L;
                            int szekid = 0;
                            while (tetelrd.Read())
                            {
                                try
                                {
                                    // A changed rendelesid marks the first row of a new line. The
                                    // line columns are read only here. Every row, this first one
                                    // included, can then add a modifier below.
                                    if (aktrendelesid != Convert.ToInt64(tetelrd["rendelesid"]))
                                    {
                                        if (tetel != null)
                                        {
                                            akttermekgridtype.termekek.Add(tetel);
                                            long? menu_id;
                                            int beszamit;
                                            // beszamit is 1 for a standalone line (no menu_id) or
                                            // a menu header (menu_id equal to its own rendelesid).
                                            // It is 0 for a menu component, whose price is carried
                                            // by the header.
                                            if (tetel.menu_id.HasValue)
                                            {
                                                menu_id = tetel.menu_id;
                                                long rendelesid = tetel.rendelesid;
                                                beszamit = ((menu_id.GetValueOrDefault() == rendelesid && menu_id.HasValue) ? 1 : 0);
                                            }
                                            else
                                            {
                                                beszamit = 1;
                                            }

                                            if (beszamit != 0)
                                            {
                                                // The line total is termekarmod × quantity, rounded
                                                // to alappenzkerek decimals with halves away from
                                                // zero. The discount adds the same rounding of the
                                                // full price minus that total. For positive prices
                                                // only, the service fee adds the rounded total ×
                                                // aktszerviz / 100. Example: 1190 × 2 at 10 percent
                                                // adds 2380 to vendegar and 238 to vendegszervizdij.
                                                akttermekgridtype.vendegar += Math.Round(tetel.termekarmod * tetel.termekdarab, Program.form1.alappenzkerek, MidpointRounding.AwayFromZero);
                                                akttermekgridtype.vendegkedvezmeny += Math.Round(tetel.teljesarmod * tetel.termekdarab, Program.form1.alappenzkerek, MidpointRounding.AwayFromZero) - Math.Round(tetel.termekarmod * tetel.termekdarab, Program.form1.alappenzkerek, MidpointRounding.AwayFromZero);
                                                if (tetel.termekarmod > 0.0)
                                                {
                                                    akttermekgridtype.vendegszervizdij += Math.Round(tetel.termekarmod * tetel.termekdarab, Program.form1.alappenzkerek, MidpointRounding.AwayFromZero) * aktszerviz / 100.0;
                                                }
                                            }
                                        }

                                        tetel = new termekgridtyp_alap();
                                        szekid = Convert.ToInt32(tetelrd["szek_id"]);
                                        tetel.afaid = Convert.ToInt64(tetelrd["afaid"]);
                                        tetel.elviteles = Convert.ToInt32(tetelrd["elvitel"]);
                                        tetel.kor_szam = Convert.ToInt32(tetelrd["kor_szam"]);
                                        tetel.extramodos = printing.ekezetconvert(tetelrd["extra_modos"].ToString());
                                        tetel.afa_ertek = Convert.ToDouble(tetelrd["afa_ertek"]);
                                        tetel.termekdarab = Convert.ToDouble(tetelrd["termek_db"]);
                                        tetel.rendelesid = Convert.ToInt64(tetelrd["rendelesid"]);
                                        tetel.termekid = Convert.ToInt64(tetelrd["termek_id"]);
                                        tetel.termeknev = printing.ekezetconvert(tetelrd["termek_nev"].ToString());
                                        tetel.kiszerelesnev = tetelrd["kiszereles"].ToString();
                                        tetel.szulo = Convert.ToInt64(tetelrd["kategoriaid"]);
                                        tetel.kapkedvez = Convert.ToInt32(tetelrd["kapkedvez"]);
                                        // A null order-line discount id stays null on the line,
                                        // while k2kedv otherwise keeps the id of the
                                        // rendeles.kedvezmeny_id column.
                                        if (DBNull.Value.Equals(tetelrd["k2kedv"]))
                                        {
                                            tetel.kedvezmeny_id = null;
                                        }
                                        else
                                        {
                                            tetel.kedvezmeny_id = Convert.ToInt64(tetelrd["k2kedv"]);
                                        }

                                        tetel.fokat = Convert.ToInt64(tetelrd["kategoriaszulo"]);
                                        // k2szaz is never null, because the query uses
                                        // IFNULL(...,0) inside the multiplier. A line with no
                                        // discount therefore gets 1 here, and kedvezmenycheck's
                                        // own-price candidate equals the list price.
                                        tetel.kedvezmeny_szaz = Convert.ToDouble(tetelrd["k2szaz"]);
                                        tetel.termekkiszerelesid = Convert.ToInt64(tetelrd["ter_ki_id"]);
                                        // teljesar is rounded to alappenzkerek + 2 decimals with
                                        // halves away from zero. It is later used as the full
                                        // price for the discount total.
                                        tetel.teljesar = Math.Round(Convert.ToDouble(tetelrd["ar"]), Program.form1.alappenzkerek + 2, MidpointRounding.AwayFromZero);
                                        if (DBNull.Value.Equals(tetelrd["menu_id"]))
                                        {
                                            tetel.menu_id = null;
                                        }
                                        else
                                        {
                                            tetel.menu_id = Convert.ToInt64(tetelrd["menu_id"]);
                                        }

                                        // When fizetett_ar is set, the line already has a price.
                                        // The stored paid price minus the modifier total becomes
                                        // termekar, and no discount is recomputed. For example,
                                        // paid 1500 with modifiers 200 gives 1300. IFNULL turns a
                                        // null into an empty string, which is why this test
                                        // compares against "".
                                        if (tetelrd["fizetett_ar"].ToString() != "")
                                        {
                                            tetel.termekar = Math.Round(Convert.ToDouble(tetelrd["fizetett_ar"]) - Convert.ToDouble(tetelrd["modosito_osszeg"]), Program.form1.alappenzkerek);
                                        }
                                        else
                                        {
                                            // kedvezmenyre is 1 for standalone lines and menu
                                            // headers, which go through the discount rules. It is
                                            // 0 for components, which keep their full price as
                                            // termekar.
                                            long? menu_id = tetel.menu_id;
                                            long rendelesid = tetel.rendelesid;
                                            int kedvezmenyre;
                                            if (!(menu_id.GetValueOrDefault() == rendelesid && menu_id.HasValue))
                                            {
                                                menu_id = tetel.menu_id;
                                                kedvezmenyre = ((!menu_id.HasValue) ? 1 : 0);
                                            }
                                            else
                                            {
                                                kedvezmenyre = 1;
                                            }

                                            if (kedvezmenyre != 0)
                                            {
                                                // kedvezmenycheck returns the lowest of the list
                                                // price and the prices the discounts produce, and
                                                // sets kedvezmenyszazalek on tetel. A periodic price
                                                // then replaces the result only if it is lower and
                                                // only for products that accept discounts. Example:
                                                // list 1000, 10 percent discount 900, periodic 850
                                                // gives 850.
                                                tetel.termekar = kedvezmenycheck(Convert.ToDouble(tetelrd["ar"]), tetel.termekid, tetel.szulo, tetel.kedvezmeny_szaz, tetel.kapkedvez, tetel);
                                                if (!DBNull.Value.Equals(tetelrd["idoszakos_ar"]) && tetel.kapkedvez == 1)
                                                {
                                                    double idoszakosar = Convert.ToDouble(tetelrd["idoszakos_ar"]);
                                                    if (idoszakosar < tetel.termekar)
                                                    {
                                                        tetel.termekar = idoszakosar;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                tetel.termekar = tetel.teljesar;
                                            }
                                        }

                                        tetel.nyomt = Convert.ToInt32(tetelrd["nyomt"]);
                                        tetel.userid = Convert.ToInt64(tetelrd["user_id"]);
                                        tetel.felutesiido = Convert.ToInt64(tetelrd["felutesiido"]);
                                        tetel.rendelesiido = Convert.ToDateTime(tetelrd["rendelesido"]);
                                        tetel.usernev = printing.ekezetconvert(tetelrd["unev"].ToString());
                                        tetel.termeknev_teljes = tetel.termeknev + " " + tetel.kiszerelesnev;
                                        aktrendelesid = Convert.ToInt64(tetelrd["rendelesid"]);
                                    }

                                    // A non-null rendelesmodositokid means this row carries a
                                    // modifier, and it is added to the current tetel. A null marks
                                    // the single row of a line without modifiers.
                                    if (!DBNull.Value.Equals(tetelrd["rendelesmodositokid"]))
                                    {
                                        long id = Convert.ToInt64(tetelrd["modosito_id"].ToString());
                                        modositokgridtype modositokgridtype = new modositokgridtype();
                                        modositokgridtype.modosito_nev = printing.ekezetconvert(tetelrd["modosito_nev"].ToString());
                                        modositokgridtype.modosito_teljesar = Convert.ToDouble(tetelrd["mod_ar"].ToString());
                                        modositokgridtype.modosito_darab = Convert.ToInt32(tetelrd["mod_darab"].ToString());
                                        modositokgridtype.modositoid = Convert.ToInt64(tetelrd["modosito_id"].ToString());
                                        tetel.modositok.Add(modositokgridtype);
                                    }
                                }
                                catch (Exception ex2)
                                {
                                    Program.form1.hiba(ex2.Message + " " + ex2.StackTrace);
                                    MessageBox.Show(this, "Hiba az asztal betöltése közben!", "Figyelem!");
                                    Close();
                                }
                            }

                            // The last line is never followed by a new rendelesid, so it is added
                            // here. The counting rule for standalone lines and menu headers is the
                            // same one used inside the loop.
                            if (tetel != null)
                            {
                                akttermekgridtype.termekek.Add(tetel);
                                if (!tetel.menu_id.HasValue || (tetel.menu_id == tetel.rendelesid && tetel.menu_id.HasValue))
                                {
                                    akttermekgridtype.vendegar += Math.Round(tetel.termekarmod * tetel.termekdarab, Program.form1.alappenzkerek, MidpointRounding.AwayFromZero);
                                    akttermekgridtype.vendegkedvezmeny += Math.Round(tetel.teljesarmod * tetel.termekdarab, Program.form1.alappenzkerek, MidpointRounding.AwayFromZero) - Math.Round(tetel.termekarmod * tetel.termekdarab, Program.form1.alappenzkerek, MidpointRounding.AwayFromZero);
                                    if (tetel.termekarmod > 0.0)
                                    {
                                        akttermekgridtype.vendegszervizdij += Math.Round(tetel.termekarmod * tetel.termekdarab, Program.form1.alappenzkerek, MidpointRounding.AwayFromZero) * aktszerviz / 100.0;
                                    }
                                }
                            }
                        }
                    }

                    // An amount already paid by other methods comes off the bill. The price of
                    // every standalone line and menu header is scaled by arany = (total - paid) /
                    // total, and the last such line absorbs whatever rounding left over. Example:
                    // total 10000, paid 2000, factor 0.8. A line of 3000 × 2 becomes 2400 × 2,
                    // which covers 1200. The last line of 4000 × 1 becomes 4000 - (2000 - 1200) =
                    // 3200, and 4800 + 3200 = 8000.
                    if (egyebfizetett > 0.0)
                    {
                        double osszesen = akttermekgridtype.vendegar;
                        double arany = (osszesen - egyebfizetett) / osszesen;
                        int utolso = 0;
                        // utolso ends on the index of the last standalone line or menu header. Menu
                        // components are left out of both passes.
                        for (int i = 0; i < akttermekgridtype.termekek.Count; i++)
                        {
                            long? menu_id = akttermekgridtype.termekek[i].menu_id;
                            long rendelesid = akttermekgridtype.termekek[i].rendelesid;
                            if (((menu_id.GetValueOrDefault() == rendelesid && menu_id.HasValue) ? true : false) || !menu_id.HasValue)
                            {
                                utolso = i;
                            }
                        }

                        double levont = 0.0;
                        for (int j = 0; j < akttermekgridtype.termekek.Count; j++)
                        {
                            long? menu_id = akttermekgridtype.termekek[j].menu_id;
                            long rendelesid = akttermekgridtype.termekek[j].rendelesid;
                            if (((menu_id.GetValueOrDefault() == rendelesid && menu_id.HasValue) ? true : false) || !menu_id.HasValue)
                            {
                                if (j == utolso)
                                {
                                    double utolsoar = Math.Round(akttermekgridtype.termekek[j].termekar, Program.form1.alappenzkerek, MidpointRounding.AwayFromZero);
                                    // The remaining amount is divided by the quantity because
                                    // termekar is a unit price. For a quantity of 3 and a
                                    // remainder of 100, the unit price drops by 33.33... and is
                                    // not rounded again.
                                    utolsoar -= (egyebfizetett - levont) / akttermekgridtype.termekek[j].termekdarab;
                                    akttermekgridtype.termekek[j].termekar = utolsoar;
                                    continue;
                                }

                                double eredetiar = Math.Round(akttermekgridtype.termekek[j].termekar, Program.form1.alappenzkerek, MidpointRounding.AwayFromZero);
                                double ujar = Math.Round(arany * eredetiar, Program.form1.alappenzkerek, MidpointRounding.AwayFromZero);
                                akttermekgridtype.termekek[j].termekar = ujar;
                                // levont adds up, in money and with quantity included, what the
                                // scaled lines have already taken off. The last line then takes
                                // only the rest.
                                levont += (eredetiar - ujar) * akttermekgridtype.termekek[j].termekdarab;
                            }
                        }

                        // The full paid amount moves from the guest price to the discount total.
                        // That matches what the scaled line prices take off together.
                        akttermekgridtype.vendegkedvezmeny += egyebfizetett;
                        akttermekgridtype.vendegar -= egyebfizetett;
                    }

                    // The courier fee becomes a line with rendelesid -1, no menu, 27 percent VAT
                    // and quantity 1. It adds to vendegar but not to the discount or service fee
                    // totals, and it does not receive a share of egyebfizetett.
                    if (futardij != 0.0)
                    {
                        termekgridtyp_alap futartetel = new termekgridtyp_alap();
                        futartetel.afaid = -1L;
                        futartetel.elviteles = 1;
                        futartetel.kor_szam = -1;
                        futartetel.extramodos = "";
                        futartetel.afa_ertek = 27.0;
                        futartetel.termekdarab = 1.0;
                        futartetel.rendelesid = -1L;
                        futartetel.termekid = -1L;
                        futartetel.termeknev = Program.futardijnev;
                        futartetel.kiszerelesnev = "";
                        futartetel.szulo = -1L;
                        futartetel.kapkedvez = 0;
                        futartetel.kedvezmeny_id = null;
                        futartetel.fokat = -1L;
                        futartetel.kedvezmeny_szaz = 0.0;
                        futartetel.termekkiszerelesid = -1L;
                        futartetel.teljesar = futardij;
                        futartetel.menu_id = null;
                        futartetel.termekar = futardij;
                        futartetel.nyomt = 1;
                        futartetel.userid = Program.form1.userid;
                        futartetel.termeknev_teljes = Program.futardijnev;
                        akttermekgridtype.termekek.Add(futartetel);
                        akttermekgridtype.vendegar += Math.Round(futardij, Program.form1.alappenzkerek, MidpointRounding.AwayFromZero);
                    }
                }

                // Only the service fee is rounded here, because vendegar is already a sum of
                // rounded amounts. For example, vendegar 8000 and a fee of 799.6 at 0 decimals
                // give 8800.
                vegosszeg = akttermekgridtype.vendegar + Math.Round(akttermekgridtype.vendegszervizdij, Program.form1.alappenzkerek, MidpointRounding.AwayFromZero);
            }
            catch (Exception ex5)
            {
                // Any failure outside the per-row catch is logged, the user is warned, and the
                // form closes.
                Program.form1.hiba(ex5.Message + " " + ex5.StackTrace);
                MessageBox.Show(this, "Hiba az asztal betöltése közben!", "Figyelem!");
                Close();
            }
        }

        /// <summary>
        /// Stopping the timer first makes it act as a one-shot, so the lookup runs once for each
        /// restart from prado_TextChanged. The constructor also calls this handler directly with a
        /// null EventArgs, which it does not read.
        /// </summary>
        private void szamlazztimer_Tick(object sender, EventArgs e)
        {
            try
            {
                szamlazztimer.Stop();
                adoszamcheck();
            }
            catch (Exception ex)
            {
                Program.form1.hiba(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Groups the bill by VAT and appends service-fee rows. Menu components are skipped, so
        /// each standalone line and menu header adds termekarmod × quantity to the group with the
        /// same afaid and afa_ertek. The service fee is collected in the same pass, then split
        /// across VAT rates into extra rows marked szervizdije 1. Returns null when anything
        /// throws.
        /// </summary>
        public ObservableCollection<afabonttype> afabontas(termekgridtype_alap fizetgrid, double aktszerviz)
        {
            try
            {
                ObservableCollection<afabonttype> bontas = new ObservableCollection<afabonttype>();
                double szervizdij = 0.0;
                for (int i = 0; i < fizetgrid.termekek.Count; i++)
                {
                    long? menu_id = fizetgrid.termekek[i].menu_id;
                    long rendelesid = fizetgrid.termekek[i].rendelesid;
                    // This condition is true only for menu components, where menu_id is set and
                    // differs from the line's own rendelesid.
                    if ((menu_id.GetValueOrDefault() != rendelesid || !menu_id.HasValue) && menu_id.HasValue)
                    {
                        continue;
                    }

                    // The service fee percentage applies to each line total rounded to money
                    // precision, and only to lines with a positive price. The courier fee line
                    // (rendelesid -1) is left out. This matches how vendegszervizdij is built in
                    // asztalfeltolt.
                    if (fizetgrid.termekek[i].termekarmod > 0.0 && fizetgrid.termekek[i].rendelesid != -1L)
                    {
                        szervizdij += Math.Round(fizetgrid.termekek[i].termekarmod * fizetgrid.termekek[i].termekdarab, Program.form1.alappenzkerek, MidpointRounding.AwayFromZero) * aktszerviz / 100.0;
                    }

                    int talalt = 0;
                    for (int j = 0; j < bontas.Count; j++)
                    {
                        // Only product groups (szervizdije 0) are matched, so product lines never
                        // merge into fee rows. Unlike the fee, the gross added here is not
                        // rounded.
                        if (bontas[j].afaid == fizetgrid.termekek[i].afaid && bontas[j].afa_ertek == fizetgrid.termekek[i].afa_ertek && bontas[j].szervizdije == 0)
                        {
                            talalt = 1;
                            bontas[j].brutto += fizetgrid.termekek[i].termekarmod * fizetgrid.termekek[i].termekdarab;
                        }
                    }

                    if (talalt == 0)
                    {
                        afabonttype afabonttype = new afabonttype();
                        afabonttype.szervizdije = 0;
                        afabonttype.brutto = fizetgrid.termekek[i].termekarmod * fizetgrid.termekek[i].termekdarab;
                        afabonttype.afa_ertek = fizetgrid.termekek[i].afa_ertek;
                        afabonttype.afaid = fizetgrid.termekek[i].afaid;
                        bontas.Add(afabonttype);
                    }
                }

                ObservableCollection<afabonttype> afakulcsok = new ObservableCollection<afabonttype>();
                // The fee is split by rate in proportion to each rate's gross. Groups that share a
                // VAT value but have different afaid are first merged into afakulcsok.
                if (szervizdij > 0.0)
                {
                    szervizdij = Math.Round(szervizdij, Program.form1.alappenzkerek, MidpointRounding.AwayFromZero);
                    // osszbrutto sums the gross of all product groups, the courier line included.
                    // The courier line's rate therefore takes part of the fee in proportion to the
                    // courier fee.
                    double osszbrutto = 0.0;
                    for (int j = 0; j < bontas.Count; j++)
                    {
                        osszbrutto += bontas[j].brutto;
                        int talalt = 0;
                        for (int k = 0; k < afakulcsok.Count; k++)
                        {
                            if (afakulcsok[k].afa_ertek == bontas[j].afa_ertek)
                            {
                                talalt = 1;
                                afakulcsok[k].brutto += bontas[j].brutto;
                            }
                        }

                        if (talalt == 0)
                        {
                            afabonttype afabonttype = new afabonttype();
                            afabonttype.afa_ertek = bontas[j].afa_ertek;
                            afabonttype.brutto = bontas[j].brutto;
                            afakulcsok.Add(afabonttype);
                        }
                    }

                    double kiosztott = 0.0;
                    for (int l = 0; l < afakulcsok.Count; l++)
                    {
                        afabonttype afabonttype = new afabonttype();
                        afabonttype.szervizdije = 1;
                        afabonttype.afa_ertek = afakulcsok[l].afa_ertek;
                        // Every rate except the last gets its rounded share, and the last takes
                        // szervizdij minus the others, so the fee rows always sum to szervizdij. This Math.Round
                        // has no MidpointRounding argument, so halves go to the even neighbour.
                        // Example: a fee of 1000 over 6000 at 27 and 3000 at 5 gives 667 and 1000
                        // - 667 = 333.
                        if (l < afakulcsok.Count - 1)
                        {
                            afabonttype.brutto = Math.Round(szervizdij * afakulcsok[l].brutto / osszbrutto, Program.form1.alappenzkerek);
                            kiosztott += afabonttype.brutto;
                        }
                        else
                        {
                            afabonttype.brutto = szervizdij - kiosztott;
                        }

                        // Fee rows are appended after all product groups. szamlazas writes only
                        // these rows as separate lines and checks the list just for being empty.
                        bontas.Add(afabonttype);
                    }
                }

                return bontas;
            }
            catch (Exception ex)
            {
                Program.form1.hiba(ex.Message + ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Builds the invoice XML, saves it beside the program and posts it to the service. For a
        /// paper invoice it also stores the PDF that comes back. Returns 1 on success. Returns 0
        /// when the total is 0, when there is nothing to invoice, when the service reports an
        /// error, or when anything throws. It relies on asztalfeltolt having run and on
        /// okgomb_Click having filled szamlazzhuszamlaadatok.
        /// </summary>
        public int szamlazas()
        {
            try
            {
                if (vegosszeg == 0.0)
                {
                    return 0;
                }

                ObservableCollection<afabonttype> bontas = afabontas(akttermekgridtype, aktszerviz);
                // bontas is empty only when there is not a single standalone line, menu header or
                // courier line.
                if (bontas.Count == 0)
                {
                    return 0;
                }

                XmlDocument xmlDocument = new XmlDocument();
                XmlNode newChild = xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", "yes");
                xmlDocument.AppendChild(newChild);
                XmlNode gyoker = xmlDocument.CreateElement("xmlszamla");
                xmlDocument.AppendChild(gyoker);
                XmlAttribute xmlAttribute = xmlDocument.CreateAttribute("xmlns");
                xmlAttribute.Value = "http://www.szamlazz.hu/xmlszamla";
                gyoker.Attributes.Append(xmlAttribute);
                xmlAttribute = xmlDocument.CreateAttribute("xmlns:xsi");
                xmlAttribute.Value = "http://www.w3.org/2001/XMLSchema-instance";
                gyoker.Attributes.Append(xmlAttribute);
                XmlNode beallitasok = xmlDocument.CreateElement("beallitasok");
                gyoker.AppendChild(beallitasok);
                XmlNode elem = xmlDocument.CreateElement("szamlaagentkulcs");
                elem.InnerText = szamlazzhuapi;
                beallitasok.AppendChild(elem);
                // An e-invoice asks the service not to return the PDF (szamlaLetoltes false), and
                // a paper invoice asks for it so it can be printed. The same flag picks the
                // template further down.
                if (szamlazzhuszamlaadatok.eszamla == 1)
                {
                    elem = xmlDocument.CreateElement("eszamla");
                    elem.InnerText = "true";
                    beallitasok.AppendChild(elem);
                    elem = xmlDocument.CreateElement("szamlaLetoltes");
                    elem.InnerText = "false";
                    beallitasok.AppendChild(elem);
                }
                else
                {
                    elem = xmlDocument.CreateElement("eszamla");
                    elem.InnerText = "false";
                    beallitasok.AppendChild(elem);
                    elem = xmlDocument.CreateElement("szamlaLetoltes");
                    elem.InnerText = "true";
                    beallitasok.AppendChild(elem);
                }

                // The code below treats the reply body as the PDF itself unless the reply starts
                // with the error marker.
                elem = xmlDocument.CreateElement("valaszVerzio");
                elem.InnerText = "1";
                beallitasok.AppendChild(elem);
                XmlNode fejlec = xmlDocument.CreateElement("fejlec");
                gyoker.AppendChild(fejlec);
                // The date is the part of Program.form1.curtime before the first space, with dots
                // replaced by dashes. The issue, fulfilment and payment-due dates all get this
                // same day.
                string datum = Program.form1.curtime().Split(' ')[0].Replace(".", "-");
                elem = xmlDocument.CreateElement("keltDatum");
                elem.InnerText = datum;
                fejlec.AppendChild(elem);
                elem = xmlDocument.CreateElement("teljesitesDatum");
                elem.InnerText = datum;
                fejlec.AppendChild(elem);
                elem = xmlDocument.CreateElement("fizetesiHataridoDatum");
                elem.InnerText = datum;
                fejlec.AppendChild(elem);
                elem = xmlDocument.CreateElement("fizmod");
                // aktpenznem 0 is cash and 1 is card. Any other value is a fizetoeszkoz id, and
                // its adoparos2 text is used as the payment method. If that text is empty, leadoba
                // 1 gives cash and anything else gives card. If several rows match, the last one
                // wins. With no row, leadoba stays 0, which gives card.
                if (aktpenznem == 0L)
                {
                    elem.InnerText = "készpénz";
                }
                else if (aktpenznem == 1L)
                {
                    elem.InnerText = "bankkártya";
                }
                else
                {
                    using (MySqlConnection mySqlConnection = new MySqlConnection(Program.form1.DBdstring))
                    {
                        mySqlConnection.Open();
                        string fizmodnev = "";
                        int leadoba = 0;
                        string cmdText = "SELECT IFNULL(adoparos2, '') as adoparos2, IFNULL(leadoba, 0) as leadoba  FROM fizetoeszkoz WHERE fizetoeszkoz_etteremid = @etteremid AND fizetoeszkozid = @fizetoeszkozid";
                        using (MySqlCommand mySqlCommand = new MySqlCommand(cmdText, mySqlConnection))
                        {
                            mySqlCommand.Parameters.AddWithValue("@etteremid", etteremid);
                            mySqlCommand.Parameters.AddWithValue("@fizetoeszkozid", aktpenznem);
                            using (MySqlDataReader mySqlDataReader = mySqlCommand.ExecuteReader())
                            {
                                while (mySqlDataReader.Read())
                                {
                                    fizmodnev = printing.ekezetconvert(mySqlDataReader["adoparos2"].ToString());
                                    leadoba = Convert.ToInt32(mySqlDataReader["leadoba"]);
                                }
                            }
                        }

                        if (fizmodnev == "")
                        {
                            if (leadoba == 1)
                            {
                                elem.InnerText = "készpénz";
                            }
                            else
                            {
                                elem.InnerText = "bankkártya";
                            }
                        }
                        else
                        {
                            elem.InnerText = fizmodnev;
                        }
                    }
                }

                fejlec.AppendChild(elem);
                elem = xmlDocument.CreateElement("penznem");
                elem.InnerText = "HUF";
                fejlec.AppendChild(elem);
                elem = xmlDocument.CreateElement("szamlaNyelve");
                elem.InnerText = "hu";
                fejlec.AppendChild(elem);
                elem = xmlDocument.CreateElement("rendelesSzam");
                // The order number is the current year, the restaurant id and the order id joined
                // by slashes. For example, restaurant 3 and order 1520 give year/3/1520.
                elem.InnerText = DateTime.Now.Year.ToString() + "/" + etteremid.ToString() + "/" + asztalrendelesid.ToString();
                fejlec.AppendChild(elem);
                string elotag = "";
                // The prefix comes from the settings row szamlazzhuszamlaszamElotag. If several
                // rows match, the last one wins, and an empty or missing value leaves out the
                // szamlaszamElotag element.
                using (MySqlConnection elotagconn = new MySqlConnection(Program.form1.DBdstring))
                {
                    elotagconn.Open();
                    string elotagsql = "SELECT IFNULL(value, '') as value FROM settings WHERE var = 'szamlazzhuszamlaszamElotag' AND settings_etteremid = @etteremid";
                    using (MySqlCommand elotagcmd = new MySqlCommand(elotagsql, elotagconn))
                    {
                        elotagcmd.Parameters.AddWithValue("@etteremid", etteremid);
                        using (MySqlDataReader elotagrd = elotagcmd.ExecuteReader())
                        {
                            while (elotagrd.Read())
                            {
                                elotag = elotagrd["value"].ToString();
                            }
                        }
                    }
                }

                if (elotag != "")
                {
                    elem = xmlDocument.CreateElement("szamlaszamElotag");
                    elem.InnerText = elotag;
                    fejlec.AppendChild(elem);
                }

                elem = xmlDocument.CreateElement("fizetve");
                // The invoice is always marked as paid.
                elem.InnerText = "1";
                fejlec.AppendChild(elem);
                elem = xmlDocument.CreateElement("szamlaSablon");
                if (szamlazzhuszamlaadatok.eszamla == 1)
                {
                    elem.InnerText = "SzlaAlap";
                }
                else
                {
                    elem.InnerText = "Szla8cm";
                }

                fejlec.AppendChild(elem);
                // The seller element is left empty. The buyer comes entirely from
                // szamlazzhuszamlaadatok as okgomb_Click stored it, and sendEmail is always true.
                XmlNode elado = xmlDocument.CreateElement("elado");
                gyoker.AppendChild(elado);
                XmlNode vevo = xmlDocument.CreateElement("vevo");
                gyoker.AppendChild(vevo);
                elem = xmlDocument.CreateElement("nev");
                elem.InnerText = szamlazzhuszamlaadatok.nev;
                vevo.AppendChild(elem);
                elem = xmlDocument.CreateElement("irsz");
                elem.InnerText = szamlazzhuszamlaadatok.ira;
                vevo.AppendChild(elem);
                elem = xmlDocument.CreateElement("telepules");
                elem.InnerText = szamlazzhuszamlaadatok.varos;
                vevo.AppendChild(elem);
                elem = xmlDocument.CreateElement("cim");
                elem.InnerText = szamlazzhuszamlaadatok.cim;
                vevo.AppendChild(elem);
                elem = xmlDocument.CreateElement("email");
                elem.InnerText = szamlazzhuszamlaadatok.email;
                vevo.AppendChild(elem);
                elem = xmlDocument.CreateElement("sendEmail");
                elem.InnerText = "true";
                vevo.AppendChild(elem);
                elem = xmlDocument.CreateElement("adoszam");
                elem.InnerText = szamlazzhuszamlaadatok.adoszam;
                vevo.AppendChild(elem);
                XmlNode fuvarlevel = xmlDocument.CreateElement("fuvarlevel");
                gyoker.AppendChild(fuvarlevel);
                XmlNode tetelek = xmlDocument.CreateElement("tetelek");
                gyoker.AppendChild(tetelek);
                // Standalone lines with no menu_id, the courier line included, each become one
                // tetel. Menu headers are expanded into their components, and components reached
                // directly in this loop are skipped.
                for (int i = 0; i < akttermekgridtype.termekek.Count; i++)
                {
                    long? menu_id = akttermekgridtype.termekek[i].menu_id;
                    if (!menu_id.HasValue)
                    {
                        XmlNode tetel = xmlDocument.CreateElement("tetel");
                        tetelek.AppendChild(tetel);
                        elem = xmlDocument.CreateElement("megnevezes");
                        elem.InnerText = akttermekgridtype.termekek[i].termeknev;
                        tetel.AppendChild(elem);
                        elem = xmlDocument.CreateElement("mennyiseg");
                        // The quantity uses the thread culture set in the constructor, so a
                        // fractional quantity prints with a dot.
                        elem.InnerText = akttermekgridtype.termekek[i].termekdarab.ToString();
                        tetel.AppendChild(elem);
                        elem = xmlDocument.CreateElement("mennyisegiEgyseg");
                        elem.InnerText = akttermekgridtype.termekek[i].kiszerelesnev;
                        tetel.AppendChild(elem);
                        // The net unit price is the gross unit price / (1 + rate/100), rounded to
                        // 2 decimals. The line net and gross are rounded to whole units and VAT is
                        // their difference, so net plus VAT equals gross exactly. Example: 1270
                        // gross at 27 percent, quantity 2, gives unit net 1000, net 2000, gross
                        // 2540 and VAT 540.
                        double nettoegysegar = Math.Round(akttermekgridtype.termekek[i].termekarmod / (1.0 + akttermekgridtype.termekek[i].afa_ertek / 100.0), 2, MidpointRounding.AwayFromZero);
                        elem = xmlDocument.CreateElement("nettoEgysegar");
                        elem.InnerText = nettoegysegar.ToString();
                        tetel.AppendChild(elem);
                        elem = xmlDocument.CreateElement("afakulcs");
                        elem.InnerText = akttermekgridtype.termekek[i].afa_ertek.ToString();
                        tetel.AppendChild(elem);
                        elem = xmlDocument.CreateElement("nettoErtek");
                        elem.InnerText = Math.Round(nettoegysegar * akttermekgridtype.termekek[i].termekdarab, 0, MidpointRounding.AwayFromZero).ToString();
                        tetel.AppendChild(elem);
                        elem = xmlDocument.CreateElement("afaErtek");
                        elem.InnerText = (Math.Round(akttermekgridtype.termekek[i].termekarmod * akttermekgridtype.termekek[i].termekdarab, 0, MidpointRounding.AwayFromZero) - Math.Round(nettoegysegar * akttermekgridtype.termekek[i].termekdarab, 0, MidpointRounding.AwayFromZero)).ToString();
                        tetel.AppendChild(elem);
                        elem = xmlDocument.CreateElement("bruttoErtek");
                        elem.InnerText = Math.Round(akttermekgridtype.termekek[i].termekarmod * akttermekgridtype.termekek[i].termekdarab, 0, MidpointRounding.AwayFromZero).ToString();
                        tetel.AppendChild(elem);
                        continue;
                    }

                    long? menuid = akttermekgridtype.termekek[i].menu_id;
                    long rendelesid = akttermekgridtype.termekek[i].rendelesid;
                    if (!(menuid.GetValueOrDefault() == rendelesid && menuid.HasValue))
                    {
                        continue;
                    }

                    // A menu header is not invoiced on its own line. Its price menuar is spread over
                    // its components in proportion to their own prices, and each share is rounded
                    // to whole units. The last component (utolso) takes menuar minus the shares
                    // already given, so the component lines add up to the menu price. Example: a
                    // menu of 2500 with components priced 1000, 600 and 400 (osszetevoar = 2000) gives
                    // 1250, 750 and 2500 - 2000 = 500.
                    double menuar = Math.Round(akttermekgridtype.termekek[i].termekarmod, 2, MidpointRounding.AwayFromZero);
                    double osszetevoar = 0.0;
                    int utolso = -1;
                    int osszetevodb = 0;
                    for (int j = 0; j < akttermekgridtype.termekek.Count; j++)
                    {
                        menu_id = akttermekgridtype.termekek[j].menu_id;
                        long? fomenuid = akttermekgridtype.termekek[i].menu_id;
                        // Components share the header's menu_id. The header itself (i == j) is
                        // skipped, and so is any line with a different or missing menu_id.
                        if (!(menu_id.GetValueOrDefault() == fomenuid.GetValueOrDefault() && menu_id.HasValue == fomenuid.HasValue) || i == j)
                        {
                            continue;
                        }

                        // osszetevoar sums the component prices rounded to two decimals. utolso ends on the
                        // last component in list order, and that component takes the remainder in
                        // the next loop.
                        osszetevoar += Math.Round(akttermekgridtype.termekek[j].termekarmod, 2, MidpointRounding.AwayFromZero);
                        osszetevodb++;
                        utolso = j;
                    }

                    // A header without components produces no line at all, so its price does not
                    // appear on the invoice.
                    if (osszetevodb <= 0)
                    {
                        continue;
                    }

                    double kiosztott = 0.0;
                    for (int k = 0; k < akttermekgridtype.termekek.Count; k++)
                    {
                        long? osszetevomenuid = akttermekgridtype.termekek[k].menu_id;
                        menu_id = akttermekgridtype.termekek[i].menu_id;
                        if (!(osszetevomenuid.GetValueOrDefault() == menu_id.GetValueOrDefault() && osszetevomenuid.HasValue == menu_id.HasValue) || i == k)
                        {
                            continue;
                        }

                        double reszar = 0.0;
                        if (k == utolso)
                        {
                            reszar = menuar - kiosztott;
                        }
                        else if (osszetevoar == 0.0)
                        {
                            // When all component prices are 0, the menu price is split evenly. For
                            // example, 2500 over 3 components gives 833, 833 and 834.
                            reszar = menuar / (double)osszetevodb;
                        }
                        else
                        {
                            reszar = menuar * Math.Round(akttermekgridtype.termekek[k].termekarmod, 2, MidpointRounding.AwayFromZero) / osszetevoar;
                        }

                        reszar = Math.Round(reszar, 0, MidpointRounding.AwayFromZero);
                        kiosztott += reszar;
                        // A share of zero or less produces no invoice line, but it still counts in
                        // kiosztott, so the remainder given to the last component stays correct.
                        if (!(reszar > 0.0))
                        {
                            continue;
                        }

                        XmlNode menutetel = xmlDocument.CreateElement("tetel");
                        tetelek.AppendChild(menutetel);
                        elem = xmlDocument.CreateElement("megnevezes");
                        elem.InnerText = akttermekgridtype.termekek[k].termeknev;
                        menutetel.AppendChild(elem);
                        elem = xmlDocument.CreateElement("mennyiseg");
                        // Quantity and line totals use the header's quantity (index i), not the
                        // component's. A share of 750 on a header with quantity 2 gives a gross of
                        // 1500.
                        elem.InnerText = akttermekgridtype.termekek[i].termekdarab.ToString();
                        menutetel.AppendChild(elem);
                        elem = xmlDocument.CreateElement("mennyisegiEgyseg");
                        elem.InnerText = akttermekgridtype.termekek[k].kiszerelesnev;
                        menutetel.AppendChild(elem);
                        // Net and VAT use the component's own rate, so one menu can end up on
                        // lines with different VAT rates.
                        double nettoegysegar = Math.Round(reszar / (1.0 + akttermekgridtype.termekek[k].afa_ertek / 100.0), 2, MidpointRounding.AwayFromZero);
                        elem = xmlDocument.CreateElement("nettoEgysegar");
                        elem.InnerText = nettoegysegar.ToString();
                        menutetel.AppendChild(elem);
                        elem = xmlDocument.CreateElement("afakulcs");
                        elem.InnerText = akttermekgridtype.termekek[k].afa_ertek.ToString();
                        menutetel.AppendChild(elem);
                        elem = xmlDocument.CreateElement("nettoErtek");
                        elem.InnerText = Math.Round(nettoegysegar * akttermekgridtype.termekek[i].termekdarab, 0, MidpointRounding.AwayFromZero).ToString();
                        menutetel.AppendChild(elem);
                        elem = xmlDocument.CreateElement("afaErtek");
                        elem.InnerText = (Math.Round(reszar * akttermekgridtype.termekek[i].termekdarab, 0, MidpointRounding.AwayFromZero) - Math.Round(nettoegysegar * akttermekgridtype.termekek[i].termekdarab, 0, MidpointRounding.AwayFromZero)).ToString();
                        menutetel.AppendChild(elem);
                        elem = xmlDocument.CreateElement("bruttoErtek");
                        elem.InnerText = Math.Round(reszar * akttermekgridtype.termekek[i].termekdarab, 0, MidpointRounding.AwayFromZero).ToString();
                        menutetel.AppendChild(elem);
                    }
                }

                // Each service-fee row from afabontas becomes one tetel with quantity 1. Here the
                // net is rounded to a whole unit rather than 2 decimals, and VAT is gross minus
                // net. Example: 667 at 27 percent gives net 525 and VAT 142.
                for (int l = 0; l < bontas.Count; l++)
                {
                    if (bontas[l].szervizdije != 1)
                    {
                        continue;
                    }

                    XmlNode szervizdijtetel = xmlDocument.CreateElement("tetel");
                    tetelek.AppendChild(szervizdijtetel);
                    elem = xmlDocument.CreateElement("megnevezes");
                    elem.InnerText = "Szervizdíj";
                    szervizdijtetel.AppendChild(elem);
                    elem = xmlDocument.CreateElement("mennyiseg");
                    elem.InnerText = "1";
                    szervizdijtetel.AppendChild(elem);
                    elem = xmlDocument.CreateElement("mennyisegiEgyseg");
                    elem.InnerText = "";
                    szervizdijtetel.AppendChild(elem);
                    double netto = Math.Round(bontas[l].brutto / (1.0 + bontas[l].afa_ertek / 100.0), 0, MidpointRounding.AwayFromZero);
                    elem = xmlDocument.CreateElement("nettoEgysegar");
                    elem.InnerText = netto.ToString();
                    szervizdijtetel.AppendChild(elem);
                    elem = xmlDocument.CreateElement("afakulcs");
                    elem.InnerText = bontas[l].afa_ertek.ToString();
                    szervizdijtetel.AppendChild(elem);
                    elem = xmlDocument.CreateElement("nettoErtek");
                    elem.InnerText = netto.ToString();
                    szervizdijtetel.AppendChild(elem);
                    elem = xmlDocument.CreateElement("afaErtek");
                    elem.InnerText = (Math.Round(bontas[l].brutto, 0, MidpointRounding.AwayFromZero) - Math.Round(netto, 0, MidpointRounding.AwayFromZero)).ToString();
                    szervizdijtetel.AppendChild(elem);
                    elem = xmlDocument.CreateElement("bruttoErtek");
                    elem.InnerText = Math.Round(bontas[l].brutto, 0, MidpointRounding.AwayFromZero).ToString();
                    szervizdijtetel.AppendChild(elem);
                }

                // As in adoszamcheck, an XmlException during serialisation leaves xmlszoveg empty,
                // and the empty text is saved and sent.
                byte[] valaszadat = null;
                string xmlszoveg = "";
                MemoryStream memoryStream = new MemoryStream();
                XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.Unicode);
                try
                {
                    xmlTextWriter.Formatting = System.Xml.Formatting.Indented;
                    xmlDocument.WriteContentTo(xmlTextWriter);
                    xmlTextWriter.Flush();
                    memoryStream.Flush();
                    memoryStream.Position = 0L;
                    StreamReader streamReader = new StreamReader(memoryStream);
                    string beolvasott = streamReader.ReadToEnd();
                    xmlszoveg = beolvasott;
                }
                catch (XmlException)
                {
                }

                memoryStream.Close();
                xmlTextWriter.Close();
                // Files go in a szamlazzhu folder beside the executable, named with the restaurant
                // and order ids and ending in .xml, .pdf or .txt. Older XML and PDF files for the
                // same order are deleted first, so a PDF from an earlier run does not remain after
                // a failure.
                string directoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                directoryName += "//szamlazzhu";
                if (!Directory.Exists(directoryName))
                {
                    Directory.CreateDirectory(directoryName);
                }

                string xmlfajl = directoryName + "//" + etteremid.ToString() + "_" + asztalrendelesid.ToString() + ".xml";
                string valaszfajl = directoryName + "//" + etteremid.ToString() + "_" + asztalrendelesid.ToString() + ".pdf";
                if (File.Exists(xmlfajl))
                {
                    File.Delete(xmlfajl);
                }

                if (File.Exists(valaszfajl))
                {
                    File.Delete(valaszfajl);
                }

                File.WriteAllText(xmlfajl, xmlszoveg);
                byte[] xmladat = Encoding.UTF8.GetBytes(xmlszoveg);
                string hatarolo = "----------------------------" + DateTime.Now.Ticks.ToString("x");
                byte[] hatarsor = Encoding.ASCII.GetBytes("\r\n--" + hatarolo + "\r\n");
                byte[] zarosor = Encoding.ASCII.GetBytes("\r\n--" + hatarolo + "--");
                string generalmezo = "\r\n--" + hatarolo + "\r\nContent-Disposition: form-data; name=\"generate\";\r\n\r\nIssue invoice";
                byte[] generaladat = Encoding.UTF8.GetBytes(generalmezo);
                using (Stream tartalom = new MemoryStream())
                {
                    tartalom.Write(generaladat, 0, generaladat.Length);
                    // The file part names the full local path of the saved XML as its filename.
                    string fajlfejlec = "Content-Disposition: form-data; name=\"action-xmlagentxmlfile\"; filename=\"" + xmlfajl + "\"\r\n Content-Type: application/octet-stream\r\n\r\n";
                    byte[] fajlfejlecadat = Encoding.UTF8.GetBytes(fajlfejlec);
                    tartalom.Write(hatarsor, 0, hatarsor.Length);
                    tartalom.Write(fajlfejlecadat, 0, fajlfejlecadat.Length);
                    tartalom.Write(xmladat, 0, xmladat.Length);
                    tartalom.Write(zarosor, 0, zarosor.Length);
                    HttpWebRequest httpWebRequest = WebRequest.Create("https://www.szamlazz.hu/szamla/") as HttpWebRequest;
                    httpWebRequest.ContentType = "multipart/form-data; boundary=" + hatarolo;
                    httpWebRequest.Method = "POST";
                    httpWebRequest.KeepAlive = true;
                    httpWebRequest.Timeout = 5000;
                    using (Stream kimenet = httpWebRequest.GetRequestStream())
                    {
                        tartalom.Position = 0L;
                        byte[] buffer = new byte[tartalom.Length];
                        tartalom.Read(buffer, 0, buffer.Length);
                        tartalom.Close();
                        kimenet.Write(buffer, 0, buffer.Length);
                    }

                    string valasz = "";
                    using (Stream responseStream = (httpWebRequest.GetResponse() as HttpWebResponse).GetResponseStream())
                    {
                        valaszadat = ReadFully(responseStream);
                        valasz = Encoding.UTF8.GetString(valaszadat);
                    }

                    // When Program.Subs(valasz, 5) equals [ERR], the invoice was rejected. The
                    // first line of the reply, without the marker, is shown to the user, and the
                    // full reply is kept as a .txt beside the XML.
                    if (Program.Subs(valasz, 5) == "[ERR]")
                    {
                        string hibauzenet = valasz.Split('\r')[0].Replace("[ERR]", "");
                        MessageBox.Show(this, hibauzenet, "Figyelem");
                        valaszfajl = directoryName + "//" + etteremid.ToString() + "_" + asztalrendelesid.ToString() + ".txt";
                        File.WriteAllText(valaszfajl, valasz);
                        return 0;
                    }

                    // For a paper invoice, any reply without the error marker is written out as
                    // the PDF. For an e-invoice nothing is written, so okgomb_Click finds no file
                    // to print.
                    if (szamlazzhuszamlaadatok.eszamla == 0 && valaszadat != null)
                    {
                        valaszfajl = directoryName + "//" + etteremid.ToString() + "_" + asztalrendelesid.ToString() + ".pdf";
                        File.WriteAllBytes(valaszfajl, valaszadat);
                    }
                }

                // 1 is also returned for an e-invoice, where no file is written.
                return 1;
            }
            catch (Exception ex)
            {
                Program.form1.hiba(ex.Message + ex.StackTrace);
                return 0;
            }
        }

        /// <summary>
        /// Returns the lowest unit price among the list price, the order discount for the product's
        /// category, the second map's discount for that category, and termekar ×
        /// rend_kedvezmeny_szaz, each rounded to alappenzkerek + 2 decimals.
        /// ujtermek.kedvezmenyszazalek gets the largest percent seen. Example: price 1000, category
        /// 10 percent, multiplier 0.85 give candidates 900, 1000 and 850. The result is 850 with
        /// percent 15.
        /// </summary>
        public double kedvezmenycheck(double termekar, long termekid, long szuloid, double? rend_kedvezmeny_szaz, int kapkedvez, termekgridtyp_alap ujtermek)
        {
            try
            {
                // A product that does not accept discounts keeps its list price and a 0 percent.
                if (kapkedvez == 0)
                {
                    ujtermek.kedvezmenyszazalek = 0.0;
                    return termekar;
                }

                // Past this check, if just one of the maps is null, its ContainsKey throws and the
                // catch returns the list price.
                if (kedvezmeny_kategoria == null && vip_kedvezmeny_kategoria == null)
                {
                    ujtermek.kedvezmenyszazalek = 0.0;
                    return termekar;
                }

                // 1E+12 means no candidate, so Math.Min ignores the discounts that do not apply.
                double kategoriaar = 1E+12;
                double vipar = 1E+12;
                double sajatar = 1E+12;
                double maxszazalek = 0.0;
                if (kedvezmeny_kategoria.ContainsKey(szuloid))
                {
                    kategoriaar = Math.Round(termekar * (1.0 - kedvezmeny_kategoria[szuloid] / 100.0), Program.form1.alappenzkerek + 2, MidpointRounding.AwayFromZero);
                    if (kedvezmeny_kategoria[szuloid] > maxszazalek)
                    {
                        maxszazalek = kedvezmeny_kategoria[szuloid];
                    }
                }

                if (vip_kedvezmeny_kategoria.ContainsKey(szuloid))
                {
                    vipar = Math.Round(termekar * (1.0 - vip_kedvezmeny_kategoria[szuloid] / 100.0), Program.form1.alappenzkerek + 2, MidpointRounding.AwayFromZero);
                    if (vip_kedvezmeny_kategoria[szuloid] > maxszazalek)
                    {
                        maxszazalek = vip_kedvezmeny_kategoria[szuloid];
                    }
                }

                // rend_kedvezmeny_szaz is a price multiplier, not a percent: 0.85 means 15 percent
                // off, and 1 gives the list price and 0 percent.
                if (rend_kedvezmeny_szaz.HasValue)
                {
                    sajatar = Math.Round(termekar * rend_kedvezmeny_szaz.Value, Program.form1.alappenzkerek + 2, MidpointRounding.AwayFromZero);
                    if ((1.0 - rend_kedvezmeny_szaz.Value) * 100.0 > maxszazalek)
                    {
                        maxszazalek = (1.0 - rend_kedvezmeny_szaz.Value) * 100.0;
                    }
                }

                ujtermek.kedvezmenyszazalek = maxszazalek;
                return Math.Min(Math.Min(Math.Min(kategoriaar, vipar), termekar), sajatar);
            }
            catch (Exception ex)
            {
                Program.form1.hiba(ex.Message + ex.StackTrace);
                return termekar;
            }
        }

        /// <summary>
        /// Checks the e-mail only for e-invoices: it must be non-empty and contain @. The form
        /// fields are copied into the shared szamlazzhuszamlaadatok before szamlazas reads them. On
        /// success, a paper invoice's PDF is printed if the file exists and the form closes. On
        /// failure a message is shown and the form stays open for another try.
        /// </summary>
        private void okgomb_Click(object sender, EventArgs e)
        {
            try
            {
                szamlazzhuszamlaadatok.email = premail.Text.ToString();
                szamlazzhuszamlaadatok.eszamla = eszamla.Checked ? 1 : 0;
                if (szamlazzhuszamlaadatok.eszamla == 1 && (szamlazzhuszamlaadatok.email == "" || szamlazzhuszamlaadatok.email.IndexOf("@") == -1))
                {
                    MessageBox.Show(this, "Hibás e-mail cím", "Figyelem");
                    return;
                }

                szamlazzhuszamlaadatok.adoszam = prado.Text.ToString();
                szamlazzhuszamlaadatok.nev = prnev.Text.ToString();
                szamlazzhuszamlaadatok.varos = prvaros.Text.ToString();
                szamlazzhuszamlaadatok.ira = prira.Text.ToString();
                szamlazzhuszamlaadatok.cim = prcim.Text.ToString();
                int eredmeny = szamlazas();
                if (eredmeny == 0)
                {
                    MessageBox.Show(this, "Számlázás sikertelen!", "Figyelem!");
                }
                else
                {
                    if (szamlazzhuszamlaadatok.eszamla == 0)
                    {
                        // The path is rebuilt with the same pattern szamlazas used to save the
                        // PDF, so the two must change together.
                        string directoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "//szamlazzhu";
                        string pdfPath = directoryName + "//" + etteremid.ToString() + "_" + asztalrendelesid.ToString() + ".pdf";
                        if (File.Exists(pdfPath))
                        {
                            szamlanyomtatas(pdfPath);
                        }
                    }

                    Close();
                }
            }
            catch (Exception ex)
            {
                Program.form1.hiba(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Prints a PDF on the invoice printer configured for this restaurant and workstation. A
        /// tipus 1 printer is found by name among the installed printers, and any other type, or no
        /// configured row, opens a print dialog. Cancelling the dialog, finding no printer name, or
        /// any error falls back to the shell print verb for the file.
        /// </summary>
        public void szamlanyomtatas(string Filepath)
        {
            string printerName = "";
            try
            {
                printertype printer = new printertype();
                using (MySqlConnection mySqlConnection = new MySqlConnection(Program.form1.DBdstring))
                {
                    mySqlConnection.Open();
                    // Only the first matching row is read. Without one, printer keeps the values
                    // printertype gives it.
                    string cmdText = "SELECT * FROM printer_gep_szamla JOIN printer ON printer_id = printerid AND printer_gep_szamla_etteremid = printer_etteremid WHERE printer_gep_szamla_etteremid = @etteremid AND  gep_id = @gepid";
                    using (MySqlCommand mySqlCommand = new MySqlCommand(cmdText, mySqlConnection))
                    {
                        mySqlCommand.Parameters.AddWithValue("@etteremid", etteremid);
                        mySqlCommand.Parameters.AddWithValue("@gepid", Program.form1.gepid);
                        using (MySqlDataReader mySqlDataReader = mySqlCommand.ExecuteReader())
                        {
                            if (mySqlDataReader.HasRows)
                            {
                                mySqlDataReader.Read();
                                if (!DBNull.Value.Equals(mySqlDataReader["karakterszam"]))
                                {
                                    printer.karakterszam = Convert.ToInt32(mySqlDataReader["karakterszam"]);
                                }

                                if (DBNull.Value.Equals(mySqlDataReader["eleje_sor_szam"]))
                                {
                                    printer.eleje_sor_szam = 0;
                                }
                                else
                                {
                                    printer.eleje_sor_szam = Convert.ToInt32(mySqlDataReader["eleje_sor_szam"]);
                                }

                                if (DBNull.Value.Equals(mySqlDataReader["vege_sor_szam"]))
                                {
                                    printer.vege_sor_szam = 0;
                                }
                                else
                                {
                                    printer.vege_sor_szam = Convert.ToInt32(mySqlDataReader["vege_sor_szam"]);
                                }

                                printer.tipus = Convert.ToInt32(mySqlDataReader["tipus"]);
                                if (DBNull.Value.Equals(mySqlDataReader["margo"]))
                                {
                                    printer.margo = 0;
                                }
                                else
                                {
                                    printer.margo = Convert.ToInt32(mySqlDataReader["margo"]);
                                }

                                if (DBNull.Value.Equals(mySqlDataReader["printernev"]))
                                {
                                    printer.printernev = "";
                                }
                                else
                                {
                                    printer.printernev = mySqlDataReader["printernev"].ToString();
                                }

                                // For tipus 2 the ip column holds host or host:port, and 9100 is
                                // used when no port is given. int.Parse throws on a non-numeric
                                // port, which leads to the shell fallback.
                                if (printer.tipus == 2)
                                {
                                    string[] ipParts = mySqlDataReader["ip"].ToString().Split(':');
                                    if (ipParts.Length == 1)
                                    {
                                        printer.ip = ipParts[0];
                                        printer.port = 9100;
                                    }
                                    else
                                    {
                                        printer.ip = ipParts[0];
                                        printer.port = int.Parse(ipParts[1]);
                                    }
                                }
                                else if (printer.tipus == 3)
                                {
                                    printer.ip = mySqlDataReader["ip"].ToString();
                                }
                            }
                        }
                    }
                }

                // printer was created above, so the null test always passes.
                if (printer != null && printer.tipus == 1)
                {
                    int talalt = 0;
                    foreach (string installedPrinter in PrinterSettings.InstalledPrinters)
                    {
                        // The match is a lowercase ordinal substring test, and the first installed
                        // printer that matches wins. An empty printernev matches the first
                        // installed printer, because IndexOf of an empty string returns 0.
                        if (installedPrinter != null && installedPrinter.ToLower().IndexOf(printer.printernev.ToLower(), StringComparison.Ordinal) != -1 && talalt == 0)
                        {
                            printerName = installedPrinter;
                            talalt = 1;
                        }
                    }
                }
                else
                {
                    PrintDialog printDialog = new PrintDialog();
                    DialogResult dialogResult = printDialog.ShowDialog();
                    if (dialogResult == DialogResult.OK)
                    {
                        printerName = printDialog.PrinterSettings.PrinterName;
                    }
                    else
                    {
                        try
                        {
                            Process folyamat = new Process();
                            folyamat.StartInfo = new ProcessStartInfo { CreateNoWindow = true, Verb = "print", FileName = Filepath };
                            folyamat.Start();
                        }
                        catch (Exception ex)
                        {
                            Program.form1.hiba(ex.Message + ex.StackTrace);
                        }

                        return;
                    }
                }

                if (printerName != "")
                {
                    // PdfiumViewer renders the PDF into a PrintDocument. StandardPrintController
                    // prints without showing a progress dialog.
                    using (PdfDocument pdfDocument = PdfDocument.Load(Filepath))
                    {
                        using (PrintDocument printDocument = pdfDocument.CreatePrintDocument())
                        {
                            printDocument.PrinterSettings.PrintFileName = Filepath;
                            printDocument.PrinterSettings.PrinterName = printerName;
                            printDocument.DocumentName = Filepath;
                            printDocument.PrintController = new StandardPrintController();
                            printDocument.Print();
                        }
                    }
                }
                else
                {
                    // With no printer name, the file goes to the shell print verb, which uses the
                    // application registered for PDF files.
                    Process folyamat = new Process();
                    folyamat.StartInfo = new ProcessStartInfo { CreateNoWindow = true, Verb = "print", FileName = Filepath };
                    folyamat.Start();
                }
            }
            catch (Exception ex2)
            {
                // The printer name is added to the log to show which printer failed. The shell
                // print fallback is then tried once, and its own failure is only logged.
                Program.form1.hiba(ex2.Message + ex2.StackTrace + printerName);
                try
                {
                    Process folyamat = new Process();
                    folyamat.StartInfo = new ProcessStartInfo { CreateNoWindow = true, Verb = "print", FileName = Filepath };
                    folyamat.Start();
                }
                catch (Exception ex3)
                {
                    Program.form1.hiba(ex3.Message + ex3.StackTrace);
                }
            }
        }

        /// <summary>
        /// Clears all buyer fields and the e-invoice box. Clearing prado raises TextChanged, and
        /// with 0 characters that does not restart the lookup.
        /// </summary>
        private void gomb511_Click(object sender, EventArgs e)
        {
            try
            {
                prnev.Text = "";
                prado.Text = "";
                prcim.Text = "";
                premail.Text = "";
                eszamla.Checked = false;
                prvaros.Text = "";
                prira.Text = "";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closes the dialog without invoicing, and nothing is written to szamlazzhuszamlaadatok.
        /// </summary>
        private void gomb513_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the timer, before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the tax-number, name, postal code, city, address and e-mail fields, the
        /// e-invoice box, the clear, OK and cancel buttons, and the 500 ms lookup timer, which
        /// starts stopped. It also wires the text-change, click, tick and paint handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(szamlazzhu));
            this.extramodosf = new System.Windows.Forms.Label();
            this.prado = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.prnev = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.prira = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.prvaros = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.prcim = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.premail = new System.Windows.Forms.TextBox();
            this.eszamla = new System.Windows.Forms.CheckBox();
            this.gomb511 = new RalnoBex.Gomb51();
            this.okgomb = new RalnoBex.Gomb51();
            this.gomb513 = new RalnoBex.Gomb51();
            this.szamlazztimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // extramodosf
            // 
            this.extramodosf.AutoSize = true;
            this.extramodosf.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.extramodosf.Location = new System.Drawing.Point(12, 18);
            this.extramodosf.Name = "extramodosf";
            this.extramodosf.Size = new System.Drawing.Size(187, 17);
            this.extramodosf.TabIndex = 40;
            this.extramodosf.Text = "Adószám: (Kötőjelek nélkül):";
            // 
            // prado
            // 
            this.prado.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.prado.Location = new System.Drawing.Point(205, 15);
            this.prado.Name = "prado";
            this.prado.Size = new System.Drawing.Size(253, 23);
            this.prado.TabIndex = 39;
            this.prado.TextChanged += new System.EventHandler(this.prado_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label1.Location = new System.Drawing.Point(12, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 17);
            this.label1.TabIndex = 42;
            this.label1.Text = "Név:";
            // 
            // prnev
            // 
            this.prnev.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.prnev.Location = new System.Drawing.Point(55, 55);
            this.prnev.Name = "prnev";
            this.prnev.Size = new System.Drawing.Size(403, 23);
            this.prnev.TabIndex = 41;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label2.Location = new System.Drawing.Point(12, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 17);
            this.label2.TabIndex = 44;
            this.label2.Text = "Irányító szám:";
            // 
            // prira
            // 
            this.prira.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.prira.Location = new System.Drawing.Point(113, 95);
            this.prira.Name = "prira";
            this.prira.Size = new System.Drawing.Size(75, 23);
            this.prira.TabIndex = 43;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label3.Location = new System.Drawing.Point(202, 98);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 17);
            this.label3.TabIndex = 46;
            this.label3.Text = "Város:";
            // 
            // prvaros
            // 
            this.prvaros.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.prvaros.Location = new System.Drawing.Point(257, 95);
            this.prvaros.Name = "prvaros";
            this.prvaros.Size = new System.Drawing.Size(201, 23);
            this.prvaros.TabIndex = 45;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label4.Location = new System.Drawing.Point(12, 136);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 17);
            this.label4.TabIndex = 48;
            this.label4.Text = "Cím:";
            // 
            // prcim
            // 
            this.prcim.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.prcim.Location = new System.Drawing.Point(55, 133);
            this.prcim.Name = "prcim";
            this.prcim.Size = new System.Drawing.Size(403, 23);
            this.prcim.TabIndex = 47;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label5.Location = new System.Drawing.Point(12, 179);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 17);
            this.label5.TabIndex = 50;
            this.label5.Text = "E-mail:";
            // 
            // premail
            // 
            this.premail.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.premail.Location = new System.Drawing.Point(69, 176);
            this.premail.Name = "premail";
            this.premail.Size = new System.Drawing.Size(296, 23);
            this.premail.TabIndex = 49;
            // 
            // eszamla
            // 
            this.eszamla.AutoSize = true;
            this.eszamla.Location = new System.Drawing.Point(390, 179);
            this.eszamla.Name = "eszamla";
            this.eszamla.Size = new System.Drawing.Size(68, 17);
            this.eszamla.TabIndex = 51;
            this.eszamla.Text = "E-számla";
            this.eszamla.UseVisualStyleBackColor = true;
            // 
            // gomb511
            // 
            this.gomb511.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gomb511.BackgroundImage")));
            this.gomb511.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gomb511.ForeColor = System.Drawing.Color.White;
            this.gomb511.Location = new System.Drawing.Point(15, 215);
            this.gomb511.MaximumSize = new System.Drawing.Size(500, 51);
            this.gomb511.MinimumSize = new System.Drawing.Size(0, 51);
            this.gomb511.Name = "gomb511";
            this.gomb511.Size = new System.Drawing.Size(119, 51);
            this.gomb511.TabIndex = 52;
            this.gomb511.Text = "Adatok törlése";
            this.gomb511.UseVisualStyleBackColor = true;
            this.gomb511.Click += new System.EventHandler(this.gomb511_Click);
            // 
            // okgomb
            // 
            this.okgomb.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("okgomb.BackgroundImage")));
            this.okgomb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.okgomb.ForeColor = System.Drawing.Color.White;
            this.okgomb.Location = new System.Drawing.Point(177, 215);
            this.okgomb.MaximumSize = new System.Drawing.Size(500, 51);
            this.okgomb.MinimumSize = new System.Drawing.Size(0, 51);
            this.okgomb.Name = "okgomb";
            this.okgomb.Size = new System.Drawing.Size(119, 51);
            this.okgomb.TabIndex = 53;
            this.okgomb.Text = "Ok";
            this.okgomb.UseVisualStyleBackColor = true;
            this.okgomb.Click += new System.EventHandler(this.okgomb_Click);
            // 
            // gomb513
            // 
            this.gomb513.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gomb513.BackgroundImage")));
            this.gomb513.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gomb513.ForeColor = System.Drawing.Color.White;
            this.gomb513.Location = new System.Drawing.Point(339, 215);
            this.gomb513.MaximumSize = new System.Drawing.Size(500, 51);
            this.gomb513.MinimumSize = new System.Drawing.Size(0, 51);
            this.gomb513.Name = "gomb513";
            this.gomb513.Size = new System.Drawing.Size(119, 51);
            this.gomb513.TabIndex = 54;
            this.gomb513.Text = "Mégsem";
            this.gomb513.UseVisualStyleBackColor = true;
            this.gomb513.Click += new System.EventHandler(this.gomb513_Click);
            // 
            // szamlazztimer
            // 
            this.szamlazztimer.Interval = 500;
            this.szamlazztimer.Tick += new System.EventHandler(this.szamlazztimer_Tick);
            // 
            // szamlazzhu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ClientSize = new System.Drawing.Size(487, 288);
            this.ControlBox = false;
            this.Controls.Add(this.gomb513);
            this.Controls.Add(this.okgomb);
            this.Controls.Add(this.gomb511);
            this.Controls.Add(this.eszamla);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.premail);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.prcim);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.prvaros);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.prira);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.prnev);
            this.Controls.Add(this.extramodosf);
            this.Controls.Add(this.prado);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "szamlazzhu";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "szamlazzhu";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.modositovalaszt_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
