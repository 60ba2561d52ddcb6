/*
 * Shows the live state of one access controller, picked by m_terminalID, and sends door commands
 * to it. When the form loads, the header is set and LoadStatus runs once; after that, timer_sync
 * calls LoadStatus every 2000 ms as set in the designer. LoadStatus reads one row of iACUInfo
 * through UDBClient.dbRecordRead and turns each status digit into localized text on 4 partition, 8
 * zone, 4 lock and 8 reader buttons. It then rebuilds the reader version list. The lock buttons'
 * context menus send SendDoorOpenCommand with an action code and a door number, and the detail
 * button opens a browser popup at the terminal's IP address.
 */
using System;
using System.Windows.Forms;
using System.Text;
using dravalix.common;
using dravalix.controls;
using dravalix.socket;
using dravalix.datamodel;
using static dravalix.datamodel.SystemConfig;

namespace dravalix.presentation.view.monitor
{
    public partial class ACUDetailStatusFm : BasicStyle3Fm
    {
        /// <summary>
        /// Identifies the terminal for every query and command on this form. The caller must set it
        /// before the form is shown, because Load uses it at once for the header and the first
        /// read; the default is 0.
        /// </summary>
        public int m_terminalID = 0;

        /// <summary>
        /// In this file the logger is only used when the status row can't be read.
        /// </summary>
        LogManager log = new LogManager(LogType.Manager);
        public ACUDetailStatusFm()
        {
            InitializeComponent();
        }

        #region EventHandler

        private void ACUDetailStatusFm_Load(object sender, EventArgs e)
        {
            // The ID is zero-padded to tidCipher digits, so ID 7 with tidCipher 4 gives "0007"
            // followed by the terminal's name.
            BasicStyleMessage = string.Format("{0} {1}", m_terminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher,'0'), TerminalInfo.GetTerminal(m_terminalID).Name);
            // Reads once right away so the grid is filled without waiting for the first 2-second
            // timer tick.
            LoadStatus();
        }


        #endregion

        #region 다국어 텍스트 적용
        public override void InitControlText()
        {
            base.InitControlText();

            // The window title is three localized words joined by single spaces.
            string txt = string.Format("{0} {1} {2}", MultiLanguage.GetText(MultiLanUnique.MLU_ACU), MultiLanguage.GetText(MultiLanUnique.MLU_Detail), MultiLanguage.GetText(MultiLanUnique.MLU_Status));
            this.Text = txt;

            this.lblPartition.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Partition);
            this.lblZone.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Zone);
            this.lblLock.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Lock);
            this.lblReader.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Reader);
            this.btnDetailStatus.Text = MultiLanguage.GetText(MultiLanUnique.MLU_ViewDetail);

            this.ctmLock1_open.Text = MultiLanguage.GetText(MultiLanUnique.MLU_DoorOpen);
            this.ctmLock1_unlock.Text = MultiLanguage.GetText(MultiLanUnique.MLU_DoorUnlock);
            this.ctmLock1_lock.Text = MultiLanguage.GetText(MultiLanUnique.MLU_DoorLock);
            this.ctmLock2_open.Text = MultiLanguage.GetText(MultiLanUnique.MLU_DoorOpen);
            this.ctmLock2_unlock.Text = MultiLanguage.GetText(MultiLanUnique.MLU_DoorUnlock);
            this.ctmLock2_lock.Text = MultiLanguage.GetText(MultiLanUnique.MLU_DoorLock);
            this.ctmLock3_open.Text = MultiLanguage.GetText(MultiLanUnique.MLU_DoorOpen);
            this.ctmLock3_unlock.Text = MultiLanguage.GetText(MultiLanUnique.MLU_DoorUnlock);
            this.ctmLock3_lock.Text = MultiLanguage.GetText(MultiLanUnique.MLU_DoorLock);
            this.ctmLock4_open.Text = MultiLanguage.GetText(MultiLanUnique.MLU_DoorOpen); 
            this.ctmLock4_unlock.Text = MultiLanguage.GetText(MultiLanUnique.MLU_DoorUnlock); 
            this.ctmLock4_lock.Text = MultiLanguage.GetText(MultiLanUnique.MLU_DoorLock); 

        
            // These starting texts are assigned through Text, whereas LoadStatus later writes the
            // same buttons through ButtonText.
            this.txtPartition1.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);
            this.txtPartition2.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);
            this.txtPartition3.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);
            this.txtPartition4.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);

            this.txtZone1.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);
            this.txtZone2.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);
            this.txtZone3.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);
            this.txtZone4.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);
            this.txtZone5.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);
            this.txtZone6.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);
            this.txtZone7.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);
            this.txtZone8.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);

            this.txtLock1.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);
            this.txtLock2.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);
            this.txtLock3.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);
            this.txtLock4.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);

            this.txtReader1.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);
            this.txtReader2.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);
            this.txtReader3.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);
            this.txtReader4.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);
            this.txtReader5.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);
            this.txtReader6.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);
            this.txtReader7.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);
            this.txtReader8.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);

        }
        #endregion

        #region 폰트 적용
        public override void InitFont()
        {
            base.InitFont();
        }
        #endregion

        private void btnDetailStatus_Click(object sender, EventArgs e)
        {
            // Looks the terminal up again on each click, so the URL always uses the address
            // TerminalInfo currently holds for m_terminalID.
            Terminal t = TerminalInfo.GetTerminal(m_terminalID);
            ShowACUWebBrowserFm popup = new ShowACUWebBrowserFm();
            // Builds the URL from the terminal's IPAddr with a trailing slash; the popup is modal,
            // so this handler returns only after it closes.
            popup.Uri = string.Format("http://{0}/", t.IPAddr);
            popup.ShowDialog();
        }

        private void LoadStatus()
        {
            // Each status buffer holds more bytes than the loops read: 4 of 13 for partitions, 8
            // of 25 for zones, 4 of 13 for locks and 8 of 25 for readers. New arrays start at
            // zero, so any position the read doesn't fill stays 0 and lands in the Unknown case.
            byte[] cPartitionStatus = new byte[13];
            byte[] cPartitionStatusLen = new byte[4];

            byte[] cZoneStatus = new byte[25];
            byte[] cZoneStatusLen = new byte[4];

            byte[] cLockStatus = new byte[13];
            byte[] cLockStatusLen = new byte[4];

            byte[] cReaderStatus = new byte[25];
            byte[] cReaderStatusLen = new byte[4];

            // There is one 129-byte version buffer and one 4-byte length buffer per reader,
            // matching the eight C_ReaderVer columns below.
            byte[][] cReaderVer = new byte[8][];
            byte[][] cReaderVerLen = new byte[8][];

            for (int i = 0; i < cReaderVer.Length;i++ )
            {
                cReaderVer[i] = new byte[129];
                cReaderVerLen[i] = new byte[4];
            }

            // The terminal ID is an int formatted into the clause, so the condition holds only its
            // digits.
            string conditions = string.Format("where L_TID={0}", m_terminalID);

            // The 12 equals the number of column descriptors that follow. Each descriptor gives
            // the column name, its type, the target buffer, that buffer's capacity and a 4-byte
            // buffer that receives the returned length.
            byte result =
                SocketManager.UDBClient.dbRecordRead("iACUInfo",
                12, conditions,
                "C_PartitionStatus", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, cPartitionStatus, cPartitionStatus.Length, cPartitionStatusLen,
                "C_ZoneStatus", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, cZoneStatus, cZoneStatus.Length, cZoneStatusLen,
                "C_LockStatus", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, cLockStatus, cLockStatus.Length, cLockStatusLen,
                "C_ReaderStatus", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, cReaderStatus, cReaderStatus.Length, cReaderStatusLen,
                "C_ReaderVer1", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, cReaderVer[0], cReaderVer[0].Length, cReaderVerLen[0],
                "C_ReaderVer2", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, cReaderVer[1], cReaderVer[1].Length, cReaderVerLen[1],
                "C_ReaderVer3", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, cReaderVer[2], cReaderVer[2].Length, cReaderVerLen[2],
                "C_ReaderVer4", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, cReaderVer[3], cReaderVer[3].Length, cReaderVerLen[3],
                "C_ReaderVer5", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, cReaderVer[4], cReaderVer[4].Length, cReaderVerLen[4],
                "C_ReaderVer6", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, cReaderVer[5], cReaderVer[5].Length, cReaderVerLen[5],
                "C_ReaderVer7", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, cReaderVer[6], cReaderVer[6].Length, cReaderVerLen[6],
                "C_ReaderVer8", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, cReaderVer[7], cReaderVer[7].Length, cReaderVerLen[7]);
            // Only a zero result is treated as success. On any other value the buttons and version
            // list keep what the last good read showed, an error is logged, and the next timer
            // tick tries again.
            if (result == 0)
            {
                int i = 0;

                //Partition
                
                for (i = 0; i < 4; i++)
                {
                    // Find with false searches only the form's direct children, and ctls[0]
                    // expects exactly this designer name to exist there. Renaming a button or
                    // moving it into a container would leave the array empty, and the indexing
                    // would throw.
                    Control[] ctls = this.Controls.Find(string.Format("txtPartition{0}", i + 1), false);

                    // Status bytes are ASCII digits, where 48, 49 and 50 are '0', '1' and '2'. For
                    // example, bytes "201" set partition 1 to DisArm, 2 to EnArm and 3 to Alert,
                    // and a 0 byte shows Unknown.
                    switch (cPartitionStatus[i])
                    {
                        case 48:
                            ((ColorButton)ctls[0]).ButtonText = MultiLanguage.GetText(MultiLanUnique.MLU_EnArm);
                            break;
                        case 49:
                            ((ColorButton)ctls[0]).ButtonText = MultiLanguage.GetText(MultiLanUnique.MLU_Alert);
                            break;
                        case 50:
                            ((ColorButton)ctls[0]).ButtonText = MultiLanguage.GetText(MultiLanUnique.MLU_DisArm);
                            break;
                        default:
                            ((ColorButton)ctls[0]).ButtonText = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);
                            break;
                    }

                }

                //Zone

                for (i = 0; i < 8; i++)
                {
                    Control[] ctls = this.Controls.Find(string.Format("txtZone{0}", i + 1), false);

                    // Zones use the same three digits as partitions but map to Watch, Normal and
                    // Abnormal; any other byte shows Unknown.
                    switch (cZoneStatus[i])
                    {
                        case 48:
                            ((ColorButton)ctls[0]).ButtonText = MultiLanguage.GetText(MultiLanUnique.MLU_Watch);
                            break;
                        case 49:
                            ((ColorButton)ctls[0]).ButtonText = MultiLanguage.GetText(MultiLanUnique.MLU_Normal);
                            break;
                        case 50:
                            ((ColorButton)ctls[0]).ButtonText = MultiLanguage.GetText(MultiLanUnique.MLU_Abnormal);
                            break;
                        default:
                            ((ColorButton)ctls[0]).ButtonText = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);
                            break;
                    }

                }

                //Lock

                for (i = 0; i < 4; i++)
                {
                    Control[] ctls = this.Controls.Find(string.Format("txtLock{0}", i + 1), false);

                    // Only '0' (Unlock) and '1' (Normal) have their own text for locks; '2' and
                    // every other byte fall to Unknown.
                    switch (cLockStatus[i])
                    {
                        case 48:
                            ((ColorButton)ctls[0]).ButtonText = MultiLanguage.GetText(MultiLanUnique.MLU_Unlock);
                            break;
                        case 49:
                            ((ColorButton)ctls[0]).ButtonText = MultiLanguage.GetText(MultiLanUnique.MLU_Normal);
                            break;
                        default:
                            ((ColorButton)ctls[0]).ButtonText = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);
                            break;
                    }
                }

                //Reader

                lsbVersion.Items.Clear();

                // The list was cleared just before this loop and gets one row per reader in order,
                // so list row i always belongs to txtReader(i+1).
                for (i = 0; i < 8; i++)
                {
                    Control[] ctls = this.Controls.Find(string.Format("txtReader{0}", i + 1), false);
                    // Here the byte is compared as a char instead of a number, but the values are
                    // the same ASCII digits as in the loops above; '2' and the default case both
                    // show Unknown.
                    switch ((char)cReaderStatus[i])
                    {
                        case '0':
                            ((ColorButton)ctls[0]).ButtonText = MultiLanguage.GetText(MultiLanUnique.MLU_CardReader);
                            break;
                        case '1':
                            ((ColorButton)ctls[0]).ButtonText = MultiLanguage.GetText(MultiLanUnique.MLU_BioReader);
                            break;
                        case '2':
                            ((ColorButton)ctls[0]).ButtonText = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);
                            break;
                        default:
                            ((ColorButton)ctls[0]).ButtonText = MultiLanguage.GetText(MultiLanUnique.MLU_Unknown);
                            break;
                    }
                    // The length comes from the first four bytes of that reader's length buffer,
                    // read in host byte order by BitConverter.ToInt32. It sets how many bytes from
                    // position 0 are turned into the version text.
                    string s = Common.GetString(cReaderVer[i], 0, System.BitConverter.ToInt32(cReaderVerLen[i], 0));
                    lsbVersion.Items.Add(s);
                }
                
            }
            else
            {
                log.Error("[R:iACUInfo] : Fail to Read ACUInfo");
            }
        }

        private void timer_sync_Tick(object sender, EventArgs e)
        {
            // Each tick re-reads the whole row and rebuilds every button text and the version
            // list.
            LoadStatus();
        }

        /// <summary>
        /// The door handlers differ only in the last two arguments. The third is the action code (0
        /// from the open item, 1 from unlock, 2 from lock), and the fourth is the door number,
        /// which matches the lock button the menu belongs to. Each click creates a new
        /// SocketFunction and sends the logged-on user's uid.
        /// </summary>
        private void ctmLock1_open_Click(object sender, EventArgs e)
        {
            SocketFunction fn = new SocketFunction();
            fn.SendDoorOpenCommand(this.m_terminalID, dravalix.datamodel.SystemConfig.LogonInfo.uid, 0, 1);

        }

        /// <summary>
        /// Action code 1 from the unlock item, for door 1.
        /// </summary>
        private void ctmLock1_unlock_Click(object sender, EventArgs e)
        {
            SocketFunction fn = new SocketFunction();
            fn.SendDoorOpenCommand(this.m_terminalID, dravalix.datamodel.SystemConfig.LogonInfo.uid, 1, 1);
        }

        /// <summary>
        /// Action code 2 from the lock item, for door 1.
        /// </summary>
        private void ctmLock1_lock_Click(object sender, EventArgs e)
        {
            SocketFunction fn = new SocketFunction();
            fn.SendDoorOpenCommand(this.m_terminalID, dravalix.datamodel.SystemConfig.LogonInfo.uid, 2, 1);
        }

        /// <summary>
        /// Door 2 uses the same 0, 1, 2 action codes from ctmLock2's items.
        /// </summary>
        private void ctmLock2_open_Click(object sender, EventArgs e)
        {
            SocketFunction fn = new SocketFunction();
            fn.SendDoorOpenCommand(this.m_terminalID, dravalix.datamodel.SystemConfig.LogonInfo.uid, 0, 2);
        }

        private void ctmLock2_unlock_Click(object sender, EventArgs e)
        {
            SocketFunction fn = new SocketFunction();
            fn.SendDoorOpenCommand(this.m_terminalID, dravalix.datamodel.SystemConfig.LogonInfo.uid, 1, 2);
        }

        private void ctmLock2_lock_Click(object sender, EventArgs e)
        {
            SocketFunction fn = new SocketFunction();
            fn.SendDoorOpenCommand(this.m_terminalID, dravalix.datamodel.SystemConfig.LogonInfo.uid, 2, 2);
        }

        /// <summary>
        /// Door 3 uses the same 0, 1, 2 action codes from ctmLock3's items.
        /// </summary>
        private void ctmLock3_open_Click(object sender, EventArgs e)
        {
            SocketFunction fn = new SocketFunction();
            fn.SendDoorOpenCommand(this.m_terminalID, dravalix.datamodel.SystemConfig.LogonInfo.uid, 0, 3);
        }

        private void ctmLock3_unlock_Click(object sender, EventArgs e)
        {
            SocketFunction fn = new SocketFunction();
            fn.SendDoorOpenCommand(this.m_terminalID, dravalix.datamodel.SystemConfig.LogonInfo.uid, 1, 3);
        }

        private void ctmLock3_lock_Click(object sender, EventArgs e)
        {
            SocketFunction fn = new SocketFunction();
            fn.SendDoorOpenCommand(this.m_terminalID, dravalix.datamodel.SystemConfig.LogonInfo.uid, 2, 3);
        }

        /// <summary>
        /// Door 4 uses the same 0, 1, 2 action codes from ctmLock4's items, the last of the four
        /// lock menus.
        /// </summary>
        private void ctmLock4_open_Click(object sender, EventArgs e)
        {
            SocketFunction fn = new SocketFunction();
            fn.SendDoorOpenCommand(this.m_terminalID, dravalix.datamodel.SystemConfig.LogonInfo.uid, 0, 4);
        }

        private void ctmLock4_unlock_Click(object sender, EventArgs e)
        {
            SocketFunction fn = new SocketFunction();
            fn.SendDoorOpenCommand(this.m_terminalID, dravalix.datamodel.SystemConfig.LogonInfo.uid, 1, 4);
        }

        private void ctmLock4_lock_Click(object sender, EventArgs e)
        {
            SocketFunction fn = new SocketFunction();
            fn.SendDoorOpenCommand(this.m_terminalID, dravalix.datamodel.SystemConfig.LogonInfo.uid, 2, 4);
        }
    }
}
