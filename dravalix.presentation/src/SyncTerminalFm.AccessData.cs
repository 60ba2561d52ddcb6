/*
 * Builds four access-control tables for the terminal picked in lsvTerminal and sends each one as
 * packed binary records after a PACKET_HEADER. The tables are holidays, time zones, access times
 * and access groups. Each Send method reads rows through the SocketManager.UDBClient cycle of
 * dbFetchRead, dbFetchGet and then dbFetchEnd in a finally block, and skips the "****" code. It
 * grows a byte buffer by one struct-sized record per row and fills fields at fixed offsets. It
 * then sends a SEND_ACCESSINFO header carrying the record count in Param2 and a table selector in
 * Param3[1], marks the list row with Global.strProcessing and starts timer_sync. Of these methods
 * only SendTimezoneData advances m_TerminalCheckedIndex and sets m_TerminalID, so the other three
 * send to whatever terminal those fields already name.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;
using dravalix.common;
using dravalix.common.converter;
using dravalix.controls;

namespace dravalix.presentation.view
{
    public partial class SyncTerminalFm : BasicStyle3Fm
    {
        /// <summary>
        /// Sends the holiday table in two passes: first one HOLIDAYS record per holiday code with
        /// the code in its first 4 bytes, then each record's 2-byte day values filled from
        /// iHoliday. With no codes, pHoliday stays empty and only a header with Param2 = 0 and
        /// ExtraDataLen = 0 is sent.
        /// </summary>
        private void SendHolidaysData()
        {
            // Count of records written so far; it is both the index of the next record and, at the
            // end, the value sent in Param2.
            int nRecordNo = 0;
            byte[] pHoliday = new byte[0];
            DBFunction DB = new DBFunction();
            // Reloads the holiday list from the database and replaces SystemConfig.HolidayInfo
            // with it, so other users of that shared value see the reloaded list after this call.
            SystemConfig.HolidayInfo = DB.GetCodeNameList(DBTable.cHoliday, "");
            int StructureSize = 0;
            byte[] bCode = null;
            foreach (CodeName item in SystemConfig.HolidayInfo.GetCodeNames())
            {
                // "****" rows are excluded, so they take no record slot and are not counted.
                if(item.Code.Equals("****"))
                {
                    continue;
                }

                // The buffer always holds exactly nRecordNo + 1 records after this step;
                // Array.Resize keeps earlier records and zero-fills the new one, so unwritten
                // fields go out as zero bytes.
                if (pHoliday.Length == 0)
                {
                    StructureSize = System.Runtime.InteropServices.Marshal.SizeOf(new HOLIDAYS());
                    pHoliday = new byte[StructureSize * (nRecordNo+1)];
                }
                else
                {
                    Array.Resize(ref pHoliday, System.Runtime.InteropServices.Marshal.SizeOf(new HOLIDAYS()) * (nRecordNo +1));
                }
                bCode = Common.GetBytes(item.Code);
                // The code is written to the first 4 bytes of record nRecordNo. For example, the
                // third kept code lands at offset 2 * sizeof(HOLIDAYS).
                Common.memcpy(pHoliday, System.Runtime.InteropServices.Marshal.SizeOf(new HOLIDAYS()) * nRecordNo, bCode, 0, 4);
                nRecordNo++;
            }
            string strCondition = "";
            byte[] ptHoliday = new byte[5];
            byte[] nSize = new byte[4];
            byte[] pDayIndex = new byte[4];
            string strDayIndex;
            int i = 0;
            byte code;
            for (i = 0; i < nRecordNo; i++)
            {
                // The code is read back out of the record buffer instead of from the list, so the
                // query uses exactly the 4 bytes that will be sent.
                Common.memcpy(pDayIndex, 0, pHoliday, Marshal.SizeOf(new HOLIDAYS()) * i, 4);
                strDayIndex = Common.GetString(pDayIndex, 0, 4);

                // Single quotes are doubled before the code is placed in the SQL text, so a code
                // containing ' still yields a valid string literal.
                strCondition = string.Format("where C_Code = '{0}'", strDayIndex.Replace("'", "''"));
                try
                {
                    // ptHoliday has room for 5 bytes, so each C_Holiday value can be at most 4
                    // characters plus one spare byte; ConvertHoliday reads only the first 4.
                    code = SocketManager.UDBClient.dbFetchRead("iHoliday", 1, strCondition,
                    "C_Holiday", UDBClient.DefColType.COL_VCHAR, ptHoliday, ptHoliday.Length, nSize);

                    // A nonzero result leaves this record with only its code, and its day slots
                    // stay zero.
                    if (code == 0)
                    {
                        int k = 0;
                        while (SocketManager.UDBClient.dbFetchGet() == 0)
                        {
                            // Holiday row k goes to the 2-byte slot at offset 4 + 2k inside record
                            // i. For example, record 2, row 3 writes at 2 * sizeof(HOLIDAYS) + 10.
                            ConvertHoliday(ptHoliday, ref pHoliday, i * Marshal.SizeOf(new HOLIDAYS()) + (k * 2 + 4));
                            k++;
                        }

                    }
                }
                finally
                {
                    // Runs whether or not dbFetchRead or ConvertHoliday throws, so each fetch
                    // opened for a record is ended before the next one starts.
                    SocketManager.UDBClient.dbFetchEnd();
                }
                
            }

                PACKET_HEADER pHeader = new PACKET_HEADER();
                pHeader.Start = SocketManager.START_MARK;
                pHeader.Command = (byte)SocketManager.CMD.SEND_ACCESSINFO;
                pHeader.ClientID = SystemConfig.CID;
                pHeader.TerminalID = m_TerminalID;
                // Param2 carries the record count, and Param3 = {0x01, 0x01} marks this as the
                // holiday table; the other senders here use 0x00, 0x02 and 0x03 in Param3[1].
                pHeader.Param2 = nRecordNo;
                pHeader.Param3[0] = 0x01;
                pHeader.Param3[1] = 0x01;
                // The cast to ushort keeps only the low 16 bits, so sizeof(HOLIDAYS) * nRecordNo
                // must stay below 65536 or the length and checksum cover less than the buffer.
                pHeader.ExtraDataLen = (ushort)(System.Runtime.InteropServices.Marshal.SizeOf(new HOLIDAYS()) * nRecordNo);
                // The header checksum is computed over the header before HeaderCheckSum and
                // ExtraCheckSum are assigned, so it covers those two fields at the values the new
                // header starts with.
                pHeader.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(pHeader));
                pHeader.ExtraCheckSum = 0;

                // The payload checksum covers exactly ExtraDataLen bytes of pHoliday, the same
                // length passed to SendMessage.
                pHeader.ExtraCheckSum += DataManager.GetExtraCheckSum(pHoliday, pHeader.ExtraDataLen);
                SocketManager.Client.SendMessage(DataManager.StructToByte(pHeader), pHoliday, pHeader.ExtraDataLen, false);

                // The status column (SubItems[3]) of the current terminal row is set through
                // SafeCallMethod.SafeInvoke here; the other senders in this file set it directly.
                SafeCallMethod.SafeInvoke<SyncTerminalFm, String>(this, (frm) =>
                {
                    return lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = Global.strProcessing;
                });
                lsvTerminal.EndUpdate();
                // Scrolls to the row before the current one, or to row 0 when the current row is
                // the first.
                lsvTerminal.Items[(m_TerminalCheckedIndex == 0) ? 0 : m_TerminalCheckedIndex - 1].EnsureVisible();
                // timer_sync is started only after the packet has been handed to SendMessage.
                timer_sync.Start();
           
        }

        /// <summary>
        /// Parses the first 4 characters of d_holiday as a decimal number and writes it as a 2-byte
        /// value at startIdx in arrHoliday. For example, "1225" becomes 1225. Non-numeric text
        /// makes Convert.ToInt16 throw a FormatException, and values above 32767 throw an
        /// OverflowException.
        /// </summary>
        private void ConvertHoliday(byte[] d_holiday, ref byte[] arrHoliday, int startIdx)
        {
            string tmp = Common.GetString(d_holiday, 0, 4);
            Int16 tmp2 = Convert.ToInt16(tmp);

            byte[] timebytearr = new byte[5];
            // The number is written into the scratch buffer first, and only its first 2 bytes are
            // copied into the record.
            Common.memcpy(timebytearr, 0, tmp2);
            Common.memcpy(arrHoliday, startIdx, timebytearr, 0, 2);
        }

        /// <summary>
        /// Turns an extended auth code from 15 to 26 into the operation, card, finger and password
        /// flags of the user's property, then stores the property back.
        /// </summary>
        private void GetUserPropertyFromAuthTypeEx(PK_USER_INFO pUserInfo)
        {
            // A code of 0 or below leaves the property untouched, even where flags are already
            // set.
            if (pUserInfo.AuthTypeEx > 0)
            {
                USER_PROPERTY Property = pUserInfo.User_Property();
                // Only these four flags are reset. Others such as admin, identify, cardid and
                // fpcard keep their current values. A positive code not listed in the switch ends
                // with all four flags false.
                Property.operation = false;
                Property.card = false;
                Property.finger = false;
                Property.password = false;
                switch (pUserInfo.AuthTypeEx)
                {
                    case 15://Pw.
                        Property.password = true;
                        break;
                    case 16://Card
                        Property.card = true;
                        break;
                    case 17://Fp.
                        Property.finger = true;
                        break;
                    case 18://Fp&Card
                        Property.card = true;
                        Property.finger = true;
                        break;
                    case 19://Card/Admin
                        Property.card = true;
                        Property.operation = true;
                        break;
                    // Code 20 sets the same flag as code 16: card only.
                    case 20://Card
                        Property.card = true;
                        break;
                    case 21://Fp/Admin
                        Property.finger = true;
                        Property.operation = true;
                        break;
                    case 22://Pw./Admin
                        Property.password = true;
                        Property.operation = true;
                        break;
                    case 23://Fp&Card/Admin
                        Property.operation = true;
                        Property.card = true;
                        Property.finger = true;
                        break;
                    case 24://Card&Pw./Admin
                        Property.operation = true;
                        Property.card = true;
                        Property.password = true;
                        break;
                    case 25://Fp&Pw./Admin
                        Property.operation = true;
                        Property.finger = true;
                        Property.password = true;
                        break;
                    case 26://Fp&Card&Password/Admin
                        Property.operation = true;
                        Property.card = true;
                        Property.finger = true;
                        Property.password = true;
                        break;
                }
                // The edited property is written back through the setter overload; without this
                // call the switch results are not applied to pUserInfo.
                pUserInfo.User_Property(Property);
            }
        }
        /// <summary>
        /// Moves to the next checked terminal and sends it the time zone table. Each record carries
        /// the zone code, auth value, optional extended auth type and zone flags parsed from
        /// C_Remark, and then 4-byte time slots filled from iTimezone.
        /// </summary>
        private void SendTimezoneData()
        {
            int i = 0;
            // The index is incremented before the search, so the search starts after the terminal
            // just handled; -1 means no checked terminal is left.
            m_TerminalCheckedIndex = GetNextCheckedTerminalItem(++m_TerminalCheckedIndex);
            if (m_TerminalCheckedIndex == -1)
            {
                // Re-enables btnProcess and returns without sending anything, which ends the run
                // over the checked terminals.
                btnProcess.Enabled = true;
                return;
            }
            // The terminal ID comes from the text of column 1 and is kept in m_TerminalID for the
            // other senders in this file; non-numeric text makes Convert.ToInt32 throw.
            m_TerminalID = Convert.ToInt32(lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[1].Text);
            string strCondition = "";
            byte[] ptTimezone = new byte[5];
            byte[] nCodeSize = new byte[4];
            byte[] pAuthValue = new byte[4];
            byte[] nAuthValueSize = new byte[4];
            byte[] pRemark = new byte[256];
            byte[] nRemarkSize = new byte[4];
            string tmp = "";
            byte code;
            try
            {
                // An empty condition reads every cTimezone row, with three columns bound into the
                // buffers that follow.
                code = SocketManager.UDBClient.dbFetchRead("cTimezone", 3, strCondition,
                     "C_Code", UDBClient.DefColType.COL_CHAR, ptTimezone, ptTimezone.Length, nCodeSize,
                     "L_AuthValue", UDBClient.DefColType.COL_LONG, pAuthValue, pAuthValue.Length, nAuthValueSize,
                     "C_Remark", UDBClient.DefColType.COL_CHAR, pRemark, pRemark.Length, nRemarkSize);
                if (code == 0)
                {
                    while (SocketManager.UDBClient.dbFetchGet() == 0)
                    {
                        // The returned length in nCodeSize decides how many code bytes are read,
                        // so "****" is matched only when exactly those four characters come back.
                        tmp = Common.GetString(ptTimezone, 0, BitConverter.ToInt32(nCodeSize, 0));
                        if (tmp.Equals("****"))
                        {
                            continue;
                        }
                        TimeZoneST pAccessControl = new TimeZoneST();

                        pAccessControl.TimezoneCode = tmp.ToCharArray();
                        AUTH_PROPERTY pAuthProperty = new AUTH_PROPERTY();
                        // Only the low byte of L_AuthValue is kept. For example, 300 is sent as
                        // 44.
                        pAccessControl.AuthValue = (byte)BitConverter.ToInt32(pAuthValue, 0);
                        pAuthProperty.SetByte((byte)BitConverter.ToInt32(pAuthValue, 0));
                        // AuthTypeEx is set only when the face flag is on and mobilekey and fpcard
                        // are off; otherwise it keeps the default of a new TimeZoneST.
                        if (pAuthProperty.face && !pAuthProperty.mobilekey && !pAuthProperty.fpcard)
                        {
                            int val = Convert.ToInt32(BitConverter.ToInt32(pAuthValue, 0));
                            pAccessControl.AuthTypeEx = ConvertAuthValueToAuthTypeEx(val);
                        }
                        string remark = "";
                        string Value = "";
                        ADAPT_FLAG adapt_Flag = new ADAPT_FLAG();

                        // The remark holds twelve 3-digit fields, one per zone. Field j is
                        // characters j*3 to j*3+2, and any value above 0 marks that zone. Example:
                        // a remark starting "000005" sets zone2 only. Fields past the end of a
                        // shorter remark (the wizard's default time zone has 24 characters) set no
                        // zone, and non-digits make Convert.ToInt32 throw.
                        for (int j = 0; j < 12; j++)
                        {
                            remark = Common.GetString(pRemark, 0, BitConverter.ToInt32(nRemarkSize, 0));

                            if (remark.Length >= j * 3 + 3)
                            {
                                Value = remark.Substring(j * 3, 3);
                                if (Convert.ToInt32(Value) > 0)
                                {
                                    switch (j)
                                    {
                                        case 0://zone1
                                            adapt_Flag.zone1 = 1;
                                            break;
                                        case 1://zone2
                                            adapt_Flag.zone2 = 1;
                                            break;
                                        case 2://zone3
                                            adapt_Flag.zone3 = 1;
                                            break;
                                        case 3://zone4
                                            adapt_Flag.zone4 = 1;
                                            break;
                                        case 4://zone5
                                            adapt_Flag.zone5 = 1;
                                            break;
                                        case 5://zone6
                                            adapt_Flag.zone6 = 1;
                                            break;
                                        case 6://zone7
                                            adapt_Flag.zone7 = 1;
                                            break;
                                        case 7://zone8
                                            adapt_Flag.zone8 = 1;
                                            break;
                                        case 8://zone9
                                            adapt_Flag.zone9 = 1;
                                            break;
                                        case 9://zone10
                                            adapt_Flag.zone10 = 1;
                                            break;
                                        case 10://zone11
                                            adapt_Flag.zone11 = 1;
                                            break;
                                        case 11://zone12
                                            adapt_Flag.zone12 = 1;
                                            break;
                                    }
                                }
                            }
                        }
                        // The twelve zone flags collected from the remark are stored into the
                        // record in one call.
                        pAccessControl.SetAdaptFlage(adapt_Flag);

                        //Copy Timezone
                        if (m_pTimeZone.Length == 0)
                        {
                            // m_pTimeZone is a field, so its length carries over between calls; on
                            // a later call the first record resizes it down to one record, and the
                            // full-size copy below then replaces those bytes.
                            int StructureSize = System.Runtime.InteropServices.Marshal.SizeOf(new TimeZoneST());
                            m_pTimeZone = new byte[StructureSize * (i + 1)];
                        }
                        else
                        {
                            Array.Resize(ref m_pTimeZone, System.Runtime.InteropServices.Marshal.SizeOf(new TimeZoneST()) * (i + 1));
                        }
                        byte[] val_TimeZone = DataManager.StructToByte(pAccessControl);
                        // The whole serialized TimeZoneST replaces record i, so fields not set
                        // above go out at their default values.
                        Common.memcpy(m_pTimeZone, Marshal.SizeOf(new TimeZoneST()) * i, val_TimeZone, 0, Marshal.SizeOf(new TimeZoneST()));
                        i++;

                    }
                }
            }
            finally
            {
                SocketManager.UDBClient.dbFetchEnd();
            }

            //Get Timezone for AccessTime
            string strCondition2 = "";
            byte[] ptTimezone2 = new byte[5];
            byte[] pTimezone = new byte[9];
            byte[] nTimezone = new byte[4];
            string strTimezone;
            int j2;
            // Second pass over the i records kept above. It looks up each code in iTimezone and
            // fills its time slots.
            for (j2 = 0; j2 < i; j2++)
            {
                // The first 4 bytes of record j2 are taken as the zone code for the lookup.
                Common.memcpy(ptTimezone2, 0, m_pTimeZone, Marshal.SizeOf(new TimeZoneST()) * j2, 4);
                strTimezone = Common.GetString(ptTimezone2, 0, 4);
                strCondition2 = string.Format("where C_Code = '{0}'", strTimezone.Replace("'", "''"));
                try
                {
                    // pTimezone holds 9 bytes, so each C_Timezone value carries up to 8
                    // characters, and ConvertTimeInfo reads all 8.
                    code = SocketManager.UDBClient.dbFetchRead("iTimezone", 1, strCondition2,
                        "C_Timezone", UDBClient.DefColType.COL_VCHAR, pTimezone, pTimezone.Length, nTimezone);
                    if (code == 0)
                    {
                        int k = 0;
                        while (SocketManager.UDBClient.dbFetchGet() == 0)
                        {
                            // Row k goes to the 4-byte slot at offset 4 + 4k inside record j2. For
                            // example, record 1, row 2 writes at sizeof(TimeZoneST) + 12.
                            ConvertTimeInfo(pTimezone, ref m_pTimeZone, j2 * Marshal.SizeOf(new TimeZoneST()) + (k * 4 + 4));
                            k++;
                        }
                        TimeZoneST tz = new TimeZoneST();
                        byte[] j1 = DataManager.StructToByte(tz);
                        Common.memcpy(j1, 0, m_pTimeZone, j2 * Marshal.SizeOf(new TimeZoneST()), Marshal.SizeOf(new TimeZoneST()));
                    }
                }
                finally
                {
                    SocketManager.UDBClient.dbFetchEnd();
                }
            }

            PACKET_HEADER pHeader = new PACKET_HEADER();
            pHeader.Start = SocketManager.START_MARK;
            pHeader.Command = (byte)SocketManager.CMD.SEND_ACCESSINFO;
            pHeader.ClientID = SystemConfig.CID;
            pHeader.TerminalID = m_TerminalID;
            pHeader.Param2 = i;
            pHeader.Param3[0] = 0x01;
            // Param3 = {0x01, 0x00} marks the time zone table. Param2 carries i, the number of
            // non-"****" zones.
            pHeader.Param3[1] = 0;
            pHeader.ExtraDataLen = (ushort)(System.Runtime.InteropServices.Marshal.SizeOf(new TimeZoneST()) * i);
            pHeader.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(pHeader));
            pHeader.ExtraCheckSum = DataManager.GetExtraCheckSum(m_pTimeZone, pHeader.ExtraDataLen);
            // Unlike the other three senders here, this call passes no length argument and gives
            // the whole m_pTimeZone array.
            SocketManager.Client.SendMessage(DataManager.StructToByte(pHeader), m_pTimeZone, false);

            // The status text is set directly on lsvTerminal, not through SafeInvoke.
            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = Global.strProcessing;
            lsvTerminal.EndUpdate();
            lsvTerminal.Items[(m_TerminalCheckedIndex == 0) ? 0 : m_TerminalCheckedIndex - 1].EnsureVisible();
            timer_sync.Start();
        }
        /// <summary>
        /// Sets USER_PROPERTY flags for an auth type code from 0 to 25. It only sets flags to true
        /// and never clears any, so flags already set stay set; code 13 and codes outside the list
        /// change nothing. From 14 up its numbering differs from GetUserPropertyFromAuthTypeEx:
        /// there 15 sets password, while here 15 sets card.
        /// </summary>
        private void ConvertAuthTypeValueToProperty(int AuthType, ref USER_PROPERTY Property)
        {
            switch (AuthType)
            {
                case 0://Fp
                    Property.finger = true;
                    break;
                case 1://Card: FP or Card
                    Property.fpcard = true;
                    break;
                case 2: // pw			
                    Property.password = true;
                    break;
                case 3://Card
                    Property.card = true;
                    break;
                case 4://Fp&Card
                    Property.card = true;
                    Property.finger = true;
                    break;
                case 5:// Fp&Card/admin	
                    Property.operation = true;
                    Property.card = true;
                    Property.finger = true;
                    break;
                case 6://Card&pw		
                    Property.card = true;
                    Property.password = true;
                    break;
                case 7://Card&pw/admin
                    Property.operation = true;
                    Property.card = true;
                    Property.password = true;
                    break;
                case 8://Id + Fp
                    Property.cardid = true;
                    Property.finger = true;
                    break;
                case 9://Id + pw
                    Property.cardid = true;
                    Property.password = true;
                    break;
                case 10://Fp&Pw/admin
                    Property.operation = true;
                    Property.finger = true;
                    Property.password = true;
                    break;
                case 11://Fp&Pw
                    Property.finger = true;
                    Property.password = true;
                    break;
                case 12://Fp&Card&Password
                    Property.operation = true;
                    Property.card = true;
                    Property.finger = true;
                    Property.password = true;
                    break;
                case 14://Pw.
                    Property.password = true;
                    break;
                case 15://Card
                    Property.card = true;
                    break;
                case 16://Fp.
                    Property.finger = true;
                    break;
                case 17://Fp&Card
                    Property.card = true;
                    Property.finger = true;
                    break;
                case 18://Card
                    Property.card = true;
                    break;
                case 19://Card
                    Property.card = true;
                    break;
                case 20://Fp.
                    Property.finger = true;
                    break;
                case 21://Pw.
                    Property.password = true;
                    break;
                case 22://Fp&Card/Admin	
                    Property.operation = true;
                    Property.card = true;
                    Property.finger = true;
                    break;
                case 23://Card&Pw./Admin
                    Property.operation = true;
                    Property.card = true;
                    Property.password = true;
                    break;
                case 24://Fp&Pw./Admin
                    Property.operation = true;
                    Property.finger = true;
                    Property.password = true;
                    break;
                case 25://Fp&Card&Pw./Admin
                    Property.operation = true;
                    Property.card = true;
                    Property.finger = true;
                    Property.password = true;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Packs eight flags into one byte, from admin in bit 7 down to finger in bit 0. For
        /// example, operation, card and finger give 32 + 8 + 1 = 41, and
        /// ConvertAuthValueToAuthTypeEx maps 41 to 6.
        /// </summary>
        private byte ConvertAuthTypePropertyToValue(USER_PROPERTY Property)
        {
            byte AuthValue = 0;
            AuthValue |= (byte)((Property.admin ? 1 : 0) << 7);
            AuthValue |= (byte)((Property.identify ? 1 : 0) << 6);
            AuthValue |= (byte)((Property.operation ? 1 : 0) << 5);
            AuthValue |= (byte)((Property.cardid ? 1 : 0) << 4);
            AuthValue |= (byte)((Property.card ? 1 : 0) << 3);
            AuthValue |= (byte)((Property.password ? 1 : 0) << 2);
            AuthValue |= (byte)((Property.fpcard ? 1 : 0) << 1);
            AuthValue |= (byte)(Property.finger ? 1 : 0);
            return AuthValue;
        }

        /// <summary>
        /// Maps an auth byte to an extended auth type code; any value not listed returns 0. In the
        /// bit layout of ConvertAuthTypePropertyToValue, the first group covers values without bit
        /// 6 and the nested group covers values with it. For example, 9 (card + finger) gives 5,
        /// and 104 (64 + 32 + 8) gives 19. No input gives 20.
        /// </summary>
        private byte ConvertAuthValueToAuthTypeEx(int nAuthValue)
        {
            byte nAuthTypeEx = 0;
            switch (nAuthValue)
            {
                case 1:
                    nAuthTypeEx = 0x01;
                    break;
                case 2:
                    nAuthTypeEx = 0x02;
                    break;
                case 4:
                    nAuthTypeEx = 0x03;
                    break;
                case 8:
                    nAuthTypeEx = 0x04;
                    break;
                case 9:
                    nAuthTypeEx = 0x05;
                    break;
                case 41:
                    nAuthTypeEx = 0x06;
                    break;
                case 12:
                    nAuthTypeEx = 0x07;
                    break;
                case 44:
                    nAuthTypeEx = 0x08;
                    break;
                case 37:
                    nAuthTypeEx = 0x0B;
                    break;
                case 5:
                    nAuthTypeEx = 0x0C;
                    break;
                case 45:
                    nAuthTypeEx = 0x0D;
                    break;
                default:
                    // Reached for every value the outer switch does not list. Values that this
                    // inner switch does not list either keep nAuthTypeEx at 0.
                    switch (nAuthValue)
                    {
                        case 64:
                            nAuthTypeEx = 14;
                            break;
                        case 68:
                            nAuthTypeEx = 15;
                            break;
                        case 72:
                            nAuthTypeEx = 16;
                            break;
                        case 65:
                            nAuthTypeEx = 17;
                            break;
                        case 73:
                            nAuthTypeEx = 18;
                            break;
                        case 104:
                            nAuthTypeEx = 19;
                            break;
                        case 97:
                            nAuthTypeEx = 21;
                            break;
                        case 100:
                            nAuthTypeEx = 22;
                            break;
                        case 105:
                            nAuthTypeEx = 23;
                            break;
                        case 108:
                            nAuthTypeEx = 24;
                            break;
                        case 101:
                            nAuthTypeEx = 25;
                            break;
                        case 109:
                            nAuthTypeEx = 26;
                            break;
                    }
                    break;
            }
            return nAuthTypeEx;
        }

        /// <summary>
        /// Parses two 4-digit decimal numbers from an 8-character time string and writes them as
        /// two 2-byte values at startIdx in target. For example, "08001800" gives oneday = 800 and
        /// twoday = 1800. Non-numeric text makes Convert.ToInt16 throw.
        /// </summary>
        private void ConvertTimeInfo(byte[] time, ref byte[] target, int startIdx)
        {
            byte[] timebytearr = new byte[5];
            // The scratch buffer is refilled and re-terminated for each half; GetString reads only
            // the 4 copied characters.
            Common.memcpy(timebytearr, 0, time, 0, 4); timebytearr[4] = 0x00;
            Int16 oneday, twoday; ;
            string tmp = Common.GetString(timebytearr, 0, 4);
            oneday = Convert.ToInt16(tmp);

            Common.memcpy(timebytearr, 0, time, 4, 4); timebytearr[4] = 0x00;
            tmp = Common.GetString(timebytearr, 0, 4);
            twoday = Convert.ToInt16(tmp);

            // The two parsed values are written at offsets 0 and 2 of the scratch buffer, then 4
            // bytes are copied into the record.
            Common.memcpy(timebytearr, 0, oneday);
            Common.memcpy(timebytearr, 2, twoday);
            Common.memcpy(target, startIdx, timebytearr, 0, 4);

        }
        /// <summary>
        /// Sends the access time table. Each record holds the access time code and the raw 4-byte
        /// texts of the day, C_Hol and C_Holiday columns, copied without any number conversion.
        /// </summary>
        private void SendAccessTimeData()
        {
            string strCondition = "";
            byte[] ptAccessTime = new byte[5];
            byte[] nAccessTime = new byte[4];
            byte[] pHoliday = new byte[5];
            byte[] nHoliday = new byte[4];
            byte[] pD0 = new byte[5];
            byte[] nD0 = new byte[4];
            byte[] pD1 = new byte[5];
            byte[] nD1 = new byte[4];
            byte[] pD2 = new byte[5];
            byte[] nD2 = new byte[4];
            byte[] pD3 = new byte[5];
            byte[] nD3 = new byte[4];
            byte[] pD5 = new byte[5];
            byte[] nD5 = new byte[4];
            byte[] pD4 = new byte[5];
            byte[] nD4 = new byte[4];
            byte[] pD6 = new byte[5];
            byte[] nD6 = new byte[4];
            byte[] pHN = new byte[5];
            byte[] nHN = new byte[4];

            string strAccessTime = "";
            int i = 0;
            byte[] pAccessTimeArr = new byte[0];
            byte code;
            try
            {
                // Ten columns of every cAccessTime row are bound to 5-byte buffers, so each value
                // can be at most 4 characters plus one spare byte.
                code = SocketManager.UDBClient.dbFetchRead("cAccessTime", 10, strCondition,
                    "C_Code", UDBClient.DefColType.COL_CHAR, ptAccessTime, ptAccessTime.Length, nAccessTime,
                    "C_Holiday", UDBClient.DefColType.COL_VCHAR, pHoliday, pHoliday.Length, nHoliday,
                    "C_Sun", UDBClient.DefColType.COL_VCHAR, pD0, pD0.Length, nD0,
                    "C_Mon", UDBClient.DefColType.COL_VCHAR, pD1, pD1.Length, nD1,
                    "C_The", UDBClient.DefColType.COL_VCHAR, pD2, pD2.Length, nD2,
                    "C_Wed", UDBClient.DefColType.COL_VCHAR, pD3, pD3.Length, nD3,
                    "C_Thu", UDBClient.DefColType.COL_VCHAR, pD4, pD4.Length, nD4,
                    "C_Fri", UDBClient.DefColType.COL_VCHAR, pD5, pD5.Length, nD5,
                    "C_Sat", UDBClient.DefColType.COL_VCHAR, pD6, pD6.Length, nD6,
                    "C_Hol", UDBClient.DefColType.COL_VCHAR, pHN, pHN.Length, nHN);
                // code drives both the read and the loop: the loop ends on the first nonzero
                // dbFetchGet result, and the continue for "****" re-enters it with code still 0.
                while (code == 0)
                {
                    code = SocketManager.UDBClient.dbFetchGet();
                    if (code == 0)
                    {
                        strAccessTime = Common.GetString(ptAccessTime, 0, BitConverter.ToInt32(nAccessTime, 0));
                        if (strAccessTime.Equals("****"))
                        {
                            continue;
                        }
                        // The buffer always holds i + 1 records after this step, and Array.Resize
                        // zero-fills the new record.
                        if (pAccessTimeArr.Length == 0)
                        {
                            int StructureSize = System.Runtime.InteropServices.Marshal.SizeOf(new ACCESSCTRL_TIME());
                            pAccessTimeArr = new byte[StructureSize * (i + 1)];
                        }
                        else
                        {
                            Array.Resize(ref pAccessTimeArr, System.Runtime.InteropServices.Marshal.SizeOf(new ACCESSCTRL_TIME()) * (i + 1));
                        }
                        // Record layout: the code at offset 0, C_Sun to C_Sat at 4 to 28 in steps
                        // of 4, C_Hol at 32 and C_Holiday at 36. Each field is 4 bytes, so 40
                        // bytes of each record are written.
                        Common.memcpy(pAccessTimeArr, Marshal.SizeOf(new ACCESSCTRL_TIME()) * (i), ptAccessTime, 0, 4);
                        Common.memcpy(pAccessTimeArr, Marshal.SizeOf(new ACCESSCTRL_TIME()) * (i) + 4, pD0, 0, 4);
                        Common.memcpy(pAccessTimeArr, Marshal.SizeOf(new ACCESSCTRL_TIME()) * (i) + 8, pD1, 0, 4);
                        Common.memcpy(pAccessTimeArr, Marshal.SizeOf(new ACCESSCTRL_TIME()) * (i) + 12, pD2, 0, 4);
                        Common.memcpy(pAccessTimeArr, Marshal.SizeOf(new ACCESSCTRL_TIME()) * (i) + 16, pD3, 0, 4);
                        // pD4 holds C_Thu and pD5 holds C_Fri, bound by column name in
                        // dbFetchRead, so Thursday lands at 20 and Friday at 24 even though the
                        // buffers are declared in a different order.
                        Common.memcpy(pAccessTimeArr, Marshal.SizeOf(new ACCESSCTRL_TIME()) * (i) + 20, pD4, 0, 4);
                        Common.memcpy(pAccessTimeArr, Marshal.SizeOf(new ACCESSCTRL_TIME()) * (i) + 24, pD5, 0, 4);
                        Common.memcpy(pAccessTimeArr, Marshal.SizeOf(new ACCESSCTRL_TIME()) * (i) + 28, pD6, 0, 4);
                        Common.memcpy(pAccessTimeArr, Marshal.SizeOf(new ACCESSCTRL_TIME()) * (i) + 32, pHN, 0, 4);
                        Common.memcpy(pAccessTimeArr, Marshal.SizeOf(new ACCESSCTRL_TIME()) * (i) + 36, pHoliday, 0, 4);
                        i++;
                    }

                }
            }
            finally
            {
                SocketManager.UDBClient.dbFetchEnd();
            }
            PACKET_HEADER pHeader = new PACKET_HEADER();
            pHeader.Start = SocketManager.START_MARK;
            pHeader.Command = (byte)SocketManager.CMD.SEND_ACCESSINFO;
            pHeader.ClientID = SystemConfig.CID;
            pHeader.TerminalID = m_TerminalID;
            pHeader.Param2 = i;
            pHeader.Param3[0] = 0x01;
            // Param3 = {0x01, 0x02} marks the access time table.
            pHeader.Param3[1] = 0x02;
            pHeader.ExtraDataLen = (ushort)(System.Runtime.InteropServices.Marshal.SizeOf(new ACCESSCTRL_TIME()) * i);
            pHeader.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(pHeader));
            pHeader.ExtraCheckSum = 0;
            pHeader.ExtraCheckSum += DataManager.GetExtraCheckSum(pAccessTimeArr, pHeader.ExtraDataLen);
            SocketManager.Client.SendMessage(DataManager.StructToByte(pHeader), pAccessTimeArr, pHeader.ExtraDataLen, false);

            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = Global.strProcessing;
            lsvTerminal.EndUpdate();
            lsvTerminal.Items[(m_TerminalCheckedIndex == 0) ? 0 : m_TerminalCheckedIndex - 1].EnsureVisible();
            timer_sync.Start();
        }

        /// <summary>
        /// Sends the access group table. The first pass collects every group code except "****".
        /// The second pass fills each record's four access time codes from this terminal's access
        /// areas, using the first matching row only.
        /// </summary>
        private void SendAccessGroupData()
        {
            int i = 0;
            byte[] ptAccessGroup = new byte[5];
            byte[] nAccessGroup = new byte[4];
            byte[] pAccessGroupArr = new byte[0];
            string strAccessGroup = "";
            byte code;
            try
            {
                code = SocketManager.UDBClient.dbFetchRead("cAccessGroup", 1, "",
                    "C_Code", UDBClient.DefColType.COL_CHAR, ptAccessGroup, ptAccessGroup.Length, nAccessGroup);
                while (code == 0)
                {
                    code = SocketManager.UDBClient.dbFetchGet();
                    if (code == 0)
                    {
                        strAccessGroup = Common.GetString(ptAccessGroup, 0, BitConverter.ToInt32(nAccessGroup, 0));
                        if (strAccessGroup.Equals("****"))
                        {
                            continue;
                        }
                        // Array.Resize also works from the initial empty array, and it zero-fills
                        // the new ACCESS_GROUP_C record.
                        Array.Resize(ref pAccessGroupArr, System.Runtime.InteropServices.Marshal.SizeOf(new ACCESS_GROUP_C()) * (i + 1));
                        Common.memcpy(pAccessGroupArr, Marshal.SizeOf(new ACCESS_GROUP_C()) * (i), ptAccessGroup, 0, 4);
                        i++;
                    }

                }
            }
            finally
            { SocketManager.UDBClient.dbFetchEnd(); }

            // If the model text in column 4 contains none of the three listed model strings, at
            // most 123 groups are sent. Records past 123 stay in pAccessGroupArr but are left out
            // of the fill loop, Param2 and ExtraDataLen.
            if ((!lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[4].Text.Contains("AC7000")) && !lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[4].Text.Contains("AC6000") && !lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[4].Text.Contains("Ubio-X") && i > 123)
            {
                i = 123;
            }

            string strCondition = "";
            byte[] ptAccessGroup2 = new byte[5];
            byte[] nAccessGroup2 = new byte[4];
            byte[] pAC0 = new byte[5];
            byte[] nAC0 = new byte[4];
            byte[] pAC1 = new byte[5];
            byte[] nAC1 = new byte[4];
            byte[] pAC2 = new byte[5];
            byte[] nAC2 = new byte[4];
            byte[] pAC3 = new byte[5];
            byte[] nAC3 = new byte[4];
            int j, k;
            for (j = 0; j < i; j++)
            {
                // ptAccessGroup is reused as a buffer for the code read back from record j.
                Common.memcpy(ptAccessGroup, 0, pAccessGroupArr, Marshal.SizeOf(new ACCESS_GROUP_C()) * j, 4);
                strAccessGroup = Common.GetString(ptAccessGroup, 0, 4);

                // The query joins the group to areas of type 1 whose iAccessArea row belongs to
                // m_TerminalID, and takes the area's four access time columns; the group code has
                // its single quotes doubled.
                strCondition = string.Format("where a.C_Code = '{0}' and a.L_Type = 1 and a.C_AccessCode = b.C_Code and a.C_AccessCode = c.C_Code and b.L_Tid = {1}", strAccessGroup.Replace("'", "''"), m_TerminalID);
                try
                {
                    code = SocketManager.UDBClient.dbFetchRead(
                        "iAccessGroup a, iAccessArea b, cAccessArea c", 5, strCondition,
                        "c.C_Code", UDBClient.DefColType.COL_CHAR, ptAccessGroup2, ptAccessGroup2.Length, nAccessGroup2,
                        "c.C_AccessTime", UDBClient.DefColType.COL_VCHAR, pAC0, pAC0.Length, nAC0,
                        "c.C_AccessTime2", UDBClient.DefColType.COL_VCHAR, pAC1, pAC1.Length, nAC1,
                        "c.C_AccessTime3", UDBClient.DefColType.COL_VCHAR, pAC2, pAC2.Length, nAC2,
                        "c.C_AccessTime4", UDBClient.DefColType.COL_VCHAR, pAC3, pAC3.Length, nAC3);
                    while (code == 0)
                    {
                        // k is reset to 0 on every pass, so the offsets below always use k = 0 and
                        // address slots 4, 8, 12 and 16.
                        k = 0;
                        code = SocketManager.UDBClient.dbFetchGet();
                        if (code == 0)
                        {
                            // The four access time codes are copied as raw 4-byte texts into
                            // offsets 4 to 16 of record j. A group with no matching row keeps
                            // zeros there.
                            Common.memcpy(pAccessGroupArr, j * Marshal.SizeOf(new ACCESS_GROUP_C()) + (k * 4 + 4), pAC0, 0, 4);
                            Common.memcpy(pAccessGroupArr, j * Marshal.SizeOf(new ACCESS_GROUP_C()) + (k * 4 + 8), pAC1, 0, 4);
                            Common.memcpy(pAccessGroupArr, j * Marshal.SizeOf(new ACCESS_GROUP_C()) + (k * 4 + 12), pAC2, 0, 4);
                            Common.memcpy(pAccessGroupArr, j * Marshal.SizeOf(new ACCESS_GROUP_C()) + (k * 4 + 16), pAC3, 0, 4);

                            // Leaves the loop after the first matching row, so later rows for the
                            // same group are never read.
                            break;
                        }
                    }
                }
                finally { SocketManager.UDBClient.dbFetchEnd(); }
            }
            PACKET_HEADER pHeader = new PACKET_HEADER();
            pHeader.Start = SocketManager.START_MARK;
            pHeader.Command = (byte)SocketManager.CMD.SEND_ACCESSINFO;
            pHeader.ClientID = SystemConfig.CID;
            pHeader.TerminalID = m_TerminalID;
            pHeader.Param2 = i;
            pHeader.Param3[0] = 0x01;
            // Param3 = {0x01, 0x03} marks the access group table. Param2 carries i after the
            // 123-record cap.
            pHeader.Param3[1] = 0x03;
            pHeader.ExtraDataLen = (ushort)(System.Runtime.InteropServices.Marshal.SizeOf(new ACCESS_GROUP_C()) * i);
            pHeader.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(pHeader));
            pHeader.ExtraCheckSum = 0;
            pHeader.ExtraCheckSum += DataManager.GetExtraCheckSum(pAccessGroupArr, pHeader.ExtraDataLen);

            SocketManager.Client.SendMessage(DataManager.StructToByte(pHeader), pAccessGroupArr, pHeader.ExtraDataLen, false);

            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = Global.strProcessing;
            lsvTerminal.EndUpdate();
            lsvTerminal.Items[(m_TerminalCheckedIndex == 0) ? 0 : m_TerminalCheckedIndex - 1].EnsureVisible();
            timer_sync.Start();
        }
    }
}
