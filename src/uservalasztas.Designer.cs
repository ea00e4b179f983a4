namespace RalnoBex
{
    partial class uservalasztas
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox jelszofield;
        private System.Windows.Forms.Label label1;
        private Gomb51 szamla;
        private Gomb51 gomb511;
        private System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.ComboBox etteremlista;
        private System.Windows.Forms.Label label2;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uservalasztas));
            this.panel1 = new System.Windows.Forms.Panel();
            this.jelszofield = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.etteremlista = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gomb511 = new Gomb51();
            this.szamla = new Gomb51();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Location = new System.Drawing.Point(146, 310);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 100);
            this.panel1.TabIndex = 0;
            // 
            // jelszofield
            // 
            this.jelszofield.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.jelszofield.Location = new System.Drawing.Point(606, 67);
            this.jelszofield.Name = "jelszofield";
            this.jelszofield.PasswordChar = '*';
            this.jelszofield.Size = new System.Drawing.Size(171, 23);
            this.jelszofield.TabIndex = 1;
            this.jelszofield.KeyDown += new System.Windows.Forms.KeyEventHandler(this.jelszofield_KeyDown);
            this.jelszofield.KeyUp += new System.Windows.Forms.KeyEventHandler(this.jelszofield_KeyUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(539, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Jelszó:";
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // etteremlista
            // 
            this.etteremlista.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.etteremlista.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.etteremlista.FormattingEnabled = true;
            this.etteremlista.Location = new System.Drawing.Point(606, 21);
            this.etteremlista.Name = "etteremlista";
            this.etteremlista.Size = new System.Drawing.Size(171, 24);
            this.etteremlista.TabIndex = 49;
            this.etteremlista.TabStop = false;
            this.etteremlista.SelectedIndexChanged += new System.EventHandler(this.etteremlista_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(539, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 50;
            this.label2.Text = "Étterem:";
            // 
            // gomb511
            // 
            this.gomb511.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gomb511.BackgroundImage")));
            this.gomb511.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gomb511.ForeColor = System.Drawing.Color.White;
            this.gomb511.Location = new System.Drawing.Point(685, 118);
            this.gomb511.Margin = new System.Windows.Forms.Padding(0);
            this.gomb511.MaximumSize = new System.Drawing.Size(500, 51);
            this.gomb511.MinimumSize = new System.Drawing.Size(0, 51);
            this.gomb511.Name = "gomb511";
            this.gomb511.Size = new System.Drawing.Size(92, 51);
            this.gomb511.TabIndex = 31;
            this.gomb511.Text = "Ok";
            this.gomb511.UseVisualStyleBackColor = true;
            this.gomb511.Click += new System.EventHandler(this.gomb511_Click);
            // 
            // szamla
            // 
            this.szamla.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("szamla.BackgroundImage")));
            this.szamla.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.szamla.ForeColor = System.Drawing.Color.White;
            this.szamla.Location = new System.Drawing.Point(569, 118);
            this.szamla.Margin = new System.Windows.Forms.Padding(0);
            this.szamla.MaximumSize = new System.Drawing.Size(500, 51);
            this.szamla.MinimumSize = new System.Drawing.Size(0, 51);
            this.szamla.Name = "szamla";
            this.szamla.Size = new System.Drawing.Size(92, 51);
            this.szamla.TabIndex = 30;
            this.szamla.Text = "Mégsem";
            this.szamla.UseVisualStyleBackColor = true;
            this.szamla.Click += new System.EventHandler(this.szamla_Click);
            // 
            // uservalasztas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.etteremlista);
            this.Controls.Add(this.gomb511);
            this.Controls.Add(this.szamla);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.jelszofield);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "uservalasztas";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "uservalasztas";
            this.Load += new System.EventHandler(this.uservalasztas_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
