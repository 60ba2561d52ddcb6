/*
 * Reads code-and-name lists from database tables through SocketManager.UDBClient and returns them
 * as CodeNames collections. Every method follows the same call order: dbFetchRead binds named
 * columns to caller-owned byte buffers and opens the read, dbFetchGet is called repeatedly and
 * each 0 result means a new row has been written into those same buffers, and dbFetchEnd runs in a
 * finally block. Text columns arrive with a separate 4-byte length buffer, and only that many
 * bytes are decoded with common.Common.GetString. Integer columns are decoded with BitConverter.
 * Some lists also carry per-row extra data in ExInfo: an AuthorityItem for authority codes, or a
 * boxed int for anti-passback zones.
 */
using System;

namespace dravalix.socket
{
    public partial class DBFunction
    {
        /// <summary>
        /// Returns every code/name row of the given table, ordered by C_Code. The query argument is
        /// a filter clause that " order by C_Code" is appended to, so it must be text that can come
        /// directly before an order by, such as a where clause or the empty default (all rows).
        /// Only the cAuthority table takes the wide read that also fills ExInfo with an
        /// AuthorityItem. Every other table gets entries with Code and Name alone.
        /// </summary>
        public datamodel.CodeNames GetCodeNameList(datamodel.DBTable table, string query = "")
        {
            datamodel.CodeNames ret = new datamodel.CodeNames();
            // The service is given code.Length, so it writes at most 31 bytes per value. The real
            // byte count of each row arrives separately in codeLen as a 4-byte int, and the same
            // pairing holds for name and nameLen.
            byte[] code = new byte[31];
            byte[] codeLen = new byte[4];
            byte[] name = new byte[31];
            byte[] nameLen = new byte[4];

            // The code treats 0 as "keep going": first as a successful open from dbFetchRead, then
            // as "a row is ready" from dbFetchGet. Any other value ends the read loop.
            byte ret_db;
            
            //Authority Code 경우
            if (table == datamodel.DBTable.cAuthority)
            {
                // Each permission column is bound to its own 4-byte buffer. The service overwrites
                // these buffers on every dbFetchGet, so each row's values are converted into the
                // AuthorityItem before the next call.
                byte[] mgrScope = new byte[4];
                byte[] monitorMgr = new byte[4];
                byte[] monitor_client = new byte[4];
                byte[] monitor_terminal = new byte[4];
                byte[] monitor_authlog = new byte[4];
                byte[] monitor_event = new byte[4];
                byte[] terminalMgr = new byte[4];
                byte[] terminal_add = new byte[4];
                byte[] terminal_mod = new byte[4];
                byte[] terminal_del = new byte[4];
                byte[] terminal_upgrade = new byte[4];
                byte[] terminal_option = new byte[4];
                byte[] terminal_admin = new byte[4];
                byte[] terminal_sendfile = new byte[4];
                byte[] employeeMgr = new byte[4];
                byte[] emp_add = new byte[4];
                byte[] emp_mod = new byte[4];
                byte[] emp_del = new byte[4];
                byte[] emp_send = new byte[4];
                byte[] emp_terminalMgm = new byte[4];
                byte[] emp_regAdmin = new byte[4];
                byte[] visitorMgr = new byte[4];
                byte[] visitor_add = new byte[4];
                byte[] visitor_mod = new byte[4];
                byte[] visitor_del = new byte[4];
                byte[] blacklistMgr = new byte[4];
                byte[] blacklist_change = new byte[4];
                byte[] blacklist_release = new byte[4];
                byte[] blacklist_del = new byte[4];
                byte[] blacklist_mod = new byte[4];
                byte[] accessMgr = new byte[4];
                byte[] access_set = new byte[4];
                byte[] mapMgr = new byte[4];
                byte[] map_set = new byte[4];
                byte[] tnaMgr = new byte[4];
                byte[] tna_set = new byte[4];
                byte[] tna_special = new byte[4];
                byte[] tna_work = new byte[4];
                byte[] tna_outWorkState = new byte[4];
                byte[] tna_outExceptRecord = new byte[4];
                byte[] tna_summary = new byte[4];
                byte[] tna_sendResult = new byte[4];
                byte[] tna_delData = new byte[4];
                byte[] mealMgr = new byte[4];
                byte[] meal_outRecord = new byte[4];
                byte[] meal_delData = new byte[4];
                byte[] meal_outDept = new byte[4];
                byte[] meal_outPerson = new byte[4];
                byte[] meal_set = new byte[4];
                byte[] logMgr = new byte[4];
                byte[] log_outRecord = new byte[4];
                byte[] log_delRecord = new byte[4];
                byte[] dataBackup = new byte[4];
                byte[] setMgr = new byte[4];
                byte[] set_local = new byte[4];
                byte[] set_server = new byte[4];
                byte[] set_pwd = new byte[4];
                byte[] set_mail = new byte[4];
                byte[] set_work = new byte[4];
                byte[] set_etc = new byte[4];
                byte[] regInfo = new byte[4];
                // One length buffer is shared by all 61 integer columns. Their reported lengths
                // are never read, because each value is decoded from its fixed 4 bytes, so it does
                // not matter that each column overwrites the previous one's length.
                byte[] colLen = new byte[4];
                
                // This is the byte size bound for each integer column, and it matches the 4 bytes
                // BitConverter.ToInt32 reads at offset 0.
                int len = 4;

                // For example, a query of "where C_Code like 'A%'" becomes "where C_Code like 'A%'
                // order by C_Code". An empty query becomes just the order clause.
                query += " order by C_Code";
                try
                {
                    // The count 63 is the number of column bindings that follow: C_Code and C_Name
                    // plus 61 integer flag columns. Each binding is a column name, a type, a
                    // buffer, that buffer's size and a length buffer. Adding or removing a column
                    // means changing the count, the argument list, the buffers and the conversion
                    // block together.
                    ret_db = SocketManager.UDBClient.dbFetchRead(table, 63, query,
                        "C_Code", client.UDBClient.DefColType.COL_CHAR, code, code.Length, codeLen,
                        "C_Name", client.UDBClient.DefColType.COL_VCHAR, name, name.Length, nameLen,
                        "L_MgrScope", client.UDBClient.DefColType.COL_LONG, mgrScope, len, colLen,
                        "L_MntMgr", client.UDBClient.DefColType.COL_LONG, monitorMgr, len, colLen,
                        "L_MntClient", client.UDBClient.DefColType.COL_LONG, monitor_client, len, colLen,
                        "L_MntTerminal", client.UDBClient.DefColType.COL_LONG, monitor_terminal, len, colLen,
                        "L_MntAuthLog", client.UDBClient.DefColType.COL_LONG, monitor_authlog, len, colLen,
                        "L_MntEvent", client.UDBClient.DefColType.COL_LONG, monitor_event, len, colLen,
                        "L_TmnMgr", client.UDBClient.DefColType.COL_LONG, terminalMgr, len, colLen,
                        "L_TmnAdd", client.UDBClient.DefColType.COL_LONG, terminal_add, len, colLen,
                        "L_TmnMod", client.UDBClient.DefColType.COL_LONG, terminal_mod, len, colLen,
                        "L_TmnDel", client.UDBClient.DefColType.COL_LONG, terminal_del, len, colLen,
                        "L_TmnUpgrade", client.UDBClient.DefColType.COL_LONG, terminal_upgrade, len, colLen,
                        "L_TmnOption", client.UDBClient.DefColType.COL_LONG, terminal_option, len, colLen,
                        "L_TmnAdmin", client.UDBClient.DefColType.COL_LONG, terminal_admin, len, colLen,
                        "L_TmnSendFile", client.UDBClient.DefColType.COL_LONG, terminal_sendfile, len, colLen,
                        "L_EmpMgr", client.UDBClient.DefColType.COL_LONG, employeeMgr, len, colLen,
                        "L_EmpAdd", client.UDBClient.DefColType.COL_LONG, emp_add, len, colLen,
                        "L_EmpMod", client.UDBClient.DefColType.COL_LONG, emp_mod, len, colLen,
                        "L_EmpDel", client.UDBClient.DefColType.COL_LONG, emp_del, len, colLen,
                        "L_EmpSendTerminal", client.UDBClient.DefColType.COL_LONG, emp_send, len, colLen,
                        "L_EmpTerminalMng", client.UDBClient.DefColType.COL_LONG, emp_terminalMgm, len, colLen,
                        "L_EmpRegAdmin", client.UDBClient.DefColType.COL_LONG, emp_regAdmin, len, colLen,
                        "L_VstMgr", client.UDBClient.DefColType.COL_LONG, visitorMgr, len, colLen,
                        "L_VstAdd", client.UDBClient.DefColType.COL_LONG, visitor_add, len, colLen,
                        "L_VstMod", client.UDBClient.DefColType.COL_LONG, visitor_mod, len, colLen,
                        "L_VstDel", client.UDBClient.DefColType.COL_LONG, visitor_del, len, colLen,
                        "L_BlckMgr", client.UDBClient.DefColType.COL_LONG, blacklistMgr, len, colLen,
                        "L_BlckChange", client.UDBClient.DefColType.COL_LONG, blacklist_change, len, colLen,
                        "L_BlckRelease", client.UDBClient.DefColType.COL_LONG, blacklist_release, len, colLen,
                        "L_BlckDel", client.UDBClient.DefColType.COL_LONG, blacklist_del, len, colLen,
                        "L_BlckMod", client.UDBClient.DefColType.COL_LONG, blacklist_mod, len, colLen,
                        "L_AccMgr", client.UDBClient.DefColType.COL_LONG, accessMgr, len, colLen,
                        "L_AccSet", client.UDBClient.DefColType.COL_LONG, access_set, len, colLen,
                        "L_MapMgr", client.UDBClient.DefColType.COL_LONG, mapMgr, len, colLen,
                        "L_MapSet", client.UDBClient.DefColType.COL_LONG, map_set, len, colLen,
                        "L_TnaMgr", client.UDBClient.DefColType.COL_LONG, tnaMgr, len, colLen,
                        "L_TnaSet", client.UDBClient.DefColType.COL_LONG, tna_set, len, colLen,
                        "L_TnaSpecial", client.UDBClient.DefColType.COL_LONG, tna_special, len, colLen,
                        "L_TnaWork", client.UDBClient.DefColType.COL_LONG, tna_work, len, colLen,
                        "L_TnaOutState", client.UDBClient.DefColType.COL_LONG, tna_outWorkState, len, colLen,
                        "L_TnaOutExcRecord", client.UDBClient.DefColType.COL_LONG, tna_outExceptRecord, len, colLen,
                        "L_TnaSummary", client.UDBClient.DefColType.COL_LONG, tna_summary, len, colLen,
                        "L_TnaSendResult", client.UDBClient.DefColType.COL_LONG, tna_sendResult, len, colLen,
                        "L_TnaDelData", client.UDBClient.DefColType.COL_LONG, tna_delData, len, colLen,
                        "L_MealMgr", client.UDBClient.DefColType.COL_LONG, mealMgr, len, colLen,
                        "L_MealOutRecord", client.UDBClient.DefColType.COL_LONG, meal_outRecord, len, colLen,
                        "L_MealDelData", client.UDBClient.DefColType.COL_LONG, meal_delData, len, colLen,
                        "L_MealOutDept", client.UDBClient.DefColType.COL_LONG, meal_outDept, len, colLen,
                        "L_MealOutPerson", client.UDBClient.DefColType.COL_LONG, meal_outPerson, len, colLen,
                        "L_MealSet", client.UDBClient.DefColType.COL_LONG, meal_set, len, colLen,
                        "L_LogMgr", client.UDBClient.DefColType.COL_LONG, logMgr, len, colLen,
                        "L_LogOutRecord", client.UDBClient.DefColType.COL_LONG, log_outRecord, len, colLen,
                        "L_LogDelRecord", client.UDBClient.DefColType.COL_LONG, log_delRecord, len, colLen,
                        "L_DataBackup", client.UDBClient.DefColType.COL_LONG, dataBackup, len, colLen,
                        "L_SetMgr", client.UDBClient.DefColType.COL_LONG, setMgr, len, colLen,
                        "L_SetLocal", client.UDBClient.DefColType.COL_LONG, set_local, len, colLen,
                        "L_SetServer", client.UDBClient.DefColType.COL_LONG, set_server, len, colLen,
                        "L_SetPwd", client.UDBClient.DefColType.COL_LONG, set_pwd, len, colLen,
                        "L_SetMail", client.UDBClient.DefColType.COL_LONG, set_mail, len, colLen,
                        "L_SetWork", client.UDBClient.DefColType.COL_LONG, set_work, len, colLen,
                        "L_SetEtc", client.UDBClient.DefColType.COL_LONG, set_etc, len, colLen,
                        "L_SetRegInfo"
                        , client.UDBClient.DefColType.COL_LONG, regInfo, len, colLen);

                    // If dbFetchRead does not return 0, the loop body never runs, the empty list
                    // is returned and the finally block still ends the fetch.
                    while (ret_db == 0)
                    {
                        // Each call refills the bound buffers in place, so values left from the
                        // previous row are replaced only where the service writes.
                        ret_db = SocketManager.UDBClient.dbFetchGet();
                        if (ret_db == 0)
                        {
                            datamodel.CodeName cn = new datamodel.CodeName();
                            // Decoding stops at the reported length. For example, if a previous
                            // row held a longer code and this row reports length 3, only the first
                            // 3 bytes are turned into text and the stale bytes after them are
                            // ignored.
                            cn.Code = common.Common.GetString(code, 0, BitConverter.ToInt32(codeLen, 0));
                            cn.Name = common.Common.GetString(name, 0, BitConverter.ToInt32(nameLen, 0));

                            datamodel.AuthorityItem authority = new datamodel.AuthorityItem();
                            // mgrScope is kept as the raw integer. Every other authority column is
                            // reduced to a true or false flag below.
                            authority.mgrScope = BitConverter.ToInt32(mgrScope, 0);
                            // Each flag becomes true only for values above zero: 1 gives true,
                            // while 0 and any negative number give false.
                            authority.MonitorMgr = BitConverter.ToInt32(monitorMgr, 0) > 0 ? true : false;
                            authority.Monitor_client = BitConverter.ToInt32(monitor_client, 0) > 0 ? true : false;
                            authority.Monitor_terminal = BitConverter.ToInt32(monitor_terminal, 0) > 0 ? true : false;
                            authority.Monitor_authLog = BitConverter.ToInt32(monitor_authlog, 0) > 0 ? true : false;
                            authority.Monitor_event = BitConverter.ToInt32(monitor_event, 0) > 0 ? true : false;
                            authority.TerminalMgr = BitConverter.ToInt32(terminalMgr, 0) > 0 ? true : false;
                            authority.Terminal_add = BitConverter.ToInt32(terminal_add, 0) > 0 ? true : false;
                            authority.Terminal_mod = BitConverter.ToInt32(terminal_mod, 0) > 0 ? true : false;
                            authority.Terminal_del = BitConverter.ToInt32(terminal_del, 0) > 0 ? true : false;
                            authority.Terminal_upgrade = BitConverter.ToInt32(terminal_upgrade, 0) > 0 ? true : false;
                            authority.Terminal_option = BitConverter.ToInt32(terminal_option, 0) > 0 ? true : false;
                            authority.Terminal_admin = BitConverter.ToInt32(terminal_admin, 0) > 0 ? true : false;
                            authority.Terminal_sendfile = BitConverter.ToInt32(terminal_sendfile, 0) > 0 ? true : false;
                            authority.EmployeeMgr = BitConverter.ToInt32(employeeMgr, 0) > 0 ? true : false;
                            authority.Emp_add = BitConverter.ToInt32(emp_add, 0) > 0 ? true : false;
                            authority.Emp_mod = BitConverter.ToInt32(emp_mod, 0) > 0 ? true : false;
                            authority.Emp_del = BitConverter.ToInt32(emp_del, 0) > 0 ? true : false;
                            authority.Emp_send = BitConverter.ToInt32(emp_send, 0) > 0 ? true : false;
                            authority.Emp_terminalMgm = BitConverter.ToInt32(emp_terminalMgm, 0) > 0 ? true : false;
                            authority.Emp_regAdmin = BitConverter.ToInt32(emp_regAdmin, 0) > 0 ? true : false;
                            authority.VisitorMgr = BitConverter.ToInt32(visitorMgr, 0) > 0 ? true : false;
                            authority.Visitor_add = BitConverter.ToInt32(visitor_add, 0) > 0 ? true : false;
                            authority.Visitor_mod = BitConverter.ToInt32(visitor_mod, 0) > 0 ? true : false;
                            authority.Visitor_del = BitConverter.ToInt32(visitor_del, 0) > 0 ? true : false;
                            authority.BlacklistMgr = BitConverter.ToInt32(blacklistMgr, 0) > 0 ? true : false;
                            authority.Blacklist_change = BitConverter.ToInt32(blacklist_change, 0) > 0 ? true : false;
                            authority.Blacklist_release = BitConverter.ToInt32(blacklist_release, 0) > 0 ? true : false;
                            authority.Blacklist_del = BitConverter.ToInt32(blacklist_del, 0) > 0 ? true : false;
                            authority.Blacklist_mod = BitConverter.ToInt32(blacklist_mod, 0) > 0 ? true : false;
                            authority.AccessMgr = BitConverter.ToInt32(accessMgr, 0) > 0 ? true : false;
                            authority.Access_set = BitConverter.ToInt32(access_set, 0) > 0 ? true : false;
                            authority.MapMgr = BitConverter.ToInt32(mapMgr, 0) > 0 ? true : false;
                            authority.Map_set = BitConverter.ToInt32(map_set, 0) > 0 ? true : false;
                            authority.TNAMgr = BitConverter.ToInt32(tnaMgr, 0) > 0 ? true : false;
                            authority.Tna_set = BitConverter.ToInt32(tna_set, 0) > 0 ? true : false;
                            authority.Tna_special = BitConverter.ToInt32(tna_special, 0) > 0 ? true : false;
                            authority.Tna_work = BitConverter.ToInt32(tna_work, 0) > 0 ? true : false;
                            authority.Tna_outWorkState = BitConverter.ToInt32(tna_outWorkState, 0) > 0 ? true : false;
                            authority.Tna_outExceptRecord = BitConverter.ToInt32(tna_outExceptRecord, 0) > 0 ? true : false;
                            authority.Tna_summary = BitConverter.ToInt32(tna_summary, 0) > 0 ? true : false;
                            authority.Tna_sendResult = BitConverter.ToInt32(tna_sendResult, 0) > 0 ? true : false;
                            authority.Tna_delData = BitConverter.ToInt32(tna_delData, 0) > 0 ? true : false;
                            authority.MealMgr = BitConverter.ToInt32(mealMgr, 0) > 0 ? true : false;
                            authority.Meal_outRecord = BitConverter.ToInt32(meal_outRecord, 0) > 0 ? true : false;
                            authority.Meal_delData = BitConverter.ToInt32(meal_delData, 0) > 0 ? true : false;
                            authority.Meal_outDept = BitConverter.ToInt32(meal_outDept, 0) > 0 ? true : false;
                            authority.Meal_outPerson = BitConverter.ToInt32(meal_outPerson, 0) > 0 ? true : false;
                            authority.Meal_set = BitConverter.ToInt32(meal_set, 0) > 0 ? true : false;
                            authority.LogMgr = BitConverter.ToInt32(logMgr, 0) > 0 ? true : false;
                            authority.Log_outRecord = BitConverter.ToInt32(log_outRecord, 0) > 0 ? true : false;
                            authority.Log_delRecord = BitConverter.ToInt32(log_delRecord, 0) > 0 ? true : false;
                            authority.DataBackup = BitConverter.ToInt32(dataBackup, 0) > 0 ? true : false;
                            authority.SetMgr = BitConverter.ToInt32(setMgr, 0) > 0 ? true : false;
                            authority.Set_local = BitConverter.ToInt32(set_local, 0) > 0 ? true : false;
                            authority.Set_server = BitConverter.ToInt32(set_server, 0) > 0 ? true : false;
                            authority.Set_pwd = BitConverter.ToInt32(set_pwd, 0) > 0 ? true : false;
                            authority.Set_mail = BitConverter.ToInt32(set_mail, 0) > 0 ? true : false;
                            authority.Set_work = BitConverter.ToInt32(set_work, 0) > 0 ? true : false;
                            authority.Set_etc = BitConverter.ToInt32(set_etc, 0) > 0 ? true : false;
                            authority.RegInfo = BitConverter.ToInt32(regInfo, 0) > 0 ? true : false;
                            // ExInfo is typed loosely, so code that reads authority entries has to
                            // cast it back to AuthorityItem.
                            cn.ExInfo = authority;
                            ret.Add(cn);
                        }                    
                    }

                }
                finally
                {
                    // This sits in finally, so dbFetchEnd runs whether the loop ends normally,
                    // dbFetchRead failed, or a conversion such as BitConverter.ToInt32 throws.
                    SocketManager.UDBClient.dbFetchEnd();
                }
            }
            else
            {
                try
                {
                    query += " order by C_Code";
                    // Only C_Code and C_Name are bound here, which is why the column count is 2.
                    ret_db = SocketManager.UDBClient.dbFetchRead(table, 2, query,
                        "C_Code", client.UDBClient.DefColType.COL_CHAR, code, code.Length, codeLen,
                        "C_Name", client.UDBClient.DefColType.COL_VCHAR, name, name.Length, nameLen);

                    while (ret_db == 0)
                    {
                        ret_db = SocketManager.UDBClient.dbFetchGet();
                        if (ret_db == 0)
                        {
                            datamodel.CodeName cn = new datamodel.CodeName();
                            cn.Code = common.Common.GetString(code, 0, BitConverter.ToInt32(codeLen, 0));
                            cn.Name = common.Common.GetString(name, 0, BitConverter.ToInt32(nameLen, 0));
                            // ExInfo is left unset for tables other than cAuthority.
                            ret.Add(cn);
                        }
                    }
                }
                finally
                {
                    // As in the authority branch, dbFetchEnd runs on every path out of the try,
                    // including a failed open.
                    SocketManager.UDBClient.dbFetchEnd();
                }
            }
            // The result is returned in C_Code order, or empty if nothing was read.
            return ret;
        }

        /// <summary>
        /// Builds the access-group list shown to the logged-on user. The list covers every access
        /// group when the user's uid is 0 or administrator restriction is switched off in the
        /// server's general configuration. Otherwise it holds a "****" entry followed by only the
        /// groups linked to that uid in iAdminRestrict. Both paths share the error check and the
        /// dbFetchEnd call at the end.
        /// </summary>
        public datamodel.CodeNames CreateRestrictAccessGroupList()
        {
            datamodel.CodeNames ret = new datamodel.CodeNames();
            byte ret_db;
            // These strings receive each row's decoded values just before they are copied into a
            // new CodeName, and they are overwritten on every row.
            string code = null;
            string name = null;
            string query = null;

            // These are 31-byte value buffers with 4-byte length buffers, used by whichever of the
            // two reads below runs.
            byte[] Code = new byte[31];
            byte[] Code_Len = new byte[4];
            byte[] Name = new byte[31];
            byte[] Name_Len = new byte[4];

            try
            {
                // A uid of 0 or an adminRestrict value of 0 takes the unrestricted path. Any other
                // combination takes the restricted path and filters by the logged-on uid.
                if (datamodel.SystemConfig.LogonInfo.uid == 0 || datamodel.SystemConfig.ServerConfig.Gerneral.adminRestrict == 0)
                {
                    // This overload takes the table name as a string, and the filter is only the
                    // ordering, so every row of cAccessGroup is returned.
                    ret_db = SocketManager.UDBClient.dbFetchRead(
                        "cAccessGroup",
                        2,
                        "order by C_Code",
                        "C_Code",
                        client.UDBClient.DefColType.COL_CHAR,
                        Code, Code.Length, Code_Len,
                        "C_Name",
                        client.UDBClient.DefColType.COL_VCHAR,
                        Name, Name.Length, Name_Len);
                    while (ret_db == 0)
                    {
                        ret_db = SocketManager.UDBClient.dbFetchGet();
                        if (ret_db == 0)
                        {
                            code = common.Common.GetString(Code, 0, BitConverter.ToInt32(Code_Len, 0));
                            name = common.Common.GetString(Name, 0, BitConverter.ToInt32(Name_Len, 0));
                            datamodel.CodeName cn = new datamodel.CodeName();
                            cn.Code = code;
                            cn.Name = name;
                            ret.Add(cn);
                        }
                    }
                }
                else
                {
                    // The placeholder entry is added before the query runs, so in the restricted
                    // case the list holds at least this one entry even when the user has no linked
                    // groups or the read fails.
                    datamodel.CodeName cn = new datamodel.CodeName();
                    cn.Code = "****";
                    cn.Name = common.MultiLanguage.GetText(datamodel.MultiLanUnique.MLU_UCFormMap_Popup_RestrictAccessGroup_None);
                    ret.Add(cn);

                    // The where clause joins the two tables on the access-group code and keeps
                    // rows for the current uid, which is formatted in as a number. Column names
                    // below are qualified because both tables are in the read.
                    query = string.Format("where iAdminRestrict.C_AccessGroup = cAccessGroup.C_Code and iAdminRestrict.l_uid = {0} order by iAdminRestrict.C_AccessGroup",
                        datamodel.SystemConfig.LogonInfo.uid);

                    // The code comes from iAdminRestrict and the name from cAccessGroup. The two
                    // bindings match the count of 2.
                    ret_db = SocketManager.UDBClient.dbFetchRead(
                        "iAdminRestrict, cAccessGroup",
                        2,
                        query,
                        "iAdminRestrict.C_AccessGroup",
                        client.UDBClient.DefColType.COL_CHAR,
                        Code, Code.Length, Code_Len,
                        "cAccessGroup.C_Name",
                        client.UDBClient.DefColType.COL_VCHAR,
                        Name, Name.Length, Name_Len);
                    while (ret_db == 0)
                    {
                        ret_db = SocketManager.UDBClient.dbFetchGet();
                        if (ret_db == 0)
                        {
                            code = common.Common.GetString(Code, 0, BitConverter.ToInt32(Code_Len, 0));
                            name = common.Common.GetString(Name, 0, BitConverter.ToInt32(Name_Len, 0));
                            // The cn variable is reused, but each row gets a new object, so
                            // entries already added to ret, including the placeholder, are not
                            // changed.
                            cn = new datamodel.CodeName();
                            cn.Code = code;
                            cn.Name = name;
                            ret.Add(cn);
                        }
                    }
                }
                // ret_db holds the last result of whichever branch ran. Only RSP_ERROR is logged,
                // and any other non-zero value that ends the loop passes silently. Either way the
                // rows gathered so far are still returned.
                if (ret_db == (byte)client.UDBClient.DefRsp.RSP_ERROR)
                {
                    log.Error("[FR:iAdminRestrict] Fail to get Code Name List.!!!");
                }
            }
            finally
            {
                // dbFetchEnd runs once for whichever read was opened, including when that read
                // failed or a conversion threw.
                SocketManager.UDBClient.dbFetchEnd();
            }
            return ret;
        }

        /// <summary>
        /// Returns the anti-passback entries from cPassback ordered by C_Code, with no caller
        /// filter. Each entry's ExInfo holds the L_ZoneOut value as a boxed int, so readers must
        /// unbox it as int.
        /// </summary>
        public datamodel.CodeNames GetAntiPassbackList()
        {
            datamodel.CodeNames ret = new datamodel.CodeNames();
            byte[] code = new byte[31];           
            byte[] codeLen = new byte[4];
            byte[] name = new byte[31];            
            byte[] nameLen = new byte[4];
            // The buffer is 5 bytes, but it is bound with a size of 4, and BitConverter.ToInt32
            // reads only the first 4 bytes.
            byte[] zoneOut = new byte[5];
            byte[] zoneOutLen = new byte[4];
            byte[] remark = new byte[256];
            byte[] Remark_Len = new byte[4];

            byte ret_db;
            try
            {
                // Four columns are bound here (code, name, zone-out and remark), which matches the
                // count argument of 4.
                ret_db = SocketManager.UDBClient.dbFetchRead(datamodel.DBTable.cPassback, 4
                   , "order by C_Code",
                   "C_Code"
                   , client.UDBClient.DefColType.COL_CHAR
                   , code, code.Length, codeLen
                   , "C_Name", client.UDBClient.DefColType.COL_VCHAR
                   , name, name.Length, nameLen
                   , "L_ZoneOut", client.UDBClient.DefColType.COL_LONG
                   , zoneOut, 4, zoneOutLen
                   , "C_Remark", client.UDBClient.DefColType.COL_VCHAR
                   , remark, remark.Length, Remark_Len);
                while (ret_db == 0)
                {
                    // Every successful call refills all four buffers, and the values are copied
                    // out of them before the next call.
                    ret_db = SocketManager.UDBClient.dbFetchGet();
                    if (ret_db == 0)
                    {
                        datamodel.CodeName cn = new datamodel.CodeName();
                        cn.Code = common.Common.GetString(code, 0, BitConverter.ToInt32(codeLen, 0));
                        cn.Name = common.Common.GetString(name, 0, BitConverter.ToInt32(nameLen, 0));
                        // The integer is stored directly, so ExInfo here is an int, not an
                        // AuthorityItem as in GetCodeNameList.
                        cn.ExInfo = BitConverter.ToInt32(zoneOut, 0);
                        ret.Add(cn);
                    }
                }
            }
            finally
            {
                // The fetch is ended in finally, so a failed open or a throwing conversion does
                // not skip it.
                SocketManager.UDBClient.dbFetchEnd();
            }
            // The list is returned in C_Code order, and it is empty if dbFetchRead did not return
            // 0.
            return ret;   
        }
    }
}
