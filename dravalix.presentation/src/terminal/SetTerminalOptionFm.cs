/*
 * Lets a user read and write one terminal's options over the shared socket client, one tab at a
 * time. The constructor builds seven tab panels in a fixed order, and Load fills the terminal
 * combo. Loading the form, choosing a terminal or switching tabs sends a read request whose
 * command and Param3 flag bytes depend on the selected tab index. Replies arrive through
 * Client_onSocketReceive, which dispatches by command to a handler. The handler stops the timeout
 * timer, uses Param3[0] to tell a read reply (0x00) from an apply reply, checks the first error
 * byte, and fills the panels or writes an audit record. Applies pack the panels into structs and
 * either send them or pass them to SyncTerminalFm; m_TerminalID, m_cmdType and m_cmdPara are
 * shared by the senders, the receive handler and the timeout tick, which fakes a reply with an
 * error code when none arrives in time.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using dravalix.common;
using dravalix.datamodel;
using dravalix.presentation.view.terminal;
using dravalix.common.converter;
using dravalix.socket;
using dravalix.controls;

namespace dravalix.presentation.view.terminal
{
    public partial class SetTerminalOptionFm : BasicStyle3Fm
    {
        /// <summary>
        /// One panel per tab. The constructor adds them to customTabControl1.Items in the order
        /// general, network, lock, holiday, alarm, meal time, VOIP. This matches the Tabs array, so
        /// SelectedIndex 0 to 6 picks the panel that every switch on SelectedIndex assumes.
        /// </summary>
        private ucTerminalOption_Alarm m_alarm;
        private ucTerminalOption_General m_general;
        private ucTerminalOption_Holiday m_holiday;
        private ucTerminalOption_Lock m_lock;
        private ucTerminalOption_MealTime m_mealTime;
        private ucTerminalOption_Network m_network;
        private ucTerminalOption_Voip m_voip;

        public SetTerminalOptionFm()
        {
          

            // Must run first: the tab control, combo and timer used below are created here.
            InitializeComponent();

            // The wait dialog stays up while the seven panels are built and the socket handler is
            // hooked, and is closed at the end.
            WaitDialog.Show(false);
            WaitDialog.Message("Init general control..");
            m_general = new ucTerminalOption_General();
            customTabControl1.Items.Add(m_general);

            WaitDialog.Message("Init network control..");
            m_network = new ucTerminalOption_Network();
            customTabControl1.Items.Add(m_network);

            WaitDialog.Message("Init lock control..");
            m_lock = new ucTerminalOption_Lock();
            customTabControl1.Items.Add(m_lock);

            WaitDialog.Message("Init holiday control..");
            m_holiday = new ucTerminalOption_Holiday();
            customTabControl1.Items.Add(m_holiday);

            WaitDialog.Message("Init alarm control..");          
            m_alarm = new ucTerminalOption_Alarm();
            customTabControl1.Items.Add(m_alarm);

            WaitDialog.Message("Init meal control..");
            m_mealTime = new ucTerminalOption_MealTime();
            customTabControl1.Items.Add(m_mealTime);

            WaitDialog.Message("Init voip control..");
            m_voip = new ucTerminalOption_Voip();
            customTabControl1.Items.Add(m_voip);

            // Starts on the general tab. Any read triggered from here stops early in
            // GetTerminalOption, because m_TerminalID is still -1.
            customTabControl1.SelectedIndex = 0;

            // Holds the flag bytes copied into Param3[3..5]. It is reused across requests rather
            // than rebuilt, so a byte left from an earlier request stays until a later branch
            // overwrites it.
            m_tcFlag = new TerminalConfig_Flag();

            // While the form is open, every packet the shared client receives reaches
            // Client_onSocketReceive; FormClosing removes this subscription.
            dravalix.socket.SocketManager.Client.onSocketReceive += new EventHandler<SocketReceivedInfoEvent>(Client_onSocketReceive);

            WaitDialog.Close();
        }

        /// <summary>
        /// -1 means no terminal is chosen. GetTerminalOption ignores values &lt;= 0 and
        /// btnOtherSet_Click ignores values &lt; 1; only cbbTerminal_SelectedIndexChanged assigns
        /// it.
        /// </summary>
        private int m_TerminalID = -1;

        /// <summary>
        /// Compared in Load with the first tidCipher characters of each combo item, so it must
        /// carry the same zero-padded ID text, e.g. "0007" for terminal 7 when tidCipher is 4.
        /// </summary>
        public String m_selectTerminal;

        /// <summary>
        /// Param3[0] of the last read (0x00) or config/VOIP apply (0x01). The timeout tick copies
        /// it into its fake reply, so the handler takes the matching branch.
        /// </summary>
        private byte m_cmdPara = 0;

        /// <summary>
        /// Command of the last request sent, but Client_onSocketReceive also overwrites it with the
        /// command of every received packet. The timeout tick and SyncTerminalFm read it.
        /// </summary>
        private dravalix.socket.SocketManager.CMD m_cmdType;

        private TerminalConfig_Flag m_tcFlag;

        private void SetTerminalOptionFm_Load(object sender, EventArgs e)
        {
            //主要活动都在这里
            InitData();

            // Preselects the terminal given in m_selectTerminal. Setting SelectedIndex raises
            // cbbTerminal_SelectedIndexChanged, which sets m_TerminalID and already sends a read.
            for (int i = 0; i < cbbTerminal.Items.Count; i++)
            {
                // Remove(tidCipher) keeps only the padded ID prefix: with tidCipher 4, "0007 :
                // Gate" becomes "0007".
                if (cbbTerminal.Items[i].ToString().Remove(SystemConfig.ServerConfig.tidCipher) == m_selectTerminal)
                {
                    cbbTerminal.SelectedIndex = i;
                    break;
                }
            }

            // With terminals listed, a read is requested; if no item matched, m_TerminalID is
            // still -1 and GetTerminalOption returns at once.
            if (cbbTerminal.Items.Count > 0)
            {
                GetTerminalOption();
            }
            else
            {
                // With an empty list, the option panels are disabled so nothing can be edited.
                ChangeChildControlStatus(false);
            }

        }

        #region 界面绘制

        /// <summary>
        /// 初始化所有控件的显示文本
        /// </summary>
        public override void InitControlText()
        {
            // 초기
            this.Text = MultiLanguage.GetText(MultiLanUnique.TDT_SETUP_TERMINAL);
            BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDE_TERMINAL_OPTION);// 단말기가 연결 상태일 때 단말기의 옵션 설정을 확인하고, 적용합니다.

            //  单位
            this.lblTerminal.Text = MultiLanguage.GetText(MultiLanUnique.TDS_TERMINAL);// 장비:

            //  按钮ControlText
            this.btnGet.Text = MultiLanguage.GetText(MultiLanUnique.TDM_REFRESH);// 새로 고침
            this.btnSet.Text = MultiLanguage.GetText(MultiLanUnique.TDM_APPLY);// 적용
            this.btnOtherSet.Text = MultiLanguage.GetText(MultiLanUnique.TDM_OTHER_TERMINAL_APPLY);// 다른 장치에 적용
            this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.TDM_CLOSE);// 닫기     

            this.tab_general.TabButtonText = MultiLanguage.GetText(MultiLanUnique.TDS_BASIC);//기본 옵션
            tab_network.TabButtonText = MultiLanguage.GetText(MultiLanUnique.TDS_NETWORK);//네트워크
            tab_lock.TabButtonText = MultiLanguage.GetText(MultiLanUnique.TDS_LOCK); //잠금
            tab_holiday.TabButtonText = MultiLanguage.GetText(MultiLanUnique.TDS_HOLIDAY);// 공휴일
            tab_siren.TabButtonText = MultiLanguage.GetText(MultiLanUnique.TDS_SIREN);// 사이렌
            tab_mealtime.TabButtonText = MultiLanguage.GetText(MultiLanUnique.TDS_SET_MEAL_TIME);// 식사시간 설정
            tab_voip.TabButtonText = MultiLanguage.GetText(MultiLanUnique.TDS_VOIP_CONFIG);// VOIP                               

            // Each panel translates its own controls. This relies on the constructor having
            // created all seven panels.
            m_alarm.InitControlText();
            m_general.InitControlText();
            m_holiday.InitControlText();
            m_lock.InitControlText();
            m_mealTime.InitControlText();
            m_network.InitControlText();
            m_voip.InitControlText();
        }

        /// <summary>
        /// 动态初始化所有的字体
        /// </summary>
        public override void InitFont()
        {
            // Base font setup runs first, so the buttons and the seven panels below receive the
            // final font.
            base.InitFont();
            this.Font = this.Font;
            // 초기

            //  按钮Font
            this.btnGet.Font = this.Font;
            this.btnSet.Font = this.Font;
            this.btnOtherSet.Font = this.Font;
            this.btnClose.Font = this.Font;


            m_alarm.InitFont(this.Font);
            m_general.InitFont(this.Font);
            m_holiday.InitFont(this.Font);
            m_lock.InitFont(this.Font);
            m_mealTime.InitFont(this.Font);
            m_network.InitFont(this.Font);
            m_voip.InitFont(this.Font);
        }

        /// <summary>
        /// 初始化单位数据
        /// </summary>
        #endregion
        #region 初始化
        public void InitData()
        {
            // Panels load their own lookup data before the terminal list is filled.
            m_alarm.InitData();
            m_general.InitData();
            m_holiday.InitData();
            m_lock.InitData();
            m_mealTime.InitData();
            m_network.InitData();
            m_voip.InitData();

            // 인증 계정의 경우 오피스 범위 장비만
            if (SystemConfig.LogonInfo.auth.mgrScope == 0x01) // 오피스 경계
            {
                // Scope 0x01 limits the list to terminals whose Office is the literal "****" or
                // the logged-in user's office; any other scope lists every terminal.
                foreach (Terminal terminal in SystemConfig.TerminalInfo.GetTerminals())
                {
                    // MCP040 terminals are left out in both branches.
                    if (terminal.Type != (int)TerminalType.MCP040 && (terminal.Office == "****" || terminal.Office == SystemConfig.LogonInfo.cOffice))
                    {
                        // Item text is the ID left-padded with zeros to tidCipher digits, then " :
                        // " and the name. The Remove(tidCipher) parsing elsewhere depends on this
                        // prefix, and because the combo is sorted, sorting the text also orders
                        // the items by ID.
                        cbbTerminal.Items.Add(String.Format("{0} : {1}", terminal.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), terminal.Name));
                    }
                }
            }
            else
            {
                foreach (Terminal terminal in SystemConfig.TerminalInfo.GetTerminals())
                {
                    if (terminal.Type != (int)TerminalType.MCP040)
                    {
                        cbbTerminal.Items.Add(String.Format("{0} : {1}", terminal.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), terminal.Name));
                    }
                }
            }
        }

        #endregion

        #region 网络反馈
        
        /// <summary>
        /// Dispatches received packets by command and ignores commands this form doesn't handle.
        /// The handler bodies run through SafeCallMethod.SafeInvoke against this form. The timeout
        /// tick also calls this method directly, with a packet it built itself.
        /// </summary>
        private void Client_onSocketReceive(object sender, dravalix.datamodel.SocketReceivedInfoEvent e)
        {
            PACKET_HEADER ph = e.PacketHeader;
            // Stored even for unhandled commands, so a packet for another command replaces the
            // command the timeout tick will report.
            m_cmdType = (SocketManager.CMD)e.PacketHeader.Command;
            switch (m_cmdType)
            {
                case SocketManager.CMD.SEND_CONFIG_EX:
                    SafeCallMethod.SafeInvoke(this, (l) =>
                    {
                        SetConfigEx(ph, e.ExtraData);
                    });
                    break;
                case SocketManager.CMD.SEND_SIREN:
                    SafeCallMethod.SafeInvoke(this, (l) =>
                    {
                        SetSiren(ph, e.ExtraData);
                    });
                    break;
                case SocketManager.CMD.SEND_MEALCONFIG:
                    SafeCallMethod.SafeInvoke(this, (l) =>
                    {
                        SetMailConfig(ph, e.ExtraData);
                    });
                    break;
                case SocketManager.CMD.VOIP_CONFIGURATION:
                    SafeCallMethod.SafeInvoke(this, (l) =>
                    {
                        SetVOIPConfig(ph, e.ExtraData);
                    });
                    break;
            }
        }


        /// <summary>
        /// 네트워크 및 터미널 옵션 수신 처리
        /// </summary>
        private void SetConfigEx(PACKET_HEADER ph, byte[] extraData)
        {
            // A reply arrived, so the pending timeout is cancelled before anything else.
            timer_event.Stop();

            // Param3[0] mirrors the request: 0x00 after a read, 0x01 after an apply. Any other
            // value changes nothing here, and the form is not re-enabled.
            if (ph.Param3[0] == 0x00)
            {
                // Re-enables the form that the request disabled while waiting.
                ChangeControlStatus(true);

                // Only a first error byte of 0x30 counts as success; otherwise the whole ErrorCode
                // is converted to text and shown.
                if (ph.ErrorCode[0] == 0x30)
                {
                    lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.TDS_DONE_PROCESS);// 데이터 처리를 완료했습니다.

                    // The payload is Ex1, Ex2, Terminal_Config and Schedule_Config_Ex back to
                    // back, each sized by Marshal.SizeOf. The apply paths write the same order, so
                    // these offsets must change together with them.
                    int Terminal_Config_Ex1_len = Marshal.SizeOf(new Terminal_Config_Ex1());
                    int Terminal_Config_Ex2_len = Marshal.SizeOf(new Terminal_Config_Ex2());
                    int Terminal_Config_len = Marshal.SizeOf(new Terminal_Config());
                    int Schedule_Config_len = Marshal.SizeOf(new Schedule_Config());
                    int Schedule_Config_Ex_len = Marshal.SizeOf(new Schedule_Config_Ex());

                    Terminal_Config_Ex1 tx = new Terminal_Config_Ex1();
                    Terminal_Config_Ex2 tx2 = new Terminal_Config_Ex2();
                    Terminal_Config tc = new Terminal_Config();
                    Schedule_Config sc = new Schedule_Config();
                    Schedule_Config_Ex sx = new Schedule_Config_Ex();

                    byte[] temp = new byte[Terminal_Config_Ex1_len];
                    // Each part is copied into its own buffer first, so ByteToStruct sees exactly
                    // one struct's bytes.
                    Common.memcpy(temp, 0, extraData, 0, Terminal_Config_Ex1_len);
                    tx = (Terminal_Config_Ex1)DataManager.ByteToStruct(temp, tx);

                    temp = new byte[Terminal_Config_Ex2_len];
                    Common.memcpy(temp, 0, extraData, Terminal_Config_Ex1_len, Terminal_Config_Ex2_len);
                    tx2 = (Terminal_Config_Ex2)DataManager.ByteToStruct(temp, tx2);

                    temp = new byte[Terminal_Config_len];
                    // Offset example: if Ex1 were 60 bytes and Ex2 8 bytes, Terminal_Config would
                    // start at 68 and Schedule_Config_Ex at 68 plus the Terminal_Config size.
                    Common.memcpy(temp, 0, extraData, Terminal_Config_Ex1_len + Terminal_Config_Ex2_len, Terminal_Config_len);
                    tc = (Terminal_Config)DataManager.ByteToStruct(temp, tc);

                    temp = new byte[Schedule_Config_Ex_len];
                    Common.memcpy(temp, 0, extraData, Terminal_Config_Ex1_len + Terminal_Config_Ex2_len + Terminal_Config_len, Schedule_Config_Ex_len);
                    sx = (Schedule_Config_Ex)DataManager.ByteToStruct(temp, sx);

                    GetBasicOption(tc, sc);
                    GetExpandOption(tx, tx2, sx);

                    // The panels are enabled only after they hold the received values.
                    ChangeChildControlStatus(true);
                    // A reply whose Param2 is 6000 disables the auto-enter checkbox, and any other
                    // value re-enables it, so its state follows each read.
                    if (ph.Param2 == 6000)
                    {
                        m_general.chkAutoEnter.Enabled = false;
                    }
                    else
                    {
                        m_general.chkAutoEnter.Enabled = true;
                    }
                }
                else
                {
                    string strError = Common.GetString(ph.ErrorCode);
                    lblMsg.Text = String.Format(MultiLanguage.GetText(MultiLanUnique.TDF_ERR_PROCESS), strError);
                    //初始化各设定值
                    m_general.cbbIdentifyLevel.SelectedIndex = 0;
                    // On a failed read, the general panel is reset to index 0 for both levels,
                    // index 10 for volume and auto-enter off; then the option panels are disabled.
                    m_general.cbbVerifyLevel.SelectedIndex = 0;
                    m_general.cbbSoundVolume.SelectedIndex = 10;
                    m_general.chkAutoEnter.Checked = false;
                    this.btnClose.Enabled = true;
                    ChangeChildControlStatus(false);
                }
            }
            else if (ph.Param3[0] == 0x01)
            {
                // On an apply reply nothing is read back. On success, an audit record is written
                // with the padded terminal ID and the section text "CONFIG".
                ChangeControlStatus(true);

                if (ph.ErrorCode[0] == 0x30)
                {
                    lblMsg.Text = String.Format(MultiLanguage.GetText(MultiLanUnique.TDS_DONE_PROCESS));// 데이터 처리를 완료했습니다.
                    DBFunction DBFun = new DBFunction();
                    DBFun.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL, LOG.DETAIL_TERMINAL_OPTION, LOG.PROC_APPLY, ph.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), "CONFIG");
                }
                else
                {
                    string strError = Common.GetString(ph.ErrorCode);
                    lblMsg.Text = String.Format(MultiLanguage.GetText(MultiLanUnique.TDF_ERR_PROCESS), strError);
                }
            }
        }

        /// <summary>
        /// 사이렌 옵션 수신 처리
        /// </summary>
        /// <param name="ph">패킷 헤더</param>
        /// <param name="extraData">사이렌 데이터</param>
        private void SetSiren(PACKET_HEADER ph, byte[] extraData)
        {
            timer_event.Stop();
            if (ph.Param3[0] == 0x00)
            {
                ChangeControlStatus(true);
                if (ph.ErrorCode[0] == 0x30)
                {
                    //设置成功!
                    lblMsg.Text = String.Format(MultiLanguage.GetText(MultiLanUnique.TDS_DONE_PROCESS));// 데이터 처리를 완료했습니다.
                    // Param2 carries the number of alarm records in the payload; GetSirenOption
                    // clamps it to what the buffer actually holds.
                    GetSirenOption(extraData, ph.Param2);
                    ChangeChildControlStatus(true);
                }
                else
                {
                    lblMsg.Text = String.Format(MultiLanguage.GetText(MultiLanUnique.TDF_ERR_PROCESS), Common.GetString(ph.ErrorCode));
                    this.btnClose.Enabled = true;
                    ChangeChildControlStatus(false);
                }
            }
            else if (ph.Param3[0] == 0x01)
            {
                ChangeControlStatus(true);
                if (ph.ErrorCode[0] == 0x30)
                {
                    //설정 성공
                    lblMsg.Text = String.Format(MultiLanguage.GetText(MultiLanUnique.TDS_DONE_PROCESS));// 데이터 처리를 완료했습니다.
                    DBFunction DBFun = new DBFunction();
                    DBFun.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL, LOG.DETAIL_TERMINAL_OPTION, LOG.PROC_APPLY, ph.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), "SIREN");
                }
                else
                {
                    //설정 실패
                    lblMsg.Text = String.Format(MultiLanguage.GetText(MultiLanUnique.TDF_ERR_PROCESS), Common.GetString(ph.ErrorCode));
                }
            }
        }

        /// <summary>
        /// meal Info
        /// </summary>
        private void SetMailConfig(PACKET_HEADER ph, byte[] extraData)
        {
            timer_event.Stop();
            // Unlike the other handlers, this one re-enables the form before checking Param3[0]
            // and never changes the panels' enabled state.
            ChangeControlStatus(true);
            if (ph.Param3[0] == 0x00)
            {
                if (ph.ErrorCode[0] == 0x30)
                {
                    lblMsg.Text = String.Format(MultiLanguage.GetText(MultiLanUnique.TDS_DONE_PROCESS));// 데이터 처리를 완료했습니다.
                    Terminal_Meal_Config meal = new Terminal_Meal_Config();
                    // The payload is a single Terminal_Meal_Config at offset 0.
                    int iLen = Marshal.SizeOf(meal);
                    byte[] tempByte = new byte[iLen];
                    Common.memcpy(tempByte, 0, extraData, 0, iLen);
                    meal = (Terminal_Meal_Config)DataManager.ByteToStruct(tempByte, meal);
                    // Times are shown as H:M~H:M without zero padding, e.g. 7:5~8:30 for 07:05 to
                    // 08:30. The apply code splits this text on '~' and ':' to rebuild the struct,
                    // so both sides must keep this format.
                    this.m_mealTime.stBreakfast.Text = String.Format("{0}:{1}~{2}:{3}", meal.breakfast.sHour, meal.breakfast.sMinute, meal.breakfast.eHour, meal.breakfast.eMinute);
                    this.m_mealTime.stLunch.Text = String.Format("{0}:{1}~{2}:{3}", meal.lunch.sHour, meal.lunch.sMinute, meal.lunch.eHour, meal.lunch.eMinute);
                    this.m_mealTime.stDiner.Text = String.Format("{0}:{1}~{2}:{3}", meal.dinner.sHour, meal.dinner.sMinute, meal.dinner.eHour, meal.dinner.eMinute);
                    this.m_mealTime.stSnack.Text = String.Format("{0}:{1}~{2}:{3}", meal.snack.sHour, meal.snack.sMinute, meal.snack.eHour, meal.snack.eMinute);
                    this.m_mealTime.stLateSnack.Text = String.Format("{0}:{1}~{2}:{3}", meal.latesnack.sHour, meal.latesnack.sMinute, meal.latesnack.eHour, meal.latesnack.eMinute);
                    // Any nonzero duplicate byte checks the box.
                    this.m_mealTime.chkDuplicate.Checked = meal.duplicate == 0x00 ? false : true;
                }
                else
                {
                    lblMsg.Text = String.Format(MultiLanguage.GetText(MultiLanUnique.TDF_ERR_PROCESS), Common.GetString(ph.ErrorCode));
                }
            }
            else if (ph.Param3[0] == 0x01)
            {
                if (ph.ErrorCode[0] == 0x30)
                {
                    lblMsg.Text = String.Format(MultiLanguage.GetText(MultiLanUnique.TDS_DONE_PROCESS));// 데이터 처리를 완료했습니다.
                    DBFunction DBFun = new DBFunction();
                    DBFun.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL, LOG.DETAIL_TERMINAL_OPTION, LOG.PROC_APPLY, ph.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), "MEAL TIME");
                }
                else
                {
                    lblMsg.Text = String.Format(MultiLanguage.GetText(MultiLanUnique.TDF_ERR_PROCESS), Common.GetString(ph.ErrorCode));
                }
            }
        }

        private void SetVOIPConfig(PACKET_HEADER ph, byte[] extraData)
        {
            timer_event.Stop();

            ChangeControlStatus(true);
            // A read reply is shown as done without checking ErrorCode. The payload is passed on
            // only when present, which also covers the timeout tick's packet, which carries no
            // extra data.
            if (ph.Param3[0] == 0x00)
            {
                lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.TDS_DONE_PROCESS);// 데이터 처리를 완료했습니다.

                if (extraData != null && extraData.Length > 0)
                {
                    // Passes the reply's declared length and Param3[1] along with the payload; the
                    // VOIP panel does the parsing.
                    m_voip.GetExtraData(extraData, ph.ExtraDataLen, ph.Param3[1]);
                }
            }
            else
            {
                // Any nonzero Param3[0] is handled as an apply reply; a failure here shows the
                // message without the error code.
                ChangeControlStatus(true);
                if (ph.ErrorCode[0] == 0x30)
                {
                    //설정 성공
                    lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.TDS_DONE_PROCESS);// 데이터 처리를 완료했습니다.
                    DBFunction DBFun = new DBFunction();
                    DBFun.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL, LOG.DETAIL_TERMINAL_OPTION, LOG.PROC_APPLY, ph.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), "VOIP");
                }
                else
                {
                    //설정 실패
                    lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.TDF_ERR_PROCESS);
                }
            }
        }


        #endregion

        #region 控件事件
        /// <summary>
        /// 새로 고침
        /// </summary>
        private void btnGet_Click(object sender, EventArgs e)
        {
            try
            {
                // GetTerminalOption disables the form before sending. If it throws, the catch
                // shows the exception text and re-enables the form and the close button.
                GetTerminalOption();
            }
            catch (Exception ex)
            {
                lblMsg.Text = String.Format(MultiLanguage.GetText(MultiLanUnique.TDF_ERR_PROCESS), ex.Message);
                this.Enabled = true;
                this.btnClose.Enabled = true;
            }
        }

        /// <summary>
        /// 터미널 옵션 설정
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            try
            {
                // SetTerminalOption disables the form first and then may throw on panel text that
                // doesn't parse, such as an IP or meal time. The catch shows a failure box and
                // re-enables the form.
                SetTerminalOption();
            }
            catch
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_SETTING), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                this.Enabled = true;
                this.btnClose.Enabled = true;
            }
        }

        /// <summary>
        /// Builds the same apply packet as SetTerminalOption for the selected tab. Instead of
        /// sending it, it passes the header, payload and command to SyncTerminalFm, shown modally.
        /// GetTerminalOption disables this button while the VOIP tab is selected.
        /// </summary>
        private void btnOtherSet_Click(object sender, EventArgs e)
        {


            // With no terminal selected there is nothing to copy from.
            if (m_TerminalID < 1)
                return;

            PACKET_HEADER ph = new PACKET_HEADER();
            ph.Start = SocketManager.START_MARK;
            ph.ClientID = SystemConfig.CID;
            ph.TerminalID = m_TerminalID;

            byte[] extraData;

            try
            {
            // 사이렌
            if (this.customTabControl1.SelectedIndex == 4)
            {
                // Payload is the alarm list packed back to back; Param2 tells the receiver how
                // many records follow.
                int count = m_alarm.AlarmList.Count;

                ph.Command = (byte)(int)(m_cmdType = SocketManager.CMD.SEND_SIREN);
                ph.Param2 = count;
                ph.Param3[0] = 0x01;
                ph.ExtraDataLen = (ushort)(count * System.Runtime.InteropServices.Marshal.SizeOf(new Alarm_Config()));

                extraData = SetSirenOption();

                
            }// 식사시간 설정
            else if (this.customTabControl1.SelectedIndex == 5)
            {
                Terminal_Meal_Config meal = new Terminal_Meal_Config();
                ph.Command = (byte)(int)(m_cmdType = SocketManager.CMD.SEND_MEALCONFIG);
                ph.Param3[0] = 0x01;
                ph.ExtraDataLen = (ushort)System.Runtime.InteropServices.Marshal.SizeOf(new Terminal_Meal_Config());
                extraData = new byte[ph.ExtraDataLen];

                // tempHour holds the start "H:M" split on ':' and tempMin the end; e.g. "7:5~8:30"
                // gives a start of 7 and 5 and an end of 8 and 30. Text without '~' or ':', or
                // with a part over 255, throws and lands in the catch.
                string[] tempTime = this.m_mealTime.stBreakfast.Text.Split('~');
                string[] tempHour = tempTime[0].Split(':');
                string[] tempMin = tempTime[1].Split(':');
                meal.breakfast.sHour = Convert.ToByte(tempHour[0]);
                meal.breakfast.sMinute = Convert.ToByte(tempHour[1]);
                meal.breakfast.eHour = Convert.ToByte(tempMin[0]);
                meal.breakfast.eMinute = Convert.ToByte(tempMin[1]);

                tempTime = this.m_mealTime.stLunch.Text.Split('~');
                tempHour = tempTime[0].Split(':');
                tempMin = tempTime[1].Split(':');
                meal.lunch.sHour = Convert.ToByte(tempHour[0]);
                meal.lunch.sMinute = Convert.ToByte(tempHour[1]);
                meal.lunch.eHour = Convert.ToByte(tempMin[0]);
                meal.lunch.eMinute = Convert.ToByte(tempMin[1]);

                tempTime = this.m_mealTime.stDiner.Text.Split('~');
                tempHour = tempTime[0].Split(':');
                tempMin = tempTime[1].Split(':');
                meal.dinner.sHour = Convert.ToByte(tempHour[0]);
                meal.dinner.sMinute = Convert.ToByte(tempHour[1]);
                meal.dinner.eHour = Convert.ToByte(tempMin[0]);
                meal.dinner.eMinute = Convert.ToByte(tempMin[1]);

                tempTime = this.m_mealTime.stLateSnack.Text.Split('~');
                tempHour = tempTime[0].Split(':');
                tempMin = tempTime[1].Split(':');
                meal.latesnack.sHour = Convert.ToByte(tempHour[0]);
                meal.latesnack.sMinute = Convert.ToByte(tempHour[1]);
                meal.latesnack.eHour = Convert.ToByte(tempMin[0]);
                meal.latesnack.eMinute = Convert.ToByte(tempMin[1]);

                tempTime = this.m_mealTime.stSnack.Text.Split('~');
                tempHour = tempTime[0].Split(':');
                tempMin = tempTime[1].Split(':');
                meal.snack.sHour = Convert.ToByte(tempHour[0]);
                meal.snack.sMinute = Convert.ToByte(tempHour[1]);
                meal.snack.eHour = Convert.ToByte(tempMin[0]);
                meal.snack.eMinute = Convert.ToByte(tempMin[1]);

                // Both limits are set to the largest value their field types hold: 65535 and 255.
                meal.month_limit = Convert.ToUInt16(65535);
                meal.day_limit = Convert.ToByte(255);
                meal.duplicate = this.m_mealTime.chkDuplicate.Checked ? Convert.ToByte(1) : Convert.ToByte(0);

                // The header checksum is taken from the header bytes as they are at this point, so
                // the fields set above must not change afterwards.
                ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
                ph.ExtraCheckSum = DataManager.GetExtraCheckSum(DataManager.StructToByte(meal));
                extraData = DataManager.StructToByte(meal);
            }
            else
            {
                // Every other tab builds all four structs from the panels; only the Param3 flag
                // bytes differ between tabs.
                Terminal_Config tc = new Terminal_Config();
                int tc_len = Marshal.SizeOf(tc);
                Terminal_Config_Ex1 tx = new Terminal_Config_Ex1();
                Terminal_Config_Ex2 tx2 = new Terminal_Config_Ex2();
                Schedule_Config_Ex sx = new Schedule_Config_Ex();

                int tx_len = Marshal.SizeOf(tx);
                int tx2_len = Marshal.SizeOf(tx2);
                int sx_len = Marshal.SizeOf(sx);

                SetBasicOption(tc);
                SetExpandOption(tx, tx2, sx);

                ph.Command = (byte)(int)(m_cmdType = SocketManager.CMD.SEND_CONFIG_EX);

                // 0x01 marks an apply and is also stored for the timeout tick.
                ph.Param3[0] = m_cmdPara = 0x01;

                //terminal basic or network logical settings flag
                ph.Param3[2] = 0x1;

                // Tab 0 (general) sends TCF 0xff, Ex1 with idkey, passback and limitedlevel, Ex2
                // with dooropen, and Param3[1] = 1.
                if (customTabControl1.SelectedIndex == 0)
                {
                    m_tcFlag.TCF = 0xff;    //terminal_confgu_flag
                    ph.Param3[3] = m_tcFlag.TCF;

                    Terminal_Config_Flag_Ex1 flagEx1 = new Terminal_Config_Flag_Ex1();
                    flagEx1.idkey = 1;
                    flagEx1.passback = 1;
                    flagEx1.limitedlevel = 1;
                    m_tcFlag.SetTerminalConfigFlag(flagEx1);
                    ph.Param3[4] = m_tcFlag.TCF_Ex1;

                    ph.Param3[1] = 0x1;

                    Terminal_Config_Flag_Ex2 flagEx2 = new Terminal_Config_Flag_Ex2();
                    flagEx2.dooropen = 1;
                    m_tcFlag.SetTerminalConfigFlag(flagEx2);
                    ph.Param3[5] = m_tcFlag.TCF_Ex2;
                }
                else if (customTabControl1.SelectedIndex == 1)
                {
                    // Tab 1 (network) sends TCF 0, Ex1 with connect, work and textprint, and Ex2
                    // with dooropen.
                    m_tcFlag.TCF = 0x00;  //terminal_confgu_flag
                    ph.Param3[1] = 0x1;
                    ph.Param3[3] = m_tcFlag.TCF;

                    m_tcFlag.TCF = 0x00;
                    Terminal_Config_Flag_Ex1 flagEx1 = new Terminal_Config_Flag_Ex1();
                    flagEx1.connect = 1;
                    flagEx1.work = 1;
                    flagEx1.textprint = 1;
                    m_tcFlag.SetTerminalConfigFlag(flagEx1);
                    ph.Param3[4] = m_tcFlag.TCF_Ex1;

                    Terminal_Config_Flag_Ex2 flagEx2 = new Terminal_Config_Flag_Ex2();
                    flagEx2.dooropen = 1;
                    m_tcFlag.SetTerminalConfigFlag(flagEx2);
                    ph.Param3[5] = m_tcFlag.TCF_Ex2;
                }
                else
                {
                    // Lock, holiday and any other index that reaches here set only the sc bit in
                    // TCF and clear both extension bytes.
                    Terminal_Config_Flag TCFlag = new Terminal_Config_Flag();
                    TCFlag.sc = 1;
                    m_tcFlag.SetTerminalConfigFlag(TCFlag);
                    ph.Param3[3] = m_tcFlag.TCF;
                    m_tcFlag.TCF_Ex1 = 0x0;
                    ph.Param3[4] = m_tcFlag.TCF_Ex1;
                    m_tcFlag.TCF_Ex2 = 0x0;
                    ph.Param3[5] = m_tcFlag.TCF_Ex2;
                }

                // The four sizes add up to the whole payload. The copies below place tx, tx2, tc
                // and sx in the order SetConfigEx reads them.
                ph.ExtraDataLen = (ushort)(tx_len + tx2_len + tc_len + sx_len);

                extraData = new byte[ph.ExtraDataLen];
                //tx->tx2->tc->sx
                Common.memcpy(extraData, 0, DataManager.StructToByte(tx), 0, tx_len);
                Common.memcpy(extraData, tx_len, DataManager.StructToByte(tx2), 0, tx2_len);
                Common.memcpy(extraData, tx_len + tx2_len, DataManager.StructToByte(tc), 0, tc_len);
                Common.memcpy(extraData, tx_len + tx2_len + tc_len, DataManager.StructToByte(sx), 0, sx_len);
            }
            }
            catch
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_SETTING), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            // ShowDialog blocks until the sync dialog closes; the done message is set afterwards
            // in every case.
            SyncTerminalFm syncFm = new SyncTerminalFm();
            syncFm.m_pHeader = ph;
            syncFm.m_pExtraData = extraData;
            syncFm.m_SendType = m_cmdType;
            syncFm.ShowDialog();

            lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.TDS_DONE_PROCESS);// 데이터 처리를 완료했습니다.

            extraData = null;

            ChangeControlStatus(true);
        }

        /// <summary>
        /// 닫기
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region 설정 옵션 수집

        /// <summary>
        /// Overload for callers that have no schedule struct.
        /// </summary>
        private void SetBasicOption(Terminal_Config tc)
        {
            SetBasicOption(tc, null);
        }

        private void SetBasicOption(Terminal_Config tc, Schedule_Config sc)
        {
            // Each combo index maps to a level by a fixed offset: identify index 0 is level 3 and
            // verify index 0 is level 1. GetBasicOption subtracts the same offsets, so the combos'
            // item order must follow the levels.
            tc.sl.SetIdentify((byte)(m_general.cbbIdentifyLevel.SelectedIndex + 3));
            tc.sl.SetVerify((byte)(m_general.cbbVerifyLevel.SelectedIndex + 1));

            // Empty volume text sends 0; text that is not a number, or a number over 255, throws.
            tc.use_voice = string.IsNullOrEmpty(m_general.cbbSoundVolume.Text) ? Convert.ToByte(0) : Convert.ToByte(m_general.cbbSoundVolume.Text);
            tc.autoenter = m_general.chkAutoEnter.Checked ? Convert.ToByte(0x01):Convert.ToByte(0x00);
            // txtIdLength must parse as a byte; otherwise Convert throws and the caller's catch
            // reports the failure.
            tc.id_length = Convert.ToByte(m_general.txtIdLength.Text);
        }

        private void GetBasicOption(Terminal_Config tc, Schedule_Config sc)
        {
            // Identify level 3 maps to index 0. Level 2 gives -1, which clears the selection, and
            // a lower level or one past the item list makes the combo throw.
            m_general.cbbIdentifyLevel.SelectedIndex = tc.sl.GetIdentify() - 3;
            m_general.cbbVerifyLevel.SelectedIndex = tc.sl.GetVerify() - 1;
            m_general.cbbSoundVolume.Text = tc.use_voice.ToString();
            // Any nonzero autoenter byte checks the box; SetBasicOption writes back 0x01 or 0x00.
            m_general.chkAutoEnter.Checked = tc.autoenter == 0 ? false : true;           
            m_general.txtIdLength.Text = tc.id_length.ToString();
        }

        /// <summary>
        /// 수집된 설정 옵션
        /// </summary>
        private void SetExpandOption(Terminal_Config_Ex1 tx1, Terminal_Config_Ex2 tx2, Schedule_Config_Ex sx)
        {
            string[] ip = null;
            

            // rdbNetMode2 sends the addresses from the text boxes with type 0x00. Otherwise type
            // 0x01 goes out with zeroed 4-byte arrays, which GetExpandOption maps back to
            // rdbNetMode1.
            if (m_network.rdbNetMode2.Checked)
            {
                tx1.Ni.type = 0x00;

                //Terminal IP
                ip = m_network.txtTerminalIp.Text.Split('.');
                // Octets are stored in reverse: text a.b.c.d becomes ip[3]=a, ip[2]=b, ip[1]=c,
                // ip[0]=d. Text with fewer than four parts, or a part over 255, throws.
                tx1.Ni.ip = new byte[4];
                tx1.Ni.ip[3] = Convert.ToByte(Convert.ToInt32(ip[0]));
                tx1.Ni.ip[2] = Convert.ToByte(Convert.ToInt32(ip[1]));
                tx1.Ni.ip[1] = Convert.ToByte(Convert.ToInt32(ip[2]));
                tx1.Ni.ip[0] = Convert.ToByte(Convert.ToInt32(ip[3]));

                //Terminal SubNetMask
                ip = m_network.txtSubnetMask.Text.Split('.');
                tx1.Ni.subnet = new byte[4];
                tx1.Ni.subnet[3] = Convert.ToByte(Convert.ToInt32(ip[0]));
                tx1.Ni.subnet[2] = Convert.ToByte(Convert.ToInt32(ip[1]));
                tx1.Ni.subnet[1] = Convert.ToByte(Convert.ToInt32(ip[2]));
                tx1.Ni.subnet[0] = Convert.ToByte(Convert.ToInt32(ip[3]));

                //Terminal Gateway
                ip = m_network.txtGateway.Text.Split('.');
                tx1.Ni.gateway = new byte[4];
                tx1.Ni.gateway[3] = Convert.ToByte(Convert.ToInt32(ip[0]));
                tx1.Ni.gateway[2] = Convert.ToByte(Convert.ToInt32(ip[1]));
                tx1.Ni.gateway[1] = Convert.ToByte(Convert.ToInt32(ip[2]));
                tx1.Ni.gateway[0] = Convert.ToByte(Convert.ToInt32(ip[3]));
            }
            else
            {
                tx1.Ni.type = 0x01;
                tx1.Ni.ip = new byte[4];
                tx1.Ni.subnet = new byte[4];
                tx1.Ni.gateway = new byte[4];
            }

            // Auth and operation modes are sent as the combo indices, so the item order in those
            // combos is the value on the wire.
            tx1.Connect = Convert.ToByte(m_network.cbbAuthMode.SelectedIndex);
            tx1.Work = Convert.ToByte(m_network.cbbOperationMode.SelectedIndex);
            ip = m_network.txtServerIp.Text.Split('.');

            tx1.Si.ip = new byte[4];
            tx1.Si.ip[3] = Convert.ToByte(Convert.ToInt32(ip[0]));
            tx1.Si.ip[2] = Convert.ToByte(Convert.ToInt32(ip[1]));
            tx1.Si.ip[1] = Convert.ToByte(Convert.ToInt32(ip[2]));
            tx1.Si.ip[0] = Convert.ToByte(Convert.ToInt32(ip[3]));
            // The port is parsed as Int16, so values above 32767 throw.
            tx1.Si.port = Convert.ToInt16(m_network.txtServerPort.Text);

            // Anti-passback, user key and limited level are likewise sent as raw combo indices.
            tx1.Passback = Convert.ToByte(m_general.cbbAntipassbackLevel.SelectedIndex);
            tx1.UserKey = Convert.ToByte(m_general.cbbUserKey.SelectedIndex);
            tx1.LimitedLevel = Convert.ToByte(m_general.cbbLimitedLevel.SelectedIndex);

            //MEAL TEXT
            tx1.Name = new byte[32];
            // The text bytes are copied into a fresh 32-byte field, so shorter text leaves the
            // rest zero.
            byte[] temp = Common.GetBytes(m_network.txtMealText.Text);
            Common.memcpy(tx1.Name, 0, temp, 0, temp.Length);

            //스케줄
            sx.bSchedule = m_lock.m_scheduletmp;
            //공휴일
            sx.bHoliday = m_holiday.m_holidaytmp;

            //문 열림 시간 설정
            tx2.DoorOpen = Convert.ToInt32(m_lock.txtDoorSec.Text);
        }

        /// <summary>
        /// Fills the network, general, lock and holiday panels from a read reply; each part is
        /// skipped when its struct is null.
        /// </summary>
        private void GetExpandOption(Terminal_Config_Ex1 tx1, Terminal_Config_Ex2 tx2, Schedule_Config_Ex sx)
        {
            if (tx1 != null)
            {
                // Type 0x01 selects rdbNetMode1 and leaves the address boxes as they were; any
                // other type selects rdbNetMode2 and fills them.
                if (tx1.Ni.type == 0x01)
                {
                    m_network.rdbNetMode1.Checked = true;
                }
                else
                {
                    m_network.rdbNetMode2.Checked = true;
                    // Undoes SetExpandOption's reversed octet order, printing ip[3] first.
                    m_network.txtTerminalIp.Text = string.Format("{0}.{1}.{2}.{3}", tx1.Ni.ip[3], tx1.Ni.ip[2], tx1.Ni.ip[1], tx1.Ni.ip[0]);
                    m_network.txtSubnetMask.Text = string.Format("{0}.{1}.{2}.{3}", tx1.Ni.subnet[3], tx1.Ni.subnet[2], tx1.Ni.subnet[1], tx1.Ni.subnet[0]);
                    m_network.txtGateway.Text = string.Format("{0}.{1}.{2}.{3}", tx1.Ni.gateway[3], tx1.Ni.gateway[2], tx1.Ni.gateway[1], tx1.Ni.gateway[0]);
                }

                // Wire values are used directly as combo indices, and a value past the item count
                // makes the combo throw.
                m_network.cbbAuthMode.SelectedIndex = tx1.Connect;
                m_network.cbbOperationMode.SelectedIndex = tx1.Work;

                m_network.txtServerIp.Text = string.Format("{0}.{1}.{2}.{3}", tx1.Si.ip[3], tx1.Si.ip[2], tx1.Si.ip[1], tx1.Si.ip[0]);
                m_network.txtServerPort.Text = tx1.Si.port.ToString();
                m_network.txtMealText.Text = Common.GetString(tx1.Name);
                m_general.cbbAntipassbackLevel.SelectedIndex = tx1.Passback;
                m_general.cbbUserKey.SelectedIndex = tx1.UserKey;
                m_general.cbbLimitedLevel.SelectedIndex = tx1.LimitedLevel;
            }

            if (sx != null)//스케줄
            {
                // Clone gives the lock and holiday panels their own arrays, so edits there don't
                // change sx, before each panel's refresh call.
                m_lock.m_scheduletmp = (byte[])(sx.bSchedule.Clone());
                m_lock.UpdateSchedule();
                m_holiday.m_holidaytmp = (byte[])(sx.bHoliday.Clone());

                m_holiday.SetHoliday();
            }

            if (tx2 != null)
            {
                // Door-open seconds are shown as received; SetExpandOption parses them back as
                // Int32.
                m_lock.txtDoorSec.Text = tx2.DoorOpen.ToString();
            }
        }


        #endregion

        #region 其他函数


        /// <summary>
        /// 어떤 옵션도 설정되지 않았을때 모든 컨트롤을 비활성화 시킨다.
        /// </summary>
        /// <param name="bStatus">true:활성화</param>
        private void ChangeChildControlStatus(bool bStatus)
        {
            // Only the general, network, lock and holiday panels are toggled; the alarm, meal-time
            // and VOIP panels keep their state.
            m_general.Enabled = bStatus;
            m_network.ChangeControlStatus(bStatus);
            m_lock.Enabled = bStatus;
            m_holiday.Enabled = bStatus;
        }

        private void ChangeControlStatus(bool status)
        {
            // Disables or enables the whole form, buttons included. Requests disable it; reply
            // handlers and the timeout tick re-enable it.
            this.Enabled = status;
        }

        /// <summary>
        /// Packs m_alarm.AlarmList into one buffer, with record i at offset i times the
        /// Alarm_Config size. For example, three 16-byte records give 48 bytes, the third starting
        /// at 32. ExtraDataLen is computed from the same count and size.
        /// </summary>
        private byte[] SetSirenOption()
        {
            int count = m_alarm.AlarmList.Count;
            int len = System.Runtime.InteropServices.Marshal.SizeOf(new Alarm_Config());
            byte[] ret = new byte[count * len];

            for (int i = 0; i < count; i++)
            {
                byte[] temp = DataManager.StructToByte(m_alarm.AlarmList[i]);
                Common.memcpy(ret, i * len, temp, 0, len);
            }

            return ret;
        }

        /// <summary>
        /// Rebuilds m_alarm.AlarmList from a reply payload of nCount fixed-size records, then has
        /// the panel refresh its list.
        /// </summary>
        private void GetSirenOption(byte[] pData, int nCount)
        {
            Alarm_Config alarm = new Alarm_Config();
            int iLen = System.Runtime.InteropServices.Marshal.SizeOf(alarm);

            // Clamp example: a 100-byte payload with 24-byte records holds 4 whole records, so a
            // reported count of 6 is cut to 4; a null payload gives 0.
            int available = (pData == null || iLen <= 0) ? 0 : pData.Length / iLen;
            if (nCount > available)
            {
                nCount = available;
            }

            // The list view and the list are both emptied first, so a reply with zero records
            // clears the siren tab.
            m_alarm.lsvAlarm.Items.Clear();
            m_alarm.AlarmList.Clear();

            for (int i = 0; i < nCount; i++)
            {
                alarm = new Alarm_Config();
                byte[] tempByte = new byte[iLen];
                Common.memcpy(tempByte, 0, pData, i * iLen, iLen);
                alarm = (Alarm_Config)DataManager.ByteToStruct(tempByte, alarm);

                if (m_alarm.AlarmList == null)
                {
                    m_alarm.AlarmList = new List<Alarm_Config>();
                }
                m_alarm.AlarmList.Add(alarm);
            }
            m_alarm.RefreshList();
        }

        #endregion
        #region CallBack
        /// <summary>
        /// Runs when no reply arrived within the timer interval (5000 ms in InitializeComponent).
        /// It stops itself so it fires once per request. It then builds a reply with the last
        /// command, the last Param3[0] and a fixed error code, and feeds it to
        /// Client_onSocketReceive, so the matching handler runs as if that reply had arrived.
        /// </summary>
        private void timer_event_Tick(object sender, EventArgs e)
        {
            timer_event.Stop();
            PACKET_HEADER ph = new PACKET_HEADER();
            ph.Start = SocketManager.START_MARK;
            ph.Command = (byte)(int)m_cmdType;
            ph.ClientID = SystemConfig.CID;
            ph.TerminalID = m_TerminalID;
            ph.Param3[0] = m_cmdPara;
            ph.ErrorCode = Common.GetBytes("1010");
            ph.ExtraDataLen = 0;

            ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
            ph.ExtraCheckSum = 0x00;

            dravalix.datamodel.SocketReceivedInfoEvent re = new dravalix.datamodel.SocketReceivedInfoEvent();
            re.PacketHeader = ph;
            // No ExtraData is assigned to this event.
            Client_onSocketReceive(this, re);
            // Re-enables the form here too, for a handler that skips that step, such as
            // SetConfigEx when Param3[0] matches neither branch.
            ChangeControlStatus(true);
        }
        #endregion

        #region tabcontrol
        /// <summary>
        /// Parses the terminal ID from the item prefix, adapts the general panel and the VOIP tab
        /// to the terminal's model, then reads the options for the current tab.
        /// </summary>
        private void cbbTerminal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cbbTerminal.Text))
            {
                return;
            }
            // Example with tidCipher 4: "0012 : Lobby" gives "0012", which gives 12.
            m_TerminalID = Convert.ToInt32(cbbTerminal.Text.Remove(SystemConfig.ServerConfig.tidCipher));
            Terminal tm = SystemConfig.TerminalInfo.GetTerminal(m_TerminalID);

            // The first six characters of Version are the model string used below; Remove throws
            // if Version is shorter than six characters.
            // The model is the first six characters of the version; a terminal that has never
            // connected has no version yet.
            string version = tm.Version ?? "";
            // For example, version "AC1100v2" gives model "AC1100"; a version of six or fewer
            // characters is used whole.
            string terminalmodel = version.Length > 6 ? version.Remove(6) : version;
            m_general.UpdateControlValue(terminalmodel);

            // The VOIP tab (index 6) is hidden first and shown only for AC7000, AC1100 and GO-C1,
            // compared after trimming and upper-casing; the other listed models keep it hidden
            // like the default.
            this.customTabControl1.Tabs[6].Visible = false;
            switch (terminalmodel.Trim().ToUpper())
            {
                case "AC7000":
                case "AC1100":
                case "GO-C1":
                    this.customTabControl1.Tabs[6].Visible = true;
                    break;
                case "AC1000":

                    break;
                case "AC2100":

                    break;
                case "AC2500":

                    break;
                case "AC2200":

                    break;
                case "AC4000":

                    break;
                case "AC5000":

                    break;
                case "AC5100":

                    break;
                case "AC6000":

                    break;
                default:
                    this.customTabControl1.Tabs[6].Visible = false;
                    break;
            }

            GetTerminalOption();
        }

        /// <summary>
        /// Sends a read for the selected tab. It disables the form and the option panels until a
        /// reply fills them, and starts the timeout timer; the answer comes back through
        /// Client_onSocketReceive.
        /// </summary>
        private void GetTerminalOption()
        {
            if (m_TerminalID <= 0)
            {
                return;
            }
            lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MSG_PLEASEWAIT);// 수신중 입니다...
            ChangeControlStatus(false);


            // Re-enabled on every read; only the VOIP branch below turns it off.
            btnOtherSet.Enabled = true;

            PACKET_HEADER ph = new PACKET_HEADER();
            ph.Start = SocketManager.START_MARK;
            ph.Command = (byte)(int)(m_cmdType = SocketManager.CMD.SEND_CONFIG_EX);
            ph.ClientID = SystemConfig.CID;
            ph.TerminalID = m_TerminalID; ;
            // 0x00 marks a read; it is stored in m_cmdPara for the timeout tick.
            ph.Param3[0] = m_cmdPara = 0x00;
            ph.Param3[1] = 0x01;

            // Tab 0 has no case, so it sends SEND_CONFIG_EX with only Param3[0] and Param3[1] set
            // here.
            switch (this.customTabControl1.SelectedIndex)
            {
                //터미널옵션
                case 1:
                    // Network tab: TCF 0, TCF_Ex1 0xff and Param3[2] = 0.
                    m_tcFlag.TCF = 0x00;
                    ph.Param3[3] = m_tcFlag.TCF;
                    ph.Param3[2] = 0x00;    //EX1 0 EX2 1

                    m_tcFlag.TCF_Ex1 = 0xff;
                    ph.Param3[4] = m_tcFlag.TCF_Ex1;
                    break;
                // The lock case falls through to the holiday case, so both request the sc bit of
                // TCF, an empty Ex1 flag and dooropen in Ex2, with Param3[2] = 1.
                case 2://잠금

                case 3:
                    Terminal_Config_Flag tcf = new Terminal_Config_Flag();
                    tcf.sc = 1;
                    m_tcFlag.SetTerminalConfigFlag(tcf);
                    ph.Param3[3] = m_tcFlag.TCF;

                    ph.Param3[2] = 0x01;
                    Terminal_Config_Flag_Ex1 tcf_ex1 = new Terminal_Config_Flag_Ex1();
                    m_tcFlag.SetTerminalConfigFlag(tcf_ex1);
                    ph.Param3[4] = m_tcFlag.TCF_Ex1;

                    Terminal_Config_Flag_Ex2 tcf_ex2 = new Terminal_Config_Flag_Ex2();
                    tcf_ex2.dooropen = 1;
                    m_tcFlag.SetTerminalConfigFlag(tcf_ex2);
                    ph.Param3[5] = m_tcFlag.TCF_Ex2;
                    break;
                case 4:
                    // Siren reads reuse the header built above with only the command changed.
                    ph.Command = (byte)(int)(m_cmdType = SocketManager.CMD.SEND_SIREN);
                    break;
                case 5:
                    // Meal reads start from a fresh header, so the Param3[1] set above is not
                    // sent.
                    ph = new PACKET_HEADER();
                    ph.Start = SocketManager.START_MARK;
                    ph.Command = (byte)(int)(m_cmdType = SocketManager.CMD.SEND_MEALCONFIG);
                    ph.ClientID = SystemConfig.CID;
                    ph.TerminalID = m_TerminalID; ;

                    ph.Param3[0] = 0x00;
                    break;
                case 6:
                    btnOtherSet.Enabled = false;
                    // VOIP reads also use a fresh header and send it here, returning early so the
                    // shared send below doesn't run a second time.
                    ph = new PACKET_HEADER();
                    ph.Start = SocketManager.START_MARK;
                    ph.Command = (byte)(int)(m_cmdType = SocketManager.CMD.VOIP_CONFIGURATION);
                    ph.ClientID = SystemConfig.CID;
                    ph.TerminalID = m_TerminalID; ;
                    ph.Param3[0] = 0x00;
                    ph.Param3[1] = 0x00;
                    ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
                    ph.ExtraCheckSum = 0x00;

                    dravalix.socket.SocketManager.Client.SendMessage(DataManager.StructToByte(ph), false);

                    ChangeChildControlStatus(false);
                    timer_event.Start();
                    return;
            }

            // The checksum is computed last, over the header as finally built.
            ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
            ph.ExtraCheckSum = 0x00;
            dravalix.socket.SocketManager.Client.SendMessage(DataManager.StructToByte(ph), false);

            ChangeChildControlStatus(false);
            timer_event.Start();
        }

        /// <summary>
        /// Sends the selected tab's values to the terminal and starts the timeout. The form is
        /// disabled first and re-enabled by the reply handler or the tick; exceptions from parsing
        /// panel text reach btnSet_Click.
        /// </summary>
        private void SetTerminalOption()
        {
            lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MSG_PLEASEWAIT);// 수신중 입니다...
            ChangeControlStatus(false);
            switch (this.customTabControl1.SelectedIndex)
            {
                 
               
                case 4:
                    // Siren: Param2 is the record count, the payload is the packed AlarmList, and
                    // ExtraDataLen is the count times the record size; the extra checksum is given
                    // that same length.
                    int count = m_alarm.AlarmList.Count;

                    PACKET_HEADER ph_alarm = new PACKET_HEADER();
                    ph_alarm.Start = SocketManager.START_MARK;
                    ph_alarm.Command = (byte)(int)(m_cmdType = SocketManager.CMD.SEND_SIREN);
                    ph_alarm.ClientID = SystemConfig.CID;
                    ph_alarm.TerminalID = m_TerminalID;
                    ph_alarm.Param2 = count;
                    ph_alarm.Param3[0] = 0x01;
                    ph_alarm.ExtraDataLen = (ushort)(count * System.Runtime.InteropServices.Marshal.SizeOf(new Alarm_Config()));
                    ph_alarm.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph_alarm));

                    byte[] m_ba_extData = SetSirenOption();

                    ph_alarm.ExtraCheckSum = DataManager.GetExtraCheckSum(m_ba_extData, ph_alarm.ExtraDataLen);

                    dravalix.socket.SocketManager.Client.SendMessage(DataManager.StructToByte(ph_alarm), m_ba_extData, false);

                    timer_event.Start();
                    break;
                case 5:
                    PACKET_HEADER ph_meal = new PACKET_HEADER();
                    ph_meal.Start = SocketManager.START_MARK;
                    ph_meal.Command = (byte)(int)(m_cmdType = SocketManager.CMD.SEND_MEALCONFIG);
                    ph_meal.ClientID = SystemConfig.CID;
                    ph_meal.TerminalID = m_TerminalID;
                    ph_meal.Param3[0] = 0x01;
                    ph_meal.ExtraDataLen = (ushort)System.Runtime.InteropServices.Marshal.SizeOf(new Terminal_Meal_Config());
                    // The header checksum is taken here, after all the header fields are set and
                    // before the meal struct is built.
                    ph_meal.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph_meal));

                    Terminal_Meal_Config meal = new Terminal_Meal_Config();

                    // Same H:M~H:M parsing as in btnOtherSet_Click: start in tempHour, end in
                    // tempMin.
                    string[] tempTime = this.m_mealTime.stBreakfast.Text.Split('~');
                    string[] tempHour = tempTime[0].Split(':');
                    string[] tempMin = tempTime[1].Split(':');
                    meal.breakfast.sHour = Convert.ToByte(tempHour[0]);
                    meal.breakfast.sMinute = Convert.ToByte(tempHour[1]);
                    meal.breakfast.eHour = Convert.ToByte(tempMin[0]);
                    meal.breakfast.eMinute = Convert.ToByte(tempMin[1]);

                    tempTime = this.m_mealTime.stLunch.Text.Split('~');
                    tempHour = tempTime[0].Split(':');
                    tempMin = tempTime[1].Split(':');
                    meal.lunch.sHour = Convert.ToByte(tempHour[0]);
                    meal.lunch.sMinute = Convert.ToByte(tempHour[1]);
                    meal.lunch.eHour = Convert.ToByte(tempMin[0]);
                    meal.lunch.eMinute = Convert.ToByte(tempMin[1]);

                    tempTime = this.m_mealTime.stDiner.Text.Split('~');
                    tempHour = tempTime[0].Split(':');
                    tempMin = tempTime[1].Split(':');
                    meal.dinner.sHour = Convert.ToByte(tempHour[0]);
                    meal.dinner.sMinute = Convert.ToByte(tempHour[1]);
                    meal.dinner.eHour = Convert.ToByte(tempMin[0]);
                    meal.dinner.eMinute = Convert.ToByte(tempMin[1]);

                    tempTime = this.m_mealTime.stLateSnack.Text.Split('~');
                    tempHour = tempTime[0].Split(':');
                    tempMin = tempTime[1].Split(':');
                    meal.latesnack.sHour = Convert.ToByte(tempHour[0]);
                    meal.latesnack.sMinute = Convert.ToByte(tempHour[1]);
                    meal.latesnack.eHour = Convert.ToByte(tempMin[0]);
                    meal.latesnack.eMinute = Convert.ToByte(tempMin[1]);

                    tempTime = this.m_mealTime.stSnack.Text.Split('~');
                    tempHour = tempTime[0].Split(':');
                    tempMin = tempTime[1].Split(':');
                    meal.snack.sHour = Convert.ToByte(tempHour[0]);
                    meal.snack.sMinute = Convert.ToByte(tempHour[1]);
                    meal.snack.eHour = Convert.ToByte(tempMin[0]);
                    meal.snack.eMinute = Convert.ToByte(tempMin[1]);

                    meal.month_limit = Convert.ToUInt16(65535);
                    meal.day_limit = Convert.ToByte(255);
                    meal.duplicate = this.m_mealTime.chkDuplicate.Checked ? Convert.ToByte(1) : Convert.ToByte(0);

                    byte[] m_ba_extData_meal = DataManager.StructToByte(meal);

                    ph_meal.ExtraCheckSum = DataManager.GetExtraCheckSum(m_ba_extData_meal);

                    // This overload takes the header struct itself rather than its bytes.
                    dravalix.socket.SocketManager.Client.SendMessage(ph_meal, m_ba_extData_meal, false);
                    timer_event.Start();
                    break;
                case 6:
                    PACKET_HEADER ph_voip = new PACKET_HEADER();
                    ph_voip.Start = SocketManager.START_MARK;
                    ph_voip.Command = (byte)SocketManager.CMD.VOIP_CONFIGURATION;
                    ph_voip.ClientID = SystemConfig.CID;
                    ph_voip.TerminalID = m_TerminalID;

                    ph_voip.Param3[0] = m_cmdPara = 0x01;
                    // The VOIP panel writes its configuration into a 65535-byte buffer;
                    // SendMessage is given ExtraDataLen (320) as the length to send.
                    byte[] extData = new byte[65535];
                    SafeCallMethod.SafeInvoke(this, (l) =>
                    {
                        m_voip.SaveConfiguration(extData);
                    });

                    ph_voip.Param3[1] = 0x00;

                    ph_voip.ExtraDataLen = 320;
                    ph_voip.ExtraCheckSum = DataManager.GetExtraCheckSum(extData);
                    ph_voip.HeaderCheckSum = dravalix.common.converter.DataManager.GetHeaderCheckSum(dravalix.common.converter.DataManager.StructToByte(ph_voip));

                    dravalix.socket.SocketManager.Client.SendMessage(DataManager.StructToByte(ph_voip), extData, ph_voip.ExtraDataLen, false);
                    timer_event.Start();
                    break;

                default:
                    // Tabs 0 to 3, and any index not matched above, send all four config structs;
                    // the Param3 flag bytes differ per tab as in btnOtherSet_Click.
                    Terminal_Config tc = new Terminal_Config();
                    Terminal_Config_Ex1 tx = new Terminal_Config_Ex1();

                    Terminal_Config_Ex2 tx2 = new Terminal_Config_Ex2();
                    Schedule_Config_Ex sx = new Schedule_Config_Ex();

                    int tc_len = Marshal.SizeOf(tc);
                    int tx_len = Marshal.SizeOf(new Terminal_Config_Ex1());
                    int tx2_len = Marshal.SizeOf(new Terminal_Config_Ex2());
                    int sx_len = Marshal.SizeOf(new Schedule_Config_Ex());

                    SetBasicOption(tc);
                    SetExpandOption(tx, tx2, sx);

                    PACKET_HEADER ph = new PACKET_HEADER();
                    ph.Start = SocketManager.START_MARK;
                    ph.Command = (byte)(int)(m_cmdType = SocketManager.CMD.SEND_CONFIG_EX);
                    ph.ClientID = SystemConfig.CID;
                    ph.TerminalID = m_TerminalID;
                    ph.Param3[0] = m_cmdPara = 0x01;

                    //terminal basic or network logical settings flag
                    ph.Param3[2] = 0x1;

                    if (this.customTabControl1.SelectedIndex == 0)
                    {
                        m_tcFlag.TCF = 0xff;    //terminal_confgu_flag
                        ph.Param3[3] = m_tcFlag.TCF;

                        m_tcFlag.TCF_Ex1 = 0x0;  //Terminal_Config_Flag_Ex1
                        Terminal_Config_Flag_Ex1 flagEx1 = new Terminal_Config_Flag_Ex1();
                        flagEx1.idkey = 1;
                        flagEx1.passback = 1;
                        flagEx1.limitedlevel = 1;
                        // The flag struct is converted straight to its byte with
                        // PrimitiveConversion.ToByte, without going through m_tcFlag.
                        ph.Param3[4] = PrimitiveConversion.ToByte<Terminal_Config_Flag_Ex1>(flagEx1);

                        ph.Param3[1] = 0x1;
                    }
                    else if (this.customTabControl1.SelectedIndex == 1)
                    {
                        m_tcFlag.TCF = 0x00;  //terminal_confgu_flag
                        ph.Param3[1] = 0x1;
                        ph.Param3[3] = m_tcFlag.TCF;

                        Terminal_Config_Flag_Ex1 flagEx1 = new Terminal_Config_Flag_Ex1();
                        flagEx1.work = 1;
                        flagEx1.connect = 1;
                        flagEx1.textprint = 1;
                        ph.Param3[4] = PrimitiveConversion.ToByte<Terminal_Config_Flag_Ex1>(flagEx1);
                    }
                    else
                    {
                        Terminal_Config_Flag TCFlag = new Terminal_Config_Flag();
                        TCFlag.sc = 1;
                        ph.Param3[3] = PrimitiveConversion.ToByte<Terminal_Config_Flag>(TCFlag);
                        ph.Param3[4] = 0x0;
                        Terminal_Config_Flag_Ex2 flagEx2 = new Terminal_Config_Flag_Ex2();
                        flagEx2.dooropen = 1;
                        ph.Param3[5] = PrimitiveConversion.ToByte<Terminal_Config_Flag_Ex2>(flagEx2);
                    }

                    ph.ExtraDataLen = (ushort)(tx_len + tx2_len + tc_len + sx_len);

                    // ExtraCheckSum is the sum of the four parts' checksums, added in payload
                    // order.
                    ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
                    ph.ExtraCheckSum = 0;
                    ph.ExtraCheckSum += DataManager.GetExtraCheckSum(DataManager.StructToByte(tx));
                    ph.ExtraCheckSum += DataManager.GetExtraCheckSum(DataManager.StructToByte(tx2));
                    ph.ExtraCheckSum += DataManager.GetExtraCheckSum(DataManager.StructToByte(tc));
                    ph.ExtraCheckSum += DataManager.GetExtraCheckSum(DataManager.StructToByte(sx));

                    // The parts are copied into a 65535-byte buffer at running offsets in the
                    // order tx, tx2, tc, sx, matching SetConfigEx. iStart ends at the payload
                    // size, and the same total is passed to SendMessage as the length.
                    byte[] ba_extData = new byte[65535];
                    //ex1->ex2->tc->sx
                    int iStart = 0;
                    Common.memcpy(ba_extData, iStart, DataManager.StructToByte(tx), 0, tx_len);
                    iStart += tx_len;
                    Common.memcpy(ba_extData, iStart, DataManager.StructToByte(tx2), 0, tx2_len);
                    iStart += tx2_len;
                    Common.memcpy(ba_extData, iStart, DataManager.StructToByte(tc), 0, tc_len);
                    iStart += tc_len;
                    Common.memcpy(ba_extData, iStart, DataManager.StructToByte(sx), 0, sx_len);
                    iStart += sx_len;


                    dravalix.socket.SocketManager.Client.SendMessage(DataManager.StructToByte(ph), ba_extData, tc_len + tx_len + tx2_len + sx_len, false);

                    timer_event.Start();
                    break;
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetTerminalOption();
        }

        /// <summary>
        /// Every tab switch sends a read for the newly selected tab.
        /// </summary>
        private void customTabControl1_SelectedIndexChanged(int index, string name)
        {
            GetTerminalOption();
        }
        #endregion

        private void SetTerminalOptionFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes the handler added in the constructor; a new delegate for the same target and
            // method matches the stored one. Without this, the client would keep calling into the
            // closed form.
            dravalix.socket.SocketManager.Client.onSocketReceive -= new EventHandler<SocketReceivedInfoEvent>(Client_onSocketReceive);
        }
    }
}
