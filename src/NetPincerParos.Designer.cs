namespace RalnoBex
{
    partial class netpincerparos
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.etteremfield = new System.Windows.Forms.Label();
            this.etteremlista = new System.Windows.Forms.ComboBox();
            this.netpincertermekek = new RalnoBex.NonFocusDatagridview();
            this.kategoria = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.termeknev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.termeknev2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.termekkiszerelesid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tipus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.netpkereses = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.netpincertermekek)).BeginInit();
            this.SuspendLayout();
            // 
            // etteremfield
            // 
            this.etteremfield.AutoSize = true;
            this.etteremfield.BackColor = System.Drawing.Color.Transparent;
            this.etteremfield.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.etteremfield.Location = new System.Drawing.Point(25, 30);
            this.etteremfield.Name = "etteremfield";
            this.etteremfield.Size = new System.Drawing.Size(46, 13);
            this.etteremfield.TabIndex = 51;
            this.etteremfield.Text = "Étterem:";
            // 
            // etteremlista
            // 
            this.etteremlista.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.etteremlista.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.etteremlista.FormattingEnabled = true;
            this.etteremlista.Location = new System.Drawing.Point(77, 25);
            this.etteremlista.Name = "etteremlista";
            this.etteremlista.Size = new System.Drawing.Size(210, 24);
            this.etteremlista.TabIndex = 50;
            this.etteremlista.TabStop = false;
            this.etteremlista.SelectedIndexChanged += new System.EventHandler(this.etteremlista_SelectedIndexChanged);
            // 
            // netpincertermekek
            // 
            this.netpincertermekek.AllowUserToAddRows = false;
            this.netpincertermekek.AllowUserToDeleteRows = false;
            this.netpincertermekek.AllowUserToResizeColumns = false;
            this.netpincertermekek.AllowUserToResizeRows = false;
            this.netpincertermekek.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.netpincertermekek.BackgroundColor = System.Drawing.Color.White;
            this.netpincertermekek.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.netpincertermekek.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.netpincertermekek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.netpincertermekek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.kategoria,
            this.termeknev,
            this.ar,
            this.code,
            this.termeknev2,
            this.termekkiszerelesid,
            this.tipus,
            this.netpkereses});
            this.netpincertermekek.Location = new System.Drawing.Point(25, 59);
            this.netpincertermekek.MultiSelect = false;
            this.netpincertermekek.Name = "netpincertermekek";
            this.netpincertermekek.ReadOnly = true;
            this.netpincertermekek.RowHeadersVisible = false;
            this.netpincertermekek.RowTemplate.ReadOnly = true;
            this.netpincertermekek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.netpincertermekek.Size = new System.Drawing.Size(706, 424);
            this.netpincertermekek.TabIndex = 36;
            this.netpincertermekek.TabStop = false;
            this.netpincertermekek.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.netpincertermekek_CellContentClick);
            // 
            // kategoria
            // 
            this.kategoria.HeaderText = "Kategória";
            this.kategoria.Name = "kategoria";
            this.kategoria.ReadOnly = true;
            // 
            // termeknev
            // 
            this.termeknev.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.termeknev.DefaultCellStyle = dataGridViewCellStyle1;
            this.termeknev.HeaderText = "Termék név";
            this.termeknev.Name = "termeknev";
            this.termeknev.ReadOnly = true;
            // 
            // ar
            // 
            this.ar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ar.HeaderText = "Ár";
            this.ar.Name = "ar";
            this.ar.ReadOnly = true;
            this.ar.Width = 42;
            // 
            // code
            // 
            this.code.HeaderText = "code";
            this.code.Name = "code";
            this.code.ReadOnly = true;
            this.code.Visible = false;
            // 
            // termeknev2
            // 
            this.termeknev2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.termeknev2.DefaultCellStyle = dataGridViewCellStyle2;
            this.termeknev2.HeaderText = "Fruit termék név";
            this.termeknev2.Name = "termeknev2";
            this.termeknev2.ReadOnly = true;
            // 
            // termekkiszerelesid
            // 
            this.termekkiszerelesid.HeaderText = "termekkiszerelesid";
            this.termekkiszerelesid.Name = "termekkiszerelesid";
            this.termekkiszerelesid.ReadOnly = true;
            this.termekkiszerelesid.Visible = false;
            // 
            // tipus
            // 
            this.tipus.HeaderText = "tipus";
            this.tipus.Name = "tipus";
            this.tipus.ReadOnly = true;
            this.tipus.Visible = false;
            // 
            // netpkereses
            // 
            this.netpkereses.HeaderText = "";
            this.netpkereses.Name = "netpkereses";
            this.netpkereses.ReadOnly = true;
            this.netpkereses.Width = 80;
            // 
            // netpincerparos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(758, 622);
            this.Controls.Add(this.etteremfield);
            this.Controls.Add(this.etteremlista);
            this.Controls.Add(this.netpincertermekek);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "netpincerparos";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Netpincér termék párosítás";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.netpincerparos_FormClosed);
            this.Load += new System.EventHandler(this.netpincerparos_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.netpincerparos_Paint);
            this.Resize += new System.EventHandler(this.netpincerparos_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.netpincertermekek)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NonFocusDatagridview netpincertermekek;
        private System.Windows.Forms.Label etteremfield;
        public System.Windows.Forms.ComboBox etteremlista;
        private System.Windows.Forms.DataGridViewTextBoxColumn kategoria;
        private System.Windows.Forms.DataGridViewTextBoxColumn termeknev;
        private System.Windows.Forms.DataGridViewTextBoxColumn ar;
        private System.Windows.Forms.DataGridViewTextBoxColumn code;
        private System.Windows.Forms.DataGridViewTextBoxColumn termeknev2;
        private System.Windows.Forms.DataGridViewTextBoxColumn termekkiszerelesid;
        private System.Windows.Forms.DataGridViewTextBoxColumn tipus;
        private System.Windows.Forms.DataGridViewButtonColumn netpkereses;

    }
}
