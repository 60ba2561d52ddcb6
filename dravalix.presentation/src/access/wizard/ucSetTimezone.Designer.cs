namespace dravalix.presentation.view.access.wizard
{
    partial class ucSetTimezone
    {
        private System.ComponentModel.IContainer components = null;

        private dravalix.controls.ucTimeLine ucTimeLine;
        private System.Windows.Forms.ListView lsvTimezone;
        private System.Windows.Forms.ColumnHeader col_code;
        private System.Windows.Forms.ColumnHeader col_name;
        private System.Windows.Forms.Label lblSetTime;
        private System.Windows.Forms.Label label1;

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
            this.components = new System.ComponentModel.Container();
            dravalix.controls.GradientModeLineColor gradientModeLineColor1 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.LineValue lineValue1 = new dravalix.controls.LineValue();
            // The .resx never came with the first commit: the timeline slots start empty (as ucTimeLine
            // makes them itself) and the button images are the blank placeholders of Properties.Resources.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSetTimezone));
            this.lsvTimezone = new System.Windows.Forms.ListView();
            this.col_code = new System.Windows.Forms.ColumnHeader();
            this.col_name = new System.Windows.Forms.ColumnHeader();
            this.ucTimeLine = new dravalix.controls.ucTimeLine();
            this.lblSetTime = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lsvTimezone
            // 
            this.lsvTimezone.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_code,
            this.col_name});
            this.lsvTimezone.FullRowSelect = true;
            this.lsvTimezone.GridLines = true;
            this.lsvTimezone.Location = new System.Drawing.Point(29, 24);
            this.lsvTimezone.MultiSelect = false;
            this.lsvTimezone.Name = "lsvTimezone";
            this.lsvTimezone.Size = new System.Drawing.Size(587, 195);
            this.lsvTimezone.TabIndex = 7;
            this.lsvTimezone.UseCompatibleStateImageBehavior = false;
            this.lsvTimezone.View = System.Windows.Forms.View.Details;
            this.lsvTimezone.SelectedIndexChanged += new System.EventHandler(this.lsvTimezone_SelectedIndexChanged);
            // 
            // col_code
            // 
            this.col_code.Text = "Code";
            this.col_code.Width = 89;
            // 
            // col_name
            // 
            this.col_name.Text = "Name";
            this.col_name.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_name.Width = 450;
            // 
            // ucTimeLine
            // 
            this.ucTimeLine.BackColor = System.Drawing.Color.White;
            this.ucTimeLine.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.ucTimeLine.IntervalDisplay = true;
            this.ucTimeLine.IsSetAllow = false;
            gradientModeLineColor1.GradientEndColor = System.Drawing.Color.FromArgb(0, 128, 255);
            gradientModeLineColor1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            gradientModeLineColor1.GradientStartColor = System.Drawing.Color.FromArgb(0, 118, 255);
            gradientModeLineColor1.Name = null;
            this.ucTimeLine.LineColors = new dravalix.controls.GradientModeLineColor[] {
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
            this.ucTimeLine.LineValues = new dravalix.controls.LineValue[] {
            lineValue1};
            this.ucTimeLine.Location = new System.Drawing.Point(29, 252);
            this.ucTimeLine.Margin = new System.Windows.Forms.Padding(2);
            this.ucTimeLine.Name = "ucTimeLine";
            this.ucTimeLine.OutLineDisplay = true;
            this.ucTimeLine.RectColor = System.Drawing.Color.WhiteSmoke;
            this.ucTimeLine.Size = new System.Drawing.Size(587, 44);
            this.ucTimeLine.SplitColor = System.Drawing.Color.Silver;
            this.ucTimeLine.TabIndex = 2;
            this.ucTimeLine.TimeCount = 12;
            this.ucTimeLine.TimeDisplay = true;
            this.ucTimeLine.UnitTime = 60;
            // 
            // lblSetTime
            // 
            this.lblSetTime.AutoSize = true;
            this.lblSetTime.Location = new System.Drawing.Point(29, 235);
            this.lblSetTime.Name = "lblSetTime";
            this.lblSetTime.Size = new System.Drawing.Size(63, 12);
            this.lblSetTime.TabIndex = 8;
            this.lblSetTime.Text = "#시간 설정";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "TimeZone List";
            // 
            // ucSetTimezone
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblSetTime);
            this.Controls.Add(this.lsvTimezone);
            this.Controls.Add(this.ucTimeLine);
            this.Name = "ucSetTimezone";
            this.Size = new System.Drawing.Size(650, 310);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
