/*
 * Shows four optional work periods, each as a tick box with a start and an end time setter, on a
 * fixed 690 by 300 layout over a background image. The constructor builds the controls, then gives
 * every time setter its three localized divisions and images. InitControlText fills in the header
 * and tick box text, and InitData puts all ticks and times back to their defaults. Both must run
 * after the constructor, because they write to controls created there. A timeline control is
 * configured but kept hidden.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using dravalix.presentation;
using dravalix.common;
using dravalix.datamodel;

namespace dravalix.presentation.view.work.wizard
{
    /// <summary>
    /// Wizard step where each extra work period is ticked on and given a start and end time.
    /// </summary>
    public class ucSetExpansionTime : System.Windows.Forms.UserControl, IBasicStyle
    {
        /// <summary>
        /// Created in InitializeComponent and released by Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The four tick boxes, one per period, are stacked 47 px apart (y 84, 131, 178, 225). They
        /// are public, so code outside this control can read or change Checked directly.
        /// </summary>
        public dravalix.controls.CheckBoxEx chkTimeBeforeShift;
        public dravalix.controls.CheckBoxEx chkOvertime;
        public dravalix.controls.CheckBoxEx chkNightShift;
        public dravalix.controls.CheckBoxEx chkOffDay;
        /// <summary>
        /// Each period has a pair of setters. Suffix 1 sits under lblStartTime (x 291) and suffix 2
        /// under lblEndTime (x 483), so 1 is the start and 2 is the end.
        /// </summary>
        public dravalix.controls.ucTimeSet1 tsTimeBeforeShift1;
        public dravalix.controls.ucTimeSet1 tsTimeBeforeShift2;
        public dravalix.controls.ucTimeSet1 tsOvertime1;
        public dravalix.controls.ucTimeSet1 tsOvertime2;
        public dravalix.controls.ucTimeSet1 tsNightShift1;
        public dravalix.controls.ucTimeSet1 tsNightShift2;
        public dravalix.controls.ucTimeSet1 tsOffDay1;
        public dravalix.controls.ucTimeSet1 tsOffDay2;
        /// <summary>
        /// Configured with TimeCount 12 and UnitTime 60, with one line whose Rect array holds 12
        /// empty rectangles to match that count. It is private, Visible is false, IsSetAllow is
        /// false, and no shown method makes it visible.
        /// </summary>
        private dravalix.controls.ucTimeLine timeLine;
        private dravalix.controls.PictureBoxEx lblEndTime;
        private dravalix.controls.PictureBoxEx lblStartTime;
        private dravalix.controls.PictureBoxEx lblSetTime;
        /// <summary>
        /// Background image sized to its picture. It is added to Controls last, which puts it at
        /// the back of the z-order so every other control draws over it.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;

        public ucSetExpansionTime()
        {
            // The time setters are created in InitializeComponent, so the SetDivContext calls
            // below must come after it, or they would run on null fields.
            InitializeComponent();

            // Each setter gets the same three label keys at indices 0 to 2. Start setters (suffix
            // 1) use the btn_day1 images, and end setters (suffix 2) use btn_day2.
            tsTimeBeforeShift1.SetDivContext(0, MultiLanguage.GetText(MultiLanUnique.TimeBeforeStartWork), Properties.Resources.btn_day1_1);
            tsTimeBeforeShift1.SetDivContext(1, MultiLanguage.GetText(MultiLanUnique.TimeBeforeMiddleWork), Properties.Resources.btn_day1_2);
            tsTimeBeforeShift1.SetDivContext(2, MultiLanguage.GetText(MultiLanUnique.TimeBeforeEndWork), Properties.Resources.btn_day1_3);

            tsOvertime1.SetDivContext(0, MultiLanguage.GetText(MultiLanUnique.TimeBeforeStartWork), Properties.Resources.btn_day1_1);
            tsOvertime1.SetDivContext(1, MultiLanguage.GetText(MultiLanUnique.TimeBeforeMiddleWork), Properties.Resources.btn_day1_2);
            tsOvertime1.SetDivContext(2, MultiLanguage.GetText(MultiLanUnique.TimeBeforeEndWork), Properties.Resources.btn_day1_3);

            tsNightShift1.SetDivContext(0, MultiLanguage.GetText(MultiLanUnique.TimeBeforeStartWork), Properties.Resources.btn_day1_1);
            tsNightShift1.SetDivContext(1, MultiLanguage.GetText(MultiLanUnique.TimeBeforeMiddleWork), Properties.Resources.btn_day1_2);
            tsNightShift1.SetDivContext(2, MultiLanguage.GetText(MultiLanUnique.TimeBeforeEndWork), Properties.Resources.btn_day1_3);

            tsOffDay1.SetDivContext(0, MultiLanguage.GetText(MultiLanUnique.TimeBeforeStartWork), Properties.Resources.btn_day1_1);
            tsOffDay1.SetDivContext(1, MultiLanguage.GetText(MultiLanUnique.TimeBeforeMiddleWork), Properties.Resources.btn_day1_2);
            tsOffDay1.SetDivContext(2, MultiLanguage.GetText(MultiLanUnique.TimeBeforeEndWork), Properties.Resources.btn_day1_3);

            tsTimeBeforeShift2.SetDivContext(0, MultiLanguage.GetText(MultiLanUnique.TimeBeforeStartWork), Properties.Resources.btn_day2_1);
            tsTimeBeforeShift2.SetDivContext(1, MultiLanguage.GetText(MultiLanUnique.TimeBeforeMiddleWork), Properties.Resources.btn_day2_2);
            tsTimeBeforeShift2.SetDivContext(2, MultiLanguage.GetText(MultiLanUnique.TimeBeforeEndWork), Properties.Resources.btn_day2_3);

            tsOvertime2.SetDivContext(0, MultiLanguage.GetText(MultiLanUnique.TimeBeforeStartWork), Properties.Resources.btn_day2_1);
            tsOvertime2.SetDivContext(1, MultiLanguage.GetText(MultiLanUnique.TimeBeforeMiddleWork), Properties.Resources.btn_day2_2);
            tsOvertime2.SetDivContext(2, MultiLanguage.GetText(MultiLanUnique.TimeBeforeEndWork), Properties.Resources.btn_day2_3);

            tsNightShift2.SetDivContext(0, MultiLanguage.GetText(MultiLanUnique.TimeBeforeStartWork), Properties.Resources.btn_day2_1);
            tsNightShift2.SetDivContext(1, MultiLanguage.GetText(MultiLanUnique.TimeBeforeMiddleWork), Properties.Resources.btn_day2_2);
            tsNightShift2.SetDivContext(2, MultiLanguage.GetText(MultiLanUnique.TimeBeforeEndWork), Properties.Resources.btn_day2_3);

            tsOffDay2.SetDivContext(0, MultiLanguage.GetText(MultiLanUnique.TimeBeforeStartWork), Properties.Resources.btn_day2_1);
            tsOffDay2.SetDivContext(1, MultiLanguage.GetText(MultiLanUnique.TimeBeforeMiddleWork), Properties.Resources.btn_day2_2);
            tsOffDay2.SetDivContext(2, MultiLanguage.GetText(MultiLanUnique.TimeBeforeEndWork), Properties.Resources.btn_day2_3);
        }

        /// <summary>
        /// Replaces the placeholder text set in InitializeComponent with text in the current
        /// display language. Call it again after the language changes, because the text is read
        /// only here.
        /// </summary>
        public void InitControlText()
        {
            // The three headers form columns at x 42, 266 and 459. They sit above the tick boxes
            // (x 74), the start setters (x 291) and the end setters (x 483).
            lblSetTime.Text = MultiLanguage.GetText(MultiLanUnique.SetYourTime);
            lblStartTime.Text = MultiLanguage.GetText(MultiLanUnique.WorkerStartTime);
            lblEndTime.Text = MultiLanguage.GetText(MultiLanUnique.WorkerEndTime);

            // Each GetText call reads the language in effect when this method runs, so text set
            // earlier is not updated by a later language change.
            chkTimeBeforeShift.Text = MultiLanguage.GetText(MultiLanUnique.TimeBeforeShift);
            chkOvertime.Text = MultiLanguage.GetText(MultiLanUnique.TimeOvertime);
            chkNightShift.Text = MultiLanguage.GetText(MultiLanUnique.TimeNightShift);
            chkOffDay.Text = MultiLanguage.GetText(MultiLanUnique.TimeOffDay);
        }

        public void InitFont(Font font)
        {
        }

        /// <summary>
        /// Resets the step to its default state. All four periods are unticked, and all eight
        /// setters are set to "00:00", whatever the user entered before.
        /// </summary>
        public void InitData()
        {
            chkTimeBeforeShift.Checked = false;
            chkOvertime.Checked = false;
            chkNightShift.Checked = false;
            chkOffDay.Checked = false;

            // InitData writes "00:00", while InitializeComponent sets " 00:00" with a leading
            // space. So Time is not the same string before and after the first reset.
            tsTimeBeforeShift1.Time = "00:00";
            tsTimeBeforeShift2.Time = "00:00";
            tsOvertime1.Time = "00:00";
            tsOvertime2.Time = "00:00";
            tsNightShift1.Time = "00:00";
            tsNightShift2.Time = "00:00";
            tsOffDay1.Time = "00:00";
            tsOffDay2.Time = "00:00";
        }

        public void Destroy()
        {
        }

        private void ctmEve_Click(object sender, EventArgs e)
        {
        }

        private void ctmDay_Click(object sender, EventArgs e)
        {
        }

        private void ctmNext_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // components holds only designer-created components, so it is disposed only on an
            // explicit Dispose call and never from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs whether or not disposing is true, so the UserControl's own cleanup
            // happens on both paths.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, sizes and places every child control between SuspendLayout and ResumeLayout,
        /// and between BeginInit and EndInit for the picture-based controls, so layout is deferred
        /// until all properties are set. Setters are 137 by 32 and sit 6 px above the tick box in
        /// their row. Tab order runs 1 to 8 through the setters, row by row, with start before end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            dravalix.controls.GradientModeLineColor gradientModeLineColor1 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.LineValue lineValue1 = new dravalix.controls.LineValue();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSetExpansionTime));
            this.chkTimeBeforeShift = new dravalix.controls.CheckBoxEx();
            this.chkOvertime = new dravalix.controls.CheckBoxEx();
            this.chkNightShift = new dravalix.controls.CheckBoxEx();
            this.chkOffDay = new dravalix.controls.CheckBoxEx();
            this.tsTimeBeforeShift1 = new dravalix.controls.ucTimeSet1();
            this.tsTimeBeforeShift2 = new dravalix.controls.ucTimeSet1();
            this.tsOvertime1 = new dravalix.controls.ucTimeSet1();
            this.tsOvertime2 = new dravalix.controls.ucTimeSet1();
            this.tsNightShift1 = new dravalix.controls.ucTimeSet1();
            this.tsNightShift2 = new dravalix.controls.ucTimeSet1();
            this.tsOffDay1 = new dravalix.controls.ucTimeSet1();
            this.tsOffDay2 = new dravalix.controls.ucTimeSet1();
            this.timeLine = new dravalix.controls.ucTimeLine();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblEndTime = new dravalix.controls.PictureBoxEx();
            this.lblSetTime = new dravalix.controls.PictureBoxEx();
            this.lblStartTime = new dravalix.controls.PictureBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSetTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStartTime)).BeginInit();
            this.SuspendLayout();
            // 
            // chkTimeBeforeShift
            // 
            this.chkTimeBeforeShift.BackColor = System.Drawing.Color.Transparent;
            this.chkTimeBeforeShift.Checked = false;
            this.chkTimeBeforeShift.CheckedImg = null;
            this.chkTimeBeforeShift.CheckText = "#조기근무 시간";
            this.chkTimeBeforeShift.Location = new System.Drawing.Point(74, 84);
            this.chkTimeBeforeShift.Name = "chkTimeBeforeShift";
            this.chkTimeBeforeShift.NotCheckedImg = null;
            this.chkTimeBeforeShift.Size = new System.Drawing.Size(16, 16);
            this.chkTimeBeforeShift.TabIndex = 0;
            // 
            // chkOvertime
            // 
            this.chkOvertime.BackColor = System.Drawing.Color.Transparent;
            this.chkOvertime.Checked = false;
            this.chkOvertime.CheckedImg = null;
            this.chkOvertime.CheckText = "#연장근무 시간";
            this.chkOvertime.Location = new System.Drawing.Point(74, 131);
            this.chkOvertime.Name = "chkOvertime";
            this.chkOvertime.NotCheckedImg = null;
            this.chkOvertime.Size = new System.Drawing.Size(16, 16);
            this.chkOvertime.TabIndex = 0;
            // 
            // chkNightShift
            // 
            this.chkNightShift.BackColor = System.Drawing.Color.Transparent;
            this.chkNightShift.Checked = false;
            this.chkNightShift.CheckedImg = null;
            this.chkNightShift.CheckText = "#야간근무 시간";
            this.chkNightShift.Location = new System.Drawing.Point(74, 178);
            this.chkNightShift.Name = "chkNightShift";
            this.chkNightShift.NotCheckedImg = null;
            this.chkNightShift.Size = new System.Drawing.Size(16, 16);
            this.chkNightShift.TabIndex = 0;
            // 
            // chkOffDay
            // 
            this.chkOffDay.BackColor = System.Drawing.Color.Transparent;
            this.chkOffDay.Checked = false;
            this.chkOffDay.CheckedImg = null;
            this.chkOffDay.CheckText = "#휴일근무 시간";
            this.chkOffDay.Location = new System.Drawing.Point(74, 225);
            this.chkOffDay.Name = "chkOffDay";
            this.chkOffDay.NotCheckedImg = null;
            this.chkOffDay.Size = new System.Drawing.Size(16, 16);
            this.chkOffDay.TabIndex = 0;
            // 
            // tsTimeBeforeShift1
            // 
            this.tsTimeBeforeShift1.Location = new System.Drawing.Point(291, 78);
            this.tsTimeBeforeShift1.Name = "tsTimeBeforeShift1";
            this.tsTimeBeforeShift1.Size = new System.Drawing.Size(137, 32);
            this.tsTimeBeforeShift1.TabIndex = 1;
            this.tsTimeBeforeShift1.Time = " 00:00";
            // 
            // tsTimeBeforeShift2
            // 
            this.tsTimeBeforeShift2.Location = new System.Drawing.Point(483, 78);
            this.tsTimeBeforeShift2.Name = "tsTimeBeforeShift2";
            this.tsTimeBeforeShift2.Size = new System.Drawing.Size(137, 32);
            this.tsTimeBeforeShift2.TabIndex = 2;
            this.tsTimeBeforeShift2.Time = " 00:00";
            // 
            // tsOvertime1
            // 
            this.tsOvertime1.Location = new System.Drawing.Point(291, 125);
            this.tsOvertime1.Name = "tsOvertime1";
            this.tsOvertime1.Size = new System.Drawing.Size(137, 32);
            this.tsOvertime1.TabIndex = 3;
            this.tsOvertime1.Time = " 00:00";
            // 
            // tsOvertime2
            // 
            this.tsOvertime2.Location = new System.Drawing.Point(483, 125);
            this.tsOvertime2.Name = "tsOvertime2";
            this.tsOvertime2.Size = new System.Drawing.Size(137, 32);
            this.tsOvertime2.TabIndex = 4;
            this.tsOvertime2.Time = " 00:00";
            // 
            // tsNightShift1
            // 
            this.tsNightShift1.Location = new System.Drawing.Point(291, 172);
            this.tsNightShift1.Name = "tsNightShift1";
            this.tsNightShift1.Size = new System.Drawing.Size(137, 32);
            this.tsNightShift1.TabIndex = 5;
            this.tsNightShift1.Time = " 00:00";
            // 
            // tsNightShift2
            // 
            this.tsNightShift2.Location = new System.Drawing.Point(483, 172);
            this.tsNightShift2.Name = "tsNightShift2";
            this.tsNightShift2.Size = new System.Drawing.Size(137, 32);
            this.tsNightShift2.TabIndex = 6;
            this.tsNightShift2.Time = " 00:00";
            // 
            // tsOffDay1
            // 
            this.tsOffDay1.Location = new System.Drawing.Point(291, 219);
            this.tsOffDay1.Name = "tsOffDay1";
            this.tsOffDay1.Size = new System.Drawing.Size(137, 32);
            this.tsOffDay1.TabIndex = 7;
            this.tsOffDay1.Time = " 00:00";
            // 
            // tsOffDay2
            // 
            this.tsOffDay2.Location = new System.Drawing.Point(483, 219);
            this.tsOffDay2.Name = "tsOffDay2";
            this.tsOffDay2.Size = new System.Drawing.Size(137, 32);
            this.tsOffDay2.TabIndex = 8;
            this.tsOffDay2.Time = " 00:00";
            // 
            // timeLine
            // 
            this.timeLine.BackColor = System.Drawing.Color.White;
            this.timeLine.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.timeLine.IntervalDisplay = true;
            this.timeLine.IsSetAllow = false;
            gradientModeLineColor1.GradientEndColor = System.Drawing.Color.FromArgb(45, 175, 225);
            gradientModeLineColor1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            gradientModeLineColor1.GradientStartColor = System.Drawing.Color.FromArgb(25, 150, 200);
            gradientModeLineColor1.Name = null;
            this.timeLine.LineColors = new dravalix.controls.GradientModeLineColor[] {
                gradientModeLineColor1};
            lineValue1.ColorIndex = 0;
            lineValue1.Rect = new System.Drawing.RectangleF[] {
                default(System.Drawing.RectangleF),
                default(System.Drawing.RectangleF),
                default(System.Drawing.RectangleF),
                default(System.Drawing.RectangleF),
                default(System.Drawing.RectangleF),
                default(System.Drawing.RectangleF),
                default(System.Drawing.RectangleF),
                default(System.Drawing.RectangleF),
                default(System.Drawing.RectangleF),
                default(System.Drawing.RectangleF),
                default(System.Drawing.RectangleF),
                default(System.Drawing.RectangleF)};
            this.timeLine.LineValues = new dravalix.controls.LineValue[] {
                lineValue1};
            this.timeLine.Location = new System.Drawing.Point(5, 275);
            this.timeLine.Margin = new System.Windows.Forms.Padding(2);
            this.timeLine.Name = "timeLine";
            this.timeLine.OutLineDisplay = true;
            this.timeLine.RectColor = System.Drawing.Color.WhiteSmoke;
            this.timeLine.Size = new System.Drawing.Size(604, 38);
            this.timeLine.SplitColor = System.Drawing.Color.Silver;
            this.timeLine.TabIndex = 10;
            this.timeLine.TimeCount = 12;
            this.timeLine.TimeDisplay = true;
            this.timeLine.UnitTime = 60;
            this.timeLine.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Properties.Resources.bg_time2;
            this.pictureBox1.Location = new System.Drawing.Point(5, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(679, 267);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            // 
            // lblEndTime
            // 
            this.lblEndTime.BackColor = System.Drawing.Color.Transparent;
            this.lblEndTime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lblEndTime.ButtonDown = null;
            this.lblEndTime.ButtonEnter = null;
            this.lblEndTime.ButtonLeave = null;
            this.lblEndTime.ButtonText = "#퇴근 시간";
            this.lblEndTime.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEndTime.ButtonTextColor = System.Drawing.Color.Empty;
            this.lblEndTime.ButtonTextSize = 10;
            this.lblEndTime.ButtonUp = null;
            this.lblEndTime.Image = Properties.Resources.worktime_textbox;
            this.lblEndTime.Location = new System.Drawing.Point(459, 29);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(187, 40);
            this.lblEndTime.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.lblEndTime.TabIndex = 11;
            this.lblEndTime.TabStop = false;
            // 
            // lblSetTime
            // 
            this.lblSetTime.BackColor = System.Drawing.Color.Transparent;
            this.lblSetTime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lblSetTime.ButtonDown = null;
            this.lblSetTime.ButtonEnter = null;
            this.lblSetTime.ButtonLeave = null;
            this.lblSetTime.ButtonText = "#시간 설정";
            this.lblSetTime.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSetTime.ButtonTextColor = System.Drawing.Color.Empty;
            this.lblSetTime.ButtonTextSize = 10;
            this.lblSetTime.ButtonUp = null;
            this.lblSetTime.Image = Properties.Resources.worktime_textbox;
            this.lblSetTime.Location = new System.Drawing.Point(42, 29);
            this.lblSetTime.Name = "lblSetTime";
            this.lblSetTime.Size = new System.Drawing.Size(187, 40);
            this.lblSetTime.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.lblSetTime.TabIndex = 12;
            this.lblSetTime.TabStop = false;
            // 
            // lblStartTime
            // 
            this.lblStartTime.BackColor = System.Drawing.Color.Transparent;
            this.lblStartTime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lblStartTime.ButtonDown = null;
            this.lblStartTime.ButtonEnter = null;
            this.lblStartTime.ButtonLeave = null;
            this.lblStartTime.ButtonText = "#출근 시간";
            this.lblStartTime.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStartTime.ButtonTextColor = System.Drawing.Color.Empty;
            this.lblStartTime.ButtonTextSize = 10;
            this.lblStartTime.ButtonUp = null;
            this.lblStartTime.Image = Properties.Resources.worktime_textbox;
            this.lblStartTime.Location = new System.Drawing.Point(266, 29);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(187, 40);
            this.lblStartTime.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.lblStartTime.TabIndex = 12;
            this.lblStartTime.TabStop = false;
            // 
            // ucSetExpansionTime
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblEndTime);
            this.Controls.Add(this.lblSetTime);
            this.Controls.Add(this.lblStartTime);
            this.Controls.Add(this.timeLine);
            this.Controls.Add(this.tsOffDay2);
            this.Controls.Add(this.tsOffDay1);
            this.Controls.Add(this.tsNightShift2);
            this.Controls.Add(this.tsNightShift1);
            this.Controls.Add(this.tsOvertime2);
            this.Controls.Add(this.tsOvertime1);
            this.Controls.Add(this.tsTimeBeforeShift2);
            this.Controls.Add(this.tsTimeBeforeShift1);
            this.Controls.Add(this.chkOffDay);
            this.Controls.Add(this.chkNightShift);
            this.Controls.Add(this.chkOvertime);
            this.Controls.Add(this.chkTimeBeforeShift);
            this.Controls.Add(this.pictureBox1);
            this.Name = "ucSetExpansionTime";
            this.Size = new System.Drawing.Size(690, 300);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSetTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStartTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
