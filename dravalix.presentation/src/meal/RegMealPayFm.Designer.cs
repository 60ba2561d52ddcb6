namespace dravalix.presentation.view.meal
{
    partial class RegMealPayFm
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
            this.txtBreakfast1 = new dravalix.controls.TextBoxEx();
            this.txtBreakfast2 = new dravalix.controls.TextBoxEx();
            this.txtBreakfast3 = new dravalix.controls.TextBoxEx();
            this.txtBreakfast4 = new dravalix.controls.TextBoxEx();
            this.txtLunch4 = new dravalix.controls.TextBoxEx();
            this.txtLunch3 = new dravalix.controls.TextBoxEx();
            this.txtLunch2 = new dravalix.controls.TextBoxEx();
            this.txtLunch1 = new dravalix.controls.TextBoxEx();
            this.txtDinner1 = new dravalix.controls.TextBoxEx();
            this.txtDinner2 = new dravalix.controls.TextBoxEx();
            this.txtDinner4 = new dravalix.controls.TextBoxEx();
            this.txtDinner3 = new dravalix.controls.TextBoxEx();
            this.txtLateSnack4 = new dravalix.controls.TextBoxEx();
            this.txtLateSnack2 = new dravalix.controls.TextBoxEx();
            this.txtLateSnack1 = new dravalix.controls.TextBoxEx();
            this.txtLateSnack3 = new dravalix.controls.TextBoxEx();
            this.lblSinglePay = new System.Windows.Forms.Label();
            this.chkBreakfast = new dravalix.controls.CheckBoxEx();
            this.chkLunch = new dravalix.controls.CheckBoxEx();
            this.chkDinner = new dravalix.controls.CheckBoxEx();
            this.chkLateSnack = new dravalix.controls.CheckBoxEx();
            this.lblBreakfast = new System.Windows.Forms.Label();
            this.lblLunch = new System.Windows.Forms.Label();
            this.lblDinner = new System.Windows.Forms.Label();
            this.lblLateSnack = new System.Windows.Forms.Label();
            this.lblSnack = new System.Windows.Forms.Label();
            this.txtSnack1 = new dravalix.controls.TextBoxEx();
            this.txtSnack2 = new dravalix.controls.TextBoxEx();
            this.chkSnack = new dravalix.controls.CheckBoxEx();
            this.txtSnack4 = new dravalix.controls.TextBoxEx();
            this.txtSnack3 = new dravalix.controls.TextBoxEx();
            this.btnSet = new dravalix.controls.PictureBoxEx();
            this.btnClose = new dravalix.controls.PictureBoxEx();
            this.lblMenu1 = new System.Windows.Forms.Label();
            this.lblMenu2 = new System.Windows.Forms.Label();
            this.lblMenu3 = new System.Windows.Forms.Label();
            this.lblMenu4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.btnSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // txtBreakfast1
            // 
            this.txtBreakfast1.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtBreakfast1.ExceptChar = null;
            this.txtBreakfast1.Location = new System.Drawing.Point(199, 144);
            this.txtBreakfast1.MaxLength = 9;
            this.txtBreakfast1.Name = "txtBreakfast1";
            this.txtBreakfast1.Size = new System.Drawing.Size(74, 21);
            this.txtBreakfast1.TabIndex = 8;
            this.txtBreakfast1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBreakfast1.TextChanged += new System.EventHandler(this.txtBreakfast1_TextChanged);
            // 
            // txtBreakfast2
            // 
            this.txtBreakfast2.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtBreakfast2.ExceptChar = null;
            this.txtBreakfast2.Location = new System.Drawing.Point(279, 144);
            this.txtBreakfast2.MaxLength = 9;
            this.txtBreakfast2.Name = "txtBreakfast2";
            this.txtBreakfast2.Size = new System.Drawing.Size(74, 21);
            this.txtBreakfast2.TabIndex = 8;
            this.txtBreakfast2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBreakfast3
            // 
            this.txtBreakfast3.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtBreakfast3.ExceptChar = null;
            this.txtBreakfast3.Location = new System.Drawing.Point(359, 144);
            this.txtBreakfast3.MaxLength = 9;
            this.txtBreakfast3.Name = "txtBreakfast3";
            this.txtBreakfast3.Size = new System.Drawing.Size(74, 21);
            this.txtBreakfast3.TabIndex = 8;
            this.txtBreakfast3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBreakfast4
            // 
            this.txtBreakfast4.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtBreakfast4.ExceptChar = null;
            this.txtBreakfast4.Location = new System.Drawing.Point(439, 144);
            this.txtBreakfast4.MaxLength = 9;
            this.txtBreakfast4.Name = "txtBreakfast4";
            this.txtBreakfast4.Size = new System.Drawing.Size(74, 21);
            this.txtBreakfast4.TabIndex = 8;
            this.txtBreakfast4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLunch4
            // 
            this.txtLunch4.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtLunch4.ExceptChar = null;
            this.txtLunch4.Location = new System.Drawing.Point(439, 171);
            this.txtLunch4.MaxLength = 9;
            this.txtLunch4.Name = "txtLunch4";
            this.txtLunch4.Size = new System.Drawing.Size(74, 21);
            this.txtLunch4.TabIndex = 8;
            this.txtLunch4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLunch3
            // 
            this.txtLunch3.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtLunch3.ExceptChar = null;
            this.txtLunch3.Location = new System.Drawing.Point(359, 171);
            this.txtLunch3.MaxLength = 9;
            this.txtLunch3.Name = "txtLunch3";
            this.txtLunch3.Size = new System.Drawing.Size(74, 21);
            this.txtLunch3.TabIndex = 8;
            this.txtLunch3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLunch2
            // 
            this.txtLunch2.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtLunch2.ExceptChar = null;
            this.txtLunch2.Location = new System.Drawing.Point(279, 171);
            this.txtLunch2.MaxLength = 9;
            this.txtLunch2.Name = "txtLunch2";
            this.txtLunch2.Size = new System.Drawing.Size(74, 21);
            this.txtLunch2.TabIndex = 8;
            this.txtLunch2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLunch1
            // 
            this.txtLunch1.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtLunch1.ExceptChar = null;
            this.txtLunch1.Location = new System.Drawing.Point(199, 171);
            this.txtLunch1.MaxLength = 9;
            this.txtLunch1.Name = "txtLunch1";
            this.txtLunch1.Size = new System.Drawing.Size(74, 21);
            this.txtLunch1.TabIndex = 8;
            this.txtLunch1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLunch1.TextChanged += new System.EventHandler(this.txtLunch1_TextChanged);
            // 
            // txtDinner1
            // 
            this.txtDinner1.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtDinner1.ExceptChar = null;
            this.txtDinner1.Location = new System.Drawing.Point(199, 198);
            this.txtDinner1.MaxLength = 9;
            this.txtDinner1.Name = "txtDinner1";
            this.txtDinner1.Size = new System.Drawing.Size(74, 21);
            this.txtDinner1.TabIndex = 8;
            this.txtDinner1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDinner1.TextChanged += new System.EventHandler(this.txtDinner1_TextChanged);
            // 
            // txtDinner2
            // 
            this.txtDinner2.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtDinner2.ExceptChar = null;
            this.txtDinner2.Location = new System.Drawing.Point(279, 198);
            this.txtDinner2.MaxLength = 9;
            this.txtDinner2.Name = "txtDinner2";
            this.txtDinner2.Size = new System.Drawing.Size(74, 21);
            this.txtDinner2.TabIndex = 8;
            this.txtDinner2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtDinner4
            // 
            this.txtDinner4.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtDinner4.ExceptChar = null;
            this.txtDinner4.Location = new System.Drawing.Point(439, 198);
            this.txtDinner4.MaxLength = 9;
            this.txtDinner4.Name = "txtDinner4";
            this.txtDinner4.Size = new System.Drawing.Size(74, 21);
            this.txtDinner4.TabIndex = 8;
            this.txtDinner4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtDinner3
            // 
            this.txtDinner3.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtDinner3.ExceptChar = null;
            this.txtDinner3.Location = new System.Drawing.Point(359, 198);
            this.txtDinner3.MaxLength = 9;
            this.txtDinner3.Name = "txtDinner3";
            this.txtDinner3.Size = new System.Drawing.Size(74, 21);
            this.txtDinner3.TabIndex = 8;
            this.txtDinner3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLateSnack4
            // 
            this.txtLateSnack4.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtLateSnack4.ExceptChar = null;
            this.txtLateSnack4.Location = new System.Drawing.Point(439, 225);
            this.txtLateSnack4.MaxLength = 9;
            this.txtLateSnack4.Name = "txtLateSnack4";
            this.txtLateSnack4.Size = new System.Drawing.Size(74, 21);
            this.txtLateSnack4.TabIndex = 8;
            this.txtLateSnack4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLateSnack2
            // 
            this.txtLateSnack2.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtLateSnack2.ExceptChar = null;
            this.txtLateSnack2.Location = new System.Drawing.Point(279, 225);
            this.txtLateSnack2.MaxLength = 9;
            this.txtLateSnack2.Name = "txtLateSnack2";
            this.txtLateSnack2.Size = new System.Drawing.Size(74, 21);
            this.txtLateSnack2.TabIndex = 8;
            this.txtLateSnack2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLateSnack1
            // 
            this.txtLateSnack1.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtLateSnack1.ExceptChar = null;
            this.txtLateSnack1.Location = new System.Drawing.Point(199, 225);
            this.txtLateSnack1.MaxLength = 9;
            this.txtLateSnack1.Name = "txtLateSnack1";
            this.txtLateSnack1.Size = new System.Drawing.Size(74, 21);
            this.txtLateSnack1.TabIndex = 8;
            this.txtLateSnack1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLateSnack1.TextChanged += new System.EventHandler(this.txtLateSnack1_TextChanged);
            // 
            // txtLateSnack3
            // 
            this.txtLateSnack3.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtLateSnack3.ExceptChar = null;
            this.txtLateSnack3.Location = new System.Drawing.Point(359, 225);
            this.txtLateSnack3.MaxLength = 9;
            this.txtLateSnack3.Name = "txtLateSnack3";
            this.txtLateSnack3.Size = new System.Drawing.Size(74, 21);
            this.txtLateSnack3.TabIndex = 8;
            this.txtLateSnack3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSinglePay
            // 
            this.lblSinglePay.AutoSize = true;
            this.lblSinglePay.Location = new System.Drawing.Point(125, 129);
            this.lblSinglePay.Name = "lblSinglePay";
            this.lblSinglePay.Size = new System.Drawing.Size(75, 12);
            this.lblSinglePay.TabIndex = 9;
            this.lblSinglePay.Text = "#단일 식단가";
            // 
            // chkBreakfast
            // 
            this.chkBreakfast.AutoSize = true;
            this.chkBreakfast.BackColor = System.Drawing.Color.Transparent;
            this.chkBreakfast.Checked = false;
            this.chkBreakfast.CheckedImg = null;
            this.chkBreakfast.CheckText = "";
            this.chkBreakfast.Location = new System.Drawing.Point(159, 145);
            this.chkBreakfast.Name = "chkBreakfast";
            this.chkBreakfast.NotCheckedImg = null;
            this.chkBreakfast.Size = new System.Drawing.Size(22, 18);
            this.chkBreakfast.TabIndex = 10;
            this.chkBreakfast.CheckedChanged += new System.EventHandler(this.chkBreakfast_CheckedChanged);
            // 
            // chkLunch
            // 
            this.chkLunch.AutoSize = true;
            this.chkLunch.BackColor = System.Drawing.Color.Transparent;
            this.chkLunch.Checked = false;
            this.chkLunch.CheckedImg = null;
            this.chkLunch.CheckText = "";
            this.chkLunch.Location = new System.Drawing.Point(159, 172);
            this.chkLunch.Name = "chkLunch";
            this.chkLunch.NotCheckedImg = null;
            this.chkLunch.Size = new System.Drawing.Size(22, 18);
            this.chkLunch.TabIndex = 10;
            this.chkLunch.CheckedChanged += new System.EventHandler(this.chkLunch_CheckedChanged);
            // 
            // chkDinner
            // 
            this.chkDinner.AutoSize = true;
            this.chkDinner.BackColor = System.Drawing.Color.Transparent;
            this.chkDinner.Checked = false;
            this.chkDinner.CheckedImg = null;
            this.chkDinner.CheckText = "";
            this.chkDinner.Location = new System.Drawing.Point(159, 199);
            this.chkDinner.Name = "chkDinner";
            this.chkDinner.NotCheckedImg = null;
            this.chkDinner.Size = new System.Drawing.Size(22, 18);
            this.chkDinner.TabIndex = 10;
            this.chkDinner.CheckedChanged += new System.EventHandler(this.chkDinner_CheckedChanged);
            // 
            // chkLateSnack
            // 
            this.chkLateSnack.AutoSize = true;
            this.chkLateSnack.BackColor = System.Drawing.Color.Transparent;
            this.chkLateSnack.Checked = false;
            this.chkLateSnack.CheckedImg = null;
            this.chkLateSnack.CheckText = "";
            this.chkLateSnack.Location = new System.Drawing.Point(159, 226);
            this.chkLateSnack.Name = "chkLateSnack";
            this.chkLateSnack.NotCheckedImg = null;
            this.chkLateSnack.Size = new System.Drawing.Size(22, 18);
            this.chkLateSnack.TabIndex = 10;
            this.chkLateSnack.CheckedChanged += new System.EventHandler(this.chkLateSnack_CheckedChanged);
            // 
            // lblBreakfast
            // 
            this.lblBreakfast.AutoSize = true;
            this.lblBreakfast.Location = new System.Drawing.Point(43, 145);
            this.lblBreakfast.Name = "lblBreakfast";
            this.lblBreakfast.Size = new System.Drawing.Size(35, 12);
            this.lblBreakfast.TabIndex = 9;
            this.lblBreakfast.Text = "#조식";
            // 
            // lblLunch
            // 
            this.lblLunch.AutoSize = true;
            this.lblLunch.Location = new System.Drawing.Point(43, 172);
            this.lblLunch.Name = "lblLunch";
            this.lblLunch.Size = new System.Drawing.Size(35, 12);
            this.lblLunch.TabIndex = 9;
            this.lblLunch.Text = "#중식";
            // 
            // lblDinner
            // 
            this.lblDinner.AutoSize = true;
            this.lblDinner.Location = new System.Drawing.Point(43, 199);
            this.lblDinner.Name = "lblDinner";
            this.lblDinner.Size = new System.Drawing.Size(35, 12);
            this.lblDinner.TabIndex = 9;
            this.lblDinner.Text = "#석식";
            // 
            // lblLateSnack
            // 
            this.lblLateSnack.AutoSize = true;
            this.lblLateSnack.Location = new System.Drawing.Point(43, 226);
            this.lblLateSnack.Name = "lblLateSnack";
            this.lblLateSnack.Size = new System.Drawing.Size(35, 12);
            this.lblLateSnack.TabIndex = 9;
            this.lblLateSnack.Text = "#야식";
            // 
            // lblSnack
            // 
            this.lblSnack.AutoSize = true;
            this.lblSnack.Location = new System.Drawing.Point(43, 253);
            this.lblSnack.Name = "lblSnack";
            this.lblSnack.Size = new System.Drawing.Size(35, 12);
            this.lblSnack.TabIndex = 9;
            this.lblSnack.Text = "#간식";
            // 
            // txtSnack1
            // 
            this.txtSnack1.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtSnack1.ExceptChar = null;
            this.txtSnack1.Location = new System.Drawing.Point(199, 252);
            this.txtSnack1.MaxLength = 9;
            this.txtSnack1.Name = "txtSnack1";
            this.txtSnack1.Size = new System.Drawing.Size(74, 21);
            this.txtSnack1.TabIndex = 8;
            this.txtSnack1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSnack1.TextChanged += new System.EventHandler(this.txtSnack1_TextChanged);
            // 
            // txtSnack2
            // 
            this.txtSnack2.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtSnack2.ExceptChar = null;
            this.txtSnack2.Location = new System.Drawing.Point(279, 252);
            this.txtSnack2.MaxLength = 9;
            this.txtSnack2.Name = "txtSnack2";
            this.txtSnack2.Size = new System.Drawing.Size(74, 21);
            this.txtSnack2.TabIndex = 8;
            this.txtSnack2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkSnack
            // 
            this.chkSnack.AutoSize = true;
            this.chkSnack.BackColor = System.Drawing.Color.Transparent;
            this.chkSnack.Checked = false;
            this.chkSnack.CheckedImg = null;
            this.chkSnack.CheckText = "";
            this.chkSnack.Location = new System.Drawing.Point(159, 253);
            this.chkSnack.Name = "chkSnack";
            this.chkSnack.NotCheckedImg = null;
            this.chkSnack.Size = new System.Drawing.Size(22, 18);
            this.chkSnack.TabIndex = 10;
            this.chkSnack.CheckedChanged += new System.EventHandler(this.chkSnack_CheckedChanged);
            // 
            // txtSnack4
            // 
            this.txtSnack4.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtSnack4.ExceptChar = null;
            this.txtSnack4.Location = new System.Drawing.Point(439, 252);
            this.txtSnack4.MaxLength = 9;
            this.txtSnack4.Name = "txtSnack4";
            this.txtSnack4.Size = new System.Drawing.Size(74, 21);
            this.txtSnack4.TabIndex = 8;
            this.txtSnack4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSnack3
            // 
            this.txtSnack3.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtSnack3.ExceptChar = null;
            this.txtSnack3.Location = new System.Drawing.Point(359, 252);
            this.txtSnack3.MaxLength = 9;
            this.txtSnack3.Name = "txtSnack3";
            this.txtSnack3.Size = new System.Drawing.Size(74, 21);
            this.txtSnack3.TabIndex = 8;
            this.txtSnack3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnSet
            // 
            this.btnSet.BackColor = System.Drawing.Color.Transparent;
            this.btnSet.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_blue;
            this.btnSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSet.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_blue_click;
            this.btnSet.ButtonEnter = null;
            this.btnSet.ButtonLeave = null;
            this.btnSet.ButtonText = "#설정";
            this.btnSet.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSet.ButtonTextColor = System.Drawing.Color.White;
            this.btnSet.ButtonTextSize = 9;
            this.btnSet.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_blue;
            this.btnSet.Location = new System.Drawing.Point(327, 290);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(90, 25);
            this.btnSet.TabIndex = 13;
            this.btnSet.TabStop = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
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
            this.btnClose.Location = new System.Drawing.Point(423, 290);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 25);
            this.btnClose.TabIndex = 12;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblMenu1
            // 
            this.lblMenu1.AutoSize = true;
            this.lblMenu1.Location = new System.Drawing.Point(213, 128);
            this.lblMenu1.Name = "lblMenu1";
            this.lblMenu1.Size = new System.Drawing.Size(43, 12);
            this.lblMenu1.TabIndex = 14;
            this.lblMenu1.Text = "Menu1";
            // 
            // lblMenu2
            // 
            this.lblMenu2.AutoSize = true;
            this.lblMenu2.Location = new System.Drawing.Point(296, 128);
            this.lblMenu2.Name = "lblMenu2";
            this.lblMenu2.Size = new System.Drawing.Size(43, 12);
            this.lblMenu2.TabIndex = 15;
            this.lblMenu2.Text = "Menu2";
            // 
            // lblMenu3
            // 
            this.lblMenu3.AutoSize = true;
            this.lblMenu3.Location = new System.Drawing.Point(374, 128);
            this.lblMenu3.Name = "lblMenu3";
            this.lblMenu3.Size = new System.Drawing.Size(43, 12);
            this.lblMenu3.TabIndex = 16;
            this.lblMenu3.Text = "Menu3";
            // 
            // lblMenu4
            // 
            this.lblMenu4.AutoSize = true;
            this.lblMenu4.Location = new System.Drawing.Point(456, 128);
            this.lblMenu4.Name = "lblMenu4";
            this.lblMenu4.Size = new System.Drawing.Size(43, 12);
            this.lblMenu4.TabIndex = 17;
            this.lblMenu4.Text = "Menu4";
            // 
            // RegMealPayFm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BasicStyleMessage = "각 끼니별 메뉴별 식단가를 설정합니다.";
            this.BasicStyleTopSize = new System.Drawing.Size(474, 65);
            this.ClientSize = new System.Drawing.Size(554, 345);
            this.Controls.Add(this.lblMenu1);
            this.Controls.Add(this.lblMenu2);
            this.Controls.Add(this.lblMenu3);
            this.Controls.Add(this.lblMenu4);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.chkBreakfast);
            this.Controls.Add(this.txtBreakfast1);
            this.Controls.Add(this.txtBreakfast2);
            this.Controls.Add(this.txtBreakfast3);
            this.Controls.Add(this.txtBreakfast4);
            this.Controls.Add(this.txtLunch3);
            this.Controls.Add(this.chkLunch);
            this.Controls.Add(this.txtLunch4);
            this.Controls.Add(this.txtLunch2);
            this.Controls.Add(this.txtLunch1);
            this.Controls.Add(this.txtDinner3);
            this.Controls.Add(this.chkDinner);
            this.Controls.Add(this.txtDinner1);
            this.Controls.Add(this.txtDinner2);
            this.Controls.Add(this.lblSinglePay);
            this.Controls.Add(this.txtDinner4);
            this.Controls.Add(this.txtLateSnack3);
            this.Controls.Add(this.txtLateSnack4);
            this.Controls.Add(this.chkLateSnack);
            this.Controls.Add(this.txtLateSnack2);
            this.Controls.Add(this.lblBreakfast);
            this.Controls.Add(this.txtLateSnack1);
            this.Controls.Add(this.txtSnack3);
            this.Controls.Add(this.txtSnack4);
            this.Controls.Add(this.chkSnack);
            this.Controls.Add(this.lblLunch);
            this.Controls.Add(this.txtSnack2);
            this.Controls.Add(this.lblDinner);
            this.Controls.Add(this.lblLateSnack);
            this.Controls.Add(this.txtSnack1);
            this.Controls.Add(this.lblSnack);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "RegMealPayFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.SetChildIndex(this.lblSnack, 0);
            this.Controls.SetChildIndex(this.txtSnack1, 0);
            this.Controls.SetChildIndex(this.lblLateSnack, 0);
            this.Controls.SetChildIndex(this.lblDinner, 0);
            this.Controls.SetChildIndex(this.txtSnack2, 0);
            this.Controls.SetChildIndex(this.lblLunch, 0);
            this.Controls.SetChildIndex(this.chkSnack, 0);
            this.Controls.SetChildIndex(this.txtSnack4, 0);
            this.Controls.SetChildIndex(this.txtSnack3, 0);
            this.Controls.SetChildIndex(this.txtLateSnack1, 0);
            this.Controls.SetChildIndex(this.lblBreakfast, 0);
            this.Controls.SetChildIndex(this.txtLateSnack2, 0);
            this.Controls.SetChildIndex(this.chkLateSnack, 0);
            this.Controls.SetChildIndex(this.txtLateSnack4, 0);
            this.Controls.SetChildIndex(this.txtLateSnack3, 0);
            this.Controls.SetChildIndex(this.txtDinner4, 0);
            this.Controls.SetChildIndex(this.lblSinglePay, 0);
            this.Controls.SetChildIndex(this.txtDinner2, 0);
            this.Controls.SetChildIndex(this.txtDinner1, 0);
            this.Controls.SetChildIndex(this.chkDinner, 0);
            this.Controls.SetChildIndex(this.txtDinner3, 0);
            this.Controls.SetChildIndex(this.txtLunch1, 0);
            this.Controls.SetChildIndex(this.txtLunch2, 0);
            this.Controls.SetChildIndex(this.txtLunch4, 0);
            this.Controls.SetChildIndex(this.chkLunch, 0);
            this.Controls.SetChildIndex(this.txtLunch3, 0);
            this.Controls.SetChildIndex(this.txtBreakfast4, 0);
            this.Controls.SetChildIndex(this.txtBreakfast3, 0);
            this.Controls.SetChildIndex(this.txtBreakfast2, 0);
            this.Controls.SetChildIndex(this.txtBreakfast1, 0);
            this.Controls.SetChildIndex(this.chkBreakfast, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnSet, 0);
            this.Controls.SetChildIndex(this.lblMenu4, 0);
            this.Controls.SetChildIndex(this.lblMenu3, 0);
            this.Controls.SetChildIndex(this.lblMenu2, 0);
            this.Controls.SetChildIndex(this.lblMenu1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btnSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private dravalix.controls.TextBoxEx txtBreakfast1;
        private dravalix.controls.TextBoxEx txtBreakfast2;
        private dravalix.controls.TextBoxEx txtBreakfast3;
        private dravalix.controls.TextBoxEx txtBreakfast4;
        private dravalix.controls.TextBoxEx txtLunch4;
        private dravalix.controls.TextBoxEx txtLunch3;
        private dravalix.controls.TextBoxEx txtLunch2;
        private dravalix.controls.TextBoxEx txtLunch1;
        private dravalix.controls.TextBoxEx txtDinner1;
        private dravalix.controls.TextBoxEx txtDinner2;
        private dravalix.controls.TextBoxEx txtDinner4;
        private dravalix.controls.TextBoxEx txtDinner3;
        private dravalix.controls.TextBoxEx txtLateSnack4;
        private dravalix.controls.TextBoxEx txtLateSnack2;
        private dravalix.controls.TextBoxEx txtLateSnack1;
        private dravalix.controls.TextBoxEx txtLateSnack3;
        private System.Windows.Forms.Label lblSinglePay;
        private dravalix.controls.CheckBoxEx chkBreakfast;
        private dravalix.controls.CheckBoxEx chkLunch;
        private dravalix.controls.CheckBoxEx chkDinner;
        private dravalix.controls.CheckBoxEx chkLateSnack;
        private System.Windows.Forms.Label lblBreakfast;
        private System.Windows.Forms.Label lblLunch;
        private System.Windows.Forms.Label lblDinner;
        private System.Windows.Forms.Label lblLateSnack;
        private System.Windows.Forms.Label lblSnack;
        private dravalix.controls.TextBoxEx txtSnack1;
        private dravalix.controls.TextBoxEx txtSnack2;
        private dravalix.controls.CheckBoxEx chkSnack;
        private dravalix.controls.TextBoxEx txtSnack4;
        private dravalix.controls.TextBoxEx txtSnack3;
        private dravalix.controls.PictureBoxEx btnSet;
        private dravalix.controls.PictureBoxEx btnClose;
        private System.Windows.Forms.Label lblMenu1;
        private System.Windows.Forms.Label lblMenu2;
        private System.Windows.Forms.Label lblMenu3;
        private System.Windows.Forms.Label lblMenu4;
    }
}
