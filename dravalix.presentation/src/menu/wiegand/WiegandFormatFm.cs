/*
 * Hosts an outgoing and an incoming Wiegand format editor as the two pages of a custom tab control
 * inside a styled window. The constructor builds both editors and adds them as tabs. Load sets the
 * localized title and hint and has each editor load its data, and FormClosing has each editor
 * release it. Language and font refreshes from the base form are passed on to both editors, and
 * clicking a tab swaps the hint in BasicStyleMessage.
 */
#region using

using System;
using System.Windows.Forms;
using dravalix.controls;
using dravalix.common;
using dravalix.datamodel;
using System.Drawing;

#endregion

namespace dravalix.presentation.view.menu.wiegand
{
    /// <summary>
    /// 위겐드  설정 폼
    /// </summary>
    public class WiegandFormatFm : BasicStyle3Fm
    {
        public WiegandFormatFm()
        {
            InitializeComponent();

            // On working areas at least 1280 wide the window opens at 900x790; smaller screens
            // keep the designer's 800x600 minimum.
            if (Screen.GetWorkingArea(this).Size.Width >= 1280)
            {
                this.Size = new Size(900, 790);
            }

            // The editors are created after InitializeComponent so the tab control already exists
            // to receive them, and each docks to fill its page.
            wOut = new ucWiegandOut();
            wOut.Dock = DockStyle.Fill;
            wIn = new ucWiegandIn();
            wIn.Dock = DockStyle.Fill;

            // Add order sets the tab index: 0 is the outgoing editor and 1 the incoming one,
            // matching the button Tags and the hints in customTabControl1_onClickTab.
            this.customTabControl1.Items.Add(wOut);
            this.customTabControl1.Items.Add(wIn);

            this.customTabControl1.SelectedIndex = 0;
        }

        #region Datafield
        /// <summary>
        /// wiegand out
        /// </summary>
        ucWiegandOut wOut;
        /// <summary>
        /// wiegand in
        /// </summary>
        ucWiegandIn wIn;

        #endregion

        #region Event

        /// <summary>
        /// 폼 로드
        /// </summary>
        private void WiegandFormatFm_Load(object sender, EventArgs e)
        {
            // Replaces the designer's fixed "Wiegand Format" caption with the text for the current
            // language.
            this.Text = MultiLanguage.GetText(MultiLanUnique.TDT_WIEGAND);
            // Until a tab is clicked, this general hint shows rather than the first tab's.
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDE_WIEGAND);

            // Both editors load their data on every Load; FormClosing releases them again.
            wOut.InitData();
            wIn.InitData();
        }

        /// <summary>
        /// 폼 닫기
        /// </summary>
        private void WiegandFormatFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both editors are released whichever tab was open, and the close is never cancelled
            // here.
            wOut.Destroy();
            wIn.Destroy();
        }

        /// <summary>
        /// 언어로딩 후 처리
        /// </summary>
        public override void InitControlText()
        {
            // The base text refresh runs first, then each editor re-reads its own labels, so a
            // language change reaches both tabs.
            base.InitControlText();

            wOut.InitControlText();
            wIn.InitControlText();
        }


        /// <summary>
        /// font 처리를 위한...
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();

            // Editors take the form's font so both tabs match the window.
            wOut.InitFont(this.Font);
            wIn.InitFont(this.Font);
        }

        #endregion

        private void customTabControl1_onClickTab(int index, string name)
        {
            // Any index other than 0 or 1 leaves the current hint unchanged.
            if (index == 0)
            {
                BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDE_WIEGAND_OUT);
            }
            else if (index == 1)
            {
                BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDE_WIEGAND_IN);
            }
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private CustomTabControl customTabControl1;
        private CustomTabButton customTabButton1;
        private CustomTabButton customTabButton2;

        /// <summary>
        /// Disposes the designer container, if one was created, before the base form disposes
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tab control is anchored on all sides, so it grows with the resizable window. At the
        /// 800-wide minimum, its 720 width at x 40 leaves a 40-pixel margin on each side.
        /// </summary>
        private void InitializeComponent()
        {
            this.customTabControl1 = new CustomTabControl();
            this.customTabButton1 = new CustomTabButton();
            this.customTabButton2 = new CustomTabButton();
            this.SuspendLayout();
            // 
            // customTabControl1
            // 
            this.customTabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.customTabControl1.BackColor = Color.Transparent;
            this.customTabControl1.Location = new Point(40, 120);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new Size(720, 462);
            this.customTabControl1.TabColor = Color.White;
            this.customTabControl1.TabColor_BackColor = Color.Silver;
            this.customTabControl1.TabColor_BackColorClick = Color.White;
            this.customTabControl1.TabColor_textColor = Color.Black;
            this.customTabControl1.TabColor_textColorClick = Color.FromArgb(0, 177, 244);
            this.customTabControl1.TabColor_TopColor = Color.FromArgb(103, 103, 103);
            this.customTabControl1.TabColor_TopColorClick = Color.FromArgb(0, 178, 242);
            this.customTabControl1.TabHeight = 30;
            this.customTabControl1.TabIndex = 0;
            this.customTabControl1.Tabs = new CustomTabButton[] { this.customTabButton1, this.customTabButton2 };
            this.customTabControl1.TabSeparationColor = Color.Empty;
            this.customTabControl1.TabWidth = 125;
            this.customTabControl1.onClickTab += new CustomTabControl.ClickTabDelegate(this.customTabControl1_onClickTab);
            // 
            // customTabButton1
            // 
            this.customTabButton1.BackColor = Color.White;
            this.customTabButton1.IsClick = true;
            this.customTabButton1.Location = new Point(0, 0);
            this.customTabButton1.Name = "customTabButton1";
            this.customTabButton1.Size = new Size(125, 30);
            this.customTabButton1.TabButtonText = "Wiegand Out";
            this.customTabButton1.TabIndex = 0;
            this.customTabButton1.TabSeparationColor = Color.Empty;
            this.customTabButton1.Tag = 0;
            // 
            // customTabButton2
            // 
            this.customTabButton2.BackColor = Color.Silver;
            this.customTabButton2.IsClick = false;
            this.customTabButton2.Location = new Point(125, 0);
            this.customTabButton2.Name = "customTabButton2";
            this.customTabButton2.Size = new Size(125, 30);
            this.customTabButton2.TabButtonText = "Wiegand In";
            this.customTabButton2.TabIndex = 0;
            this.customTabButton2.TabSeparationColor = Color.Empty;
            this.customTabButton2.Tag = 1;
            // 
            // WiegandFormatFm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BasicStyleTopSize = new Size(720, 60);
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.customTabControl1);
            this.Font = new Font("굴림", 9F);
            this.ForeColor = SystemColors.ControlText;
            this.IsResize = true;
            this.MinimumSize = new Size(800, 600);
            this.Name = "WiegandFormatFm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Wiegand Format";
            this.FormClosing += new FormClosingEventHandler(this.WiegandFormatFm_FormClosing);
            this.Load += new EventHandler(this.WiegandFormatFm_Load);
            this.Controls.SetChildIndex(this.customTabControl1, 0);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
