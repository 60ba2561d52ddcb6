using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.popup;
using dravalix.presentation.view;
using dravalix.presentation.view.access;
using dravalix.presentation.view.map;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation
{
    public partial class MainFm : Form
    {
        /// <summary>
        /// Rebuilds the title from the current logon after a restore, since the operator and
        /// connection values may differ from those shown before.
        /// </summary>
        private void onDBRestored(MainFm fm)
        {
            // The user ID is left-padded with zeros to the server's configured width, e.g. 42 with
            // a width of 5 shows as 00042.
            this.lblTitle.Text = string.Format("{0} [{1} {2} : {3}] (CONNECT:{4})", new object[] { MultiLanguage.GetText(MultiLanUnique.LTT_UNISCOPE_NET), MultiLanguage.GetText(MultiLanUnique.LTT_UID), SystemConfig.LogonInfo.uid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), SystemConfig.LogonInfo.sName, SystemConfig.CID });
            // The window caption mirrors the label so the taskbar shows the same text.
            this.Text = this.lblTitle.Text;
        }

        private void onDBRestoreEnded(MainFm fm)
        {
            // Reloads the access view once the restore has finished.
            this.m_access.InitData();
        }

        private void onUpdateLayout(MainFm fm)
        {
            this.m_location.InitData();
        }

        private void onDBInfoChanged(MainFm fm)
        {
            this.NotifierFm.Show("", "Changed database infomation", 10, 10, 10, 10, global::dravalix.presentation.Properties.Resources.add);
        }

        private delegate void MessageBoxDelegate(string msg);

        private enum ResizeLocation
        {
            top,
            left,
            right,
            bottom,
            bottomleft,
            bottomright,
            none
        }

        public delegate void SetListDelegate();

        private void MainFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The close button and the menu ask before setting bClose; any other way of closing
            // asks here.
            if (!bClose && MessageBoxEx.Show(this, MultiLanguage.GetText(MultiLanUnique.Message_Q01), MultiLanguage.GetText(MultiLanUnique.Information), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }

            m_checkThread = false;
            if (SystemConfig.CID != 0 && SocketManager.Client.IsConnected)
                new SocketFunction().SendClientLogOff();
        }

        /// <summary>
        /// Runs on m_socketCheckThread until the form closes. A dropped main server link is opened
        /// again and logged on; a dropped database link is opened again by Connection_Checker.
        /// The monitor view shows the state of both.
        /// </summary>
        private void CheckSocket()
        {
            while (m_checkThread)
            {
                Thread.Sleep(5000);
                if (!m_checkThread)
                    break;

                if (!SocketManager.Client.IsConnected)
                {
                    SystemConfig.isSvrConnected = SocketManager.Client.Connect(SystemConfig.RemoteConfig.Connection.DRAVALIX_ServerIP,
                                                                              SystemConfig.RemoteConfig.Connection.DRAVALIX_ServerPort);
                    if (SystemConfig.isSvrConnected)
                        new SocketFunction().SendClientLogon();
                }
                m_monitor.UpdateServerStatus((int)SocketManager.ServerType.SVR, SystemConfig.isSvrConnected);

                if (!SystemConfig.isUDBSvrConnected)
                    SafeCallMethod.SafeInvoke(this, delegate { Connection_Checker(); });
            }
        }

        /// <summary>
        /// Opens the shared database link again when it is marked down, with the account the
        /// server last reported.
        /// </summary>
        private void Connection_Checker()
        {
            if (!SystemConfig.isUDBSvrConnected)
            {
                UDBClient udb = SocketManager.UDBClient;
                string version = "";
                string source = "";
                udb.svrDisconnect();
                SystemConfig.isUDBSvrConnected =
                    udb.svrConnect(SystemConfig.RemoteConfig.Connection.UDBServerIP, SystemConfig.RemoteConfig.Connection.UDBServerPort, ref version) == 0
                    && udb.dbGetsource(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd, ref source) == 0
                    && udb.dbConnect(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd) == 0;
                if (!SystemConfig.isUDBSvrConnected)
                    udb_log.Error("[C:UDB] Fail to connect UDB_Server!");
            }
            m_monitor.UpdateServerStatus((int)SocketManager.ServerType.UDBSVR, SystemConfig.isUDBSvrConnected);
        }

        /// <summary>
        /// Hands the fingerprint enroll settings kept in Global to the engine.
        /// </summary>
        private void SetBioBSPInfo()
        {
            Global.ucBioAPI.SetInitInfo(Global.BioAPI_initInfo0);
        }

        /// <summary>
        /// Keeps the cached branch, office and post lists in step after this client edits a code:
        /// a deleted code leaves the cache, an added or changed one reloads the list.
        /// </summary>
        private void UpdateRegistCode(JOB clss, JOB type, string code)
        {
            DBFunction dbFunc = new DBFunction();
            if (clss == JOB.JOB_BRANCH)
            {
                if (type == JOB.DELETE)
                    SystemConfig.BranchInfo.Remove(code);
                else
                    SystemConfig.BranchInfo = dbFunc.GetCodeNameList(DBTable.cOffice, "");
            }
            else if (clss == JOB.JOB_OFFICE)
            {
                if (type == JOB.DELETE)
                    SystemConfig.DepartmentInfo.Remove(code);
                else
                    SystemConfig.DepartmentInfo = dbFunc.GetCodeNameList(DBTable.cPost, "");
            }
            else if (clss == JOB.JOB_POST)
            {
                if (type == JOB.DELETE)
                    SystemConfig.StaffInfo.Remove(code);
                else
                    SystemConfig.StaffInfo = dbFunc.GetCodeNameList(DBTable.cStaff, "");
            }
        }

        /// <summary>
        /// Tells the operator that another client changed the settings that are reloaded next.
        /// </summary>
        private void ShowUserToChangeConfig(PACKET_HEADER ph)
        {
            FilterData filter = new FilterData();
            filter.strClientID = string.Format("By {0}:{1}", MultiLanguage.GetText(MultiLanUnique.LANG__4310), ph.ClientID.ToString().PadLeft(4, '0'));
            filter.str = "Changed configuration";
            SafeCallMethod.SafeInvoke(this, delegate { AddCustomFilter(new FilterData[] { filter }); });
        }

        /// <summary>
        /// Posts the change notices of other clients: each line is logged and shown in the
        /// notifier. Door-state lines come from door commands rather than from other clients.
        /// </summary>
        private void AddCustomFilter(FilterData[] filters, bool isDoorState = false)
        {
            foreach (FilterData filter in filters)
            {
                if (string.IsNullOrEmpty(filter.str))
                    continue;

                log.Info(string.Format("{0} {1}", filter.str, filter.strClientID));
                NotifierFm.Show(isDoorState ? "" : filter.strClientID, filter.str, 10, 10, 10, 10, global::dravalix.presentation.Properties.Resources.add);
            }
        }

        /// <summary>
        /// Shows a terminal that another client added in the terminal view.
        /// </summary>
        private void UI_TerminalPanel_Update()
        {
            m_terminal.InitData();
        }

        private FingerPullFormThread fingerPullFormThread;
        private TerminalSearchPopupFm popupTerminalSearch = new TerminalSearchPopupFm();

        /// <summary>
        /// One change notice: its text and the client that made the change.
        /// </summary>
        private class FilterData
        {
            public string str;
            public string strClientID;
        }

        /// <summary>
        /// Rebuilds the fingerprint search data of this client from usrFinger, on thr.
        /// </summary>
        private class FingerPullFormThread
        {
            public List<UserFinger> usrFinger;
            public Thread thr;

            public void Run()
            {
                Common.CreateFastSearchData(usrFinger.ToArray());
            }
        }

        private enum DefLanguage
        {
            KOR = 1
        }

        /// <summary>
        /// Lock state of an ACU door as the terminal reports it.
        /// </summary>
        private enum ACUDoorMode : byte
        {
            AC_UNLOCK = 1,
            AC_AUTOUNLOCK = 2,
            AC_FREEOPEN = 3,
            AC_FREELOCK = 4
        }

        /// <summary>
        /// Status block of an ACU: the lock state of each of its four doors.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private class ACU_STATUS
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] aclock = new byte[4];
        }
    }
}
