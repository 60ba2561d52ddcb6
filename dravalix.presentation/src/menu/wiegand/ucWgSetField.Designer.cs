namespace dravalix.presentation.view.menu.wiegand
{
    partial class ucWgSetField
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
            this.SuspendLayout();
            // 
            // ucWgSetField
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "ucWgSetField";
            this.Size = new System.Drawing.Size(15, 15);
            this.Click += new System.EventHandler(this.ucWgSetField_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucWgFieldType_Paint);
            this.MouseEnter += new System.EventHandler(this.ucWgSetField_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.ucWgSetField_MouseLeave);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
