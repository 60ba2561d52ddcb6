/*
 * A borderless, topmost splash form showing the program's name and a status line that Splasher
 * updates through ISplash.
 */
using System.Drawing;
using System.Windows.Forms;

namespace dravalix.presentation.splash
{
    /// <summary>
    /// The start splash: the program's name and the step it is loading.
    /// </summary>
    public class StartSplashFm : Form, ISplash
    {
        private Label lblTitle;
        private Label lblStatus;

        public StartSplashFm()
        {
            InitializeComponent();
        }

        public void SetStatusInfo(string NewStatusInfo)
        {
            lblStatus.Text = NewStatusInfo;
            // Refresh repaints the label at once, so the new status appears even while its
            // thread's message queue is not being pumped.
            lblStatus.Refresh();
        }

        public void SplashClose()
        {
            // Closing and disposing together leave nothing of the splash to reuse.
            Close();
            Dispose();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblStatus = new Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = DockStyle.Fill;
            this.lblTitle.Font = new Font("Tahoma", 20F, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "DRAVALIX Remote Manager";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblStatus
            // 
            this.lblStatus.Dock = DockStyle.Bottom;
            this.lblStatus.ForeColor = Color.White;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Padding = new Padding(10, 0, 0, 0);
            this.lblStatus.Size = new Size(460, 30);
            this.lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // StartSplashFm
            // 
            this.BackColor = Color.FromArgb(2, 115, 181);
            this.ClientSize = new Size(460, 260);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "StartSplashFm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
