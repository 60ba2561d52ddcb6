namespace dravalix.presentation.view.employee.mobileKey
{
    partial class MobileKeyMgrFm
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
            this.customTabControl1 = new dravalix.controls.CustomTabControl();
            this.tab_batch = new dravalix.controls.CustomTabButton();
            this.tab_history = new dravalix.controls.CustomTabButton();
            this.SuspendLayout();
            // 
            // customTabControl1
            // 
            this.customTabControl1.BackColor = System.Drawing.Color.Transparent;
            this.customTabControl1.Location = new System.Drawing.Point(42, 124);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(810, 540);
            this.customTabControl1.TabColor = System.Drawing.Color.FromArgb(198, 203, 209);
            this.customTabControl1.TabColor_BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.customTabControl1.TabColor_BackColorClick = System.Drawing.Color.Black;
            this.customTabControl1.TabColor_textColor = System.Drawing.Color.FromArgb(178, 178, 178);
            this.customTabControl1.TabColor_textColorClick = System.Drawing.Color.FromArgb(0, 205, 0);
            this.customTabControl1.TabColor_TopColor = System.Drawing.Color.FromArgb(103, 103, 103);
            this.customTabControl1.TabColor_TopColorClick = System.Drawing.Color.FromArgb(0, 205, 0);
            this.customTabControl1.TabHeight = 30;
            this.customTabControl1.TabIndex = 10;
            this.customTabControl1.Tabs = new dravalix.controls.CustomTabButton[] {
                this.tab_batch,
                this.tab_history};
            this.customTabControl1.TabSeparationColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.customTabControl1.TabWidth = 170;
            // 
            // tab_batch
            // 
            this.tab_batch.BackColor = System.Drawing.Color.Black;
            this.tab_batch.IsClick = true;
            this.tab_batch.Location = new System.Drawing.Point(0, 0);
            this.tab_batch.Name = "tab_batch";
            this.tab_batch.Size = new System.Drawing.Size(170, 30);
            this.tab_batch.TabButtonText = "Text";
            this.tab_batch.TabIndex = 0;
            this.tab_batch.TabSeparationColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.tab_batch.Tag = 0;
            // 
            // tab_history
            // 
            this.tab_history.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.tab_history.IsClick = false;
            this.tab_history.Location = new System.Drawing.Point(170, 0);
            this.tab_history.Name = "tab_history";
            this.tab_history.Size = new System.Drawing.Size(170, 30);
            this.tab_history.TabButtonText = "Text";
            this.tab_history.TabIndex = 0;
            this.tab_history.TabSeparationColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.tab_history.Tag = 1;
            // 
            // MobileKeyMgrFm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BasicStyleTopSize = new System.Drawing.Size(813, 60);
            this.ClientSize = new System.Drawing.Size(893, 684);
            this.Controls.Add(this.customTabControl1);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "MobileKeyMgrFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MobileKeyMgrFm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MobileKeyMgrFm_FormClosing);
            this.Controls.SetChildIndex(this.customTabControl1, 0);
            this.ResumeLayout(false);
        }

        private dravalix.controls.CustomTabControl customTabControl1;
        private dravalix.controls.CustomTabButton tab_batch;
        private dravalix.controls.CustomTabButton tab_history;
    }
}
