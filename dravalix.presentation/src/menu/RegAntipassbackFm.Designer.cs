namespace dravalix.presentation.view.menu
{
    partial class RegAntipassbackFm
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
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.chkZoneOut = new dravalix.controls.CheckBoxEx();
            this.lsvData = new System.Windows.Forms.ListView();
            this.col_code = new System.Windows.Forms.ColumnHeader();
            this.col_name = new System.Windows.Forms.ColumnHeader();
            this.col_out = new System.Windows.Forms.ColumnHeader();
            this.btnModify = new dravalix.controls.ColorButton();
            this.btnClose = new dravalix.controls.ColorButton();
            this.btnDelete = new dravalix.controls.ColorButton();
            this.btnRegist = new dravalix.controls.ColorButton();
            this.SuspendLayout();
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(125, 129);
            this.txtCode.MaxLength = 4;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(254, 21);
            this.txtCode.TabIndex = 8;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(125, 156);
            this.txtName.MaxLength = 30;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(254, 21);
            this.txtName.TabIndex = 8;
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(38, 135);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(35, 12);
            this.lblCode.TabIndex = 9;
            this.lblCode.Text = "#코드";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(36, 162);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 12);
            this.lblName.TabIndex = 9;
            this.lblName.Text = "#이름";
            // 
            // chkZoneOut
            // 
            this.chkZoneOut.AutoSize = true;
            this.chkZoneOut.BackColor = System.Drawing.Color.Transparent;
            this.chkZoneOut.Checked = false;
            this.chkZoneOut.CheckedImg = null;
            this.chkZoneOut.CheckText = "#외부 구역";
            this.chkZoneOut.Location = new System.Drawing.Point(125, 183);
            this.chkZoneOut.Name = "chkZoneOut";
            this.chkZoneOut.NotCheckedImg = null;
            this.chkZoneOut.Size = new System.Drawing.Size(85, 18);
            this.chkZoneOut.TabIndex = 10;
            // 
            // lsvData
            // 
            this.lsvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_code,
            this.col_name,
            this.col_out});
            this.lsvData.FullRowSelect = true;
            this.lsvData.Location = new System.Drawing.Point(40, 205);
            this.lsvData.MultiSelect = false;
            this.lsvData.Name = "lsvData";
            this.lsvData.Size = new System.Drawing.Size(339, 182);
            this.lsvData.TabIndex = 11;
            this.lsvData.UseCompatibleStateImageBehavior = false;
            this.lsvData.View = System.Windows.Forms.View.Details;
            this.lsvData.SelectedIndexChanged += new System.EventHandler(this.lsvData_SelectedIndexChanged);
            // 
            // col_code
            // 
            this.col_code.Width = 70;
            // 
            // col_name
            // 
            this.col_name.Width = 180;
            // 
            // col_out
            // 
            this.col_out.Width = 80;
            // 
            // btnModify
            // 
            this.btnModify.AccessibleDescription = "";
            this.btnModify.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnModify.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnModify.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnModify.ButtonText = "#변경";
            this.btnModify.ButtonTextColor = System.Drawing.Color.White;
            this.btnModify.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnModify.Location = new System.Drawing.Point(396, 160);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(80, 25);
            this.btnModify.TabIndex = 60;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = "";
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.btnClose.ButtonColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.btnClose.ButtonDownColor = System.Drawing.Color.FromArgb(114, 114, 116);
            this.btnClose.ButtonText = "#종료";
            this.btnClose.ButtonTextColor = System.Drawing.Color.White;
            this.btnClose.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnClose.Location = new System.Drawing.Point(396, 222);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 25);
            this.btnClose.TabIndex = 59;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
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
            this.btnDelete.Location = new System.Drawing.Point(396, 191);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 25);
            this.btnDelete.TabIndex = 58;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnRegist
            // 
            this.btnRegist.AccessibleDescription = "";
            this.btnRegist.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnRegist.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnRegist.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnRegist.ButtonText = "#추가";
            this.btnRegist.ButtonTextColor = System.Drawing.Color.White;
            this.btnRegist.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnRegist.Location = new System.Drawing.Point(396, 129);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new System.Drawing.Size(80, 25);
            this.btnRegist.TabIndex = 61;
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // RegAntipassbackFm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BasicStyleMessage = "AntiPass Back은 보안이 요구되는 구역을 나누어 구역별로 코드화여 등록 합니다.";
            this.BasicStyleTopSize = new System.Drawing.Size(439, 65);
            this.ClientSize = new System.Drawing.Size(519, 418);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnRegist);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.chkZoneOut);
            this.Controls.Add(this.lsvData);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "RegAntipassbackFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RegAntipassbackFm";
            this.Controls.SetChildIndex(this.lsvData, 0);
            this.Controls.SetChildIndex(this.chkZoneOut, 0);
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.lblCode, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.txtCode, 0);
            this.Controls.SetChildIndex(this.btnRegist, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnModify, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblName;
        private dravalix.controls.CheckBoxEx chkZoneOut;
        private System.Windows.Forms.ListView lsvData;
        private System.Windows.Forms.ColumnHeader col_code;
        private System.Windows.Forms.ColumnHeader col_name;
        private System.Windows.Forms.ColumnHeader col_out;
        private dravalix.controls.ColorButton btnModify;
        private dravalix.controls.ColorButton btnClose;
        private dravalix.controls.ColorButton btnDelete;
        private dravalix.controls.ColorButton btnRegist;
    }
}
