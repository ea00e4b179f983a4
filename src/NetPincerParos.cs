/*
 * Lets the user pair items from one of three online menu sources with local packagings and
 * modifiers in a MySQL database, restaurant by restaurant. The source type is fixed by hptipus at
 * construction, and Load must run first because it sets fm from the MDI parent, fills the
 * restaurant selector and triggers the first download. Choosing a restaurant downloads its menu
 * (XML for types 1 and 2, JSON otherwise) into the grid. netpincertermekfrissit then marks each
 * grid row whose code is already stored on a local item. Clicking a row's button either opens a
 * search dialog and writes the chosen pairing, or removes the existing one; each write runs in one
 * transaction and is followed by a refresh of the marks.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

using System.IO;


using System.Net;
using HtmlAgilityPack;

using System.Xml.Serialization;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System.Text;



namespace RalnoBex
{
    public partial class netpincerparos : Form
    {
        /// <summary>
        /// The MDI parent cast to Form1. It stays null until Load runs, so every handler that reads
        /// its connection string, lists or hiba method depends on Load having run first.
        /// </summary>
        public  Form1 fm;
        /// <summary>
        /// The restaurant list for the current source type, taken by reference from fm in Load.
        /// Each matching entry's etteremnev is copied into a selector item as apikulcs.
        /// </summary>
        public List<etteremtipus> netpincerlista = null;
        /// <summary>
        /// Source type: 1 and 2 select the two XML menu sources and their own id columns, and any
        /// other value takes the JSON branch and the honlap columns.
        /// </summary>
        public int hptipus; 


        /// <summary>
        /// The source type is set here for the window's lifetime; nothing else in this class
        /// assigns hptipus.
        /// </summary>
        public netpincerparos(int hptipus)
        {
            // ServicePointManager settings are static, so these two lines affect every later
            // WebClient request in the process, not only this window's. TLS 1.2 becomes the only
            // protocol offered, and the Expect: 100-continue handshake stays on.
            System.Net.ServicePointManager.Expect100Continue = true;
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            this.hptipus = hptipus;

            // Creates the grid, selector and label from the designer file; data loading waits for
            // Load.
            InitializeComponent();
        }
        



        /// <summary>
        /// Reloads the grid for the selected restaurant. It downloads the source's menu text,
        /// parses it into one row per item with category, name, price and code, and then calls
        /// netpincertermekfrissit to mark rows already paired in the database. Load calls it
        /// directly once after binding, and the selector calls it on every later change.
        /// </summary>
        private void etteremlista_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Holds the downloaded menu text; every download branch below assigns it before
                // parsing.
                string sh = "";
                string dsban = "";
                // An empty selector reports -1. Returning here keeps the old rows and avoids
                // casting a null SelectedItem below.
                if (etteremlista.SelectedIndex == -1)
                    return;
                // Rows are cleared before the download, so if the request or the parse fails the
                // grid stays empty rather than showing the previous restaurant's menu.
                netpincertermekek.Rows.Clear();
                // Download and parse are split by the same hptipus test, so each source's text
                // always reaches its own parser.
                if (hptipus == 1)
                {
                    // Each request gets its own WebClient, which the using block disposes once the
                    // string has been read.
                    using (WebClient wc = new WebClient())
                    {
                        // Response bytes are decoded as UTF-8 whatever encoding the server
                        // declares, so accented item names are read as UTF-8.
                        wc.Encoding = Encoding.UTF8;
                        // The key is the apikulcs stored on the selected item, which Load copied
                        // from the source list entry's etteremnev.
                        string kulcs = ((netpincertipus)etteremlista.SelectedItem).apikulcs;
                        // Two specific key values are replaced by a third before the request; any
                        // other key is sent as stored.
                        if (kulcs == "NETPINCER_API_KEY_A")
                            kulcs = "NETPINCER_API_KEY_SHARED";
                        if (kulcs == "NETPINCER_API_KEY_B")
                            kulcs = "NETPINCER_API_KEY_SHARED";
                        // fm.platformcim receives a setting name and a built-in address with the
                        // key appended, and the string it returns is fetched. The download runs
                        // synchronously on the UI thread, so the window does not respond until it
                        // ends.
                        sh = wc.DownloadString(fm.platformcim("netpincerurl", "https://www.netpincer.hu/xml/v2/menu/?api-key=" + kulcs));
                    }
                }
                else if (hptipus == 2)
                {
                    using (WebClient wc = new WebClient())
                    {
                        wc.Encoding = Encoding.UTF8;
                        string kulcs = ((netpincertipus)etteremlista.SelectedItem).apikulcs;
                        // Same pattern for the second source, with its own setting name; the
                        // stored key is sent unchanged.
                        sh = wc.DownloadString(fm.platformcim("ehenhalokurl", "https://www.ehenhalok.hu/xml/v1/items/?api-key=" + kulcs));


                    }
                }
                else
                {
                    using (WebClient wc = new WebClient())
                    {
                        wc.Encoding = Encoding.UTF8;
                        // The third source uses one fixed address for every restaurant; nothing
                        // from the selected item goes into this request.
                        sh = wc.DownloadString(fm.platformcim("honlapurl", "https://webshop.example/wc-json-data-export-developer-page/?key=WEBSHOP_EXPORT_KEY"));
                        
                        
                        

                    }
                }
                if (hptipus == 1)
                {
                    // result is replaced by the deserialized object; if Deserialize throws,
                    // control goes to the catch and no rows are added.
                    xmldeser result = null; ;
                    // XmlSerializer maps the menu XML onto xmldeser. A document that does not fit
                    // that shape makes Deserialize throw InvalidOperationException, which the
                    // catch below reports.
                    XmlSerializer serializer = new XmlSerializer(typeof(xmldeser));
                    using (TextReader reader = new StringReader(sh))
                    {
                        result = (xmldeser)serializer.Deserialize(reader);
                    }


                    // Rows are added category by category in document order. GetLength(0) on these
                    // one-dimensional arrays is simply their length.
                    for (int j = 0; j < result.category.GetLength(0); j++)
                    {
                        // Items keep their order within the category, so grid order matches the
                        // menu file.
                        for (int k = 0; k < result.category[j].item.GetLength(0); k++)
                        {
                            // Only the first item of each category carries the category name;
                            // later items get an empty string, so the column reads like a group
                            // heading. For category A with items x and y, the rows are (A, x) and
                            // ("", y).
                            if (k == 0)
                            {
                                // Values fill the first four columns in order: kategoria,
                                // termeknev, ar and code. The hidden termeknev2,
                                // termekkiszerelesid and tipus cells stay empty until
                                // netpincertermekfrissit fills them.
                                netpincertermekek.Rows.Add(new object[] { result.category[j].name, result.category[j].item[k].name,
                                                                         result.category[j].item[k].price, result.category[j].item[k].code
                                                                       });
                            }
                            else
                            {
                                // Follow-on rows of the same category leave kategoria blank but
                                // keep the same layout for name, price and code.
                                netpincertermekek.Rows.Add(new object[] { "", result.category[j].item[k].name,
                                                                         result.category[j].item[k].price, result.category[j].item[k].code
                                                                       });
                            }
                        }
                    }
                }
                else if (hptipus == 2)
                {
                    // Second XML source: same row layout, but the item's id fills the code column
                    // instead of a code field.
                    ehendeser result = null; ;
                    XmlSerializer serializer = new XmlSerializer(typeof(ehendeser));
                    using (TextReader reader = new StringReader(sh))
                    {
                        // A failure here also lands in the outer catch, leaving the grid empty.
                        result = (ehendeser)serializer.Deserialize(reader);
                    }




                    // Category grouping works exactly as in the first branch: only the first item
                    // of each category shows the category name.
                    for (int j = 0; j < result.category.GetLength(0); j++)
                    {
                        for (int k = 0; k < result.category[j].item.GetLength(0); k++)
                        {
                            if (k == 0)
                            {
                                netpincertermekek.Rows.Add(new object[] { result.category[j].name, result.category[j].item[k].name,
                                                                         result.category[j].item[k].price, result.category[j].item[k].id
                                                                       });
                            }
                            else
                            {
                                netpincertermekek.Rows.Add(new object[] { "", result.category[j].item[k].name,
                                                                         result.category[j].item[k].price, result.category[j].item[k].id
                                                                       });
                            }
                        }
                    }
                }
                else
                {
                    // The JSON source has a flat menu with no categories, so kategoria is always
                    // empty and product_id becomes the code.
                    hpmenutype result = JsonConvert.DeserializeObject<hpmenutype>(sh);
                    for (int j = 0; j < result.menu.GetLength(0); j++)
                    {
                        // One row per menu entry in file order, with the product name and price as
                        // text from the JSON.
                        netpincertermekek.Rows.Add(new object[] { "", result.menu[j].product_name,
                                                                         result.menu[j].product_price, result.menu[j].product_id
                                                                       });
                    }
                }
                // Pairing marks are applied only after every row exists, because each database row
                // is matched by scanning all grid rows.
                netpincertermekfrissit();
            }
            catch (Exception ex)
            {
                // Any failure, whether from the network, the parser or the SelectedItem cast, goes
                // to fm.hiba with the form name, message and stack trace. Rows added before the
                // failure stay in the grid.
                fm.hiba(this.Name + ex.Message + " " + ex.StackTrace);
            }



        }
        /// <summary>
        /// Resets every row to unpaired. It then reads all local items of the selected restaurant,
        /// and those with restaurant id -100, that carry a code for this source, and marks each
        /// grid row whose code matches. It is called after every download and after every write in
        /// the click handler.
        /// </summary>
        public void netpincertermekfrissit()
        {
            try
            {
                // One connection per refresh, closed by the using block; fm.DBdstring supplies the
                // connection string.
                using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                {
                    conn.Open();

                    
                        this.SuspendLayout();
                        // Reset pass: each row starts as unpaired with a 'Keresés' button and a
                        // white background, so pairings removed since the last refresh disappear
                        // from the grid.
                        for (int i = 0; i < netpincertermekek.Rows.Count; i++)
                        {
                            netpincertermekek.Rows[i].Cells["netpkereses"].Value = "Keresés";
                            netpincertermekek.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                            // Clearing termekkiszerelesid matters most, because the click handler
                            // reads an empty value as unpaired.
                            netpincertermekek.Rows[i].Cells["termeknev2"].Value = null;
                            netpincertermekek.Rows[i].Cells["termekkiszerelesid"].Value = null;
                            netpincertermekek.Rows[i].Cells["tipus"].Value = null;
                        }


                        // The restaurant id of the selected item is the only parameter of every
                        // query below.
                        long ettermekid = ((netpincertipus)etteremlista.SelectedItem).ettermekid;

                        string sqlstring = "";
                        // Type 1 query: the first half lists packagings, with product and
                        // packaging names and tipus 1; the second half lists modifiers, with an
                        // empty packaging name and tipus 2. Rows with restaurant id -100 match
                        // alongside the selected restaurant's own rows. For a negative
                        // termekkiszerelesid, the code is read from the LEFT JOINed pult_ar row
                        // (helyszin_id 16, this restaurant) instead of from the packaging. The
                        // alias netpincerazon lets the reader loop below treat all three queries
                        // alike. UNION drops exact duplicate rows.
                        if (hptipus == 1)
                            sqlstring = "SELECT nev, kiszerelesnev, termekkiszerelesid, 1 as tipus, IF(termekkiszerelesid < 0, npazon, netpincerazon) as netpincerazon FROM termek " +
                                              " JOIN termek_kiszereles on termekid = termek_id AND (termek_etteremid = termek_kiszereles_etteremid OR termek_kiszereles_etteremid = -100) " +
                                              " JOIN kiszereles on (kiszereles_etteremid = -100 OR kiszereles_etteremid = termek_etteremid) AND kiszerelesid = kiszereles_id " +
                                              " LEFT JOIN termek_kiszereles_pult_ar ON helyszin_id = 16 AND termek_kiszereles_pult_ar_etteremid = @ettermekid AND termekkiszereles_id = termekkiszerelesid " +
                                              " WHERE (termek_etteremid = -100 OR  termek_etteremid = @ettermekid) AND (netpincerazon is not null OR npazon IS NOT NULL) " +
                                              " UNION " +
                                              " SELECT modosito_nev, '', modositoid, 2 , netpincerazonm FROM   modositok WHERE (modositok_etteremid = -100 OR modositok_etteremid = @ettermekid" +
                                              ") AND netpincerazonm is not null ";
                        else if (hptipus == 2)
                            sqlstring = "SELECT nev, kiszerelesnev, termekkiszerelesid, 1 as tipus, ehenhalokazon as netpincerazon FROM termek " + 
                                              " JOIN termek_kiszereles on termekid = termek_id AND (termek_etteremid = termek_kiszereles_etteremid OR termek_kiszereles_etteremid = -100) " +
                                              " JOIN kiszereles on (kiszereles_etteremid = -100 OR kiszereles_etteremid = termek_etteremid) AND kiszerelesid = kiszereles_id " +
                                              " WHERE (termek_etteremid = -100 OR  termek_etteremid = @ettermekid) AND ehenhalokazon is not null " +
                                              " UNION " +
                                              " SELECT modosito_nev, '', modositoid, 2 , ehenhalokazonm as netpincerazonm FROM   modositok WHERE (modositok_etteremid = -100 OR modositok_etteremid = @ettermekid" +
                                              ") AND ehenhalokazonm is not null ";
                        else
                            sqlstring = "SELECT nev, kiszerelesnev, termekkiszerelesid, 1 as tipus, honlapazon as netpincerazon FROM termek " +
                                              " JOIN termek_kiszereles on termekid = termek_id AND (termek_etteremid = termek_kiszereles_etteremid OR termek_kiszereles_etteremid = -100) " +
                                              " JOIN kiszereles on (kiszereles_etteremid = -100 OR kiszereles_etteremid = termek_etteremid) AND kiszerelesid = kiszereles_id " +
                                              " WHERE (termek_etteremid = -100 OR  termek_etteremid = @ettermekid) AND honlapazon is not null " +
                                              " UNION " +
                                              " SELECT modosito_nev, '', modositoid, 2 , honlapazonm as netpincerazonm FROM   modositok WHERE (modositok_etteremid = -100 OR modositok_etteremid = @ettermekid" +
                                              ") AND honlapazonm is not null ";


                        using (MySqlCommand cmd = new MySqlCommand(sqlstring, conn))
                        {
                            // The same @ettermekid value fills every occurrence in both halves of
                            // the UNION.
                            cmd.Parameters.AddWithValue("@ettermekid", ettermekid);
                            using (MySqlDataReader rdr = cmd.ExecuteReader())
                            {
                                // Each database row is matched against the grid independently. If
                                // two database rows carry the same code, the later one overwrites
                                // the names and ids written by the earlier one.
                                while (rdr.Read())
                                {
                                    // talalat stops the scan at the first grid row with this code,
                                    // so a code listed twice in the menu marks only the upper row.
                                    // For example, grid codes 'A', 'B', 'A' and one database row
                                    // with 'A' mark row 0 only.
                                    int talalat = 0;
                                    for (int j = 0; j < netpincertermekek.Rows.Count && talalat == 0; j++)
                                    {
                                        // Exact string comparison of the two codes as text; a
                                        // difference in case or surrounding spaces leaves the row
                                        // unpaired.
                                        if (netpincertermekek.Rows[j].Cells["code"].Value.ToString() == rdr["netpincerazon"].ToString())
                                        {
                                            // The local name joins the product name and the
                                            // packaging name, which is empty for modifiers and
                                            // leaves a trailing space. The result is passed
                                            // through ekezetconvert.
                                            netpincertermekek.Rows[j].Cells["termeknev2"].Value = ekezetconvert(rdr["nev"].ToString() + " " + rdr["kiszerelesnev"].ToString());
                                            // termekkiszerelesid now holds either a packaging id
                                            // or, for tipus 2, a modifier id. The click handler
                                            // treats any non-empty value as paired and reads tipus
                                            // to decide which table to clear.
                                            netpincertermekek.Rows[j].Cells["termekkiszerelesid"].Value = rdr["termekkiszerelesid"].ToString();
                                            netpincertermekek.Rows[j].Cells["tipus"].Value = rdr["tipus"].ToString();
                                            // The button text switches to 'Törlés' and the row
                                            // turns light green; a click on such a row takes the
                                            // removal branch.
                                            netpincertermekek.Rows[j].Cells["netpkereses"].Value = "Törlés";
                                            netpincertermekek.Rows[j].DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
                                            talalat = 1;
                                        }
                                    }

                                }
                            }
                        }


                    
                }
            }
            catch (Exception ex)
            {
                // An error stops the refresh where it occurs, so rows may be only partly marked;
                // it is reported through fm.hiba like the other handlers.
                fm.hiba(this.Name + ex.Message + " " + ex.StackTrace);
            }
        }
        /// <summary>
        /// Repairs text whose UTF-8 bytes were read as code page 1252: the string is turned back
        /// into those 1252 bytes and decoded again as UTF-8. For example, 'é' in UTF-8 is C3 A9;
        /// read as 1252 it shows as 'Ã©'; encoding 'Ã©' to 1252 gives C3 A9 again, which UTF-8
        /// decodes to 'é'. Plain ASCII passes through unchanged.
        /// </summary>
        public static string ekezetconvert(string utf16String)
        {
            // Each character becomes one 1252 byte, so the byte array has the same length as the
            // string.
            byte[] utf8Bytes = System.Text.Encoding.GetEncoding(1252).GetBytes(utf16String);
            // Bytes that do not form valid UTF-8 sequences, such as a lone E9 from an already
            // correct 'é', decode to the replacement character.
            utf16String = System.Text.Encoding.UTF8.GetString(utf8Bytes);
            return utf16String;
        }

        /// <summary>
        /// Runs once when the window opens inside its MDI parent. It sets the title, takes fm from
        /// MdiParent, picks the source's restaurant list, builds the selector items and loads the
        /// first restaurant's menu.
        /// </summary>
        private void netpincerparos_Load(object sender, EventArgs e)
        {
            // The title follows the same hptipus split as the rest of the class, so any value
            // other than 1 or 2 is titled as the third source.
            if (hptipus == 1)
                this.Text = "NetPincér termék párosítás";
            else if (hptipus == 2)
                this.Text = "ÉhenHalok termék párosítás";
            else
                this.Text = "Honlap termék párosítás";
            // MdiParent is read here rather than in the constructor. A null parent leaves fm null,
            // and a parent of another type makes the cast throw outside the try below.
            fm = (Form1)MdiParent;

            // Double buffering reduces flicker from the full-window rounded panels drawn in Paint.
            DoubleBuffered = true;
            try
            {
                // With no restaurants registered for this source, the window closes before
                // anything is bound or downloaded.
                if (hptipus == 1 && (fm.netpincerlist == null || fm.netpincerlist.Count == 0))
                    { Close(); return; }

                if (hptipus == 2 && (fm.ehenhaloklist == null || fm.ehenhaloklist.Count == 0))
                    { Close(); return; }

                if (hptipus == 3 && (fm.honlaplist == null || fm.honlaplist.Count == 0))
                    { Close(); return; }

                // netpincerlista refers to fm's own list object, so changes fm makes to that list
                // are visible here.
                if (hptipus == 1)
                    netpincerlista = fm.netpincerlist;
                else if (hptipus == 2)
                    netpincerlista = fm.ehenhaloklist;
                else
                    netpincerlista = fm.honlaplist;
                // Each selector item pairs a restaurant from fm.etteremlista with a matching
                // source entry. A restaurant is included when fm.aktetteremid is -100 or equals
                // its id, once per source entry with that id, so two entries for one restaurant
                // give two items. ettermekid and the display name come from fm.etteremlista, and
                // apikulcs from the source entry's etteremnev.
                List<netpincertipus> ettar = new List<netpincertipus>();
                for (int i = 0; i < fm.etteremlista.GetLength(0); i++)
                {
                    if (fm.aktetteremid == -100 || fm.aktetteremid == fm.etteremlista[i].ettermekid)
                    {
                        for (int j = 0; j < netpincerlista.Count; j++)
                        {
                            if (netpincerlista[j].ettermekid == fm.etteremlista[i].ettermekid)
                            {
                                netpincertipus npet = new netpincertipus();
                                npet.ettermekid = fm.etteremlista[i].ettermekid;
                                npet.etteremnev = fm.etteremlista[i].etteremnev;
                                npet.apikulcs = netpincerlista[j].etteremnev;
                                ettar.Add(npet);
                            }
                        }
                    }

                }
                // The handler is detached while DataSource, DisplayMember and ValueMember are set.
                // Binding changes the selection and would otherwise start a download on a
                // half-configured control.
                etteremlista.SelectedIndexChanged -= new System.EventHandler(this.etteremlista_SelectedIndexChanged);
                etteremlista.DataSource = ettar;
                // etteremnev is shown and ettermekid is the value; the handlers cast SelectedItem
                // to netpincertipus rather than reading SelectedValue.
                etteremlista.DisplayMember = "etteremnev";
                etteremlista.ValueMember = "ettermekid";
                // Close() here does not end this method. With no items SelectedIndex is -1, so the
                // direct call below returns at once.
                if (etteremlista.Items.Count == 0)
                    Close();
                etteremlista.SelectedIndexChanged += new System.EventHandler(this.etteremlista_SelectedIndexChanged);
                // The handler is called directly once, with null event args, to load the first
                // restaurant now that binding is complete.
                etteremlista_SelectedIndexChanged(this, null);

                // With a single restaurant there is nothing to choose, so the label and selector
                // are hidden and the grid moves up. meretvaltas then places the grid 25 px from
                // the top.
                if (etteremlista.Items.Count == 1)
                {
                    etteremfield.Visible = false;
                    etteremlista.Visible = false;
                    netpincertermekek.Top = etteremfield.Top;
                }

                // Sizes the grid for the current client area; Resize calls the same method on
                // every later size change.
                meretvaltas();
            }
            catch (Exception ex)
            {
                // fm was set before the try, so errors here are reported through it unless the
                // cast left it null.
                fm.hiba(this.Name + ex.Message + " " + ex.StackTrace);
            }






        }

        /// <summary>
        /// Fits the grid to the window, keeping the designer's left edge at 25, so width is client
        /// width minus 50, with a 25 px bottom margin. With the designer's 758 x 622 client size
        /// and a visible selector whose bottom is at 49: Top 59, Height 622 - 59 - 25 = 538, Width
        /// 708. With the selector hidden: Top 25, Height 572.
        /// </summary>
        public void meretvaltas()
        {
            try
            {



                // A minimized window would make the computed height negative, so layout waits
                // until the window is restored; Resize fires again then.
                if (WindowState == FormWindowState.Minimized)
                    return;
                this.SuspendLayout();

                // The selector's visibility, set in Load, decides whether the grid sits under it
                // or at the top margin.
                if (etteremlista.Visible)
                {
                    netpincertermekek.Top = etteremlista.Bottom + 10;
                    netpincertermekek.Height = ClientSize.Height - netpincertermekek.Top - 25;
                    netpincertermekek.Width = ((ClientSize.Width - 50));
                }
                else
                {
                    netpincertermekek.Top = 25;
                    netpincertermekek.Height = ClientSize.Height - netpincertermekek.Top - 25;
                    netpincertermekek.Width = ((ClientSize.Width - 50));
                }

                this.ResumeLayout();

                // Invalidate makes Paint redraw the backdrop panels to match the grid's new
                // bounds.
                Invalidate();
            }
            catch (Exception ex)
            {
                // Resize can fire before Load has set fm, so this report depends on fm already
                // being assigned.
                fm.hiba(this.Name + ex.Message + " " + ex.StackTrace);
            }

        }

        /// <summary>
        /// Clears the window reference that fm keeps for this source type, using the same hptipus
        /// split as the rest of the class.
        /// </summary>
        private void netpincerparos_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (hptipus == 1)
                fm.netpincerparosform = null;
            else if (hptipus == 2)
                fm.ehenparosform = null;
            else
                fm.honlapparosform = null;
        }

        /// <summary>
        /// Handles the grid's button column only. An unpaired row (empty termekkiszerelesid) opens
        /// the search dialog and, if something was chosen there, writes the pairing; a paired row
        /// has its code removed from every local item in scope. Each write runs in one transaction
        /// and ends with a refresh of the marks.
        /// </summary>
        private void netpincertermekek_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks in any other column, including the visible name and price cells, do
                // nothing.
                if (netpincertermekek.Columns[e.ColumnIndex].Name == "netpkereses")
                {
                    // Every statement below limits its changes to rows of this restaurant or rows
                    // with restaurant id -100, except the pult_ar statements, which use this
                    // restaurant's id alone.
                    long ettermekid = ((netpincertipus)etteremlista.SelectedItem).ettermekid;
                    string sqlstring = "";
                    // An empty termekkiszerelesid means netpincertermekfrissit found no local item
                    // with this code, so the button reads 'Keresés' and a search is offered.
                    if (netpincertermekek.Rows[e.RowIndex].Cells["termekkiszerelesid"].Value == null || netpincertermekek.Rows[e.RowIndex].Cells["termekkiszerelesid"].Value.ToString() == "")
                    {
                        netpincerkereses mf = new netpincerkereses(Convert.ToDouble(netpincertermekek.Rows[e.RowIndex].Cells["ar"].Value.ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), fm,
                            ((netpincertipus)etteremlista.SelectedItem).ettermekid, netpincertermekek.Rows[e.RowIndex].Cells["code"].Value.ToString(),
                            netpincertermekek.Rows[e.RowIndex].Cells["termeknev"].Value.ToString());
                        // hptipus is passed by field assignment after construction, before the
                        // dialog is shown.
                        mf.hptipus = hptipus;
                        // ShowDialog blocks until the dialog closes; its termekkiszid and
                        // modositid fields are read afterwards, and the code treats -1 as no
                        // choice. A packaging choice is checked first, so if both are set only the
                        // packaging is paired; if both are -1 nothing is written.
                        mf.ShowDialog();
                        if (mf.termekkiszid != -1)
                        {
                            // Pairing a packaging: the code is removed from other packagings, from
                            // pult_ar rows of other packagings and from modifiers before it is
                            // written to the chosen item.
                            using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                            {
                                conn.Open();
                                // Every command below sets Transaction to tt, so all of its
                                // updates commit or roll back together.
                                using (MySqlTransaction tt = conn.BeginTransaction())
                                {
                                    try
                                    {
                                        // First statement: clears this source's code column on
                                        // every packaging in scope except the chosen one. The
                                        // syncfel CASE keeps 2 and NULL, turns 1 into 2 and,
                                        // having no ELSE, turns any other value into NULL; for
                                        // example 0 becomes NULL.
                                        if (hptipus == 1)
                                            sqlstring = "UPDATE termek_kiszereles SET netpincerazon = NULL, " +
                                                            " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                            " THEN  null WHEN syncfel = 1 THEN 2 END " +
                                                            " WHERE termekkiszerelesid != @termekkiszid AND (termek_kiszereles_etteremid " +
                                                            " = -100 OR termek_kiszereles_etteremid = @ettermekid) " +
                                                            " AND netpincerazon = @code";
                                        else if (hptipus == 2)
                                            sqlstring = "UPDATE termek_kiszereles SET ehenhalokazon = NULL, " +
                                                            " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                            " THEN  null WHEN syncfel = 1 THEN 2 END " +
                                                            " WHERE termekkiszerelesid != @termekkiszid AND (termek_kiszereles_etteremid " +
                                                            " = -100 OR termek_kiszereles_etteremid = @ettermekid) " +
                                                            " AND ehenhalokazon = @code";
                                        else
                                            sqlstring = "UPDATE termek_kiszereles SET honlapazon = NULL, " +
                                                            " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                            " THEN  null WHEN syncfel = 1 THEN 2 END " +
                                                            " WHERE termekkiszerelesid != @termekkiszid AND (termek_kiszereles_etteremid " +
                                                            " = -100 OR termek_kiszereles_etteremid = @ettermekid) " +
                                                            " AND honlapazon = @code";
                                        using (MySqlCommand cmd = new MySqlCommand(sqlstring, conn))
                                        {
                                            cmd.Transaction = tt;
                                            // AddWithValue infers parameter types from the values:
                                            // termekkiszid from the dialog field, ettermekid as
                                            // long, and the code as the grid cell's text.
                                            cmd.Parameters.AddWithValue("@termekkiszid", mf.termekkiszid);
                                            cmd.Parameters.AddWithValue("@ettermekid", ettermekid);
                                            cmd.Parameters.AddWithValue("@code", netpincertermekek.Rows[e.RowIndex].Cells["code"].Value.ToString());
                                            cmd.ExecuteNonQuery();
                                        }
                                        // Type 1 also stores codes on termek_kiszereles_pult_ar
                                        // rows, read through npazon in the refresh query. Those
                                        // rows are cleared for every packaging of this restaurant
                                        // other than the chosen one; there is no -100 scope here.
                                        if (hptipus == 1)
                                        {
                                            sqlstring = "UPDATE termek_kiszereles_pult_ar SET " +
                                                                                        " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                                                        " THEN  null WHEN syncfel = 1 THEN 2 END, " +
                                                                                        " npazon = NULL WHERE npazon = @code " +
                                                                                        " AND termek_kiszereles_pult_ar_etteremid = @ettermekid " +
                                                                                        " AND termekkiszereles_id != @termekkiszid";
                                            using (MySqlCommand cmd = new MySqlCommand(sqlstring, conn))
                                            {
                                                cmd.Transaction = tt;
                                                cmd.Parameters.AddWithValue("@code", netpincertermekek.Rows[e.RowIndex].Cells["code"].Value.ToString());
                                                cmd.Parameters.AddWithValue("@ettermekid", ettermekid);
                                                cmd.Parameters.AddWithValue("@termekkiszid", mf.termekkiszid);
                                                cmd.ExecuteNonQuery();
                                            }
                                        }
                                        // Every modifier in scope loses this code, so the refresh
                                        // query cannot also find it on a modifier once a packaging
                                        // holds it.
                                        if (hptipus == 1)
                                            sqlstring = "UPDATE modositok SET netpincerazonm = NULL, " +
                                                           " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                           " THEN  null WHEN syncfel = 1 THEN 2 END " +
                                                            " WHERE (modositok_etteremid " +
                                                            " = -100 OR  modositok_etteremid = @ettermekid" +
                                                            ") AND netpincerazonm = @code";
                                        else if (hptipus == 2)
                                            sqlstring = "UPDATE modositok SET ehenhalokazonm = NULL, " +
                                                            " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                            " THEN  null WHEN syncfel = 1 THEN 2 END " +
                                                            " WHERE (modositok_etteremid " +
                                                            " = -100 OR  modositok_etteremid = @ettermekid" +
                                                            ") AND ehenhalokazonm = @code";
                                        else
                                            sqlstring = "UPDATE modositok SET honlapazonm = NULL, " +
                                                            " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                            " THEN  null WHEN syncfel = 1 THEN 2 END " +
                                                            " WHERE (modositok_etteremid " +
                                                            " = -100 OR  modositok_etteremid = @ettermekid" +
                                                            ") AND honlapazonm = @code";
                                        using (MySqlCommand cmd = new MySqlCommand(sqlstring, conn))
                                        {
                                            cmd.Transaction = tt;
                                            cmd.Parameters.AddWithValue("@ettermekid", ettermekid);
                                            cmd.Parameters.AddWithValue("@code", netpincertermekek.Rows[e.RowIndex].Cells["code"].Value.ToString());
                                            cmd.ExecuteNonQuery();
                                        }
                                        // Final write. For type 1, a negative termekkiszid is
                                        // stored on this restaurant's pult_ar row with helyszin_id
                                        // 16, the row the refresh query LEFT JOINs; a zero or
                                        // positive id is stored on the packaging itself. Type 2
                                        // and the JSON source always write to termek_kiszereles.
                                        // If no row matches, the UPDATE changes nothing and the
                                        // transaction still commits.
                                        if (hptipus == 1)
                                        {
                                            if (mf.termekkiszid < 0)
                                            {
                                                sqlstring = "UPDATE termek_kiszereles_pult_ar SET npazon = @code, " +
                                                                                            " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                                                            " THEN  null WHEN syncfel = 1 THEN 2 END " +
                                                            " WHERE termekkiszereles_id = @termekkiszid " +
                                                                                            " AND termek_kiszereles_pult_ar_etteremid = @ettermekid " +
                                                                                            " AND helyszin_id = 16";
                                            }
                                            else
                                            {
                                                sqlstring = "UPDATE termek_kiszereles SET netpincerazon = @code, " +
                                                                                            " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                                                            " THEN  null WHEN syncfel = 1 THEN 2 END " +
                                                            " WHERE termekkiszerelesid = @termekkiszid " +
                                                                                            " AND (termek_kiszereles_etteremid = -100 OR " +
                                                                                            " termek_kiszereles_etteremid = @ettermekid)";
                                            }
                                        }
                                        else if (hptipus == 2)
                                        {
                                            sqlstring = "UPDATE termek_kiszereles SET ehenhalokazon = @code, " +
                                                                                            " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                                                            " THEN  null WHEN syncfel = 1 THEN 2 END " +
                                                            " WHERE termekkiszerelesid = @termekkiszid " +
                                                                                            " AND (termek_kiszereles_etteremid = -100 OR " +
                                                                                            " termek_kiszereles_etteremid = @ettermekid)";
                                        }
                                        else
                                        {
                                            sqlstring = "UPDATE termek_kiszereles SET honlapazon = @code, " +
                                                                                            " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                                                            " THEN  null WHEN syncfel = 1 THEN 2 END " +
                                                            " WHERE termekkiszerelesid = @termekkiszid " +
                                                                                            " AND (termek_kiszereles_etteremid = -100 OR " +
                                                                                            " termek_kiszereles_etteremid = @ettermekid)";
                                        }
                                        // Runs whichever UPDATE was chosen above, with the same
                                        // three parameters in every branch.
                                        using (MySqlCommand cmd = new MySqlCommand(sqlstring, conn))
                                        {
                                            cmd.Transaction = tt;
                                            cmd.Parameters.AddWithValue("@code", netpincertermekek.Rows[e.RowIndex].Cells["code"].Value.ToString());
                                            cmd.Parameters.AddWithValue("@termekkiszid", mf.termekkiszid);
                                            cmd.Parameters.AddWithValue("@ettermekid", ettermekid);
                                            cmd.ExecuteNonQuery();
                                        }

                                        // Commit is reached only after all the clearing statements
                                        // and the final write have succeeded.
                                        tt.Commit();
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failing statement rolls back every earlier one in this
                                        // transaction, so the previous pairing is left as it was.
                                        // The error goes to fm.hiba and the refresh below still
                                        // runs.
                                        tt.Rollback();
                                        fm.hiba(this.Name + ex.Message + " " + ex.StackTrace);
                                    }
                                }
                                // The refresh opens its own connection while this one is still
                                // open and re-reads the database, so the grid shows the committed
                                // or unchanged state.
                                netpincertermekfrissit();
                            }
                        }
                        else if(mf.modositid != -1)
                        {
                            // Pairing a modifier uses the same clear-then-set order with the roles
                            // swapped. Every packaging in scope loses the code, other modifiers
                            // lose it, the chosen modifier gets it, and for type 1 this
                            // restaurant's pult_ar codes are cleared.
                            using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                            {
                                conn.Open();
                                using (MySqlTransaction tt = conn.BeginTransaction())
                                {
                                    try
                                    {
                                        
                                        
                                        // Unlike the packaging path, no packaging is excluded
                                        // here, because the chosen item is a modifier.
                                        if (hptipus == 1)
                                            sqlstring = "UPDATE termek_kiszereles SET netpincerazon = NULL, " +
                                                            " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                            " THEN  null WHEN syncfel = 1 THEN 2 END " +
                                                            " WHERE (termek_kiszereles_etteremid " +
                                                            " = -100 OR  termek_kiszereles_etteremid = @ettermekid" +
                                                            ") AND netpincerazon = @code";
                                        else if (hptipus == 2)
                                            sqlstring = "UPDATE termek_kiszereles SET ehenhalokazon = NULL, " +
                                                            " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                            " THEN  null WHEN syncfel = 1 THEN 2 END " +
                                                            " WHERE (termek_kiszereles_etteremid " +
                                                            " = -100 OR  termek_kiszereles_etteremid = @ettermekid" +
                                                            ") AND ehenhalokazon = @code";
                                        else
                                            sqlstring = "UPDATE termek_kiszereles SET honlapazon = NULL, " +
                                                            " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                            " THEN  null WHEN syncfel = 1 THEN 2 END " +
                                                            " WHERE (termek_kiszereles_etteremid " +
                                                            " = -100 OR  termek_kiszereles_etteremid = @ettermekid" +
                                                            ") AND honlapazon = @code";
                                        using (MySqlCommand cmd = new MySqlCommand(sqlstring, conn))
                                        {
                                            cmd.Transaction = tt;
                                            cmd.Parameters.AddWithValue("@ettermekid", ettermekid);
                                            cmd.Parameters.AddWithValue("@code", netpincertermekek.Rows[e.RowIndex].Cells["code"].Value.ToString());
                                            cmd.ExecuteNonQuery();
                                        }
                                        // Other modifiers in scope lose the code, and the chosen
                                        // modifier is excluded so the write below finds it
                                        // unchanged.
                                        if (hptipus == 1)
                                            sqlstring = "UPDATE modositok SET netpincerazonm = NULL, " +
                                                            " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                            " THEN  null WHEN syncfel = 1 THEN 2 END " +
                                                            " WHERE modositoid != @modositid" +
                                                            " AND (modositok_etteremid = -100 OR modositok_etteremid = @ettermekid" +
                                                            ") AND netpincerazonm = @code";
                                        else if (hptipus == 2)
                                            sqlstring = "UPDATE modositok SET ehenhalokazonm = NULL, " +
                                                            " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                            " THEN  null WHEN syncfel = 1 THEN 2 END " +
                                                            " WHERE modositoid != @modositid" +
                                                            " AND (modositok_etteremid = -100 OR modositok_etteremid = @ettermekid" +
                                                            ") AND ehenhalokazonm = @code";
                                        else
                                            sqlstring = "UPDATE modositok SET honlapazonm = NULL, " +
                                                            " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                            " THEN  null WHEN syncfel = 1 THEN 2 END " +
                                                            " WHERE modositoid != @modositid" +
                                                            " AND (modositok_etteremid = -100 OR modositok_etteremid = @ettermekid" +
                                                            ") AND honlapazonm = @code";
                                        using (MySqlCommand cmd = new MySqlCommand(sqlstring, conn))
                                        {
                                            cmd.Transaction = tt;
                                            cmd.Parameters.AddWithValue("@modositid", mf.modositid);
                                            cmd.Parameters.AddWithValue("@ettermekid", ettermekid);
                                            cmd.Parameters.AddWithValue("@code", netpincertermekek.Rows[e.RowIndex].Cells["code"].Value.ToString());
                                            cmd.ExecuteNonQuery();
                                        }
                                        // Written after the clearing statements, so the chosen
                                        // modifier keeps the code at commit.
                                        if (hptipus == 1)
                                            sqlstring = "UPDATE modositok SET netpincerazonm = @code, " +
                                                            " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                            " THEN  null WHEN syncfel = 1 THEN 2 END " +
                                                            " WHERE modositoid = @modositid " +
                                                            " AND (modositok_etteremid = -100 OR " +
                                                            " modositok_etteremid = @ettermekid)";
                                        else if (hptipus == 2)
                                            sqlstring = "UPDATE modositok SET ehenhalokazonm = @code, " +
                                                            " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                            " THEN  null WHEN syncfel = 1 THEN 2 END " +
                                                            " WHERE modositoid = @modositid " +
                                                            " AND (modositok_etteremid = -100 OR " +
                                                            " modositok_etteremid = @ettermekid)";
                                        else
                                            sqlstring = "UPDATE modositok SET honlapazonm = @code, " +
                                                            " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                            " THEN  null WHEN syncfel = 1 THEN 2 END " +
                                                            " WHERE modositoid = @modositid " +
                                                            " AND (modositok_etteremid = -100 OR " +
                                                            " modositok_etteremid = @ettermekid)";
                                        using (MySqlCommand cmd = new MySqlCommand(sqlstring, conn))
                                        {
                                            cmd.Transaction = tt;
                                            cmd.Parameters.AddWithValue("@code", netpincertermekek.Rows[e.RowIndex].Cells["code"].Value.ToString());
                                            cmd.Parameters.AddWithValue("@modositid", mf.modositid);
                                            cmd.Parameters.AddWithValue("@ettermekid", ettermekid);
                                            cmd.ExecuteNonQuery();
                                        }
                                        // Every pult_ar code equal to this one for the restaurant
                                        // is cleared, with no packaging excluded.
                                        if (hptipus == 1)
                                        {
                                            sqlstring = "UPDATE termek_kiszereles_pult_ar SET " +
                                                                                        " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                                                        " THEN  null WHEN syncfel = 1 THEN 2 END, " +
                                                                                        " npazon = NULL WHERE npazon = @code " +
                                                                                        " AND termek_kiszereles_pult_ar_etteremid = @ettermekid";
                                            using (MySqlCommand cmd = new MySqlCommand(sqlstring, conn))
                                            {
                                                cmd.Transaction = tt;
                                                cmd.Parameters.AddWithValue("@code", netpincertermekek.Rows[e.RowIndex].Cells["code"].Value.ToString());
                                                cmd.Parameters.AddWithValue("@ettermekid", ettermekid);
                                                cmd.ExecuteNonQuery();
                                            }
                                        }

                                        // All four statements commit together, or none of them do.
                                        tt.Commit();
                                    }
                                    catch (Exception ex)
                                    {
                                        // On failure, the rollback keeps the old pairing and the
                                        // refresh below redraws it unchanged.
                                        tt.Rollback();
                                        fm.hiba(this.Name + ex.Message + " " + ex.StackTrace);
                                    }
                                }
                                netpincertermekfrissit();
                            }
                        }
                    }
                    else
                    {
                        // Removing a pairing from a paired row: the code is cleared from the table
                        // named by the row's tipus (1 packagings, 2 modifiers) across the
                        // restaurant's scope, and for type 1 from pult_ar rows as well. No dialog
                        // is shown and no confirmation is asked.
                        using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                        {
                            conn.Open();
                            using (MySqlTransaction tt = conn.BeginTransaction())
                            {
                                try
                                {
                                    // tipus is the text written by netpincertermekfrissit from the
                                    // query's constant column, so only '1' and '2' occur. Removal
                                    // clears every holder in scope with this code, not only the
                                    // item shown on the row.
                                    if (netpincertermekek.Rows[e.RowIndex].Cells["tipus"].Value.ToString() == "1")
                                    {
                                        if (hptipus == 1)
                                            sqlstring = "UPDATE termek_kiszereles SET netpincerazon = NULL, " +
                                                            " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                            " THEN  null WHEN syncfel = 1 THEN 2 END " +
                                                            " WHERE (termek_kiszereles_etteremid " +
                                                            " = -100 OR termek_kiszereles_etteremid = @ettermekid" +
                                                            ") AND netpincerazon = @code";
                                        else if (hptipus == 2)
                                            sqlstring = "UPDATE termek_kiszereles SET ehenhalokazon = NULL, " +
                                                            " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                            " THEN  null WHEN syncfel = 1 THEN 2 END " +
                                                            " WHERE (termek_kiszereles_etteremid " +
                                                            " = -100 OR termek_kiszereles_etteremid = @ettermekid" +
                                                            ") AND ehenhalokazon = @code";
                                        else
                                            sqlstring = "UPDATE termek_kiszereles SET honlapazon = NULL, " +
                                                            " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                            " THEN  null WHEN syncfel = 1 THEN 2 END " +
                                                            " WHERE (termek_kiszereles_etteremid " +
                                                            " = -100 OR termek_kiszereles_etteremid = @ettermekid" +
                                                            ") AND honlapazon = @code";
                                        // The WHERE clause matches on the code, not on the row's
                                        // termekkiszerelesid.
                                        using (MySqlCommand cmd = new MySqlCommand(sqlstring, conn))
                                        {
                                            cmd.Transaction = tt;
                                            cmd.Parameters.AddWithValue("@ettermekid", ettermekid);
                                            cmd.Parameters.AddWithValue("@code", netpincertermekek.Rows[e.RowIndex].Cells["code"].Value.ToString());
                                            cmd.ExecuteNonQuery();
                                        }
                                    }
                                    // Tested separately rather than with else, but the two values
                                    // exclude each other, so only one of the two updates runs.
                                    if (netpincertermekek.Rows[e.RowIndex].Cells["tipus"].Value.ToString() == "2")
                                    {
                                        if (hptipus == 1)
                                            sqlstring = "UPDATE modositok SET netpincerazonm = NULL, " +
                                                            " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                            " THEN  null WHEN syncfel = 1 THEN 2 END " +
                                                            " WHERE  (modositok_etteremid = -100 OR " +
                                                            " modositok_etteremid = @ettermekid" +
                                                            ") AND netpincerazonm = @code";
                                        else if (hptipus == 2)
                                            sqlstring = "UPDATE modositok SET ehenhalokazonm = NULL, " +
                                                            " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                            " THEN  null WHEN syncfel = 1 THEN 2 END " +
                                                            " WHERE  (modositok_etteremid = -100 OR " +
                                                            " modositok_etteremid = @ettermekid" +
                                                            ") AND ehenhalokazonm = @code";
                                        else
                                            sqlstring = "UPDATE modositok SET honlapazonm = NULL, " +
                                                            " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                            " THEN  null WHEN syncfel = 1 THEN 2 END " +
                                                            " WHERE  (modositok_etteremid = -100 OR " +
                                                            " modositok_etteremid = @ettermekid" +
                                                            ") AND honlapazonm = @code";

                                        using (MySqlCommand cmd = new MySqlCommand(sqlstring, conn))
                                        {
                                            cmd.Transaction = tt;
                                            cmd.Parameters.AddWithValue("@ettermekid", ettermekid);
                                            cmd.Parameters.AddWithValue("@code", netpincertermekek.Rows[e.RowIndex].Cells["code"].Value.ToString());
                                            cmd.ExecuteNonQuery();
                                        }
                                    }
                                    // Type 1 clears pult_ar codes whether the row's tipus was 1 or
                                    // 2.
                                    if (hptipus == 1)
                                    {
                                        sqlstring = "UPDATE termek_kiszereles_pult_ar SET " +
                                                                                " syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null " +
                                                                                " THEN  null WHEN syncfel = 1 THEN 2 END, " +
                                                                                " npazon = NULL WHERE npazon = @code " +
                                                                                " AND termek_kiszereles_pult_ar_etteremid = @ettermekid";
                                        using (MySqlCommand cmd = new MySqlCommand(sqlstring, conn))
                                        {
                                            cmd.Transaction = tt;
                                            cmd.Parameters.AddWithValue("@code", netpincertermekek.Rows[e.RowIndex].Cells["code"].Value.ToString());
                                            cmd.Parameters.AddWithValue("@ettermekid", ettermekid);
                                            cmd.ExecuteNonQuery();
                                        }
                                    }
                                    // Commit makes the removal visible to the refresh that
                                    // follows.
                                    tt.Commit();
                                }
                                catch (Exception ex)
                                {
                                    // Rolling back leaves the pairing in place; the refresh below
                                    // then shows the row still green.
                                    tt.Rollback();
                                    fm.hiba(this.Name + ex.Message + " " + ex.StackTrace);
                                }
                            }
                            // The refresh resets the row to 'Keresés' and white if no holder of
                            // the code is left.
                            netpincertermekfrissit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // This catch covers the dialog, the price conversion and opening the connection; a
                // failure there writes nothing.
                fm.hiba(this.Name + ex.Message + " " + ex.StackTrace);
            }

        }

        private void netpincerjavaslatok_Click(object sender, EventArgs e)
        {

        }




        /// <summary>
        /// Draws the window backdrop through the FillRoundedRectangle and DrawRoundedRectangle
        /// calls: two translucent grey rounded rectangles inset 5 and 7 px from the client edges
        /// with a light outline, and a white rounded panel behind the label, selector and grid.
        /// </summary>
        private void netpincerparos_Paint(object sender, PaintEventArgs e)
        {
            try
            {

                this.SuspendLayout();
                // Outer inset in pixels; the second rectangle and the outline sit 2 px further in
                // on each side.
                int margin = 5;
                Graphics graphics = e.Graphics;
                // Anti-aliasing smooths the rounded corners and curved edges of all shapes drawn
                // below.
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                // Alpha 100 of 255 lets the form's white background show through. The smaller
                // second fill over the first makes the inner area darker than the 2 px outer band.
                graphics.FillRoundedRectangle(new SolidBrush(Color.FromArgb(100, 170, 170, 170)), margin, margin, ClientSize.Width - 2 * margin,
                                                ClientSize.Height - 2 * margin, 10);
                graphics.FillRoundedRectangle(new SolidBrush(Color.FromArgb(100, 170, 170, 170)), margin + 2, margin + 2, ClientSize.Width - 4 - 2 * margin,
                                                ClientSize.Height - 4 - 2 * margin, 10);
                // Outline around the inner grey rectangle, using the light variant of the inactive
                // border colour.
                graphics.DrawRoundedRectangle(new Pen(ControlPaint.Light(SystemColors.InactiveBorder, 0f)), margin + 2, margin + 2, ClientSize.Width - 4 - 2 * margin,
                                                ClientSize.Height - 4 - 2 * margin, 10);

                // The white panel starts 10 px left of the label at y 15 and reaches 10 px past
                // the grid's right edge; its bottom is the grid's bottom plus 5. With the label's
                // top at 30: 15 + (grid.Bottom - 30 + 20) = grid.Bottom + 5. The label's Top is
                // used even when the label is hidden, so the same formula holds.
                graphics.FillRoundedRectangle((Brush)new SolidBrush(Color.FromArgb(255, 255, 255, 255)),
                                                etteremfield.Left - 10, 15,
                                                netpincertermekek.Right + 20 - etteremfield.Left,
                                                netpincertermekek.Bottom - etteremfield.Top+20, 5);

                this.ResumeLayout();
            }
            catch (Exception ex)
            {
                // Paint errors go to fm.hiba, which needs Load to have set fm first.
                fm.hiba(this.Name + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Every resize, including a restore from minimized, lays the grid out again and repaints
        /// the backdrop.
        /// </summary>
        private void netpincerparos_Resize(object sender, EventArgs e)
        {
            meretvaltas();
        }



    }

}
