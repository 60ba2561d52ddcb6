namespace dravalix.presentation.control
{
    partial class TrackControl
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
            this.lblEventTime = new System.Windows.Forms.Label();
            this.lblTerminal = new System.Windows.Forms.Label();
            this.lblZone = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblEventTime
            // 
            this.lblEventTime.AutoSize = true;
            this.lblEventTime.Location = new System.Drawing.Point(5, 9);
            this.lblEventTime.Name = "lblEventTime";
            this.lblEventTime.Size = new System.Drawing.Size(38, 12);
            this.lblEventTime.TabIndex = 0;
            this.lblEventTime.Text = "label1";
            this.lblEventTime.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TrackControl_MouseDoubleClick);
            // 
            // lblTerminal
            // 
            this.lblTerminal.AutoSize = true;
            this.lblTerminal.Location = new System.Drawing.Point(5, 51);
            this.lblTerminal.Name = "lblTerminal";
            this.lblTerminal.Size = new System.Drawing.Size(38, 12);
            this.lblTerminal.TabIndex = 0;
            this.lblTerminal.Text = "label1";
            this.lblTerminal.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TrackControl_MouseDoubleClick);
            // 
            // lblZone
            // 
            this.lblZone.AutoSize = true;
            this.lblZone.Location = new System.Drawing.Point(5, 30);
            this.lblZone.Name = "lblZone";
            this.lblZone.Size = new System.Drawing.Size(38, 12);
            this.lblZone.TabIndex = 0;
            this.lblZone.Text = "label1";
            this.lblZone.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TrackControl_MouseDoubleClick);
            // 
            // TrackControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.Controls.Add(this.lblTerminal);
            this.Controls.Add(this.lblZone);
            this.Controls.Add(this.lblEventTime);
            this.Name = "TrackControl";
            this.Size = new System.Drawing.Size(120, 74);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TrackControl_MouseDoubleClick);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblEventTime;
        private System.Windows.Forms.Label lblTerminal;
        private System.Windows.Forms.Label lblZone;
    }
}
