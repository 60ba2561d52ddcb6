/*
 * Startup wiring for the main form: loading DVR settings, building the view panels, applying text,
 * fonts and data to them, setting up the popup notifier, and switching the visible panel.
 * GetDVRInfo pulls DVR rows from the UDB server into the static SystemConfig.m_mapDVRInfo through
 * a read, get-per-row, end cycle. InitControl creates every view, docks each one hidden inside
 * pnlMain and registers it in m_ctrlList by MainClassType; the work and meal views exist only when
 * their SystemConfig flags are set. InitControlText, InitFont and InitData dereference those
 * views, so InitControl must run before them, and InitFont also calls into NotifierFm, which
 * InitNotifierFm creates. SelectPanel then shows one registered view and hides the others.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.popup;
using dravalix.presentation.Properties;
using dravalix.presentation.splash;
using dravalix.presentation.view;
using dravalix.presentation.view.access;
using dravalix.presentation.view.blacklist;
using dravalix.presentation.view.map;
using dravalix.presentation.view.meal;
using dravalix.presentation.view.monitor;
using dravalix.presentation.view.terminal;
using dravalix.presentation.view.user;
using dravalix.presentation.view.visitor;
using dravalix.presentation.view.work;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation
{
    public partial class MainFm : Form
    {
        #region Initialize Methods...
        /// <summary>
        /// Get DVR Information...
        /// </summary>
        private void GetDVRInfo()
        {
            // The dictionary is replaced on every call, so earlier entries are dropped; if the
            // fetch fails it stays empty rather than null.
            SystemConfig.m_mapDVRInfo = new Dictionary<int, DvrInfo>();

            // These buffers are bound once and overwritten by each fetched row: 4 bytes for
            // COL_LONG values, 101 bytes for character columns, and each 4-byte length array
            // receives the byte count actually written for its column.
            byte[] btDVRID = new byte[4]; byte[] DVRIDLen = new byte[4];
            byte[] btDVRIP = new byte[101]; byte[] DVRIPLen = new byte[4];
            byte[] btDVRPort = new byte[4]; byte[] DVRPortLen = new byte[4];
            byte[] btDVRLoginID = new byte[101]; byte[] DVRLoginIDLen = new byte[4];
            byte[] btDVRLoginPW = new byte[101]; byte[] DVRLoginPWLen = new byte[4];
            byte[] btPrevTime = new byte[4]; byte[] PrevTimeLen = new byte[4];

            try
            {
                // The count 6 matches the six five-item groups in the array, each giving column
                // name, column type, target buffer, buffer capacity and length buffer.
                byte result = SocketManager.UDBClient.dbFetchRead
                (
                  "iDVRInfo", 6, "", new object[] 
                  { 
                      "L_DVRID", UDBClient.DefColType.COL_LONG,
                      btDVRID, btDVRID.Length, DVRIDLen,
                      "C_DVRIP", UDBClient.DefColType.COL_CHAR,
                      btDVRIP, btDVRIP.Length, DVRIPLen,
                      "L_DVRPort", UDBClient.DefColType.COL_LONG,
                      btDVRPort, btDVRPort.Length, DVRPortLen,
                      "C_DVRLoginID", UDBClient.DefColType.COL_CHAR,
                      btDVRLoginID, btDVRLoginID.Length, DVRLoginIDLen,
                      "C_DVRLoginPW", UDBClient.DefColType.COL_CHAR,
                      btDVRLoginPW, btDVRLoginPW.Length, DVRLoginPWLen,
                      "L_PrevTime", UDBClient.DefColType.COL_LONG,
                      btPrevTime, btPrevTime.Length, PrevTimeLen
                  }
                );

                // Rows are pulled until the first non-OK response, which covers both the end of
                // the result set and any error.
                while (result == (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                {
                    // Each successful dbFetchGet refills the bound buffers with the next row, so
                    // they must be read before the next call.
                    result = SocketManager.UDBClient.dbFetchGet();

                    if (result == (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    {
                        // BitConverter reads in machine byte order; on a little-endian host the
                        // bytes 05 00 00 00 give DVR ID 5.
                        int nDvrID = BitConverter.ToInt32(btDVRID, 0);
                        // The returned length limits the decoded text, so leftover bytes from a
                        // longer earlier row in the same buffer are not included.
                        string strIP = Common.GetString(btDVRIP, 0, BitConverter.ToInt32(DVRIPLen, 0));
                        int nPort = BitConverter.ToInt32(btDVRPort, 0);
                        string strID = Common.GetString(btDVRLoginID, 0, BitConverter.ToInt32(DVRLoginIDLen, 0));
                        string strPw = Common.GetString(btDVRLoginPW, 0, BitConverter.ToInt32(DVRLoginPWLen, 0));
                        int nTime = BitConverter.ToInt32(btPrevTime, 0);

                        DvrInfo di = new DvrInfo();
                        di.dvrID = nDvrID;
                        di.dvrIP = strIP;
                        di.dvrPort = nPort;
                        di.dvrLoginID = strID;
                        di.dvrLoginPW = strPw;
                        di.prevTime = nTime;

                        // Add throws on a repeated DVR ID; the empty catch then stops the load,
                        // keeping only the rows added before it.
                        SystemConfig.m_mapDVRInfo.Add(nDvrID, di);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Runs on success, on exception and when dbFetchRead itself did not return OK, so
                // the fetch is always closed.
                SocketManager.UDBClient.dbFetchEnd();
            }
        }

        /// <summary>
        /// 컨트롤 초기화...
        /// </summary>
        private void InitControl()
        {
            // The chained assignment puts the same progress text on the logon label and the splash
            // screen at each step.
            m_logon.lblStatus.Text = Splasher.Status = "Initialize main control";
            m_main = new ucMainView();

            m_logon.lblStatus.Text = Splasher.Status = "Initialize monitoring control";
            m_monitor = new ucMonitorView();
            m_monitor.onUpdateMonitor += new ucMonitorView.UpdateTerminalHandler(m_monitor_onUpdateMonitor);
            // Seeds the monitor's server indicators with the connection state known at this point.
            m_monitor.UpdateServerStatus((int)socket.SocketManager.ServerType.UDBSVR
                                           , SystemConfig.isUDBSvrConnected);
            m_monitor.UpdateServerStatus((int)socket.SocketManager.ServerType.SVR
                                           , SystemConfig.isSvrConnected);

            
            m_logon.lblStatus.Text = Splasher.Status = "Initialize terminal control";
            m_terminal = new ucTerminalView();
            m_terminal.onUpdateTerminal += new ucTerminalView.UpdateTerminalHandler(m_terminal_onUpdateTerminal);

            
            m_logon.lblStatus.Text = Splasher.Status = "Initialize user control";
            m_employee = new ucEmployee();
            // Employee and visitor views share the m_user_onChangeBlacklist handler, while the
            // blacklist view uses its own.
            m_employee.onChangeBlacklist += new ucEmployee.ChangeBlacklistHandler(m_user_onChangeBlacklist);
            
            
            m_logon.lblStatus.Text = Splasher.Status = "Initialize visitor control";
            m_visitor = new ucVisitorView();
            m_visitor.onChangeBlacklist += new ucVisitorView.ChangeBlacklistHandler(m_user_onChangeBlacklist);

            
            m_logon.lblStatus.Text = Splasher.Status = "Initialize blacklist control";
            m_blacklist = new ucBlacklistView();
            m_blacklist.onChangeBlacklist += new ucBlacklistView.ChangeBlacklistHandler(m_blacklist_onChangeBlacklist);

            
            m_logon.lblStatus.Text = Splasher.Status = "Initialize access control";
            m_access = new ucAccess();
            m_access.onUpdate += new ucAccess.UpdateDelegate(m_access_onUpdate);

            
            m_logon.lblStatus.Text = Splasher.Status = "Initialize location control";
            m_location = new ucTerminalMapView();

            // m_tna and m_meal are created only under their flags; every later use of them in this
            // file checks the same flag.
            if (SystemConfig.bDravalixWork)
            {
                m_logon.lblStatus.Text = Splasher.Status = "Initialize tna control";
                m_tna = new ucWorkView(); 
            }
            
            if (SystemConfig.bDravalixMeal)
            {
                m_logon.lblStatus.Text = Splasher.Status = "Initialize meal control";
                m_meal = new ucMealView();   
            }

            m_logon.lblStatus.Text = Splasher.Status = "Initialize sitemap control";
            m_sitemap = new ucSiteMapView();



            Control[] objs;

            // Array size is eight fixed views plus the site map, plus one per optional module:
            // both modules give 11, one gives 10, none gives 9.
            if (SystemConfig.bDravalixWork && SystemConfig.bDravalixMeal)
            {
                objs = new Control[11];
            }
            else if (SystemConfig.bDravalixWork || SystemConfig.bDravalixMeal)
            {
                objs = new Control[10];
            }
            else
            {
                objs = new Control[9];
            }



            objs[0] = m_main;
            objs[1] = m_monitor;
            objs[2] = m_terminal;
            objs[3] = m_employee;
            objs[4] = m_visitor;
            objs[5] = m_blacklist;
            objs[6] = m_access;
            objs[7] = m_location;

            // The site map always takes the last slot; with only the work module, m_tna is at
            // index 8 and m_sitemap at 9.
            if (SystemConfig.bDravalixWork && SystemConfig.bDravalixMeal)
            {
                objs[8] = m_tna;
                objs[9] = m_meal;
                objs[10] = m_sitemap;

            }
            else if (SystemConfig.bDravalixWork)
            {
                objs[8] = m_tna;
                objs[9] = m_sitemap;
            }
            else if (SystemConfig.bDravalixMeal)
            {
                objs[8] = m_meal;
                objs[9] = m_sitemap;
            }
            else
            {
                objs[8] = m_sitemap;
            }


            // Every view starts hidden and fills pnlMain; SelectPanel later makes exactly one of
            // them visible.
            for (int i = 0; i < objs.Length; i++)
            {
                objs[i].Visible = false;
                objs[i].Dock = DockStyle.Fill;
            }

            pnlMain.Controls.AddRange(objs);


            // Dictionary.Add throws on a repeated key, so InitControl can run only once against a
            // given m_ctrlList.
            m_ctrlList.Add(MainClassType.Main, m_main);
            m_ctrlList.Add(MainClassType.Monitor, m_monitor);
            m_ctrlList.Add(MainClassType.Terminal, m_terminal);
            m_ctrlList.Add(MainClassType.Employee, m_employee);
            m_ctrlList.Add(MainClassType.Visitor, m_visitor);
            m_ctrlList.Add(MainClassType.Blacklist, m_blacklist);
            m_ctrlList.Add(MainClassType.Access, m_access);
            m_ctrlList.Add(MainClassType.Location, m_location);

            // Optional views are registered only when created, so SelectPanel cannot reach a
            // module whose flag is off.
            if(SystemConfig.bDravalixWork)
                m_ctrlList.Add(MainClassType.TimeAndAttendance, m_tna);

            if(SystemConfig.bDravalixMeal)
                m_ctrlList.Add(MainClassType.Meal, m_meal);

            m_ctrlList.Add(MainClassType.SiteMap, m_sitemap);

            m_slideTab = new ucSlideTabMenu();
            m_slideTab.onClose += new ucSlideTabMenu.CloseFormHandler(sf_onClose);

            // Slide Tab Menu...
            m_slideTab.BringToFront();
            // The slide menu's height is the form height minus the top and bottom panels, and its
            // X equals the form width, placing it just past the right edge until InitData
            // positions it.
            m_slideTab.MainFormSize = this.Size;
            m_slideTab.Size = new Size(m_slideTab.Width, this.Size.Height - (pnlTop.Height + pnlBottom.Height));
            m_slideTab.Location = new Point(this.Width, 25);
            this.Controls.Add(m_slideTab);
        }

        /// <summary>
        /// 컨트롤 에디션 및 이미지 초기화...
        /// </summary>
        private void InitControlText()
        {
            // The fingerprint skin resource is loaded from the startup folder only for the Korean
            // language setting.
            if (SystemConfig.RemoteConfig.General.Language == (int)DefLanguage.KOR)
            {
                string ucBioSkinResourcePath = string.Format("{0}\\UCBioBSPSkin.dll", Global.StartupPath);
                Global.ucBioAPI.SetSkinResource(ucBioSkinResourcePath);
            }

            // Logon 시에...
            if (SocketManager.Client.IsConnected)
            {
                // The user ID is left-padded with zeros to uidCipher digits, e.g. uid 42 with
                // uidCipher 6 shows as 000042; a longer ID is left as is. Only the connected title
                // adds the CID.
                lblTitle.Text =
                    string.Format("{0} [{1} {2} : {3}] (CONNECT:{4})",
                        MultiLanguage.GetText(MultiLanUnique.ANTISPOOFING_PHOTO_LIVENESS_AONO),
                        MultiLanguage.GetText(MultiLanUnique.NETWORK_EVENT_ADMINISTRATOR),
                        SystemConfig.LogonInfo.uid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'),
                        SystemConfig.LogonInfo.sName,
                        SystemConfig.CID);
            }
            else
            {
                lblTitle.Text = string.Format("{0} [{1} {2} : {3}] (DISCONNECT)",
                    MultiLanguage.GetText(MultiLanUnique.ANTISPOOFING_PHOTO_LIVENESS_AONO),
                    MultiLanguage.GetText(MultiLanUnique.NETWORK_EVENT_ADMINISTRATOR),
                    SystemConfig.LogonInfo.uid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'),
                    SystemConfig.LogonInfo.sName);
            }

            // The window caption mirrors the title label so both show the same connection state.
            this.Text = lblTitle.Text;

            m_main.InitControlText();
            m_monitor.InitControlText();
            m_terminal.InitControlText();
            m_employee.InitControlText();
            m_visitor.InitControlText();
            m_blacklist.InitControlText();
            m_access.InitControlText();
            m_location.InitControlText();

            // Optional views are touched only under their flags because their fields are not
            // assigned otherwise.
            if (SystemConfig.bDravalixWork)
                m_tna.InitControlText();

            if (SystemConfig.bDravalixMeal)
            {
                m_meal.InitControlText();
            }

            m_sitemap.InitControlText();
            m_slideTab.InitControlText();
        }

        /// <summary>
        /// 컨트롤 폰트 초기화...
        /// </summary>
        private void InitFont()
        {
            // 폰트 설정...
            try
            {
                // The font name falls back to the form's current font when the configured name is
                // null or empty, and the size is raised to at least 8, so 6 becomes 8 while 10.5
                // stays 10.5.
                System.Drawing.Font font = new Font(
                    string.IsNullOrEmpty(SystemConfig.RemoteConfig.General.FontName) ? this.Font.Name : SystemConfig.RemoteConfig.General.FontName,
                    SystemConfig.RemoteConfig.General.FontSize < 8 ? 8 : SystemConfig.RemoteConfig.General.FontSize,
                    SystemConfig.RemoteConfig.General.FontBold ? FontStyle.Bold : FontStyle.Regular);

                this.Font = font;
                // Every view that receives a ForeColor gets the form's colour; the site map and
                // slide menu receive only the font.
                this.ForeColor = Color.FromName(SystemConfig.RemoteConfig.General.FontColor);

                m_main.InitFont(font); m_main.ForeColor = this.ForeColor;
                m_monitor.InitFont(font); m_monitor.ForeColor = this.ForeColor;
                m_terminal.InitFont(font); m_terminal.ForeColor = this.ForeColor;
                m_employee.InitFont(font); m_employee.ForeColor = this.ForeColor;
                m_visitor.InitFont(font); m_visitor.ForeColor = this.ForeColor;
                m_blacklist.InitFont(font); m_blacklist.ForeColor = this.ForeColor;
                m_access.InitFont(font); m_access.ForeColor = this.ForeColor;
                m_location.InitFont(font); m_location.ForeColor = this.ForeColor;

                if (SystemConfig.bDravalixWork)
                {
                    m_tna.InitFont(font);
                    m_tna.ForeColor = this.ForeColor;
                }

                if (SystemConfig.bDravalixMeal)
                {
                    m_meal.InitFont(font);
                    m_meal.ForeColor = this.ForeColor;
                }

                m_sitemap.InitFont(font);
                m_slideTab.InitFont(font);

                // NotifierFm must already exist here, so InitNotifierFm has to run before
                // InitFont.
                NotifierFm.InitFornt(font);
            }
            catch
            {
                // Any exception in the block writes the form's current font back into the
                // configuration and resets the colour to black; if the failure comes after the
                // form font was assigned, the saved values are those of the new font.
                SystemConfig.RemoteConfig.General.FontName = this.Font.Name;
                SystemConfig.RemoteConfig.General.FontSize = this.Font.Size;
                SystemConfig.RemoteConfig.General.FontBold = this.Font.Bold;
                SystemConfig.RemoteConfig.General.FontColor = Color.Black.Name;
            }
        }

        /// <summary>
        /// 컨트롤 데이타 초기화...
        /// </summary>
        private void InitData()
        {
            // Only these views get InitData here; the employee, visitor and blacklist views are
            // not included.
            m_main.InitData();
            m_monitor.InitData();
            m_terminal.InitData();
            m_access.InitData();
            m_location.InitData();  
            
            if (SystemConfig.bDravalixWork)
                m_tna.InitData();

            if (SystemConfig.bDravalixMeal)
            {
                m_meal.InitData();
            }
            
            m_sitemap.InitData();
            m_slideTab.InitData();        

            // 슬라이스 메뉴 상태 설정...
            if (SystemConfig.RemoteConfig.General.MenuCollapsed)
            {
                // Collapsed menu: a 5-pixel strip sits just inside the right panel, 60 pixels
                // below the top panel and running down to the bottom panel.
                this.pnlSlideTabMenu.Location = new Point(this.Width - this.pnlRight.Width - 5, this.pnlTop.Height + 60);
                this.pnlSlideTabMenu.Size = new Size(5, this.Height - (this.pnlTop.Height + this.pnlBottom.Height) - 60);
                this.pnlSlideTabMenu.Visible = true;

                // With the menu collapsed, pnlMain takes the whole width between the left and
                // right panels, and the slide menu is parked off-screen at the form's right edge
                // and hidden.
                pnlMain.Size = new Size(this.Width - (pnlLeft.Width + pnlRight.Width), this.Size.Height - (pnlTop.Height + pnlBottom.Height));
                m_slideTab.Location = new Point(this.Width, 25);
                m_slideTab.Visible = false;
            }
            else
            {
                m_slideTab.Visible = true;
                pnlSlideTabMenu.Visible = false;

                if (m_slideTab != null)
                {
                    // Expanded menu: 220 pixels are taken from pnlMain for the slide menu; with a
                    // 1280-wide form and 10-pixel side panels, pnlMain is 1040 wide and the menu
                    // starts at X 1060.
                    pnlMain.Size = new Size(this.Width - (pnlLeft.Width + pnlRight.Width) - 220, this.Size.Height - (pnlTop.Height + pnlBottom.Height));
                    m_slideTab.Size = new Size(m_slideTab.Width, this.Size.Height - (pnlTop.Height + pnlBottom.Height));
                    m_slideTab.Location = new Point(this.Width - 220, 25);
                }
                else
                    pnlMain.Size = new Size(this.Width - (pnlLeft.Width + pnlRight.Width), this.Size.Height - (pnlTop.Height + pnlBottom.Height));
            }



        }

        /// <summary>
        /// Notifier Form Init...
        /// </summary>
        public void InitNotifierFm()
        {
            // Each call builds a new notifier, replacing the one used by InitFont and other
            // callers.
            NotifierFm = new PopupNotifierFm();

            // Several properties are set more than once below and the last assignment wins:
            // AnimationDuration ends at 400, AnimationInterval at 1, Scroll at true,
            // ShowCloseButton at true and ContentText at "content text".
            NotifierFm.AnimationDuration = 250; //ms
            NotifierFm.AnimationInterval = 1; //ms

            NotifierFm.BodyColor = SystemColors.GradientActiveCaption;
            NotifierFm.BorderColor = Color.Aqua;
            NotifierFm.ButtonBorderColor = Color.FromArgb(192, 255, 255);
            NotifierFm.ContentFont = new Font("Tahoma", 8f); ;
            NotifierFm.ContentPadding = new Padding(0, 0x11, 0, 0);
            NotifierFm.ContentText = null;
            NotifierFm.GradientPower = 300;
            NotifierFm.HeaderColor = Color.SteelBlue;
            NotifierFm.HeaderFont = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            NotifierFm.HeaderHeight = 20;
            NotifierFm.HeaderPadding = new Padding(0);
            // The header text joins the fixed product name with a localized string, so it follows
            // the language chosen at startup.
            NotifierFm.HeaderText = "DRAVALIX " + MultiLanguage.GetText(MultiLanUnique.ANTISPOOFING_NO_FACE_AONO);
            NotifierFm.ImagePadding = new Padding(10, 13, 0, 0);
            NotifierFm.ImageSize = new Size(30, 30);
            NotifierFm.OptionsMenu = null;
            NotifierFm.Scroll = false;
            NotifierFm.ShowCloseButton = false;
            NotifierFm.Size = new Size(220, 75);
            NotifierFm.TitleColor = Color.Black;
            NotifierFm.TitleFont = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            NotifierFm.TitlePadding = new Padding(0, 2, 0, 0);
            NotifierFm.TitleText = "Hello";
            NotifierFm.TitleText = "Hello";
            NotifierFm.ContentText = "content text";
            NotifierFm.ShowCloseButton = true;
            NotifierFm.ShowOptionsButton = false;
            NotifierFm.ShowGripText = true;
            NotifierFm.Delay = 5000;
            NotifierFm.AnimationInterval = 1;
            NotifierFm.AnimationDuration = 400;
            NotifierFm.Scroll = true;

            NotifierFm.ShowCloseButton = true;
            NotifierFm.Image = Resources.add;
        }
        #endregion

        /// <summary>
        /// 메인 패널 선택...
        /// </summary>
        /// <param name="panelName"></param>
        public void SelectPanel(MainClassType panelName)
        {
            // The indexer throws KeyNotFoundException for an unregistered type, such as Meal when
            // the meal module is off.
            Control ctrl = m_ctrlList[panelName];
            ctrl.Visible = true;
            // The target is shown and raised before the others are hidden, so one view is always
            // visible during the switch.
            ctrl.BringToFront();

            // The collapsed-menu strip is only shown over the main view and is hidden
            // everywhere else.
            if (ctrl is dravalix.presentation.view.ucMainView)
            {
                // When the menu is not collapsed, the strip's visibility is left unchanged here.
                if (SystemConfig.RemoteConfig.General.MenuCollapsed)
                    pnlSlideTabMenu.Visible = true;
            }
            else
            {
                pnlSlideTabMenu.Visible = false;
            }

            // Every registered view except the requested one is hidden, so exactly one view in
            // m_ctrlList stays visible.
            foreach (KeyValuePair<MainClassType, Control> kvp in m_ctrlList)
            {
                if (kvp.Key != panelName)
                {
                    kvp.Value.Visible = false;
                }
            }
        }
    }
}
