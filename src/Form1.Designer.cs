namespace RalnoBex
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem beallitasmenu;
        private System.Windows.Forms.ToolStripMenuItem rendelesekmenu;
        private System.Windows.Forms.ToolStripMenuItem ugyfelmenu;
        private System.Windows.Forms.ToolStripMenuItem szallitasprofilmenu;
        private System.Windows.Forms.ToolStripMenuItem ujrendelesmenu;
        private System.Windows.Forms.ToolStripMenuItem nyomtatokmenu;
        private System.Windows.Forms.ToolStripMenuItem szamlanyomtatasmenu;
        private System.Windows.Forms.ToolStripMenuItem profiltarsitasmenu;
        private System.Windows.Forms.ToolStripMenuItem netpincerparosmenu;
        private System.Windows.Forms.ToolStripMenuItem ehenparosmenu;
        private System.Windows.Forms.ToolStripMenuItem honlapparosmenu;
        private System.Windows.Forms.ToolStripMenuItem netpincerpenzparosmenu;
        private System.Windows.Forms.ToolStripMenuItem ehenpenzparosmenu;
        private System.Windows.Forms.StatusStrip statusz;
        private System.Windows.Forms.ToolStripStatusLabel szinkronido;
        public System.Windows.Forms.ToolStripStatusLabel nyomihiba;
        private System.Windows.Forms.ListBox platformlista;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menu = new System.Windows.Forms.MenuStrip();
            this.beallitasmenu = new System.Windows.Forms.ToolStripMenuItem();
            this.rendelesekmenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ugyfelmenu = new System.Windows.Forms.ToolStripMenuItem();
            this.szallitasprofilmenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ujrendelesmenu = new System.Windows.Forms.ToolStripMenuItem();
            this.nyomtatokmenu = new System.Windows.Forms.ToolStripMenuItem();
            this.szamlanyomtatasmenu = new System.Windows.Forms.ToolStripMenuItem();
            this.profiltarsitasmenu = new System.Windows.Forms.ToolStripMenuItem();
            this.netpincerparosmenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ehenparosmenu = new System.Windows.Forms.ToolStripMenuItem();
            this.honlapparosmenu = new System.Windows.Forms.ToolStripMenuItem();
            this.netpincerpenzparosmenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ehenpenzparosmenu = new System.Windows.Forms.ToolStripMenuItem();
            this.statusz = new System.Windows.Forms.StatusStrip();
            this.szinkronido = new System.Windows.Forms.ToolStripStatusLabel();
            this.nyomihiba = new System.Windows.Forms.ToolStripStatusLabel();
            this.platformlista = new System.Windows.Forms.ListBox();
            this.menu.SuspendLayout();
            this.statusz.SuspendLayout();
            this.SuspendLayout();
            // 
            // menu
            // 
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ujrendelesmenu,
            this.rendelesekmenu,
            this.ugyfelmenu,
            this.beallitasmenu});
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(1024, 24);
            this.menu.TabIndex = 0;
            // 
            // beallitasmenu
            // 
            this.beallitasmenu.Name = "beallitasmenu";
            this.beallitasmenu.Size = new System.Drawing.Size(77, 20);
            this.beallitasmenu.Text = "Beállítások";
            this.beallitasmenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.szallitasprofilmenu,
            this.nyomtatokmenu,
            this.szamlanyomtatasmenu,
            this.profiltarsitasmenu,
            this.netpincerparosmenu,
            this.ehenparosmenu,
            this.honlapparosmenu,
            this.netpincerpenzparosmenu,
            this.ehenpenzparosmenu});
            // 
            // ugyfelmenu
            // 
            this.ugyfelmenu.Name = "ugyfelmenu";
            this.ugyfelmenu.Size = new System.Drawing.Size(66, 20);
            this.ugyfelmenu.Text = "Ügyfelek";
            this.ugyfelmenu.Click += new System.EventHandler(this.ugyfelmenu_Click);
            // 
            // szallitasprofilmenu
            // 
            this.szallitasprofilmenu.Name = "szallitasprofilmenu";
            this.szallitasprofilmenu.Size = new System.Drawing.Size(180, 22);
            this.szallitasprofilmenu.Text = "Szállítási profilok";
            this.szallitasprofilmenu.Click += new System.EventHandler(this.szallitasprofilmenu_Click);
            // 
            // rendelesekmenu
            // 
            this.rendelesekmenu.Name = "rendelesekmenu";
            this.rendelesekmenu.Size = new System.Drawing.Size(77, 20);
            this.rendelesekmenu.Text = "Rendelések";
            this.rendelesekmenu.Click += new System.EventHandler(this.rendelesekmenu_Click);
            // 
            // ujrendelesmenu
            // 
            this.ujrendelesmenu.Name = "ujrendelesmenu";
            this.ujrendelesmenu.Size = new System.Drawing.Size(86, 20);
            this.ujrendelesmenu.Text = "Új rendelés";
            this.ujrendelesmenu.Click += new System.EventHandler(this.ujrendelesmenu_Click);
            // nyomtatokmenu
            // 
            this.nyomtatokmenu.Name = "nyomtatokmenu";
            this.nyomtatokmenu.Text = "Nyomtatók";
            this.nyomtatokmenu.Click += new System.EventHandler(this.nyomtatokmenu_Click);
            // 
            // szamlanyomtatasmenu
            // 
            this.szamlanyomtatasmenu.Name = "szamlanyomtatasmenu";
            this.szamlanyomtatasmenu.Text = "Számla nyomtatás";
            this.szamlanyomtatasmenu.Click += new System.EventHandler(this.szamlanyomtatasmenu_Click);
            // 
            // profiltarsitasmenu
            // 
            this.profiltarsitasmenu.Name = "profiltarsitasmenu";
            this.profiltarsitasmenu.Text = "Profil társítás";
            this.profiltarsitasmenu.Click += new System.EventHandler(this.profiltarsitasmenu_Click);
            // 
            // netpincerparosmenu
            // 
            this.netpincerparosmenu.Name = "netpincerparosmenu";
            this.netpincerparosmenu.Text = "NetPincér termék párosítás";
            this.netpincerparosmenu.Click += new System.EventHandler(this.netpincerparosmenu_Click);
            // 
            // ehenparosmenu
            // 
            this.ehenparosmenu.Name = "ehenparosmenu";
            this.ehenparosmenu.Text = "ÉhenHalok termék párosítás";
            this.ehenparosmenu.Click += new System.EventHandler(this.ehenparosmenu_Click);
            // 
            // honlapparosmenu
            // 
            this.honlapparosmenu.Name = "honlapparosmenu";
            this.honlapparosmenu.Text = "Honlap termék párosítás";
            this.honlapparosmenu.Click += new System.EventHandler(this.honlapparosmenu_Click);
            // 
            // netpincerpenzparosmenu
            // 
            this.netpincerpenzparosmenu.Name = "netpincerpenzparosmenu";
            this.netpincerpenzparosmenu.Text = "NetPincér pénznem párosítás";
            this.netpincerpenzparosmenu.Click += new System.EventHandler(this.netpincerpenzparosmenu_Click);
            // 
            // ehenpenzparosmenu
            // 
            this.ehenpenzparosmenu.Name = "ehenpenzparosmenu";
            this.ehenpenzparosmenu.Text = "ÉhenHalok pénznem párosítás";
            this.ehenpenzparosmenu.Click += new System.EventHandler(this.ehenpenzparosmenu_Click);
            // 
            // statusz
            // 
            this.statusz.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.szinkronido,
            this.nyomihiba});
            this.statusz.Location = new System.Drawing.Point(0, 746);
            this.statusz.Name = "statusz";
            this.statusz.Size = new System.Drawing.Size(1024, 22);
            this.statusz.TabIndex = 1;
            // 
            // szinkronido
            // 
            this.szinkronido.Name = "szinkronido";
            this.szinkronido.Size = new System.Drawing.Size(0, 17);
            // 
            // nyomihiba
            // 
            this.nyomihiba.ForeColor = System.Drawing.Color.Red;
            this.nyomihiba.Name = "nyomihiba";
            this.nyomihiba.Size = new System.Drawing.Size(0, 17);
            this.nyomihiba.Visible = false;
            // 
            // platformlista: the pending platform orders
            // 
            this.platformlista.Dock = System.Windows.Forms.DockStyle.Right;
            this.platformlista.Name = "platformlista";
            this.platformlista.Size = new System.Drawing.Size(220, 700);
            this.platformlista.TabIndex = 2;
            this.platformlista.DoubleClick += new System.EventHandler(this.platformlista_DoubleClick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.platformlista);
            this.Controls.Add(this.statusz);
            this.Controls.Add(this.menu);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menu;
            this.Name = "Form1";
            this.Text = "RalnoBex";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.statusz.ResumeLayout(false);
            this.statusz.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
