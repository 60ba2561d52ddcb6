/*
 * Adds or edits one terminal record in a dialog, writing it to tTerminal and iACUInfo through
 * SocketManager.UDBClient and mirroring it into SystemConfig.TerminalInfo. Load fills the combos
 * in RefreshContent, then either resets the fields and asks the server for a free ID, or loads the
 * cached terminal for TID and its admins. On save, GetDataFromView copies the controls into the d_
 * fields, and Regist or Modify writes them, syncs iTerminalAdmin from the two admin lists, records
 * an audit entry, raises onUpdate and broadcasts the change. The socket handler attached in the
 * constructor is detached on FormClosing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using dravalix.common;
using dravalix.common.converter;
using dravalix.datamodel;
using dravalix.presentation.Properties;
using dravalix.socket;
using dravalix.socket.client;
using dravalix.controls;


namespace dravalix.presentation.view.terminal
{
    /// <summary>
    /// This dialog adds or edits one terminal. The JOB passed in picks ADD or MODIFY behaviour for
    /// loading, saving and labels.
    /// </summary>
    public class InfoTerminalFm_Basic : BasicStyle3Fm_Basic
    {
        /// <summary>
        /// Listeners receive JOB.ADD or JOB.MODIFY and the terminal ID. Regist passes the number
        /// parsed from txtID, and Modify passes the same parsed code it used as the update key.
        /// </summary>
        public delegate void UpdateDelegate(JOB type, int id);

        /// <summary>
        /// Failures of database reads, writes and the Load step are written here, often without any
        /// message to the user.
        /// </summary>
        private LogManager log = new LogManager(LogType.Manager);
        /// <summary>
        /// Used for the audit log entry and for clearing and queuing auto-download commands after a
        /// save.
        /// </summary>
        private DBFunction m_dbFunc = new DBFunction();
        /// <summary>
        /// Used only to broadcast an add or modify to the other clients after the database writes
        /// succeed.
        /// </summary>
        private SocketFunction m_socFunc = new SocketFunction();
        /// <summary>
        /// Set once in the constructor. It decides the labels in InitControlText, whether Load
        /// resets or loads data, which save path btnProcess_Click takes, and whether blank-ID
        /// replies fill txtID.
        /// </summary>
        private JOB m_procType;
        /// <summary>
        /// Eight names written to C_ReaderName0 to C_ReaderName7. SetDataToView copies them from
        /// the cached terminal, and itf_onUpdate replaces the whole array with the one from the
        /// reader dialog.
        /// </summary>
        private String[] d_ReaderName = new String[8];
        /// <summary>
        /// Four names written to C_WiegandName1 to C_WiegandName4, so index 0 goes to column 1,
        /// index 3 to column 4.
        /// </summary>
        private String[] d_WiegandName = new String[4];

        /// <summary>
        /// The zone the clock label shows. It stays null until InitializeData, SetDataToView or
        /// TimezoneSelectedIndex sets it, and localtimer_Tick does nothing while it is null.
        /// </summary>
        private TimeZoneInfo m_timeZoneinfo;

        /// <summary>
        /// Staging values between the controls and the database. GetDataFromView fills them and
        /// Regist and Modify read them. The three function flags are 0 or 1 from their check boxes.
        /// </summary>
        private int d_id,  d_fnwork, d_fnmeal, d_fnschool;
        /// <summary>
        /// Both hold combo positions, not codes: passback 0 to 2 and remote control 0 normal, 1
        /// always open, 2 always closed.
        /// </summary>
        private int d_passback, d_remote;
        /// <summary>
        /// Filled by TimezoneSelectedIndex from the zone chosen in cbbTimezone. d_tzIndex is set
        /// only to 0 there.
        /// </summary>
        private int d_tzUseFlag, d_tzBias, d_tzIndex;
        /// <summary>
        /// Position in cbbInstallType. Value 1 makes Regist and Modify skip queuing an
        /// auto-download.
        /// </summary>
        private int d_installType;
        private int d_softPassback;

        /// <summary>
        /// d_office, d_areain and d_areaout hold only the code part of their combo text. d_regdate
        /// holds 14 digits in yyyyMMddHHmmss form.
        /// </summary>
        private String d_name, d_version, d_office, d_place, d_regdate;
        /// <summary>
        /// d_tzKeyName is a system time zone Id, which SetDataToView later passes to
        /// FindSystemTimeZoneById.
        /// </summary>
        private String d_areain, d_areaout, d_remark, d_tzKeyName;

        /// <summary>
        /// Holds a TerminalType value cast to int, chosen from cbbType's index in GetDataFromView.
        /// It starts at 0 before the first call.
        /// </summary>
        private int d_TerminalType;          

        /// <summary>
        /// This is raised after a successful add or modify, with the terminal ID.
        /// </summary>
        public event UpdateDelegate onUpdate;

        /// <summary>
        /// This is the terminal loaded in modify mode, and the key used when reading its admins.
        /// </summary>
        public int TID { get; set; }

        /// <summary>
        /// The mode is fixed here for the life of the dialog. The socket handler is attached before
        /// Load runs RequestBlankID, so the reply to that request has somewhere to go.
        /// </summary>
        public InfoTerminalFm_Basic(datamodel.JOB type)
        {
            // Controls must exist before the name arrays and the socket subscription, and before
            // any handler can touch them.
            InitializeComponent();
            m_procType = type;

            // Empty strings, rather than null, are written for reader and Wiegand names when no
            // reader settings are made.
            for (int i = 0; i <= 7; i++)
            {
                d_ReaderName[i] = "";
            }

            for (int i = 0; i <= 3; i++)
            {
                d_WiegandName[i] = "";
            }

            // This subscription lives on the shared SocketManager.Client and must be removed in
            // InfoTerminalFm_FormClosing.
            SocketManager.Client.onSocketReceive += new EventHandler<SocketReceivedInfoEvent>(Client_onSocketReceive);
        }

        /// <summary>
        /// Sets every label from MultiLanguage and then styles the title, message and action button
        /// by mode.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();

            lblID.Text = MultiLanguage.GetText(MultiLanUnique.ID_COL);
            lblName.Text = MultiLanguage.GetText(MultiLanUnique.NAME_COL);
            lblBranch.Text = MultiLanguage.GetText(MultiLanUnique.BRANCH);
            lblLocation.Text = MultiLanguage.GetText(MultiLanUnique.LOCATION);
            lblRemark.Text = MultiLanguage.GetText(MultiLanUnique.REMARK);
            lblRegDate.Text = MultiLanguage.GetText(MultiLanUnique.REGDATE);
            lblPassback.Text = MultiLanguage.GetText(MultiLanUnique.PASSBACK);
            lblAreaIn.Text = MultiLanguage.GetText(MultiLanUnique.AREAIN);
            lblAreaOut.Text = MultiLanguage.GetText(MultiLanUnique.AREAOUT);
            lblAbleAdmin.Text = MultiLanguage.GetText(MultiLanUnique.ABLEMGR);
            lblSelectAdmin.Text = MultiLanguage.GetText(MultiLanUnique.SELECTMGR);
            chkWork.Text = MultiLanguage.GetText(MultiLanUnique.WORKONLY);
            chkMeal.Text = MultiLanguage.GetText(MultiLanUnique.MEALONLY);
            chkSchool.Text = MultiLanguage.GetText(MultiLanUnique.SCHOOLONLY);
            lblInstallType.Text = MultiLanguage.GetText(MultiLanUnique.INSTALLTYPE);
            lblType.Text = MultiLanguage.GetText(MultiLanUnique.IClock_Type);
            lblDvrSet.Text = MultiLanguage.GetText(MultiLanUnique.DvrSetting);

            lblRemoteCtrl.Text = MultiLanguage.GetText(MultiLanUnique.REMOTECTRL);
            chkTimezone.Text = MultiLanguage.GetText(MultiLanUnique.TIMEZONE);
            btnClose.ButtonText = MultiLanguage.GetText(MultiLanUnique.CLOSE);
            btnSetReader.ButtonText = MultiLanguage.GetText(MultiLanUnique.BTN2_Reader);
            // Add mode shows the register text on blue button images, modify mode the modify text
            // on green ones. The designer already starts the button blue.
            if (m_procType == JOB.ADD)
            {
                this.Text = MultiLanguage.GetText(MultiLanUnique.NEWTERMINAL);
                BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.INPUT_TERMINAL_REGISTERINFO);
                btnProcess.ButtonText = MultiLanguage.GetText(MultiLanUnique.REGIST);
                btnProcess.BackgroundImage = Resources.bt_blue;
                btnProcess.ButtonDown = Resources.bt_blue_click;
                btnProcess.ButtonUp = Resources.bt_blue;
            }
            else
            {
                this.Text = MultiLanguage.GetText(MultiLanUnique.MODIFYTERMINALINFO);
                BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.INPUT_TERMINAL_MODIFYINFO);
                btnProcess.ButtonText = MultiLanguage.GetText(MultiLanUnique.MODIFY);
                btnProcess.BackgroundImage = Resources.bt_green;
                btnProcess.ButtonDown = Resources.bt_green_click;
                btnProcess.ButtonUp = Resources.bt_green;
                // The ID cannot change when modifying because it is the key of the tTerminal
                // update.
                txtID.Enabled = false;
            }

            lblBasicInfo.Text = MultiLanguage.GetText(MultiLanUnique.BASIC_INFO);
            grbAdmin.Text = MultiLanguage.GetText(MultiLanUnique.MANAGEMENT_ADMIN_ASSIGN);

            lblFunction.Text = MultiLanguage.GetText(MultiLanUnique.FUNCTION);
            lblAntipassback.Text = MultiLanguage.GetText(MultiLanUnique.PASSBACK);
            chkSoftPassback.Text = MultiLanguage.GetText(MultiLanUnique.SOFTPASSBACK);
        }

        /// <summary>
        /// Applies the base font to the form and its three panels, then copies the form font to the
        /// two image buttons.
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();

            // Setting this.Font first lets the two button lines below take the same font from
            // this.Font.
            this.Font = base.Font;
            grbFunction.Font = base.Font;
            grbAntipassback.Font = base.Font;
            grbAdmin.Font = base.Font;

            btnProcess.Font = this.Font;
            btnClose.Font = this.Font;
        }

        /// <summary>
        /// Runs once on Load. The order is fixed: text limits, fixed combo items, RefreshContent
        /// for data-driven combos, then data for the mode.
        /// </summary>
        private void InfoTerminalFm_Load(object sender, EventArgs e)
        {
            // A positive tidCipher limits the ID box to that many digits, so a tidCipher of 6
            // allows at most six characters.
            if (SystemConfig.ServerConfig.tidCipher > 0)
            {
                txtID.MaxLength = SystemConfig.ServerConfig.tidCipher;
            }
            else
            {
                // Nine digits keep the ID within 999999999, the upper bound CheckValidInput
                // enforces, and within Int32. This overrides the designer's MaxLength of 8.
                txtID.MaxLength = 9;
            }
            // These limits match the ones CheckValidInput applies through Common.GetLength.
            // txtLocation's designer limit of 30 is raised to 255 here.
            txtName.MaxLength = 30;
            txtLocation.MaxLength = 255;
            txtRemark.MaxLength = 255;

            // Item order is stored as a number. Passback, install type, remote control and type
            // are all saved as SelectedIndex and restored the same way, so reordering these Add
            // calls changes the meaning of stored rows.
            cbbPassback.Items.Add(MultiLanguage.GetText(MultiLanUnique.AP_ENFORCED));
            cbbPassback.Items.Add(MultiLanguage.GetText(MultiLanUnique.AP_DETECTION));
            cbbPassback.Items.Add(MultiLanguage.GetText(MultiLanUnique.AP_NOUSE));

            // Index 1 (IT_MANDATORY) is the install type that Regist and Modify exclude from the
            // auto-download list.
            cbbInstallType.Items.Add(MultiLanguage.GetText(MultiLanUnique.IT_NORMAL));
            cbbInstallType.Items.Add(MultiLanguage.GetText(MultiLanUnique.IT_MANDATORY));
            // The picker's display format comes from the language text and replaces the format set
            // in InitializeComponent.
            dtpRegDate.CustomFormat = MultiLanguage.GetText(MultiLanUnique.RegFullDate);

            cbbRemoteCtrl.Items.Add(MultiLanguage.GetText(MultiLanUnique.NORAML));
            cbbRemoteCtrl.Items.Add(MultiLanguage.GetText(MultiLanUnique.ALWAYS_OPEN));
            cbbRemoteCtrl.Items.Add(MultiLanguage.GetText(MultiLanUnique.ALWAYS_CLOSED));

            // cbbType index 0, 1 and 2 map to AccessControl, IClock and LocationControl in
            // GetDataFromView and SetDataToView.
            cbbType.Items.Add(MultiLanguage.GetText(MultiLanUnique.AdmissionTerminal));
            cbbType.Items.Add(MultiLanguage.GetText(MultiLanUnique.IClock));
            cbbType.Items.Add(MultiLanguage.GetText(MultiLanUnique.LocationTerminal));

            colAbleID.Text = MultiLanguage.GetText(MultiLanUnique.UID_COL);
            colAbleName.Text = MultiLanguage.GetText(MultiLanUnique.NAME_COL);
            colSelectID.Text = MultiLanguage.GetText(MultiLanUnique.UID_COL);
            colSelectName.Text = MultiLanguage.GetText(MultiLanUnique.NAME_COL);

            // The DVR IP box is filled only by code, from the DVR chosen in cbbDVRID.
            txtDVRIP.Enabled = false;
            // The combos must be filled before InitializeData or RefreshData selects items in them
            // by index or by FindString.
            RefreshContent();
            try
            {
                // Add mode resets the form and requests a free ID; modify mode loads the terminal
                // named by TID.
                if (m_procType == JOB.ADD)
                {
                    InitializeData();
                }
                else if (m_procType == JOB.MODIFY)
                {
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, and the dialog stays open with whatever had been
                // filled before the exception.
                log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Handles every packet the shared socket client reports, but acts only on blank-ID replies
        /// meant for this client while in add mode.
        /// </summary>
        private void Client_onSocketReceive(object sender, SocketReceivedInfoEvent e)
        {
            // Command 200 with Param1 1 is the reply to RequestBlankID. Replies addressed to other
            // client IDs are ignored, and so are replies that arrive in modify mode.
            if (e.PacketHeader.Command == (byte)SocketManager.CMD.REQUEST_BLANKID)
            {
                if (e.PacketHeader.ClientID != SystemConfig.CID)
                {
                    return;
                }

                if (m_procType == JOB.ADD && e.PacketHeader.Param1 == 1)
                {
                    // The text box is written through SafeCallMethod.SafeInvoke so the change is
                    // made on the form's UI thread.
                    SafeCallMethod.SafeInvoke(this, s =>
                    {
                        // Replies fill the ID box zero-padded to tidCipher digits. With tidCipher
                        // 6, a Param2 of 42 shows as "000042".
                        return txtID.Text = e.PacketHeader.Param2.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0');
                    });
                }
            }
        }

        /// <summary>
        /// Fills the branch, area, time zone, DVR and channel combos from SystemConfig and the
        /// system zone list. Load calls it once, before any field is selected.
        /// </summary>
        private void RefreshContent()
        {
            // Scope 1 offers only the "****" entry and the logged-on user's own office. Any other
            // scope lists every branch in BranchInfo.
            if (SystemConfig.LogonInfo.auth.mgrScope == 1)
            {
                cbbBranch.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName("****")));	// 지정 안함
                // The second entry is the logged-on user's office, shown with the same
                // code-and-name formatting as the first.
                cbbBranch.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice)));
                // Setting SelectedIndex raises cbbBranch_SelectedIndexChanged, which rebuilds
                // lsvAble for the chosen branch.
                cbbBranch.SelectedIndex = 0;
            }
            else
            {
                foreach (CodeName codename in SystemConfig.BranchInfo.GetCodeNames())
                {
                    cbbBranch.Items.Add(Common.GetCodeNameString(codename));
                }
                // Selecting index 0 raises cbbBranch_SelectedIndexChanged, so lsvAble is filled
                // for the first branch in the list.
                cbbBranch.SelectedIndex = 0;
            }

            // Both area combos get the same "code : name" items, which GetDataFromView splits and
            // SetDataToView matches with FindString.
            foreach (CodeName code in SystemConfig.AntiPassbackInfo.GetCodeNames())
            {
                cbbAreaIn.Items.Add(string.Format("{0} : {1}", code.Code, code.Name));
                cbbAreaOut.Items.Add(string.Format("{0} : {1}", code.Code, code.Name));
            }

            // Zones are listed by DisplayName only. TimezoneSelectedIndex and SetDataToView map
            // the text back to a zone by that same DisplayName.
            ReadOnlyCollection<TimeZoneInfo> timeList = TimeZoneInfo.GetSystemTimeZones();
            foreach (var lst in timeList)
            {
                cbbTimezone.Items.Add(lst.DisplayName);
            }

            // dvr설정
            // 리스트에서 "안함"
            cbbDVRID.Items.Add(MultiLanguage.GetText(MultiLanUnique.NoSelected));
            // Lists each DVR held in SystemConfig.m_mapDVRInfo in the dictionary's enumeration
            // order, after the "not selected" entry.
            foreach (DvrInfo dvrInfo in SystemConfig.m_mapDVRInfo.Values)
            {
                // Only DVR IDs are listed. cbbDVRID_SelectedIndexChanged parses the text back to
                // look up the IP.
                cbbDVRID.Items.Add(string.Format("{0}", dvrInfo.dvrID));
            }
            // Index 0 is the "not selected" entry, and cbbDVRID_SelectedIndexChanged returns at
            // once for it.
            cbbDVRID.SelectedIndex = 0;

            // There are 17 items: index 0 means no channel and indices 1 to 16 show their own
            // number. SelectedIndex therefore equals the channel number.
            for (int i = 0; i <= 16; i++)
            {
                String str = "";
                if (i == 0)
                {
                    str = string.Format("{0}", MultiLanguage.GetText(MultiLanUnique.NoSelected));
                }
                else
                {
                    str = string.Format("{0}", i);
                }
                cbbDVRCh1.Items.Add(str);
                cbbDVRCh2.Items.Add(str);
            }
            // Both channel combos start at "not selected", which SetDVRInfo stores as channel 0.
            cbbDVRCh1.SelectedIndex = 0;
            cbbDVRCh2.SelectedIndex = 0;
        }

        /// <summary>
        /// Resets every field to the defaults for a new terminal and requests the next free ID.
        /// Load calls it in add mode and btnProcess_Click calls it after each successful Regist.
        /// </summary>
        private void InitializeData()
        {
            // The ID box stays as it is until the server's command 200 reply reaches
            // Client_onSocketReceive.
            RequestBlankID();
            txtName.Text = "";
            // Scope 2 falls back to the first branch; scope 1 writes the user's office code into
            // the combo's SelectedText.
            if (SystemConfig.LogonInfo.auth.mgrScope == 2)
            {
                cbbBranch.SelectedIndex = 0;
            }
            else if (SystemConfig.LogonInfo.auth.mgrScope == 1)
            {
                cbbBranch.SelectedText = SystemConfig.LogonInfo.cOffice;
            }
            // Index 0 is the normal install type, so a new terminal is queued for auto-download by
            // default.
            cbbInstallType.SelectedIndex = 0;
            txtLocation.Text = "";
            // The current time never fails the future-date check in CheckValidInput, which
            // compares with DateTime.Now when the user saves.
            dtpRegDate.Value = DateTime.Now;
            cbbRemoteCtrl.SelectedIndex = 0;

            // Index 0 maps to TerminalType.NORMAL. When the index changes,
            // cbbType_SelectedIndexChanged enables the area combos and soft passback and hides the
            // reader button.
            cbbType.SelectedIndex = 0;

            chkTimezone.Checked = false;
            // FindString returns -1 when the local display name is not listed, which leaves
            // nothing selected.
            cbbTimezone.SelectedIndex = cbbTimezone.FindString(TimeZoneInfo.Local.DisplayName);
            // Selecting the zone above may already have run TimezoneSelectedIndex; this line sets
            // the clock to the local zone in either case.
            m_timeZoneinfo = TimeZoneInfo.Local;

            chkWork.Checked = false;
            chkMeal.Checked = false;
            chkSchool.Checked = false;
            // Index 0 is the first area code, which IsInputNecessityField treats as unset when
            // area fields are required.
            cbbAreaIn.SelectedIndex = 0;
            cbbAreaOut.SelectedIndex = 0;
            chkSoftPassback.Checked = false;
            txtRemark.Text = "";
            // cbbPassback is hidden in InitializeComponent, so this default of index 0 is the
            // passback value saved for a new terminal.
            cbbPassback.SelectedIndex = 0;

            // Admins chosen for the last terminal are returned to lsvAble when the form is reset.
            if (lsvSelect.Items.Count > 0)
            {
                // Each chosen admin is rebuilt as a new item with its ID and name before lsvSelect
                // is cleared.
                for (int i = 0; i < lsvSelect.Items.Count; i++)
                {
                    ListViewItem lvi = new ListViewItem(lsvSelect.Items[i].Text);
                    lvi.SubItems.Add(lsvSelect.Items[i].SubItems[1].Text);
                    lsvAble.Items.Add(lvi);
                }
                lsvSelect.Items.Clear();
            }
        }

        /// <summary>
        /// Loads the terminal named by TID into the form for modify mode. Load calls it once, after
        /// RefreshContent has filled the combos.
        /// </summary>
        private void RefreshData()
        {
            // The terminal is not in the cache, so rows keyed by L_TID are removed from the
            // dependent tables.
            Terminal terminal = SystemConfig.TerminalInfo.GetTerminal(TID);
            if (terminal == null)
            {
                // 단말기 삭제되어 있음
                string sqlQuery = String.Format("where L_TID = {0}", TID);
                // The six deletes share one where clause, so every row for this TID in these
                // tables goes.
                SocketManager.UDBClient.dbRecordDelete("iTerminalAdmin", sqlQuery);
                SocketManager.UDBClient.dbRecordDelete("iCantTerminal", sqlQuery);
                SocketManager.UDBClient.dbRecordDelete("iAccessArea", sqlQuery);
                SocketManager.UDBClient.dbRecordDelete("iAcceptTime", sqlQuery);
                SocketManager.UDBClient.dbRecordDelete("tCmdDown", sqlQuery);
                SocketManager.UDBClient.dbRecordDelete("iZoneInfo", sqlQuery);
            }
            // Fills the controls first, including the branch, whose change rebuilds lsvAble
            // through cbbBranch_SelectedIndexChanged.
            SetDataToView(terminal);
            // lsvAble is built first so that MoveSelectedAdminList can move the matching items,
            // names included, into lsvSelect.
            SetAbleAdminList();
            MoveSelectedAdminList();
        }

        /// <summary>
        /// Copies the controls into the d_ fields that Regist and Modify write. Both call it only
        /// after CheckNecessaryField and CheckValidInput pass.
        /// </summary>
        private void GetDataFromView()
        {
            // CheckValidInput has already accepted the text as a number from 1 to 999999999, so
            // this conversion fits in Int32.
            d_id = Convert.ToInt32(txtID.Text);
            d_name = txtName.Text;
            d_fnwork = chkWork.Checked ? 1 : 0;
            d_fnmeal = chkMeal.Checked ? 1 : 0;
            d_fnschool = chkSchool.Checked ? 1 : 0;
            d_version = "0000";
            // The combo text begins with the code, so the part before the first ':' is the code.
            // For example, "A01 : Lobby" gives "A01".
            d_office = cbbBranch.Text.Split(':')[0].Trim();
            // Location and remark are taken as typed; CheckValidInput has limited both to 255 by
            // Common.GetLength.
            d_place = txtLocation.Text;
            // The date is written as 14 digits, which SetDataToView splits back apart at fixed
            // offsets.
            d_regdate = dtpRegDate.Value.ToString("yyyyMMddHHmmss");
            // The stored value is the item's position in the list: 0 enforced, 1 detection, 2 not
            // used.
            d_passback = cbbPassback.SelectedIndex;
            // The area codes are cut from their combo text the same way as the office code.
            d_areain = cbbAreaIn.Text.Split(':')[0].Trim();
            d_areaout = cbbAreaOut.Text.Split(':')[0].Trim();
            // 0 normal, 1 always open, 2 always closed, in the order Load added the items.
            d_remote = cbbRemoteCtrl.SelectedIndex;
            d_remark = txtRemark.Text;
            // The flag only records the check box. The zone fields below are saved whether or not
            // the box is ticked.
            d_tzUseFlag = chkTimezone.Checked ? 1 : 0;
            // 0 normal, 1 mandatory. Value 1 stops Regist and Modify from queuing an
            // auto-download.
            d_installType = cbbInstallType.SelectedIndex;
            d_softPassback = chkSoftPassback.Checked ? 1 : 0;

            // Any other index leaves d_TerminalType at its previous value.
            if (cbbType.SelectedIndex == 0)
            {
                d_TerminalType = (int)TerminalType.NORMAL;
            }
            else if (cbbType.SelectedIndex == 1)
            {
                d_TerminalType = (int)TerminalType.MCP040;
            }
            else if (cbbType.SelectedIndex == 2)
            {
                d_TerminalType = (int)TerminalType.DUMMY;
            }

            // This refreshes d_tzBias, d_tzIndex and d_tzKeyName from the current combo text, even
            // if the user never changed the zone.
            TimezoneSelectedIndex();
        }

        /// <summary>
        /// Shows a cached terminal in the controls for modify mode. It also copies the reader and
        /// Wiegand names into d_ReaderName and d_WiegandName, so a Modify that never opens the
        /// reader dialog writes back the names already stored.
        /// </summary>
        private void SetDataToView(Terminal t)
        {
            // The ID is shown zero-padded to tidCipher digits, so 42 with tidCipher 6 reads
            // "000042".
            txtID.Text = t.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0');
            txtName.Text = t.Name;
            // Convert.ToBoolean of an int is true for any non-zero value, so a stored 2 still
            // ticks the box.
            chkWork.Checked = Convert.ToBoolean(t.FnWork);
            chkMeal.Checked = Convert.ToBoolean(t.FnMeal);
            chkSchool.Checked = Convert.ToBoolean(t.FnSchool);
            string date = t.RegDate;
            if (date.Length > 0)
            {
                // RegDate is stored as 14 digits in yyyyMMddHHmmss form, as GetDataFromView writes
                // it. The inserts run from right to left, so each offset still counts from the
                // unchanged front of the string. After ':' at 12, ':' at 10, ' ' at 8, '-' at 6
                // and '-' at 4, the text reads yyyy-MM-dd HH:mm:ss, which Convert.ToDateTime can
                // parse. The offsets fit only this layout.
                date = date.Insert(12, ":").Insert(10, ":").Insert(8, " ").Insert(6, "-").Insert(4, "-");
                dtpRegDate.Value = Convert.ToDateTime(date);
            }
            else
            {
                // An empty date shows today's midnight rather than the current time.
                dtpRegDate.Value = DateTime.Today;
            }
            // FindString matches the first item that starts with the office code, for example
            // "B01" matches "B01 : …". No match gives -1, which clears the selection.
            cbbBranch.SelectedIndex = cbbBranch.FindString(t.Office);
            // Passback, install type and remote control are stored as combo positions and restored
            // directly as SelectedIndex.
            cbbPassback.SelectedIndex = t.passback;
            cbbInstallType.SelectedIndex = t.InstallType;
            // The area combos are matched on the stored code, the same prefix search used for the
            // branch.
            cbbAreaIn.SelectedIndex = cbbAreaIn.FindString(t.AreaIn);
            cbbAreaOut.SelectedIndex = cbbAreaOut.FindString(t.AreaOut);
            cbbRemoteCtrl.SelectedIndex = t.RemoteCtrl;
            txtLocation.Text = t.Place;
            txtRemark.Text = t.Remark;
            // A negative flag is stored back as 0. Any non-zero value ticks the box.
            if (t.tzUseFlag < 0)
            {
                t.tzUseFlag = 0;
            }
            chkTimezone.Checked = (t.tzUseFlag == 0 ? 0 : 1) != 0;
            chkSoftPassback.Checked = Convert.ToBoolean(t.SoftPassback);

            // The MCP040 type disables the area combos and soft passback and shows the reader button, the
            // same as cbbType_SelectedIndexChanged does.
            if (t.Type == (int)TerminalType.MCP040)
            {
                cbbType.SelectedIndex = 1;
                cbbAreaIn.Enabled = false;
                cbbAreaOut.Enabled = false;
                chkSoftPassback.Enabled = false;
                btnSetReader.Visible = true;
                
            }
            else
            {
                // A type that is neither NORMAL nor DUMMY here leaves cbbType at its current
                // index.
                if (t.Type == (int)TerminalType.NORMAL)
                {
                    cbbType.SelectedIndex = 0;
                }
                else if (t.Type == (int)TerminalType.DUMMY)
                {
                    cbbType.SelectedIndex = 2;
                }
                // Every non-MCP040 type re-enables the area combos and soft passback and hides the
                // reader button.
                cbbAreaIn.Enabled = true;
                cbbAreaOut.Enabled = true;
                chkSoftPassback.Enabled = true;
                btnSetReader.Visible = false;

            }

            TimeZoneInfo timeZone;
            // An empty key falls back to the local zone's Id, and that Id is also written back
            // into the cached terminal.
            if (string.IsNullOrEmpty(t.tzKeyName))
            {
                timeZone = TimeZoneInfo.Local;
                t.tzKeyName = timeZone.Id;
            }
            // An Id unknown to this machine falls back to the local zone, as TimezoneSelectedIndex
            // does, so the rest of the form is still filled.
            TimeZoneInfo zone;
            try
            {
                zone = TimeZoneInfo.FindSystemTimeZoneById(t.tzKeyName);
            }
            catch (TimeZoneNotFoundException)
            {
                zone = TimeZoneInfo.Local;
            }
            // The clock label shows this zone on the next timer tick.
            m_timeZoneinfo = zone;   

            // When the index changes, cbbTimezone_SelectedIndexChanged runs TimezoneSelectedIndex,
            // which sets the d_tz fields from the shown zone.
            cbbTimezone.SelectedIndex = cbbTimezone.FindString(zone.DisplayName);

            // 리더 정보
            for (int i = 0; i < 8; i++)
            {
                // Copied element by element, so the cached terminal must hold at least eight
                // reader names and four Wiegand names.
                d_ReaderName[i] = t.ReaderName[i];
            }

            for (int i = 0; i < 4; i++)
            {
                d_WiegandName[i] = t.WiegandName[i];
            }

        }

        /// <summary>
        /// Reads the admin IDs stored for TID in iTerminalAdmin and moves each into lsvSelect.
        /// RefreshData calls it after SetAbleAdminList, so lsvAble already holds the candidates.
        /// </summary>
        private void MoveSelectedAdminList()
        {
            // Cleared first so a repeated call does not add the same admins twice.
            lsvSelect.Items.Clear();

            byte ret;
            // One four-byte buffer receives each L_UID, a COL_LONG column, and uidLen receives its
            // returned length.
            byte[] uidBuf = new byte[4];
            byte[] uidLen = new byte[4];

            string sqlQuery = String.Format("where L_TID = {0}", this.TID);
            int uid;
            string Code;

            try
            {
                // dbFetchRead and each dbFetchGet return 0 while a row is available. The loop
                // reads rows until a non-zero return, and only 153 is logged as a failure. The
                // L_UID value lands in uidBuf.
                ret = SocketManager.UDBClient.dbFetchRead("iTerminalAdmin", 1, sqlQuery, new object[] {
		                "L_UID", UDBClient.DefColType.COL_LONG,uidBuf, uidBuf.Length,
		                uidLen,
                        });

                // Each successful dbFetchGet overwrites uidBuf with the next row's L_UID.
                while (ret == 0)
                {
                    ret = SocketManager.UDBClient.dbFetchGet();
                    if (ret == 0)
                    {
                        // BitConverter reads the four bytes in the machine's byte order to get the
                        // user ID.
                        int nuid = BitConverter.ToInt32(uidBuf, 0);
                        uid = nuid;
                        // A stored L_UID of 1234 with uidCipher 8 becomes "00001234", the same
                        // text SetAbleAdminList gave its items.
                        Code = uid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
                        // FindItemWithText returns the first item whose text starts with the given
                        // string. It acts as an exact match here only because both lists pad IDs
                        // to the same uidCipher width. For example, uidCipher 8 and L_UID 1234
                        // give "00001234" on both sides.
                        ListViewItem Find = lsvAble.FindItemWithText(Code);
                        if (lsvAble.Items != null)
                        {
                            lsvAble.Items.Remove(Find);
                        }
                        // The found item is moved, not copied. It was removed from lsvAble just
                        // above, because a ListViewItem that still belongs to one ListView cannot
                        // be added to another. An ID with no match in lsvAble gets a row that
                        // holds the ID alone.
                        if (Find != null)
                        {
                            lsvSelect.Items.Add(Find);
                        }
                        else
                        {
                            lsvSelect.Items.Add(new ListViewItem(Code));
                        }
                    }
                }

                if (ret == (byte)UDBClient.DefRsp.RSP_ERROR)
                {
                    log.Error("[FR:iTerminalAdmin] Fail to get Terminal Admin.!!!");
                }
            }
            finally
            {
                // dbFetchEnd runs even if reading a row throws, so the fetch opened above is
                // always closed.
                SocketManager.UDBClient.dbFetchEnd();
            }
        }

        /// <summary>
        /// Sends a header-only packet asking the server for a free terminal ID. The reply comes
        /// back later through Client_onSocketReceive, not as a return value.
        /// </summary>
        private void RequestBlankID()
        {
            PACKET_HEADER header = new PACKET_HEADER();
            header.Start = SocketManager.START_MARK;
            // Command 200 is the same value Client_onSocketReceive checks on the reply.
            header.Command = (byte)SocketManager.CMD.REQUEST_BLANKID;
            // The server's reply carries this client ID back, and Client_onSocketReceive ignores
            // replies for any other ID.
            header.ClientID = SystemConfig.CID;
            header.Param1 = 1;      // 1:terminal
            header.Param2 = 0;      // sequence No
            header.ExtraDataLen = 0;
            // The checksum is taken after Start, Command, ClientID, Param1, Param2 and
            // ExtraDataLen are set, so all of them count in it. Changing any of those fields after
            // this line would make the checksum stale.
            header.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(header));
            // ExtraCheckSum is still zero when the checksum is computed above, so setting it to 0
            // here leaves the checksum valid.
            header.ExtraCheckSum = 0;
            // The header is converted to bytes a second time so the sent bytes include the
            // checksum just set.
            SocketManager.Client.SendMessage(DataManager.StructToByte(header), false);
        }

        /// <summary>
        /// Rebuilds lsvAble with every employee who may manage terminals and belongs to the branch
        /// shown in cbbBranch. It runs on each cbbBranch index change and from RefreshData.
        /// </summary>
        private void SetAbleAdminList()
        {
            // Admins already in lsvSelect are not checked here, so a rebuild can list an ID that
            // is also chosen.
            lsvAble.Items.Clear();

            string Office, UserID, Authority;

            Dictionary<int, Employee> dic = SystemConfig.EmployeeInfo.GetEmployees();
            // Only employees whose authority is not "****" are considered; a null or empty
            // authority still passes this filter.
            var employee = from c in dic
                           where c.Value.Authority != "****"
                           select new { uid = c.Key, employee = c.Value };

            ListViewItem lvi;
            foreach (var c in employee)
            {
                // The second column holds the user's name from UserInfo, looked up by the employee
                // ID.
                UserID = SystemConfig.UserInfo.GetUser(c.employee.ID).Name;
                Office = c.employee.Office;
                Authority = c.employee.Authority;
                // An empty authority is looked up as "****". Only codes found in AuthorityInfo
                // whose TerminalMgr is set produce a row.
                if (string.IsNullOrEmpty(Authority))
                {
                    Authority = "****";
                }
                CodeName codename = SystemConfig.AuthorityInfo.GetCodeName(Authority);
                if (codename != null)
                {
                    AuthorityItem item = ((AuthorityItem)codename.ExInfo);
                    bool TerminalMgr = item.TerminalMgr;
                    int mgrScope = item.mgrScope;
                    if (TerminalMgr)
                    {
                        // IDs are padded to uidCipher here and in MoveSelectedAdminList. The two
                        // must stay the same width for FindItemWithText to match.
                        string Code = c.employee.ID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
                        // Admins with scope 2 are listed for any branch.
                        if (mgrScope == 2)  // 전체 지점에 대한 관리 권한
                        {
                            lvi = new ListViewItem(Code);
                            lvi.SubItems.Add(UserID);
                            lvi.Text = Code;
                            lsvAble.Items.Add(lvi);
                        }
                        else if (cbbBranch.Text.Remove(cbbBranch.Text.IndexOf(' ')) == "****" || Office == cbbBranch.Text.Remove(cbbBranch.Text.IndexOf(' ')))
                        {
                            lvi = new ListViewItem(Code);
                            lvi.SubItems.Add(UserID);
                            lvi.Text = Code;
                            lsvAble.Items.Add(lvi);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fires every 1000 ms from the moment InitializeComponent creates the enabled timer, and
        /// shows the time in the chosen zone.
        /// </summary>
        private void localtimer_Tick(object sender, EventArgs e)
        {
            if (m_timeZoneinfo != null)
            {
                // The local clock is converted into the chosen zone, including any daylight-saving
                // rule, and shown on each one-second tick.
                DateTime serverTime = System.TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.Local, m_timeZoneinfo);
                // The label uses a fixed yyyy/MM/dd HH:mm:ss format, independent of the language
                // setting.
                lblCurTime.Text = serverTime.ToString("yyyy/MM/dd HH:mm:ss");
            }
        }

        /// <summary>
        /// Runs Regist or Modify by mode. Add mode stays open for the next entry, while modify mode
        /// closes after a successful save.
        /// </summary>
        private void btnProcess_Click(object sender, EventArgs e)
        {
            if (m_procType == JOB.ADD)
            {
                if (Regist())
                {
                    // After a successful add, the form resets and asks for the next blank ID, so
                    // it stays open for further entries.
                    InitializeData();
                }
            }
            else if (m_procType == JOB.MODIFY)
            {
                if (Modify())
                {
                    // Closing raises FormClosing, which detaches the socket handler.
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Adds the terminal in a fixed order: required fields, validation, duplicate check, copy
        /// from view, tTerminal row, iACUInfo row, pause, admin sync, audit, cache, onUpdate,
        /// broadcast and auto-download. It returns false at the first failing step.
        /// </summary>
        private Boolean Regist()
        {
            if (!CheckNecessaryField())
            {
                return false;
            }

            if (!CheckValidInput(JOB.ADD))
            {
                return false;
            }

            // Duplicates are found only in the SystemConfig.TerminalInfo cache, not by reading
            // tTerminal.
            int code = Convert.ToInt32(txtID.Text);
            Terminal t = SystemConfig.TerminalInfo.GetTerminal(code);
            if (t != null)
            {
                // An ID already in the cache stops the add before anything is written.
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.EXISTING_TID));
                return false;
            }

            // The d_ fields are refreshed only after every check has passed.
            GetDataFromView();

            // A new terminal is always written with L_Status 0.
            int status = 0;
            Terminal newTerminal = new Terminal();
            // The count passed here must equal the number of column groups: 21 in this call. Each
            // group is a column name, a type, a value and a byte length, with 4 for Int and
            // Common.GetLength for text. The assignments inside the array fill newTerminal at the
            // same time, so the cached object holds the same values as the written row.
            byte err = SocketManager.UDBClient.dbRecordWrite("tTerminal", 21, new object[] {
				"L_ID",			UDBClient.DefColType.COL_LONG,	 newTerminal.ID = d_id,4,
				"C_Name",		UDBClient.DefColType.COL_VCHAR,	 newTerminal.Name = d_name,Common.GetLength(d_name),
				"L_FnWork",		UDBClient.DefColType.COL_LONG,	 newTerminal.FnWork = d_fnwork,4,
				"L_Fnmeal",		UDBClient.DefColType.COL_LONG,	 newTerminal.FnMeal= d_fnmeal,4,
				"L_Fnschool",	UDBClient.DefColType.COL_LONG,	 newTerminal.FnSchool  = d_fnschool,4,
				"C_Office",		UDBClient.DefColType.COL_VCHAR,	 newTerminal.Office = d_office,Common.GetLength(d_office),
				"L_Passback",	UDBClient.DefColType.COL_LONG,	 newTerminal.passback = d_passback,4,
				"L_InstallType",UDBClient.DefColType.COL_LONG,	 newTerminal.InstallType = d_installType,4,
				"C_AreaIn",		UDBClient.DefColType.COL_CHAR, newTerminal.AreaIn = d_areain,Common.GetLength(d_areain),
				"C_AreaOut",	UDBClient.DefColType.COL_CHAR, newTerminal.AreaOut = d_areaout,Common.GetLength(d_areaout),
				"L_RemoteCtrl",	UDBClient.DefColType.COL_LONG,	 newTerminal.RemoteCtrl = d_remote,4,
				"C_Regdate",	UDBClient.DefColType.COL_CHAR, newTerminal.RegDate = d_regdate,Common.GetLength(d_regdate),
				"C_Place",		UDBClient.DefColType.COL_VCHAR,	 newTerminal.Place = d_place,Common.GetLength(d_place),
				"C_Remark",		UDBClient.DefColType.COL_CHAR,	 newTerminal.Remark = d_remark,Common.GetLength(d_remark),
				"L_tzUseFlag",	UDBClient.DefColType.COL_LONG,	 newTerminal.tzUseFlag = d_tzUseFlag,4,
				"L_tzBias",		UDBClient.DefColType.COL_LONG,	 newTerminal.tzBias = d_tzBias,4,
				"L_tzIndex",	UDBClient.DefColType.COL_LONG,	 newTerminal.tzIndex = d_tzIndex,4,
				"C_tzKeyName",	UDBClient.DefColType.COL_VCHAR,	 newTerminal.tzKeyName = d_tzKeyName,
                                                                Common.GetLength(d_tzKeyName),
				"L_Status",		UDBClient.DefColType.COL_LONG,	 newTerminal.Status = status,4,
				"L_SoftPassback",UDBClient.DefColType.COL_LONG,       newTerminal.SoftPassback = d_softPassback,4,
                "L_Type",        UDBClient.DefColType.COL_LONG,       newTerminal.Type = d_TerminalType,4,
			});

            // A failed tTerminal write leaves the cache untouched and keeps the form's input for
            // another try.
            if (err != 0)
            {
                log.Error("[W:tTerminal] : Fail to Regist Terminal");
                MessageBoxEx.Show("[W:tTerminal] : Fail to Regist Terminal");
                return false;
            }

            // There are 13 columns here: L_TID, eight reader names and four Wiegand names. The
            // reader arrays must hold at least 8 and 4 entries.
            err = SocketManager.UDBClient.dbRecordWrite("iACUInfo", 13, new object[] {
                "L_TID",			UDBClient.DefColType.COL_LONG,	 newTerminal.ID = d_id,4,
				"C_ReaderName0",	UDBClient.DefColType.COL_VCHAR,	 newTerminal.ReaderName[0] = d_ReaderName[0],Common.GetLength(d_ReaderName[0]),
				"C_ReaderName1",	UDBClient.DefColType.COL_VCHAR,	 newTerminal.ReaderName[1] = d_ReaderName[1],Common.GetLength(d_ReaderName[1]),
				"C_ReaderName2",	UDBClient.DefColType.COL_VCHAR,	 newTerminal.ReaderName[2] = d_ReaderName[2],Common.GetLength(d_ReaderName[2]),
				"C_ReaderName3",	UDBClient.DefColType.COL_VCHAR,	 newTerminal.ReaderName[3] = d_ReaderName[3],Common.GetLength(d_ReaderName[3]),
				"C_ReaderName4",	UDBClient.DefColType.COL_VCHAR,	 newTerminal.ReaderName[4] = d_ReaderName[4],Common.GetLength(d_ReaderName[4]),
				"C_ReaderName5",	UDBClient.DefColType.COL_VCHAR,	 newTerminal.ReaderName[5] = d_ReaderName[5],Common.GetLength(d_ReaderName[5]),
                "C_ReaderName6",	UDBClient.DefColType.COL_VCHAR,	 newTerminal.ReaderName[6] = d_ReaderName[6],Common.GetLength(d_ReaderName[6]),
                "C_ReaderName7",	UDBClient.DefColType.COL_VCHAR,	 newTerminal.ReaderName[7] = d_ReaderName[7],Common.GetLength(d_ReaderName[7]),

                "C_WiegandName1",	UDBClient.DefColType.COL_VCHAR,	 newTerminal.WiegandName[0] = d_WiegandName[0],Common.GetLength(d_WiegandName[0]),
				"C_WiegandName2",	UDBClient.DefColType.COL_VCHAR,	 newTerminal.WiegandName[1] = d_WiegandName[1],Common.GetLength(d_WiegandName[1]),
				"C_WiegandName3",	UDBClient.DefColType.COL_VCHAR,	 newTerminal.WiegandName[2] = d_WiegandName[2],Common.GetLength(d_WiegandName[2]),
				"C_WiegandName4",	UDBClient.DefColType.COL_VCHAR,	 newTerminal.WiegandName[3] = d_WiegandName[3],Common.GetLength(d_WiegandName[3])
			});

            if (err != 0)
            {
                log.Error("[W:iACUInfo] : Fail to Regist ACUInfo");
                MessageBoxEx.Show("[W:iACUInfo] : Fail to Regist ACUInfo");
                return false;
            }

            if (err == 0)
            {
                // This blocks the UI thread for 500 ms when dbType is 1 and 100 ms otherwise,
                // before the admin rows are written.
                if (SocketManager.UDBClient.dbType == (int)UDBClient.DefDB.DB_ACCESS)
                {
                    System.Threading.Thread.Sleep(500);
                }
                else
                {
                    System.Threading.Thread.Sleep(100);
                }

                // Admin rows for the new ID are written from lsvSelect, and IDs still in lsvAble
                // have their rows removed.
                RefreshTerminalAdmin();

                // The audit entry records the ID zero-padded to tidCipher digits.
                m_dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL, LOG.DETAIL_INFOMATION, LOG.PROC_INSERT, d_id.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), string.Empty);

                // The terminal is cached and sorted before onUpdate fires, so listeners find it in
                // TerminalInfo.
                SystemConfig.TerminalInfo.Add(newTerminal);
                SystemConfig.TerminalInfo.Sort();

                if (onUpdate != null)
                {
                    // The ID is parsed again from txtID, which gives the same number as d_id.
                    onUpdate(JOB.ADD, int.Parse(this.txtID.Text));
                }

                // 다른 업무에 연동하기 위함
                this.m_socFunc.BroadcastClientModify(JOB.JOB_LOG_TERMINAL, JOB.ADD, d_id);

                // Any queued auto-download for this ID is cleared first. A new one is queued only
                // when the install type is not index 1.
                m_dbFunc.DeleteAutoDownCommand(JOB.JOB_LOG_TERMINAL, code);
                if (d_installType != 1)
                {
                    m_dbFunc.InsertAutoDownList(JOB.JOB_LOG_TERMINAL, JOB.ADD, d_id, "", d_office);
                }

                // The success message is shown last, after the cache, listeners and auto-download
                // queue are updated.
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.REGIST_DONE)
                                    , "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }
            log.Error("[W:tTerminal] : Fail to Regist Terminal");
            MessageBoxEx.Show("[W:tTerminal] : Fail to Regist Terminal");
            return false;
        }

        /// <summary>
        /// Updates the terminal in the same order as Regist but with an update keyed by the ID.
        /// txtID is disabled in modify mode, so the key is the loaded terminal's ID.
        /// </summary>
        private Boolean Modify()
        {
            if (!CheckNecessaryField())
            {
                return false;
            }

            if (!CheckValidInput(JOB.MODIFY))
            {
                return false;
            }

            string sqlQuery;
            int code = Convert.ToInt32(txtID.Text);
            // The terminal must still be in the cache for the update to run.
            Terminal t = SystemConfig.TerminalInfo.GetTerminal(code);
            // The terminal is missing from the cache. Its dependent rows are deleted, and the
            // method still returns true, so the dialog closes.
            if (t == null)
            {
                // The user is told the terminal no longer exists before its dependent rows are
                // deleted.
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.NONEXISTING_T));
                sqlQuery = String.Format("where L_TID = {0}", code);
                SocketManager.UDBClient.dbRecordDelete("iTerminalAdmin", sqlQuery);
                SocketManager.UDBClient.dbRecordDelete("iCantTerminal", sqlQuery);
                SocketManager.UDBClient.dbRecordDelete("iAccessArea", sqlQuery);
                SocketManager.UDBClient.dbRecordDelete("iAcceptTime", sqlQuery);
                SocketManager.UDBClient.dbRecordDelete("tCmdDown", sqlQuery);
            }
            else
            {
                // GetDataFromView runs only when the terminal exists, so the missing-terminal path
                // writes nothing to tTerminal.
                GetDataFromView();
                // For install type index 1, pending rows in tAutoDown and tCommandDown are
                // removed. Nothing new is queued further down.
                if (d_installType == 1)
                {
                    sqlQuery = String.Format("Delete from tAutoDown where L_TID = {0}", code);
                    SocketManager.UDBClient.dbExecuteQuery(sqlQuery);
                    sqlQuery = String.Format("Delete from tCommandDown where L_TID = {0}", code);
                    SocketManager.UDBClient.dbExecuteQuery(sqlQuery);
                }
                // Both updates below use this ID as their key; iACUInfo uses L_TID instead of
                // L_ID.
                sqlQuery = String.Format("where L_ID = {0}", code);

                // There are 19 columns here. Unlike the insert, L_ID and L_Status are left out, so
                // the update never changes the terminal ID or its status.
                byte err = SocketManager.UDBClient.dbRecordUpdate("tTerminal", 19, sqlQuery, new object[] {
					"C_Name",		UDBClient.DefColType.COL_VCHAR,	t.Name = d_name,Common.GetLength(d_name),
					"L_FnWork",		UDBClient.DefColType.COL_LONG,	 t.FnWork = d_fnwork,4,
					"L_Fnmeal",		UDBClient.DefColType.COL_LONG,	 t.FnMeal= d_fnmeal,4,
					"L_Fnschool",	UDBClient.DefColType.COL_LONG,	 t.FnSchool  = d_fnschool,4,
					"C_Office",		UDBClient.DefColType.COL_VCHAR,	 t.Office = d_office,Common.GetLength(d_office),
					"L_Passback",	UDBClient.DefColType.COL_LONG,	 t.passback = d_passback,4,
					"L_InstallType",UDBClient.DefColType.COL_LONG,	 t.InstallType = d_installType,4,
					"C_AreaIn",		UDBClient.DefColType.COL_CHAR, t.AreaIn = d_areain,Common.GetLength(d_areain),
					"C_AreaOut",	UDBClient.DefColType.COL_CHAR, t.AreaOut = d_areaout,Common.GetLength(d_areaout),
					"L_RemoteCtrl",	UDBClient.DefColType.COL_LONG,	 t.RemoteCtrl = d_remote,4,
					"C_Regdate",	UDBClient.DefColType.COL_CHAR, t.RegDate = d_regdate,Common.GetLength(d_regdate),
					"C_Place",		UDBClient.DefColType.COL_VCHAR,	 t.Place = d_place,Common.GetLength(d_place),
					"C_Remark",		UDBClient.DefColType.COL_CHAR,	 t.Remark = d_remark,Common.GetLength(d_remark),
					"L_tzUseFlag",	UDBClient.DefColType.COL_LONG,	 t.tzUseFlag = d_tzUseFlag,4,
					"L_tzBias",		UDBClient.DefColType.COL_LONG,	 t.tzBias = d_tzBias,4,
					"L_tzIndex",	UDBClient.DefColType.COL_LONG,	 t.tzIndex = d_tzIndex,4,
					"C_tzKeyName",	UDBClient.DefColType.COL_VCHAR,	 t.tzKeyName = d_tzKeyName,
                                                                    Common.GetLength(d_tzKeyName),
                    "L_SoftPassback",UDBClient.DefColType.COL_LONG,       t.SoftPassback = d_softPassback,4,
                    "L_Type",        UDBClient.DefColType.COL_LONG,       t.Type = d_TerminalType,4,

				});

                // A failed update is only logged; no message box is shown, and the dialog stays
                // open.
                if (err != 0)
                {
                    log.Error("[U:tTerminal] : Fail to Modify Terminal");
                    return false;
                }

                sqlQuery = String.Format("where L_TID = {0}", code);
                // There are 12 columns here: the same reader and Wiegand names as the insert,
                // without L_TID, which serves as the key in sqlQuery.
                err = SocketManager.UDBClient.dbRecordUpdate("iACUInfo", 12, sqlQuery, new object[] {
					"C_ReaderName0",	UDBClient.DefColType.COL_VCHAR,	 t.ReaderName[0] = d_ReaderName[0],Common.GetLength(d_ReaderName[0]),
					"C_ReaderName1",	UDBClient.DefColType.COL_VCHAR,	 t.ReaderName[1] = d_ReaderName[1],Common.GetLength(d_ReaderName[1]),
					"C_ReaderName2",	UDBClient.DefColType.COL_VCHAR,	 t.ReaderName[2] = d_ReaderName[2],Common.GetLength(d_ReaderName[2]),
					"C_ReaderName3",	UDBClient.DefColType.COL_VCHAR,	 t.ReaderName[3] = d_ReaderName[3],Common.GetLength(d_ReaderName[3]),
					"C_ReaderName4",	UDBClient.DefColType.COL_VCHAR,	 t.ReaderName[4] = d_ReaderName[4],Common.GetLength(d_ReaderName[4]),
					"C_ReaderName5",	UDBClient.DefColType.COL_VCHAR,	 t.ReaderName[5] = d_ReaderName[5],Common.GetLength(d_ReaderName[5]),
                    "C_ReaderName6",	UDBClient.DefColType.COL_VCHAR,	 t.ReaderName[6] = d_ReaderName[6],Common.GetLength(d_ReaderName[6]),
                    "C_ReaderName7",	UDBClient.DefColType.COL_VCHAR,	 t.ReaderName[7] = d_ReaderName[7],Common.GetLength(d_ReaderName[7]),

                    "C_WiegandName1",	UDBClient.DefColType.COL_VCHAR,	 t.WiegandName[0] = d_WiegandName[0],Common.GetLength(d_WiegandName[0]),
					"C_WiegandName2",	UDBClient.DefColType.COL_VCHAR,	 t.WiegandName[1] = d_WiegandName[1],Common.GetLength(d_WiegandName[1]),
					"C_WiegandName3",	UDBClient.DefColType.COL_VCHAR,	 t.WiegandName[2] = d_WiegandName[2],Common.GetLength(d_WiegandName[2]),
					"C_WiegandName4",	UDBClient.DefColType.COL_VCHAR,	 t.WiegandName[3] = d_WiegandName[3],Common.GetLength(d_WiegandName[3])
				});

                if (err != 0)
                {
                    log.Error("[U:iACUInfo] : Fail to Modify ACUInfo");
                    return false;
                }

                // The steps from here match Regist's, with MODIFY in the audit entry, the callback
                // and the broadcast.
                if (err == 0)
                {
                    if (SocketManager.UDBClient.dbType == (int)UDBClient.DefDB.DB_ACCESS)
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(100);
                    }

                    // Admin rows are synced from the two lists with the ID in txtID, as in Regist.
                    RefreshTerminalAdmin();
                    m_dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL,
                       LOG.DETAIL_INFOMATION, LOG.PROC_MODIFY, this.txtID.Text.PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), string.Empty);

                    // The cache is updated before onUpdate fires and before the change is
                    // broadcast.
                    SystemConfig.TerminalInfo.Update(t);
                    if (onUpdate != null)
                    {
                        // Listeners receive the parsed ID, not the padded text.
                        onUpdate(JOB.MODIFY, code);
                    }
                    // 다른 업무에 연동하기 위함
                    this.m_socFunc.BroadcastClientModify(JOB.JOB_LOG_TERMINAL, JOB.MODIFY, code);

                    if (d_installType != 1)
                    {
                        // The branch code is parsed again from the combo, the same way as
                        // d_office.
                        m_dbFunc.InsertAutoDownList(JOB.JOB_LOG_TERMINAL, JOB.MODIFY, code, "****", cbbBranch.Text.Split(':')[0].Trim());
                    }

                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MODIFY_DONE)
                                        , "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    log.Error("[U:tTerminal] : Fail to Modify Terminal");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Closes without saving; FormClosing still detaches the socket handler.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Checks the typed values for the given job and shows the first problem found. ADD and
        /// MODIFY share every check, while DELETE checks only the ID.
        /// </summary>
        private Boolean CheckValidInput(JOB type)
        {
            switch (type)
            {
                case JOB.ADD:
                case JOB.MODIFY:
                    // The ID must be numeric and between 1 and 999999999.
                    if (!Common.IsNumeric(txtID.Text) || Convert.ToInt32(txtID.Text) <= 0 || Convert.ToInt32(txtID.Text) > 999999999)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.WRONG_TID));
                        return false;
                    }
                    else if (string.IsNullOrEmpty(txtName.Text))
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.INPUT_TERMINAL_NAME));
                        return false;
                    }
                    else if (Common.GetLength(txtName.Text) > 30)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.EXCEED_TLENGTH));
                        txtName.Focus();
                        return false;
                    }
                    else if (Common.GetLength(txtLocation.Text) > 255)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.EXCEED_TLENGTH));
                        txtLocation.Focus();
                        return false;
                    }
                    else if (Common.GetLength(txtRemark.Text) > 255)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.EXCEED_TLENGTH));
                        txtRemark.Focus();
                        return false;
                    }
                    else if (dtpRegDate.Value > DateTime.Now)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.REGDATE_F_FUTURE));
                        dtpRegDate.Focus();
                        return false;
                    }
                    break;

                // A delete needs only a valid ID, checked the same way as above.
                case JOB.DELETE:
                    if (!Common.IsNumeric(txtID.Text) || Convert.ToInt32(txtID.Text) <= 0 || Convert.ToInt32(txtID.Text) > 999999999)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.WRONG_TID));
                        return false;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// This syncs iTerminalAdmin for this terminal with the two lists. Every ID in lsvAble has
        /// its row deleted, and every ID in lsvSelect gets a row if none exists. IDs in neither
        /// list are left as they are.
        /// </summary>
        private Boolean RefreshTerminalAdmin()
        {
            int cnt_gm, tran_tid, term_admin, tmp_uid;
            string sqlQuery;
            byte err;

            // Both loops use this ID as L_TID; validation earlier made it numeric.
            tran_tid = Convert.ToInt32(txtID.Text);
            cnt_gm = lsvAble.Items.Count;

            // Every ID left in lsvAble has its row for this terminal deleted, whether or not it
            // was ever assigned.
            for (int i = 0; i < cnt_gm; i++)
            {	// 단말기의 UID 를 삭제함
                // The first column holds the zero-padded user ID, for example "00001234", which
                // parses to 1234.
                tmp_uid = Convert.ToInt32(lsvAble.Items[i].SubItems[0].Text);//구성원에 대한 ID

                // The delete is narrowed to one terminal and one user, so other terminals keep
                // their admins.
                sqlQuery = String.Format("where L_TID = {0} and L_UID = {1}", tran_tid, tmp_uid);
                err = SocketManager.UDBClient.dbRecordDelete("iTerminalAdmin", sqlQuery);
                // Only a return of 153 stops the loop. Any other non-zero return is passed over.
                if (err == (byte)UDBClient.DefRsp.RSP_ERROR)
                {
                    log.Error("[D:iTerminalAdmin] Fail to delete admin.!!!");
                    return false;
                }
            }

            byte[] L_TID_Buf = new byte[4];
            byte[] L_UID_Buf = new byte[4];

            // Every ID in lsvSelect is checked for an existing row before one is written, so a
            // re-save adds no duplicates.
            cnt_gm = lsvSelect.Items.Count;
            for (int i = 0; i < cnt_gm; i++)
            {	// 단말기의 UID 를 등록함
                tmp_uid = Convert.ToInt32(lsvSelect.Items[i].SubItems[0].Text);//구성원에 대한 ID

                sqlQuery = String.Format("where L_TID = {0} and L_UID = {1}", tran_tid, tmp_uid);
                err = SocketManager.UDBClient.dbRecordRead("iTerminalAdmin", 1, sqlQuery, new object[] {
					"L_TID",UDBClient.DefColType.COL_LONG,L_TID_Buf,4,
					L_UID_Buf
				});

                if (err == (byte)UDBClient.DefRsp.RSP_ERROR)
                {
                    log.Error("[R:iTerminalAdmin] Fail to get Terminal admin.!!!");
                    return false;
                }
                else if (err == 1)
                {	// reocrd not exist

                    // Only the two key columns are written, for two column groups in all.
                    err = SocketManager.UDBClient.dbRecordWrite("iTerminalAdmin", 2, new object[] {
						"L_TID",UDBClient.DefColType.COL_LONG,tran_tid,4,
						"L_UID",UDBClient.DefColType.COL_LONG,tmp_uid,4
					});
                    if (err == (byte)UDBClient.DefRsp.RSP_ERROR)
                    {
                        log.Error("[W:iTerminalAdmin] Fail to write Terminal admin.!!!");
                        return false;
                    }
                }
            }
            // Reached only when no read, write or delete returned the error code.
            return true;
        }

        /// <summary>
        /// Rebuilds the candidate list for the newly shown branch; lsvSelect is left as it is.
        /// </summary>
        private void cbbBranch_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetAbleAdminList();
        }

        /// <summary>
        /// Keeps m_timeZoneinfo and the d_tz fields in step with the chosen zone.
        /// </summary>
        private void cbbTimezone_SelectedIndexChanged(object sender, EventArgs e)
        {
            TimezoneSelectedIndex();
        }

        /// <summary>
        /// Maps the combo text to a system zone and sets m_timeZoneinfo, d_tzBias, d_tzIndex and
        /// d_tzKeyName from it. GetDataFromView calls it too, so the saved values match the text
        /// shown.
        /// </summary>
        private void TimezoneSelectedIndex()
        {
            // Zones are matched by DisplayName, the same text RefreshContent put in the combo.
            foreach (TimeZoneInfo tempTimeZone in TimeZoneInfo.GetSystemTimeZones())
            {
                if (cbbTimezone.Text == tempTimeZone.DisplayName)
                {
                    m_timeZoneinfo = tempTimeZone;
                    // When the current item is the first with this display name, the index does
                    // not change and SelectedIndexChanged is not raised again.
                    cbbTimezone.SelectedIndex = cbbTimezone.FindString(tempTimeZone.DisplayName);
                    // The bias is minus the zone's base offset in minutes. UTC+09:00 gives -540
                    // and UTC-05:00 gives 300. BaseUtcOffset ignores daylight saving, so the
                    // stored bias never includes it. The clock label, in contrast, uses
                    // ConvertTime, which does apply it.
                    d_tzBias = (Int32)(-m_timeZoneinfo.BaseUtcOffset.TotalMinutes);
                    d_tzIndex = 0;
                    // The zone's Id, not its display name, is saved as the key SetDataToView later
                    // looks up.
                    d_tzKeyName = tempTimeZone.Id;
                    return;
                }
            }

            // If no display name matches, for example when the combo is empty, the local zone is
            // used.
            m_timeZoneinfo = TimeZoneInfo.Local;
            cbbTimezone.SelectedIndex = cbbTimezone.FindString(m_timeZoneinfo.DisplayName);
            d_tzBias = (Int32)(-m_timeZoneinfo.BaseUtcOffset.TotalMinutes);
            d_tzIndex = 0;
            // The fallback writes the local zone's values, so the save never carries an empty key
            // name.
            d_tzKeyName = m_timeZoneinfo.Id;
        }

        /// <summary>
        /// Index 1 maps to TerminalType.MCP040 in GetDataFromView; SetDataToView applies the same
        /// control states when it loads that type.
        /// </summary>
        private void cbbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbType.SelectedIndex == 1) // iClock
            {
                cbbAreaIn.Enabled = false;
                cbbAreaOut.Enabled = false;
                chkSoftPassback.Enabled = false;
                btnSetReader.Visible = true;
            }
            else
            {
                cbbAreaIn.Enabled = true;
                cbbAreaOut.Enabled = true;
                chkSoftPassback.Enabled = true;
                btnSetReader.Visible = false;
            }
        }

        /// <summary>
        /// Moves the selected candidates into the chosen list. Nothing is written to the database
        /// until Regist or Modify runs RefreshTerminalAdmin.
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            if (lsvAble.SelectedItems.Count > 0)
            {
                for (int i = 0; i < lsvAble.SelectedItems.Count; i++)
                {
                    // A new item is built for the other list because an item cannot belong to two
                    // ListViews at once. Only the ID and name columns are carried over.
                    ListViewItem lvi = new ListViewItem(lsvAble.SelectedItems[i].Text);
                    lvi.SubItems.Add(lsvAble.SelectedItems[i].SubItems[1].Text);
                    lsvSelect.Items.Add(lvi);
                }

                // Removal walks backwards through the selection. Removing from the end leaves the
                // indices of the selected items still to be removed unchanged.
                for (int i = lsvAble.SelectedItems.Count - 1; i >= 0; i--)
                {
                    lsvAble.Items.RemoveAt(lsvAble.SelectedItems[i].Index);
                }
            }
        }

        /// <summary>
        /// The mirror of btnRight_Click, moving selected chosen admins back to the candidates with
        /// the same copy-then-remove order.
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            if (lsvSelect.SelectedItems.Count > 0)
            {
                for (int i = 0; i < lsvSelect.SelectedItems.Count; i++)
                {
                    ListViewItem lvi = new ListViewItem(lsvSelect.SelectedItems[i].Text);
                    lvi.SubItems.Add(lsvSelect.SelectedItems[i].SubItems[1].Text);
                    lsvAble.Items.Add(lvi);
                }
                // Walking backwards keeps the indices of the selected items still to be removed
                // unchanged.
                for (int i = lsvSelect.SelectedItems.Count - 1; i >= 0; i--)
                {
                    lsvSelect.Items.RemoveAt(lsvSelect.SelectedItems[i].Index);
                }
            }
        }

        /// <summary>
        /// Copies every candidate into the chosen list as a new item, then clears the candidates in
        /// one step.
        /// </summary>
        private void btnRightAll_Click(object sender, EventArgs e)
        {
            if (lsvAble.Items.Count > 0)
            {
                for (int i = 0; i < lsvAble.Items.Count; i++)
                {
                    ListViewItem lvi = new ListViewItem(lsvAble.Items[i].Text);
                    lvi.SubItems.Add(lsvAble.Items[i].SubItems[1].Text);
                    lsvSelect.Items.Add(lvi);
                }
                lsvAble.Items.Clear();
            }
        }

        /// <summary>
        /// Copies every chosen admin back into the candidates, then clears the chosen list.
        /// </summary>
        private void btnLeftAll_Click(object sender, EventArgs e)
        {
            if (lsvSelect.Items.Count > 0)
            {
                for (int i = 0; i < lsvSelect.Items.Count; i++)
                {
                    ListViewItem lvi = new ListViewItem(lsvSelect.Items[i].Text);
                    lvi.SubItems.Add(lsvSelect.Items[i].SubItems[1].Text);
                    lsvAble.Items.Add(lvi);
                }
                lsvSelect.Items.Clear();
            }
        }

        /// <summary>
        /// Checks the fields the server configuration marks as required. Regist and Modify call it
        /// before CheckValidInput.
        /// </summary>
        private Boolean CheckNecessaryField()
        {
            // Terminal[i] is checked against IsInputNecessityField(i). The order of the configured
            // fields must match the case numbers there. The first missing field shows its title
            // and stops the check.
            for (int i = 0; i < SystemConfig.ServerConfig.NecessityField.nfCntTerminal; i++)
            {
                // Only fields with Necessify set are checked, and the first empty one ends the
                // loop.
                if (SystemConfig.ServerConfig.NecessityField.Terminal[i].Necessify == true
                        && IsInputNecessityField(i) == false)
                {
                    // The message uses the configured title, so it names the field as the server
                    // configuration does.
                    string msg = SystemConfig.ServerConfig.NecessityField.Terminal[i].Title + ":" + MultiLanguage.GetText(MultiLanUnique.NO_INPUT_NECESSITY_FIELD);
                    MessageBoxEx.Show(msg);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Cases 0 to 6 are ID, name, branch, location, area in, area out and the chosen-admin
        /// list. Any other index counts as filled.
        /// </summary>
        private Boolean IsInputNecessityField(int index)
        {
            switch (index)
            {
                case 0:
                    // Only an empty string fails; text of spaces counts as filled.
                    if (txtID.Text == "")
                    {
                        return false;
                    }
                    break;
                case 1:
                    if (txtName.Text == "")
                    {
                        return false;
                    }
                    break;
                case 2:
                    // Index 0, or text whose first four characters are "****", counts as no
                    // branch. For scope 1, index 0 is the "****" entry added in RefreshContent.
                    if (cbbBranch.SelectedIndex == 0 || cbbBranch.Text.Remove(4) == "****")
                    {
                        return false;
                    }
                    break;
                case 3:
                    if (txtLocation.Text == "")
                    {
                        return false;
                    }
                    break;
                // The area checks apply the same two rules as the branch check.
                case 4:
                    // The first item in the area list always counts as unset, whatever its code.
                    if (cbbAreaIn.SelectedIndex == 0 || cbbAreaIn.Text.Remove(4) == "****")
                    {
                        return false;
                    }
                    break;
                case 5:
                    if (cbbAreaOut.SelectedIndex == 0 || cbbAreaOut.Text.Remove(4) == "****")
                    {
                        return false;
                    }
                    break;
                case 6:
                    // At least one admin must be in the chosen list.
                    if (lsvSelect.Items.Count == 0)
                    {
                        return false;
                    }
                    break;
            }
            return true;
        }

        // 단말기 DVR 설정, 단말기에서 DVR 녹화
        // 설정, 로드 , 저장
        private void SetDVRInfo(int nType, int nTid)
        {
            // nType 0 stores the three DVR combos for nTid in SystemConfig.m_mapTerminalDVRInfo,
            // and nType 1 shows the stored values in them. Any other nType does nothing.
            switch (nType)
            {
                case 0:
                    Terminal_DvrInfo tmpDvrInfo = new Terminal_DvrInfo();
                    // Index 0 in each combo means "not selected" and is stored as 0.
                    tmpDvrInfo.dvrID = cbbDVRID.SelectedIndex == 0 ? 0 : Convert.ToInt32(cbbDVRID.Text);
                    tmpDvrInfo.chnl[0] = cbbDVRCh1.SelectedIndex == 0 ? 0 : Convert.ToInt32(cbbDVRCh1.Text);
                    tmpDvrInfo.chnl[1] = cbbDVRCh2.SelectedIndex == 0 ? 0 : Convert.ToInt32(cbbDVRCh2.Text);

                    // The map is created on first use so the store path works before any DVR
                    // setting exists.
                    if (SystemConfig.m_mapTerminalDVRInfo == null)
                    {
                        SystemConfig.m_mapTerminalDVRInfo = new Dictionary<int, Terminal_DvrInfo>();
                    }

                    // The old entry is removed first because Dictionary.Add throws on a duplicate
                    // key.
                    SystemConfig.m_mapTerminalDVRInfo.Remove(nTid);

                    SystemConfig.m_mapTerminalDVRInfo.Add(nTid, tmpDvrInfo);

                    break;

                case 1:
                    // The indexer needs nTid to be in the map; Dictionary throws
                    // KeyNotFoundException when it is not.
                    Terminal_DvrInfo tidinfo = SystemConfig.m_mapTerminalDVRInfo[nTid];
                    if (tidinfo != null)
                    {

                        if (tidinfo.dvrID == 0)
                        {
                            cbbDVRID.SelectedIndex = 0;
                        }
                        else
                        {
                            // A non-zero ID or channel is restored by setting Text, which selects
                            // the item listed with that same number.
                            cbbDVRID.Text = tidinfo.dvrID.ToString();
                        }

                        if (tidinfo.chnl[0] == 0)
                        {
                            cbbDVRCh1.SelectedIndex = 0;
                        }
                        else
                        {
                            cbbDVRCh1.Text = tidinfo.chnl[0].ToString();
                        }

                        if (tidinfo.chnl[1] == 0)
                        {
                            cbbDVRCh2.SelectedIndex = 0;
                        }
                        else
                        {
                            cbbDVRCh2.Text = tidinfo.chnl[1].ToString();
                        }

                        // The IP is filled only when the stored DVR ID is still known in
                        // m_mapDVRInfo.
                        if (SystemConfig.m_mapDVRInfo.ContainsKey(tidinfo.dvrID))
                        {
                            DvrInfo info = SystemConfig.m_mapDVRInfo[tidinfo.dvrID];
                            txtDVRIP.Text = info.dvrIP;
                        }
                        break;

                    }

                    break;
            }
        }

        /// <summary>
        /// Shows the IP of the DVR just chosen, looked up in SystemConfig.m_mapDVRInfo by the ID in
        /// the combo text.
        /// </summary>
        private void cbbDVRID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the "not selected" entry, which holds no numeric ID.
            if (cbbDVRID.SelectedIndex == 0)
                return;

            int dvrID = Convert.ToInt32(cbbDVRID.Text);
            if (dvrID < 0)
                return;

            if (SystemConfig.m_mapDVRInfo.ContainsKey(dvrID))
            {
                DvrInfo info = SystemConfig.m_mapDVRInfo[dvrID];
                txtDVRIP.Text = info.dvrIP;
            }
            else
            {
                // An ID missing from the map clears the IP box.
                txtDVRIP.Text = "";
            }

        }

        private void InfoTerminalFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The handler is removed so the socket client no longer calls into a closed form. A
            // new delegate works for removal because delegates compare equal by target and method.
            SocketManager.Client.onSocketReceive -= new EventHandler<SocketReceivedInfoEvent>(Client_onSocketReceive);
        }

        /// <summary>
        /// Opens the reader-name dialog for the terminal in txtID, which must hold a number at this
        /// point. The button is visible only for index 1 in cbbType.
        /// </summary>
        private void btnSetReader_Click(object sender, EventArgs e)
        {
            SetReaderNameFm frmReader = new SetReaderNameFm();

            frmReader.m_TerminalID = Convert.ToInt32(this.txtID.Text);
            // The reader dialog receives the same JOB as this form.
            frmReader.m_procType = m_procType;
            // Names come back through itf_onUpdate, which accepts only the MODIFY type.
            frmReader.onUpdate += new SetReaderNameFm.UpdateDelegate(itf_onUpdate);

            // The dialog is modal, so reader names come back through itf_onUpdate before
            // ShowDialog returns.
            frmReader.ShowDialog(this);
        }

        /// <summary>
        /// Receives the names chosen in SetReaderNameFm. Any type other than MODIFY leaves the
        /// current arrays untouched.
        /// </summary>
        void itf_onUpdate(int Type, String[] readerName, String[] wiegandName)
        {
            if (Type == (int)JOB.MODIFY)
            {
                // The arrays from SetReaderNameFm replace the current ones and are saved on the
                // next Regist or Modify. They must hold at least 8 and 4 entries.
                d_ReaderName = readerName;
                d_WiegandName = wiegandName;
            }
        }

        /// <summary>
        /// Records the dialog's position in Global.ParentDlgPoint on every move.
        /// </summary>
        private void InfoTerminalFm_Move(object sender, EventArgs e)
        {
            Global.ParentDlgPoint = this.Location;
        }

        /// <summary>
        /// Records the dialog's size in Global.ParentDlgSize on every resize.
        /// </summary>
        private void InfoTerminalFm_Resize(object sender, EventArgs e)
        {
            Global.ParentDlgSize = this.Size;
        }

        /// <summary>
        /// Disposing the components container also disposes localtimer, which InitializeComponent
        /// created in that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires their events. Load raises several values set
        /// here: the ID limit of 8, the location limit of 30 and the picker format. localtimer
        /// starts enabled at 1000 ms, and cbbPassback, lblPassback and btnSetReader start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoTerminalFm_Basic));
            this.lblAntipassback = new System.Windows.Forms.Label();
            this.lblFunction = new System.Windows.Forms.Label();
            this.lblCurTime = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.chkTimezone = new dravalix.controls.CheckBoxEx();
            this.lblRemoteCtrl = new System.Windows.Forms.Label();
            this.lblRegDate = new System.Windows.Forms.Label();
            this.lblRemark = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblInstallType = new System.Windows.Forms.Label();
            this.lblBranch = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.grbAntipassback = new System.Windows.Forms.Panel();
            this.lblAreaOut = new System.Windows.Forms.Label();
            this.lblAreaIn = new System.Windows.Forms.Label();
            this.chkSoftPassback = new dravalix.controls.CheckBoxEx();
            this.cbbAreaOut = new dravalix.controls.ComboBoxEx();
            this.cbbAreaIn = new dravalix.controls.ComboBoxEx();
            this.grbFunction = new System.Windows.Forms.Panel();
            this.chkWork = new dravalix.controls.CheckBoxEx();
            this.chkSchool = new dravalix.controls.CheckBoxEx();
            this.chkMeal = new dravalix.controls.CheckBoxEx();
            this.dtpRegDate = new System.Windows.Forms.DateTimePicker();
            this.cbbInstallType = new dravalix.controls.ComboBoxEx();
            this.cbbTimezone = new dravalix.controls.ComboBoxEx();
            this.cbbType = new dravalix.controls.ComboBoxEx();
            this.cbbRemoteCtrl = new dravalix.controls.ComboBoxEx();
            this.cbbBranch = new dravalix.controls.ComboBoxEx();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtID = new System.Windows.Forms.TextBox();
            this.grbAdmin = new System.Windows.Forms.Panel();
            this.btnLeftAll = new dravalix.controls.PictureBoxEx();
            this.btnRightAll = new dravalix.controls.PictureBoxEx();
            this.btnLeft = new dravalix.controls.PictureBoxEx();
            this.btnRight = new dravalix.controls.PictureBoxEx();
            this.lblSelectAdmin = new System.Windows.Forms.Label();
            this.lblAbleAdmin = new System.Windows.Forms.Label();
            this.lsvSelect = new System.Windows.Forms.ListView();
            this.colSelectID = new System.Windows.Forms.ColumnHeader();
            this.colSelectName = new System.Windows.Forms.ColumnHeader();
            this.lsvAble = new System.Windows.Forms.ListView();
            this.colAbleID = new System.Windows.Forms.ColumnHeader();
            this.colAbleName = new System.Windows.Forms.ColumnHeader();
            this.localtimer = new System.Windows.Forms.Timer(this.components);
            this.cbbPassback = new dravalix.controls.ComboBoxEx();
            this.lblPassback = new System.Windows.Forms.Label();
            this.btnClose = new dravalix.controls.PictureBoxEx();
            this.btnProcess = new dravalix.controls.PictureBoxEx();
            this.lblBasicInfo = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtDVRIP = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbbDVRCh2 = new dravalix.controls.ComboBoxEx();
            this.cbbDVRID = new dravalix.controls.ComboBoxEx();
            this.cbbDVRCh1 = new dravalix.controls.ComboBoxEx();
            this.lblDvrSet = new System.Windows.Forms.Label();
            this.btnSetReader = new dravalix.controls.ColorButton();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.grbAntipassback.SuspendLayout();
            this.grbFunction.SuspendLayout();
            this.grbAdmin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnLeftAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRightAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProcess)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAntipassback
            // 
            this.lblAntipassback.AutoSize = true;
            this.lblAntipassback.Location = new System.Drawing.Point(671, 222);
            this.lblAntipassback.Name = "lblAntipassback";
            this.lblAntipassback.Size = new System.Drawing.Size(71, 12);
            this.lblAntipassback.TabIndex = 0;
            this.lblAntipassback.Text = "#안티패스백";
            // 
            // lblFunction
            // 
            this.lblFunction.AutoSize = true;
            this.lblFunction.Location = new System.Drawing.Point(323, 19);
            this.lblFunction.Name = "lblFunction";
            this.lblFunction.Size = new System.Drawing.Size(63, 12);
            this.lblFunction.TabIndex = 0;
            this.lblFunction.Text = "#기능 구분";
            // 
            // lblCurTime
            // 
            this.lblCurTime.AutoSize = true;
            this.lblCurTime.Location = new System.Drawing.Point(115, 263);
            this.lblCurTime.Name = "lblCurTime";
            this.lblCurTime.Size = new System.Drawing.Size(91, 12);
            this.lblCurTime.TabIndex = 0;
            this.lblCurTime.Text = "[Current Time]";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(13, 217);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(35, 12);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "#타입";
            // 
            // chkTimezone
            // 
            this.chkTimezone.AutoSize = true;
            this.chkTimezone.BackColor = System.Drawing.Color.Transparent;
            this.chkTimezone.Checked = false;
            this.chkTimezone.CheckedImg = null;
            this.chkTimezone.CheckText = "#타임존";
            this.chkTimezone.Location = new System.Drawing.Point(15, 242);
            this.chkTimezone.Name = "chkTimezone";
            this.chkTimezone.NotCheckedImg = null;
            this.chkTimezone.Size = new System.Drawing.Size(74, 21);
            this.chkTimezone.TabIndex = 9;
            // 
            // lblRemoteCtrl
            // 
            this.lblRemoteCtrl.AutoSize = true;
            this.lblRemoteCtrl.Location = new System.Drawing.Point(13, 191);
            this.lblRemoteCtrl.Name = "lblRemoteCtrl";
            this.lblRemoteCtrl.Size = new System.Drawing.Size(103, 12);
            this.lblRemoteCtrl.TabIndex = 0;
            this.lblRemoteCtrl.Text = "#출입문 원격 제어";
            // 
            // lblRegDate
            // 
            this.lblRegDate.AutoSize = true;
            this.lblRegDate.Location = new System.Drawing.Point(13, 167);
            this.lblRegDate.Name = "lblRegDate";
            this.lblRegDate.Size = new System.Drawing.Size(63, 12);
            this.lblRegDate.TabIndex = 0;
            this.lblRegDate.Text = "#등록 일시";
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Location = new System.Drawing.Point(321, 99);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(59, 12);
            this.lblRemark.TabIndex = 0;
            this.lblRemark.Text = "#기타사항";
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(13, 137);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(35, 12);
            this.lblLocation.TabIndex = 0;
            this.lblLocation.Text = "#위치";
            // 
            // lblInstallType
            // 
            this.lblInstallType.AutoSize = true;
            this.lblInstallType.Location = new System.Drawing.Point(13, 111);
            this.lblInstallType.Name = "lblInstallType";
            this.lblInstallType.Size = new System.Drawing.Size(63, 12);
            this.lblInstallType.TabIndex = 0;
            this.lblInstallType.Text = "#설치 유형";
            // 
            // lblBranch
            // 
            this.lblBranch.AutoSize = true;
            this.lblBranch.Location = new System.Drawing.Point(13, 85);
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.Size = new System.Drawing.Size(47, 12);
            this.lblBranch.TabIndex = 0;
            this.lblBranch.Text = "#사업장";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(13, 58);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "#이름";
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(13, 31);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(22, 12);
            this.lblID.TabIndex = 0;
            this.lblID.Text = "#ID";
            // 
            // grbAntipassback
            // 
            this.grbAntipassback.BackColor = System.Drawing.Color.FromArgb(198, 203, 209);
            this.grbAntipassback.Controls.Add(this.lblAreaOut);
            this.grbAntipassback.Controls.Add(this.lblAreaIn);
            this.grbAntipassback.Controls.Add(this.chkSoftPassback);
            this.grbAntipassback.Controls.Add(this.cbbAreaOut);
            this.grbAntipassback.Controls.Add(this.cbbAreaIn);
            this.grbAntipassback.Location = new System.Drawing.Point(671, 236);
            this.grbAntipassback.Name = "grbAntipassback";
            this.grbAntipassback.Size = new System.Drawing.Size(290, 109);
            this.grbAntipassback.TabIndex = 0;
            // 
            // lblAreaOut
            // 
            this.lblAreaOut.AutoSize = true;
            this.lblAreaOut.Location = new System.Drawing.Point(6, 49);
            this.lblAreaOut.Name = "lblAreaOut";
            this.lblAreaOut.Size = new System.Drawing.Size(63, 12);
            this.lblAreaOut.TabIndex = 5;
            this.lblAreaOut.Text = "#구역 출구";
            // 
            // lblAreaIn
            // 
            this.lblAreaIn.AutoSize = true;
            this.lblAreaIn.Location = new System.Drawing.Point(6, 23);
            this.lblAreaIn.Name = "lblAreaIn";
            this.lblAreaIn.Size = new System.Drawing.Size(63, 12);
            this.lblAreaIn.TabIndex = 5;
            this.lblAreaIn.Text = "#구역 입구";
            // 
            // chkSoftPassback
            // 
            this.chkSoftPassback.AutoSize = true;
            this.chkSoftPassback.BackColor = System.Drawing.Color.Transparent;
            this.chkSoftPassback.Checked = false;
            this.chkSoftPassback.CheckedImg = null;
            this.chkSoftPassback.CheckText = "";
            this.chkSoftPassback.Location = new System.Drawing.Point(6, 79);
            this.chkSoftPassback.Name = "chkSoftPassback";
            this.chkSoftPassback.NotCheckedImg = null;
            this.chkSoftPassback.Size = new System.Drawing.Size(110, 18);
            this.chkSoftPassback.TabIndex = 16;
            // 
            // cbbAreaOut
            // 
            this.cbbAreaOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbAreaOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbAreaOut.FormattingEnabled = true;
            this.cbbAreaOut.Location = new System.Drawing.Point(117, 46);
            this.cbbAreaOut.Name = "cbbAreaOut";
            this.cbbAreaOut.Size = new System.Drawing.Size(144, 20);
            this.cbbAreaOut.TabIndex = 15;
            // 
            // cbbAreaIn
            // 
            this.cbbAreaIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbAreaIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbAreaIn.FormattingEnabled = true;
            this.cbbAreaIn.Location = new System.Drawing.Point(117, 20);
            this.cbbAreaIn.Name = "cbbAreaIn";
            this.cbbAreaIn.Size = new System.Drawing.Size(144, 20);
            this.cbbAreaIn.TabIndex = 14;
            // 
            // grbFunction
            // 
            this.grbFunction.BackColor = System.Drawing.Color.FromArgb(198, 203, 209);
            this.grbFunction.Controls.Add(this.chkWork);
            this.grbFunction.Controls.Add(this.chkSchool);
            this.grbFunction.Controls.Add(this.chkMeal);
            this.grbFunction.Location = new System.Drawing.Point(323, 32);
            this.grbFunction.Name = "grbFunction";
            this.grbFunction.Size = new System.Drawing.Size(290, 48);
            this.grbFunction.TabIndex = 0;
            // 
            // chkWork
            // 
            this.chkWork.AutoSize = true;
            this.chkWork.BackColor = System.Drawing.Color.Transparent;
            this.chkWork.Checked = false;
            this.chkWork.CheckedImg = new System.Drawing.Bitmap(16, 16);
            this.chkWork.CheckText = "#근태관리";
            this.chkWork.Location = new System.Drawing.Point(13, 20);
            this.chkWork.Name = "chkWork";
            this.chkWork.NotCheckedImg = new System.Drawing.Bitmap(16, 16);
            this.chkWork.Size = new System.Drawing.Size(90, 23);
            this.chkWork.TabIndex = 11;
            // 
            // chkSchool
            // 
            this.chkSchool.AutoSize = true;
            this.chkSchool.BackColor = System.Drawing.Color.Transparent;
            this.chkSchool.Checked = false;
            this.chkSchool.CheckedImg = null;
            this.chkSchool.CheckText = "#학사관리";
            this.chkSchool.Location = new System.Drawing.Point(197, 20);
            this.chkSchool.Name = "chkSchool";
            this.chkSchool.NotCheckedImg = null;
            this.chkSchool.Size = new System.Drawing.Size(90, 21);
            this.chkSchool.TabIndex = 13;
            // 
            // chkMeal
            // 
            this.chkMeal.AutoSize = true;
            this.chkMeal.BackColor = System.Drawing.Color.Transparent;
            this.chkMeal.Checked = false;
            this.chkMeal.CheckedImg = new System.Drawing.Bitmap(16, 16);
            this.chkMeal.CheckText = "#식수관리";
            this.chkMeal.Location = new System.Drawing.Point(105, 20);
            this.chkMeal.Name = "chkMeal";
            this.chkMeal.NotCheckedImg = new System.Drawing.Bitmap(16, 16);
            this.chkMeal.Size = new System.Drawing.Size(90, 23);
            this.chkMeal.TabIndex = 12;
            // 
            // dtpRegDate
            // 
            this.dtpRegDate.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dtpRegDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpRegDate.Location = new System.Drawing.Point(117, 161);
            this.dtpRegDate.Name = "dtpRegDate";
            this.dtpRegDate.Size = new System.Drawing.Size(185, 21);
            this.dtpRegDate.TabIndex = 6;
            // 
            // cbbInstallType
            // 
            this.cbbInstallType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbInstallType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbInstallType.FormattingEnabled = true;
            this.cbbInstallType.Location = new System.Drawing.Point(117, 108);
            this.cbbInstallType.Name = "cbbInstallType";
            this.cbbInstallType.Size = new System.Drawing.Size(185, 20);
            this.cbbInstallType.TabIndex = 4;
            // 
            // cbbTimezone
            // 
            this.cbbTimezone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbTimezone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbTimezone.FormattingEnabled = true;
            this.cbbTimezone.Location = new System.Drawing.Point(117, 240);
            this.cbbTimezone.Name = "cbbTimezone";
            this.cbbTimezone.Size = new System.Drawing.Size(495, 20);
            this.cbbTimezone.TabIndex = 10;
            this.cbbTimezone.SelectedIndexChanged += new System.EventHandler(this.cbbTimezone_SelectedIndexChanged);
            // 
            // cbbType
            // 
            this.cbbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbType.FormattingEnabled = true;
            this.cbbType.Location = new System.Drawing.Point(117, 214);
            this.cbbType.Name = "cbbType";
            this.cbbType.Size = new System.Drawing.Size(185, 20);
            this.cbbType.TabIndex = 8;
            this.cbbType.SelectedIndexChanged += new System.EventHandler(this.cbbType_SelectedIndexChanged);
            // 
            // cbbRemoteCtrl
            // 
            this.cbbRemoteCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbRemoteCtrl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbRemoteCtrl.FormattingEnabled = true;
            this.cbbRemoteCtrl.Location = new System.Drawing.Point(117, 188);
            this.cbbRemoteCtrl.Name = "cbbRemoteCtrl";
            this.cbbRemoteCtrl.Size = new System.Drawing.Size(185, 20);
            this.cbbRemoteCtrl.TabIndex = 7;
            // 
            // cbbBranch
            // 
            this.cbbBranch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbBranch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbBranch.FormattingEnabled = true;
            this.cbbBranch.Location = new System.Drawing.Point(117, 82);
            this.cbbBranch.Name = "cbbBranch";
            this.cbbBranch.Size = new System.Drawing.Size(185, 20);
            this.cbbBranch.TabIndex = 3;
            this.cbbBranch.SelectedIndexChanged += new System.EventHandler(this.cbbBranch_SelectedIndexChanged);
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(400, 96);
            this.txtRemark.MaxLength = 255;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(211, 21);
            this.txtRemark.TabIndex = 17;
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(117, 134);
            this.txtLocation.MaxLength = 30;
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(185, 21);
            this.txtLocation.TabIndex = 5;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(117, 55);
            this.txtName.MaxLength = 30;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(185, 21);
            this.txtName.TabIndex = 2;
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(117, 28);
            this.txtID.MaxLength = 8;
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(185, 21);
            this.txtID.TabIndex = 1;
            // 
            // grbAdmin
            // 
            this.grbAdmin.BackColor = System.Drawing.Color.FromArgb(198, 203, 209);
            this.grbAdmin.Controls.Add(this.btnLeftAll);
            this.grbAdmin.Controls.Add(this.btnRightAll);
            this.grbAdmin.Controls.Add(this.btnLeft);
            this.grbAdmin.Controls.Add(this.btnRight);
            this.grbAdmin.Controls.Add(this.lblSelectAdmin);
            this.grbAdmin.Controls.Add(this.lblAbleAdmin);
            this.grbAdmin.Controls.Add(this.lsvSelect);
            this.grbAdmin.Controls.Add(this.lsvAble);
            this.grbAdmin.Location = new System.Drawing.Point(8, 286);
            this.grbAdmin.Name = "grbAdmin";
            this.grbAdmin.Size = new System.Drawing.Size(613, 177);
            this.grbAdmin.TabIndex = 0;
            this.grbAdmin.Text = "#단말기 관리자 지정";
            // 
            // btnLeftAll
            // 
            this.btnLeftAll.BackColor = System.Drawing.Color.Transparent;
            this.btnLeftAll.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_arw_04;
            this.btnLeftAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLeftAll.ButtonDown = null;
            this.btnLeftAll.ButtonEnter = null;
            this.btnLeftAll.ButtonLeave = null;
            this.btnLeftAll.ButtonText = "";
            this.btnLeftAll.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLeftAll.ButtonTextColor = System.Drawing.Color.Empty;
            this.btnLeftAll.ButtonTextSize = 1;
            this.btnLeftAll.ButtonUp = null;
            this.btnLeftAll.Location = new System.Drawing.Point(293, 131);
            this.btnLeftAll.Name = "btnLeftAll";
            this.btnLeftAll.Size = new System.Drawing.Size(31, 23);
            this.btnLeftAll.TabIndex = 3;
            this.btnLeftAll.TabStop = false;
            this.btnLeftAll.Click += new System.EventHandler(this.btnLeftAll_Click);
            // 
            // btnRightAll
            // 
            this.btnRightAll.BackColor = System.Drawing.Color.Transparent;
            this.btnRightAll.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_arw_03;
            this.btnRightAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRightAll.ButtonDown = null;
            this.btnRightAll.ButtonEnter = null;
            this.btnRightAll.ButtonLeave = null;
            this.btnRightAll.ButtonText = "";
            this.btnRightAll.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRightAll.ButtonTextColor = System.Drawing.Color.Empty;
            this.btnRightAll.ButtonTextSize = 1;
            this.btnRightAll.ButtonUp = null;
            this.btnRightAll.Location = new System.Drawing.Point(293, 105);
            this.btnRightAll.Name = "btnRightAll";
            this.btnRightAll.Size = new System.Drawing.Size(31, 23);
            this.btnRightAll.TabIndex = 3;
            this.btnRightAll.TabStop = false;
            this.btnRightAll.Click += new System.EventHandler(this.btnRightAll_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnLeft.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_arw_02;
            this.btnLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLeft.ButtonDown = null;
            this.btnLeft.ButtonEnter = null;
            this.btnLeft.ButtonLeave = null;
            this.btnLeft.ButtonText = "";
            this.btnLeft.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLeft.ButtonTextColor = System.Drawing.Color.Empty;
            this.btnLeft.ButtonTextSize = 1;
            this.btnLeft.ButtonUp = null;
            this.btnLeft.Location = new System.Drawing.Point(293, 73);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(31, 23);
            this.btnLeft.TabIndex = 3;
            this.btnLeft.TabStop = false;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnRight
            // 
            this.btnRight.BackColor = System.Drawing.Color.Transparent;
            this.btnRight.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_arw_01;
            this.btnRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRight.ButtonDown = null;
            this.btnRight.ButtonEnter = null;
            this.btnRight.ButtonLeave = null;
            this.btnRight.ButtonText = "";
            this.btnRight.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRight.ButtonTextColor = System.Drawing.Color.Empty;
            this.btnRight.ButtonTextSize = 1;
            this.btnRight.ButtonUp = null;
            this.btnRight.Location = new System.Drawing.Point(293, 47);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(31, 23);
            this.btnRight.TabIndex = 3;
            this.btnRight.TabStop = false;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // lblSelectAdmin
            // 
            this.lblSelectAdmin.AutoSize = true;
            this.lblSelectAdmin.Location = new System.Drawing.Point(328, 17);
            this.lblSelectAdmin.Name = "lblSelectAdmin";
            this.lblSelectAdmin.Size = new System.Drawing.Size(81, 12);
            this.lblSelectAdmin.TabIndex = 0;
            this.lblSelectAdmin.Text = "선택된 관리자";
            // 
            // lblAbleAdmin
            // 
            this.lblAbleAdmin.AutoSize = true;
            this.lblAbleAdmin.Location = new System.Drawing.Point(7, 17);
            this.lblAbleAdmin.Name = "lblAbleAdmin";
            this.lblAbleAdmin.Size = new System.Drawing.Size(97, 12);
            this.lblAbleAdmin.TabIndex = 0;
            this.lblAbleAdmin.Text = "관리 가능 관리자";
            // 
            // lsvSelect
            // 
            this.lsvSelect.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSelectID,
            this.colSelectName});
            this.lsvSelect.FullRowSelect = true;
            this.lsvSelect.GridLines = true;
            this.lsvSelect.Location = new System.Drawing.Point(330, 32);
            this.lsvSelect.Name = "lsvSelect";
            this.lsvSelect.Size = new System.Drawing.Size(277, 139);
            this.lsvSelect.TabIndex = 0;
            this.lsvSelect.UseCompatibleStateImageBehavior = false;
            this.lsvSelect.View = System.Windows.Forms.View.Details;
            // 
            // colSelectName
            // 
            this.colSelectName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colSelectName.Width = 200;
            // 
            // lsvAble
            // 
            this.lsvAble.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colAbleID,
            this.colAbleName});
            this.lsvAble.FullRowSelect = true;
            this.lsvAble.GridLines = true;
            this.lsvAble.Location = new System.Drawing.Point(9, 32);
            this.lsvAble.Name = "lsvAble";
            this.lsvAble.Size = new System.Drawing.Size(277, 139);
            this.lsvAble.TabIndex = 0;
            this.lsvAble.UseCompatibleStateImageBehavior = false;
            this.lsvAble.View = System.Windows.Forms.View.Details;
            // 
            // colAbleName
            // 
            this.colAbleName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colAbleName.Width = 200;
            // 
            // localtimer
            // 
            this.localtimer.Enabled = true;
            this.localtimer.Interval = 1000;
            this.localtimer.Tick += new System.EventHandler(this.localtimer_Tick);
            // 
            // cbbPassback
            // 
            this.cbbPassback.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPassback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbPassback.FormattingEnabled = true;
            this.cbbPassback.Location = new System.Drawing.Point(94, 681);
            this.cbbPassback.Name = "cbbPassback";
            this.cbbPassback.Size = new System.Drawing.Size(185, 20);
            this.cbbPassback.TabIndex = 0;
            this.cbbPassback.Visible = false;
            // 
            // lblPassback
            // 
            this.lblPassback.AutoSize = true;
            this.lblPassback.Location = new System.Drawing.Point(34, 684);
            this.lblPassback.Name = "lblPassback";
            this.lblPassback.Size = new System.Drawing.Size(35, 12);
            this.lblPassback.TabIndex = 0;
            this.lblPassback.Text = "#타입";
            this.lblPassback.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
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
            this.btnClose.Location = new System.Drawing.Point(553, 608);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 27);
            this.btnClose.TabIndex = 22;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnProcess
            // 
            this.btnProcess.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnProcess.BackColor = System.Drawing.Color.Transparent;
            this.btnProcess.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_blue;
            this.btnProcess.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnProcess.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_blue_click;
            this.btnProcess.ButtonEnter = null;
            this.btnProcess.ButtonLeave = null;
            this.btnProcess.ButtonText = "#프로세스";
            this.btnProcess.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnProcess.ButtonTextColor = System.Drawing.Color.White;
            this.btnProcess.ButtonTextSize = 9;
            this.btnProcess.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_blue;
            this.btnProcess.Location = new System.Drawing.Point(447, 608);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(100, 27);
            this.btnProcess.TabIndex = 21;
            this.btnProcess.TabStop = false;
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // lblBasicInfo
            // 
            this.lblBasicInfo.AutoSize = true;
            this.lblBasicInfo.Location = new System.Drawing.Point(13, 10);
            this.lblBasicInfo.Name = "lblBasicInfo";
            this.lblBasicInfo.Size = new System.Drawing.Size(63, 12);
            this.lblBasicInfo.TabIndex = 0;
            this.lblBasicInfo.Text = "#기본 정보";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(198, 203, 209);
            this.panel1.Controls.Add(this.txtDVRIP);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cbbDVRCh2);
            this.panel1.Controls.Add(this.cbbDVRID);
            this.panel1.Controls.Add(this.cbbDVRCh1);
            this.panel1.Location = new System.Drawing.Point(667, 432);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(613, 45);
            this.panel1.TabIndex = 23;
            // 
            // txtDVRIP
            // 
            this.txtDVRIP.Location = new System.Drawing.Point(212, 12);
            this.txtDVRIP.Name = "txtDVRIP";
            this.txtDVRIP.Size = new System.Drawing.Size(110, 21);
            this.txtDVRIP.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(472, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "CH2";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(164, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "DVR IP";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "DVR ID";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(335, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "CH1";
            // 
            // cbbDVRCh2
            // 
            this.cbbDVRCh2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDVRCh2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbDVRCh2.FormattingEnabled = true;
            this.cbbDVRCh2.Location = new System.Drawing.Point(502, 12);
            this.cbbDVRCh2.Name = "cbbDVRCh2";
            this.cbbDVRCh2.Size = new System.Drawing.Size(100, 20);
            this.cbbDVRCh2.TabIndex = 15;
            // 
            // cbbDVRID
            // 
            this.cbbDVRID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDVRID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbDVRID.FormattingEnabled = true;
            this.cbbDVRID.Location = new System.Drawing.Point(53, 12);
            this.cbbDVRID.Name = "cbbDVRID";
            this.cbbDVRID.Size = new System.Drawing.Size(100, 20);
            this.cbbDVRID.TabIndex = 14;
            this.cbbDVRID.SelectedIndexChanged += new System.EventHandler(this.cbbDVRID_SelectedIndexChanged);
            // 
            // cbbDVRCh1
            // 
            this.cbbDVRCh1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDVRCh1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbDVRCh1.FormattingEnabled = true;
            this.cbbDVRCh1.Location = new System.Drawing.Point(364, 12);
            this.cbbDVRCh1.Name = "cbbDVRCh1";
            this.cbbDVRCh1.Size = new System.Drawing.Size(100, 20);
            this.cbbDVRCh1.TabIndex = 14;
            // 
            // lblDvrSet
            // 
            this.lblDvrSet.AutoSize = true;
            this.lblDvrSet.Location = new System.Drawing.Point(665, 414);
            this.lblDvrSet.Name = "lblDvrSet";
            this.lblDvrSet.Size = new System.Drawing.Size(77, 12);
            this.lblDvrSet.TabIndex = 0;
            this.lblDvrSet.Text = "#DVR Setting";
            // 
            // btnSetReader
            // 
            this.btnSetReader.AccessibleDescription = "";
            this.btnSetReader.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnSetReader.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSetReader.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSetReader.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnSetReader.ButtonText = "#리더설정";
            this.btnSetReader.ButtonTextColor = System.Drawing.Color.White;
            this.btnSetReader.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnSetReader.Location = new System.Drawing.Point(351, 608);
            this.btnSetReader.Name = "btnSetReader";
            this.btnSetReader.Size = new System.Drawing.Size(90, 27);
            this.btnSetReader.TabIndex = 51;
            this.btnSetReader.Visible = false;
            this.btnSetReader.Click += new System.EventHandler(this.btnSetReader_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.pnlMain.AutoScroll = true;
            this.pnlMain.Controls.Add(this.lblBasicInfo);
            this.pnlMain.Controls.Add(this.cbbRemoteCtrl);
            this.pnlMain.Controls.Add(this.cbbBranch);
            this.pnlMain.Controls.Add(this.cbbType);
            this.pnlMain.Controls.Add(this.txtRemark);
            this.pnlMain.Controls.Add(this.cbbTimezone);
            this.pnlMain.Controls.Add(this.lblFunction);
            this.pnlMain.Controls.Add(this.txtLocation);
            this.pnlMain.Controls.Add(this.cbbInstallType);
            this.pnlMain.Controls.Add(this.lblCurTime);
            this.pnlMain.Controls.Add(this.txtName);
            this.pnlMain.Controls.Add(this.lblType);
            this.pnlMain.Controls.Add(this.dtpRegDate);
            this.pnlMain.Controls.Add(this.txtID);
            this.pnlMain.Controls.Add(this.chkTimezone);
            this.pnlMain.Controls.Add(this.grbFunction);
            this.pnlMain.Controls.Add(this.grbAdmin);
            this.pnlMain.Controls.Add(this.lblRemoteCtrl);
            this.pnlMain.Controls.Add(this.lblID);
            this.pnlMain.Controls.Add(this.lblName);
            this.pnlMain.Controls.Add(this.lblRegDate);
            this.pnlMain.Controls.Add(this.lblBranch);
            this.pnlMain.Controls.Add(this.lblRemark);
            this.pnlMain.Controls.Add(this.lblInstallType);
            this.pnlMain.Controls.Add(this.lblLocation);
            this.pnlMain.Location = new System.Drawing.Point(40, 123);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(625, 480);
            this.pnlMain.TabIndex = 52;
            // 
            // InfoTerminalFm_Basic
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BasicStyleTopSize = new System.Drawing.Size(620, 65);
            this.ClientSize = new System.Drawing.Size(700, 654);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.btnSetReader);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnProcess);
            this.Controls.Add(this.lblDvrSet);
            this.Controls.Add(this.lblPassback);
            this.Controls.Add(this.cbbPassback);
            this.Controls.Add(this.lblAntipassback);
            this.Controls.Add(this.grbAntipassback);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.IsResize = true;
            this.MaximumSize = new System.Drawing.Size(700, 720);
            this.MinimumSize = new System.Drawing.Size(500, 500);
            this.Name = "InfoTerminalFm_Basic";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "InfoTerminalFm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InfoTerminalFm_FormClosing);
            this.Load += new System.EventHandler(this.InfoTerminalFm_Load);
            this.Move += new System.EventHandler(this.InfoTerminalFm_Move);
            this.Resize += new System.EventHandler(this.InfoTerminalFm_Resize);
            this.Controls.SetChildIndex(this.grbAntipassback, 0);
            this.Controls.SetChildIndex(this.lblAntipassback, 0);
            this.Controls.SetChildIndex(this.cbbPassback, 0);
            this.Controls.SetChildIndex(this.lblPassback, 0);
            this.Controls.SetChildIndex(this.lblDvrSet, 0);
            this.Controls.SetChildIndex(this.btnProcess, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.btnSetReader, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.grbAntipassback.ResumeLayout(false);
            this.grbAntipassback.PerformLayout();
            this.grbFunction.ResumeLayout(false);
            this.grbFunction.PerformLayout();
            this.grbAdmin.ResumeLayout(false);
            this.grbAdmin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnLeftAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRightAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProcess)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Holds localtimer, so Dispose stops and frees the timer with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel grbAntipassback;
        private System.Windows.Forms.Panel grbFunction;
        private dravalix.controls.CheckBoxEx chkSchool;
        private dravalix.controls.CheckBoxEx chkMeal;
        private dravalix.controls.CheckBoxEx chkWork;
        private System.Windows.Forms.DateTimePicker dtpRegDate;
        private dravalix.controls.ComboBoxEx cbbInstallType;
        /// <summary>
        /// Lists zones by DisplayName; its selection drives TimezoneSelectedIndex.
        /// </summary>
        private dravalix.controls.ComboBoxEx cbbTimezone;
        private dravalix.controls.ComboBoxEx cbbType;
        private dravalix.controls.ComboBoxEx cbbRemoteCtrl;
        /// <summary>
        /// Items start with the branch code, which saves split off at ':' and loads match with
        /// FindString.
        /// </summary>
        private dravalix.controls.ComboBoxEx cbbBranch;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.TextBox txtName;
        /// <summary>
        /// Disabled in modify mode; in add mode filled by the blank-ID reply or by the user.
        /// </summary>
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.Label lblCurTime;
        private System.Windows.Forms.Label lblType;
        private dravalix.controls.CheckBoxEx chkTimezone;
        private System.Windows.Forms.Label lblRemoteCtrl;
        private System.Windows.Forms.Label lblRegDate;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label lblInstallType;
        private System.Windows.Forms.Label lblBranch;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.Label lblAreaOut;
        private System.Windows.Forms.Label lblAreaIn;
        private dravalix.controls.CheckBoxEx chkSoftPassback;
        private dravalix.controls.ComboBoxEx cbbAreaOut;
        private dravalix.controls.ComboBoxEx cbbAreaIn;
        private System.Windows.Forms.Panel grbAdmin;
        /// <summary>
        /// Admins chosen for this terminal. RefreshTerminalAdmin writes an iTerminalAdmin row for
        /// each ID here.
        /// </summary>
        private System.Windows.Forms.ListView lsvSelect;
        /// <summary>
        /// Candidate admins for the shown branch. RefreshTerminalAdmin deletes this terminal's row
        /// for each ID here.
        /// </summary>
        private System.Windows.Forms.ListView lsvAble;
        private System.Windows.Forms.Label lblAbleAdmin;
        private System.Windows.Forms.Label lblSelectAdmin;
        /// <summary>
        /// Enabled from construction with a 1000 ms interval; drives the clock label.
        /// </summary>
        private System.Windows.Forms.Timer localtimer;
        /// <summary>
        /// Hidden, but its index is still saved as the passback value.
        /// </summary>
        private dravalix.controls.ComboBoxEx cbbPassback;
        private System.Windows.Forms.Label lblPassback;
        private System.Windows.Forms.ColumnHeader colSelectID;
        private System.Windows.Forms.ColumnHeader colSelectName;
        private System.Windows.Forms.ColumnHeader colAbleID;
        private System.Windows.Forms.ColumnHeader colAbleName;
        private dravalix.controls.PictureBoxEx btnRight;
        private dravalix.controls.PictureBoxEx btnLeft;
        private dravalix.controls.PictureBoxEx btnRightAll;
        private dravalix.controls.PictureBoxEx btnLeftAll;
        private System.Windows.Forms.Label lblFunction;
        private System.Windows.Forms.Label lblAntipassback;
        private dravalix.controls.PictureBoxEx btnClose;
        private dravalix.controls.PictureBoxEx btnProcess;
        private System.Windows.Forms.Label lblBasicInfo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private dravalix.controls.ComboBoxEx cbbDVRCh2;
        /// <summary>
        /// Index 0 is "not selected"; the other items are DVR IDs as text.
        /// </summary>
        private dravalix.controls.ComboBoxEx cbbDVRID;
        private dravalix.controls.ComboBoxEx cbbDVRCh1;
        /// <summary>
        /// Disabled on Load and filled only from the chosen DVR.
        /// </summary>
        private System.Windows.Forms.TextBox txtDVRIP;
        private System.Windows.Forms.Label lblDvrSet;
        /// <summary>
        /// Shown only while cbbType is at index 1 or a loaded terminal has type MCP040.
        /// </summary>
        private dravalix.controls.ColorButton btnSetReader;
        private System.Windows.Forms.Panel pnlMain;
    }
}
