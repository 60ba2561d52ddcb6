namespace dravalix.presentation.view.terminal {
    partial class SetReaderNameFm {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent() {
            this.lblReader0 = new System.Windows.Forms.Label();
            this.txtReader0 = new System.Windows.Forms.TextBox();
            this.txtReader1 = new System.Windows.Forms.TextBox();
            this.lblReader1 = new System.Windows.Forms.Label();
            this.txtReader2 = new System.Windows.Forms.TextBox();
            this.lblReader2 = new System.Windows.Forms.Label();
            this.txtReader3 = new System.Windows.Forms.TextBox();
            this.lblReader3 = new System.Windows.Forms.Label();
            this.txtReader4 = new System.Windows.Forms.TextBox();
            this.lblReader4 = new System.Windows.Forms.Label();
            this.txtReader5 = new System.Windows.Forms.TextBox();
            this.lblReader5 = new System.Windows.Forms.Label();
            this.txtReader6 = new System.Windows.Forms.TextBox();
            this.lblReader6 = new System.Windows.Forms.Label();
            this.txtReader7 = new System.Windows.Forms.TextBox();
            this.lblReader7 = new System.Windows.Forms.Label();
            this.btnOk = new dravalix.controls.PictureBoxEx();
            this.btnCancel = new dravalix.controls.PictureBoxEx();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblWiegand4 = new System.Windows.Forms.Label();
            this.lblWiegand3 = new System.Windows.Forms.Label();
            this.lblWiegand2 = new System.Windows.Forms.Label();
            this.txtWiegand4 = new System.Windows.Forms.TextBox();
            this.txtWiegand3 = new System.Windows.Forms.TextBox();
            this.txtWiegand2 = new System.Windows.Forms.TextBox();
            this.txtWiegand1 = new System.Windows.Forms.TextBox();
            this.lblWiegand1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblReader0
            // 
            this.lblReader0.AutoSize = true;
            this.lblReader0.Location = new System.Drawing.Point(10, 26);
            this.lblReader0.Name = "lblReader0";
            this.lblReader0.Size = new System.Drawing.Size(61, 12);
            this.lblReader0.TabIndex = 8;
            this.lblReader0.Text = "#Reader 0";
            // 
            // txtReader0
            // 
            this.txtReader0.Location = new System.Drawing.Point(84, 22);
            this.txtReader0.Name = "txtReader0";
            this.txtReader0.Size = new System.Drawing.Size(296, 21);
            this.txtReader0.TabIndex = 0;
            // 
            // txtReader1
            // 
            this.txtReader1.Location = new System.Drawing.Point(85, 49);
            this.txtReader1.Name = "txtReader1";
            this.txtReader1.Size = new System.Drawing.Size(296, 21);
            this.txtReader1.TabIndex = 1;
            // 
            // lblReader1
            // 
            this.lblReader1.AutoSize = true;
            this.lblReader1.Location = new System.Drawing.Point(11, 53);
            this.lblReader1.Name = "lblReader1";
            this.lblReader1.Size = new System.Drawing.Size(61, 12);
            this.lblReader1.TabIndex = 8;
            this.lblReader1.Text = "#Reader 1";
            // 
            // txtReader2
            // 
            this.txtReader2.Location = new System.Drawing.Point(85, 76);
            this.txtReader2.Name = "txtReader2";
            this.txtReader2.Size = new System.Drawing.Size(296, 21);
            this.txtReader2.TabIndex = 2;
            // 
            // lblReader2
            // 
            this.lblReader2.AutoSize = true;
            this.lblReader2.Location = new System.Drawing.Point(11, 80);
            this.lblReader2.Name = "lblReader2";
            this.lblReader2.Size = new System.Drawing.Size(61, 12);
            this.lblReader2.TabIndex = 8;
            this.lblReader2.Text = "#Reader 2";
            // 
            // txtReader3
            // 
            this.txtReader3.Location = new System.Drawing.Point(85, 103);
            this.txtReader3.Name = "txtReader3";
            this.txtReader3.Size = new System.Drawing.Size(296, 21);
            this.txtReader3.TabIndex = 3;
            // 
            // lblReader3
            // 
            this.lblReader3.AutoSize = true;
            this.lblReader3.Location = new System.Drawing.Point(11, 107);
            this.lblReader3.Name = "lblReader3";
            this.lblReader3.Size = new System.Drawing.Size(61, 12);
            this.lblReader3.TabIndex = 8;
            this.lblReader3.Text = "#Reader 3";
            // 
            // txtReader4
            // 
            this.txtReader4.Location = new System.Drawing.Point(84, 130);
            this.txtReader4.Name = "txtReader4";
            this.txtReader4.Size = new System.Drawing.Size(296, 21);
            this.txtReader4.TabIndex = 4;
            // 
            // lblReader4
            // 
            this.lblReader4.AutoSize = true;
            this.lblReader4.Location = new System.Drawing.Point(10, 134);
            this.lblReader4.Name = "lblReader4";
            this.lblReader4.Size = new System.Drawing.Size(61, 12);
            this.lblReader4.TabIndex = 8;
            this.lblReader4.Text = "#Reader 4";
            // 
            // txtReader5
            // 
            this.txtReader5.Location = new System.Drawing.Point(84, 157);
            this.txtReader5.Name = "txtReader5";
            this.txtReader5.Size = new System.Drawing.Size(296, 21);
            this.txtReader5.TabIndex = 5;
            // 
            // lblReader5
            // 
            this.lblReader5.AutoSize = true;
            this.lblReader5.Location = new System.Drawing.Point(10, 161);
            this.lblReader5.Name = "lblReader5";
            this.lblReader5.Size = new System.Drawing.Size(61, 12);
            this.lblReader5.TabIndex = 8;
            this.lblReader5.Text = "#Reader 5";
            // 
            // txtReader6
            // 
            this.txtReader6.Location = new System.Drawing.Point(84, 184);
            this.txtReader6.Name = "txtReader6";
            this.txtReader6.Size = new System.Drawing.Size(296, 21);
            this.txtReader6.TabIndex = 6;
            // 
            // lblReader6
            // 
            this.lblReader6.AutoSize = true;
            this.lblReader6.Location = new System.Drawing.Point(10, 188);
            this.lblReader6.Name = "lblReader6";
            this.lblReader6.Size = new System.Drawing.Size(61, 12);
            this.lblReader6.TabIndex = 8;
            this.lblReader6.Text = "#Reader 6";
            // 
            // txtReader7
            // 
            this.txtReader7.Location = new System.Drawing.Point(84, 211);
            this.txtReader7.Name = "txtReader7";
            this.txtReader7.Size = new System.Drawing.Size(296, 21);
            this.txtReader7.TabIndex = 7;
            // 
            // lblReader7
            // 
            this.lblReader7.AutoSize = true;
            this.lblReader7.Location = new System.Drawing.Point(10, 215);
            this.lblReader7.Name = "lblReader7";
            this.lblReader7.Size = new System.Drawing.Size(61, 12);
            this.lblReader7.TabIndex = 8;
            this.lblReader7.Text = "#Reader 7";
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_blue;
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_blue_click;
            this.btnOk.ButtonEnter = null;
            this.btnOk.ButtonLeave = null;
            this.btnOk.ButtonText = "#확인";
            this.btnOk.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOk.ButtonTextColor = System.Drawing.Color.White;
            this.btnOk.ButtonTextSize = 9;
            this.btnOk.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_blue;
            this.btnOk.Location = new System.Drawing.Point(637, 391);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 25);
            this.btnOk.TabIndex = 13;
            this.btnOk.TabStop = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_gry;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_gry_click;
            this.btnCancel.ButtonEnter = null;
            this.btnCancel.ButtonLeave = null;
            this.btnCancel.ButtonText = "#취소";
            this.btnCancel.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.ButtonTextColor = System.Drawing.Color.White;
            this.btnCancel.ButtonTextSize = 9;
            this.btnCancel.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_gry;
            this.btnCancel.Location = new System.Drawing.Point(733, 391);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 25);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.TabStop = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblReader0);
            this.groupBox1.Controls.Add(this.txtReader0);
            this.groupBox1.Controls.Add(this.txtReader1);
            this.groupBox1.Controls.Add(this.txtReader2);
            this.groupBox1.Controls.Add(this.txtReader3);
            this.groupBox1.Controls.Add(this.txtReader4);
            this.groupBox1.Controls.Add(this.txtReader5);
            this.groupBox1.Controls.Add(this.txtReader6);
            this.groupBox1.Controls.Add(this.txtReader7);
            this.groupBox1.Controls.Add(this.lblReader1);
            this.groupBox1.Controls.Add(this.lblReader2);
            this.groupBox1.Controls.Add(this.lblReader7);
            this.groupBox1.Controls.Add(this.lblReader3);
            this.groupBox1.Controls.Add(this.lblReader6);
            this.groupBox1.Controls.Add(this.lblReader4);
            this.groupBox1.Controls.Add(this.lblReader5);
            this.groupBox1.Location = new System.Drawing.Point(37, 129);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(390, 250);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Reader";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblWiegand1);
            this.groupBox2.Controls.Add(this.txtWiegand4);
            this.groupBox2.Controls.Add(this.txtWiegand1);
            this.groupBox2.Controls.Add(this.lblWiegand4);
            this.groupBox2.Controls.Add(this.txtWiegand2);
            this.groupBox2.Controls.Add(this.lblWiegand3);
            this.groupBox2.Controls.Add(this.txtWiegand3);
            this.groupBox2.Controls.Add(this.lblWiegand2);
            this.groupBox2.Location = new System.Drawing.Point(433, 129);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(390, 250);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Wiegand";
            // 
            // lblWiegand4
            // 
            this.lblWiegand4.AutoSize = true;
            this.lblWiegand4.Location = new System.Drawing.Point(7, 107);
            this.lblWiegand4.Name = "lblWiegand4";
            this.lblWiegand4.Size = new System.Drawing.Size(65, 12);
            this.lblWiegand4.TabIndex = 8;
            this.lblWiegand4.Text = "#Wiegand4";
            // 
            // lblWiegand3
            // 
            this.lblWiegand3.AutoSize = true;
            this.lblWiegand3.Location = new System.Drawing.Point(7, 80);
            this.lblWiegand3.Name = "lblWiegand3";
            this.lblWiegand3.Size = new System.Drawing.Size(65, 12);
            this.lblWiegand3.TabIndex = 8;
            this.lblWiegand3.Text = "#Wiegand3";
            // 
            // lblWiegand2
            // 
            this.lblWiegand2.AutoSize = true;
            this.lblWiegand2.Location = new System.Drawing.Point(7, 53);
            this.lblWiegand2.Name = "lblWiegand2";
            this.lblWiegand2.Size = new System.Drawing.Size(65, 12);
            this.lblWiegand2.TabIndex = 8;
            this.lblWiegand2.Text = "#Wiegand2";
            // 
            // txtWiegand4
            // 
            this.txtWiegand4.Location = new System.Drawing.Point(81, 103);
            this.txtWiegand4.Name = "txtWiegand4";
            this.txtWiegand4.Size = new System.Drawing.Size(296, 21);
            this.txtWiegand4.TabIndex = 3;
            // 
            // txtWiegand3
            // 
            this.txtWiegand3.Location = new System.Drawing.Point(81, 76);
            this.txtWiegand3.Name = "txtWiegand3";
            this.txtWiegand3.Size = new System.Drawing.Size(296, 21);
            this.txtWiegand3.TabIndex = 2;
            // 
            // txtWiegand2
            // 
            this.txtWiegand2.Location = new System.Drawing.Point(81, 49);
            this.txtWiegand2.Name = "txtWiegand2";
            this.txtWiegand2.Size = new System.Drawing.Size(296, 21);
            this.txtWiegand2.TabIndex = 1;
            // 
            // txtWiegand1
            // 
            this.txtWiegand1.Location = new System.Drawing.Point(80, 22);
            this.txtWiegand1.Name = "txtWiegand1";
            this.txtWiegand1.Size = new System.Drawing.Size(296, 21);
            this.txtWiegand1.TabIndex = 0;
            // 
            // lblWiegand1
            // 
            this.lblWiegand1.AutoSize = true;
            this.lblWiegand1.Location = new System.Drawing.Point(6, 26);
            this.lblWiegand1.Name = "lblWiegand1";
            this.lblWiegand1.Size = new System.Drawing.Size(65, 12);
            this.lblWiegand1.TabIndex = 8;
            this.lblWiegand1.Text = "#Wiegand1";
            // 
            // SetReaderNameFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BasicStyleTopSize = new System.Drawing.Size(791, 60);
            this.ClientSize = new System.Drawing.Size(871, 444);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "SetReaderNameFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SetReaderNameFm";
            this.Load += new System.EventHandler(this.SetReaderNameFm_Load);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblReader0;
        private System.Windows.Forms.TextBox txtReader0;
        private System.Windows.Forms.TextBox txtReader1;
        private System.Windows.Forms.Label lblReader1;
        private System.Windows.Forms.TextBox txtReader2;
        private System.Windows.Forms.Label lblReader2;
        private System.Windows.Forms.TextBox txtReader3;
        private System.Windows.Forms.Label lblReader3;
        private System.Windows.Forms.TextBox txtReader4;
        private System.Windows.Forms.Label lblReader4;
        private System.Windows.Forms.TextBox txtReader5;
        private System.Windows.Forms.Label lblReader5;
        private System.Windows.Forms.TextBox txtReader6;
        private System.Windows.Forms.Label lblReader6;
        private System.Windows.Forms.TextBox txtReader7;
        private System.Windows.Forms.Label lblReader7;
        private dravalix.controls.PictureBoxEx btnOk;
        private dravalix.controls.PictureBoxEx btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblWiegand1;
        private System.Windows.Forms.TextBox txtWiegand4;
        private System.Windows.Forms.TextBox txtWiegand1;
        private System.Windows.Forms.Label lblWiegand4;
        private System.Windows.Forms.TextBox txtWiegand2;
        private System.Windows.Forms.Label lblWiegand3;
        private System.Windows.Forms.TextBox txtWiegand3;
        private System.Windows.Forms.Label lblWiegand2;
    }
}
