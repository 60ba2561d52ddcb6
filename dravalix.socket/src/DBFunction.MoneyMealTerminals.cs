/*
 * Reads work-money rates, meal types and terminals through the shared SocketManager.UDBClient and
 * turns the raw column buffers into data-model objects. Each query binds columns in groups of five
 * arguments: column name, column type, receive buffer, buffer capacity and a 4-byte length buffer.
 * List readers open a cursor with dbFetchRead, pull rows with dbFetchGet while it returns 0, and
 * call dbFetchEnd in a finally block; single-record readers use dbRecordRead instead. Strings are
 * cut to the reported length with Common.GetString, and numbers are decoded with BitConverter in
 * the machine's byte order. Return codes are never turned into exceptions, so callers get empty
 * collections or null on failure.
 */
using System;
using System.Data;
using dravalix.common;
using dravalix.datamodel;
using dravalix.socket.client;

namespace dravalix.socket
{
    public partial class DBFunction
    {
        /// <summary>
        /// 获取工时费列表
        /// </summary>
        /// <returns></returns>
        public CodeNames GetWorkMoneyList()
        {
            // Created before the query so an empty list is returned when there are no rows or the
            // read fails; callers cannot tell those two cases apart.
            CodeNames moneys = new CodeNames();

            // Each character column gets a fixed receive buffer plus a 4-byte companion into which
            // the client writes the fetched value's length, read back later with
            // BitConverter.ToInt32.
            byte[] C_Code = new byte[31];
            byte[] P_C_Code = new byte[4];

            byte[] C_Name = new byte[31];
            byte[] P_C_Name = new byte[4];

            // Numeric columns need no length of their own, so they all share pDataLen, which is
            // bound but never read.
            byte[] L_PayUnit = new byte[4];

            byte[] D_WT1 = new byte[8];

            byte[] D_WT2 = new byte[8];

            byte[] D_WT3 = new byte[8];

            byte[] D_WT4 = new byte[8];

            byte[] D_WT5 = new byte[8];

            byte[] D_WT6 = new byte[8];


            // Shared length sink for every fixed-width column; each bound column overwrites it,
            // which is harmless because its contents are never used.
            byte[] pDataLen = new byte[4];


            // The try/finally pairs dbFetchRead with dbFetchEnd even if decoding a row throws, so
            // the cursor on the shared client is always closed.
            try
            {
                // The 9 is the number of five-argument column groups that follow and must change
                // whenever a column is added or removed. The SQL tail "order by C_Code" makes the
                // returned list sorted by code. A nonzero return here skips the loop entirely.
                byte ret = SocketManager.UDBClient.dbFetchRead(DBTable.tMoney, 9, "order by C_Code",
                    "C_Code", UDBClient.DefColType.COL_CHAR, C_Code, C_Code.Length, P_C_Code,
                    "C_Name", UDBClient.DefColType.COL_VCHAR, C_Name, C_Name.Length, P_C_Name,
                    "L_PayUnit", UDBClient.DefColType.COL_LONG, L_PayUnit, 4, pDataLen,
                    "D_WT1Money", UDBClient.DefColType.COL_DOUBLE, D_WT1, 8, pDataLen,
                    "D_WT2Money", UDBClient.DefColType.COL_DOUBLE, D_WT2, 8, pDataLen,
                    "D_WT3Money", UDBClient.DefColType.COL_DOUBLE, D_WT3, 8, pDataLen,
                    "D_WT4Money", UDBClient.DefColType.COL_DOUBLE, D_WT4, 8, pDataLen,
                    "D_WT5Money", UDBClient.DefColType.COL_DOUBLE, D_WT5, 8, pDataLen,
                    "D_WT6Money", UDBClient.DefColType.COL_DOUBLE, D_WT6, 8, pDataLen);
                // The buffers are bound once and overwritten by every dbFetchGet, so each row's
                // values must be copied out into new objects before the next call, which the body
                // does.
                while (ret == 0)
                {
                    // Any nonzero code ends the loop; only RSP_ERROR is treated as a failure
                    // below, so other codes such as end-of-data finish silently.
                    ret = SocketManager.UDBClient.dbFetchGet();
                    if (ret == 0)
                    {
                        CodeName cn = new CodeName();
                        // Only the reported length is decoded; for example, if P_C_Code holds 3,
                        // just the first three bytes of the 31-byte buffer become the code and any
                        // leftover bytes from an earlier row are ignored.
                        cn.Code = Common.GetString(C_Code, 0, BitConverter.ToInt32(P_C_Code, 0));
                        cn.Name = Common.GetString(C_Name, 0, BitConverter.ToInt32(P_C_Name, 0));

                        // The rates travel as CodeName.ExInfo, so consumers have to cast ExInfo
                        // back to MoneyInfo to reach PayUnit and WT1 to WT6.
                        MoneyInfo mi = new MoneyInfo();
                        mi.PayUnit = BitConverter.ToInt32(L_PayUnit, 0);
                        mi.WT1 = BitConverter.ToDouble(D_WT1, 0);
                        mi.WT2 = BitConverter.ToDouble(D_WT2, 0);
                        mi.WT3 = BitConverter.ToDouble(D_WT3, 0);
                        mi.WT4 = BitConverter.ToDouble(D_WT4, 0);
                        mi.WT5 = BitConverter.ToDouble(D_WT5, 0);
                        mi.WT6 = BitConverter.ToDouble(D_WT6, 0);

                        cn.ExInfo = mi;

                        moneys.Add(cn);
                    }
                }
                // Rows already added stay in the list, so on a mid-stream error a partial list is
                // still returned after the log entry.
                if (ret == (byte)UDBClient.DefRsp.RSP_ERROR)
                {
                    log.Error("[R:tMoney] Fail to get Work Money List.!!!");
                }
            }
            finally
            {
                // Runs on every path, including when dbFetchRead itself failed, matching the
                // pattern of the other list readers.
                SocketManager.UDBClient.dbFetchEnd();
            }

            return moneys;

        }

        /// <summary>
        /// 获取单个工时费
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public CodeName GetWorkMoney(string code)
        {
            // Buffer sizes and column order mirror GetWorkMoneyList and should be kept in step
            // with it so both produce identical objects.
            byte[] C_Code = new byte[31];
            byte[] P_C_Code = new byte[4];

            byte[] C_Name = new byte[31];
            byte[] P_C_Name = new byte[4];

            byte[] L_PayUnit = new byte[4];

            byte[] D_WT1 = new byte[8];

            byte[] D_WT2 = new byte[8];

            byte[] D_WT3 = new byte[8];

            byte[] D_WT4 = new byte[8];

            byte[] D_WT5 = new byte[8];

            byte[] D_WT6 = new byte[8];


            byte[] pDataLen = new byte[4];

            // Single quotes are doubled so a code such as A'B becomes 'A''B' and stays one SQL
            // literal; a null code formats as an empty string, giving C_Code = ''.
            string where = string.Format("Where C_Code = '{0}' order by C_Code", code == null ? null : code.Replace("'", "''"));

            // dbRecordRead fills the bound buffers with one matching record in a single call, so
            // no fetch loop or dbFetchEnd is needed here.
            byte ret = SocketManager.UDBClient.dbRecordRead(DBTable.tMoney, 9, where,
                                "C_Code", UDBClient.DefColType.COL_CHAR, C_Code, C_Code.Length, P_C_Code,
                                "C_Name", UDBClient.DefColType.COL_VCHAR, C_Name, C_Name.Length, P_C_Name,
                                "L_PayUnit", UDBClient.DefColType.COL_LONG, L_PayUnit, 4, pDataLen,
                                "D_WT1Money", UDBClient.DefColType.COL_DOUBLE, D_WT1, 8, pDataLen,
                                "D_WT2Money", UDBClient.DefColType.COL_DOUBLE, D_WT2, 8, pDataLen,
                                "D_WT3Money", UDBClient.DefColType.COL_DOUBLE, D_WT3, 8, pDataLen,
                                "D_WT4Money", UDBClient.DefColType.COL_DOUBLE, D_WT4, 8, pDataLen,
                                "D_WT5Money", UDBClient.DefColType.COL_DOUBLE, D_WT5, 8, pDataLen,
                                "D_WT6Money", UDBClient.DefColType.COL_DOUBLE, D_WT6, 8, pDataLen);
            // 0 means a record was found and the buffers hold its values.
            if (ret == 0)
            {
                CodeName cn = new CodeName();
                cn.Code = Common.GetString(C_Code, 0, BitConverter.ToInt32(P_C_Code, 0));
                cn.Name = Common.GetString(C_Name, 0, BitConverter.ToInt32(P_C_Name, 0));

                MoneyInfo mi = new MoneyInfo();
                mi.PayUnit = BitConverter.ToInt32(L_PayUnit, 0);
                mi.WT1 = BitConverter.ToDouble(D_WT1, 0);
                mi.WT2 = BitConverter.ToDouble(D_WT2, 0);
                mi.WT3 = BitConverter.ToDouble(D_WT3, 0);
                mi.WT4 = BitConverter.ToDouble(D_WT4, 0);
                mi.WT5 = BitConverter.ToDouble(D_WT5, 0);
                mi.WT6 = BitConverter.ToDouble(D_WT6, 0);

                cn.ExInfo = mi;

                // Returns a fully built CodeName whose ExInfo is a MoneyInfo, the same shape as
                // each list entry.
                return cn;
            }
            else if (ret == 1)
                return null;
            else
                log.Error("[R:tMoney] Fail to get Work Money List.!!!");

            // Reached only on the error branch: codes other than 0 and 1 are logged, while 1
            // returns null without logging.
            return null;

        }



        /// <summary>
        /// 获取餐别列表
        /// </summary>
        /// <returns></returns>
        public MealTypes GetMealTypeList()
        {
            // Stays empty when the query yields no rows or fails.
            MealTypes meals = new MealTypes();

            byte[] C_Code = new byte[31];
            byte[] P_C_Code = new byte[4];

            byte[] C_Name = new byte[31];
            byte[] P_C_Name = new byte[4];

            byte[] L_DayLimit = new byte[4];

            byte[] L_MonthLimit = new byte[4];

            // C_Period is a 21-byte character column with its own length buffer; the text is kept
            // as stored and not parsed.
            byte[] C_Period = new byte[21];
            byte[] P_C_Period = new byte[4];

            byte[] pDataLen = new byte[4];

            try
            {
                // Five column groups follow, hence the count 5; rows come back ordered by C_Code.
                byte ret = SocketManager.UDBClient.dbFetchRead(DBTable.tMealType, 5, "order by C_Code",
                    "C_Code", UDBClient.DefColType.COL_CHAR, C_Code, C_Code.Length, P_C_Code,
                    "C_Name", UDBClient.DefColType.COL_VCHAR, C_Name, C_Name.Length, P_C_Name,
                    "L_DayLimit", UDBClient.DefColType.COL_LONG, L_DayLimit, 4, pDataLen,
                    "L_MonthLimit", UDBClient.DefColType.COL_LONG, L_MonthLimit, 4, pDataLen,
                    "C_Period", UDBClient.DefColType.COL_CHAR, C_Period, C_Period.Length, P_C_Period
                    );

                // Same fetch loop as GetWorkMoneyList: buffers are reused per row and any nonzero
                // code ends iteration.
                while (ret == 0)
                {
                    ret = SocketManager.UDBClient.dbFetchGet();
                    if (ret == 0)
                    {
                        MealType mt = new MealType();

                        mt.Code = Common.GetString(C_Code, 0, BitConverter.ToInt32(P_C_Code, 0));
                        mt.Name = Common.GetString(C_Name, 0, BitConverter.ToInt32(P_C_Name, 0));
                        mt.DayLimit = BitConverter.ToInt32(L_DayLimit, 0);
                        mt.MonthLimit = BitConverter.ToInt32(L_MonthLimit, 0);
                        // Period uses the length in P_C_Period, so trailing buffer bytes beyond
                        // that length are not included.
                        mt.Period = Common.GetString(C_Period, 0, BitConverter.ToInt32(P_C_Period, 0));

                        meals.Add(mt);
                    }
                }
                // Only RSP_ERROR is logged; meal types read before the error remain in the
                // returned list.
                if (ret == (byte)UDBClient.DefRsp.RSP_ERROR)
                {
                    log.Error("[R:tMealType] Fail to get Meal Type List.!!!");
                }
            }
            finally
            {
                // Closes the cursor opened by dbFetchRead whether or not rows were read.
                SocketManager.UDBClient.dbFetchEnd();
            }
            return meals;
        }

        /// <summary>
        /// 获取餐别
        /// </summary>
        /// <returns></returns>
        public MealType GetMealType(string code)
        {
            // Buffer layout matches GetMealTypeList so single and list reads decode identically.
            byte[] C_Code = new byte[31];
            byte[] P_C_Code = new byte[4];

            byte[] C_Name = new byte[31];
            byte[] P_C_Name = new byte[4];

            byte[] L_DayLimit = new byte[4];

            byte[] L_MonthLimit = new byte[4];

            byte[] C_Period = new byte[21];
            byte[] P_C_Period = new byte[4];

            byte[] pDataLen = new byte[4];

            // Quotes are doubled as in GetWorkMoney; a null code becomes C_Code = ''. No ordering
            // clause is added because at most one record is read.
            string WHERE = string.Format("WHERE C_Code = '{0}'", code == null ? null : code.Replace("'", "''"));

            byte ret = SocketManager.UDBClient.dbRecordRead(DBTable.tMealType, 5, WHERE,
                "C_Code", UDBClient.DefColType.COL_CHAR, C_Code, C_Code.Length, P_C_Code,
                "C_Name", UDBClient.DefColType.COL_VCHAR, C_Name, C_Name.Length, P_C_Name,
                "L_DayLimit", UDBClient.DefColType.COL_LONG, L_DayLimit, 4, pDataLen,
                "L_MonthLimit", UDBClient.DefColType.COL_LONG, L_MonthLimit, 4, pDataLen,
                "C_Period", UDBClient.DefColType.COL_CHAR, C_Period, C_Period.Length, P_C_Period
                );

            // Unlike GetWorkMoney, codes other than 0 and RSP_ERROR fall through to null silently,
            // so a missing code and other non-error codes look the same to the caller.
            if (ret == 0)
            {
                MealType mt = new MealType();
                mt.Code = Common.GetString(C_Code, 0, BitConverter.ToInt32(P_C_Code, 0));
                mt.Name = Common.GetString(C_Name, 0, BitConverter.ToInt32(P_C_Name, 0));
                mt.DayLimit = BitConverter.ToInt32(L_DayLimit, 0);
                mt.MonthLimit = BitConverter.ToInt32(L_MonthLimit, 0);
                mt.Period = Common.GetString(C_Period, 0, BitConverter.ToInt32(P_C_Period, 0));

                return mt;
            }


            else if (ret == (byte)UDBClient.DefRsp.RSP_ERROR)
                log.Error("[R:tMealType] Fail to get Meal Type List.!!!");

            // Null covers both the not-found case and the logged error case.
            return null;
        }

        /// <summary>
        /// 获取设备列表
        /// </summary>
        /// <returns></returns>
        public Terminals GetTerminals()
        {
            // Returned as-is even when the query fails; this method logs nothing on error.
            Terminals ts = new Terminals();
            // Here every column, numeric ones included, gets its own 4-byte length buffer; the
            // numeric length buffers are bound but never read.
            byte[] L_ID = new byte[4];
            byte[] P_L_ID = new byte[4];

            byte[] C_Name = new byte[31];
            byte[] P_C_Name = new byte[4];

            byte[] L_FnWork = new byte[4];
            byte[] P_L_FnWork = new byte[4];

            byte[] L_FnMeal = new byte[4];
            byte[] P_L_FnMeal = new byte[4];

            byte[] L_FnSchool = new byte[4];
            byte[] P_L_FnSchool = new byte[4];

            byte[] C_Office = new byte[31];
            byte[] P_C_Office = new byte[4];

            // Place, Version and Remark use 256-byte buffers, the largest in this method; values
            // longer than the buffer cannot be held in full.
            byte[] C_Place = new byte[256];
            byte[] P_C_Place = new byte[4];

            byte[] C_IPAddr = new byte[17];
            byte[] P_C_IPAddr = new byte[4];

            byte[] L_InstallType = new byte[4];
            byte[] P_L_InstallType = new byte[4];

            byte[] C_Version = new byte[256];
            byte[] P_C_Version = new byte[4];

            byte[] L_Passback = new byte[4];
            byte[] P_L_Passback = new byte[4];

            byte[] C_AreaIn = new byte[5];
            byte[] P_C_AreaIn = new byte[4];

            byte[] C_AreaOut = new byte[5];
            byte[] P_C_AreaOut = new byte[4];

            byte[] L_RemoteCtrl = new byte[4];
            byte[] P_L_RemoteCtrl = new byte[4];

            byte[] C_Remark = new byte[256];
            byte[] P_C_Remark = new byte[4];

            byte[] L_SoftPassback = new byte[4];
            byte[] P_L_SoftPassback = new byte[4];

            byte[] L_tzUseFlag = new byte[4];
            byte[] P_L_tzUseFlag = new byte[4];

            byte[] L_tzBias = new byte[4];
            byte[] P_L_tzBias = new byte[4];

            byte[] L_tzIndex = new byte[4];
            byte[] P_L_tzIndex = new byte[4];

            byte[] C_tzKeyName = new byte[128];
            byte[] P_C_tzKeyName = new byte[4];

            byte[] L_Type = new byte[4];
            byte[] P_L_Type = new byte[4];

            // MAC address, registration date and IP address use small fixed buffers; the decoded
            // strings take their length from the companion buffers.
            byte[] C_MacAddr = new byte[13];
            byte[] P_C_MacAddr = new byte[4];

            byte[] C_RegDate = new byte[15];
            byte[] P_C_RegDate = new byte[4];

            byte[] L_Status = new byte[4];
            byte[] P_L_Status = new byte[4];

            byte[] L_AuthType = new byte[4];
            byte[] P_L_AuthType = new byte[4];

            byte[] L_DVRID = new byte[4];
            byte[] P_L_DVRID = new byte[4];

            byte[] L_Chnl1 = new byte[4];
            byte[] P_L_Chnl1 = new byte[4];

            byte[] L_Chnl2 = new byte[4];
            byte[] P_L_Chnl2 = new byte[4];

            // Eight 128-byte buffers with length buffers, bound to i.C_ReaderName0 through
            // i.C_ReaderName7 so index i maps to column suffix i.
            byte[][] r = new byte[8][];
            byte[][] pR = new byte[8][];
            for (int i = 0; i < 8; i++)
            {
                r[i] = new byte[128];
                pR[i] = new byte[4];
            }

            // Four 128-byte buffers bound to i.C_WiegandName1 through i.C_WiegandName4, so column
            // number n lands at index n-1.
            byte[][] w = new byte[4][];
            byte[][] pW = new byte[4][];
            for (int i = 0; i < 4; i++)
            {
                w[i] = new byte[128];
                pW[i] = new byte[4];
            }

            string WHERE;
            // A logon whose mgrScope is 2 gets every terminal; any other scope only sees terminals
            // whose C_Office equals the literal "****" or the logon's own office.
            if (SystemConfig.LogonInfo.auth.mgrScope == 2)
                WHERE = string.Format("order by t.l_id");
            else
            {
                // The office value has its quotes doubled before being embedded; a null office
                // becomes '' and matches only terminals with an empty office or the "****"
                // literal.
                string office = SystemConfig.LogonInfo.cOffice;
                WHERE = string.Format("where t.C_Office = '{0}' or t.C_Office = '{1}' order by t.l_id",
                    "****", office == null ? null : office.Replace("'", "''"));
            }

            try
            {
                // The table argument is a join expression, and the left outer join keeps terminals
                // that have no iACUInfo row. The 40 groups are 28 tTerminal columns, 8 reader
                // names and 4 Wiegand names. Binding order differs from declaration order, which
                // is fine because each group names its own buffer, but the count must match the
                // groups.
                byte ret = SocketManager.UDBClient.dbFetchRead("tTerminal t left outer join iACUInfo i on t.L_ID = i.l_tid",
                    40, WHERE,
                    "t.L_Id", UDBClient.DefColType.COL_LONG, L_ID, L_ID.Length, P_L_ID,
                    "t.C_Name", UDBClient.DefColType.COL_VCHAR, C_Name, C_Name.Length, P_C_Name,
                    "t.L_FnWork", UDBClient.DefColType.COL_LONG, L_FnWork, L_FnWork.Length, P_L_FnWork,
                    "t.L_FnMeal", UDBClient.DefColType.COL_LONG, L_FnMeal, L_FnMeal.Length, P_L_FnMeal,
                    "t.L_FnSchool", UDBClient.DefColType.COL_LONG, L_FnSchool, L_FnSchool.Length, P_L_FnSchool,
                    "t.C_Office", UDBClient.DefColType.COL_VCHAR, C_Office, C_Office.Length, P_C_Office,
                    "t.C_Place", UDBClient.DefColType.COL_VCHAR, C_Place, C_Place.Length, P_C_Place,
                    "t.C_RegDate", UDBClient.DefColType.COL_CHAR, C_RegDate, C_RegDate.Length, P_C_RegDate,
                    "t.C_IPAddr", UDBClient.DefColType.COL_VCHAR, C_IPAddr, C_IPAddr.Length, P_C_IPAddr,
                    "t.L_InstallType", UDBClient.DefColType.COL_LONG, L_InstallType, L_InstallType.Length, P_L_InstallType,
                    "t.C_Version", UDBClient.DefColType.COL_VCHAR, C_Version, C_Version.Length, P_C_Version,
                    "t.L_Passback", UDBClient.DefColType.COL_LONG, L_Passback, L_Passback.Length, P_L_Passback,
                    "t.C_AreaIn", UDBClient.DefColType.COL_CHAR, C_AreaIn, C_AreaIn.Length, P_C_AreaIn,
                    "t.C_AreaOut", UDBClient.DefColType.COL_CHAR, C_AreaOut, C_AreaOut.Length, P_C_AreaOut,
                    "t.L_RemoteCtrl", UDBClient.DefColType.COL_LONG, L_RemoteCtrl, L_RemoteCtrl.Length, P_L_RemoteCtrl,
                    "t.C_Remark", UDBClient.DefColType.COL_VCHAR, C_Remark, C_Remark.Length, P_C_Remark,
                    "t.L_SoftPassback", UDBClient.DefColType.COL_LONG, L_SoftPassback, L_SoftPassback.Length, P_L_SoftPassback,
                    "t.L_tzUseFlag", UDBClient.DefColType.COL_LONG, L_tzUseFlag, 4, P_L_tzUseFlag,
                    "t.L_tzBias", UDBClient.DefColType.COL_LONG, L_tzBias, L_tzBias.Length, P_L_tzBias,
                    "t.L_tzIndex", UDBClient.DefColType.COL_LONG, L_tzIndex, L_tzIndex.Length, P_L_tzIndex,
                    "t.C_tzKeyName", UDBClient.DefColType.COL_VCHAR, C_tzKeyName, C_tzKeyName.Length, P_C_tzKeyName,
                    "t.L_Type", UDBClient.DefColType.COL_LONG, L_Type, L_Type.Length, P_L_Type,
                    "t.L_Status", UDBClient.DefColType.COL_LONG, L_Status, L_Status.Length, P_L_Status,
                    "t.C_MacAddr", UDBClient.DefColType.COL_CHAR, C_MacAddr, C_MacAddr.Length, P_C_MacAddr,
                    "t.L_AuthType", UDBClient.DefColType.COL_LONG, L_AuthType, L_AuthType.Length, P_L_AuthType,
                    "t.L_DVRID", UDBClient.DefColType.COL_LONG, L_DVRID, L_DVRID.Length, P_L_DVRID,
                    "t.L_Chnl1", UDBClient.DefColType.COL_LONG, L_Chnl1, L_Chnl1.Length, P_L_Chnl1,
                    "t.L_Chnl2", UDBClient.DefColType.COL_LONG, L_Chnl2, L_Chnl2.Length, P_L_Chnl2,
                    "i.C_ReaderName0", UDBClient.DefColType.COL_VCHAR, r[0], r[0].Length, pR[0],
                    "i.C_ReaderName1", UDBClient.DefColType.COL_VCHAR, r[1], r[1].Length, pR[1],
                    "i.C_ReaderName2", UDBClient.DefColType.COL_VCHAR, r[2], r[2].Length, pR[2],
                    "i.C_ReaderName3", UDBClient.DefColType.COL_VCHAR, r[3], r[3].Length, pR[3],
                    "i.C_ReaderName4", UDBClient.DefColType.COL_VCHAR, r[4], r[4].Length, pR[4],
                    "i.C_ReaderName5", UDBClient.DefColType.COL_VCHAR, r[5], r[5].Length, pR[5],
                    "i.C_ReaderName6", UDBClient.DefColType.COL_VCHAR, r[6], r[6].Length, pR[6],
                    "i.C_ReaderName7", UDBClient.DefColType.COL_VCHAR, r[7], r[7].Length, pR[7],
                    "i.C_WiegandName1", UDBClient.DefColType.COL_VCHAR, w[0], w[0].Length, pW[0],
                    "i.C_WiegandName2", UDBClient.DefColType.COL_VCHAR, w[1], w[1].Length, pW[1],
                    "i.C_WiegandName3", UDBClient.DefColType.COL_VCHAR, w[2], w[2].Length, pW[2],
                    "i.C_WiegandName4", UDBClient.DefColType.COL_VCHAR, w[3], w[3].Length, pW[3]);

                // Any nonzero code ends the loop, and no error is logged, so a failure can return
                // a partial or empty list silently.
                while (ret == 0)
                {
                    ret = SocketManager.UDBClient.dbFetchGet();
                    if (ret == 0)
                    {
                        Terminal t = new Terminal();

                        // The ID comes straight from its 4-byte buffer; P_L_ID, like the other
                        // numeric length buffers, is ignored.
                        t.ID = BitConverter.ToInt32(L_ID, 0);
                        t.Name = Common.GetString(C_Name, 0, BitConverter.ToInt32(P_C_Name, 0));
                        t.InstallType = BitConverter.ToInt32(L_InstallType, 0);
                        t.FnWork = BitConverter.ToInt32(L_FnWork, 0);
                        t.FnMeal = BitConverter.ToInt32(L_FnMeal, 0);
                        t.FnSchool = BitConverter.ToInt32(L_FnSchool, 0);
                        t.Version = Common.GetString(C_Version, 0, BitConverter.ToInt32(P_C_Version, 0));
                        t.Office = Common.GetString(C_Office, 0, BitConverter.ToInt32(P_C_Office, 0));
                        t.Place = Common.GetString(C_Place, 0, BitConverter.ToInt32(P_C_Place, 0));
                        t.IPAddr = Common.GetString(C_IPAddr, 0, BitConverter.ToInt32(P_C_IPAddr, 0));
                        t.passback = BitConverter.ToInt32(L_Passback, 0);
                        t.AreaIn = Common.GetString(C_AreaIn, 0, BitConverter.ToInt32(P_C_AreaIn, 0));
                        t.AreaOut = Common.GetString(C_AreaOut, 0, BitConverter.ToInt32(P_C_AreaOut, 0));
                        t.RemoteCtrl = BitConverter.ToInt32(L_RemoteCtrl, 0);
                        t.tzUseFlag = BitConverter.ToInt32(L_tzUseFlag, 0);
                        t.tzBias = BitConverter.ToInt32(L_tzBias, 0);
                        t.tzIndex = BitConverter.ToInt32(L_tzIndex, 0);
                        // The time-zone key name is cut to its reported length from a 128-byte
                        // buffer, like the other text columns.
                        t.tzKeyName = Common.GetString(C_tzKeyName, 0, BitConverter.ToInt32(P_C_tzKeyName, 0));
                        t.Type = BitConverter.ToInt32(L_Type, 0);
                        t.MacAddr = Common.GetString(C_MacAddr, 0, BitConverter.ToInt32(P_C_MacAddr, 0));
                        t.RegDate = Common.GetString(C_RegDate, 0, BitConverter.ToInt32(P_C_RegDate, 0));
                        t.Remark = Common.GetString(C_Remark, 0, BitConverter.ToInt32(P_C_Remark, 0));
                        t.SoftPassback = BitConverter.ToInt32(L_SoftPassback, 0);
                        t.Status = BitConverter.ToInt32(L_Status, 0);
                        t.AuthType = BitConverter.ToInt32(L_AuthType, 0);
                        t.DVRID = BitConverter.ToInt32(L_DVRID, 0);
                        t.DVRChannel1 = BitConverter.ToInt32(L_Chnl1, 0);
                        t.DVRChannel2 = BitConverter.ToInt32(L_Chnl2, 0);

                        // Assigns by index 0 to 7, so t.ReaderName must already have room for
                        // eight entries when a Terminal is constructed.
                        for (int i = 0; i < 8; i++)
                        {
                            t.ReaderName[i] = Common.GetString(r[i], 0, BitConverter.ToInt32(pR[i], 0));
                        }
                        for (int i = 0; i < 4; i++)
                        {
                            // Index i holds the value of i.C_WiegandName(i+1), because the Wiegand
                            // columns are numbered from 1.
                            t.WiegandName[i] = Common.GetString(w[i], 0, BitConverter.ToInt32(pW[i], 0));
                        }

                        // Each row becomes a new Terminal, so later fetches that overwrite the
                        // shared buffers do not change terminals already added.
                        ts.Add(t);
                    }
                }
            }
            finally
            {
                // Always ends the fetch started by dbFetchRead, even if building a Terminal
                // throws.
                SocketManager.UDBClient.dbFetchEnd();
            }
            // Terminals come back ordered by t.l_id under either filter.
            return ts;
        }
    }
}
