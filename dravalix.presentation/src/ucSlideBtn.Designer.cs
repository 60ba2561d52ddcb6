namespace dravalix.presentation.view
{
    using System.Windows.Forms;
    using System.Drawing;

    partial class ucSlideBtn
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 폐기해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(12, 8);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(30, 28);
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
            this.lblText.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lblText.ForeColor = System.Drawing.Color.White;
            this.lblText.Location = new System.Drawing.Point(54, 12);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(155, 19);
            this.lblText.TabIndex = 1;
            this.lblText.Text = "Sample Text";
            this.lblText.TextAlign = ContentAlignment.MiddleLeft;
            this.lblText.Click += new System.EventHandler(this.lblText_Click);
            this.lblText.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblText_MouseClick);
            this.lblText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ucSlideBtn_MouseDown);
            this.lblText.MouseEnter += new System.EventHandler(this.lblText_MouseEnter);
            this.lblText.MouseLeave += new System.EventHandler(this.lblText_MouseLeave);
            this.lblText.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ucSlideBtn_MouseUp);
            // 
            // ucSlideBtn
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(61, 61, 61);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.picIcon);
            this.Name = "ucSlideBtn";
            this.Size = new System.Drawing.Size(219, 43);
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
