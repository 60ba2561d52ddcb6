using System;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.setting
{
    /// <summary>
    /// Int'l > Other 설정 사용자 컨트롤
    /// </summary>
    public partial class ucOtherOption : UserControl, IBasicStyle
    {
        /// <summary>
        /// 설정된 Other 값
        /// </summary>
        public OtherConfig Config
        {
            // Returns the object that was assigned, which the handlers edit in place. Pass a
            // separate copy from SystemConfig.RemoteConfig.Other, or UpdateConfigValue compares
            // the object with itself and never reports a change.
            get { return m_otherConfig; }
            set
            {
                // Set the field before touching the controls: each assignment below can raise a
                // change handler that writes back into m_otherConfig and calls UpdateConfigValue.
                m_otherConfig = value;

                chkUseNet2.Checked = m_otherConfig.Paxton.Used;
                txtNet2_Ip.Text = m_otherConfig.Paxton.IpAddress;
                txtNet2_Port.Text = m_otherConfig.Paxton.Port.ToString();
                txtNet2_ID.Text = m_otherConfig.Paxton.UserID;
                txtNet2_Pw.Text = m_otherConfig.Paxton.UserPw;
            }
        }

        public ucOtherOption()
        {
            InitializeComponent();

            // The database is read while the control is being built, so the remote-access boxes
            // and their baseline are set before the panel is shown.
            GetRemoteAccessConfig();
        }
        public void InitControlText()
        {
            lblNet2_Ip.Text = MultiLanguage.GetText(MultiLanUnique.CM_IP_ADDR);
            lblNet2_Port.Text = MultiLanguage.GetText(MultiLanUnique.CM_SEVER_PORT);
            lblNet2_ID.Text = MultiLanguage.GetText(MultiLanUnique.CM_USER_ID);
            lblNet2_Pw.Text = MultiLanguage.GetText(MultiLanUnique.CM_USER_PW);

            grbSetWebAccess.Text = MultiLanguage.GetText(MultiLanUnique.WEB_ACCESS);

            chkWebAccess.Text = MultiLanguage.GetText(MultiLanUnique.CM_CONNECTIONS);
            chkWebDoor.Text = MultiLanguage.GetText(MultiLanUnique.CM_ACCESS_CONTROL);

            grbSetMobileAccess.Text = MultiLanguage.GetText(MultiLanUnique.WEB_ACCESS_MOBLIE);

            chkMobileAccess.Text = MultiLanguage.GetText(MultiLanUnique.CM_CONNECTIONS);
            chkMobileDoor.Text = MultiLanguage.GetText(MultiLanUnique.CM_ACCESS_CONTROL);
        }
        public void InitFont(Font font)
        {
            Font = font;
        }
        public void InitData()
        {
        }
        public void Destroy()
        {

        }
        #region Use Paxton
        private void chkUseNet2_CheckedChanged(object sender, EventArgs e)
        {
            m_otherConfig.Paxton.Used = chkUseNet2.Checked;
            UpdateConfigValue();
        }
        private void txtNet2_Ip_TextChanged(object sender, EventArgs e)
        {
            m_otherConfig.Paxton.IpAddress = txtNet2_Ip.Text;
            UpdateConfigValue();
        }
        private void txtNet2_Port_TextChanged(object sender, EventArgs e)
        {
            int port;
            // Text that does not parse, such as an empty box, leaves the last parsed port in
            // place. Typing "80" and then clearing it keeps 8.
            if (int.TryParse(txtNet2_Port.Text, out port))
                m_otherConfig.Paxton.Port = port;
            UpdateConfigValue();
        }
        private void txtNet2_ID_TextChanged(object sender, EventArgs e)
        {
            m_otherConfig.Paxton.UserID = txtNet2_ID.Text;
            UpdateConfigValue();
        }
        private void txtNet2_Pw_TextChanged(object sender, EventArgs e)
        {
            m_otherConfig.Paxton.UserPw = txtNet2_Pw.Text;
            UpdateConfigValue();
        }
        #endregion

        #region Remote Access
        private void chkWebAccess_CheckedChanged(object sender, EventArgs e)
        {
            if (chkWebAccess.Checked)
            {
                chkWebDoor.Enabled = true;
            }
            else
            {
                // Only the door box's Enabled state changes here. Its Checked value stays, so the
                // door flag can still be saved as "1" while access is "0".
                chkWebDoor.Enabled = false;
            }
            UpdateConfigValue();
        }
        private void chkWebDoor_CheckedChanged(object sender, EventArgs e)
        {
            UpdateConfigValue();
        }
        private void chkMobileAccess_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMobileAccess.Checked)
            {
                chkMobileDoor.Enabled = true;
            }
            else
            {
                chkMobileDoor.Enabled = false;
            }
            UpdateConfigValue();
        }
        private void chkMobileDoor_CheckedChanged(object sender, EventArgs e)
        {
            UpdateConfigValue();
        }
        #endregion

        private void UpdateConfigValue()
        {
            // Paxton fields are compared with the stored configuration, and the four switches with
            // the values captured at load. onUpdate(false) is raised when every edit has been
            // undone, so listeners can clear a pending-change state. The constructor's read of the
            // switches runs before Config is set, when there is nothing to compare yet.
            if (m_otherConfig == null)
                return;
            if (SystemConfig.RemoteConfig.Other.Paxton.Used != m_otherConfig.Paxton.Used ||
                SystemConfig.RemoteConfig.Other.Paxton.IpAddress != m_otherConfig.Paxton.IpAddress ||
                SystemConfig.RemoteConfig.Other.Paxton.Port != m_otherConfig.Paxton.Port ||
                SystemConfig.RemoteConfig.Other.Paxton.UserID != m_otherConfig.Paxton.UserID ||
                SystemConfig.RemoteConfig.Other.Paxton.UserPw != m_otherConfig.Paxton.UserPw ||
                bWebAccess != chkWebAccess.Checked ||
                bWebDoor != chkWebDoor.Checked ||
                bMobAccess != chkMobileAccess.Checked ||
                bMobDoor != chkMobileDoor.Checked)
            {
                if (onUpdate != null)
                    onUpdate(true);
            }

            else if (onUpdate != null) onUpdate(false);
        }

        public delegate void UpdateDelegate(bool isNewValue);
        public event UpdateDelegate onUpdate;

        private OtherConfig m_otherConfig;

        #region Remote Access

        /// <summary>
        /// Baseline captured by GetRemoteAccessConfig. Only UpdateConfigValue reads these values.
        /// </summary>
        bool bWebAccess = false;
        bool bWebDoor = false;
        bool bMobAccess = false;
        bool bMobDoor = false;
        /// <summary>
        /// Each column holds a text flag string. Character 0 is the access switch and character 1
        /// is the door switch, and "0" means off. For example, "10" gives access on and door off.
        /// </summary>
        private void GetRemoteAccessConfig()
        {
            byte[] bWebOpen = new byte[31];
            byte[] bWebOpenLength = new byte[4];

            byte[] bMobileOpen = new byte[31];
            byte[] bMobileOpenLength = new byte[4];

            byte retValue;
            retValue = SocketManager.UDBClient.dbRecordRead("tConfig", 2, "",
                new object[] { "C_WebOpen", UDBClient.DefColType.COL_VCHAR, bWebOpen, bWebOpen.Length, bWebOpenLength,
                               "C_MobileOpen", UDBClient.DefColType.COL_VCHAR, bMobileOpen, bMobileOpen.Length, bMobileOpenLength});
            // If the read fails, the boxes keep their designer defaults (unchecked), and the
            // baseline below records those.
            if (0 == retValue)
            {
                // 0x30 is the character '0'. Any other byte, including a zero byte left in the
                // buffer, counts as on.
                if (bWebOpen[0] == 0x30)
                {
                    chkWebAccess.Checked = false;
                    chkWebDoor.Enabled = false;
                }
                else
                {
                    chkWebAccess.Checked = true;
                    chkWebDoor.Enabled = true;
                }

                if (bWebOpen[1] == 0x30)
                    chkWebDoor.Checked = false;
                else
                    chkWebDoor.Checked = true;

                if (bMobileOpen[0] == 0x30)
                {
                    chkMobileAccess.Checked = false;
                    chkMobileDoor.Enabled = false;
                }
                else
                {
                    chkMobileAccess.Checked = true;
                    chkMobileDoor.Enabled = true;
                }

                if (bMobileOpen[1] == 0x30)
                    chkMobileDoor.Checked = false;
                else
                    chkMobileDoor.Checked = true;
            }

            // The baseline is taken after the branches, so it always matches what the boxes show,
            // whether or not the read succeeded.
            bWebAccess = chkWebAccess.Checked;
            bWebDoor = chkWebDoor.Checked;
            bMobAccess = chkMobileAccess.Checked;
            bMobDoor = chkMobileDoor.Checked;
        }
        /// <summary>
        /// Writes the same two-character layout that GetRemoteAccessConfig reads: access flag
        /// first, then door flag.
        /// </summary>
        public void SetRemoteAccessConfig()
        {
            string sWebOpen;
            if (chkWebAccess.Checked)
                sWebOpen = "1";
            else
                sWebOpen = "0";

            // The door flag is written from Checked even while the box is disabled.
            if (chkWebDoor.Checked)
                sWebOpen += "1";
            else
                sWebOpen += "0";

            string sMobileOpen;
            if (chkMobileAccess.Checked)
                sMobileOpen = "1";
            else
                sMobileOpen = "0";

            if (chkMobileDoor.Checked)
                sMobileOpen += "1";
            else
                sMobileOpen += "0";

            SocketManager.UDBClient.dbRecordUpdate("tConfig", 2, "",
                new object[] { "C_WebOpen", UDBClient.DefColType.COL_VCHAR, sWebOpen, Common.GetLength(sWebOpen),
                               "C_MobileOpen", UDBClient.DefColType.COL_VCHAR, sMobileOpen, Common.GetLength(sMobileOpen)});
        }

        /// <summary>
        /// 원격 Web 접속 마우스가 오버되었을 때 해당 컨트롤에 대한 설명을 출력합니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkWebAccess_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.WEB_ACCESS_TEXT_01);
        }

        /// <summary>
        /// Web DoorControl 마우스가 오버되었을 때 해당 컨트롤에 대한 설명을 출력합니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkWebDoor_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.WEB_ACCESS_TEXT_02);
        }

        /// <summary>
        /// Mobile Access 마우스가 오버되었을 때 해당 컨트롤에 대한 설명을 출력합니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkMobileAccess_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.WEB_ACCESS_TEXT_03);
        }

        /// <summary>
        /// Mobile DoorControl 마우스가 오버되었을 때 해당 컨트롤에 대한 설명을 출력합니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkMobileDoor_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.WEB_ACCESS_TEXT_04);
        }
        #endregion

        /// <summary>
        /// 컨트롤 영역에 마우스가 오버되었을 때 설명을 지웁니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucOtherOption_MouseEnter(object sender, EventArgs e)
        {
            // Entering the bare panel area clears any hint left by a child control.
            lblMessage.Text = "";
        }

        /// <summary>
        /// Paxton 사용 마우스가 오버되었을 때 해당 컨트롤에 대한 설명을 출력합니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkUseNet2_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.PAXTON_USE);
        }

        /// <summary>
        /// Paxton 설치 위치(IP) 마우스가 오버되었을 때 해당 컨트롤에 대한 설명을 출력합니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNet2_Ip_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = "Net2 installed location";
        }

        /// <summary>
        /// Paxton 접속 포트 마우스가 오버되었을 때 해당 컨트롤에 대한 설명을 출력합니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNet2_Port_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = "basic port : 8025";
        }

        /// <summary>
        /// Paxton 접속 ID 마우스 오버 처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNet2_ID_MouseEnter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Paxton 접속 Password 마우스 오버 처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNet2_Pw_MouseEnter(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Paxton 영역에 마우스가 오버되었을 때 설명을 지웁니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grbGeneral_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = "";
        }
    }
}
