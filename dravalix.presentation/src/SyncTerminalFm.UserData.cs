/*
 * Reads a user's stored credentials and settings through SocketManager.UDBClient and packs them
 * into caller-supplied byte buffers as a run of records. Each record is a one-byte GetUserDataType
 * tag, a two-byte length and the payload. MakeUserData writes fingerprint, duress, card, picture,
 * message, VoIP, mobile key and iris records into one buffer, and MakeFaceData writes face records
 * into another; each returns the number of bytes it wrote, which is the only size the caller gets
 * back. IsAdmin and CheckValidUser decide from iTerminalAdmin and the access group tables whether
 * a user belongs on a given terminal, and GetNextCheckedTerminalItem walks the checked rows of
 * lsvTerminal. Neither builder checks the buffer's capacity, so the caller must size it for every
 * record that may be added.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;
using dravalix.common.converter;
using UNIONCOMM.SDK.UCBioBSP;

namespace dravalix.presentation.view
{ 
    public partial class SyncTerminalFm : BasicStyle3Fm
    {
        /// <summary>
        /// Returns true only when iTerminalAdmin holds a row for this terminal and user; any other
        /// result code from dbRecordRead, including no data or a failed request, gives false. The
        /// value read into the buffer is never looked at.
        /// </summary>
        bool IsAdmin(int TerminalID, int UserID)
        {
            string strSQLWhere;
            byte[] pTID = new byte[4], pUID = new byte[4];
            byte ret = 0;

            strSQLWhere = string.Format("where L_TID = {0} and L_UID = {1}", TerminalID, UserID);
            // pTID is the receive buffer and pUID receives the reported size; only the result code
            // decides the answer.
            ret = SocketManager.UDBClient.dbRecordRead("iTerminalAdmin", 1, strSQLWhere, "L_UID", UDBClient.DefColType.COL_LONG, pTID, pTID.Length, pUID);

            if (ret == (byte)UDBClient.DefRsp.RSP_OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null is returned as null. Used for the access group code in MakeUserData
        /// and CheckValidUser.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Appends records to pExtraData starting at offset 0 and returns the end offset, so 0
        /// means nothing was added. Sections run in a fixed order (fingerprint and duress, card,
        /// picture, user message, VoIP, mobile key, iris), and each one advances pExtraDataLen by
        /// exactly the bytes it wrote, so a section that finds no data leaves the offset unchanged
        /// for the next. The picture, message and VoIP sections are tried for every user; the
        /// others depend on property flags of pUserInfo.
        /// </summary>
        int MakeUserData(int UserID, PK_USER_INFO pUserInfo, byte[] pExtraData)
        {
            string condition = "";
            int ret;
            // Running write offset into pExtraData, shared by all sections and returned at the
            // end.
            int pExtraDataLen = 0;

            if (pUserInfo.User_Property().finger)
            {
                byte[] IsWideChar = new byte[4],
                    TextFIR = new byte[20001],
                    SizeOfLength = new byte[4],
                    IsWideCharSize = new byte[4];
                condition = string.Format("WHERE L_UID = {0}", UserID);

                // Reads the wide-char flag and the text-encoded FIR into fixed buffers;
                // SizeOfLength receives the text's byte count, and a count of 0 or a failed read
                // skips the whole fingerprint section.
                ret = SocketManager.UDBClient.dbRecordRead("iUserFinger", 2, condition, "L_IsWideChar", UDBClient.DefColType.COL_LONG, IsWideChar, IsWideChar.Length, IsWideCharSize
                    , "B_TextFIR", UDBClient.DefColType.COL_LVBINARY, TextFIR, TextFIR.Length, SizeOfLength);

                int nTextFIRLength = BitConverter.ToInt32(SizeOfLength, 0);
                if (ret == (byte)UDBClient.DefRsp.RSP_OK && nTextFIRLength > 0)
                {
                    UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.FIR_TEXTENCODE textFIR = new UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.FIR_TEXTENCODE();
                    UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.INPUT_FIR inputfir = new UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.INPUT_FIR();

                    // Any nonzero stored flag means wide characters.
                    textFIR.IsWideChar = (BitConverter.ToInt32(IsWideChar, 0) == 0 ? false : true);
                    // The text is decoded from exactly SizeOfLength bytes, not up to the end of
                    // the 20001-byte buffer.
                    textFIR.TextFIR = Common.GetString(TextFIR, 0, BitConverter.ToInt32(SizeOfLength, 0));
                    inputfir.Form = UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.INPUT_FIR_FORM.TEXTENCODE;
                    inputfir.InputFIR.TextFIR = textFIR;

                    UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.TEMPLATE_TYPE templateType;
                    // TemplateFormat 0, 1 and 2 select SIZE400, SIZE500 and SIZE600; any other
                    // value falls back to SIZE400, while the raw TemplateFormat value is still
                    // written as a byte into each duress record below.
                    if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == 0)
                    {
                        templateType = UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.TEMPLATE_TYPE.SIZE400;
                    }
                    else if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == 1)
                    {
                        templateType = UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.TEMPLATE_TYPE.SIZE500;
                    }
                    else if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == 2)
                    {
                        templateType = UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.TEMPLATE_TYPE.SIZE600;
                    }
                    else
                    {
                        templateType = UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.TEMPLATE_TYPE.SIZE400;
                    }

                    UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Export exportBSP = new UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Export(Global.ucBioAPI);

                    UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Export.EXPORT_DATA exportData = new UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Export.EXPORT_DATA();
                    // Converts the FIR into per-finger templates of the chosen size; its return
                    // value is not checked, so exportData is used as it comes back.
                    exportBSP.FIRToTemplate(inputfir, out exportData, templateType);

                    // Per-finger state indexed by FingerID - 1: 0 means not enrolled, 1 enrolled,
                    // 2 chosen for download.
                    byte[] downFinger = new byte[10];
                    
                    for (int i = 0; i < exportData.FingerNum; i++)
                    {
                        // Only IDs 1 to 10 fit the array; any other ID sets
                        // fOccurErrorForFingerID, is logged with the user ID, and is never sent.
                        if (exportData.FingerInfo[i].FingerID > 0 && exportData.FingerInfo[i].FingerID < 11)
                        {
                            downFinger[exportData.FingerInfo[i].FingerID - 1] = 1;
                        }
                        else
                        {
                            fOccurErrorForFingerID = true;
                            log.Error(string.Format("Finger ID Error.!!!!(MakeUserData) {0}",UserID));
                        }
                    }

                    // Counts the fingers chosen so far, for comparison with downFpNum.
                    long dItemIndex = 0;
                    for (int i = 0; i < 10; i++)
                    {

                        // fingerOrder sets the priority: each entry minus 48 is a zero-based
                        // finger index, and the first entry outside 0..9 ends the scan. Example:
                        // entries giving 1 then 0, enrolled IDs 1 and 2, downFpNum 1: index 1
                        // (FingerID 2) is marked 2, the count reaches 1 and the loop stops, so
                        // only finger 2 is sent.
                        long dItem = SystemConfig.ServerConfig.FingerPrint.fingerOrder[i] - 48;
                        if (dItem < 0 || dItem > 9)
                            break;
                        if (downFinger[dItem] == 1)
                        {
                            downFinger[dItem] = 2;
                            dItemIndex++;
                            // The count is compared only after an increment, so a downFpNum of 0
                            // or less never matches and every enrolled finger reached in the order
                            // is chosen.
                            if (dItemIndex == SystemConfig.ServerConfig.FingerPrint.downFpNum)
                                break;
                        }
                    }

                    for (int i = 0; i < exportData.FingerNum; i++)
                    {
                        // Only fingers marked 2 by the ordering pass are written, and they appear
                        // in exportData order rather than fingerOrder order. The range tests keep
                        // the FingerID - 1 index inside downFinger.
                        if ((exportData.FingerInfo[i].FingerID - 1) >= 0 && downFinger.Length > exportData.FingerInfo[i].FingerID - 1 && downFinger[exportData.FingerInfo[i].FingerID - 1] >= 2 && exportData.FingerInfo[i].FingerID >= 1 && exportData.FingerInfo[i].FingerID <= 10)
                        {
                            pExtraData[pExtraDataLen] = (byte)GetUserDataType.FingerPrint;
                            pExtraDataLen++;

                            // Length field of the FingerPrint record: the first template's length
                            // times SamplesPerFinger, cast to 16 bits. Example: 400-byte templates
                            // and 2 samples give 800, followed by Template[0] and then
                            // Template[1].
                            Int16 pData16 = (Int16)(exportData.FingerInfo[i].Template[0].Data.Length * exportData.SamplesPerFinger);

                            byte[] pData = new byte[2];

                            Common.memcpy(pData, 0, pData16);
                            Common.memcpy(pExtraData, pExtraDataLen, pData, 0, 2);
                            pExtraDataLen += 2;
                            Common.memcpy(pExtraData, pExtraDataLen, exportData.FingerInfo[i].Template[0].Data, 0, exportData.FingerInfo[i].Template[0].Data.Length);
                            pExtraDataLen += exportData.FingerInfo[i].Template[0].Data.Length;

                            Common.memcpy(pExtraData, pExtraDataLen, exportData.FingerInfo[i].Template[1].Data, 0, exportData.FingerInfo[i].Template[1].Data.Length);
                            pExtraDataLen += exportData.FingerInfo[i].Template[1].Data.Length;

                            // Each chosen finger is followed by a Duress record that repeats both
                            // templates behind a 4-byte header, so its length is the same product
                            // plus 4 (804 in the example above).
                            pExtraData[pExtraDataLen] = (byte)GetUserDataType.Duress;
                            pExtraDataLen++;

                            pData16 = (Int16)(exportData.FingerInfo[i].Template[0].Data.Length * exportData.SamplesPerFinger + 4);

                            pData = new byte[2];
                            Common.memcpy(pData, 0, pData16);
                            Common.memcpy(pExtraData, pExtraDataLen, pData, 0, 2);
                            pExtraDataLen += 2;

                            // Header bytes in order: template format, finger ID, this finger's
                            // duress flag from d_DuressFinger, and a reserved zero.
                            pExtraData[pExtraDataLen] = (byte)SystemConfig.ServerConfig.FingerPrint.TemplateFormat;
                            pExtraDataLen++;
                            pExtraData[pExtraDataLen] = exportData.FingerInfo[i].FingerID;
                            pExtraDataLen++;
                            pExtraData[pExtraDataLen] = d_DuressFinger[exportData.FingerInfo[i].FingerID - 1];
                            pExtraDataLen++;

                            pExtraData[pExtraDataLen] = 0;  // Reserved
                            pExtraDataLen++;
                            Common.memcpy(pExtraData, pExtraDataLen, exportData.FingerInfo[i].Template[0].Data, 0, exportData.FingerInfo[i].Template[0].Data.Length);
                            pExtraDataLen += exportData.FingerInfo[i].Template[0].Data.Length;
                            Common.memcpy(pExtraData, pExtraDataLen, exportData.FingerInfo[i].Template[1].Data, 0, exportData.FingerInfo[i].Template[1].Data.Length);
                            pExtraDataLen += exportData.FingerInfo[i].Template[1].Data.Length;
                        }
                    }
                }
            }

            // Any one of the three card properties sends every card row stored for the user.
            if (pUserInfo.User_Property().card || pUserInfo.User_Property().cardid || pUserInfo.User_Property().fpcard )
            {
                byte[] CardNum = new byte[24 + 1];
                byte[] Size = new byte[4];
                condition = string.Format("WHERE L_UID = {0}", UserID);
                try
                {
                    // dbFetchRead opens a multi-row read, and each dbFetchGet that returns RSP_OK
                    // fills CardNum and Size with the next row. dbFetchEnd in the finally block
                    // runs whether or not the open succeeded, and also when the loop throws.
                    ret = SocketManager.UDBClient.dbFetchRead("iUserCard", 1, condition, "C_CardNum", UDBClient.DefColType.COL_VCHAR, CardNum, CardNum.Length, Size);
                    if (ret == (byte)UDBClient.DefRsp.RSP_OK)
                    {
                        while (SocketManager.UDBClient.dbFetchGet() == (byte)UDBClient.DefRsp.RSP_OK)
                        {
                            // Converts exactly Size bytes of the fetched row.
                            string strCardNum = Common.GetString(CardNum, 0, BitConverter.ToInt32(Size, 0));
                            bool bCardValid = true;

                            if (bCardValid)
                            {
                                pExtraData[pExtraDataLen] = (byte)GetUserDataType.Card;
                                pExtraDataLen++;

                                // Card records always declare 24 bytes and the offset always moves
                                // by 24: a longer card string is cut to 24 bytes and a shorter one
                                // fills only its own length. Example: a 10-byte number copies 10
                                // bytes and still advances the offset by 24.
                                Int16 pData16 = 24;
                                byte[] pData = new byte[2];
                                Common.memcpy(pData, 0, pData16);
                                Common.memcpy(pExtraData, pExtraDataLen, pData, 0, 2);
                                pExtraDataLen += 2;

                                byte[] pConvertBuff1 = Common.GetBytes(strCardNum);

                                Common.memcpy(pExtraData, pExtraDataLen, pConvertBuff1, 0, pConvertBuff1.Length > pData16 ? pData16 : pConvertBuff1.Length);
                                pExtraDataLen += pData16;
                            }
                            else
                            {
                                log.Info(string.Format("[SyncTerminalFm] Invalid card value : {0}, User ID :{1}", strCardNum, UserID));
                            }

                            // Zeroes the receive buffer before the next row is fetched into it.
                            Array.Clear(CardNum, 0, CardNum.Length);
                        }
                    }
                }
                finally
                {
                    SocketManager.UDBClient.dbFetchEnd();
                }
            }

            {
                // Picture section, tried for every user: the image is read into a 30000-byte
                // buffer and sent whole as one Picture record.
                byte[] pPictureData = new byte[30000];
                byte[] pLength = new byte[4]; ;

                condition = string.Format("WHERE L_UID = {0}", UserID);
                ret = SocketManager.UDBClient.dbRecordRead("iUserPicture", 1, condition, "B_Picture", UDBClient.DefColType.COL_BINARY, pPictureData, pPictureData.Length, pLength);
                if (ret == (byte)UDBClient.DefRsp.RSP_OK)
                {
                    // The reported length is cast to Int16; a value above 32767 would turn
                    // negative and, like 0, skip the record.
                    Int16 pLength16 = (Int16)BitConverter.ToInt32(pLength, 0);
                    if (pLength16 > 0)
                    {
                        pExtraData[pExtraDataLen] = (byte)GetUserDataType.Picture;
                        pExtraDataLen++;

                        byte[] pData16 = new byte[2];

                        Common.memcpy(pData16, 0, pLength16);
                        Common.memcpy(pExtraData, pExtraDataLen, pData16, 0, 2);
                        pExtraDataLen += 2;
                        Common.memcpy(pExtraData, pExtraDataLen, pPictureData, 0, pLength16);
                        pExtraDataLen += pLength16;
                    }
                }
            }

            {
                byte[] UserMessage = new byte[32 + 96 + 1];
                byte[] pLength = new byte[4];
                byte ret1 = 0;
                // tUser is keyed by L_ID, unlike the L_UID key of the i-tables above.
                condition = string.Format("WHERE L_ID = {0}", UserID);
                ret1 = SocketManager.UDBClient.dbRecordRead("tUser", 1, condition, "C_UserMessage", UDBClient.DefColType.COL_VCHAR, UserMessage, UserMessage.Length, pLength);
                Int16 pLength16 = (Int16)BitConverter.ToInt32(pLength, 0);
                if (ret1 == (byte)UDBClient.DefRsp.RSP_OK && pLength16 > 0)
                {
                    pExtraData[pExtraDataLen] = (byte)GetUserDataType.UserMessage;
                    pExtraDataLen++;

                    // The declared length is one more than the stored text, so the byte that
                    // follows the text in UserMessage is sent too. Example: an 11-byte message is
                    // sent with length 12 and 12 bytes copied.
                    pLength16 += 1;
                    byte[] pData16 = new byte[2];

                    Common.memcpy(pData16, 0, pLength16);
                    Common.memcpy(pExtraData, pExtraDataLen, pData16, 0, 2);
                    pExtraDataLen += 2;
                    Common.memcpy(pExtraData, pExtraDataLen, UserMessage, 0, pLength16);
                    pExtraDataLen += pLength16;
                }
            }

            /*********************** Add code for VoipInfo **********************************/


            byte[] property_voip = new byte[4];
            // Each selected column has a value buffer and a size buffer, passed to dbRecordRead
            // below in the same order as the column list.
            byte[] property_voip_size = new byte[4];
            byte[] door_open_sec = new byte[4];
            byte[] door_open_sec_size = new byte[4];
            byte[] addr1_auto_answer = new byte[4];
            byte[] addr1_auto_answer_size = new byte[4];
            byte[] addr1_meta = new byte[4];
            byte[] addr1_meta_size = new byte[4];
            byte[] addr2_meta = new byte[4];
            byte[] addr2_meta_size = new byte[4];
            byte[] addr1_ringcount = new byte[4];
            byte[] addr1_ringcount_size = new byte[4];
            byte[] addr2_ringcount = new byte[4];
            byte[] addr2_ringcount_size = new byte[4];
            byte[] addr1_logon_id = new byte[21];
            byte[] addr1_logon_id_size = new byte[4];
            byte[] addr2_logon_id = new byte[21];
            byte[] addr2_logon_id_size = new byte[4];
            byte[] addr1_sip_addr = new byte[37];
            byte[] addr1_sip_addr_size = new byte[4];
            byte[] addr2_sip_addr = new byte[37];
            byte[] addr2_sip_addr_size = new byte[4];
            byte[] property_department = new byte[31];
            byte[] property_department_size = new byte[4];
            byte[] property_department_code = new byte[5];
            byte[] property_department_code_size = new byte[4];

            string condition_vd = "";

            // Joins the user to its employee row and to cPost through the post code; with these
            // join conditions a user lacking either row gets no data.
            condition_vd = string.Format("WHERE a.L_ID = {0} and a.L_ID = b.L_UID and b.C_Post = c.c_code", UserID);
            ret = SocketManager.UDBClient.dbRecordRead("tUser a, tEmploye b, cPost c", 13, condition_vd, "a.L_VOIPUsed", UDBClient.DefColType.COL_LONG, property_voip, property_voip.Length, property_voip_size,
                "a.L_DoorOpen", UDBClient.DefColType.COL_LONG, door_open_sec, door_open_sec.Length, door_open_sec_size,
                "a.L_AutoAnswer", UDBClient.DefColType.COL_LONG, addr1_auto_answer, addr1_auto_answer.Length, addr1_auto_answer_size,
                "a.L_EnableMeta1", UDBClient.DefColType.COL_LONG, addr1_meta, addr1_meta.Length, addr1_meta_size,
                "a.L_RingCount1", UDBClient.DefColType.COL_LONG, addr1_ringcount, addr1_ringcount.Length, addr1_ringcount_size,
                "a.C_LoginID1", UDBClient.DefColType.COL_VCHAR, addr1_logon_id, addr1_logon_id.Length, addr1_logon_id_size,
                "a.C_SipAddr1", UDBClient.DefColType.COL_VCHAR, addr1_sip_addr, addr1_sip_addr.Length, addr1_sip_addr_size,
                "a.L_EnableMeta2", UDBClient.DefColType.COL_LONG, addr2_meta, addr2_meta.Length, addr2_meta_size,
                "a.L_RingCount2", UDBClient.DefColType.COL_LONG, addr2_ringcount, addr2_ringcount.Length, addr2_ringcount_size, 
                "a.C_LoginID2", UDBClient.DefColType.COL_VCHAR, addr2_logon_id, addr2_logon_id.Length, addr2_logon_id_size,
                "a.C_SipAddr2", UDBClient.DefColType.COL_VCHAR, addr2_sip_addr, addr2_sip_addr.Length, addr2_sip_addr_size, 
                "c.c_name", UDBClient.DefColType.COL_VCHAR, property_department, property_department.Length, property_department_size,
                "c.c_code", UDBClient.DefColType.COL_CHAR, property_department_code, property_department_code.Length, property_department_code_size);

            int property_voip_value = 0, 
                door_open_sec_flag = 0, 
                addr1_meta_value = 0,
                addr1_auto_focus_connect = 0,
                addr1_ringcount_value = 0, 
                
                addr2_meta_value = 0,
                addr2_ringcount_value = 0, 
                addr1_logon_id_value = 0,
                addr2_logon_id_value = 0,
                addr1_sip_addr_value = 0,
                addr2_sip_addr_value = 0,
                ItemSize = 0;

            byte[] sizecount = new byte[2];


            // Only RSP_NODATA skips the VoIP record; any other result, including other failures,
            // goes on to decode whatever the buffers hold.
            if (ret == (byte)UDBClient.DefRsp.RSP_NODATA)
            {
                log.Error(string.Format("[R:tUser] Fail to get download VoipInfo.!!! UserID:{0}", UserID));

            }
            else
            {
                property_voip_value = BitConverter.ToInt32(property_voip, 0);
               
                addr1_auto_focus_connect = BitConverter.ToInt32(addr1_auto_answer, 0);
                door_open_sec_flag = BitConverter.ToInt32(door_open_sec, 0);
                addr1_meta_value = BitConverter.ToInt32(addr1_meta, 0);
                addr1_ringcount_value = BitConverter.ToInt32(addr1_ringcount, 0);
                addr2_meta_value = BitConverter.ToInt32(addr2_meta, 0);
                addr2_ringcount_value = BitConverter.ToInt32(addr2_ringcount, 0);
                // For the text columns, the first four bytes of each buffer are read as an integer
                // and used only as a non-empty test before the text is copied.
                addr1_logon_id_value = BitConverter.ToInt32(addr1_logon_id, 0);
                addr2_logon_id_value = BitConverter.ToInt32(addr2_logon_id, 0);
                addr1_sip_addr_value = BitConverter.ToInt32(addr1_sip_addr, 0);
                addr2_sip_addr_value = BitConverter.ToInt32(addr2_sip_addr, 0);

                // A VoIP record is built when VoIP use is exactly 1 or when the access group is
                // anything other than "****".
                if (property_voip_value == 1 || !Common.GetString(pUserInfo.AccessGroup).Equals("****"))
                {
                    VOIPDATA_USER_DATA voip_data = new VOIPDATA_USER_DATA();

                    voip_data.header = new VOIPDATA_USER_HEADER_ST();
                    voip_data.header.version[0] = 0;
                    voip_data.header.version[1] = 1;

                    voip_data.user_info = new VOIPDATA_USER_INFO();

                    // header.size carries the user_info size alone, while ItemSize, which becomes
                    // the record length, covers header plus user_info.
                    voip_data.header.size = (short)System.Runtime.InteropServices.Marshal.SizeOf(voip_data.user_info);
                    
                    voip_data.user_info.property_permission = 0;

                    ItemSize = System.Runtime.InteropServices.Marshal.SizeOf(voip_data.header) + System.Runtime.InteropServices.Marshal.SizeOf(voip_data.user_info);

                    // Permission bits: 0x04 for VoIP use, 0x02 for auto answer, 0x01 for door
                    // open, each set by any positive stored value. Example: VoIP 1, auto answer 0,
                    // door open 5 gives 0x05.
                    if (property_voip_value > 0)
                        voip_data.user_info.property_permission |= 0x04;

                    if (addr1_auto_focus_connect > 0)
                        voip_data.user_info.property_permission |= 0x02;

                    if (door_open_sec_flag > 0)
                        voip_data.user_info.property_permission |= 0x01;

                    Array.Clear(voip_data.user_info.property_reserved, 0, voip_data.user_info.property_reserved.Length);

                    Array.Clear(voip_data.user_info.property_department, 0, 32);

                    // The department name is copied as 30 bytes into a 32-byte field cleared just
                    // above; the department code as 4 bytes.
                    Common.memcpy(voip_data.user_info.property_department, 0, property_department, 0, 30);

                    Common.memcpy(voip_data.user_info.property_department_code, 0, property_department_code, 0, 4);

                    if (addr1_meta_value > 0)
                    {
                        // For each address, meta byte 0 is set to 0 when enabled and byte 1 takes
                        // the ring count truncated to a byte; zero or negative values leave the
                        // fields as the structure was created.
                        voip_data.user_info.addr1_meta[0] = 0;
                    }

                    if (addr1_ringcount_value > 0)
                    {
                        voip_data.user_info.addr1_meta[1] = (byte)addr1_ringcount_value;
                    }

                    if (addr1_logon_id_value > 0)
                    {
                        Common.memcpy(voip_data.user_info.addr1_logon_id, 0, addr1_logon_id, 0, addr1_logon_id.Length);
                    }

                    if (addr1_sip_addr_value > 0)
                    {
                        Common.memcpy(voip_data.user_info.addr1_sip_addr, 0, addr1_sip_addr, 0, addr1_sip_addr.Length);
                    }

                    if (addr2_meta_value > 0)
                    {
                        voip_data.user_info.addr2_meta[0] = 0;
                    }

                    if (addr2_ringcount_value > 0)
                    {
                        voip_data.user_info.addr2_meta[1] = (byte)addr2_ringcount_value;
                    }

                    if (addr2_logon_id_value > 0)
                    {
                        Common.memcpy(voip_data.user_info.addr2_logon_id, 0, addr2_logon_id, 0, addr2_logon_id.Length);
                    }

                    if (addr2_sip_addr_value > 0)
                    {
                        Common.memcpy(voip_data.user_info.addr2_sip_addr, 0, addr2_sip_addr, 0, addr2_sip_addr.Length);
                    }

                    byte[] lift_floor = new byte[4];

                    // The access group code is escaped before it is placed inside the quoted
                    // literal.
                    string condition_acl = string.Format("where C_Code = '{0}'", EscapeSqlValue(Common.GetString(pUserInfo.AccessGroup)));
                    // B_LiftFloor for the user's access group is read directly into the addr1_meta
                    // array; the result code of this read is not used.
                    ret = SocketManager.UDBClient.dbRecordRead("cAccessLiftOption", 1, condition_acl, "B_LiftFloor", UDBClient.DefColType.COL_LVBINARY, voip_data.user_info.addr1_meta, voip_data.user_info.addr1_meta.Length, lift_floor);

                    pExtraData[pExtraDataLen] = (byte)GetUserDataType.Voip;
                    pExtraDataLen++;
                    
                   // sizecount starts as a 2-byte length buffer here and is then reassigned to the
                   // marshalled header and user_info bytes.
                   sizecount = new byte[2];

                    Common.memcpy(sizecount, 0, ItemSize);
                    Common.memcpy(pExtraData, pExtraDataLen, sizecount, 0, 2);
                    pExtraDataLen += 2;

                    // StructToByte serialises each structure; Marshal.SizeOf sets how many of its
                    // bytes are copied and how far the offset moves.
                    sizecount = DataManager.StructToByte(voip_data.header);
                    Common.memcpy(pExtraData, pExtraDataLen, sizecount, 0, System.Runtime.InteropServices.Marshal.SizeOf(voip_data.header));
                    pExtraDataLen += System.Runtime.InteropServices.Marshal.SizeOf(voip_data.header);

                    sizecount = DataManager.StructToByte(voip_data.user_info);
                    Common.memcpy(pExtraData, pExtraDataLen, sizecount, 0, System.Runtime.InteropServices.Marshal.SizeOf(voip_data.user_info));
                    pExtraDataLen += System.Runtime.InteropServices.Marshal.SizeOf(voip_data.user_info);
                }
            }

            /*********************** Add code for Mobile Key **********************************/
            if (pUserInfo.User_PropertyEx().mobilekey)
            {
                byte[] CountryCode = new byte[5],
                 CountryCodeSize = new byte[4],
                 MobilePhone = new byte[13],
                 MobilePhoneSize = new byte[4],
                 IssueCount = new byte[4],
                 IssueCountSize = new byte[4],
                 UUID = new byte[17],
                 UUIDParamSize = new byte[4];


                string condition_mkey = "";
                condition_mkey = string.Format("On (a.L_ID = b.L_UID) where a.L_ID = {0}", UserID);

                // The left outer join still returns the tUser row for a user without a mobile key
                // row, and the UUID test below decides whether a record is written.
                ret = SocketManager.UDBClient.dbRecordRead("tUser a left outer join iUserMobileKey b", 4, condition_mkey,
                    "b.C_CountryCode", UDBClient.DefColType.COL_VCHAR, CountryCode, CountryCode.Length, CountryCodeSize,
                    "b.L_IssueCount", UDBClient.DefColType.COL_LONG, IssueCount, IssueCount.Length, IssueCountSize,
                    "b.C_MobilePhone", UDBClient.DefColType.COL_VCHAR, MobilePhone, MobilePhone.Length, MobilePhoneSize,
                    "b.B_UUID", UDBClient.DefColType.COL_LVBINARY, UUID, UUID.Length, UUIDParamSize);

                if (ret != (byte)UDBClient.DefRsp.RSP_OK)
                {
                    log.Error("[R:tUser a left outer join iUserMobilekey b] Fail to get download MobileKeyInfo.!!!");

                }
                else
                {
                  
                    // Empty UUID text means no key. Otherwise fixed widths are copied: 4 bytes of
                    // country code, 12 of phone number, 16 of UUID, and the low byte of the issue
                    // count.
                    if (!string.IsNullOrEmpty(Common.GetString(UUID)))
                        {
                            PK_MKEY_INFO ppk_mkey_info = new PK_MKEY_INFO();

                            Common.memcpy(ppk_mkey_info.phone_info.countrycode, 0, CountryCode, 0, 4);
                            Common.memcpy(ppk_mkey_info.phone_info.phonenumber, 0, MobilePhone, 0, 12);
                            ppk_mkey_info.issuecount = (byte)BitConverter.ToInt32(IssueCount, 0);
                            Common.memcpy(ppk_mkey_info.uuid, 0, UUID, 0, 16);

                            pExtraData[pExtraDataLen] = (byte)GetUserDataType.MobileKey;
                            pExtraDataLen++;


                            // The record length is the marshalled size of PK_MKEY_INFO; sizecount
                            // may still hold bytes from the VoIP section, but only its first two
                            // bytes go into the record.
                            ItemSize = System.Runtime.InteropServices.Marshal.SizeOf(new PK_MKEY_INFO());
                            Common.memcpy(sizecount, 0, ItemSize);

                            Common.memcpy(pExtraData, pExtraDataLen, sizecount, 0, 2);
                            pExtraDataLen += 2;

                            sizecount = DataManager.StructToByte(ppk_mkey_info);
                            Common.memcpy(pExtraData, pExtraDataLen, sizecount, 0, sizecount.Length);
                            pExtraDataLen += System.Runtime.InteropServices.Marshal.SizeOf(ppk_mkey_info);
                        }
                }
            }
            /*********************** Add code for IRIS **********************************/
            if (pUserInfo.User_PropertyEx().iris)
            {
                // Iris section: reads the stored iris blob into an 80000-byte buffer; a failed
                // read or zero length writes nothing.
                byte[] pIrisData = new byte[80000];

                byte[] pIrisLength = new byte[4]; ;

                condition = string.Format("WHERE L_UID = {0}", UserID);
                ret = SocketManager.UDBClient.dbRecordRead("iUserIris", 1, condition, "B_Iris", UDBClient.DefColType.COL_LVBINARY, pIrisData, pIrisData.Length, pIrisLength);
                int nIrisLength = BitConverter.ToInt32(pIrisLength, 0);
                if (ret == (byte)UDBClient.DefRsp.RSP_OK && nIrisLength > 0)
                {
                    // Blob layout read here: three 4-byte integers (size, dsize, count), then for
                    // each iris a 4-byte length, 4 bytes that are skipped, and the data. Only the
                    // count and the per-iris lengths are used.
                    int irisPos = 0;

                    byte[] pTemp = new byte[4];

                    //size
                    Common.memcpy(pTemp, 0, pIrisData, irisPos, 4);
                    irisPos += 4;
                    int nTemp = BitConverter.ToInt32(pTemp, 0);
                    //dsize
                    Common.memcpy(pTemp, 0, pIrisData, irisPos, 4);
                    irisPos += 4;
                    nTemp = BitConverter.ToInt32(pTemp, 0);
                    //IrisCount
                    Common.memcpy(pTemp, 0, pIrisData, irisPos, 4);
                    irisPos += 4;
                    int nIrisCount = BitConverter.ToInt32(pTemp, 0);

                    Int16 irisDataSize;
                    for (int i = 0; i < nIrisCount; i++)
                    {
                        pExtraData[pExtraDataLen] = (byte)GetUserDataType.Iris;
                        pExtraDataLen++;

                        //isTemplate
                        pTemp = new byte[4];
                        Common.memcpy(pTemp, 0, pIrisData, irisPos, 4);
                        irisPos += 4;
                        // Each iris becomes one Iris record whose 2-byte length is the stored
                        // length cast to Int16. Example: count 2 with lengths 500 and 600 writes
                        // 503 + 603 = 1106 bytes and leaves irisPos at 12 + 508 + 608 = 1128.
                        int nIsTemplate = BitConverter.ToInt32(pTemp, 0);

                        //IrisData Length
                        irisDataSize = (Int16)nIsTemplate;
                        // The 16-bit length fills the 2-byte pTemp buffer.
                        pTemp = BitConverter.GetBytes(irisDataSize);
                        Common.memcpy(pExtraData, pExtraDataLen, pTemp, 0, 2);
                        pExtraDataLen += 2;

                        // Skips the 4 bytes between the length field and the data.
                        irisPos += 4;

                        //IrisData
                        Common.memcpy(pExtraData, pExtraDataLen, pIrisData, irisPos, nIsTemplate);
                        pExtraDataLen += nIsTemplate;
                        irisPos += nIsTemplate;
                    }
                }
            }

            return pExtraDataLen;
        }

        /// <summary>
        /// Uses the same blob layout and record format as the iris section of MakeUserData, applied
        /// to iUserFace and written into its own buffer with Face tags. Returns the bytes written:
        /// 0 when the read fails, the blob is empty, or its stored count is 0.
        /// </summary>
        int MakeFaceData(int UserID, byte[] pFaceData)
        {
            string condition = "";
            int ret;
            int pFaceDataLen = 0;

            byte[] pFaceBuf = new byte[80000 + 1];
            byte[] pTotalDataSize = new byte[4];
            condition = string.Format("WHERE L_UID = {0}", UserID);
            ret = SocketManager.UDBClient.dbRecordRead("iUserFace", 1, condition, "B_Face", UDBClient.DefColType.COL_LVBINARY, pFaceBuf, pFaceBuf.Length, pTotalDataSize);
            // totalsize only gates the work; the loop runs for the FaceCount stored inside the
            // blob.
            int totalsize = BitConverter.ToInt32(pTotalDataSize, 0);
            if (ret == (byte)UDBClient.DefRsp.RSP_OK)
            {
                if (totalsize > 0)
                {
                    int nPos = 0;

                    byte[] pTemp;
                    pTemp = new byte[4];
                    //size
                    Common.memcpy(pTemp, 0, pFaceBuf, nPos, 4);
                    nPos += 4;

                    int size = BitConverter.ToInt32(pTemp, 0);
                    //dsize
                    Common.memcpy(pTemp, 0, pFaceBuf, nPos, 4);
                    nPos += 4;
                    size = BitConverter.ToInt32(pTemp, 0);
                    //FaceCount
                    Common.memcpy(pTemp, 0, pFaceBuf, nPos, 4);
                    nPos += 4;
                    int FaceCount = BitConverter.ToInt32(pTemp, 0);

                    Int16 FaceSize;
                    for (int i = 0; i < FaceCount; i++)
                    {
                        pFaceData[pFaceDataLen] = (byte)GetUserDataType.Face;
                        pFaceDataLen++;

                        pTemp = new byte[4];
                        Common.memcpy(pTemp, 0, pFaceBuf, nPos, 4);
                        nPos += 4;

                        int nFaceLength = BitConverter.ToInt32(pTemp, 0);

                        // Example: one face of 2000 bytes writes 1 + 2 + 2000 = 2003 bytes, and
                        // the source position moves from 12 to 12 + 8 + 2000 = 2020.
                        FaceSize = (Int16)nFaceLength;
                        pTemp = BitConverter.GetBytes(FaceSize);
                        Common.memcpy(pFaceData, pFaceDataLen, pTemp, 0, 2);
                        pFaceDataLen += 2;
                        //face
                        //dface
                        nPos += 4;

                        Common.memcpy(pFaceData, pFaceDataLen, pFaceBuf, nPos, nFaceLength);
                        pFaceDataLen += nFaceLength;
                        nPos += nFaceLength;
                    }
                }
            }

            return pFaceDataLen;
        }

        /// <summary>
        /// Returns 1 when the user may go to the terminal: the access group code is "****", the
        /// user is an administrator of this terminal, or a type-1 access group with this code links
        /// to an access area that contains the terminal. Returns -1 when that last lookup reports
        /// no data, and 0 for any other failure.
        /// </summary>
        int CheckValidUser(int UserID, string pAccessGroup, int TerminalID)
        {
            if (Common.GetCode(pAccessGroup) == "****")
            {
                return 1;
            }
            
            int ret = 0;
            byte retResult = 0;
            string strSQLWhere = "";
            byte[] TID = new byte[4], AreaCode = new byte[4];
            
            strSQLWhere = string.Format("where L_UID = {0} and L_TID = {1}", UserID, TerminalID);
            // The same iTerminalAdmin test as IsAdmin, checked before the access group lookup.
            retResult = SocketManager.UDBClient.dbRecordRead("iTerminalAdmin", 1, strSQLWhere, "L_TID", UDBClient.DefColType.COL_LONG, TID, TID.Length, AreaCode);
            if ((byte)UDBClient.DefRsp.RSP_OK == retResult)
            {
                return 1;
            }

            
            // Joins the access group to its access areas and looks for a row with this terminal.
            strSQLWhere = string.Format("where a.C_Code = '{0}' and a.L_Type = 1 and a.C_AccessCode = b.C_Code and b.L_TID = {1}", EscapeSqlValue(Common.GetCode(pAccessGroup)), TerminalID);
            retResult = SocketManager.UDBClient.dbRecordRead("iAccessGroup a, iAccessArea b", 1, strSQLWhere, "b.L_TID", UDBClient.DefColType.COL_LONG, TID, TID.Length, AreaCode);
            if ((byte)UDBClient.DefRsp.RSP_OK == retResult)
            {
                return 1;
            }

            if ((byte)UDBClient.DefRsp.RSP_NODATA == retResult)
            {
                ret = -1;
            }

            return ret;
        }


        /// <summary>
        /// Returns the index of the first checked row at or after nindex, or -1 when none remains,
        /// so a caller can pass the previous result plus one to step through every checked
        /// terminal. An nindex equal to the item count also gives -1, through the loop not running.
        /// </summary>
        private int GetNextCheckedTerminalItem(int nindex)
        {
            if (lsvTerminal.Items.Count < nindex)
            {
                return -1;
            }

            for (int i = nindex; i < lsvTerminal.Items.Count; i++)
            {
                if (lsvTerminal.Items[i].Checked)
                {
                    return i;
                }
            }

            return -1;
        }
    }
}
