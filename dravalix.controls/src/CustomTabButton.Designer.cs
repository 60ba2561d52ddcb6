namespace dravalix.controls
{
    partial class CustomTabButton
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.BackColor = System.Drawing.Color.Transparent;
            this.lblText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblText.Location = new System.Drawing.Point(0, 0);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(125, 40);
            this.lblText.TabIndex = 0;
            this.lblText.Text = "Text";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblText.Click += new System.EventHandler(this.lblText_Click);
            // 
            // CustomTabButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblText);
            this.Name = "CustomTabButton";
            this.Size = new System.Drawing.Size(125, 40);
            this.Load += new System.EventHandler(this.CustomTabButton_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucTabButton_Paint);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblText;
    }
}
