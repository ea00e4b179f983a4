namespace RalnoBex
{
    partial class netpincerkereses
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(netpincerkereses));
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.modositok = new NonFocusDatagridview();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modositoid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.marr1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.termekek = new NonFocusDatagridview();
            this.termeknev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.termekkiszerelesid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.termekarr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.netpincerkeresesok = new Gomb51();
            this.netpincerkeresesmegsem = new Gomb51();
            this.termekkeresof = new System.Windows.Forms.Label();
            this.netpszur = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.modositok)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.termekek)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.modositok);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(551, 441);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Módosítók";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // modositok
            // 
            this.modositok.AllowUserToAddRows = false;
            this.modositok.AllowUserToDeleteRows = false;
            this.modositok.AllowUserToResizeColumns = false;
            this.modositok.AllowUserToResizeRows = false;
            this.modositok.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.modositok.BackgroundColor = System.Drawing.Color.White;
            this.modositok.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.modositok.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.modositok.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.modositok.ColumnHeadersVisible = false;
            this.modositok.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.modositoid,
            this.marr1});
            this.modositok.Location = new System.Drawing.Point(6, 6);
            this.modositok.MultiSelect = false;
            this.modositok.Name = "modositok";
            this.modositok.ReadOnly = true;
            this.modositok.RowHeadersVisible = false;
            this.modositok.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.modositok.Size = new System.Drawing.Size(539, 429);
            this.modositok.TabIndex = 38;
            this.modositok.TabStop = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn1.HeaderText = "Módosító név";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // modositoid
            // 
            this.modositoid.HeaderText = "Column1";
            this.modositoid.Name = "modositoid";
            this.modositoid.ReadOnly = true;
            this.modositoid.Visible = false;
            // 
            // marr1
            // 
            this.marr1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.marr1.HeaderText = "marr";
            this.marr1.Name = "marr1";
            this.marr1.ReadOnly = true;
            this.marr1.Width = 5;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.termekek);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(551, 441);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Termékek";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // termekek
            // 
            this.termekek.AllowUserToAddRows = false;
            this.termekek.AllowUserToDeleteRows = false;
            this.termekek.AllowUserToResizeColumns = false;
            this.termekek.AllowUserToResizeRows = false;
            this.termekek.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.termekek.BackgroundColor = System.Drawing.Color.White;
            this.termekek.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.termekek.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.termekek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.termekek.ColumnHeadersVisible = false;
            this.termekek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.termeknev,
            this.termekkiszerelesid,
            this.termekarr});
            this.termekek.Location = new System.Drawing.Point(6, 6);
            this.termekek.MultiSelect = false;
            this.termekek.Name = "termekek";
            this.termekek.ReadOnly = true;
            this.termekek.RowHeadersVisible = false;
            this.termekek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.termekek.Size = new System.Drawing.Size(539, 429);
            this.termekek.TabIndex = 37;
            this.termekek.TabStop = false;
            // 
            // termeknev
            // 
            this.termeknev.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.termeknev.DefaultCellStyle = dataGridViewCellStyle2;
            this.termeknev.HeaderText = "Termék név";
            this.termeknev.Name = "termeknev";
            this.termeknev.ReadOnly = true;
            // 
            // termekkiszerelesid
            // 
            this.termekkiszerelesid.HeaderText = "Column1";
            this.termekkiszerelesid.Name = "termekkiszerelesid";
            this.termekkiszerelesid.ReadOnly = true;
            this.termekkiszerelesid.Visible = false;
            // 
            // termekarr
            // 
            this.termekarr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.termekarr.HeaderText = "Ár";
            this.termekarr.Name = "termekarr";
            this.termekarr.ReadOnly = true;
            this.termekarr.Width = 5;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 49);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(559, 467);
            this.tabControl1.TabIndex = 37;
            // 
            // netpincerkeresesok
            // 
            this.netpincerkeresesok.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("netpincerkeresesok.BackgroundImage")));
            this.netpincerkeresesok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.netpincerkeresesok.ForeColor = System.Drawing.Color.White;
            this.netpincerkeresesok.Location = new System.Drawing.Point(480, 531);
            this.netpincerkeresesok.Margin = new System.Windows.Forms.Padding(0);
            this.netpincerkeresesok.MaximumSize = new System.Drawing.Size(500, 51);
            this.netpincerkeresesok.MinimumSize = new System.Drawing.Size(0, 51);
            this.netpincerkeresesok.Name = "netpincerkeresesok";
            this.netpincerkeresesok.Size = new System.Drawing.Size(94, 51);
            this.netpincerkeresesok.TabIndex = 38;
            this.netpincerkeresesok.Text = "Ok";
            this.netpincerkeresesok.UseVisualStyleBackColor = true;
            this.netpincerkeresesok.Click += new System.EventHandler(this.netpincerkeresesok_Click);
            // 
            // netpincerkeresesmegsem
            // 
            this.netpincerkeresesmegsem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("netpincerkeresesmegsem.BackgroundImage")));
            this.netpincerkeresesmegsem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.netpincerkeresesmegsem.ForeColor = System.Drawing.Color.White;
            this.netpincerkeresesmegsem.Location = new System.Drawing.Point(363, 531);
            this.netpincerkeresesmegsem.Margin = new System.Windows.Forms.Padding(0);
            this.netpincerkeresesmegsem.MaximumSize = new System.Drawing.Size(500, 51);
            this.netpincerkeresesmegsem.MinimumSize = new System.Drawing.Size(0, 51);
            this.netpincerkeresesmegsem.Name = "netpincerkeresesmegsem";
            this.netpincerkeresesmegsem.Size = new System.Drawing.Size(94, 51);
            this.netpincerkeresesmegsem.TabIndex = 39;
            this.netpincerkeresesmegsem.Text = "Mégsem";
            this.netpincerkeresesmegsem.UseVisualStyleBackColor = true;
            this.netpincerkeresesmegsem.Click += new System.EventHandler(this.netpincerkeresesmegsem_Click);
            // 
            // termekkeresof
            // 
            this.termekkeresof.AutoSize = true;
            this.termekkeresof.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.termekkeresof.Location = new System.Drawing.Point(11, 15);
            this.termekkeresof.Name = "termekkeresof";
            this.termekkeresof.Size = new System.Drawing.Size(64, 17);
            this.termekkeresof.TabIndex = 42;
            this.termekkeresof.Text = "Keresés:";
            // 
            // netpszur
            // 
            this.netpszur.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.netpszur.Location = new System.Drawing.Point(134, 12);
            this.netpszur.Name = "netpszur";
            this.netpszur.Size = new System.Drawing.Size(437, 23);
            this.netpszur.TabIndex = 1;
            this.netpszur.TextChanged += new System.EventHandler(this.netpszur_TextChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // netpincerkereses
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ClientSize = new System.Drawing.Size(583, 593);
            this.Controls.Add(this.termekkeresof);
            this.Controls.Add(this.netpszur);
            this.Controls.Add(this.netpincerkeresesmegsem);
            this.Controls.Add(this.netpincerkeresesok);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "netpincerkereses";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Termék Keresés";
            this.Load += new System.EventHandler(this.netpincerkereses_Load);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.modositok)).EndInit();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.termekek)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage1;
        private NonFocusDatagridview termekek;
        private System.Windows.Forms.TabControl tabControl1;
        private Gomb51 netpincerkeresesok;
        private Gomb51 netpincerkeresesmegsem;
        private NonFocusDatagridview modositok;
        private System.Windows.Forms.DataGridViewTextBoxColumn termeknev;
        private System.Windows.Forms.DataGridViewTextBoxColumn termekkiszerelesid;
        private System.Windows.Forms.DataGridViewTextBoxColumn termekarr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn modositoid;
        private System.Windows.Forms.DataGridViewTextBoxColumn marr1;
        private System.Windows.Forms.Label termekkeresof;
        private System.Windows.Forms.TextBox netpszur;
        private System.Windows.Forms.Timer timer1;
    }
}
