/*
 * Holds the order-entry window's state and loading. Load builds the packaging buttons and the
 * restaurant picker. Each restaurant change reloads the couriers, payment methods, main categories
 * and the product cache termekossz from MySQL, then searches the products. sorarazas prices one
 * line of rendeleslista from termekossz and the discount aktkedvezmeny, and arkiszamol sums the
 * lines into vegossz and the shown total, so every change of packaging, modifiers, quantity or
 * discount runs through both. The customer side fills the boxes from the address list, saves edits
 * in one transaction and pages the list. Key handlers chain the boxes with Enter and filter what
 * the number boxes accept.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace RalnoBex
{
    /// <summary>
    /// The order-entry window: the constructor, the fields, Load and the handlers that the other termek files
    /// and InitializeComponent (termek.Designer.cs) use. View 1 finds or enters the customer and the address, view 2
    /// picks the products; elkuldes (termek.cs) saves the order.
    /// </summary>
    public partial class termek : Form
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox termekkereso;
        private Label vegosszegf;
        private Label vegosszeg;
        private Label termekkeresof;
        private Label futarf;
        private ComboBox futar;
        private TextBox varos;
        private TextBox ugyfelnev;
        private TextBox utca;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox telefonszam;
        private Label label4;
        private TextBox hazszam;
        private Label label5;
        private TextBox emelet;
        private Label label6;
        private Label label7;
        private TextBox ajto;
        private TextBox kapucsengo;
        private Label label8;
        private TextBox telefonszam2;
        private ComboBox penznem;
        private Label penznemf;
        private Label vonal1;
        private Label label9;
        private TextBox iranyszam;
        private Label futardijf;
        private TextBox futardij;
        private Label oldalszam;
        private ComboBox etteremlista;
        private Label etteremfield;
        private DateTimePicker dateTimePicker2;
        private MonthCalendar monthCalendar1;
        private Label label10;
        private Label label11;
        private NumericUpDown numericUpDown1;
        private Label szamlacimf;
        private TextBox szamlacim;
        private Label megjegyf1;
        private TextBox megjegy1;
        private Label megjegyf2;
        private TextBox megjegy2;
        private CheckBox kerszamla;
        private TextBox extra;
        private Label extraf;
        private Label darabf;
        private TextBox darabmezo;
        private System.Windows.Forms.Timer timer1;
        private Gomb51 ugyfelmod;
        private Gomb51 cimmezo;
        private Gomb51 modositok;
        private Gomb51 torles;
        private Gomb51 kedvezmenygomb;
        private NonFocusButton pbtn4;
        private NonFocusButton pbtn3;
        private NonFocusButton pbtn2;
        private NonFocusButton pbtn1;
        private NonFocusDatagridview fokategoriak;
        private MyButtonColumn fokatenev;
        private DataGridViewTextBoxColumn fokategoriaid;
        private Gomb51 eldob;
        private Gomb51 submit;
        private Gomb51 mezotorles;
        private Gomb51 adatmodos;
        private Gomb52 ugyfelok;
        private NonFocusDatagridview cimek;
        private DataGridViewTextBoxColumn nev;
        private DataGridViewTextBoxColumn telefon;
        private DataGridViewTextBoxColumn Telefon2;
        private DataGridViewTextBoxColumn telefon3;
        private DataGridViewTextBoxColumn varosm;
        private DataGridViewTextBoxColumn iranyszamm;
        private DataGridViewTextBoxColumn utcam;
        private DataGridViewTextBoxColumn hazszamm;
        private DataGridViewTextBoxColumn emeletm;
        private DataGridViewTextBoxColumn ajtom;
        private DataGridViewTextBoxColumn kapucsengom;
        private DataGridViewTextBoxColumn ugyfelidm;
        private DataGridViewTextBoxColumn cimekidm;
        private DataGridViewTextBoxColumn megjegyzesszamlam;
        private DataGridViewTextBoxColumn megjegyzesblokkm;
        private DataGridViewTextBoxColumn szamlacimm;
        private NonFocusDatagridview rendeleslista;
        private DataGridViewTextBoxColumn termekid;
        private DataGridViewTextBoxColumn tkiszid;
        /// <summary>
        /// Line quantity. darabmezo_TextChanged writes it to every selected line, and arkiszamol
        /// multiplies it by the rounded fizetarmodossal.
        /// </summary>
        private DataGridViewTextBoxColumn darab;
        private DataGridViewTextBoxColumn termeknev;
        private DataGridViewTextBoxColumn termeknevmodossal;
        private DataGridViewTextBoxColumn modosnev;
        private DataGridViewTextBoxColumn mis;
        private DataGridViewTextBoxColumn kiszerelesnev;
        /// <summary>
        /// List price of the line's packaging. kisz_Click sets it rounded to fm.alappenzkerek, and
        /// sorarazas derives the discounted prices from it.
        /// </summary>
        private DataGridViewTextBoxColumn termekar;
        private DataGridViewTextBoxColumn termeknev_eredeti;
        /// <summary>
        /// fizetar, fizetarmodossal and modositoar are results of sorarazas, not inputs: each is
        /// termekar and/or teljesmodositoar times the discount multiplier.
        /// </summary>
        private DataGridViewTextBoxColumn fizetar;
        private DataGridViewTextBoxColumn fizetarmodossal;
        /// <summary>
        /// Modifier string passed to modositovalaszt as its starting choice and replaced by its
        /// modosstringvissza.
        /// </summary>
        private DataGridViewTextBoxColumn modositokm;
        private DataGridViewTextBoxColumn modositoar;
        /// <summary>
        /// Undiscounted price of the line's modifiers, copied from the picker's modosar. sorarazas
        /// reads it, so it must hold a number.
        /// </summary>
        private DataGridViewTextBoxColumn teljesmodositoar;
        private DataGridViewTextBoxColumn extramodos;
        /// <summary>
        /// Id of the saved order line, or "-1" for a line not yet saved. torles_Click collects only
        /// the saved ids.
        /// </summary>
        private DataGridViewTextBoxColumn mrendelesid;
        private DataGridViewTextBoxColumn afa_ertek;
        private NonFocusDatagridview termektabla;

        /// <summary>
        /// The main window. The connection string, the user's restaurants, rounding, currency,
        /// working day and error reporting (hiba) all come from it.
        /// </summary>
        private Form1 fm;
        // -1 while the order is new; elkuldes sets it to the saved header's id.
        private long asztalrendelesid;
        // The restaurant of the order being edited (asztalfeltoltes); Load preselects it in etteremlista.
        private long etteremid;
        // The order's discount (kedvezmeny.kedvezmenyid), 0 = none; kedvezmenyvalasztas sets it.
        public long kedvezmenyid = 0;
        // The discount's percentage per category, null = no discount.
        private kedvezmeny[] aktkedvezmeny;
        // The payment methods in the order of penznem's items.
        private penznemtype[] penznemlista = new penznemtype[0];
        // "-1" and the ids of the saved lines deleted in this window.
        private string toroltrendelesidek = "-1";
        /// <summary>
        /// Courier to preselect. Both Load and the restaurant change set futar.SelectedValue to it
        /// after rebinding the courier list.
        /// </summary>
        private long aktfutarid = -1;
        // The highlighted product cell, 1-based in row-major order; 0 = none.
        private int aktivcell = 0;
        private int elozo_aktivcell = 0;
        // Characters the product search lets through, each with the letter it is typed as.
        private int[,] engedchar;
        // The packaging buttons of the selected line, slots 1 to 3.
        private Button[] kisz;
        // 1 = customer and address view, 2 = product view.
        private int nezet = 1;
        private int termekdb;
        private termeklistatype[] termeklista;
        /// <summary>
        /// Every product of the selected restaurant, keyed by termekid. termekfeltolt replaces it
        /// whole; kisz_Click and sorarazas look lines up in it.
        /// </summary>
        private Dictionary<long, osszestermek> termekossz = new Dictionary<long, osszestermek>();
        /// <summary>
        /// Row index of the last clicked main category, -1 when none. A restaurant change resets it
        /// together with the cleared selection.
        /// </summary>
        private int utolsojelolt = -1;
        /// <summary>
        /// Reset to 0 together with the address boxes in gomb511_Click.
        /// </summary>
        private int varosmegadta = 0;
        // 1 when the user typed the postcode, so the address search filters on it.
        private int iranyszammegadta = 0;
        // The total of the lines, without the delivery fee.
        private double vegossz = 0;
        /// <summary>
        /// Current and last page of the address list. The page buttons keep oldal between 1 and
        /// maxoldal and reload with cimekfrissit(0).
        /// </summary>
        private int oldal = 1;
        private int maxoldal = 1;
        private int teljesenujszuro = 0;

        /// <summary>asztalrendelesid -1 opens a new order, else the stored order asztalrendelesid of restaurant etteremid.</summary>
        public termek(Form1 fm, long asztalrendelesid, long etteremid)
        {
            // InitializeComponent builds the controls and attaches their handlers. The constructor
            // only stores its arguments; all loading waits for termek_Load.
            InitializeComponent();
            this.fm = fm;
            this.asztalrendelesid = asztalrendelesid;
            this.etteremid = etteremid;
        }

        private void termek_Load(object sender, EventArgs e)
        {
            try
            {
                // Accented letters typed into the product search are folded to the plain lower-case letters of termek.leiras.
                engedchar = new int[,] { { 'á', 'a' }, { 'é', 'e' }, { 'í', 'i' }, { 'ó', 'o' }, { 'ö', 'o' }, { 'ő', 'o' }, { 'ú', 'u' }, { 'ü', 'u' }, { 'ű', 'u' },
                    { 'Á', 'a' }, { 'É', 'e' }, { 'Í', 'i' }, { 'Ó', 'o' }, { 'Ö', 'o' }, { 'Ő', 'o' }, { 'Ú', 'u' }, { 'Ü', 'u' }, { 'Ű', 'u' } };

                // Four slots, but only 1 to 3 get a button, so each button's Tag equals its index
                // and kisz_Click maps Tag 1..3 to packaging slots 0..2. The buttons start hidden.
                kisz = new Button[4];
                for (int i = 1; i < 4; i++)
                {
                    kisz[i] = new NonFocusButton();
                    kisz[i].Size = new Size(96, 40);
                    kisz[i].Tag = i;
                    kisz[i].Visible = false;
                    kisz[i].Click += kisz_Click;
                    Controls.Add(kisz[i]);
                }

                // The user's restaurants, as the pending-orders window lists them (-100 = all).
                List<etteremtipus2> ettermek = new List<etteremtipus2>();
                // Position of etteremid in the filtered list. It stays 0, the first restaurant
                // listed, when etteremid is not among them.
                int valasztott = 0;
                for (int i = 0; i < fm.etteremlista.Length; i++)
                {
                    // When the main window has one restaurant chosen (aktetteremid other than
                    // -100), only that restaurant is offered.
                    if (fm.aktetteremid != -100 && fm.etteremlista[i].ettermekid != fm.aktetteremid) continue;
                    if (fm.etteremlista[i].ettermekid == etteremid) valasztott = ettermek.Count;
                    ettermek.Add(new etteremtipus2 { ettermekid = fm.etteremlista[i].ettermekid, etteremnev = fm.etteremlista[i].etteremnev });
                }
                // The handler is detached so that binding and preselecting do not fire it. It is
                // reattached and then called once explicitly below.
                etteremlista.SelectedIndexChanged -= etteremlista_SelectedIndexChanged;
                etteremlista.DataSource = ettermek;
                etteremlista.ValueMember = "ettermekid";
                etteremlista.DisplayMember = "etteremnev";
                // With no restaurant listed, index 0 is out of range. The exception ends Load in
                // the catch below, before any data is loaded.
                etteremlista.SelectedIndex = valasztott;
                etteremlista.SelectedIndexChanged += etteremlista_SelectedIndexChanged;
                // A stored order stays in its restaurant: the save addresses its rows by the selected one.
                etteremlista.Enabled = asztalrendelesid == -1;
                etteremlista_SelectedIndexChanged(this, null);

                // The view is set up and the address list filled before asztalfeltoltes.
                // asztalfeltoltes runs only after the restaurant's couriers, payment methods and
                // products are loaded. After it, the courier is selected again and the total is
                // recounted from every line.
                nezett(1);
                cimekfrissit(1);
                asztalfeltoltes();
                futar.SelectedValue = aktfutarid;
                arkiszamol(true);
                darabmezofrissit();
            }
            catch (Exception ex)
            {
                // As in the other try blocks of this window, a failure goes to fm.hiba with the
                // "termek" prefix, the message and the stack trace, and the window stays open.
                fm.hiba("termek " + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>Loads the couriers, payment methods, main categories and products of the selected restaurant.</summary>
        private void etteremlista_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The cast needs a selected restaurant. With none, SelectedItem is null, reading
                // ettermekid throws, and the catch reports it.
                long etterem = ((etteremtipus2)etteremlista.SelectedItem).ettermekid;
                // One connection serves the courier, payment and category queries. termekfeltolt
                // opens its own connection after this one is closed.
                using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                {
                    conn.Open();
                    List<futartipus> futarok = new List<futartipus>();
                    // Lists only this restaurant's couriers that have no invalid mark, ordered by
                    // name.
                    using (MySqlCommand cmd = new MySqlCommand("SELECT futarid, futarnev FROM hazhoz_futar WHERE hazhoz_futar_etteremid = @etteremid AND invalid is null ORDER BY futarnev", conn))
                    {
                        cmd.Parameters.AddWithValue("@etteremid", etterem);
                        using (MySqlDataReader rd = cmd.ExecuteReader())
                        {
                            while (rd.Read())
                                futarok.Add(new futartipus { futarid = Convert.ToInt64(rd["futarid"]), futarnev = printing.ekezetconvert(rd["futarnev"].ToString()) });
                        }
                    }
                    futar.DataSource = futarok;
                    futar.ValueMember = "futarid";
                    futar.DisplayMember = "futarnev";
                    // Index -1 first clears the selection that binding made automatically; then
                    // the courier held in aktfutarid is selected.
                    futar.SelectedIndex = -1;
                    futar.SelectedValue = aktfutarid;

                    // The same payment methods as the pending-orders window offers: the usual ones and the currencies rated for the working day.
                    List<penznemtype> penznemek = new List<penznemtype>();
                    // Payment methods 0, 1, 2, 5 and 6 are always listed. Any other method appears
                    // only if it has a rate for this restaurant's current working day
                    // (fm.aktmunkanap). A missing rate reads as 1 through IFNULL.
                    using (MySqlCommand cmd = new MySqlCommand("SELECT fizetoeszkozid, IFNULL(arfolyam, 1) as arfolyam, hosszunev, rnev, rovidnev FROM fizetoeszkoz LEFT JOIN munkanap_arfolyam " +
                        "ON munkanap_arfolyam_etteremid = fizetoeszkoz_etteremid AND munkanap_arfolyam.munkanap_id = @munkanap AND fizetoeszkozid = fizetoeszkoz_id " +
                        "WHERE fizetoeszkoz_etteremid = @etteremid AND (fizetoeszkozid IN (0,1,2,5,6) OR arfolyam is not null) ORDER BY fizetoeszkozid", conn))
                    {
                        cmd.Parameters.AddWithValue("@munkanap", fm.aktmunkanap(etterem));
                        cmd.Parameters.AddWithValue("@etteremid", etterem);
                        using (MySqlDataReader rd = cmd.ExecuteReader())
                        {
                            while (rd.Read())
                            {
                                penznemtype p = new penznemtype();
                                p.fizetoeszkozid = Convert.ToInt64(rd["fizetoeszkozid"]);
                                p.etteremid = etterem;
                                p.arfolyam = Convert.ToDouble(rd["arfolyam"]);
                                p.rovidnev = rd["rovidnev"].ToString();
                                p.rnev = rd["rnev"].ToString();
                                p.hosszunev = printing.ekezetconvert(rd["hosszunev"].ToString());
                                // The rate is shown only when it differs from 1: a rate of 400
                                // shows as the name followed by " (400)", and a rate of 1 shows
                                // just the name.
                                p.megjelenites = p.hosszunev + (p.arfolyam != 1 ? " (" + p.arfolyam + ")" : "");
                                penznemek.Add(p);
                            }
                        }
                    }
                    penznemlista = penznemek.ToArray();
                    penznem.DataSource = penznemlista;
                    penznem.ValueMember = "fizetoeszkozid";
                    penznem.DisplayMember = "megjelenites";

                    // Detached while the rows are rebuilt, so clearing and adding rows does not
                    // rerun the product search each time. termekkereses runs once at the end
                    // instead.
                    fokategoriak.SelectionChanged -= fokategoriak_SelectionChanged;
                    fokategoriak.Rows.Clear();
                    // Main categories are the top level (kategoriaszulo = 0) of this restaurant or
                    // the shared ones (-100), without inactive ones, ordered by name.
                    using (MySqlCommand cmd = new MySqlCommand("SELECT kategoriaid, kategorianev FROM kategoria WHERE (kategoria_etteremid = -100 OR kategoria_etteremid = @etteremid) " +
                        "AND kategoriaszulo = 0 AND kat_inaktiv is null ORDER BY kategorianev", conn))
                    {
                        cmd.Parameters.AddWithValue("@etteremid", etterem);
                        using (MySqlDataReader rd = cmd.ExecuteReader())
                        {
                            while (rd.Read())
                                fokategoriak.Rows.Add(printing.ekezetconvert(rd["kategorianev"].ToString()), Convert.ToInt64(rd["kategoriaid"]));
                        }
                    }
                    // After the reload no category is selected, which matches utolsojelolt = -1,
                    // so the next click on any row counts as a first click.
                    fokategoriak.ClearSelection();
                    utolsojelolt = -1;
                    fokategoriak.SelectionChanged += fokategoriak_SelectionChanged;
                }
                // Products are reloaded before the search so the search sees the new restaurant's
                // termekossz.
                termekfeltolt();
                termekkereses();
            }
            catch (Exception ex)
            {
                fm.hiba("termek " + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Fills termekossz with every product of the selected restaurant: its category (szulo), VAT, mandatory
        /// modifier groups and up to three packagings with their prices, the base packaging first.
        /// </summary>
        private void termekfeltolt()
        {
            try
            {
                // Fills a new dictionary and swaps it in only at the end, so a failed query leaves
                // the previous termekossz in place.
                long etterem = ((etteremtipus2)etteremlista.SelectedItem).ettermekid;
                Dictionary<long, osszestermek> uj = new Dictionary<long, osszestermek>();
                using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                {
                    conn.Open();
                    // The price falls back from pult_ar to pult_ar_16, then pult_ar_1, then 0. The
                    // packaging and kiszereles joins are inner joins, so a product with no valid
                    // packaging is not loaded at all. Rows come grouped by termekid, so all
                    // packagings of a product arrive together in slot order.
                    string sql = "SELECT termekid, termek.nev, szulo, IFNULL(afa_ertek, 0) as afa_ertek, IFNULL(termek_mod_kot, '') as termek_mod_kot, termekkiszerelesid, kiszerelesnev, " +
                        "IFNULL(pult_ar, IFNULL(pult_ar_16, IFNULL(pult_ar_1, 0))) as pult_ar FROM termek " +
                        " LEFT JOIN afa ON (afa_etteremid = -100 OR afa_etteremid = @etteremid) AND afaid = termek.afa_id " +
                        " JOIN termek_kiszereles ON (termek_etteremid = termek_kiszereles_etteremid OR termek_kiszereles_etteremid = -100) AND termek_kiszereles.termek_id = termekid AND kisz_valid is null " +
                        " LEFT JOIN termek_kiszereles_pult_ar ON termek_kiszereles_pult_ar_etteremid = @etteremid AND termek_kiszereles_pult_ar.helyszin_id = 16 AND termek_kiszereles_pult_ar.termekkiszereles_id = termekkiszerelesid " +
                        " JOIN kiszereles ON (termek_etteremid = kiszereles_etteremid OR kiszereles_etteremid = -100) AND kiszereles_id = kiszerelesid " +
                        " WHERE termek_etteremid = -100 OR termek_etteremid = @etteremid ORDER BY termekid, alapkisz DESC, termekkiszerelesid";
                    using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@etteremid", etterem);
                        using (MySqlDataReader rd = cmd.ExecuteReader())
                        {
                            while (rd.Read())
                            {
                                osszestermek ter;
                                // A product's first row creates its entry. The product-level
                                // columns (category, VAT, name, termek_mod_kot) are read from that
                                // row only.
                                if (!uj.TryGetValue(Convert.ToInt64(rd["termekid"]), out ter))
                                {
                                    ter = new osszestermek();
                                    ter.termekid = Convert.ToInt64(rd["termekid"]);
                                    ter.kategoria = Convert.ToInt64(rd["szulo"]);
                                    ter.afa_ertek = Convert.ToDouble(rd["afa_ertek"]);
                                    ter.termeknev = rd["nev"].ToString();
                                    ter.termek_mod_kot = rd["termek_mod_kot"].ToString();
                                    uj.Add(ter.termekid, ter);
                                }
                                // The first 0 in tkiszid marks the next free slot. When no slot is
                                // free, IndexOf gives -1 and the product's remaining packaging
                                // rows are skipped, so the ORDER BY decides which ones are kept.
                                int hely = Array.IndexOf(ter.tkiszid, 0L);
                                if (hely == -1) continue;
                                ter.tkiszid[hely] = Convert.ToInt64(rd["termekkiszerelesid"]);
                                ter.kiszar[hely] = Convert.ToDouble(rd["pult_ar"]);
                                ter.kisznev[hely] = printing.ekezetconvert(rd["kiszerelesnev"].ToString());
                            }
                        }
                    }
                }
                termekossz = uj;
            }
            catch (Exception ex)
            {
                fm.hiba("termek " + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>Loads the percentages of the order's discount (kedvezmenyid) per category; none when it is 0.</summary>
        private void kedvezmenybetolt()
        {
            // Cleared first, so with kedvezmenyid 0 or a failed query sorarazas prices every line
            // with multiplier 1.
            aktkedvezmeny = null;
            if (kedvezmenyid == 0) return;
            try
            {
                List<kedvezmeny> lista = new List<kedvezmeny>();
                using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                {
                    conn.Open();
                    // Only categories with a percentage are loaded. A category missing from the
                    // list gets no discount in sorarazas.
                    using (MySqlCommand cmd = new MySqlCommand("SELECT kategoria_id, kedvezmeny_szazalek FROM kedvezmeny_kategoria WHERE kedvezmeny_kategoria_etteremid = @etteremid " +
                        "AND kedvezmeny_id = @kedvezmenyid AND kedvezmeny_szazalek is not null", conn))
                    {
                        cmd.Parameters.AddWithValue("@etteremid", ((etteremtipus2)etteremlista.SelectedItem).ettermekid);
                        cmd.Parameters.AddWithValue("@kedvezmenyid", kedvezmenyid);
                        using (MySqlDataReader rd = cmd.ExecuteReader())
                        {
                            while (rd.Read())
                                lista.Add(new kedvezmeny { kategoriaid = Convert.ToInt64(rd["kategoria_id"]), szazalek = Convert.ToDouble(rd["kedvezmeny_szazalek"]) });
                        }
                    }
                }
                // An empty result gives an empty array. It discounts nothing, just as null does.
                aktkedvezmeny = lista.ToArray();
            }
            catch (Exception ex)
            {
                fm.hiba("termek " + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>Shows the total with the delivery fee; teljes recounts vegossz from the lines first.</summary>
        private void arkiszamol(bool teljes)
        {
            try
            {
                if (teljes)
                {
                    vegossz = 0;
                    // Each line adds its unit price with modifiers, rounded before multiplying,
                    // times its quantity. With alappenzkerek 0, a line of 1234.6 × 2 adds 1235 × 2
                    // = 2470.
                    for (int i = 0; i < rendeleslista.Rows.Count; i++)
                        vegossz += Math.Round(Convert.ToDouble(rendeleslista.Rows[i].Cells["fizetarmodossal"].Value), fm.alappenzkerek) * Convert.ToDouble(rendeleslista.Rows[i].Cells["darab"].Value);
                }
                double futardij1;
                // An empty or non-numeric fee leaves futardij1 at 0, so the total is just vegossz.
                double.TryParse(futardij.Text, out futardij1);
                // The sum is rounded again, so a fee with more decimals than alappenzkerek is
                // rounded into the shown total.
                vegosszeg.Text = Math.Round(vegossz + futardij1, fm.alappenzkerek) + " " + fm.alappenznem;
            }
            catch (Exception ex)
            {
                fm.hiba("termek " + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>Prices a line from its list price and its modifiers' full price with the discount of the product's category.</summary>
        private void sorarazas(DataGridViewRow sor)
        {
            // The multiplier stays 1 unless a discount is loaded and the line's product is in
            // termekossz. The first entry matching the product's category wins. With 15 percent
            // the multiplier is 1 - 15/100 = 0.85, so a 1000 price with 200 of modifiers gives
            // fizetar 850, fizetarmodossal 1020 and modositoar 170.
            double szorzo = 1;
            osszestermek ter;
            if (aktkedvezmeny != null && termekossz.TryGetValue(Convert.ToInt64(sor.Cells["termekid"].Value), out ter))
            {
                foreach (kedvezmeny k in aktkedvezmeny)
                {
                    if (k.kategoriaid != ter.kategoria) continue;
                    szorzo = 1 - k.szazalek / 100;
                    break;
                }
            }
            double ar = Convert.ToDouble(sor.Cells["termekar"].Value);
            double modar = Convert.ToDouble(sor.Cells["teljesmodositoar"].Value);
            // The discounted values are stored unrounded. Only arkiszamol rounds fizetarmodossal,
            // when it sums the lines.
            sor.Cells["fizetar"].Value = ar * szorzo;
            sor.Cells["fizetarmodossal"].Value = (ar + modar) * szorzo;
            sor.Cells["modositoar"].Value = modar * szorzo;
        }

        // Milliseconds of the clock, kept in the lines' mis cell.
        private long ms()
        {
            // DateTime.Now ticks are 100 ns each, so dividing by TicksPerMillisecond (10,000)
            // gives whole milliseconds of the local clock. The value follows clock changes.
            return DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
        }

        /// <summary>Switches between the customer view (1) and the product view (2).</summary>
        private void nezett(int n)
        {
            nezet = n;
            // Each control is shown only in its own view. Any n other than 1 or 2 hides both sets.
            foreach (Control c in new Control[] { label1, label2, label3, label4, label5, label6, label7, label8, label9, telefonszam2, telefonszam, ugyfelnev, varos, iranyszam,
                szamlacimf, szamlacim, kerszamla, utca, hazszam, emelet, ajto, kapucsengo, megjegyf1, megjegy1, megjegyf2, megjegy2, cimek, pbtn1, pbtn2, pbtn3, pbtn4, oldalszam,
                ugyfelok, mezotorles, cimmezo, ugyfelmod, label10, monthCalendar1, dateTimePicker2, label11, numericUpDown1 })
                c.Visible = n == 1;
            foreach (Control c in new Control[] { termekkeresof, termekkereso, adatmodos, kedvezmenygomb, fokategoriak, vonal1, rendeleslista, torles, modositok, darabf, darabmezo,
                vegosszegf, vegosszeg, futardijf, futardij, futarf, futar, penznemf, penznem, extraf, extra, submit, eldob })
                c.Visible = n == 2;
            // The restaurant picker appears only in view 1, and only when more than one restaurant
            // is listed.
            etteremfield.Visible = etteremlista.Visible = n == 1 && etteremlista.Items.Count > 1;
            // The packaging buttons are hidden on every switch. In view 2 the selection handler
            // below runs again for the current line.
            for (int i = 1; i < 4; i++) kisz[i].Visible = false;
            meretvaltas();
            if (n == 1)
            {
                // telefonszam2 is where the Enter chain of the customer boxes starts.
                telefonszam2.Focus();
            }
            else
            {
                rendeleslista_SelectionChanged(this, null);
                termekkereso.Focus();
            }
        }

        private void ugyfelok_Click(object sender, EventArgs e)
        {
            nezett(2);
        }

        private void adatmodos_Click(object sender, EventArgs e)
        {
            nezett(1);
        }

        private void eldob_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>Fills the customer and address fields from the selected row of the address list.</summary>
        private void cimek_Click(object sender, EventArgs e)
        {
            if (cimek.SelectedRows.Count != 1) return;
            DataGridViewRow sor = cimek.SelectedRows[0];
            // The other boxes search only while no row is selected.
            varos.TextChanged -= varos_TextChanged;
            iranyszam.TextChanged -= iranyszam_TextChanged;
            ugyfelnev.Text = sor.Cells["nev"].Value.ToString();
            // The phone columns are crossed: "Telefon2" holds telefonszam and "telefon" holds telefonszam2.
            telefonszam.Text = sor.Cells["Telefon2"].Value.ToString();
            telefonszam2.Text = sor.Cells["telefon"].Value.ToString();
            varos.Text = sor.Cells["varosm"].Value.ToString();
            iranyszam.Text = sor.Cells["iranyszamm"].Value.ToString();
            utca.Text = sor.Cells["utcam"].Value.ToString();
            hazszam.Text = sor.Cells["hazszamm"].Value.ToString();
            emelet.Text = sor.Cells["emeletm"].Value.ToString();
            ajto.Text = sor.Cells["ajtom"].Value.ToString();
            kapucsengo.Text = sor.Cells["kapucsengom"].Value.ToString();
            megjegy1.Text = sor.Cells["megjegyzesszamlam"].Value.ToString();
            megjegy2.Text = sor.Cells["megjegyzesblokkm"].Value.ToString();
            szamlacim.Text = sor.Cells["szamlacimm"].Value.ToString();
            varos.TextChanged += varos_TextChanged;
            iranyszam.TextChanged += iranyszam_TextChanged;
            profilcheck();
        }

        /// <summary>Shared search of the customer boxes: it runs only while no address row is selected.</summary>
        private void telefonszam2_TextChanged(object sender, EventArgs e)
        {
            // While a row is selected, the boxes show that row's data, so typing does not
            // refilter. This search passes 1 to cimekfrissit, while the page buttons pass 0 after
            // setting oldal themselves.
            if (cimek.SelectedRows.Count == 0)
                cimekfrissit(1);
        }

        private void telefonszam_TextChanged(object sender, EventArgs e)
        {
            telefonszam2_TextChanged(sender, e);
        }

        private void ugyfelnev_TextChanged(object sender, EventArgs e)
        {
            telefonszam2_TextChanged(sender, e);
        }

        private void utca_TextChanged(object sender, EventArgs e)
        {
            telefonszam2_TextChanged(sender, e);
        }

        private void iranyszam_TextChanged(object sender, EventArgs e)
        {
            // Once set, it stays 1 until gomb511_Click clears the address boxes.
            iranyszammegadta = 1;
            telefonszam2_TextChanged(sender, e);
        }

        /// <summary>Clears every customer field and the selection, and lists every customer again.</summary>
        private void mezotorles_Click(object sender, EventArgs e)
        {
            // The selection is cleared first, so emptying each box fires its search. The explicit
            // cimekfrissit(1) at the end covers boxes that were already empty, since setting an
            // unchanged Text fires no TextChanged.
            cimek.ClearSelection();
            ugyfelnev.Text = "";
            telefonszam.Text = "";
            telefonszam2.Text = "";
            megjegy1.Text = "";
            megjegy2.Text = "";
            szamlacim.Text = "";
            gomb511_Click(sender, e);
            cimekfrissit(1);
        }

        /// <summary>Clears only the address fields ("Cím mezők törlése").</summary>
        private void gomb511_Click(object sender, EventArgs e)
        {
            varos.Text = "";
            iranyszam.Text = "";
            utca.Text = "";
            hazszam.Text = "";
            emelet.Text = "";
            ajto.Text = "";
            kapucsengo.Text = "";
            // Reset after the boxes are emptied, because emptying iranyszam fires
            // iranyszam_TextChanged, which sets iranyszammegadta back to 1.
            varosmegadta = 0;
            iranyszammegadta = 0;
        }

        /// <summary>
        /// "Ügyfél módosítása": stores the fields into the selected row's customer and address, marked for the
        /// sync as the customer window does; the address loses its coordinates and is looked up again.
        /// </summary>
        private void gomb511_Click_1(object sender, EventArgs e)
        {
            if (cimek.SelectedRows.Count != 1) return;
            try
            {
                // Only a single selected row is saved; its customer id and address id come from
                // the hidden columns ugyfelidm and cimekidm.
                long cimekid = Convert.ToInt64(cimek.SelectedRows[0].Cells["cimekidm"].Value);
                using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                {
                    conn.Open();
                    // Both UPDATEs run as one command inside the transaction, so without the
                    // commit neither change stays. The CASE turns syncfel 1 into 2 and keeps 2 and
                    // null; any other value becomes null, because the CASE has no ELSE.
                    using (MySqlTransaction tran = conn.BeginTransaction())
                    using (MySqlCommand cmd = new MySqlCommand("UPDATE hazhoz_ugyfel SET modo = @modo, nev = @nev, leiras = @leiras, telefonszam = @telefonszam, telefonszam2 = @telefonszam2, " +
                        "megjegyzesszamla = @megjegyzesszamla, megjegyzesblokk = @megjegyzesblokk, szamlacim = @szamlacim, " +
                        "syncfel = CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null THEN null WHEN syncfel = 1 THEN 2 END WHERE ugyfelid = @ugyfelid; " +
                        "UPDATE hazhoz_cimek SET modo = @modo, kord1 = null, kord2 = null, iranyitoszam = @iranyitoszam, varos = @varos, varosleiras = @varosleiras, utca = @utca, " +
                        "utcaleiras = @utcaleiras, hazszam = @hazszam, emelet = @emelet, ajto = @ajto, kapucsengo = @kapucsengo, " +
                        "syncfel = CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null THEN null WHEN syncfel = 1 THEN 2 END WHERE cimekid = @cimekid", conn, tran))
                    {
                        cmd.Parameters.AddWithValue("@modo", fm.gepid);
                        cmd.Parameters.AddWithValue("@ugyfelid", Convert.ToInt64(cimek.SelectedRows[0].Cells["ugyfelidm"].Value));
                        cmd.Parameters.AddWithValue("@cimekid", cimekid);
                        // nev gets the ekezetconvert_vissza form and leiras the ekezetcsere form
                        // of the same text, as do varos/varosleiras and utca/utcaleiras. The other
                        // fields get only the first conversion.
                        cmd.Parameters.AddWithValue("@nev", printing.ekezetconvert_vissza(ugyfelnev.Text));
                        cmd.Parameters.AddWithValue("@leiras", printing.ekezetcsere(ugyfelnev.Text));
                        cmd.Parameters.AddWithValue("@telefonszam", printing.ekezetconvert_vissza(telefonszam.Text));
                        cmd.Parameters.AddWithValue("@telefonszam2", printing.ekezetconvert_vissza(telefonszam2.Text));
                        cmd.Parameters.AddWithValue("@megjegyzesszamla", printing.ekezetconvert_vissza(megjegy1.Text));
                        cmd.Parameters.AddWithValue("@megjegyzesblokk", printing.ekezetconvert_vissza(megjegy2.Text));
                        cmd.Parameters.AddWithValue("@szamlacim", printing.ekezetconvert_vissza(szamlacim.Text));
                        cmd.Parameters.AddWithValue("@iranyitoszam", printing.ekezetconvert_vissza(iranyszam.Text));
                        cmd.Parameters.AddWithValue("@varos", printing.ekezetconvert_vissza(varos.Text));
                        cmd.Parameters.AddWithValue("@varosleiras", printing.ekezetcsere(varos.Text));
                        cmd.Parameters.AddWithValue("@utca", printing.ekezetconvert_vissza(utca.Text));
                        cmd.Parameters.AddWithValue("@utcaleiras", printing.ekezetcsere(utca.Text));
                        cmd.Parameters.AddWithValue("@hazszam", printing.ekezetconvert_vissza(hazszam.Text));
                        cmd.Parameters.AddWithValue("@emelet", printing.ekezetconvert_vissza(emelet.Text));
                        cmd.Parameters.AddWithValue("@ajto", printing.ekezetconvert_vissza(ajto.Text));
                        cmd.Parameters.AddWithValue("@kapucsengo", printing.ekezetconvert_vissza(kapucsengo.Text));
                        cmd.ExecuteNonQuery();
                        tran.Commit();
                    }
                }
                // Runs only after the commit, with the address joined from the boxes by spaces in
                // the order postcode, city, street, house number.
                fm.koordinataletolt(iranyszam.Text + " " + varos.Text + " " + utca.Text + " " + hazszam.Text, cimekid);
                // Clearing the selection before the reload lets the boxes search the address list
                // again.
                cimek.ClearSelection();
                cimekfrissit(1);
            }
            catch (Exception ex)
            {
                fm.hiba("termek " + ex.Message + " " + ex.StackTrace);
            }
        }

        #region pbuttons
        /// <summary>
        /// The four page buttons: pbtn4 goes to the last page, pbtn3 to the next, pbtn2 to the
        /// previous and pbtn1 to the first. Each reloads the list only when the page actually
        /// changes.
        /// </summary>
        private void pbtn4_Click(object sender, EventArgs e)
        {
            if (oldal != maxoldal)
            {
                oldal = maxoldal;
                cimekfrissit(0);
            }
        }

        private void pbtn3_Click(object sender, EventArgs e)
        {
            if (oldal < maxoldal)
            {
                oldal++;
                cimekfrissit(0);
            }
        }

        private void pbtn2_Click(object sender, EventArgs e)
        {
            if (oldal > 1)
            {
                oldal--;
                cimekfrissit(0);
            }
        }

        private void pbtn1_Click(object sender, EventArgs e)
        {
            if (oldal != 1)
            {
                oldal = 1;
                cimekfrissit(0);
            }
        }
        #endregion

        #region Enter, arrows and the focus chain of the customer boxes
        // Enter, Up and Down do not move the caret: the window's KeyDown moves the address list and KeyUp the focus.
        private void telefonszam2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                e.Handled = true;
                // SuppressKeyPress also stops these keys from reaching the box as a KeyPress.
                e.SuppressKeyPress = true;
            }
        }

        private void telefonszam_KeyDown(object sender, KeyEventArgs e) { telefonszam2_KeyDown(sender, e); }
        private void ugyfelnev_KeyDown(object sender, KeyEventArgs e) { telefonszam2_KeyDown(sender, e); }
        private void varos_KeyDown(object sender, KeyEventArgs e) { telefonszam2_KeyDown(sender, e); }
        private void iranyszam_KeyDown(object sender, KeyEventArgs e) { telefonszam2_KeyDown(sender, e); }
        private void szamlacim_KeyDown(object sender, KeyEventArgs e) { telefonszam2_KeyDown(sender, e); }
        private void utca_KeyDown(object sender, KeyEventArgs e) { telefonszam2_KeyDown(sender, e); }
        private void hazszam_KeyDown(object sender, KeyEventArgs e) { telefonszam2_KeyDown(sender, e); }
        private void emelet_KeyDown(object sender, KeyEventArgs e) { telefonszam2_KeyDown(sender, e); }
        private void ajto_KeyDown(object sender, KeyEventArgs e) { telefonszam2_KeyDown(sender, e); }
        private void kapucsengo_KeyDown(object sender, KeyEventArgs e) { telefonszam2_KeyDown(sender, e); }
        private void megjegy1_KeyDown(object sender, KeyEventArgs e) { telefonszam2_KeyDown(sender, e); }
        private void megjegy2_KeyDown(object sender, KeyEventArgs e) { telefonszam2_KeyDown(sender, e); }
        private void futardij_KeyDown(object sender, KeyEventArgs e) { telefonszam2_KeyDown(sender, e); }
        private void darabmezo_KeyDown(object sender, KeyEventArgs e) { telefonszam2_KeyDown(sender, e); }
        /// <summary>
        /// The category grid uses the same key handling as the product table.
        /// </summary>
        private void fokategoriak_KeyDown(object sender, KeyEventArgs e) { termektabla_KeyDown(sender, e); }

        // Enter moves to the next box while no address row is selected; from the phone box always.
        private void tovabb(KeyEventArgs e, Control kovetkezo)
        {
            if (e.KeyCode == Keys.Return && cimek.SelectedRows.Count == 0) kovetkezo.Focus();
        }

        private void telefonszam_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) ugyfelnev.Focus();
        }

        private void telefonszam2_KeyUp(object sender, KeyEventArgs e) { tovabb(e, telefonszam); }
        private void ugyfelnev_KeyUp(object sender, KeyEventArgs e) { tovabb(e, varos); }
        private void varos_KeyUp(object sender, KeyEventArgs e) { tovabb(e, iranyszam); }
        private void iranyszam_KeyUp(object sender, KeyEventArgs e) { tovabb(e, szamlacim); }
        private void szamlacim_KeyUp(object sender, KeyEventArgs e) { tovabb(e, utca); }
        private void utca_KeyUp(object sender, KeyEventArgs e) { tovabb(e, hazszam); }
        private void hazszam_KeyUp(object sender, KeyEventArgs e) { tovabb(e, emelet); }
        private void emelet_KeyUp(object sender, KeyEventArgs e) { tovabb(e, ajto); }
        private void ajto_KeyUp(object sender, KeyEventArgs e) { tovabb(e, kapucsengo); }
        private void kapucsengo_KeyUp(object sender, KeyEventArgs e) { tovabb(e, megjegy1); }
        private void megjegy1_KeyUp(object sender, KeyEventArgs e) { tovabb(e, megjegy2); }
        /// <summary>
        /// megjegy2 is the last box of the chain, so Enter there moves the focus nowhere.
        /// </summary>
        private void megjegy2_KeyUp(object sender, KeyEventArgs e) { }

        // In the product view the fee and the courier keep their keys (termek_KeyDown); Enter goes fee, courier, search.
        private void futardij_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) futar.Focus();
        }

        private void futar_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is suppressed on the combo box; its KeyUp then moves the focus on to the
            // product search.
            if (e.KeyCode == Keys.Return) e.SuppressKeyPress = true;
        }

        private void futar_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) termekkereso.Focus();
        }
        #endregion

        // Quantities and fees take digits and a decimal separator.
        private void darabmezo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace is let through, and both ',' and '.' are accepted; darabmezo_TextChanged
            // reads '.' as ','. Pasted text does not raise KeyPress, so it is not filtered here.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != ',' && e.KeyChar != '.') e.Handled = true;
        }

        private void futardij_KeyPress(object sender, KeyPressEventArgs e)
        {
            darabmezo_KeyPress(sender, e);
        }

        private void iranyszam_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Postcodes take digits and backspace only.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b') e.Handled = true;
        }

        private void darabmezo_Enter(object sender, EventArgs e)
        {
            // Selecting everything on entry makes the next keystroke replace the old quantity.
            darabmezo.SelectAll();
        }

        /// <summary>Sets the typed quantity on the selected lines.</summary>
        private void darabmezo_TextChanged(object sender, EventArgs e)
        {
            double darab1;
            // '.' is turned into ',' and parsed with ',' as the decimal separator, so "1.5" and
            // "1,5" both give 1.5. Zero, negative or unparsable input changes nothing.
            if (!double.TryParse(darabmezo.Text.Replace(".", ","), NumberStyles.Float, new NumberFormatInfo { NumberDecimalSeparator = "," }, out darab1) || darab1 <= 0) return;
            // The quantity goes to every selected line, not only the first.
            foreach (DataGridViewRow sor in rendeleslista.SelectedRows)
                sor.Cells["darab"].Value = darab1;
            arkiszamol(true);
        }

        /// <summary>Removes the selected lines; saved ones are stornoed when the order is saved.</summary>
        private void torles_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected rows are copied to an array first, because removing a row changes
                // SelectedRows while it is being enumerated.
                DataGridViewRow[] sorok = new DataGridViewRow[rendeleslista.SelectedRows.Count];
                rendeleslista.SelectedRows.CopyTo(sorok, 0);
                foreach (DataGridViewRow sor in sorok)
                {
                    // Lines with "-1" were never saved and are simply dropped. Saved ids are
                    // appended, so "-1" becomes "-1,57,58" after two saved lines are deleted.
                    if (sor.Cells["mrendelesid"].Value.ToString() != "-1")
                        toroltrendelesidek += "," + sor.Cells["mrendelesid"].Value;
                    rendeleslista.Rows.Remove(sor);
                }
                arkiszamol(true);
            }
            catch (Exception ex)
            {
                fm.hiba("termek " + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>Switches the selected line to packaging slot 1, 2 or 3 of its product (the kisz buttons).</summary>
        private void kisz_Click(object sender, EventArgs e)
        {
            try
            {
                if (rendeleslista.SelectedRows.Count != 1) return;
                // Tags run 1..3 and slots 0..2, so the button with Tag 3 picks tkiszid[2],
                // kisznev[2] and kiszar[2].
                int n = (int)((Button)sender).Tag - 1;
                DataGridViewRow sor = rendeleslista.SelectedRows[0];
                // The indexer throws KeyNotFoundException when the line's product is not in
                // termekossz; the catch reports it.
                osszestermek ter = termekossz[Convert.ToInt64(sor.Cells["termekid"].Value)];
                sor.Cells["tkiszid"].Value = ter.tkiszid[n];
                sor.Cells["kiszerelesnev"].Value = ter.kisznev[n];
                // Only the list price is rounded here. sorarazas then applies the discount to it
                // without rounding.
                sor.Cells["termekar"].Value = Math.Round(ter.kiszar[n], fm.alappenzkerek);
                sorarazas(sor);
                arkiszamol(true);
                rendeleslista_SelectionChanged(this, null);
            }
            catch (Exception ex)
            {
                fm.hiba("termek " + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>Opens the modifier picker with the selected lines' modifiers and sets its choice on all of them.</summary>
        private void modositok_Click(object sender, EventArgs e)
        {
            try
            {
                if (rendeleslista.SelectedRows.Count == 0) return;
                // The picker starts from the first selected line's modifiers and extras. Its
                // result then overwrites those of every selected line, whatever they held before.
                DataGridViewRow elso = rendeleslista.SelectedRows[0];
                modositovalaszt mv = new modositovalaszt(fm, this, Convert.ToInt64(elso.Cells["termekid"].Value), ((etteremtipus2)etteremlista.SelectedItem).ettermekid,
                    elso.Cells["modositokm"].Value.ToString(), elso.Cells["extramodos"].Value.ToString());
                mv.ShowDialog();
                // Any siker other than 1 leaves all lines unchanged.
                if (mv.siker != 1) return;
                foreach (DataGridViewRow sor in rendeleslista.SelectedRows)
                {
                    sor.Cells["modositokm"].Value = mv.modosstringvissza;
                    sor.Cells["extramodos"].Value = mv.extravissza;
                    sor.Cells["modosnev"].Value = mv.modosnevvissza;
                    sor.Cells["teljesmodositoar"].Value = mv.modosar;
                    // The shown name gets the modifier names on a second line, or stays the bare
                    // product name when there are none.
                    sor.Cells["termeknevmodossal"].Value = sor.Cells["termeknev"].Value + (mv.modosnevvissza != "" ? "\n" + mv.modosnevvissza : "");
                    sorarazas(sor);
                }
                arkiszamol(true);
            }
            catch (Exception ex)
            {
                fm.hiba("termek " + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>Opens the discount picker (it refuses a discount above the user's rank) and reprices the lines.</summary>
        private void kedvezmeny_Click(object sender, EventArgs e)
        {
            try
            {
                // After the dialog closes, whatever kedvezmenyid now holds is reloaded, and every
                // line, not only the selected ones, is repriced, even if nothing was chosen.
                new kedvezmenyvalasztas(fm, this, ((etteremtipus2)etteremlista.SelectedItem).ettermekid).ShowDialog();
                kedvezmenybetolt();
                foreach (DataGridViewRow sor in rendeleslista.Rows)
                    sorarazas(sor);
                arkiszamol(true);
            }
            catch (Exception ex)
            {
                fm.hiba("termek " + ex.Message + " " + ex.StackTrace);
            }
        }

        private void fokategoriak_SelectionChanged(object sender, EventArgs e)
        {
            termekkereses();
        }

        // A second click on the selected category drops it, so the search covers every category again.
        private void fokategoriak_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == utolsojelolt)
            {
                utolsojelolt = -1;
                fokategoriak.ClearSelection();
            }
            else
                utolsojelolt = e.RowIndex;
        }

        private void termektabla_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Passes the clicked cell's row and column to termekfelutes.
            termekfelutes(e.RowIndex, e.ColumnIndex);
        }

        private void termek_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Fills a grey rounded rectangle with alpha 100 (out of 255), inset 5 pixels from each
            // edge of the client area, with 10 as its last argument. FillRoundedRectangle is not a
            // Graphics method, so it comes from an extension method.
            e.Graphics.FillRoundedRectangle(new SolidBrush(Color.FromArgb(100, 170, 170, 170)), 5, 5, ClientSize.Width - 10, ClientSize.Height - 10, 10);
        }

        #region Events with nothing to do in this version
        /// <summary>
        /// These bodies are empty. Any handler still named in InitializeComponent has to stay for
        /// the designer code to compile.
        /// </summary>
        private void futar_SelectedIndexChanged(object sender, EventArgs e) { }
        private void varos_Enter(object sender, EventArgs e) { }
        private void varos_Leave(object sender, EventArgs e) { }
        private void varos_KeyPress(object sender, KeyPressEventArgs e) { }
        private void utca_Enter(object sender, EventArgs e) { }
        private void utca_Leave(object sender, EventArgs e) { }
        private void hazszam_Leave(object sender, EventArgs e) { }
        private void iranyszam_Enter(object sender, EventArgs e) { }
        private void iranyszam_Leave(object sender, EventArgs e) { }
        private void cimek_CellContentClick(object sender, DataGridViewCellEventArgs e) { }
        private void fokategoriak_CellContentClick(object sender, DataGridViewCellEventArgs e) { }
        private void fokategoriak_MouseUp(object sender, MouseEventArgs e) { }
        private void termek_TextChanged(object sender, EventArgs e) { }
        #endregion
    }
}
