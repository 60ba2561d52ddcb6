namespace dravalix.presentation.view.map
{
    partial class RegDrawingFm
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
            this.ptbDrawing = new System.Windows.Forms.PictureBox();
            this.btnDelete = new dravalix.controls.ColorButton();
            this.btnSave = new dravalix.controls.ColorButton();
            this.btnGetImg = new dravalix.controls.ColorButton();
            this.btnClose = new dravalix.controls.ColorButton();
            ((System.ComponentModel.ISupportInitialize)(this.ptbDrawing)).BeginInit();
            this.SuspendLayout();
            // 
            // ptbDrawing
            // 
            this.ptbDrawing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ptbDrawing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ptbDrawing.Location = new System.Drawing.Point(40, 160);
            this.ptbDrawing.Name = "ptbDrawing";
            this.ptbDrawing.Size = new System.Drawing.Size(640, 480);
            this.ptbDrawing.TabIndex = 0;
            this.ptbDrawing.TabStop = false;
            this.ptbDrawing.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ptbDrawing_MouseClick);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleDescription = "";
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnDelete.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnDelete.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnDelete.ButtonText = "#삭제";
            this.btnDelete.ButtonTextColor = System.Drawing.Color.White;
            this.btnDelete.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnDelete.Location = new System.Drawing.Point(492, 129);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 25);
            this.btnDelete.TabIndex = 40;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleDescription = "";
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSave.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSave.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnSave.ButtonText = "#저장";
            this.btnSave.ButtonTextColor = System.Drawing.Color.White;
            this.btnSave.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnSave.Location = new System.Drawing.Point(396, 129);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 25);
            this.btnSave.TabIndex = 41;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnGetImg
            // 
            this.btnGetImg.AccessibleDescription = "";
            this.btnGetImg.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnGetImg.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnGetImg.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnGetImg.ButtonText = "#이미지 지정";
            this.btnGetImg.ButtonTextColor = System.Drawing.Color.White;
            this.btnGetImg.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnGetImg.Location = new System.Drawing.Point(265, 129);
            this.btnGetImg.Name = "btnGetImg";
            this.btnGetImg.Size = new System.Drawing.Size(90, 25);
            this.btnGetImg.TabIndex = 41;
            this.btnGetImg.Click += new System.EventHandler(this.btnGetImg_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = "";
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.btnClose.ButtonColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.btnClose.ButtonDownColor = System.Drawing.Color.FromArgb(114, 114, 116);
            this.btnClose.ButtonText = "#닫기";
            this.btnClose.ButtonTextColor = System.Drawing.Color.White;
            this.btnClose.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnClose.Location = new System.Drawing.Point(588, 129);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 25);
            this.btnClose.TabIndex = 40;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // RegDrawingFm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BasicStyleMessage = "도면 위치 지정은 단말기 위치 지정이 된 도면에 한해서 등록이 가능합니다.";
            this.BasicStyleTopSize = new System.Drawing.Size(639, 65);
            this.ClientSize = new System.Drawing.Size(719, 669);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnGetImg);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.ptbDrawing);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "RegDrawingFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RegDrawingFm";
            this.Load += new System.EventHandler(this.RegDrawingFm_Load);
            this.Controls.SetChildIndex(this.ptbDrawing, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnGetImg, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ptbDrawing)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox ptbDrawing;
        private dravalix.controls.ColorButton btnDelete;
        private dravalix.controls.ColorButton btnSave;
        private dravalix.controls.ColorButton btnGetImg;
        private dravalix.controls.ColorButton btnClose;
    }
}
