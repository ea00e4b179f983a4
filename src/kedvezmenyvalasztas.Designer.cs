namespace RalnoBex
{
    partial class kedvezmenyvalasztas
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(kedvezmenyvalasztas));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.kategoriak = new NonFocusDatagridview();
            this.fokat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.alkat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.szazalekm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.megsem = new Gomb51();
            this.kedvezmenyok = new Gomb51();
            this.kedvezmenylista = new NonFocusDatagridview();
            this.kedvezmenyid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kedvezmeny_nev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.szazalek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.kategoriak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kedvezmenylista)).BeginInit();
            this.SuspendLayout();
            // 
            // kategoriak
            // 
            this.kategoriak.AllowUserToAddRows = false;
            this.kategoriak.AllowUserToDeleteRows = false;
            this.kategoriak.AllowUserToResizeColumns = false;
            this.kategoriak.AllowUserToResizeRows = false;
            this.kategoriak.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.kategoriak.BackgroundColor = System.Drawing.Color.White;
            this.kategoriak.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.kategoriak.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.kategoriak.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.kategoriak.ColumnHeadersVisible = false;
            this.kategoriak.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fokat,
            this.alkat,
            this.szazalekm});
            this.kategoriak.Location = new System.Drawing.Point(230, 12);
            this.kategoriak.Name = "kategoriak";
            this.kategoriak.ReadOnly = true;
            this.kategoriak.RowHeadersVisible = false;
            this.kategoriak.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.kategoriak.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.kategoriak.Size = new System.Drawing.Size(320, 385);
            this.kategoriak.TabIndex = 34;
            this.kategoriak.TabStop = false;
            // 
            // fokat
            // 
            this.fokat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.fokat.HeaderText = "fokat";
            this.fokat.Name = "fokat";
            this.fokat.ReadOnly = true;
            this.fokat.Width = 5;
            // 
            // alkat
            // 
            this.alkat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.alkat.HeaderText = "alkat";
            this.alkat.Name = "alkat";
            this.alkat.ReadOnly = true;
            // 
            // szazalekm
            // 
            this.szazalekm.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.szazalekm.HeaderText = "szazalekm";
            this.szazalekm.Name = "szazalekm";
            this.szazalekm.ReadOnly = true;
            this.szazalekm.Width = 5;
            // 
            // megsem
            // 
            this.megsem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("megsem.BackgroundImage")));
            this.megsem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.megsem.ForeColor = System.Drawing.Color.White;
            this.megsem.Location = new System.Drawing.Point(470, 413);
            this.megsem.MaximumSize = new System.Drawing.Size(500, 51);
            this.megsem.MinimumSize = new System.Drawing.Size(0, 51);
            this.megsem.Name = "megsem";
            this.megsem.Size = new System.Drawing.Size(80, 51);
            this.megsem.TabIndex = 33;
            this.megsem.Text = "Mégsem";
            this.megsem.UseVisualStyleBackColor = true;
            this.megsem.Click += new System.EventHandler(this.megsem_Click);
            // 
            // kedvezmenyok
            // 
            this.kedvezmenyok.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("kedvezmenyok.BackgroundImage")));
            this.kedvezmenyok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kedvezmenyok.ForeColor = System.Drawing.Color.White;
            this.kedvezmenyok.Location = new System.Drawing.Point(364, 413);
            this.kedvezmenyok.Margin = new System.Windows.Forms.Padding(0);
            this.kedvezmenyok.MaximumSize = new System.Drawing.Size(500, 51);
            this.kedvezmenyok.MinimumSize = new System.Drawing.Size(0, 51);
            this.kedvezmenyok.Name = "kedvezmenyok";
            this.kedvezmenyok.Size = new System.Drawing.Size(92, 51);
            this.kedvezmenyok.TabIndex = 32;
            this.kedvezmenyok.Text = "Ok";
            this.kedvezmenyok.UseVisualStyleBackColor = true;
            this.kedvezmenyok.Click += new System.EventHandler(this.kedvezmenyok_Click);
            // 
            // kedvezmenylista
            // 
            this.kedvezmenylista.AllowUserToAddRows = false;
            this.kedvezmenylista.AllowUserToDeleteRows = false;
            this.kedvezmenylista.AllowUserToResizeColumns = false;
            this.kedvezmenylista.AllowUserToResizeRows = false;
            this.kedvezmenylista.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.kedvezmenylista.BackgroundColor = System.Drawing.Color.White;
            this.kedvezmenylista.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.kedvezmenylista.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.kedvezmenylista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.kedvezmenylista.ColumnHeadersVisible = false;
            this.kedvezmenylista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.kedvezmenyid,
            this.kedvezmeny_nev,
            this.szazalek,
            this.rank});
            this.kedvezmenylista.Location = new System.Drawing.Point(12, 12);
            this.kedvezmenylista.MultiSelect = false;
            this.kedvezmenylista.Name = "kedvezmenylista";
            this.kedvezmenylista.ReadOnly = true;
            this.kedvezmenylista.RowHeadersVisible = false;
            this.kedvezmenylista.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.kedvezmenylista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.kedvezmenylista.Size = new System.Drawing.Size(203, 385);
            this.kedvezmenylista.TabIndex = 31;
            this.kedvezmenylista.TabStop = false;
            this.kedvezmenylista.SelectionChanged += new System.EventHandler(this.kedvezmenylista_SelectionChanged);
            // 
            // kedvezmenyid
            // 
            this.kedvezmenyid.HeaderText = "kedvezmenyid";
            this.kedvezmenyid.Name = "kedvezmenyid";
            this.kedvezmenyid.ReadOnly = true;
            this.kedvezmenyid.Visible = false;
            // 
            // kedvezmeny_nev
            // 
            this.kedvezmeny_nev.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.kedvezmeny_nev.DefaultCellStyle = dataGridViewCellStyle1;
            this.kedvezmeny_nev.HeaderText = "Kedvezmény név";
            this.kedvezmeny_nev.Name = "kedvezmeny_nev";
            this.kedvezmeny_nev.ReadOnly = true;
            // 
            // szazalek
            // 
            this.szazalek.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.szazalek.DefaultCellStyle = dataGridViewCellStyle2;
            this.szazalek.HeaderText = "Százalék";
            this.szazalek.Name = "szazalek";
            this.szazalek.ReadOnly = true;
            this.szazalek.Width = 5;
            // 
            // rank
            // 
            this.rank.HeaderText = "rank";
            this.rank.Name = "rank";
            this.rank.ReadOnly = true;
            this.rank.Visible = false;
            // 
            // kedvezmenyvalasztas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ClientSize = new System.Drawing.Size(562, 476);
            this.Controls.Add(this.kategoriak);
            this.Controls.Add(this.megsem);
            this.Controls.Add(this.kedvezmenyok);
            this.Controls.Add(this.kedvezmenylista);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "kedvezmenyvalasztas";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "kedvezmenyvalasztas";
            this.Load += new System.EventHandler(this.kedvezmenyvalasztas_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.kedvezmenyvalasztas_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.kategoriak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kedvezmenylista)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Gomb51 megsem;
        private Gomb51 kedvezmenyok;
        private NonFocusDatagridview kedvezmenylista;
        private NonFocusDatagridview kategoriak;
        private System.Windows.Forms.DataGridViewTextBoxColumn fokat;
        private System.Windows.Forms.DataGridViewTextBoxColumn alkat;
        private System.Windows.Forms.DataGridViewTextBoxColumn szazalekm;
        private System.Windows.Forms.DataGridViewTextBoxColumn kedvezmenyid;
        private System.Windows.Forms.DataGridViewTextBoxColumn kedvezmeny_nev;
        private System.Windows.Forms.DataGridViewTextBoxColumn szazalek;
        private System.Windows.Forms.DataGridViewTextBoxColumn rank;
    }
}
