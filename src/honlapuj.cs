/*
 * Loads one pending web order, a hazhoz_honlap row whose Base64 `details` column holds JSON, into
 * an editable delivery form, and turns it into a local delivery order. The constructor
 * deserializes the order into `honlapdata`, fills the customer, address, payment and note boxes,
 * and spreads any discount over the order lines shown in `netpincertermekek`. `javaslatok` then
 * pairs each line with a local product size or modifier in `fruittermekek`, keeping row j of both
 * grids aligned. Ok saves those pairings, then `elkuldes` stores the customer, address and order
 * lines and marks the web order accepted. Elvet marks it discarded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using MySqlConnector;
using System.Globalization;
namespace RalnoBex
{
    /// <summary>
    /// Everything is loaded in the constructor, and the form closes itself when there is nothing to
    /// load. Two grids sit side by side: `netpincertermekek` on the left holds the web lines and
    /// `fruittermekek` on the right holds the local items. Most methods index both grids with the
    /// same j. Rows added with the plus button are appended after the aligned rows, so they have no
    /// partner on the left.
    /// </summary>
    public class honlapuj : Form
    {
        /// <summary>
        /// Holds the deserialized order and stays null if loading stops before deserialization.
        /// `elkuldes` reads its delivery coordinates, preOrder, expectedDeliveryTime and createdAt
        /// again while saving.
        /// </summary>
        public honlapdata npmenuuj = null;
        /// <summary>
        /// The parent form supplies the connection string `DBdstring` and the money rounding digits
        /// `alappenzkerek`. It also supplies the `beallitas` settings dictionary, the machine id
        /// `gepid`, the open workday lookup `aktmunkanap` and the error reporter `hiba`.
        /// </summary>
        Form1 fm;
        /// <summary>
        /// Key of the hazhoz_honlap row being handled. It is used to load the row and later to set
        /// its honlap_status to 1 when accepted or 2 when discarded.
        /// </summary>
        public long akthazhozhonlapid = 0;
        /// <summary>
        /// Restaurant id that scopes every query, the counters kept in fm.beallitas, and the
        /// raktar_ettermek row.
        /// </summary>
        public int etteremid = 0;

        TextBox szamlacim;
        Label szamlacimf;
        TextBox extra;
        TextBox mennyiido;
        Label mennyiidofield;
        Label extraf;
        /// <summary>
        /// Payment-means list bound to `penznemtype` items by `penznemfeltolt`. The
        /// `fizetoeszkozid` of the selected item is paired with the web payment string and stored
        /// on the order.
        /// </summary>
        public ComboBox penznem;
        DataGridViewTextBoxColumn fruitamount;
        DataGridViewTextBoxColumn fruitnev;
        DataGridViewTextBoxColumn termekarr;
        DataGridViewTextBoxColumn fruitcode;
        /// <summary>
        /// Hidden row type in `fruittermekek`: 1 means a product size (termek_kiszereles), 2 a
        /// modifier (modositok), 3 an item added with the plus button. Some rows store it as a
        /// string and others as an int, so every comparison goes through ToString().
        /// </summary>
        DataGridViewTextBoxColumn fruittipus;
        /// <summary>
        /// Hidden per-line note in `fruittermekek`. It is filled from the web item comment on exact
        /// product matches and by the note button, and is saved as extra_modos.
        /// </summary>
        DataGridViewTextBoxColumn extramod;
        /// <summary>
        /// Displayed quantity of a web line; for a topping this is its per-parent count, which
        /// modifier matches copy as their amount.
        /// </summary>
        DataGridViewTextBoxColumn termekdarab;
        DataGridViewTextBoxColumn termeknev;
        /// <summary>
        /// Web unit price of the line after the constructor has taken the line's share of the
        /// discount off it.
        /// </summary>
        DataGridViewTextBoxColumn ar;
        /// <summary>
        /// Hidden remoteCode of the web line. It is matched against honlapazon and honlapazonm, and
        /// written into them when the user confirms with Ok.
        /// </summary>
        DataGridViewTextBoxColumn code;
        /// <summary>
        /// Hidden effective quantity of a web line. For a product line it is the item quantity; for
        /// a topping it is topping quantity times parent quantity. Product-size matches take their
        /// amount from here.
        /// </summary>
        DataGridViewTextBoxColumn valodidarab;
        DataGridViewTextBoxColumn extramodd;
        DataGridViewButtonColumn termekkereses;
        /// <summary>
        /// Plus button; adds a type 3 row to `fruittermekek` through the product search dialog.
        /// </summary>
        Gomb51 plusztetel;
        Label penznemf;
        TextBox futardij;
        Label futardijf;
        TextBox iranyszam;
        Label label9;
        TextBox telefonszam2;
        Label label8;
        TextBox kapucsengo;
        TextBox varos;
        TextBox ajto;
        TextBox ugyfelnev;
        Label label7;
        TextBox utca;
        Label label6;
        Label label1;
        TextBox emelet;
        Label label4;
        Label label2;
        TextBox telefonszam;
        Label label5;
        TextBox hazszam;
        Label label3;
        Label vegossz1;
        Label vegossz2;
        Label vegosszf2;
        Label vegosszf1;
        /// <summary>
        /// Right-hand grid of local items. Its column order (fruitamount, fruitnev, termekarr,
        /// fruitcode, termekkereses, fruittipus, extramod) is the positional order every Rows.Add
        /// call in this class follows.
        /// </summary>
        NonFocusDatagridview fruittermekek;
        /// <summary>
        /// Elvet button; marks the web order as discarded.
        /// </summary>
        Gomb51 netpincermegsem;
        /// <summary>
        /// Ok button; saves the code and payment pairings, then calls `elkuldes`.
        /// </summary>
        Gomb51 netpincerok;
        /// <summary>
        /// Left-hand grid of web lines, filled only in the constructor. Its column order is
        /// termekdarab, termeknev, ar, code, valodidarab, extramodd.
        /// </summary>
        NonFocusDatagridview netpincertermekek;
        /// <summary>
        /// Note button; enabled only while `fruittermekek` has a selected row.
        /// </summary>
        Gomb51 gomb511;
        /// <summary>
        /// Returns the Base64 form of the text's UTF-8 bytes; it is the inverse of `Base64Decode`.
        /// </summary>
        public string Base64Encode(string plainText)
        {
            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            return Convert.ToBase64String(plainTextBytes);
        }
        /// <summary>
        /// Turns the stored `details` column back into JSON text by decoding the Base64 and reading
        /// the bytes as UTF-8. Convert.FromBase64String throws FormatException on invalid input,
        /// and the constructor's catch reports it.
        /// </summary>
        public string Base64Decode(string base64EncodedData)
        {
            var base64EncodedBytes = Convert.FromBase64String(base64EncodedData);
            return Encoding.UTF8.GetString(base64EncodedBytes);
        }
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The constructor does all loading inside one try. Any exception goes to fm.hiba and
        /// leaves the form open with whatever fields were filled before the failure. The steps run
        /// in order: read the row, fill the text boxes, compute the discount ratio, fill the web
        /// grid, match local items, then load and preselect the payment means.
        /// </summary>
        public honlapuj(long akthazhozhonlapid, int etteremid, Form1 fm)
        {
            try
            {

                InitializeComponent();
                this.fm = fm;

                this.akthazhozhonlapid = akthazhozhonlapid;
                this.etteremid = etteremid;
                string detailsa = "";
                using (MySqlConnection connectionh = new MySqlConnection(fm.DBdstring))
                {
                    connectionh.Open();
                    this.akthazhozhonlapid = akthazhozhonlapid;

                    // Only rows whose honlap_status is still null are loaded. `elkuldes` sets 1
                    // and `netpincermegsem_Click` sets 2, so an order already handled is not
                    // opened again.
                    string lekerdezeshagy = ("SELECT * FROM hazhoz_honlap WHERE hazhoz_honlap_etteremid = @etteremid AND hazhozhonlapid = '" + akthazhozhonlapid + "' AND honlap_status is null");

                    using (MySqlCommand commandh = new MySqlCommand(lekerdezeshagy, connectionh))
                    {
                        commandh.Parameters.AddWithValue("@etteremid", etteremid);

                        using (MySqlDataReader readerh = commandh.ExecuteReader())
                        {
                            // When no row matches, Close() is called but construction continues.
                            // `detailsa` stays empty, and the check after the reader ends the
                            // constructor.
                            if (!readerh.HasRows)
                            {
                                Close();
                            }
                            else
                            {
                                readerh.Read();
                                detailsa = Base64Decode(readerh["details"].ToString());
                            }
                        }
                    }
                    // Empty details, from a missing row or a blank column, stop here before
                    // deserialization, so `npmenuuj` stays null.
                    if (detailsa == "")
                    {
                        Close();
                        return;
                    }
                }
                npmenuuj = null;
                // The code below reads customer, comments, price, payment and products without
                // null checks. JSON lacking one of them ends in the outer catch with the form
                // partly filled.
                npmenuuj = JsonConvert.DeserializeObject<honlapdata>(detailsa);



                // The name is shown as last name then first name, with the marker "ÚJ!" removed
                // and surrounding spaces trimmed.
                ugyfelnev.Text = (npmenuuj.customer.lastName + " " + npmenuuj.customer.firstName).Replace("ÚJ!", "").Trim();
                // Dashes, spaces and slashes are stripped, then stripped again together with
                // "&amp", leaving digits and a possible leading plus sign.
                string telefonf = npmenuuj.customer.mobilePhone.Replace("-", "").Replace(" ", "").Replace("/", "").Trim();
                telefonf = telefonf.Replace("-", "").Replace(" ", "").Replace("/", "").Replace("&amp", "");
                // Numbers longer than 7 characters are split: the last 7 go to `telefonszam`, and
                // the rest, with "+36", "36" and "06" removed, goes to `telefonszam2`. For
                // example, "+36 30 123 4567" becomes "+36301234567", giving "1234567" and prefix
                // "+3630", which reduces to "30". Shorter numbers go whole into `telefonszam` and
                // leave `telefonszam2` empty, which `elkuldes` rejects.
                if (telefonf.Length > 7)
                {
                    telefonszam.Text = telefonf.Substring(telefonf.Length - 7, 7);
                    telefonszam2.Text = telefonf.Substring(0, telefonf.Length - 7).Replace("+36", "").Replace("36", "").Replace("06", "");
                }
                else
                    telefonszam.Text = telefonf.Replace("'", "").Replace("\"", "").Replace("&amp", "");

                // The city comes from the delivery address. With no delivery or no address, the
                // city box is cleared.
                if (npmenuuj.delivery != null && npmenuuj.delivery.address != null)
                {
                    string v = npmenuuj.delivery.address.city.Trim();
                    if (v == "Budapest")
                    {
                        if (npmenuuj.delivery.address.postcode != null)
                        {
                            string iranyszamstr = npmenuuj.delivery.address.postcode.Trim();
                            switch (Program.Subs(iranyszamstr, 3))
                            {
                                case "101":
                                    v += " I";
                                    break;
                                case "102":
                                    v += " II";
                                    break;
                                case "103":
                                    v += " III";
                                    break;
                                case "104":
                                    v += " IV";
                                    break;
                                case "105":
                                    v += " V";
                                    break;
                                case "106":
                                    v += " VI";
                                    break;
                                case "107":
                                    v += " VII";
                                    break;
                                case "108":
                                    v += " VIII";
                                    break;
                                case "109":
                                    v += " IX";
                                    break;
                                case "110":
                                    v += " X";
                                    break;
                                case "111":
                                    v += " XI";
                                    break;
                                case "112":
                                    v += " XII";
                                    break;
                                case "113":
                                    v += " XIII";
                                    break;
                                case "114":
                                    v += " XIV";
                                    break;
                                case "115":
                                    v += " XV";
                                    break;
                                case "116":
                                    v += " XVI";
                                    break;
                                case "117":
                                    v += " XVII";
                                    break;
                                case "118":
                                    v += " XVIII";
                                    break;
                                case "119":
                                    v += " XIX";
                                    break;
                                case "120":
                                    v += " XX";
                                    break;
                                case "121":
                                    v += " XXI";
                                    break;
                                case "122":
                                    v += " XXII";
                                    break;
                                case "123":
                                    v += " XXIII";
                                    break;
                            }
                        }

                    }
                    varos.Text = v;


                }
                else
                {
                    varos.Text = "";
                }
                // Collects the order notes joined with " | ", followed by invoice details. The
                // result goes into the note box after the payment type.
                string extrastring = "";
                // A pre-order needs preOrder equal to the string "true" plus an expected delivery
                // time; its note shows the local time. The same test controls the activation field
                // below and the start time that `elkuldes` stores.
                if (npmenuuj.preOrder != null && npmenuuj.preOrder == "true" && npmenuuj.delivery != null && npmenuuj.delivery.expectedDeliveryTime != null)
                {
                    extrastring = "Időzített rendelés: " + npmenuuj.delivery.expectedDeliveryTime_local.ToString();
                }

                // The customer's own comment is appended, separated by " | " when text already
                // exists. The comments section itself must be present.
                if (npmenuuj.comments.customerComment != null)
                {
                    if (extrastring != "")
                        extrastring += " | ";
                    extrastring += npmenuuj.comments.customerComment.Trim();
                }

                // Delivery instructions from the address are appended after the comment, with the
                // same separator rule.
                if (npmenuuj.delivery != null && npmenuuj.delivery.address != null && npmenuuj.delivery.address.deliveryInstructions != null)
                {

                    if (extrastring != "")
                        extrastring += " | ";
                    extrastring += npmenuuj.delivery.address.deliveryInstructions;
                }

                // An invoice request written into the notes is moved into the invoice box. From
                // the " | Számlát" marker on, the text minus " | Számlát kérek:" is trimmed into
                // `szamlacim`, and `extrastring` keeps Program.Subs(extrastring, sz). For example,
                // "Csengess | Számlát kérek: X Kft" puts "X Kft" into the box. Because the marker
                // includes " | ", the move only happens when the request is not the first segment.
                int sz = extrastring.IndexOf(" | Számlát");
                if (sz != -1)
                {
                    string szamlacimstr = extrastring.Substring(sz).Replace(" | Számlát kérek:", "");
                    extrastring = Program.Subs(extrastring, sz);
                    szamlacim.Text = szamlacimstr.Trim();
                }


                // Structured invoice data is appended. When invoiced is "true" or "1" (any case),
                // only "Számlázva!" is added. Otherwise the tax number (followed by a comma) and
                // the company name are added.
                if (npmenuuj.delivery != null && npmenuuj.delivery.invoice_address != null)
                {
                    if (npmenuuj.delivery.invoice_address.invoiced.ToLower() == "true" || npmenuuj.delivery.invoice_address.invoiced.ToLower() == "1")
                    {
                        if (extrastring != "")
                            extrastring += " ";
                        extrastring += "Számlázva!";
                    }
                    else
                    {
                        // `szedda` becomes 1 when a tax number or company name was added. Only
                        // then is the invoice address appended after "Számla: ", with each present
                        // part followed by a space.
                        int szedda = 0;
                        if (npmenuuj.delivery.invoice_address.taxNumber != null && npmenuuj.delivery.invoice_address.taxNumber != "")
                        {

                            extrastring += npmenuuj.delivery.invoice_address.taxNumber + ",";
                            szedda = 1;

                        }
                        if (npmenuuj.delivery.invoice_address.company != null && npmenuuj.delivery.invoice_address.company != "")
                        {
                            extrastring += npmenuuj.delivery.invoice_address.company + " ";
                            szedda = 1;
                        }
                        if (szedda == 1)
                        {
                            if (extrastring != "")
                                extrastring += " ";
                            extrastring += "Számla: ";
                            if (npmenuuj.delivery.invoice_address.postcode != null && npmenuuj.delivery.invoice_address.postcode != "")
                                extrastring += npmenuuj.delivery.invoice_address.postcode + " ";
                            if (npmenuuj.delivery.invoice_address.city != null && npmenuuj.delivery.invoice_address.city != "")
                                extrastring += npmenuuj.delivery.invoice_address.city + " ";
                            if (npmenuuj.delivery.invoice_address.street != null && npmenuuj.delivery.invoice_address.street != "")
                                extrastring += npmenuuj.delivery.invoice_address.street + " ";
                            if (npmenuuj.delivery.invoice_address.number != null && npmenuuj.delivery.invoice_address.number != "")
                                extrastring += npmenuuj.delivery.invoice_address.number + " ";
                        }
                    }
                }
                // The invoice box is hidden when no invoice text was found, but `elkuldes` still
                // saves its empty text.
                if (szamlacim.Text == "")
                    szamlacim.Visible = false;
                // postcode, street and number are trimmed without null checks. intercom, floor and
                // flatNumber are optional and leave their boxes unchanged when null.
                if (npmenuuj.delivery != null && npmenuuj.delivery.address != null)
                {
                    iranyszam.Text = npmenuuj.delivery.address.postcode.Trim();
                    utca.Text = npmenuuj.delivery.address.street.Trim();
                    hazszam.Text = npmenuuj.delivery.address.number.Trim();
                    if (npmenuuj.delivery.address.intercom != null)
                    {
                        kapucsengo.Text = npmenuuj.delivery.address.intercom.Trim();
                    }
                    if (npmenuuj.delivery.address.floor != null)
                    {
                        emelet.Text = npmenuuj.delivery.address.floor.Trim();
                    }
                    if (npmenuuj.delivery.address.flatNumber != null)
                    {
                        ajto.Text = npmenuuj.delivery.address.flatNumber.Trim();
                    }
                }
                else
                {
                    iranyszam.Text = "";
                    utca.Text = "";
                    hazszam.Text = "";
                    kapucsengo.Text = "";
                    emelet.Text = "";
                    ajto.Text = "";
                }
                // Both '.' and ',' are replaced by the current culture's decimal separator, so
                // either style parses. Under a comma culture, "1234.50" becomes "1234,50" and
                // parses to 1234.5. The value is then rounded to fm.alappenzkerek digits and shown
                // under the web grid.
                double vegosszn = Math.Round(Convert.ToDouble(npmenuuj.price.grandTotal.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), fm.alappenzkerek);
                vegossz1.Text = vegosszn.ToString();

                double grandTotalN = 0;
                // The same total is parsed again, unrounded, with TryParse (0 on failure). The
                // discount is then added back, so `grandTotalN` becomes the total before discount.
                double.TryParse(npmenuuj.price.grandTotal.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out grandTotalN);

                double discountN = 0;
                // A null discount is turned into an empty string, which TryParse rejects, leaving
                // `discountN` at 0.
                double.TryParse((npmenuuj.price.discountAmountTotal ?? "").Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out discountN);

                grandTotalN += discountN;

                double futardijn = 0;
                // A null delivery fee leaves the fee box empty and `futardijn` at 0. Otherwise the
                // fee is parsed like the total and rounded.
                if (npmenuuj.price.deliveryFee != null)
                {

                    futardijn = Math.Round(Convert.ToDouble(npmenuuj.price.deliveryFee.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), fm.alappenzkerek);
                    futardij.Text = futardijn.ToString();
                }
                else
                {
                    futardij.Text = "";
                }
                // `arany` is the share of the goods value that remains after discount, with the
                // delivery fee excluded from both sides. Example: paid total 4000, discount 1000,
                // fee 500 gives grandTotalN 5000 and arany = (5000-500-1000)/(5000-500) =
                // 3500/4500 ≈ 0.7778. With no discount it stays exactly 1 and prices are left as
                // they are.
                double arany = 1;

                if (discountN > 0)
                {
                    arany = (grandTotalN - futardijn - discountN) / (grandTotalN - futardijn);
                }

                // Pre-orders show the activation minutes field, prefilled with fm.mennyiido. Other
                // orders hide and clear it. `netpincerok_Click` and `elkuldes` read its Visible
                // state to tell the two cases apart.
                if (npmenuuj.preOrder != null && npmenuuj.preOrder == "true" && npmenuuj.delivery != null && npmenuuj.delivery.expectedDeliveryTime != null)
                {
                    mennyiido.Visible = true;
                    mennyiidofield.Visible = true;
                    mennyiido.Text = fm.mennyiido.ToString();
                }
                else
                {
                    mennyiido.Visible = false;
                    mennyiidofield.Visible = false;
                    mennyiido.Text = "";
                }
                // First pass: `kozben` counts every product and topping line in display order.
                // `elsoertek` ends as the position of the last line with a positive price, or -1
                // when none is positive.
                int elsoertek = -1;
                int kozben = 0;
                for (int i = 0; i < npmenuuj.products.Count; i++)
                {
                    double termekar = Convert.ToDouble(npmenuuj.products[i].unitPrice.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                    if (termekar > 0)
                    {
                        elsoertek = kozben++;
                    }
                    else
                    {
                        kozben++;
                    }
                    if (npmenuuj.products[i].selectedToppings != null)
                    {
                        for (int j = 0; j < npmenuuj.products[i].selectedToppings.Count; j++)
                        {

                            double termekar2 = 0;
                            double.TryParse(npmenuuj.products[i].selectedToppings[j].price.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out termekar2);

                            if (termekar2 > 0)
                            {
                                elsoertek = kozben++;
                            }
                            else
                            {
                                kozben++;
                            }
                        }
                    }

                }
                // Second pass fills the web grid and spreads the discount. `kozben` restarts at 0
                // and now advances only after a line whose price is positive. `osszeadva`
                // accumulates how much discount has been taken off so far.
                kozben = 0;
                double osszeadva = 0;
                for (int i = 0; i < npmenuuj.products.Count; i++)
                {
                    double termekar = Convert.ToDouble(npmenuuj.products[i].unitPrice.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                    double tenyleges = termekar;
                    double darab = Convert.ToDouble(npmenuuj.products[i].quantity.ToString().Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                    if (arany != 1)
                    {
                        if (kozben != elsoertek)
                        {
                            double termekarajanlott = Math.Round(termekar * arany, fm.alappenzkerek);
                            osszeadva += ((termekar - termekarajanlott) * darab);
                            termekar = termekarajanlott;
                        }
                        else
                        {
                            double termekarajanlott = termekar - ((discountN - osszeadva) / darab);
                            osszeadva += ((termekar - termekarajanlott) * darab);
                            termekar = termekarajanlott;
                        }
                    }
                    // The item comment goes into the hidden extramodd column. Exact product
                    // matches copy it into the local row's note.
                    string megj = "";
                    if (npmenuuj.products[i].comment != null && npmenuuj.products[i].comment != "")
                    {
                        megj = npmenuuj.products[i].comment;
                    }
                    // Row values: displayed quantity, trimmed name, discounted unit price,
                    // remoteCode, effective quantity, comment.
                    netpincertermekek.Rows.Add(darab.ToString(), npmenuuj.products[i].name.Trim(), termekar, npmenuuj.products[i].remoteCode, darab.ToString(), megj);
                    if (termekar > 0)
                    {
                        kozben++;
                    }

                    // Toppings follow their product as their own rows. Their discount share is
                    // weighted by darab×darab2 because that many units were ordered.
                    if (npmenuuj.products[i].selectedToppings != null)
                    {
                        for (int j = 0; j < npmenuuj.products[i].selectedToppings.Count; j++)
                        {

                            double termekar2 = 0;
                            double.TryParse(npmenuuj.products[i].selectedToppings[j].price.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out termekar2);

                            double darab2 = Convert.ToDouble(npmenuuj.products[i].selectedToppings[j].quantity.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                            double termekar2tenyleges = termekar2;
                            if (arany != 1)
                            {
                                if (kozben != elsoertek)
                                {
                                    double termekarajanlott = Math.Round(termekar2 * arany, fm.alappenzkerek);
                                    osszeadva += ((termekar2 - termekarajanlott) * darab * darab2);
                                    termekar2 = termekarajanlott;
                                }
                                else
                                {
                                    double termekarajanlott = termekar2 - ((discountN - osszeadva) / (darab * darab2));
                                    osszeadva += ((termekar2 - termekarajanlott) * darab * darab2);
                                    termekar2 = termekarajanlott;
                                }
                            }
                            if (termekar2 > 0)
                            {
                                kozben++;
                            }
                            // The topping row shows its per-parent quantity and an indented name,
                            // and stores darab×darab2 as the effective quantity. Example: product
                            // quantity 2 with topping quantity 3 stores "6". It has no comment.
                            netpincertermekek.Rows.Add(darab2.ToString(), "     " + npmenuuj.products[i].selectedToppings[j].name, termekar2, npmenuuj.products[i].selectedToppings[j].remoteCode, (darab * darab2).ToString(), "");
                        }
                    }
                }
                // `javaslatok` must run after the web grid is complete, because it builds
                // `fruittermekek` row by row from it.
                javaslatok();

                // The payment list is loaded and its selection cleared, so nothing stays selected
                // unless a stored pairing matches.
                penznemfeltolt();
                penznem.SelectedIndex = -1;
                long psss = -1;
                string honlappenzstring = "";
                // The pairing key is the payment remoteCode, or the payment type when remoteCode
                // is empty, passed through printing.ekezetconvert_vissza. `netpincerok_Click`
                // builds the key the same way, so saved pairings are found here.
                if (npmenuuj.payment.remoteCode != null && npmenuuj.payment.remoteCode != "")
                    honlappenzstring = printing.ekezetconvert_vissza(npmenuuj.payment.remoteCode);
                else if (npmenuuj.payment.type != null && npmenuuj.payment.type != "")
                    honlappenzstring = printing.ekezetconvert_vissza(npmenuuj.payment.type);
                using (MySqlConnection connection = new MySqlConnection(fm.DBdstring))
                {
                    connection.Open();
                    string lekerdezes = "SELECT fizetoeszkoz_id FROM hazhoz_honlap_penzparos WHERE fizetoeszkoz_id is not null AND honlappenz = @honlappenz AND hazhoz_honlap_penzparos_etteremid = '" + etteremid + "'";
                    using (MySqlCommand command = new MySqlCommand(lekerdezes, connection))
                    {
                        command.Parameters.AddWithValue("@honlappenz", honlappenzstring);
                        using (MySqlDataReader reader = command.ExecuteReader())
                        {
                            if (reader.HasRows)
                            {
                                reader.Read();
                                // A value that cannot be converted leaves `psss` at -1.
                                try { psss = Convert.ToInt64(reader["fizetoeszkoz_id"]); }
                                catch { }
                            }
                        }
                    }
                }
                // When several items carry the same id, the last one stays selected.
                for (int i = 0; i < penznem.Items.Count; i++)
                {
                    if (((penznemtype)penznem.Items[i]).fizetoeszkozid == psss)
                        penznem.SelectedIndex = i;
                }
                // The note box starts with the payment type, followed by ", " and the collected
                // notes when there are any.
                string extraszoveg = npmenuuj.payment.type;
                if (extrastring != "")
                    extraszoveg += (extraszoveg != "" ? ", " : "") + extrastring;
                extra.Text = extraszoveg;

            }
            catch (Exception e)
            {
                fm.hiba(e.Message + e.StackTrace);
            }
        }
        /// <summary>
        /// For each web row j, adds exactly one row to `fruittermekek`, so index j keeps meaning
        /// the same item in both grids. It tries, in order: an exact code match (light green); a
        /// price-and-word fuzzy match (salmon); otherwise an empty row the user must fill with the
        /// Keresés button. It then recomputes the total and realigns the total labels.
        /// </summary>
        private void javaslatok()
        {
            try
            {
                using (MySqlConnection connectionhazhoz = new MySqlConnection(fm.DBdstring))
                {
                    connectionhazhoz.Open();
                    string lekerdezeshazhoz = "";


                    // One connection serves every query in the loop. Each iteration may run up to
                    // three queries, depending on how far matching has to go.
                    for (int j = 0; j < netpincertermekek.Rows.Count; j++)
                    {
                        // Exact match query. It combines product sizes whose honlapazon equals the
                        // code (tipus 1) with modifiers whose honlapazonm equals it (tipus 2).
                        // Product prices fall back from pult_ar to pult_ar_16 to pult_ar_1, and
                        // only active, priced, visible sizes of this restaurant or of restaurant
                        // -100 qualify. Only the first returned row is used.
                        lekerdezeshazhoz = "select termekkiszerelesid, termek.nev as termeknev, kiszerelesnev, IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) as ar, 1 as tipus from termek " +
                " LEFT JOIN termek_pult_lat ON termek_pult_lat_etteremid = " + etteremid + " AND termek_pult_lat.helyszin_id = 16 AND termek_pult_lat.termek_id = termekid " +
                " join termek_kiszereles on kisz_valid is null and termek_kiszereles.termek_id = termekid AND (termek_etteremid = termek_kiszereles_etteremid OR termek_kiszereles_etteremid= -100) " +
                " LEFT JOIN termek_kiszereles_pult_ar ON termek_kiszereles_pult_ar_etteremid = " + etteremid + " AND termekkiszereles_id = termekkiszerelesid AND termek_kiszereles_pult_ar.helyszin_id = 16 " +
                " join kiszereles on (kiszereles_etteremid = -100 OR kiszereles_etteremid = termek_etteremid) and kiszerelesid = kiszereles_id  " +
                " WHERE inaktiv is null  AND IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) is not null and (termek_etteremid = -100 OR termek_etteremid = '" + etteremid + "') and IFNULL(putlat, pult_lat16)  = 1  AND termek_kiszereles.honlapazon = @code " +
                " UNION ALL " +
                " SELECT modositoid, modosito_nev, '' , felar, 2 from modositok  WHERE invalid IS NULL AND (modositok_etteremid = -100 OR modositok_etteremid = '" + etteremid + "') AND modositok.honlapazonm = @code";
                        using (MySqlCommand commandhazhoz = new MySqlCommand(lekerdezeshazhoz, connectionhazhoz))
                        {
                            commandhazhoz.Parameters.AddWithValue("@code", netpincertermekek.Rows[j].Cells["code"].Value.ToString());
                            using (MySqlDataReader readerhazhoz = commandhazhoz.ExecuteReader())
                            {
                                if (readerhazhoz.HasRows)
                                {
                                    readerhazhoz.Read();
                                    // The database price is read first but is replaced by the
                                    // grid's discounted web price whenever that converts. In
                                    // practice the web price wins.
                                    double nettoARN = 0;
                                    if (!DBNull.Value.Equals(readerhazhoz["ar"]))
                                        double.TryParse(readerhazhoz["ar"].ToString(), out nettoARN);

                                    try { nettoARN = Convert.ToDouble(netpincertermekek.Rows[j].Cells["ar"].Value); }
                                    catch { }
                                    // Product sizes take the effective quantity and the item
                                    // comment. Modifiers take the displayed per-parent quantity
                                    // and no note. Both get "Keresés" as the button text.
                                    if (readerhazhoz["tipus"].ToString() == "1")
                                        fruittermekek.Rows.Add(netpincertermekek.Rows[j].Cells["valodidarab"].Value, ekezetconvert(readerhazhoz["termeknev"].ToString() + " " + readerhazhoz["kiszerelesnev"].ToString()), nettoARN, readerhazhoz["termekkiszerelesid"].ToString(), "Keresés", readerhazhoz["tipus"].ToString(), netpincertermekek.Rows[j].Cells["extramodd"].Value.ToString());
                                    else
                                        fruittermekek.Rows.Add(netpincertermekek.Rows[j].Cells["termekdarab"].Value, ekezetconvert(readerhazhoz["termeknev"].ToString() + " " + readerhazhoz["kiszerelesnev"].ToString()), nettoARN, readerhazhoz["termekkiszerelesid"].ToString(), "Keresés", readerhazhoz["tipus"].ToString(), "");

                                    // Colouring row j assumes the row just added landed at index
                                    // j, which holds while both grids are filled in step.
                                    fruittermekek.Rows[j].DefaultCellStyle.BackColor = Color.LightGreen;
                                }
                            }
                        }
                        // If no row was added for j, the exact lookup found nothing and the fuzzy
                        // search runs.
                        if (fruittermekek.Rows.Count < j + 1)
                        {
                            // The search text has accents removed, is lowercased, loses commas and
                            // dashes, and has double spaces collapsed once. "Pizza Margherita, 32
                            // cm" becomes "pizza margherita 32 cm", which is then split into
                            // words.
                            string keresendo = ekezettorles(netpincertermekek.Rows[j].Cells["termeknev"].Value.ToString()).ToLower().Replace(",", "").Replace("-", "").Replace("  ", " ").Trim();
                            // The discounted web price is normalized to the current decimal
                            // separator. Both fuzzy queries require a local price exactly equal to
                            // it.
                            double nettoARN = Convert.ToDouble(netpincertermekek.Rows[j].Cells["ar"].Value.ToString().Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                            string[] tomb = keresendo.Split(' ');

                            // `talalati` holds the best candidate of the first fuzzy method. Its
                            // termekid stays -1 and its name empty until a candidate is accepted.
                            termeklistatype talalati;
                            talalati.termekid = -1;
                            talalati.nev = "";
                            int talalatierteke = 0;
                            // First fuzzy method: every active size with exactly this price is
                            // scored by how many words of its lowercased leiras occur as
                            // substrings of the search text. `pont` keeps the best score.
                            lekerdezeshazhoz = "select termekkiszerelesid, lower(leiras) as leiras, kiszerelesnev, IFNULL(pult_ar,  IFNULL(pult_ar_16, pult_ar_1)) as ar,  1 as pont, termek.nev as termeknev from termek " +
                                 " LEFT JOIN termek_pult_lat ON termek_pult_lat_etteremid = " + etteremid + " AND termek_pult_lat.helyszin_id = 16 AND termek_pult_lat.termek_id = termekid " +
                                 " join termek_kiszereles on kisz_valid is null and termek_kiszereles.termek_id = termekid AND (termek_etteremid = termek_kiszereles_etteremid OR termek_kiszereles_etteremid = -100) " +
                                 " LEFT JOIN termek_kiszereles_pult_ar ON termek_kiszereles_pult_ar_etteremid = " + etteremid + " AND termekkiszereles_id = termekkiszerelesid AND termek_kiszereles_pult_ar.helyszin_id = 16 " +
                                 " join kiszereles on (kiszereles_etteremid = -100 OR kiszereles_etteremid = termek_etteremid) and kiszerelesid = kiszereles_id " +
                                 " WHERE inaktiv is null  AND IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) is not null and (termek_etteremid = -100 OR termek_etteremid = '" + etteremid + "') and IFNULL(putlat, pult_lat16)  = 1 " +
                          " AND IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) = @termekar";
                            int pont = 0;
                            using (MySqlCommand commandexact = new MySqlCommand(lekerdezeshazhoz, connectionhazhoz))
                            {
                                commandexact.Parameters.AddWithValue("@termekar", nettoARN);
                                using (MySqlDataReader readerhazhoz = commandexact.ExecuteReader())
                                {
                                    while (readerhazhoz.Read())
                                    {
                                        int pontkoz = 0;
                                        // The candidate's description is split into words after
                                        // the same comma, dash and double-space clean-up. Empty
                                        // pieces are skipped when scoring.
                                        string[] tombhol = readerhazhoz["leiras"].ToString().Replace(",", "").Replace("-", "").Replace("  ", " ").Trim().Split(' ');
                                        for (int k = 0; k < tombhol.Length; k++)
                                        {
                                            if (tombhol[k].Length > 0)
                                            {
                                                int address = keresendo.IndexOf(tombhol[k]);
                                                if (address != -1)
                                                    pontkoz++;
                                            }
                                        }
                                        // A candidate is kept only when it beats the previous best
                                        // strictly and matches at least half of its own words.
                                        // leiras "pizza margherita 32cm" against "pizza margherita
                                        // 32 cm" scores 2 of 3, and since 2 ≥ 1.5 it is kept. On
                                        // ties the first candidate read stays.
                                        if (pontkoz > pont && pontkoz >= tombhol.Length * 0.5)
                                        {
                                            talalati.termekid = Convert.ToInt64(readerhazhoz["termekkiszerelesid"].ToString());
                                            talalati.nev = ekezetconvert(readerhazhoz["termeknev"].ToString() + " " + readerhazhoz["kiszerelesnev"].ToString());
                                            pont = pontkoz;
                                        }
                                    }
                                }
                            }
                            // Second fuzzy method: builds one subquery per search word, each
                            // returning same-priced sizes whose leiras contains that word with 1
                            // point. The outer query sums the points per size and sorts best
                            // first.
                            lekerdezeshazhoz = "SELECT termekkiszerelesid, leiras, kiszerelesnev,  ar, SUM(pont) as pont,  termeknev FROM (";
                            for (int i = 0; i < tomb.Length; i++)
                            {
                                lekerdezeshazhoz += "select termekkiszerelesid, leiras, kiszerelesnev, IFNULL( putlat, IFNULL(pult_ar_16, pult_ar_1)) as ar,  1 as pont, termek.nev as termeknev from termek " +
                                                   " LEFT JOIN termek_pult_lat ON termek_pult_lat_etteremid = " + etteremid + " AND termek_pult_lat.helyszin_id = 16 AND termek_pult_lat.termek_id = termekid " +
                                                   " join termek_kiszereles on kisz_valid is null and termek_kiszereles.termek_id = termekid AND (termek_etteremid = termek_kiszereles_etteremid OR termek_kiszereles_etteremid = -100) " +
                                                   " join kiszereles on (kiszereles_etteremid = -100 OR kiszereles_etteremid = termek_etteremid) and kiszerelesid = kiszereles_id " +
                                                   " LEFT JOIN termek_kiszereles_pult_ar ON termek_kiszereles_pult_ar_etteremid = " + etteremid + " AND termekkiszereles_id = termekkiszerelesid AND termek_kiszereles_pult_ar.helyszin_id = 16 " +
                                                   " WHERE inaktiv is null and (termek_etteremid = -100 OR termek_etteremid = '" + etteremid + "') and IFNULL(putlat, pult_lat16)  = 1 " +
                                                   " AND lower(leiras) like @szo" + i + " AND IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) is not null AND IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) = @termekar ";
                                // UNION ALL joins the subqueries, with none after the last one.
                                if (i < tomb.Length - 1)
                                    lekerdezeshazhoz += " UNION ALL ";
                            }

                            lekerdezeshazhoz += ") t GROUP BY termekkiszerelesid ORDER BY pont desc";

                            using (MySqlCommand commandhazhoz = new MySqlCommand(lekerdezeshazhoz, connectionhazhoz))
                            {
                                commandhazhoz.Parameters.AddWithValue("@termekar", nettoARN);
                                // Parameters @szo0 to @szoN-1 match the names generated in the
                                // loop above. Each is wrapped in % for a contains match.
                                for (int i = 0; i < tomb.Length; i++)
                                    commandhazhoz.Parameters.AddWithValue("@szo" + i, "%" + tomb[i] + "%");
                                using (MySqlDataReader readerhazhoz = commandhazhoz.ExecuteReader())
                                {
                                    if (readerhazhoz.HasRows)
                                    {
                                        readerhazhoz.Read();
                                        int legnagyobbpontszam = Convert.ToInt32(readerhazhoz["pont"]);
                                        // The top SQL result wins when its summed score reaches
                                        // both the first method's best `pont` and half the search
                                        // words. With 4 words, a sum of 2 qualifies if `pont` is
                                        // at most 2. Failing that, the first method's candidate is
                                        // used when it scored; otherwise an empty row is added.
                                        if (legnagyobbpontszam >= pont && legnagyobbpontszam >= tomb.Length * 0.5)
                                        {
                                            // Fuzzy rows keep the web price and quantity, carry
                                            // type 1 as an int, and leave the note column null.
                                            // They are coloured salmon so the user can check them.
                                            fruittermekek.Rows.Add(netpincertermekek.Rows[j].Cells["valodidarab"].Value, ekezetconvert(readerhazhoz["termeknev"].ToString() + " " + readerhazhoz["kiszerelesnev"].ToString()), netpincertermekek.Rows[j].Cells["ar"].Value, readerhazhoz["termekkiszerelesid"].ToString(), "Keresés", 1);
                                            fruittermekek.Rows[j].DefaultCellStyle.BackColor = Color.Salmon;
                                        }
                                        else
                                        {
                                            if (pont > 0)
                                            {
                                                fruittermekek.Rows.Add(netpincertermekek.Rows[j].Cells["valodidarab"].Value, talalati.nev, netpincertermekek.Rows[j].Cells["ar"].Value, talalati.termekid, "Keresés", 1);
                                                fruittermekek.Rows[j].DefaultCellStyle.BackColor = Color.Salmon;
                                            }
                                            else
                                            {
                                                // The empty row has an empty code.
                                                // `vegosszegkiszamol` and `elkuldes` skip it until
                                                // the user assigns an item through the row's button.
                                                fruittermekek.Rows.Add(netpincertermekek.Rows[j].Cells["termekdarab"].Value, "", "", "", "Keresés", 1);
                                            }
                                        }

                                    }
                                    else
                                    {
                                        if (pont > 0)
                                        {
                                            fruittermekek.Rows.Add(netpincertermekek.Rows[j].Cells["valodidarab"].Value, talalati.nev, netpincertermekek.Rows[j].Cells["ar"].Value, talalati.termekid, "Keresés", 1);
                                            fruittermekek.Rows[j].DefaultCellStyle.BackColor = Color.Salmon;
                                        }
                                        else
                                        {
                                            fruittermekek.Rows.Add(netpincertermekek.Rows[j].Cells["termekdarab"].Value, "", "", "", "Keresés", 1);
                                        }
                                    }
                                }
                            }
                        }
                    }


                }
                // The local total and label positions are refreshed once, after all rows exist.
                vegosszegkiszamol();
                vegosszegigazit();
            }
            catch (Exception e)
            {
                fm.hiba("netpincer" + e.Message + e.StackTrace);
            }
        }
        /// <summary>
        /// Right-aligns each total under its grid and puts its caption just to the left. Totals
        /// change width when their text changes, so this runs after every recalculation.
        /// </summary>
        public void vegosszegigazit()
        {
            vegossz1.Left = netpincertermekek.Right - vegossz1.Width;
            vegosszf1.Left = vegossz1.Left - vegosszf1.Width;
            vegossz2.Left = fruittermekek.Right - vegossz2.Width;
            vegosszf2.Left = vegossz2.Left - vegosszf2.Width;
        }
        /// <summary>
        /// Sums `fruittermekek` into `vegossz2`, adds the delivery fee from the fee box, and rounds
        /// to fm.alappenzkerek digits. Rows without a code add nothing.
        /// </summary>
        public void vegosszegkiszamol()
        {
            double vegossz = 0;
            double darabszam = 0;
            for (int j = 0; j < fruittermekek.Rows.Count; j++)
            {
                // `darabszam` remembers the amount of the most recent type 1 row, even one without
                // a code. Following modifier and added rows are multiplied by it.
                if (fruittermekek.Rows[j].Cells["fruittipus"].Value.ToString() == "1")
                    darabszam = Convert.ToDouble(fruittermekek.Rows[j].Cells["fruitamount"].Value.ToString());
                // A product row adds amount×price. Any other row with a code adds
                // darabszam×amount×price. Example: product amount 2 at 1000 gives 2000; a
                // following modifier with amount 1 at 200 gives 2×1×200 = 400; the total is 2400
                // plus the fee. Plus-button rows carry price 0 and so add nothing.
                if (fruittermekek.Rows[j].Cells["fruitcode"].Value.ToString() != "")
                {
                    if (fruittermekek.Rows[j].Cells["fruittipus"].Value.ToString() == "1")
                        vegossz += Convert.ToDouble(fruittermekek.Rows[j].Cells["fruitamount"].Value) * Convert.ToDouble(fruittermekek.Rows[j].Cells["termekarr"].Value);
                    else
                        vegossz += darabszam * Convert.ToDouble(fruittermekek.Rows[j].Cells["fruitamount"].Value) * Convert.ToDouble(fruittermekek.Rows[j].Cells["termekarr"].Value);
                }
            }
            // A fee box that is empty or not a number counts as 0.
            double futardij = 0;
            try
            {
                futardij = Convert.ToDouble(this.futardij.Text);
            }
            catch
            { }
            vegossz2.Text = (Math.Round(vegossz + futardij, fm.alappenzkerek)).ToString();
        }
        /// <summary>
        /// Replaces the Hungarian accented vowels á é í ó ö ő ú ü ű and their capitals with plain
        /// letters. Only the fuzzy search text uses it.
        /// </summary>
        public string ekezettorles(string str)
        {

            str = str.Replace('á', 'a').Replace('é', 'e').Replace('ó', 'o').Replace('ö', 'o').Replace('ő', 'o').Replace('í', 'i').Replace('ű', 'u').Replace('ú', 'u').Replace('ü', 'u');
            str = str.Replace('Á', 'A').Replace('É', 'E').Replace('Ó', 'O').Replace('Ö', 'O').Replace('Ő', 'O').Replace('Í', 'I').Replace('Ű', 'U').Replace('Ú', 'U').Replace('Ü', 'U');
            return str;
        }
        /// <summary>
        /// Loads this restaurant's payment means into `penznem` as `penznemtype` items ordered by
        /// id. `fizetoeszkozid` is the value member and `megjelenites` the displayed text. Any
        /// failure goes to fm.hiba and leaves the list as it was.
        /// </summary>
        public void penznemfeltolt()
        {
            try
            {
                using (MySqlConnection connectionpenz = new MySqlConnection(fm.DBdstring))
                {
                    connectionpenz.Open();
                    List<penznemtype> talkulas = new List<penznemtype>();
                    // The exchange rate comes from the current workday's row, defaulting to 1. Ids
                    // 0, 1, 2, 5 and 6 are listed even without a rate; any other means appears
                    // only when it has a rate for that workday.
                    string lekerdezeskartya = "SELECT fizetoeszkozid, munkanaparfolyamid, IFNULL(arfolyam, 1) as arfolyam, hosszunev, rnev, rovidnev FROM fizetoeszkoz " +
                    " LEFT JOIN munkanap_arfolyam " +
                    " ON fizetoeszkoz_etteremid = munkanap_arfolyam_etteremid AND " +
                    " munkanap_arfolyam.munkanap_id = '" + fm.aktmunkanap(etteremid) + "' AND fizetoeszkozid = munkanap_arfolyam.fizetoeszkoz_id " +
                    " WHERE " +
                    "fizetoeszkoz_etteremid = '" + etteremid + "' AND (fizetoeszkozid IN (0,1,2,5,6) OR arfolyam is not null) ORDER BY fizetoeszkozid";
                    using (MySqlCommand commandpenz = new MySqlCommand(lekerdezeskartya, connectionpenz))
                    {
                        using (MySqlDataReader readerpenz = commandpenz.ExecuteReader())
                        {
                            int i = 0;
                            penznem.Items.Clear();
                            while (readerpenz.Read())
                            {
                                penznemtype penzket = new penznemtype();
                                penzket.fizetoeszkozid = Convert.ToInt64(readerpenz["fizetoeszkozid"]);
                                penzket.arfolyam = Convert.ToDouble(readerpenz["arfolyam"]);

                                penzket.rovidnev = readerpenz["rovidnev"].ToString();
                                penzket.rnev = readerpenz["rnev"].ToString();
                                penzket.hosszunev = ekezetconvert(readerpenz["hosszunev"].ToString());
                                // The display text is the long name, with the rate in parentheses
                                // whenever the rate text is not exactly "1".
                                penzket.megjelenites = ekezetconvert(readerpenz["hosszunev"].ToString()) + (readerpenz["arfolyam"].ToString() != "1" ? " (" + readerpenz["arfolyam"].ToString() + ")" : "");

                                talkulas.Add(penzket);

                                i++;
                            }
                            // Binding the list as DataSource replaces the items cleared above. The
                            // caller resets the selection to -1 afterwards.
                            penznem.DataSource = talkulas;
                            penznem.ValueMember = "fizetoeszkozid";
                            penznem.DisplayMember = "megjelenites";
                            readerpenz.Close();
                        }
                    }

                }

            }
            catch (Exception e)
            {
                fm.hiba(e.Message + e.StackTrace);
            }
        }
        /// <summary>
        /// Encodes the text with code page 1252 and decodes those bytes as UTF-8. This repairs text
        /// whose UTF-8 bytes were read as 1252 characters: "Ã©" becomes bytes C3 A9, which read
        /// back as "é". Characters outside code page 1252 come out as '?'.
        /// </summary>
        public string ekezetconvert(string utf16String)
        {
            byte[] bytes = Encoding.GetEncoding(1252).GetBytes(utf16String);
            utf16String = Encoding.UTF8.GetString(bytes);
            return utf16String;
        }

        /// <summary>
        /// Re-lays out the form from the bottom of the grids downward on each resize, and reports
        /// any exception through fm.hiba.
        /// </summary>
        void meretvaltas()
        {
            try
            {
                // A minimized window is skipped so the grid heights are not computed from a
                // collapsed client area.
                if (WindowState == FormWindowState.Minimized)
                    return;
                this.SuspendLayout();

                // Both grids stretch to the window height, leaving 191 pixels below them for the
                // totals, note box, activation field and buttons.
                fruittermekek.Height = ClientSize.Height - fruittermekek.Top - 191;
                netpincertermekek.Height = ClientSize.Height - netpincertermekek.Top - 191;
                vegossz1.Top = netpincertermekek.Bottom;
                vegosszf1.Top = netpincertermekek.Bottom;
                vegossz1.Left = netpincertermekek.Right - vegossz1.Width;
                vegosszf1.Left = vegossz1.Left - vegosszf1.Width;
                vegossz2.Top = fruittermekek.Bottom;
                vegosszf2.Top = fruittermekek.Bottom;
                vegossz2.Left = fruittermekek.Right - vegossz2.Width;
                vegosszf2.Left = vegossz2.Left - vegosszf2.Width;
                // Each band is placed 10 pixels below the previous one: totals, then notes, then
                // activation time, then the button row.
                extraf.Top = vegossz1.Bottom + 10;
                extra.Top = vegossz1.Bottom + 10;
                mennyiidofield.Top = extra.Bottom + 10;
                mennyiido.Top = extra.Bottom + 10;
                netpincermegsem.Top = mennyiido.Bottom + 10;
                netpincerok.Top = mennyiido.Bottom + 10;
                plusztetel.Top = mennyiido.Bottom + 10;
                // Buttons are right-aligned under the right grid and chained leftward 10 pixels
                // apart: Ok, Elvet, plus, then the note button.
                netpincerok.Left = fruittermekek.Right - netpincerok.Width;
                netpincermegsem.Left = netpincerok.Left - netpincermegsem.Width - 10;
                plusztetel.Left = netpincermegsem.Left - plusztetel.Width - 10;
                gomb511.Top = netpincermegsem.Top;
                gomb511.Left = plusztetel.Left - gomb511.Width - 10;
                this.Invalidate();
                this.ResumeLayout();
            }
            catch (Exception e)
            {
                fm.hiba(e.Message + e.StackTrace);
            }
        }

        /// <summary>
        /// Runs on Ok. It validates the form, then saves in one transaction the payment-string
        /// pairing and the code pairing for every matched local row. `elkuldes` is called
        /// afterwards whether that transaction committed or was rolled back.
        /// </summary>
        void netpincerok_Click(object sender, EventArgs e)
        {
            try
            {
                // With no loaded order the form is closed.
                if (npmenuuj == null) Close();
                long gepid = fm.gepid;
                // Checks run in this order: a payment means is selected, a workday is open, a name
                // is given, a phone number is given. The first failure shows a message and stops.
                if (penznem.SelectedIndex == -1)
                {
                    MessageBox.Show("Válasszon fizetőeszközt!");
                    return;
                }
                if (fm.aktmunkanap(etteremid) == -1)
                {
                    MessageBox.Show("Nincs nyitott munkanap!");
                    return;
                }

                if (ugyfelnev.Text == "")
                {
                    MessageBox.Show("Nincs ügyfélnév megadva!");
                    return;
                }

                if (telefonszam.Text == "")
                {
                    MessageBox.Show("Nincs telefonszám megadva!");
                    return;
                }
                // The activation time is required only while its field is visible, which happens
                // only for pre-orders.
                if (mennyiido.Visible && mennyiido.Text == "")
                {
                    MessageBox.Show("Aktiválási idő megadása kötelező időzített rendelésnél!");
                    return;
                }

                // `psss` ends up holding the honlappenzparosid of an existing pairing, or -1 when
                // none exists yet.
                long psss = -1;
                string lekerdezes = "";
                using (MySqlConnection connection = new MySqlConnection(fm.DBdstring))
                {
                    connection.Open();
                    using (MySqlTransaction Transactionint = connection.BeginTransaction())
                    {
                        try
                        {
                            bool updateesinsert = false;
                            string honlappenzstring = "";
                            if (npmenuuj.payment.remoteCode != null && npmenuuj.payment.remoteCode != "")
                                honlappenzstring = printing.ekezetconvert_vissza(npmenuuj.payment.remoteCode);
                            else if (npmenuuj.payment.type != null && npmenuuj.payment.type != "")
                                honlappenzstring = printing.ekezetconvert_vissza(npmenuuj.payment.type);

                            // With an empty payment key, the pairing step is skipped entirely.
                            if (honlappenzstring != "")
                            {

                                lekerdezes = "SELECT fizetoeszkoz_id, honlappenzparosid FROM hazhoz_honlap_penzparos WHERE hazhoz_honlap_penzparos_etteremid = @etterem_id AND honlappenz = @honlappenz ";

                                using (MySqlCommand command = new MySqlCommand(lekerdezes, connection, Transactionint))
                                {
                                    command.Parameters.AddWithValue("@etterem_id", etteremid);
                                    command.Parameters.AddWithValue("@honlappenz", honlappenzstring);
                                    using (MySqlDataReader reader = command.ExecuteReader())
                                    {
                                        // A write is needed when no pairing exists or when the
                                        // stored means differs from the selected one.
                                        if (reader.HasRows)
                                        {
                                            reader.Read();
                                            psss = Convert.ToInt64(reader["honlappenzparosid"]);
                                            if (((penznemtype)penznem.SelectedItem).fizetoeszkozid != Convert.ToInt64(reader["fizetoeszkoz_id"]))
                                                updateesinsert = true;
                                        }
                                        else
                                            updateesinsert = true;
                                    }
                                }
                                if (updateesinsert)
                                {
                                    // A new pairing id is the highest id in this machine's block
                                    // plus one. For gepid 3 the block is (200000000, 300000000);
                                    // an empty block yields 200000000 and the new id 200000001.
                                    if (psss == -1)
                                    {
                                        lekerdezes = "SELECT IFNULL(max(honlappenzparosid) , " + ((gepid - 1) * 100000000) + ") as maxid FROM hazhoz_honlap_penzparos WHERE hazhoz_honlap_penzparos_etteremid = '" + etteremid + "' AND honlappenzparosid > " + ((gepid - 1) * 100000000) + " AND honlappenzparosid < " + (gepid * 100000000);
                                        using (MySqlCommand command = new MySqlCommand(lekerdezes, connection, Transactionint))
                                        {
                                            psss = Convert.ToInt64(command.ExecuteScalar());
                                        }
                                        psss++;
                                        lekerdezes = "INSERT INTO hazhoz_honlap_penzparos ( honlappenzparosid, hazhoz_honlap_penzparos_etteremid,  fizetoeszkoz_id, honlappenz) VALUES " +
                                          " ('" + psss + "'," + etteremid + ", @fizetoeszkoz_id, @honlappenz)";
                                    }
                                    else
                                    {
                                        // The syncfel CASE, used on every update in this class,
                                        // keeps 2 as 2, keeps null as null and turns 1 into 2.
                                        // Since the CASE has no ELSE, any other value becomes
                                        // NULL.
                                        lekerdezes = "UPDATE hazhoz_honlap_penzparos SET fizetoeszkoz_id = @fizetoeszkoz_id  ,syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END " +
                                            "  WHERE hazhoz_honlap_penzparos_etteremid = " + etteremid + " AND honlappenzparosid = '" + psss + "'";
                                    }

                                    using (MySqlCommand cmd = new MySqlCommand(lekerdezes, connection, Transactionint))
                                    {
                                        cmd.Parameters.AddWithValue("@fizetoeszkoz_id", ((penznemtype)penznem.SelectedItem).fizetoeszkozid);
                                        cmd.Parameters.AddWithValue("@honlappenz", honlappenzstring);
                                        cmd.ExecuteNonQuery();
                                    }
                                }

                            }
                            // Rows with an empty code and plus-button rows (type 3) are skipped.
                            // The condition is tested before the web grid is touched, so rows
                            // beyond the web grid's length are never indexed there.
                            for (int j = 0; j < fruittermekek.Rows.Count; j++)
                            {
                                if (fruittermekek.Rows[j].Cells["fruitcode"].Value.ToString() != "" && fruittermekek.Rows[j].Cells["fruittipus"].Value.ToString() != "3")
                                {
                                    string kod = netpincertermekek.Rows[j].Cells["code"].Value.ToString();
                                    string fruitkod = fruittermekek.Rows[j].Cells["fruitcode"].Value.ToString();
                                    // For a product size, the web code is written onto the chosen
                                    // size and removed from every other size and from every
                                    // modifier in scope. Afterwards the code points to one local
                                    // item.
                                    if (fruittermekek.Rows[j].Cells["fruittipus"].Value.ToString() == "1")
                                    {
                                        long ettido = etteremid;

                                        // A negative size id narrows the scope to rows whose
                                        // restaurant id is -100.
                                        if (Convert.ToInt64(fruittermekek.Rows[j].Cells["fruitcode"].Value) < 0)
                                        {
                                            ettido = -100;
                                        }

                                        lekerdezes = "UPDATE termek_kiszereles SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, honlapazon = @code " +
                                        "WHERE (termek_kiszereles_etteremid  =  -100 OR termek_kiszereles_etteremid = '" + ettido + "') AND termekkiszerelesid = @fruitcode";

                                        using (MySqlCommand cmd = new MySqlCommand(lekerdezes, connection))
                                        {
                                            cmd.Transaction = Transactionint;
                                            cmd.Parameters.AddWithValue("@code", kod);
                                            cmd.Parameters.AddWithValue("@fruitcode", fruitkod);
                                            cmd.ExecuteNonQuery();
                                        }
                                        lekerdezes = "UPDATE termek_kiszereles SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, honlapazon = NULL " +
                                        " WHERE honlapazon = @code  AND (termek_kiszereles_etteremid = -100 OR termek_kiszereles_etteremid = '" + ettido + "') AND termekkiszerelesid != @fruitcode";

                                        using (MySqlCommand cmd = new MySqlCommand(lekerdezes, connection))
                                        {
                                            cmd.Transaction = Transactionint;
                                            cmd.Parameters.AddWithValue("@code", kod);
                                            cmd.Parameters.AddWithValue("@fruitcode", fruitkod);
                                            cmd.ExecuteNonQuery();
                                        }



                                        lekerdezes = "UPDATE modositok SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, honlapazonm = NULL " +
                                        " WHERE (modositok_etteremid = -100 OR  modositok_etteremid = '" + ettido + "') AND honlapazonm = @code";

                                        using (MySqlCommand cmd = new MySqlCommand(lekerdezes, connection))
                                        {
                                            cmd.Transaction = Transactionint;
                                            cmd.Parameters.AddWithValue("@code", kod);
                                            cmd.ExecuteNonQuery();
                                        }
                                    }
                                    // For a modifier, the mirror steps run: the code is removed
                                    // from other modifiers, set on the chosen one, and removed
                                    // from all product sizes of the restaurant.
                                    if (fruittermekek.Rows[j].Cells["fruittipus"].Value.ToString() == "2")
                                    {
                                        lekerdezes = "UPDATE modositok SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, honlapazonm = NULL " +
                                         "WHERE (modositok_etteremid = -100 OR modositok_etteremid = '" + etteremid + "') AND honlapazonm = @code AND modositoid != @fruitcode";

                                        using (MySqlCommand cmd = new MySqlCommand(lekerdezes, connection))
                                        {
                                            cmd.Transaction = Transactionint;
                                            cmd.Parameters.AddWithValue("@code", kod);
                                            cmd.Parameters.AddWithValue("@fruitcode", fruitkod);
                                            cmd.ExecuteNonQuery();
                                        }
                                        lekerdezes = "UPDATE modositok SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, honlapazonm = @code WHERE (modositok_etteremid = -100 OR modositok_etteremid = '" + etteremid + "') AND modositoid = @fruitcode";
                                        using (MySqlCommand cmd = new MySqlCommand(lekerdezes, connection))
                                        {
                                            cmd.Transaction = Transactionint;
                                            cmd.Parameters.AddWithValue("@code", kod);
                                            cmd.Parameters.AddWithValue("@fruitcode", fruitkod);
                                            cmd.ExecuteNonQuery();
                                        }
                                        lekerdezes = "UPDATE termek_kiszereles SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, honlapazon = NULL " +
                                            " WHERE honlapazon = @code  AND (termek_kiszereles_etteremid = -100 OR termek_kiszereles_etteremid = '" + etteremid + "')";

                                        using (MySqlCommand cmd = new MySqlCommand(lekerdezes, connection))
                                        {
                                            cmd.Transaction = Transactionint;
                                            cmd.Parameters.AddWithValue("@code", kod);
                                            cmd.ExecuteNonQuery();
                                        }
                                    }
                                }
                            }
                            // All pairing writes commit together.
                            Transactionint.Commit();
                        }
                        catch (Exception ex)
                        {
                            // On failure, every pairing change is undone and reported, and
                            // execution falls through to `elkuldes`.
                            Transactionint.Rollback();
                            fm.hiba("netpincer" + ex.Message + ex.StackTrace);
                        }
                    }
                }
                elkuldes();

            }
            catch (Exception r)
            {
                fm.hiba(r.Message + r.StackTrace);
            }

        }

        /// <summary>
        /// Creates the local delivery order, in order: validates; in a first transaction finds or
        /// creates the customer and the address; builds order lines from `fruittermekek`; in a
        /// second transaction inserts the lines, their modifiers and the order header, advances the
        /// counters and marks the web order accepted. It then refreshes the parent lists, requests
        /// coordinates, prints a kitchen ticket for immediate orders and closes the form when
        /// nothing failed.
        /// </summary>
        private void elkuldes()
        {
            // Collects "-1" followed by the id of each inserted order line, for the kitchen
            // printer. It stays "-1" when no line was inserted.
            string rendelésúj = "-1";
            long ugyfelid = 0;
            long cimekid = 0;
            double kezyszam = 0;
            double kezx = 0;
            // Set to 1 after either transaction fails. It stops the order step and keeps the form
            // open.
            int szamlacimjo = 0;
            long gepid = fm.gepid;
            long asztalrendeles = -1;
            // Status value inserted as raw SQL text. The default "null" is written unquoted, so
            // the column gets NULL.
            string ststus = "null";
            try
            {
                if (fm.aktmunkanap(etteremid) == -1)
                {
                    MessageBox.Show("Nincs nyitott munkanap!");
                    return;
                }

                if (ugyfelnev.Text == "")
                {
                    MessageBox.Show("Nincs ügyfélnév megadva!");
                    return;
                }

                // Here both phone parts are required, so a number of 7 characters or fewer, which
                // leaves `telefonszam2` empty, cannot be saved.
                if (telefonszam.Text == "" || telefonszam2.Text == "")
                {
                    MessageBox.Show("Nincs telefonszám megadva!");
                    return;
                }

                int voltipa = 0;

                using (MySqlConnection connection = new MySqlConnection(fm.DBdstring))
                {

                    long updateardef = 0;

                    string ss = "";

                    connection.Open();

                    using (MySqlTransaction Transactionint = connection.BeginTransaction())
                    {
                        try
                        {
                            // A customer matches when the stored name, with asterisks removed and
                            // trimmed, equals the entered name and both phone parts match.
                            // Customers marked invalid are ignored.
                            ss = "SELECT ugyfelid FROM hazhoz_ugyfel WHERE TRIM(REPLACE(nev, '*', '')) = @nev" +
                                    " AND telefonszam2 = @telefonszam2 AND telefonszam = @telefonszam AND invalid is null";

                            using (MySqlCommand commandh = new MySqlCommand(ss, connection, Transactionint))
                            {
                                commandh.Parameters.AddWithValue("@nev", printing.ekezetconvert_vissza(ugyfelnev.Text).Trim());
                                commandh.Parameters.AddWithValue("@telefonszam2", printing.ekezetconvert_vissza(telefonszam2.Text));
                                commandh.Parameters.AddWithValue("@telefonszam", printing.ekezetconvert_vissza(telefonszam.Text));

                                using (MySqlDataReader reader = commandh.ExecuteReader())
                                {
                                    if (reader.HasRows)
                                    {
                                        reader.Read();
                                        ugyfelid = Convert.ToInt64(reader["ugyfelid"]);
                                    }
                                    reader.Close();
                                }
                            }

                            // A new customer gets the next id in this machine's block, computed as
                            // in `netpincerok_Click`, and is stored with the invoice address from
                            // the form.
                            if (ugyfelid == 0)
                            {
                                long maxid = (gepid - 1) * 100000000;
                                ss = "SELECT IFNULL(max(ugyfelid) , " + ((gepid - 1) * 100000000) + ") as maxid FROM hazhoz_ugyfel WHERE ugyfelid > " + ((gepid - 1) * 100000000) + " AND ugyfelid < " + (gepid * 100000000);
                                using (MySqlCommand commandh = new MySqlCommand(ss, connection, Transactionint))
                                {

                                    using (MySqlDataReader reader = commandh.ExecuteReader())
                                    {
                                        if (reader.HasRows)
                                        {
                                            reader.Read();
                                            maxid = Convert.ToInt64(reader["maxid"]);
                                        }
                                        reader.Close();
                                    }
                                }
                                maxid++;
                                ss = "INSERT INTO hazhoz_ugyfel (ugyfelid, nev, leiras, telefonszam, telefonszam2, szamlacim) VALUES " +
                                    " ('" + maxid + "', @nev, @leiras, @telefonszam, " +
                                    " @telefonszam2, @szamlacim)";

                                using (MySqlCommand cmd = new MySqlCommand(ss, connection))
                                {
                                    cmd.Transaction = Transactionint;
                                    cmd.Parameters.AddWithValue("@nev", printing.ekezetconvert_vissza(ugyfelnev.Text));
                                    cmd.Parameters.AddWithValue("@leiras", printing.ekezetcsere(ugyfelnev.Text));
                                    cmd.Parameters.AddWithValue("@telefonszam", printing.ekezetconvert_vissza(telefonszam.Text));
                                    cmd.Parameters.AddWithValue("@telefonszam2", printing.ekezetconvert_vissza(telefonszam2.Text));
                                    cmd.Parameters.AddWithValue("@szamlacim", printing.ekezetconvert_vissza(szamlacim.Text));
                                    cmd.ExecuteNonQuery();
                                }
                                ugyfelid = maxid;
                            }
                            else
                            {
                                // For an existing customer, the stored invoice address (empty when
                                // null) is compared with the box text. The record is updated only
                                // when they differ.
                                updateardef = 0;

                                ss = "SELECT  IFNULL(szamlacim, '') as szamlacim   FROM hazhoz_ugyfel WHERE ugyfelid = '" + ugyfelid + "'";
                                using (MySqlCommand commandh = new MySqlCommand(ss, connection, Transactionint))
                                {

                                    using (MySqlDataReader reader = commandh.ExecuteReader())
                                    {
                                        if (reader.HasRows)
                                        {
                                            reader.Read();

                                            if (reader["szamlacim"].ToString() != szamlacim.Text)
                                                updateardef = 1;
                                        }
                                        reader.Close();
                                    }
                                }
                                if (updateardef == 1)
                                {
                                    ss = "UPDATE hazhoz_ugyfel SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END, szamlacim=@szamlacim WHERE ugyfelid = '" + ugyfelid + "'";

                                    using (MySqlCommand cmd = new MySqlCommand(ss, connection))
                                    {
                                        cmd.Transaction = Transactionint;
                                        cmd.Parameters.AddWithValue("@szamlacim", printing.ekezetconvert_vissza(szamlacim.Text));
                                        cmd.ExecuteNonQuery();
                                    }
                                }
                            }

                            // An address matches on customer, city, street and house number.
                            // `frvan` is set when floor, door or intercom differ from the boxes
                            // after printing.ekezetconvert, and triggers an update of just those
                            // three fields.
                            int frvan = 0;
                            ss = "SELECT cimekid, ifnull(kord1, 0) as kord1, ifnull(kord2, 0) as kord2 , ifnull(emelet, '') as emelet, IFNULL(ajto, '') as ajto, " +
                                        "ifnull(kapucsengo, '') as kapucsengo FROM hazhoz_cimek WHERE ugyfel_id  = '" + ugyfelid + "' AND varos = @varos AND " +
                                        "utca = @utca AND hazszam = @hazszam";

                            using (MySqlCommand commandh = new MySqlCommand(ss, connection, Transactionint))
                            {
                                commandh.Parameters.AddWithValue("@varos", printing.ekezetconvert_vissza(varos.Text));
                                commandh.Parameters.AddWithValue("@utca", printing.ekezetconvert_vissza(utca.Text));
                                commandh.Parameters.AddWithValue("@hazszam", printing.ekezetconvert_vissza(hazszam.Text));

                                using (MySqlDataReader reader = commandh.ExecuteReader())
                                {
                                    if (reader.HasRows)
                                    {
                                        reader.Read();
                                        cimekid = Convert.ToInt64(reader["cimekid"]);

                                        if (printing.ekezetconvert(reader["emelet"].ToString()) != emelet.Text || printing.ekezetconvert(reader["ajto"].ToString()) != ajto.Text
                                            || printing.ekezetconvert(reader["kapucsengo"].ToString()) != kapucsengo.Text)
                                            frvan = 1;
                                    }
                                    reader.Close();
                                }
                            }


                            if (cimekid != 0 && frvan == 1)
                            {

                                ss = "UPDATE hazhoz_cimek SET syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END " +
                                    ", emelet = @emelet, ajto = @ajto, kapucsengo = @kapucsengo WHERE cimekid = '" + cimekid + "'";

                                using (MySqlCommand cmd = new MySqlCommand(ss, connection))
                                {
                                    cmd.Transaction = Transactionint;
                                    cmd.Parameters.AddWithValue("@emelet", printing.ekezetconvert_vissza(emelet.Text));
                                    cmd.Parameters.AddWithValue("@ajto", printing.ekezetconvert_vissza(ajto.Text));
                                    cmd.Parameters.AddWithValue("@kapucsengo", printing.ekezetconvert_vissza(kapucsengo.Text));
                                    cmd.ExecuteNonQuery();
                                }

                            }
                            // No matching address: a new one is inserted with an id from this
                            // machine's block, and `voltipa` records that it is new.
                            if (cimekid == 0)
                            {
                                voltipa = 1;
                                long maxid = (gepid - 1) * 100000000;
                                ss = "SELECT IFNULL(max(cimekid) , " + ((gepid - 1) * 100000000) + ") as maxid FROM hazhoz_cimek WHERE cimekid > " + ((gepid - 1) * 100000000) + " AND cimekid < " + (gepid * 100000000);
                                using (MySqlCommand commandh = new MySqlCommand(ss, connection, Transactionint))
                                {

                                    using (MySqlDataReader reader = commandh.ExecuteReader())
                                    {
                                        if (reader.HasRows)
                                        {
                                            reader.Read();
                                            maxid = Convert.ToInt64(reader["maxid"]);
                                        }
                                        reader.Close();
                                    }
                                }
                                maxid++;
                                ss = "INSERT INTO hazhoz_cimek (cimekid, ugyfel_id, iranyitoszam, varos, varosleiras, utca, utcaleiras, hazszam, emelet, " +
                                    " ajto, kapucsengo, kord1, kord2) VALUES " +
                                    " ('" + maxid + "', '" + ugyfelid + "', @iranyitoszam, " +
                                    " @varos, @varosleiras, " +
                                    " @utca, @utcaleiras, @hazszam, " +
                                    " @emelet, @ajto, @kapucsengo, @kord1, @kord2)";

                                using (MySqlCommand cmd = new MySqlCommand(ss, connection))
                                {
                                    cmd.Transaction = Transactionint;
                                    cmd.Parameters.AddWithValue("@iranyitoszam", printing.ekezetconvert_vissza(iranyszam.Text));
                                    cmd.Parameters.AddWithValue("@varos", printing.ekezetconvert_vissza(varos.Text));
                                    cmd.Parameters.AddWithValue("@varosleiras", printing.ekezetcsere(varos.Text));
                                    cmd.Parameters.AddWithValue("@utca", printing.ekezetconvert_vissza(utca.Text));
                                    cmd.Parameters.AddWithValue("@utcaleiras", printing.ekezetcsere(utca.Text));
                                    cmd.Parameters.AddWithValue("@hazszam", printing.ekezetconvert_vissza(hazszam.Text));
                                    cmd.Parameters.AddWithValue("@emelet", printing.ekezetconvert_vissza(emelet.Text));
                                    cmd.Parameters.AddWithValue("@ajto", printing.ekezetconvert_vissza(ajto.Text));
                                    cmd.Parameters.AddWithValue("@kapucsengo", printing.ekezetconvert_vissza(kapucsengo.Text));
                                    try
                                    {

                                        // Coordinates from the order are stored only when latitude
                                        // and longitude are both non-zero. Otherwise, or on any
                                        // error reading them, NULL is stored.
                                        if (npmenuuj != null && npmenuuj.delivery != null && npmenuuj.delivery.address != null && npmenuuj.delivery.address.latitude != 0 && npmenuuj.delivery.address.longitude != 0)
                                        {
                                            cmd.Parameters.AddWithValue("@kord1", npmenuuj.delivery.address.latitude);
                                            cmd.Parameters.AddWithValue("@kord2", npmenuuj.delivery.address.longitude);
                                        }
                                        else
                                        {
                                            cmd.Parameters.AddWithValue("@kord1", DBNull.Value);
                                            cmd.Parameters.AddWithValue("@kord2", DBNull.Value);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        cmd.Parameters.AddWithValue("@kord1", DBNull.Value);
                                        cmd.Parameters.AddWithValue("@kord2", DBNull.Value);
                                    }

                                    cmd.ExecuteNonQuery();
                                }

                                cimekid = maxid;
                            }

                            Transactionint.Commit();

                        }
                        catch (Exception ex)
                        {
                            // On failure the customer and address changes are rolled back, and the
                            // flag set here makes the method return before any order line is
                            // written.
                            szamlacimjo = 1;
                            fm.hiba(ex.Message + " " + ex.StackTrace);
                            Transactionint.Rollback();
                        }
                    }

                    if (szamlacimjo == 1)
                        return;
                    List<rendeleslist> rendeleslista = new List<rendeleslist>();
                    // Builds one `rendeleslist` per plus-button row and per matched product row.
                    // Modifier rows directly below a product row are folded into that product.
                    for (int i = 0; i < fruittermekek.Rows.Count; i++)
                    {
                        // A plus-button row reads its size by id; if several rows come back, the
                        // last one's values remain. The item is added even when nothing was found.
                        if (fruittermekek.Rows[i].Cells["fruittipus"].Value.ToString() == "3")
                        {
                            rendeleslist ujtermek = new rendeleslist();
                            ss = "SELECT termek.nev as termeknev, termekid, termekkiszerelesid, " +
                                "IFNULL( IFNULL(pult_ar, pult_ar_16), pult_ar_1) as termekar, IFNULL(eafa_ertek, afa_ertek) as afa_ertek " +

                                "  FROM termek " +
                                        " JOIN afa ON afa_id = afaid AND (termek_etteremid = afa_etteremid OR afa_etteremid = -100) " +
                                        " JOIN termek_kiszereles ON termekid = termek_id AND (termek_etteremid = termek_kiszereles_etteremid OR termek_kiszereles_etteremid = -100) " +
                                        "AND termekkiszerelesid = '" + fruittermekek.Rows[i].Cells["fruitcode"].Value.ToString() + "' " +

                                        " LEFT JOIN termek_kiszereles_pult_ar ON termek_kiszereles_pult_ar_etteremid  = '" + etteremid + "' AND termekkiszereles_id  = termekkiszerelesid " +
                                        " AND helyszin_id = 16 " +
                                        " WHERE termek_etteremid = -100 OR termek_etteremid = '" + etteremid + "'";
                            using (MySqlCommand commandmaxap = new MySqlCommand(ss, connection))
                            {
                                using (MySqlDataReader readermaxap = commandmaxap.ExecuteReader())
                                {
                                    while (readermaxap.Read())
                                    {
                                        ujtermek.afa_ertek = Convert.ToDouble(readermaxap["afa_ertek"]);
                                        ujtermek.termeknev = readermaxap["termeknev"].ToString();
                                        ujtermek.termekid = Convert.ToInt64(readermaxap["termekid"]);
                                        ujtermek.kiszid = Convert.ToInt64(readermaxap["termekkiszerelesid"]);
                                        ujtermek.termek_db = Convert.ToDouble(fruittermekek.Rows[i].Cells["fruitamount"].Value);
                                        if (fruittermekek.Rows[i].Cells["extramod"].Value != null)
                                        {
                                            ujtermek.extra = fruittermekek.Rows[i].Cells["extramod"].Value.ToString();
                                        }
                                        string modositok = "";
                                        double extraar = 0;
                                        ujtermek.modososszeg = extraar;
                                        ujtermek.modositok = modositok;
                                        double termekar = 0;
                                        try { termekar = Convert.ToDouble(readermaxap["termekar"]); }
                                        catch { }

                                        // The grid price overrides the database price whenever it
                                        // converts. Plus-button rows hold 0, so they are stored
                                        // with price 0.
                                        try { termekar = Convert.ToDouble(fruittermekek.Rows[i].Cells["termekarr"].Value); }
                                        catch { }

                                        ujtermek.termekar = termekar;
                                    }
                                    rendeleslista.Add(ujtermek);
                                }
                            }
                        }

                        else if (fruittermekek.Rows[i].Cells["fruittipus"].Value.ToString() == "1" && fruittermekek.Rows[i].Cells["fruitcode"].Value.ToString() != "")
                        {
                            // A matched product row is looked up the same way. If the size is not
                            // found, the method returns, leaving the form open and the customer
                            // and address already committed.
                            rendeleslist ujtermek = new rendeleslist();
                            ss = "SELECT termek.nev as termeknev, termekid, termekkiszerelesid, " +
                                "IFNULL( IFNULL(pult_ar, pult_ar_16), pult_ar_1) as termekar, IFNULL(eafa_ertek, afa_ertek) as afa_ertek  " +

                                "  FROM termek " +
                                        " JOIN afa ON afa_id = afaid AND (termek_etteremid = afa_etteremid OR afa_etteremid = -100) " +
                                        " JOIN termek_kiszereles ON termekid = termek_id AND (termek_etteremid = termek_kiszereles_etteremid OR termek_kiszereles_etteremid = -100) " +
                                        "AND termekkiszerelesid = '" + fruittermekek.Rows[i].Cells["fruitcode"].Value.ToString() + "' " +

                                        " LEFT JOIN termek_kiszereles_pult_ar ON termek_kiszereles_pult_ar_etteremid  = '" + etteremid + "' AND termekkiszereles_id  = termekkiszerelesid " +
                                        " AND helyszin_id = 16 " +
                                        " WHERE termek_etteremid = -100 OR termek_etteremid = '" + etteremid + "'";
                            using (MySqlCommand commandmaxap = new MySqlCommand(ss, connection))
                            {
                                using (MySqlDataReader readermaxap = commandmaxap.ExecuteReader())
                                {
                                    if (!readermaxap.HasRows)
                                        return;
                                    else
                                        readermaxap.Read();

                                    ujtermek.afa_ertek = Convert.ToDouble(readermaxap["afa_ertek"]);
                                    ujtermek.termeknev = readermaxap["termeknev"].ToString();
                                    ujtermek.termekid = Convert.ToInt64(readermaxap["termekid"]);
                                    ujtermek.kiszid = Convert.ToInt64(readermaxap["termekkiszerelesid"]);
                                    ujtermek.termek_db = Convert.ToDouble(fruittermekek.Rows[i].Cells["fruitamount"].Value);
                                    if (fruittermekek.Rows[i].Cells["extramod"].Value != null)
                                    {
                                        ujtermek.extra = fruittermekek.Rows[i].Cells["extramod"].Value.ToString();
                                    }
                                    string modositok = "";
                                    double extraar = 0;
                                    // Consecutive modifier rows directly below the product are
                                    // attached to it. `modositok` lists the id once per unit,
                                    // `extraar` sums the unit prices, and one `modositolist` entry
                                    // records id, count and price. A modifier with id 77, amount 2
                                    // and price 150 gives "77,77", 300 and (77, 2, 150).
                                    for (int j = i + 1; j < fruittermekek.Rows.Count && fruittermekek.Rows[j].Cells["fruittipus"].Value.ToString() == "2"; j++)
                                    {
                                        for (int k = 0; k < Convert.ToInt32(fruittermekek.Rows[j].Cells["fruitamount"].Value); k++)
                                        {
                                            modositok += (modositok == "" ? "" : ",") + fruittermekek.Rows[j].Cells["fruitcode"].Value.ToString();
                                            extraar = extraar + Convert.ToDouble(fruittermekek.Rows[j].Cells["termekarr"].Value);

                                            rendeleslistamodosdstype modositoret = new rendeleslistamodosdstype();
                                            long longid = -1;
                                            long.TryParse(fruittermekek.Rows[j].Cells["fruitcode"].Value.ToString(), out longid);
                                            if (longid != -1 && k == 0)
                                            {
                                                modositoret.modositoid = longid;
                                                modositoret.mod_darab = Convert.ToInt32(fruittermekek.Rows[j].Cells["fruitamount"].Value);
                                                modositoret.mod_ar = Convert.ToDouble(fruittermekek.Rows[j].Cells["termekarr"].Value);
                                                ujtermek.modositolist.Add(modositoret);
                                            }
                                        }
                                    }

                                    // `modososszeg` is the modifier surcharge for one unit of the
                                    // product. The order total multiplies (price + surcharge) by
                                    // the product amount.
                                    ujtermek.modososszeg = extraar;
                                    ujtermek.modositok = modositok;
                                    double termekar = 0;
                                    try { termekar = Convert.ToDouble(readermaxap["termekar"]); }
                                    catch { }
                                    try { termekar = Convert.ToDouble(fruittermekek.Rows[i].Cells["termekarr"].Value); }
                                    catch { }
                                    ujtermek.termekar = termekar;
                                    rendeleslista.Add(ujtermek);
                                }
                            }
                        }

                    }
                    long hazhoz_szamlacim = 0;
                    string hazhoz_tipus = "";
                    using (MySqlTransaction Transactionint = connection.BeginTransaction())
                    {

                        // The last used line, modifier and order ids for this restaurant are read
                        // from fm.beallitas and advanced locally. After the inserts they are
                        // written back to both fm.beallitas and raktar_ettermek.
                        long maxrendelo = Convert.ToInt64(fm.beallitas["rendeles" + etteremid.ToString()]);
                        long maxrendelomod = Convert.ToInt64(fm.beallitas["rendeles_modositok" + etteremid.ToString()]);
                        asztalrendeles = Convert.ToInt64(fm.beallitas["asztal_rendeles" + etteremid.ToString()]);
                        asztalrendeles++;
                        try
                        {
                            double zarosszeg = 0;
                            double zarkedv = 0;
                            string ss2 = "";
                            for (int i = 0; i < rendeleslista.Count; i++)
                            {
                                maxrendelo++;
                                // Each line gets the next line id and points to the new order id.
                                // Most other columns are fixed literals.
                                ss2 = "INSERT INTO rendeles (rendeles_etteremid, rendelesid, asztal_rendeles_id, termek_nev, gep_id, user_id, rendelesido, " +
                                "termek_id, termek_ar, termek_db , ter_ki_id, fizetett_ar, szek_id, fizetve, modositok, modosito_osszeg, extra_modos, " +
                                " rpult_id, kds_kiadva, nyomt, rend_user_id,  syncfel, rafaertek) VALUES " +
                                "('" + etteremid + "', '" + maxrendelo + "', '" + asztalrendeles + "', @termek_nev, '" + gepid + "', '" + fm.userid + "', '" + fm.curtime() + "', " +
                                "'" + rendeleslista[i].termekid + "',@termekar,@darab, '" + rendeleslista[i].kiszid + "',@fizetettar,0, 1000, '" + rendeleslista[i].modositok + "', @modosito_osszeg, @extramodos, " +
                                " 16, 1, 1, '" + fm.userid + "',  null, @rafaertek)";


                                // The order total accumulates unrounded and is rounded only when
                                // stored. The discount total stays 0.
                                zarosszeg += (rendeleslista[i].termekar + rendeleslista[i].modososszeg) * rendeleslista[i].termek_db;
                                zarkedv += 0;
                                rendelésúj = rendelésúj + "," + maxrendelo;
                                // Every empty quoted literal becomes SQL NULL; an empty modifier
                                // list '' is stored as null.
                                ss2 = ss2.Replace("''", "null");
                                using (MySqlCommand cmd = new MySqlCommand(ss2, connection))
                                {
                                    cmd.Transaction = Transactionint;
                                    cmd.Parameters.AddWithValue("@termek_nev", rendeleslista[i].termeknev);
                                    cmd.Parameters.AddWithValue("@termekar", Math.Round(rendeleslista[i].termekar, fm.alappenzkerek));
                                    cmd.Parameters.AddWithValue("@darab", Math.Round(rendeleslista[i].termek_db, 4));
                                    cmd.Parameters.AddWithValue("@fizetettar", Math.Round(rendeleslista[i].termekar + rendeleslista[i].modososszeg, fm.alappenzkerek));
                                    cmd.Parameters.AddWithValue("@modosito_osszeg", Math.Round(rendeleslista[i].modososszeg, fm.alappenzkerek));
                                    cmd.Parameters.AddWithValue("@rafaertek", rendeleslista[i].afa_ertek);
                                    if (rendeleslista[i].extra == null)
                                        cmd.Parameters.AddWithValue("@extramodos", DBNull.Value);
                                    else
                                        cmd.Parameters.AddWithValue("@extramodos", printing.ekezetconvert_vissza(rendeleslista[i].extra));
                                    cmd.ExecuteNonQuery();
                                }


                                if (rendeleslista[i].modositolist != null && rendeleslista[i].modositolist.Count > 0)
                                {
                                    for (int j = 0; j < rendeleslista[i].modositolist.Count; j++)
                                    {
                                        // Each modifier entry becomes one rendeles_modositok row
                                        // with the next modifier counter. It is linked to the line
                                        // just inserted and to the order.
                                        ss2 = @"INSERT INTO rendeles_modositok (rendelesmodositokid, rendeles_modositok_etteremid, rendeles_id, modosito_id, modcsoportmod_id, mod_ar, mod_darab, asztal_rendeles_id) 
                                                    VALUES (@rendelesmodositokid, @rendeles_modositok_etteremid, @rendeles_id, @modosito_id, @modcsoportmod_id, @mod_ar, @mod_darab, @asztal_rendeles_id)";
                                        maxrendelomod++;
                                        using (MySqlCommand cmdm = new MySqlCommand(ss2, connection, Transactionint))
                                        {
                                            cmdm.Parameters.AddWithValue("@rendelesmodositokid", maxrendelomod);
                                            cmdm.Parameters.AddWithValue("@rendeles_modositok_etteremid", etteremid);
                                            cmdm.Parameters.AddWithValue("@rendeles_id", maxrendelo);
                                            cmdm.Parameters.AddWithValue("@modosito_id", rendeleslista[i].modositolist[j].modositoid);
                                            cmdm.Parameters.AddWithValue("@modcsoportmod_id", DBNull.Value);
                                            cmdm.Parameters.AddWithValue("@mod_ar", rendeleslista[i].modositolist[j].mod_ar);
                                            cmdm.Parameters.AddWithValue("@mod_darab", rendeleslista[i].modositolist[j].mod_darab);
                                            cmdm.Parameters.AddWithValue("@asztal_rendeles_id", asztalrendeles);
                                            cmdm.ExecuteNonQuery();
                                        }
                                    }
                                }
                            }


                            double futardijsz = 0;
                            try
                            {
                                futardijsz = Convert.ToDouble(futardij.Text);
                            }
                            catch
                            { }
                            // A non-numeric activation time leaves the text empty, which becomes
                            // NULL after the quote replacement.
                            string mennyiidoszo = "";
                            try
                            {
                                mennyiidoszo = Convert.ToInt32(mennyiido.Text).ToString();
                            }
                            catch
                            { }
                            // With the activation field visible (a pre-order), the status is 5
                            // when this restaurant differs from beallitas["alapetteremvalodi"] and
                            // 3 when it matches. Otherwise it is 4 for a different restaurant and
                            // stays NULL for the same one.
                            ststus = "null";
                            if (mennyiido.Visible)
                            {
                                if (etteremid.ToString() != fm.beallitas["alapetteremvalodi"])
                                    ststus = "5";
                                else
                                    ststus = "3";
                            }
                            else
                            {
                                if (etteremid.ToString() != fm.beallitas["alapetteremvalodi"])
                                    ststus = "4";
                            }

                            // The order header carries the notes, fee, payment means, address,
                            // workday, machine and user. The empty local `hazhoz_tipus` becomes
                            // NULL in hazhozfutar_id through the replacement, and kedvezmeny_id is
                            // NULL because `hazhoz_szamlacim` is 0. The hazhoz_tipus column gets 5
                            // from its parameter.
                            ss = "INSERT INTO asztal_rendeles (asztal_rendeles_megjegyzes, mennyiido, asztal_rendeles_etteremid , hazhoz_futardij, hazhoz_futardijlead, elonyugta_penznem, hazhozcim_id, asztalrendelesid, " +
                                "munkanap_id, gep_id, szekszam, asztal_id, rendeles_user_id, kezdoido, vegeido, status , zaras_osszeg, zaras_borravalo, zaras_kedvezmeny, zaras_szervizdij, helyszin_id, szervizdij, hazhozfutar_id, " +
                                "kedvezmeny_id, hazhoz_szamlacim,  syncfel, hazhoz_tipus) VALUES " +

                                "(@extra, '" + mennyiidoszo + "', '" + etteremid + "',   @hazhoz_futardij, '" + fm.beallitas["futardij"] + "',  '" + (penznem.SelectedIndex > -1 ? ((penznemtype)penznem.SelectedItem).fizetoeszkozid.ToString() : "") + "', '" + cimekid + "', '" + asztalrendeles + "', '" + fm.aktmunkanap(etteremid) + "', '" + gepid + "', '0', '" + (-1 * gepid) + "',  '" + fm.userid + "', @kezodido,'" + fm.curtime() + "'," + ststus + ", @zarosszeg, 0, @zarkedv, 0, 16, 0, '" + hazhoz_tipus + "', " + (hazhoz_szamlacim == 0 ? "null" : ("'" + hazhoz_szamlacim + "'")) + ", @hazhoz_szamlacim, null, @hazhoz_tipus)";
                            ss = ss.Replace("''", "null");

                            using (MySqlCommand cmd = new MySqlCommand(ss, connection))
                            {
                                cmd.Transaction = Transactionint;
                                cmd.Parameters.AddWithValue("@hazhoz_futardij", Math.Round(futardijsz, fm.alappenzkerek));
                                cmd.Parameters.AddWithValue("@zarosszeg", Math.Round(zarosszeg, fm.alappenzkerek));
                                cmd.Parameters.AddWithValue("@zarkedv", Math.Round(zarkedv, fm.alappenzkerek));
                                // Pre-orders start at their expected delivery time; other orders
                                // start at the order's creation time. Both are converted to local
                                // time.
                                if (npmenuuj != null && npmenuuj.preOrder != null && npmenuuj.preOrder == "true" && npmenuuj.delivery != null && npmenuuj.delivery.expectedDeliveryTime != null)
                                {
                                    cmd.Parameters.AddWithValue("@kezodido", npmenuuj.delivery.expectedDeliveryTime.Value.ToLocalTime());
                                }
                                else
                                {
                                    cmd.Parameters.AddWithValue("@kezodido", npmenuuj.createdAt.ToLocalTime());
                                }
                                cmd.Parameters.AddWithValue("@hazhoz_szamlacim", printing.ekezetconvert_vissza(szamlacim.Text));
                                cmd.Parameters.AddWithValue("@extra", printing.ekezetconvert_vissza(extra.Text));
                                cmd.Parameters.AddWithValue("@hazhoz_tipus", 5);
                                cmd.ExecuteNonQuery();
                            }

                            // The advanced counters are saved in memory and in raktar_ettermek
                            // within the same transaction as the inserts.
                            fm.beallitas["rendeles" + etteremid.ToString()] = maxrendelo.ToString();
                            fm.beallitas["asztal_rendeles" + etteremid.ToString()] = asztalrendeles.ToString();
                            fm.beallitas["rendeles_modositok" + etteremid.ToString()] = maxrendelomod.ToString();
                            ss2 = "UPDATE raktar_ettermek SET rendeles = '" + maxrendelo + "' WHERE ettermekid = '" + etteremid + "'";
                            using (MySqlCommand cmd = new MySqlCommand(ss2, connection))
                            {
                                cmd.Transaction = Transactionint;
                                cmd.ExecuteNonQuery();
                            }
                            ss2 = "UPDATE raktar_ettermek SET rendeles_modositok = '" + maxrendelomod + "' WHERE ettermekid = '" + etteremid + "'";
                            using (MySqlCommand cmd = new MySqlCommand(ss2, connection))
                            {
                                cmd.Transaction = Transactionint;
                                cmd.ExecuteNonQuery();
                            }
                            ss2 = "UPDATE raktar_ettermek SET asztal_rendeles = '" + asztalrendeles + "' WHERE ettermekid = '" + etteremid + "'";
                            using (MySqlCommand cmd = new MySqlCommand(ss2, connection))
                            {
                                cmd.Transaction = Transactionint;
                                cmd.ExecuteNonQuery();
                            }

                            // The web order is marked accepted (status 1) and linked to the new
                            // order. The constructor's null-status query then no longer loads it.
                            ss = ss = "UPDATE hazhoz_honlap SET honlap_status = 1, asztal_rendeles_id = '" + asztalrendeles + "' " +
                                         ", syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END WHERE hazhoz_honlap_etteremid = '" + etteremid + "' AND hazhozhonlapid = '" + akthazhozhonlapid + "'";
                            using (MySqlCommand cmd = new MySqlCommand(ss, connection))
                            {
                                cmd.Transaction = Transactionint;
                                cmd.ExecuteNonQuery();
                            }

                            Transactionint.Commit();
                        }
                        catch (Exception ex)
                        {
                            szamlacimjo = 1;
                            fm.hiba(ex.Message + " " + ex.StackTrace);
                            Transactionint.Rollback();
                        }
                    }

                }
                // The parent's web-order list is refreshed whether or not the save succeeded.
                fm.honlapfeltolt();
                // `kezyszam` and `kezx` are still 0 here, so the condition is true and coordinates
                // are requested for the address text and `cimekid` whenever execution reaches this
                // line.
                if (!(voltipa != 1 && kezyszam != 0) || kezx == 0)
                    fm.koordinataletolt(varos.Text, iranyszam.Text, (utca.Text + " " + hazszam.Text), cimekid);
                if (szamlacimjo == 0)
                {
                    // A kitchen ticket is printed only when lines were inserted and the status
                    // stayed NULL, so pre-orders and orders for a different restaurant are not
                    // printed here.
                    if (rendelésúj != "-1" && ststus == "null")
                        printing.konyhanyomtato(asztalrendeles, rendelésúj, 0, etteremid, fm);
                    fm.frendelesfrissit();
                    Close();
                }
                    
                    
            }
            catch (Exception e)
            {
                fm.hiba(e.Message + " " + e.StackTrace);
            }

        }


        /// <summary>
        /// Discards the web order by setting honlap_status to 2 and clearing its order link, then
        /// refreshes the parent list and closes. A null sender skips the confirmation question, so
        /// code can discard without asking.
        /// </summary>
        void netpincermegsem_Click(object sender, EventArgs e)
        {
            try
            {

                if (sender != null)
                {
                    if (MessageBox.Show(this, "Biztosan törölni akarja?", "Figyelem!", MessageBoxButtons.YesNo) == DialogResult.No)
                        return;
                }
                using (MySqlConnection connection = new MySqlConnection(fm.DBdstring))
                {
                    connection.Open();
                    string ss = "";

                    // A single statement, so no transaction is used; it goes through the same
                    // syncfel CASE as the other updates.
                    ss = "UPDATE hazhoz_honlap SET honlap_status = 2, asztal_rendeles_id = null " +
                                        ", syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END WHERE hazhoz_honlap_etteremid = '" + etteremid + "' AND hazhozhonlapid = '" + akthazhozhonlapid + "'";
                    using (MySqlCommand cmd = new MySqlCommand(ss, connection))
                    {
                        cmd.ExecuteNonQuery();
                    }

                }
                fm.honlapfeltolt();
                Close();
            }
            catch (Exception ex)
            {
                fm.hiba("netpincer" + ex.Message + ex.StackTrace);
            }

        }

        /// <summary>
        /// Opens the product search with price 0 and codes "-1". When a size is chosen, it appends
        /// a type 3 row with amount 1, price 0 and a "Törlés" button. These rows come after the
        /// aligned rows and have no web partner.
        /// </summary>
        private void plusztetel_Click(object sender, EventArgs e)
        {
            try
            {
                netpincerkereses EsNSkereses = new netpincerkereses(0, fm, etteremid, "-1", "-1");
                EsNSkereses.ShowDialog();
                if (EsNSkereses.termekkiszid != -1)
                {
                    string lekerdezeshazhoz = "select termekkiszerelesid, lower(leiras) as leiras, kiszerelesnev, IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) as ar,  1 as pont, termek.nev as termeknev from termek " +
                        " join termek_kiszereles on kisz_valid is null and termek_id = termekid AND (termek_etteremid = termek_kiszereles_etteremid OR termek_kiszereles_etteremid = -100) " +
                        " LEFT JOIN termek_kiszereles_pult_ar ON termek_kiszereles_pult_ar_etteremid = " + etteremid + " AND termekkiszereles_id = termekkiszerelesid AND termek_kiszereles_pult_ar.helyszin_id = 16 " +
                        " join kiszereles on (kiszereles_etteremid = -100 OR kiszereles_etteremid = termek_etteremid) and kiszerelesid = kiszereles_id  " +
                        " WHERE IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) is not null AND inaktiv is null and (termek_etteremid = -100 OR termek_etteremid = '" + etteremid + "') " +
                        " and termekkiszerelesid = '" + EsNSkereses.termekkiszid + "'";

                    using (MySqlConnection connectionhazhoz = new MySqlConnection(fm.DBdstring))
                    {
                        connectionhazhoz.Open();

                        using (MySqlCommand commandhazhoz = new MySqlCommand(lekerdezeshazhoz, connectionhazhoz))
                        {
                            using (MySqlDataReader readerhazhoz = commandhazhoz.ExecuteReader())
                            {
                                // A chosen size that is inactive or unpriced is not found, and
                                // nothing is added.
                                if (!readerhazhoz.HasRows)
                                    return;
                                readerhazhoz.Read();

                                fruittermekek.Rows.Add(1, ekezetconvert(readerhazhoz["termeknev"].ToString() + " " + readerhazhoz["kiszerelesnev"].ToString()), 0, EsNSkereses.termekkiszid, "Törlés", 3, "");
                            }
                        }
                    }
                }


            }
            catch (Exception ef)
            {
                fm.hiba(ef.Message + ef.StackTrace);
            }
        }

        /// <summary>
        /// Handles the row button in `fruittermekek`. On a plus-button row it deletes the row. On
        /// any other row it opens the search prefilled with the partner web row's price, code and
        /// name, then applies the chosen product size or modifier to every row sharing that code.
        /// Totals are recomputed afterwards.
        /// </summary>
        private void fruittermekek_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                if (fruittermekek.Columns[e.ColumnIndex].Name == "termekkereses")
                {
                    if (fruittermekek.Rows[e.RowIndex].Cells["fruittipus"].Value.ToString() == "3")
                    {
                        fruittermekek.Rows.RemoveAt(e.RowIndex);

                    }
                    else
                    {
                        // The dialog is prefilled from the web row with the same index, which
                        // relies on the two grids being aligned.
                        netpincerkereses EsNSkereses = new netpincerkereses(Convert.ToDouble(netpincertermekek.Rows[e.RowIndex].Cells["ar"].Value), fm, etteremid, netpincertermekek.Rows[e.RowIndex].Cells["code"].Value.ToString(), netpincertermekek.Rows[e.RowIndex].Cells["termeknev"].Value.ToString());
                        EsNSkereses.hptipus = 3;
                        EsNSkereses.ShowDialog();
                        if (EsNSkereses.termekkiszid != -1)
                        {
                            string lekerdezeshazhoz = "select termekkiszerelesid, lower(leiras) as leiras, kiszerelesnev, IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) as ar,  1 as pont, termek.nev as termeknev from termek " +
                                " join termek_kiszereles on kisz_valid is null and termek_id = termekid AND (termek_etteremid = termek_kiszereles_etteremid OR termek_kiszereles_etteremid = -100) " +
                                " LEFT JOIN termek_kiszereles_pult_ar ON termek_kiszereles_pult_ar_etteremid = " + etteremid + " AND termekkiszereles_id = termekkiszerelesid AND termek_kiszereles_pult_ar.helyszin_id = 16 " +
                                " join kiszereles on (kiszereles_etteremid = -100 OR kiszereles_etteremid = termek_etteremid) and kiszerelesid = kiszereles_id  " +
                                " WHERE IFNULL(pult_ar, IFNULL(pult_ar_16, pult_ar_1)) is not null AND inaktiv is null and (termek_etteremid = -100 OR termek_etteremid = '" + etteremid + "') " +
                                " and termekkiszerelesid = '" + EsNSkereses.termekkiszid + "'";

                            using (MySqlConnection connectionhazhoz = new MySqlConnection(fm.DBdstring))
                            {
                                connectionhazhoz.Open();

                                using (MySqlCommand commandhazhoz = new MySqlCommand(lekerdezeshazhoz, connectionhazhoz))
                                {
                                    using (MySqlDataReader readerhazhoz = commandhazhoz.ExecuteReader())
                                    {
                                        if (!readerhazhoz.HasRows)
                                            return;
                                        readerhazhoz.Read();
                                        string code = netpincertermekek.Rows[e.RowIndex].Cells["code"].Value.ToString();

                                        // Every web row with the same code is updated, so
                                        // duplicate lines of one item change together. A product
                                        // size makes the row type 1 with the effective quantity; a
                                        // modifier makes it type 2 with the displayed quantity.
                                        // Both take the web price.
                                        for (int j = 0; j < netpincertermekek.Rows.Count; j++)
                                        {
                                            if (netpincertermekek.Rows[j].Cells["code"].Value.ToString() == code)
                                            {
                                                fruittermekek.Rows[j].Cells["fruitnev"].Value = ekezetconvert(readerhazhoz["termeknev"].ToString() + " " + readerhazhoz["kiszerelesnev"].ToString());
                                                fruittermekek.Rows[j].Cells["fruitcode"].Value = EsNSkereses.termekkiszid;
                                                fruittermekek.Rows[j].Cells["fruittipus"].Value = 1;
                                                fruittermekek.Rows[j].Cells["fruitamount"].Value = netpincertermekek.Rows[j].Cells["valodidarab"].Value;
                                                fruittermekek.Rows[j].Cells["termekarr"].Value = netpincertermekek.Rows[j].Cells["ar"].Value;
                                            }
                                        }
                                    }
                                }
                            }


                        }
                        else if (EsNSkereses.modositid != -1)
                        {
                            string lekerdezeshazhoz = "select modositoid, modosito_nev, IFNULL(felar, 0) as felar FROM modositok WHERE (modositok_etteremid = -100 OR modositok_etteremid = '" + etteremid + "') " +
                                "AND modositoid = '" + EsNSkereses.modositid + "'";

                            using (MySqlConnection connectionhazhoz = new MySqlConnection(fm.DBdstring))
                            {
                                connectionhazhoz.Open();

                                using (MySqlCommand commandhazhoz = new MySqlCommand(lekerdezeshazhoz, connectionhazhoz))
                                {
                                    using (MySqlDataReader readerhazhoz = commandhazhoz.ExecuteReader())
                                    {
                                        if (!readerhazhoz.HasRows)
                                            return;
                                        readerhazhoz.Read();
                                        string code = netpincertermekek.Rows[e.RowIndex].Cells["code"].Value.ToString();

                                        for (int j = 0; j < netpincertermekek.Rows.Count; j++)
                                        {
                                            if (netpincertermekek.Rows[j].Cells["code"].Value.ToString() == code)
                                            {
                                                fruittermekek.Rows[j].Cells["fruitnev"].Value = ekezetconvert(readerhazhoz["modosito_nev"].ToString());
                                                fruittermekek.Rows[j].Cells["fruitcode"].Value = EsNSkereses.modositid;
                                                fruittermekek.Rows[j].Cells["fruittipus"].Value = 2;
                                                fruittermekek.Rows[j].Cells["fruitamount"].Value = netpincertermekek.Rows[j].Cells["termekdarab"].Value;
                                                fruittermekek.Rows[j].Cells["termekarr"].Value = netpincertermekek.Rows[j].Cells["ar"].Value;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Totals are recomputed after any button click in the grid, even when the
                    // dialog was cancelled.
                    vegosszegkiszamol();
                    vegosszegigazit();
                }


            }
            catch (Exception ef)
            {
                fm.hiba("netpincer" + ef.Message + ef.StackTrace);
            }
        }

        private void honlapuj_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Edits the note of the selected local rows. The dialog is prefilled with the first
        /// selected row's note, and on OK the text is written to every selected row; `elkuldes`
        /// saves it as extra_modos.
        /// </summary>
        private void gomb511_Click(object sender, EventArgs e)
        {
            try
            {
                if (fruittermekek.SelectedRows.Count > 0)
                {
                    string elotte = "";
                    if (fruittermekek.SelectedRows[0].Cells["extramod"].Value != null)
                    {
                        elotte = fruittermekek.SelectedRows[0].Cells["extramod"].Value.ToString();
                    }
                    string ures = "";
                    DialogResult dialogResult = InputDialog.Show("Tétel megjegyzés", "Kérem adja meg a tételhez tartozó megjegyzést!", out ures, elotte);
                    if (dialogResult == DialogResult.OK)
                    {
                        for (int j = 0; j < fruittermekek.SelectedRows.Count; j++)
                        {
                            fruittermekek.SelectedRows[j].Cells["extramod"].Value = ures;
                        }
                    }
                }
            }
            catch (Exception er)
            {
                fm.hiba("netpincer" + er.Message + er.StackTrace);
            }

        }

        /// <summary>
        /// The note button is enabled only while at least one local row is selected.
        /// </summary>
        private void fruittermekek_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (fruittermekek.SelectedRows.Count == 0)
                {
                    gomb511.Enabled = false;
                }
                else
                {
                    gomb511.Enabled = true;
                }
            }
            catch (Exception ef)
            {
                fm.hiba("netpincer" + ef.Message + ef.StackTrace);
            }
        }

        /// <summary>
        /// Every resize re-runs the layout.
        /// </summary>
        private void honlapuj_Resize(object sender, EventArgs e)
        {
            meretvaltas();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer component container when present, then the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and grids. The order of the columns added to each grid fixes the
        /// positions that Rows.Add arguments fill elsewhere in this class.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(honlapuj));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.szamlacim = new System.Windows.Forms.TextBox();
            this.szamlacimf = new System.Windows.Forms.Label();
            this.extra = new System.Windows.Forms.TextBox();
            this.mennyiido = new System.Windows.Forms.TextBox();
            this.mennyiidofield = new System.Windows.Forms.Label();
            this.extraf = new System.Windows.Forms.Label();
            this.penznem = new System.Windows.Forms.ComboBox();
            this.penznemf = new System.Windows.Forms.Label();
            this.futardij = new System.Windows.Forms.TextBox();
            this.futardijf = new System.Windows.Forms.Label();
            this.iranyszam = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.telefonszam2 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.kapucsengo = new System.Windows.Forms.TextBox();
            this.varos = new System.Windows.Forms.TextBox();
            this.ajto = new System.Windows.Forms.TextBox();
            this.ugyfelnev = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.utca = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.emelet = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.telefonszam = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.hazszam = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.vegossz1 = new System.Windows.Forms.Label();
            this.vegossz2 = new System.Windows.Forms.Label();
            this.vegosszf2 = new System.Windows.Forms.Label();
            this.vegosszf1 = new System.Windows.Forms.Label();
            this.gomb511 = new RalnoBex.Gomb51();
            this.plusztetel = new RalnoBex.Gomb51();
            this.fruittermekek = new RalnoBex.NonFocusDatagridview();
            this.fruitamount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fruitnev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.termekarr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fruitcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.termekkereses = new System.Windows.Forms.DataGridViewButtonColumn();
            this.fruittipus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.extramod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.netpincermegsem = new RalnoBex.Gomb51();
            this.netpincerok = new RalnoBex.Gomb51();
            this.netpincertermekek = new RalnoBex.NonFocusDatagridview();
            this.termekdarab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.termeknev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valodidarab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.extramodd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.fruittermekek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.netpincertermekek)).BeginInit();
            this.SuspendLayout();
            // 
            // szamlacim
            // 
            this.szamlacim.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.szamlacim.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.szamlacim.Location = new System.Drawing.Point(527, 102);
            this.szamlacim.MaxLength = 255;
            this.szamlacim.Multiline = true;
            this.szamlacim.Name = "szamlacim";
            this.szamlacim.Size = new System.Drawing.Size(271, 46);
            this.szamlacim.TabIndex = 113;
            // 
            // szamlacimf
            // 
            this.szamlacimf.AutoSize = true;
            this.szamlacimf.BackColor = System.Drawing.Color.Transparent;
            this.szamlacimf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.szamlacimf.Location = new System.Drawing.Point(437, 105);
            this.szamlacimf.Name = "szamlacimf";
            this.szamlacimf.Size = new System.Drawing.Size(65, 13);
            this.szamlacimf.TabIndex = 112;
            this.szamlacimf.Text = "Számla cím:";
            // 
            // extra
            // 
            this.extra.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.extra.Location = new System.Drawing.Point(108, 551);
            this.extra.Multiline = true;
            this.extra.Name = "extra";
            this.extra.Size = new System.Drawing.Size(690, 48);
            this.extra.TabIndex = 111;
            // 
            // mennyiido
            // 
            this.mennyiido.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mennyiido.Location = new System.Drawing.Point(178, 607);
            this.mennyiido.Name = "mennyiido";
            this.mennyiido.Size = new System.Drawing.Size(156, 20);
            this.mennyiido.TabIndex = 110;
            // 
            // mennyiidofield
            // 
            this.mennyiidofield.AutoSize = true;
            this.mennyiidofield.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mennyiidofield.Location = new System.Drawing.Point(4, 607);
            this.mennyiidofield.Name = "mennyiidofield";
            this.mennyiidofield.Size = new System.Drawing.Size(158, 17);
            this.mennyiidofield.TabIndex = 109;
            this.mennyiidofield.Text = "Aktiválási idő: (perc)";
            // 
            // extraf
            // 
            this.extraf.AutoSize = true;
            this.extraf.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.extraf.Location = new System.Drawing.Point(4, 551);
            this.extraf.Name = "extraf";
            this.extraf.Size = new System.Drawing.Size(98, 17);
            this.extraf.TabIndex = 108;
            this.extraf.Text = "Megjegyzés:";
            // 
            // penznem
            // 
            this.penznem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.penznem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.penznem.FormattingEnabled = true;
            this.penznem.Location = new System.Drawing.Point(290, 136);
            this.penznem.Name = "penznem";
            this.penznem.Size = new System.Drawing.Size(198, 21);
            this.penznem.TabIndex = 107;
            this.penznem.TabStop = false;
            // 
            // penznemf
            // 
            this.penznemf.AutoSize = true;
            this.penznemf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.penznemf.Location = new System.Drawing.Point(203, 139);
            this.penznemf.Name = "penznemf";
            this.penznemf.Size = new System.Drawing.Size(71, 13);
            this.penznemf.TabIndex = 106;
            this.penznemf.Text = "Fizetőeszköz:";
            // 
            // futardij
            // 
            this.futardij.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.futardij.Location = new System.Drawing.Point(62, 136);
            this.futardij.Name = "futardij";
            this.futardij.Size = new System.Drawing.Size(116, 20);
            this.futardij.TabIndex = 105;
            // 
            // futardijf
            // 
            this.futardijf.AutoSize = true;
            this.futardijf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.futardijf.Location = new System.Drawing.Point(10, 139);
            this.futardijf.Name = "futardijf";
            this.futardijf.Size = new System.Drawing.Size(49, 13);
            this.futardijf.TabIndex = 104;
            this.futardijf.Text = "Futár díj:";
            // 
            // iranyszam
            // 
            this.iranyszam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.iranyszam.Location = new System.Drawing.Point(511, 44);
            this.iranyszam.Name = "iranyszam";
            this.iranyszam.Size = new System.Drawing.Size(107, 20);
            this.iranyszam.TabIndex = 90;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label9.Location = new System.Drawing.Point(436, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 13);
            this.label9.TabIndex = 103;
            this.label9.Text = "Irányítószám:";
            // 
            // telefonszam2
            // 
            this.telefonszam2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.telefonszam2.Location = new System.Drawing.Point(511, 14);
            this.telefonszam2.Name = "telefonszam2";
            this.telefonszam2.Size = new System.Drawing.Size(37, 20);
            this.telefonszam2.TabIndex = 85;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label8.Location = new System.Drawing.Point(437, 74);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 13);
            this.label8.TabIndex = 102;
            this.label8.Text = "Kapucsengő:";
            // 
            // kapucsengo
            // 
            this.kapucsengo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.kapucsengo.Location = new System.Drawing.Point(527, 71);
            this.kapucsengo.MaxLength = 255;
            this.kapucsengo.Name = "kapucsengo";
            this.kapucsengo.Size = new System.Drawing.Size(271, 20);
            this.kapucsengo.TabIndex = 98;
            // 
            // varos
            // 
            this.varos.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.varos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.varos.Location = new System.Drawing.Point(62, 44);
            this.varos.Name = "varos";
            this.varos.Size = new System.Drawing.Size(349, 20);
            this.varos.TabIndex = 89;
            // 
            // ajto
            // 
            this.ajto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ajto.Location = new System.Drawing.Point(209, 105);
            this.ajto.MaxLength = 255;
            this.ajto.Name = "ajto";
            this.ajto.Size = new System.Drawing.Size(145, 20);
            this.ajto.TabIndex = 97;
            // 
            // ugyfelnev
            // 
            this.ugyfelnev.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ugyfelnev.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ugyfelnev.Location = new System.Drawing.Point(62, 14);
            this.ugyfelnev.Name = "ugyfelnev";
            this.ugyfelnev.Size = new System.Drawing.Size(349, 20);
            this.ugyfelnev.TabIndex = 87;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.Location = new System.Drawing.Point(175, 108);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 13);
            this.label7.TabIndex = 101;
            this.label7.Text = "Ajtó:";
            // 
            // utca
            // 
            this.utca.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.utca.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.utca.Location = new System.Drawing.Point(62, 75);
            this.utca.MaxLength = 255;
            this.utca.Name = "utca";
            this.utca.Size = new System.Drawing.Size(349, 20);
            this.utca.TabIndex = 92;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(9, 108);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 13);
            this.label6.TabIndex = 100;
            this.label6.Text = "Emelet:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(9, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 88;
            this.label1.Text = "Név:";
            // 
            // emelet
            // 
            this.emelet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.emelet.Location = new System.Drawing.Point(62, 105);
            this.emelet.MaxLength = 255;
            this.emelet.Name = "emelet";
            this.emelet.Size = new System.Drawing.Size(87, 20);
            this.emelet.TabIndex = 95;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(435, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 96;
            this.label4.Text = "Telefonszám:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(9, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 91;
            this.label2.Text = "Város:";
            // 
            // telefonszam
            // 
            this.telefonszam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.telefonszam.Location = new System.Drawing.Point(565, 14);
            this.telefonszam.Name = "telefonszam";
            this.telefonszam.Size = new System.Drawing.Size(233, 20);
            this.telefonszam.TabIndex = 86;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(627, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 13);
            this.label5.TabIndex = 99;
            this.label5.Text = "Házszám:";
            // 
            // hazszam
            // 
            this.hazszam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.hazszam.Location = new System.Drawing.Point(691, 44);
            this.hazszam.MaxLength = 255;
            this.hazszam.Name = "hazszam";
            this.hazszam.Size = new System.Drawing.Size(107, 20);
            this.hazszam.TabIndex = 94;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(9, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 93;
            this.label3.Text = "Utca:";
            // 
            // vegossz1
            // 
            this.vegossz1.AutoSize = true;
            this.vegossz1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.vegossz1.Location = new System.Drawing.Point(319, 519);
            this.vegossz1.Name = "vegossz1";
            this.vegossz1.Size = new System.Drawing.Size(92, 17);
            this.vegossz1.TabIndex = 84;
            this.vegossz1.Text = "Végösszeg:";
            // 
            // vegossz2
            // 
            this.vegossz2.AutoSize = true;
            this.vegossz2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.vegossz2.Location = new System.Drawing.Point(738, 519);
            this.vegossz2.Name = "vegossz2";
            this.vegossz2.Size = new System.Drawing.Size(92, 17);
            this.vegossz2.TabIndex = 83;
            this.vegossz2.Text = "Végösszeg:";
            // 
            // vegosszf2
            // 
            this.vegosszf2.AutoSize = true;
            this.vegosszf2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.vegosszf2.Location = new System.Drawing.Point(655, 519);
            this.vegosszf2.Name = "vegosszf2";
            this.vegosszf2.Size = new System.Drawing.Size(92, 17);
            this.vegosszf2.TabIndex = 82;
            this.vegosszf2.Text = "Végösszeg:";
            // 
            // vegosszf1
            // 
            this.vegosszf1.AutoSize = true;
            this.vegosszf1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.vegosszf1.Location = new System.Drawing.Point(262, 519);
            this.vegosszf1.Name = "vegosszf1";
            this.vegosszf1.Size = new System.Drawing.Size(92, 17);
            this.vegosszf1.TabIndex = 81;
            this.vegosszf1.Text = "Végösszeg:";
            // 
            // gomb511
            // 
            this.gomb511.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gomb511.BackgroundImage")));
            this.gomb511.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gomb511.ForeColor = System.Drawing.Color.White;
            this.gomb511.Location = new System.Drawing.Point(396, 609);
            this.gomb511.Margin = new System.Windows.Forms.Padding(0);
            this.gomb511.MaximumSize = new System.Drawing.Size(500, 51);
            this.gomb511.MinimumSize = new System.Drawing.Size(0, 51);
            this.gomb511.Name = "gomb511";
            this.gomb511.Size = new System.Drawing.Size(92, 51);
            this.gomb511.TabIndex = 117;
            this.gomb511.Text = "Tétel megjegyzés";
            this.gomb511.UseVisualStyleBackColor = true;
            this.gomb511.Click += new System.EventHandler(this.gomb511_Click);
            // 
            // plusztetel
            // 
            this.plusztetel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plusztetel.BackgroundImage")));
            this.plusztetel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.plusztetel.ForeColor = System.Drawing.Color.White;
            this.plusztetel.Location = new System.Drawing.Point(497, 609);
            this.plusztetel.Margin = new System.Windows.Forms.Padding(0);
            this.plusztetel.MaximumSize = new System.Drawing.Size(500, 51);
            this.plusztetel.MinimumSize = new System.Drawing.Size(0, 51);
            this.plusztetel.Name = "plusztetel";
            this.plusztetel.Size = new System.Drawing.Size(92, 51);
            this.plusztetel.TabIndex = 116;
            this.plusztetel.Text = "+";
            this.plusztetel.UseVisualStyleBackColor = true;
            this.plusztetel.Click += new System.EventHandler(this.plusztetel_Click);
            // 
            // fruittermekek
            // 
            this.fruittermekek.AllowUserToAddRows = false;
            this.fruittermekek.AllowUserToDeleteRows = false;
            this.fruittermekek.AllowUserToResizeColumns = false;
            this.fruittermekek.AllowUserToResizeRows = false;
            this.fruittermekek.BackgroundColor = System.Drawing.Color.White;
            this.fruittermekek.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fruittermekek.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.fruittermekek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.fruittermekek.ColumnHeadersVisible = false;
            this.fruittermekek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fruitamount,
            this.fruitnev,
            this.termekarr,
            this.fruitcode,
            this.termekkereses,
            this.fruittipus,
            this.extramod});
            this.fruittermekek.Location = new System.Drawing.Point(415, 173);
            this.fruittermekek.Name = "fruittermekek";
            this.fruittermekek.ReadOnly = true;
            this.fruittermekek.RowHeadersVisible = false;
            this.fruittermekek.RowTemplate.Height = 25;
            this.fruittermekek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.fruittermekek.Size = new System.Drawing.Size(383, 343);
            this.fruittermekek.TabIndex = 80;
            this.fruittermekek.TabStop = false;
            this.fruittermekek.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.fruittermekek_CellContentClick);
            this.fruittermekek.SelectionChanged += new System.EventHandler(this.fruittermekek_SelectionChanged);
            // 
            // fruitamount
            // 
            this.fruitamount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.fruitamount.HeaderText = "Darab";
            this.fruitamount.Name = "fruitamount";
            this.fruitamount.ReadOnly = true;
            this.fruitamount.Width = 5;
            // 
            // fruitnev
            // 
            this.fruitnev.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.fruitnev.DefaultCellStyle = dataGridViewCellStyle1;
            this.fruitnev.HeaderText = "Terméknév";
            this.fruitnev.Name = "fruitnev";
            this.fruitnev.ReadOnly = true;
            // 
            // termekarr
            // 
            this.termekarr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.termekarr.HeaderText = "Ár";
            this.termekarr.Name = "termekarr";
            this.termekarr.ReadOnly = true;
            this.termekarr.Width = 5;
            // 
            // fruitcode
            // 
            this.fruitcode.HeaderText = "code";
            this.fruitcode.Name = "fruitcode";
            this.fruitcode.ReadOnly = true;
            this.fruitcode.Visible = false;
            // 
            // termekkereses
            // 
            this.termekkereses.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.termekkereses.HeaderText = "termekkereses";
            this.termekkereses.Name = "termekkereses";
            this.termekkereses.ReadOnly = true;
            this.termekkereses.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.termekkereses.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.termekkereses.Width = 5;
            // 
            // fruittipus
            // 
            this.fruittipus.HeaderText = "fruittipus";
            this.fruittipus.Name = "fruittipus";
            this.fruittipus.ReadOnly = true;
            this.fruittipus.Visible = false;
            // 
            // extramod
            // 
            this.extramod.HeaderText = "extramod";
            this.extramod.Name = "extramod";
            this.extramod.ReadOnly = true;
            this.extramod.Visible = false;
            // 
            // netpincermegsem
            // 
            this.netpincermegsem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("netpincermegsem.BackgroundImage")));
            this.netpincermegsem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.netpincermegsem.ForeColor = System.Drawing.Color.White;
            this.netpincermegsem.Location = new System.Drawing.Point(601, 609);
            this.netpincermegsem.Margin = new System.Windows.Forms.Padding(0);
            this.netpincermegsem.MaximumSize = new System.Drawing.Size(500, 51);
            this.netpincermegsem.MinimumSize = new System.Drawing.Size(0, 51);
            this.netpincermegsem.Name = "netpincermegsem";
            this.netpincermegsem.Size = new System.Drawing.Size(92, 51);
            this.netpincermegsem.TabIndex = 79;
            this.netpincermegsem.Text = "Elvet";
            this.netpincermegsem.UseVisualStyleBackColor = true;
            this.netpincermegsem.Click += new System.EventHandler(this.netpincermegsem_Click);
            // 
            // netpincerok
            // 
            this.netpincerok.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("netpincerok.BackgroundImage")));
            this.netpincerok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.netpincerok.ForeColor = System.Drawing.Color.White;
            this.netpincerok.Location = new System.Drawing.Point(706, 609);
            this.netpincerok.Margin = new System.Windows.Forms.Padding(0);
            this.netpincerok.MaximumSize = new System.Drawing.Size(500, 51);
            this.netpincerok.MinimumSize = new System.Drawing.Size(0, 51);
            this.netpincerok.Name = "netpincerok";
            this.netpincerok.Size = new System.Drawing.Size(92, 51);
            this.netpincerok.TabIndex = 78;
            this.netpincerok.Text = "Ok";
            this.netpincerok.UseVisualStyleBackColor = true;
            this.netpincerok.Click += new System.EventHandler(this.netpincerok_Click);
            // 
            // netpincertermekek
            // 
            this.netpincertermekek.AllowUserToAddRows = false;
            this.netpincertermekek.AllowUserToDeleteRows = false;
            this.netpincertermekek.AllowUserToResizeColumns = false;
            this.netpincertermekek.AllowUserToResizeRows = false;
            this.netpincertermekek.BackgroundColor = System.Drawing.Color.White;
            this.netpincertermekek.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.netpincertermekek.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.netpincertermekek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.netpincertermekek.ColumnHeadersVisible = false;
            this.netpincertermekek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.termekdarab,
            this.termeknev,
            this.ar,
            this.code,
            this.valodidarab,
            this.extramodd});
            this.netpincertermekek.Location = new System.Drawing.Point(7, 173);
            this.netpincertermekek.MultiSelect = false;
            this.netpincertermekek.Name = "netpincertermekek";
            this.netpincertermekek.ReadOnly = true;
            this.netpincertermekek.RowHeadersVisible = false;
            this.netpincertermekek.RowTemplate.Height = 25;
            this.netpincertermekek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.netpincertermekek.Size = new System.Drawing.Size(383, 343);
            this.netpincertermekek.TabIndex = 77;
            this.netpincertermekek.TabStop = false;
            // 
            // termekdarab
            // 
            this.termekdarab.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.termekdarab.HeaderText = "Darab";
            this.termekdarab.Name = "termekdarab";
            this.termekdarab.ReadOnly = true;
            this.termekdarab.Width = 5;
            // 
            // termeknev
            // 
            this.termeknev.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.termeknev.DefaultCellStyle = dataGridViewCellStyle2;
            this.termeknev.HeaderText = "Terméknév";
            this.termeknev.Name = "termeknev";
            this.termeknev.ReadOnly = true;
            // 
            // ar
            // 
            this.ar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ar.HeaderText = "Ár";
            this.ar.Name = "ar";
            this.ar.ReadOnly = true;
            this.ar.Width = 5;
            // 
            // code
            // 
            this.code.HeaderText = "code";
            this.code.Name = "code";
            this.code.ReadOnly = true;
            this.code.Visible = false;
            // 
            // valodidarab
            // 
            this.valodidarab.HeaderText = "valodidarab";
            this.valodidarab.Name = "valodidarab";
            this.valodidarab.ReadOnly = true;
            this.valodidarab.Visible = false;
            // 
            // extramodd
            // 
            this.extramodd.HeaderText = "extramodd";
            this.extramodd.Name = "extramodd";
            this.extramodd.ReadOnly = true;
            this.extramodd.Visible = false;
            // 
            // honlapuj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(834, 694);
            this.Controls.Add(this.gomb511);
            this.Controls.Add(this.szamlacim);
            this.Controls.Add(this.szamlacimf);
            this.Controls.Add(this.extra);
            this.Controls.Add(this.mennyiido);
            this.Controls.Add(this.mennyiidofield);
            this.Controls.Add(this.extraf);
            this.Controls.Add(this.penznem);
            this.Controls.Add(this.plusztetel);
            this.Controls.Add(this.penznemf);
            this.Controls.Add(this.futardij);
            this.Controls.Add(this.futardijf);
            this.Controls.Add(this.iranyszam);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.telefonszam2);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.kapucsengo);
            this.Controls.Add(this.varos);
            this.Controls.Add(this.ajto);
            this.Controls.Add(this.ugyfelnev);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.utca);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.emelet);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.telefonszam);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.hazszam);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.vegossz1);
            this.Controls.Add(this.vegossz2);
            this.Controls.Add(this.vegosszf2);
            this.Controls.Add(this.vegosszf1);
            this.Controls.Add(this.fruittermekek);
            this.Controls.Add(this.netpincermegsem);
            this.Controls.Add(this.netpincerok);
            this.Controls.Add(this.netpincertermekek);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "honlapuj";
            this.Text = "Honlap rendelés";
            this.Load += new System.EventHandler(this.honlapuj_Load);
            this.Resize += new System.EventHandler(this.honlapuj_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.fruittermekek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.netpincertermekek)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
