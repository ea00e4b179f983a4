namespace RalnoBex
{
    partial class uservalaszt
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label hatter1;
        private TranImage userimg;
        private System.Windows.Forms.Label usernevf;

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
            this.hatter1 = new System.Windows.Forms.Label();
            this.usernevf = new System.Windows.Forms.Label();
            this.userimg = new TranImage();
            ((System.ComponentModel.ISupportInitialize)(this.userimg)).BeginInit();
            this.SuspendLayout();
            // 
            // hatter1
            // 
            this.hatter1.Location = new System.Drawing.Point(0, 35);
            this.hatter1.Name = "hatter1";
            this.hatter1.Size = new System.Drawing.Size(100, 60);
            this.hatter1.TabIndex = 0;
            this.hatter1.Paint += new System.Windows.Forms.PaintEventHandler(this.label1_Paint);
            // 
            // usernevf
            // 
            this.usernevf.BackColor = System.Drawing.Color.Transparent;
            this.usernevf.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.usernevf.Location = new System.Drawing.Point(0, 35);
            this.usernevf.Name = "usernevf";
            this.usernevf.Size = new System.Drawing.Size(100, 30);
            this.usernevf.TabIndex = 2;
            this.usernevf.Text = "usernev";
            this.usernevf.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.usernevf.Click += new System.EventHandler(this.usernevf_Click);
            this.usernevf.MouseClick += new System.Windows.Forms.MouseEventHandler(this.usernevf_MouseClick);
            // 
            // userimg
            // 
            this.userimg.BackColor = System.Drawing.Color.Transparent;
            this.userimg.Location = new System.Drawing.Point(21, 0);
            this.userimg.Margin = new System.Windows.Forms.Padding(0);
            this.userimg.MaximumSize = new System.Drawing.Size(67, 67);
            this.userimg.MinimumSize = new System.Drawing.Size(67, 67);
            this.userimg.Name = "userimg";
            this.userimg.Size = new System.Drawing.Size(67, 67);
            this.userimg.TabIndex = 1;
            this.userimg.TabStop = false;
            // 
            // uservalaszt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.usernevf);
            this.Controls.Add(this.userimg);
            this.Controls.Add(this.hatter1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(100, 95);
            this.MinimumSize = new System.Drawing.Size(100, 95);
            this.Name = "uservalaszt";
            this.Size = new System.Drawing.Size(100, 95);
            this.Load += new System.EventHandler(this.uservalaszt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.userimg)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
