/*
 * Reads user records and per-user fingerprint text from the database through a UDBClient and turns
 * them into datamodel objects. Each read binds, for every column, a value byte array, its capacity
 * and a 4-byte array that is read back as an Int32 length for text columns. The client writes into
 * these arrays and the code converts them afterward. GetUsers and GetUserFingerList call
 * dbFetchRead, then dbFetchGet until it returns nonzero, then dbFetchEnd; GetUser makes one
 * dbRecordRead. All but one overload use the shared SocketManager.UDBClient. When the server flag
 * encryptedUserinfo is 1, name, unique ID, password and remote PIN are decrypted with Seed256
 * before the objects are returned.
 */
using System;
using System.Collections.Generic;
using System.Text;
using dravalix.common;
using dravalix.datamodel;
using dravalix.socket.client;

using DefColType = dravalix.socket.client.UDBClient.DefColType;

namespace dravalix.socket
{
    using dravalix.common.crypto;

    public partial class DBFunction
    {
        /// <summary>
        /// Returns every tUser row as a User, in ascending L_ID order. The result is empty when
        /// dbFetchRead or the first dbFetchGet returns nonzero. Rows fetched before a failure are
        /// kept, and the fetch is ended on every path before returning.
        /// </summary>
        public Users GetUsers()
        {
            Users users = new Users();

            //Select 받을 자료 정의
            byte[] szLID = new byte[4];
            // Despite its name, this is the 4-byte indicator array for the L_ID column. Every
            // column pairs a value array with one such array.
            byte[] nchLName_L_ID = new byte[4];
            // The capacities here are passed to the client next to each array, so changing a size
            // changes how many bytes the client may write for that column. The name, unique ID and
            // password arrays hold 65 bytes each.
            byte[] szNameData = new byte[65];
            byte[] nchC_Name_L_ID = new byte[4];
            byte[] nchUnique_L_ID = new byte[4];
            byte[] szUniqueData = new byte[65];
            byte[] szLU_VOIPUsed = new byte[4];
            byte[] nchLU_VOIPUsed_L_ID = new byte[4];
            byte[] szLU_DoorOpen = new byte[4];
            byte[] nchLU_DoorOpen_L_ID = new byte[4];
            byte[] szLU_AutoAnswer = new byte[4];
            byte[] nchLU_AutoAnswer_L_ID = new byte[4];
            byte[] szLU_EnableMeta1 = new byte[4];
            byte[] nchLU_EnableMeta1_L_ID = new byte[4];
            byte[] szLU_RingCount1 = new byte[4];
            byte[] nchLU_RingCount1_L_ID = new byte[4];
            byte[] nchC_LoginID1_L_ID = new byte[4];
            // The VoIP login ID array holds 20 bytes and the SIP address 36. Both are text columns
            // whose returned length comes from their indicator arrays.
            byte[] szLoginIdData1 = new byte[20];
            byte[] nchC_SipAddr1_L_ID = new byte[4];
            byte[] szSipAddrData1 = new byte[36];
            byte[] szLUType = new byte[4];
            byte[] nchLUType_L_ID = new byte[4];
            byte[] nchC_Regdate_L_ID = new byte[4];
            // RegDate (15 bytes) and DateLimit (17 bytes) are fixed CHAR columns, still sliced by
            // the length the client reports.
            byte[] szRegDate = new byte[15];
            byte[] szLU_OptDateLimit = new byte[4];
            byte[] nchLU_OptDateLimit_L_ID = new byte[4];
            byte[] nchC_DateLimit_L_ID = new byte[4];
            byte[] szDateLimit = new byte[17];
            byte[] szLU_AccessType = new byte[4];
            byte[] nchLU_AccessType_L_ID = new byte[4];
            byte[] nchC_Password_L_ID = new byte[4];
            byte[] szPasswordData = new byte[65];
            byte[] szLU_Identify = new byte[4];
            byte[] nchLU_Identify_L_ID = new byte[4];
            byte[] szLU_VerifyLevel = new byte[4];
            byte[] nchLU_VerifyLevel_L_ID = new byte[4];
            byte[] nchC_AccessGroupData_L_ID = new byte[4];
            // The access group and passback status arrays hold 5 bytes each.
            byte[] szAccessGroupData = new byte[5];

            byte[] nchC_PassbackStatus_L_ID = new byte[4];
            byte[] szC_PassbackStatus = new byte[5];
            byte[] szL_IsNotice = new byte[4];
            byte[] nchL_IsNotice_L_ID = new byte[4];
            byte[] szC_UserMessage = new byte[129];
            byte[] nchC_UserMessage_L_ID = new byte[4];
            // The remote PIN array holds 64 bytes, one less than the password array. The
            // decryption buffer below is 65 bytes for both.
            byte[] szC_RemotePW = new byte[64];
            byte[] nchC_RemotePW_L_ID = new byte[4];
            byte[] szL_LogonLocked = new byte[4];
            byte[] nchL_LogonLocked_L_ID = new byte[4];
            byte[] nchC_Notice_L_ID = new byte[4];
            byte[] szC_Notice = new byte[129];
            byte[] szL_ExceptPassback = new byte[4];
            byte[] nchL_ExceptPassback_L_ID = new byte[4];
            byte[] szLU_Partition = new byte[4];
            byte[] nchLU_Partition_L_ID = new byte[4];
            byte[] szFaceIdentify = new byte[4];
            byte[] nchL_FaceIdentify_L_ID = new byte[4];

            byte[] szIrisIdentify = new byte[4];
            byte[] nchL_IrisIdentify_L_ID = new byte[4];

            // Duress finger data is a long-binary column in a 10-byte array. Its indicator is
            // never read: all 10 bytes are copied into the User whatever length was returned.
            byte[] szB_DuressFinger = new byte[10];
            byte[] nchB_DuressFinger_L_ID = new byte[4];

            byte[] szL_AuthValue = new byte[4];
            byte[] nchL_AuthValue_L_ID = new byte[4];
            byte[] szL_RegServer = new byte[4];
            byte[] nchL_RegServer_L_ID = new byte[4];

            // The condition has no placeholders, so the call returns the literal text. The client
            // receives it as the select condition and returns rows ordered by L_ID.
            string strSelCondtion = string.Format("order by L_ID");

            // Opens a fetch on tUser. The count 32 must match the number of five-argument groups
            // that follow: name, type, value array, capacity, indicator. Adding or removing a
            // column means changing both the count and the group list. A return of 0 lets the read
            // loop start; any other value skips it.
            byte nRet = SocketManager.UDBClient.dbFetchRead("tUser", 32, strSelCondtion,
                //ID
                "L_ID", DefColType.COL_LONG, szLID, szLID.Length, nchLName_L_ID,
                //이름
                "C_Name", DefColType.COL_VCHAR, szNameData, szNameData.Length, nchC_Name_L_ID,
                //고유ID
                "C_Unique", DefColType.COL_VCHAR, szUniqueData, szUniqueData.Length, nchUnique_L_ID,
                //VoIP 사용
                "L_VOIPUsed", DefColType.COL_LONG, szLU_VOIPUsed, szLU_VOIPUsed.Length,
                nchLU_VOIPUsed_L_ID,
                //자동 도어 오픈
                "L_DoorOpen", DefColType.COL_LONG, szLU_DoorOpen, szLU_DoorOpen.Length,
                nchLU_DoorOpen_L_ID,
                //자동 응답
                "L_AutoAnswer", DefColType.COL_LONG, szLU_AutoAnswer, szLU_AutoAnswer.Length,
                nchLU_AutoAnswer_L_ID,
                //거는 쪽 EnableMeta1
                "L_EnableMeta1", DefColType.COL_LONG, szLU_EnableMeta1, szLU_EnableMeta1.Length,
                nchLU_EnableMeta1_L_ID,
                //거는 전화 번호 카운터
                "L_RingCount1", DefColType.COL_LONG, szLU_RingCount1, szLU_RingCount1.Length,
                nchLU_RingCount1_L_ID,
                //VoIP 폰 번호
                "C_LoginID1", DefColType.COL_VCHAR, szLoginIdData1, szLoginIdData1.Length,
                nchC_LoginID1_L_ID,
                //VoIP IP
                "C_SipAddr1", DefColType.COL_VCHAR, szSipAddrData1, szSipAddrData1.Length,
                nchC_SipAddr1_L_ID,
                //일반, 보안일반, 관리자, 법원, 설치자
                "L_Type", DefColType.COL_LONG, szLUType, szLUType.Length, nchLUType_L_ID,
                //등록일시
                "C_Regdate", DefColType.COL_CHAR, szRegDate, szRegDate.Length, nchC_Regdate_L_ID,
                //유효일수 지정
                "L_OptDateLimit", DefColType.COL_LONG, szLU_OptDateLimit, szLU_OptDateLimit.Length, nchLU_OptDateLimit_L_ID,
                //유효일시
                "C_DateLimit", DefColType.COL_CHAR, szDateLimit, szDateLimit.Length, nchC_DateLimit_L_ID,
                //인증모드 설정 : 전체(0)-> 지문카드, 지문암호 / 0이 아니면 각 비트되어있는거.
                "L_AccessType", DefColType.COL_LONG, szLU_AccessType, szLU_AccessType.Length, nchLU_AccessType_L_ID,
                //PIN
                "C_Password", DefColType.COL_VCHAR, szPasswordData, szPasswordData.Length, nchC_Password_L_ID,
                //0대기 1:등록 2:변경 3:삭제
                "L_Identify", DefColType.COL_LONG, szLU_Identify, szLU_Identify.Length, nchLU_Identify_L_ID,
                //출입권한의 일치 Level 안쓰는 필드, null
                "L_VerifyLevel", DefColType.COL_LONG, szLU_VerifyLevel, szLU_VerifyLevel.Length, nchLU_VerifyLevel_L_ID,
                //접근 정보설정
                "C_AccessGroup", DefColType.COL_CHAR, szAccessGroupData, szAccessGroupData.Length, nchC_AccessGroupData_L_ID,
                //안티패스백 상태
                "C_PassbackStatus", DefColType.COL_CHAR, szC_PassbackStatus, szC_PassbackStatus.Length, nchC_PassbackStatus_L_ID,
                //TTS 공지 여부
                "L_IsNotice", DefColType.COL_LONG, szL_IsNotice, szL_IsNotice.Length, nchL_IsNotice_L_ID,
                //TTS 공지 메세지
                "C_UserMessage", DefColType.COL_VCHAR, szC_UserMessage, szC_UserMessage.Length, nchC_UserMessage_L_ID,
                //리모트 설정 PIN
                "C_RemotePW", DefColType.COL_VCHAR, szC_RemotePW, szC_RemotePW.Length, nchC_RemotePW_L_ID,
                //크리덴셜 검증수 초과(등록창에서 수동으로 바꿔줌 0:Not Lock 1:Lock)
                "L_LogonLocked", DefColType.COL_LONG, szL_LogonLocked, szL_LogonLocked.Length, nchL_LogonLocked_L_ID,
                //등록창에서 입력한 공지 메세지 
                "C_Notice", DefColType.COL_VCHAR, szC_Notice, szC_Notice.Length, nchC_Notice_L_ID,
                //Contorl 설정에 있는 antipasback except 설정 체크하면 1 아니면 0
                "L_ExceptPassback", DefColType.COL_LONG, szL_ExceptPassback, szL_ExceptPassback.Length, nchL_ExceptPassback_L_ID,
                //사용자 분류정보
                "L_Partition", DefColType.COL_LONG, szLU_Partition, szLU_Partition.Length, nchLU_Partition_L_ID,
                //안면인증 식별정보
                "L_FaceIdentify", DefColType.COL_LONG, szFaceIdentify, szFaceIdentify.Length, nchL_FaceIdentify_L_ID,
                //홍체인증 식별정보
                "L_IrisIdentify", DefColType.COL_LONG, szIrisIdentify, szIrisIdentify.Length, nchL_IrisIdentify_L_ID,
                //강제 인증 지문
                "B_DuressFinger", DefColType.COL_LVBINARY, szB_DuressFinger, szB_DuressFinger.Length, nchB_DuressFinger_L_ID,
                //인덱스 확장번호
                "L_AuthValue", DefColType.COL_LONG, szL_AuthValue, szL_AuthValue.Length, nchL_AuthValue_L_ID,
                //동행 처리를 위한 처리 서버 코드
                "L_RegServer", DefColType.COL_LONG, szL_RegServer, szL_RegServer.Length, nchL_RegServer_L_ID
                );

            // The loop runs only while the previous call returned 0. The first nonzero code from
            // dbFetchGet ends it.
            while (nRet == 0)
            {
                // Each call overwrites the bound buffers of non-NULL columns, so values must be
                // copied out of them before the next call, and the duress buffer is cleared first.
                System.Array.Clear(szB_DuressFinger, 0, szB_DuressFinger.Length);
                // Fills the bound arrays with the next row. A return of 0 means a row is ready to
                // convert.
                nRet = SocketManager.UDBClient.dbFetchGet();
                if (nRet == 0)
                {
                    // A fresh User per row, so earlier entries in the collection are not
                    // overwritten by later rows.
                    dravalix.datamodel.User item = new dravalix.datamodel.User();
                    // Integer columns are read as Int32 from offset 0 in the machine's byte order.
                    item.ID = BitConverter.ToInt32(szLID, 0);
                    // The text length comes from the column's indicator. For example, a 5-byte
                    // name leaves 5 in nchC_Name_L_ID, and bytes 0 to 4 of szNameData are
                    // converted.
                    item.Name = Common.GetString(szNameData, 0, BitConverter.ToInt32(nchC_Name_L_ID, 0));
                    item.Unique = Common.GetString(szUniqueData, 0, BitConverter.ToInt32(nchUnique_L_ID, 0));
                    item.Type = BitConverter.ToInt32(szLUType, 0);
                    item.RegDate = Common.GetString(szRegDate, 0, BitConverter.ToInt32(nchC_Regdate_L_ID, 0));
                    item.OptDateLimit = BitConverter.ToInt32(szLU_OptDateLimit, 0);
                    item.DateLimit = Common.GetString(szDateLimit, 0, BitConverter.ToInt32(nchC_DateLimit_L_ID, 0));
                    item.AccessType = BitConverter.ToInt32(szLU_AccessType, 0);
                    // Password and remote PIN text are trimmed here, before any decryption, so the
                    // trimmed stored text is what gets decrypted.
                    item.Password = Common.GetString(szPasswordData, 0, BitConverter.ToInt32(nchC_Password_L_ID, 0)).Trim();
                    item.Identify = BitConverter.ToInt32(szLU_Identify, 0);
                    item.VerifyLevel = BitConverter.ToInt32(szLU_VerifyLevel, 0);
                    item.AccessGroup = Common.GetString(szAccessGroupData, 0, BitConverter.ToInt32(nchC_AccessGroupData_L_ID, 0));
                    item.PassbackStatus = Common.GetString(szC_PassbackStatus, 0, BitConverter.ToInt32(nchC_PassbackStatus_L_ID, 0));

                    item.IsNotice = BitConverter.ToInt32(szL_IsNotice, 0);
                    item.UserMessage = Common.GetString(szC_UserMessage, 0, BitConverter.ToInt32(nchC_UserMessage_L_ID, 0));
                    item.RemotePW = Common.GetString(szC_RemotePW, 0, BitConverter.ToInt32(nchC_RemotePW_L_ID, 0)).Trim();
                    item.LogonLocked = BitConverter.ToInt32(szL_LogonLocked, 0);
                    item.Notice = Common.GetString(szC_Notice, 0, BitConverter.ToInt32(nchC_Notice_L_ID, 0));
                    item.ExceptPassback = BitConverter.ToInt32(szL_ExceptPassback, 0);
                    item.Partition = BitConverter.ToInt32(szLU_Partition, 0);
                    item.FaceIdentify = BitConverter.ToInt32(szFaceIdentify, 0);
                    item.IrisIdentify = BitConverter.ToInt32(szIrisIdentify, 0);

                    // Clone gives each User its own 10-byte array. Assigning szB_DuressFinger
                    // directly would make every User share one array holding the last row fetched.
                    item.DuressFinger = (byte[])szB_DuressFinger.Clone();

                    // VoIP settings go into a separate UserVoipInfo object attached to the user,
                    // not onto the User itself.
                    item.UserVoip = new UserVoipInfo();
                    item.UserVoip.Voipused = BitConverter.ToInt32(szLU_VOIPUsed, 0);
                    item.UserVoip.Dooropen = BitConverter.ToInt32(szLU_DoorOpen, 0);
                    item.UserVoip.Autoanswer = BitConverter.ToInt32(szLU_AutoAnswer, 0);
                    item.UserVoip.EnableMeta1 = BitConverter.ToInt32(szLU_EnableMeta1, 0);
                    item.UserVoip.Ringcount1 = BitConverter.ToInt32(szLU_RingCount1, 0);
                    item.UserVoip.Loginid1 = Common.GetString(szLoginIdData1, 0, BitConverter.ToInt32(nchC_LoginID1_L_ID, 0));
                    item.UserVoip.Sipaddr1 = Common.GetString(szSipAddrData1, 0, BitConverter.ToInt32(nchC_SipAddr1_L_ID, 0));

                    // AuthValue and RegServer are read as the last two of the 32 bound columns.
                    item.AuthValue = BitConverter.ToInt32(szL_AuthValue, 0);
                    item.RegServer = BitConverter.ToInt32(szL_RegServer, 0);

                    // Only the value 1 turns on decryption; any other value leaves the four text
                    // fields as stored.
                    if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                    {
                        // The decrypted bytes are written into this 65-byte array, and the string
                        // is rebuilt from it afterward.
                        byte[] decryptedStr = new byte[65];
                        Seed256.RNativeAPI_DecrytoString(decryptedStr, item.Name);
                        // GetString is called without a length here. The Replace on the next line
                        // removes NUL characters left in the converted text.
                        item.Name = Common.GetString(decryptedStr);
                        item.Name = item.Name.Replace("\0", "");

                        // Clearing between fields ensures that bytes from a longer earlier
                        // plaintext cannot linger after a shorter one. Only zeros then trail the
                        // new text, and the Replace strips them.
                        System.Array.Clear(decryptedStr, 0, decryptedStr.Length);
                        Seed256.RNativeAPI_DecrytoString(decryptedStr, item.Unique);
                        item.Unique = Common.GetString(decryptedStr);
                        item.Unique = item.Unique.Replace("\0", "");

                        System.Array.Clear(decryptedStr, 0, decryptedStr.Length);
                        // The password is decrypted from the already-trimmed text produced above.
                        Seed256.RNativeAPI_DecrytoString(decryptedStr, item.Password);
                        item.Password = Common.GetString(decryptedStr);
                        item.Password = item.Password.Replace("\0", "");

                        System.Array.Clear(decryptedStr, 0, decryptedStr.Length);
                        Seed256.RNativeAPI_DecrytoString(decryptedStr, item.RemotePW);
                        item.RemotePW = Common.GetString(decryptedStr);
                        item.RemotePW = item.RemotePW.Replace("\0", "");
                    }
                    // Rows are added in fetch order, which follows the L_ID ordering of the
                    // select.
                    users.Add(item);
                }
                else if (nRet != 1)
                {
                    // Logged for any nonzero code other than 1 inside the loop. Since nRet is no
                    // longer 0, the loop then ends.
                    log.Error("[R:tUser] Fail to Select user Item.!!!");
                }
            }
            // A second check after the loop logs when the final code equals RSP_ERROR. This also
            // covers a failed dbFetchRead, which never enters the loop.
            if (nRet == (byte)UDBClient.DefRsp.RSP_ERROR)
            {
                log.Error("[R:tUser] Fail to Select user Item.!!!");
            }
            // Called whatever the outcome, including when dbFetchRead itself returned nonzero, so
            // the shared client's fetch is always ended.
            SocketManager.UDBClient.dbFetchEnd();
            return users;
        }
        /// <summary>
        /// Reads the single tUser row whose L_ID equals uid and returns it as a User. Returns null
        /// when the read code is nonzero, logging only when that code is not 1. This read binds 33
        /// columns, adding L_Blacklist to the 32 used by GetUsers.
        /// </summary>
        public dravalix.datamodel.User GetUser(int uid)
        {
            // Stays null unless the read returns 0.
            dravalix.datamodel.User user = null;
            //Select 받을 자료 정의
            byte[] szLID = new byte[4];
            // Indicator array for L_ID, named as in GetUsers. All buffers below mirror GetUsers
            // except the blacklist pair.
            byte[] nchLName_L_ID = new byte[4];
            byte[] szNameData = new byte[65];
            byte[] nchC_Name_L_ID = new byte[4];
            byte[] nchUnique_L_ID = new byte[4];
            byte[] szUniqueData = new byte[65];
            byte[] szLU_VOIPUsed = new byte[4];
            byte[] nchLU_VOIPUsed_L_ID = new byte[4];
            byte[] szLU_DoorOpen = new byte[4];
            byte[] nchLU_DoorOpen_L_ID = new byte[4];
            byte[] szLU_AutoAnswer = new byte[4];
            byte[] nchLU_AutoAnswer_L_ID = new byte[4];
            byte[] szLU_EnableMeta1 = new byte[4];
            byte[] nchLU_EnableMeta1_L_ID = new byte[4];
            byte[] szLU_RingCount1 = new byte[4];
            byte[] nchLU_RingCount1_L_ID = new byte[4];
            byte[] nchC_LoginID1_L_ID = new byte[4];
            byte[] szLoginIdData1 = new byte[20];
            byte[] nchC_SipAddr1_L_ID = new byte[4];
            byte[] szSipAddrData1 = new byte[36];
            byte[] szLUType = new byte[4];
            byte[] nchLUType_L_ID = new byte[4];
            byte[] nchC_Regdate_L_ID = new byte[4];
            byte[] szRegDate = new byte[15];
            byte[] szLU_OptDateLimit = new byte[4];
            byte[] nchLU_OptDateLimit_L_ID = new byte[4];
            byte[] nchC_DateLimit_L_ID = new byte[4];
            byte[] szDateLimit = new byte[17];
            byte[] szLU_AccessType = new byte[4];
            byte[] nchLU_AccessType_L_ID = new byte[4];
            byte[] nchC_Password_L_ID = new byte[4];
            byte[] szPasswordData = new byte[65];
            byte[] szLU_Identify = new byte[4];
            byte[] nchLU_Identify_L_ID = new byte[4];
            byte[] szLU_VerifyLevel = new byte[4];
            byte[] nchLU_VerifyLevel_L_ID = new byte[4];
            byte[] nchC_AccessGroupData_L_ID = new byte[4];
            byte[] szAccessGroupData = new byte[5];
            byte[] nchC_PassbackStatus_L_ID = new byte[4];
            byte[] szC_PassbackStatus = new byte[5];
            byte[] szL_IsNotice = new byte[4];
            byte[] nchL_IsNotice_L_ID = new byte[4];
            byte[] szC_UserMessage = new byte[129];
            byte[] nchC_UserMessage_L_ID = new byte[4];
            // The remote PIN array holds 64 bytes here too, while decryption below still uses a
            // 65-byte output array.
            byte[] szC_RemotePW = new byte[64];
            byte[] nchC_RemotePW_L_ID = new byte[4];
            byte[] szL_LogonLocked = new byte[4];
            byte[] nchL_LogonLocked_L_ID = new byte[4];
            byte[] nchC_Notice_L_ID = new byte[4];
            byte[] szC_Notice = new byte[129];
            byte[] szL_ExceptPassback = new byte[4];
            byte[] nchL_ExceptPassback_L_ID = new byte[4];
            byte[] szLU_Partition = new byte[4];
            byte[] nchLU_Partition_L_ID = new byte[4];
            byte[] szFaceIdentify = new byte[4];
            byte[] nchL_FaceIdentify_L_ID = new byte[4];
            byte[] szIrisIdentify = new byte[4];
            byte[] nchL_IrisIdentify_L_ID = new byte[4];
            // Duress finger data occupies a 10-byte long-binary array. As in GetUsers, its
            // indicator is not read.
            byte[] szB_DuressFinger = new byte[10];
            byte[] nchB_DuressFinger_L_ID = new byte[4];

            byte[] szL_AuthValue = new byte[4];
            byte[] nchL_AuthValue_L_ID = new byte[4];
            
            byte[] szL_RegServer = new byte[4];
            byte[] nchL_RegServer_L_ID = new byte[4];

            // The L_Blacklist column is bound only in this single-user read, so users from
            // GetUsers never have Blacklist filled from the database.
            byte[] szL_Blacklist = new byte[4];
            byte[] nchL_Blacklist = new byte[4];

            // The where clause is built from the integer uid, so the condition always has the form
            // where L_ID = number.
            string strWhCondtion = string.Format(" where L_ID = {0}", uid);
           
            // Reads one record with 33 column groups. The count must equal the number of
            // five-argument groups, so adding a column means changing both.
            byte nRet = SocketManager.UDBClient.dbRecordRead("tUser", 33, strWhCondtion,
                //ID
                "L_ID", DefColType.COL_LONG, szLID, szLID.Length, nchLName_L_ID,
                //이름
                "C_Name", DefColType.COL_VCHAR, szNameData, szNameData.Length, nchC_Name_L_ID,
                //고유ID
                "C_Unique", DefColType.COL_VCHAR, szUniqueData, szUniqueData.Length, nchUnique_L_ID,
                //VoIP 사언ㅇ
                "L_VOIPUsed", DefColType.COL_LONG, szLU_VOIPUsed, szLU_VOIPUsed.Length,    
                nchLU_VOIPUsed_L_ID,
                //자동 도어 오픈
                "L_DoorOpen", DefColType.COL_LONG, szLU_DoorOpen, szLU_DoorOpen.Length,
                nchLU_DoorOpen_L_ID,
                //자동 응답
                "L_AutoAnswer", DefColType.COL_LONG, szLU_AutoAnswer, szLU_AutoAnswer.Length,
                nchLU_AutoAnswer_L_ID,
                //거는 쪽 EnableMeta1
                "L_EnableMeta1", DefColType.COL_LONG, szLU_EnableMeta1, szLU_EnableMeta1.Length,
                nchLU_EnableMeta1_L_ID,
                //거는 전화 번호 카운터
                "L_RingCount1", DefColType.COL_LONG, szLU_RingCount1, szLU_RingCount1.Length,
                nchLU_RingCount1_L_ID,
                //VoIP 폰 번호
                "C_LoginID1", DefColType.COL_VCHAR, szLoginIdData1, szLoginIdData1.Length,
                nchC_LoginID1_L_ID,
                //VoIP IP
                "C_SipAddr1", DefColType.COL_VCHAR, szSipAddrData1, szSipAddrData1.Length,
                nchC_SipAddr1_L_ID,
                //일반, 보안일반, 관리자, 법원, 설치자
                "L_Type", DefColType.COL_LONG, szLUType, szLUType.Length, nchLUType_L_ID,
                //등록일시
                "C_Regdate", DefColType.COL_CHAR, szRegDate, szRegDate.Length, nchC_Regdate_L_ID,
                //유효일수 지정
                "L_OptDateLimit", DefColType.COL_LONG, szLU_OptDateLimit, szLU_OptDateLimit.Length, nchLU_OptDateLimit_L_ID,
                //유효일시
                "C_DateLimit", DefColType.COL_CHAR, szDateLimit, szDateLimit.Length, nchC_DateLimit_L_ID,
                //인증모드 설정 : 전체(0)-> 지문카드, 지문암호 / 0이 아니면 각 비트되어있는거.
                "L_AccessType", DefColType.COL_LONG, szLU_AccessType, szLU_AccessType.Length, nchLU_AccessType_L_ID,
                //PIN
                "C_Password", DefColType.COL_VCHAR, szPasswordData, szPasswordData.Length, nchC_Password_L_ID,
                //0대기 1:등록 2:변경 3:삭제
                "L_Identify", DefColType.COL_LONG, szLU_Identify, szLU_Identify.Length, nchLU_Identify_L_ID,
                //출입권한의 일치 Level 안쓰는 필드, null
                "L_VerifyLevel", DefColType.COL_LONG, szLU_VerifyLevel, szLU_VerifyLevel.Length, nchLU_VerifyLevel_L_ID,
                //접근 정보설정
                "C_AccessGroup", DefColType.COL_CHAR, szAccessGroupData, szAccessGroupData.Length, nchC_AccessGroupData_L_ID,
                //안티패스백 상태
                "C_PassbackStatus", DefColType.COL_CHAR, szC_PassbackStatus, szC_PassbackStatus.Length, nchC_PassbackStatus_L_ID,
                //TTS 공지 여부
                "L_IsNotice", DefColType.COL_LONG, szL_IsNotice, szL_IsNotice.Length, nchL_IsNotice_L_ID,
                //TTS 공지 메세지
                "C_UserMessage", DefColType.COL_VCHAR, szC_UserMessage, szC_UserMessage.Length, nchC_UserMessage_L_ID,
                //리모트 설정 PIN
                "C_RemotePW", DefColType.COL_VCHAR, szC_RemotePW, szC_RemotePW.Length, nchC_RemotePW_L_ID,
                //크리덴셜 검증수 초과(등록창에서 수동으로 바꿔줌 0:Not Lock 1:Lock)
                "L_LogonLocked", DefColType.COL_LONG, szL_LogonLocked, szL_LogonLocked.Length, nchL_LogonLocked_L_ID,
                //등록창에서 입력한 공지 메세지 
                "C_Notice", DefColType.COL_VCHAR, szC_Notice, szC_Notice.Length, nchC_Notice_L_ID,
                //Contorl 설정에 있는 antipasback except 설정 체크하면 1 아니면 0
                "L_ExceptPassback", DefColType.COL_LONG, szL_ExceptPassback, szL_ExceptPassback.Length, nchL_ExceptPassback_L_ID,
                //사용자 분류정보
                "L_Partition", DefColType.COL_LONG, szLU_Partition, szLU_Partition.Length, nchLU_Partition_L_ID,
                //안면인증 식별정보
                "L_FaceIdentify", DefColType.COL_LONG, szFaceIdentify, szFaceIdentify.Length, nchL_FaceIdentify_L_ID,
                //홍체인증 식별정보
                "L_IrisIdentify", DefColType.COL_LONG, szIrisIdentify, szIrisIdentify.Length, nchL_IrisIdentify_L_ID,
                //강제 인증 지문
                "B_DuressFinger", DefColType.COL_LVBINARY, szB_DuressFinger, szB_DuressFinger.Length, nchB_DuressFinger_L_ID,
                //인덱스 확장번호
                "L_AuthValue", DefColType.COL_LONG, szL_AuthValue, szL_AuthValue.Length, nchL_AuthValue_L_ID,
                //동행 처리를 위한 처리 서버 코드
                "L_RegServer", DefColType.COL_LONG, szL_RegServer, szL_RegServer.Length, nchL_RegServer_L_ID,
                //black list
                "L_Blacklist", DefColType.COL_LONG, szL_Blacklist, szL_Blacklist.Length, nchL_Blacklist
                );
            // A return of 0 means the bound arrays hold the requested row.
            if (nRet == 0)
            {
                user = new dravalix.datamodel.User();
                user.ID = BitConverter.ToInt32(szLID, 0);
                // Text fields are sliced by the lengths in their indicator arrays, exactly as in
                // GetUsers.
                user.Name = Common.GetString(szNameData, 0, BitConverter.ToInt32(nchC_Name_L_ID, 0));
                user.Unique = Common.GetString(szUniqueData, 0, BitConverter.ToInt32(nchUnique_L_ID, 0));
                user.Type = BitConverter.ToInt32(szLUType, 0);
                user.RegDate = Common.GetString(szRegDate, 0, BitConverter.ToInt32(nchC_Regdate_L_ID, 0));
                user.OptDateLimit = BitConverter.ToInt32(szLU_OptDateLimit, 0);
                user.DateLimit = Common.GetString(szDateLimit, 0, BitConverter.ToInt32(nchC_DateLimit_L_ID, 0));
                user.AccessType = BitConverter.ToInt32(szLU_AccessType, 0);
                // The password is trimmed before the decryption step below, as in GetUsers.
                user.Password = Common.GetString(szPasswordData, 0, BitConverter.ToInt32(nchC_Password_L_ID, 0)).Trim();
                user.Identify = BitConverter.ToInt32(szLU_Identify, 0);
                user.VerifyLevel = BitConverter.ToInt32(szLU_VerifyLevel, 0);
                user.AccessGroup = Common.GetString(szAccessGroupData, 0, BitConverter.ToInt32(nchC_AccessGroupData_L_ID, 0));
                user.PassbackStatus = Common.GetString(szC_PassbackStatus, 0, BitConverter.ToInt32(nchC_PassbackStatus_L_ID, 0));

                user.IsNotice = BitConverter.ToInt32(szL_IsNotice, 0);
                user.UserMessage = Common.GetString(szC_UserMessage, 0, BitConverter.ToInt32(nchC_UserMessage_L_ID, 0));
                user.RemotePW = Common.GetString(szC_RemotePW, 0, BitConverter.ToInt32(nchC_RemotePW_L_ID, 0)).Trim();
                user.LogonLocked = BitConverter.ToInt32(szL_LogonLocked, 0);
                user.Notice = Common.GetString(szC_Notice, 0, BitConverter.ToInt32(nchC_Notice_L_ID, 0));
                user.ExceptPassback = BitConverter.ToInt32(szL_ExceptPassback, 0);
                user.Partition = BitConverter.ToInt32(szLU_Partition, 0);
                user.FaceIdentify = BitConverter.ToInt32(szFaceIdentify, 0);
                user.IrisIdentify = BitConverter.ToInt32(szIrisIdentify, 0);

                // No copy is needed here: the array is local to this call and filled only once, so
                // the User can keep it.
                user.DuressFinger = szB_DuressFinger;

                // VoIP fields are grouped into their own UserVoipInfo object.
                user.UserVoip = new UserVoipInfo();
                user.UserVoip.Voipused = BitConverter.ToInt32(szLU_VOIPUsed, 0);
                user.UserVoip.Dooropen = BitConverter.ToInt32(szLU_DoorOpen, 0);
                user.UserVoip.Autoanswer = BitConverter.ToInt32(szLU_AutoAnswer, 0);
                user.UserVoip.EnableMeta1 = BitConverter.ToInt32(szLU_EnableMeta1, 0);
                user.UserVoip.Ringcount1 = BitConverter.ToInt32(szLU_RingCount1, 0);
                user.UserVoip.Loginid1 = Common.GetString(szLoginIdData1, 0, BitConverter.ToInt32(nchC_LoginID1_L_ID, 0));
                user.UserVoip.Sipaddr1 = Common.GetString(szSipAddrData1, 0, BitConverter.ToInt32(nchC_SipAddr1_L_ID, 0));

                user.AuthValue = BitConverter.ToInt32(szL_AuthValue, 0);
                user.RegServer = BitConverter.ToInt32(szL_RegServer, 0);
                // Blacklist is read from the 33rd bound column.
                user.Blacklist = BitConverter.ToInt32(szL_Blacklist, 0);

                // Same decryption as GetUsers, switched on only when encryptedUserinfo is 1.
                if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                {
                    // The output array is 65 bytes, and it is cleared between fields so text from
                    // a longer field cannot remain after a shorter one.
                    byte[] decryptedStr = new byte[65];
                    Seed256.RNativeAPI_DecrytoString(decryptedStr, user.Name);
                    user.Name = Common.GetString(decryptedStr);
                    user.Name = user.Name.Replace("\0", "");

                    // Clearing first leaves only zeros after the decrypted unique ID, and the
                    // Replace then removes them.
                    System.Array.Clear(decryptedStr, 0, decryptedStr.Length);
                    Seed256.RNativeAPI_DecrytoString(decryptedStr, user.Unique);
                    user.Unique = Common.GetString(decryptedStr);
                    user.Unique = user.Unique.Replace("\0", "");

                    System.Array.Clear(decryptedStr, 0, decryptedStr.Length);
                    // The remote PIN is decrypted next, after the output array is cleared again.
                    Seed256.RNativeAPI_DecrytoString(decryptedStr, user.Password);
                    user.Password = Common.GetString(decryptedStr);
                    user.Password = user.Password.Replace("\0", "");

                    System.Array.Clear(decryptedStr, 0, decryptedStr.Length);
                    Seed256.RNativeAPI_DecrytoString(decryptedStr, user.RemotePW);
                    user.RemotePW = Common.GetString(decryptedStr);
                    user.RemotePW = user.RemotePW.Replace("\0", "");
                }
                // Returns the filled user as soon as the row is converted.
                return user;
            }
            else if (nRet != 1)
            {
                // A return code of 1 is not logged. Every other nonzero code is logged, and both
                // cases fall through to return null.
                log.Error("[R:tUser] Fail to Select user Item.!!!");
            }
            // Callers get null both when the code is 1 and when the read failed, so they cannot
            // tell the two apart from the result.
            return null;
        }

        /// <summary>
        /// Convenience overload that reads through the shared SocketManager.UDBClient.
        /// </summary>
        public List<UserFinger> GetUserFingerList()
        {
            return GetUserFingerList(SocketManager.UDBClient);
        }

        /// <summary>
        /// Returns every iUserFinger row, ordered by L_UID, as UserFinger objects read through the
        /// given client. The fetch is opened and ended on that same client, so a caller can use a
        /// connection other than the shared one. The list is empty when the first call returns
        /// nonzero.
        /// </summary>
        public List<UserFinger> GetUserFingerList(UDBClient udbClient)
        {
            List<UserFinger> users = new List<UserFinger>();

            //Select 받을 자료 정의
            byte[] szUID = new byte[4];
            // Holds the L_isWideChar column, copied into IsWideChar as an Int32.
            byte[] szUID_WideChar = new byte[4];
            // Fingerprint text is read into a 20001-byte long-binary array that is reused for
            // every row.
            byte[] szUID_textFIR = new byte[20001];
            byte[] nchUID_textFIR_L_ID = new byte[4];
            // Both integer columns are bound to this one indicator array. Only the FIR indicator
            // is read afterward.
            byte[] nchUID_L_ID = new byte[4];

            // Three column groups follow, matching the count 3.
            byte nRet = udbClient.dbFetchRead("iUserFinger", 3, "order by L_UID",
                //ID
                "L_UID", DefColType.COL_LONG, szUID, szUID.Length, nchUID_L_ID,
               //isWideChar
                "L_isWideChar", DefColType.COL_LONG, szUID_WideChar, szUID_WideChar.Length, nchUID_L_ID,
                //B_textFIR
                "B_textFIR", DefColType.COL_LVBINARY, szUID_textFIR, szUID_textFIR.Length, nchUID_textFIR_L_ID);

            while (nRet == 0)
            {
                // Clearing before each fetch stops bytes from a longer earlier FIR from remaining
                // in the reused array.
                System.Array.Clear(szUID_textFIR, 0, szUID_textFIR.Length);
                // Fills the three bound arrays with the next row. A return of 0 means a row is
                // ready to convert.
                nRet = udbClient.dbFetchGet();
                if (nRet == 0)
                {
                    UserFinger item = new UserFinger();
                    item.ID = BitConverter.ToInt32(szUID, 0);
                    item.IsWideChar = BitConverter.ToInt32(szUID_WideChar, 0);
                    // The FIR text length comes from nchUID_textFIR_L_ID. For example, an
                    // indicator of 812 converts bytes 0 to 811.
                    item.strTextFIR = Common.GetString(szUID_textFIR, 0, BitConverter.ToInt32(nchUID_textFIR_L_ID, 0));
                    users.Add(item);
                }
            }
            // No log is written inside the loop. Only a final code equal to RSP_ERROR is logged,
            // and other nonzero codes end the read silently.
            if (nRet == (byte)UDBClient.DefRsp.RSP_ERROR)
            {
                log.Error("[R:iUserFinger] Fail to get User Finger List.!!!");
            }
            // Ends the fetch on the passed client on every path, even when dbFetchRead failed.
            udbClient.dbFetchEnd();
            // Rows read before any failure are returned, in L_UID order.
            return users;
        }
    }
}
