namespace dravalix.controls
{
    partial class ucTimeSet1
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucTimeSet1));
            this.ctmNum = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctm_0 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctm_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctm_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctm_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctm_4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctm_5 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctm_6 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctm_7 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctm_8 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctm_9 = new System.Windows.Forms.ToolStripMenuItem();
            this.pic_m2 = new System.Windows.Forms.PictureBox();
            this.pic_m1 = new System.Windows.Forms.PictureBox();
            this.pic_H2 = new System.Windows.Forms.PictureBox();
            this.pic_H1 = new System.Windows.Forms.PictureBox();
            this.pic_sep = new System.Windows.Forms.PictureBox();
            this.picDiv = new System.Windows.Forms.PictureBox();
            this.ctmDiv = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctmEve = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmToday = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmOvernight = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmNum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_m2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_m1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_H2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_H1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_sep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDiv)).BeginInit();
            this.ctmDiv.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctmNum
            // 
            this.ctmNum.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctm_0,
            this.ctm_1,
            this.ctm_2,
            this.ctm_3,
            this.ctm_4,
            this.ctm_5,
            this.ctm_6,
            this.ctm_7,
            this.ctm_8,
            this.ctm_9});
            this.ctmNum.Name = "ctmNum";
            this.ctmNum.ShowImageMargin = false;
            this.ctmNum.Size = new System.Drawing.Size(57, 224);
            // 
            // ctm_0
            // 
            this.ctm_0.Name = "ctm_0";
            this.ctm_0.Size = new System.Drawing.Size(56, 22);
            this.ctm_0.Text = "0";
            this.ctm_0.Click += new System.EventHandler(this.ctm_0_Click);
            // 
            // ctm_1
            // 
            this.ctm_1.Name = "ctm_1";
            this.ctm_1.Size = new System.Drawing.Size(56, 22);
            this.ctm_1.Text = "1";
            this.ctm_1.Click += new System.EventHandler(this.ctm_1_Click);
            // 
            // ctm_2
            // 
            this.ctm_2.Name = "ctm_2";
            this.ctm_2.Size = new System.Drawing.Size(56, 22);
            this.ctm_2.Text = "2";
            this.ctm_2.Click += new System.EventHandler(this.ctm_2_Click);
            // 
            // ctm_3
            // 
            this.ctm_3.Name = "ctm_3";
            this.ctm_3.Size = new System.Drawing.Size(56, 22);
            this.ctm_3.Text = "3";
            this.ctm_3.Click += new System.EventHandler(this.ctm_3_Click);
            // 
            // ctm_4
            // 
            this.ctm_4.Name = "ctm_4";
            this.ctm_4.Size = new System.Drawing.Size(56, 22);
            this.ctm_4.Text = "4";
            this.ctm_4.Click += new System.EventHandler(this.ctm_4_Click);
            // 
            // ctm_5
            // 
            this.ctm_5.Name = "ctm_5";
            this.ctm_5.Size = new System.Drawing.Size(56, 22);
            this.ctm_5.Text = "5";
            this.ctm_5.Click += new System.EventHandler(this.ctm_5_Click);
            // 
            // ctm_6
            // 
            this.ctm_6.Name = "ctm_6";
            this.ctm_6.Size = new System.Drawing.Size(56, 22);
            this.ctm_6.Text = "6";
            this.ctm_6.Click += new System.EventHandler(this.ctm_6_Click);
            // 
            // ctm_7
            // 
            this.ctm_7.Name = "ctm_7";
            this.ctm_7.Size = new System.Drawing.Size(56, 22);
            this.ctm_7.Text = "7";
            this.ctm_7.Click += new System.EventHandler(this.ctm_7_Click);
            // 
            // ctm_8
            // 
            this.ctm_8.Name = "ctm_8";
            this.ctm_8.Size = new System.Drawing.Size(56, 22);
            this.ctm_8.Text = "8";
            this.ctm_8.Click += new System.EventHandler(this.ctm_8_Click);
            // 
            // ctm_9
            // 
            this.ctm_9.Name = "ctm_9";
            this.ctm_9.Size = new System.Drawing.Size(56, 22);
            this.ctm_9.Text = "9";
            this.ctm_9.Click += new System.EventHandler(this.ctm_9_Click);
            // 
            // pic_m2
            // 
            this.pic_m2.ContextMenuStrip = this.ctmNum;
            this.pic_m2.Image = dravalix.controls.Resource.num_0;
            this.pic_m2.Location = new System.Drawing.Point(140, 0);
            this.pic_m2.Name = "pic_m2";
            this.pic_m2.Size = new System.Drawing.Size(28, 43);
            this.pic_m2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_m2.TabIndex = 0;
            this.pic_m2.TabStop = false;
            this.pic_m2.Click += new System.EventHandler(this.pic_m2_Click);
            // 
            // pic_m1
            // 
            this.pic_m1.ContextMenuStrip = this.ctmNum;
            this.pic_m1.Image = dravalix.controls.Resource.num_0;
            this.pic_m1.Location = new System.Drawing.Point(112, 0);
            this.pic_m1.Name = "pic_m1";
            this.pic_m1.Size = new System.Drawing.Size(28, 43);
            this.pic_m1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_m1.TabIndex = 0;
            this.pic_m1.TabStop = false;
            this.pic_m1.Click += new System.EventHandler(this.pic_m1_Click);
            // 
            // pic_H2
            // 
            this.pic_H2.ContextMenuStrip = this.ctmNum;
            this.pic_H2.Image = dravalix.controls.Resource.num_0;
            this.pic_H2.Location = new System.Drawing.Point(68, 0);
            this.pic_H2.Name = "pic_H2";
            this.pic_H2.Size = new System.Drawing.Size(28, 43);
            this.pic_H2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_H2.TabIndex = 0;
            this.pic_H2.TabStop = false;
            this.pic_H2.Click += new System.EventHandler(this.pic_H2_Click);
            // 
            // pic_H1
            // 
            this.pic_H1.ContextMenuStrip = this.ctmNum;
            this.pic_H1.Image = dravalix.controls.Resource.num_0;
            this.pic_H1.Location = new System.Drawing.Point(40, 0);
            this.pic_H1.Name = "pic_H1";
            this.pic_H1.Size = new System.Drawing.Size(28, 43);
            this.pic_H1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_H1.TabIndex = 0;
            this.pic_H1.TabStop = false;
            this.pic_H1.Click += new System.EventHandler(this.pic_H1_Click);
            // 
            // pic_sep
            // 
            this.pic_sep.Image = dravalix.controls.Resource.num_colon;
            this.pic_sep.Location = new System.Drawing.Point(98, 0);
            this.pic_sep.Name = "pic_sep";
            this.pic_sep.Size = new System.Drawing.Size(12, 43);
            this.pic_sep.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_sep.TabIndex = 0;
            this.pic_sep.TabStop = false;
            // 
            // picDiv
            // 
            this.picDiv.ContextMenuStrip = this.ctmDiv;
            this.picDiv.Image = dravalix.controls.Resource.btn_day1_2;
            this.picDiv.Location = new System.Drawing.Point(3, 6);
            this.picDiv.Name = "picDiv";
            this.picDiv.Size = new System.Drawing.Size(31, 31);
            this.picDiv.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picDiv.TabIndex = 0;
            this.picDiv.TabStop = false;
            this.picDiv.Click += new System.EventHandler(this.picDiv_Click);
            // 
            // ctmDiv
            // 
            this.ctmDiv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmEve,
            this.ctmToday,
            this.ctmOvernight});
            this.ctmDiv.Name = "ctmDiv";
            this.ctmDiv.Size = new System.Drawing.Size(106, 70);
            // 
            // ctmEve
            // 
            this.ctmEve.Name = "ctmEve";
            this.ctmEve.Size = new System.Drawing.Size(105, 22);
            this.ctmEve.Text = "#전일";
            this.ctmEve.Click += new System.EventHandler(this.ctmEve_Click);
            // 
            // ctmToday
            // 
            this.ctmToday.Name = "ctmToday";
            this.ctmToday.Size = new System.Drawing.Size(105, 22);
            this.ctmToday.Text = "#금일";
            this.ctmToday.Click += new System.EventHandler(this.ctmDay_Click);
            // 
            // ctmOvernight
            // 
            this.ctmOvernight.Name = "ctmOvernight";
            this.ctmOvernight.Size = new System.Drawing.Size(105, 22);
            this.ctmOvernight.Text = "#익일";
            this.ctmOvernight.Click += new System.EventHandler(this.ctmNext_Click);
            // 
            // ucTimeSet1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pic_m2);
            this.Controls.Add(this.pic_m1);
            this.Controls.Add(this.pic_H2);
            this.Controls.Add(this.pic_H1);
            this.Controls.Add(this.pic_sep);
            this.Controls.Add(this.picDiv);
            this.Name = "ucTimeSet1";
            this.Size = new System.Drawing.Size(171, 45);
            this.Resize += new System.EventHandler(this.ucTimeSet_Resize);
            this.ctmNum.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_m2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_m1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_H2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_H1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_sep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDiv)).EndInit();
            this.ctmDiv.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox picDiv;
        private System.Windows.Forms.PictureBox pic_H1;
        private System.Windows.Forms.PictureBox pic_H2;
        private System.Windows.Forms.PictureBox pic_m1;
        private System.Windows.Forms.PictureBox pic_m2;
        private System.Windows.Forms.ContextMenuStrip ctmNum;
        private System.Windows.Forms.ToolStripMenuItem ctm_0;
        private System.Windows.Forms.ToolStripMenuItem ctm_1;
        private System.Windows.Forms.ToolStripMenuItem ctm_2;
        private System.Windows.Forms.ToolStripMenuItem ctm_3;
        private System.Windows.Forms.ToolStripMenuItem ctm_4;
        private System.Windows.Forms.ToolStripMenuItem ctm_5;
        private System.Windows.Forms.ToolStripMenuItem ctm_6;
        private System.Windows.Forms.ToolStripMenuItem ctm_7;
        private System.Windows.Forms.ToolStripMenuItem ctm_8;
        private System.Windows.Forms.ToolStripMenuItem ctm_9;
        private System.Windows.Forms.PictureBox pic_sep;
        private System.Windows.Forms.ContextMenuStrip ctmDiv;
        private System.Windows.Forms.ToolStripMenuItem ctmEve;
        private System.Windows.Forms.ToolStripMenuItem ctmToday;
        private System.Windows.Forms.ToolStripMenuItem ctmOvernight;
    }
}
