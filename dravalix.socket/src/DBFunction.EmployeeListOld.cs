namespace dravalix.socket
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using dravalix.datamodel;
    using dravalix.socket.client;
    using dravalix.common;
    using UNIONCOMM.SDK.UCBioBSP;

    public partial class DBFunction
    {
        /// <summary>
        /// Loads every user of type 0 visible to the logged-on manager into usrs and emps, one pair
        /// per fetched row. Both lists receive their entries in the same order, so index i in usrs
        /// and emps describes the same person.
        /// </summary>
        public void GetEmployeeListEx_Old(dravalix.datamodel.Users usrs, dravalix.datamodel.Employees emps, UDBClient udbClient)
        {
            if (usrs == null)
            {
                usrs = new dravalix.datamodel.Users();
            }
            if (emps == null)
            {
                emps = new dravalix.datamodel.Employees();
            }
            byte[] dst = new byte[4];
            byte[] buffer3 = new byte[65];
            byte[] buffer4 = new byte[4];
            byte[] buffer5 = new byte[65];
            byte[] buffer6 = new byte[4];
            byte[] buffer7 = new byte[5];
            byte[] buffer8 = new byte[4];
            byte[] buffer9 = new byte[4];
            byte[] buffer10 = new byte[4];
            byte[] buffer11 = new byte[15];
            byte[] buffer12 = new byte[4];
            byte[] buffer13 = new byte[4];
            byte[] buffer14 = new byte[4];
            byte[] buffer15 = new byte[17];
            byte[] buffer16 = new byte[4];
            byte[] buffer17 = new byte[4];
            byte[] buffer18 = new byte[4];
            byte[] buffer19 = new byte[4];
            byte[] buffer20 = new byte[4];
            byte[] buffer21 = new byte[4];
            byte[] buffer22 = new byte[4];
            byte[] buffer23 = new byte[4];
            byte[] buffer24 = new byte[4];
            byte[] buffer25 = new byte[4];
            byte[] buffer26 = new byte[4];
            byte[] buffer27 = new byte[20];
            byte[] buffer28 = new byte[4];
            byte[] buffer29 = new byte[36];
            byte[] buffer30 = new byte[4];
            byte[] buffer31 = new byte[4];
            byte[] buffer32 = new byte[4];
            byte[] buffer33 = new byte[4];
            byte[] buffer34 = new byte[4];
            byte[] buffer35 = new byte[4];
            byte[] buffer36 = new byte[4];
            byte[] buffer37 = new byte[65];
            byte[] buffer38 = new byte[4];
            byte[] buffer39 = new byte[4];
            byte[] buffer40 = new byte[4];
            byte[] buffer41 = new byte[4];
            byte[] buffer42 = new byte[4];
            byte[] buffer43 = new byte[5];
            byte[] buffer44 = new byte[4];
            byte[] buffer47 = new byte[4];
            byte[] buffer48 = new byte[4];
            byte[] buffer49 = new byte[4];
            byte[] buffer50 = new byte[4];
            byte[] buffer51 = new byte[129];
            byte[] buffer52 = new byte[4];
            byte[] buffer53 = new byte[129];
            byte[] buffer54 = new byte[4];
            byte[] buffer55 = new byte[4];
            byte[] buffer56 = new byte[4];
            byte[] buffer57 = new byte[64];
            byte[] buffer58 = new byte[4];
            byte[] buffer59 = new byte[4];
            byte[] buffer61 = new byte[4];
            byte[] buffer65 = new byte[20001];
            byte[] buffer66 = new byte[4];
            byte[] buffer69 = new byte[4];
            byte[] buffer70 = new byte[4];
            byte[] buffer71 = new byte[4];
            byte[] buffer72 = new byte[4];
            byte[] buffer73 = new byte[80000];
            byte[] buffer74 = new byte[4];
            byte[] buffer75 = new byte[80000];
            byte[] buffer76 = new byte[4];
            byte[] buffer77 = new byte[9];
            byte[] buffer78 = new byte[4];
            byte[] buffer79 = new byte[9];
            byte[] buffer80 = new byte[4];
            byte[] buffer81 = new byte[31];
            byte[] buffer82 = new byte[4];
            byte[] buffer83 = new byte[31];
            byte[] buffer84 = new byte[4];
            byte[] buffer85 = new byte[31];
            byte[] buffer86 = new byte[4];
            byte[] buffer87 = new byte[5];
            byte[] buffer88 = new byte[4];
            byte[] buffer89 = new byte[5];
            byte[] buffer90 = new byte[4];
            byte[] buffer91 = new byte[5];
            byte[] buffer92 = new byte[4];
            byte[] buffer93 = new byte[5];
            byte[] buffer94 = new byte[4];
            byte[] buffer95 = new byte[256];
            byte[] buffer96 = new byte[4];
            byte[] buffer97 = new byte[256];
            byte[] buffer98 = new byte[4];
            byte[] buffer99 = new byte[256];
            byte[] buffer100 = new byte[4];
            byte[] buffer101 = new byte[256];
            byte[] buffer102 = new byte[4];
            byte[] buffer103 = new byte[10];
            byte[] buffer104 = new byte[4];
            byte[] buffer105 = new byte[4];
            byte[] buffer106 = new byte[4];
            byte[] buffer107 = new byte[4];
            byte[] buffer108 = new byte[4];
            byte[] buffer109 = new byte[4];
            string str = "";
            string str2 = "";
            // mgrScope 2 restricts only by user type. Scope 1 adds an office filter. Any other
            // value filters by both office and post.
            if (SystemConfig.LogonInfo.auth.mgrScope == 2)
            {
                str = string.Format(" where a.L_Type = {0}", 0);
                str2 = string.Format(" where a.L_Type = {0} and a.L_ID = b.L_UID ", 0);
            }
            else if (SystemConfig.LogonInfo.auth.mgrScope == 1)
            {
                // Single quotes are doubled because the office name is placed inside a quoted SQL
                // literal. For example, O'Neil becomes O''Neil.
                string office = (SystemConfig.LogonInfo.cOffice ?? string.Empty).Replace("'", "''");
                // Rows match if their office equals either the literal "****" or the manager's own
                // office.
                str = string.Format(" where a.L_Type = {0} and (b.C_Office = '{1}' or b.C_Office = '{2}') ", 0, "****", office);
                str2 = string.Format(" where a.L_Type = {0} and a.L_ID = b.L_UID  and (b.C_Office = '{1}' or b.C_Office = '{2}') ", 0, "****", office);
            }
            else
            {
                string office = (SystemConfig.LogonInfo.cOffice ?? string.Empty).Replace("'", "''");
                string post = (SystemConfig.LogonInfo.cPost ?? string.Empty).Replace("'", "''");
                str = string.Format(" where a.L_Type = {0} and (b.C_Office = '{1}' or b.C_Office = '{2}') and (b.C_Post = '{3}' or b.C_Post = '{4}') ", new object[] { 0, "****", office, "****", post });
                str2 = string.Format(" where a.L_Type = {0} and a.L_ID = b.L_UID  and (b.C_Office = '{1}' or b.C_Office = '{2}') and (b.C_Post = '{3}' or b.C_Post = '{4}') ", new object[] { 0, "****", office, "****", post });
            }
            int recordCount = 0;
            // The total comes from an inner join of tUser and tEmploye under the same scope
            // filter. It is used only as the denominator for progress reports.
            udbClient.dbGetRecordCount("tUser a, tEmploye b", str2, ref recordCount);
            // Ordering by L_ID gives a stable order for the user list.
            str = str + " order by a.L_ID";
            // Each binding is a group of five: column, type, value buffer, buffer size and
            // length/indicator buffer. The 0x33 passed ahead of the list matches the 51 groups.
            // Card rows are grouped per L_UID in a subquery, so cards join as a single count
            // rather than one row per card.
            byte num2 = udbClient.dbFetchRead("((((tuser a left outer join tEmploye b on a.L_ID=b.L_UID) left outer join iUserFinger c on a.L_ID = c.L_UID) left outer join iUserFace d on a.L_ID=d.L_UID) left outer join iUserIris f on a.L_ID=f.L_UID) left outer join (select  L_UID,count(*) as CardNum from iUserCard Group by L_UID) e on a.L_ID=e.L_UID ", 0x33, str, new object[] {
                "a.L_ID", UDBClient.DefColType.COL_LONG, dst, dst.Length, buffer109,
                "a.C_Name", UDBClient.DefColType.COL_VCHAR, buffer3, buffer3.Length, buffer4,
                "a.C_Unique", UDBClient.DefColType.COL_VCHAR, buffer5, buffer5.Length, buffer6,
                "a.L_VOIPUsed", UDBClient.DefColType.COL_LONG, buffer17, buffer17.Length, buffer18,
                "a.L_DoorOpen", UDBClient.DefColType.COL_LONG, buffer19, buffer19.Length, buffer20,
                "a.L_AutoAnswer", UDBClient.DefColType.COL_LONG, buffer21, buffer21.Length, buffer22,
                "a.L_EnableMeta1", UDBClient.DefColType.COL_LONG, buffer23, buffer23.Length, buffer24,
                "a.L_RingCount1", UDBClient.DefColType.COL_LONG, buffer25, buffer25.Length, buffer26,
                "a.C_LoginID1", UDBClient.DefColType.COL_VCHAR, buffer27, buffer27.Length, buffer28,
                "a.C_SipAddr1", UDBClient.DefColType.COL_VCHAR, buffer29, buffer29.Length, buffer30,
                "a.L_Type", UDBClient.DefColType.COL_LONG, buffer9, buffer9.Length, buffer10,
                "a.C_Regdate", UDBClient.DefColType.COL_CHAR, buffer11, buffer11.Length, buffer12,
                "a.L_OptDateLimit", UDBClient.DefColType.COL_LONG, buffer13, buffer13.Length, buffer14,
                "a.C_DateLimit", UDBClient.DefColType.COL_CHAR, buffer15, buffer15.Length, buffer16,
                "a.L_AccessType", UDBClient.DefColType.COL_LONG, buffer35, buffer35.Length, buffer36,
                "a.C_Password", UDBClient.DefColType.COL_VCHAR, buffer37, buffer37.Length, buffer38,
                "a.L_Identify", UDBClient.DefColType.COL_LONG, buffer39, buffer39.Length, buffer40,
                "a.L_VerifyLevel", UDBClient.DefColType.COL_LONG, buffer41, buffer41.Length, buffer42,
                "a.C_AccessGroup", UDBClient.DefColType.COL_CHAR, buffer7, buffer7.Length, buffer8,
                "a.C_PassbackStatus", UDBClient.DefColType.COL_CHAR, buffer43, buffer43.Length, buffer44,
                "a.L_IsNotice", UDBClient.DefColType.COL_LONG, buffer47, buffer47.Length, buffer48,
                "a.C_UserMessage", UDBClient.DefColType.COL_VCHAR, buffer51, buffer51.Length, buffer52,
                "a.L_Blacklist", UDBClient.DefColType.COL_LONG, buffer49, buffer49.Length, buffer50,
                "a.C_RemotePW", UDBClient.DefColType.COL_VCHAR, buffer57, buffer57.Length, buffer58,
                "a.L_LogonLocked", UDBClient.DefColType.COL_LONG, buffer55, buffer55.Length, buffer56,
                "a.C_Notice", UDBClient.DefColType.COL_VCHAR, buffer53, buffer53.Length, buffer54,
                "a.L_ExceptPassback", UDBClient.DefColType.COL_LONG, buffer33, buffer33.Length, buffer34,
                "a.L_Partition", UDBClient.DefColType.COL_LONG, buffer31, buffer31.Length, buffer32,
                "a.L_FaceIdentify", UDBClient.DefColType.COL_LONG, buffer71, buffer71.Length, buffer72,
                "a.L_IrisIdentify", UDBClient.DefColType.COL_LONG, buffer69, buffer69.Length, buffer70,
                "a.B_DuressFinger", UDBClient.DefColType.COL_LVBINARY, buffer103, buffer103.Length, buffer104,
                "a.L_AuthValue", UDBClient.DefColType.COL_LONG, buffer105, buffer105.Length, buffer106,
                "a.L_RegServer", UDBClient.DefColType.COL_LONG, buffer107, buffer107.Length, buffer108,
                "b.C_IncludeDate", UDBClient.DefColType.COL_VCHAR, buffer77, buffer77.Length, buffer78,
                "b.C_RetiredDate", UDBClient.DefColType.COL_VCHAR, buffer79, buffer79.Length, buffer80,
                "b.C_Office", UDBClient.DefColType.COL_VCHAR, buffer81, buffer81.Length, buffer82,
                "b.C_Post", UDBClient.DefColType.COL_VCHAR, buffer83, buffer83.Length, buffer84,
                "b.C_Staff", UDBClient.DefColType.COL_VCHAR, buffer85, buffer85.Length, buffer86,
                "b.C_Authority", UDBClient.DefColType.COL_CHAR, buffer87, buffer87.Length, buffer88,
                "b.C_Work", UDBClient.DefColType.COL_CHAR, buffer89, buffer89.Length, buffer90,
                "b.C_Meal", UDBClient.DefColType.COL_CHAR, buffer91, buffer91.Length, buffer92,
                "b.C_Money", UDBClient.DefColType.COL_CHAR, buffer93, buffer93.Length, buffer94,
                "b.C_Phone", UDBClient.DefColType.COL_CHAR, buffer101, buffer101.Length, buffer102,
                "b.C_Email", UDBClient.DefColType.COL_CHAR, buffer97, buffer97.Length, buffer98,
                "b.C_Address", UDBClient.DefColType.COL_CHAR, buffer99, buffer99.Length, buffer100,
                "b.C_Remark", UDBClient.DefColType.COL_CHAR, buffer95, buffer95.Length, buffer96,
                "c.L_isWideChar", UDBClient.DefColType.COL_LONG, buffer61, buffer61.Length, buffer109,
                "c.B_textFIR", UDBClient.DefColType.COL_LVBINARY, buffer65, buffer65.Length, buffer66,
                "d.B_Face", UDBClient.DefColType.COL_LVBINARY, buffer73, buffer73.Length, buffer76,
                "f.B_Iris", UDBClient.DefColType.COL_LVBINARY, buffer75, buffer75.Length, buffer74,
                "e.CardNum", UDBClient.DefColType.COL_LONG, buffer59, buffer59.Length, buffer109
             });
            int num6 = 0;
            // The loop runs while the fetch status is 0. Any nonzero status from dbFetchGet,
            // whether end of data or an error, ends it.
            while (num2 == 0)
            {
                // These columns come from outer joins and may be NULL. A NULL does not overwrite
                // the buffer, so it is zeroed first; otherwise the previous row's value would
                // carry over. A user with no card rows then reads CardNum as 0.
                Array.Clear(buffer107, 0, buffer107.Length);
                Array.Clear(buffer59, 0, buffer59.Length);
                Array.Clear(buffer103, 0, buffer103.Length);
                Array.Clear(buffer66, 0, buffer66.Length);
                Array.Clear(buffer78, 0, buffer78.Length);
                Array.Clear(buffer80, 0, buffer80.Length);
                Array.Clear(buffer82, 0, buffer82.Length);
                Array.Clear(buffer84, 0, buffer84.Length);
                Array.Clear(buffer86, 0, buffer86.Length);
                Array.Clear(buffer88, 0, buffer88.Length);
                Array.Clear(buffer90, 0, buffer90.Length);
                Array.Clear(buffer92, 0, buffer92.Length);
                Array.Clear(buffer94, 0, buffer94.Length);
                Array.Clear(buffer96, 0, buffer96.Length);
                Array.Clear(buffer98, 0, buffer98.Length);
                Array.Clear(buffer100, 0, buffer100.Length);
                Array.Clear(buffer102, 0, buffer102.Length);
                num2 = udbClient.dbFetchGet();
                if (num2 == 0)
                {
                    User user = new User();
                    // BitConverter reads the 4-byte long columns in machine byte order.
                    user.ID = BitConverter.ToInt32(dst, 0);
                    user.Name = Common.GetString(buffer3, 0, BitConverter.ToInt32(buffer4, 0));
                    user.Unique = Common.GetString(buffer5, 0, BitConverter.ToInt32(buffer6, 0));
                    user.Type = BitConverter.ToInt32(buffer9, 0);
                    user.RegDate = Common.GetString(buffer11, 0, BitConverter.ToInt32(buffer12, 0));
                    user.OptDateLimit = BitConverter.ToInt32(buffer13, 0);
                    user.DateLimit = Common.GetString(buffer15, 0, BitConverter.ToInt32(buffer16, 0));
                    user.AccessType = BitConverter.ToInt32(buffer35, 0);
                    // The password and remote password are trimmed because fixed-width storage can
                    // pad them with spaces.
                    user.Password = Common.GetString(buffer37, 0, BitConverter.ToInt32(buffer38, 0)).Trim();
                    user.Identify = BitConverter.ToInt32(buffer39, 0);
                    user.VerifyLevel = BitConverter.ToInt32(buffer41, 0);
                    user.AccessGroup = Common.GetString(buffer7, 0, BitConverter.ToInt32(buffer8, 0));
                    
                    user.PassbackStatus = Common.GetString(buffer43, 0, BitConverter.ToInt32(buffer44, 0));
                                        
                    user.IsNotice = BitConverter.ToInt32(buffer47, 0);
                    user.Blacklist = BitConverter.ToInt32(buffer49, 0);
                    user.UserMessage = Common.GetString(buffer51, 0, BitConverter.ToInt32(buffer52, 0));
                    user.RemotePW = Common.GetString(buffer57, 0, BitConverter.ToInt32(buffer58, 0)).Trim();
                    user.LogonLocked = BitConverter.ToInt32(buffer55, 0);
                    user.Notice = Common.GetString(buffer53, 0, BitConverter.ToInt32(buffer54, 0));
                    
                    user.ExceptPassback = BitConverter.ToInt32(buffer33, 0);
                    user.Partition = BitConverter.ToInt32(buffer31, 0);

                    user.FaceIdentify = BitConverter.ToInt32(buffer71, 0);
                    user.IrisIdentify = BitConverter.ToInt32(buffer69, 0);
                    // The duress data is copied because buffer103 is reused for every row. Storing
                    // the array itself would leave all users sharing the last row's bytes.
                    user.DuressFinger = (byte[])buffer103.Clone();

                    user.UserVoip = new dravalix.datamodel.UserVoipInfo();

                    user.UserVoip.Voipused = BitConverter.ToInt32(buffer17, 0);
                    user.UserVoip.Dooropen = BitConverter.ToInt32(buffer19, 0);
                    user.UserVoip.Autoanswer = BitConverter.ToInt32(buffer21, 0);
                    user.UserVoip.EnableMeta1 = BitConverter.ToInt32(buffer23, 0);
                    user.UserVoip.Ringcount1 = BitConverter.ToInt32(buffer25, 0);
                    user.UserVoip.Loginid1 = Common.GetString(buffer27, 0, BitConverter.ToInt32(buffer28, 0));
                    user.UserVoip.Sipaddr1 = Common.GetString(buffer29, 0, BitConverter.ToInt32(buffer30, 0));
                    user.AuthValue = BitConverter.ToInt32(buffer105, 0);
                    user.RegServer = BitConverter.ToInt32(buffer107, 0);
                    user.CardCount = BitConverter.ToInt32(buffer59, 0);

                    // When user info is stored encrypted, the name, unique value, password and
                    // remote password are decrypted in place. This happens after all the raw reads
                    // above.
                    if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                    {
                        // A 65-byte buffer holds each decrypted result. It is cleared before each
                        // reuse so that a shorter value does not keep the tail of a longer one.
                        byte[] buffer110 = new byte[65];
                        dravalix.common.crypto.Seed256.RNativeAPI_DecrytoString(buffer110, user.Name);
                        user.Name = dravalix.common.Common.GetString(buffer110);
                        // NULs are stripped because the decrypted buffer is zero-padded up to its
                        // full length.
                        user.Name = user.Name.Replace("\0", "");
                        
                        Array.Clear(buffer110, 0, buffer110.Length);
                        dravalix.common.crypto.Seed256.RNativeAPI_DecrytoString(buffer110, user.Unique);
                        user.Unique = dravalix.common.Common.GetString(buffer110);
                        user.Unique = user.Unique.Replace("\0", "");

                        Array.Clear(buffer110, 0, buffer110.Length);
                        dravalix.common.crypto.Seed256.RNativeAPI_DecrytoString(buffer110, user.Password);
                        user.Password = dravalix.common.Common.GetString(buffer110);
                        user.Password = user.Password.Replace("\0", "");

                        Array.Clear(buffer110, 0, buffer110.Length);
                        dravalix.common.crypto.Seed256.RNativeAPI_DecrytoString(buffer110, user.RemotePW);
                        user.RemotePW = dravalix.common.Common.GetString(buffer110);
                        user.RemotePW = user.RemotePW.Replace("\0", "");
                    }

                    // The employee record shares the user's ID. Its columns come from the left
                    // join on tEmploye, so a user without an employee row gets empty fields.
                    Employee item = new Employee();
                    item.ID = BitConverter.ToInt32(dst, 0);
                    item.IncludeDate = Common.GetString(buffer77, 0, BitConverter.ToInt32(buffer78, 0));
                    item.RetiredDate = Common.GetString(buffer79, 0, BitConverter.ToInt32(buffer80, 0));
                    item.Office = Common.GetString(buffer81, 0, BitConverter.ToInt32(buffer82, 0));
                    item.Post = Common.GetString(buffer83, 0, BitConverter.ToInt32(buffer84, 0));
                    item.Staff = Common.GetString(buffer85, 0, BitConverter.ToInt32(buffer86, 0));
                    item.Authority = Common.GetString(buffer87, 0, BitConverter.ToInt32(buffer88, 0));
                    item.Work = Common.GetString(buffer89, 0, BitConverter.ToInt32(buffer90, 0));
                    item.Meal = Common.GetString(buffer91, 0, BitConverter.ToInt32(buffer92, 0));
                    item.Money = Common.GetString(buffer93, 0, BitConverter.ToInt32(buffer94, 0));
                    item.Phone = Common.GetString(buffer101, 0, BitConverter.ToInt32(buffer102, 0));
                    item.Email = Common.GetString(buffer97, 0, BitConverter.ToInt32(buffer98, 0));
                    item.Address = Common.GetString(buffer99, 0, BitConverter.ToInt32(buffer100, 0));
                    item.Remark = Common.GetString(buffer95, 0, BitConverter.ToInt32(buffer96, 0));
                    user.FingerCount = 0;

                    // Fingerprint handling runs only when the text FIR column returned a positive
                    // length. Otherwise FingerCount stays 0 and nothing is added to the
                    // fast-search index.
                    if (BitConverter.ToInt32(buffer66, 0) > 0)
                    {
                        String text = Common.GetString(buffer65, 0, BitConverter.ToInt32(buffer66, 0));
                        UCBioAPI.Type.FIR_TEXTENCODE textFIR = new UCBioAPI.Type.FIR_TEXTENCODE();

                        textFIR.IsWideChar = false;
                        textFIR.TextFIR = text;

                        UCBioAPI.Type.INPUT_FIR input = new UCBioAPI.Type.INPUT_FIR();

                        input.Form = UCBioAPI.Type.INPUT_FIR_FORM.TEXTENCODE;
                        input.InputFIR.TextFIR = textFIR;

                        UCBioAPI.Export.EXPORT_DATA dat = new UCBioAPI.Export.EXPORT_DATA();
                        UCBioAPI.Export export = new UCBioAPI.Export(dravalix.common.Global.ucBioAPI);
                        UCBioAPI.Type.TEMPLATE_TYPE templateType;
                        // TemplateFormat selects the export template type: 0 is ISO, 1 is ANSI and
                        // 2 is SUPREMA. Any other value falls back to ISO. Only the reported
                        // finger count depends on the export here.
                        if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == 0)
                        {
                            templateType = UCBioAPI.Type.TEMPLATE_TYPE.ISO;
                        }
                        else if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == 1)
                        {
                            templateType = UCBioAPI.Type.TEMPLATE_TYPE.ANSI;
                        }
                        else if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == 2)
                        {
                            templateType = UCBioAPI.Type.TEMPLATE_TYPE.SUPREMA;
                        }
                        else
                        {
                            templateType = UCBioAPI.Type.TEMPLATE_TYPE.ISO;
                        }

                        export.FIRToTemplate(input, out dat, templateType);
                        user.FingerCount = dat.FingerNum;
                        if (SystemConfig.ServerConfig.FingerPrint.InitFastSearch)
                        {
                            UCBioAPI.FastSearch.FP_INFO[] fp_info;
                            // The user ID is cast to uint and used as the fast-search key, so a
                            // fingerprint match resolves back to this user.
                            dravalix.common.Global.BioAPI_fastSearch.AddFIR(input, (uint)user.ID, out fp_info);
                        }
                        // The FIR buffer is wiped after it is used so that its text does not
                        // linger in memory.
                        Array.Clear(buffer65, 0, buffer65.Length);
                    }
                    user.FaceCount = 0;
                    if (BitConverter.ToInt32(buffer76, 0) > 0)
                    {
                        byte[] faceCount = new byte[4];

                        // The face count is taken from bytes 8–11 of the face blob. It is read
                        // with BitConverter, so it uses machine byte order. For example, bytes 03
                        // 00 00 00 at offset 8 give a FaceCount of 3 on little-endian hardware.
                        Common.memcpy(faceCount, 0, buffer73, 8, 4);
                        user.FaceCount = BitConverter.ToInt32(faceCount, 0); ;
                        // The face buffer and its length are cleared so that a following user with
                        // no face row reports FaceCount 0. Without this, that user would repeat
                        // this user's count.
                        Array.Clear(buffer73, 0, buffer73.Length);
                        Array.Clear(buffer76, 0, buffer76.Length);
                    }
                    user.IrisCount = 0;
                    if (BitConverter.ToInt32(buffer74, 0) > 0)
                    {
                        byte[] irisCount = new byte[4];

                        // The iris count comes from bytes 8–11 of the iris blob, read the same way
                        // as the face count.
                        Common.memcpy(irisCount, 0, buffer75, 8, 4);
                        user.IrisCount = BitConverter.ToInt32(irisCount, 0); ;
                        // The iris buffer and its length are cleared for the same reason as the
                        // face buffers, so the next row starts empty.
                        Array.Clear(buffer75, 0, buffer75.Length);
                        Array.Clear(buffer74, 0, buffer74.Length);
                    }
                    usrs.Add(user);
                    emps.Add(item);
                    num6++;
                    // Progress is reported every 100 rows and again when the running total equals
                    // recordCount. With 250 records, for example, reports go out at 100, 200 and
                    // 250.
                    if (((num6 % 100) == 0) || (num6 == recordCount))
                    {
                        this.f("TDS_USER_INFO", num6, recordCount);
                    }
                }
            }
            // A status of 0x99 is logged as a failure to read the user list.
            if (num2 == 0x99)
            {
                this.log.Error("[R:tUser] Fail to get User List.!!!");
            }
            // The fetch is ended on every path once the loop finishes, including after an error
            // status.
            udbClient.dbFetchEnd();
        }
    }
}
