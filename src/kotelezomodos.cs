/*
 * Shows one toggle button per kotmodok option in a grid over the termek form. It keeps aktpont
 * equal to the summed pontszam of the active buttons, with minpont as a limit. Load builds and
 * places the buttons, and kmclick toggles them using the option index kept in each button's Tag.
 * Both buttons only close the form, except that Mégsem first sets aktpont to -1. The results stay
 * in the public aktpont field and the aktiv flags of gombok after closing.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RalnoBex
{
    public partial class kotelezomodos : Form
    {
        /// <summary>
        /// Parallel to kotmod: gombok[i] is the button for kotmod[i].
        /// </summary>
        public Gomb52hilite[] gombok;
        
        public int aktpont = 0;
        /// <summary>
        /// Score limit for activation; 0 means no limit in kmclick.
        /// </summary>
        public int minpont;
        public List<kotmodok> kotmod;
        public Form1 fm;
       
        public termek tm;
        public kotelezomodos(int minpont, List<kotmodok> kotmod, Form1 fm, termek tm)
        {
            this.tm = tm;
            this.kotmod = kotmod;
            this.minpont = minpont;

            this.fm = fm;
            InitializeComponent();
        }

        private void kotelezomodos_Load(object sender, EventArgs e)
        {
           

            try
            {


                gombok = new Gomb52hilite[kotmod.Count];


                int sor = 0;
                int oszlop = 0;

                // legyen is the number of buttons per row: the mean of Count/12 and Count/4,
                // clamped to 4..8. With 20 options, 1 and 5 give 3, which is raised to 4. With 60
                // options, 5 and 15 give 10, which is lowered to 8.
                int oszlopszam = kotmod.Count / 12;
                int sorszam = kotmod.Count / 4;
                int legyen = (oszlopszam + sorszam) / 2;
                if (legyen > 8) legyen = 8;
                if (legyen < 4) legyen = 4;

                for (int i = 0; i < kotmod.Count; i++)
                {
                    gombok[i] = new Gomb52hilite();
                    gombok[i].Text = printing.ekezetconvert(kotmod[i].modnev);
                    // The index is read back in kmclick to find both the option and its button.
                    gombok[i].Tag = i;


                    gombok[i].MouseClick += kmclick;

                    gombok[i].Width = 90;

                    // Buttons are 90 pixels wide on a 100-pixel column pitch and a 61-pixel row
                    // pitch, with a 10-pixel margin.
                    gombok[i].Left = (oszlop * 100) + 10;
                    gombok[i].Top = (sor * 61) + 10;


                    oszlop++;
                    if (oszlop == legyen)
                    {
                        oszlop = 0;
                        sor++;
                    }
                    
                    

                    Controls.Add(gombok[i]);
                   

                }

                // Ok and Mégsem sit 30 pixels below the last button, which lies in the lowest row.
                kotok.Top = gombok[kotmod.Count - 1].Bottom + 30;
                kotmegsem.Top = gombok[kotmod.Count - 1].Bottom + 30;
                    
                Height = kotok.Bottom + 10;
                Width = (legyen * 100) + 20 ;
                // Centers the form on tm using tm's Left and Top.
                Left = (tm.Width / 2) + tm.Left - (this.Width / 2);
                Top = (tm.Height / 2) + tm.Top - (this.Height / 2);


                // Ok goes 10 pixels right of the center and Mégsem 10 pixels left of it.
                kotok.Left = (Width / 2) + 10;
                kotmegsem.Left = (Width / 2) - 10 - kotmegsem.Width;

            }
            catch (Exception ex)
            {

                fm.hiba(ex.Message + ex.StackTrace);
            }
           

            





        }

        void kmclick(object sender, MouseEventArgs e)
        {
            try
            {
                Gomb52hilite gomb = ((Gomb52hilite)sender);
                int tagk = Convert.ToInt32(gomb.Tag.ToString());
                // Deactivating subtracts the option's score whatever minpont is.
                if (gomb.aktiv == 1)
                {
                    aktpont -= kotmod[tagk].pontszam;
                    gomb.aktiv = 0;
                }
                else
                {
                    // Activation is free while below the limit, so the sum can pass it: minpont 3,
                    // aktpont 2 and a 2-point option give 4.
                    if ((aktpont < minpont) || (minpont == 0))
                    {
                        gomb.aktiv = 1;
                        aktpont += kotmod[tagk].pontszam;
                    }
                    else
                    {

                        // At the limit a pick only swaps: the first active option with the same
                        // score is switched off, so aktpont does not change. If no such option
                        // exists, the click does nothing.
                        for (int i = 0; i < kotmod.Count; i++)
                        {
                            if ((kotmod[tagk].pontszam == kotmod[i].pontszam) && (gombok[i].aktiv == 1))
                            {
                                gombok[i].aktiv = 0;
                                gomb.aktiv = 1;
                                break;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {

                fm.hiba(ex.Message + ex.StackTrace);
            }


        }

        private void kotelezomodos_Paint(object sender, PaintEventArgs e)
        {
            {
                Graphics graphics = e.Graphics;

                graphics.DrawRoundedRectangle(new Pen(Color.FromArgb(255, 0, 0, 0)), 0, 0, this.Width - 1, this.Height - 1, 0);
                graphics.DrawRoundedRectangle(new Pen(Color.FromArgb(255, 255, 255, 255)), 1, 1, this.Width - 3, this.Height - 3, 0);
            }
        }

        private void kotmegsem_Click(object sender, EventArgs e)
        {
            // -1 marks a cancelled selection; the aktiv flags on gombok are left as they are.
            aktpont = -1;
            this.Close();
        }

        private void kotok_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
    
    
    
    
    
    
    
    
    
    
   
}
