namespace RalnoBex
{
    partial class kotelezomodos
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(kotelezomodos));
            this.kotok = new Gomb52();
            this.kotmegsem = new Gomb52();
            this.SuspendLayout();
            // 
            // kotok
            // 
            this.kotok.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("kotok.BackgroundImage")));
            this.kotok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kotok.ForeColor = System.Drawing.Color.White;
            this.kotok.Location = new System.Drawing.Point(302, 437);
            this.kotok.MaximumSize = new System.Drawing.Size(500, 51);
            this.kotok.MinimumSize = new System.Drawing.Size(0, 51);
            this.kotok.Name = "kotok";
            this.kotok.Size = new System.Drawing.Size(96, 51);
            this.kotok.TabIndex = 27;
            this.kotok.Text = "Ok";
            this.kotok.UseVisualStyleBackColor = true;
            this.kotok.Click += new System.EventHandler(this.kotok_Click);
            // 
            // kotmegsem
            // 
            this.kotmegsem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("kotmegsem.BackgroundImage")));
            this.kotmegsem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kotmegsem.ForeColor = System.Drawing.Color.White;
            this.kotmegsem.Location = new System.Drawing.Point(186, 437);
            this.kotmegsem.MaximumSize = new System.Drawing.Size(500, 51);
            this.kotmegsem.MinimumSize = new System.Drawing.Size(0, 51);
            this.kotmegsem.Name = "kotmegsem";
            this.kotmegsem.Size = new System.Drawing.Size(96, 51);
            this.kotmegsem.TabIndex = 28;
            this.kotmegsem.Text = "Mégsem";
            this.kotmegsem.UseVisualStyleBackColor = true;
            this.kotmegsem.Click += new System.EventHandler(this.kotmegsem_Click);
            // 
            // kotelezomodos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ClientSize = new System.Drawing.Size(500, 500);
            this.ControlBox = false;
            this.Controls.Add(this.kotmegsem);
            this.Controls.Add(this.kotok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "kotelezomodos";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "kotelezomodos";
            this.Load += new System.EventHandler(this.kotelezomodos_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.kotelezomodos_Paint);
            this.ResumeLayout(false);

        }

        #endregion

        private Gomb52 kotok;
        private Gomb52 kotmegsem;
    }
}
