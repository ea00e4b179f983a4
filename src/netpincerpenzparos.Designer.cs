namespace RalnoBex
{
    partial class netpincerpenzparos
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(netpincerpenzparos));
            this.etteremfield = new System.Windows.Forms.Label();
            this.etteremlista = new System.Windows.Forms.ComboBox();
            this.netpincerpenzok = new Gomb52();
            this.netpincerpenznemek = new System.Windows.Forms.DataGridView();
            this.netpincerpenznem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nppenzparosid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.penznem = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.netpincerpenznemek)).BeginInit();
            this.SuspendLayout();
            // 
            // etteremfield
            // 
            this.etteremfield.AutoSize = true;
            this.etteremfield.BackColor = System.Drawing.Color.Transparent;
            this.etteremfield.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.etteremfield.Location = new System.Drawing.Point(22, 27);
            this.etteremfield.Name = "etteremfield";
            this.etteremfield.Size = new System.Drawing.Size(46, 13);
            this.etteremfield.TabIndex = 53;
            this.etteremfield.Text = "Étterem:";
            // 
            // etteremlista
            // 
            this.etteremlista.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.etteremlista.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.etteremlista.FormattingEnabled = true;
            this.etteremlista.Location = new System.Drawing.Point(74, 22);
            this.etteremlista.Name = "etteremlista";
            this.etteremlista.Size = new System.Drawing.Size(210, 24);
            this.etteremlista.TabIndex = 52;
            this.etteremlista.TabStop = false;
            this.etteremlista.SelectedIndexChanged += new System.EventHandler(this.etteremlista_SelectedIndexChanged);
            // 
            // netpincerpenzok
            // 
            this.netpincerpenzok.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("netpincerpenzok.BackgroundImage")));
            this.netpincerpenzok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.netpincerpenzok.ForeColor = System.Drawing.Color.White;
            this.netpincerpenzok.Location = new System.Drawing.Point(450, 452);
            this.netpincerpenzok.MaximumSize = new System.Drawing.Size(500, 51);
            this.netpincerpenzok.MinimumSize = new System.Drawing.Size(0, 51);
            this.netpincerpenzok.Name = "netpincerpenzok";
            this.netpincerpenzok.Size = new System.Drawing.Size(92, 51);
            this.netpincerpenzok.TabIndex = 55;
            this.netpincerpenzok.Text = "Ok";
            this.netpincerpenzok.UseVisualStyleBackColor = true;
            this.netpincerpenzok.Click += new System.EventHandler(this.futardijok_Click);
            // 
            // netpincerpenznemek
            // 
            this.netpincerpenznemek.AllowUserToAddRows = false;
            this.netpincerpenznemek.AllowUserToDeleteRows = false;
            this.netpincerpenznemek.AllowUserToResizeColumns = false;
            this.netpincerpenznemek.AllowUserToResizeRows = false;
            this.netpincerpenznemek.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.netpincerpenznemek.BackgroundColor = System.Drawing.Color.White;
            this.netpincerpenznemek.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.netpincerpenznemek.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.netpincerpenznemek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.netpincerpenznemek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.netpincerpenznem,
            this.nppenzparosid,
            this.modo,
            this.penznem});
            this.netpincerpenznemek.Location = new System.Drawing.Point(25, 68);
            this.netpincerpenznemek.MultiSelect = false;
            this.netpincerpenznemek.Name = "netpincerpenznemek";
            this.netpincerpenznemek.RowHeadersVisible = false;
            this.netpincerpenznemek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.netpincerpenznemek.Size = new System.Drawing.Size(517, 376);
            this.netpincerpenznemek.TabIndex = 54;
            this.netpincerpenznemek.TabStop = false;
            this.netpincerpenznemek.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.netpincerpenznemek_CellEndEdit);
            // 
            // netpincerpenznem
            // 
            this.netpincerpenznem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.netpincerpenznem.HeaderText = "NetPincér pénznem";
            this.netpincerpenznem.Name = "netpincerpenznem";
            // 
            // nppenzparosid
            // 
            this.nppenzparosid.HeaderText = "nppenzparosid";
            this.nppenzparosid.Name = "nppenzparosid";
            this.nppenzparosid.Visible = false;
            // 
            // modo
            // 
            this.modo.HeaderText = "modo";
            this.modo.Name = "modo";
            this.modo.Visible = false;
            // 
            // penznem
            // 
            this.penznem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.penznem.HeaderText = "Pénznem";
            this.penznem.Name = "penznem";
            this.penznem.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.penznem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // netpincerpenzparos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(591, 527);
            this.Controls.Add(this.netpincerpenzok);
            this.Controls.Add(this.netpincerpenznemek);
            this.Controls.Add(this.etteremfield);
            this.Controls.Add(this.etteremlista);
            this.MinimumSize = new System.Drawing.Size(600, 500);
            this.Name = "netpincerpenzparos";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Netpincér pénznem párosítás";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.netpincerpenzparos_FormClosed);
            this.Load += new System.EventHandler(this.netpincerpenzparos_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.netpincerpenzparos_Paint);
            this.Resize += new System.EventHandler(this.netpincerpenzparos_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.netpincerpenznemek)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label etteremfield;
        public System.Windows.Forms.ComboBox etteremlista;
        private System.Windows.Forms.DataGridView netpincerpenznemek;
        private Gomb52 netpincerpenzok;
        private System.Windows.Forms.DataGridViewTextBoxColumn netpincerpenznem;
        private System.Windows.Forms.DataGridViewTextBoxColumn nppenzparosid;
        private System.Windows.Forms.DataGridViewTextBoxColumn modo;
        private System.Windows.Forms.DataGridViewComboBoxColumn penznem;
    }
}
