namespace RalnoBex
{
    partial class netpincer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the resources used by the form.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(netpincer));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.vegosszf1 = new System.Windows.Forms.Label();
            this.vegosszf2 = new System.Windows.Forms.Label();
            this.vegossz2 = new System.Windows.Forms.Label();
            this.vegossz1 = new System.Windows.Forms.Label();
            this.iranyszam = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.telefonszam2 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.kapucsengo = new System.Windows.Forms.TextBox();
            this.varos = new System.Windows.Forms.TextBox();
            this.ajto = new System.Windows.Forms.TextBox();
            this.ugyfelnev = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.utca = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.emelet = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.telefonszam = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.hazszam = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.futardij = new System.Windows.Forms.TextBox();
            this.futardijf = new System.Windows.Forms.Label();
            this.penznem = new System.Windows.Forms.ComboBox();
            this.penznemf = new System.Windows.Forms.Label();
            this.extraf = new System.Windows.Forms.Label();
            this.mennyiidofield = new System.Windows.Forms.Label();
            this.mennyiido = new System.Windows.Forms.TextBox();
            this.extra = new System.Windows.Forms.TextBox();
            this.szamlacim = new System.Windows.Forms.TextBox();
            this.szamlacimf = new System.Windows.Forms.Label();
            this.fruittermekek = new RalnoBex.NonFocusDatagridview();
            this.fruitamount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fruitnev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.termekarr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fruitcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.termekkereses = new System.Windows.Forms.DataGridViewButtonColumn();
            this.fruittipus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.netpincermegsem = new RalnoBex.Gomb51();
            this.netpincerok = new RalnoBex.Gomb51();
            this.netpincertermekek = new RalnoBex.NonFocusDatagridview();
            this.termekdarab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.termeknev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valodidarab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.fruittermekek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.netpincertermekek)).BeginInit();
            this.SuspendLayout();
            // 
            // vegosszf1
            // 
            this.vegosszf1.AutoSize = true;
            this.vegosszf1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.vegosszf1.Location = new System.Drawing.Point(275, 524);
            this.vegosszf1.Name = "vegosszf1";
            this.vegosszf1.Size = new System.Drawing.Size(92, 17);
            this.vegosszf1.TabIndex = 40;
            this.vegosszf1.Text = "Végösszeg:";
            // 
            // vegosszf2
            // 
            this.vegosszf2.AutoSize = true;
            this.vegosszf2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.vegosszf2.Location = new System.Drawing.Point(668, 524);
            this.vegosszf2.Name = "vegosszf2";
            this.vegosszf2.Size = new System.Drawing.Size(92, 17);
            this.vegosszf2.TabIndex = 41;
            this.vegosszf2.Text = "Végösszeg:";
            // 
            // vegossz2
            // 
            this.vegossz2.AutoSize = true;
            this.vegossz2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.vegossz2.Location = new System.Drawing.Point(751, 524);
            this.vegossz2.Name = "vegossz2";
            this.vegossz2.Size = new System.Drawing.Size(92, 17);
            this.vegossz2.TabIndex = 42;
            this.vegossz2.Text = "Végösszeg:";
            // 
            // vegossz1
            // 
            this.vegossz1.AutoSize = true;
            this.vegossz1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.vegossz1.Location = new System.Drawing.Point(332, 524);
            this.vegossz1.Name = "vegossz1";
            this.vegossz1.Size = new System.Drawing.Size(92, 17);
            this.vegossz1.TabIndex = 43;
            this.vegossz1.Text = "Végösszeg:";
            // 
            // iranyszam
            // 
            this.iranyszam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.iranyszam.Location = new System.Drawing.Point(524, 49);
            this.iranyszam.Name = "iranyszam";
            this.iranyszam.Size = new System.Drawing.Size(107, 20);
            this.iranyszam.TabIndex = 49;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label9.Location = new System.Drawing.Point(449, 52);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 13);
            this.label9.TabIndex = 62;
            this.label9.Text = "Irányítószám:";
            // 
            // telefonszam2
            // 
            this.telefonszam2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.telefonszam2.Location = new System.Drawing.Point(524, 19);
            this.telefonszam2.Name = "telefonszam2";
            this.telefonszam2.Size = new System.Drawing.Size(37, 20);
            this.telefonszam2.TabIndex = 44;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label8.Location = new System.Drawing.Point(450, 79);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 13);
            this.label8.TabIndex = 61;
            this.label8.Text = "Kapucsengő:";
            // 
            // kapucsengo
            // 
            this.kapucsengo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.kapucsengo.Location = new System.Drawing.Point(540, 76);
            this.kapucsengo.MaxLength = 255;
            this.kapucsengo.Name = "kapucsengo";
            this.kapucsengo.Size = new System.Drawing.Size(271, 20);
            this.kapucsengo.TabIndex = 57;
            // 
            // varos
            // 
            this.varos.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.varos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.varos.Location = new System.Drawing.Point(75, 49);
            this.varos.Name = "varos";
            this.varos.Size = new System.Drawing.Size(349, 20);
            this.varos.TabIndex = 48;
            // 
            // ajto
            // 
            this.ajto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ajto.Location = new System.Drawing.Point(222, 110);
            this.ajto.MaxLength = 255;
            this.ajto.Name = "ajto";
            this.ajto.Size = new System.Drawing.Size(145, 20);
            this.ajto.TabIndex = 56;
            // 
            // ugyfelnev
            // 
            this.ugyfelnev.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ugyfelnev.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ugyfelnev.Location = new System.Drawing.Point(75, 19);
            this.ugyfelnev.Name = "ugyfelnev";
            this.ugyfelnev.Size = new System.Drawing.Size(349, 20);
            this.ugyfelnev.TabIndex = 46;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.Location = new System.Drawing.Point(188, 113);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 13);
            this.label7.TabIndex = 60;
            this.label7.Text = "Ajtó:";
            // 
            // utca
            // 
            this.utca.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.utca.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.utca.Location = new System.Drawing.Point(75, 80);
            this.utca.MaxLength = 255;
            this.utca.Name = "utca";
            this.utca.Size = new System.Drawing.Size(349, 20);
            this.utca.TabIndex = 51;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(22, 113);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 13);
            this.label6.TabIndex = 59;
            this.label6.Text = "Emelet:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(22, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 47;
            this.label1.Text = "Név:";
            // 
            // emelet
            // 
            this.emelet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.emelet.Location = new System.Drawing.Point(75, 110);
            this.emelet.MaxLength = 255;
            this.emelet.Name = "emelet";
            this.emelet.Size = new System.Drawing.Size(87, 20);
            this.emelet.TabIndex = 54;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(448, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 55;
            this.label4.Text = "Telefonszám:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(22, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 50;
            this.label2.Text = "Város:";
            // 
            // telefonszam
            // 
            this.telefonszam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.telefonszam.Location = new System.Drawing.Point(578, 19);
            this.telefonszam.Name = "telefonszam";
            this.telefonszam.Size = new System.Drawing.Size(233, 20);
            this.telefonszam.TabIndex = 45;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(640, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 13);
            this.label5.TabIndex = 58;
            this.label5.Text = "Házszám:";
            // 
            // hazszam
            // 
            this.hazszam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.hazszam.Location = new System.Drawing.Point(704, 49);
            this.hazszam.MaxLength = 255;
            this.hazszam.Name = "hazszam";
            this.hazszam.Size = new System.Drawing.Size(107, 20);
            this.hazszam.TabIndex = 53;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(22, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 52;
            this.label3.Text = "Utca:";
            // 
            // futardij
            // 
            this.futardij.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.futardij.Location = new System.Drawing.Point(75, 141);
            this.futardij.Name = "futardij";
            this.futardij.Size = new System.Drawing.Size(116, 20);
            this.futardij.TabIndex = 64;
            // 
            // futardijf
            // 
            this.futardijf.AutoSize = true;
            this.futardijf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.futardijf.Location = new System.Drawing.Point(23, 144);
            this.futardijf.Name = "futardijf";
            this.futardijf.Size = new System.Drawing.Size(46, 13);
            this.futardijf.TabIndex = 63;
            this.futardijf.Text = "Futárdíj:";
            // 
            // penznem
            // 
            this.penznem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.penznem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.penznem.FormattingEnabled = true;
            this.penznem.Location = new System.Drawing.Point(303, 141);
            this.penznem.Name = "penznem";
            this.penznem.Size = new System.Drawing.Size(198, 21);
            this.penznem.TabIndex = 66;
            this.penznem.TabStop = false;
            // 
            // penznemf
            // 
            this.penznemf.AutoSize = true;
            this.penznemf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.penznemf.Location = new System.Drawing.Point(216, 144);
            this.penznemf.Name = "penznemf";
            this.penznemf.Size = new System.Drawing.Size(71, 13);
            this.penznemf.TabIndex = 65;
            this.penznemf.Text = "Fizetőeszköz:";
            // 
            // extraf
            // 
            this.extraf.AutoSize = true;
            this.extraf.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.extraf.Location = new System.Drawing.Point(17, 556);
            this.extraf.Name = "extraf";
            this.extraf.Size = new System.Drawing.Size(98, 17);
            this.extraf.TabIndex = 67;
            this.extraf.Text = "Megjegyzés:";
            // 
            // mennyiidofield
            // 
            this.mennyiidofield.AutoSize = true;
            this.mennyiidofield.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mennyiidofield.Location = new System.Drawing.Point(17, 612);
            this.mennyiidofield.Name = "mennyiidofield";
            this.mennyiidofield.Size = new System.Drawing.Size(158, 17);
            this.mennyiidofield.TabIndex = 69;
            this.mennyiidofield.Text = "Aktiválási idő: (perc)";
            // 
            // mennyiido
            // 
            this.mennyiido.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mennyiido.Location = new System.Drawing.Point(191, 612);
            this.mennyiido.Name = "mennyiido";
            this.mennyiido.Size = new System.Drawing.Size(156, 20);
            this.mennyiido.TabIndex = 70;
            // 
            // extra
            // 
            this.extra.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.extra.Location = new System.Drawing.Point(121, 556);
            this.extra.Multiline = true;
            this.extra.Name = "extra";
            this.extra.Size = new System.Drawing.Size(690, 48);
            this.extra.TabIndex = 71;
            // 
            // szamlacim
            // 
            this.szamlacim.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.szamlacim.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.szamlacim.Location = new System.Drawing.Point(540, 107);
            this.szamlacim.MaxLength = 255;
            this.szamlacim.Multiline = true;
            this.szamlacim.Name = "szamlacim";
            this.szamlacim.Size = new System.Drawing.Size(271, 46);
            this.szamlacim.TabIndex = 73;
            // 
            // szamlacimf
            // 
            this.szamlacimf.AutoSize = true;
            this.szamlacimf.BackColor = System.Drawing.Color.Transparent;
            this.szamlacimf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.szamlacimf.Location = new System.Drawing.Point(450, 110);
            this.szamlacimf.Name = "szamlacimf";
            this.szamlacimf.Size = new System.Drawing.Size(65, 13);
            this.szamlacimf.TabIndex = 72;
            this.szamlacimf.Text = "Számla cím:";
            // 
            // fruittermekek
            // 
            this.fruittermekek.AllowUserToAddRows = false;
            this.fruittermekek.AllowUserToDeleteRows = false;
            this.fruittermekek.AllowUserToResizeColumns = false;
            this.fruittermekek.AllowUserToResizeRows = false;
            this.fruittermekek.BackgroundColor = System.Drawing.Color.White;
            this.fruittermekek.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fruittermekek.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.fruittermekek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.fruittermekek.ColumnHeadersVisible = false;
            this.fruittermekek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fruitamount,
            this.fruitnev,
            this.termekarr,
            this.fruitcode,
            this.termekkereses,
            this.fruittipus});
            this.fruittermekek.Location = new System.Drawing.Point(428, 178);
            this.fruittermekek.MultiSelect = false;
            this.fruittermekek.Name = "fruittermekek";
            this.fruittermekek.ReadOnly = true;
            this.fruittermekek.RowHeadersVisible = false;
            this.fruittermekek.RowTemplate.Height = 25;
            this.fruittermekek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.fruittermekek.Size = new System.Drawing.Size(383, 343);
            this.fruittermekek.TabIndex = 39;
            this.fruittermekek.TabStop = false;
            this.fruittermekek.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.fruittermekek_CellContentClick);
            // 
            // fruitamount
            // 
            this.fruitamount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.fruitamount.HeaderText = "Darab";
            this.fruitamount.Name = "fruitamount";
            this.fruitamount.ReadOnly = true;
            this.fruitamount.Width = 5;
            // 
            // fruitnev
            // 
            this.fruitnev.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.fruitnev.DefaultCellStyle = dataGridViewCellStyle1;
            this.fruitnev.HeaderText = "Terméknév";
            this.fruitnev.Name = "fruitnev";
            this.fruitnev.ReadOnly = true;
            // 
            // termekarr
            // 
            this.termekarr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.termekarr.HeaderText = "Ár";
            this.termekarr.Name = "termekarr";
            this.termekarr.ReadOnly = true;
            this.termekarr.Width = 5;
            // 
            // fruitcode
            // 
            this.fruitcode.HeaderText = "code";
            this.fruitcode.Name = "fruitcode";
            this.fruitcode.ReadOnly = true;
            this.fruitcode.Visible = false;
            // 
            // termekkereses
            // 
            this.termekkereses.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.termekkereses.HeaderText = "termekkereses";
            this.termekkereses.Name = "termekkereses";
            this.termekkereses.ReadOnly = true;
            this.termekkereses.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.termekkereses.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.termekkereses.Width = 5;
            // 
            // fruittipus
            // 
            this.fruittipus.HeaderText = "fruittipus";
            this.fruittipus.Name = "fruittipus";
            this.fruittipus.ReadOnly = true;
            this.fruittipus.Visible = false;
            // 
            // netpincermegsem
            // 
            this.netpincermegsem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("netpincermegsem.BackgroundImage")));
            this.netpincermegsem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.netpincermegsem.ForeColor = System.Drawing.Color.White;
            this.netpincermegsem.Location = new System.Drawing.Point(601, 634);
            this.netpincermegsem.Margin = new System.Windows.Forms.Padding(0);
            this.netpincermegsem.MaximumSize = new System.Drawing.Size(500, 51);
            this.netpincermegsem.MinimumSize = new System.Drawing.Size(0, 51);
            this.netpincermegsem.Name = "netpincermegsem";
            this.netpincermegsem.Size = new System.Drawing.Size(92, 51);
            this.netpincermegsem.TabIndex = 38;
            this.netpincermegsem.Text = "Elvet";
            this.netpincermegsem.UseVisualStyleBackColor = true;
            this.netpincermegsem.Click += new System.EventHandler(this.gomb512_Click);
            // 
            // netpincerok
            // 
            this.netpincerok.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("netpincerok.BackgroundImage")));
            this.netpincerok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.netpincerok.ForeColor = System.Drawing.Color.White;
            this.netpincerok.Location = new System.Drawing.Point(719, 634);
            this.netpincerok.Margin = new System.Windows.Forms.Padding(0);
            this.netpincerok.MaximumSize = new System.Drawing.Size(500, 51);
            this.netpincerok.MinimumSize = new System.Drawing.Size(0, 51);
            this.netpincerok.Name = "netpincerok";
            this.netpincerok.Size = new System.Drawing.Size(92, 51);
            this.netpincerok.TabIndex = 37;
            this.netpincerok.Text = "Ok";
            this.netpincerok.UseVisualStyleBackColor = true;
            this.netpincerok.Click += new System.EventHandler(this.gomb511_Click);
            // 
            // netpincertermekek
            // 
            this.netpincertermekek.AllowUserToAddRows = false;
            this.netpincertermekek.AllowUserToDeleteRows = false;
            this.netpincertermekek.AllowUserToResizeColumns = false;
            this.netpincertermekek.AllowUserToResizeRows = false;
            this.netpincertermekek.BackgroundColor = System.Drawing.Color.White;
            this.netpincertermekek.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.netpincertermekek.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.netpincertermekek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.netpincertermekek.ColumnHeadersVisible = false;
            this.netpincertermekek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.termekdarab,
            this.termeknev,
            this.ar,
            this.code,
            this.valodidarab});
            this.netpincertermekek.Location = new System.Drawing.Point(20, 178);
            this.netpincertermekek.MultiSelect = false;
            this.netpincertermekek.Name = "netpincertermekek";
            this.netpincertermekek.ReadOnly = true;
            this.netpincertermekek.RowHeadersVisible = false;
            this.netpincertermekek.RowTemplate.Height = 25;
            this.netpincertermekek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.netpincertermekek.Size = new System.Drawing.Size(383, 343);
            this.netpincertermekek.TabIndex = 35;
            this.netpincertermekek.TabStop = false;
            // 
            // termekdarab
            // 
            this.termekdarab.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.termekdarab.HeaderText = "Darab";
            this.termekdarab.Name = "termekdarab";
            this.termekdarab.ReadOnly = true;
            this.termekdarab.Width = 5;
            // 
            // termeknev
            // 
            this.termeknev.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.termeknev.DefaultCellStyle = dataGridViewCellStyle2;
            this.termeknev.HeaderText = "Terméknév";
            this.termeknev.Name = "termeknev";
            this.termeknev.ReadOnly = true;
            // 
            // ar
            // 
            this.ar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ar.HeaderText = "Ár";
            this.ar.Name = "ar";
            this.ar.ReadOnly = true;
            this.ar.Width = 5;
            // 
            // code
            // 
            this.code.HeaderText = "code";
            this.code.Name = "code";
            this.code.ReadOnly = true;
            this.code.Visible = false;
            // 
            // valodidarab
            // 
            this.valodidarab.HeaderText = "valodidarab";
            this.valodidarab.Name = "valodidarab";
            this.valodidarab.ReadOnly = true;
            this.valodidarab.Visible = false;
            // 
            // netpincer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(834, 694);
            this.Controls.Add(this.szamlacim);
            this.Controls.Add(this.szamlacimf);
            this.Controls.Add(this.extra);
            this.Controls.Add(this.mennyiido);
            this.Controls.Add(this.mennyiidofield);
            this.Controls.Add(this.extraf);
            this.Controls.Add(this.penznem);
            this.Controls.Add(this.penznemf);
            this.Controls.Add(this.futardij);
            this.Controls.Add(this.futardijf);
            this.Controls.Add(this.iranyszam);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.telefonszam2);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.kapucsengo);
            this.Controls.Add(this.varos);
            this.Controls.Add(this.ajto);
            this.Controls.Add(this.ugyfelnev);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.utca);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.emelet);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.telefonszam);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.hazszam);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.vegossz1);
            this.Controls.Add(this.vegossz2);
            this.Controls.Add(this.vegosszf2);
            this.Controls.Add(this.vegosszf1);
            this.Controls.Add(this.fruittermekek);
            this.Controls.Add(this.netpincermegsem);
            this.Controls.Add(this.netpincerok);
            this.Controls.Add(this.netpincertermekek);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(850, 730);
            this.Name = "netpincer";
            this.Text = "Netpincér";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.netpincer_FormClosed);
            this.Load += new System.EventHandler(this.netpincer_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.netpincer_Paint);
            this.Resize += new System.EventHandler(this.netpincer_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.fruittermekek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.netpincertermekek)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn fruitamount;
        private System.Windows.Forms.DataGridViewTextBoxColumn fruitnev;
        private System.Windows.Forms.DataGridViewTextBoxColumn termekarr;
        private System.Windows.Forms.DataGridViewTextBoxColumn fruitcode;
        private System.Windows.Forms.DataGridViewButtonColumn termekkereses;
        private System.Windows.Forms.DataGridViewTextBoxColumn fruittipus;
        private System.Windows.Forms.DataGridViewTextBoxColumn termekdarab;
        private System.Windows.Forms.DataGridViewTextBoxColumn termeknev;
        private System.Windows.Forms.DataGridViewTextBoxColumn ar;
        private System.Windows.Forms.DataGridViewTextBoxColumn code;
        private System.Windows.Forms.DataGridViewTextBoxColumn valodidarab;
        private Gomb51 netpincerok;
        private Gomb51 netpincermegsem;
        private NonFocusDatagridview fruittermekek;
        private System.Windows.Forms.Label vegosszf1;
        private System.Windows.Forms.Label vegosszf2;
        private System.Windows.Forms.Label vegossz2;
        private System.Windows.Forms.Label vegossz1;
        private NonFocusDatagridview netpincertermekek;
        private System.Windows.Forms.TextBox iranyszam;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox telefonszam2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox kapucsengo;
        private System.Windows.Forms.TextBox varos;
        private System.Windows.Forms.TextBox ajto;
        private System.Windows.Forms.TextBox ugyfelnev;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox utca;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox emelet;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox telefonszam;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox hazszam;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox futardij;
        private System.Windows.Forms.Label futardijf;
        public System.Windows.Forms.ComboBox penznem;
        private System.Windows.Forms.Label penznemf;
        private System.Windows.Forms.Label extraf;
        private System.Windows.Forms.Label mennyiidofield;
        private System.Windows.Forms.TextBox mennyiido;
        private System.Windows.Forms.TextBox extra;
        private System.Windows.Forms.TextBox szamlacim;
        private System.Windows.Forms.Label szamlacimf;
    }
}
