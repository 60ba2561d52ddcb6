namespace dravalix.socket
{
    using System;
    using System.Collections.Generic;
    using dravalix.common;
    using dravalix.datamodel;
    using dravalix.socket.client;

    public partial class DBFunction
    {
        /// <summary>
        /// Reads one work-type row by its code. On success it returns the code and name, with the
        /// remaining settings in ExInfo as WorkData. It returns null when the read does not
        /// succeed.
        /// </summary>
        public CodeName GetWorkType(string code)
        {
            // The capacity of each receive buffer caps how many bytes its column can return. The
            // string buffers are 0x1f (31), 0x1f, 9, 0x3d (61), 5 and 3 bytes. Widening a column
            // in the table means enlarging its buffer here, or the value comes back cut short.
            byte[] bytes = new byte[0x1f];
            byte[] buffer2 = new byte[4];
            byte[] buffer3 = new byte[0x1f];
            byte[] buffer4 = new byte[4];
            // This 9-byte buffer holds C_BasicDay and is paired with its own length slot, buffer6.
            byte[] buffer5 = new byte[9];
            byte[] buffer6 = new byte[4];
            byte[] buffer7 = new byte[4];
            byte[] buffer8 = new byte[0x3d];
            byte[] buffer9 = new byte[4];
            byte[] buffer10 = new byte[5];
            byte[] buffer11 = new byte[4];
            byte[] buffer12 = new byte[3];
            byte[] buffer13 = new byte[4];
            byte[] buffer14 = new byte[4];
            byte[] buffer15 = new byte[4];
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
            byte[] buffer27 = new byte[4];
            byte[] buffer28 = new byte[4];
            byte[] buffer29 = new byte[4];
            byte[] buffer30 = new byte[4];
            byte[] buffer31 = new byte[4];
            byte[] buffer32 = new byte[4];
            byte[] buffer33 = new byte[4];
            byte[] buffer34 = new byte[4];
            byte[] buffer35 = new byte[4];
            byte[] buffer36 = new byte[4];
            byte[] buffer37 = new byte[4];
            byte[] buffer38 = new byte[4];
            byte[] buffer39 = new byte[4];
            byte[] buffer40 = new byte[4];
            byte[] buffer41 = new byte[4];
            byte[] buffer42 = new byte[4];
            byte[] buffer43 = new byte[4];
            byte[] buffer44 = new byte[4];
            byte[] buffer45 = new byte[4];
            byte[] buffer46 = new byte[4];
            byte[] buffer47 = new byte[4];
            byte[] buffer48 = new byte[4];
            byte[] buffer49 = new byte[4];
            byte[] buffer50 = new byte[4];
            byte[] buffer51 = new byte[4];
            byte[] buffer52 = new byte[4];
            byte[] buffer53 = new byte[4];
            byte[] buffer54 = new byte[4];
            byte[] buffer55 = new byte[4];
            byte[] buffer56 = new byte[4];
            byte[] buffer57 = new byte[4];
            byte[] buffer58 = new byte[4];
            byte[] buffer59 = new byte[4];
            byte[] buffer60 = new byte[4];
            byte[] buffer61 = new byte[4];
            byte[] buffer62 = new byte[4];
            byte[] buffer63 = new byte[4];
            byte[] buffer64 = new byte[4];
            byte[] buffer65 = new byte[4];
            byte[] buffer66 = new byte[4];
            byte[] buffer67 = new byte[4];
            byte[] buffer68 = new byte[4];
            byte[] buffer69 = new byte[4];
            byte[] buffer70 = new byte[4];
            byte[] buffer71 = new byte[4];
            byte[] buffer72 = new byte[4];
            byte[] buffer73 = new byte[4];
            byte[] buffer74 = new byte[4];
            byte[] buffer75 = new byte[4];
            byte[] buffer76 = new byte[4];
            byte[] buffer77 = new byte[4];
            byte[] buffer78 = new byte[4];
            byte[] buffer79 = new byte[4];
            byte[] buffer80 = new byte[4];
            byte[] buffer81 = new byte[4];
            byte[] buffer82 = new byte[4];
            byte[] buffer83 = new byte[4];
            byte[] buffer84 = new byte[4];
            byte[] buffer85 = new byte[4];
            byte[] buffer86 = new byte[4];
            byte[] buffer87 = new byte[4];
            // Each 4-byte buffer from buffer14 on holds one COL_LONG value. They run in the order
            // the columns are listed: for each of sets 1 to 6, the eight WT columns and then the
            // seven ST columns.
            byte[] buffer88 = new byte[4];
            byte[] buffer89 = new byte[4];
            byte[] buffer90 = new byte[4];
            byte[] buffer91 = new byte[4];
            byte[] buffer92 = new byte[4];
            byte[] buffer93 = new byte[4];
            byte[] buffer94 = new byte[4];
            byte[] buffer95 = new byte[4];
            byte[] buffer96 = new byte[4];
            byte[] buffer97 = new byte[4];
            byte[] buffer98 = new byte[4];
            byte[] buffer99 = new byte[4];
            byte[] buffer100 = new byte[4];
            byte[] buffer101 = new byte[4];
            byte[] buffer102 = new byte[4];
            byte[] buffer103 = new byte[4];
            byte[] buffer104 = new byte[4];
            // Single quotes in the code are doubled, so a quote in the code stays inside the SQL
            // string literal and cannot close it early. For example, O'K becomes 'O''K'. If code
            // is null, the null-conditional leaves the quotes with nothing between them. The order
            // by clause does not change which row comes back, since the where clause matches one
            // code value.
            string where = $"Where c_code= '{code?.Replace("'", "''")}' order by C_Code";
            // Each column is passed as five entries in a row: the column name, its column type,
            // the receive buffer, that buffer's capacity, and a 4-byte buffer that receives the
            // length actually read. The parsing below reads the buffers by position, so adding,
            // removing or reordering a column here means changing the matching read as well. The
            // value 0x61 is passed through as it stands.
            byte build = SocketManager.UDBClient.dbRecordRead(DBTable.tWorkType, 0x61, where, new object[] { "C_Code", UDBClient.DefColType.COL_CHAR, bytes, bytes.Length, buffer2, "C_Name", UDBClient.DefColType.COL_VCHAR, buffer3, buffer3.Length, buffer4, "C_BasicDay", UDBClient.DefColType.COL_CHAR, buffer5, buffer5.Length, buffer6, "L_SpinCount", UDBClient.DefColType.COL_LONG, buffer7, 4, buffer104, "C_ShiftCode", UDBClient.DefColType.COL_VCHAR, buffer8, buffer8.Length, buffer9, "C_HoliCode", UDBClient.DefColType.COL_CHAR, buffer10, buffer10.Length, buffer11, "C_HoliShift", UDBClient.DefColType.COL_CHAR, buffer12, buffer12.Length, buffer13, "L_WT1Unit", UDBClient.DefColType.COL_LONG, buffer14, 4, buffer104, "L_WT1AddTime", UDBClient.DefColType.COL_LONG, buffer15, 4, buffer104, "L_WT1AddCondi", UDBClient.DefColType.COL_LONG, buffer16, 4, buffer104, "L_WT1DelTime", UDBClient.DefColType.COL_LONG, buffer17, 4, buffer104, "L_WT1DelCondi", UDBClient.DefColType.COL_LONG, buffer18, 4, buffer104, "L_WT1Min", UDBClient.DefColType.COL_LONG, buffer19, 4, buffer104, "L_WT1Max", UDBClient.DefColType.COL_LONG, buffer20, 4, buffer104, "L_WT1Rate", UDBClient.DefColType.COL_LONG, buffer21, 4, buffer104, "L_ST1AddTime", UDBClient.DefColType.COL_LONG, buffer22, 4, buffer104, "L_ST1AddCondi", UDBClient.DefColType.COL_LONG, buffer23, 4, buffer104, "L_ST1DelTime", UDBClient.DefColType.COL_LONG, buffer24, 4, buffer104, "L_ST1DelCondi", UDBClient.DefColType.COL_LONG, buffer25, 4, buffer104, "L_ST1Min", UDBClient.DefColType.COL_LONG, buffer26, 4, buffer104, "L_ST1Max", UDBClient.DefColType.COL_LONG, buffer27, 4, buffer104, "L_ST1Trans", UDBClient.DefColType.COL_LONG, buffer28, 4, buffer104, "L_WT2Unit", UDBClient.DefColType.COL_LONG, buffer29, 4, buffer104, "L_WT2AddTime", UDBClient.DefColType.COL_LONG, buffer30, 4, buffer104, "L_WT2AddCondi", UDBClient.DefColType.COL_LONG, buffer31, 4, buffer104, "L_WT2DelTime", UDBClient.DefColType.COL_LONG, buffer32, 4, buffer104, "L_WT2DelCondi", UDBClient.DefColType.COL_LONG, buffer33, 4, buffer104, "L_WT2Min", UDBClient.DefColType.COL_LONG, buffer34, 4, buffer104, "L_WT2Max", UDBClient.DefColType.COL_LONG, buffer35, 4, buffer104, "L_WT2Rate", UDBClient.DefColType.COL_LONG, buffer36, 4, buffer104, "L_ST2AddTime", UDBClient.DefColType.COL_LONG, buffer37, 4, buffer104, "L_ST2AddCondi", UDBClient.DefColType.COL_LONG, buffer38, 4, buffer104, "L_ST2DelTime", UDBClient.DefColType.COL_LONG, buffer39, 4, buffer104, "L_ST2DelCondi", UDBClient.DefColType.COL_LONG, buffer40, 4, buffer104, "L_ST2Min", UDBClient.DefColType.COL_LONG, buffer41, 4, buffer104, "L_ST2Max", UDBClient.DefColType.COL_LONG, buffer42, 4, buffer104, "L_ST2Trans", UDBClient.DefColType.COL_LONG, buffer43, 4, buffer104, "L_WT3Unit", UDBClient.DefColType.COL_LONG, buffer44, 4, buffer104, "L_WT3AddTime", UDBClient.DefColType.COL_LONG, buffer45, 4, buffer104, "L_WT3AddCondi", UDBClient.DefColType.COL_LONG, buffer46, 4, buffer104, "L_WT3DelTime", UDBClient.DefColType.COL_LONG, buffer47, 4, buffer104, "L_WT3DelCondi", UDBClient.DefColType.COL_LONG, buffer48, 4, buffer104, "L_WT3Min", UDBClient.DefColType.COL_LONG, buffer49, 4, buffer104, "L_WT3Max", UDBClient.DefColType.COL_LONG, buffer50, 4, buffer104, "L_WT3Rate", UDBClient.DefColType.COL_LONG, buffer51, 4, buffer104, "L_ST3AddTime", UDBClient.DefColType.COL_LONG, buffer52, 4, buffer104, "L_ST3AddCondi", UDBClient.DefColType.COL_LONG, buffer53, 4, buffer104, "L_ST3DelTime", UDBClient.DefColType.COL_LONG, buffer54, 4, buffer104, "L_ST3DelCondi", UDBClient.DefColType.COL_LONG, buffer55, 4, buffer104, "L_ST3Min", UDBClient.DefColType.COL_LONG, buffer56, 4, buffer104, "L_ST3Max", UDBClient.DefColType.COL_LONG, buffer57, 4, buffer104, "L_ST3Trans", UDBClient.DefColType.COL_LONG, buffer58, 4, buffer104, "L_WT4Unit", UDBClient.DefColType.COL_LONG, buffer59, 4, buffer104, "L_WT4AddTime", UDBClient.DefColType.COL_LONG, buffer60, 4, buffer104, "L_WT4AddCondi", UDBClient.DefColType.COL_LONG, buffer61, 4, buffer104, "L_WT4DelTime", UDBClient.DefColType.COL_LONG, buffer62, 4, buffer104, "L_WT4DelCondi", UDBClient.DefColType.COL_LONG, buffer63, 4, buffer104, "L_WT4Min", UDBClient.DefColType.COL_LONG, buffer64, 4, buffer104, "L_WT4Max", UDBClient.DefColType.COL_LONG, buffer65, 4, buffer104, "L_WT4Rate", UDBClient.DefColType.COL_LONG, buffer66, 4, buffer104, "L_ST4AddTime", UDBClient.DefColType.COL_LONG, buffer67, 4, buffer104, "L_ST4AddCondi", UDBClient.DefColType.COL_LONG, buffer68, 4, buffer104, "L_ST4DelTime", UDBClient.DefColType.COL_LONG, buffer69, 4, buffer104, "L_ST4DelCondi", UDBClient.DefColType.COL_LONG, buffer70, 4, buffer104, "L_ST4Min", UDBClient.DefColType.COL_LONG, buffer71, 4, buffer104, "L_ST4Max", UDBClient.DefColType.COL_LONG, buffer72, 4, buffer104, "L_ST4Trans", UDBClient.DefColType.COL_LONG, buffer73, 4, buffer104, "L_WT5Unit", UDBClient.DefColType.COL_LONG, buffer74, 4, buffer104, "L_WT5AddTime", UDBClient.DefColType.COL_LONG, buffer75, 4, buffer104, "L_WT5AddCondi", UDBClient.DefColType.COL_LONG, buffer76, 4, buffer104, "L_WT5DelTime", UDBClient.DefColType.COL_LONG, buffer77, 4, buffer104, "L_WT5DelCondi", UDBClient.DefColType.COL_LONG, buffer78, 4, buffer104, "L_WT5Min", UDBClient.DefColType.COL_LONG, buffer79, 4, buffer104, "L_WT5Max", UDBClient.DefColType.COL_LONG, buffer80, 4, buffer104, "L_WT5Rate", UDBClient.DefColType.COL_LONG, buffer81, 4, buffer104, "L_ST5AddTime", UDBClient.DefColType.COL_LONG, buffer82, 4, buffer104, "L_ST5AddCondi", UDBClient.DefColType.COL_LONG, buffer83, 4, buffer104, "L_ST5DelTime", UDBClient.DefColType.COL_LONG, buffer84, 4, buffer104, "L_ST5DelCondi", UDBClient.DefColType.COL_LONG, buffer85, 4, buffer104, "L_ST5Min", UDBClient.DefColType.COL_LONG, buffer86, 4, buffer104, "L_ST5Max", UDBClient.DefColType.COL_LONG, buffer87, 4, buffer104, "L_ST5Trans", UDBClient.DefColType.COL_LONG, buffer88, 4, buffer104, "L_WT6Unit", UDBClient.DefColType.COL_LONG, buffer89, 4, buffer104, "L_WT6AddTime", UDBClient.DefColType.COL_LONG, buffer90, 4, buffer104, "L_WT6AddCondi", UDBClient.DefColType.COL_LONG, buffer91, 4, buffer104, "L_WT6DelTime", UDBClient.DefColType.COL_LONG, buffer92, 4, buffer104, "L_WT6DelCondi", UDBClient.DefColType.COL_LONG, buffer93, 4, buffer104, "L_WT6Min", UDBClient.DefColType.COL_LONG, buffer94, 4, buffer104, "L_WT6Max", UDBClient.DefColType.COL_LONG, buffer95, 4, buffer104, "L_WT6Rate", UDBClient.DefColType.COL_LONG, buffer96, 4, buffer104, "L_ST6AddTime", UDBClient.DefColType.COL_LONG, buffer97, 4, buffer104, "L_ST6AddCondi", UDBClient.DefColType.COL_LONG, buffer98, 4, buffer104, "L_ST6DelTime", UDBClient.DefColType.COL_LONG, buffer99, 4, buffer104, "L_ST6DelCondi", UDBClient.DefColType.COL_LONG, buffer100, 4, buffer104, "L_ST6Min", UDBClient.DefColType.COL_LONG, buffer101, 4, buffer104, "L_ST6Max", UDBClient.DefColType.COL_LONG, buffer102, 4, buffer104, "L_ST6Trans", UDBClient.DefColType.COL_LONG, buffer103, 4, buffer104 });
            // A result of 0 is the only path that builds a record. Any other value ends in a null
            // return.
            if (build == 0)
            {
                CodeName name = new CodeName
                {
                    Code = Common.GetString(bytes, 0, BitConverter.ToInt32(buffer2, 0)),
                    Name = Common.GetString(buffer3, 0, BitConverter.ToInt32(buffer4, 0))
                };
                // WorkData carries the basic day, rotation and shift settings, and the CodeName
                // returns it through ExInfo.
                WorkData data1 = new WorkData();
                data1.BasicDay = Common.GetString(buffer5, 0, BitConverter.ToInt32(buffer6, 0));
                // BitConverter reads the four bytes in the machine's byte order, so the server's
                // COL_LONG must arrive in that same order.
                data1.SpinCount = BitConverter.ToInt32(buffer7, 0);
                data1.ShiftCode = Common.GetString(buffer8, 0, BitConverter.ToInt32(buffer9, 0));
                data1.HoliCode = Common.GetString(buffer10, 0, BitConverter.ToInt32(buffer11, 0));
                data1.HoliShift = Common.GetString(buffer12, 0, BitConverter.ToInt32(buffer13, 0));
                // WorkTimeDetail for set 1 is built from buffers 14 to 21: Unit, AddTime,
                // AddCondi, DelTime, DelCondi, Min, Max and Rate. Sets 2 to 6 repeat this pattern
                // with the next fifteen buffers each.
                WorkTimeDetail detail = new WorkTimeDetail();
                detail.Unit = BitConverter.ToInt32(buffer14, 0);
                detail.AddTime = BitConverter.ToInt32(buffer15, 0);
                detail.AddCondi = BitConverter.ToInt32(buffer16, 0);
                detail.DelTime = BitConverter.ToInt32(buffer17, 0);
                detail.DelCondi = BitConverter.ToInt32(buffer18, 0);
                detail.Min = BitConverter.ToInt32(buffer19, 0);
                detail.Max = BitConverter.ToInt32(buffer20, 0);
                detail.Rate = BitConverter.ToInt32(buffer21, 0);
                // SumTimeDetail for set 1 is built from buffers 22 to 28. It has no Unit. Its
                // seventh field is Trans, where the work-time set has Rate.
                SumTimeDetail detail2 = new SumTimeDetail();
                detail2.AddTime = BitConverter.ToInt32(buffer22, 0);
                detail2.AddCondi = BitConverter.ToInt32(buffer23, 0);
                detail2.DelTime = BitConverter.ToInt32(buffer24, 0);
                detail2.DelCondi = BitConverter.ToInt32(buffer25, 0);
                detail2.Min = BitConverter.ToInt32(buffer26, 0);
                detail2.Max = BitConverter.ToInt32(buffer27, 0);
                detail2.Trans = BitConverter.ToInt32(buffer28, 0);
                // Set 2 begins at buffer29, fifteen buffers after set 1. Set n starts at buffer 14
                // + 15 × (n − 1); for example, set 6 starts at buffer 14 + 75 = 89.
                WorkTimeDetail detail3 = new WorkTimeDetail();
                detail3.Unit = BitConverter.ToInt32(buffer29, 0);
                detail3.AddTime = BitConverter.ToInt32(buffer30, 0);
                detail3.AddCondi = BitConverter.ToInt32(buffer31, 0);
                detail3.DelTime = BitConverter.ToInt32(buffer32, 0);
                detail3.DelCondi = BitConverter.ToInt32(buffer33, 0);
                detail3.Min = BitConverter.ToInt32(buffer34, 0);
                detail3.Max = BitConverter.ToInt32(buffer35, 0);
                detail3.Rate = BitConverter.ToInt32(buffer36, 0);
                SumTimeDetail detail4 = new SumTimeDetail();
                detail4.AddTime = BitConverter.ToInt32(buffer37, 0);
                detail4.AddCondi = BitConverter.ToInt32(buffer38, 0);
                detail4.DelTime = BitConverter.ToInt32(buffer39, 0);
                detail4.DelCondi = BitConverter.ToInt32(buffer40, 0);
                detail4.Min = BitConverter.ToInt32(buffer41, 0);
                detail4.Max = BitConverter.ToInt32(buffer42, 0);
                detail4.Trans = BitConverter.ToInt32(buffer43, 0);
                WorkTimeDetail detail5 = new WorkTimeDetail();
                detail5.Unit = BitConverter.ToInt32(buffer44, 0);
                detail5.AddTime = BitConverter.ToInt32(buffer45, 0);
                detail5.AddCondi = BitConverter.ToInt32(buffer46, 0);
                detail5.DelTime = BitConverter.ToInt32(buffer47, 0);
                detail5.DelCondi = BitConverter.ToInt32(buffer48, 0);
                detail5.Min = BitConverter.ToInt32(buffer49, 0);
                detail5.Max = BitConverter.ToInt32(buffer50, 0);
                detail5.Rate = BitConverter.ToInt32(buffer51, 0);
                SumTimeDetail detail6 = new SumTimeDetail();
                detail6.AddTime = BitConverter.ToInt32(buffer52, 0);
                detail6.AddCondi = BitConverter.ToInt32(buffer53, 0);
                detail6.DelTime = BitConverter.ToInt32(buffer54, 0);
                detail6.DelCondi = BitConverter.ToInt32(buffer55, 0);
                detail6.Min = BitConverter.ToInt32(buffer56, 0);
                detail6.Max = BitConverter.ToInt32(buffer57, 0);
                detail6.Trans = BitConverter.ToInt32(buffer58, 0);
                WorkTimeDetail detail7 = new WorkTimeDetail();
                detail7.Unit = BitConverter.ToInt32(buffer59, 0);
                detail7.AddTime = BitConverter.ToInt32(buffer60, 0);
                detail7.AddCondi = BitConverter.ToInt32(buffer61, 0);
                detail7.DelTime = BitConverter.ToInt32(buffer62, 0);
                detail7.DelCondi = BitConverter.ToInt32(buffer63, 0);
                detail7.Min = BitConverter.ToInt32(buffer64, 0);
                detail7.Max = BitConverter.ToInt32(buffer65, 0);
                detail7.Rate = BitConverter.ToInt32(buffer66, 0);
                SumTimeDetail detail8 = new SumTimeDetail();
                detail8.AddTime = BitConverter.ToInt32(buffer67, 0);
                detail8.AddCondi = BitConverter.ToInt32(buffer68, 0);
                detail8.DelTime = BitConverter.ToInt32(buffer69, 0);
                detail8.DelCondi = BitConverter.ToInt32(buffer70, 0);
                detail8.Min = BitConverter.ToInt32(buffer71, 0);
                detail8.Max = BitConverter.ToInt32(buffer72, 0);
                detail8.Trans = BitConverter.ToInt32(buffer73, 0);
                WorkTimeDetail detail9 = new WorkTimeDetail();
                detail9.Unit = BitConverter.ToInt32(buffer74, 0);
                detail9.AddTime = BitConverter.ToInt32(buffer75, 0);
                detail9.AddCondi = BitConverter.ToInt32(buffer76, 0);
                detail9.DelTime = BitConverter.ToInt32(buffer77, 0);
                detail9.DelCondi = BitConverter.ToInt32(buffer78, 0);
                detail9.Min = BitConverter.ToInt32(buffer79, 0);
                detail9.Max = BitConverter.ToInt32(buffer80, 0);
                detail9.Rate = BitConverter.ToInt32(buffer81, 0);
                SumTimeDetail detail10 = new SumTimeDetail();
                detail10.AddTime = BitConverter.ToInt32(buffer82, 0);
                detail10.AddCondi = BitConverter.ToInt32(buffer83, 0);
                detail10.DelTime = BitConverter.ToInt32(buffer84, 0);
                detail10.DelCondi = BitConverter.ToInt32(buffer85, 0);
                detail10.Min = BitConverter.ToInt32(buffer86, 0);
                detail10.Max = BitConverter.ToInt32(buffer87, 0);
                detail10.Trans = BitConverter.ToInt32(buffer88, 0);
                WorkTimeDetail detail11 = new WorkTimeDetail();
                detail11.Unit = BitConverter.ToInt32(buffer89, 0);
                detail11.AddTime = BitConverter.ToInt32(buffer90, 0);
                detail11.AddCondi = BitConverter.ToInt32(buffer91, 0);
                detail11.DelTime = BitConverter.ToInt32(buffer92, 0);
                detail11.DelCondi = BitConverter.ToInt32(buffer93, 0);
                detail11.Min = BitConverter.ToInt32(buffer94, 0);
                detail11.Max = BitConverter.ToInt32(buffer95, 0);
                detail11.Rate = BitConverter.ToInt32(buffer96, 0);
                SumTimeDetail detail12 = new SumTimeDetail();
                detail12.AddTime = BitConverter.ToInt32(buffer97, 0);
                detail12.AddCondi = BitConverter.ToInt32(buffer98, 0);
                detail12.DelTime = BitConverter.ToInt32(buffer99, 0);
                detail12.DelCondi = BitConverter.ToInt32(buffer100, 0);
                detail12.Min = BitConverter.ToInt32(buffer101, 0);
                detail12.Max = BitConverter.ToInt32(buffer102, 0);
                detail12.Trans = BitConverter.ToInt32(buffer103, 0);
                // The pairs are attached in numbered order, so WTn and STn always come from the
                // same set of column names.
                data1.WT1 = detail;
                data1.ST1 = detail2;
                data1.WT2 = detail3;
                data1.ST2 = detail4;
                data1.WT3 = detail5;
                data1.ST3 = detail6;
                data1.WT4 = detail7;
                data1.ST4 = detail8;
                data1.WT5 = detail9;
                data1.ST5 = detail10;
                data1.WT6 = detail11;
                data1.ST6 = detail12;
                // ExInfo receives the fully filled WorkData, so the caller gets everything through
                // the one returned CodeName.
                name.ExInfo = data1;
                return name;
            }
            else
            {
                // A result of 1 returns null without logging. Every other non-zero result logs an
                // error first and then also returns null, so the caller gets null in both cases
                // and cannot tell the two apart.
                if (build == 1)
                {
                    return null;
                }
                this.log.Error("[R:wWorkType] Fail to get Work Type List.!!!");
            }
            return null;
        }
    }
}
