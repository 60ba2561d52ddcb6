namespace dravalix.presentation.view.access
{
    partial class InfoLiftOptionFm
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
            this.gbFloor2 = new System.Windows.Forms.GroupBox();
            this.chk_17to32_UnCheckAll = new System.Windows.Forms.CheckBox();
            this.chk_17to32_CheckAll = new System.Windows.Forms.CheckBox();
            this.gbFloor3 = new System.Windows.Forms.GroupBox();
            this.chk_33to47_UnCheckAll = new System.Windows.Forms.CheckBox();
            this.chk_33to48_CheckAll = new System.Windows.Forms.CheckBox();
            this.gbFloor4 = new System.Windows.Forms.GroupBox();
            this.chk_49to64_UnCheckAll = new System.Windows.Forms.CheckBox();
            this.chk_49to64_CheckAll = new System.Windows.Forms.CheckBox();
            this.gbFloor1 = new System.Windows.Forms.GroupBox();
            this.chk_1to16_UnCheckAll = new System.Windows.Forms.CheckBox();
            this.chk_1to16_CheckAll = new System.Windows.Forms.CheckBox();
            this.btnClose = new dravalix.controls.PictureBoxEx();
            this.btnOK = new dravalix.controls.PictureBoxEx();
            this.gbFloor2.SuspendLayout();
            this.gbFloor3.SuspendLayout();
            this.gbFloor4.SuspendLayout();
            this.gbFloor1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            this.SuspendLayout();
            // 
            // gbFloor2
            // 
            this.gbFloor2.Controls.Add(this.chk_17to32_UnCheckAll);
            this.gbFloor2.Controls.Add(this.chk_17to32_CheckAll);
            this.gbFloor2.Location = new System.Drawing.Point(40, 191);
            this.gbFloor2.Name = "gbFloor2";
            this.gbFloor2.Size = new System.Drawing.Size(848, 52);
            this.gbFloor2.TabIndex = 8;
            this.gbFloor2.TabStop = false;
            // 
            // chk_17to32_UnCheckAll
            // 
            this.chk_17to32_UnCheckAll.AutoSize = true;
            this.chk_17to32_UnCheckAll.Location = new System.Drawing.Point(146, 0);
            this.chk_17to32_UnCheckAll.Name = "chk_17to32_UnCheckAll";
            this.chk_17to32_UnCheckAll.Size = new System.Drawing.Size(89, 16);
            this.chk_17to32_UnCheckAll.TabIndex = 0;
            this.chk_17to32_UnCheckAll.Text = "UnCheckAll";
            this.chk_17to32_UnCheckAll.UseVisualStyleBackColor = true;
            this.chk_17to32_UnCheckAll.Visible = false;
            this.chk_17to32_UnCheckAll.Click += new System.EventHandler(this.chk_17to32_UnCheckAll_Click);
            // 
            // chk_17to32_CheckAll
            // 
            this.chk_17to32_CheckAll.AutoSize = true;
            this.chk_17to32_CheckAll.Location = new System.Drawing.Point(58, 1);
            this.chk_17to32_CheckAll.Name = "chk_17to32_CheckAll";
            this.chk_17to32_CheckAll.Size = new System.Drawing.Size(74, 16);
            this.chk_17to32_CheckAll.TabIndex = 0;
            this.chk_17to32_CheckAll.Text = "CheckAll";
            this.chk_17to32_CheckAll.UseVisualStyleBackColor = true;
            this.chk_17to32_CheckAll.Visible = false;
            this.chk_17to32_CheckAll.Click += new System.EventHandler(this.chk_17to32_CheckAll_Click);
            // 
            // gbFloor3
            // 
            this.gbFloor3.Controls.Add(this.chk_33to47_UnCheckAll);
            this.gbFloor3.Controls.Add(this.chk_33to48_CheckAll);
            this.gbFloor3.Location = new System.Drawing.Point(40, 253);
            this.gbFloor3.Name = "gbFloor3";
            this.gbFloor3.Size = new System.Drawing.Size(848, 52);
            this.gbFloor3.TabIndex = 8;
            this.gbFloor3.TabStop = false;
            // 
            // chk_33to47_UnCheckAll
            // 
            this.chk_33to47_UnCheckAll.AutoSize = true;
            this.chk_33to47_UnCheckAll.Location = new System.Drawing.Point(146, 0);
            this.chk_33to47_UnCheckAll.Name = "chk_33to47_UnCheckAll";
            this.chk_33to47_UnCheckAll.Size = new System.Drawing.Size(89, 16);
            this.chk_33to47_UnCheckAll.TabIndex = 0;
            this.chk_33to47_UnCheckAll.Text = "UnCheckAll";
            this.chk_33to47_UnCheckAll.UseVisualStyleBackColor = true;
            this.chk_33to47_UnCheckAll.Visible = false;
            this.chk_33to47_UnCheckAll.Click += new System.EventHandler(this.chk_33to47_UnCheckAll_Click);
            // 
            // chk_33to48_CheckAll
            // 
            this.chk_33to48_CheckAll.AutoSize = true;
            this.chk_33to48_CheckAll.Location = new System.Drawing.Point(58, 0);
            this.chk_33to48_CheckAll.Name = "chk_33to48_CheckAll";
            this.chk_33to48_CheckAll.Size = new System.Drawing.Size(74, 16);
            this.chk_33to48_CheckAll.TabIndex = 0;
            this.chk_33to48_CheckAll.Text = "CheckAll";
            this.chk_33to48_CheckAll.UseVisualStyleBackColor = true;
            this.chk_33to48_CheckAll.Visible = false;
            this.chk_33to48_CheckAll.Click += new System.EventHandler(this.chk_33to48_CheckAll_Click);
            // 
            // gbFloor4
            // 
            this.gbFloor4.Controls.Add(this.chk_49to64_UnCheckAll);
            this.gbFloor4.Controls.Add(this.chk_49to64_CheckAll);
            this.gbFloor4.Location = new System.Drawing.Point(40, 314);
            this.gbFloor4.Name = "gbFloor4";
            this.gbFloor4.Size = new System.Drawing.Size(848, 52);
            this.gbFloor4.TabIndex = 8;
            this.gbFloor4.TabStop = false;
            // 
            // chk_49to64_UnCheckAll
            // 
            this.chk_49to64_UnCheckAll.AutoSize = true;
            this.chk_49to64_UnCheckAll.Location = new System.Drawing.Point(146, -1);
            this.chk_49to64_UnCheckAll.Name = "chk_49to64_UnCheckAll";
            this.chk_49to64_UnCheckAll.Size = new System.Drawing.Size(89, 16);
            this.chk_49to64_UnCheckAll.TabIndex = 0;
            this.chk_49to64_UnCheckAll.Text = "UnCheckAll";
            this.chk_49to64_UnCheckAll.UseVisualStyleBackColor = true;
            this.chk_49to64_UnCheckAll.Visible = false;
            this.chk_49to64_UnCheckAll.Click += new System.EventHandler(this.chk_49to64_UnCheckAll_Click);
            // 
            // chk_49to64_CheckAll
            // 
            this.chk_49to64_CheckAll.AutoSize = true;
            this.chk_49to64_CheckAll.Location = new System.Drawing.Point(58, 0);
            this.chk_49to64_CheckAll.Name = "chk_49to64_CheckAll";
            this.chk_49to64_CheckAll.Size = new System.Drawing.Size(74, 16);
            this.chk_49to64_CheckAll.TabIndex = 0;
            this.chk_49to64_CheckAll.Text = "CheckAll";
            this.chk_49to64_CheckAll.UseVisualStyleBackColor = true;
            this.chk_49to64_CheckAll.Visible = false;
            this.chk_49to64_CheckAll.Click += new System.EventHandler(this.chk_49to64_CheckAll_Click);
            // 
            // gbFloor1
            // 
            this.gbFloor1.Controls.Add(this.chk_1to16_UnCheckAll);
            this.gbFloor1.Controls.Add(this.chk_1to16_CheckAll);
            this.gbFloor1.Location = new System.Drawing.Point(40, 128);
            this.gbFloor1.Name = "gbFloor1";
            this.gbFloor1.Size = new System.Drawing.Size(848, 52);
            this.gbFloor1.TabIndex = 8;
            this.gbFloor1.TabStop = false;
            // 
            // chk_1to16_UnCheckAll
            // 
            this.chk_1to16_UnCheckAll.AutoSize = true;
            this.chk_1to16_UnCheckAll.Location = new System.Drawing.Point(146, 0);
            this.chk_1to16_UnCheckAll.Name = "chk_1to16_UnCheckAll";
            this.chk_1to16_UnCheckAll.Size = new System.Drawing.Size(89, 16);
            this.chk_1to16_UnCheckAll.TabIndex = 0;
            this.chk_1to16_UnCheckAll.Text = "UnCheckAll";
            this.chk_1to16_UnCheckAll.UseVisualStyleBackColor = true;
            this.chk_1to16_UnCheckAll.Visible = false;
            this.chk_1to16_UnCheckAll.Click += new System.EventHandler(this.chk_1to16_UnCheckAll_Click);
            // 
            // chk_1to16_CheckAll
            // 
            this.chk_1to16_CheckAll.AutoSize = true;
            this.chk_1to16_CheckAll.Location = new System.Drawing.Point(58, 1);
            this.chk_1to16_CheckAll.Name = "chk_1to16_CheckAll";
            this.chk_1to16_CheckAll.Size = new System.Drawing.Size(74, 16);
            this.chk_1to16_CheckAll.TabIndex = 0;
            this.chk_1to16_CheckAll.Text = "CheckAll";
            this.chk_1to16_CheckAll.UseVisualStyleBackColor = true;
            this.chk_1to16_CheckAll.Visible = false;
            this.chk_1to16_CheckAll.Click += new System.EventHandler(this.chk_1to16_CheckAll_Click);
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
            this.btnClose.Location = new System.Drawing.Point(473, 387);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 25);
            this.btnClose.TabIndex = 16;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_blue;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_blue_click;
            this.btnOK.ButtonEnter = null;
            this.btnOK.ButtonLeave = null;
            this.btnOK.ButtonText = "#적용";
            this.btnOK.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK.ButtonTextColor = System.Drawing.Color.White;
            this.btnOK.ButtonTextSize = 9;
            this.btnOK.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_blue;
            this.btnOK.Location = new System.Drawing.Point(367, 387);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 25);
            this.btnOK.TabIndex = 15;
            this.btnOK.TabStop = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // InfoLiftOptionFm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BasicStyleMessage = "출입그룹에 포함될 출입구역을 설정한다. ";
            this.BasicStyleTopSize = new System.Drawing.Size(848, 65);
            this.ClientSize = new System.Drawing.Size(928, 430);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbFloor4);
            this.Controls.Add(this.gbFloor3);
            this.Controls.Add(this.gbFloor2);
            this.Controls.Add(this.gbFloor1);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "InfoLiftOptionFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.Load += new System.EventHandler(this.InfoLiftOptionFm_Load);
            this.Controls.SetChildIndex(this.gbFloor1, 0);
            this.Controls.SetChildIndex(this.gbFloor2, 0);
            this.Controls.SetChildIndex(this.gbFloor3, 0);
            this.Controls.SetChildIndex(this.gbFloor4, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.gbFloor2.ResumeLayout(false);
            this.gbFloor2.PerformLayout();
            this.gbFloor3.ResumeLayout(false);
            this.gbFloor3.PerformLayout();
            this.gbFloor4.ResumeLayout(false);
            this.gbFloor4.PerformLayout();
            this.gbFloor1.ResumeLayout(false);
            this.gbFloor1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbFloor2;
        private System.Windows.Forms.GroupBox gbFloor3;
        private System.Windows.Forms.GroupBox gbFloor4;
        private System.Windows.Forms.GroupBox gbFloor1;
        private dravalix.controls.PictureBoxEx btnClose;
        private dravalix.controls.PictureBoxEx btnOK;
        private System.Windows.Forms.CheckBox chk_17to32_UnCheckAll;
        private System.Windows.Forms.CheckBox chk_17to32_CheckAll;
        private System.Windows.Forms.CheckBox chk_33to47_UnCheckAll;
        private System.Windows.Forms.CheckBox chk_33to48_CheckAll;
        private System.Windows.Forms.CheckBox chk_49to64_UnCheckAll;
        private System.Windows.Forms.CheckBox chk_49to64_CheckAll;
        private System.Windows.Forms.CheckBox chk_1to16_UnCheckAll;
        private System.Windows.Forms.CheckBox chk_1to16_CheckAll;
    }
}
