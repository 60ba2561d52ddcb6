/*
 * Drives a terminal location screen that mirrors map data from the UDB database onto two views, a
 * zone overview and a per-map terminal layout, with a live event list below them. InitData runs
 * SynchMapImage, which rebuilds SystemConfig.MapImgs and SystemConfig.MapTerminals from the
 * tMapImage, iMapDrawing and iMapTerminal tables. It then runs SetMapItemView, which builds the
 * map list and the zone markers from that cached data. Choosing a map from the list, a zone or an
 * event row sets m_selectCode and calls SetTerminalMap to place that map's terminals. Socket
 * notifications become rows in lsvEvent, and MapSignal status changes repaint the matching zone
 * and terminal markers. Stored positions use a 640 by 480 reference grid that is scaled to the
 * current panel size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using dravalix.controls;
using dravalix.socket;
using dravalix.socket.client;
using dravalix.datamodel;
using dravalix.common;
using System.Net.Sockets;
using dravalix.common.converter;
using dravalix.presentation.view.map;


namespace dravalix.presentation.view.map
{
    public partial class ucTerminalMapView : UserControl, IBasicStyle
    {
        LogManager log = new LogManager(LogType.Manager);
        /// <summary>
        /// Logger used for failed UDB reads and fetches in SynchMapImage.
        /// </summary>
        LogManager udb_log = new LogManager(LogType.Database);

        /// <summary>
        /// Header keys for the event columns after time and TID. Their order must match the order
        /// of sub items added in InsertEventList, because column i of lsvEvent shows sub item i.
        /// </summary>
        string[] m_listColumn = { "TDS_TERMINALNAME", "TDC_MAPCODE", "TDC_MAP_NAME", "TDS_PARTITION", "TDS_EXCONTROL_ACCOUNT",
                "TDS_CLASS", "TDC_EVENT", "TDS_QUALIFIER","TDS_ID" , "TDC_REMARK"};

        /// <summary>
        /// Copy of m_listColumn made in the constructor and used as a membership filter when
        /// InitControlText builds the event columns.
        /// </summary>
        List<string> m_colLst;

        /// <summary>
        /// Zone markers on the overview, keyed by map code. The dictionary is rebuilt in
        /// SetMapItemView and read by SetActiveZoneControl.
        /// </summary>
        Dictionary<string, ucMapZone> m_zoneList = new Dictionary<string, ucMapZone>();
        /// <summary>
        /// Terminal markers on the current detail map, keyed by TID. SetTerminalMap refills it, and
        /// only these markers receive status and highlight updates.
        /// </summary>
        Dictionary<int, ucMapTerminal> m_terminalList = new Dictionary<int, ucMapTerminal>();
        /// <summary>
        /// Overview panel that the constructor creates in code and adds as the second tab page.
        /// </summary>
        ucZoneLocation m_zoneLocation;
        /// <summary>
        /// This is set by list selection or a zone double-click, and the icon-size commands use it.
        /// A double-click in the event list sets it too when the row has a map code.
        /// </summary>
        string m_selectCode = null;

        /// <summary>
        /// Both tab pages are added here after InitializeComponent. lsvMap comes first and
        /// m_zoneLocation second, which matches the tab buttons tagged 0 and 1.
        /// </summary>
        public ucTerminalMapView()
        {
            InitializeComponent();

            // Inset 5 px from the left and 10 px from the top, so the width and height shrink by
            // 10 and 15 to fit the tab's client area.
            lsvMap.Location = new Point(5, 10);
            lsvMap.Size = new Size(tabList.ControlSize.Width - 10, tabList.ControlSize.Height - 15);
            lsvMap.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabList.Items.Add(lsvMap);

            m_zoneLocation = new ucZoneLocation();
            m_zoneLocation.Location = new Point(5, 10);
            m_zoneLocation.Size = new Size(tabList.ControlSize.Width - 10, tabList.ControlSize.Height - 15);
            m_zoneLocation.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabList.Items.Add(m_zoneLocation);

            // Opens on the list page.
            tabList.SelectedIndex = 0;



            //# 시그널 
            MapSignal.onUpdateMapSignal += new MapSignal.UpdateMapSignalHandler(MapSignal_onUpdateMapSignal);

            // Built after the field initializer has run. Because it copies the full array, every
            // m_listColumn entry passes the Contains check in InitControlText.
            m_colLst = this.m_listColumn.ToList<string>();

            // The socket handler is hooked for the life of the control, and Destroy does not
            // remove it.
            SocketManager.Client.onSocketReceive += new EventHandler<SocketReceivedInfoEvent>(Client_onSocketReceive);
        }

        #region # IBasicStyle Interface
        /// <summary>
        /// Sets the localized captions and rebuilds both list headers, then passes the call on to
        /// the two embedded location controls.
        /// </summary>
        public void InitControlText()
        {
            lblTitle.Text = MultiLanguage.GetText(MultiLanUnique.TXT_LOCATION);
            btnWizard.Text = MultiLanguage.GetText(MultiLanUnique.MSG_BTN_IMG_WIZARD);
            btnRegTerminal.Text = MultiLanguage.GetText(MultiLanUnique.MSG_BTN_TERMINAL_LOC_SET);
            btnZoneDrawing.Text = MultiLanguage.GetText(MultiLanUnique.MSG_BTN_IMAGE_LOC_SET);
            tabBtn_list.TabButtonText = MultiLanguage.GetText(MultiLanUnique.LOCATION_LIST);
            tabBtn_img.TabButtonText = MultiLanguage.GetText(MultiLanUnique.LOCATION_IMAGE);



            // 지도 View List
            lsvMap.ClearColumns();

            ColumnHeaderEx hd = new ColumnHeaderEx();

            hd = new ColumnHeaderEx();
            hd.ColumnText = MultiLanguage.GetText(MultiLanUnique.TCD_MAP_NAME);
            hd.Width = 100;
            lsvMap.AddColumn(hd);

            hd = new ColumnHeaderEx();
            hd.ColumnText = MultiLanguage.GetText(MultiLanUnique.TCD_COL_CODE);
            hd.Width = 80;
            lsvMap.AddColumn(hd);

            hd = new ColumnHeaderEx();
            hd.ColumnText = MultiLanguage.GetText(MultiLanUnique.TCD_IMAGE_NAME);
            hd.Width = 150;
            lsvMap.AddColumn(hd);
            lsvMap.UpdateColumns();


            // 이벤트 리스트
            lsvEvent.ClearColumns();

            hd = new ColumnHeaderEx();

            hd = new ColumnHeaderEx();
            hd.ColumnText = MultiLanguage.GetText(MultiLanUnique.TCD_TIME);
            hd.Width = 150;
            lsvEvent.AddColumn(hd);

            hd = new ColumnHeaderEx();
            hd.ColumnText = MultiLanguage.GetText(MultiLanUnique.CMD_TID);
            hd.Width = 80;
            lsvEvent.AddColumn(hd);

            // Each key is also used as the MultiLanguage lookup text. With 2 fixed columns and 10
            // keys, lsvEvent ends up with 12 columns.
            foreach (string str in m_listColumn)
            {
                if (m_colLst.Contains(str))
                {
                    hd = new ColumnHeaderEx();
                    hd.ColumnText = MultiLanguage.GetText(str);
                    hd.Width = 80;
                    lsvEvent.AddColumn(hd);
                }
            }
            
            lsvEvent.UpdateColumns();

            m_zoneLocation.InitControlText();
            this.ucTerminalLocation1.InitControlText();
        }

        /// <summary>
        /// Applies the font, then lines the three header buttons up from the right edge, because
        /// their auto-sized widths change with the font.
        /// </summary>
        public void InitFont(Font font)
        {
            this.Font = font;
            this.pnlTop.Font = font;
            this.split_TopBottom.Font = font;
            this.split_LeftRight.Font = font;
            this.lblTitle.Font = new Font(SystemConfig.RemoteConfig.General.FontName, this.lblTitle.Font.Size, font.Bold ? FontStyle.Bold : FontStyle.Regular);
            this.lsvMap.Font = font;
            m_zoneLocation.InitFont(font);
            this.ucTerminalLocation1.InitFont(font);

            // Example: pnlTop width 1013 and a 91 px wide btnZoneDrawing give X = 862. A 103 px
            // btnRegTerminal then lands at 862 - 103 - 20 = 739, and a 75 px btnWizard at 739 - 75
            // - 20 = 644.
            btnZoneDrawing.Location = new Point(pnlTop.Width - btnZoneDrawing.Size.Width - 60, 20);
            btnRegTerminal.Location = new Point(btnZoneDrawing.Location.X - btnRegTerminal.Size.Width - 20, 20);
            btnWizard.Location = new Point(btnRegTerminal.Location.X - btnWizard.Size.Width - 20, 20);
        }

        /// <summary>
        /// The order matters: SetMapItemView reads the caches that SynchMapImage has just replaced.
        /// The wizard path calls this again to reload everything from the database.
        /// </summary>
        public void InitData()
        {
            SynchMapImage();

            // 지도 정보 데이터 가져 오기
            SetMapItemView();

            // 슬라이드 메뉴 속성 설정
            if (SystemConfig.RemoteConfig.General.MenuCollapsed == true)
            {
                // The slide menu button is only shown when the menu is configured as collapsed.
                btnShwoSlideMenu.Visible = true;
            }
            else
            {
                btnShwoSlideMenu.Visible = false;
            }
        }

        public void Destroy()
        { 
        }
        #endregion # IBasicStyle Interface

        #region ############ Signal Processing ############
        /// <summary>
        /// Handles two socket commands and turns each into a row in the event list. All other
        /// commands are ignored.
        /// </summary>
        private void Client_onSocketReceive(object sender, SocketReceivedInfoEvent e)
        {
            DateTime dt;
            switch ((SocketManager.CMD)e.PacketHeader.Command)
            {
                case SocketManager.CMD.NOTIFY_TO_CLIENT:

                    Time_info time = new Time_info();

                    // Param3 holds a packed time structure. If any field is out of range, the
                    // DateTime constructor throws ArgumentOutOfRangeException.
                    DataManager.ByteToStruct(e.PacketHeader.Param3, time);
                    dt = new DateTime(time.year, time.mon, time.day, time.hour, time.min, time.sec);

                    // Param2 carries the log class and the log detail. They are split into two
                    // halves here and passed on separately.
                    int log_class = Common.HIWORD(e.PacketHeader.Param2);
                    int log_detail = Common.LOWORD(e.PacketHeader.Param2);

                    // The captured dt and class values are computed before the list insert is
                    // handed to SafeInvoke. Param1 is passed as the user id.
                    this.SafeInvoke(l =>
                    {
                        InsertEventList(dt, e.PacketHeader.TerminalID, e.PacketHeader.Param1, log_class, log_detail);
                    });
                    break;

                // An ACU alarm carries its raw alarm text in ExtraData. After it is parsed into
                // Alarm_data, its Source bytes become pszEvent, and the user id is fixed at 0.
                case SocketManager.CMD.NOTIFY_ACU_ALARM:
                    Time_info t = new Time_info();

                    // 알람발생시간 
                    DataManager.ByteToStruct(e.PacketHeader.Param3, t);
                    dt = new DateTime(t.year, t.mon, t.day, t.hour, t.min, t.sec);

                    // 알람정보
                    Alarm_data alarmData = new Alarm_data();
                    DataManager.ByteToStruct(e.ExtraData, alarmData);

                    int al_class = Common.HIWORD(e.PacketHeader.Param2);
                    int al_detail = Common.LOWORD(e.PacketHeader.Param2);

                    this.SafeInvoke(l =>
                    {
                        InsertEventList(dt, e.PacketHeader.TerminalID, 0, al_class, al_detail, alarmData.Source);
                    });
                    break;
            }
        }

        // 단말기 상태 변경 signal
        void MapSignal_onUpdateMapSignal(int tid, Terminal_state ts)
        {
            // Terminals that have no map placement are ignored entirely.
            MapTerminal mTerminal = SystemConfig.MapTerminals.GetMapTerminal(tid);
            if (mTerminal == null)
                return;

            // 지도에서 단말기 상태 변경
            int zone_index = m_zoneLocation.pnlMain.Controls.IndexOfKey(mTerminal.MapCode);
            // Zone markers are named after their map code in SetMapItemView, so IndexOfKey finds
            // the zone that holds this terminal.
            if (zone_index > -1)
            {
                ucMapZone m_zone = (ucMapZone)m_zoneLocation.pnlMain.Controls[zone_index];
                m_zone.UpdateZoneStatus();
            }

            // 지도 위치에서 단말기 상태 변경
            if (m_terminalList.Count < 1 || !m_terminalList.ContainsKey(tid))
                return;

            // Only the marker whose key equals tid is updated. The guard above has already
            // returned when tid is not on the map that is currently shown.
            foreach (KeyValuePair<int, ucMapTerminal> kv in m_terminalList)
            {
                if (kv.Key != tid)
                    continue;

                kv.Value.UpdateTerminalStatus(ts);
            }
        }
        #endregion

        /// <summary>
        /// Needs the Map_set privilege. When the wizard closes with OK, the caches are reloaded
        /// from the database through InitData.
        /// </summary>
        private void btnWizard_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Map_set)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_NOT_PRIVILEGE), MultiLanguage.GetText(MultiLanUnique.TXT_MAP_WIZARD));
                return;
            }

            WizardMapFm dlg = new WizardMapFm();
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // 지도 정보 데이터 가져 오기
                InitData();
            }
        }

        /// <summary>
        /// Needs the Map_set privilege. The dialog's onUpdate event triggers a redraw from the
        /// cached data, not a new database read.
        /// </summary>
        private void btnRegTerminal_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Map_set)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_NOT_PRIVILEGE), MultiLanguage.GetText(MultiLanUnique.TXT_LOCATION));
                return;
            }

            RegTerminalDrawingFm dlg = new RegTerminalDrawingFm();
            dlg.onUpdate += new RegTerminalDrawingFm.UpdateDelegate(regTDraw_onUpdate);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Both arguments are ignored. Any update simply rebuilds the list and the overview.
        /// </summary>
        private void regTDraw_onUpdate(JOB proc, string code)
        {
            SetMapItemView();
        }

        // 지도 이미지 정보 데이터 가져 오기
        private void SynchMapImage()
        {
            // Both caches are replaced before any read, so a failed fetch leaves them empty or
            // partly filled instead of stale.
            SystemConfig.MapImgs = new MapImages();
            SystemConfig.MapTerminals = new MapTerminals();

            // MAP list
            byte[] code = new byte[5];
            // Fixed column buffers that the UDB client fills on every dbFetchGet. Each row's
            // values must be copied out before the next fetch overwrites them.
            byte[] codeLen = new byte[4];
            byte[] name = new byte[31];
            byte[] nameLen = new byte[4];

            byte[] filename = new byte[31];
            byte[] filenameLen = new byte[4];
            byte[] filesize = new byte[4];
            byte[] filesizeLen = new byte[4];

            byte[] posx = new byte[4];
            byte[] posxLen = new byte[4];
            byte[] posy = new byte[4];
            byte[] posyLen = new byte[4];
            byte[] type = new byte[4];
            byte[] typeLen = new byte[4];
            byte[] size = new byte[4];
            byte[] sizeLen = new byte[4];

            byte ret;

            // Map Info.
            try
            {
                // The fetch protocol works like this: dbFetchRead opens the cursor, then each
                // dbFetchGet returns 0 per row until RSP_NODATA. dbFetchEnd always runs in the
                // finally block.
                ret = SocketManager.UDBClient.dbFetchRead("tMapImage", 4, "", new object[] {
                    "C_Code", UDBClient.DefColType.COL_CHAR, code, code.Length, codeLen,
                    "C_Name", UDBClient.DefColType.COL_VCHAR, name, name.Length, nameLen,
                    "C_FileName", UDBClient.DefColType.COL_VCHAR, filename, filename.Length, filenameLen,
                    "L_FileSize", UDBClient.DefColType.COL_LONG, filesize, filesize.Length, filesizeLen });

                // A nonzero result from dbFetchRead skips the loop. Any nonzero dbFetchGet result
                // other than RSP_NODATA also ends it, through the while condition.
                while (ret == 0)
                {
                    // 데이터 읽기
                    ret = SocketManager.UDBClient.dbFetchGet();

                    if (ret == 0)
                    {
                        MapImage mi = new MapImage();

                        mi.Code = Common.GetString(code,0, BitConverter.ToInt32(codeLen, 0)).Trim();
                        mi.Name = Common.GetString(name, 0, BitConverter.ToInt32(nameLen, 0));
                        mi.FileName = Common.GetString(filename, 0, BitConverter.ToInt32(filenameLen, 0));
                        mi.FileSize = BitConverter.ToInt32(filesize, 0);


                        SystemConfig.MapImgs.Add(mi);
                    }
                    else if (ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_NODATA)
                    {
                        break;
                    }
                }

                // Only RSP_ERROR is logged. Other nonzero codes end the read silently.
                if (ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR)
                {
                    udb_log.Error("[FR:iMapDrawing] Fail to get Map Item Info(Drawing).!!!");
                }
            }
            finally
            {
                // Fetch종료
                SocketManager.UDBClient.dbFetchEnd();
            }

            // Get Map Image Drawing Data
            MapImages mapImages = new MapImages();
            // mapImages refers to the same collection object as SystemConfig.MapImgs.
            mapImages = SystemConfig.MapImgs;

            
            // Second phase: for each image, read its file blob, and for every image except the
            // "****" one, read its overview position.
            foreach (MapImage mi in mapImages.GetMapImages())
            {
                string strQuery = "";

                // The blob buffer is sized from the FileSize read in the first phase. A FileSize
                // of 0 gives an empty buffer.
                byte[] filedata = new byte[mi.FileSize];
                byte[] filedataLen = new byte[4];
                // Doubling single quotes keeps a quote inside the code from ending the literal in
                // the where clause.
                strQuery = string.Format(" where C_Code = '{0}'", mi.Code.Replace("'", "''"));

                ret = SocketManager.UDBClient.dbRecordRead("tMapImage", 1, strQuery, new object[] {
                    "B_FileData", UDBClient.DefColType.COL_LVBINARY, filedata, mi.FileSize, filedataLen
                });

                if (ret == 0)
                {
                    mi.FileData = filedata;
                }
                else
                {
                    udb_log.Error("[R:tMapImage] Fail to get File Data.!!!");
                }

                // The "****" image serves as the overview background. It has no marker position of
                // its own, so its iMapDrawing lookup is skipped.
                if (mi.Code != "****")
                {
                    // Get Map Item Snapping Point Data
                    strQuery = string.Format(" where C_MapCode = '{0}'", mi.Code.Replace("'", "''"));
                    try
                    {
                        ret = SocketManager.UDBClient.dbFetchRead("iMapDrawing", 2, strQuery, new object[] {
                        "L_PosX", UDBClient.DefColType.COL_LONG, posx, posx.Length, posxLen,
                        "L_PosY", UDBClient.DefColType.COL_LONG, posy, posy.Length, posyLen
                    });

                        while (ret == 0)
                        {
                            // 데이터 읽기
                            ret = SocketManager.UDBClient.dbFetchGet();

                            if (ret == 0)
                            {
                                int x = BitConverter.ToInt32(posx, 0);
                                int y = BitConverter.ToInt32(posy, 0);

                                // When iMapDrawing has several rows for one code, the last row
                                // fetched wins.
                                mi.PosX = x;
                                mi.PosY = y;
                            }
                            else if (ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_NODATA)
                            {
                                break;
                            }
                        }

                        if (ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR)
                        {
                            udb_log.Error("[FR:iMapDrawing] Fail to get Map Item Info(Drawing).!!!");
                        }
                    }
                    finally
                    {
                        // Fetch종료
                        SocketManager.UDBClient.dbFetchEnd();
                    }
                }
            }



            // Map Terminal
            code = new byte[5];
            codeLen = new byte[4];
            byte[] szTID = new byte[4];
            byte[] tidLen = new byte[4];
            posx = new byte[4];
            posxLen = new byte[4];
            posy = new byte[4];
            posyLen = new byte[4];
            

            try
            {
                // Third phase: read every terminal placement, using the same fetch protocol as the
                // first phase.
                ret = SocketManager.UDBClient.dbFetchRead("iMapTerminal", 6, "", new object[] {
                    "C_MapCode", UDBClient.DefColType.COL_CHAR, code, code.Length, codeLen,
                    "L_TID", UDBClient.DefColType.COL_LONG, szTID, szTID.Length, tidLen,
                    "L_Type", UDBClient.DefColType.COL_LONG, type, type.Length, typeLen,
                    "L_PosX", UDBClient.DefColType.COL_LONG, posx, posx.Length, posxLen,
                    "L_PosY", UDBClient.DefColType.COL_LONG, posy, posy.Length, posyLen,
                    "L_Size", UDBClient.DefColType.COL_LONG, size, size.Length, sizeLen
                });

                while (ret == 0)
                {
                    // 데이터 읽기
                    ret = SocketManager.UDBClient.dbFetchGet();

                    if (ret == 0)
                    {
                        MapTerminal mi = new MapTerminal();

                        mi.MapCode = Common.GetString(code, 0, BitConverter.ToInt32(codeLen, 0)).Trim();
                        // The row is cached only if the TID is in SystemConfig.TerminalInfo, so
                        // placements of terminals that are not registered are dropped.
                        int iTID = mi.TID = BitConverter.ToInt32(szTID, 0);
                        mi.Type = BitConverter.ToInt32(type, 0);
                        mi.PosX = BitConverter.ToInt32(posx, 0);
                        mi.PosY = BitConverter.ToInt32(posy, 0);
                        mi.Size = BitConverter.ToInt32(size, 0);

                        // 등록된 단말만 
                        if (SystemConfig.TerminalInfo.Contains(iTID))
                            SystemConfig.MapTerminals.Add(mi);
                    }
                    else if (ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_NODATA)
                    {
                        break;
                    }
                }

                // 단말기위치 데이터 읽기
                if (ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR)
                    udb_log.Error("[FR:iMapTerminal] Fail to get Map Item Info(Terminal).!!!");
            }
            finally
            {
            
                // Fetch종료
                SocketManager.UDBClient.dbFetchEnd();
            }
        }

        // 지도 정보 데이터 가져온 후 화면에 데이터 올리기
        private void SetMapItemView()
        {
            // 화면 초기화
            m_zoneLocation.pnlMain.BackgroundImage = null;
            // Rebuilds both views from the caches. The detail map is emptied until a map is chosen
            // again.
            this.ucTerminalLocation1.pnlMain.BackgroundImage = null;

            m_terminalList.Clear();
            // The loop walks backward down to index 1, so the child control at index 0 stays and
            // the rest are removed.
            int tCtlCount = this.ucTerminalLocation1.pnlMain.Controls.Count;
            for (int i = tCtlCount - 1; i > 0; i--)
            {
                this.ucTerminalLocation1.pnlMain.Controls.RemoveAt(i);
            }

            m_zoneList.Clear();
            lsvMap.Items.Clear();

            // 동이미지 리스트뷰 올리기 & 전체 화면 지도 - 배경이미지 올리기
            foreach (MapImage mi in SystemConfig.MapImgs.GetMapImages())
            {
                // The "****" background image is not offered as a selectable map in the list.
                if (mi.Code == "****")
                    continue;

                ListViewItem viewItem = new ListViewItem(mi.Code);
                viewItem.SubItems.Add(mi.Name);
                viewItem.SubItems.Add(mi.FileName);

                lsvMap.Items.Add(viewItem);
            }

            // 전체 화면 지도
            int zCtlCount = this.m_zoneLocation.pnlMain.Controls.Count;
            // Only ucMapZone children are removed, again stopping at index 1.
            for (int i = zCtlCount - 1; i > 0; i--)
            {
                if ((this.m_zoneLocation.pnlMain.Controls[i]) is ucMapZone)
                    this.m_zoneLocation.pnlMain.Controls.RemoveAt(i);
            }

            foreach (MapImage mi in SystemConfig.MapImgs.GetMapImages())
            {
                if (mi.Code == "****")
                {
                    // The background is taken from the "****" entry itself rather than from a list
                    // row.
                    this.m_zoneLocation.pnlMain.BackgroundImage = SystemConfig.MapImgs.GetMapImage("****").FileImage;
                    continue;
                }

                // A coordinate of -1 means the image has no overview position, so no marker is
                // created.
                if (mi.PosX == -1 || mi.PosY == -1)
                    continue;

                // Values beyond the 640 by 480 reference grid are reset to its centre. For
                // example, PosX 700 becomes 320.
                if (mi.PosX > 640)
                    mi.PosX = 320;

                if (mi.PosY > 480)
                    mi.PosY = 240;


                ucMapZone zoneMap = new ucMapZone(mi.Code, mi.Name);
                zoneMap.UpdateZoneStatus();
                // The marker is named after the map code so that MapSignal_onUpdateMapSignal can
                // find it with IndexOfKey.
                zoneMap.Name = mi.Code;
                zoneMap.MouseClick += new MouseEventHandler(zoneMap_MouseClick);

                // Scales from the 640 by 480 grid to the panel. Example: panel width 800 and PosX
                // 320 give 800 * 320 / 640 = 400.
                int x = this.m_zoneLocation.pnlMain.Size.Width * mi.PosX / 640;
                int y = this.m_zoneLocation.pnlMain.Size.Height * mi.PosY / 480;
                zoneMap.Location = new Point(x, y);
                zoneMap.MouseDoubleClick += new MouseEventHandler(map_MouseDoubleClick);

                this.m_zoneLocation.pnlMain.Controls.Add(zoneMap);
                // Dictionary.Add throws ArgumentException if a map code repeats.
                m_zoneList.Add(mi.Code, zoneMap);
            }
        }
        /// <summary>
        /// Convenience overload for events that carry no raw alarm text.
        /// </summary>
        public void InsertEventList(DateTime dt, int tid, int uid, int log_class, int log_detail)
        {
            InsertEventList(dt, tid, uid, log_class, log_detail, null);
        }

        /// <summary>
        /// Builds one event row from terminal, map and alarm data and puts it at the top of
        /// lsvEvent. The row is skipped when the TID is no longer a known terminal.
        /// </summary>
        public void InsertEventList(DateTime dt, int tid, int uid, int log_class, int log_detail, byte[] pszEvent)
        {
            //@ 값 초기화 
            string strTime;
            string strTID, strUser;
            string strName;
            string strQualifier = null;
            string strAccount = null, strPartition = null, strTargetID = null;

            //@ Terminal 정보 읽기 
            Terminal terminal = SystemConfig.TerminalInfo.GetTerminal(tid);
            if (terminal == null) return; // # 20.10.09 이벤트 과정 중에 단말기 삭제될 경우 발생

            // The oldest row is at the end, because new rows go to index 0. With a maximum of 100,
            // a 101st row triggers removal of index 100 before the insert, so the list settles at
            // max+1 rows. A maximum of 0 or less disables trimming.
            if ((lsvEvent.Items.Count) > SystemConfig.RemoteConfig.General.MonitorLstMaxCnt && SystemConfig.RemoteConfig.General.MonitorLstMaxCnt > 0)
            {
                lsvEvent.Items.RemoveAt(SystemConfig.RemoteConfig.General.MonitorLstMaxCnt);
            }

            #region # Event 정보 list view에 넣기
            strName = terminal.Name;

            //# TID
            strTID = tid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0');

            //@ Event Message 정보.
            string strEtcMessage = null;
            string strQualifierMessage = null;
            string strAlarmMessage = null;

            // Returns the image index used for the row icon and fills the generic and qualifier
            // messages by reference. A null pszEvent is passed with length 0.
            MapFunc func = new MapFunc();
            int ret = func.GetMapEventString(log_class, log_detail, ref strEtcMessage, ref strQualifierMessage, pszEvent, (pszEvent == null) ? 0 : pszEvent.Length);

            switch ((LOGCLASS)log_class)
            {
                case LOGCLASS.USER:
                    User user = SystemConfig.UserInfo.GetUser(uid);

                    // Both branches set the send label. A uid of 0 shows the master label; any
                    // other uid shows the looked-up user's name.
                    if (log_detail == (int)LOGDETAIL.LOC_USER_PANIC)
                    {
                        strEtcMessage = MultiLanguage.GetText(MultiLanUnique.LBL_SEND);
                        if (uid == 0)
                            strUser = MultiLanguage.GetText(MultiLanUnique.TCD_MASTER);
                        else
                            strUser = user.Name;
                    }
                    else
                    {
                        strEtcMessage = MultiLanguage.GetText(MultiLanUnique.LBL_SEND);
                        if (uid == 0)
                            strUser = MultiLanguage.GetText(MultiLanUnique.TCD_MASTER);
                        else
                            strUser = user.Name;
                    }

                    // Example: uid 7 with a uidCipher of 4 gives "USER(0007:name)".
                    strAlarmMessage = string.Format("USER({0}:{1})", uid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), strUser);
                    break;

                case LOGCLASS.ZONE:

                    // The high byte of the detail chooses arm or disarm, and the low byte is
                    // reported as the zone id. Any other high byte leaves both messages as
                    // GetMapEventString returned them.
                    if (Common.HiByte(log_detail) == (int)LOGDETAIL.LOC_ZONE_ARM)
                    {
                        strQualifierMessage = MultiLanguage.GetText(MultiLanUnique.MSG_LOCATION_ARM);
                        strAlarmMessage = string.Format("ZoneID : {0}", Common.LoByte(log_detail));
                    }
                    else if (Common.HiByte(log_detail) == (int)LOGDETAIL.LOC_ZONE_DISARM)
                    {
                        strQualifierMessage = MultiLanguage.GetText(MultiLanUnique.MSG_LOCATION_DISARM);
                        strAlarmMessage = string.Format("ZoneID : {0}", Common.LoByte(log_detail));
                    }

                    break;

                case LOGCLASS.ACU:
                    // The raw ACU text must have at least 15 characters, or Substring throws
                    // ArgumentOutOfRangeException.
                    strTime = Common.GetString(pszEvent);
                    strAlarmMessage = string.Format("{0} 18 {1} {2} {3} {4}", strTime.Substring(0, 4), strTime.Substring(6, 1), strTime.Substring(7, 3), strTime.Substring(10, 2), strTime.Substring(12, 3));
                    break;
            }


            strTime = dt.ToString("yyyy-MM-dd HH:mm:ss");

            #region # Get MapName
            // A terminal without a placement gets empty map code and name cells. The double-click
            // handler then treats the row as having no map.
            MapTerminal mTerminal = SystemConfig.MapTerminals.GetMapTerminal(tid);
            string strMapCode;
            string strMapName;

            if (mTerminal == null)
            {
                strMapCode = "";
                strMapName = "";
            }
            else
            {
                strMapCode = SystemConfig.MapTerminals.GetMapTerminal(tid).MapCode;

                strMapName = SystemConfig.MapImgs.GetMapImage(strMapCode).Name;
            }

            #endregion

            // When raw alarm text is present, it supplies qualifier, account, partition and target
            // cells. The raw text also replaces any strAlarmMessage set in the switch, with its
            // last byte dropped.
            Alarm_data alarm = new Alarm_data();
            if (pszEvent != null)
            {
                Common.ParsingACUAlarmString(pszEvent, pszEvent.Length, alarm);

                // Qualifier
                if (alarm.Qualifier == (int)ACUQUALIFIR.NEW)
                    strQualifier = MultiLanguage.GetText(MultiLanUnique.LBL_VERIFY);
                else if (alarm.Qualifier == (int)ACUQUALIFIR.RESTORE)
                    strQualifier = MultiLanguage.GetText(MultiLanUnique.LBL_RETURN);

                // Account.
                strAccount = string.Format("{0}", alarm.Account.ToString().PadLeft(4, '0'));

                // Partition.
                strPartition = string.Format("{0}", alarm.Partition.ToString().PadLeft(2, '0'));

                // Target ID
                strTargetID = string.Format("{0}", alarm.TargetID.ToString().PadLeft(3, '0'));

                strAlarmMessage = Common.GetString(pszEvent, 0, pszEvent.Length - 1);
            }

            // The sub item order follows the time and TID columns and then the m_listColumn order.
            // Index 3 is the map code that lsvEvent_MouseDoubleClick reads.
            ListViewItem lvItem = new ListViewItem(strTime);
            lvItem.SubItems.Add(strTID);      // TID
            lvItem.SubItems.Add(strName);       // 단말기명
            lvItem.SubItems.Add(strMapCode);
            lvItem.SubItems.Add(strMapName);
            lvItem.SubItems.Add(strPartition);
            lvItem.SubItems.Add(strAccount);
            lvItem.SubItems.Add(strEtcMessage);
            lvItem.SubItems.Add(strQualifierMessage);
            lvItem.SubItems.Add(strQualifier);
            lvItem.SubItems.Add(strTargetID);
            lvItem.SubItems.Add(strAlarmMessage);
            // ret is used directly as an index into imgList, which holds 33 entries numbered 0 to
            // 32.
            lvItem.ImageIndex = ret;

            lsvEvent.Items.Insert(0, lvItem);
            #endregion
        }

        /// <summary>
        /// Shows the terminals of the zone that was double-clicked on the overview.
        /// </summary>
        private void map_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ucMapZone zone = (ucMapZone)sender;

            m_selectCode = zone.Code;
            SetTerminalMap(m_selectCode);
        }

        private void lsvMap_onSelectedIndexChanged(object sender, EventArgs e)
        {
            if (lsvMap.SelectedItems.Count == 0)
                return;

            // Sub item 0 of an lsvMap row is the map code.
            m_selectCode = lsvMap.SelectedItems[0].SubItems[0].Text.Trim();

            if (string.IsNullOrEmpty(m_selectCode))
                return;

            SetTerminalMap(m_selectCode);
        }

        /// <summary>
        /// Loads a map's image into the detail view and places a marker for each cached terminal of
        /// that map. A null or empty code leaves the view unchanged.
        /// </summary>
        private void SetTerminalMap(string strCode)
        {
            if (string.IsNullOrEmpty(strCode))
                return;

            // The dictionary is cleared before rebuilding, so it always reflects only the map on
            // display.
            m_terminalList.Clear();

            // 단말기 layout setting
            MapImage mi = SystemConfig.MapImgs.GetMapImage(strCode);

            this.ucTerminalLocation1.pnlMain.BackgroundImage = mi.FileImage;
            this.ucTerminalLocation1.Code = strCode;

            // Removes the previous markers, stopping at index 1 as in SetMapItemView.
            int zCtlCount = this.ucTerminalLocation1.pnlMain.Controls.Count;
            for (int i = zCtlCount - 1; i > 0; i--)
            {
                this.ucTerminalLocation1.pnlMain.Controls.RemoveAt(i);
            }

            foreach (MapTerminal mt in SystemConfig.MapTerminals.GetMapTerminals(strCode))
            {
                // The same clamping as for zones: out-of-grid positions move to the centre of the
                // 640 by 480 grid.
                if (mt.PosX > 640)
                    mt.PosX = 320;

                if (mt.PosY > 480)
                    mt.PosY = 240;
                ucMapTerminal terminalMap = new ucMapTerminal(mt.TID, SystemConfig.TerminalInfo.GetTerminal(mt.TID).Name);
                Terminal t = SystemConfig.TerminalInfo.GetTerminal(mt.TID);
                terminalMap.UpdateTerminalStatus(t.TerminalStatus);
                terminalMap.MouseClick += new MouseEventHandler(terminalMap_MouseClick);

                // Unlike the zones, scaling here uses the outer control's size rather than its
                // pnlMain size.
                int x = this.ucTerminalLocation1.Size.Width * mt.PosX / 640;
                int y = this.ucTerminalLocation1.Size.Height * mt.PosY / 480;
                terminalMap.Location = new Point(x, y);
                terminalMap.UpdateSize(mt.Size);
                this.ucTerminalLocation1.pnlMain.Controls.Add(terminalMap);

                // Throws if the same TID appears twice for one map.
                m_terminalList.Add(mt.TID, terminalMap);
            }


        }

        /// <summary>
        /// Highlights the clicked zone and repaints. Any exception is dropped inside the handler.
        /// </summary>
        private void zoneMap_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                SetActiveZoneControl(((ucMapZone)sender).Code);
                this.m_zoneLocation.pnlMain.Refresh();
            }
            catch
            { }
        }

        private void terminalMap_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                SetActiveTerminalControl(((ucMapTerminal)sender).TID);
                this.ucTerminalLocation1.pnlMain.Refresh();
            }
            catch
            { }
        }

        /// <summary>
        /// Resets the overview page to fill the whole tab area at the origin, then rebuilds the
        /// markers from the caches.
        /// </summary>
        private void ctmRefresh_Click(object sender, EventArgs e)
        {
            this.m_zoneLocation.Size = new Size(tabList.ControlSize.Width, tabList.ControlSize.Height);
            this.m_zoneLocation.Location = new Point(0, 0);
            SetMapItemView();
        }

        /// <summary>
        /// Restores the detail map to the same layout that pnlDetailView_Resize applies.
        /// </summary>
        private void ctmTerminal_Refresh_Click(object sender, EventArgs e)
        {
            this.ucTerminalLocation1.Location = new Point(10, 15);
            this.ucTerminalLocation1.Size = new Size(this.pnlDetailView.Width - 20, pnlDetailView.Height - 25);
        }

        /// <summary>
        /// Resizes the markers on screen, then stores the size for the whole selected map. The
        /// other size items repeat this with their own value.
        /// </summary>
        private void ctmTSize_20_Click(object sender, EventArgs e)
        {
            int tCtlCount = this.ucTerminalLocation1.pnlMain.Controls.Count;
            for (int i = tCtlCount - 1; i > 0; i--)
            {
                ucMapTerminal m = this.ucTerminalLocation1.pnlMain.Controls[i] as ucMapTerminal;
                if (m != null)
                    m.UpdateSize(20);
            }

            // 전체 단말기 사이즈 변경
            UpdateTerminalSize(20);
        }

        private void ctmTSize_40_Click(object sender, EventArgs e)
        {
            int tCtlCount = this.ucTerminalLocation1.pnlMain.Controls.Count;
            for (int i = tCtlCount - 1; i > 0; i--)
            {
                ucMapTerminal m = this.ucTerminalLocation1.pnlMain.Controls[i] as ucMapTerminal;
                if (m != null)
                    m.UpdateSize(40);
            }

            // 전체 단말기 사이즈 변경
            UpdateTerminalSize(40);
        }

        private void ctmTSize_50_Click(object sender, EventArgs e)
        {
            int tCtlCount = this.ucTerminalLocation1.pnlMain.Controls.Count;
            for (int i = tCtlCount - 1; i > 0; i--)
            {
                ucMapTerminal m = this.ucTerminalLocation1.pnlMain.Controls[i] as ucMapTerminal;
                if (m != null)
                    m.UpdateSize(50);
            }

            // 전체 단말기 사이즈 변경
            UpdateTerminalSize(50);
        }

        private void ctmTSize_60_Click(object sender, EventArgs e)
        {
            int tCtlCount = this.ucTerminalLocation1.pnlMain.Controls.Count;
            for (int i = tCtlCount - 1; i > 0; i--)
            {
                ucMapTerminal m = this.ucTerminalLocation1.pnlMain.Controls[i] as ucMapTerminal;
                if (m != null)
                    m.UpdateSize(60);
            }

            // 전체 단말기 사이즈 변경
            UpdateTerminalSize(60);
        }

        private void ctmTSize_80_Click(object sender, EventArgs e)
        {
            int tCtlCount = this.ucTerminalLocation1.pnlMain.Controls.Count;
            for (int i = tCtlCount - 1; i > 0; i--)
            {
                ucMapTerminal m = this.ucTerminalLocation1.pnlMain.Controls[i] as ucMapTerminal;
                if (m != null)
                    m.UpdateSize(80);
            }

            // 전체 단말기 사이즈 변경
            UpdateTerminalSize(80);
        }

        private void ctmTSize_100_Click(object sender, EventArgs e)
        {
            int tCtlCount = this.ucTerminalLocation1.pnlMain.Controls.Count;
            for (int i = tCtlCount - 1; i > 0; i--)
            {
                ucMapTerminal m = this.ucTerminalLocation1.pnlMain.Controls[i] as ucMapTerminal;
                if (m != null)
                    m.UpdateSize(100);
            }

            // 전체 단말기 사이즈 변경
            UpdateTerminalSize(100);
        }

        /// <summary>
        /// Writes L_Size for every iMapTerminal row of the selected map. The cache is updated only
        /// when the database update returns 0.
        /// </summary>
        private void UpdateTerminalSize(int size)
        {
            // A null m_selectCode becomes an empty code in the query. All three callers of
            // SetTerminalMap set it first, so it names the map last opened.
            string strQuery = string.Format(" Where C_MapCode ='{0}'", (m_selectCode ?? string.Empty).Replace("'", "''"));

            byte ret = SocketManager.UDBClient.dbRecordUpdate("iMapTerminal", 1, strQuery, new object[] { "L_Size", UDBClient.DefColType.COL_LONG, size, 4 });
            if (ret == 0)
            {
                List<MapTerminal> lstTerminal = SystemConfig.MapTerminals.GetMapTerminals(m_selectCode);

                foreach (MapTerminal mt in lstTerminal)
                {
                    mt.Size = size;
                    SystemConfig.MapTerminals.Update(mt);
                }
            }
        }

        /// <summary>
        /// Needs the Map_set privilege. When the dialog closes with OK, the views are redrawn from
        /// the cached data.
        /// </summary>
        private void btnZoneDrawing_Click(object sender, EventArgs e)
        {

            if (!SystemConfig.LogonInfo.auth.Map_set)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_NOT_PRIVILEGE), MultiLanguage.GetText(MultiLanUnique.TXT_LOCATION));
                return;
            }

            RegDrawingFm dlg = new RegDrawingFm();

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                SetMapItemView();
            }
        }

        private void ctmClear_Click(object sender, EventArgs e)
        {
            lsvEvent.Items.Clear();
        }

        /// <summary>
        /// Marks the zone whose key matches as active and every other zone inactive. An unknown key
        /// leaves all zones inactive.
        /// </summary>
        private void SetActiveZoneControl(string key)
        {
            foreach (KeyValuePair<string, ucMapZone> kv in m_zoneList)
            {
                if (kv.Key == key)
                {
                    kv.Value.IsActice = true;
                }
                else
                {
                    kv.Value.IsActice = false;
                }
            }
        }

        /// <summary>
        /// Same rule as SetActiveZoneControl, applied to the terminal markers keyed by TID.
        /// </summary>
        private void SetActiveTerminalControl(int key)
        {
            foreach (KeyValuePair<int, ucMapTerminal> kv in m_terminalList)
            {
                if (kv.Key == key)
                {
                    kv.Value.IsActice = true;
                }
                else
                {
                    kv.Value.IsActice = false;
                }
            }
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            MainControl.ChangeView(MainClassType.Main, SubClassType.None);
        }

        /// <summary>
        /// Draws a two-pixel divider, one dark and one light column, 10 px to the right of the
        /// wizard and terminal buttons.
        /// </summary>
        private void pnlTop_Paint(object sender, PaintEventArgs e)
        {
            Brush brush = new SolidBrush(Color.FromArgb(87, 78, 71));
            Brush brush1 = new SolidBrush(Color.FromArgb(160, 152, 141));

            // Example: btnWizard at X 644 with width 75 puts the divider at X 729 and 730, between
            // it and btnRegTerminal.
            e.Graphics.FillRectangle(brush, new Rectangle(btnWizard.Location.X + btnWizard.Size.Width + 10, 22, 1, 12));
            e.Graphics.FillRectangle(brush1, new Rectangle(btnWizard.Location.X + btnWizard.Size.Width + 11, 22, 1, 12));

            e.Graphics.FillRectangle(brush, new Rectangle(btnRegTerminal.Location.X + btnRegTerminal.Size.Width + 10, 22, 1, 12));
            e.Graphics.FillRectangle(brush1, new Rectangle(btnRegTerminal.Location.X + btnRegTerminal.Size.Width + 11, 22, 1, 12));

            // A 50-alpha grey overlay on the leftmost 200 px, behind the home button and title.
            Brush brush2 = new SolidBrush(Color.FromArgb(50, 153, 153, 154));
            e.Graphics.FillRectangle(brush2, new Rectangle(0, 0, 200, pnlTop.Height));
        }

        /// <summary>
        /// Opens the map that holds the event's terminal. Rows for terminals without a placement
        /// have an empty code and are ignored.
        /// </summary>
        private void lsvEvent_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lsvEvent.SelectedItems.Count < 1)
                return;

            string code = lsvEvent.SelectedItems[0].SubItems[3].Text;
            if (string.IsNullOrEmpty(code))
                return;

            m_selectCode = code;
            SetTerminalMap(m_selectCode);
        }

        /// <summary>
        /// Keeps pnlMain filling the area below pnlTop.
        /// </summary>
        private void ucTerminalMapView_Resize(object sender, EventArgs e)
        {
            this.pnlMain.Location = new System.Drawing.Point(0, this.pnlTop.Height);
            this.pnlMain.Size = new System.Drawing.Size(this.Width, this.Height - pnlTop.Height);
        }

        private void ucTerminalLocation1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // MousePosition is in screen coordinates, which ContextMenuStrip.Show(Point)
                // expects.
                this.ctmTermina.Show(new Point(Control.MousePosition.X, Control.MousePosition.Y));
            }
        }

        private void tabList_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps a 10 px margin at the sides, 15 px at the top and 10 px at the bottom. ParentSize
        /// is given the inner size reduced by 20 on each axis.
        /// </summary>
        private void pnlDetailView_Resize(object sender, EventArgs e)
        {
            ucTerminalLocation1.ParentSize = new Size(pnlDetailView.Width - 20, pnlDetailView.Height - 20);
            this.ucTerminalLocation1.Location = new Point(10, 15);
            ucTerminalLocation1.Size = new Size(this.pnlDetailView.Width - 20, pnlDetailView.Height - 25);
        }

        /// <summary>
        /// The button is only visible when InitData found the menu collapsed.
        /// </summary>
        private void btnShwoSlideMenu_Click(object sender, EventArgs e)
        {
            MainControl.ShowSlideMenu();
        }
    }
}
