namespace RalnoBex
{
    partial class modositovalaszt
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(modositovalaszt));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();

            this.extramodosf = new System.Windows.Forms.Label();
            this.extramod = new System.Windows.Forms.TextBox();
            this.modszur = new System.Windows.Forms.TextBox();
            this.termekkeresof = new System.Windows.Forms.Label();
            this.megsem = new RalnoBex.Gomb51();
            this.kedvezmenyok = new RalnoBex.Gomb51();
            this.modositolista = new RalnoBex.NonFocusDatagridview();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.modcsoportnev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modosito_nev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.felar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minusz = new System.Windows.Forms.DataGridViewButtonColumn();
            this.plusz = new System.Windows.Forms.DataGridViewButtonColumn();
            this.darab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.modositolista)).BeginInit();
            this.SuspendLayout();

            // extramodosf

            this.extramodosf.AutoSize = true;
            this.extramodosf.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.extramodosf.Location = new System.Drawing.Point(9, 539);
            this.extramodosf.Name = "extramodosf";
            this.extramodosf.Size = new System.Drawing.Size(113, 17);
            this.extramodosf.TabIndex = 38;
            this.extramodosf.Text = "Egyéb módosító:";

            // extramod

            this.extramod.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.extramod.Location = new System.Drawing.Point(135, 536);
            this.extramod.Name = "extramod";
            this.extramod.Size = new System.Drawing.Size(615, 23);
            this.extramod.TabIndex = 37;

            // modszur

            this.modszur.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.modszur.Location = new System.Drawing.Point(97, 12);
            this.modszur.Name = "modszur";
            this.modszur.Size = new System.Drawing.Size(653, 23);
            this.modszur.TabIndex = 1;
            this.modszur.TextChanged += new System.EventHandler(this.modszur_TextChanged);

            // termekkeresof

            this.termekkeresof.AutoSize = true;
            this.termekkeresof.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.termekkeresof.Location = new System.Drawing.Point(12, 15);
            this.termekkeresof.Name = "termekkeresof";
            this.termekkeresof.Size = new System.Drawing.Size(64, 17);
            this.termekkeresof.TabIndex = 40;
            this.termekkeresof.Text = "Keresés:";

            // megsem

            this.megsem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("megsem.BackgroundImage")));
            this.megsem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.megsem.ForeColor = System.Drawing.Color.White;
            this.megsem.Location = new System.Drawing.Point(658, 574);
            this.megsem.MaximumSize = new System.Drawing.Size(500, 51);
            this.megsem.MinimumSize = new System.Drawing.Size(0, 51);
            this.megsem.Name = "megsem";
            this.megsem.Size = new System.Drawing.Size(92, 51);
            this.megsem.TabIndex = 36;
            this.megsem.Text = "Mégsem";
            this.megsem.UseVisualStyleBackColor = true;
            this.megsem.Click += new System.EventHandler(this.megsem_Click);

            // kedvezmenyok

            this.kedvezmenyok.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("kedvezmenyok.BackgroundImage")));
            this.kedvezmenyok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kedvezmenyok.ForeColor = System.Drawing.Color.White;
            this.kedvezmenyok.Location = new System.Drawing.Point(542, 574);
            this.kedvezmenyok.Margin = new System.Windows.Forms.Padding(0);
            this.kedvezmenyok.MaximumSize = new System.Drawing.Size(500, 51);
            this.kedvezmenyok.MinimumSize = new System.Drawing.Size(0, 51);
            this.kedvezmenyok.Name = "kedvezmenyok";
            this.kedvezmenyok.Size = new System.Drawing.Size(92, 51);
            this.kedvezmenyok.TabIndex = 35;
            this.kedvezmenyok.Text = "Ok";
            this.kedvezmenyok.UseVisualStyleBackColor = true;
            this.kedvezmenyok.Click += new System.EventHandler(this.kedvezmenyok_Click);

            // modositolista

            this.modositolista.AllowUserToAddRows = false;
            this.modositolista.AllowUserToDeleteRows = false;
            this.modositolista.AllowUserToResizeColumns = false;
            this.modositolista.AllowUserToResizeRows = false;
            this.modositolista.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.modositolista.BackgroundColor = System.Drawing.Color.White;
            this.modositolista.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.modositolista.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.modositolista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.modositolista.ColumnHeadersVisible = false;
            this.modositolista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.modcsoportnev,
            this.modosito_nev,
            this.felar,
            this.minusz,
            this.plusz,
            this.darab});
            this.modositolista.Location = new System.Drawing.Point(12, 50);
            this.modositolista.MultiSelect = false;
            this.modositolista.Name = "modositolista";
            this.modositolista.ReadOnly = true;
            this.modositolista.RowHeadersVisible = false;
            this.modositolista.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.modositolista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.modositolista.Size = new System.Drawing.Size(738, 468);
            this.modositolista.TabIndex = 34;
            this.modositolista.TabStop = false;
            this.modositolista.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.modositolista_CellContentClick);
            this.modositolista.SelectionChanged += new System.EventHandler(this.modositolista_SelectionChanged);

            // timer1

            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

            // modcsoportnev

            this.modcsoportnev.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.modcsoportnev.DataPropertyName = "modcsoportnev";
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.modcsoportnev.DefaultCellStyle = dataGridViewCellStyle1;
            this.modcsoportnev.HeaderText = "Módosító csoport";
            this.modcsoportnev.Name = "modcsoportnev";
            this.modcsoportnev.ReadOnly = true;

            // modosito_nev

            this.modosito_nev.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.modosito_nev.DataPropertyName = "modosito_nev";
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.modosito_nev.DefaultCellStyle = dataGridViewCellStyle2;
            this.modosito_nev.HeaderText = "Módosító név";
            this.modosito_nev.Name = "modosito_nev";
            this.modosito_nev.ReadOnly = true;
            this.modosito_nev.Resizable = System.Windows.Forms.DataGridViewTriState.False;

            // felar

            this.felar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.felar.DataPropertyName = "felar";
            this.felar.HeaderText = "felar";
            this.felar.MinimumWidth = 20;
            this.felar.Name = "felar";
            this.felar.ReadOnly = true;
            this.felar.Width = 20;

            // minusz

            this.minusz.DataPropertyName = "minusz";
            this.minusz.HeaderText = "minusz";
            this.minusz.MinimumWidth = 50;
            this.minusz.Name = "minusz";
            this.minusz.ReadOnly = true;
            this.minusz.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.minusz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.minusz.Width = 50;

            // plusz

            this.plusz.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.plusz.DataPropertyName = "plusz";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.plusz.DefaultCellStyle = dataGridViewCellStyle3;
            this.plusz.HeaderText = "plusz";
            this.plusz.MinimumWidth = 50;
            this.plusz.Name = "plusz";
            this.plusz.ReadOnly = true;
            this.plusz.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.plusz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.plusz.Width = 50;

            // darab

            this.darab.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.darab.DataPropertyName = "aktdarab";
            this.darab.HeaderText = "darab";
            this.darab.Name = "darab";
            this.darab.ReadOnly = true;
            this.darab.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.darab.Width = 5;

            // modositovalaszt

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ClientSize = new System.Drawing.Size(762, 637);
            this.Controls.Add(this.termekkeresof);
            this.Controls.Add(this.modszur);
            this.Controls.Add(this.extramodosf);
            this.Controls.Add(this.extramod);
            this.Controls.Add(this.megsem);
            this.Controls.Add(this.kedvezmenyok);
            this.Controls.Add(this.modositolista);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "modositovalaszt";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "modositovalaszt";
            this.Load += new System.EventHandler(this.modositovalaszt_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.modositovalaszt_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.modositolista)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private RalnoBex.Gomb51 megsem;
        private RalnoBex.Gomb51 kedvezmenyok;
        private RalnoBex.NonFocusDatagridview modositolista;
        private System.Windows.Forms.Label extramodosf;
        private System.Windows.Forms.TextBox extramod;
        private System.Windows.Forms.TextBox modszur;
        private System.Windows.Forms.Label termekkeresof;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn modcsoportnev;
        private System.Windows.Forms.DataGridViewTextBoxColumn modosito_nev;
        private System.Windows.Forms.DataGridViewTextBoxColumn felar;
        private System.Windows.Forms.DataGridViewButtonColumn minusz;
        private System.Windows.Forms.DataGridViewButtonColumn plusz;
        private System.Windows.Forms.DataGridViewTextBoxColumn darab;
    }
}
