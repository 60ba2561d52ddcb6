/*
 * Edits the device's DDNS registration (an on/off switch, a numeric host, a contract number and an
 * update interval) and sends it to the connected unit. Load fills the controls from the stored
 * tConfig record and subscribes to the shared socket client. Apply validates the host number,
 * packs a PK_DDNS_CONFIG behind a checksummed PACKET_HEADER and sends it. The reply, or a
 * synthetic header carrying error 1010 from the timer, reaches SetDDNS, which shows the echoed
 * values or a localized error message. The subscription made in Load is removed in FormClosing, so
 * the two must stay paired.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using dravalix.common;
using dravalix.common.converter;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;
namespace dravalix.presentation.view.setting
{
    /// <summary>
    /// Dialog for the DDNS settings. It loads the saved values from tConfig, sends them with
    /// DDNS_CONFIG, and waits for the reply through the socket event, with timer1 as a
    /// 10-second timeout.
    /// </summary>
    public class SetDDNSFm : BasicStyleFm
    {
        private IContainer components;
        private Panel panel1;
        private ComboBox cbbUpdateTerm;
        private TextBox txtHostName;
        private Label lblContractNo;
        private Label lblUpdate;
        private Label lblHost;
        private TextBox txtContractNo;
        private Label label4;
        /// <summary>
        /// Gates the host and interval inputs and decides whether Apply validates the host number.
        /// </summary>
        private dravalix.controls.CheckBoxEx chkUse;
        private dravalix.controls.PictureBoxEx btnClose;
        private dravalix.controls.PictureBoxEx btnApply;
        private dravalix.controls.ColorButton btnInit;
        /// <summary>
        /// Runs only between an Apply and its reply; it is created on components, so Dispose
        /// releases it.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Shows the waiting text after Apply, then the result or error text from SetDDNS.
        /// </summary>
        private System.Windows.Forms.Label lblStatus;

        public SetDDNSFm()
        {
            InitializeComponent();
        }
        #region Event handler
        /// <summary>
        /// Both long columns share retLen, and the length-out buffers for the two strings let the
        /// text be cut to its stored length. If the read fails, the defaults below are used
        /// instead.
        /// </summary>
        private void SetDDNSFm_Load(object sender, EventArgs e)
        {
            byte[] UDNSUse = new byte[4];
            byte[] UpdateTerm = new byte[4];
            byte[] HostName = new byte[33];
            byte[] HostLen = new byte[4];
            byte[] ContractNo = new byte[13];
            byte[] ContractLen = new byte[4];
            byte[] retLen = new byte[4];
            byte retVal = SocketManager.UDBClient.dbRecordRead(
                   "tConfig", 4, "",
                   "L_DDNS", UDBClient.DefColType.COL_LONG, UDNSUse, 4, retLen,
                   "C_HostName", UDBClient.DefColType.COL_VCHAR, HostName, Common.GetLength(HostName), HostLen,
                   "C_ContractNo", UDBClient.DefColType.COL_VCHAR, ContractNo, Common.GetLength(ContractNo), ContractLen,
                   "L_UpdateTerm", UDBClient.DefColType.COL_LONG, UpdateTerm, 4, retLen
               );
            if (retVal == 0)
            {
                int iUDNSUse = BitConverter.ToInt32(UDNSUse, 0);
                chkUse.Checked = (iUDNSUse != 0);
                string strHostName = Common.GetString(HostName, 0, BitConverter.ToInt32(HostLen, 0));
                string strChaonnelNo = Common.GetString(ContractNo, 0, BitConverter.ToInt32(ContractLen, 0));
                int iUpdateTerm = BitConverter.ToInt32(UpdateTerm, 0);
                // The stored host is the full name; the "node" prefix is removed and the suffix is
                // swapped for a NUL character, so only the number part goes into the text box that
                // sits before label4's suffix text.
                strHostName = strHostName.Replace("node", "");
                strHostName = strHostName.Replace(".ddns-provider.example", "\0");
                this.txtHostName.Text = strHostName;
                // An empty stored contract number is shown as twelve zeros.
                if (string.IsNullOrEmpty(strChaonnelNo))
                    this.txtContractNo.Text = "000000000000";
                else this.txtContractNo.Text = strChaonnelNo;
                // A stored term of 0 means unset and becomes 120 minutes. Values under 60 display
                // as minutes, others as whole hours: 120 gives "2 hour", 30 gives "30 min", and 90
                // truncates to "1 hour".
                if (iUpdateTerm == 0)
                    iUpdateTerm = 120;
                if (iUpdateTerm < 60)
                    this.cbbUpdateTerm.Text = string.Format("{0} min", iUpdateTerm);
                else this.cbbUpdateTerm.Text = string.Format("{0} hour", iUpdateTerm / 60);
            }
            else
            {
                // Index 3 is "2 hour" in the combo list, the same default that btnInit and the
                // zero-term case use.
                this.cbbUpdateTerm.SelectedIndex = 3;
                this.txtContractNo.Text = "";
            }
            // Subscribed only after the controls are filled. FormClosing must remove this handler.
            SocketManager.Client.onSocketReceive += new EventHandler<SocketReceivedInfoEvent>(Client_onSocketReceive);
            // Brings the enabled state of the inputs in line with the loaded checkbox value.
            this.chkUse_CheckedChanged(this, new EventArgs());
        }

        public override void InitControlText()
        {
            base.InitControlText();
            Text = MultiLanguage.GetText(MultiLanUnique.LU_SET_DDNS);
            this.chkUse.Text = MultiLanguage.GetText(MultiLanUnique.LU_USE_DDNS);
            // The shown range 1 ... 999999999 matches the bounds btnApply_Click enforces.
            this.lblHost.Text = string.Format("{0} (1 ... 999999999)", MultiLanguage.GetText(MultiLanUnique.LU_DDNS_HOST));
            this.lblContractNo.Text = MultiLanguage.GetText(MultiLanUnique.LU_THE_CONTRACT_NUMBER);
            this.lblUpdate.Text = MultiLanguage.GetText(MultiLanUnique.LU_DDNS_UPDATE_TERM);
            this.btnApply.Text = MultiLanguage.GetText(MultiLanUnique.LU_REGIST);
            this.btnInit.Text = MultiLanguage.GetText(MultiLanUnique.LU_INIT);
            this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.LU_CLOSE);
        }

        /// <summary>
        /// The custom buttons are given the form's font after the base class has set it.
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();
            this.btnApply.Font = this.Font;
            this.btnInit.Font = this.Font;
            this.btnClose.Font = this.Font;
        }

        /// <summary>
        /// Resets only the inputs; it sends nothing, and the checkbox is left as it is.
        /// </summary>
        private void btnInit_Click(object sender, EventArgs e)
        {
            this.txtHostName.Text = "";
            this.cbbUpdateTerm.SelectedIndex = 3;
            this.txtContractNo.Text = "000000000000";
        }

        /// <summary>
        /// Host validation runs only while DDNS is enabled. The host string is composed and copied
        /// either way.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            PACKET_HEADER header = new PACKET_HEADER();
            PK_DDNS_CONFIG config = new PK_DDNS_CONFIG();

            config.IsUse = (byte)(this.chkUse.Checked ? 1 : 0);
            string strHostName = "";
            if (this.chkUse.Checked)
            {
                // Rejects non-numeric text, values outside 1 to 999999999, and a leading zero. For
                // example, "0123" is refused even though it parses to 123.
                if (!Common.IsNumeric(this.txtHostName.Text) ||
                    Convert.ToInt32(this.txtHostName.Text) <= 0 ||
                    Convert.ToInt32(this.txtHostName.Text) > 999999999 ||
                    this.txtHostName.Text.Substring(0, 1) == "0")
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LU_DDNS_HOST_WARN));
                    this.txtHostName.Focus();
                    return;
                }
            }
            strHostName = string.Format("node{0}.ddns-provider.example", txtHostName.Text);
            // Copies the string's byte length into the fixed-size packet fields.
            Common.memcpy(config.HostName, 0, Common.GetBytes(strHostName), 0, Common.GetLength(strHostName));
            Common.memcpy(config.ContractNo, 0, Common.GetBytes(this.txtContractNo.Text), 0, Common.GetLength(this.txtContractNo.Text));
            SystemConfig.RemoteConfig.Connection.DRAVALIX_UseDDNS = 1;

            // Converts the combo text to minutes. "2 hour" leaves "2 ", which becomes 2 * 60 =
            // 120. "10 min" leaves "10 ", which becomes 10. Empty text gives 0.
            int index = this.cbbUpdateTerm.Text.IndexOf("hour");
            if (index > 0)
            {
                string str = this.cbbUpdateTerm.Text.Replace("hour", "");
                config.UpdateTerm = Convert.ToInt32(string.IsNullOrEmpty(str) ? "0" : str);
                config.UpdateTerm = config.UpdateTerm * 60;
            }
            else
            {
                string str = this.cbbUpdateTerm.Text.Replace("hour", "");
                str = this.cbbUpdateTerm.Text.Replace("min", "");
                config.UpdateTerm = Convert.ToInt32(string.IsNullOrEmpty(str) ? "0" : str);
            }
            // HeaderCheckSum is computed from the header bytes, so Start, Command, Param3 and
            // ExtraDataLen must be set before it.
            header.Start = SocketManager.START_MARK;
            header.Command = (byte)SocketManager.CMD.DDNS_CONFIG;
            header.Param3[0] = 1;
            // ExtraDataLen is the marshaled size of the config struct, the same size SetDDNS
            // checks before unmarshaling a reply.
            header.ExtraDataLen = (ushort)System.Runtime.InteropServices.Marshal.SizeOf(config);
            header.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(header));
            header.ExtraCheckSum = DataManager.GetExtraCheckSum(DataManager.StructToByte(config));
            SocketManager.Client.SendMessage(DataManager.StructToByte(header), DataManager.StructToByte(config), false);
            lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.LU_WAITDATA);
            // Started after sending. Either SetDDNS or the first tick stops it, so each Apply
            // waits at most one interval.
            timer1.Start();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #region method
        /// <summary>
        /// Reply handling touches controls, so it runs through SafeInvoke. Only DDNS_CONFIG
        /// replies are handled. timer1_Tick also calls this directly.
        /// </summary>
        void Client_onSocketReceive(object sender, SocketReceivedInfoEvent e)
        {
            // The header is copied to a local so the UI-thread delegate uses this packet's values.
            PACKET_HEADER ph = e.PacketHeader;
            if (e.PacketHeader.Command == (byte)SocketManager.CMD.DDNS_CONFIG)
                SafeCallMethod.SafeInvoke(this, (f)
                    =>
                    {
                        SetDDNS(ph, e.ExtraData);
                    });
        }
        /// <summary>
        /// DDNS 설정 할때 처리하는 부분.
        /// </summary>
        void SetDDNS(PACKET_HEADER ph, byte[] exData)
        {
            // If the reply's length does not match the struct size, ret stays default-constructed
            // and the success branch shows its empty fields.
            PK_DDNS_CONFIG ret = new PK_DDNS_CONFIG();
            // Stopped before anything else so a late tick cannot report a timeout after a real
            // reply.
            this.timer1.Stop();
            if (ph.ExtraDataLen == System.Runtime.InteropServices.Marshal.SizeOf(new PK_DDNS_CONFIG()))
            {
                DataManager.ByteToStruct(exData, ret);
            }
            // Success is signalled by '0' in the first error-code position. The echoed host is
            // read as 32 bytes and the contract number as 12, then shown with the same prefix and
            // suffix handling as Load.
            if (ph.ErrorCode[0] == '0')
            {
                this.lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.LU_DDNS_CONFIG_OK);
                string strRet = Common.GetString(ret.HostName, 0, 32);
                this.txtHostName.Text = strRet;
                this.txtHostName.Text = this.txtHostName.Text.Replace("node", "");
                int index = this.txtHostName.Text.IndexOf(".ddns-provider.example", 0);
                if (index > 0)
                {
                    this.txtHostName.Text=this.txtHostName.Text.Insert(index, "\0");
                }

                strRet = Common.GetString(ret.ContractNo, 0, 12);
                this.txtContractNo.Text = strRet;
                this.chkUse.Checked = (ret.IsUse == 0 ? false : true);
                // Same minutes and hours display rule as SetDDNSFm_Load.
                if (ret.UpdateTerm < 60)
                    this.cbbUpdateTerm.Text = string.Format("{0} min", ret.UpdateTerm);
                else this.cbbUpdateTerm.Text = string.Format("{0} hour", ret.UpdateTerm / 60);
            }
            else if ((Common.GetString(ph.ErrorCode) == "1000"))
            {
                this.lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.LU_DDNS_CONTRACT_NUMBER);
            }
            else if ((Common.GetString(ph.ErrorCode) == "1001"))
            {
                this.lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.LU_INVALID_DDNS_STATUS);
            }
            else if ((Common.GetString(ph.ErrorCode) == "1002"))
            {
                this.lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.LU_DDNS_CONTRACT_EXPIRED);
            }
            else if ((Common.GetString(ph.ErrorCode) == "1003"))
            {
                this.lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.LU_DDNS_ADDRESS_ERROR);
            }
            else if ((Common.GetString(ph.ErrorCode) == "1004"))
            {
                this.lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.LU_DDNS_NO_COMPUTER);
            }
            else if ((Common.GetString(ph.ErrorCode) == "1005"))
            {
                this.lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.LU_DDNS_COMPUTER_ERROR);
            }
            else if ((Common.GetString(ph.ErrorCode) == "1006"))
            {
                this.lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.LU_DDNS_ALREADY_REGISTERED);
            }
            else if ((Common.GetString(ph.ErrorCode) == "1007"))
            {
                this.lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.LU_ADDRESS_OVERLAP);
            }
            else if ((Common.GetString(ph.ErrorCode) == "1008"))
            {
                this.lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.LU_NOT_MATCH_CONTRACT);
            }
            else if ((Common.GetString(ph.ErrorCode) == "1009"))
            {
                this.lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.LU_DDNS_HOST_WARN);
            }
            else if ((Common.GetString(ph.ErrorCode) == "1010"))
            {
                this.lblStatus.Text = string.Format(MultiLanguage.GetText(MultiLanUnique.LU_KIOSK_NOT_CONNECT), "1010");
            }
            else this.lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.LU_DDNS_CONTRACT_NUMBER);
        }
        /// <summary>
        /// Stops first so the timeout fires only once. It then builds a DDNS_CONFIG header with
        /// error code 1010, no extra data and zero IDs, and feeds it through the normal reply path.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            PACKET_HEADER ph = new PACKET_HEADER();
            ph.Start = SocketManager.START_MARK;
            ph.Command = (byte)SocketManager.CMD.DDNS_CONFIG;
            ph.ClientID = 0x00;
            ph.TerminalID = 0x00;
            ph.ErrorCode = Common.ConvertErrorCode(1010);
            ph.ExtraDataLen = 0;
            Client_onSocketReceive(this, new SocketReceivedInfoEvent { PacketHeader = ph });
        }
        #endregion

        /// <summary>
        /// The contract number text box is disabled in both states, so only code sets it.
        /// </summary>
        private void chkUse_CheckedChanged(object sender, EventArgs e)
        {
            this.txtContractNo.Enabled = false;
            if (this.chkUse.Checked)
            {
                this.txtHostName.Enabled = true;
                this.cbbUpdateTerm.Enabled = true;
            }
            else
            {
                this.txtHostName.Enabled = false;
                this.cbbUpdateTerm.Enabled = false;
            }
        }

        /// <summary>
        /// A newly built delegate with the same target and method removes the one added in Load, so
        /// the shared client stops calling into this closed form.
        /// </summary>
        private void SetDDNSFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SocketManager.Client.onSocketReceive -= new EventHandler<SocketReceivedInfoEvent>(Client_onSocketReceive);
        }

        /// <summary>
        /// components owns timer1, so disposing it also disposes the timer.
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
        /// Besides layout, this wires the Load, FormClosing, CheckedChanged, Click and Tick
        /// handlers, sets the six combo choices (index 3 is "2 hour"), caps the host box at 9
        /// characters to match the 999999999 limit, and sets the 10000 ms timer interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblContractNo = new System.Windows.Forms.Label();
            this.lblUpdate = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblHost = new System.Windows.Forms.Label();
            this.cbbUpdateTerm = new System.Windows.Forms.ComboBox();
            this.txtContractNo = new System.Windows.Forms.TextBox();
            this.txtHostName = new System.Windows.Forms.TextBox();
            this.chkUse = new dravalix.controls.CheckBoxEx();
            this.btnClose = new dravalix.controls.PictureBoxEx();
            this.btnApply = new dravalix.controls.PictureBoxEx();
            this.btnInit = new dravalix.controls.ColorButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblStatus = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblContractNo);
            this.panel1.Controls.Add(this.lblUpdate);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lblHost);
            this.panel1.Controls.Add(this.cbbUpdateTerm);
            this.panel1.Controls.Add(this.txtContractNo);
            this.panel1.Controls.Add(this.txtHostName);
            this.panel1.Location = new System.Drawing.Point(12, 53);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(342, 160);
            this.panel1.TabIndex = 0;
            // 
            // lblContractNo
            // 
            this.lblContractNo.AutoSize = true;
            this.lblContractNo.Location = new System.Drawing.Point(4, 105);
            this.lblContractNo.Name = "lblContractNo";
            this.lblContractNo.Size = new System.Drawing.Size(74, 12);
            this.lblContractNo.TabIndex = 2;
            this.lblContractNo.Text = "#ContractNo";
            // 
            // lblUpdate
            // 
            this.lblUpdate.AutoSize = true;
            this.lblUpdate.Location = new System.Drawing.Point(4, 62);
            this.lblUpdate.Name = "lblUpdate";
            this.lblUpdate.Size = new System.Drawing.Size(84, 12);
            this.lblUpdate.TabIndex = 2;
            this.lblUpdate.Text = "#Update Term";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(175, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = ".ddns-provider.example";
            // 
            // lblHost
            // 
            this.lblHost.AutoSize = true;
            this.lblHost.Location = new System.Drawing.Point(4, 17);
            this.lblHost.Name = "lblHost";
            this.lblHost.Size = new System.Drawing.Size(87, 12);
            this.lblHost.TabIndex = 2;
            this.lblHost.Text = "#lblHost Name";
            // 
            // cbbUpdateTerm
            // 
            this.cbbUpdateTerm.FormattingEnabled = true;
            this.cbbUpdateTerm.Items.AddRange(new object[] {
            "10 min",
            "20 min",
            "1 hour",
            "2 hour",
            "5 hour",
            "12 hour"});
            this.cbbUpdateTerm.Location = new System.Drawing.Point(48, 79);
            this.cbbUpdateTerm.Name = "cbbUpdateTerm";
            this.cbbUpdateTerm.Size = new System.Drawing.Size(121, 20);
            this.cbbUpdateTerm.TabIndex = 1;
            // 
            // txtContractNo
            // 
            this.txtContractNo.Location = new System.Drawing.Point(48, 123);
            this.txtContractNo.Name = "txtContractNo";
            this.txtContractNo.Size = new System.Drawing.Size(121, 21);
            this.txtContractNo.TabIndex = 0;
            // 
            // txtHostName
            // 
            this.txtHostName.Location = new System.Drawing.Point(48, 34);
            this.txtHostName.MaxLength = 9;
            this.txtHostName.Name = "txtHostName";
            this.txtHostName.Size = new System.Drawing.Size(121, 21);
            this.txtHostName.TabIndex = 0;
            // 
            // chkUse
            // 
            this.chkUse.BackColor = System.Drawing.Color.Transparent;
            this.chkUse.Checked = false;
            this.chkUse.CheckedImg = null;
            this.chkUse.CheckText = "#Enable";
            this.chkUse.Location = new System.Drawing.Point(12, 31);
            this.chkUse.Name = "chkUse";
            this.chkUse.NotCheckedImg = null;
            this.chkUse.Size = new System.Drawing.Size(16, 16);
            this.chkUse.TabIndex = 1;
            this.chkUse.CheckedChanged += new System.EventHandler(this.chkUse_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_gry;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_gry_click;
            this.btnClose.ButtonEnter = null;
            this.btnClose.ButtonLeave = null;
            this.btnClose.ButtonText = "#닫기";
            this.btnClose.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClose.ButtonTextColor = System.Drawing.Color.White;
            this.btnClose.ButtonTextSize = 9;
            this.btnClose.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_gry;
            this.btnClose.Location = new System.Drawing.Point(274, 219);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 25);
            this.btnClose.TabIndex = 23;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnApply
            // 
            this.btnApply.BackColor = System.Drawing.Color.Transparent;
            this.btnApply.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_blue;
            this.btnApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnApply.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_blue_click;
            this.btnApply.ButtonEnter = null;
            this.btnApply.ButtonLeave = null;
            this.btnApply.ButtonText = "#적용";
            this.btnApply.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnApply.ButtonTextColor = System.Drawing.Color.White;
            this.btnApply.ButtonTextSize = 9;
            this.btnApply.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_blue;
            this.btnApply.Location = new System.Drawing.Point(188, 219);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(80, 25);
            this.btnApply.TabIndex = 22;
            this.btnApply.TabStop = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnInit
            // 
            this.btnInit.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnInit.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnInit.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnInit.ButtonText = "#초기화";
            this.btnInit.ButtonTextColor = System.Drawing.Color.White;
            this.btnInit.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnInit.ForeColor = System.Drawing.Color.White;
            this.btnInit.Location = new System.Drawing.Point(102, 219);
            this.btnInit.Name = "btnInit";
            this.btnInit.Size = new System.Drawing.Size(80, 25);
            this.btnInit.TabIndex = 21;
            this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblStatus
            // 
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblStatus.Location = new System.Drawing.Point(3, 250);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(360, 23);
            this.lblStatus.TabIndex = 24;
            // 
            // SetDDNSFm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(366, 276);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnInit);
            this.Controls.Add(this.chkUse);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "SetDDNSFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SetDDNSFm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SetDDNSFm_FormClosing);
            this.Load += new System.EventHandler(this.SetDDNSFm_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.chkUse, 0);
            this.Controls.SetChildIndex(this.btnInit, 0);
            this.Controls.SetChildIndex(this.btnApply, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.lblStatus, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
