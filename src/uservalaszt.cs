/*
 * Offers a login screen of user tiles grouped by restaurant. The uservalaszt tile shows a picture
 * and a name on a rounded background whose texture and text colour depend on aktiv, and it
 * re-raises clicks on its parts as its own Click. The uservalasztas form loads restaurants from
 * MySQL into a combo box and builds a grid of tiles for the valid users of the chosen restaurant.
 * Clicking a tile moves the selection held in aktuser, and Ok checks the password before passing
 * the user, restaurant and rights back to fm. A restaurant change is saved to the SQLite settings
 * table and the tiles are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace RalnoBex
{
    public partial class uservalaszt : UserControl
    {
        /// <summary>
        /// 0 paints the light background with black text; any other value paints the alternate
        /// background with white text.
        /// </summary>
        private int aktivv = 0;
        /// <summary>
        /// Picture number; values 1 to 6 choose an image, and any other value is stored but leaves
        /// the current image.
        /// </summary>
        private int userkepp = 1;
        /// <summary>
        /// Key of the user row, used by the password query when this tile is selected.
        /// </summary>
        public long userid;
        /// <summary>
        /// Position of the tile in userek, compared with aktuser to decide which tile is active.
        /// </summary>
        public int idx;
        private string usernevv;
        public uservalaszt()
        {
            aktiv = 0;
            // A non-selectable tile cannot take focus, so clicking it does not move focus away
            // from other controls.
            this.SetStyle(ControlStyles.Selectable, false);
            this.DoubleBuffered = true;
            InitializeComponent();
        }

        /// <summary>
        /// Hides Control.Click but forwards to base.Click, so handlers added here run when OnClick
        /// is raised from the child handlers below.
        /// </summary>
        public event EventHandler Click
        {
            add
            {
                base.Click += value;
            }
            remove
            {
                base.Click -= value;
            }
        }

        private void uservalaszt_Load(object sender, EventArgs e)
        {
            // Reparenting puts the transparent name label inside hatter1, so it draws over the
            // painted background; its position is now relative to hatter1, so Top 30 places it at
            // 65 within the tile.
            usernevf.Parent = hatter1;
            usernevf.Left = 0;
            usernevf.Top = 30;
            // usernevf is no longer a direct child at this point, so only the picture and
            // background get this handler; the name label reaches OnClick through its
            // designer-wired handlers.
            foreach (Control ctrl in this.Controls)
            {
                ctrl.Click += new EventHandler(yourEvent_handler_click);
            }
        }

        public void yourEvent_handler_click(Object sender, EventArgs e)
        {
            // OnClick raises Click with the tile as sender, which uservalasztas_Click depends on
            // when it casts sender.
            OnClick(e);
        }

        /// <summary>
        /// Paints hatter1 as a rounded rectangle filled with a texture chosen by aktivv, and sets
        /// the name colour to contrast with it.
        /// </summary>
        private void label1_Paint(object sender, PaintEventArgs e)
        {


            TextureBrush tb;
            if (aktivv == 0)
            {
                tb = new TextureBrush(Properties.Resources.userhatter);
                usernevf.ForeColor = Color.Black;
            }
            else
            {
                tb = new TextureBrush(Properties.Resources.userhatter2);
                usernevf.ForeColor = Color.White;
            }

            GraphicsExtension.FillRoundedRectangle(e.Graphics, tb, 0, 0, hatter1.Width, hatter1.Height, 10);
        }

        /// <summary>
        /// Loaded from the kep column, which the query turns into 1 when it is NULL.
        /// </summary>
        public int userkep
        {
            get
            {
                return userkepp;
            }
            set
            {
                userkepp = value;
                if (userkepp == 1) userimg.Image = Properties.Resources.kep1;
                if (userkepp == 2) userimg.Image = Properties.Resources.kep2;
                if (userkepp == 3) userimg.Image = Properties.Resources.kep3;
                if (userkepp == 4) userimg.Image = Properties.Resources.kep4;
                if (userkepp == 5) userimg.Image = Properties.Resources.kep5;
                if (userkepp == 6) userimg.Image = Properties.Resources.kep6;
            }
        }
        /// <summary>
        /// Invalidate is requested only when the value changes, so userkivalasztas can assign every
        /// tile on each pass at little cost.
        /// </summary>
        public int aktiv
        {
            get
            {
                return aktivv;
            }
            set
            {
                if (aktivv != value)
                {
                    aktivv = value;
                    this.Invalidate();
                }
            }
        }

        public string usernev
        {
            get
            {
                return usernevv;
            }
            set
            {
                usernevv = value;
                usernevf.Text = usernevv;
            }
        }

        private void usernevf_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        private void usernevf_MouseClick(object sender, MouseEventArgs e)
        {
            OnClick(e);
        }
    }

    public partial class uservalasztas : Form
    {
        /// <summary>
        /// Owning form that supplies both connection strings and the beallitas settings, and
        /// receives userid, aktetteremid and jogszint when login succeeds.
        /// </summary>
        public Form1 fm;
        /// <summary>
        /// Index of the selected tile in userek; it is reset to 0 on each rebuild, so the first
        /// user by name starts selected.
        /// </summary>
        public int aktuser = 0;
        public uservalaszt[] userek;
        /// <summary>
        /// Set to 1 when the cancel button ends the application.
        /// </summary>
        public int exitt = 0;
        public uservalasztas(Form1 fm)
        {
            this.fm = fm;
            InitializeComponent();
        }

        /// <summary>
        /// Turns text whose UTF-8 bytes were read as code page 1252 characters back into the
        /// intended text. For example, "é" stored as bytes C3 A9 arrives as "Ã©", encodes back to
        /// C3 A9 and decodes to "é". Characters not in code page 1252 are replaced before decoding.
        /// </summary>
        public static string ekezetconvert(string utf16String)
        {
            byte[] utf16Bytes = System.Text.Encoding.GetEncoding(1252).GetBytes(utf16String);
            utf16String = System.Text.Encoding.UTF8.GetString(utf16Bytes);
            return utf16String;
        }

        private void uservalasztas_Load(object sender, EventArgs e)
        {
            try
            {
                jelszofield.BackColor = Color.White;
                panel1.Width = 480;
                panel1.Height = this.Height - 100;
                panel1.Top = 25;
                panel1.Left = 25;

                using (var conn = new MySqlConnection(fm.DBdstring))
                {
                    conn.Open();

                    // Detached while the list is filled and the default is selected, so those
                    // changes neither write the setting nor rebuild the tiles; userkitesz is
                    // called directly once and the handler is reattached afterwards.
                    etteremlista.SelectedIndexChanged -= etteremlista_SelectedIndexChanged;
                    List<etteremtipus2> etteremtipus2pk = new List<etteremtipus2>();
                    etteremtipus2 etm;

                    String query = "SELECT * from raktar_ettermek ";
                    using (MySqlCommand cmd = new MySqlCommand(query, conn))
                    {
                        using (MySqlDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    etm = new etteremtipus2();
                                    etm.etteremnev = reader["etteremnev"].ToString();
                                    etm.ettermekid = Convert.ToInt64(reader["ettermekid"]);
                                    etteremtipus2pk.Add(etm);
                                }
                                // The "Minden étterem" entry with id -100 is put first only when
                                // there are two or more restaurants; with a single restaurant the
                                // list has one item and is hidden below.
                                etm = new etteremtipus2();
                                etm.etteremnev = "Minden étterem";
                                etm.ettermekid = -100;
                                if (etteremtipus2pk.Count > 1)
                                {
                                    etteremtipus2pk.Insert(0, etm);
                                }

                                etteremlista.DataSource = etteremtipus2pk;
                                etteremlista.DisplayMember = "etteremnev";
                                etteremlista.ValueMember = "ettermekid";

                                if (etteremlista.Items.Count == 1)
                                {
                                    etteremlista.Visible = false;
                                    label2.Visible = false;
                                }
                            }
                            else
                            {
                                // With no restaurant rows the application is asked to exit.
                                Application.Exit();
                            }
                            reader.Close();
                        }
                    }
                    int etterid = -1;
                    for (int i = 0; i < etteremlista.Items.Count; i++)
                    {
                        // Compares the id as text with the saved alapetterem value; if several
                        // items match, the last one wins. For example, a saved "-100" selects the
                        // "Minden étterem" entry when it is present.
                        if (((etteremtipus2)etteremlista.Items[i]).ettermekid.ToString() == fm.beallitas["alapetterem"])
                        {
                            etterid = i;
                            etteremlista.SelectedIndex = i;
                        }
                    }
                    if (etterid == -1) etteremlista.SelectedIndex = 0;

                    etteremlista.SelectedIndexChanged += etteremlista_SelectedIndexChanged;

                    userkitesz();

                    conn.Close();
                }

                userkivalasztas();
                jelszofield.Focus();
            }
            catch (Exception ex)
            {
                // Any failure while loading leaves fm.userid at 0 and closes the form.
                fm.userid = 0;
                this.Close();
            }
        }

        /// <summary>
        /// Rebuilds the tiles for the selected restaurant over one connection. It counts all valid
        /// users, closing with userid 0 when there are none. It then counts the valid users of the
        /// restaurant, and when that is 0 it removes the old tiles and returns. Otherwise it
        /// creates that many tiles and fills them from a name-ordered query.
        /// </summary>
        public void userkitesz()
        {
            try
            {
                // The "Minden étterem" entry passes its -100 id into the restaurant filter like
                // any other id.
                long etterid = ((etteremtipus2)etteremlista.Items[etteremlista.SelectedIndex]).ettermekid;
                using (var conn = new MySqlConnection(fm.DBdstring))
                {
                    conn.Open();

                    int darab = 0;
                    String query = "SELECT COUNT(*) as darab from user  WHERE valid = 1 ORDER BY nev";
                    using (MySqlCommand cmd = new MySqlCommand(query, conn))
                    {
                        using (MySqlDataReader reader = cmd.ExecuteReader())
                        {
                            reader.Read();
                            darab = Convert.ToInt32(reader["darab"]);
                            if (darab == 0)
                            {
                                fm.userid = 0;
                                this.Close();
                            }
                        }
                    }
                    query = "SELECT COUNT(*) as darab from user  WHERE user_etteremid = @etteremid AND valid = 1 ORDER BY nev";
                    darab = 0;
                    using (MySqlCommand cmd = new MySqlCommand(query, conn))
                    {
                        cmd.Parameters.AddWithValue("@etteremid", etterid.ToString());
                        using (MySqlDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader.HasRows)
                            {
                                reader.Read();
                                darab = Convert.ToInt32(reader["darab"]);
                                if (darab == 0)
                                {
                                    if (userek != null)
                                    {
                                        for (int i = 0; i < userek.Length; i++)
                                        {
                                            userek[i].Dispose();
                                        }
                                    }
                                    userek = null;

                                    return;
                                }
                            }
                            reader.Close();
                        }
                    }

                    if (darab == 0)
                        Application.Exit();

                    if (userek != null)
                    {
                        for (int i = 0; i < userek.Length; i++)
                        {
                            userek[i].Dispose();
                        }
                    }
                    // The array is sized from the count query, and ind indexes it below, so the
                    // row query must return no more rows than were counted.
                    userek = new uservalaszt[darab];
                    aktuser = 0;

                    for (int i = 0; i < darab; i++)
                    {
                        userek[i] = new uservalaszt();
                        panel1.Controls.Add(userek[i]);
                    }

                    query = "SELECT nev, IFNULL(kep, 1) as kep, userid from user WHERE  user_etteremid = @etteremid AND valid = 1 ORDER BY nev";
                    using (MySqlCommand cmd = new MySqlCommand(query, conn))
                    {
                        cmd.Parameters.AddWithValue("@etteremid", etterid.ToString());
                        using (MySqlDataReader reader = cmd.ExecuteReader())
                        {
                            int ind = 0;
                            int soridx = 0;
                            int oszlopidx = 0;

                            int xtav = 50;

                            if (reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    userek[ind].usernev = ekezetconvert(reader["nev"].ToString());
                                    userek[ind].userkep = Convert.ToInt32(reader["kep"]);
                                    // Lays out four tiles per row on a 110-pixel pitch: tiles 0 to
                                    // 3 sit at x 0, 110, 220 and 330, and the fifth wraps to (0,
                                    // 110). Four 100-pixel tiles fit the 480-pixel-wide panel.
                                    if (oszlopidx > 3)
                                    {
                                        oszlopidx = 0;
                                        soridx++;
                                    }

                                    userek[ind].Left = 110 * oszlopidx;
                                    userek[ind].Top = 110 * soridx;
                                    userek[ind].idx = ind;

                                    userek[ind].userid = Convert.ToInt64(reader["userid"]);

                                    // Subscribes through the tile's Click, so clicks anywhere on
                                    // the tile reach uservalasztas_Click.
                                    userek[ind].Click += uservalasztas_Click;
                                    oszlopidx++;
                                    ind++;
                                }
                            }
                            reader.Close();
                        }
                    }

                    

                    conn.Close();
                }
                userkivalasztas();
                jelszofield.Focus();
            }
            catch (Exception ex)
            {
                fm.userid = 0;
                this.Close();
            }
        }

        /// <summary>
        /// Since idx equals the array position, at most one tile becomes active and all others are
        /// cleared.
        /// </summary>
        public void userkivalasztas()
        {
            if (userek == null) return;
            for (int i = 0; i < userek.Length; i++)
            {
                if (userek[i].idx == aktuser)
                    userek[i].aktiv = 1;
                else
                    userek[i].aktiv = 0;
            }
        }

        private void uservalasztas_Click(object sender, EventArgs e)
        {
            uservalaszt btn = sender as uservalaszt;
            // The tile's idx becomes the selection that gomb511_Click uses to find the user.
            aktuser = btn.idx;
            userkivalasztas();
        }

        private void szamla_Click(object sender, EventArgs e)
        {
            exitt = 1;
            // Exits the whole application, not just this form.
            Application.Exit();
        }

        /// <summary>
        /// Reads the stored password, rank and rights of the selected user in the selected
        /// restaurant. The LEFT JOIN with IFNULL gives rank 1 and empty rights when no rank row
        /// matches. Any exception, such as when no tiles exist, is swallowed and the form stays
        /// open.
        /// </summary>
        private void gomb511_Click(object sender, EventArgs e)
        {
            try
            {
                long etterid = ((etteremtipus2)etteremlista.Items[etteremlista.SelectedIndex]).ettermekid;
                string query = "SELECT password, IFNULL(jog_szintek.rank, 1) as rankk, IFNULL(user.jogok, '') as jogok " +
                    " FROM user LEFT " +
                    " JOIN jog_szintek " +
                    " ON  jog_szintek_etteremid = user_etteremid AND jogszintekid = jog_szint_id" +
                    " WHERE user_etteremid = @etteremid AND userid = @userid";
                using (var conn = new MySqlConnection(fm.DBdstring))
                {
                    conn.Open();

                    using (MySqlCommand cmd = new MySqlCommand(query, conn))
                    {
                        cmd.Parameters.AddWithValue("@etteremid", etterid.ToString());
                        cmd.Parameters.AddWithValue("@userid", userek[aktuser].userid.ToString());
                        using (MySqlDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader.HasRows)
                            {
                                reader.Read();
                                // Plain text comparison of the stored value with what was typed.
                                if (reader["password"].ToString() == jelszofield.Text)
                                {
                                    fm.aktetteremid = ((etteremtipus2)etteremlista.Items[etteremlista.SelectedIndex]).ettermekid;
                                    // Appends a run of '0' characters, so positions past the end
                                    // of the stored rights string read as '0'.
                                    Program.jogg = reader["jogok"].ToString() + "00000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
                                    
                                    fm.userid = userek[aktuser].userid;
                                    fm.jogszint = Convert.ToInt32(reader["rankk"]);
                                    this.Close();
                                }
                                else
                                {
                                    // On a wrong password the box turns red and is cleared; timer1
                                    // restores white after its 300 ms interval.
                                    jelszofield.BackColor = Color.Red;
                                    timer1.Enabled = true;
                                    jelszofield.Text = "";
                                }
                            }
                            else
                            {
                                // If no row exists for this user and restaurant, the application
                                // exits.
                                Application.Exit();
                            }
                        }
                    }

                    conn.Close();
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void jelszofield_KeyDown(object sender, KeyEventArgs e)
        {
            // Swallows Enter, Up and Down in the password box; the key names come from the Keys
            // enum's string form.
            if (e.KeyCode.ToString() == "Return" || e.KeyCode.ToString() == "Down" || e.KeyCode.ToString() == "Up")
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void jelszofield_KeyUp(object sender, KeyEventArgs e)
        {
            // Login runs on key release, since the key press itself was suppressed in KeyDown;
            // gomb511_Click does not read its arguments, so null is passed.
            if (e.KeyCode.ToString() == "Return")
                gomb511_Click(this, null);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disables itself so the red flash happens only once per wrong password.
            timer1.Enabled = false;
            jelszofield.BackColor = Color.White;

        }

        /// <summary>
        /// Stores the new restaurant as the default, both in fm.beallitas and in the SQLite
        /// settings table, then rebuilds the tiles. A failed SQLite write is reported through
        /// fm.hiba, but the rebuild still runs.
        /// </summary>
        private void etteremlista_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                long etterid = ((etteremtipus2)etteremlista.Items[etteremlista.SelectedIndex]).ettermekid;
                fm.beallitas["alapetterem"] = etterid.ToString();
                string query = "UPDATE settings set value = @value WHERE var = 'alapetterem'";
                using (var conn2 = new System.Data.SQLite.SQLiteConnection(fm.DBstring))
                {
                    conn2.Open();
                    try
                    {
                        using (System.Data.SQLite.SQLiteCommand cmd2 = new System.Data.SQLite.SQLiteCommand(query, conn2))
                        {
                            cmd2.Parameters.AddWithValue("@value", etterid.ToString());
                            cmd2.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex1)
                    {
                        fm.hiba(ex1.Message + " " + ex1.StackTrace);
                    }
                    conn2.Close();
                }
                userkitesz();
            }
            catch (Exception ex)
            {
                fm.hiba("user " + ex.Message + " " + ex.StackTrace);
            }
        }
    }
}
