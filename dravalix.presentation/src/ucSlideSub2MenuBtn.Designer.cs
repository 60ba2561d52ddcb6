namespace dravalix.presentation.view
{
    partial class ucSlideSub2MenuBtn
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
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(16, 16);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(37, 37);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picIcon.TabIndex = 0;
            this.picIcon.TabStop = false;
            this.picIcon.Click += new System.EventHandler(this.picIcon_Click);
            this.picIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picIcon_MouseClick);
            this.picIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ucSlideBtn_MouseDown);
            this.picIcon.MouseEnter += new System.EventHandler(this.picIcon_MouseEnter);
            this.picIcon.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ucSlideBtn_MouseUp);
            // 
            // lblText
            // 
            this.lblText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblText.ForeColor = System.Drawing.Color.White;
            this.lblText.Location = new System.Drawing.Point(59, 16);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(155, 37);
            this.lblText.TabIndex = 1;
            this.lblText.Text = "Sample Text";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblText.Click += new System.EventHandler(this.lblText_Click);
            this.lblText.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblText_MouseClick);
            this.lblText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ucSlideBtn_MouseDown);
            this.lblText.MouseEnter += new System.EventHandler(this.lblText_MouseEnter);
            this.lblText.MouseLeave += new System.EventHandler(this.lblText_MouseLeave);
            this.lblText.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ucSlideBtn_MouseUp);
            // 
            // ucSlideSub2MenuBtn
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(172)))), ((int)(((byte)(172)))));
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.picIcon);
            this.Name = "ucSlideSub2MenuBtn";
            this.Size = new System.Drawing.Size(219, 70);
            this.Load += new System.EventHandler(this.ucSlideBtn_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucSlideBtn_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ucSlideBtn_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ucSlideBtn_MouseUp);
            this.Resize += new System.EventHandler(this.ucSlideBtn_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.PictureBox picIcon;
    }
}
