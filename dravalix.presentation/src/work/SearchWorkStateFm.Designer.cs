namespace dravalix.presentation.view.work
{
    partial class SearchWorkStateFm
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
            this.tabMain = new dravalix.controls.CustomTabControl();
            this.tab_inout = new dravalix.controls.CustomTabButton();
            this.tab_late = new dravalix.controls.CustomTabButton();
            this.tab_lack = new dravalix.controls.CustomTabButton();
            this.tab_absent = new dravalix.controls.CustomTabButton();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMain.BackColor = System.Drawing.Color.Transparent;
            this.tabMain.Location = new System.Drawing.Point(40, 125);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(919, 562);
            this.tabMain.TabColor = System.Drawing.Color.FromArgb(198, 203, 209);
            this.tabMain.TabColor_BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.tabMain.TabColor_BackColorClick = System.Drawing.Color.Black;
            this.tabMain.TabColor_textColor = System.Drawing.Color.FromArgb(178, 178, 178);
            this.tabMain.TabColor_textColorClick = System.Drawing.Color.FromArgb(0, 205, 0);
            this.tabMain.TabColor_TopColor = System.Drawing.Color.FromArgb(103, 103, 103);
            this.tabMain.TabColor_TopColorClick = System.Drawing.Color.FromArgb(0, 205, 0);
            this.tabMain.TabHeight = 30;
            this.tabMain.TabIndex = 9;
            this.tabMain.Tabs = new dravalix.controls.CustomTabButton[] {
                this.tab_inout,
                this.tab_late,
                this.tab_lack,
                this.tab_absent};
            this.tabMain.TabSeparationColor = System.Drawing.Color.Gray;
            this.tabMain.TabWidth = 200;
            // 
            // tab_inout
            // 
            this.tab_inout.BackColor = System.Drawing.Color.Black;
            this.tab_inout.IsClick = true;
            this.tab_inout.Location = new System.Drawing.Point(0, 0);
            this.tab_inout.Name = "tab_inout";
            this.tab_inout.Size = new System.Drawing.Size(200, 30);
            this.tab_inout.TabButtonText = "Text";
            this.tab_inout.TabIndex = 0;
            this.tab_inout.TabSeparationColor = System.Drawing.Color.Gray;
            this.tab_inout.Tag = 0;
            // 
            // tab_late
            // 
            this.tab_late.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.tab_late.IsClick = false;
            this.tab_late.Location = new System.Drawing.Point(200, 0);
            this.tab_late.Name = "tab_late";
            this.tab_late.Size = new System.Drawing.Size(200, 30);
            this.tab_late.TabButtonText = "Text";
            this.tab_late.TabIndex = 0;
            this.tab_late.TabSeparationColor = System.Drawing.Color.Gray;
            this.tab_late.Tag = 1;
            // 
            // tab_lack
            // 
            this.tab_lack.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.tab_lack.IsClick = false;
            this.tab_lack.Location = new System.Drawing.Point(400, 0);
            this.tab_lack.Name = "tab_lack";
            this.tab_lack.Size = new System.Drawing.Size(200, 30);
            this.tab_lack.TabButtonText = "Text";
            this.tab_lack.TabIndex = 0;
            this.tab_lack.TabSeparationColor = System.Drawing.Color.Gray;
            this.tab_lack.Tag = 2;
            // 
            // tab_absent
            // 
            this.tab_absent.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.tab_absent.IsClick = false;
            this.tab_absent.Location = new System.Drawing.Point(600, 0);
            this.tab_absent.Name = "tab_absent";
            this.tab_absent.Size = new System.Drawing.Size(200, 30);
            this.tab_absent.TabButtonText = "Text";
            this.tab_absent.TabIndex = 0;
            this.tab_absent.TabSeparationColor = System.Drawing.Color.Gray;
            this.tab_absent.Tag = 3;
            // 
            // SearchWorkStateFm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BasicStyleTopSize = new System.Drawing.Size(920, 65);
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.tabMain);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.IsResize = true;
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "SearchWorkStateFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SearchWorkStateFm";
            this.Controls.SetChildIndex(this.tabMain, 0);
            this.ResumeLayout(false);
        }

        #endregion

        private dravalix.controls.CustomTabControl tabMain;
        private dravalix.controls.CustomTabButton tab_late;
        private dravalix.controls.CustomTabButton tab_lack;
        private dravalix.controls.CustomTabButton tab_absent;
        private dravalix.controls.CustomTabButton tab_inout;
    }
}
