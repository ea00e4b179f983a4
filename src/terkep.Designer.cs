namespace RalnoBex
{
    partial class terkep
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private bingmaps bingmaps;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(terkep));
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.bingmaps = new bingmaps();
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(723, 584);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "terkep";
            this.elementHost1.Child = this.bingmaps;
            // 
            // terkep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(723, 584);
            this.Controls.Add(this.elementHost1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "terkep";
            this.Text = "terkep";
            this.Load += new System.EventHandler(this.terkep_Load);
            this.ResumeLayout(false);
        }
    }
}
