/*
 * Lets the user sign a mobile key admin account in or out through the socket server. On load the
 * form subscribes to socket replies and asks the server for the stored login info. Socket replies
 * are handled off the form thread and applied to the controls through SafeInvoke. Login and logout
 * each send a SET_MOBILEKEY header with the request type in Param3[0]. The reply's Param3[0]
 * decides which of the login and logout buttons is enabled. The handler is detached in
 * FormClosing, so replies stop reaching the form once it closes.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using dravalix.common;
using dravalix.common.converter;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.menu
{
    public partial class SetMobileKeyLoginFm : BasicStyle3Fm
    {
        public delegate void ReLoginDelegate();
        public event ReLoginDelegate OnRelogin;
        public SetMobileKeyLoginFm()
        {
            InitializeComponent();
        }

        private void SetMobileKeyLoginFm_Load(object sender, EventArgs e)
        {
            // The handler is attached before the request is sent, so the
            // MOBILEKEY_ADMIN_LOGIN_INFO reply cannot arrive with nothing listening.
            SocketManager.Client.onSocketReceive += new EventHandler<SocketReceivedInfoEvent>(Client_onSocketReceive);
            RequestLoginInfo();
        }

        /// <summary>
        /// Logout starts disabled. Only a successful login reply, or a login-info status of 0,
        /// enables it.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();

            this.Text = MultiLanguage.GetText(MultiLanUnique.Label_mkey_Login);
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.USE_CERTIFICATION_MSG);

            this.lblEmail.Text = MultiLanguage.GetText(MultiLanUnique.F_Email);
            this.lblPwd.Text = MultiLanguage.GetText(MultiLanUnique.Login_Passwd);

            this.btnLogin.Text = MultiLanguage.GetText(MultiLanUnique.OP_Login);
            this.btnLogOut.Text = MultiLanguage.GetText(MultiLanUnique.OP_Logout);
            this.btnRegAdmin.Text = MultiLanguage.GetText(MultiLanUnique.Label_mkey_RegAdmin);
            this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.OP_Close);      // Close

            this.linkPurchase.Text = MultiLanguage.GetText(MultiLanUnique.MKEY_003);

            this.btnLogOut.Enabled = false;
        }

        /// <summary>
        /// Sends a header-only request, with ExtraDataLen 0 and no payload. HeaderCheckSum is
        /// computed from the serialized header, so it is assigned only after every other header
        /// field is set.
        /// </summary>
        private void RequestLoginInfo()
        {
            PACKET_HEADER packet = new PACKET_HEADER();

            packet.Start = SocketManager.START_MARK;
            packet.Command = (byte)SocketManager.CMD.MOBILEKEY_ADMIN_LOGIN_INFO; //188
            packet.ClientID = SystemConfig.CID;
            packet.TerminalID = 0;
            packet.Param1 = 0;
            packet.Param2 = 0;
            packet.ExtraDataLen = 0;
            packet.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(packet));

            byte[] pHeader = DataManager.StructToByte(packet);
            SocketManager.Client.SendMessage(pHeader, false);

            // The status line is cleared here and refilled by SetLoginInfo when the reply arrives.
            txtStatus.Text = "";
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // An empty email or password shows a message and sends nothing.
            if (!CheckValidation())
            {
                return;
            }

            MobileKeySetupInfo info = new MobileKeySetupInfo();

            byte[] szbuf = Common.GetBytes(txtEmail.Text);

            // The text bytes are copied into the fixed-size field, cut to whichever length is
            // smaller. For example, 120 encoded bytes into a 100-byte field copies only the first
            // 100. Field bytes past a shorter text are left as they were.
            Common.memcpy(info.szUserEMail, 0, szbuf, 0, info.szUserEMail.Length >= szbuf.Length ? szbuf.Length : info.szUserEMail.Length);


            szbuf = Common.GetBytes(txtPassword.Text);

            Common.memcpy(info.szUserPassword, 0, szbuf, 0, info.szUserPassword.Length >= szbuf.Length ? szbuf.Length : info.szUserPassword.Length);

            // data 
            PACKET_HEADER packet = new PACKET_HEADER();

            packet.Start = SocketManager.START_MARK;
            packet.Command = (byte)SocketManager.CMD.SET_MOBILEKEY;
            packet.ClientID = SystemConfig.CID;
            packet.TerminalID = 0;
            packet.Param1 = 0;
            packet.Param2 = 0;
            // The request type rides in Param3[0]. Client_onSocketReceive switches on the same
            // byte of the reply to tell login results from logout results.
            packet.Param3[0] = (byte)MobileKeySetupInfo.eREQ_TYPE.LOGIN;
            // ExtraDataLen is set before the header checksum is taken, so the checksum covers the
            // payload length. The extra checksum is computed over the serialized
            // MobileKeySetupInfo bytes.
            packet.ExtraDataLen = (ushort)Marshal.SizeOf(info);
            packet.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(packet));
            packet.ExtraCheckSum = DataManager.GetExtraCheckSum(DataManager.StructToByte(info), packet.ExtraDataLen);

            SocketManager.Client.SendMessage(DataManager.StructToByte(packet), DataManager.StructToByte(info), false);

            txtStatus.Text = "";
        }

        /// <summary>
        /// Logout carries no payload, so both ExtraDataLen and ExtraCheckSum are 0.
        /// </summary>
        private void btnLogOut_Click(object sender, EventArgs e)
        {
            PACKET_HEADER packet = new PACKET_HEADER();

            packet.Start = SocketManager.START_MARK;
            packet.Command = (byte)SocketManager.CMD.SET_MOBILEKEY;
            packet.ClientID = SystemConfig.CID;
            packet.TerminalID = 0;
            packet.Param1 = 0;
            packet.Param2 = 0;
            packet.Param3[0] = (byte)MobileKeySetupInfo.eREQ_TYPE.LOGOUT;
            packet.ExtraDataLen = 0;
            packet.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(packet));
            packet.ExtraCheckSum = 0;

            SocketManager.Client.SendMessage(DataManager.StructToByte(packet), false);
        }

        private void btnRegAdmin_Click(object sender, EventArgs e)
        {
            // Stage 0 means login is still available (not signed in). Stage 1 means a login has
            // disabled the login button.
            int stage = 0;
            if (btnLogin.Enabled)
                stage = 0;
            else
                stage = 1;

            SetMobileKeyFm frm = new SetMobileKeyFm(stage);
            // When SetMobileKeyFm raises OnRelogin, admin_relogin signs in again with the
            // credentials read from the database. ShowDialog blocks until that form closes.
            frm.OnRelogin += new SetMobileKeyFm.ReLoginDelegate(admin_relogin);
            frm.ShowDialog();
        }

        private void admin_relogin()
        {
            byte[] buf_Id = new byte[100]; byte[] rid_Id = new byte[4];
            byte[] buf_Pw = new byte[20]; byte[] rid_Pw = new byte[4];

            // Reads the C_EMail and C_Password columns of an iMobileKeyAdmin record into fixed
            // buffers. Their sizes of 100 and 20 bytes match the MaxLength of the email and
            // password boxes.
            byte res = SocketManager.UDBClient.dbRecordRead("iMobileKeyAdmin", 2, "", new object[] {
                "C_EMail", UDBClient.DefColType.COL_CHAR, buf_Id, buf_Id.Length, rid_Id,
                "C_Password", UDBClient.DefColType.COL_VCHAR, buf_Pw, buf_Pw.Length, rid_Pw,
            });

            if (res == (byte)UDBClient.DefRsp.RSP_OK)
            {
                string id = Common.GetString(buf_Id);
                string pw = Common.GetString(buf_Pw);

                this.txtEmail.Text = id;
                this.txtPassword.Text = pw;

                // PerformClick runs the logout and then the login click handlers, each of which
                // sends its packet. The 500 ms sleep blocks the form thread between the two sends.
                // The login click still goes through CheckValidation.
                btnLogOut.PerformClick();
                System.Threading.Thread.Sleep(500);
                btnLogin.PerformClick();
            }
        }

        private void Client_onSocketReceive(object sender, SocketReceivedInfoEvent e)
        {
            // This runs on the socket's receive path. Every control change below goes through
            // SafeInvoke rather than touching the form directly.
            if (e.PacketHeader.Command == (byte)SocketManager.CMD.MOBILEKEY_ADMIN_LOGIN_INFO) // recv from Server
            {
                SafeCallMethod.SafeInvoke<SetMobileKeyLoginFm>(this, s =>
                {
                    SetLoginInfo(e);
                });
            }
            else if(e.PacketHeader.Command == (byte)SocketManager.CMD.SET_MOBILEKEY) // recv from Server
            {
                switch(e.PacketHeader.Param3[0])
                {
                    case (byte)MobileKeySetupInfo.eREQ_TYPE.LOGIN:
                        // An ErrorCode of "0000" or an empty string counts as success.
                        if (Common.GetString(e.PacketHeader.ErrorCode) == "0000" || Common.GetString(e.PacketHeader.ErrorCode) == "")
                        {
                            SafeCallMethod.SafeInvoke<SetMobileKeyLoginFm, bool>(this, I => btnLogin.Enabled = false);
                            SafeCallMethod.SafeInvoke<SetMobileKeyLoginFm, bool>(this, I => btnLogOut.Enabled = true);
                            SafeCallMethod.SafeInvoke<SetMobileKeyLoginFm, string>(this, I => txtStatus.Text = MultiLanguage.GetText(MultiLanUnique.MSG_A0007));      // Success Login
                            SafeCallMethod.SafeInvoke<SetMobileKeyLoginFm, string>(this, I => btnRegAdmin.Text = MultiLanguage.GetText(MultiLanUnique.Button_mkey_StoreRegister));
                            DBFunction db = new DBFunction();
                            // An audit record is written only for a successful login.
                            db.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_SETTING, LOG.DETAIL_SET_MOBILECARD, LOG.PROC_APPLY, "Login", "");

                        }
                        else
                        {
                            // A failed login expects ErrorCode to be decimal digits. For example,
                            // "0012" parses to 12, which GetMkeyErrorCode turns into the message
                            // shown.
                            SafeCallMethod.SafeInvoke<SetMobileKeyLoginFm, string>(this, I => txtStatus.Text = Common.GetMkeyErrorCode(int.Parse(Common.GetString(e.PacketHeader.ErrorCode))));      // LogIn Fail 
                        }
                        break;
                    case (byte)MobileKeySetupInfo.eREQ_TYPE.LOGOUT:
                        if (Common.GetString(e.PacketHeader.ErrorCode) == "0000" || Common.GetString(e.PacketHeader.ErrorCode) == "")
                        {
                            SafeCallMethod.SafeInvoke<SetMobileKeyLoginFm, bool>(this, I => btnLogin.Enabled = true);
                            SafeCallMethod.SafeInvoke<SetMobileKeyLoginFm, bool>(this, I => btnLogOut.Enabled = false);
                            SafeCallMethod.SafeInvoke<SetMobileKeyLoginFm, string>(this, I => txtStatus.Text = MultiLanguage.GetText(MultiLanUnique.Msg_LogIn));      // LogOut Success
                            // After logout the register button returns to its admin-registration
                            // text, undoing the change a successful login makes.
                            SafeCallMethod.SafeInvoke<SetMobileKeyLoginFm, string>(this, I => btnRegAdmin.Text = MultiLanguage.GetText(MultiLanUnique.Label_mkey_RegAdmin));    // 관리자 등록
                            DBFunction db = new DBFunction();
                            db.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_SETTING, LOG.DETAIL_SET_MOBILECARD, LOG.PROC_APPLY, "Logout", "");

                        }
                        else
                        {
                            // A failed logout leaves the button states unchanged and only shows a
                            // message.
                            SafeCallMethod.SafeInvoke<SetMobileKeyLoginFm, string>(this, I => txtStatus.Text = MultiLanguage.GetText(MultiLanUnique.Msg_LogOut));      // LogOut Fail
                        }
                        break;
                }
            }


        }

        /// <summary>
        /// Fields are checked in order, email before password. The first empty one shows its
        /// message and returns false.
        /// </summary>
        private bool CheckValidation()
        {
            bool bRet = true;

            if (txtEmail.Text.Length <= 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.SHOW_MESSAGE_2020));
                return false;
            }

            if (txtPassword.Text.Length <= 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ENROLL_MSG_0027));
                return false;
            }

            return bRet;
        }
        /// <summary>
        /// Copies the first Marshal.SizeOf(MobileKeySetupInfo) bytes of ExtraData and deserializes
        /// them, so the reply must carry at least one full struct. Zero padding is stripped from
        /// the fixed-width fields before they are shown.
        /// </summary>
        private void SetLoginInfo(SocketReceivedInfoEvent e)
        {
            MobileKeySetupInfo info = new MobileKeySetupInfo();

            byte[] buf = new byte[Marshal.SizeOf(new MobileKeySetupInfo())];
            Common.memcpy(buf, 0, e.ExtraData, 0, Marshal.SizeOf(new MobileKeySetupInfo()));
            DataManager.ByteToStruct(buf, info);

            this.txtEmail.Text = Common.GetString(info.szUserEMail).Replace("\0","");
            this.txtPassword.Text = Common.GetString(info.szUserPassword).Replace("\0","");

            // The status code comes from Param3[0] of the login-info reply. GetStatus also sets
            // the button states.
            txtStatus.Text = GetStatus(e.PacketHeader.Param3[0]);
        }

        /// <summary>
        /// Maps the stored login status to a message and sets the buttons to match. Code 0 means
        /// signed in. Codes 1 and 3 mean signed out and both show the login-fail text. Code 2 shows
        /// a server error. Codes 2 and any other value leave the buttons unchanged, and unknown
        /// codes return an empty string.
        /// </summary>
        private string GetStatus(byte retVal)
        {
            switch (retVal)
            {
                case 0:
                    btnRegAdmin.Text = MultiLanguage.GetText(MultiLanUnique.Button_mkey_StoreRegister);
                    btnLogin.Enabled = false;
                    btnLogOut.Enabled = true;
                    return MultiLanguage.GetText(MultiLanUnique.MSG_A0007); ;      // Success Login
                case 1:
                    btnLogin.Enabled = true;
                    btnLogOut.Enabled = false;
                    return MultiLanguage.GetText(MultiLanUnique.MSG_LOGIN_FAIL);
                case 2:
                    return MultiLanguage.GetText(MultiLanUnique.MSG_ServerError);
                case 3:
                    btnLogin.Enabled = true;
                    btnLogOut.Enabled = false;
                    return MultiLanguage.GetText(MultiLanUnique.MSG_LOGIN_FAIL);
            }
            return "";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SetMobileKeyLoginFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removing a freshly created delegate still detaches the one added in Load, because
            // delegate equality compares target and method.
            SocketManager.Client.onSocketReceive -= new EventHandler<SocketReceivedInfoEvent>(Client_onSocketReceive);
        }

        private void linkPurchase_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The message is shown only while signed out, that is, while the login button is
            // enabled. When signed in, clicking the link does nothing here.
            if (btnLogin.Enabled)
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MKEY_004));  // 로그인을 하시면 기기 추가 구매가 가능합니다
        }
    }
}
