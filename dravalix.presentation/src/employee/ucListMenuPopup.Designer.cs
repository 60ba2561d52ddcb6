namespace dravalix.presentation.view.employee
{
    partial class ucListMenuPopup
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
            this.btnFindUser = new dravalix.controls.ImageButton();
            this.btnSetColumns = new dravalix.controls.ImageButton();
            this.btnRefresh = new dravalix.controls.ImageButton();
            this.btnSave = new dravalix.controls.ImageButton();
            this.SuspendLayout();
            // 
            // btnFindUser
            // 
            this.btnFindUser.BackColor = System.Drawing.Color.FromArgb(253, 253, 253);
            this.btnFindUser.ButtonImage = dravalix.presentation.Properties.Resources.list_search;
            this.btnFindUser.ButtonText = "#사용자검색";
            this.btnFindUser.Location = new System.Drawing.Point(0, 0);
            this.btnFindUser.Name = "btnFindUser";
            this.btnFindUser.Size = new System.Drawing.Size(100, 108);
            this.btnFindUser.TabIndex = 2;
            this.btnFindUser.Click += new System.EventHandler(this.btnFindUser_Click);
            // 
            // btnSetColumns
            // 
            this.btnSetColumns.BackColor = System.Drawing.Color.FromArgb(253, 253, 253);
            this.btnSetColumns.ButtonImage = dravalix.presentation.Properties.Resources.list_colset;
            this.btnSetColumns.ButtonText = "#컬럼설정";
            this.btnSetColumns.Location = new System.Drawing.Point(100, 0);
            this.btnSetColumns.Name = "btnSetColumns";
            this.btnSetColumns.Size = new System.Drawing.Size(100, 108);
            this.btnSetColumns.TabIndex = 2;
            this.btnSetColumns.Click += new System.EventHandler(this.btnSetColumns_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(253, 253, 253);
            this.btnRefresh.ButtonImage = dravalix.presentation.Properties.Resources.list_refresh;
            this.btnRefresh.ButtonText = "#새로고침";
            this.btnRefresh.Location = new System.Drawing.Point(200, 0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 108);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(253, 253, 253);
            this.btnSave.ButtonImage = dravalix.presentation.Properties.Resources.list_save;
            this.btnSave.ButtonText = "#파일저장";
            this.btnSave.Location = new System.Drawing.Point(300, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 108);
            this.btnSave.TabIndex = 2;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ucListMenuPopup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(253, 253, 253);
            this.Controls.Add(this.btnFindUser);
            this.Controls.Add(this.btnSetColumns);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnRefresh);
            this.Name = "ucListMenuPopup";
            this.Size = new System.Drawing.Size(400, 108);
            this.Load += new System.EventHandler(this.ucListMenuPopup_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucListMenuPopup_Paint);
            this.ResumeLayout(false);
        }

        #endregion

        private dravalix.controls.ImageButton btnRefresh;
        private dravalix.controls.ImageButton btnSetColumns;
        private dravalix.controls.ImageButton btnFindUser;
        private dravalix.controls.ImageButton btnSave;
    }
}
