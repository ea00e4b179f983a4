using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;


namespace RalnoBex
{
    public partial class rendelesek : Form
    {
        /// <summary>
        /// Designer layout; contextMenuStrip1 is attached to the grid's header cells at Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rendelesek));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.rendelesfelvetel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.osszeg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ugyfel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.futar = new System.Windows.Forms.ComboBox();
            this.futarf = new System.Windows.Forms.Label();
            this.vegosszeg = new System.Windows.Forms.Label();
            this.vegosszegf = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.c1 = new System.Windows.Forms.ToolStripMenuItem();
            this.c2 = new System.Windows.Forms.ToolStripMenuItem();
            this.c3 = new System.Windows.Forms.ToolStripMenuItem();
            this.c9 = new System.Windows.Forms.ToolStripMenuItem();
            this.c4 = new System.Windows.Forms.ToolStripMenuItem();
            this.c5 = new System.Windows.Forms.ToolStripMenuItem();
            this.c6 = new System.Windows.Forms.ToolStripMenuItem();
            this.c7 = new System.Windows.Forms.ToolStripMenuItem();
            this.c8 = new System.Windows.Forms.ToolStripMenuItem();
            this.penznem = new System.Windows.Forms.ComboBox();
            this.penznemf = new System.Windows.Forms.Label();
            this.futardij = new System.Windows.Forms.TextBox();
            this.futardijf = new System.Windows.Forms.Label();
            this.penznemszuro = new System.Windows.Forms.ComboBox();
            this.szuro = new System.Windows.Forms.GroupBox();
            this.cimkereses = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.etteremlista = new System.Windows.Forms.ComboBox();
            this.allapotszuro = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.futarszuro = new System.Windows.Forms.ComboBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.rendujra = new Gomb51();
            this.fogadas = new Gomb51();
            this.szamlaujranyom = new Gomb51();
            this.torles = new Gomb51();
            this.modositas = new Gomb51();
            this.terkep = new Gomb51();
            this.zaras = new Gomb51();
            this.szamla = new Gomb51();
            this.rendeleslista = new RalnoBex.NonFocusDatagridview();
            this.termekid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tkiszid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.darab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.termeknev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kiszerelesnev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.termekar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.termeknev_eredeti = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rasztalrendelesid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modositok = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fuggorendeles = new RalnoBex.NonFocusDatagridview();
            this.etteremnev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.elkuldido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ugyfelnev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.asztalrendelesid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.futarnev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.penznemm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.status2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.futardijm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fizetoeszkozid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.etteremid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.elteltido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.megjegyzes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mennyiido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1.SuspendLayout();
            this.szuro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rendeleslista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fuggorendeles)).BeginInit();
            this.SuspendLayout();
            // 
            // rendelesfelvetel
            // 
            this.rendelesfelvetel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.rendelesfelvetel.HeaderText = "Felvételi idő";
            this.rendelesfelvetel.Name = "rendelesfelvetel";
            this.rendelesfelvetel.ReadOnly = true;
            // 
            // osszeg
            // 
            this.osszeg.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.osszeg.HeaderText = "Összeg";
            this.osszeg.Name = "osszeg";
            this.osszeg.ReadOnly = true;
            // 
            // ugyfel
            // 
            this.ugyfel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ugyfel.DefaultCellStyle = dataGridViewCellStyle1;
            this.ugyfel.HeaderText = "Cím";
            this.ugyfel.Name = "ugyfel";
            this.ugyfel.ReadOnly = true;
            // 
            // futar
            // 
            this.futar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.futar.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.futar.FormattingEnabled = true;
            this.futar.Location = new System.Drawing.Point(168, 357);
            this.futar.Name = "futar";
            this.futar.Size = new System.Drawing.Size(210, 24);
            this.futar.TabIndex = 10;
            this.futar.TabStop = false;
            this.futar.SelectedIndexChanged += new System.EventHandler(this.futar_SelectedIndexChanged);
            // 
            // futarf
            // 
            this.futarf.AutoSize = true;
            this.futarf.BackColor = System.Drawing.Color.Transparent;
            this.futarf.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.futarf.Location = new System.Drawing.Point(323, 271);
            this.futarf.Name = "futarf";
            this.futarf.Size = new System.Drawing.Size(45, 17);
            this.futarf.TabIndex = 9;
            this.futarf.Text = "Futár:";
            // 
            // vegosszeg
            // 
            this.vegosszeg.AutoSize = true;
            this.vegosszeg.BackColor = System.Drawing.Color.Transparent;
            this.vegosszeg.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.vegosszeg.Location = new System.Drawing.Point(499, 199);
            this.vegosszeg.Name = "vegosszeg";
            this.vegosszeg.Size = new System.Drawing.Size(0, 18);
            this.vegosszeg.TabIndex = 12;
            // 
            // vegosszegf
            // 
            this.vegosszegf.AutoSize = true;
            this.vegosszegf.BackColor = System.Drawing.Color.Transparent;
            this.vegosszegf.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.vegosszegf.Location = new System.Drawing.Point(419, 345);
            this.vegosszegf.Name = "vegosszegf";
            this.vegosszegf.Size = new System.Drawing.Size(90, 18);
            this.vegosszegf.TabIndex = 11;
            this.vegosszegf.Text = "Vegösszeg: ";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.c1,
            this.c2,
            this.c3,
            this.c9,
            this.c4,
            this.c5,
            this.c6,
            this.c7,
            this.c8});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(140, 202);
            this.contextMenuStrip1.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.contextMenuStrip1_Closing);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // c1
            // 
            this.c1.Name = "c1";
            this.c1.Size = new System.Drawing.Size(139, 22);
            this.c1.Tag = "dataGridViewTextBoxColumn1";
            this.c1.Text = "Felvétel";
            this.c1.Click += new System.EventHandler(this.almaToolStripMenuItem_Click);
            this.c1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.almaToolStripMenuItem_MouseDown);
            // 
            // c2
            // 
            this.c2.Name = "c2";
            this.c2.Size = new System.Drawing.Size(139, 22);
            this.c2.Text = "Elküldés";
            this.c2.Click += new System.EventHandler(this.almaToolStripMenuItem_Click);
            this.c2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.almaToolStripMenuItem_MouseDown);
            // 
            // c3
            // 
            this.c3.Name = "c3";
            this.c3.Size = new System.Drawing.Size(139, 22);
            this.c3.Text = "Összeg";
            this.c3.Click += new System.EventHandler(this.almaToolStripMenuItem_Click);
            this.c3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.almaToolStripMenuItem_MouseDown);
            // 
            // c9
            // 
            this.c9.Name = "c9";
            this.c9.Size = new System.Drawing.Size(139, 22);
            this.c9.Text = "Név";
            this.c9.Click += new System.EventHandler(this.almaToolStripMenuItem_Click);
            this.c9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.almaToolStripMenuItem_MouseDown);
            // 
            // c4
            // 
            this.c4.Name = "c4";
            this.c4.Size = new System.Drawing.Size(139, 22);
            this.c4.Text = "Cím";
            this.c4.Click += new System.EventHandler(this.almaToolStripMenuItem_Click);
            this.c4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.almaToolStripMenuItem_MouseDown);
            // 
            // c5
            // 
            this.c5.Name = "c5";
            this.c5.Size = new System.Drawing.Size(139, 22);
            this.c5.Text = "Futár";
            this.c5.Click += new System.EventHandler(this.almaToolStripMenuItem_Click);
            this.c5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.almaToolStripMenuItem_MouseDown);
            // 
            // c6
            // 
            this.c6.Name = "c6";
            this.c6.Size = new System.Drawing.Size(139, 22);
            this.c6.Text = "Fizetőeszköz";
            this.c6.Click += new System.EventHandler(this.almaToolStripMenuItem_Click);
            this.c6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.almaToolStripMenuItem_MouseDown);
            // 
            // c7
            // 
            this.c7.Name = "c7";
            this.c7.Size = new System.Drawing.Size(139, 22);
            this.c7.Text = "Állapot";
            this.c7.Click += new System.EventHandler(this.almaToolStripMenuItem_Click);
            this.c7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.almaToolStripMenuItem_MouseDown);
            // 
            // c8
            // 
            this.c8.Name = "c8";
            this.c8.Size = new System.Drawing.Size(139, 22);
            this.c8.Text = "Megjegyzés";
            this.c8.Click += new System.EventHandler(this.almaToolStripMenuItem_Click);
            this.c8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.almaToolStripMenuItem_MouseDown);
            // 
            // penznem
            // 
            this.penznem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.penznem.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.penznem.FormattingEnabled = true;
            this.penznem.Location = new System.Drawing.Point(326, 427);
            this.penznem.Name = "penznem";
            this.penznem.Size = new System.Drawing.Size(210, 24);
            this.penznem.TabIndex = 34;
            this.penznem.TabStop = false;
            this.penznem.SelectedIndexChanged += new System.EventHandler(this.penznem_SelectedIndexChanged);
            // 
            // penznemf
            // 
            this.penznemf.AutoSize = true;
            this.penznemf.BackColor = System.Drawing.Color.Transparent;
            this.penznemf.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.penznemf.Location = new System.Drawing.Point(226, 430);
            this.penznemf.Name = "penznemf";
            this.penznemf.Size = new System.Drawing.Size(94, 17);
            this.penznemf.TabIndex = 33;
            this.penznemf.Text = "Fizetőeszköz:";
            // 
            // futardij
            // 
            this.futardij.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.futardij.Location = new System.Drawing.Point(448, 304);
            this.futardij.Name = "futardij";
            this.futardij.Size = new System.Drawing.Size(185, 23);
            this.futardij.TabIndex = 39;
            this.futardij.TextChanged += new System.EventHandler(this.futardij_TextChanged);
            this.futardij.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.futardij_KeyPress);
            // 
            // futardijf
            // 
            this.futardijf.AutoSize = true;
            this.futardijf.BackColor = System.Drawing.Color.Transparent;
            this.futardijf.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.futardijf.Location = new System.Drawing.Point(305, 304);
            this.futardijf.Name = "futardijf";
            this.futardijf.Size = new System.Drawing.Size(59, 17);
            this.futardijf.TabIndex = 38;
            this.futardijf.Text = "Futárdíj:";
            // 
            // penznemszuro
            // 
            this.penznemszuro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.penznemszuro.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.penznemszuro.FormattingEnabled = true;
            this.penznemszuro.Location = new System.Drawing.Point(274, 19);
            this.penznemszuro.Name = "penznemszuro";
            this.penznemszuro.Size = new System.Drawing.Size(100, 24);
            this.penznemszuro.TabIndex = 41;
            this.penznemszuro.TabStop = false;
            this.penznemszuro.SelectedIndexChanged += new System.EventHandler(this.penznemszuro_SelectedIndexChanged);
            // 
            // szuro
            // 
            this.szuro.Controls.Add(this.cimkereses);
            this.szuro.Controls.Add(this.label5);
            this.szuro.Controls.Add(this.label4);
            this.szuro.Controls.Add(this.etteremlista);
            this.szuro.Controls.Add(this.allapotszuro);
            this.szuro.Controls.Add(this.label3);
            this.szuro.Controls.Add(this.label2);
            this.szuro.Controls.Add(this.label1);
            this.szuro.Controls.Add(this.futarszuro);
            this.szuro.Controls.Add(this.penznemszuro);
            this.szuro.Location = new System.Drawing.Point(25, 499);
            this.szuro.Name = "szuro";
            this.szuro.Size = new System.Drawing.Size(794, 59);
            this.szuro.TabIndex = 42;
            this.szuro.TabStop = false;
            this.szuro.Text = "Szűrő:";
            this.szuro.SizeChanged += new System.EventHandler(this.szuro_SizeChanged);
            // 
            // cimkereses
            // 
            this.cimkereses.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cimkereses.Location = new System.Drawing.Point(639, 20);
            this.cimkereses.Name = "cimkereses";
            this.cimkereses.Size = new System.Drawing.Size(114, 23);
            this.cimkereses.TabIndex = 51;
            this.cimkereses.TextChanged += new System.EventHandler(this.cimkereses_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(578, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 17);
            this.label5.TabIndex = 50;
            this.label5.Text = "Cím kereső:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(27, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 17);
            this.label4.TabIndex = 49;
            this.label4.Text = "Étterem:";
            // 
            // etteremlista
            // 
            this.etteremlista.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.etteremlista.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.etteremlista.FormattingEnabled = true;
            this.etteremlista.Location = new System.Drawing.Point(-13, 15);
            this.etteremlista.Name = "etteremlista";
            this.etteremlista.Size = new System.Drawing.Size(138, 24);
            this.etteremlista.TabIndex = 48;
            this.etteremlista.TabStop = false;
            this.etteremlista.SelectedIndexChanged += new System.EventHandler(this.etteremlista_SelectedIndexChanged);
            // 
            // allapotszuro
            // 
            this.allapotszuro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.allapotszuro.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.allapotszuro.FormattingEnabled = true;
            this.allapotszuro.Location = new System.Drawing.Point(458, 19);
            this.allapotszuro.Name = "allapotszuro";
            this.allapotszuro.Size = new System.Drawing.Size(100, 24);
            this.allapotszuro.TabIndex = 43;
            this.allapotszuro.TabStop = false;
            this.allapotszuro.SelectedIndexChanged += new System.EventHandler(this.allapotszuro_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(390, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 17);
            this.label3.TabIndex = 44;
            this.label3.Text = "Állapot:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(4, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 17);
            this.label2.TabIndex = 45;
            this.label2.Text = "Futár:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(174, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 17);
            this.label1.TabIndex = 43;
            this.label1.Text = "Fizetőeszköz:";
            // 
            // futarszuro
            // 
            this.futarszuro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.futarszuro.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.futarszuro.FormattingEnabled = true;
            this.futarszuro.Location = new System.Drawing.Point(55, 19);
            this.futarszuro.Name = "futarszuro";
            this.futarszuro.Size = new System.Drawing.Size(100, 24);
            this.futarszuro.TabIndex = 44;
            this.futarszuro.TabStop = false;
            this.futarszuro.SelectedIndexChanged += new System.EventHandler(this.futarszuro_SelectedIndexChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // rendujra
            // 
            this.rendujra.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rendujra.BackgroundImage")));
            this.rendujra.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rendujra.ForeColor = System.Drawing.Color.White;
            this.rendujra.Location = new System.Drawing.Point(760, 445);
            this.rendujra.MaximumSize = new System.Drawing.Size(500, 51);
            this.rendujra.MinimumSize = new System.Drawing.Size(0, 51);
            this.rendujra.Name = "rendujra";
            this.rendujra.Size = new System.Drawing.Size(85, 51);
            this.rendujra.TabIndex = 47;
            this.rendujra.Text = "Rendelés blokk újranyomtatás";
            this.rendujra.UseVisualStyleBackColor = true;
            this.rendujra.Click += new System.EventHandler(this.gomb511_Click);
            // 
            // fogadas
            // 
            this.fogadas.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("fogadas.BackgroundImage")));
            this.fogadas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fogadas.ForeColor = System.Drawing.Color.White;
            this.fogadas.Location = new System.Drawing.Point(693, 289);
            this.fogadas.MaximumSize = new System.Drawing.Size(500, 51);
            this.fogadas.MinimumSize = new System.Drawing.Size(0, 51);
            this.fogadas.Name = "fogadas";
            this.fogadas.Size = new System.Drawing.Size(85, 51);
            this.fogadas.TabIndex = 46;
            this.fogadas.Text = "Fogadás";
            this.fogadas.UseVisualStyleBackColor = true;
            this.fogadas.Click += new System.EventHandler(this.fogadas_Click);
            // 
            // szamlaujranyom
            // 
            this.szamlaujranyom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("szamlaujranyom.BackgroundImage")));
            this.szamlaujranyom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.szamlaujranyom.ForeColor = System.Drawing.Color.White;
            this.szamlaujranyom.Location = new System.Drawing.Point(424, 129);
            this.szamlaujranyom.MaximumSize = new System.Drawing.Size(500, 51);
            this.szamlaujranyom.MinimumSize = new System.Drawing.Size(0, 51);
            this.szamlaujranyom.Name = "szamlaujranyom";
            this.szamlaujranyom.Size = new System.Drawing.Size(85, 51);
            this.szamlaujranyom.TabIndex = 45;
            this.szamlaujranyom.Text = "Számla nyomtatás";
            this.szamlaujranyom.UseVisualStyleBackColor = true;
            this.szamlaujranyom.Click += new System.EventHandler(this.szamla_Click);
            // 
            // torles
            // 
            this.torles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("torles.BackgroundImage")));
            this.torles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.torles.ForeColor = System.Drawing.Color.White;
            this.torles.Location = new System.Drawing.Point(545, 293);
            this.torles.MaximumSize = new System.Drawing.Size(500, 51);
            this.torles.MinimumSize = new System.Drawing.Size(0, 51);
            this.torles.Name = "torles";
            this.torles.Size = new System.Drawing.Size(85, 51);
            this.torles.TabIndex = 44;
            this.torles.Text = "Törlés";
            this.torles.UseVisualStyleBackColor = true;
            this.torles.Click += new System.EventHandler(this.torles_Click);
            // 
            // modositas
            // 
            this.modositas.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("modositas.BackgroundImage")));
            this.modositas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.modositas.ForeColor = System.Drawing.Color.White;
            this.modositas.Location = new System.Drawing.Point(435, 293);
            this.modositas.MaximumSize = new System.Drawing.Size(500, 51);
            this.modositas.MinimumSize = new System.Drawing.Size(0, 51);
            this.modositas.Name = "modositas";
            this.modositas.Size = new System.Drawing.Size(85, 51);
            this.modositas.TabIndex = 43;
            this.modositas.Text = "Módosítás";
            this.modositas.UseVisualStyleBackColor = true;
            this.modositas.Click += new System.EventHandler(this.modositas_Click);
            // 
            // terkep
            // 
            this.terkep.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("terkep.BackgroundImage")));
            this.terkep.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.terkep.ForeColor = System.Drawing.Color.White;
            this.terkep.Location = new System.Drawing.Point(528, 129);
            this.terkep.MaximumSize = new System.Drawing.Size(500, 51);
            this.terkep.MinimumSize = new System.Drawing.Size(0, 51);
            this.terkep.Name = "terkep";
            this.terkep.Size = new System.Drawing.Size(85, 51);
            this.terkep.TabIndex = 40;
            this.terkep.Text = "Térkép";
            this.terkep.UseVisualStyleBackColor = true;
            this.terkep.Click += new System.EventHandler(this.terkep_Click);
            // 
            // zaras
            // 
            this.zaras.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("zaras.BackgroundImage")));
            this.zaras.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zaras.ForeColor = System.Drawing.Color.White;
            this.zaras.Location = new System.Drawing.Point(435, 215);
            this.zaras.MaximumSize = new System.Drawing.Size(500, 51);
            this.zaras.MinimumSize = new System.Drawing.Size(0, 51);
            this.zaras.Name = "zaras";
            this.zaras.Size = new System.Drawing.Size(85, 51);
            this.zaras.TabIndex = 29;
            this.zaras.Text = "Zárás";
            this.zaras.UseVisualStyleBackColor = true;
            this.zaras.Click += new System.EventHandler(this.nonFocusButton1_Click);
            // 
            // szamla
            // 
            this.szamla.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("szamla.BackgroundImage")));
            this.szamla.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.szamla.ForeColor = System.Drawing.Color.White;
            this.szamla.Location = new System.Drawing.Point(545, 215);
            this.szamla.MaximumSize = new System.Drawing.Size(500, 51);
            this.szamla.MinimumSize = new System.Drawing.Size(0, 51);
            this.szamla.Name = "szamla";
            this.szamla.Size = new System.Drawing.Size(85, 51);
            this.szamla.TabIndex = 28;
            this.szamla.Text = "Futár indítás";
            this.szamla.UseVisualStyleBackColor = true;
            this.szamla.Click += new System.EventHandler(this.szamla_Click);
            // 
            // rendeleslista
            // 
            this.rendeleslista.AllowUserToAddRows = false;
            this.rendeleslista.AllowUserToDeleteRows = false;
            this.rendeleslista.AllowUserToResizeColumns = false;
            this.rendeleslista.AllowUserToResizeRows = false;
            this.rendeleslista.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.rendeleslista.BackgroundColor = System.Drawing.Color.White;
            this.rendeleslista.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.rendeleslista.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.rendeleslista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rendeleslista.ColumnHeadersVisible = false;
            this.rendeleslista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.termekid,
            this.tkiszid,
            this.darab,
            this.termeknev,
            this.kiszerelesnev,
            this.termekar,
            this.termeknev_eredeti,
            this.rasztalrendelesid,
            this.modositok});
            this.rendeleslista.Location = new System.Drawing.Point(657, 30);
            this.rendeleslista.Name = "rendeleslista";
            this.rendeleslista.ReadOnly = true;
            this.rendeleslista.RowHeadersVisible = false;
            this.rendeleslista.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.rendeleslista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.rendeleslista.Size = new System.Drawing.Size(240, 150);
            this.rendeleslista.TabIndex = 5;
            this.rendeleslista.TabStop = false;
            this.rendeleslista.SelectionChanged += new System.EventHandler(this.rendeleslista_SelectionChanged);
            // 
            // termekid
            // 
            this.termekid.HeaderText = "termekid";
            this.termekid.Name = "termekid";
            this.termekid.ReadOnly = true;
            this.termekid.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.termekid.Visible = false;
            // 
            // tkiszid
            // 
            this.tkiszid.HeaderText = "tkiszid";
            this.tkiszid.Name = "tkiszid";
            this.tkiszid.ReadOnly = true;
            this.tkiszid.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.tkiszid.Visible = false;
            // 
            // darab
            // 
            this.darab.HeaderText = "darab";
            this.darab.Name = "darab";
            this.darab.ReadOnly = true;
            this.darab.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.darab.Width = 30;
            // 
            // termeknev
            // 
            this.termeknev.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.termeknev.DefaultCellStyle = dataGridViewCellStyle5;
            this.termeknev.HeaderText = "termeknev";
            this.termeknev.Name = "termeknev";
            this.termeknev.ReadOnly = true;
            this.termeknev.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // kiszerelesnev
            // 
            this.kiszerelesnev.HeaderText = "kiszerelesnev";
            this.kiszerelesnev.Name = "kiszerelesnev";
            this.kiszerelesnev.ReadOnly = true;
            this.kiszerelesnev.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.kiszerelesnev.Width = 50;
            // 
            // termekar
            // 
            this.termekar.HeaderText = "termekar";
            this.termekar.Name = "termekar";
            this.termekar.ReadOnly = true;
            this.termekar.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.termekar.Width = 50;
            // 
            // termeknev_eredeti
            // 
            this.termeknev_eredeti.HeaderText = "termeknev_eredeti";
            this.termeknev_eredeti.Name = "termeknev_eredeti";
            this.termeknev_eredeti.ReadOnly = true;
            this.termeknev_eredeti.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.termeknev_eredeti.Visible = false;
            // 
            // rasztalrendelesid
            // 
            this.rasztalrendelesid.HeaderText = "rasztalrendelesid";
            this.rasztalrendelesid.Name = "rasztalrendelesid";
            this.rasztalrendelesid.ReadOnly = true;
            this.rasztalrendelesid.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.rasztalrendelesid.Visible = false;
            // 
            // modositok
            // 
            this.modositok.HeaderText = "modositok";
            this.modositok.Name = "modositok";
            this.modositok.ReadOnly = true;
            this.modositok.Visible = false;
            // 
            // fuggorendeles
            // 
            this.fuggorendeles.AllowUserToAddRows = false;
            this.fuggorendeles.AllowUserToDeleteRows = false;
            this.fuggorendeles.AllowUserToResizeColumns = false;
            this.fuggorendeles.AllowUserToResizeRows = false;
            this.fuggorendeles.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.fuggorendeles.BackgroundColor = System.Drawing.Color.White;
            this.fuggorendeles.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fuggorendeles.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.fuggorendeles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.fuggorendeles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.etteremnev,
            this.dataGridViewTextBoxColumn1,
            this.elkuldido,
            this.dataGridViewTextBoxColumn2,
            this.ugyfelnev,
            this.dataGridViewTextBoxColumn3,
            this.asztalrendelesid,
            this.futarnev,
            this.penznemm,
            this.status,
            this.status2,
            this.futardijm,
            this.fizetoeszkozid,
            this.etteremid,
            this.elteltido,
            this.megjegyzes,
            this.mennyiido});
            this.fuggorendeles.Location = new System.Drawing.Point(22, 30);
            this.fuggorendeles.Name = "fuggorendeles";
            this.fuggorendeles.ReadOnly = true;
            this.fuggorendeles.RowHeadersVisible = false;
            this.fuggorendeles.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fuggorendeles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.fuggorendeles.Size = new System.Drawing.Size(608, 244);
            this.fuggorendeles.TabIndex = 4;
            this.fuggorendeles.TabStop = false;
            this.fuggorendeles.SelectionChanged += new System.EventHandler(this.fuggorendeles_SelectionChanged);
            this.fuggorendeles.MouseEnter += new System.EventHandler(this.fuggorendeles_MouseEnter);
            // 
            // etteremnev
            // 
            this.etteremnev.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.etteremnev.HeaderText = "Étterem";
            this.etteremnev.Name = "etteremnev";
            this.etteremnev.ReadOnly = true;
            this.etteremnev.Width = 68;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn1.HeaderText = "Felvétel";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 69;
            // 
            // elkuldido
            // 
            this.elkuldido.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.elkuldido.DefaultCellStyle = dataGridViewCellStyle7;
            this.elkuldido.HeaderText = "Elküldés";
            this.elkuldido.Name = "elkuldido";
            this.elkuldido.ReadOnly = true;
            this.elkuldido.Width = 72;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn2.HeaderText = "Összeg";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 67;
            // 
            // ugyfelnev
            // 
            this.ugyfelnev.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ugyfelnev.HeaderText = "Név";
            this.ugyfelnev.Name = "ugyfelnev";
            this.ugyfelnev.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewTextBoxColumn3.HeaderText = "Cím";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // asztalrendelesid
            // 
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.asztalrendelesid.DefaultCellStyle = dataGridViewCellStyle10;
            this.asztalrendelesid.HeaderText = "asztalrendelesid";
            this.asztalrendelesid.Name = "asztalrendelesid";
            this.asztalrendelesid.ReadOnly = true;
            this.asztalrendelesid.Visible = false;
            // 
            // futarnev
            // 
            this.futarnev.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.futarnev.DefaultCellStyle = dataGridViewCellStyle11;
            this.futarnev.HeaderText = "Futár";
            this.futarnev.Name = "futarnev";
            this.futarnev.ReadOnly = true;
            this.futarnev.Width = 56;
            // 
            // penznemm
            // 
            this.penznemm.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.penznemm.HeaderText = "Fizetőeszköz";
            this.penznemm.Name = "penznemm";
            this.penznemm.ReadOnly = true;
            this.penznemm.Width = 93;
            // 
            // status
            // 
            this.status.HeaderText = "status";
            this.status.Name = "status";
            this.status.ReadOnly = true;
            this.status.Visible = false;
            // 
            // status2
            // 
            this.status2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.status2.HeaderText = "Állapot";
            this.status2.Name = "status2";
            this.status2.ReadOnly = true;
            this.status2.Width = 64;
            // 
            // futardijm
            // 
            this.futardijm.HeaderText = "futardij";
            this.futardijm.Name = "futardijm";
            this.futardijm.ReadOnly = true;
            this.futardijm.Visible = false;
            // 
            // fizetoeszkozid
            // 
            this.fizetoeszkozid.HeaderText = "fizetoeszkozid";
            this.fizetoeszkozid.Name = "fizetoeszkozid";
            this.fizetoeszkozid.ReadOnly = true;
            this.fizetoeszkozid.Visible = false;
            // 
            // etteremid
            // 
            this.etteremid.HeaderText = "etteremid";
            this.etteremid.Name = "etteremid";
            this.etteremid.ReadOnly = true;
            this.etteremid.Visible = false;
            // 
            // elteltido
            // 
            this.elteltido.HeaderText = "elteltido";
            this.elteltido.Name = "elteltido";
            this.elteltido.ReadOnly = true;
            this.elteltido.Visible = false;
            // 
            // megjegyzes
            // 
            this.megjegyzes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.megjegyzes.DefaultCellStyle = dataGridViewCellStyle13;
            this.megjegyzes.HeaderText = "Megjegyzés";
            this.megjegyzes.Name = "megjegyzes";
            this.megjegyzes.ReadOnly = true;
            // 
            // mennyiido
            // 
            this.mennyiido.HeaderText = "mennyiido";
            this.mennyiido.Name = "mennyiido";
            this.mennyiido.ReadOnly = true;
            this.mennyiido.Visible = false;
            // 
            // rendelesek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(884, 562);
            this.Controls.Add(this.rendujra);
            this.Controls.Add(this.fogadas);
            this.Controls.Add(this.szamlaujranyom);
            this.Controls.Add(this.torles);
            this.Controls.Add(this.modositas);
            this.Controls.Add(this.szuro);
            this.Controls.Add(this.terkep);
            this.Controls.Add(this.futardij);
            this.Controls.Add(this.futardijf);
            this.Controls.Add(this.penznem);
            this.Controls.Add(this.penznemf);
            this.Controls.Add(this.zaras);
            this.Controls.Add(this.szamla);
            this.Controls.Add(this.vegosszeg);
            this.Controls.Add(this.vegosszegf);
            this.Controls.Add(this.futar);
            this.Controls.Add(this.futarf);
            this.Controls.Add(this.rendeleslista);
            this.Controls.Add(this.fuggorendeles);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(900, 600);
            this.Name = "rendelesek";
            this.Text = "Függő Rendelések";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.rendelesek_FormClosed);
            this.Load += new System.EventHandler(this.rendelesek_Load);
            this.ResizeEnd += new System.EventHandler(this.rendelesek_ResizeEnd);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.rendelesek_Paint);
            this.Resize += new System.EventHandler(this.rendelesek_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            this.szuro.ResumeLayout(false);
            this.szuro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rendeleslista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fuggorendeles)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
