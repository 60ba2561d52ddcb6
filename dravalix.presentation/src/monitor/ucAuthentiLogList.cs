/*
 * Shows authentication events from access terminals in a list. At start-up AddLatestAuthentiLog
 * fetches the newest rows of the tEnter table through the UDB client; after that, AddCertifyResult
 * builds one row for each live event and inserts it at the top. A column layout decides both which
 * headers InitControlText creates and which cells each row gets, so headers and cells line up only
 * while both follow the same order. The layout comes from config\MonitorListColumn.dat or from a
 * built-in default. UpdateCertifyResult finds a live row by its time-and-terminal key to attach a
 * late picture and refresh the picture popups. Clicks ask the server for the selected row's
 * picture, and a double-click sends the row's time to an external DVR player window.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

using dravalix.common;
using dravalix.common.converter;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.common.file_IO;
using dravalix.socket;
using dravalix.socket.client;

using dravalix.presentation.popup;

namespace dravalix.presentation.view.monitor
{
    public partial class ucAuthentiLogList : UserControl, IBasicStyle
	{
        /// <summary>
        /// Cell positions in a row built with the default layout. Index 0 is the item's own time
        /// text, and the rest follow the order in which AddCertifyResult appends cells.
        /// RequestPictureToServer reads cells by these indexes, so they point at the terminal, user
        /// ID and name only while those three columns stay visible.
        /// </summary>
        private enum Col
        {
            /// <summary>
            /// Index 0 is the item text, which ListViewItem also exposes as SubItems[0].
            /// </summary>
            MNT_TIME = 0,
            MNT_TERMINAL,
            MNT_USERID,
            MNT_USERNAME,
            MNT_UNIQUE,
            MNT_BRANCH,
            MNT_DEPARTMENT,
            MNT_TITLE,
            MNT_LOCATION,
            MNT_GROUP,
            MNT_CLASS,
            MNT_MODE,
            MNT_TYPE,
            MNT_RESULT,
            MNT_REMARK,
            MNT_EXTERNAL_DEVICE,		// Wiegand Reader 읽기 가능

            MNT_PASSCOUNT,
        }

        /// <summary>
        /// Built-in layout used when the saved file is empty or yields fewer than two entries.
        /// Entries are comma-separated and take the form key/width/flag. The key is both the
        /// MultiLanguage text key of the header and the name that Visible tests, 120 is the header
        /// width and the flag is read as visibility. There are sixteen entries, and department and
        /// title start hidden.
        /// </summary>
        private const string m_listColumn = "TDS_TERMINAL/120/true," +
			"TDS_USERID/120/true," +
			"TDS_NAME/120/true," +
			"TDC_UNIQUE_NUMBER/120/true," +
			"TDS_BRANCH/120/true," +
			"TDS_DEPARTMENT/120/false," +
			"TDS_TITLE/120/false," +
			"TDS_LOCATION/120/true," +
			"TDS_ACCESSGROUP/120/true," +
			"TDS_CLASS/120/true," +
			"TDS_MODE/120/true," +
			"TDS_TYPE/120/true," +
			"TDS_CARDSERIAL/120/true," +
			"TDS_RESULT/120/true," +
			"TDC_EXTERNAL_DEVICE/120/true," +	// Wiegand Reader 읽기 가능
			"TDC_PASS_COUNT/120/true"
			;

        /// <summary>
        /// Column layout shared by InitControlText, AddCertifyResult and AddLatestAuthentiLog. It
        /// stays null when the constructor returns early for a user without the monitoring right.
        /// </summary>
        private ColumnInfos m_colLst;

        /// <summary>
        /// Popup built around a ucListMenuPopup whose clicks are routed to ctmPopup_onClick.
        /// </summary>
        private ContextPopup m_lstMenu;

        /// <summary>
        /// Receives exceptions caught in InitData and the message for a failed fetch in
        /// AddLatestAuthentiLog.
        /// </summary>
        private LogManager log = new LogManager(LogType.Manager);
        /// <summary>
        /// Held for the whole body of AddCertifyResult and of UpdateCertifyResult. An update
        /// therefore never searches the list while another event's row is still being built.
        /// </summary>
        readonly Object _syncLock = new Object();

        /// <summary>
        /// Builds the designer controls first. Only for users with the Monitor_authLog right does
        /// it then attach the column menu, load the column layout and create the list popup.
        /// </summary>
        public ucAuthentiLogList()
        {
            InitializeComponent();

            // Without the right the constructor stops here, leaving m_colLst null and the list
            // without a context menu. Most methods that use m_colLst test the same flag before
            // touching it.
            if (!SystemConfig.LogonInfo.auth.Monitor_authLog)
                return;

            // Right-clicking the list opens the designer's ctmColList menu, which holds List Clear
            // and Set Column.
            lsvEvent.ContextMenuStrip = ctmColList;

            m_colLst = new ColumnInfos();

            FileManager f = new FileManager();
            // The path is built from Global.StartupPath, so the saved layout lives in a config
            // folder under the program's start-up folder. Its content is a comma-separated run of
            // column entries in the same form as m_listColumn.
            string strLst = f.ReadToEnd(String.Format(@"{0}\config\MonitorListColumn.dat", Global.StartupPath));
            // An empty read falls back to the built-in default.
            if (String.IsNullOrEmpty(strLst))
                m_colLst.Set(m_listColumn.Split(','));
            else
            {
                m_colLst.Set(strLst.Split(','));
                // A file that parses into fewer than two columns is also replaced by the default,
                // so an unusable file still produces a working list.
                if (m_colLst.Count < 2)
                    m_colLst.Set(m_listColumn.Split(','));
            }

            // The popup's onClick is wired before the control is wrapped in ContextPopup and made
            // resizable.
            ucListMenuPopup lstPopup = new ucListMenuPopup();
            lstPopup.onClick += new ucListMenuPopup.ClickEvent(ctmPopup_onClick);
            m_lstMenu = new ContextPopup(lstPopup);
            m_lstMenu.Resizable = true;
        }

        /// <summary>
        /// Localizes the title and menu texts and rebuilds the header row. A fixed 150-pixel time
        /// header comes first, then one header for each visible entry of m_colLst in list order,
        /// titled by looking the entry name up in MultiLanguage. The method runs again after the
        /// column dialog closes with OK, so the headers follow the new layout.
        /// </summary>
        public void InitControlText()
        {
            // The title is localized before the rights check, so it is translated even when the
            // rest of the control stays inactive.
            lblTitle.Text = MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.MSG_MONITOR_StateMonitoring);

            if (!SystemConfig.LogonInfo.auth.Monitor_authLog)
                return;

            mnuClear.Text = MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.TDS_LISTCLEAR);
            mnuSetColumn.Text = MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.TDS_SETCOLUMN);

            // Old headers are removed first; without this, a second call would append a second
            // full set of headers.
            lsvEvent.ClearColumns();

			// The time header is not part of m_colLst and always comes first, matching the item
			// text that every row starts with.
			dravalix.controls.ColumnHeaderEx col = new dravalix.controls.ColumnHeaderEx();
            col.ColumnText = MultiLanguage.GetText("TDS_TIME");
            col.Width = 150;
            lsvEvent.AddColumn(col);

            string strCol;
            int nSize;
            bool bVisible;
            foreach (dravalix.datamodel.ColumnInfo i in m_colLst.Gets())
            {
                strCol = i.Name;
                nSize = i.Size;
                bVisible = i.Visible;

                // Hidden entries get no header. The row builders also add no cell for a hidden
                // name, which keeps the visible headers and cells in step.
                if (bVisible)
                {
                    col = new dravalix.controls.ColumnHeaderEx();
                    col.ColumnText = MultiLanguage.GetText(strCol);
                    col.Width = nSize;
                    lsvEvent.AddColumn(col);
                }
            }

            // Called once, after the last AddColumn, so the list takes the finished header set.
            lsvEvent.UpdateColumns();
        }

        /// <summary>
        /// Applies the given font to the control, the list and the context menu. The title keeps
        /// its own size but takes the configured font name, and it is bold only when the given font
        /// is bold.
        /// </summary>
        public void InitFont(System.Drawing.Font font)
        {
            if (!SystemConfig.LogonInfo.auth.Monitor_authLog)
                return;

            this.Font = font;
            lsvEvent.Font = font;
            // A new Font is built from RemoteConfig.General.FontName at the label's current size.
            // For example, a 9-point title stays 9-point even when the passed font is larger.
            lblTitle.Font = new Font(SystemConfig.RemoteConfig.General.FontName, lblTitle.Font.Size, font.Bold ? FontStyle.Bold : FontStyle.Regular);

            ctmColList.Font = font;
        }

        /// <summary>
        /// Fills the list with recent events from the database. Any exception from the fetch is
        /// logged and swallowed, so a database failure leaves the rows added before the error and
        /// does not stop the control from starting.
        /// </summary>
        public void InitData()
		{
			try
			{
				AddLatestAuthentiLog();
			}
			catch (Exception e)
			{
				log.Error(e);
			}
        }

        public void Destroy()
        {
        }

        #region Listview ContextMenu Event
        /// <summary>
        /// Handles the list popup. Clear empties the rows. SetColumns opens the column dialog and,
        /// on OK, clears the rows, reloads the layout file and rebuilds the headers.
        /// </summary>
        void ctmPopup_onClick(ClickType type)
        {
            if (type == ClickType.Clear )
            {
                lsvEvent.ClearItems();
            }
            else if (type == ClickType.SetColumns)
            {
                SetListColumnFm frm = new SetListColumnFm(ColumnType.Monitoring);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Existing rows were built for the old layout, so they are dropped before the
                    // headers change; this keeps every cell under its own header.
                    lsvEvent.ClearItems();

                    FileManager ff = new FileManager();
                    string strLst = ff.ReadToEnd(String.Format(@"{0}\config\MonitorListColumn.dat", Global.StartupPath));
                    // If the file reads back empty after the dialog, the current layout is kept;
                    // the constructor, by contrast, falls back to the default in that case.
                    if (!String.IsNullOrEmpty(strLst))
                        m_colLst.Set(strLst.Split(','));

                    // Rebuilds the headers from the reloaded m_colLst; rows added from then on
                    // follow the new layout as well.
                    InitControlText();
                }
            }
        }

        /// <summary>
        /// Removes every row and leaves the column layout untouched.
        /// </summary>
        private void mnuClear_Click(object sender, EventArgs e)
        {
            lsvEvent.ClearItems();
        }

        /// <summary>
        /// Same flow as the SetColumns popup item, reached from the designer's context menu. On
        /// this path the existing rows are not cleared before the headers are rebuilt.
        /// </summary>
        private void mnuSetColumn_Click(object sender, EventArgs e)
        {
            SetListColumnFm frm = new SetListColumnFm(ColumnType.Monitoring);
			if (frm.ShowDialog() == DialogResult.OK)
			{
				FileManager ff = new FileManager();
				string strLst = ff.ReadToEnd(String.Format(@"{0}\config\MonitorListColumn.dat", Global.StartupPath));
				// An empty file after OK keeps the current layout.
				if (!String.IsNullOrEmpty(strLst))
					m_colLst.Set(strLst.Split(','));

                InitControlText();
            }
        }
        #endregion

        #region Listview Monitoring Event
        /// <summary>
        /// Builds one row for a live authentication event and puts it at the top of the list. Cells
        /// are appended in a fixed order, each only when its column name is visible, so the row
        /// lines up with the headers from InitControlText. Along the way it reads the user's stored
        /// picture from the database and may open a real-time picture popup. The list changes and
        /// the popup work are both passed to SafeCallMethod.SafeInvoke with this control.
        /// </summary>
        public void AddCertifyResult(Terminal terminal, Pk_log_data_30 logData, byte[] pPictureData, string strUName, string strUnique, string strLocation, string strAccess, long nUserType)
        {
            if (!SystemConfig.LogonInfo.auth.Monitor_authLog)
                return;

            // The lock covers the whole row build, including the database read below, so
            // concurrent events are handled one at a time.
            lock (_syncLock)
            {
                String str = "";
                string strRFID;

                // RAM에 보관할 커트수를 초과하면 리스트를 지우고 추가. 
                if (lsvEvent.Items.Count >= SystemConfig.RemoteConfig.General.MonitorLstMaxCnt && SystemConfig.RemoteConfig.General.MonitorLstMaxCnt > 0)
                {
					// Once the row count reaches MonitorLstMaxCnt, the whole list is emptied
					// rather than trimmed. For example, with a limit of 500 and 500 rows, the new
					// event becomes the only row. A limit of 0 or less turns the check off.
					SafeCallMethod.SafeInvoke(this, l => {
						lsvEvent.Items.Clear();
					});
                }

                // Month, day, hour, minute and second are zero-padded to two digits and the year
                // is written as is, giving yyyy-MM-dd HH:mm:ss for a four-digit year.
                // UpdateCertifyResult, the double-click handler and RequestPictureToServer all
                // read this layout back.
                String strEventTime = String.Format("{0}-{1}-{2} {3}:{4}:{5}", logData.TimeInfo.year, logData.TimeInfo.mon.ToString().PadLeft(2, '0'), logData.TimeInfo.day.ToString().PadLeft(2, '0'),
                        logData.TimeInfo.hour.ToString().PadLeft(2, '0'), logData.TimeInfo.min.ToString().PadLeft(2, '0'), logData.TimeInfo.sec.ToString().PadLeft(2, '0'));

                ListViewItem lvi = new ListViewItem(strEventTime);
                // The item key is the event time plus the terminal ID; UpdateCertifyResult
                // rebuilds the same key to find this row later.
                lvi.Name = String.Format("{0}-{1}", strEventTime, terminal.ID);

                if (m_colLst.Visible("TDS_TERMINAL"))
                {
                    // The ID is left-padded with zeros to tidCipher digits. For example, ID 7 with
                    // tidCipher 4 gives "0007 : " followed by the terminal name. The click and
                    // update code read the ID back from the text before the colon.
                    str = String.Format("{0} : {1}", terminal.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), terminal.Name);
                    lvi.SubItems.Add(str);
                }

                if (m_colLst.Visible("TDS_USERID"))
                {
                    // Only positive IDs are shown, zero-padded to uidCipher digits. Zero or a
                    // negative ID shows "****", which the click and update code treat as no user.
                    if (logData.UserID > 0)
                        str = logData.UserID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
                    else
                        str = "****";

                    lvi.SubItems.Add(str);
                }

                if (m_colLst.Visible("TDS_NAME"))
                    lvi.SubItems.Add(strUName);

                if (m_colLst.Visible("TDC_UNIQUE_NUMBER"))
                    lvi.SubItems.Add(strUnique);

                if (m_colLst.Visible("TDS_BRANCH"))
                {
                    // Branch, department and title each look the employee up separately. When
                    // there is no employee record, the code list is queried with "****" instead of
                    // the employee's own code.
                    Employee employee = SystemConfig.EmployeeInfo.GetEmployee(logData.UserID);
                    if (employee == null)
                    {
                        CodeName branch = SystemConfig.BranchInfo.GetCodeName("****");
                        lvi.SubItems.Add(Common.GetCodeNameString(branch));
                    }
                    else
                    {
                        CodeName branch = SystemConfig.BranchInfo.GetCodeName(employee.Office);
                        lvi.SubItems.Add(Common.GetCodeNameString(branch));
                    }
                }

                if (m_colLst.Visible("TDS_DEPARTMENT"))
                {
                    // Same lookup as the branch cell, using the employee's Post against
                    // DepartmentInfo.
                    Employee employee = SystemConfig.EmployeeInfo.GetEmployee(logData.UserID);
                    if (employee == null)
                    {
                        CodeName department = SystemConfig.DepartmentInfo.GetCodeName("****");
                        lvi.SubItems.Add(Common.GetCodeNameString(department));
                    }
                    else
                    {
                        CodeName department = SystemConfig.DepartmentInfo.GetCodeName(employee.Post);
                        lvi.SubItems.Add(Common.GetCodeNameString(department));
                    }
                }

                if (m_colLst.Visible("TDS_TITLE"))
                {
                    // Same again, using the employee's Staff code against StaffInfo.
                    Employee employee = SystemConfig.EmployeeInfo.GetEmployee(logData.UserID);
                    if (employee == null)
                    {
                        CodeName title = SystemConfig.StaffInfo.GetCodeName("****");
                        lvi.SubItems.Add(Common.GetCodeNameString(title));
                    }
                    else
                    {
                        CodeName title = SystemConfig.StaffInfo.GetCodeName(employee.Staff);
                        lvi.SubItems.Add(Common.GetCodeNameString(title));
                    }
                }

                if (m_colLst.Visible("TDS_LOCATION"))
                    lvi.SubItems.Add(strLocation);

                if (m_colLst.Visible("TDS_ACCESSGROUP"))
                    lvi.SubItems.Add(strAccess);

                if (m_colLst.Visible("TDS_CLASS"))
                {
                    // Tms 경우 ucMonitoringSetList에서 아래의 값은 Mode가 넘어온다. 
                    // CCS에서는 각 Port 별로 클래스 넘어오기 때문에 아래 분기문을 사용한다.
                    //
                    if (terminal.FnMeal == (int)OnOffMode.MODE_ON)
                    {
                        // On a meal terminal the class cell comes from TimeInfo.dummy. Values 0 to
                        // 4 map to meal types 1 to 5, and any other value shows "****".
                        switch (logData.TimeInfo.dummy)
                        {
                            case 0: lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MealType1)); break;
                            case 1: lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MealType2)); break;
                            case 2: lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MealType3)); break;
                            case 3: lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MealType4)); break;
                            case 4: lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MealType5)); break;
                            default: lvi.SubItems.Add("****"); break;
                        }
                    }
                    else
                    {
                        // Other terminals show the user class: nUserType 0 is a regular user and
                        // any other value a guest.
                        if (nUserType == 0)
                            str = MultiLanguage.GetText(MultiLanUnique.TDS_USER);
                        else
                            str = MultiLanguage.GetText(MultiLanUnique.TDS_GUEST);

                        lvi.SubItems.Add(str);
                    }
                }

                if (m_colLst.Visible("TDS_MODE"))
                {
                    // Starts as "****". Modes that no branch below recognises keep this
                    // placeholder, and so do the no-data and pass codes, which break without
                    // setting text.
                    str = "****";

                    // Meal terminals map four meal modes: Meal_1, Meal_2, Meal_4 and Meal_5 become
                    // meal modes 1 to 4, and anything else shows "****". AddLatestAuthentiLog also
                    // maps Meal_3.
                    if (terminal.FnMeal == (int)OnOffMode.MODE_ON)
                    {
                        if (logData.Mode == (byte)OffMode.MMP_AU_Meal_1)
                            str = MultiLanguage.GetText(MultiLanUnique.TDS_MealMode1);
                        else if (logData.Mode == (byte)OffMode.MMP_AU_Meal_2)
                            str = MultiLanguage.GetText(MultiLanUnique.TDS_MealMode2);
                        else if (logData.Mode == (byte)OffMode.MMP_AU_Meal_4)
                            str = MultiLanguage.GetText(MultiLanUnique.TDS_MealMode3);
                        else if (logData.Mode == (byte)OffMode.MMP_AU_Meal_5)
                            str = MultiLanguage.GetText(MultiLanUnique.TDS_MealMode4);
                        else
                            str = "****";
                    }
                    else
                    {
                        // When FnWork is on, finger, PIN, card-finger and PIN-or-card entries use
                        // the TDS_TNAIn texts. Otherwise, and for every other mode, the plain mode
                        // texts are used.
                        switch (logData.Mode)
                        {
                            case (byte)OffMode.MMP_AU_IN:// Access Type에 따라 Auth Mode 다르게 출력하도록 
                                if (terminal.FnWork == (int)OnOffMode.MODE_ON)
                                    str = MultiLanguage.GetText(MultiLanUnique.TDS_TNAInFingerType);    // In 로그
                                else
                                    str = MultiLanguage.GetText(MultiLanUnique.TDS_FINGER_IN_POWMODE); // Finger In
                                break;
                            case (byte)OffMode.MMP_AU_PIN_IN:
                                if (terminal.FnWork == (int)OnOffMode.MODE_ON)
                                    str = MultiLanguage.GetText(MultiLanUnique.TDS_TNAInPINType);
                                else
                                    str = MultiLanguage.GetText(MultiLanUnique.TDS_PIN_IN_POWMODE); 
                                break;
                            case (byte)OffMode.MMP_AU_RF_IN:
                                str = MultiLanguage.GetText(MultiLanUnique.TDS_RF_IN_POWMODE);
                                break;
                            case (byte)OffMode.MMP_AU_RF_FP_IN:
                                if (terminal.FnWork == (int)OnOffMode.MODE_ON) 
                                    str = MultiLanguage.GetText(MultiLanUnique.TDS_TNAInCardFingerPINType);
                                else 
                                    str = MultiLanguage.GetText(MultiLanUnique.TDS_RFFPIN_IN_POWMODE);
                                break;
                            case (byte)OffMode.MMP_AU_PIN_OR_RF_IN:
                                if (terminal.FnWork == (int)OnOffMode.MODE_ON) 
                                    str = MultiLanguage.GetText(MultiLanUnique.TDS_TNAInCardPINType);
                                else 
                                    str = MultiLanguage.GetText(MultiLanUnique.TDS_PINRF_IN_POWMODE);
                                break;

                            case (byte)OffMode.MMP_AU_OUT:
								str = MultiLanguage.GetText(MultiLanUnique.TDS_FINGER_OUT_POWMODE);  // Finger Out
								break;
							case (byte)OffMode.MMP_AU_PIN_OUT:
                                str = MultiLanguage.GetText(MultiLanUnique.TDS_PIN_OUT_POWMODE);
								break;
							case (byte)OffMode.MMP_AU_RF_OUT:
								str = MultiLanguage.GetText(MultiLanUnique.TDS_RF_OUT_POWMODE);					
								break;
							case (byte)OffMode.MMP_AU_RF_FP_OUT:
							    str = MultiLanguage.GetText(MultiLanUnique.TDS_RFFPIN_OUT_POWMODE);
								break;
							case (byte)OffMode.MMP_AU_PIN_OR_RF_OUT:
								str = MultiLanguage.GetText(MultiLanUnique.TDS_PINRF_OUT_POWMODE);
								break;
							case (byte)OffMode.MMP_AU_FACE_IN:
								// Face entry and exit use fixed English words rather than
								// MultiLanguage keys.
								str = "In";
								break;
							case (byte)OffMode.MMP_AU_FACE_OUT:
								str = "Out";
								break;
                            //error
							case (byte)OffMode.MMP_AU_FP_NO_MATCH:
								str = MultiLanguage.GetText(MultiLanUnique.TDS_FINGER_NOMATCH_POWMODE);
								break;
							case (byte)OffMode.MMP_AU_PIN_NO_MATCH:
								str = MultiLanguage.GetText(MultiLanUnique.TDS_PIN_NOMATCH_POWMODE);
								break;
							case (byte)OffMode.MMP_AU_RF_NO_MATCH:
								str = MultiLanguage.GetText(MultiLanUnique.TDS_RF_NOMATCH_POWMODE);
								break;
							case (byte)OffMode.MMP_AU_RF_FP_NO_MATCH:
								str = MultiLanguage.GetText(MultiLanUnique.TDS_RFFP_NOMATCH_POWMODE);
								break;
							case (byte)OffMode.MMP_AU_FP_PIN_NO_MATCH:
								str = MultiLanguage.GetText(MultiLanUnique.TDS_FP_PIN_NOMATCH_POWMODE);
								break;
							case (byte)OffMode.MMP_AU_PIN_RF_NO_MATCH:
								str = MultiLanguage.GetText(MultiLanUnique.TDS_PIN_RF_NOMATCH_POWMODE);
								break;

                            // These codes leave str at "****".
                            case (byte)OffMode.MMP_NO_DATA_IN:
                            case (byte)OffMode.MMP_NO_DATA_WGIN:
                            case (byte)OffMode.MMP_NO_DATA_OUT:
                            case (byte)OffMode.MMP_NO_DATA_WGOUT:
                            case (byte)OffMode.MMP_AP_PASS_RF_FP:
                            case (byte)OffMode.MMP_AP_PASS_RF_FP_EQUAL:
                                break;
                            case (byte)OffMode.MMP_AU_WORKDAY_SUN:
                                str = MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_MODE_60);
                                break;
                            case (byte)OffMode.MMP_AU_WORKDAY_MON:
                                str = MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_MODE_61);
                                break;
                            case (byte)OffMode.MMP_AU_WORKDAY_TUE:
                                str = MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_MODE_62);
                                break;
                            case (byte)OffMode.MMP_AU_WORKDAY_WED:
                                str = MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_MODE_63);
                                break;
                            case (byte)OffMode.MMP_AU_WORKDAY_THU:
                                str = MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_MODE_64);
                                break;
                            case (byte)OffMode.MMP_AU_WORKDAY_FRI:
                                str = MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_MODE_65);
                                break;
                            case (byte)OffMode.MMP_AU_WORKDAY_SAT:
                                str = MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_MODE_66);
                                break;
                            case (byte)OffMode.MMP_AU_WORKDAY_HOLIDAY:
                                str = MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_MODE_67);
                                break;
                            case (byte)OffMode.MMP_AU_WORKDAY_HOLIDAY2:
                                str = MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_MODE_68);
                                break;
                            default:
                                // Modes 101 to 160 build a text key from the offset above 100; for
                                // example, mode 105 looks up TDS_AUTH_MODE_EX5. Outside that range
                                // the cell stays "****". AddLatestAuthentiLog shows the same range
                                // as Ext:05 instead.
                                if (logData.Mode > 100 && logData.Mode <= 160)
                                {
                                    string mode = "TDS_AUTH_MODE_EX{0}";
                                    int n = logData.Mode - 100;
                                    str = dravalix.common.MultiLanguage.GetText(String.Format(mode, n.ToString()));
                                }
                                break;
                        }
                    }
                    // Exactly one mode cell is added, whichever branch ran.
                    lvi.SubItems.Add(str);
                }

                if (m_colLst.Visible("TDS_TYPE"))
                {
                    // Maps the matching method to a label; codes not listed show "####".
                    switch (logData.MatchingType)
                    {
                        case (byte)MatchingType.FINGER:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_FINGER));
                            break;
                        case (byte)MatchingType.PIN:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_PIN));
                            break;
                        case (byte)MatchingType.CARD:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RF));
                            break;
                        case (byte)MatchingType.RADIAL:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RADIAL));
                            break;
                        case (byte)MatchingType.FACE:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_FACE));
                            break;
                        case (byte)MatchingType.VEIN:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_VEIN));
                            break;
                        case (byte)MatchingType.MANUAL:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_Description_Manual));
                            break;
                        case (byte)MatchingType.PALM:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_Description_PALM));
                            break;
                        case (byte)MatchingType.FULL_CARD:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_CARD_MODE));
                            break;
                        case (byte)MatchingType.IRIS:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_Description_IRIS));
                            break;                        
                        // These three methods use fixed English text.
                        case (byte)MatchingType.PEOPLE_COUNT:
                            lvi.SubItems.Add("People Count");
                            break;
                        case (byte)MatchingType.RFID:
                            lvi.SubItems.Add("RFID");
                            break;
                        case (byte)MatchingType.INSIDE:
                            lvi.SubItems.Add("Inside");
                            break;

                        default:
                            lvi.SubItems.Add("####");
                            break;
                    }
                }

                if (m_colLst.Visible("TDS_CARDSERIAL"))
                {
                    // The card serial comes straight from logData.RFID through Common.GetString.
                    strRFID = Common.GetString(logData.RFID);
                    lvi.SubItems.Add(strRFID);
                }

                if (m_colLst.Visible("TDS_RESULT"))
                {
                    // Adds the result text and colours the whole row. Plain success keeps the
                    // default colour and face success is forest green. No-credit and no-schedule
                    // results are red. Every other code, including unknown ones, takes the
                    // configured AuthFailListColor.
                    switch (logData.Result)
                    {
                        case (byte)CertifyReturnCode.CR_SUCCESS:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_1));
                            break;
                        case (byte)CertifyReturnCode.CR_FAIL_NO_USER:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_2));
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_FAIL_NO_REGISTED_DATA:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_3));
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_FAIL_EXPIRY:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_4));
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_FAIL_NO_ACCESS_PERMISSION:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_5));
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_FAIL_DB_SERVER:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_6));
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_FAIL_TIME_SCHEDULE_DENIED:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_7));
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_FAIL_FUNC_CALL:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_9));
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_FAIL_NO_CREDIT:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_NOCREDIT));
                            lvi.ForeColor = Color.Red;
                            break;                                
                        case (byte)CertifyReturnCode.CR_MEAL_DISALLOWED_MEALCOUNT:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_NOTMEALDATE));
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_MEAL_DISALLOWED_MEALTIME :
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_NOTMEALTIME));
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_MEAL_DISALLOWED_CALCFAIL :
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_NOCALCDATE));
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_MEAL_DISALLOWED_MEALCOUNT_FOR_USER_ASSIGN :
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_NOTMEALUSER));
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_MEAL_DISALLOWED_MEALTIME_AREADY_MEALED:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_ALREADY));
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_MEAL_DISALLOWED_MEALTIME_AREADY_MEALED_MEALCHANGE:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_ALREADY_MEALCHANGE));
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_MEAL_DISALLOWED_MEALTIME_AREADY_MEALED_CALCTIME:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_ALREADY_CALCTIME));
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_SUCCESS_FACE:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_SUCCESS_MSG));
                            lvi.ForeColor = Color.ForestGreen;
                            break;
                        case (byte)CertifyReturnCode.CR_FAIL_SCH_TIMESCHEDULE:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_FAILED_NO_SCHEDULE_EX));
                            lvi.ForeColor = Color.Red;
                            break;
                        case (byte)CertifyReturnCode.CR_FAIL_ANTIPASSBACK:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_ANTIPASSBACK));
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_FAIL_INTERLOCK:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_INTERLOCK));
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_FAIL_DURESS:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_DURESS));
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_FAIL_OVER_COUNT_ZONE:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.MSG_OvercountedArea));
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);

                            break;
                        case (byte)CertifyReturnCode.CR_FAIL_OVER_COUNT_USER:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.MSG_OvercountedUser));
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);

                            break;
                        default:
                            lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_TYPE));
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                    }
                }
                else
                {
                    // With the result column hidden, the row is still coloured by the same rules,
                    // so failures stay visible without their text.
                    switch (logData.Result)
                    {
                        case (byte)CertifyReturnCode.CR_SUCCESS:
                            break;
                        case (byte)CertifyReturnCode.CR_FAIL_NO_USER:
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_FAIL_NO_REGISTED_DATA:
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_FAIL_EXPIRY:
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_FAIL_NO_ACCESS_PERMISSION:
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_FAIL_DB_SERVER:
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_FAIL_TIME_SCHEDULE_DENIED:
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_FAIL_FUNC_CALL:
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_FAIL_NO_CREDIT:
                            lvi.ForeColor = Color.Red;
                            break;
                        case (byte)CertifyReturnCode.CR_MEAL_DISALLOWED_MEALCOUNT:
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_MEAL_DISALLOWED_MEALTIME:
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_MEAL_DISALLOWED_CALCFAIL:
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_MEAL_DISALLOWED_MEALCOUNT_FOR_USER_ASSIGN:
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_MEAL_DISALLOWED_MEALTIME_AREADY_MEALED:
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_MEAL_DISALLOWED_MEALTIME_AREADY_MEALED_MEALCHANGE:
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_MEAL_DISALLOWED_MEALTIME_AREADY_MEALED_CALCTIME:
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_SUCCESS_FACE:
                            lvi.ForeColor = Color.ForestGreen;
                            break;
                        case (byte)CertifyReturnCode.CR_FAIL_SCH_TIMESCHEDULE:
                            lvi.ForeColor = Color.Red;
                            break;
                        case (byte)CertifyReturnCode.CR_FAIL_ANTIPASSBACK:
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_FAIL_INTERLOCK:
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        case (byte)CertifyReturnCode.CR_FAIL_DURESS:
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;

                        case (byte)CertifyReturnCode.CR_FAIL_OVER_COUNT_ZONE:
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;
                        default:
                            lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
                            break;

                    }
                }

                // Wiegand Reader 읽기 가능
                if (m_colLst.Visible("TDC_EXTERNAL_DEVICE"))
                {
                    // The main port gets an empty cell and the external Wiegand reader a localized
                    // label. RS-485 ports 0 to 7 and the numbered external Wiegand ports get their
                    // own names or numbers.
                    if (logData.Device == (byte)MMP_IO_DEVICE_CODE.MMP_IO_AC_PORT_MAIN)
                        str = "";
                    else if (logData.Device == (byte)MMP_IO_DEVICE_CODE.MMP_IO_AC_PORT_WIEGAND_EXT)
                        str = MultiLanguage.GetText(MultiLanUnique.TDS_BT5_WiegandReader);
                    else if ((logData.Device >= (byte)MMP_IO_DEVICE_CODE.MMP_IO_AC_PORT_RS485_0 && logData.Device <= (byte)MMP_IO_DEVICE_CODE.MMP_IO_AC_PORT_RS485_7))
                    {
                        // The port number is the offset from RS485_0; for example, a device code
                        // three above it gives port 3. The terminal's ReaderName entry at that
                        // index is used when it exists.
                        long portNum = logData.Device - (int)MMP_IO_DEVICE_CODE.MMP_IO_AC_PORT_RS485_0;
                        string strRs485 = "";

                        if (portNum <= 7 && terminal.ReaderName.Length > portNum)
                        {
                            strRs485 = terminal.ReaderName[portNum];
                        }

                        // Without a reader name, the cell shows the localized RS-485 port label
                        // and the number; with one, it shows text such as "3 : name".
                        if (strRs485.Length == 0)
                            str = String.Format("{0} {1}", MultiLanguage.GetText(MultiLanUnique.TDS_REG_RS485_Port_No), portNum);// RS-485 Port No
                        else
                            str = String.Format("{0} : {1}", portNum, strRs485);

                    }
                    else if ((logData.Device >= (byte)MMP_IO_DEVICE_CODE.MMP_IO_AC_PORT_WIEGAND_EXT_0 && logData.Device <= (byte)MMP_IO_DEVICE_CODE.MMP_IO_AC_PORT_WIEGAND_EXT_5))
                    {
                        // The Wiegand port is the offset from RS485_0 minus 7. A device code eight
                        // above RS485_0 gives port 1, which reads WiegandName[0]: port numbers
                        // start at 1 while the name array starts at 0.
                        int portNum = logData.Device - (int)MMP_IO_DEVICE_CODE.MMP_IO_AC_PORT_RS485_0 - 7;
                        string strWiegand = "";

                        // A null WiegandName skips the name, and the length test keeps the read
                        // inside the array.
                        if (terminal.WiegandName != null && terminal.WiegandName.Length > portNum - 1)
                        {
                            strWiegand = terminal.WiegandName[portNum - 1];
                        }

                        // Unnamed ports show text such as "Wiegand 1"; named ones show "1 : name".
                        if (strWiegand.Length == 0)
                            str = String.Format("Wiegand {0}", portNum);
                        else
                            str = String.Format("{0} : {1}", portNum, strWiegand);
                    }

                    lvi.SubItems.Add(str);
                }
                // 출입자 수, zone
                if (m_colLst.Visible("TDC_OVERCOUNT"))
                {
                    string strUserCount;
                    // The zone count is shown as a plain decimal. TDC_OVERCOUNT is not in the
                    // default layout, so this cell appears only when a saved layout names it.
                    strUserCount = string.Format("{0}", logData.Zone);
                    lvi.SubItems.Add(strUserCount);
                }

                // Output buffers for dbRecordRead. nSize and nPictureSize take the user ID column
                // and its length, pPicture takes up to 30001 bytes of picture data, and nedt takes
                // the length that IsValidPicture checks.
                byte[] nSize = new byte[4];
                byte[] nPictureSize = new byte[4];
                byte[] pPicture = new byte[30001];
                byte[] nedt = new byte[4];

                // The numeric user ID is formatted straight into the where clause.
                string _cond = String.Format(" where L_UID = {0}", logData.UserID);

			    // This database read runs for every event, whether or not any picture is shown
			    // afterwards.
			    SocketManager.UDBClient.dbRecordRead(DBTable.iUserPicture, 2, _cond,
			        "L_UID", UDBClient.DefColType.COL_LONG, nSize, nSize.Length, nPictureSize,
			        "B_Picture", UDBClient.DefColType.COL_BINARY, pPicture, pPicture.Length, nedt);

                // A row qualifies for picture handling when the event carried picture data, or
                // when the user has a stored picture that IsValidPicture accepts with the returned
                // length.
                if ((pPictureData != null) || Common.IsValidPicture(pPicture, BitConverter.ToInt32(nedt, 0))) // 얼굴인식 성공했을 경우 이벤트 발생시키도록 수정
                {
                    // The list icon is set only for pictures that came with the event. A stored
                    // picture alone can still open a popup, but it leaves no icon.
                    if (pPictureData != null)
                    {
                        lvi.ImageIndex = 0;
                    }

                    // 실시간 팝업 설정에 따라 팝업 출력
                    if (SystemConfig.RemoteConfig.PicturePopup.MaxPopup > 0)
                    {
                        if (logData.Result == (byte)CertifyReturnCode.CR_SUCCESS || !SystemConfig.RemoteConfig.PicturePopup.OnlySuccess)
                        {
                            // With no terminal list configured, no popup opens.
                            if (SystemConfig.RemoteConfig.PicturePopup.TerminalList != null)
                            {
                                // Empty entries in the comma list count as terminal 0, so "3,,7"
                                // matches terminals 3, 0 and 7.
                                string[] arrTmList = SystemConfig.RemoteConfig.PicturePopup.TerminalList.Split(',');

                                bool isAdd = false;
                                for (int j = 0; j < arrTmList.Length; j++)
                                {
                                    if ((string.IsNullOrEmpty(arrTmList[j]) ? 0 : Convert.ToInt32(arrTmList[j])) == terminal.ID)
                                    {
                                        isAdd = true;
                                        break;
                                    }
                                }

                                if (isAdd)
                                {
									// The popup work also runs through SafeInvoke. Popups are
									// looked up by event time, so a second event with the same
									// time text opens no further popup.
									SafeCallMethod.SafeInvoke(this, l => {
										if (!PicturePopup.RealTime.Contains(strEventTime))
										{
											// When the count of open popups is at MaxPopup, Close
											// is called with MaxPopup - 1 before the new one is
											// inserted.
											if (PicturePopup.RealTime.Count >= SystemConfig.RemoteConfig.PicturePopup.MaxPopup)
											{
												PicturePopup.RealTime.Close(SystemConfig.RemoteConfig.PicturePopup.MaxPopup - 1);
											}
											// The new popup gets the event's own picture, which is
											// null when only a stored picture qualified the row.
											PicturePopup.RealTime.Insert(terminal.ID, logData.UserID, strUName, strEventTime, pPictureData);
											// LastPopup 0 marks the real-time popup as the last
											// one used; list clicks set it to ListClick instead.
											PicturePopup.LastPopup = 0;
											PicturePopup.RealTime.Show();
										}
									});
                                }
                            }
                        }
                    }
                }

				// Inserting at index 0 keeps the newest live event on top.
				SafeCallMethod.SafeInvoke(this, l => {
					lsvEvent.InsertItems(0, lvi);
				});
            }
        }

        #region 얼굴인식 성공했을 경우 이벤트 발생시키도록 수정
        /// <summary>
        /// Attaches a picture that arrives after its event. It rebuilds the row key from the log
        /// time and terminal ID, then checks the found row's time, terminal and, for successful
        /// events, user ID. It then sets the picture icon and refreshes or opens the matching
        /// real-time popup.
        /// </summary>
        public void UpdateCertifyResult(int TerminalID, Pk_log_data_30 pLogData, byte[] pPictureData)
        {
            if (!SystemConfig.LogonInfo.auth.Monitor_authLog)
                return;

            lock (_syncLock)
            {
                // The {0:d4} and {1:d2} formats pad the same way as the PadLeft calls in
                // AddCertifyResult, so for four-digit years the key matches the one set there.
                // Rows loaded by AddLatestAuthentiLog are keyed by time alone and are not found by
                // this key.
                String strTime = String.Format("{0:d4}-{1:d2}-{2:d2} {3:d2}:{4:d2}:{5:d2}", pLogData.TimeInfo.year, pLogData.TimeInfo.mon, pLogData.TimeInfo.day, pLogData.TimeInfo.hour, pLogData.TimeInfo.min, pLogData.TimeInfo.sec);
                string keyStr = String.Format("{0}-{1}", strTime, TerminalID);
                int idx = lsvEvent.Items.IndexOfKey(keyStr);
                // When no row matches (the event was never listed or has been cleared), the
                // picture is dropped.
                if (idx >= 0)
                {
                    // Cell 0 is the item text, so the time is compared once more after the key
                    // lookup.
                    string time = lsvEvent.Items[idx].SubItems[0].Text;
                    if (strTime == time)
                    {
                        // Cells 1 and 2 hold the terminal and user ID only while those columns are
                        // visible in the current layout.
                        string tid = lsvEvent.Items[idx].SubItems[1].Text;
                        string uid = lsvEvent.Items[idx].SubItems[2].Text;
                        int nUid;
                        // "****" marks no user and becomes -1. Any other text must be the
                        // zero-padded number written by AddCertifyResult.
                        if (uid == "****")
                            nUid = -1;
                        else
                            nUid = Convert.ToInt32(uid);
                        // The terminal code is taken from the cell text with Common.GetCode and
                        // compared with the event's terminal.
                        if (TerminalID == Convert.ToInt32(Common.GetCode(tid)))
                        {
                            // A successful event needs the same user ID as the row; other results
                            // skip that check. A null or empty picture never updates the row.
                            if ((pLogData.Result == (byte)CertifyReturnCode.CR_SUCCESS ? pLogData.UserID == nUid : true)
                                && pPictureData != null && pPictureData.Length > 0)
                            {
                                lsvEvent.Items[idx].ImageIndex = 0;

                                // 실시간 팝업 설정에 따라 팝업 출력
                                if (SystemConfig.RemoteConfig.PicturePopup.MaxPopup > 0)
                                {
                                    if (pLogData.Result == (byte)CertifyReturnCode.CR_SUCCESS || !SystemConfig.RemoteConfig.PicturePopup.OnlySuccess)
                                    {
                                        // A null terminal list becomes an empty array, so no
                                        // terminal matches and no popup opens.
                                        string[] arrTmList = SystemConfig.RemoteConfig.PicturePopup.TerminalList == null ? new string[0] : SystemConfig.RemoteConfig.PicturePopup.TerminalList.Split(',');

                                        bool isAdd = false;
                                        // Unlike AddCertifyResult, this loop skips empty entries
                                        // rather than treating them as terminal 0, and it scans
                                        // the whole list without stopping at the first match.
                                        for (int j = 0; j < arrTmList.Length; j++)
                                        {
                                            if (!String.IsNullOrEmpty(arrTmList[j]) && Convert.ToInt32(arrTmList[j]) == TerminalID)
                                            {
                                                isAdd = true;
                                            }
                                        }

                                        if (isAdd)
                                        {
                                            // Cell 3 holds the name only while the terminal, user
                                            // ID and name columns are all visible.
                                            string uName = lsvEvent.Items[idx].SubItems[3].Text;
                                            //여기서 팝업창 갱신
                                            PicturePopupFm popup = PicturePopup.RealTime.Get(strTime);// 시간으로 팝업창 탐색
                                            if (popup == null)// 해당 팝업창이 없으면
                                            {
                                                //기본 초기화 작업. 
                                                if (PicturePopup.RealTime.Count >= SystemConfig.RemoteConfig.PicturePopup.MaxPopup)//현재 띄워진 팝업창 #가 설정된 팝업 최대 몇개보다 많으면
                                                {
                                                    PicturePopup.RealTime.Close(SystemConfig.RemoteConfig.PicturePopup.MaxPopup - 1);//팝업 최대 갯수만큼 남기고 제거
                                                }
                                                // nUid is -1 here for rows that show "****".
                                                PicturePopup.RealTime.Insert(TerminalID, nUid, uName, strTime, pPictureData);//사진 데이터와 함께 팝업 목록에 추가
                                                PicturePopup.LastPopup = 0;
                                                PicturePopup.RealTime.Show();
                                            }
                                            else// 해당 팝업창이 있으면 그 팝업창에 갱신요청
                                            {
                                                // An open popup for this time only gets the new
                                                // picture; no new window is created.
                                                popup.UpdatePicture(pPictureData);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// A left click on a selected row asks the server for that row's picture; every click that
        /// gets past the checks then returns focus to the list.
        /// </summary>
        private void lsvEvent_MouseClick(object sender, MouseEventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Monitor_authLog)
                return;

            if (lsvEvent.SelectedIndices.Count < 1)
                return;

            if (e.Button == MouseButtons.Left)
            {
                // Only the first selected row is used.
                int idx = lsvEvent.SelectedIndices[0];
                RequestPictureToServer(idx, "Monitor Result");
            }

            lsvEvent.Focus();
        }

        /// <summary>
        /// Opens the DVR player for the selected row's terminal at the row's time.
        /// </summary>
        private void lsvEvent_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Monitor_authLog)
                return;

            if (lsvEvent.SelectedIndices.Count < 1)
                return;

            var sel = lsvEvent.SelectedItems[0];
            // Reads the fixed yyyy-MM-dd HH:mm:ss layout by position: characters 0-3 are the year,
            // 5-6 the month, 8-9 the day, 11-12 the hour, 14-15 the minute and 17-18 the second.
            string strTime = sel.SubItems[0].Text;
            string strTid = sel.SubItems[1].Text;
            // The terminal ID is the cell text cut at the length Common.GetCodeSize returns for
            // it; the part kept must be a number for Convert.ToInt32.
            ExcuteDVRPlayer(Convert.ToInt32(strTid.Remove(Common.GetCodeSize(strTid))), Convert.ToInt32(strTime.Substring(0, 4)), Convert.ToInt32(strTime.Substring(5, 2)), Convert.ToInt32(strTime.Substring(8, 2)), Convert.ToInt32(strTime.Substring(11, 2)), Convert.ToInt32(strTime.Substring(14, 2)), Convert.ToInt32(strTime.Substring(17, 2)));
        }
        /// <summary>
        /// Selection changes also request the picture of the first selected row; here focus goes to
        /// the control itself rather than the list.
        /// </summary>
        private void lsvEvent_onSelectedIndexChanged(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Monitor_authLog)
                return;

            if (lsvEvent.SelectedIndices.Count < 1)
                return;

            int idx = lsvEvent.SelectedIndices[0];
            RequestPictureToServer(idx, "Monitor Result");
            this.Focus();
        }
        // 저장된 사진이 아닌 선택된 사진 요청하는 함수로 수정.
        private bool RequestPictureToServer(int nItem, string pszListName)
        {
            string strtime = "";
            string strtid = "";
            string stremp = "";
            string strname = "";

            // Only "Monitor Result" reads cells. "Log Search" leaves every field empty, and any
            // other name returns false at once.
            switch (pszListName)
            {
                case "Monitor Result":
                    // Cells are read by the Col indexes, which match a row only while the
                    // terminal, user ID and name columns are visible.
                    strtime = lsvEvent.Items[nItem].SubItems[(int)Col.MNT_TIME].Text;
                    strtid = lsvEvent.Items[nItem].SubItems[(int)Col.MNT_TERMINAL].Text;
                    stremp = lsvEvent.Items[nItem].SubItems[(int)Col.MNT_USERID].Text;
                    strname = lsvEvent.Items[nItem].SubItems[(int)Col.MNT_USERNAME].Text;
                    break;
                case "Log Search":
                    break;
                default:
                    return false;
            }

            // The terminal code taken from the cell text with Common.GetCode identifies the
            // terminal for the click popup.
            int nTid = Convert.ToInt32(Common.GetCode(strtid));
            // For the popup a missing user ("****") becomes 0, while the request below sends -1.
            int nUid = stremp == "****" ? 0 : Convert.ToInt32(stremp);
            PicturePopup.ListClick.Update(nTid, nUid, strname, strtime, null);// 클릭 팝업 Instance 갱신(위치도 갱신 시킨다
            // Marks the list-click popup as the last one used; the live paths reset this to 0.
            PicturePopup.LastPopup = (int)PicturePopup.LAST_POPUP.ListClick;
            //전송용
            string strCheckTime = strtime;
            // Removing dashes, spaces and colons turns yyyy-MM-dd HH:mm:ss into the 14 digits
            // yyyyMMddHHmmss that the fields below slice.
            strCheckTime = strCheckTime.Replace("-", "");
            strCheckTime = strCheckTime.Replace(" ", "");
            strCheckTime = strCheckTime.Replace(":", "");

            // An empty time text stops here, after the popup update but before anything is parsed
            // or sent.
            if (String.IsNullOrEmpty(strCheckTime))
                return false;

            // 사진 요청시 로그 시간 요청 
            PICTURE_INFO Info = new PICTURE_INFO();
            // Each field keeps the digits up to its end and drops those before its start. The year
            // is digits 0-3, month 4-5, day 6-7, hour 8-9 and minute 10-11, and the second is
            // everything from position 12.
            Info.TimeInfo_year = Convert.ToUInt16(strCheckTime.Remove(4, strCheckTime.Length - 4));
            Info.TimeInfo_mon = Convert.ToByte((strCheckTime.Remove(6, strCheckTime.Length - 6)).Remove(0, 4));
            Info.TimeInfo_day = Convert.ToByte((strCheckTime.Remove(8, strCheckTime.Length - 8)).Remove(0, 6));
            Info.TimeInfo_hour = Convert.ToByte((strCheckTime.Remove(10, strCheckTime.Length - 10)).Remove(0, 8));
            Info.TimeInfo_min = Convert.ToByte((strCheckTime.Remove(12, strCheckTime.Length - 12)).Remove(0, 10));
            Info.TimeInfo_sec = Convert.ToByte((strCheckTime.Remove(0, 12)));

            // The terminal ID is the text before the first colon; for example, "0007 : name" gives
            // 7, since the trailing space is accepted by Convert.ToInt32.
            Info.TerminalID = Convert.ToInt32(strtid.Split(':')[0]);
            Info.UserID = Convert.ToInt32(stremp == "****" ? "-1" : stremp);

            // Both "****" and an ID of 0 are sent as -1.
            if (Info.UserID == 0)
                Info.UserID = -1;

            // Header for the picture request, filled field by field before its checksums are
            // taken.
            PACKET_HEADER lpHeader = new PACKET_HEADER();
            lpHeader.Start = SocketManager.START_MARK;
            lpHeader.Command = (byte)SocketManager.CMD.REQUEST_PICTURE; //MMP_COMMAND_CODE_REQ_USER_PICTURE_EX
            lpHeader.ClientID = SystemConfig.CID;
            lpHeader.Param3[0] = 1;
            // ExtraDataLen is the marshalled size of PICTURE_INFO, and ExtraCheckSum below is
            // computed over that many bytes of the body.
            lpHeader.ExtraDataLen = (ushort)Marshal.SizeOf(Info);
            // The header checksum is taken from the header bytes as they stand at this point,
            // before ExtraCheckSum is assigned.
            lpHeader.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(lpHeader));
            lpHeader.ExtraCheckSum = DataManager.GetExtraCheckSum(DataManager.StructToByte(Info), lpHeader.ExtraDataLen);

            // The header and the PICTURE_INFO body go out as two byte arrays in one SendMessage
            // call; this method does not handle the reply.
            SocketManager.Client.SendMessage(DataManager.StructToByte(lpHeader), DataManager.StructToByte(Info), false);

            // true only means the request was sent, not that a picture exists.
            return true;
        }
        #endregion

		/// <summary>
		/// Removes the given alarm popup from AlarmPopup's collection; the method is static and
		/// touches no instance state.
		/// </summary>
		private static void alarmPopupDlg_onClose(dravalix.presentation.popup.AlarmPopupFm obj )
		{
			{
				dravalix.presentation.popup.AlarmPopup.Remove( obj );
			}
		}

		/// <summary>
		/// Loads recent events from tEnter joined with tUser, limited to the manager's office and,
		/// for scope 0, also to the post. The SQL differs by database: Oracle limits rows with
		/// rownum, Access and SQL Server use TOP with newest-first order, and any other database
		/// type loads nothing. Each fetched record is decoded from fixed byte buffers into a row
		/// built much like AddCertifyResult builds one, but from stored codes. Rows are appended in
		/// fetch order.
		/// </summary>
		private void AddLatestAuthentiLog()
		{
			// A count below 1 turns the initial load off.
			int gerenalNum = SystemConfig.RemoteConfig.General.InitMonitorLstViewCnt;

			if (gerenalNum < 1)
				return;

			// Each column binds a value buffer and a 4-byte length buffer that dbFetchGet refills
			// for every record. Date and time text is read below as yyyyMMdd and HHmmss.
			byte[]	aryCheckDate = new byte[9];
			byte[]	checkDateLen = new byte[4];
			byte[]	aryCheckTime = new byte[7];
			byte[]	checkTimeLen = new byte[4];
			byte[]	aryTID = new byte[4];
			byte[]	tidlen = new byte[4];
			byte[]	aryUID = new byte[4];
			byte[]	uidlen = new byte[4];
			byte[]	aryUserName = new byte[257];
			byte[]	unamelen = new byte[4];
			byte[]	aryUniqueCode = new byte[257];
			byte[]	unqlen = new byte[4];
			byte[]	aryRFIDTag = new byte[40];
			byte[]	rfidtaglen = new byte[4];
			byte[]	aryUserType = new byte[4];
			byte[]	usertypelen = new byte[4];
			byte[]	aryMode = new byte[4];
			byte[]	modelen = new byte[4];
			byte[]	aryMatchingType = new byte[4];
			byte[]	matchingtypelen = new byte[4];
			byte[]	aryResult = new byte[4];
			byte[]	resultlen = new byte[4];
			byte[]	aryIsPicture = new byte[4];
			byte[]	ispiclen = new byte[4];
			byte[]	aryEtc = new byte[4];
			byte[]	etclen = new byte[4];
			byte[]	aryProperty = new byte[5];
			byte[]	propertylen = new byte[4];
			byte[]	aryZone = new byte[4];
			byte[]	zonelen = new byte[4];
			byte[]	aryJobCode = new byte[4];
			byte[]	jobcodelen = new byte[4];
			byte[]	aryBranchCode = new byte[31];
			byte[]	branchlen = new byte[4];
			byte[]	aryAntiPassbackStatus = new byte[5];
			byte[]	antipssbklen = new byte[4];
			byte[]	aryAccessGroup = new byte[5];
			byte[]	accesslen = new byte[4];

			string strWhere = "";
			// Scope 1 keeps rows whose office is "****" or the manager's own office. Quotes in the
			// office code are doubled so the value stays one SQL string literal.
			if(SystemConfig.LogonInfo.auth.mgrScope == 1)
			{
				// 조직
				strWhere = String.Format(" where (tEnter.C_Office = '{1}' or tEnter.C_Office = '{2}') ", 
					0,
					"****",
					(SystemConfig.LogonInfo.cOffice ?? "").Replace("'", "''"));
			}
			else if(SystemConfig.LogonInfo.auth.mgrScope == 0)
			{
				// Scope 0 adds the same two-way test on the post, again with doubled quotes. Any
				// other scope adds no filter.
				strWhere = String.Format(" where (tEnter.C_Office = '{1}' or tEnter.C_Office = '{2}') and (tEnter.C_Post = '{3}' or tEnter.C_Post = '{4}') ", 
					0,
					"****",
					(SystemConfig.LogonInfo.cOffice ?? "").Replace("'", "''"),
					"****",
					(SystemConfig.LogonInfo.cPost ?? "").Replace("'", "''"));
			}

			// On Oracle, rownum < N allows at most N - 1 rows; for example, 100 gives 99. No ORDER
			// BY is added on this path.
			if (SocketManager.UDBClient.dbType==(int)UDBClient.DefDB.DB_ORACLE)
			{
				// When a filter is already present the limit is joined with and; otherwise it
				// starts its own where.
				if (strWhere.Length > 0)
					strWhere += String.Format(" and rownum < {0}", SystemConfig.RemoteConfig.General.InitMonitorLstViewCnt);
				else
					strWhere += String.Format("where rownum < {0}", SystemConfig.RemoteConfig.General.InitMonitorLstViewCnt);
			}
			else if (SocketManager.UDBClient.dbType==(int)UDBClient.DefDB.DB_ACCESS || SocketManager.UDBClient.dbType==(int)UDBClient.DefDB.DB_MSSQL)
			{
				// Access and SQL Server sort newest first; their row limit comes from the TOP on
				// the first column below.
				strWhere += " order by tEnter.C_Date desc, tEnter.C_Time desc";
			}
			else return;  

			byte nRet;
			// The finally block ends the fetch whether the loop finishes, breaks or throws.
			try
			{
				if (SocketManager.UDBClient.dbType == (int)UDBClient.DefDB.DB_ORACLE)
				{
					// 19 is the number of column groups that follow. Each group is a column name,
					// its type, a buffer, the buffer size and a length buffer, so adding a column
					// means changing both the groups and this count.
					nRet = SocketManager.UDBClient.dbFetchRead("tEnter left outer join tUser on tEnter.L_UID=tUser.L_ID", 19, strWhere, 
						"distinct tEnter.C_Date", UDBClient.DefColType.COL_CHAR, aryCheckDate, aryCheckDate.Length, checkDateLen,
						"tEnter.C_Time", UDBClient.DefColType.COL_CHAR, aryCheckTime, aryCheckTime.Length, checkTimeLen,
						"tEnter.L_TID", UDBClient.DefColType.COL_LONG, aryTID, aryTID.Length, tidlen,
						"tEnter.L_UID", UDBClient.DefColType.COL_LONG, aryUID, aryUID.Length, uidlen,
						"tEnter.C_Name", UDBClient.DefColType.COL_VCHAR, aryUserName, aryUserName.Length, unamelen,
						"tEnter.C_Unique", UDBClient.DefColType.COL_VCHAR, aryUniqueCode, aryUniqueCode.Length, unqlen,
						"tEnter.C_Card", UDBClient.DefColType.COL_VCHAR, aryRFIDTag, aryRFIDTag.Length, rfidtaglen,
						"tEnter.L_UserType", UDBClient.DefColType.COL_LONG, aryUserType, aryUserType.Length, usertypelen,
						"tEnter.L_Mode", UDBClient.DefColType.COL_LONG, aryMode, aryMode.Length, modelen,
						"tEnter.L_MatchingType", UDBClient.DefColType.COL_LONG, aryMatchingType, aryMatchingType.Length, matchingtypelen,
						"tEnter.L_Result", UDBClient.DefColType.COL_LONG, aryResult, aryResult.Length, resultlen,
						"tEnter.C_Property", UDBClient.DefColType.COL_VCHAR, aryProperty, aryProperty.Length, propertylen,
						"tEnter.L_JobCode", UDBClient.DefColType.COL_LONG, aryJobCode, aryJobCode.Length, jobcodelen,
						"tEnter.L_IsPicture", UDBClient.DefColType.COL_LONG, aryIsPicture, aryIsPicture.Length, ispiclen,
						"tEnter.L_Etc", UDBClient.DefColType.COL_LONG, aryEtc, aryEtc.Length, etclen,
						"tEnter.L_Device", UDBClient.DefColType.COL_LONG, aryZone, aryZone.Length, zonelen,
						"tEnter.C_Office", UDBClient.DefColType.COL_VCHAR, aryBranchCode, aryBranchCode.Length, branchlen,
						"tUser.C_PassbackStatus", UDBClient.DefColType.COL_CHAR, aryAntiPassbackStatus, aryAntiPassbackStatus.Length, antipssbklen,
						"tUser.C_AccessGroup", UDBClient.DefColType.COL_CHAR, aryAccessGroup, aryAccessGroup.Length, accesslen
						);
				}
				else if (SocketManager.UDBClient.dbType==(int)UDBClient.DefDB.DB_ACCESS || SocketManager.UDBClient.dbType==(int)UDBClient.DefDB.DB_MSSQL)
				{
					// DISTINCT TOP N is prefixed to the first column name, since the column names
					// are the only part of the select list passed here.
					nRet = SocketManager.UDBClient.dbFetchRead("tEnter left outer join tUser on tEnter.L_UID=tUser.L_ID", 19, strWhere, 
						String.Format("distinct top {0} tEnter.C_Date", SystemConfig.RemoteConfig.General.InitMonitorLstViewCnt), UDBClient.DefColType.COL_CHAR, aryCheckDate, aryCheckDate.Length, checkDateLen,
						"tEnter.C_Time", UDBClient.DefColType.COL_CHAR, aryCheckTime, aryCheckTime.Length, checkTimeLen,
						"tEnter.L_TID", UDBClient.DefColType.COL_LONG, aryTID, aryTID.Length, tidlen,
						"tEnter.L_UID", UDBClient.DefColType.COL_LONG, aryUID, aryUID.Length, uidlen,
						"tEnter.C_Name", UDBClient.DefColType.COL_VCHAR, aryUserName, aryUserName.Length, unamelen,
						"tEnter.C_Unique", UDBClient.DefColType.COL_VCHAR, aryUniqueCode, aryUniqueCode.Length, unqlen,
						"tEnter.C_Card", UDBClient.DefColType.COL_VCHAR, aryRFIDTag, aryRFIDTag.Length, rfidtaglen,
						"tEnter.L_UserType", UDBClient.DefColType.COL_LONG, aryUserType, aryUserType.Length, usertypelen,
						"tEnter.L_Mode", UDBClient.DefColType.COL_LONG, aryMode, aryMode.Length, modelen,
						"tEnter.L_MatchingType", UDBClient.DefColType.COL_LONG, aryMatchingType, aryMatchingType.Length, matchingtypelen,
						"tEnter.L_Result", UDBClient.DefColType.COL_LONG, aryResult, aryResult.Length, resultlen,
						"tEnter.C_Property", UDBClient.DefColType.COL_VCHAR, aryProperty, aryProperty.Length, propertylen,
						"tEnter.L_JobCode", UDBClient.DefColType.COL_LONG, aryJobCode, aryJobCode.Length, jobcodelen,
						"tEnter.L_IsPicture", UDBClient.DefColType.COL_LONG, aryIsPicture, aryIsPicture.Length, ispiclen,						
						"tEnter.L_Etc", UDBClient.DefColType.COL_LONG, aryEtc, aryEtc.Length, etclen,
						"tEnter.L_Device", UDBClient.DefColType.COL_LONG, aryZone, aryZone.Length, zonelen,
						"tEnter.C_Office", UDBClient.DefColType.COL_VCHAR, aryBranchCode, aryBranchCode.Length, branchlen,						
						"tUser.C_PassbackStatus", UDBClient.DefColType.COL_CHAR, aryAntiPassbackStatus, aryAntiPassbackStatus.Length, antipssbklen,
						"tUser.C_AccessGroup", UDBClient.DefColType.COL_CHAR, aryAccessGroup, aryAccessGroup.Length, accesslen
						);
				}
				else
				{
					nRet = SocketManager.UDBClient.dbFetchRead("tEnter left outer join tUser on tEnter.L_UID=tUser.L_ID", 19, strWhere, 
						"tEnter.C_Date", UDBClient.DefColType.COL_CHAR, aryCheckDate, aryCheckDate.Length, checkDateLen,
						"tEnter.C_Time", UDBClient.DefColType.COL_CHAR, aryCheckTime, aryCheckTime.Length, checkTimeLen,
						"tEnter.L_TID", UDBClient.DefColType.COL_LONG, aryTID, aryTID.Length, tidlen,
						"tEnter.L_UID", UDBClient.DefColType.COL_LONG, aryUID, aryUID.Length, uidlen,
						"tEnter.C_Name", UDBClient.DefColType.COL_VCHAR, aryUserName, aryUserName.Length, unamelen,
						"tEnter.C_Unique", UDBClient.DefColType.COL_VCHAR, aryUniqueCode, aryUniqueCode.Length, unqlen,
						"tEnter.C_Card", UDBClient.DefColType.COL_VCHAR, aryRFIDTag, aryRFIDTag.Length, rfidtaglen,
						"tEnter.L_UserType", UDBClient.DefColType.COL_LONG, aryUserType, aryUserType.Length, usertypelen,
						"tEnter.L_Mode", UDBClient.DefColType.COL_LONG, aryMode, aryMode.Length, modelen,
						"tEnter.L_MatchingType", UDBClient.DefColType.COL_LONG, aryMatchingType, aryMatchingType.Length, matchingtypelen,
						"tEnter.L_Result", UDBClient.DefColType.COL_LONG, aryResult, aryResult.Length, resultlen,
						"tEnter.C_Property", UDBClient.DefColType.COL_VCHAR, aryProperty, aryProperty.Length, propertylen,
						"tEnter.L_JobCode", UDBClient.DefColType.COL_LONG, aryJobCode, aryJobCode.Length, jobcodelen,
						"tEnter.L_IsPicture", UDBClient.DefColType.COL_LONG, aryIsPicture, aryIsPicture.Length, ispiclen,						
						"tEnter.L_Etc", UDBClient.DefColType.COL_LONG, aryEtc, aryEtc.Length, etclen,
						"tEnter.L_Device", UDBClient.DefColType.COL_LONG, aryZone, aryZone.Length, zonelen,
						"tEnter.C_Office", UDBClient.DefColType.COL_VCHAR, aryBranchCode, aryBranchCode.Length, branchlen,						
						"tUser.C_PassbackStatus", UDBClient.DefColType.COL_CHAR, aryAntiPassbackStatus, aryAntiPassbackStatus.Length, antipssbklen,
						"tUser.C_AccessGroup", UDBClient.DefColType.COL_CHAR, aryAccessGroup, aryAccessGroup.Length, accesslen
						);

				}
				// A 0 from dbFetchRead starts the loop. Each dbFetchGet then loads the next record
				// into the bound buffers, and any non-zero return ends the loop.
				while (nRet == 0)
				{
					nRet = SocketManager.UDBClient.dbFetchGet();
					if (nRet != 0)
						break;

				    // Stops once the list holds more than InitMonitorLstViewCnt rows; with a limit
				    // of 100, the break comes only after a 101st row is added.
				    if (lsvEvent.Items.Count > SystemConfig.RemoteConfig.General.InitMonitorLstViewCnt) 
                        break;

					// String columns are cut to the length reported in their length buffer;
					// numeric columns are read with BitConverter.ToInt32 from offset 0.
					string strRecCheckDate = Common.GetString(aryCheckDate, 0, BitConverter.ToInt32(checkDateLen, 0));
					string strRecCheckTime = Common.GetString(aryCheckTime, 0, BitConverter.ToInt32(checkTimeLen, 0));
					int nTid = BitConverter.ToInt32(aryTID, 0);
					int nUid = BitConverter.ToInt32(aryUID, 0);
					string strUserName = Common.GetString(aryUserName, 0, BitConverter.ToInt32(unamelen, 0));
					string strUniqueName = Common.GetString(aryUniqueCode, 0, BitConverter.ToInt32(unqlen, 0));
					string strRfidTag = Common.GetString(aryRFIDTag, 0, BitConverter.ToInt32(rfidtaglen, 0));
					int nUserType = BitConverter.ToInt32(aryUserType, 0);
					int nMode = BitConverter.ToInt32(aryMode, 0);
					int nMatchingMethod = BitConverter.ToInt32(aryMatchingType, 0);
					int nResult = BitConverter.ToInt32(aryResult, 0);
					int nExistPicture = BitConverter.ToInt32(aryIsPicture, 0);
					// L_Etc carries the meal type index. L_Device, bound into aryZone, is the
					// device code used by the external device cell.
					int nMealTypeIndex = BitConverter.ToInt32(aryEtc, 0);
					int nZone = BitConverter.ToInt32(aryZone, 0);
					string strBranchCode = Common.GetString(aryBranchCode, 0, BitConverter.ToInt32(branchlen, 0));
					// With encrypted user info, the name and unique number are decrypted into a
					// 65-byte buffer and their NUL characters removed. The buffer is cleared
					// between the two calls so the second result carries no bytes of the first.
					if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1) 
					{
						byte[] AES = new byte[65];
						dravalix.common.crypto.Seed256.RNativeAPI_DecrytoString(AES, strUserName);
						strUserName = Common.GetString(AES);
						strUserName = strUserName.Replace("\0", "");//(\0 문자 제거)

						Array.Clear(AES, 0, AES.Length);
						dravalix.common.crypto.Seed256.RNativeAPI_DecrytoString(AES, strUniqueName);
						strUniqueName = Common.GetString(AES);
						strUniqueName = strUniqueName.Replace("\0", ""); //(\0 문자 제거)
					}

					// Scratch text reused for several cells of the row.
					string strEmployee = "";
					// Separators are inserted at the higher offset first, so the lower offset
					// stays valid: yyyyMMdd becomes yyyy-MM-dd and HHmmss becomes HH:mm:ss.
					string strEventTime = String.Format("{0} {1}", strRecCheckDate.Insert(6, "-").Insert(4, "-"), strRecCheckTime.Insert(4 ,":").Insert(2, ":")); 

					ListViewItem lvi = new ListViewItem(strEventTime);
					// The key is the time alone, without the terminal ID that live rows add.
					lvi.Name = strEventTime;

					// terminalInfo is null for a terminal ID unknown to SystemConfig.
					Terminal terminalInfo = SystemConfig.TerminalInfo.GetTerminal(nTid);

					if (m_colLst.Visible("TDS_TERMINAL"))
					{
						String tmpStr="";
						if(terminalInfo != null)
							tmpStr = terminalInfo.Name;

						// For example, nTid 12 with tidCipher 4 gives "0012 : " plus the terminal
						// name, or nothing after the colon for an unknown terminal.
						strEmployee = String.Format("{0} : {1}", nTid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), tmpStr);
						lvi.SubItems.Add(strEmployee);
					}

					if (m_colLst.Visible("TDS_USERID"))
					{
						// Same zero-padded ID text as the live path, so the click handlers parse
						// both kinds of rows alike.
						if (nUid > 0)
							strEmployee = nUid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
						else
							strEmployee = "****";

						lvi.SubItems.Add(strEmployee);
					}

					if (m_colLst.Visible("TDS_NAME"))
						lvi.SubItems.Add(strUserName);

					if (m_colLst.Visible("TDC_UNIQUE_NUMBER"))
						lvi.SubItems.Add(strUniqueName);

					if (m_colLst.Visible("TDS_BRANCH"))
					{
						// The branch comes from the office code stored with the event, not from
						// the employee record that the live path uses.
						CodeName branch = SystemConfig.BranchInfo.GetCodeName(strBranchCode);
						lvi.SubItems.Add(Common.GetCodeNameString(branch));
					}

                    if (m_colLst.Visible("TDS_DEPARTMENT"))
                    {
                        // Department and title have no source here; empty cells keep the later
                        // cells in their columns.
                        lvi.SubItems.Add("");
                    }

                    if (m_colLst.Visible("TDS_TITLE"))
                    {
                        lvi.SubItems.Add("");
                    }

					if (m_colLst.Visible("TDS_LOCATION"))
					{

                        // The location cell shows the user's anti-passback status code looked up
                        // in AntiPassbackInfo.
                        string strcAntiPassbackStatus = Common.GetString(aryAntiPassbackStatus, 0, BitConverter.ToInt32(antipssbklen, 0));
                        strEmployee = Common.GetCodeNameString(SystemConfig.AntiPassbackInfo, strcAntiPassbackStatus);
						lvi.SubItems.Add(strEmployee);
					}

					if (m_colLst.Visible("TDS_ACCESSGROUP"))
					{
                        // The access group code from tUser is looked up in AccessInfo.
                        string strcAccessGroup = Common.GetString(aryAccessGroup, 0, BitConverter.ToInt32(accesslen, 0));
                        strEmployee = Common.GetCodeNameString(SystemConfig.AccessInfo, strcAccessGroup);
						lvi.SubItems.Add(strEmployee);
					}

					// For an unknown terminal, the class and mode cells get "****".
					if (terminalInfo == null)
					{
						if (m_colLst.Visible("TDS_CLASS"))
							lvi.SubItems.Add("****");

						if (m_colLst.Visible("TDS_MODE"))
							lvi.SubItems.Add("****");
					}
					else
					{

						// On a meal terminal the class comes from the stored L_Etc index: 0 to 4
						// give meal types 1 to 5.
						if (terminalInfo.FnMeal == ((int)OnOffMode.MODE_ON))
						{
							if (m_colLst.Visible("TDS_CLASS"))
							{
								switch (nMealTypeIndex)
								{
									case 0 : lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MealType1)); break;
									case 1 : lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MealType2)); break;
									case 2 : lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MealType3)); break;
									case 3 : lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MealType4)); break;
									case 4 : lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MealType5)); break;
									default: lvi.SubItems.Add("****"); break;
								}
							}

							if (m_colLst.Visible("TDS_MODE"))
							{
								// Stored meal modes get fixed English labels. Meal_4 and Meal_5
								// show as Meal 3 and Meal 4, and Meal_3 as Meal 5.
								if (nMode == (byte)OffMode.MMP_AU_Meal_1)
									strEmployee = "Meal 1";
								else if (nMode == (byte)OffMode.MMP_AU_Meal_2)
									strEmployee = "Meal 2";
								else if (nMode == (byte)OffMode.MMP_AU_Meal_4)//마지막 5개 다르게 들어와 문제 생김(렙 리스트 로그 캡쳐참조)
									strEmployee = "Meal 3";
								else if (nMode == (byte)OffMode.MMP_AU_Meal_5)
									strEmployee = "Meal 4";
								else if (nMode == (byte)OffMode.MMP_AU_Meal_3)
									strEmployee = "Meal 5";
								else
									strEmployee = "****";

								lvi.SubItems.Add(strEmployee);
							}
						}
						else
						{
							if (m_colLst.Visible("TDS_CLASS"))
							{
								if (nUserType == 0)
									strEmployee = MultiLanguage.GetText(MultiLanUnique.TDS_USER);
								else
									strEmployee = MultiLanguage.GetText(MultiLanUnique.TDS_GUEST);

								lvi.SubItems.Add(strEmployee);
							}

							if (m_colLst.Visible("TDS_MODE"))
							{
								// Same mode-to-text choice as AddCertifyResult, except that each
								// branch adds its cell directly; the no-data and pass codes fall
								// to the default.
								switch (nMode)
								{
									case (int)OffMode.MMP_AU_IN:
										if (terminalInfo.FnWork == ((int)OnOffMode.MODE_ON))
											lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_TNAInFingerType));	// In 로그
										else
											lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_FINGER_IN_POWMODE));	// Finger In
										break;
									case (int)OffMode.MMP_AU_PIN_IN:
										if (terminalInfo.FnWork == ((int)OnOffMode.MODE_ON))
											lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_TNAInPINType));			// In 로그
										else
											lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_PIN_IN_POWMODE));			// Pin In
										break;
									case (int)OffMode.MMP_AU_RF_IN:
										lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RF_IN_POWMODE));			// RF In
										break;
									case (int)OffMode.MMP_AU_RF_FP_IN:
										if (terminalInfo.FnWork == ((int)OnOffMode.MODE_ON))
											lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_TNAInCardFingerPINType));	// In 로그
										else
											lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RFFPIN_IN_POWMODE));			// RFFPIn 
										break;
									case (int)OffMode.MMP_AU_PIN_OR_RF_IN:							// PINRF
										if (terminalInfo.FnWork == ((int)OnOffMode.MODE_ON))
											lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_TNAInCardPINType));		// In 로그
										else
											lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_PINRF_IN_POWMODE));
										break;

									case (int)OffMode.MMP_AU_OUT:
										lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_FINGER_OUT_POWMODE));  // Finger Out
										break;
									case (int)OffMode.MMP_AU_PIN_OUT:
										lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_PIN_OUT_POWMODE));
										break;
									case (int)OffMode.MMP_AU_RF_OUT:
										lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RF_OUT_POWMODE));					
										break;
									case (int)OffMode.MMP_AU_RF_FP_OUT:
										lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RFFPIN_OUT_POWMODE));
										break;
									case (int)OffMode.MMP_AU_PIN_OR_RF_OUT:
                                        lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_PINRF_OUT_POWMODE));
										break;
									case (int)OffMode.MMP_AU_FACE_IN:
										lvi.SubItems.Add("In");
										break;
									case (int)OffMode.MMP_AU_FACE_OUT:
										lvi.SubItems.Add("Out");
										break;
									case (int)OffMode.MMP_AU_FP_NO_MATCH:
										lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_FINGER_NOMATCH_POWMODE));
										break;
									case (int)OffMode.MMP_AU_PIN_NO_MATCH:
										lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_PIN_NOMATCH_POWMODE));
										break;
									case (int)OffMode.MMP_AU_RF_NO_MATCH:
										lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RF_NOMATCH_POWMODE));
										break;
									case (int)OffMode.MMP_AU_RF_FP_NO_MATCH:
										lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RFFP_NOMATCH_POWMODE));
										break;
									case (int)OffMode.MMP_AU_FP_PIN_NO_MATCH:
										lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_FP_PIN_NOMATCH_POWMODE));
										break;
									case (int)OffMode.MMP_AU_PIN_RF_NO_MATCH:
										lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_PIN_RF_NOMATCH_POWMODE));
										break;
                                    case (int)OffMode.MMP_AU_WORKDAY_SUN:
                                        lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_MODE_60));
                                        break;
                                    case (int)OffMode.MMP_AU_WORKDAY_MON:
                                        lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_MODE_61));
                                        break;
                                    case (int)OffMode.MMP_AU_WORKDAY_TUE:
                                        lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_MODE_62));
                                        break;
                                    case (int)OffMode.MMP_AU_WORKDAY_WED:
                                        lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_MODE_63));
                                        break;
                                    case (int)OffMode.MMP_AU_WORKDAY_THU:
                                        lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_MODE_64));
                                        break;
                                    case (int)OffMode.MMP_AU_WORKDAY_FRI:
                                        lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_MODE_65));
                                        break;
                                    case (int)OffMode.MMP_AU_WORKDAY_SAT:
                                        lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_MODE_66));
                                        break;
                                    case (int)OffMode.MMP_AU_WORKDAY_HOLIDAY:
                                        lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_MODE_67));
                                        break;
                                    case (int)OffMode.MMP_AU_WORKDAY_HOLIDAY2:
                                        lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_MODE_68));
                                        break;
                                    default:
                                        // Modes 101 to 160 show as Ext: plus the two-digit offset;
                                        // for example, 105 gives Ext:05. Any other unlisted mode
                                        // shows "####".
                                        if (nMode > 100 && nMode <= 100 + 60)
                                        {
                                            string mode = "Ext:{0}";
                                            nMode = nMode - 100;
                                            strEmployee = String.Format(mode, nMode.ToString().PadLeft(2, '0'));
                                            lvi.SubItems.Add(strEmployee);
                                        }
                                        else
                                        {
                                            lvi.SubItems.Add("####");
                                        }
                                        break;
								}
							}
						}

					// From here down to the picture icon, the code sits inside the branch for a
					// known terminal. A row whose terminal is unknown ends after its class and
					// mode cells, with no type, serial, result or device cell, no result colour
					// and no icon.
					if (m_colLst.Visible("TDS_TYPE"))
					{
						switch (nMatchingMethod)
						{
							case (int)MatchingType.FINGER:
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_FINGER));
								break;
							case (int)MatchingType.PIN:
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_PIN));
								break;
							case (int)MatchingType.CARD:
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RF));
								break;
							case (int)MatchingType.RADIAL:
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RADIAL));
								break;
							case (int)MatchingType.FACE:
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_FACE));
								break;
							case (int)MatchingType.VEIN:
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_VEIN));
								break;
							case (int)MatchingType.MANUAL:
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_Description_Manual));
								break;
							case (int)MatchingType.PALM:
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_Description_PALM));
								break;
							case (int)MatchingType.FULL_CARD:
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_FULL_CARD));
								break;
							case (int)MatchingType.IRIS:
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_IRIS));
								break;
							case (int)MatchingType.PEOPLE_COUNT:
								lvi.SubItems.Add("People Count");
								break;
							case (int)MatchingType.RFID:
								lvi.SubItems.Add("RFID");
								break;
							case (int)MatchingType.INSIDE:
								lvi.SubItems.Add("Inside");
								break;

							default:
								lvi.SubItems.Add("####");
								break;
						}
					}

					if (m_colLst.Visible("TDS_CARDSERIAL"))
					{
						lvi.SubItems.Add(strRfidTag);
					}

					if (m_colLst.Visible("TDS_RESULT"))
					{
						// Same result texts and colours as the live path, except that unknown
						// codes are red here. Antipassback, interlock, duress and over-count codes
						// fall into that default.
						switch (nResult)
						{
							case (int)CertifyReturnCode.CR_SUCCESS:
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_1));
								break;
							case (int)CertifyReturnCode.CR_FAIL_NO_USER:
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_2));
								lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
								break;
							case (int)CertifyReturnCode.CR_FAIL_NO_REGISTED_DATA:
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_3));
								lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
								break;
							case (int)CertifyReturnCode.CR_FAIL_EXPIRY:
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_4));
								lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
								break;
							case (int)CertifyReturnCode.CR_FAIL_NO_ACCESS_PERMISSION:
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_5));
								lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
								break;
							case (int)CertifyReturnCode.CR_FAIL_DB_SERVER:
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_6));
								lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
								break;
							case (int)CertifyReturnCode.CR_FAIL_TIME_SCHEDULE_DENIED:
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_7));
								lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
								break;
							case (int)CertifyReturnCode.CR_FAIL_FUNC_CALL:
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_9));
								lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
								break;
                            case (int)CertifyReturnCode.CR_FAIL_NO_CREDIT:
                                lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_NOCREDIT));
                                lvi.ForeColor = Color.Red;
                                break;                               
							case (int)CertifyReturnCode.CR_MEAL_DISALLOWED_MEALCOUNT:
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_NOTMEALDATE));
								lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
								break;
							case (int)CertifyReturnCode.CR_MEAL_DISALLOWED_MEALTIME :
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_NOTMEALTIME));
								lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
								break;
							case (int)CertifyReturnCode.CR_MEAL_DISALLOWED_CALCFAIL :
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_NOCALCDATE));
								lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
								break;
							case (int)CertifyReturnCode.CR_MEAL_DISALLOWED_MEALCOUNT_FOR_USER_ASSIGN :
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_NOTMEALUSER));
								lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
								break;
							case (int)CertifyReturnCode.CR_MEAL_DISALLOWED_MEALTIME_AREADY_MEALED:
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_ALREADY));
								lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
								break;
							case (int)CertifyReturnCode.CR_MEAL_DISALLOWED_MEALTIME_AREADY_MEALED_MEALCHANGE:
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_ALREADY_MEALCHANGE));
								lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
								break;
							case (int)CertifyReturnCode.CR_MEAL_DISALLOWED_MEALTIME_AREADY_MEALED_CALCTIME:
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_ALREADY_CALCTIME));
								lvi.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.AuthFailListColor);
								break;
							case (int)CertifyReturnCode.CR_SUCCESS_FACE:
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_SUCCESS_MSG));
								lvi.ForeColor = Color.ForestGreen;
								break;
							case (int)CertifyReturnCode.CR_FAIL_SCH_TIMESCHEDULE:
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_FAILED_NO_SCHEDULE_EX));
								lvi.ForeColor = Color.Red;
								break;

							default:
								lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_TYPE));
								lvi.ForeColor = Color.Red;
								break;
						}
					}

					// Wiegand Reader 읽기 가능
					if (m_colLst.Visible("TDC_EXTERNAL_DEVICE"))
					{
						strEmployee = "";
						// Same device decoding as AddCertifyResult, except that the external
						// Wiegand range here ends at EXT_3 rather than EXT_5.
						if (nZone == (byte)MMP_IO_DEVICE_CODE.MMP_IO_AC_PORT_MAIN)
						{
							strEmployee = "";
						}
						else if (nZone == (byte)MMP_IO_DEVICE_CODE.MMP_IO_AC_PORT_WIEGAND_EXT)
							strEmployee = MultiLanguage.GetText(MultiLanUnique.TDS_BT5_WiegandReader);
						else if ((nZone >= (byte)MMP_IO_DEVICE_CODE.MMP_IO_AC_PORT_RS485_0 && nZone <= (byte)MMP_IO_DEVICE_CODE.MMP_IO_AC_PORT_RS485_7))
						{
							// A device code three above RS485_0 gives port 3, and the terminal's
							// ReaderName[3] when it exists.
							long portNum = nZone - (long)MMP_IO_DEVICE_CODE.MMP_IO_AC_PORT_RS485_0;
							string strRs485 = "";

							if (portNum <= 7 && terminalInfo != null && terminalInfo.ReaderName.Length > portNum)
							{
								strRs485 = terminalInfo.ReaderName[portNum];
							}

							if (strRs485.Length == 0)
								strEmployee = String.Format("{0} {1}", MultiLanguage.GetText(MultiLanUnique.TDS_REG_RS485_Port_No), portNum);
							else
								strEmployee = String.Format("{0} : {1}", portNum, strRs485);

						}
						else if ((nZone >= (byte)MMP_IO_DEVICE_CODE.MMP_IO_AC_PORT_WIEGAND_EXT_0 && nZone <= (byte)MMP_IO_DEVICE_CODE.MMP_IO_AC_PORT_WIEGAND_EXT_3))
						{
							// Same arithmetic as the live path: eight above RS485_0 gives port 1
							// and WiegandName[0].
							int portNum = (int)(nZone - (long)MMP_IO_DEVICE_CODE.MMP_IO_AC_PORT_RS485_0 - 7);
							string strWiegand  = "";

							if (terminalInfo != null && terminalInfo.WiegandName != null && terminalInfo.WiegandName.Length > portNum - 1)
							{
								strWiegand  = terminalInfo.WiegandName[portNum - 1];
							}

                            if (strWiegand.Length == 0)
                                strEmployee = String.Format("Wiegand {0}", portNum);
                            else
                                strEmployee = String.Format("{0} : {1}", portNum, strWiegand);
                        }

						lvi.SubItems.Add(strEmployee);
					}

					// L_IsPicture 1 marks a stored picture and shows the icon.
					if (nExistPicture == 1)
						lvi.ImageIndex = 0;
					}

					// Appended at the end, so the fetch order decides the order on screen.
					lsvEvent.AddItem(lvi);
				}

				// A fetch ending with RSP_ERROR is logged; any other non-zero end is taken as the
				// normal end of data.
				if (nRet == (byte)UDBClient.DefRsp.RSP_ERROR) 
					log.Error("[R:iUserCard] Fail to get User Card List.!!!");
			}
			finally
			{
				// Runs even when building a row throws, so every dbFetchRead is paired with
				// dbFetchEnd.
				SocketManager.UDBClient.dbFetchEnd();
			}
		}

        /// <summary>
        /// Mirror of the Win32 COPYDATASTRUCT sent with WM_COPYDATA. Sequential layout keeps its
        /// three fields in this order when marshalled.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT_DVR
        {
            /// <summary>
            /// Pointer-sized tag that the receiving window gets along with the data.
            /// </summary>
            public IntPtr dwData;
            /// <summary>
            /// Byte count of the block that lpData points to.
            /// </summary>
            public int cbData;
            /// <summary>
            /// Address of an unmanaged copy of the data.
            /// </summary>
            public IntPtr lpData;
        }

        /// <summary>
        /// Sends the DVR player the connection details and playback time for a terminal's DVR. It
        /// finds the player's window by its title and starts DVRPlayer.exe when none is open. It
        /// then polls for the window for about five seconds on the calling thread before giving up
        /// with a message.
        /// </summary>
        private void ExcuteDVRPlayer(int tid, int year, int month, int day, int hour, int minute, int second)
        {
            // The terminal's DVR entry links to a DvrInfo record through dvrID; nothing is sent
            // unless both exist.
            dravalix.datamodel.Terminal_DvrInfo termDvr = dravalix.datamodel.SystemConfig.m_mapTerminalDVRInfo[tid];// TMS_2CH_NVR플러그인에 방향성 기입 기능이 추가에 따른 변경

            if (termDvr != null && dravalix.datamodel.SystemConfig.m_mapDVRInfo.ContainsKey(termDvr.dvrID))
            {
			    // dvrInfo supplies the address, port and login placed in the message.
			    dravalix.datamodel.DvrInfo dvrInfo = SystemConfig.m_mapDVRInfo[termDvr.dvrID];

                // FindWindow with a null class matches any window titled DVRPlayer.
                int DvrPlayerHandle = (int)WinAPI.FindWindow(null, String.Format("DVRPlayer"));
                if (DvrPlayerHandle <= 0)
                {
                    //여기서 바로 new를 해서 init을 수행하지 말고 Process class를 이용하여 DVRPlayer.exe로 실행하게 한다.
                    System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo { };
                    // The player is expected in the Global.StartupPath folder.
                    info.FileName = String.Format(@"{0}\DVRPlayer.exe", Global.StartupPath);

                    // Process.Start returns without waiting for the window, which is why the
                    // polling below exists.
                    System.Diagnostics.Process.Start(info);
                }
                //10번동안 0.5초 간격으로 DVRPlayer윈도우를 찾는다.
                for (int i = 0; i < 10; i++)
                {
                    // Ten tries 500 ms apart give a newly started player about five seconds to
                    // create its window. The wait blocks the thread that handled the double-click.
                    DvrPlayerHandle = (int)WinAPI.FindWindow(null, String.Format("DVRPlayer"));
                    if (DvrPlayerHandle > 0)//찾았으면 루프 종료
                        break;
                    else//못찾았으면 Sleep
                    {
                        Thread.Sleep(500);
                    }
                }
                if (DvrPlayerHandle > 0)//Dvr Player를 찾았으면 DVR Data를 전송함
                {

                    DVRConfig data = new DVRConfig();
                    // The IP, login ID and password are copied as bytes into the fixed arrays of
                    // DVRConfig, each for the length Common.GetLength reports.
                    Common.memcpy(data.ip, 0, Common.GetBytes(dvrInfo.dvrIP), 0, Common.GetLength(dvrInfo.dvrIP));
                    data.port = dvrInfo.dvrPort;
                    Common.memcpy(data.id, 0, Common.GetBytes(dvrInfo.dvrLoginID), 0, Common.GetLength(dvrInfo.dvrLoginID));
                    Common.memcpy(data.pwd, 0, Common.GetBytes(dvrInfo.dvrLoginPW), 0, Common.GetLength(dvrInfo.dvrLoginPW));
                    data.port = dvrInfo.dvrPort;

                    // The playback time is rebuilt from the row's date and time parts.
                    DateTime dt = new DateTime(year, month, day, hour, minute, second);
                    dt.AddSeconds(-dvrInfo.prevTime);
                    // dt.addSeconds만큼 추가한 시간이 전송되어 VMSService에서 재생시간이 달라지는 문제 수정.
                    data.ti.year = (ushort)dt.Year;
                    data.ti.mon = (byte)dt.Month;
                    data.ti.day = (byte)dt.Day;
                    data.ti.hour = (byte)dt.Hour;
                    data.ti.min = (byte)dt.Minute;
                    data.ti.sec = (byte)dt.Second;
                    // The terminal's two DVR channel numbers are passed on.
                    data.channel[0] = termDvr.chnl[0];
                    data.channel[1] = termDvr.chnl[1];

                    // Struct에 고정배열이 들어가 있어, 메모리 할당이 안되므로 Struct String 변환한 값 복사.
                    ucAuthentiLogList.COPYDATASTRUCT_DVR dataStruct;
                    // dwData carries the fixed value 1129 alongside the data.
                    dataStruct.dwData = (IntPtr)1129;
                    // cbData is the marshalled size of DVRConfig, which matches the byte array
                    // copied below.
                    dataStruct.cbData = Marshal.SizeOf(data);
                    
                    // Byte 배열에 값 저장
                    byte[] arrayByte = dravalix.common.converter.DataManager.StructToByte(data);
                    // Ptr 할당, Byte 배열 Ptr에 카피.
                    IntPtr ptrTemp = Marshal.AllocHGlobal(arrayByte.Length);
                    // lpData points at this unmanaged copy of the DVRConfig bytes, which stays
                    // valid until the FreeHGlobal call below.
                    Marshal.Copy(arrayByte, 0, ptrTemp, arrayByte.Length);
                    // Ptr 넣어줌.
                    dataStruct.lpData = ptrTemp;

                    // The COPYDATASTRUCT itself is also placed in unmanaged memory, and its
                    // address becomes the message's lParam.
                    IntPtr handle = IntPtrAlloc<ucAuthentiLogList.COPYDATASTRUCT_DVR>(dataStruct);

                    // SendMessage waits until the player's window procedure returns, so both
                    // unmanaged blocks can be released right after it.
                    WinAPI.SendMessage((IntPtr)DvrPlayerHandle, 74u, IntPtr.Zero, handle); // WM_COPYDATA
                    // Free

                    Marshal.FreeHGlobal(dataStruct.lpData);
                    // Releases the copy of the struct made by IntPtrAlloc.
                    Marshal.FreeHGlobal(handle);
                }
                else
                {
                    // Shown when the window is still missing after polling.
                    MessageBoxEx.Show("Not Found DVRPlayer");
                }
            }
        }
        /// <summary>
        /// Copies a struct into newly allocated unmanaged memory of its marshalled size and returns
        /// the pointer. The caller owns the block and must release it with Marshal.FreeHGlobal.
        /// fDeleteOld is false because the new block holds no earlier structure.
        /// </summary>
        public static IntPtr IntPtrAlloc<T>(T param)
        {
            IntPtr retval = Marshal.AllocHGlobal(Marshal.SizeOf(param));
            Marshal.StructureToPtr(param, retval, false);
            return retval;
        }

        private void ucAuthentiLogList_Resize(object sender, EventArgs e)
        {
            // The list fills the area under the 34-pixel title panel; starting at x = 5, it
            // reaches the right edge. For example, at 713 by 294 the list becomes 708 by 260.
            lsvEvent.Size = new Size(this.Width - 5, this.Height - pnlTop.Height);
        }
	}
}
