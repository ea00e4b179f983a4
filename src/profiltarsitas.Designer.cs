using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RalnoBex
{
    partial class profiltarsitas
    {
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox printerlist;
        private System.Windows.Forms.ListBox terminallist;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox etteremlista;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListBox profillist;
        private System.Windows.Forms.DataGridView profiltarsitasok;
        private System.Windows.Forms.DataGridViewTextBoxColumn tarsitasid;
        private System.Windows.Forms.DataGridViewTextBoxColumn terminal;
        private System.Windows.Forms.DataGridViewTextBoxColumn profil;
        private System.Windows.Forms.DataGridViewTextBoxColumn nyomtato;
        private System.Windows.Forms.DataGridViewTextBoxColumn gepidm;
        private System.Windows.Forms.DataGridViewTextBoxColumn profilidm;
        private System.Windows.Forms.DataGridViewTextBoxColumn printeridm;
        private Gomb52 torlesprofil;
        private Gomb52 ujprofil;
        private Gomb52 mentesprofil;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(profiltarsitas));
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.printerlist = new System.Windows.Forms.ListBox();
            this.terminallist = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.etteremlista = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.profillist = new System.Windows.Forms.ListBox();
            this.profiltarsitasok = new System.Windows.Forms.DataGridView();
            this.tarsitasid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.terminal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.profil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nyomtato = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gepidm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.profilidm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printeridm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.torlesprofil = new RalnoBex.Gomb52();
            this.ujprofil = new RalnoBex.Gomb52();
            this.mentesprofil = new RalnoBex.Gomb52();
            ((System.ComponentModel.ISupportInitialize)(this.profiltarsitasok)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(564, 233);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 17);
            this.label2.TabIndex = 64;
            this.label2.Text = "Nyomtatók:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(18, 233);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 17);
            this.label1.TabIndex = 63;
            this.label1.Text = "Terminálok:";
            // 
            // printerlist
            // 
            this.printerlist.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.printerlist.FormattingEnabled = true;
            this.printerlist.ItemHeight = 16;
            this.printerlist.Location = new System.Drawing.Point(567, 253);
            this.printerlist.Name = "printerlist";
            this.printerlist.Size = new System.Drawing.Size(243, 372);
            this.printerlist.TabIndex = 62;
            this.printerlist.SelectedIndexChanged += new System.EventHandler(this.printerlist_SelectedIndexChanged);
            // 
            // terminallist
            // 
            this.terminallist.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.terminallist.FormattingEnabled = true;
            this.terminallist.ItemHeight = 16;
            this.terminallist.Location = new System.Drawing.Point(21, 253);
            this.terminallist.Name = "terminallist";
            this.terminallist.Size = new System.Drawing.Size(243, 372);
            this.terminallist.TabIndex = 61;
            this.terminallist.SelectedIndexChanged += new System.EventHandler(this.terminallist_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(25, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 17);
            this.label4.TabIndex = 60;
            this.label4.Text = "Étterem:";
            // 
            // etteremlista
            // 
            this.etteremlista.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.etteremlista.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.etteremlista.FormattingEnabled = true;
            this.etteremlista.Location = new System.Drawing.Point(92, 22);
            this.etteremlista.Name = "etteremlista";
            this.etteremlista.Size = new System.Drawing.Size(159, 24);
            this.etteremlista.TabIndex = 59;
            this.etteremlista.TabStop = false;
            this.etteremlista.SelectedIndexChanged += new System.EventHandler(this.etteremlista_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(288, 233);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 17);
            this.label3.TabIndex = 66;
            this.label3.Text = "Profilok:";
            // 
            // profillist
            // 
            this.profillist.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.profillist.FormattingEnabled = true;
            this.profillist.ItemHeight = 16;
            this.profillist.Location = new System.Drawing.Point(291, 253);
            this.profillist.Name = "profillist";
            this.profillist.Size = new System.Drawing.Size(243, 372);
            this.profillist.TabIndex = 65;
            this.profillist.SelectedIndexChanged += new System.EventHandler(this.profillist_SelectedIndexChanged);
            // 
            // profiltarsitasok
            // 
            this.profiltarsitasok.AllowUserToAddRows = false;
            this.profiltarsitasok.AllowUserToDeleteRows = false;
            this.profiltarsitasok.AllowUserToResizeColumns = false;
            this.profiltarsitasok.AllowUserToResizeRows = false;
            this.profiltarsitasok.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.profiltarsitasok.BackgroundColor = System.Drawing.Color.White;
            this.profiltarsitasok.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.profiltarsitasok.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.profiltarsitasok.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.profiltarsitasok.ColumnHeadersVisible = false;
            this.profiltarsitasok.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tarsitasid,
            this.terminal,
            this.profil,
            this.nyomtato,
            this.gepidm,
            this.profilidm,
            this.printeridm});
            this.profiltarsitasok.Location = new System.Drawing.Point(32, 39);
            this.profiltarsitasok.MultiSelect = false;
            this.profiltarsitasok.Name = "profiltarsitasok";
            this.profiltarsitasok.ReadOnly = true;
            this.profiltarsitasok.RowHeadersVisible = false;
            this.profiltarsitasok.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.profiltarsitasok.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.profiltarsitasok.Size = new System.Drawing.Size(756, 201);
            this.profiltarsitasok.TabIndex = 67;
            this.profiltarsitasok.TabStop = false;
            this.profiltarsitasok.SelectionChanged += new System.EventHandler(this.profiltarsitasok_SelectionChanged);
            // 
            // tarsitasid
            // 
            this.tarsitasid.HeaderText = "tarsitasidm";
            this.tarsitasid.Name = "tarsitasid";
            this.tarsitasid.ReadOnly = true;
            this.tarsitasid.Visible = false;
            // 
            // terminal
            // 
            this.terminal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.terminal.HeaderText = "terminalm";
            this.terminal.Name = "terminal";
            this.terminal.ReadOnly = true;
            // 
            // profil
            // 
            this.profil.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.profil.HeaderText = "profilm";
            this.profil.Name = "profil";
            this.profil.ReadOnly = true;
            // 
            // nyomtato
            // 
            this.nyomtato.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nyomtato.HeaderText = "nyomtatom";
            this.nyomtato.Name = "nyomtato";
            this.nyomtato.ReadOnly = true;
            // 
            // gepidm
            // 
            this.gepidm.HeaderText = "gepidm";
            this.gepidm.Name = "gepidm";
            this.gepidm.ReadOnly = true;
            this.gepidm.Visible = false;
            // 
            // profilidm
            // 
            this.profilidm.HeaderText = "profilidm";
            this.profilidm.Name = "profilidm";
            this.profilidm.ReadOnly = true;
            this.profilidm.Visible = false;
            // 
            // printeridm
            // 
            this.printeridm.HeaderText = "printeridm";
            this.printeridm.Name = "printeridm";
            this.printeridm.ReadOnly = true;
            this.printeridm.Visible = false;
            // 
            // torlesprofil
            // 
            this.torlesprofil.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("torlesprofil.BackgroundImage")));
            this.torlesprofil.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.torlesprofil.ForeColor = System.Drawing.Color.White;
            this.torlesprofil.Location = new System.Drawing.Point(27, 170);
            this.torlesprofil.MaximumSize = new System.Drawing.Size(500, 51);
            this.torlesprofil.MinimumSize = new System.Drawing.Size(0, 51);
            this.torlesprofil.Name = "torlesprofil";
            this.torlesprofil.Size = new System.Drawing.Size(87, 51);
            this.torlesprofil.TabIndex = 70;
            this.torlesprofil.Text = "Törlés";
            this.torlesprofil.UseVisualStyleBackColor = true;
            this.torlesprofil.Click += new System.EventHandler(this.torlesprofil_Click);
            // 
            // ujprofil
            // 
            this.ujprofil.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ujprofil.BackgroundImage")));
            this.ujprofil.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ujprofil.ForeColor = System.Drawing.Color.White;
            this.ujprofil.Location = new System.Drawing.Point(126, 170);
            this.ujprofil.MaximumSize = new System.Drawing.Size(500, 51);
            this.ujprofil.MinimumSize = new System.Drawing.Size(0, 51);
            this.ujprofil.Name = "ujprofil";
            this.ujprofil.Size = new System.Drawing.Size(87, 51);
            this.ujprofil.TabIndex = 69;
            this.ujprofil.Text = "Új profil";
            this.ujprofil.UseVisualStyleBackColor = true;
            this.ujprofil.Click += new System.EventHandler(this.ujprofil_Click);
            // 
            // mentesprofil
            // 
            this.mentesprofil.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mentesprofil.BackgroundImage")));
            this.mentesprofil.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mentesprofil.ForeColor = System.Drawing.Color.White;
            this.mentesprofil.Location = new System.Drawing.Point(225, 170);
            this.mentesprofil.MaximumSize = new System.Drawing.Size(500, 51);
            this.mentesprofil.MinimumSize = new System.Drawing.Size(0, 51);
            this.mentesprofil.Name = "mentesprofil";
            this.mentesprofil.Size = new System.Drawing.Size(87, 51);
            this.mentesprofil.TabIndex = 68;
            this.mentesprofil.Text = "Mentés";
            this.mentesprofil.UseVisualStyleBackColor = true;
            this.mentesprofil.Click += new System.EventHandler(this.mentesprofil_Click);
            // 
            // profiltarsitas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.torlesprofil);
            this.Controls.Add(this.ujprofil);
            this.Controls.Add(this.mentesprofil);
            this.Controls.Add(this.profiltarsitasok);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.profillist);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.printerlist);
            this.Controls.Add(this.terminallist);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.etteremlista);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "profiltarsitas";
            this.Text = "Profil társítás";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.profiltarsitas_FormClosed);
            this.Load += new System.EventHandler(this.profiltarsitas_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.nyomprofil_Paint);
            this.Resize += new System.EventHandler(this.profiltarsitas_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.profiltarsitasok)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
