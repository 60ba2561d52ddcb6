/*
 * Edits the mobile key service administrator settings: server address, email, password, country
 * and phone, a company name or site code, and a timezone. On load the single record in the
 * iMobileKeyAdmin table fills the fields. Apply validates the input, packs it into a
 * MobileKeySetupInfo, rewrites that table and sends a SET_MOBILEKEY packet. The reply arrives
 * through the shared socket client's receive event, which the constructor subscribes to and
 * FormClosing removes. m_nProcType goes out in Param3[0], and the reply's Param3[0] selects the
 * register or the update branch. GetAdminInfo must run before UpdateDBMobileKeyRegAdmin, because
 * the write reads fields of mks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using dravalix.socket.client;
using dravalix.common;
using dravalix.common.converter;
using dravalix.datamodel;
using dravalix.socket;

namespace dravalix.presentation.view.menu
{
    public partial class SetMobileKeyFm : BasicStyle3Fm
    {
        /// <summary>
        /// Both values are copied into the setup struct by GetAdminInfo. The secret is also shown
        /// in the disabled, masked security key box, so the non-empty check in CheckValidation
        /// passes without user input.
        /// </summary>
        private const string _CLIENT_ID = "YOUR_CLIENT_ID";
        private const string _CLIENT_SECRET = "YOUR_CLIENT_SECRET";

        /// <summary>
        /// MobileKeyStatus tests Param3[0] against the same bit values 0x01 and 0x02. It checks
        /// 0x01 first, so a reply of 0x03 reports the login failure, not the missing client key.
        /// </summary>
        private const int STATUS_MOBILE_KEY_NORMAL = 0x00;          // 인증 성공
        private const int STATUS_MOBILE_KEY_NOT_LOGIN = 0x01;       // 인증 실패 : 서버서비스에 유저 정보, 패스워드가 등록되지 않았거나 회원정보에 오류가 있음 (로그인할 수 없음)
        private const int STATUS_MOBILE_KEY_NOT_GET_SERVERKEY = 0x02; // 인증 실패 : 서버서비스에  ClientID , Client Secret 정보가 등록되지 않았습니다.  서버서비스에 접속을 확인하시기 바랍니다.

        /// <summary>
        /// Built fresh by GetAdminInfo on every apply. The length of each byte-array field caps how
        /// much text is copied into it. The struct is marshaled as the packet's extra data, and its
        /// ClientID, Secret, TimeZone and idxSitecode fields are also written to the table.
        /// </summary>
        private MobileKeySetupInfo mks;

        //Timezone Class
        private TimeZoneInfo m_timeZoneinfo;
        /// <summary>
        /// Loaded in the constructor from config\CountryPhoneCodes.xml under the startup path. It
        /// fills the country list and maps a country name to its phone code and its country code.
        /// </summary>
        private Countries m_contryCodes;
        /// <summary>
        /// Bias is the negated base UTC offset in minutes, so a zone at UTC+09:00 (540 minutes)
        /// gives -540. These three fields are set by TimezoneSelectedIndex or by the empty-key
        /// branch of GetDataFromDB, and are written as L_tzBias, L_tzIndex and C_tzKeyName.
        /// </summary>
        private int m_nTimeZoneBias;
        /// <summary>
        /// Every assignment in this class sets this to 0, so L_tzIndex is always stored as 0.
        /// </summary>
        private int m_nTimeZoneIndex;
        /// <summary>
        /// Holds the TimeZoneInfo Id of the chosen zone. GetDataFromDB resolves it back into a zone
        /// with FindSystemTimeZoneById.
        /// </summary>
        private string m_strTimeZoneKeyName;

        /// <summary>
        /// The shown branches handle 0 and 1. The value decides which controls are enabled on load
        /// and is sent in Param3[0]. The server echoes it back in Param3[0], where 0 selects the
        /// register handling and 1 the update handling in SetMobileKey.
        /// </summary>
        public int m_nProcType;

        private LogManager log = new LogManager(LogType.Manager);

        // 정상적인 data를 받아 등록되었는지 판별하는 변수 
        private bool m_bRegAdminFlag = true;

        /// <summary>
        /// Raised after a successful register or update reply, just before the form closes.
        /// </summary>
        public delegate void ReLoginDelegate();
        public event ReLoginDelegate OnRelogin;

        /// <summary>
        /// InitializeComponent must come first, so that the text boxes exist before the secret is
        /// written into one. The receive handler is attached to the shared client, so this form
        /// sees every packet that client receives and filters them by command.
        /// </summary>
        public SetMobileKeyFm(int nProcType)
        {
            InitializeComponent();

            // Replaces the designer's empty text, so the masked field counts as filled.
            txtSecurityKey.Text = _CLIENT_SECRET;

            SocketManager.Client.onSocketReceive += new EventHandler<SocketReceivedInfoEvent>(Client_onSocketReceive);

            //Country Codes
            m_contryCodes = XmlManager.XMLDeserialize(String.Format(@"{0}\config\CountryPhoneCodes.xml", Global.StartupPath), typeof(Countries)) as Countries;
            m_nProcType = nProcType;
        }

        #region Method

        /// <summary>
        /// The proc-type 0 defaults set company mode first, and GetDataFromDB can then override
        /// that choice from the stored L_SiteCode. The country list is filled after the load so it
        /// can select the stored phone code. Proc type 1 locks the identity and timezone controls
        /// last, leaving the loaded values visible but not editable.
        /// </summary>
        private void SetMobileKeyFm_Load(object sender, EventArgs e)
        {
            if (m_nProcType == 0)
            {
                rbtnCompany.Enabled = true;
                txtCompany.Enabled = true;
                rbtnCompany.Checked = true;
                rbtnSiteCode.Checked = false;
                rbtnSiteCode.Enabled = true;
                txtSiteCode.Enabled = false;
                cbbTimezone.Enabled = true;
            }

            GetDataFromDB();

            // Each item is added to a sorted list. Setting Text to a name whose phone code matches
            // the loaded code selects that item, which fires cbbCountries_SelectedIndexChanged and
            // refills the code boxes. If several countries share a phone code, the last match in
            // file order stays selected.
            foreach (CountriesItem item in m_contryCodes.country)
            {
                cbbCountries.Items.Add(item.name);

                if (txtCountryCode.Text.Trim().ToUpper() == item.phoneCode.Trim().ToUpper())
                {
                    cbbCountries.Text = item.name;
                }
            }

            // This runs after GetDataFromDB, because that method re-enables one of the two
            // identity text boxes.
            if (m_nProcType == 1)
            {
                rbtnCompany.Enabled = false;
                rbtnSiteCode.Enabled = false;
                txtCompany.Enabled = false;
                txtSiteCode.Enabled = false;
                cbbTimezone.Enabled = false;
            }
        }

        /// <summary>
        /// Sets the localized captions and fills the timezone list with the display name of each
        /// system zone. Setting SelectedIndex raises cbbTimezone_SelectedIndexChanged, which
        /// records the zone and its bias. FindString returns -1 when the local display name is
        /// absent, which leaves no item selected.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();

            this.Text = MultiLanguage.GetText((long)MultiLanUnique.TXT_MOBILE_KEY_SERVICE_TIT);
            this.BasicStyleMessage = MultiLanguage.GetText((long)MultiLanUnique.TXT_MOBILE_KEY_SERVICE_STS_TIT);

            this.lblServerDns.Text = MultiLanguage.GetText((long)MultiLanUnique.TXT_MOBILE_KEY_SERVICE_ADDRESS);
            this.lblSecurityKey.Text = MultiLanguage.GetText((long)MultiLanUnique.TXT_MOBILE_KEY_SERVICE_CLIENT_SECURITY_KEY);
            this.lblEmail.Text = MultiLanguage.GetText((long)MultiLanUnique.TXT_COMMON_EMAIL);
            string sPhoneCountry = string.Format("{0} / {1}", MultiLanguage.GetText((long)MultiLanUnique.TXT_COMMON_PHONENUM), MultiLanguage.GetText((long)MultiLanUnique.TXT_COMMON_PHONENUM_PREFIX));
            this.lblPhone.Text = sPhoneCountry;
            this.lblPwd.Text = MultiLanguage.GetText((long)MultiLanUnique.TXT_COMMON_PWD);
            this.rbtnSiteCode.Text = MultiLanguage.GetText((long)MultiLanUnique.TXT_REG_ADMIN_SITECODE);
            this.rbtnCompany.Text = MultiLanguage.GetText((long)MultiLanUnique.TXT_REG_ADMIN_COMPANY);
            this.lblTimezone.Text = MultiLanguage.GetText((long)MultiLanUnique.TXT_TIME_SERVER_SETTING_TITLE);

            this.btnApply.Text = MultiLanguage.GetText((long)MultiLanUnique.TXT_COMMON_TXT_APPLY);
            this.btnClose.Text = MultiLanguage.GetText((long)MultiLanUnique.TXT_COMMON_CLOSE);
            this.btnRenewalList.Text = MultiLanguage.GetText((long)MultiLanUnique.TXT_MOBILE_KEY_SERVICE_REFRESH_CARD_TIT);

            ReadOnlyCollection<TimeZoneInfo> timezones = TimeZoneInfo.GetSystemTimeZones();
            foreach (TimeZoneInfo timezone in timezones)
            {
                this.cbbTimezone.Items.Add(timezone.DisplayName);
            }
            this.cbbTimezone.SelectedIndex = this.cbbTimezone.FindString(TimeZoneInfo.Local.DisplayName);

            // Resets the working zone to Local after the change handler ran. When the local zone
            // was found in the list, this is the same zone the handler chose.
            this.m_timeZoneinfo = TimeZoneInfo.Local;
        }

        public override void InitFont()
        {
            base.InitFont();
        }

        /// <summary>
        /// The secret is restored rather than cleared, so the security key check in CheckValidation
        /// still passes after a reset.
        /// </summary>
        private void InitData()
        {
            this.txtCountryCode.Text = "";
            this.txtEmail.Text = "";
            this.txtPassword.Text = "";
            this.txtPhone.Text = "";
            this.txtSecurityKey.Text = _CLIENT_SECRET;
            this.txtServerDns.Text = "";
            this.txtCountry.Text = "";
            this.txtCompany.Text = "";
        }

        /// <summary>
        /// The steps run in a fixed order: validate, copy the fields into mks, replace the table
        /// row, then send. The table is rewritten before any reply arrives, so it holds the
        /// submitted values even if the server later rejects them. The reply is handled
        /// asynchronously in SetMobileKey.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            //등록 Admin Check
            if (!CheckValidation())
            {
                return;
            }

            GetAdminInfo();

            UpdateDBMobileKeyRegAdmin();

            PACKET_HEADER ph = new PACKET_HEADER();

            ph.Start = SocketManager.START_MARK;
            ph.Command = (byte)SocketManager.CMD.SET_MOBILEKEY;
            ph.ClientID = SystemConfig.CID;
            ph.TerminalID = 0;
            ph.Param1 = 0;	                //IP,Mobile
            ph.Param2 = 0;
            // The server echoes this proc type back, and SetMobileKey uses it to choose the
            // register or the update branch.
            ph.Param3[0] = (byte)this.m_nProcType;
            ph.ExtraDataLen = (ushort)Marshal.SizeOf(mks);

            // The header checksum is computed before ExtraCheckSum is assigned, so it covers
            // whatever ExtraCheckSum held at that point. Swapping these two lines would change the
            // bytes the checksum covers.
            ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
            ph.ExtraCheckSum = DataManager.GetExtraCheckSum(DataManager.StructToByte(mks));

            SocketManager.Client.SendMessage(DataManager.StructToByte(ph), DataManager.StructToByte(mks), false);

        }

        /// <summary>
        /// Opens the renewal list as a modal dialog. This form waits until that dialog closes.
        /// </summary>
        private void btnRenewalList_Click(object sender, EventArgs e)
        {
            SetmobileKeyRenewalListFm frm = new SetmobileKeyRenewalListFm();
            frm.ShowDialog();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Keeps the two modes exclusive and enables only the text box that CheckValidation will
        /// require, here the company name.
        /// </summary>
        private void rbtnCompany_Click(object sender, EventArgs e)
        {
            this.rbtnSiteCode.Checked = false;
            this.txtSiteCode.Enabled = false;

            this.rbtnCompany.Checked = true;
            this.txtCompany.Enabled = true;
            txtCompany.Focus();
        }

        /// <summary>
        /// Mirrors rbtnCompany_Click for site-code mode. CheckValidation then requires only
        /// txtSiteCode.
        /// </summary>
        private void rbtnSiteCode_Click(object sender, EventArgs e)
        {
            this.rbtnSiteCode.Checked = true;
            this.txtSiteCode.Enabled = true;
            txtSiteCode.Focus();

            this.rbtnCompany.Checked = false;
            this.txtCompany.Enabled = false;
        }
        #endregion

        #region Event

        /// <summary>
        /// Only two commands are handled, and every other packet is ignored. Both handlers run
        /// through SafeInvoke before they touch any control.
        /// </summary>
        private void Client_onSocketReceive(object sender, SocketReceivedInfoEvent e)
        {
            if (e.PacketHeader.Command == (byte)SocketManager.CMD.SET_MOBILEKEY)
            {
                this.SafeInvoke(s =>
                {
                    SetMobileKey(e);
                });
            }
            else if (e.PacketHeader.Command == (byte)SocketManager.CMD.MOBILEKEY_STATUS)
            {
                this.SafeInvoke(s =>
                {
                    MobileKeyStatus(e);
                });
            }
        }

        /// <summary>
        /// A reply counts as a success when its error code string is "0000" or empty. Any other
        /// code is parsed as a decimal integer, so "0012" becomes 12, and GetMkeyErrorCode turns
        /// that number into the status text. On a success, both branches raise OnRelogin and close
        /// the form.
        /// </summary>
        private void SetMobileKey(SocketReceivedInfoEvent e)
        {
            if (e.PacketHeader.Param3[0] == 0) //Register Mobile Key Service Administrator info CMD
            {
                if (Common.GetString(e.PacketHeader.ErrorCode) == "0000" || Common.GetString(e.PacketHeader.ErrorCode) == "")
                {
                    txtStatus.Text = MultiLanguage.GetText((long)MultiLanUnique.TXT_MKEY_REG_SUCCESS);
                    DBFunction dbFunction = new dravalix.socket.DBFunction();
                    dbFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_SETTING, LOG.DETAIL_SET_MOBILECARD,
                        LOG.PROC_APPLY, "", "");
                    m_bRegAdminFlag = true;
                    this.OnRelogin();
                    this.Close();
                    return;
                }
                else
                {
                    // A failed registration clears the credentials and identity fields and returns
                    // the form to company mode. The server address and the timezone are kept.
                    txtStatus.Text = Common.GetMkeyErrorCode(int.Parse(Common.GetString(e.PacketHeader.ErrorCode)));
                    txtEmail.Text = "";
                    txtPassword.Text = "";
                    txtPhone.Text = "";
                    rbtnCompany.Enabled = true;
                    rbtnCompany.Checked = true;
                    txtCompany.Text = "";
                    txtCompany.Enabled = true;
                    rbtnSiteCode.Enabled = true;
                    rbtnSiteCode.Checked = false;
                    txtSiteCode.Text = "";
                    txtSiteCode.Enabled = false;
                    m_bRegAdminFlag = false;
                }

            }
            else if (e.PacketHeader.Param3[0] == 1) //Update Mobile Key Admin Information
            {
                if (Common.GetString(e.PacketHeader.ErrorCode) == "0000" || Common.GetString(e.PacketHeader.ErrorCode) == "")
                {
                    txtStatus.Text = MultiLanguage.GetText((long)MultiLanUnique.TXT_MKEY_UPDATE_SUCCESS);

                    // Only proc type 1 writes the audit entry "Change login" and shows the message
                    // box, and it does so before the relogin.
                    if (m_nProcType == 1)
                    {
                        DBFunction dbFunction = new dravalix.socket.DBFunction();
                        dbFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_SETTING, LOG.DETAIL_SET_MOBILECARD,
                            LOG.PROC_APPLY, "Change login", "");
                        MessageBoxEx.Show(MultiLanguage.GetText((long)MultiLanUnique.TXT_SET_MKEY_REG_LOGIN_MSG));
                    }

                    this.OnRelogin();

                    this.Close();
                    return;
                }
                else
                {
                    // A failed update shows only the message and leaves every field unchanged for
                    // another try.
                    txtStatus.Text = Common.GetMkeyErrorCode(int.Parse(Common.GetString(e.PacketHeader.ErrorCode)));
                }
            }
        }

        /// <summary>
        /// Param3[0] is read as bit flags, with 0x01 tested before 0x02. A value of 0x02 shows the
        /// missing-client message, and 0x00 or any value without either bit shows the normal
        /// message.
        /// </summary>
        private void MobileKeyStatus(SocketReceivedInfoEvent e)
        {
            byte retData = e.PacketHeader.Param3[0];

            if ((retData & 0x01) == 0x01)
            {
                txtStatus.Text = MultiLanguage.GetText((long)MultiLanUnique.TXT_MOBILE_KEY_SERVER_NOLOGIN_TIT);
            }
            else if ((retData & 0x02) == 0x02)
            {
                txtStatus.Text = MultiLanguage.GetText((long)MultiLanUnique.TXT_MOBILE_KEY_SERVER_NOCLIENT_TIT);
            }
            else
            {
                txtStatus.Text = MultiLanguage.GetText((long)MultiLanUnique.TXT_MOBILE_KEY_SERVER_NORMAL_TIT);
            }
        }
        #endregion

        #region DB

        private void GetAdminInfo()
        {
            txtServerDns.Text = txtServerDns.Text.Replace("http://", "");

            mks = new MobileKeySetupInfo();

            byte[] buffer = Common.GetBytes(txtServerDns.Text);
            Common.memcpy(mks.szServerDNS, 0, buffer, 0, (mks.szServerDNS.Length >= buffer.Length) ? buffer.Length : mks.szServerDNS.Length);

            buffer = Common.GetBytes(_CLIENT_ID);
            Common.memcpy(mks.szClientID, 0, buffer, 0, (mks.szClientID.Length >= buffer.Length) ? buffer.Length : mks.szClientID.Length);

            buffer = Common.GetBytes(_CLIENT_SECRET);
            Common.memcpy(mks.szClientSecret, 0, buffer, 0, (mks.szClientSecret.Length >= buffer.Length) ? buffer.Length : mks.szClientSecret.Length);

            buffer = Common.GetBytes(this.txtEmail.Text);
            Common.memcpy(mks.szUserEMail, 0, buffer, 0, (mks.szUserEMail.Length >= buffer.Length) ? buffer.Length : mks.szUserEMail.Length);

            buffer = Common.GetBytes(this.txtCountryCode.Text);
            Common.memcpy(mks.szCountryCode, 0, buffer, 0, (mks.szCountryCode.Length >= buffer.Length) ? buffer.Length : mks.szCountryCode.Length);

            buffer = Common.GetBytes(this.txtPhone.Text);
            Common.memcpy(mks.szPhoneNo, 0, buffer, 0, (mks.szPhoneNo.Length >= buffer.Length) ? buffer.Length : mks.szPhoneNo.Length);

            buffer = Common.GetBytes(this.txtPassword.Text);
            Common.memcpy(mks.szUserPassword, 0, buffer, 0, (mks.szUserPassword.Length >= buffer.Length) ? buffer.Length : mks.szUserPassword.Length);

            buffer = Common.GetBytes(this.txtSiteCode.Text);
            Common.memcpy(mks.szSiteCode, 0, buffer, 0, (mks.szSiteCode.Length >= buffer.Length) ? buffer.Length : mks.szSiteCode.Length);

            // The zone label is taken from the display name between its first character and the
            // first ')'. For example, "(UTC+09:00) Seoul" gives "(UTC+09:00" after Remove and
            // "UTC+09:00" after Substring. A display name without ')' makes Remove(-1) throw
            // ArgumentOutOfRangeException.
            int index = this.m_timeZoneinfo.DisplayName.IndexOf(")");
            string timeZone = this.m_timeZoneinfo.DisplayName.Remove(index);
            timeZone = timeZone.Substring(1, timeZone.Length - 1);

            buffer = Common.GetBytes(timeZone);
            Common.memcpy(mks.szTimeZone, 0, buffer, 0, (mks.szTimeZone.Length >= buffer.Length) ? buffer.Length : mks.szTimeZone.Length);

            buffer = Common.GetBytes(this.txtCompany.Text);
            Common.memcpy(mks.szCompany, 0, buffer, 0, (mks.szCompany.Length >= buffer.Length) ? buffer.Length : mks.szCompany.Length);

            buffer = Common.GetBytes(this.txtCountry.Text);
            Common.memcpy(mks.szCountry, 0, buffer, 0, (mks.szCountry.Length >= buffer.Length) ? buffer.Length : mks.szCountry.Length);

            // Site-code mode is stored as 1 and company mode as 0. GetDataFromDB reads the same
            // encoding back from L_SiteCode.
            if (rbtnSiteCode.Checked == true)
            {
                mks.idxSitecode = 1;
            }
            else
            {
                mks.idxSitecode = 0;
            }
        }

        private void cbbTimezone_SelectedIndexChanged(object sender, EventArgs e)
        {
            TimezoneSelectedIndex();
        }

        /// <summary>
        /// Matches the combo text against the DisplayName or the Id of each system zone. The first
        /// match becomes the working zone. If nothing matches, as with empty text, the local zone
        /// is used instead.
        /// </summary>
        private void TimezoneSelectedIndex()
        {
            foreach (TimeZoneInfo timezone in TimeZoneInfo.GetSystemTimeZones())
            {
                if (cbbTimezone.Text == timezone.DisplayName || cbbTimezone.Text == timezone.Id)
                {
                    m_timeZoneinfo = timezone;
                    int nIndex = this.cbbTimezone.FindString(timezone.DisplayName);
                    this.cbbTimezone.SelectedIndex = nIndex;
                    // For example, a zone at UTC-05:00 has a TotalMinutes of -300, which is stored
                    // as 300.
                    m_nTimeZoneBias = (int)-m_timeZoneinfo.BaseUtcOffset.TotalMinutes;
                    m_nTimeZoneIndex = 0;
                    m_strTimeZoneKeyName = timezone.Id;

                    return;
                }
            }

            m_timeZoneinfo = TimeZoneInfo.Local;
            int nLocalIndex = this.cbbTimezone.FindString(m_timeZoneinfo.DisplayName);
            this.cbbTimezone.SelectedIndex = nLocalIndex;
            m_nTimeZoneBias = (int)-m_timeZoneinfo.BaseUtcOffset.TotalMinutes;
            m_nTimeZoneIndex = 0;
            m_strTimeZoneKeyName = m_timeZoneinfo.Id;
        }

        /// <summary>
        /// Checks the fields in screen order and stops at the first failure. That failure shows its
        /// message, focuses the field and returns false. The email only needs an "@" somewhere, so
        /// "a@" passes. The timezone failure moves no focus.
        /// </summary>
        private bool CheckValidation()
        {
            if (string.IsNullOrEmpty(txtServerDns.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText((long)MultiLanUnique.TXT_REG_ADMIN_SERVER_IP_NO));
                txtServerDns.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txtSecurityKey.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText((long)MultiLanUnique.TXT_MOBILE_KEY_SERVER_CLIENTKEY_TIT));
                txtSecurityKey.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txtEmail.Text) || txtEmail.Text.IndexOf("@") < 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText((long)MultiLanUnique.TXT_REG_ADMIN_EMAIL));
                txtEmail.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txtCountryCode.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText((long)MultiLanUnique.TXT_REG_ADMIN_COUNTRY));
                txtCountryCode.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txtPhone.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText((long)MultiLanUnique.TXT_REG_ADMIN_PHONE));
                txtPhone.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txtPassword.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText((long)MultiLanUnique.TXT_PASSWORD_NO));
                txtPassword.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(cbbTimezone.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText((long)MultiLanUnique.TXT_TIME_SERVER_SETTING_TITLE));
                return false;
            }

            // Only the text box for the selected mode is required. The other one may be empty.
            if (rbtnSiteCode.Checked)
            {
                if (string.IsNullOrEmpty(txtSiteCode.Text))
                {
                    MessageBoxEx.Show(MultiLanguage.GetText((long)MultiLanUnique.TXT_REG_ADMIN_SITECODE_NO));
                    txtSiteCode.Focus();
                    return false;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(txtCompany.Text))
                {
                    MessageBoxEx.Show(MultiLanguage.GetText((long)MultiLanUnique.TXT_REG_ADMIN_COMPANY_NO));
                    txtCompany.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reads one record of 15 columns with no condition. Each column is bound to a target
        /// buffer, its capacity and a 4-byte slot that receives the length read. Text columns land
        /// straight in the byte arrays of orgMks, while the numeric columns land in 4-byte buffers
        /// decoded with BitConverter.
        /// </summary>
        private void GetDataFromDB()
        {
            int retval;
            MobileKeySetupInfo orgMks = new MobileKeySetupInfo();
            byte[] tzBias = new byte[4];
            byte[] tzBiasLen = new byte[4];
            byte[] tzIndex = new byte[4];
            byte[] tzIndexLen = new byte[4];
            byte[] tzKeyData = new byte[100];
            byte[] tzKeyLen = new byte[4];
            byte[] siteCodeIndex = new byte[4];
            byte[] siteCodeIndexLen = new byte[4];
            byte[] serverDnsLen = new byte[4];
            byte[] clientIdLen = new byte[4];
            byte[] secretLen = new byte[4];
            byte[] emailLen = new byte[4];
            byte[] passwordLen = new byte[4];
            byte[] countryCodeLen = new byte[4];
            byte[] phoneNoLen = new byte[4];
            byte[] timeZoneLen = new byte[4];
            byte[] siteCodeLen = new byte[4];
            byte[] companyLen = new byte[4];
            byte[] countryLen = new byte[4];

            retval = SocketManager.UDBClient.dbRecordRead("iMobileKeyAdmin",         /* table name */
                                15,                                                 /* column count */
                                "",                                                 /* condition */
                                new object[] 
                        {    
                            "C_ServerDNS", UDBClient.DefColType.COL_CHAR, orgMks.szServerDNS, orgMks.szServerDNS.Length, serverDnsLen,
                            "C_ClientID", UDBClient.DefColType.COL_CHAR, orgMks.szClientID, orgMks.szClientID.Length, clientIdLen,
                            "C_Secret", UDBClient.DefColType.COL_CHAR, orgMks.szClientSecret, orgMks.szClientSecret.Length, secretLen,
                            "C_EMail", UDBClient.DefColType.COL_CHAR, orgMks.szUserEMail, orgMks.szUserEMail.Length, emailLen,
                            "C_Password", UDBClient.DefColType.COL_VCHAR, orgMks.szUserPassword, orgMks.szUserPassword.Length, passwordLen,
                            "C_CountryCode", UDBClient.DefColType.COL_VCHAR, orgMks.szCountryCode, orgMks.szCountryCode.Length, countryCodeLen,
                            "C_PhoneNo", UDBClient.DefColType.COL_CHAR, orgMks.szPhoneNo, orgMks.szPhoneNo.Length, phoneNoLen,
                            "L_tzBias", UDBClient.DefColType.COL_LONG, tzBias, tzBias.Length, tzBiasLen,
                            "L_tzIndex", UDBClient.DefColType.COL_LONG, tzIndex, tzIndex.Length, tzIndexLen,
                            "C_tzKeyName", UDBClient.DefColType.COL_VCHAR, tzKeyData, tzKeyData.Length, tzKeyLen,
                            "C_SiteCode", UDBClient.DefColType.COL_CHAR, orgMks.szSiteCode, orgMks.szSiteCode.Length, siteCodeLen,
                            "C_TimeZone", UDBClient.DefColType.COL_CHAR, orgMks.szTimeZone, orgMks.szTimeZone.Length, timeZoneLen,
                            "L_SiteCode", UDBClient.DefColType.COL_LONG, siteCodeIndex, siteCodeIndex.Length, siteCodeIndexLen,
                            "C_Company", UDBClient.DefColType.COL_CHAR, orgMks.szCompany, orgMks.szCompany.Length, companyLen,
                            "C_Country", UDBClient.DefColType.COL_CHAR, orgMks.szCountry, orgMks.szCountry.Length, countryLen
                        }
                    );


            // Only RSP_OK fills the form. RSP_NODATA is logged, and any other code is ignored, so
            // in both cases the designer defaults stay, including the sample server address.
            if (retval == (int)UDBClient.DefRsp.RSP_OK)
            {
                txtServerDns.Text = Common.GetString(orgMks.szServerDNS);
                txtEmail.Text = Common.GetString(orgMks.szUserEMail);
                txtPassword.Text = Common.GetString(orgMks.szUserPassword);
                txtCountryCode.Text = Common.GetString(orgMks.szCountryCode);
                txtPhone.Text = Common.GetString(orgMks.szPhoneNo);
                txtSiteCode.Text = Common.GetString(orgMks.szSiteCode);
                txtCountry.Text = Common.GetString(orgMks.szCountry);

                // 1 selects site-code mode, and any other value selects company mode. Both
                // branches load both text values, so switching modes later still shows the stored
                // text.
                int siteCodeGb = BitConverter.ToInt32(siteCodeIndex, 0);
                if (siteCodeGb == 1)
                {
                    rbtnSiteCode.Checked = true;
                    txtSiteCode.Enabled = true;

                    rbtnCompany.Checked = false;
                    txtCompany.Enabled = false;
                    txtSiteCode.Text = Common.GetString(orgMks.szSiteCode);
                    txtCompany.Text = Common.GetString(orgMks.szCompany);
                }
                else
                {
                    rbtnSiteCode.Checked = false;
                    txtSiteCode.Enabled = false;

                    rbtnCompany.Checked = true;
                    txtCompany.Enabled = true;
                    txtSiteCode.Text = Common.GetString(orgMks.szSiteCode);
                    txtCompany.Text = Common.GetString(orgMks.szCompany);
                }

                // The stored L_tzIndex selects an item by position. The lines below then select by
                // the stored zone key where they can.
                cbbTimezone.SelectedIndex = BitConverter.ToInt32(tzIndex, 0);

                string szID = Common.GetString(tzKeyData, 0, BitConverter.ToInt32(tzKeyLen, 0));

                // An empty key falls back to the local zone and sets the bias fields the same way
                // TimezoneSelectedIndex does. The non-empty branch leaves those fields as they
                // were.
                if (string.IsNullOrEmpty(szID))
                {
                    m_timeZoneinfo = System.TimeZoneInfo.Local;
                    int nIndex = this.cbbTimezone.FindString(m_timeZoneinfo.DisplayName);
                    this.cbbTimezone.SelectedIndex = nIndex;
                    m_nTimeZoneBias = (int)-m_timeZoneinfo.BaseUtcOffset.TotalMinutes;
                    m_nTimeZoneIndex = 0;
                    m_strTimeZoneKeyName = m_timeZoneinfo.Id;
                }
                else
                {
                    // FindSystemTimeZoneById throws TimeZoneNotFoundException for an Id this
                    // system does not know. The list selection changes only when the zone's
                    // display name is present.
                    TimeZoneInfo timeZone = TimeZoneInfo.FindSystemTimeZoneById(szID);

                    m_timeZoneinfo = timeZone;
                    if (cbbTimezone.FindString(timeZone.DisplayName) >= 0)
                    {
                        int nIndex = this.cbbTimezone.FindString(timeZone.DisplayName);
                        this.cbbTimezone.SelectedIndex = nIndex;
                    }
                }

            }
            else if (retval == (int)UDBClient.DefRsp.RSP_NODATA)
            {
                log.Error("IMobileKeyAdmin Read Fail");
            }
        }

        /// <summary>
        /// Deletes the rows matching an empty condition, then writes one row of 15 columns. Text
        /// columns pass their value together with the length from Common.GetLength, and numeric
        /// columns pass 4. The result of the delete is overwritten, so only the write's response
        /// code is checked and returned, and a failure is only logged.
        /// </summary>
        private byte UpdateDBMobileKeyRegAdmin()
        {
            byte retval;

            // Table Data Delete
            retval = SocketManager.UDBClient.dbRecordDelete("iMobileKeyAdmin", "");

            retval = SocketManager.UDBClient.dbRecordWrite("iMobileKeyAdmin",  /* table name */
                        15,                                                             /* column count */
                        new object[]                                                    /* column value(type is string) */
                        {
                            "C_ServerDNS", UDBClient.DefColType.COL_CHAR, txtServerDns.Text.ToString(), Common.GetLength(txtServerDns.Text), 
                            "C_ClientID", UDBClient.DefColType.COL_CHAR, mks.szClientID, Common.GetLength(mks.szClientID), 
                            "C_Secret", UDBClient.DefColType.COL_CHAR, mks.szClientSecret, Common.GetLength(mks.szClientSecret), 
                            "C_EMail", UDBClient.DefColType.COL_CHAR, txtEmail.Text.ToString(), Common.GetLength(txtEmail.Text),
                            "C_Password", UDBClient.DefColType.COL_VCHAR, txtPassword.Text.ToString(), Common.GetLength(txtPassword.Text),
                            "C_CountryCode", UDBClient.DefColType.COL_VCHAR, txtCountryCode.Text.ToString(), Common.GetLength(txtCountryCode.Text),
                            "C_PhoneNo", UDBClient.DefColType.COL_CHAR, txtPhone.Text.ToString(), Common.GetLength(txtPhone.Text),
                            "C_SiteCode", UDBClient.DefColType.COL_CHAR, txtSiteCode.Text.ToString(), Common.GetLength(txtSiteCode.Text),
                            "L_tzBias", UDBClient.DefColType.COL_LONG, this.m_nTimeZoneBias, 4,
                            "L_tzIndex", UDBClient.DefColType.COL_LONG, this.m_nTimeZoneIndex, 4,
                            "C_tzKeyName", UDBClient.DefColType.COL_VCHAR, this.m_strTimeZoneKeyName, Common.GetLength(this.m_strTimeZoneKeyName),
                            "C_TimeZone", UDBClient.DefColType.COL_CHAR, mks.szTimeZone, Common.GetLength(mks.szTimeZone),
                            "L_SiteCode", UDBClient.DefColType.COL_LONG, mks.idxSitecode, 4,
                            "C_Company", UDBClient.DefColType.COL_CHAR, txtCompany.Text.ToString(), Common.GetLength(txtCompany.Text),
                            "C_Country", UDBClient.DefColType.COL_CHAR, txtCountry.Text.ToString(), Common.GetLength(txtCountry.Text)
                        }
                     );

            if (retval != (byte)UDBClient.DefRsp.RSP_OK)
            {
                log.Error("CSetMobileKeyDlg::UpdateDBMobileKeyRegAdmin() Write Fail!");
            }

            return retval;
        }

        /// <summary>
        /// Sends a header-only MOBILEKEY_STATUS request with no extra data and clears the status
        /// line. MobileKeyStatus handles the reply.
        /// </summary>
        private void RequestStatus()
        {
            PACKET_HEADER ph = new PACKET_HEADER();


            ph.Start = SocketManager.START_MARK;
            ph.Command = (byte)SocketManager.CMD.MOBILEKEY_STATUS;
            ph.ClientID = SystemConfig.CID;
            ph.TerminalID = 0;
            ph.Param1 = 0;	                    //IP,Mobile
            ph.Param2 = 0;
            ph.ExtraDataLen = 0;


            ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));

            SocketManager.Client.SendMessage(DataManager.StructToByte(ph), false);
            this.txtStatus.Text = "";
        }


        #endregion

        /// <summary>
        /// Compares names trimmed and uppercased. Every matching entry overwrites both boxes, so
        /// with duplicate names the last entry in file order wins.
        /// </summary>
        private void cbbCountries_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (CountriesItem item in m_contryCodes.country)
            {
                if (cbbCountries.Text.Trim().ToUpper() == item.name.Trim().ToUpper())
                {
                    txtCountryCode.Text = item.phoneCode.Trim();
                    txtCountry.Text = item.code.ToUpper();
                }
            }
        }

        /// <summary>
        /// Detaches the handler that the constructor attached, so the shared client stops calling
        /// into this form once it closes.
        /// </summary>
        private void SetMobileKeyFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SocketManager.Client.onSocketReceive -= Client_onSocketReceive;
        }
    }
}
