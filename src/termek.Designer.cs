using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;

namespace RalnoBex
{
    public partial class termek : Form
    {
        /// <summary>
        /// Designer-built layout; several controls share handlers named after other controls, so
        /// rename with care.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(termek));
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new global::System.Windows.Forms.DataGridViewCellStyle();
            this.termekkereso = new TextBox();
            this.vegosszegf = new Label();
            this.vegosszeg = new Label();
            this.termekkeresof = new Label();
            this.futarf = new Label();
            this.futar = new ComboBox();
            this.varos = new TextBox();
            this.ugyfelnev = new TextBox();
            this.utca = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.telefonszam = new TextBox();
            this.label4 = new Label();
            this.hazszam = new TextBox();
            this.label5 = new Label();
            this.emelet = new TextBox();
            this.label6 = new Label();
            this.label7 = new Label();
            this.ajto = new TextBox();
            this.kapucsengo = new TextBox();
            this.label8 = new Label();
            this.telefonszam2 = new TextBox();
            this.penznem = new ComboBox();
            this.penznemf = new Label();
            this.vonal1 = new Label();
            this.label9 = new Label();
            this.iranyszam = new TextBox();
            this.futardijf = new Label();
            this.futardij = new TextBox();
            this.oldalszam = new Label();
            this.etteremlista = new ComboBox();
            this.etteremfield = new Label();
            this.dateTimePicker2 = new DateTimePicker();
            this.monthCalendar1 = new MonthCalendar();
            this.label10 = new Label();
            this.label11 = new Label();
            this.numericUpDown1 = new NumericUpDown();
            this.szamlacimf = new Label();
            this.szamlacim = new TextBox();
            this.megjegyf1 = new Label();
            this.megjegy1 = new TextBox();
            this.megjegyf2 = new Label();
            this.megjegy2 = new TextBox();
            this.kerszamla = new CheckBox();
            this.extra = new TextBox();
            this.extraf = new Label();
            this.darabf = new Label();
            this.darabmezo = new TextBox();
            this.timer1 = new Timer(this.components);
            this.ugyfelmod = new Gomb51();
            this.cimmezo = new Gomb51();
            this.modositok = new Gomb51();
            this.torles = new Gomb51();
            this.kedvezmenygomb = new Gomb51();
            this.pbtn4 = new NonFocusButton();
            this.pbtn3 = new NonFocusButton();
            this.pbtn2 = new NonFocusButton();
            this.pbtn1 = new NonFocusButton();
            this.fokategoriak = new NonFocusDatagridview();
            this.fokatenev = new MyButtonColumn();
            this.fokategoriaid = new DataGridViewTextBoxColumn();
            this.eldob = new Gomb51();
            this.submit = new Gomb51();
            this.mezotorles = new Gomb51();
            this.adatmodos = new Gomb51();
            this.ugyfelok = new Gomb52();
            this.cimek = new NonFocusDatagridview();
            this.nev = new DataGridViewTextBoxColumn();
            this.telefon = new DataGridViewTextBoxColumn();
            this.Telefon2 = new DataGridViewTextBoxColumn();
            this.telefon3 = new DataGridViewTextBoxColumn();
            this.varosm = new DataGridViewTextBoxColumn();
            this.iranyszamm = new DataGridViewTextBoxColumn();
            this.utcam = new DataGridViewTextBoxColumn();
            this.hazszamm = new DataGridViewTextBoxColumn();
            this.emeletm = new DataGridViewTextBoxColumn();
            this.ajtom = new DataGridViewTextBoxColumn();
            this.kapucsengom = new DataGridViewTextBoxColumn();
            this.ugyfelidm = new DataGridViewTextBoxColumn();
            this.cimekidm = new DataGridViewTextBoxColumn();
            this.megjegyzesszamlam = new DataGridViewTextBoxColumn();
            this.megjegyzesblokkm = new DataGridViewTextBoxColumn();
            this.szamlacimm = new DataGridViewTextBoxColumn();
            this.rendeleslista = new NonFocusDatagridview();
            this.termekid = new DataGridViewTextBoxColumn();
            this.tkiszid = new DataGridViewTextBoxColumn();
            this.darab = new DataGridViewTextBoxColumn();
            this.termeknev = new DataGridViewTextBoxColumn();
            this.termeknevmodossal = new DataGridViewTextBoxColumn();
            this.modosnev = new DataGridViewTextBoxColumn();
            this.mis = new DataGridViewTextBoxColumn();
            this.kiszerelesnev = new DataGridViewTextBoxColumn();
            this.termekar = new DataGridViewTextBoxColumn();
            this.termeknev_eredeti = new DataGridViewTextBoxColumn();
            this.fizetar = new DataGridViewTextBoxColumn();
            this.fizetarmodossal = new DataGridViewTextBoxColumn();
            this.modositokm = new DataGridViewTextBoxColumn();
            this.modositoar = new DataGridViewTextBoxColumn();
            this.teljesmodositoar = new DataGridViewTextBoxColumn();
            this.extramodos = new DataGridViewTextBoxColumn();
            this.mrendelesid = new DataGridViewTextBoxColumn();
            this.afa_ertek = new DataGridViewTextBoxColumn();
            this.termektabla = new NonFocusDatagridview();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.fokategoriak)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cimek)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rendeleslista)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.termektabla)).BeginInit();
            this.SuspendLayout();
            // 
            // termekkereso
            // 
            this.termekkereso.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.termekkereso.Location = new global::System.Drawing.Point(407, 134);
            this.termekkereso.Name = "termekkereso";
            this.termekkereso.Size = new global::System.Drawing.Size(185, 23);
            this.termekkereso.TabIndex = 2;
            this.termekkereso.TextChanged += new global::System.EventHandler(this.termekkereso_TextChanged);
            this.termekkereso.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.termekkereso_KeyDown);
            this.termekkereso.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // vegosszegf
            // 
            this.vegosszegf.AutoSize = true;
            this.vegosszegf.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 11F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.vegosszegf.Location = new global::System.Drawing.Point(552, 250);
            this.vegosszegf.Name = "vegosszegf";
            this.vegosszegf.Size = new global::System.Drawing.Size(90, 18);
            this.vegosszegf.TabIndex = 4;
            this.vegosszegf.Text = "Vegösszeg: ";
            // 
            // vegosszeg
            // 
            this.vegosszeg.AutoSize = true;
            this.vegosszeg.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 11F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.vegosszeg.Location = new global::System.Drawing.Point(632, 104);
            this.vegosszeg.Name = "vegosszeg";
            this.vegosszeg.Size = new global::System.Drawing.Size(0, 18);
            this.vegosszeg.TabIndex = 5;
            // 
            // termekkeresof
            // 
            this.termekkeresof.AutoSize = true;
            this.termekkeresof.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.termekkeresof.Location = new global::System.Drawing.Point(528, 83);
            this.termekkeresof.Name = "termekkeresof";
            this.termekkeresof.Size = new global::System.Drawing.Size(64, 17);
            this.termekkeresof.TabIndex = 6;
            this.termekkeresof.Text = "Keresés:";
            // 
            // futarf
            // 
            this.futarf.AutoSize = true;
            this.futarf.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.futarf.Location = new global::System.Drawing.Point(455, 11);
            this.futarf.Name = "futarf";
            this.futarf.Size = new global::System.Drawing.Size(45, 17);
            this.futarf.TabIndex = 7;
            this.futarf.Text = "Futár:";
            // 
            // futar
            // 
            this.futar.AutoCompleteMode = global::System.Windows.Forms.AutoCompleteMode.Append;
            this.futar.AutoCompleteSource = global::System.Windows.Forms.AutoCompleteSource.ListItems;
            this.futar.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.futar.FormattingEnabled = true;
            this.futar.Location = new global::System.Drawing.Point(506, 13);
            this.futar.Name = "futar";
            this.futar.Size = new global::System.Drawing.Size(210, 24);
            this.futar.TabIndex = 38;
            this.futar.SelectedIndexChanged += new global::System.EventHandler(this.futar_SelectedIndexChanged);
            this.futar.SelectionChangeCommitted += new global::System.EventHandler(this.futar_SelectionChangeCommitted);
            this.futar.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.futar_KeyDown);
            this.futar.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.futar_KeyUp);
            // 
            // varos
            // 
            this.varos.AutoCompleteMode = global::System.Windows.Forms.AutoCompleteMode.Suggest;
            this.varos.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.varos.Location = new global::System.Drawing.Point(137, 83);
            this.varos.Name = "varos";
            this.varos.Size = new global::System.Drawing.Size(253, 20);
            this.varos.TabIndex = 13;
            this.varos.TextChanged += new global::System.EventHandler(this.varos_TextChanged);
            this.varos.Enter += new global::System.EventHandler(this.varos_Enter);
            this.varos.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.varos_KeyDown);
            this.varos.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.varos_KeyPress);
            this.varos.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.varos_KeyUp);
            this.varos.Leave += new global::System.EventHandler(this.varos_Leave);
            // 
            // ugyfelnev
            // 
            this.ugyfelnev.AutoCompleteMode = global::System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ugyfelnev.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ugyfelnev.Location = new global::System.Drawing.Point(137, 54);
            this.ugyfelnev.Name = "ugyfelnev";
            this.ugyfelnev.Size = new global::System.Drawing.Size(253, 20);
            this.ugyfelnev.TabIndex = 12;
            this.ugyfelnev.TextChanged += new global::System.EventHandler(this.ugyfelnev_TextChanged);
            this.ugyfelnev.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.ugyfelnev_KeyDown);
            this.ugyfelnev.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.ugyfelnev_KeyUp);
            // 
            // utca
            // 
            this.utca.AutoCompleteMode = global::System.Windows.Forms.AutoCompleteMode.Suggest;
            this.utca.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.utca.Location = new global::System.Drawing.Point(137, 197);
            this.utca.Name = "utca";
            this.utca.Size = new global::System.Drawing.Size(253, 20);
            this.utca.TabIndex = 16;
            this.utca.TextChanged += new global::System.EventHandler(this.utca_TextChanged);
            this.utca.Enter += new global::System.EventHandler(this.utca_Enter);
            this.utca.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.utca_KeyDown);
            this.utca.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.utca_KeyUp);
            this.utca.Leave += new global::System.EventHandler(this.utca_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new global::System.Drawing.Point(25, 58);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(30, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Név:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new global::System.Drawing.Point(25, 85);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(37, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Város:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new global::System.Drawing.Point(25, 199);
            this.label3.Name = "label3";
            this.label3.Size = new global::System.Drawing.Size(33, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Utca:";
            // 
            // telefonszam
            // 
            this.telefonszam.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.telefonszam.Location = new global::System.Drawing.Point(189, 25);
            this.telefonszam.Name = "telefonszam";
            this.telefonszam.Size = new global::System.Drawing.Size(201, 20);
            this.telefonszam.TabIndex = 11;
            this.telefonszam.TextChanged += new global::System.EventHandler(this.telefonszam_TextChanged);
            this.telefonszam.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.telefonszam_KeyDown);
            this.telefonszam.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.telefonszam_KeyUp);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new global::System.Drawing.Point(25, 28);
            this.label4.Name = "label4";
            this.label4.Size = new global::System.Drawing.Size(70, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "Telefonszám:";
            // 
            // hazszam
            // 
            this.hazszam.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.hazszam.Location = new global::System.Drawing.Point(137, 227);
            this.hazszam.Name = "hazszam";
            this.hazszam.Size = new global::System.Drawing.Size(102, 20);
            this.hazszam.TabIndex = 17;
            this.hazszam.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.hazszam_KeyDown);
            this.hazszam.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.hazszam_KeyUp);
            this.hazszam.Leave += new global::System.EventHandler(this.hazszam_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new global::System.Drawing.Point(25, 230);
            this.label5.Name = "label5";
            this.label5.Size = new global::System.Drawing.Size(53, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "Házszám:";
            // 
            // emelet
            // 
            this.emelet.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.emelet.Location = new global::System.Drawing.Point(288, 227);
            this.emelet.Name = "emelet";
            this.emelet.Size = new global::System.Drawing.Size(102, 20);
            this.emelet.TabIndex = 18;
            this.emelet.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.emelet_KeyDown);
            this.emelet.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.emelet_KeyUp);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new global::System.Drawing.Point(240, 230);
            this.label6.Name = "label6";
            this.label6.Size = new global::System.Drawing.Size(42, 13);
            this.label6.TabIndex = 21;
            this.label6.Text = "Emelet:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.Location = new global::System.Drawing.Point(25, 260);
            this.label7.Name = "label7";
            this.label7.Size = new global::System.Drawing.Size(28, 13);
            this.label7.TabIndex = 22;
            this.label7.Text = "Ajtó:";
            // 
            // ajto
            // 
            this.ajto.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ajto.Location = new global::System.Drawing.Point(137, 257);
            this.ajto.Name = "ajto";
            this.ajto.Size = new global::System.Drawing.Size(55, 20);
            this.ajto.TabIndex = 19;
            this.ajto.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.ajto_KeyDown);
            this.ajto.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.ajto_KeyUp);
            // 
            // kapucsengo
            // 
            this.kapucsengo.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.kapucsengo.Location = new global::System.Drawing.Point(288, 257);
            this.kapucsengo.Name = "kapucsengo";
            this.kapucsengo.Size = new global::System.Drawing.Size(102, 20);
            this.kapucsengo.TabIndex = 20;
            this.kapucsengo.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.kapucsengo_KeyDown);
            this.kapucsengo.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.kapucsengo_KeyUp);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label8.Location = new global::System.Drawing.Point(212, 260);
            this.label8.Name = "label8";
            this.label8.Size = new global::System.Drawing.Size(70, 13);
            this.label8.TabIndex = 25;
            this.label8.Text = "Kapucsengő:";
            // 
            // telefonszam2
            // 
            this.telefonszam2.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.telefonszam2.Location = new global::System.Drawing.Point(137, 25);
            this.telefonszam2.Name = "telefonszam2";
            this.telefonszam2.Size = new global::System.Drawing.Size(37, 20);
            this.telefonszam2.TabIndex = 10;
            this.telefonszam2.TextChanged += new global::System.EventHandler(this.telefonszam2_TextChanged);
            this.telefonszam2.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.telefonszam2_KeyDown);
            this.telefonszam2.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.telefonszam2_KeyUp);
            // 
            // penznem
            // 
            this.penznem.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.penznem.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.penznem.FormattingEnabled = true;
            this.penznem.Location = new global::System.Drawing.Point(682, 518);
            this.penznem.Name = "penznem";
            this.penznem.Size = new global::System.Drawing.Size(210, 24);
            this.penznem.TabIndex = 32;
            this.penznem.TabStop = false;
            // 
            // penznemf
            // 
            this.penznemf.AutoSize = true;
            this.penznemf.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.penznemf.Location = new global::System.Drawing.Point(582, 521);
            this.penznemf.Name = "penznemf";
            this.penznemf.Size = new global::System.Drawing.Size(94, 17);
            this.penznemf.TabIndex = 31;
            this.penznemf.Text = "Fizetőeszköz:";
            // 
            // vonal1
            // 
            this.vonal1.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            this.vonal1.Location = new global::System.Drawing.Point(167, 476);
            this.vonal1.Name = "vonal1";
            this.vonal1.Size = new global::System.Drawing.Size(2, 23);
            this.vonal1.TabIndex = 34;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label9.Location = new global::System.Drawing.Point(25, 115);
            this.label9.Name = "label9";
            this.label9.Size = new global::System.Drawing.Size(70, 13);
            this.label9.TabIndex = 35;
            this.label9.Text = "Irányítószám:";
            // 
            // iranyszam
            // 
            this.iranyszam.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.iranyszam.Location = new global::System.Drawing.Point(137, 112);
            this.iranyszam.Name = "iranyszam";
            this.iranyszam.Size = new global::System.Drawing.Size(145, 20);
            this.iranyszam.TabIndex = 14;
            this.iranyszam.TextChanged += new global::System.EventHandler(this.iranyszam_TextChanged);
            this.iranyszam.Enter += new global::System.EventHandler(this.iranyszam_Enter);
            this.iranyszam.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.iranyszam_KeyDown);
            this.iranyszam.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.iranyszam_KeyPress);
            this.iranyszam.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.iranyszam_KeyUp);
            this.iranyszam.Leave += new global::System.EventHandler(this.iranyszam_Leave);
            // 
            // futardijf
            // 
            this.futardijf.AutoSize = true;
            this.futardijf.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.futardijf.Location = new global::System.Drawing.Point(441, 28);
            this.futardijf.Name = "futardijf";
            this.futardijf.Size = new global::System.Drawing.Size(59, 17);
            this.futardijf.TabIndex = 36;
            this.futardijf.Text = "Futárdíj:";
            // 
            // futardij
            // 
            this.futardij.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.futardij.Location = new global::System.Drawing.Point(605, 273);
            this.futardij.Name = "futardij";
            this.futardij.Size = new global::System.Drawing.Size(185, 23);
            this.futardij.TabIndex = 37;
            this.futardij.TextChanged += new global::System.EventHandler(this.futardij_TextChanged);
            this.futardij.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.futardij_KeyDown);
            this.futardij.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.futardij_KeyPress);
            this.futardij.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.futardij_KeyUp);
            // 
            // oldalszam
            // 
            this.oldalszam.AutoSize = true;
            this.oldalszam.Location = new global::System.Drawing.Point(373, 532);
            this.oldalszam.Name = "oldalszam";
            this.oldalszam.Size = new global::System.Drawing.Size(35, 13);
            this.oldalszam.TabIndex = 41;
            this.oldalszam.Text = "label2";
            // 
            // etteremlista
            // 
            this.etteremlista.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.etteremlista.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.etteremlista.FormattingEnabled = true;
            this.etteremlista.Location = new global::System.Drawing.Point(674, 25);
            this.etteremlista.Name = "etteremlista";
            this.etteremlista.Size = new global::System.Drawing.Size(230, 24);
            this.etteremlista.TabIndex = 48;
            this.etteremlista.TabStop = false;
            this.etteremlista.SelectedIndexChanged += new global::System.EventHandler(this.etteremlista_SelectedIndexChanged);
            // 
            // etteremfield
            // 
            this.etteremfield.AutoSize = true;
            this.etteremfield.BackColor = System.Drawing.Color.Transparent;
            this.etteremfield.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.etteremfield.Location = new global::System.Drawing.Point(622, 31);
            this.etteremfield.Name = "etteremfield";
            this.etteremfield.Size = new global::System.Drawing.Size(46, 13);
            this.etteremfield.TabIndex = 49;
            this.etteremfield.Text = "Étterem:";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "HH:mm";
            this.dateTimePicker2.Format = global::System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new global::System.Drawing.Point(727, 238);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.ShowUpDown = true;
            this.dateTimePicker2.Size = new global::System.Drawing.Size(177, 20);
            this.dateTimePicker2.TabIndex = 51;
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Location = new global::System.Drawing.Point(727, 70);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 52;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label10.Location = new global::System.Drawing.Point(622, 70);
            this.label10.Name = "label10";
            this.label10.Size = new global::System.Drawing.Size(92, 13);
            this.label10.TabIndex = 53;
            this.label10.Text = "Időzített rendelés:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label11.Location = new global::System.Drawing.Point(622, 265);
            this.label11.Name = "label11";
            this.label11.Size = new global::System.Drawing.Size(102, 13);
            this.label11.TabIndex = 54;
            this.label11.Text = "Aktiválási idő: (perc)";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new global::System.Drawing.Point(730, 266);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new global::System.Drawing.Size(174, 20);
            this.numericUpDown1.TabIndex = 56;
            // 
            // szamlacimf
            // 
            this.szamlacimf.AutoSize = true;
            this.szamlacimf.BackColor = System.Drawing.Color.Transparent;
            this.szamlacimf.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.szamlacimf.Location = new global::System.Drawing.Point(25, 144);
            this.szamlacimf.Name = "szamlacimf";
            this.szamlacimf.Size = new global::System.Drawing.Size(65, 13);
            this.szamlacimf.TabIndex = 57;
            this.szamlacimf.Text = "Számla cím:";
            // 
            // szamlacim
            // 
            this.szamlacim.AutoCompleteMode = global::System.Windows.Forms.AutoCompleteMode.Suggest;
            this.szamlacim.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.szamlacim.Location = new global::System.Drawing.Point(137, 141);
            this.szamlacim.Multiline = true;
            this.szamlacim.Name = "szamlacim";
            this.szamlacim.Size = new global::System.Drawing.Size(253, 46);
            this.szamlacim.TabIndex = 15;
            this.szamlacim.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.szamlacim_KeyDown);
            this.szamlacim.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.szamlacim_KeyUp);
            // 
            // megjegyf1
            // 
            this.megjegyf1.AutoSize = true;
            this.megjegyf1.BackColor = System.Drawing.Color.Transparent;
            this.megjegyf1.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.megjegyf1.Location = new global::System.Drawing.Point(24, 291);
            this.megjegyf1.Name = "megjegyf1";
            this.megjegyf1.Size = new global::System.Drawing.Size(107, 13);
            this.megjegyf1.TabIndex = 59;
            this.megjegyf1.Text = "Megjegyzés: (számla)";
            // 
            // megjegy1
            // 
            this.megjegy1.AutoCompleteMode = global::System.Windows.Forms.AutoCompleteMode.Suggest;
            this.megjegy1.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.megjegy1.Location = new global::System.Drawing.Point(137, 288);
            this.megjegy1.Name = "megjegy1";
            this.megjegy1.Size = new global::System.Drawing.Size(253, 20);
            this.megjegy1.TabIndex = 21;
            this.megjegy1.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.megjegy1_KeyDown);
            this.megjegy1.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.megjegy1_KeyUp);
            // 
            // megjegyf2
            // 
            this.megjegyf2.AutoSize = true;
            this.megjegyf2.BackColor = System.Drawing.Color.Transparent;
            this.megjegyf2.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.megjegyf2.Location = new global::System.Drawing.Point(24, 321);
            this.megjegyf2.Name = "megjegyf2";
            this.megjegyf2.Size = new global::System.Drawing.Size(101, 13);
            this.megjegyf2.TabIndex = 61;
            this.megjegyf2.Text = "Megjegyzés: (blokk)";
            // 
            // megjegy2
            // 
            this.megjegy2.AutoCompleteMode = global::System.Windows.Forms.AutoCompleteMode.Suggest;
            this.megjegy2.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.megjegy2.Location = new global::System.Drawing.Point(137, 318);
            this.megjegy2.Name = "megjegy2";
            this.megjegy2.Size = new global::System.Drawing.Size(253, 20);
            this.megjegy2.TabIndex = 22;
            this.megjegy2.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.megjegy2_KeyDown);
            this.megjegy2.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.megjegy2_KeyUp);
            // 
            // kerszamla
            // 
            this.kerszamla.AutoSize = true;
            this.kerszamla.Location = new global::System.Drawing.Point(407, 143);
            this.kerszamla.Name = "kerszamla";
            this.kerszamla.Size = new global::System.Drawing.Size(83, 17);
            this.kerszamla.TabIndex = 63;
            this.kerszamla.Text = "Kér számlát!";
            this.kerszamla.UseVisualStyleBackColor = true;
            // 
            // extra
            // 
            this.extra.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.extra.Location = new global::System.Drawing.Point(652, 288);
            this.extra.Multiline = true;
            this.extra.Name = "extra";
            this.extra.Size = new global::System.Drawing.Size(240, 48);
            this.extra.TabIndex = 72;
            // 
            // extraf
            // 
            this.extraf.AutoSize = true;
            this.extraf.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.extraf.Location = new global::System.Drawing.Point(434, 53);
            this.extraf.Name = "extraf";
            this.extraf.Size = new global::System.Drawing.Size(87, 17);
            this.extraf.TabIndex = 73;
            this.extraf.Text = "Megjegyzés:";
            // 
            // darabf
            // 
            this.darabf.AutoSize = true;
            this.darabf.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.darabf.Location = new global::System.Drawing.Point(649, 339);
            this.darabf.Name = "darabf";
            this.darabf.Size = new global::System.Drawing.Size(51, 17);
            this.darabf.TabIndex = 74;
            this.darabf.Text = "Darab:";
            // 
            // darabmezo
            // 
            this.darabmezo.Location = new global::System.Drawing.Point(706, 339);
            this.darabmezo.Name = "darabmezo";
            this.darabmezo.Size = new global::System.Drawing.Size(57, 20);
            this.darabmezo.TabIndex = 75;
            this.darabmezo.TextChanged += new global::System.EventHandler(this.darabmezo_TextChanged);
            this.darabmezo.Enter += new global::System.EventHandler(this.darabmezo_Enter);
            this.darabmezo.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.darabmezo_KeyDown);
            this.darabmezo.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.darabmezo_KeyPress);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new global::System.EventHandler(this.timer1_Tick);
            // 
            // ugyfelmod
            // 
            this.ugyfelmod.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("ugyfelmod.BackgroundImage")));
            this.ugyfelmod.FlatStyle = FlatStyle.Flat;
            this.ugyfelmod.ForeColor = System.Drawing.Color.White;
            this.ugyfelmod.Location = new global::System.Drawing.Point(396, 288);
            this.ugyfelmod.MaximumSize = new global::System.Drawing.Size(500, 51);
            this.ugyfelmod.MinimumSize = new global::System.Drawing.Size(0, 51);
            this.ugyfelmod.Name = "ugyfelmod";
            this.ugyfelmod.Size = new global::System.Drawing.Size(96, 51);
            this.ugyfelmod.TabIndex = 47;
            this.ugyfelmod.Text = "Ügyfél módosítása";
            this.ugyfelmod.UseVisualStyleBackColor = true;
            this.ugyfelmod.Click += new global::System.EventHandler(this.gomb511_Click_1);
            // 
            // cimmezo
            // 
            this.cimmezo.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("cimmezo.BackgroundImage")));
            this.cimmezo.FlatStyle = FlatStyle.Flat;
            this.cimmezo.ForeColor = System.Drawing.Color.White;
            this.cimmezo.Location = new global::System.Drawing.Point(498, 228);
            this.cimmezo.MaximumSize = new global::System.Drawing.Size(500, 51);
            this.cimmezo.MinimumSize = new global::System.Drawing.Size(0, 51);
            this.cimmezo.Name = "cimmezo";
            this.cimmezo.Size = new global::System.Drawing.Size(96, 51);
            this.cimmezo.TabIndex = 46;
            this.cimmezo.Text = "Cím mezők törlése";
            this.cimmezo.UseVisualStyleBackColor = true;
            this.cimmezo.Click += new global::System.EventHandler(this.gomb511_Click);
            // 
            // modositok
            // 
            this.modositok.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("modositok.BackgroundImage")));
            this.modositok.FlatStyle = FlatStyle.Flat;
            this.modositok.ForeColor = System.Drawing.Color.White;
            this.modositok.Location = new global::System.Drawing.Point(736, 461);
            this.modositok.MaximumSize = new global::System.Drawing.Size(500, 51);
            this.modositok.MinimumSize = new global::System.Drawing.Size(0, 51);
            this.modositok.Name = "modositok";
            this.modositok.Size = new global::System.Drawing.Size(80, 51);
            this.modositok.TabIndex = 45;
            this.modositok.Text = "Módosítók";
            this.modositok.UseVisualStyleBackColor = true;
            this.modositok.Click += new global::System.EventHandler(this.modositok_Click);
            // 
            // torles
            // 
            this.torles.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("torles.BackgroundImage")));
            this.torles.FlatStyle = FlatStyle.Flat;
            this.torles.ForeColor = System.Drawing.Color.White;
            this.torles.Location = new global::System.Drawing.Point(822, 253);
            this.torles.MaximumSize = new global::System.Drawing.Size(500, 51);
            this.torles.MinimumSize = new global::System.Drawing.Size(0, 51);
            this.torles.Name = "torles";
            this.torles.Size = new global::System.Drawing.Size(80, 51);
            this.torles.TabIndex = 44;
            this.torles.Text = "Törlés";
            this.torles.UseVisualStyleBackColor = true;
            this.torles.Click += new global::System.EventHandler(this.torles_Click);
            // 
            // kedvezmenygomb
            // 
            this.kedvezmenygomb.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("kedvezmenygomb.BackgroundImage")));
            this.kedvezmenygomb.FlatStyle = FlatStyle.Flat;
            this.kedvezmenygomb.ForeColor = System.Drawing.Color.White;
            this.kedvezmenygomb.Location = new global::System.Drawing.Point(822, 461);
            this.kedvezmenygomb.MaximumSize = new global::System.Drawing.Size(500, 51);
            this.kedvezmenygomb.MinimumSize = new global::System.Drawing.Size(0, 51);
            this.kedvezmenygomb.Name = "kedvezmenygomb";
            this.kedvezmenygomb.Size = new global::System.Drawing.Size(80, 51);
            this.kedvezmenygomb.TabIndex = 43;
            this.kedvezmenygomb.Text = "Kedvezmény";
            this.kedvezmenygomb.UseVisualStyleBackColor = true;
            this.kedvezmenygomb.Click += new global::System.EventHandler(this.kedvezmeny_Click);
            // 
            // pbtn4
            // 
            this.pbtn4.Location = new global::System.Drawing.Point(688, 527);
            this.pbtn4.Name = "pbtn4";
            this.pbtn4.Size = new global::System.Drawing.Size(75, 23);
            this.pbtn4.TabIndex = 40;
            this.pbtn4.Text = "Utolsó";
            this.pbtn4.UseVisualStyleBackColor = true;
            this.pbtn4.Click += new global::System.EventHandler(this.pbtn4_Click);
            // 
            // pbtn3
            // 
            this.pbtn3.Location = new global::System.Drawing.Point(587, 527);
            this.pbtn3.Name = "pbtn3";
            this.pbtn3.Size = new global::System.Drawing.Size(75, 23);
            this.pbtn3.TabIndex = 42;
            this.pbtn3.Text = "Következő oldal";
            this.pbtn3.UseVisualStyleBackColor = true;
            this.pbtn3.Click += new global::System.EventHandler(this.pbtn3_Click);
            // 
            // pbtn2
            // 
            this.pbtn2.Location = new global::System.Drawing.Point(115, 527);
            this.pbtn2.Name = "pbtn2";
            this.pbtn2.Size = new global::System.Drawing.Size(75, 23);
            this.pbtn2.TabIndex = 39;
            this.pbtn2.Text = "Előző";
            this.pbtn2.UseVisualStyleBackColor = true;
            this.pbtn2.Click += new global::System.EventHandler(this.pbtn2_Click);
            // 
            // pbtn1
            // 
            this.pbtn1.Location = new global::System.Drawing.Point(15, 527);
            this.pbtn1.Name = "pbtn1";
            this.pbtn1.Size = new global::System.Drawing.Size(75, 23);
            this.pbtn1.TabIndex = 38;
            this.pbtn1.Text = "Első";
            this.pbtn1.UseVisualStyleBackColor = true;
            this.pbtn1.Click += new global::System.EventHandler(this.pbtn1_Click);
            // 
            // fokategoriak
            // 
            this.fokategoriak.AllowUserToAddRows = false;
            this.fokategoriak.AllowUserToDeleteRows = false;
            this.fokategoriak.AllowUserToResizeColumns = false;
            this.fokategoriak.AllowUserToResizeRows = false;
            this.fokategoriak.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.fokategoriak.BackgroundColor = System.Drawing.Color.White;
            this.fokategoriak.BorderStyle = BorderStyle.None;
            this.fokategoriak.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.fokategoriak.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.fokategoriak.ColumnHeadersVisible = false;
            this.fokategoriak.Columns.AddRange(new DataGridViewColumn[] {
            this.fokatenev,
            this.fokategoriaid});
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.fokategoriak.DefaultCellStyle = dataGridViewCellStyle1;
            this.fokategoriak.Location = new global::System.Drawing.Point(34, 341);
            this.fokategoriak.Margin = new global::System.Windows.Forms.Padding(0);
            this.fokategoriak.MultiSelect = false;
            this.fokategoriak.Name = "fokategoriak";
            this.fokategoriak.RowHeadersVisible = false;
            this.fokategoriak.RowHeadersWidth = 70;
            this.fokategoriak.RowTemplate.Height = 70;
            this.fokategoriak.ScrollBars = ScrollBars.Vertical;
            this.fokategoriak.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.fokategoriak.Size = new global::System.Drawing.Size(327, 197);
            this.fokategoriak.TabIndex = 33;
            this.fokategoriak.TabStop = false;
            this.fokategoriak.CellClick += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.fokategoriak_CellClick);
            this.fokategoriak.CellContentClick += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.fokategoriak_CellContentClick);
            this.fokategoriak.SelectionChanged += new global::System.EventHandler(this.fokategoriak_SelectionChanged);
            this.fokategoriak.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.fokategoriak_KeyDown);
            this.fokategoriak.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.fokategoriak_MouseUp);
            // 
            // fokatenev
            // 
            this.fokatenev.HeaderText = "fokatenev";
            this.fokatenev.Name = "fokatenev";
            this.fokatenev.Resizable = DataGridViewTriState.True;
            this.fokatenev.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // fokategoriaid
            // 
            this.fokategoriaid.HeaderText = "fokategoriaid";
            this.fokategoriaid.Name = "fokategoriaid";
            this.fokategoriaid.Visible = false;
            // 
            // eldob
            // 
            this.eldob.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("eldob.BackgroundImage")));
            this.eldob.FlatStyle = FlatStyle.Flat;
            this.eldob.ForeColor = System.Drawing.Color.White;
            this.eldob.Location = new global::System.Drawing.Point(470, 492);
            this.eldob.MaximumSize = new global::System.Drawing.Size(500, 51);
            this.eldob.MinimumSize = new global::System.Drawing.Size(0, 51);
            this.eldob.Name = "eldob";
            this.eldob.Size = new global::System.Drawing.Size(80, 51);
            this.eldob.TabIndex = 30;
            this.eldob.Text = "Eldobás";
            this.eldob.UseVisualStyleBackColor = true;
            this.eldob.Click += new global::System.EventHandler(this.eldob_Click);
            // 
            // submit
            // 
            this.submit.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("submit.BackgroundImage")));
            this.submit.FlatStyle = FlatStyle.Flat;
            this.submit.ForeColor = System.Drawing.Color.White;
            this.submit.Location = new global::System.Drawing.Point(364, 492);
            this.submit.MaximumSize = new global::System.Drawing.Size(500, 51);
            this.submit.MinimumSize = new global::System.Drawing.Size(0, 51);
            this.submit.Name = "submit";
            this.submit.Size = new global::System.Drawing.Size(80, 51);
            this.submit.TabIndex = 29;
            this.submit.Text = "Elküldés";
            this.submit.UseVisualStyleBackColor = true;
            this.submit.Click += new global::System.EventHandler(this.elkuldes);
            // 
            // mezotorles
            // 
            this.mezotorles.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("mezotorles.BackgroundImage")));
            this.mezotorles.FlatStyle = FlatStyle.Flat;
            this.mezotorles.ForeColor = System.Drawing.Color.White;
            this.mezotorles.Location = new global::System.Drawing.Point(396, 228);
            this.mezotorles.MaximumSize = new global::System.Drawing.Size(500, 51);
            this.mezotorles.MinimumSize = new global::System.Drawing.Size(0, 51);
            this.mezotorles.Name = "mezotorles";
            this.mezotorles.Size = new global::System.Drawing.Size(96, 51);
            this.mezotorles.TabIndex = 28;
            this.mezotorles.Text = "Mezők törlése";
            this.mezotorles.UseVisualStyleBackColor = true;
            this.mezotorles.Click += new global::System.EventHandler(this.mezotorles_Click);
            // 
            // adatmodos
            // 
            this.adatmodos.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("adatmodos.BackgroundImage")));
            this.adatmodos.FlatStyle = FlatStyle.Flat;
            this.adatmodos.ForeColor = System.Drawing.Color.White;
            this.adatmodos.Location = new global::System.Drawing.Point(624, 428);
            this.adatmodos.Margin = new global::System.Windows.Forms.Padding(0);
            this.adatmodos.MaximumSize = new global::System.Drawing.Size(500, 51);
            this.adatmodos.MinimumSize = new global::System.Drawing.Size(0, 51);
            this.adatmodos.Name = "adatmodos";
            this.adatmodos.Size = new global::System.Drawing.Size(92, 51);
            this.adatmodos.TabIndex = 27;
            this.adatmodos.Text = "Ügyfél módosítása";
            this.adatmodos.UseVisualStyleBackColor = true;
            this.adatmodos.Click += new global::System.EventHandler(this.adatmodos_Click);
            // 
            // ugyfelok
            // 
            this.ugyfelok.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("ugyfelok.BackgroundImage")));
            this.ugyfelok.FlatStyle = FlatStyle.Flat;
            this.ugyfelok.ForeColor = System.Drawing.Color.White;
            this.ugyfelok.Location = new global::System.Drawing.Point(498, 288);
            this.ugyfelok.MaximumSize = new global::System.Drawing.Size(500, 51);
            this.ugyfelok.MinimumSize = new global::System.Drawing.Size(0, 51);
            this.ugyfelok.Name = "ugyfelok";
            this.ugyfelok.Size = new global::System.Drawing.Size(96, 51);
            this.ugyfelok.TabIndex = 26;
            this.ugyfelok.Text = "Ok";
            this.ugyfelok.UseVisualStyleBackColor = true;
            this.ugyfelok.Click += new global::System.EventHandler(this.ugyfelok_Click);
            // 
            // cimek
            // 
            this.cimek.AllowUserToAddRows = false;
            this.cimek.AllowUserToDeleteRows = false;
            this.cimek.AllowUserToResizeColumns = false;
            this.cimek.AllowUserToResizeRows = false;
            this.cimek.BackgroundColor = System.Drawing.Color.White;
            this.cimek.BorderStyle = BorderStyle.Fixed3D;
            this.cimek.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.cimek.Columns.AddRange(new DataGridViewColumn[] {
            this.nev,
            this.telefon,
            this.Telefon2,
            this.telefon3,
            this.varosm,
            this.iranyszamm,
            this.utcam,
            this.hazszamm,
            this.emeletm,
            this.ajtom,
            this.kapucsengom,
            this.ugyfelidm,
            this.cimekidm,
            this.megjegyzesszamlam,
            this.megjegyzesblokkm,
            this.szamlacimm});
            this.cimek.Location = new global::System.Drawing.Point(15, 367);
            this.cimek.MultiSelect = false;
            this.cimek.Name = "cimek";
            this.cimek.ReadOnly = true;
            this.cimek.RowHeadersVisible = false;
            this.cimek.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.cimek.Size = new global::System.Drawing.Size(889, 150);
            this.cimek.TabIndex = 10;
            this.cimek.CellContentClick += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.cimek_CellContentClick);
            this.cimek.SelectionChanged += new global::System.EventHandler(this.cimek_SelectionChanged);
            this.cimek.Click += new global::System.EventHandler(this.cimek_Click);
            // 
            // nev
            // 
            this.nev.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.nev.DefaultCellStyle = dataGridViewCellStyle2;
            this.nev.HeaderText = "Név";
            this.nev.MinimumWidth = 150;
            this.nev.Name = "nev";
            this.nev.ReadOnly = true;
            // 
            // telefon
            // 
            this.telefon.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.telefon.DefaultCellStyle = dataGridViewCellStyle3;
            this.telefon.HeaderText = "Telefon";
            this.telefon.Name = "telefon";
            this.telefon.ReadOnly = true;
            this.telefon.Visible = false;
            // 
            // Telefon2
            // 
            this.Telefon2.HeaderText = "telefon2";
            this.Telefon2.Name = "Telefon2";
            this.Telefon2.ReadOnly = true;
            this.Telefon2.Visible = false;
            // 
            // telefon3
            // 
            this.telefon3.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.telefon3.DefaultCellStyle = dataGridViewCellStyle4;
            this.telefon3.HeaderText = "Telefon";
            this.telefon3.Name = "telefon3";
            this.telefon3.ReadOnly = true;
            this.telefon3.Width = 68;
            // 
            // varosm
            // 
            this.varosm.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            this.varosm.DefaultCellStyle = dataGridViewCellStyle5;
            this.varosm.HeaderText = "Város";
            this.varosm.Name = "varosm";
            this.varosm.ReadOnly = true;
            this.varosm.Width = 59;
            // 
            // iranyszamm
            // 
            this.iranyszamm.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.iranyszamm.HeaderText = "Irsz.";
            this.iranyszamm.Name = "iranyszamm";
            this.iranyszamm.ReadOnly = true;
            this.iranyszamm.Width = 51;
            // 
            // utcam
            // 
            this.utcam.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            this.utcam.DefaultCellStyle = dataGridViewCellStyle6;
            this.utcam.HeaderText = "Utca";
            this.utcam.Name = "utcam";
            this.utcam.ReadOnly = true;
            this.utcam.Width = 55;
            // 
            // hazszamm
            // 
            this.hazszamm.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            this.hazszamm.DefaultCellStyle = dataGridViewCellStyle7;
            this.hazszamm.HeaderText = "Házszám";
            this.hazszamm.Name = "hazszamm";
            this.hazszamm.ReadOnly = true;
            this.hazszamm.Width = 75;
            // 
            // emeletm
            // 
            this.emeletm.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.True;
            this.emeletm.DefaultCellStyle = dataGridViewCellStyle8;
            this.emeletm.HeaderText = "Emelet";
            this.emeletm.Name = "emeletm";
            this.emeletm.ReadOnly = true;
            this.emeletm.Width = 64;
            // 
            // ajtom
            // 
            this.ajtom.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            this.ajtom.DefaultCellStyle = dataGridViewCellStyle9;
            this.ajtom.HeaderText = "Ajtó";
            this.ajtom.Name = "ajtom";
            this.ajtom.ReadOnly = true;
            this.ajtom.Width = 50;
            // 
            // kapucsengom
            // 
            this.kapucsengom.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle10.WrapMode = DataGridViewTriState.True;
            this.kapucsengom.DefaultCellStyle = dataGridViewCellStyle10;
            this.kapucsengom.HeaderText = "Kapucsengő";
            this.kapucsengom.Name = "kapucsengom";
            this.kapucsengom.ReadOnly = true;
            this.kapucsengom.Width = 92;
            // 
            // ugyfelidm
            // 
            this.ugyfelidm.HeaderText = "ugyfelid";
            this.ugyfelidm.Name = "ugyfelidm";
            this.ugyfelidm.ReadOnly = true;
            this.ugyfelidm.Visible = false;
            // 
            // cimekidm
            // 
            this.cimekidm.HeaderText = "cimekid";
            this.cimekidm.Name = "cimekidm";
            this.cimekidm.ReadOnly = true;
            this.cimekidm.Visible = false;
            // 
            // megjegyzesszamlam
            // 
            this.megjegyzesszamlam.HeaderText = "megjegyzesszamlam";
            this.megjegyzesszamlam.Name = "megjegyzesszamlam";
            this.megjegyzesszamlam.ReadOnly = true;
            this.megjegyzesszamlam.Visible = false;
            // 
            // megjegyzesblokkm
            // 
            this.megjegyzesblokkm.HeaderText = "megjegyzesblokkm";
            this.megjegyzesblokkm.Name = "megjegyzesblokkm";
            this.megjegyzesblokkm.ReadOnly = true;
            this.megjegyzesblokkm.Visible = false;
            // 
            // szamlacimm
            // 
            this.szamlacimm.HeaderText = "szamlacimm";
            this.szamlacimm.Name = "szamlacimm";
            this.szamlacimm.ReadOnly = true;
            this.szamlacimm.Visible = false;
            // 
            // rendeleslista
            // 
            this.rendeleslista.AllowUserToAddRows = false;
            this.rendeleslista.AllowUserToDeleteRows = false;
            this.rendeleslista.AllowUserToResizeColumns = false;
            this.rendeleslista.AllowUserToResizeRows = false;
            this.rendeleslista.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.rendeleslista.BackgroundColor = System.Drawing.Color.White;
            this.rendeleslista.BorderStyle = BorderStyle.Fixed3D;
            this.rendeleslista.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            this.rendeleslista.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rendeleslista.ColumnHeadersVisible = false;
            this.rendeleslista.Columns.AddRange(new DataGridViewColumn[] {
            this.termekid,
            this.tkiszid,
            this.darab,
            this.termeknev,
            this.termeknevmodossal,
            this.modosnev,
            this.mis,
            this.kiszerelesnev,
            this.termekar,
            this.termeknev_eredeti,
            this.fizetar,
            this.fizetarmodossal,
            this.modositokm,
            this.modositoar,
            this.teljesmodositoar,
            this.extramodos,
            this.mrendelesid,
            this.afa_ertek});
            this.rendeleslista.Location = new global::System.Drawing.Point(652, 75);
            this.rendeleslista.Name = "rendeleslista";
            this.rendeleslista.ReadOnly = true;
            this.rendeleslista.RowHeadersVisible = false;
            this.rendeleslista.ScrollBars = ScrollBars.Vertical;
            this.rendeleslista.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.rendeleslista.Size = new global::System.Drawing.Size(240, 150);
            this.rendeleslista.TabIndex = 3;
            this.rendeleslista.TabStop = false;
            this.rendeleslista.SelectionChanged += new global::System.EventHandler(this.rendeleslista_SelectionChanged);
            // 
            // termekid
            // 
            this.termekid.HeaderText = "termekid";
            this.termekid.Name = "termekid";
            this.termekid.ReadOnly = true;
            this.termekid.Visible = false;
            // 
            // tkiszid
            // 
            this.tkiszid.HeaderText = "tkiszid";
            this.tkiszid.Name = "tkiszid";
            this.tkiszid.ReadOnly = true;
            this.tkiszid.Visible = false;
            // 
            // darab
            // 
            this.darab.HeaderText = "darab";
            this.darab.Name = "darab";
            this.darab.ReadOnly = true;
            this.darab.Resizable = DataGridViewTriState.False;
            this.darab.Width = 30;
            // 
            // termeknev
            // 
            this.termeknev.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.WrapMode = DataGridViewTriState.True;
            this.termeknev.DefaultCellStyle = dataGridViewCellStyle11;
            this.termeknev.HeaderText = "termeknev";
            this.termeknev.Name = "termeknev";
            this.termeknev.ReadOnly = true;
            this.termeknev.Visible = false;
            // 
            // termeknevmodossal
            // 
            this.termeknevmodossal.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle12.WrapMode = DataGridViewTriState.True;
            this.termeknevmodossal.DefaultCellStyle = dataGridViewCellStyle12;
            this.termeknevmodossal.HeaderText = "termeknevmodossal";
            this.termeknevmodossal.Name = "termeknevmodossal";
            this.termeknevmodossal.ReadOnly = true;
            // 
            // modosnev
            // 
            this.modosnev.HeaderText = "modosnev";
            this.modosnev.Name = "modosnev";
            this.modosnev.ReadOnly = true;
            this.modosnev.Visible = false;
            // 
            // mis
            // 
            this.mis.HeaderText = "mis";
            this.mis.Name = "mis";
            this.mis.ReadOnly = true;
            this.mis.Visible = false;
            // 
            // kiszerelesnev
            // 
            this.kiszerelesnev.HeaderText = "kiszerelesnev";
            this.kiszerelesnev.Name = "kiszerelesnev";
            this.kiszerelesnev.ReadOnly = true;
            this.kiszerelesnev.Resizable = DataGridViewTriState.False;
            this.kiszerelesnev.Width = 50;
            // 
            // termekar
            // 
            this.termekar.HeaderText = "termekar";
            this.termekar.Name = "termekar";
            this.termekar.ReadOnly = true;
            this.termekar.Visible = false;
            this.termekar.Width = 50;
            // 
            // termeknev_eredeti
            // 
            this.termeknev_eredeti.HeaderText = "termeknev_eredeti";
            this.termeknev_eredeti.Name = "termeknev_eredeti";
            this.termeknev_eredeti.ReadOnly = true;
            this.termeknev_eredeti.Visible = false;
            // 
            // fizetar
            // 
            this.fizetar.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.fizetar.HeaderText = "fizetar";
            this.fizetar.Name = "fizetar";
            this.fizetar.ReadOnly = true;
            this.fizetar.Visible = false;
            // 
            // fizetarmodossal
            // 
            this.fizetarmodossal.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.fizetarmodossal.HeaderText = "fizetarmodossal";
            this.fizetarmodossal.Name = "fizetarmodossal";
            this.fizetarmodossal.ReadOnly = true;
            this.fizetarmodossal.Width = 5;
            // 
            // modositokm
            // 
            this.modositokm.HeaderText = "modositokm";
            this.modositokm.Name = "modositokm";
            this.modositokm.ReadOnly = true;
            this.modositokm.Visible = false;
            // 
            // modositoar
            // 
            this.modositoar.HeaderText = "modositoar";
            this.modositoar.Name = "modositoar";
            this.modositoar.ReadOnly = true;
            this.modositoar.Visible = false;
            // 
            // teljesmodositoar
            // 
            this.teljesmodositoar.HeaderText = "teljesmodositoar";
            this.teljesmodositoar.Name = "teljesmodositoar";
            this.teljesmodositoar.ReadOnly = true;
            this.teljesmodositoar.Visible = false;
            // 
            // extramodos
            // 
            this.extramodos.HeaderText = "extramodos";
            this.extramodos.Name = "extramodos";
            this.extramodos.ReadOnly = true;
            this.extramodos.Visible = false;
            // 
            // mrendelesid
            // 
            this.mrendelesid.HeaderText = "masztalrendelesid";
            this.mrendelesid.Name = "mrendelesid";
            this.mrendelesid.ReadOnly = true;
            this.mrendelesid.Visible = false;
            // 
            // afa_ertek
            // 
            this.afa_ertek.HeaderText = "afa_ertek";
            this.afa_ertek.Name = "afa_ertek";
            this.afa_ertek.ReadOnly = true;
            this.afa_ertek.Visible = false;
            // 
            // termektabla
            // 
            this.termektabla.AllowUserToAddRows = false;
            this.termektabla.AllowUserToDeleteRows = false;
            this.termektabla.AllowUserToResizeColumns = false;
            this.termektabla.AllowUserToResizeRows = false;
            this.termektabla.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.termektabla.BackgroundColor = System.Drawing.Color.White;
            this.termektabla.BorderStyle = BorderStyle.None;
            this.termektabla.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.termektabla.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.termektabla.ColumnHeadersVisible = false;
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = SystemColors.Window;
            dataGridViewCellStyle13.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle13.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle13.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = DataGridViewTriState.True;
            this.termektabla.DefaultCellStyle = dataGridViewCellStyle13;
            this.termektabla.Location = new global::System.Drawing.Point(609, 53);
            this.termektabla.Margin = new global::System.Windows.Forms.Padding(0);
            this.termektabla.MultiSelect = false;
            this.termektabla.Name = "termektabla";
            this.termektabla.ReadOnly = true;
            this.termektabla.RowHeadersVisible = false;
            this.termektabla.RowHeadersWidth = 70;
            this.termektabla.RowTemplate.Height = 70;
            this.termektabla.ScrollBars = ScrollBars.Vertical;
            this.termektabla.Size = new global::System.Drawing.Size(327, 197);
            this.termektabla.TabIndex = 1;
            this.termektabla.TabStop = false;
            this.termektabla.CellContentClick += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.termektabla_CellContentClick);
            this.termektabla.CellContentDoubleClick += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.termektabla_CellContentDoubleClick);
            this.termektabla.SelectionChanged += new global::System.EventHandler(this.termektabla_SelectionChanged);
            this.termektabla.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.termektabla_KeyDown);
            // 
            // termek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new global::System.Drawing.Size(929, 562);
            this.Controls.Add(this.darabmezo);
            this.Controls.Add(this.darabf);
            this.Controls.Add(this.extraf);
            this.Controls.Add(this.extra);
            this.Controls.Add(this.kerszamla);
            this.Controls.Add(this.megjegy2);
            this.Controls.Add(this.megjegyf2);
            this.Controls.Add(this.megjegy1);
            this.Controls.Add(this.megjegyf1);
            this.Controls.Add(this.szamlacim);
            this.Controls.Add(this.szamlacimf);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.monthCalendar1);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.etteremfield);
            this.Controls.Add(this.etteremlista);
            this.Controls.Add(this.ugyfelmod);
            this.Controls.Add(this.cimmezo);
            this.Controls.Add(this.modositok);
            this.Controls.Add(this.torles);
            this.Controls.Add(this.kedvezmenygomb);
            this.Controls.Add(this.pbtn4);
            this.Controls.Add(this.pbtn3);
            this.Controls.Add(this.oldalszam);
            this.Controls.Add(this.pbtn2);
            this.Controls.Add(this.pbtn1);
            this.Controls.Add(this.futardij);
            this.Controls.Add(this.futardijf);
            this.Controls.Add(this.iranyszam);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.vonal1);
            this.Controls.Add(this.fokategoriak);
            this.Controls.Add(this.penznem);
            this.Controls.Add(this.penznemf);
            this.Controls.Add(this.eldob);
            this.Controls.Add(this.submit);
            this.Controls.Add(this.mezotorles);
            this.Controls.Add(this.adatmodos);
            this.Controls.Add(this.telefonszam2);
            this.Controls.Add(this.ugyfelok);
            this.Controls.Add(this.cimek);
            this.Controls.Add(this.futar);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.futarf);
            this.Controls.Add(this.kapucsengo);
            this.Controls.Add(this.varos);
            this.Controls.Add(this.termekkeresof);
            this.Controls.Add(this.ajto);
            this.Controls.Add(this.vegosszeg);
            this.Controls.Add(this.ugyfelnev);
            this.Controls.Add(this.vegosszegf);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.rendeleslista);
            this.Controls.Add(this.utca);
            this.Controls.Add(this.termekkereso);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.termektabla);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.emelet);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.telefonszam);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.hazszam);
            this.Controls.Add(this.label3);
            this.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new global::System.Drawing.Size(945, 600);
            this.Name = "termek";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Rendelés";
            this.Load += new global::System.EventHandler(this.termek_Load);
            this.TextChanged += new global::System.EventHandler(this.termek_TextChanged);
            this.Paint += new global::System.Windows.Forms.PaintEventHandler(this.termek_Paint);
            this.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.termek_KeyDown);
            this.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.termek_MouseMove);
            this.Resize += new global::System.EventHandler(this.termek_Resize);
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.fokategoriak)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cimek)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rendeleslista)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.termektabla)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
