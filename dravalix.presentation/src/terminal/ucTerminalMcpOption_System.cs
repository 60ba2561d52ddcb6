/*
 * Binds the system-option structure held in m_option to this page's checkboxes, text boxes and
 * auth-mode combo. UpdateTab copies the structure into the controls and turns any nonzero flag
 * byte into a checked box. GetValue writes the controls back into the same m_option and returns
 * it, so fields with no control keep their loaded values. UpdateTab selects the auth-mode entry by
 * using connectmode as an index into the list that InitData fills.
 */
using dravalix.common;
using dravalix.datamodel;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace dravalix.presentation.view.terminal
{
    public partial class ucTerminalMCPOption_System : UserControl
    {
        public ucTerminalMCPOption_System()
        {
            InitializeComponent();
        }

        #region IBasicStyle 멤버

        /// <summary>
        /// Loads the localized captions; chkDoorInterlocking keeps its designer text and label1 is
        /// not relabelled.
        /// </summary>
        public void InitControlText()
        {
            this.chkForceArm.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MCP040_FORCEARM);
            this.chkTimeSync.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MCP040_TIMESYNC);
            this.chkEndOfLineReg.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MCP040_RESISTORS);
            this.chkInsideOpen.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MCP040_INSIDEOPENLOG);
            this.lblTerminalID.Text = MultiLanguage.GetText(MultiLanUnique.TDS_TERMINALID);
            this.lblLineTestTime.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MCP040_LINETESTTIME);
            this.chkServerPassback.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SERVER_PASSBACK);
            this.lblAuthMode.Text = MultiLanguage.GetText(MultiLanUnique.TDS_AUTHENTICATION_MODE);
        }

        public void InitFont(System.Drawing.Font font)
        {

        }

        public void InitData()
        {
            // Clearing first keeps repeated calls from duplicating entries, and each item's
            // position is the connectmode value it stands for.
            this.cbbAuthMode.Items.Clear();
            this.cbbAuthMode.Items.Add("NS");
            this.cbbAuthMode.Items.Add("SN");
            this.cbbAuthMode.Items.Add("NO");
            this.cbbAuthMode.Items.Add("SO");
        }

        public void Destroy()
        {
        }

        #endregion

        public void UpdateTab()
        {
            // Any nonzero byte counts as on, but GetValue writes back only 0 or 1, so a loaded 2
            // is saved as 1.
            this.chkForceArm.Checked = (m_option.ForceArm == 0 ? false : true);
            this.chkEndOfLineReg.Checked = (m_option.zoneEOL == 0 ? false : true);
            this.chkTimeSync.Checked = (m_option.time_sync == 0 ? false : true);
            this.chkInsideOpen.Checked = (m_option.insoplog == 0 ? false : true);
            this.chkServerPassback.Checked = (m_option.passbackmode == 0 ? false : true);
            this.txtTerminalID.Text = m_option.term_id.ToString();
            // connectmode is used directly as the list index, so 0 selects NS and 3 selects SO.
            this.cbbAuthMode.SelectedIndex = m_option.connectmode;
            this.txtLineTestTime.Text = m_option.LineTestTime.ToString();
            this.chkDoorInterlocking.Checked = (m_option.doorInterlocking == 0 ? false : true);
        }

        public MCP_SystemOptions GetValue()
        {
            m_option.ForceArm = Convert.ToByte(chkForceArm.Checked == true ? 1 : 0);
            m_option.zoneEOL = Convert.ToByte(chkEndOfLineReg.Checked == true ? 1 : 0);
            m_option.time_sync = Convert.ToByte(chkTimeSync.Checked == true ? 1 : 0);
            m_option.insoplog = Convert.ToByte(chkInsideOpen.Checked == true ? 1 : 0);
            m_option.passbackmode = Convert.ToByte(chkServerPassback.Checked == true ? 1 : 0);
            // Empty or non-numeric text keeps the value last loaded.
            int value;
            if (int.TryParse(this.txtTerminalID.Text, out value))
                m_option.term_id = value;
            // The unchecked cast means that when nothing is selected, SelectedIndex -1 is stored
            // as 255.
            m_option.connectmode = unchecked((byte)this.cbbAuthMode.SelectedIndex);
            // Only the low byte of the parsed number is kept, so 300 is stored as 44; this text
            // box is hidden but is still read.
            if (int.TryParse(this.txtLineTestTime.Text, out value))
                m_option.LineTestTime = unchecked((byte)value);
            m_option.doorInterlocking = Convert.ToByte(chkDoorInterlocking.Checked == true ? 1 : 0);
            return m_option;
        }
    }
}
