/*
 * One alarm notice that closes itself on a one-second timer or on its close button, and reports
 * its closing through onClose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using dravalix.common;
using dravalix.datamodel;

namespace dravalix.presentation.popup
{
    /// <summary>
    /// One alarm popup: the terminal, the user, the event time and two lines of text. It closes
    /// itself after RemoteConfig.AlarmPopup.PopupTime seconds.
    /// </summary>
    public class AlarmPopupFm : Form
    {
        private Label lblInfo;
        private Label lblText1;
        private Label lblText2;
        private Button btnClose;
        private Timer closeTimer;
        /// <summary>
        /// Counts the one-second ticks since the popup was constructed.
        /// </summary>
        private int nStartInterval;

        public delegate void CloseDelegate(AlarmPopupFm obj);
        public event CloseDelegate onClose;

        public AlarmPopupFm(int tid, int uid, string eventTime, string text1, string text2)
        {
            InitializeComponent();

            // The terminal ID is zero-padded to ServerConfig.tidCipher digits; with tid 7 and
            // tidCipher 4 it shows as "0007".
            lblInfo.Text = string.Format("{0} {1}   {2} {3}   {4}",
                MultiLanguage.GetText(MultiLanUnique.PopLoginFmTID), tid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'),
                MultiLanguage.GetText(MultiLanUnique.PopLoginFmUID), uid, eventTime);
            lblText1.Text = text1;
            lblText2.Text = text2;
            btnClose.Text = MultiLanguage.GetText(MultiLanUnique.DFClose);
            // The countdown starts here in the constructor, not when the popup is shown.
            closeTimer.Start();
        }

        /// <summary>
        /// Returning true lets the popup appear without taking the focus from the window the
        /// operator is using.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void closeTimer_Tick(object sender, EventArgs e)
        {
            nStartInterval++;
            // The test is "greater than", so with PopupTime 5 the popup closes on the sixth tick,
            // about six seconds after construction.
            if (nStartInterval > SystemConfig.RemoteConfig.AlarmPopup.PopupTime)
                Close();
        }

        /// <summary>
        /// The close button and the timer both end here, so the timer stops and onClose fires once,
        /// whichever way the popup was closed.
        /// </summary>
        private void AlarmPopupFm_FormClosed(object sender, FormClosedEventArgs e)
        {
            closeTimer.Stop();
            if (onClose != null)
                onClose(this);
        }

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.lblText1 = new Label();
            this.lblText2 = new Label();
            this.btnClose = new Button();
            this.closeTimer = new Timer();
            this.SuspendLayout();

            this.lblInfo.Dock = DockStyle.Top;
            this.lblInfo.ForeColor = Color.White;
            this.lblInfo.BackColor = Color.FromArgb(192, 0, 0);
            this.lblInfo.Size = new Size(300, 24);
            this.lblInfo.TextAlign = ContentAlignment.MiddleLeft;

            this.lblText1.Font = new Font(this.Font, FontStyle.Bold);
            this.lblText1.Location = new Point(8, 32);
            this.lblText1.Size = new Size(284, 20);

            this.lblText2.Location = new Point(8, 56);
            this.lblText2.Size = new Size(284, 20);

            this.btnClose.Location = new Point(212, 84);
            this.btnClose.Size = new Size(80, 24);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);

            this.closeTimer.Interval = 1000;
            this.closeTimer.Tick += new EventHandler(this.closeTimer_Tick);

            this.BackColor = Color.White;
            this.ClientSize = new Size(300, 116);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblText2);
            this.Controls.Add(this.lblText1);
            this.Controls.Add(this.lblInfo);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.FormClosed += new FormClosedEventHandler(this.AlarmPopupFm_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
