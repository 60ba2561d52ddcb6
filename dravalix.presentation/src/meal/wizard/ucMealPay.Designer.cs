namespace dravalix.presentation.view.meal.wizard
{
    partial class ucMealPay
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
            this.txtBreakfast1 = new dravalix.controls.TextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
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
            this.SuspendLayout();
            // 
            // txtBreakfast1
            // 
            this.txtBreakfast1.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtBreakfast1.ExceptChar = null;
            this.txtBreakfast1.Location = new System.Drawing.Point(167, 30);
            this.txtBreakfast1.MaxLength = 9;
            this.txtBreakfast1.Name = "txtBreakfast1";
            this.txtBreakfast1.Size = new System.Drawing.Size(74, 21);
            this.txtBreakfast1.TabIndex = 8;
            this.txtBreakfast1.Text = "0";
            this.txtBreakfast1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBreakfast1.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBreakfast1.WaterMarkContensText = "";
            this.txtBreakfast1.TextChanged += new System.EventHandler(this.txtBreakfast1_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(183, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "Menu1";
            // 
            // txtBreakfast2
            // 
            this.txtBreakfast2.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtBreakfast2.ExceptChar = null;
            this.txtBreakfast2.Location = new System.Drawing.Point(247, 30);
            this.txtBreakfast2.MaxLength = 9;
            this.txtBreakfast2.Name = "txtBreakfast2";
            this.txtBreakfast2.Size = new System.Drawing.Size(74, 21);
            this.txtBreakfast2.TabIndex = 8;
            this.txtBreakfast2.Text = "0";
            this.txtBreakfast2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBreakfast2.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBreakfast2.WaterMarkContensText = "";
            // 
            // txtBreakfast3
            // 
            this.txtBreakfast3.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtBreakfast3.ExceptChar = null;
            this.txtBreakfast3.Location = new System.Drawing.Point(327, 30);
            this.txtBreakfast3.MaxLength = 9;
            this.txtBreakfast3.Name = "txtBreakfast3";
            this.txtBreakfast3.Size = new System.Drawing.Size(74, 21);
            this.txtBreakfast3.TabIndex = 8;
            this.txtBreakfast3.Text = "0";
            this.txtBreakfast3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBreakfast3.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBreakfast3.WaterMarkContensText = "";
            // 
            // txtBreakfast4
            // 
            this.txtBreakfast4.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtBreakfast4.ExceptChar = null;
            this.txtBreakfast4.Location = new System.Drawing.Point(407, 30);
            this.txtBreakfast4.MaxLength = 9;
            this.txtBreakfast4.Name = "txtBreakfast4";
            this.txtBreakfast4.Size = new System.Drawing.Size(74, 21);
            this.txtBreakfast4.TabIndex = 8;
            this.txtBreakfast4.Text = "0";
            this.txtBreakfast4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBreakfast4.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBreakfast4.WaterMarkContensText = "";
            // 
            // txtLunch4
            // 
            this.txtLunch4.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtLunch4.ExceptChar = null;
            this.txtLunch4.Location = new System.Drawing.Point(407, 57);
            this.txtLunch4.MaxLength = 9;
            this.txtLunch4.Name = "txtLunch4";
            this.txtLunch4.Size = new System.Drawing.Size(74, 21);
            this.txtLunch4.TabIndex = 8;
            this.txtLunch4.Text = "0";
            this.txtLunch4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLunch4.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtLunch4.WaterMarkContensText = "";
            // 
            // txtLunch3
            // 
            this.txtLunch3.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtLunch3.ExceptChar = null;
            this.txtLunch3.Location = new System.Drawing.Point(327, 57);
            this.txtLunch3.MaxLength = 9;
            this.txtLunch3.Name = "txtLunch3";
            this.txtLunch3.Size = new System.Drawing.Size(74, 21);
            this.txtLunch3.TabIndex = 8;
            this.txtLunch3.Text = "0";
            this.txtLunch3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLunch3.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtLunch3.WaterMarkContensText = "";
            // 
            // txtLunch2
            // 
            this.txtLunch2.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtLunch2.ExceptChar = null;
            this.txtLunch2.Location = new System.Drawing.Point(247, 57);
            this.txtLunch2.MaxLength = 9;
            this.txtLunch2.Name = "txtLunch2";
            this.txtLunch2.Size = new System.Drawing.Size(74, 21);
            this.txtLunch2.TabIndex = 8;
            this.txtLunch2.Text = "0";
            this.txtLunch2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLunch2.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtLunch2.WaterMarkContensText = "";
            // 
            // txtLunch1
            // 
            this.txtLunch1.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtLunch1.ExceptChar = null;
            this.txtLunch1.Location = new System.Drawing.Point(167, 57);
            this.txtLunch1.MaxLength = 9;
            this.txtLunch1.Name = "txtLunch1";
            this.txtLunch1.Size = new System.Drawing.Size(74, 21);
            this.txtLunch1.TabIndex = 8;
            this.txtLunch1.Text = "0";
            this.txtLunch1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLunch1.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtLunch1.WaterMarkContensText = "";
            this.txtLunch1.TextChanged += new System.EventHandler(this.txtLunch1_TextChanged);
            // 
            // txtDinner1
            // 
            this.txtDinner1.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtDinner1.ExceptChar = null;
            this.txtDinner1.Location = new System.Drawing.Point(167, 84);
            this.txtDinner1.MaxLength = 9;
            this.txtDinner1.Name = "txtDinner1";
            this.txtDinner1.Size = new System.Drawing.Size(74, 21);
            this.txtDinner1.TabIndex = 8;
            this.txtDinner1.Text = "0";
            this.txtDinner1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDinner1.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtDinner1.WaterMarkContensText = "";
            this.txtDinner1.TextChanged += new System.EventHandler(this.txtDinner1_TextChanged);
            // 
            // txtDinner2
            // 
            this.txtDinner2.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtDinner2.ExceptChar = null;
            this.txtDinner2.Location = new System.Drawing.Point(247, 84);
            this.txtDinner2.MaxLength = 9;
            this.txtDinner2.Name = "txtDinner2";
            this.txtDinner2.Size = new System.Drawing.Size(74, 21);
            this.txtDinner2.TabIndex = 8;
            this.txtDinner2.Text = "0";
            this.txtDinner2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDinner2.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtDinner2.WaterMarkContensText = "";
            // 
            // txtDinner4
            // 
            this.txtDinner4.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtDinner4.ExceptChar = null;
            this.txtDinner4.Location = new System.Drawing.Point(407, 84);
            this.txtDinner4.MaxLength = 9;
            this.txtDinner4.Name = "txtDinner4";
            this.txtDinner4.Size = new System.Drawing.Size(74, 21);
            this.txtDinner4.TabIndex = 8;
            this.txtDinner4.Text = "0";
            this.txtDinner4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDinner4.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtDinner4.WaterMarkContensText = "";
            // 
            // txtDinner3
            // 
            this.txtDinner3.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtDinner3.ExceptChar = null;
            this.txtDinner3.Location = new System.Drawing.Point(327, 84);
            this.txtDinner3.MaxLength = 9;
            this.txtDinner3.Name = "txtDinner3";
            this.txtDinner3.Size = new System.Drawing.Size(74, 21);
            this.txtDinner3.TabIndex = 8;
            this.txtDinner3.Text = "0";
            this.txtDinner3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDinner3.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtDinner3.WaterMarkContensText = "";
            // 
            // txtLateSnack4
            // 
            this.txtLateSnack4.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtLateSnack4.ExceptChar = null;
            this.txtLateSnack4.Location = new System.Drawing.Point(407, 111);
            this.txtLateSnack4.MaxLength = 9;
            this.txtLateSnack4.Name = "txtLateSnack4";
            this.txtLateSnack4.Size = new System.Drawing.Size(74, 21);
            this.txtLateSnack4.TabIndex = 8;
            this.txtLateSnack4.Text = "0";
            this.txtLateSnack4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLateSnack4.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtLateSnack4.WaterMarkContensText = "";
            // 
            // txtLateSnack2
            // 
            this.txtLateSnack2.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtLateSnack2.ExceptChar = null;
            this.txtLateSnack2.Location = new System.Drawing.Point(247, 111);
            this.txtLateSnack2.MaxLength = 9;
            this.txtLateSnack2.Name = "txtLateSnack2";
            this.txtLateSnack2.Size = new System.Drawing.Size(74, 21);
            this.txtLateSnack2.TabIndex = 8;
            this.txtLateSnack2.Text = "0";
            this.txtLateSnack2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLateSnack2.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtLateSnack2.WaterMarkContensText = "";
            // 
            // txtLateSnack1
            // 
            this.txtLateSnack1.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtLateSnack1.ExceptChar = null;
            this.txtLateSnack1.Location = new System.Drawing.Point(167, 111);
            this.txtLateSnack1.MaxLength = 9;
            this.txtLateSnack1.Name = "txtLateSnack1";
            this.txtLateSnack1.Size = new System.Drawing.Size(74, 21);
            this.txtLateSnack1.TabIndex = 8;
            this.txtLateSnack1.Text = "0";
            this.txtLateSnack1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLateSnack1.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtLateSnack1.WaterMarkContensText = "";
            this.txtLateSnack1.TextChanged += new System.EventHandler(this.txtLateSnack1_TextChanged);
            // 
            // txtLateSnack3
            // 
            this.txtLateSnack3.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtLateSnack3.ExceptChar = null;
            this.txtLateSnack3.Location = new System.Drawing.Point(327, 111);
            this.txtLateSnack3.MaxLength = 9;
            this.txtLateSnack3.Name = "txtLateSnack3";
            this.txtLateSnack3.Size = new System.Drawing.Size(74, 21);
            this.txtLateSnack3.TabIndex = 8;
            this.txtLateSnack3.Text = "0";
            this.txtLateSnack3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLateSnack3.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtLateSnack3.WaterMarkContensText = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(266, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "Menu2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(344, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "Menu3";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(426, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "Menu4";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(344, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "label1";
            // 
            // lblSinglePay
            // 
            this.lblSinglePay.AutoSize = true;
            this.lblSinglePay.Location = new System.Drawing.Point(93, 15);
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
            this.chkBreakfast.Location = new System.Drawing.Point(127, 31);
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
            this.chkLunch.Location = new System.Drawing.Point(127, 58);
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
            this.chkDinner.Location = new System.Drawing.Point(127, 85);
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
            this.chkLateSnack.Location = new System.Drawing.Point(127, 112);
            this.chkLateSnack.Name = "chkLateSnack";
            this.chkLateSnack.NotCheckedImg = null;
            this.chkLateSnack.Size = new System.Drawing.Size(22, 18);
            this.chkLateSnack.TabIndex = 10;
            this.chkLateSnack.CheckedChanged += new System.EventHandler(this.chkLateSnack_CheckedChanged);
            // 
            // lblBreakfast
            // 
            this.lblBreakfast.AutoSize = true;
            this.lblBreakfast.Location = new System.Drawing.Point(11, 34);
            this.lblBreakfast.Name = "lblBreakfast";
            this.lblBreakfast.Size = new System.Drawing.Size(35, 12);
            this.lblBreakfast.TabIndex = 9;
            this.lblBreakfast.Text = "#조식";
            // 
            // lblLunch
            // 
            this.lblLunch.AutoSize = true;
            this.lblLunch.Location = new System.Drawing.Point(11, 61);
            this.lblLunch.Name = "lblLunch";
            this.lblLunch.Size = new System.Drawing.Size(35, 12);
            this.lblLunch.TabIndex = 9;
            this.lblLunch.Text = "#중식";
            // 
            // lblDinner
            // 
            this.lblDinner.AutoSize = true;
            this.lblDinner.Location = new System.Drawing.Point(11, 88);
            this.lblDinner.Name = "lblDinner";
            this.lblDinner.Size = new System.Drawing.Size(35, 12);
            this.lblDinner.TabIndex = 9;
            this.lblDinner.Text = "#석식";
            // 
            // lblLateSnack
            // 
            this.lblLateSnack.AutoSize = true;
            this.lblLateSnack.Location = new System.Drawing.Point(11, 115);
            this.lblLateSnack.Name = "lblLateSnack";
            this.lblLateSnack.Size = new System.Drawing.Size(35, 12);
            this.lblLateSnack.TabIndex = 9;
            this.lblLateSnack.Text = "#야식";
            // 
            // lblSnack
            // 
            this.lblSnack.AutoSize = true;
            this.lblSnack.Location = new System.Drawing.Point(11, 142);
            this.lblSnack.Name = "lblSnack";
            this.lblSnack.Size = new System.Drawing.Size(35, 12);
            this.lblSnack.TabIndex = 9;
            this.lblSnack.Text = "#간식";
            // 
            // txtSnack1
            // 
            this.txtSnack1.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtSnack1.ExceptChar = null;
            this.txtSnack1.Location = new System.Drawing.Point(167, 138);
            this.txtSnack1.MaxLength = 9;
            this.txtSnack1.Name = "txtSnack1";
            this.txtSnack1.Size = new System.Drawing.Size(74, 21);
            this.txtSnack1.TabIndex = 8;
            this.txtSnack1.Text = "0";
            this.txtSnack1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSnack1.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSnack1.WaterMarkContensText = "";
            this.txtSnack1.TextChanged += new System.EventHandler(this.txtSnack1_TextChanged);
            // 
            // txtSnack2
            // 
            this.txtSnack2.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtSnack2.ExceptChar = null;
            this.txtSnack2.Location = new System.Drawing.Point(247, 138);
            this.txtSnack2.MaxLength = 9;
            this.txtSnack2.Name = "txtSnack2";
            this.txtSnack2.Size = new System.Drawing.Size(74, 21);
            this.txtSnack2.TabIndex = 8;
            this.txtSnack2.Text = "0";
            this.txtSnack2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSnack2.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSnack2.WaterMarkContensText = "";
            // 
            // chkSnack
            // 
            this.chkSnack.AutoSize = true;
            this.chkSnack.BackColor = System.Drawing.Color.Transparent;
            this.chkSnack.Checked = false;
            this.chkSnack.CheckedImg = null;
            this.chkSnack.CheckText = "";
            this.chkSnack.Location = new System.Drawing.Point(127, 139);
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
            this.txtSnack4.Location = new System.Drawing.Point(407, 138);
            this.txtSnack4.MaxLength = 9;
            this.txtSnack4.Name = "txtSnack4";
            this.txtSnack4.Size = new System.Drawing.Size(74, 21);
            this.txtSnack4.TabIndex = 8;
            this.txtSnack4.Text = "0";
            this.txtSnack4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSnack4.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSnack4.WaterMarkContensText = "";
            // 
            // txtSnack3
            // 
            this.txtSnack3.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtSnack3.ExceptChar = null;
            this.txtSnack3.Location = new System.Drawing.Point(327, 138);
            this.txtSnack3.MaxLength = 9;
            this.txtSnack3.Name = "txtSnack3";
            this.txtSnack3.Size = new System.Drawing.Size(74, 21);
            this.txtSnack3.TabIndex = 8;
            this.txtSnack3.Text = "0";
            this.txtSnack3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSnack3.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSnack3.WaterMarkContensText = "";
            // 
            // ucMealPay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.chkBreakfast);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtBreakfast1);
            this.Controls.Add(this.txtBreakfast2);
            this.Controls.Add(this.txtBreakfast3);
            this.Controls.Add(this.txtBreakfast4);
            this.Controls.Add(this.txtLunch3);
            this.Controls.Add(this.chkLunch);
            this.Controls.Add(this.txtLunch4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtLunch2);
            this.Controls.Add(this.txtLunch1);
            this.Controls.Add(this.txtDinner3);
            this.Controls.Add(this.chkDinner);
            this.Controls.Add(this.txtDinner1);
            this.Controls.Add(this.txtDinner2);
            this.Controls.Add(this.lblSinglePay);
            this.Controls.Add(this.txtDinner4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtLateSnack3);
            this.Controls.Add(this.txtLateSnack4);
            this.Controls.Add(this.chkLateSnack);
            this.Controls.Add(this.txtLateSnack2);
            this.Controls.Add(this.lblBreakfast);
            this.Controls.Add(this.txtLateSnack1);
            this.Controls.Add(this.txtSnack3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtSnack4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.chkSnack);
            this.Controls.Add(this.lblLunch);
            this.Controls.Add(this.txtSnack2);
            this.Controls.Add(this.lblDinner);
            this.Controls.Add(this.lblLateSnack);
            this.Controls.Add(this.txtSnack1);
            this.Controls.Add(this.lblSnack);
            this.Name = "ucMealPay";
            this.Size = new System.Drawing.Size(750, 210);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblSinglePay;
        private System.Windows.Forms.Label lblBreakfast;
        private System.Windows.Forms.Label lblLunch;
        private System.Windows.Forms.Label lblDinner;
        private System.Windows.Forms.Label lblLateSnack;
        private System.Windows.Forms.Label lblSnack;
        public dravalix.controls.TextBoxEx txtBreakfast1;
        public dravalix.controls.TextBoxEx txtBreakfast2;
        public dravalix.controls.TextBoxEx txtBreakfast3;
        public dravalix.controls.TextBoxEx txtBreakfast4;
        public dravalix.controls.TextBoxEx txtLunch4;
        public dravalix.controls.TextBoxEx txtLunch3;
        public dravalix.controls.TextBoxEx txtLunch2;
        public dravalix.controls.TextBoxEx txtLunch1;
        public dravalix.controls.TextBoxEx txtDinner1;
        public dravalix.controls.TextBoxEx txtDinner2;
        public dravalix.controls.TextBoxEx txtDinner4;
        public dravalix.controls.TextBoxEx txtDinner3;
        public dravalix.controls.TextBoxEx txtLateSnack4;
        public dravalix.controls.TextBoxEx txtLateSnack2;
        public dravalix.controls.TextBoxEx txtLateSnack1;
        public dravalix.controls.TextBoxEx txtLateSnack3;
        public dravalix.controls.CheckBoxEx chkBreakfast;
        public dravalix.controls.CheckBoxEx chkLunch;
        public dravalix.controls.CheckBoxEx chkDinner;
        public dravalix.controls.CheckBoxEx chkLateSnack;
        public dravalix.controls.TextBoxEx txtSnack1;
        public dravalix.controls.TextBoxEx txtSnack2;
        public dravalix.controls.CheckBoxEx chkSnack;
        public dravalix.controls.TextBoxEx txtSnack4;
        public dravalix.controls.TextBoxEx txtSnack3;
    }
}
