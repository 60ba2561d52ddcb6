/*
 * Keeps a newest-first list of monitor events in a WinForms user control and opens alarm popups
 * for selected events. InsertEventList is the entry point. It looks up the terminal and turns the
 * class and detail codes and the optional byte payload into text. It then adds a row at the top of
 * lsvEvent and, if the alarm authority check passes and the event is flagged, shows an
 * AlarmPopupFm through the shared AlarmPopup collection. Calls may come from worker threads: a
 * lock serializes them and UI changes are marshalled to the control's thread. InitControlText must
 * run before rows are added so that lsvEvent has the columns the rows fill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.popup;

namespace dravalix.presentation.view.monitor
{
    public class ucEventList : UserControl, IBasicStyle
    {
        /// <summary>
        /// Column text keys in display order; InsertEventList adds subitems in this same order, so
        /// both must change together.
        /// </summary>
        private string[] m_listColumn = { "TDS_TIME", "TDS_TERMINALID", "TDS_TERMINALNAME", "TDS_PARTITION", "TDS_EXCONTROL_ACCOUNT", "TDS_CLASS", 
                                            "TDC_EVENT", "TDS_QUALIFIER", "TDS_ID", "TDC_REMARK" };

        /// <summary>
        /// Serializes concurrent InsertEventList calls so the clear, insert and popup steps of one
        /// event are not interleaved with another's.
        /// </summary>
        private readonly object _syncLock = new object();

        public ucEventList()
        {
            // Without Monitor_event authority the list gets no context menu, so the user cannot
            // clear it.
            InitializeComponent();

            if (!SystemConfig.LogonInfo.auth.Monitor_event) return;
            lsvEvent.ContextMenuStrip = ctmList;
        }

        /// <summary>
        /// Rebuilds the list columns from m_listColumn with localized headers; only the title is
        /// set when the user lacks Monitor_event authority.
        /// </summary>
        public void InitControlText()
        {
            lblTitle.Text = MultiLanguage.GetText(MultiLanUnique.TS_MNT_EVENTLIST);

            if (!SystemConfig.LogonInfo.auth.Monitor_event) return;
            mnuClear.Text = MultiLanguage.GetText(MultiLanUnique.LO_LIST_CLEAR);

            // width150 stays true inside the loop, so every column is given width 150.
            bool width150 = true;
            lsvEvent.ClearColumns();
            foreach (string cName in m_listColumn)
            {
                ColumnHeaderEx cHeader = new ColumnHeaderEx();
                cHeader.ColumnText = MultiLanguage.GetText(cName);
                if (width150)
                    cHeader.Width = 150;
                else
                    cHeader.Width = 80;

                lsvEvent.AddColumn(cHeader);
            }
            lsvEvent.UpdateColumns();
        }

        public void InitFont(Font font)
        {
            if (!SystemConfig.LogonInfo.auth.Monitor_event) return;
            this.Font = font;
            lsvEvent.Font = font;
            // The title keeps its current size and takes the family from the remote config, while
            // bold follows the passed font.
            lblTitle.Font = new Font(datamodel.SystemConfig.RemoteConfig.General.FontName, lblTitle.Font.Size, font.Bold ? FontStyle.Bold : FontStyle.Regular);
            ctmList.Font = font;
        }

        public void InitData() { }

        public void Destroy() { }

        /// <summary>
        /// Convenience overload for events without a payload; it forwards a null payload.
        /// </summary>
        public void InsertEventList(DateTime dt, int tid, int uid, int log_class, int log_detail)
        {
            if (!SystemConfig.LogonInfo.auth.Monitor_event) return;

            this.InsertEventList(dt, tid, uid, log_class, log_detail, null);
        }

        /// <summary>
        /// Builds one list row and may raise a popup. The local named ignore marks events that get
        /// a popup: it is set by the class switch, the detail switch or a detail of 100 or more.
        /// The popup also needs the alarm authority check to pass.
        /// </summary>
        public void InsertEventList(DateTime dt, int tid, int uid, int log_class, int log_detail, byte[] pszEvent)
        {
            if (!SystemConfig.LogonInfo.auth.Monitor_event) return;

            lock (_syncLock)
            {
                bool ignore = false;

                Terminal terminal = SystemConfig.TerminalInfo.GetTerminal(tid);

                // Events from unknown terminal IDs are dropped without a row.
                if (terminal == null) return;

                // Clears the whole list once its count exceeds a positive MonitorLstMaxCnt, e.g.
                // max 500: at 501 rows the next event clears first. A limit of 0 or less disables
                // the clearing.
                if (lsvEvent.Items.Count > SystemConfig.RemoteConfig.General.MonitorLstMaxCnt && SystemConfig.RemoteConfig.General.MonitorLstMaxCnt > 0)
                {
                    SafeCallMethod.SafeInvoke(this, l => lsvEvent.Items.Clear());
                }

                // Zero-pads the terminal ID to the configured width, e.g. tid 42 with tidCipher 5
                // gives "00042".
                string strTID = tid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0');
                string strTName;
                strTName = terminal.Name;

                string strClass = "";
                string strDetail = "";
                string strRemark = "";

                MapFunc cMap = new MapFunc();
                // MapFunc fills strClass and strDetail by ref and returns the image index used for
                // the row icon in imgList. A null payload is passed with length 0.
                int idx = cMap.GetMapEventString(log_class, log_detail, ref strClass, ref strDetail, pszEvent, pszEvent == null ? 0 : pszEvent.Length);

                switch (log_class)  //LOG_CLASS
                {
                    case 3: //TC_SYSTEM
                        string name;
                        User user = SystemConfig.UserInfo.GetUser(uid);
                        if (log_detail == 39)
                        {
                            strClass = MultiLanguage.GetText(MultiLanUnique.NO_SYSTEM);
                            if (uid == 0)
                                name = MultiLanguage.GetText(MultiLanUnique.LO_AUTO_SYSTEM);
                            else
                                name = user.Name;
                        }
                        else
                        {
                            strClass = MultiLanguage.GetText(MultiLanUnique.NO_SYSTEM);

                            if (uid == 0)
                                name = MultiLanguage.GetText(MultiLanUnique.LO_AUTO_SYSTEM);
                            else
                                name = user.Name;
                        }
                        // Example: uid 7 with uidCipher 4 gives "USER(0007:name)"; uid 0 uses the
                        // localized automatic-system text instead of a user name.
                        strRemark = $"USER({uid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0')}:{name})";
                        break;
                    case 6: //TC_ANTIPASSBACK sub-system global anti passback condition
                        // Only these two high-byte values replace the detail text; the low byte is
                        // shown as the zone ID.
                        if (Common.HiByte(log_detail) == 0x46)
                        {
                            strDetail = MultiLanguage.GetText(MultiLanUnique.NO_START_ANTIPASSBACK);
                            strRemark = $"ZoneID : {Common.LoByte(log_detail)}";
                        }
                        else if (Common.HiByte(log_detail) == 0x47)
                        {
                            strDetail = MultiLanguage.GetText(MultiLanUnique.NO_CANCEL_ANTIPASSBACK);
                            strRemark = $"ZoneID : {Common.LoByte(log_detail)}";
                        }
                        break;
                    case 100:
                    case 110:
                    case 120:
                    case 130:
                    case 140:
                    case 150:
                    case 200:
                    case 300:
                    case 320:
                    case 330:
                    case 350:
                    case 370:
                    case 380:
                    case 400:
                    case 410:
                    case 420:
                    case 500:
                    case 520:
                    case 530:
                    case 550:
                    case 570:
                    case 600:
                    case 700:
                        // The payload text must have at least 15 characters or Substring throws.
                        // Characters 4 and 5 are not copied; a literal 18 is written in their
                        // place.
                        string remark = Common.GetString(pszEvent);
                        strRemark = $"{remark.Substring(0, 4)} 18 {remark.Substring(6, 1)} {remark.Substring(7, 3)} {remark.Substring(10, 2)} {remark.Substring(12, 3)}";
                        ignore = true;
                        break;
                }


                // The cases that test an AlarmPopup option flag the event only when that option is
                // on. The listed fingerprint, free-run, two-person and 51–58 codes are always
                // flagged.
                switch (log_detail)
                {
                    case 11:
                        if (!SystemConfig.RemoteConfig.AlarmPopup.Disconnect) break;
                        ignore = true;
                        break;
                    case 15: // Cover open alarm
                        if (!SystemConfig.RemoteConfig.AlarmPopup.CoverOpen) break;
                        ignore = true;
                        break;
                    case 25: // Door Pick alarm
                        if (!SystemConfig.RemoteConfig.AlarmPopup.DoorPick) break;
                        ignore = true;
                        break;
                    case 26: // Door Not Closed.
                        if (!SystemConfig.RemoteConfig.AlarmPopup.NotClose) break;
                        ignore = true;
                        break;
                    case 28: // Door Locked Error
                        if (!SystemConfig.RemoteConfig.AlarmPopup.LockError) break;
                        ignore = true;
                        break;
                    case 39:   // LOG_BLACK_CARD
                        if (!SystemConfig.RemoteConfig.AlarmPopup.Blacklist) break;
                        ignore = true;
                        break;
                    case 41: // LOG_FP_FAKE
                    case 42: // LOG_FP_FALSE
                    case 43: // LOG_NOT_FINGER_FAIL
                    case 44: // LOG_FREERUN_FAIL
                    case 45: // LOG_FREERUN_TIMEOUT
                    case 46: // LOG_TWOPERSON_TIMEOUT
                        ignore = true;
                        break;
                    case 0x30: // LOG_DURESS_FINGER
                        if (!SystemConfig.RemoteConfig.AlarmPopup.DuressFinger) break;
                        ignore = true;
                        break;
                    case 51:
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                    case 56:
                    case 57:
                    case 58:
                        ignore = true;
                        break;
                }

                // Any detail code of 100 or more is flagged regardless of class.
                if (log_detail >= 100)
                {
                    ignore = true;
                }

                string strEventTime = dt.ToString("yyyy-MM-dd HH:mm:ss");
                Alarm_data cFireOutInfo = new Alarm_data();                
                string Qualifier = null;
                string Account = null;
                string partition = null;
                string targetID = null;

                // With a payload, the parsed alarm fields fill the partition, account, qualifier
                // and target columns. The remark becomes the payload text without its last byte,
                // replacing any remark set by the class switch.
                if (pszEvent != null)
                {
                    Common.ParsingACUAlarmString(pszEvent, pszEvent.Length, cFireOutInfo);

                    // Qualifier 1 shows the occurred text and 3 the restoral text; any other value
                    // leaves the column empty.
                    if (cFireOutInfo.Qualifier == 1)
                        Qualifier = MultiLanguage.GetText(MultiLanUnique.LO_OCCURRED);
                    else if (cFireOutInfo.Qualifier == 3)
                        Qualifier = MultiLanguage.GetText(MultiLanUnique.LO_RESTORAL);

                    // Fixed-width padding, e.g. account 7 gives "0007", partition 3 gives "03",
                    // target 5 gives "005".
                    Account = $"{cFireOutInfo.Account.ToString().PadLeft(4, '0')}";
                    partition =$"{cFireOutInfo.Partition.ToString().PadLeft(2, '0')}";
                    targetID = $"{cFireOutInfo.TargetID.ToString().PadLeft(3, '0')}";
                    strRemark = Common.GetString(pszEvent, 0, pszEvent.Length - 1);
                }

                ListViewItem lvi = new ListViewItem(strEventTime); 
                lvi.SubItems.Add(strTID);
                lvi.SubItems.Add(strTName);
                lvi.SubItems.Add(partition);
                lvi.SubItems.Add(Account);
                lvi.SubItems.Add(strClass);
                lvi.SubItems.Add(strDetail);
                lvi.SubItems.Add(Qualifier);
                lvi.SubItems.Add(targetID);
                lvi.SubItems.Add(strRemark);
                lvi.ImageIndex = idx;

                // Index 0 keeps the newest event on top. BeginInvoke queues the insert when called
                // off the UI thread, so the row may appear after this method returns.
                if (lsvEvent.InvokeRequired) lsvEvent.BeginInvoke(new Action(() => lsvEvent.InsertItem(0, lvi)));
                else lsvEvent.InsertItem(0, lvi);

                bool checkAuthority = Common.CheckACUAlarmAuthority(log_class); // 경보권한 체크

                // Without alarm authority for this class the row is still listed, but no popup is
                // shown.
                if (!checkAuthority) return;

                if (ignore)
                {
                    SafeCallMethod.SafeInvoke(this, l =>
                    {
                        // When PopupMax popups are already open, Close is called with index
                        // PopupMax - 1 before the new one is inserted.
                        if (AlarmPopup.Count >= SystemConfig.RemoteConfig.AlarmPopup.PopupMax)
                        {
                            AlarmPopup.Close(SystemConfig.RemoteConfig.AlarmPopup.PopupMax - 1);
                        }

                        AlarmPopupFm dlg;
                        int uid_ = 0;
                        // The user ID reaches the popup only for system events and detail codes 39
                        // or 48; other events pass 0.
                        if (log_class == 3 || log_detail == 39 || log_detail == 48)
                        {
                            uid_ = uid;
                        }

                        // Class codes of 100 or more show class and detail in the popup; lower
                        // classes show detail and remark.
                        if (log_class >= 100)
                        {
                            dlg = new AlarmPopupFm(tid, uid_, strEventTime, strClass, strDetail);
                        }
                        else
                        {
                            dlg = new AlarmPopupFm(tid, uid_, strEventTime, strDetail, strRemark);
                        }

                        // The handler removes the popup from the shared collection when it closes,
                        // so Count stays in line with what is open.
                        dlg.onClose += alarmPopupDlg_onClose;

                        AlarmPopup.Insert(dlg);
                        AlarmPopup.Show();
                    });
                }
            }
        }

        /// <summary>
        /// Removes the closed popup and re-lays out the remaining ones.
        /// </summary>
        private void alarmPopupDlg_onClose(AlarmPopupFm obj)
        {
            AlarmPopup.Remove(obj);
            AlarmPopup.SetAutoLocation();
        }

        /// <summary>
        /// Runs on the UI thread from the context menu and empties every row at once.
        /// </summary>
        private void mnuClear_Click(object sender, EventArgs e)
        {
            lsvEvent.Items.Clear();
        }

        /// <summary>
        /// Keeps the list filling the control below the top panel, with 5 pixels less width to
        /// match its x offset of 5.
        /// </summary>
        private void ucEventList_Resize(object sender, EventArgs e)
        {
            lsvEvent.Size = new Size(this.Width - 5, this.Height - this.pnlTop.Height);
        }

        /// <summary>
        /// Disposes the designer components container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 컴포넌트 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucEventList));
            this.ctmList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuClear = new System.Windows.Forms.ToolStripMenuItem();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colTID = new System.Windows.Forms.ColumnHeader();
            this.colTName = new System.Windows.Forms.ColumnHeader();
            this.colPartition = new System.Windows.Forms.ColumnHeader();
            this.colAccount = new System.Windows.Forms.ColumnHeader();
            this.colClass = new System.Windows.Forms.ColumnHeader();
            this.colEvent = new System.Windows.Forms.ColumnHeader();
            this.colDetail = new System.Windows.Forms.ColumnHeader();
            this.colTargetID = new System.Windows.Forms.ColumnHeader();
            this.colRemark = new System.Windows.Forms.ColumnHeader();
            this.lsvEvent = new dravalix.controls.ListViewCustomEx();
            this.ctmList.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctmList
            // 
            this.ctmList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuClear});
            this.ctmList.Name = "contextMenuStrip1";
            this.ctmList.Size = new System.Drawing.Size(124, 26);
            // 
            // mnuClear
            // 
            this.mnuClear.Image = global::dravalix.presentation.Properties.Resources.list_delete;
            this.mnuClear.Name = "mnuClear";
            this.mnuClear.Size = new System.Drawing.Size(123, 22);
            this.mnuClear.Text = "&List Clear";
            this.mnuClear.Click += new System.EventHandler(this.mnuClear_Click);
            // 
            // imgList
            // 
            // The image stream (a .resx) never came with the first commit: blank placeholders, one a key.
            for (int i = 0; i < 33; i++) this.imgList.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "event_panic1.png");
            this.imgList.Images.SetKeyName(1, "event_terminal.png");
            this.imgList.Images.SetKeyName(2, "event_door1.png");
            this.imgList.Images.SetKeyName(3, "event_pol.png");
            this.imgList.Images.SetKeyName(4, "event_h.png");
            this.imgList.Images.SetKeyName(5, "event_fire.png");
            this.imgList.Images.SetKeyName(6, "event_winter.png");
            this.imgList.Images.SetKeyName(7, "event_door4.png");
            this.imgList.Images.SetKeyName(8, "event_panic3.png");
            this.imgList.Images.SetKeyName(9, "event_pro.png");
            this.imgList.Images.SetKeyName(10, "event_door3.png");
            this.imgList.Images.SetKeyName(11, "event_panic2.png");
            this.imgList.Images.SetKeyName(12, "event_panic2.png");
            this.imgList.Images.SetKeyName(13, "event_panic2.png");
            this.imgList.Images.SetKeyName(14, "event_panic2.png");
            this.imgList.Images.SetKeyName(15, "event_panic2.png");
            this.imgList.Images.SetKeyName(16, "event_panic2.png");
            this.imgList.Images.SetKeyName(17, "event_door2.png");
            this.imgList.Images.SetKeyName(18, "event_panic3.png");
            this.imgList.Images.SetKeyName(19, "event_panic3.png");
            this.imgList.Images.SetKeyName(20, "event_panic3.png");
            this.imgList.Images.SetKeyName(21, "event_sensor.png");
            this.imgList.Images.SetKeyName(22, "event_panic3.png");
            this.imgList.Images.SetKeyName(23, "event_panic3.png");
            this.imgList.Images.SetKeyName(24, "event_panic3.png");
            this.imgList.Images.SetKeyName(25, "event_panic3.png");
            this.imgList.Images.SetKeyName(26, "event_panic1.png");
            this.imgList.Images.SetKeyName(27, "event_panic1.png");
            this.imgList.Images.SetKeyName(28, "event_panic1.png");
            this.imgList.Images.SetKeyName(29, "event_panic1.png");
            this.imgList.Images.SetKeyName(30, "event_panic1.png");
            this.imgList.Images.SetKeyName(31, "event_panic1.png");
            this.imgList.Images.SetKeyName(32, "event_panic1.png");
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(43, 46, 55);
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(695, 34);
            this.pnlTop.TabIndex = 2;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(231, 131, 35);
            this.lblTitle.Location = new System.Drawing.Point(15, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(87, 12);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "#이벤트 리스트";
            // 
            // colTime
            // 
            this.colTime.Text = "발생 시각";
            this.colTime.Width = 100;
            // 
            // colTID
            // 
            this.colTID.Text = "단말기 ID";
            this.colTID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colTID.Width = 100;
            // 
            // colTName
            // 
            this.colTName.Text = "단말기 명칭";
            this.colTName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colTName.Width = 100;
            // 
            // colPartition
            // 
            this.colPartition.Text = "파티션";
            this.colPartition.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colPartition.Width = 100;
            // 
            // colAccount
            // 
            this.colAccount.Text = "계정";
            this.colAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colAccount.Width = 100;
            // 
            // colClass
            // 
            this.colClass.Text = "구분";
            this.colClass.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colClass.Width = 100;
            // 
            // colEvent
            // 
            this.colEvent.Text = "이벤트";
            this.colEvent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colEvent.Width = 100;
            // 
            // colDetail
            // 
            this.colDetail.Text = "상세";
            this.colDetail.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colDetail.Width = 100;
            // 
            // colTargetID
            // 
            this.colTargetID.Text = "ID";
            this.colTargetID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colTargetID.Width = 100;
            // 
            // colRemark
            // 
            this.colRemark.Text = "비고";
            this.colRemark.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colRemark.Width = 100;
            // 
            // lsvEvent
            // 
            this.lsvEvent.AutoScroll = true;
            this.lsvEvent.BackColor = System.Drawing.Color.FromArgb(74, 72, 85);
            this.lsvEvent.CheckBoxes = false;
            this.lsvEvent.ColumnHeaderHeight = 30;
            this.lsvEvent.Columns = new dravalix.controls.ColumnHeaderEx[0];
            this.lsvEvent.GridLinesColor = System.Drawing.Color.FromArgb(62, 58, 72);
            this.lsvEvent.HideSelection = true;
            this.lsvEvent.ListBackColor = System.Drawing.Color.FromArgb(43, 46, 55);
            this.lsvEvent.ListContextMenu = null;
            this.lsvEvent.Location = new System.Drawing.Point(5, 34);
            this.lsvEvent.MouseHoverRecEvent = false;
            this.lsvEvent.MultiSelect = false;
            this.lsvEvent.Name = "lsvEvent";
            this.lsvEvent.Size = new System.Drawing.Size(687, 109);
            this.lsvEvent.SmallImageList = this.imgList;
            this.lsvEvent.SortList = true;
            this.lsvEvent.TabIndex = 1;
            // 
            // ucEventList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(46, 44, 55);
            this.Controls.Add(this.lsvEvent);
            this.Controls.Add(this.pnlTop);
            this.Name = "ucEventList";
            this.Size = new System.Drawing.Size(695, 146);
            this.Resize += new System.EventHandler(this.ucEventList_Resize);
            this.ctmList.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private ListViewCustomEx lsvEvent;
        private ColumnHeader colTime;
        private ColumnHeader colTID;
        private ColumnHeader colTName;
        private ColumnHeader colPartition;
        private ColumnHeader colAccount;
        private ColumnHeader colClass;
        private ColumnHeader colEvent;
        private ColumnHeader colDetail;
        private ColumnHeader colTargetID;
        private ColumnHeader colRemark;
        /// <summary>
        /// Row icons; the index comes from MapFunc.GetMapEventString in InsertEventList.
        /// </summary>
        private ImageList imgList;
        private ContextMenuStrip ctmList;
        private ToolStripMenuItem mnuClear;
        private Panel pnlTop;
        private Label lblTitle;
    }
}
