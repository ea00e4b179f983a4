namespace RalnoBex
{
    partial class szalitasiprofil
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(szalitasiprofil));
            this.etteremlista = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.profilnevv = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.torles = new Gomb52();
            this.szalprofment = new Gomb52();
            this.ujprofil = new Gomb52();
            this.hazhozprofil = new NonFocusDatagridview();
            this.hazhozprofiltetel = new NonFocusDatagridview();
            this.varos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iranyitoszam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.profiltetelid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.etterem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.etteremid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.profilnev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.profilid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.hazhozprofil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hazhozprofiltetel)).BeginInit();
            this.SuspendLayout();
            // 
            // etteremlista
            // 
            this.etteremlista.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.etteremlista.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.etteremlista.FormattingEnabled = true;
            this.etteremlista.Location = new System.Drawing.Point(102, 361);
            this.etteremlista.Name = "etteremlista";
            this.etteremlista.Size = new System.Drawing.Size(226, 24);
            this.etteremlista.TabIndex = 49;
            this.etteremlista.TabStop = false;
            this.etteremlista.SelectedIndexChanged += new System.EventHandler(this.etteremlista_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label8.Location = new System.Drawing.Point(29, 318);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 13);
            this.label8.TabIndex = 52;
            this.label8.Text = "Profil név:";
            // 
            // profilnevv
            // 
            this.profilnevv.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.profilnevv.Location = new System.Drawing.Point(102, 315);
            this.profilnevv.Name = "profilnevv";
            this.profilnevv.Size = new System.Drawing.Size(226, 20);
            this.profilnevv.TabIndex = 51;
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(29, 366);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 53;
            this.label1.Text = "Étterem:";
            // 
            // torles
            // 
            this.torles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("torles.BackgroundImage")));
            this.torles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.torles.ForeColor = System.Drawing.Color.White;
            this.torles.Location = new System.Drawing.Point(12, 414);
            this.torles.MaximumSize = new System.Drawing.Size(500, 51);
            this.torles.MinimumSize = new System.Drawing.Size(0, 51);
            this.torles.Name = "torles";
            this.torles.Size = new System.Drawing.Size(92, 51);
            this.torles.TabIndex = 54;
            this.torles.Text = "Törlés";
            this.torles.UseVisualStyleBackColor = true;
            this.torles.Click += new System.EventHandler(this.gomb521_Click);
            // 
            // szalprofment
            // 
            this.szalprofment.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("szalprofment.BackgroundImage")));
            this.szalprofment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.szalprofment.ForeColor = System.Drawing.Color.White;
            this.szalprofment.Location = new System.Drawing.Point(236, 414);
            this.szalprofment.MaximumSize = new System.Drawing.Size(500, 51);
            this.szalprofment.MinimumSize = new System.Drawing.Size(0, 51);
            this.szalprofment.Name = "szalprofment";
            this.szalprofment.Size = new System.Drawing.Size(92, 51);
            this.szalprofment.TabIndex = 50;
            this.szalprofment.Text = "Mentés";
            this.szalprofment.UseVisualStyleBackColor = true;
            this.szalprofment.Click += new System.EventHandler(this.szalprofment_Click);
            // 
            // ujprofil
            // 
            this.ujprofil.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ujprofil.BackgroundImage")));
            this.ujprofil.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ujprofil.ForeColor = System.Drawing.Color.White;
            this.ujprofil.Location = new System.Drawing.Point(121, 414);
            this.ujprofil.MaximumSize = new System.Drawing.Size(500, 51);
            this.ujprofil.MinimumSize = new System.Drawing.Size(0, 51);
            this.ujprofil.Name = "ujprofil";
            this.ujprofil.Size = new System.Drawing.Size(92, 51);
            this.ujprofil.TabIndex = 28;
            this.ujprofil.Text = "Új Profil";
            this.ujprofil.UseVisualStyleBackColor = true;
            this.ujprofil.Click += new System.EventHandler(this.ujprofil_Click);
            // 
            // hazhozprofil
            // 
            this.hazhozprofil.AllowUserToAddRows = false;
            this.hazhozprofil.AllowUserToDeleteRows = false;
            this.hazhozprofil.AllowUserToResizeColumns = false;
            this.hazhozprofil.AllowUserToResizeRows = false;
            this.hazhozprofil.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.hazhozprofil.BackgroundColor = System.Drawing.Color.White;
            this.hazhozprofil.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.hazhozprofil.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.hazhozprofil.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.hazhozprofil.ColumnHeadersVisible = false;
            this.hazhozprofil.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.profilnev,
            this.profilid});
            this.hazhozprofil.Location = new System.Drawing.Point(32, 21);
            this.hazhozprofil.MultiSelect = false;
            this.hazhozprofil.Name = "hazhozprofil";
            this.hazhozprofil.ReadOnly = true;
            this.hazhozprofil.RowHeadersVisible = false;
            this.hazhozprofil.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.hazhozprofil.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.hazhozprofil.Size = new System.Drawing.Size(296, 266);
            this.hazhozprofil.TabIndex = 9;
            this.hazhozprofil.TabStop = false;
            this.hazhozprofil.SelectionChanged += new System.EventHandler(this.hazhozprofil_SelectionChanged);
            // 
            // hazhozprofiltetel
            // 
            this.hazhozprofiltetel.AllowUserToAddRows = false;
            this.hazhozprofiltetel.AllowUserToDeleteRows = false;
            this.hazhozprofiltetel.AllowUserToResizeColumns = false;
            this.hazhozprofiltetel.AllowUserToResizeRows = false;
            this.hazhozprofiltetel.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.hazhozprofiltetel.BackgroundColor = System.Drawing.Color.White;
            this.hazhozprofiltetel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.hazhozprofiltetel.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.hazhozprofiltetel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.hazhozprofiltetel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.varos,
            this.iranyitoszam,
            this.profiltetelid,
            this.etterem,
            this.etteremid,
            this.modo});
            this.hazhozprofiltetel.Location = new System.Drawing.Point(371, 21);
            this.hazhozprofiltetel.Name = "hazhozprofiltetel";
            this.hazhozprofiltetel.ReadOnly = true;
            this.hazhozprofiltetel.RowHeadersVisible = false;
            this.hazhozprofiltetel.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.hazhozprofiltetel.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.hazhozprofiltetel.Size = new System.Drawing.Size(385, 540);
            this.hazhozprofiltetel.TabIndex = 8;
            this.hazhozprofiltetel.TabStop = false;
            this.hazhozprofiltetel.SelectionChanged += new System.EventHandler(this.hazhozprofiltetel_SelectionChanged);
            // 
            // varos
            // 
            this.varos.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.varos.HeaderText = "Város";
            this.varos.Name = "varos";
            this.varos.ReadOnly = true;
            // 
            // iranyitoszam
            // 
            this.iranyitoszam.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.iranyitoszam.HeaderText = "Irányítószám";
            this.iranyitoszam.Name = "iranyitoszam";
            this.iranyitoszam.ReadOnly = true;
            // 
            // profiltetelid
            // 
            this.profiltetelid.HeaderText = "profiltetelid";
            this.profiltetelid.Name = "profiltetelid";
            this.profiltetelid.ReadOnly = true;
            this.profiltetelid.Visible = false;
            // 
            // etterem
            // 
            this.etterem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.etterem.HeaderText = "Étterem";
            this.etterem.Name = "etterem";
            this.etterem.ReadOnly = true;
            // 
            // etteremid
            // 
            this.etteremid.HeaderText = "etteremid";
            this.etteremid.Name = "etteremid";
            this.etteremid.ReadOnly = true;
            this.etteremid.Visible = false;
            // 
            // modo
            // 
            this.modo.HeaderText = "modo";
            this.modo.Name = "modo";
            this.modo.ReadOnly = true;
            this.modo.Visible = false;
            // 
            // profilnev
            // 
            this.profilnev.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.profilnev.HeaderText = "profilnev";
            this.profilnev.Name = "profilnev";
            this.profilnev.ReadOnly = true;
            // 
            // profilid
            // 
            this.profilid.HeaderText = "profilid";
            this.profilid.Name = "profilid";
            this.profilid.ReadOnly = true;
            this.profilid.Visible = false;
            // 
            // szalitasiprofil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(763, 625);
            this.Controls.Add(this.torles);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.profilnevv);
            this.Controls.Add(this.szalprofment);
            this.Controls.Add(this.etteremlista);
            this.Controls.Add(this.ujprofil);
            this.Controls.Add(this.hazhozprofil);
            this.Controls.Add(this.hazhozprofiltetel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(779, 663);
            this.Name = "szalitasiprofil";
            this.Text = "Szállítási profilok";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.szalitasiprofil_FormClosed);
            this.Load += new System.EventHandler(this.szalitasiprofil_Load);
            this.SizeChanged += new System.EventHandler(this.szalitasiprofil_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.szalitasiprofil_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.hazhozprofil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hazhozprofiltetel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private NonFocusDatagridview hazhozprofiltetel;
        private NonFocusDatagridview hazhozprofil;
        private Gomb52 ujprofil;
        public System.Windows.Forms.ComboBox etteremlista;
        private Gomb52 szalprofment;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox profilnevv;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn varos;
        private System.Windows.Forms.DataGridViewTextBoxColumn iranyitoszam;
        private System.Windows.Forms.DataGridViewTextBoxColumn profiltetelid;
        private System.Windows.Forms.DataGridViewTextBoxColumn etterem;
        private System.Windows.Forms.DataGridViewTextBoxColumn etteremid;
        private System.Windows.Forms.DataGridViewTextBoxColumn modo;
        private System.Windows.Forms.Label label1;
        private Gomb52 torles;
        private System.Windows.Forms.DataGridViewTextBoxColumn profilnev;
        private System.Windows.Forms.DataGridViewTextBoxColumn profilid;
    }
}
