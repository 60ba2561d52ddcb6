namespace dravalix.presentation.view.employee
{
    partial class SetAdminRestrictFm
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

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.lsvData = new System.Windows.Forms.ListView();
            this.col_check = new System.Windows.Forms.ColumnHeader();
            this.col_code = new System.Windows.Forms.ColumnHeader();
            this.col_name = new System.Windows.Forms.ColumnHeader();
            this.col_remark = new System.Windows.Forms.ColumnHeader();
            this.btnClose = new dravalix.controls.PictureBoxEx();
            this.btnSave = new dravalix.controls.PictureBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            this.SuspendLayout();
            // 
            // lsvData
            // 
            this.lsvData.CheckBoxes = true;
            this.lsvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_check,
            this.col_code,
            this.col_name,
            this.col_remark});
            this.lsvData.Location = new System.Drawing.Point(40, 125);
            this.lsvData.Name = "lsvData";
            this.lsvData.Size = new System.Drawing.Size(332, 374);
            this.lsvData.TabIndex = 8;
            this.lsvData.UseCompatibleStateImageBehavior = false;
            this.lsvData.View = System.Windows.Forms.View.Details;
            // 
            // col_check
            // 
            this.col_check.Text = "#체크";
            this.col_check.Width = 44;
            // 
            // col_code
            // 
            this.col_code.Text = "#코드";
            this.col_code.Width = 77;
            // 
            // col_name
            // 
            this.col_name.Text = "#이름";
            this.col_name.Width = 150;
            // 
            // col_remark
            // 
            this.col_remark.Text = "#기타";
            this.col_remark.Width = 48;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_gry;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_gry_click;
            this.btnClose.ButtonEnter = null;
            this.btnClose.ButtonLeave = null;
            this.btnClose.ButtonText = "#닫기";
            this.btnClose.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClose.ButtonTextColor = System.Drawing.Color.White;
            this.btnClose.ButtonTextSize = 9;
            this.btnClose.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_gry;
            this.btnClose.Location = new System.Drawing.Point(272, 508);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 27);
            this.btnClose.TabIndex = 28;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.ribbonButton2_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_blue;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_blue_click;
            this.btnSave.ButtonEnter = null;
            this.btnSave.ButtonLeave = null;
            this.btnSave.ButtonText = "#저장";
            this.btnSave.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.ButtonTextColor = System.Drawing.Color.White;
            this.btnSave.ButtonTextSize = 9;
            this.btnSave.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_blue;
            this.btnSave.Location = new System.Drawing.Point(166, 508);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 27);
            this.btnSave.TabIndex = 27;
            this.btnSave.TabStop = false;
            this.btnSave.Click += new System.EventHandler(this.ribbonButton1_Click);
            // 
            // SetAdminRestrictFm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BasicStyleTopSize = new System.Drawing.Size(333, 65);
            this.ClientSize = new System.Drawing.Size(413, 562);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lsvData);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "SetAdminRestrictFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SetAdminRestrictFm";
            this.Load += new System.EventHandler(this.SetAdminRestrictFm_Load);
            this.Controls.SetChildIndex(this.lsvData, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView lsvData;
        private System.Windows.Forms.ColumnHeader col_check;
        private System.Windows.Forms.ColumnHeader col_code;
        private System.Windows.Forms.ColumnHeader col_name;
        private System.Windows.Forms.ColumnHeader col_remark;
        private dravalix.controls.PictureBoxEx btnClose;
        private dravalix.controls.PictureBoxEx btnSave;
    }
}
