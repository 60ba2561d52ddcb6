namespace dravalix.presentation.view.menu
{
    partial class ImkeyPurchase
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
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(756, 509);
            this.webBrowser1.TabIndex = 0;
            // 
            // ImkeyPurchase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(756, 509);
            this.Controls.Add(this.webBrowser1);
            this.Name = "ImkeyPurchase";
            this.Text = "ImkeyPurchase";
            this.Load += new System.EventHandler(this.ImkeyPurchase_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.WebBrowser webBrowser1;
    }
}
