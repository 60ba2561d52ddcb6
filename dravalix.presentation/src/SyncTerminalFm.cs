/*
 * Drives a dialog that lists the terminals from SystemConfig and performs one kind of command on
 * the checked ones. The command is chosen through m_SendType before the form loads, and covers
 * time zones, options, lock and door control, access and audit log retrieval, user download,
 * emergency, Wiegand, card layout, siren or notice, and shift schedules. Load builds the terminal
 * rows and a per-terminal download status entry, then titles the dialog for the command. The
 * Process button validates the selection and dispatches to the matching send routine. Replies
 * arrive through the socket receive event subscribed in the constructor, while retry and close
 * work on the counters, log position and timers that a run leaves behind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using dravalix.common;
using dravalix.common.converter;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.datamodel.option;
using dravalix.datamodel.Out;
using dravalix.presentation.Properties;
using dravalix.socket;
using UNIONCOMM.SDK.UCBioBSP;
using DataManager = dravalix.common.converter.DataManager;
using CMD = dravalix.socket.SocketManager.CMD;

namespace dravalix.presentation.view
{
    public partial class SyncTerminalFm : BasicStyle3Fm
    {
        LogManager log = new LogManager(LogType.Manager);

        private const int TIMER_SYNCH = 234;
        private const int TIMER_ERRFPID = 235;
        private const int TIMER_LOG = 420;
        /// <summary>
        /// These timeouts are 30,000 ms and 10,000 ms, written as 1000 times a number of seconds.
        /// </summary>
        private const int SYNCH_TIMEOUT = 1000 * 30;
        private const int LOG_TIMEOUT = 1000 * 10;
        /// <summary>
        /// Batch limit checked in ProcUserMultiSend. The check compares before incrementing, so one
        /// pass starts up to six terminals, not five.
        /// </summary>
        private const int SEND_USER_COUNT = 5;

        /// <summary>
        /// Command this dialog performs. The caller must set it before the form loads, because both
        /// the terminal filter and the dialog title in Load depend on it.
        /// </summary>
        public CMD m_SendType;
        public int m_procType = 0;   // 목현입실, 목현출실
        /// <summary>
        /// Each entry is parsed with Convert.ToInt32 when it is sent, so it must hold a numeric
        /// user number. Its count becomes m_ProcessCount for user downloads.
        /// </summary>
        public List<string> m_SelectList;   //Syncho 할 User List
        public ListView.CheckedListViewItemCollection m_ListViewItem = null;
        /// <summary>
        /// Maps a checked terminal's numeric ID to its row index in lsvTerminal. It is rebuilt each
        /// time a user download starts.
        /// </summary>
        private Dictionary<int, int> m_SelectTerminalList;
        public PACKET_HEADER m_pHeader;
        public byte[] m_pExtraData;
        public string m_szFilePath
        {
            get;
            set;
        }

        private byte[] ExtraData = new byte[65503];
        /// <summary>
        /// A retry requests logs from m_LogBase up to m_LogCount, so their difference is the number
        /// of logs still outstanding.
        /// </summary>
        private int m_LogCount, m_LogBase;
        public int m_LogType;
        /// <summary>
        /// Date range sent as extra data for period log requests; it is set to null for cursor and
        /// full log requests.
        /// </summary>
        private Access_Date m_accDate;

        private int faceLen;

        //--------USER-------//
        private byte[] FaceData = new byte[131006];

        /// <summary>
        /// Fixed-size buffers for one user record, each d_ field paired with an l_ length field
        /// where one exists. All are allocated once, together with the form.
        /// </summary>
        private byte[] d_Name = new byte[65];
        private byte[] l_Name = new byte[4];

        private byte[] d_Unique = new byte[65];
        private byte[] l_Unique = new byte[4];

        private byte[] d_Post = new byte[31];
        private byte[] l_Post = new byte[4];

        private byte[] d_OptDateLimit = new byte[4];
        private byte[] d_DateLimit = new byte[17];
        private byte[] l_DateLimit = new byte[4];

        private byte[] d_AuthValue = new byte[4];

        private byte[] d_Password = new byte[65];
        private byte[] l_Password = new byte[4];

        private byte[] d_Identify = new byte[4];
        private byte[] d_VerifyLevel = new byte[4];
        private byte[] d_AccessGroup = new byte[5];
        private byte[] d_Notice = new byte[129];
        private byte[] d_IsWideChar = new byte[4];
        private byte[] d_Finger = new byte[20001];
        private byte[] d_Face = new byte[80000];
        private byte[] l_Face = new byte[4];
        private byte[] d_UserType = new byte[4];
        private byte[] l_UserType = new byte[4];
        private byte[] d_Card = new byte[25];
        private byte[] l_Card = new byte[4];
        private byte[] d_Code = new byte[5];
        private byte[] d_blacklist = new byte[4];
        private byte[] d_exceptpassback = new byte[4];
        private byte[] d_Partition = new byte[4];
        private byte[] d_Face1toN = new byte[4];
        private byte[] l_Face1toN = new byte[4];
        private byte[] d_Iris1toN = new byte[4];
        private byte[] l_Iris1toN = new byte[4];
        //--------USER-------//

        private int m_TerminalCheckedIndex = -1;
        /// <summary>
        /// Both indexes are reset to -1 at the start of every Process run. After a user download
        /// pass, m_TerminalCheckedIndex holds the position, within m_SelectTerminalList, of the
        /// last terminal started.
        /// </summary>
        private int m_UserCheckedIndex = -1;
        private readonly object _syncLock = new object();
        /// <summary>
        /// One status entry per listed terminal, keyed by terminal ID. Entries are created in Load
        /// and zeroed again for each terminal when a user download starts.
        /// </summary>
        public Dictionary<int, SENDUSERSTATUS> m_mapTerminalUserDownload = new Dictionary<int, SENDUSERSTATUS>();
        private byte[] d_DuressFinger = new byte[10];
        private byte[] l_DuressFinger = new byte[4];
        public byte[] m_pSynchData = new byte[65000];
        private byte[] m_pTimeZone = new byte[0]; // timezone extra data

        private Dictionary<int, TERMINAL_AUTHTYPE> m_SendTerminalAuthType;
        /// <summary>
        /// Per-terminal timers keyed by terminal ID; btnClose stops and disposes every one and then
        /// empties the map.
        /// </summary>
        public Dictionary<int, System.Windows.Forms.Timer> m_multiSendTimer = new Dictionary<int, System.Windows.Forms.Timer>();
        public int m_ProcessCount;
        private int m_ProcessingCount;
        private int m_SkipCount;
        private int m_TerminalID;
        private int m_UserID;
        private readonly object _multiSendSyncLock = new object();
        private bool fOccurErrorForFingerID;
        private bool fDisplayErrorForFingerID;

        private int m_CardType;
        private int m_ReadType;
        private int m_SerialType;

        private int m_CardDataLen;
        private byte[] m_pCardData;

        public int m_nShiftCount = 0; // write가 완료된 shift개수 체크
        public int m_nSynchLen = 0;
        public int m_nFindIdx = 0;

        private IContainer components;
        private ListViewEx lsvTerminal;
        private Label lblFind;
        private Button btnFind;
        private GroupBox grbTerminal;
        private ColumnHeader column_check;
        private ColumnHeader column_id;
        private ColumnHeader column_name;
        private ColumnHeader column_result;
        private CheckBoxEx chkReAllReceive;
        private CheckBoxEx chkSetPeriod;
        private DateTimePicker dtpStart;
        private DateTimePicker dtpEnd;
        private Label lblFromTo;
        private TextBoxEx txtFind;
        private System.Windows.Forms.Timer timer_sync;
        private System.Windows.Forms.Timer timer_log;
        private System.Windows.Forms.Timer timer_errFpId;
        private PictureBoxEx btnClose;
        private PictureBoxEx btnProcess;
        private ColorButton btnReTry;
        private CheckBoxEx chkPicture;
        private PopupHelpCtrl errorCodeHelper;
        private ColumnHeader column_version;

        /// <summary>
        /// The socket receive handler is attached here, once per form instance, so replies to every
        /// command sent from this dialog reach Client_onSocketReceive.
        /// </summary>
        public SyncTerminalFm()
        {
            InitializeComponent();
            this.Text = "";
            SocketManager.Client.onSocketReceive += new EventHandler<SocketReceivedInfoEvent>(Client_onSocketReceive);
        }



        /// <summary>
        /// Builds one list row and one zeroed SENDUSERSTATUS per terminal, then sorts by the ID
        /// column and titles the form for m_SendType.
        /// </summary>
        private void SyncTerminalFm_Load(object sender, EventArgs e)
        {
            foreach (Terminal terminal in SystemConfig.TerminalInfo.GetTerminals())
            {
                // CSET terminals are left out entirely for door, lock, siren, option and meal
                // commands, so they get neither a row nor a status entry for those runs.
                if (terminal.Type == (int)TerminalType.CSET && ((m_SendType == CMD.SEND_OPENDOOR) || (m_SendType == CMD.TERMINAL_LOCK_CONTROL)))
                    continue;

                //noti and siren
                if (terminal.Type == (int)TerminalType.CSET && (m_SendType == CMD.SEND_SIREN))
                    continue;

                if (terminal.Type == (int)TerminalType.CSET && (m_SendType == CMD.SEND_CONFIG_EX || m_SendType == CMD.SEND_MEALCONFIG))
                    continue;


                // IDs are zero-padded to tidCipher digits; with tidCipher 4, ID 7 shows as 0007. A
                // user download parses the padded text back to 7 with Convert.ToInt32.
                string szID = terminal.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0');
                string szName = terminal.Name;
                string szVersion = terminal.Version;

                // Column 0 holds only the checkbox, so the sub-items fill ID, name, an empty
                // status cell and version, in that order. Other code in this form reads
                // SubItems[1] and SubItems[2] by position.
                ListViewItem item = new ListViewItem();
                // Only terminals whose status value is above COMMERROR start out checked.
                if (terminal.Status > (int)TerminalStatus.COMMERROR)
                    item.Checked = true;
                item.SubItems.Add(szID);
                item.SubItems.Add(szName);
                item.SubItems.Add("");
                item.SubItems.Add(szVersion);
                lsvTerminal.Items.Add(item);

                SENDUSERSTATUS sendUserStatus = new SENDUSERSTATUS();
                sendUserStatus.nProcessingCount = 0;
                sendUserStatus.nUserCheckIndex = 0;
                sendUserStatus.nSkipCount = 0;
                sendUserStatus.nRetryCount = 0;
                // Dictionary.Add throws on a repeated key, so each terminal ID must appear only
                // once in the configuration.
                m_mapTerminalUserDownload.Add(terminal.ID, sendUserStatus);
            }

            lsvTerminal.SortColumn(1);

            switch (m_SendType)
            {
                case CMD.SEND_ACCESSINFO:
                    Text = MultiLanguage.GetText(MultiLanUnique.TDS_TITLE_ACCESSINFOSEND);   //Time Zone
                    btnProcess.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SEND);
                    this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDE_ACCESS_SENDTERMINAL);
                    break;

                case CMD.SEND_CONFIG_EX:
                case CMD.SEND_MEALCONFIG:
                case CMD.SEND_SIREN:
                case CMD.SEND_ALL_NOTICE:
                    Text = MultiLanguage.GetText(MultiLanUnique.TDS_SETUP_TERMINAL);
                    break;

                case CMD.SEND_USER3:
                    // An empty Text means the caller supplied no title, which gives the normal
                    // user download wording. A title set by the caller switches the message to the
                    // blacklist download text instead.
                    if (Text == "")
                    {
                        Text = MultiLanguage.GetText(MultiLanUnique.TDT_USERDOWNLOAD);
                        BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDE_EMPLOYEE_SENDTERMINAL);
                    }
                    else
                    {
                        BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDE_BLACKLIST_DOWNLOAD);
                    }

                    // For user download, the number of steps per terminal is the number of
                    // selected users.
                    m_ProcessCount = m_SelectList.Count;
                    break;

                case CMD.SEND_ACCESSLOG:
                    // Only access log upload shows the full-log, period and picture options; audit
                    // log upload shows just the full-log checkbox.
                    chkReAllReceive.Visible = true;
                    chkSetPeriod.Visible = true;
                    chkPicture.Visible = true;
                    dtpStart.Visible = true;
                    dtpEnd.Visible = true;
                    lblFromTo.Visible = true;
                    chkReAllReceive.Text = MultiLanguage.GetText(MultiLanUnique.TDS_UPLOAD_ALLLOG);
                    Text = MultiLanguage.GetText(MultiLanUnique.TDS_TITLE_ACCESSLOGUPLOAD);
                    btnProcess.Text = MultiLanguage.GetText(MultiLanUnique.TDS_RECEIVE);
                    this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDE_LOG_UPLOAD);
                    break;

                case CMD.NOTIFY_AUDITLOG:
                    chkReAllReceive.Visible = true;
                    chkReAllReceive.Text = MultiLanguage.GetText(MultiLanUnique.TDS_UPLOAD_ALLLOG);
                    Text = MultiLanguage.GetText(MultiLanUnique.TDS_TITLE_AUDITLOGUPLOAD);
                    btnProcess.Text = MultiLanguage.GetText(MultiLanUnique.TDS_RECEIVE);
                    break;

                case CMD.WIEGAND_FORMAT:
                    Text = MultiLanguage.GetText(MultiLanUnique.TDS_SET_WIEGAND_OUT);   //WIEGAND CONFIG
                    this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDE_WIEGAND);
                    break;

                case CMD.SEND_CARDLAYOUT:
                    Text = MultiLanguage.GetText(MultiLanUnique.TDS_TITLE_CARDLAYOUTSEND);
                    this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDE_CARDLAYOUT);
                    break;

                case CMD.SEND_GROUPSHIFT:
                    Text = MultiLanguage.GetText(MultiLanUnique.TDS_GROUP_SHIFT_SETTINGS);   //Access Shift Schedule
                    break;

                case CMD.TERMINAL_LOCK_CONTROL:
                    Text = MultiLanguage.GetText(MultiLanUnique.TDS_SET_TERMINAL_SHUTDOWN);
                    // m_procType 1 selects the lock message and 0 the unlock message; any other
                    // value leaves the message as it was.
                    if (m_procType == 1)
                        BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDE_TERMINALLOCK);
                    else if (m_procType == 0)
                        BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDE_TERMINALUNLOCK);
                    break;

                case CMD.SEND_OPENDOOR:
                    Text = MultiLanguage.GetText(MultiLanUnique.TDT_DOORCONTROL);
                    this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDE_DOORCONTROL);
                    break;

                case CMD.SET_EMERGENCY:
                    Text = MultiLanguage.GetText(MultiLanUnique.TDS_EMERGENCY_REALSE);
                    this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDE_SETEMERGENCY);
                    break;
                case CMD.SEND_WIFI_CONFIG:
                    Text = MultiLanguage.GetText(MultiLanUnique.TDS_SEND_WORKING_TIME);
                    break;
            }
        }


        /// <summary>
        /// Localized labels for the fixed controls. btnProcess gets the send caption here, and Load
        /// gives it the receive caption for access and audit log uploads.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();
            lblFind.Text = MultiLanguage.GetText(MultiLanUnique.TDC_FIND);
            grbTerminal.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SELECT_TERMINAL);
            chkReAllReceive.Text = MultiLanguage.GetText(MultiLanUnique.TDC_CHK_LOGTYPE);
            txtFind.WaterMarkContensText = MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_ID_OR_NAME);
            btnProcess.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SEND);
            btnClose.Text = MultiLanguage.GetText(MultiLanUnique.TDM_CLOSE);
            btnFind.Text = MultiLanguage.GetText(MultiLanUnique.TDC_FIND);
            btnReTry.Text = MultiLanguage.GetText(MultiLanUnique.TDS_RETRY);
            chkSetPeriod.Text = MultiLanguage.GetText(MultiLanUnique.TDC_PERIOD);
            chkPicture.Text = MultiLanguage.GetText(MultiLanUnique.TDC_ATTACH_PICTURE);


            column_check.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MARK_ALLCANCEL);
            column_id.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ID);
            column_name.Text = MultiLanguage.GetText(MultiLanUnique.TDS_NAME);
            column_result.Text = MultiLanguage.GetText(MultiLanUnique.TDS_STATUS);
        }

        public override void InitFont()
        {
            base.InitFont();
            this.Font = Font;
            grbTerminal.Font = Font;
            btnProcess.Font = this.Font;
            btnClose.Font = this.Font;
            btnReTry.Font = this.Font;
        }

        #region Events
        /// <summary>
        /// Resets the run counters, refuses to start when no terminal is checked, and dispatches on
        /// m_SendType. The button stays disabled while a run proceeds, and this method re-enables
        /// it only when nothing was checked.
        /// </summary>
        private void btnProcess_Click(object sender, EventArgs e)
        {
            btnProcess.Enabled = false;   //실현과정에 더이상 실현못하게 비능동화
            btnReTry.Visible = false;

            m_TerminalCheckedIndex = -1;
            m_UserCheckedIndex = -1;
            m_ProcessingCount = 0;
            m_SkipCount = 0;

            if (lsvTerminal.CheckedItems.Count <= 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_NOSELECT)); //Select a terminal to process.
                btnProcess.Enabled = true;
                return;
            }
            switch (m_SendType)
            {
                case CMD.SEND_ACCESSINFO:
                    // Time zone sending uses a fixed step count of 4, unlike user download, where
                    // the count is the number of users.
                    m_ProcessCount = 4;
                    SendTimezoneData();
                    break;
                case CMD.SEND_CONFIG_EX:
                case CMD.SEND_MEALCONFIG:
                    SendOptionData();
                    break;
                case CMD.TERMINAL_LOCK_CONTROL:
                    SendTerminalLockControl();
                    break;
                case CMD.SEND_OPENDOOR:
                    SendDoorOpen();
                    break;
                case CMD.SEND_ACCESSLOG:
                    {
                        // An unchecked all-logs box means cursor logs, and all logs without a
                        // period means every log. With a period, the start must not be after the
                        // end.
                        if (!chkReAllReceive.Checked)
                        {
                            m_LogType = (int)LogType.CursorLogs;
                            m_accDate = null;
                        }
                        else if (!chkSetPeriod.Checked)
                        {
                            m_LogType = (int)LogType.AllLogs;
                            m_accDate = null;
                        }
                        else
                        {
                            // 시간지정 - 시작시간>가야공시간 체크
                            if (dtpStart.Value > dtpEnd.Value)
                            {
                                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_ERR_PERIOD));
                                dtpStart.Focus();
                                return;
                            }
                            m_LogType = (int)LogType.UserPeriodLogs;
                            // Only year, month and day are packed into Access_Date, so the times
                            // of day on both pickers are dropped.
                            m_accDate = new Access_Date
                            {
                                s_year = (ushort)dtpStart.Value.Year,
                                s_mon = (byte)dtpStart.Value.Month,
                                s_day = (byte)dtpStart.Value.Day,
                                e_year = (ushort)dtpEnd.Value.Year,
                                e_mon = (byte)dtpEnd.Value.Month,
                                e_day = (byte)dtpEnd.Value.Day
                            };
                        }

                        GetTerminalAccessLogCount();
                    }
                    break;
                case CMD.NOTIFY_AUDITLOG:
                    // Audit logs support only cursor or full retrieval, with no period.
                    m_LogType = chkReAllReceive.Checked ? (int)LogType.AllLogs : (int)LogType.CursorLogs;
                    GetTerminalAuditLogCount();
                    break;
                case CMD.SEND_USER3:
                    // A finger order shorter than ten characters is replaced by a default
                    // ten-character order before any user is sent.
                    if (SystemConfig.ServerConfig.FingerPrint.fingerOrder.Length < 10)
                        SystemConfig.ServerConfig.FingerPrint.fingerOrder = "0516273849";

                    m_SendTerminalAuthType = new Dictionary<int, TERMINAL_AUTHTYPE>();
                    m_SelectTerminalList = new Dictionary<int, int>();
                    // The key is the numeric terminal ID, parsed back from the padded ID column,
                    // and the value is the row index.
                    for (int i = 0; i < this.lsvTerminal.Items.Count; i++)
                    {
                        if (this.lsvTerminal.Items[i].Checked)
                        {
                            m_SelectTerminalList.Add(Convert.ToInt32(this.lsvTerminal.Items[i].SubItems[1].Text), i);
                        }
                    }

                    //Send all selected terminal at this time.
                    ProcUserMultiSend();
                    break;
                case CMD.SET_EMERGENCY:
                    SendSetEmergency();
                    break;
                case CMD.WIEGAND_FORMAT:
                    SendWiegandFormat();
                    break;
                case CMD.SEND_CARDLAYOUT:
                    // The length is cleared before the layout is built, and the layout is sent
                    // only when MakeCardLayoutData returns 0.
                    m_CardDataLen = 0;
                    if (MakeCardLayoutData() == 0)
                    {
                        SendCardLayoutData();
                    }
                    break;
                case CMD.SEND_SIREN:
                case CMD.SEND_ALL_NOTICE:
                    SendSirenData();
                    break;

                case CMD.SEND_GROUPSHIFT:
                    SendAccessShiftSchedule();
                    break;
            }
        }
        /// <summary>
        /// Starts the user download on the first checked terminals at once. Each terminal gets its
        /// status counters zeroed and its row marked as processing. SendUserData is then queued
        /// through BeginInvoke with the first user in m_SelectList, so this method returns to the
        /// UI thread without waiting. An empty m_SelectList makes the index lookup throw.
        /// </summary>
        private void ProcUserMultiSend()
        {
            var nCount = m_SelectTerminalList.Count;
            //takes from 1st to n-th terminal.

            int blockID = 0;
            int userNo = 0, count = 0;
            for (int i = 0; i < nCount; i++)
            {
                // Keys are terminal IDs taken in m_SelectTerminalList's enumeration order;
                // ElementAt walks the key collection again on each call.
                blockID = m_SelectTerminalList.Keys.ElementAt(i);

                SENDUSERSTATUS sendTerminalInfo = m_mapTerminalUserDownload[blockID];
                if (sendTerminalInfo != null)
                {
                    sendTerminalInfo.nProcessingCount = 0;
                    sendTerminalInfo.nSkipCount = 0;
                    sendTerminalInfo.nUserCheckIndex = 0;
                    sendTerminalInfo.nRetryCount = 0;
                    userNo = Convert.ToInt32(m_SelectList[sendTerminalInfo.nUserCheckIndex]);
                    UpdateTerminalStatus(blockID, Global.strProcessing);

                    UserMultiSendDelegate delSendUserData = new UserMultiSendDelegate(SendUserData);
                    delSendUserData.BeginInvoke(blockID, userNo, null, null);
                }

                // Records the position of the last terminal started in this pass.
                m_TerminalCheckedIndex = i; //max

                // count is compared before it is incremented, so the loop stops after the sixth
                // terminal. With eight checked, positions 0 to 5 start and m_TerminalCheckedIndex
                // ends at 5.
                if (count++ == SEND_USER_COUNT)
                    break;
            }
        }

        /// <summary>
        /// Re-requests the next block of access logs from m_TerminalID, starting at m_LogBase, and
        /// restarts timer_sync. Nothing is sent when m_LogCount does not exceed m_LogBase.
        /// </summary>
        private void btnReTry_Click(object sender, EventArgs e)
        {
            btnReTry.Visible = false;
            if (m_LogCount > m_LogBase)
            {
                // Send AccessLogRequest
                PACKET_HEADER pHeader = new PACKET_HEADER();

                pHeader.Start = SocketManager.START_MARK;
                pHeader.Command = (byte)CMD.SEND_ACCESSLOG;
                pHeader.ClientID = SystemConfig.CID;
                pHeader.TerminalID = m_TerminalID;
                pHeader.Param1 = m_LogBase;

                // Log 전송 시 Log 개수가 64개를 초과할 수 없다.
                // 64개를 초과하여 AccessLog 개수가 리턴될 경우
                // Log 개수를 64개로 제한하여 전송한다.
                if ((m_LogCount - m_LogBase) > 64)
                    pHeader.Param2 = 64;
                else
                    pHeader.Param2 = (byte)(m_LogCount - m_LogBase);

                pHeader.Param3[0] = 2; // version
                pHeader.Param3[1] = (byte)m_LogType;
                // The date range is serialized for every log type but declared in the header only
                // for period requests, with its struct size and checksum. For the other types the
                // header declares a length and checksum of 0.
                byte[] extraData = DataManager.StructToByte(m_accDate);
                if (m_LogType == (int)LogType.UserPeriodLogs)
                {
                    pHeader.ExtraDataLen = (ushort)Marshal.SizeOf(new Access_Date());
                    pHeader.ExtraCheckSum = DataManager.GetExtraCheckSum(extraData);
                }
                else
                {
                    pHeader.ExtraDataLen = 0;
                    pHeader.ExtraCheckSum = 0;
                }

                pHeader.ErrorCode = new byte[4] { 0x30, 0x30, 0x30, 0x30 };
                // The header checksum is computed over the header bytes after every other field is
                // set, so changing any field after this line would make it stale.
                pHeader.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(pHeader));

                SocketManager.Client.SendMessage(DataManager.StructToByte(pHeader), extraData, false);
                // The sync timer is started again only after the request has gone out.
                timer_sync.Start();
            }
        }

        /// <summary>
        /// Stops timer_sync, timer_log, timer_errFpId and every per-terminal timer before closing,
        /// so none of them fires against a closing form.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            timer_sync.Stop();
            timer_sync.Dispose();
            timer_log.Stop();
            timer_log.Dispose();
            timer_errFpId.Stop();

            foreach (System.Windows.Forms.Timer t in m_multiSendTimer.Values)
            {
                t.Stop();
                t.Dispose();
            }
            m_multiSendTimer.Clear();

            Close();
        }

        /// <summary>
        /// Clears earlier selections, then selects every row whose ID or name contains the search
        /// text, and reports when nothing matched. The match is ordinal and case-sensitive, and
        /// empty text matches every row.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            bool bFind = false;


            //뒤집히지 않게 검색.
            for (int i = 0; i < lsvTerminal.Items.Count; i++)
            {
                lsvTerminal.Items[i].Selected = false;
            }


            for (int i = 0; i < lsvTerminal.Items.Count; i++)
            {
                if (lsvTerminal.Items[i].SubItems[1].Text.Contains(txtFind.Text) || lsvTerminal.Items[i].SubItems[2].Text.Contains(txtFind.Text))
                {
                    lsvTerminal.Items[i].Selected = true;
                    // Scrolls the row above the match into view, or row 0 for the first row. A
                    // match at row 5 brings row 4 into view.
                    lsvTerminal.Items[(i == 0) ? 0 : i - 1].EnsureVisible();
                    lsvTerminal.Focus();

                    m_nFindIdx = i + 1;
                    bFind = true;
                }
            }
            if (!bFind)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_NONE_SEARCH_RESULT));
            }
            m_nFindIdx = 0;

        }

        #endregion

    }
}
