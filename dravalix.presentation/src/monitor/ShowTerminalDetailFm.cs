/*
 * Shows a borderless, always-on-top card with one terminal's details that fades in, stays up, then
 * fades out and closes. The constructor sets the timer speeds, clips the form to rounded corners
 * and fills the captions from MultiLanguage. Load looks the terminal up in
 * SystemConfig.TerminalInfo, fills the value labels and creates the stopwatch that OnShown starts.
 * tmrShow raises opacity and, once the card is fully opaque and more than 5 seconds have passed
 * since it was shown, hands over to tmrHide, which lowers opacity to zero and closes the form.
 * Hovering holds the card at full opacity, leaving resumes the fade-out, and the card can be
 * dragged by its body or dismissed with Escape or the close image.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using dravalix.common;
using dravalix.datamodel;
using dravalix.presentation.Properties;
using dravalix.socket;

namespace dravalix.presentation.view.monitor
{
    public partial class ShowTerminalDetailFm : Form
    {
        #region private member variables

        /// <summary>
        /// Created in Load on both of its paths and started in OnShown, so it depends on Load
        /// running before Shown, which is the WinForms order; it measures how long the card has
        /// been visible.
        /// </summary>
        private Stopwatch m_stopWatching;

        #endregion

        #region constructor
        /// <summary>
        /// The negated client point where a button was pressed; MouseMove adds it to the cursor's
        /// screen position to place the form.
        /// </summary>
        Point mouse_offset = new Point();
        private int m_nShowTime = 10; //when 10 will execute tmrShow_Tick
        private int m_nHideTime = 100; //when 100 will execute tmrHide_Tick

        private int m_tid;
        public ShowTerminalDetailFm(int tid)
        {
            InitializeComponent();
            // These override the designer's intervals of 1 ms for tmrHide and 10 ms for tmrShow.
            tmrHide.Interval = m_nHideTime;
            tmrShow.Interval = m_nShowTime;
            m_tid = tid;

            try
            {
                //pass into this method of left, top, width, height, climbed rectangular plump
                Region = Region.FromHrgn(CreateRoundRectRgn(0, 0, Width, Height, 5, 5));
            }
            catch { }

            lbTitle.Text = MultiLanguage.GetText(MultiLanUnique.Lan_Terminal_information);
            lblTID.Text = MultiLanguage.GetText(MultiLanUnique.Lan_Monitor_Lbl_TID);
            lblName.Text = MultiLanguage.GetText(MultiLanUnique.Lan_Monitor_Lbl_Title);
            lblBranch.Text = MultiLanguage.GetText(MultiLanUnique.Lan_Monitor_Lbl_Branch);
            lblLocation.Text = MultiLanguage.GetText(MultiLanUnique.Lan_Common_Location);
            lblIP.Text = MultiLanguage.GetText(MultiLanUnique.Lan_Monitor_Lbl_IPAddress);
            lblMacAddress.Text = MultiLanguage.GetText(MultiLanUnique.Lan_Monitor_Lbl_MacAddress);
            lblVersion.Text = MultiLanguage.GetText(MultiLanUnique.Lan_Monitor_Lbl_Version);
            lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.Lan_Monitor_Lbl_Status);
            lblFunction.Text = MultiLanguage.GetText(MultiLanUnique.Lan_Monitor_Lbl_Function);
            lblLocation.Text = MultiLanguage.GetText(MultiLanUnique.Lan_Common_Location);
            lblTimezone.Text = MultiLanguage.GetText(MultiLanUnique.Lan_Terminal_Timezone);
            lblInstallType.Text = MultiLanguage.GetText(MultiLanUnique.Lan_Teminal_InstallType);
            lblType.Text = MultiLanguage.GetText(MultiLanUnique.Lan_Monitor_Lbl_Type);
        }
        #endregion
        #region private member function
        private void AlarmMessageFm_Load(object sender, EventArgs e)
        {
            tmrShow.Start();
            Terminal info = SystemConfig.TerminalInfo.GetTerminal(m_tid);
            // An unknown terminal id leaves every value label showing the designer text "[None]".
            if (info == null)
            {
                m_stopWatching = new Stopwatch();
                return;
            }

            // The id is zero-padded to the configured width, e.g. id 7 with tidCipher 4 shows
            // "0007".
            txtTID.Text = m_tid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0');
            txtName.Text = info.Name;
            txtIP.Text = info.IPAddr;
            txtMacAddr.Text = info.MacAddr;
            txtVersion.Text = info.Version;
            txtStatus.Text = info.Status > 0 ? "true" : "false";
            txtBranch.Text = info.Office;
            txtInstallType.Text = info.InstallType == 0 ? MultiLanguage.GetText(MultiLanUnique.Lan_Setup_BackServer) : MultiLanguage.GetText(MultiLanUnique.Lan_Setup_ImmediateServer);
            // A slot is empty when its flag is not 1, so a terminal with only the meal function
            // shows "/<meal text>/".
            txtFunction.Text = string.Format("{0}/{1}/{2}", info.FnWork == 1 ? MultiLanguage.GetText(MultiLanUnique.Lan_Setting_DAC_Worktime) : "", info.FnMeal == 1 ? MultiLanguage.GetText(MultiLanUnique.Lan_Setup_Meal) : "", info.FnSchool == 1 ? MultiLanguage.GetText(MultiLanUnique.Lan_Setup_SchoolBell) : "");
            txtLocation.Text = info.Place;
            // A tzKeyName that is not a time zone ID known to this machine keeps the designer text.
            try
            {
                txtTimezone.Text = TimeZoneInfo.FindSystemTimeZoneById(info.tzKeyName).DisplayName;
            }
            catch { }

            // A Type that matches none of the three enum values below leaves txtType empty.
            string strType = "";
            if (info.Type == (int)EnumTerminalType.Television)
            {
                strType = MultiLanguage.GetText(MultiLanUnique.Lan_Terminal_TypeTV);
            }
            else if (info.Type == (int)EnumTerminalType.Digital_Signage)
            {
                strType = MultiLanguage.GetText(MultiLanUnique.Lan_Teminal_TypeDigitalSignage);
            }
            else if (info.Type == (int)EnumTerminalType.Mobile_terminal)
            {
                strType = MultiLanguage.GetText(MultiLanUnique.Lan_Terminal_TypePortable);
            }

            txtType.Text = strType;

            m_stopWatching = new Stopwatch();
        }

        protected override void OnShown(EventArgs e)
        {


            base.OnShown(e);
            m_stopWatching.Start();
        }


        private void tmrHide_Tick(object sender, EventArgs e)
        {
            // Opacity drops by 0.05 every 100 ms, so a fade from full opacity takes 20 ticks,
            // about two seconds, before Close.
            if (this.Opacity > 0)
                this.Opacity -= 0.05;
            else
                this.Close();
        }

        private void tmrShow_Tick(object sender, EventArgs e)
        {
            // At 0.02 per 10 ms tick, fading in from zero takes about 50 ticks.
            if (Opacity < 0.99)
            {
                Opacity = Opacity + 0.02;

            }

            // The hand-over needs both full opacity and more than 5000 ms since OnShown; setting
            // Opacity = 1 in MouseEnter also meets the first condition.
            if (Opacity == 1 && m_stopWatching.ElapsedMilliseconds > 5000)
            {
                tmrShow.Stop();
                tmrHide.Start();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            //Draw linear gradient background
            using (Brush br = new LinearGradientBrush(ClientRectangle, Color.White, BackColor, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(br, ClientRectangle);
            }
            using (var pen = new Pen(Color.FromArgb(158, 187, 221)))
            {
                // Together with the white line one pixel below, this draws a separator between the
                // Status row (y 165) and the Branch row (y 214), over a gradient that runs from
                // white at the top to BackColor at the bottom.
                e.Graphics.DrawLine(pen, 20, 196, Size.Width - 20, 196);
            }
            using (var pen = new Pen(Color.FromArgb(255, 255, 255)))
            {
                e.Graphics.DrawLine(pen, 20, 197, Size.Width - 20, 197);
            }
        }



        private void ShowTerminalDetailFm_MouseDown(object sender, MouseEventArgs e)
        {
            // Because FormBorderStyle is None, the client origin is the form's top-left corner, so
            // this offset keeps the grabbed point under the cursor.
            mouse_offset = new Point(-e.X, -e.Y);
        }

        private void ShowTerminalDetailFm_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouse_offset.X, mouse_offset.Y);
                // Example: pressing at client (40, 10) and then moving the cursor to screen (500,
                // 300) sets Location to (460, 290).
                Location = mousePos;
            }
        }
        private void SendRequireTerminalStatus()
        {
        }
        #endregion

        #region private events
        private void ptbClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void ShowTerminalDetailFm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape) return;
            // Disposing the timers stops them, so no Tick runs while the form closes.
            tmrShow.Dispose();
            tmrHide.Dispose();
            Close();
        }
        private void ShowTerminalDetailFm_MouseEnter(object sender, EventArgs e)
        {
            // Hovering cancels a fade-out that is under way and restores full opacity.
            Opacity = 1;
            tmrHide.Stop();
        }

        private void ShowTerminalDetailFm_MouseLeave(object sender, EventArgs e)
        {
            // This restarts the fade-out from the current opacity, even if 5 seconds have not yet
            // passed.
            tmrHide.Start();
        }

        /// <summary>
        /// A GDI function that returns a handle to a rectangular region with rounded corners; the
        /// constructor uses it to set the form's Region.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        static extern IntPtr CreateRoundRectRgn
        (
            int nLeftRect,     // X-coordinate of upper-left corner 
            int nTopRect,      // Y- coordinate of upper-left corner 
            int nRightRect,    // X-coordinate of lower-right corner 
            int nBottomRect,   // Y-coordinate of lower-right corner 
            int nWidthEllipse, // Width of rounded-corner 
            int nHeightEllipse // Height of rounded-corner 
        );
        #endregion

       
    }
}
