/*
 * Sends commands to the terminals checked in lsvTerminal, one terminal at a time, and fakes a
 * timeout reply when a terminal does not answer. Most send methods start by searching for the next
 * checked row after m_TerminalCheckedIndex; if there is none they re-enable btnProcess and stop.
 * Otherwise they read the terminal ID from column 1, fill a PACKET_HEADER (start mark, command,
 * client ID, terminal ID, parameters, checksums), send it through SocketManager.Client, show the
 * processing text in column 3 and start a timer. The timer ticks build a header carrying the
 * TIMEOUT error code and pass it to Client_onSocketReceive, so timeouts and real replies are
 * handled the same way. Log download has two phases: a count request, then data requests of at
 * most 64 records starting at m_LogBase.
 */
using System;

namespace dravalix.presentation.view
{
    public partial class SyncTerminalFm : dravalix.presentation.view.BasicStyle3Fm
    {
        void SendAccessShiftSchedule()
        {
            // Searching starts one past the last handled row, so each call moves to the next
            // checked terminal; -1 means none remain and the batch is over.
            m_TerminalCheckedIndex = GetNextCheckedTerminalItem(m_TerminalCheckedIndex + 1);
            if (m_TerminalCheckedIndex == -1)
            {
                btnProcess.Enabled = true;
                return;
            }
            // Column 1 of the row holds the numeric terminal ID; non-numeric text makes int.Parse
            // throw.
            m_TerminalID = int.Parse(this.lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[1].Text);
            dravalix.datamodel.PACKET_HEADER packet_header = new dravalix.datamodel.PACKET_HEADER();
            packet_header.Start = socket.SocketManager.START_MARK;
            packet_header.Command = (Byte)dravalix.socket.SocketManager.CMD.SEND_GROUPSHIFT;
            packet_header.ClientID = dravalix.datamodel.SystemConfig.CID;
            packet_header.TerminalID = m_TerminalID; ;
            // Param1 carries the shift count and the extra data is the first m_nSynchLen bytes of
            // m_pSynchData, so both fields must be filled before this runs.
            packet_header.Param1 = this.m_nShiftCount;
            packet_header.Param3[0] = 1;
            // The cast to UInt16 keeps only the low 16 bits, so a length above 65535 would be
            // declared wrongly.
            packet_header.ExtraDataLen = (UInt16)m_nSynchLen;
            // The header checksum is taken from the header's bytes as serialized at this point, so
            // a field assigned after this line does not feed into it.
            packet_header.HeaderCheckSum = dravalix.common.converter.DataManager.GetHeaderCheckSum(dravalix.common.converter.DataManager.StructToByte(packet_header));
            packet_header.ExtraCheckSum = dravalix.common.converter.DataManager.GetExtraCheckSum(m_pSynchData, m_nSynchLen);
            dravalix.socket.SocketManager.Client.SendMessage(dravalix.common.converter.DataManager.StructToByte(packet_header), m_pSynchData, packet_header.ExtraDataLen, false);
            // Column 3 is the status column; it shows the processing text until a reply or a
            // timeout replaces it.
            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = dravalix.common.Global.strProcessing;
            // The timer bounds the wait for this terminal's reply; its tick reports a timeout if
            // nothing arrives first.
            timer_sync.Start();
        }
        /// <summary>
        /// Loads card settings from iCardInfo and every row of iCardLayout, packing each row into
        /// m_pCardData for SendCardLayoutData. Returns 0 on success or the first nonzero database
        /// result.
        /// </summary>
        byte MakeCardLayoutData()
        {
            // Counts the layout rows appended so far; it sets both the buffer size and the write
            // offset.
            int nTemp = 0;
            dravalix.datamodel.DataCardLayout tCardLayout;
            byte[] btCardType = new byte[4];
            byte[] btReadType = new byte[4];
            byte[] btTemplateSize = new byte[4];
            // One length buffer is shared by all LONG columns, so it only holds the length of
            // whichever column was written last.
            byte[] btLen = new byte[4];
            byte resultOfDbOper = 0;
            // The count argument equals the number of column groups that follow: 3 here, 7 in the
            // fetch below. Each group names a column, its type, the buffer to fill, the buffer
            // size and a length buffer.
            resultOfDbOper = dravalix.socket.SocketManager.UDBClient.dbRecordRead("iCardInfo", 3, "",
                "L_CardType",
                dravalix.socket.client.UDBClient.DefColType.COL_LONG,
                btCardType,
                btCardType.Length,
                btLen,
                "L_ReadType",
                dravalix.socket.client.UDBClient.DefColType.COL_LONG,
                btReadType,
                btReadType.Length,
                btLen,
                "L_TemplateSize",
                dravalix.socket.client.UDBClient.DefColType.COL_LONG,
                btTemplateSize,
                btTemplateSize.Length,
                btLen);
            // A failed read leaves the buffers unfilled, so the method returns before decoding
            // them and before any fetch is opened.
            if (resultOfDbOper != 0)
                return resultOfDbOper;
            // BitConverter reads the four bytes in the machine's byte order. These three values
            // later become Param1, Param2 and Param3[1] of the card layout packet.
            m_CardType = BitConverter.ToInt32(btCardType, 0);
            m_ReadType = BitConverter.ToInt32(btReadType, 0);
            m_SerialType = BitConverter.ToInt32(btTemplateSize, 0);
            byte[] btSector = new byte[4];
            byte[] btBlock = new byte[4];
            byte[] btStart = new byte[4];
            byte[] btDataLen = new byte[4];
            byte[] btKeyType = new byte[4];
            // Key value and AID code are character columns, so their buffers are sized in
            // characters rather than as 4-byte integers.
            byte[] btKeyValue = new byte[13];
            byte[] btKeyLen = new byte[4];
            byte[] btAIDCode = new byte[17];
            byte[] btAiidCodeLen = new byte[4];
            // The finally block ends the fetch even when dbFetchRead fails or an exception is
            // thrown while rows are being packed.
            try
            {
                resultOfDbOper = dravalix.socket.SocketManager.UDBClient.dbFetchRead("iCardLayout", 7, "",
                        "L_Sector",
                        dravalix.socket.client.UDBClient.DefColType.COL_LONG,
                        btSector,
                        btSector.Length,
                        btLen,
                        "L_Block",
                        dravalix.socket.client.UDBClient.DefColType.COL_LONG,
                        btBlock,
                        btBlock.Length,
                        btLen,
                        "L_Start",
                        dravalix.socket.client.UDBClient.DefColType.COL_LONG,
                        btStart,
                        btStart.Length,
                        btLen,
                        "L_Length",
                        dravalix.socket.client.UDBClient.DefColType.COL_LONG,
                        btDataLen,
                        btDataLen.Length,
                        btLen,
                        "L_KeyType",
                        dravalix.socket.client.UDBClient.DefColType.COL_LONG,
                        btKeyType,
                        btKeyType.Length,
                        btLen,
                        "C_KeyValue",
                        dravalix.socket.client.UDBClient.DefColType.COL_CHAR,
                        btKeyValue,
                        btKeyValue.Length,
                        btKeyLen,
                        "C_AIDCode",
                        dravalix.socket.client.UDBClient.DefColType.COL_VCHAR,
                        btAIDCode,
                        btAIDCode.Length,
                        btAiidCodeLen);
                if (resultOfDbOper == 0)
                {
                    // Each successful dbFetchGet writes the next row into the same buffers bound
                    // above, so the values must be decoded before the next call overwrites them.
                    while (dravalix.socket.SocketManager.UDBClient.dbFetchGet() == 0)
                    {

                        int nSector, nBlock, nStart, nDataLen, nKeyType;
                        nSector = BitConverter.ToInt32(btSector, 0);
                        nBlock = BitConverter.ToInt32(btBlock, 0);
                        nStart = BitConverter.ToInt32(btStart, 0);
                        nDataLen = BitConverter.ToInt32(btDataLen, 0);
                        nKeyType = BitConverter.ToInt32(btKeyType, 0);
                        tCardLayout = new dravalix.datamodel.DataCardLayout();
                        // The casts to byte keep only the low 8 bits; a stored value of 300 would
                        // arrive as 44.
                        tCardLayout.SectorNumber = (byte)nSector;
                        tCardLayout.BlockNumber = (byte)nBlock;
                        tCardLayout.Start = (byte)(nStart);
                        tCardLayout.Length = (byte)nDataLen;
                        tCardLayout.KeyType = (byte)nKeyType;
                        dravalix.common.Common.StrToHex(btKeyValue, ref tCardLayout.KeyData, 12);
                        dravalix.common.Common.StrToHex(btAIDCode, ref tCardLayout.AIDCode, 4);
                        // The buffer grows by one struct size per row. With a struct size S, the
                        // third row (nTemp 2) resizes it to 3S and is copied to offset 2S.
                        System.Array.Resize(ref m_pCardData, (System.Runtime.InteropServices.Marshal.SizeOf(new dravalix.datamodel.DataCardLayout())) * (nTemp + 1));
                        byte[] buff = dravalix.common.converter.DataManager.StructToByte(tCardLayout);
                        dravalix.common.Common.memcpy(m_pCardData, nTemp * (System.Runtime.InteropServices.Marshal.SizeOf(new dravalix.datamodel.DataCardLayout())), buff, 0, buff.Length);
                        // m_CardDataLen grows by one struct size per row and becomes the
                        // ExtraDataLen of the card layout packet.
                        m_CardDataLen += System.Runtime.InteropServices.Marshal.SizeOf(new dravalix.datamodel.DataCardLayout());
                        nTemp++;

                    }
                }
            }
            finally
            {
                dravalix.socket.SocketManager.UDBClient.dbFetchEnd();
            }
            // Returns the result of dbFetchRead; ending the row loop does not change it.
            return resultOfDbOper;
        }
        /// <summary>
        /// Sends the data built by MakeCardLayoutData to the next checked terminal, so that method
        /// has to run first to fill m_pCardData, m_CardDataLen and the card type fields.
        /// </summary>
        void SendCardLayoutData()
        {
            m_TerminalCheckedIndex = GetNextCheckedTerminalItem(m_TerminalCheckedIndex + 1);
            if (m_TerminalCheckedIndex == -1)
            {
                btnProcess.Enabled = true;
                return;
            }
            m_TerminalID = Convert.ToInt32(this.lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[1].Text);
            dravalix.datamodel.PACKET_HEADER packet_header = new dravalix.datamodel.PACKET_HEADER();
            packet_header.Start = socket.SocketManager.START_MARK;
            packet_header.Command = (Byte)dravalix.socket.SocketManager.CMD.SEND_CARDLAYOUT;
            packet_header.ClientID = dravalix.datamodel.SystemConfig.CID; ;
            packet_header.TerminalID = m_TerminalID;
            packet_header.Param1 = this.m_CardType;
            packet_header.Param2 = this.m_ReadType;
            packet_header.Param3[0] = 1;
            // Only the low byte of the template size read from iCardInfo fits into this slot.
            packet_header.Param3[1] = (byte)this.m_SerialType;
            packet_header.ExtraDataLen = (UInt16)(m_CardDataLen);
            packet_header.HeaderCheckSum = dravalix.common.converter.DataManager.GetHeaderCheckSum(dravalix.common.converter.DataManager.StructToByte(packet_header));
            // The extra checksum covers exactly the declared ExtraDataLen bytes of m_pCardData.
            packet_header.ExtraCheckSum = dravalix.common.converter.DataManager.GetExtraCheckSum(m_pCardData, packet_header.ExtraDataLen);
            dravalix.socket.SocketManager.Client.SendMessage(dravalix.common.converter.DataManager.StructToByte(packet_header), m_pCardData, packet_header.ExtraDataLen, false);
            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = dravalix.common.Global.strProcessing;
            lsvTerminal.EndUpdate();
            // Scrolls to the row above the current one, or to row 0 for the first row. For index 5
            // it shows row 4, which keeps the row just finished in view.
            lsvTerminal.Items[(m_TerminalCheckedIndex > 0) ? (m_TerminalCheckedIndex - 1) : 0].EnsureVisible();
            timer_sync.Start();
        }
        /// <summary>
        /// Sends a door open command with no extra data to the next checked terminal, taking the
        /// door number from m_procType.
        /// </summary>
        public void SendDoorOpen()
        {
            m_TerminalCheckedIndex = GetNextCheckedTerminalItem(m_TerminalCheckedIndex + 1);
            if (m_TerminalCheckedIndex == -1)
            {
                btnProcess.Enabled = true;
                return;
            }
            m_TerminalID = Convert.ToInt32(this.lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[1].Text);
            int nDoorNumber = this.m_procType;
            // The door number is cut to one byte and put into both Param2 and Param3[0].
            byte bDoorNo = (byte)(nDoorNumber);
            byte bFunction = 1;
            dravalix.datamodel.PACKET_HEADER packet_header = new dravalix.datamodel.PACKET_HEADER();
            packet_header.Start = socket.SocketManager.START_MARK;
            packet_header.Command = (Byte)dravalix.socket.SocketManager.CMD.SEND_OPENDOOR;
            packet_header.ClientID = dravalix.datamodel.SystemConfig.CID;
            packet_header.TerminalID = m_TerminalID;
            packet_header.Param2 = bDoorNo;
            packet_header.Param3[0] = bDoorNo;
            packet_header.Param3[7] = bFunction;
            packet_header.HeaderCheckSum = dravalix.common.converter.DataManager.GetHeaderCheckSum(dravalix.common.converter.DataManager.StructToByte(packet_header));
            // No extra data follows this header, so the extra checksum is zero and the overload of
            // SendMessage without a data buffer is used.
            packet_header.ExtraCheckSum = 0;
            dravalix.socket.SocketManager.Client.SendMessage(dravalix.common.converter.DataManager.StructToByte(packet_header), false);
            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = dravalix.common.Global.strProcessing;
            lsvTerminal.EndUpdate();
            lsvTerminal.Items[(m_TerminalCheckedIndex > 0) ? (m_TerminalCheckedIndex - 1) : 0].EnsureVisible();
            // The timer is started through SafeCallMethod.SafeInvoke with this form rather than
            // directly.
            dravalix.common.SafeCallMethod.SafeInvoke(this, (l) =>
            {
                this.timer_sync.Start();
            });
        }
        /// <summary>
        /// Sends the emergency command with Param1 0 and no extra data to the next checked
        /// terminal.
        /// </summary>
        void SendSetEmergency()
        {
            m_TerminalCheckedIndex = GetNextCheckedTerminalItem(m_TerminalCheckedIndex + 1);
            if (m_TerminalCheckedIndex == -1)
            {
                btnProcess.Enabled = true;
                return;
            }
            m_TerminalID = Convert.ToInt32(lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[1].Text);
            dravalix.datamodel.PACKET_HEADER packet_header = new dravalix.datamodel.PACKET_HEADER();
            packet_header.Start = socket.SocketManager.START_MARK;
            packet_header.Command = (Byte)dravalix.socket.SocketManager.CMD.SET_EMERGENCY;
            packet_header.ClientID = dravalix.datamodel.SystemConfig.CID;
            packet_header.TerminalID = m_TerminalID;
            packet_header.Param1 = 0;
            packet_header.ExtraDataLen = 0;
            packet_header.HeaderCheckSum = dravalix.common.converter.DataManager.GetHeaderCheckSum(dravalix.common.converter.DataManager.StructToByte(packet_header));
            packet_header.ExtraCheckSum = 0;
            dravalix.socket.SocketManager.Client.SendMessage(dravalix.common.converter.DataManager.StructToByte(packet_header), false);
            this.lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = dravalix.common.Global.strProcessing;
            this.lsvTerminal.EndUpdate();
            this.lsvTerminal.Items[(m_TerminalCheckedIndex > 0) ? (m_TerminalCheckedIndex - 1) : 0].EnsureVisible();
            dravalix.common.SafeCallMethod.SafeInvoke(this, (l) =>
            {
                this.timer_sync.Start();
            });
        }
        /// <summary>
        /// Sends the terminal lock control command to the next checked terminal. Param3[0] is 1
        /// only when m_procType is 1 and 0 for every other value; Param3[1] is always 1.
        /// </summary>
        void SendTerminalLockControl()
        {
            m_TerminalCheckedIndex = GetNextCheckedTerminalItem(m_TerminalCheckedIndex + 1);
            if (m_TerminalCheckedIndex == -1)
            {
                btnProcess.Enabled = true;
                return;
            }
            m_TerminalID = Convert.ToInt32(lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[1].Text);
            dravalix.datamodel.PACKET_HEADER packet_header = new dravalix.datamodel.PACKET_HEADER();
            packet_header.Start = socket.SocketManager.START_MARK;
            packet_header.Command = (Byte)dravalix.socket.SocketManager.CMD.TERMINAL_LOCK_CONTROL;
            packet_header.ClientID = dravalix.datamodel.SystemConfig.CID;
            packet_header.TerminalID = m_TerminalID;
            if (m_procType == 1)
                packet_header.Param3[0] = 1;
            else
                packet_header.Param3[0] = 0;
            packet_header.Param3[1] = 1;
            packet_header.ExtraDataLen = 0;
            packet_header.HeaderCheckSum = dravalix.common.converter.DataManager.GetHeaderCheckSum(dravalix.common.converter.DataManager.StructToByte(packet_header));
            packet_header.ExtraCheckSum = 0;
            dravalix.socket.SocketManager.Client.SendMessage(dravalix.common.converter.DataManager.StructToByte(packet_header), false);
            this.lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = dravalix.common.Global.strProcessing;
            this.lsvTerminal.EndUpdate();
            this.lsvTerminal.Items[(m_TerminalCheckedIndex > 0) ? (m_TerminalCheckedIndex - 1) : 0].EnsureVisible();
            dravalix.common.SafeCallMethod.SafeInvoke(this, (l) =>
            {
                this.timer_sync.Start();
            });
        }
        /// <summary>
        /// Asks the current terminal for one page of logs. It does not move to another row:
        /// m_TerminalID, m_LogCount and m_LogBase must already be set by the count step.
        /// </summary>
        void GetTerminalAccessLogData()
        {
            dravalix.datamodel.PACKET_HEADER packet_header = new dravalix.datamodel.PACKET_HEADER();
            packet_header.Start = socket.SocketManager.START_MARK;
            // The command comes from m_SendType, so the same method serves whichever log command
            // the form was set up with.
            packet_header.Command = (Byte)m_SendType;
            packet_header.ClientID = dravalix.datamodel.SystemConfig.CID;
            packet_header.TerminalID = m_TerminalID;
            // Param1 is the index of the first record wanted and Param2 the number of records,
            // capped at 64. With m_LogCount 150 and m_LogBase 128, Param2 is 22.
            packet_header.Param1 = m_LogBase;
            if ((m_LogCount - m_LogBase) > 64)
                packet_header.Param2 = 64;
            else
                packet_header.Param2 = (m_LogCount - m_LogBase);
            // Param3[0] is 2 in data requests and 1 in count requests.
            packet_header.Param3[0] = 2;
            packet_header.Param3[1] = (byte)m_LogType;
            // Param3[2] is 0 when chkPicture is checked and 1 when it is not.
            if (chkPicture.Checked == true)
                packet_header.Param3[2] = 0;
            else
                packet_header.Param3[2] = 1;
            // The buffer is empty when no date range is set and holds the serialized Access_Date
            // otherwise.
            byte[] NullData;
            if (m_accDate == null)
                NullData = new byte[0];
            else
                NullData = dravalix.common.converter.DataManager.StructToByte(m_accDate);
            // Only log type 3 declares the date structure as extra data; other types send
            // ExtraDataLen 0 even though NullData is still passed to SendMessage.
            if (m_LogType == 3)
            {
                packet_header.ExtraDataLen = (UInt16)System.Runtime.InteropServices.Marshal.SizeOf(new dravalix.datamodel.Access_Date());
                packet_header.ExtraCheckSum = dravalix.common.converter.DataManager.GetExtraCheckSum(NullData);
            }
            else
            {
                packet_header.ExtraDataLen = 0;
                packet_header.ExtraCheckSum = 0;

            }
            // Both extra fields are already set here, so the header checksum is computed after
            // them.
            packet_header.HeaderCheckSum = dravalix.common.converter.DataManager.GetHeaderCheckSum(dravalix.common.converter.DataManager.StructToByte(packet_header));
            dravalix.socket.SocketManager.Client.SendMessage(dravalix.common.converter.DataManager.StructToByte(packet_header), NullData, false);
            dravalix.common.SafeCallMethod.SafeInvoke(this, (l) =>
            {
                this.timer_sync.Start();
            });
        }
        /// <summary>
        /// Starts the log download for the next checked terminal by asking only for its record
        /// count. Returns 1 when no checked terminal remains and 0 after sending.
        /// </summary>
        int GetTerminalAccessLogCount()
        {
            m_TerminalCheckedIndex = GetNextCheckedTerminalItem(m_TerminalCheckedIndex + 1);
            if (m_TerminalCheckedIndex == -1)
            {
                btnProcess.Enabled = true;
                return 1;
            }
            m_TerminalID = Convert.ToInt32(lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[1].Text); ;
            // Paging restarts from record 0 for every terminal, so counts from the previous
            // terminal are not reused.
            m_LogCount = 0;
            m_LogBase = 0;
            dravalix.datamodel.PACKET_HEADER packet_header = new dravalix.datamodel.PACKET_HEADER();
            packet_header.Start = socket.SocketManager.START_MARK;
            packet_header.Command = (Byte)m_SendType;
            packet_header.ClientID = dravalix.datamodel.SystemConfig.CID;
            packet_header.TerminalID = m_TerminalID;
            packet_header.Param3[0] = 1;
            packet_header.Param3[1] = (byte)m_LogType;
            if (chkPicture.Checked == true)
                packet_header.Param3[2] = 0;
            else
                packet_header.Param3[2] = 1;
            byte[] NullData;
            if (m_accDate == null)
                NullData = new byte[0];
            else
                NullData = dravalix.common.converter.DataManager.StructToByte(m_accDate);
            if (m_LogType == 3)
            {
                packet_header.ExtraDataLen = (UInt16)System.Runtime.InteropServices.Marshal.SizeOf(new dravalix.datamodel.Access_Date());
                packet_header.ExtraCheckSum = dravalix.common.converter.DataManager.GetExtraCheckSum(NullData);
            }
            else
            {
                packet_header.ExtraDataLen = 0;
                packet_header.ExtraCheckSum = 0;
            }
            packet_header.HeaderCheckSum = dravalix.common.converter.DataManager.GetHeaderCheckSum(dravalix.common.converter.DataManager.StructToByte(packet_header));
            dravalix.socket.SocketManager.Client.SendMessage(dravalix.common.converter.DataManager.StructToByte(packet_header), NullData, false);
            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = dravalix.common.Global.strProcessing;
            lsvTerminal.EndUpdate();
            lsvTerminal.Items[(m_TerminalCheckedIndex > 0) ? (m_TerminalCheckedIndex - 1) : 0].EnsureVisible();
            dravalix.common.SafeCallMethod.SafeInvoke(this, (l) =>
            {
                this.timer_sync.Start();
            });
            return 0;
        }
        /// <summary>
        /// Checking only enables chkSetPeriod. Unchecking also clears and disables chkSetPeriod and
        /// disables both date pickers, so no period can stay active without chkReAllReceive.
        /// </summary>
        void chkReAllReceive_CheckedChanged(object sender, EventArgs e)
        {
            if (chkReAllReceive.Checked == true)
            {
                chkSetPeriod.Enabled = true;
                return;
            }
            // Changing Checked raises chkSetPeriod_CheckedChanged, which disables the pickers too;
            // the lines below disable them even if the box was already clear.
            chkSetPeriod.Checked = false;
            chkSetPeriod.Enabled = false;
            dtpStart.Enabled = false;
            dtpEnd.Enabled = false;
        }
        void chkSetPeriod_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSetPeriod.Checked == true)
            {
                dtpStart.Enabled = true;
                dtpEnd.Enabled = true;
                return;
            }
            dtpStart.Enabled = false;
            dtpEnd.Enabled = false;
        }
        /// <summary>
        /// Same count step as for access logs but without the picture flag and without date data:
        /// it resets paging, sends Param3[0] 1 and returns 1 when no checked terminal remains.
        /// </summary>
        int GetTerminalAuditLogCount()
        {
            m_TerminalCheckedIndex = GetNextCheckedTerminalItem(m_TerminalCheckedIndex + 1);
            if (m_TerminalCheckedIndex == -1)
            {
                btnProcess.Enabled = true;
                return 1;
            }
            m_TerminalID = Convert.ToInt32(lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[1].Text);
            m_LogCount = 0;
            m_LogBase = 0;
            dravalix.datamodel.PACKET_HEADER packet_header = new dravalix.datamodel.PACKET_HEADER();
            packet_header.Start = socket.SocketManager.START_MARK;
            packet_header.Command = (Byte)m_SendType;
            packet_header.ClientID = dravalix.datamodel.SystemConfig.CID;
            packet_header.TerminalID = m_TerminalID;
            packet_header.Param3[0] = 1;
            packet_header.Param3[1] = (byte)m_LogType;
            packet_header.ExtraDataLen = 0;
            packet_header.HeaderCheckSum = dravalix.common.converter.DataManager.GetHeaderCheckSum(dravalix.common.converter.DataManager.StructToByte(packet_header));
            packet_header.ExtraCheckSum = 0;
            dravalix.socket.SocketManager.Client.SendMessage(dravalix.common.converter.DataManager.StructToByte(packet_header), false);
            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = dravalix.common.Global.strProcessing;
            lsvTerminal.EndUpdate();
            lsvTerminal.Items[(m_TerminalCheckedIndex > 0) ? (m_TerminalCheckedIndex - 1) : 0].EnsureVisible();
            dravalix.common.SafeCallMethod.SafeInvoke(this, (l) =>
            {
                this.timer_sync.Start();
            });
            return 0;
        }
        /// <summary>
        /// Requests the next page of audit logs from the current terminal, at most 64 records from
        /// m_LogBase, with no extra data. It always returns 0.
        /// </summary>
        int GetTerminalAuditLogData()
        {
            dravalix.datamodel.PACKET_HEADER packet_header = new dravalix.datamodel.PACKET_HEADER();
            packet_header.Start = socket.SocketManager.START_MARK;
            packet_header.Command = (Byte)m_SendType;
            packet_header.ClientID = dravalix.datamodel.SystemConfig.CID;
            packet_header.TerminalID = m_TerminalID;
            packet_header.Param1 = m_LogBase;
            if ((m_LogCount - m_LogBase) > 64)
                packet_header.Param2 = 64;
            else
                packet_header.Param2 = (m_LogCount - m_LogBase);
            packet_header.Param3[0] = 2;
            packet_header.Param3[1] = (byte)m_LogType;
            packet_header.ExtraDataLen = 0;
            packet_header.HeaderCheckSum = dravalix.common.converter.DataManager.GetHeaderCheckSum(dravalix.common.converter.DataManager.StructToByte(packet_header));
            packet_header.ExtraCheckSum = 0;
            dravalix.socket.SocketManager.Client.SendMessage(dravalix.common.converter.DataManager.StructToByte(packet_header), false);
            dravalix.common.SafeCallMethod.SafeInvoke(this, (l) =>
            {
                this.timer_sync.Start();
            });
            return 0;
        }
        /// <summary>
        /// Sends the prepared m_pHeader and m_pExtraData to the next checked terminal, changing
        /// only the terminal ID and header checksum. The extra checksum already in m_pHeader is
        /// sent unchanged.
        /// </summary>
        void SendWiegandFormat()
        {
            m_TerminalCheckedIndex = GetNextCheckedTerminalItem(m_TerminalCheckedIndex + 1);
            if (m_TerminalCheckedIndex == -1)
            {
                btnProcess.Enabled = true;
                return;
            }
            m_TerminalID = Convert.ToInt32(lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[1].Text);
            // The prepared header has to be complete before the batch starts; this method supplies
            // no command or parameters of its own.
            dravalix.datamodel.PACKET_HEADER packet_header = m_pHeader;
            packet_header.TerminalID = m_TerminalID;
            packet_header.HeaderCheckSum = dravalix.common.converter.DataManager.GetHeaderCheckSum(dravalix.common.converter.DataManager.StructToByte(packet_header));
            dravalix.socket.SocketManager.Client.SendMessage(dravalix.common.converter.DataManager.StructToByte(packet_header), m_pExtraData, false);
            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = dravalix.common.Global.strProcessing;
            // The row is selected and unchecked after its send, so it no longer counts as checked.
            lsvTerminal.Items[m_TerminalCheckedIndex].Selected = true;
            lsvTerminal.Items[m_TerminalCheckedIndex].Checked = false;
            timer_sync.Start();
        }
        /// <summary>
        /// Sends the prepared m_pHeader with m_pExtraData to the next checked terminal. The header
        /// checksum is taken before the extra checksum is rewritten, so that change does not feed
        /// into it. Returns 1 when no checked terminal remains and 0 after sending.
        /// </summary>
        byte SendOptionData()
        {
            m_TerminalCheckedIndex = GetNextCheckedTerminalItem(m_TerminalCheckedIndex + 1);
            if (m_TerminalCheckedIndex == -1)
            {
                btnProcess.Enabled = true;
                return 1;
            }
            m_TerminalID = Convert.ToInt32(lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[1].Text);
            m_pHeader.TerminalID = m_TerminalID;
            m_pHeader.HeaderCheckSum = dravalix.common.converter.DataManager.GetHeaderCheckSum(dravalix.common.converter.DataManager.StructToByte(m_pHeader));
            // Reset before adding so the extra checksum of the previous terminal is not added
            // onto.
            m_pHeader.ExtraCheckSum = 0;
            m_pHeader.ExtraCheckSum += dravalix.common.converter.DataManager.GetExtraCheckSum(m_pExtraData);
            dravalix.socket.SocketManager.Client.SendMessage(dravalix.common.converter.DataManager.StructToByte(m_pHeader), m_pExtraData, false);
            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = dravalix.common.Global.strProcessing;
            lsvTerminal.Items[m_TerminalCheckedIndex].Selected = true;
            lsvTerminal.Items[m_TerminalCheckedIndex].Checked = false;
            timer_sync.Start();
            return 0;
        }
        /// <summary>
        /// Works like SendOptionData: same steps, same return values and the same unchecking of the
        /// row after its send.
        /// </summary>
        byte SendSirenData()
        {
            m_TerminalCheckedIndex = GetNextCheckedTerminalItem(m_TerminalCheckedIndex + 1);
            if (m_TerminalCheckedIndex == -1)
            {
                btnProcess.Enabled = true;
                return 1;
            }
            m_TerminalID = Convert.ToInt32(lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[1].Text);
            m_pHeader.TerminalID = m_TerminalID;
            m_pHeader.HeaderCheckSum = dravalix.common.converter.DataManager.GetHeaderCheckSum(dravalix.common.converter.DataManager.StructToByte(m_pHeader));
            m_pHeader.ExtraCheckSum = 0;
            m_pHeader.ExtraCheckSum += dravalix.common.converter.DataManager.GetExtraCheckSum(m_pExtraData);
            dravalix.socket.SocketManager.Client.SendMessage(dravalix.common.converter.DataManager.StructToByte(m_pHeader), m_pExtraData, false);
            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = dravalix.common.Global.strProcessing;
            lsvTerminal.Items[m_TerminalCheckedIndex].Selected = true;
            lsvTerminal.Items[m_TerminalCheckedIndex].Checked = false;
            timer_sync.Start();
            return 0;
        }
        /// <summary>
        /// Registers t as the per-terminal timer for tid, stopping and disposing any timer already
        /// stored for that ID. Without the removal Dictionary.Add would throw on the duplicate key.
        /// </summary>
        void AddMultUserTimer(int tid, System.Windows.Forms.Timer t)
        {
            System.Action<SyncTerminalFm> func;
            if (m_multiSendTimer.ContainsKey(tid))
            {

                dravalix.common.SafeCallMethod.SafeInvoke(this, func = (l) =>
                {
                    this.m_multiSendTimer[tid].Stop();
                    this.m_multiSendTimer[tid].Dispose();
                });
                // The key is removed right away, while stopping and disposing the old timer go
                // through SafeInvoke.
                m_multiSendTimer.Remove(tid);
            }
            dravalix.common.SafeCallMethod.SafeInvoke(this, (l) =>
            {
                m_multiSendTimer.Add(tid, t);
            });
        }
        /// <summary>
        /// Fires when no reply came in time. Stopping first makes each start give at most one tick;
        /// the fake header then goes to the normal receive handler carrying the TIMEOUT error code,
        /// the current command and the current terminal ID.
        /// </summary>
        void timer_sync_Tick(object sender, EventArgs e)
        {
            timer_sync.Stop();
            dravalix.datamodel.PACKET_HEADER packet_header = new dravalix.datamodel.PACKET_HEADER();
            packet_header.Start = socket.SocketManager.START_MARK;
            packet_header.Command = (Byte)this.m_SendType;
            packet_header.ClientID = dravalix.datamodel.SystemConfig.CID;
            packet_header.TerminalID = this.m_TerminalID;
            packet_header.ErrorCode = dravalix.common.Common.ConvertErrorCode(datamodel.ErrorCode.TIMEOUT);
            // No extra data comes with the fake reply, so the handler must not expect a data
            // buffer for a timeout.
            packet_header.ExtraDataLen = 0;
            Client_onSocketReceive(this, new dravalix.datamodel.SocketReceivedInfoEvent() { PacketHeader = packet_header });
        }
        /// <summary>
        /// Per-terminal timeout used by multi-terminal sends. The timer's Tag must hold the
        /// terminal ID as an int, because it is used as the dictionary key.
        /// </summary>
        void timer_multiSend_Tick(object sender, EventArgs e)
        {
            System.Windows.Forms.Timer t = (System.Windows.Forms.Timer)sender;
            // The timer is stopped and disposed on every tick, so it fires at most once.
            dravalix.common.SafeCallMethod.SafeInvoke(this, (l) =>
            {
                t.Stop();
                t.Dispose();
            });
            int tid = (int)t.Tag;
            // A timeout is reported only if the terminal still has an entry. If the entry has
            // already been removed, the tick does nothing more.
            if (m_multiSendTimer.ContainsKey(tid))
            {
                m_multiSendTimer.Remove(tid);
                dravalix.datamodel.PACKET_HEADER packet_header = new dravalix.datamodel.PACKET_HEADER();
                packet_header.Start = socket.SocketManager.START_MARK;
                packet_header.Command = (Byte)this.m_SendType;
                packet_header.ClientID = dravalix.datamodel.SystemConfig.CID;
                packet_header.TerminalID = tid;
                packet_header.ErrorCode = dravalix.common.Common.ConvertErrorCode(datamodel.ErrorCode.TIMEOUT);
                packet_header.ExtraDataLen = 0;
                Client_onSocketReceive(this, new dravalix.datamodel.SocketReceivedInfoEvent() { PacketHeader = packet_header });
            }
        }
        /// <summary>
        /// Requests the next page of access logs while records remain, with the command fixed to
        /// SEND_ACCESSLOG rather than taken from m_SendType. Once m_LogBase reaches m_LogCount the
        /// tick sends nothing.
        /// </summary>
        void timer_log_Tick(object sender, EventArgs e)
        {
            timer_log.Stop();
            dravalix.datamodel.PACKET_HEADER packet_header = new dravalix.datamodel.PACKET_HEADER();
            if (m_LogCount > m_LogBase)
            {
                packet_header.Start = socket.SocketManager.START_MARK;
                packet_header.Command = (Byte)dravalix.socket.SocketManager.CMD.SEND_ACCESSLOG;
                packet_header.ClientID = dravalix.datamodel.SystemConfig.CID;
                packet_header.TerminalID = m_TerminalID;
                packet_header.Param1 = m_LogBase;
                if ((m_LogCount - m_LogBase) > 64)
                    packet_header.Param2 = 64;
                else
                    packet_header.Param2 = (m_LogCount - m_LogBase);
                packet_header.Param3[0] = 2;
                packet_header.Param3[1] = (byte)m_LogType;
                // Here m_accDate is serialized without the null check the other log requests use.
                byte[] NullData = dravalix.common.converter.DataManager.StructToByte(m_accDate);
                if (m_LogType == 3)
                {

                    packet_header.ExtraDataLen = (UInt16)System.Runtime.InteropServices.Marshal.SizeOf(new dravalix.datamodel.Access_Date());
                    packet_header.ExtraCheckSum = dravalix.common.converter.DataManager.GetExtraCheckSum(NullData);
                }
                else
                {
                    packet_header.ExtraDataLen = 0;
                    packet_header.ExtraCheckSum = 0;
                }
                // The error code field is set to a fixed four-byte value before the header
                // checksum is taken.
                packet_header.ErrorCode = new byte[4] { 48, 48, 48, 48 };
                packet_header.HeaderCheckSum = dravalix.common.converter.DataManager.GetHeaderCheckSum(dravalix.common.converter.DataManager.StructToByte(packet_header));
                dravalix.socket.SocketManager.Client.SendMessage(dravalix.common.converter.DataManager.StructToByte(packet_header), NullData, false);
            }
        }
        /// <summary>
        /// Stops the timer so the finger ID error message appears only once per start.
        /// </summary>
        void timer_errFpId_Tick(object sender, EventArgs e)
        {
            timer_errFpId.Stop();
            dravalix.common.MessageBoxEx.Show("Finger ID Error.!!! Please check log file.!!!");
        }

        /// <summary>
        /// Returns the index of the first row whose column nCol, read as an integer, equals
        /// findTid, or -1 when no row matches. With IDs 3, 7, 7 in column 1, searching for 7
        /// returns 1. Non-numeric text in that column makes Convert.ToInt32 throw.
        /// </summary>
        int ListViewFind(int findTid, int nCol)
        {
            int tc = lsvTerminal.Items.Count;
            for (int i = 0; i < tc; ++i)
            {
                if (findTid == Convert.ToInt32(this.lsvTerminal.Items[i].SubItems[nCol].Text))
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Finds the row by terminal ID in column 1, puts msg in the status column and scrolls that
        /// row into view.
        /// </summary>
        void UpdateTerminalStatus(int tid, string msg)
        {
            int nFindIndex = ListViewFind(tid, 1);
            lsvTerminal.Items[nFindIndex].SubItems[3].Text = msg;
            lsvTerminal.Items[nFindIndex].EnsureVisible();
        }
        /// <summary>
        /// Maps 13 specific values to the bytes 14 to 26 and everything else to 1. For example 289
        /// gives 21, 301 gives 26 and 258 gives 1.
        /// </summary>
        byte GetUserPropertyFromAuthTypeEx2(int nAuthValue)
        {
            byte GetUserProperty = 1;
            switch (nAuthValue)
            {
                case 256:
                    GetUserProperty = 14;
                    break;
                case 260:
                    GetUserProperty = 15;
                    break;
                case 264:
                    GetUserProperty = 16;
                    break;
                case 257:
                    GetUserProperty = 17;
                    break;
                case 265:
                    GetUserProperty = 18;
                    break;
                case 296:
                    GetUserProperty = 19;
                    break;
                case 304:
                    GetUserProperty = 20;
                    break;
                case 289:
                    GetUserProperty = 21;
                    break;
                case 292:
                    GetUserProperty = 22;
                    break;
                case 297:
                    GetUserProperty = 23;
                    break;
                case 300:
                    GetUserProperty = 24;
                    break;
                case 293:
                    GetUserProperty = 25;
                    break;
                case 301:
                    GetUserProperty = 26;
                    break;
                default:
                    GetUserProperty = 1;
                    break;

            }
            return GetUserProperty;
        }
        /// <summary>
        /// Enter resets the search index to 0 before searching, so the search starts again from the
        /// top of the list.
        /// </summary>
        private void txtFind_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((System.Int16)(e.KeyChar) == (System.Int16)System.Windows.Forms.Keys.Return)
            {
                this.m_nFindIdx = 0;
                btnFind.PerformClick();
            }
        }
        /// <summary>
        /// F3 searches without resetting m_nFindIdx, so it continues from where the last search
        /// left off.
        /// </summary>
        private void txtFind_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F3)
            {
                btnFind.PerformClick();
            }
        }
        private void lsvTerminal_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F3)
            {
                btnFind.PerformClick();
            }
        }
        /// <summary>
        /// Sets the next search to start just after the selected terminal. If terminal 12 is found
        /// at row 4, m_nFindIdx becomes 5. When the same ID appears in an earlier row, that earlier
        /// row is the one found.
        /// </summary>
        private void lsvTerminal_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.lsvTerminal.SelectedItems.Count < 1) return;
            this.m_nFindIdx = ListViewFind(Convert.ToInt32(this.lsvTerminal.SelectedItems[0].SubItems[1].Text), 1) + 1;
        }
    }
}
