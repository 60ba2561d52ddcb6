namespace dravalix.presentation.view.access.wizard
{
    partial class ucSetAccTime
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            dravalix.controls.GradientModeLineColor gradientModeLineColor1 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.LineValue lineValue1 = new dravalix.controls.LineValue();
            // The .resx never came with the first commit: the timeline slots start empty (as ucTimeLine
            // makes them itself) and the button images are the blank placeholders of Properties.Resources.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSetAccTime));
            dravalix.controls.GradientModeLineColor gradientModeLineColor2 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.LineValue lineValue2 = new dravalix.controls.LineValue();
            dravalix.controls.GradientModeLineColor gradientModeLineColor3 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.LineValue lineValue3 = new dravalix.controls.LineValue();
            dravalix.controls.GradientModeLineColor gradientModeLineColor4 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.LineValue lineValue4 = new dravalix.controls.LineValue();
            dravalix.controls.GradientModeLineColor gradientModeLineColor5 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.LineValue lineValue5 = new dravalix.controls.LineValue();
            dravalix.controls.GradientModeLineColor gradientModeLineColor6 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.LineValue lineValue6 = new dravalix.controls.LineValue();
            dravalix.controls.GradientModeLineColor gradientModeLineColor7 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.LineValue lineValue7 = new dravalix.controls.LineValue();
            dravalix.controls.GradientModeLineColor gradientModeLineColor8 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.LineValue lineValue8 = new dravalix.controls.LineValue();
            this.gbWeekday = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbSaturday = new System.Windows.Forms.ComboBox();
            this.cbFriday = new System.Windows.Forms.ComboBox();
            this.cbThursday = new System.Windows.Forms.ComboBox();
            this.cbWednesday = new System.Windows.Forms.ComboBox();
            this.cbTuesday = new System.Windows.Forms.ComboBox();
            this.cbMonday = new System.Windows.Forms.ComboBox();
            this.cbSunday = new System.Windows.Forms.ComboBox();
            this.lbSaturday = new System.Windows.Forms.Label();
            this.lbFriday = new System.Windows.Forms.Label();
            this.lbThursday = new System.Windows.Forms.Label();
            this.lbWednesday = new System.Windows.Forms.Label();
            this.lbTuesday = new System.Windows.Forms.Label();
            this.lbMonday = new System.Windows.Forms.Label();
            this.lbSunday = new System.Windows.Forms.Label();
            this.ucTimeLineSunday = new dravalix.controls.ucTimeLine();
            this.ucTimeLineMonday = new dravalix.controls.ucTimeLine();
            this.ucTimeLineTuesday = new dravalix.controls.ucTimeLine();
            this.ucTimeLineWednesday = new dravalix.controls.ucTimeLine();
            this.ucTimeLineThursday = new dravalix.controls.ucTimeLine();
            this.ucTimeLineFriday = new dravalix.controls.ucTimeLine();
            this.ucTimeLineSaturday = new dravalix.controls.ucTimeLine();
            this.gbHoliday = new System.Windows.Forms.GroupBox();
            this.cbHoliday = new System.Windows.Forms.ComboBox();
            this.cbHolidayGroup = new System.Windows.Forms.ComboBox();
            this.lbHoliday = new System.Windows.Forms.Label();
            this.lbHolidayGroup = new System.Windows.Forms.Label();
            this.ucTimeLineHoliday = new dravalix.controls.ucTimeLine();
            this.gbWeekday.SuspendLayout();
            this.gbHoliday.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbWeekday
            // 
            this.gbWeekday.Controls.Add(this.label8);
            this.gbWeekday.Controls.Add(this.label7);
            this.gbWeekday.Controls.Add(this.label6);
            this.gbWeekday.Controls.Add(this.label5);
            this.gbWeekday.Controls.Add(this.label4);
            this.gbWeekday.Controls.Add(this.label3);
            this.gbWeekday.Controls.Add(this.label2);
            this.gbWeekday.Controls.Add(this.label1);
            this.gbWeekday.Controls.Add(this.cbSaturday);
            this.gbWeekday.Controls.Add(this.cbFriday);
            this.gbWeekday.Controls.Add(this.cbThursday);
            this.gbWeekday.Controls.Add(this.cbWednesday);
            this.gbWeekday.Controls.Add(this.cbTuesday);
            this.gbWeekday.Controls.Add(this.cbMonday);
            this.gbWeekday.Controls.Add(this.cbSunday);
            this.gbWeekday.Controls.Add(this.lbSaturday);
            this.gbWeekday.Controls.Add(this.lbFriday);
            this.gbWeekday.Controls.Add(this.lbThursday);
            this.gbWeekday.Controls.Add(this.lbWednesday);
            this.gbWeekday.Controls.Add(this.lbTuesday);
            this.gbWeekday.Controls.Add(this.lbMonday);
            this.gbWeekday.Controls.Add(this.lbSunday);
            this.gbWeekday.Controls.Add(this.ucTimeLineSunday);
            this.gbWeekday.Controls.Add(this.ucTimeLineMonday);
            this.gbWeekday.Controls.Add(this.ucTimeLineTuesday);
            this.gbWeekday.Controls.Add(this.ucTimeLineWednesday);
            this.gbWeekday.Controls.Add(this.ucTimeLineThursday);
            this.gbWeekday.Controls.Add(this.ucTimeLineFriday);
            this.gbWeekday.Controls.Add(this.ucTimeLineSaturday);
            this.gbWeekday.Location = new System.Drawing.Point(3, 3);
            this.gbWeekday.Name = "gbWeekday";
            this.gbWeekday.Size = new System.Drawing.Size(637, 212);
            this.gbWeekday.TabIndex = 19;
            this.gbWeekday.TabStop = false;
            this.gbWeekday.Text = "#Set Weekday";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(612, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "24";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(566, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "21";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(520, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "18";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(474, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "15";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(428, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "12";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(382, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "9";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(336, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "6";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(290, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "3";
            // 
            // cbSaturday
            // 
            this.cbSaturday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSaturday.FormattingEnabled = true;
            this.cbSaturday.Location = new System.Drawing.Point(106, 176);
            this.cbSaturday.Name = "cbSaturday";
            this.cbSaturday.Size = new System.Drawing.Size(130, 20);
            this.cbSaturday.TabIndex = 1;
            this.cbSaturday.SelectedIndexChanged += new System.EventHandler(this.cbb_SelectedIndexChanged);
            // 
            // cbFriday
            // 
            this.cbFriday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFriday.FormattingEnabled = true;
            this.cbFriday.Location = new System.Drawing.Point(106, 152);
            this.cbFriday.Name = "cbFriday";
            this.cbFriday.Size = new System.Drawing.Size(130, 20);
            this.cbFriday.TabIndex = 1;
            this.cbFriday.SelectedIndexChanged += new System.EventHandler(this.cbb_SelectedIndexChanged);
            // 
            // cbThursday
            // 
            this.cbThursday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbThursday.FormattingEnabled = true;
            this.cbThursday.Location = new System.Drawing.Point(106, 128);
            this.cbThursday.Name = "cbThursday";
            this.cbThursday.Size = new System.Drawing.Size(130, 20);
            this.cbThursday.TabIndex = 1;
            this.cbThursday.SelectedIndexChanged += new System.EventHandler(this.cbb_SelectedIndexChanged);
            // 
            // cbWednesday
            // 
            this.cbWednesday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWednesday.FormattingEnabled = true;
            this.cbWednesday.Location = new System.Drawing.Point(106, 104);
            this.cbWednesday.Name = "cbWednesday";
            this.cbWednesday.Size = new System.Drawing.Size(130, 20);
            this.cbWednesday.TabIndex = 1;
            this.cbWednesday.SelectedIndexChanged += new System.EventHandler(this.cbb_SelectedIndexChanged);
            // 
            // cbTuesday
            // 
            this.cbTuesday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTuesday.FormattingEnabled = true;
            this.cbTuesday.Location = new System.Drawing.Point(106, 80);
            this.cbTuesday.Name = "cbTuesday";
            this.cbTuesday.Size = new System.Drawing.Size(130, 20);
            this.cbTuesday.TabIndex = 1;
            this.cbTuesday.SelectedIndexChanged += new System.EventHandler(this.cbb_SelectedIndexChanged);
            // 
            // cbMonday
            // 
            this.cbMonday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMonday.FormattingEnabled = true;
            this.cbMonday.Location = new System.Drawing.Point(106, 56);
            this.cbMonday.Name = "cbMonday";
            this.cbMonday.Size = new System.Drawing.Size(130, 20);
            this.cbMonday.TabIndex = 1;
            this.cbMonday.SelectedIndexChanged += new System.EventHandler(this.cbb_SelectedIndexChanged);
            // 
            // cbSunday
            // 
            this.cbSunday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSunday.FormattingEnabled = true;
            this.cbSunday.Location = new System.Drawing.Point(106, 32);
            this.cbSunday.Name = "cbSunday";
            this.cbSunday.Size = new System.Drawing.Size(130, 20);
            this.cbSunday.TabIndex = 1;
            this.cbSunday.SelectedIndexChanged += new System.EventHandler(this.cbb_SelectedIndexChanged);
            // 
            // lbSaturday
            // 
            this.lbSaturday.AutoSize = true;
            this.lbSaturday.Location = new System.Drawing.Point(12, 176);
            this.lbSaturday.Name = "lbSaturday";
            this.lbSaturday.Size = new System.Drawing.Size(61, 12);
            this.lbSaturday.TabIndex = 0;
            this.lbSaturday.Text = "#Saturday";
            // 
            // lbFriday
            // 
            this.lbFriday.AutoSize = true;
            this.lbFriday.Location = new System.Drawing.Point(12, 152);
            this.lbFriday.Name = "lbFriday";
            this.lbFriday.Size = new System.Drawing.Size(46, 12);
            this.lbFriday.TabIndex = 0;
            this.lbFriday.Text = "#Friday";
            // 
            // lbThursday
            // 
            this.lbThursday.AutoSize = true;
            this.lbThursday.Location = new System.Drawing.Point(12, 128);
            this.lbThursday.Name = "lbThursday";
            this.lbThursday.Size = new System.Drawing.Size(65, 12);
            this.lbThursday.TabIndex = 0;
            this.lbThursday.Text = "#Thursday";
            // 
            // lbWednesday
            // 
            this.lbWednesday.AutoSize = true;
            this.lbWednesday.Location = new System.Drawing.Point(12, 104);
            this.lbWednesday.Name = "lbWednesday";
            this.lbWednesday.Size = new System.Drawing.Size(77, 12);
            this.lbWednesday.TabIndex = 0;
            this.lbWednesday.Text = "#Wednesday";
            // 
            // lbTuesday
            // 
            this.lbTuesday.AutoSize = true;
            this.lbTuesday.Location = new System.Drawing.Point(12, 80);
            this.lbTuesday.Name = "lbTuesday";
            this.lbTuesday.Size = new System.Drawing.Size(61, 12);
            this.lbTuesday.TabIndex = 0;
            this.lbTuesday.Text = "#Tuesday";
            // 
            // lbMonday
            // 
            this.lbMonday.AutoSize = true;
            this.lbMonday.Location = new System.Drawing.Point(12, 56);
            this.lbMonday.Name = "lbMonday";
            this.lbMonday.Size = new System.Drawing.Size(57, 12);
            this.lbMonday.TabIndex = 0;
            this.lbMonday.Text = "#Monday";
            // 
            // lbSunday
            // 
            this.lbSunday.AutoSize = true;
            this.lbSunday.Location = new System.Drawing.Point(12, 32);
            this.lbSunday.Name = "lbSunday";
            this.lbSunday.Size = new System.Drawing.Size(54, 12);
            this.lbSunday.TabIndex = 0;
            this.lbSunday.Text = "#Sunday";
            // 
            // ucTimeLineSunday
            // 
            this.ucTimeLineSunday.BackColor = System.Drawing.Color.White;
            this.ucTimeLineSunday.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.ucTimeLineSunday.IntervalDisplay = true;
            this.ucTimeLineSunday.IsSetAllow = false;
            gradientModeLineColor1.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            gradientModeLineColor1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            gradientModeLineColor1.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(255)))));
            gradientModeLineColor1.Name = null;
            this.ucTimeLineSunday.LineColors = new dravalix.controls.GradientModeLineColor[] {
        gradientModeLineColor1};
            lineValue1.ColorIndex = 0;
            lineValue1.Rect = new System.Drawing.RectangleF[] {
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF)};
            this.ucTimeLineSunday.LineValues = new dravalix.controls.LineValue[] {
        lineValue1};
            this.ucTimeLineSunday.Location = new System.Drawing.Point(248, 32);
            this.ucTimeLineSunday.Margin = new System.Windows.Forms.Padding(2);
            this.ucTimeLineSunday.Name = "ucTimeLineSunday";
            this.ucTimeLineSunday.OutLineDisplay = true;
            this.ucTimeLineSunday.RectColor = System.Drawing.Color.WhiteSmoke;
            this.ucTimeLineSunday.Size = new System.Drawing.Size(379, 20);
            this.ucTimeLineSunday.SplitColor = System.Drawing.Color.Silver;
            this.ucTimeLineSunday.TabIndex = 0;
            this.ucTimeLineSunday.TimeCount = 5;
            this.ucTimeLineSunday.TimeDisplay = false;
            this.ucTimeLineSunday.UnitTime = 60;
            // 
            // ucTimeLineMonday
            // 
            this.ucTimeLineMonday.BackColor = System.Drawing.Color.White;
            this.ucTimeLineMonday.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.ucTimeLineMonday.IntervalDisplay = true;
            this.ucTimeLineMonday.IsSetAllow = false;
            gradientModeLineColor2.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            gradientModeLineColor2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            gradientModeLineColor2.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(255)))));
            gradientModeLineColor2.Name = null;
            this.ucTimeLineMonday.LineColors = new dravalix.controls.GradientModeLineColor[] {
        gradientModeLineColor2};
            lineValue2.ColorIndex = 0;
            lineValue2.Rect = new System.Drawing.RectangleF[] {
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF)};
            this.ucTimeLineMonday.LineValues = new dravalix.controls.LineValue[] {
        lineValue2};
            this.ucTimeLineMonday.Location = new System.Drawing.Point(248, 56);
            this.ucTimeLineMonday.Margin = new System.Windows.Forms.Padding(2);
            this.ucTimeLineMonday.Name = "ucTimeLineMonday";
            this.ucTimeLineMonday.OutLineDisplay = true;
            this.ucTimeLineMonday.RectColor = System.Drawing.Color.WhiteSmoke;
            this.ucTimeLineMonday.Size = new System.Drawing.Size(379, 20);
            this.ucTimeLineMonday.SplitColor = System.Drawing.Color.Silver;
            this.ucTimeLineMonday.TabIndex = 0;
            this.ucTimeLineMonday.TimeCount = 5;
            this.ucTimeLineMonday.TimeDisplay = false;
            this.ucTimeLineMonday.UnitTime = 60;
            // 
            // ucTimeLineTuesday
            // 
            this.ucTimeLineTuesday.BackColor = System.Drawing.Color.White;
            this.ucTimeLineTuesday.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.ucTimeLineTuesday.IntervalDisplay = true;
            this.ucTimeLineTuesday.IsSetAllow = false;
            gradientModeLineColor3.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            gradientModeLineColor3.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            gradientModeLineColor3.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(255)))));
            gradientModeLineColor3.Name = null;
            this.ucTimeLineTuesday.LineColors = new dravalix.controls.GradientModeLineColor[] {
        gradientModeLineColor3};
            lineValue3.ColorIndex = 0;
            lineValue3.Rect = new System.Drawing.RectangleF[] {
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF)};
            this.ucTimeLineTuesday.LineValues = new dravalix.controls.LineValue[] {
        lineValue3};
            this.ucTimeLineTuesday.Location = new System.Drawing.Point(248, 80);
            this.ucTimeLineTuesday.Margin = new System.Windows.Forms.Padding(2);
            this.ucTimeLineTuesday.Name = "ucTimeLineTuesday";
            this.ucTimeLineTuesday.OutLineDisplay = true;
            this.ucTimeLineTuesday.RectColor = System.Drawing.Color.WhiteSmoke;
            this.ucTimeLineTuesday.Size = new System.Drawing.Size(379, 20);
            this.ucTimeLineTuesday.SplitColor = System.Drawing.Color.Silver;
            this.ucTimeLineTuesday.TabIndex = 0;
            this.ucTimeLineTuesday.TimeCount = 5;
            this.ucTimeLineTuesday.TimeDisplay = false;
            this.ucTimeLineTuesday.UnitTime = 60;
            // 
            // ucTimeLineWednesday
            // 
            this.ucTimeLineWednesday.BackColor = System.Drawing.Color.White;
            this.ucTimeLineWednesday.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.ucTimeLineWednesday.IntervalDisplay = true;
            this.ucTimeLineWednesday.IsSetAllow = false;
            gradientModeLineColor4.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            gradientModeLineColor4.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            gradientModeLineColor4.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(255)))));
            gradientModeLineColor4.Name = null;
            this.ucTimeLineWednesday.LineColors = new dravalix.controls.GradientModeLineColor[] {
        gradientModeLineColor4};
            lineValue4.ColorIndex = 0;
            lineValue4.Rect = new System.Drawing.RectangleF[] {
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF)};
            this.ucTimeLineWednesday.LineValues = new dravalix.controls.LineValue[] {
        lineValue4};
            this.ucTimeLineWednesday.Location = new System.Drawing.Point(248, 104);
            this.ucTimeLineWednesday.Margin = new System.Windows.Forms.Padding(2);
            this.ucTimeLineWednesday.Name = "ucTimeLineWednesday";
            this.ucTimeLineWednesday.OutLineDisplay = true;
            this.ucTimeLineWednesday.RectColor = System.Drawing.Color.WhiteSmoke;
            this.ucTimeLineWednesday.Size = new System.Drawing.Size(379, 20);
            this.ucTimeLineWednesday.SplitColor = System.Drawing.Color.Silver;
            this.ucTimeLineWednesday.TabIndex = 0;
            this.ucTimeLineWednesday.TimeCount = 5;
            this.ucTimeLineWednesday.TimeDisplay = false;
            this.ucTimeLineWednesday.UnitTime = 60;
            // 
            // ucTimeLineThursday
            // 
            this.ucTimeLineThursday.BackColor = System.Drawing.Color.White;
            this.ucTimeLineThursday.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.ucTimeLineThursday.IntervalDisplay = true;
            this.ucTimeLineThursday.IsSetAllow = false;
            gradientModeLineColor5.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            gradientModeLineColor5.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            gradientModeLineColor5.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(255)))));
            gradientModeLineColor5.Name = null;
            this.ucTimeLineThursday.LineColors = new dravalix.controls.GradientModeLineColor[] {
        gradientModeLineColor5};
            lineValue5.ColorIndex = 0;
            lineValue5.Rect = new System.Drawing.RectangleF[] {
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF)};
            this.ucTimeLineThursday.LineValues = new dravalix.controls.LineValue[] {
        lineValue5};
            this.ucTimeLineThursday.Location = new System.Drawing.Point(248, 128);
            this.ucTimeLineThursday.Margin = new System.Windows.Forms.Padding(2);
            this.ucTimeLineThursday.Name = "ucTimeLineThursday";
            this.ucTimeLineThursday.OutLineDisplay = true;
            this.ucTimeLineThursday.RectColor = System.Drawing.Color.WhiteSmoke;
            this.ucTimeLineThursday.Size = new System.Drawing.Size(379, 20);
            this.ucTimeLineThursday.SplitColor = System.Drawing.Color.Silver;
            this.ucTimeLineThursday.TabIndex = 0;
            this.ucTimeLineThursday.TimeCount = 5;
            this.ucTimeLineThursday.TimeDisplay = false;
            this.ucTimeLineThursday.UnitTime = 60;
            // 
            // ucTimeLineFriday
            // 
            this.ucTimeLineFriday.BackColor = System.Drawing.Color.White;
            this.ucTimeLineFriday.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.ucTimeLineFriday.IntervalDisplay = true;
            this.ucTimeLineFriday.IsSetAllow = false;
            gradientModeLineColor6.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            gradientModeLineColor6.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            gradientModeLineColor6.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(255)))));
            gradientModeLineColor6.Name = null;
            this.ucTimeLineFriday.LineColors = new dravalix.controls.GradientModeLineColor[] {
        gradientModeLineColor6};
            lineValue6.ColorIndex = 0;
            lineValue6.Rect = new System.Drawing.RectangleF[] {
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF)};
            this.ucTimeLineFriday.LineValues = new dravalix.controls.LineValue[] {
        lineValue6};
            this.ucTimeLineFriday.Location = new System.Drawing.Point(248, 152);
            this.ucTimeLineFriday.Margin = new System.Windows.Forms.Padding(2);
            this.ucTimeLineFriday.Name = "ucTimeLineFriday";
            this.ucTimeLineFriday.OutLineDisplay = true;
            this.ucTimeLineFriday.RectColor = System.Drawing.Color.WhiteSmoke;
            this.ucTimeLineFriday.Size = new System.Drawing.Size(379, 20);
            this.ucTimeLineFriday.SplitColor = System.Drawing.Color.Silver;
            this.ucTimeLineFriday.TabIndex = 0;
            this.ucTimeLineFriday.TimeCount = 5;
            this.ucTimeLineFriday.TimeDisplay = false;
            this.ucTimeLineFriday.UnitTime = 60;
            // 
            // ucTimeLineSaturday
            // 
            this.ucTimeLineSaturday.BackColor = System.Drawing.Color.White;
            this.ucTimeLineSaturday.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.ucTimeLineSaturday.IntervalDisplay = true;
            this.ucTimeLineSaturday.IsSetAllow = false;
            gradientModeLineColor7.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            gradientModeLineColor7.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            gradientModeLineColor7.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(255)))));
            gradientModeLineColor7.Name = null;
            this.ucTimeLineSaturday.LineColors = new dravalix.controls.GradientModeLineColor[] {
        gradientModeLineColor7};
            lineValue7.ColorIndex = 0;
            lineValue7.Rect = new System.Drawing.RectangleF[] {
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF)};
            this.ucTimeLineSaturday.LineValues = new dravalix.controls.LineValue[] {
        lineValue7};
            this.ucTimeLineSaturday.Location = new System.Drawing.Point(248, 176);
            this.ucTimeLineSaturday.Margin = new System.Windows.Forms.Padding(2);
            this.ucTimeLineSaturday.Name = "ucTimeLineSaturday";
            this.ucTimeLineSaturday.OutLineDisplay = true;
            this.ucTimeLineSaturday.RectColor = System.Drawing.Color.WhiteSmoke;
            this.ucTimeLineSaturday.Size = new System.Drawing.Size(379, 20);
            this.ucTimeLineSaturday.SplitColor = System.Drawing.Color.Silver;
            this.ucTimeLineSaturday.TabIndex = 0;
            this.ucTimeLineSaturday.TimeCount = 5;
            this.ucTimeLineSaturday.TimeDisplay = false;
            this.ucTimeLineSaturday.UnitTime = 60;
            // 
            // gbHoliday
            // 
            this.gbHoliday.Controls.Add(this.cbHoliday);
            this.gbHoliday.Controls.Add(this.cbHolidayGroup);
            this.gbHoliday.Controls.Add(this.lbHoliday);
            this.gbHoliday.Controls.Add(this.lbHolidayGroup);
            this.gbHoliday.Controls.Add(this.ucTimeLineHoliday);
            this.gbHoliday.Location = new System.Drawing.Point(3, 221);
            this.gbHoliday.Name = "gbHoliday";
            this.gbHoliday.Size = new System.Drawing.Size(637, 81);
            this.gbHoliday.TabIndex = 20;
            this.gbHoliday.TabStop = false;
            this.gbHoliday.Text = "#Set Holiday";
            // 
            // cbHoliday
            // 
            this.cbHoliday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHoliday.FormattingEnabled = true;
            this.cbHoliday.Location = new System.Drawing.Point(106, 48);
            this.cbHoliday.Name = "cbHoliday";
            this.cbHoliday.Size = new System.Drawing.Size(130, 20);
            this.cbHoliday.TabIndex = 1;
            this.cbHoliday.SelectedIndexChanged += new System.EventHandler(this.cbb_SelectedIndexChanged);
            // 
            // cbHolidayGroup
            // 
            this.cbHolidayGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHolidayGroup.FormattingEnabled = true;
            this.cbHolidayGroup.Location = new System.Drawing.Point(106, 22);
            this.cbHolidayGroup.Name = "cbHolidayGroup";
            this.cbHolidayGroup.Size = new System.Drawing.Size(130, 20);
            this.cbHolidayGroup.TabIndex = 1;
            // 
            // lbHoliday
            // 
            this.lbHoliday.AutoSize = true;
            this.lbHoliday.Location = new System.Drawing.Point(12, 52);
            this.lbHoliday.Name = "lbHoliday";
            this.lbHoliday.Size = new System.Drawing.Size(53, 12);
            this.lbHoliday.TabIndex = 0;
            this.lbHoliday.Text = "#Holiday";
            // 
            // lbHolidayGroup
            // 
            this.lbHolidayGroup.AutoSize = true;
            this.lbHolidayGroup.Location = new System.Drawing.Point(12, 22);
            this.lbHolidayGroup.Name = "lbHolidayGroup";
            this.lbHolidayGroup.Size = new System.Drawing.Size(91, 12);
            this.lbHolidayGroup.TabIndex = 0;
            this.lbHolidayGroup.Text = "#Holiday Group";
            // 
            // ucTimeLineHoliday
            // 
            this.ucTimeLineHoliday.BackColor = System.Drawing.Color.White;
            this.ucTimeLineHoliday.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.ucTimeLineHoliday.IntervalDisplay = true;
            this.ucTimeLineHoliday.IsSetAllow = false;
            gradientModeLineColor8.GradientEndColor = System.Drawing.Color.Blue;
            gradientModeLineColor8.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            gradientModeLineColor8.GradientStartColor = System.Drawing.Color.Blue;
            gradientModeLineColor8.Name = null;
            this.ucTimeLineHoliday.LineColors = new dravalix.controls.GradientModeLineColor[] {
        gradientModeLineColor8};
            lineValue8.ColorIndex = 0;
            lineValue8.Rect = new System.Drawing.RectangleF[] {
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF),
        default(System.Drawing.RectangleF)};
            this.ucTimeLineHoliday.LineValues = new dravalix.controls.LineValue[] {
        lineValue8};
            this.ucTimeLineHoliday.Location = new System.Drawing.Point(248, 48);
            this.ucTimeLineHoliday.Margin = new System.Windows.Forms.Padding(2);
            this.ucTimeLineHoliday.Name = "ucTimeLineHoliday";
            this.ucTimeLineHoliday.OutLineDisplay = true;
            this.ucTimeLineHoliday.RectColor = System.Drawing.Color.WhiteSmoke;
            this.ucTimeLineHoliday.Size = new System.Drawing.Size(379, 20);
            this.ucTimeLineHoliday.SplitColor = System.Drawing.Color.Silver;
            this.ucTimeLineHoliday.TabIndex = 0;
            this.ucTimeLineHoliday.TimeCount = 5;
            this.ucTimeLineHoliday.TimeDisplay = false;
            this.ucTimeLineHoliday.UnitTime = 60;
            // 
            // ucSetAccTime
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gbWeekday);
            this.Controls.Add(this.gbHoliday);
            this.Name = "ucSetAccTime";
            this.Size = new System.Drawing.Size(650, 310);
            this.gbWeekday.ResumeLayout(false);
            this.gbWeekday.PerformLayout();
            this.gbHoliday.ResumeLayout(false);
            this.gbHoliday.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbWeekday;
        private System.Windows.Forms.ComboBox cbSaturday;
        private System.Windows.Forms.ComboBox cbFriday;
        private System.Windows.Forms.ComboBox cbThursday;
        private System.Windows.Forms.ComboBox cbWednesday;
        private System.Windows.Forms.ComboBox cbTuesday;
        private System.Windows.Forms.ComboBox cbMonday;
        private System.Windows.Forms.ComboBox cbSunday;
        private System.Windows.Forms.Label lbSaturday;
        private System.Windows.Forms.Label lbFriday;
        private System.Windows.Forms.Label lbThursday;
        private System.Windows.Forms.Label lbWednesday;
        private System.Windows.Forms.Label lbTuesday;
        private System.Windows.Forms.Label lbMonday;
        private System.Windows.Forms.Label lbSunday;
        private dravalix.controls.ucTimeLine ucTimeLineSunday;
        private dravalix.controls.ucTimeLine ucTimeLineMonday;
        private dravalix.controls.ucTimeLine ucTimeLineTuesday;
        private dravalix.controls.ucTimeLine ucTimeLineWednesday;
        private dravalix.controls.ucTimeLine ucTimeLineThursday;
        private dravalix.controls.ucTimeLine ucTimeLineFriday;
        private dravalix.controls.ucTimeLine ucTimeLineSaturday;
        private System.Windows.Forms.GroupBox gbHoliday;
        private System.Windows.Forms.ComboBox cbHoliday;
        private System.Windows.Forms.ComboBox cbHolidayGroup;
        private System.Windows.Forms.Label lbHoliday;
        private System.Windows.Forms.Label lbHolidayGroup;
        private dravalix.controls.ucTimeLine ucTimeLineHoliday;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}
