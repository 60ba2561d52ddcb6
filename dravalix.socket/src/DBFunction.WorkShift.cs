/*
 * Reads one work-shift record from the remote database and returns it as a CodeName carrying a
 * ShiftData in its ExInfo. GetWorkShift allocates one fixed-size receive buffer per column, builds
 * a filter clause from the requested code, and passes those buffers to
 * SocketManager.UDBClient.dbRecordRead, which fills them in place. Only when the read reports
 * RSP_OK are the buffers decoded: the two text columns by their reported lengths, and every
 * numeric column as a 32-bit integer. The numeric columns are grouped into top-level shift values,
 * four paired Range values, five paired Except values and five identical ShiftDetail blocks (SF1
 * to SF5). Any other response yields null.
 */
using System;
using System.Collections.Generic;
using System.Text;

using dravalix.datamodel;
using dravalix.common;

namespace dravalix.socket
{
    public partial class DBFunction
    {

        /// <summary>
        /// Returns the record whose C_Code equals code, or null when the read does not report
        /// RSP_OK; only the RSP_ERROR outcome is logged, so callers cannot tell an error from a
        /// missing record by the return value alone. The order of the column groups passed to
        /// dbRecordRead does not need to match the decode order below, because each value is read
        /// back through its own buffer; what must match is each column name and its buffer.
        /// </summary>
        public CodeName GetWorkShift(string code)
        {
            // Receive buffers for the two text columns are 31 bytes each, and that length is
            // passed to the read as the buffer size. Widening a column in the table means
            // enlarging its buffer here too.
            byte[] strCode = new byte[31];
            // Receives the byte length the read reports for C_Code, which is later used to decide
            // how many bytes of strCode become the returned Code.
            byte[] nCode = new byte[4];
            byte[] strName = new byte[31];
            // Same role as nCode, but for C_Name; each text column has its own length buffer
            // because both lengths are read after the call returns.
            byte[] nName = new byte[4];
            // Each numeric column gets a 4-byte buffer, matching the size 4 passed with COL_LONG
            // in the read and the four bytes BitConverter.ToInt32 consumes at offset 0. New arrays
            // start zeroed, so a buffer the read leaves untouched decodes as 0.
            byte[] nInOutMode = new byte[4];
            byte[] nRangeTime1 = new byte[4];
            byte[] nRangeTime2 = new byte[4];
            byte[] nIgnoreAbsent = new byte[4];
            byte[] nMultiRange = new byte[4];
            byte[] nLateTime = new byte[4];
            byte[] nLackTime = new byte[4];
            byte[] nAutoInTime = new byte[4];
            byte[] nAutoOutTime = new byte[4];
            // Four Range pairs, each with a TM1 and a TM2 value, copied one-to-one into ShiftData.
            byte[] nRange1TM1 = new byte[4];
            byte[] nRange1TM2 = new byte[4];
            byte[] nRange2TM1 = new byte[4];
            byte[] nRange2TM2 = new byte[4];
            byte[] nRange3TM1 = new byte[4];
            byte[] nRange3TM2 = new byte[4];
            byte[] nRange4TM1 = new byte[4];
            byte[] nRange4TM2 = new byte[4];
            // Four single Except values followed by five Except pairs (TM1 and TM2), again copied
            // one-to-one into ShiftData.
            byte[] nExceptExit = new byte[4];
            byte[] nExceptRtnMode = new byte[4];
            byte[] nExceptOut = new byte[4];
            byte[] nExceptInMode = new byte[4];
            byte[] nExcept1TM1 = new byte[4];
            byte[] nExcept1TM2 = new byte[4];
            byte[] nExcept2TM1 = new byte[4];
            byte[] nExcept2TM2 = new byte[4];
            byte[] nExcept3TM1 = new byte[4];
            byte[] nExcept3TM2 = new byte[4];
            byte[] nExcept4TM1 = new byte[4];
            byte[] nExcept4TM2 = new byte[4];
            byte[] nExcept5TM1 = new byte[4];
            byte[] nExcept5TM2 = new byte[4];
            // Five blocks of ten values each, SF1 through SF5, with the same member set per block;
            // each block becomes one ShiftDetail. Adding a member to ShiftDetail means adding a
            // buffer, a column group and an assignment in all five blocks.
            byte[] nSF1_Work = new byte[4];
            byte[] nSF1_Type = new byte[4];
            byte[] nSF1_Time1 = new byte[4];
            byte[] nSF1_Time2 = new byte[4];
            byte[] nSF1_Range = new byte[4];
            byte[] nSF1_AutoOut = new byte[4];
            byte[] nSF1_Unit = new byte[4];
            byte[] nSF1_Min = new byte[4];
            byte[] nSF1_Max = new byte[4];
            byte[] nSF1_Rate = new byte[4];
            byte[] nSF2_Work = new byte[4];
            byte[] nSF2_Type = new byte[4];
            byte[] nSF2_Time1 = new byte[4];
            byte[] nSF2_Time2 = new byte[4];
            byte[] nSF2_Range = new byte[4];
            byte[] nSF2_AutoOut = new byte[4];
            byte[] nSF2_Unit = new byte[4];
            byte[] nSF2_Min = new byte[4];
            byte[] nSF2_Max = new byte[4];
            byte[] nSF2_Rate = new byte[4];
            byte[] nSF3_Work = new byte[4];
            byte[] nSF3_Type = new byte[4];
            byte[] nSF3_Time1 = new byte[4];
            byte[] nSF3_Time2 = new byte[4];
            byte[] nSF3_Range = new byte[4];
            byte[] nSF3_AutoOut = new byte[4];
            byte[] nSF3_Unit = new byte[4];
            byte[] nSF3_Min = new byte[4];
            byte[] nSF3_Max = new byte[4];
            byte[] nSF3_Rate = new byte[4];
            byte[] nSF4_Work = new byte[4];
            byte[] nSF4_Type = new byte[4];
            byte[] nSF4_Time1 = new byte[4];
            byte[] nSF4_Time2 = new byte[4];
            byte[] nSF4_Range = new byte[4];
            byte[] nSF4_AutoOut = new byte[4];
            byte[] nSF4_Unit = new byte[4];
            byte[] nSF4_Min = new byte[4];
            byte[] nSF4_Max = new byte[4];
            byte[] nSF4_Rate = new byte[4];
            byte[] nSF5_Work = new byte[4];
            byte[] nSF5_Type = new byte[4];
            byte[] nSF5_Time1 = new byte[4];
            byte[] nSF5_Time2 = new byte[4];
            byte[] nSF5_Range = new byte[4];
            byte[] nSF5_AutoOut = new byte[4];
            byte[] nSF5_Unit = new byte[4];
            byte[] nSF5_Min = new byte[4];
            byte[] nSF5_Max = new byte[4];
            byte[] nSF5_Rate = new byte[4];
            // Shared length output for every numeric column. Each COL_LONG group writes into this
            // same array, so it only ever holds whatever the last write left there, and its
            // contents are never read.
            byte[] nLength = new byte[4];

            // Filter text handed to dbRecordRead; it is inserted into the request as written, so
            // quoting must be done here.
            string szClause;

            // Single quotes in code are doubled so the value stays inside the quoted literal, e.g.
            // O'Neil becomes O''Neil and the clause reads Where C_Code = 'O''Neil' order by
            // C_Code. A null code is passed through unchanged, and String.Format renders a null
            // argument as an empty string, giving C_Code = ''.
            szClause = String.Format("Where C_Code = '{0}' order by C_Code", code == null ? code : code.Replace("'", "''"));
            // The value 83 equals the number of column groups that follow: 2 text columns, 9
            // top-level numbers, 8 Range values, 4 single Except values, 10 Except pair values and
            // 5 blocks of 10 SF values (2+9+8+4+10+50). Adding or removing a column means changing
            // this count as well. Each group is column name, column type, receive buffer, buffer
            // size and length output. The returned byte is compared against DefRsp codes below.
            byte Rval = SocketManager.UDBClient.dbRecordRead(DBTable.wWorkShift, 83, szClause,
                "C_Code", client.UDBClient.DefColType.COL_CHAR, strCode, strCode.Length, nCode,
                "C_Name", client.UDBClient.DefColType.COL_VCHAR, strName, strName.Length, nName,
                "L_InOutMode", client.UDBClient.DefColType.COL_LONG, nInOutMode, 4, nLength,
                "L_RangeTime1", client.UDBClient.DefColType.COL_LONG, nRangeTime1, 4, nLength,
                "L_RangeTime2", client.UDBClient.DefColType.COL_LONG, nRangeTime2, 4, nLength,
                "L_IgnoreAbsent", client.UDBClient.DefColType.COL_LONG, nIgnoreAbsent, 4, nLength,
                "L_MultiRange", client.UDBClient.DefColType.COL_LONG, nMultiRange, 4, nLength,
                "L_LateTime", client.UDBClient.DefColType.COL_LONG, nLateTime, 4, nLength,
                "L_LackTime", client.UDBClient.DefColType.COL_LONG, nLackTime, 4, nLength,
                "L_AutoInTime", client.UDBClient.DefColType.COL_LONG, nAutoInTime, 4, nLength,
                "L_AutoOutTime", client.UDBClient.DefColType.COL_LONG, nAutoOutTime, 4, nLength,
                "L_Range1TM1", client.UDBClient.DefColType.COL_LONG, nRange1TM1, 4, nLength,
                "L_Range1TM2", client.UDBClient.DefColType.COL_LONG, nRange1TM2, 4, nLength,
                "L_Range2TM1", client.UDBClient.DefColType.COL_LONG, nRange2TM1, 4, nLength,
                "L_Range2TM2", client.UDBClient.DefColType.COL_LONG, nRange2TM2, 4, nLength,
                "L_Range3TM1", client.UDBClient.DefColType.COL_LONG, nRange3TM1, 4, nLength,
                "L_Range3TM2", client.UDBClient.DefColType.COL_LONG, nRange3TM2, 4, nLength,
                "L_Range4TM1", client.UDBClient.DefColType.COL_LONG, nRange4TM1, 4, nLength,
                "L_Range4TM2", client.UDBClient.DefColType.COL_LONG, nRange4TM2, 4, nLength,
                "L_ExceptExit", client.UDBClient.DefColType.COL_LONG, nExceptExit, 4, nLength,
                "L_ExceptRtnMode", client.UDBClient.DefColType.COL_LONG, nExceptRtnMode, 4, nLength,
                "L_ExceptOut", client.UDBClient.DefColType.COL_LONG, nExceptOut, 4, nLength,
                "L_ExceptInMode", client.UDBClient.DefColType.COL_LONG, nExceptInMode, 4, nLength,
                "L_Except1TM1", client.UDBClient.DefColType.COL_LONG, nExcept1TM1, 4, nLength,
                "L_Except1TM2", client.UDBClient.DefColType.COL_LONG, nExcept1TM2, 4, nLength,
                "L_Except2TM1", client.UDBClient.DefColType.COL_LONG, nExcept2TM1, 4, nLength,
                "L_Except2TM2", client.UDBClient.DefColType.COL_LONG, nExcept2TM2, 4, nLength,
                "L_Except3TM1", client.UDBClient.DefColType.COL_LONG, nExcept3TM1, 4, nLength,
                "L_Except3TM2", client.UDBClient.DefColType.COL_LONG, nExcept3TM2, 4, nLength,
                "L_Except4TM1", client.UDBClient.DefColType.COL_LONG, nExcept4TM1, 4, nLength,
                "L_Except4TM2", client.UDBClient.DefColType.COL_LONG, nExcept4TM2, 4, nLength,
                "L_Except5TM1", client.UDBClient.DefColType.COL_LONG, nExcept5TM1, 4, nLength,
                "L_Except5TM2", client.UDBClient.DefColType.COL_LONG, nExcept5TM2, 4, nLength,
                "L_SF1Work", client.UDBClient.DefColType.COL_LONG, nSF1_Work, 4, nLength,
                "L_SF1Type", client.UDBClient.DefColType.COL_LONG, nSF1_Type, 4, nLength,
                "L_SF1Time1", client.UDBClient.DefColType.COL_LONG, nSF1_Time1, 4, nLength,
                "L_SF1Time2", client.UDBClient.DefColType.COL_LONG, nSF1_Time2, 4, nLength,
                "L_SF1Range", client.UDBClient.DefColType.COL_LONG, nSF1_Range, 4, nLength,
                "L_SF1AutoOut", client.UDBClient.DefColType.COL_LONG, nSF1_AutoOut, 4, nLength,
                "L_SF1Unit", client.UDBClient.DefColType.COL_LONG, nSF1_Unit, 4, nLength,
                "L_SF1Min", client.UDBClient.DefColType.COL_LONG, nSF1_Min, 4, nLength,
                "L_SF1Max", client.UDBClient.DefColType.COL_LONG, nSF1_Max, 4, nLength,
                "L_SF1Rate", client.UDBClient.DefColType.COL_LONG, nSF1_Rate, 4, nLength,
                "L_SF2Work", client.UDBClient.DefColType.COL_LONG, nSF2_Work, 4, nLength,
                "L_SF2Type", client.UDBClient.DefColType.COL_LONG, nSF2_Type, 4, nLength,
                "L_SF2Time1", client.UDBClient.DefColType.COL_LONG, nSF2_Time1, 4, nLength,
                "L_SF2Time2", client.UDBClient.DefColType.COL_LONG, nSF2_Time2, 4, nLength,
                "L_SF2Range", client.UDBClient.DefColType.COL_LONG, nSF2_Range, 4, nLength,
                "L_SF2AutoOut", client.UDBClient.DefColType.COL_LONG, nSF2_AutoOut, 4, nLength,
                "L_SF2Unit", client.UDBClient.DefColType.COL_LONG, nSF2_Unit, 4, nLength,
                "L_SF2Min", client.UDBClient.DefColType.COL_LONG, nSF2_Min, 4, nLength,
                "L_SF2Max", client.UDBClient.DefColType.COL_LONG, nSF2_Max, 4, nLength,
                "L_SF2Rate", client.UDBClient.DefColType.COL_LONG, nSF2_Rate, 4, nLength,
                "L_SF3Work", client.UDBClient.DefColType.COL_LONG, nSF3_Work, 4, nLength,
                "L_SF3Type", client.UDBClient.DefColType.COL_LONG, nSF3_Type, 4, nLength,
                "L_SF3Time1", client.UDBClient.DefColType.COL_LONG, nSF3_Time1, 4, nLength,
                "L_SF3Time2", client.UDBClient.DefColType.COL_LONG, nSF3_Time2, 4, nLength,
                "L_SF3Range", client.UDBClient.DefColType.COL_LONG, nSF3_Range, 4, nLength,
                "L_SF3AutoOut", client.UDBClient.DefColType.COL_LONG, nSF3_AutoOut, 4, nLength,
                "L_SF3Unit", client.UDBClient.DefColType.COL_LONG, nSF3_Unit, 4, nLength,
                "L_SF3Min", client.UDBClient.DefColType.COL_LONG, nSF3_Min, 4, nLength,
                "L_SF3Max", client.UDBClient.DefColType.COL_LONG, nSF3_Max, 4, nLength,
                "L_SF3Rate", client.UDBClient.DefColType.COL_LONG, nSF3_Rate, 4, nLength,
                "L_SF4Work", client.UDBClient.DefColType.COL_LONG, nSF4_Work, 4, nLength,
                "L_SF4Type", client.UDBClient.DefColType.COL_LONG, nSF4_Type, 4, nLength,
                "L_SF4Time1", client.UDBClient.DefColType.COL_LONG, nSF4_Time1, 4, nLength,
                "L_SF4Time2", client.UDBClient.DefColType.COL_LONG, nSF4_Time2, 4, nLength,
                "L_SF4Range", client.UDBClient.DefColType.COL_LONG, nSF4_Range, 4, nLength,
                "L_SF4AutoOut", client.UDBClient.DefColType.COL_LONG, nSF4_AutoOut, 4, nLength,
                "L_SF4Unit", client.UDBClient.DefColType.COL_LONG, nSF4_Unit, 4, nLength,
                "L_SF4Min", client.UDBClient.DefColType.COL_LONG, nSF4_Min, 4, nLength,
                "L_SF4Max", client.UDBClient.DefColType.COL_LONG, nSF4_Max, 4, nLength,
                "L_SF4Rate", client.UDBClient.DefColType.COL_LONG, nSF4_Rate, 4, nLength,
                "L_SF5Work", client.UDBClient.DefColType.COL_LONG, nSF5_Work, 4, nLength,
                "L_SF5Type", client.UDBClient.DefColType.COL_LONG, nSF5_Type, 4, nLength,
                "L_SF5Time1", client.UDBClient.DefColType.COL_LONG, nSF5_Time1, 4, nLength,
                "L_SF5Time2", client.UDBClient.DefColType.COL_LONG, nSF5_Time2, 4, nLength,
                "L_SF5Range", client.UDBClient.DefColType.COL_LONG, nSF5_Range, 4, nLength,
                "L_SF5AutoOut", client.UDBClient.DefColType.COL_LONG, nSF5_AutoOut, 4, nLength,
                "L_SF5Unit", client.UDBClient.DefColType.COL_LONG, nSF5_Unit, 4, nLength,
                "L_SF5Min", client.UDBClient.DefColType.COL_LONG, nSF5_Min, 4, nLength,
                "L_SF5Max", client.UDBClient.DefColType.COL_LONG, nSF5_Max, 4, nLength,
                "L_SF5Rate", client.UDBClient.DefColType.COL_LONG, nSF5_Rate, 4, nLength);

            // Buffers are only trusted after RSP_OK; on any other code their contents are ignored.
            if (Rval == (byte)client.UDBClient.DefRsp.RSP_OK)
            {
                // CodeName holds the code and name, and the rest of the record is attached later
                // through ExInfo.
                CodeName work = new CodeName();
                // The length written into nCode is decoded with BitConverter.ToInt32 and passed as
                // the byte count. For example, a reported length of 5 converts only the first 5
                // bytes of strCode and ignores the rest of the 31-byte buffer.
                work.Code = Common.GetString(strCode, 0, BitConverter.ToInt32(nCode, 0));
                // Same conversion as Code, using the length reported for C_Name.
                work.Name = Common.GetString(strName, 0, BitConverter.ToInt32(nName, 0));

                // Every numeric field below is decoded the same way: four bytes from offset 0 of
                // its own buffer, read by BitConverter in the host machine's byte order.
                ShiftData shift = new ShiftData();
                // Top-level values are copied one column per property, in the same order as their
                // buffers were declared.
                shift.InOutMode = BitConverter.ToInt32(nInOutMode, 0);
                shift.RangeTime1 = BitConverter.ToInt32(nRangeTime1, 0);
                shift.RangeTime2 = BitConverter.ToInt32(nRangeTime2, 0);
                shift.IgnoreAbsent = BitConverter.ToInt32(nIgnoreAbsent, 0);
                shift.MultiRange = BitConverter.ToInt32(nMultiRange, 0);
                shift.LateTime = BitConverter.ToInt32(nLateTime, 0);
                shift.LackTime = BitConverter.ToInt32(nLackTime, 0);
                shift.AutoInTime = BitConverter.ToInt32(nAutoInTime, 0);
                shift.AutoOutTime = BitConverter.ToInt32(nAutoOutTime, 0);
                // Each Range pair keeps its TM1 and TM2 values side by side. No ordering between
                // them is checked here.
                shift.Range1TM1 = BitConverter.ToInt32(nRange1TM1, 0);
                shift.Range1TM2 = BitConverter.ToInt32(nRange1TM2, 0);
                shift.Range2TM1 = BitConverter.ToInt32(nRange2TM1, 0);
                shift.Range2TM2 = BitConverter.ToInt32(nRange2TM2, 0);
                shift.Range3TM1 = BitConverter.ToInt32(nRange3TM1, 0);
                shift.Range3TM2 = BitConverter.ToInt32(nRange3TM2, 0);
                shift.Range4TM1 = BitConverter.ToInt32(nRange4TM1, 0);
                shift.Range4TM2 = BitConverter.ToInt32(nRange4TM2, 0);
                // The four single Except values. Each is copied as a plain integer with no range
                // check.
                shift.ExceptExit = BitConverter.ToInt32(nExceptExit, 0);
                shift.ExceptRtnMode = BitConverter.ToInt32(nExceptRtnMode, 0);                
                shift.ExceptOut = BitConverter.ToInt32(nExceptOut, 0);
                shift.ExceptInMode = BitConverter.ToInt32(nExceptInMode, 0);
                // Five Except pairs, each with TM1 then TM2. They are copied like the Range pairs,
                // with no checks.
                shift.Except1TM1 = BitConverter.ToInt32(nExcept1TM1, 0);
                shift.Except1TM2 = BitConverter.ToInt32(nExcept1TM2, 0);
                shift.Except2TM1 = BitConverter.ToInt32(nExcept2TM1, 0);
                shift.Except2TM2 = BitConverter.ToInt32(nExcept2TM2, 0);
                shift.Except3TM1 = BitConverter.ToInt32(nExcept3TM1, 0);
                shift.Except3TM2 = BitConverter.ToInt32(nExcept3TM2, 0);
                shift.Except4TM1 = BitConverter.ToInt32(nExcept4TM1, 0);
                shift.Except4TM2 = BitConverter.ToInt32(nExcept4TM2, 0);
                shift.Except5TM1 = BitConverter.ToInt32(nExcept5TM1, 0);
                shift.Except5TM2 = BitConverter.ToInt32(nExcept5TM2, 0);

                // Each ShiftDetail is created fresh before its members are set, so SF1 through SF5
                // are never null in a returned record.
                shift.SF1 = new ShiftDetail();
                shift.SF1.Work = BitConverter.ToInt32(nSF1_Work, 0);
                shift.SF1.Type = BitConverter.ToInt32(nSF1_Type, 0);
                shift.SF1.Time1 = BitConverter.ToInt32(nSF1_Time1, 0);
                shift.SF1.Time2 = BitConverter.ToInt32(nSF1_Time2, 0);
                shift.SF1.Range = BitConverter.ToInt32(nSF1_Range, 0);
                shift.SF1.AutoOut = BitConverter.ToInt32(nSF1_AutoOut, 0);
                shift.SF1.Unit = BitConverter.ToInt32(nSF1_Unit, 0);
                shift.SF1.Min = BitConverter.ToInt32(nSF1_Min, 0);
                shift.SF1.Max = BitConverter.ToInt32(nSF1_Max, 0);
                shift.SF1.Rate = BitConverter.ToInt32(nSF1_Rate, 0);

                // The second block follows the same ten-member pattern as SF1, reading from the
                // nSF2 buffers.
                shift.SF2 = new ShiftDetail();
                shift.SF2.Work = BitConverter.ToInt32(nSF2_Work, 0);
                shift.SF2.Type = BitConverter.ToInt32(nSF2_Type, 0);
                shift.SF2.Time1 = BitConverter.ToInt32(nSF2_Time1, 0);
                shift.SF2.Time2 = BitConverter.ToInt32(nSF2_Time2, 0);
                shift.SF2.Range = BitConverter.ToInt32(nSF2_Range, 0);
                shift.SF2.AutoOut = BitConverter.ToInt32(nSF2_AutoOut, 0);
                shift.SF2.Unit = BitConverter.ToInt32(nSF2_Unit, 0);
                shift.SF2.Min = BitConverter.ToInt32(nSF2_Min, 0);
                shift.SF2.Max = BitConverter.ToInt32(nSF2_Max, 0);
                shift.SF2.Rate = BitConverter.ToInt32(nSF2_Rate, 0);

                // The third block follows the same pattern, reading from the nSF3 buffers.
                shift.SF3 = new ShiftDetail();
                shift.SF3.Work = BitConverter.ToInt32(nSF3_Work, 0);
                shift.SF3.Type = BitConverter.ToInt32(nSF3_Type, 0);
                shift.SF3.Time1 = BitConverter.ToInt32(nSF3_Time1, 0);
                shift.SF3.Time2 = BitConverter.ToInt32(nSF3_Time2, 0);
                shift.SF3.Range = BitConverter.ToInt32(nSF3_Range, 0);
                shift.SF3.AutoOut = BitConverter.ToInt32(nSF3_AutoOut, 0);
                shift.SF3.Unit = BitConverter.ToInt32(nSF3_Unit, 0);
                shift.SF3.Min = BitConverter.ToInt32(nSF3_Min, 0);
                shift.SF3.Max = BitConverter.ToInt32(nSF3_Max, 0);
                shift.SF3.Rate = BitConverter.ToInt32(nSF3_Rate, 0);

                // The fourth block follows the same pattern, reading from the nSF4 buffers.
                shift.SF4 = new ShiftDetail();
                shift.SF4.Work = BitConverter.ToInt32(nSF4_Work, 0);
                shift.SF4.Type = BitConverter.ToInt32(nSF4_Type, 0);
                shift.SF4.Time1 = BitConverter.ToInt32(nSF4_Time1, 0);
                shift.SF4.Time2 = BitConverter.ToInt32(nSF4_Time2, 0);
                shift.SF4.Range = BitConverter.ToInt32(nSF4_Range, 0);
                shift.SF4.AutoOut = BitConverter.ToInt32(nSF4_AutoOut, 0);
                shift.SF4.Unit = BitConverter.ToInt32(nSF4_Unit, 0);
                shift.SF4.Min = BitConverter.ToInt32(nSF4_Min, 0);
                shift.SF4.Max = BitConverter.ToInt32(nSF4_Max, 0);
                shift.SF4.Rate = BitConverter.ToInt32(nSF4_Rate, 0);

                // The fifth block follows the same pattern, reading from the nSF5 buffers.
                shift.SF5 = new ShiftDetail();
                shift.SF5.Work = BitConverter.ToInt32(nSF5_Work, 0);
                shift.SF5.Type = BitConverter.ToInt32(nSF5_Type, 0);
                shift.SF5.Time1 = BitConverter.ToInt32(nSF5_Time1, 0);
                shift.SF5.Time2 = BitConverter.ToInt32(nSF5_Time2, 0);
                shift.SF5.Range = BitConverter.ToInt32(nSF5_Range, 0);
                shift.SF5.AutoOut = BitConverter.ToInt32(nSF5_AutoOut, 0);
                shift.SF5.Unit = BitConverter.ToInt32(nSF5_Unit, 0);
                shift.SF5.Min = BitConverter.ToInt32(nSF5_Min, 0);
                shift.SF5.Max = BitConverter.ToInt32(nSF5_Max, 0);
                shift.SF5.Rate = BitConverter.ToInt32(nSF5_Rate, 0);

                // ShiftData is stored only through ExInfo, so callers need it from there rather
                // than from a typed member of CodeName.
                work.ExInfo = shift;
                return work;
            }
            else if (Rval == (byte)client.UDBClient.DefRsp.RSP_ERROR)
            {
                // Only the explicit RSP_ERROR code is logged; the message names the wWorkShift
                // table but not the requested code.
                this.log.Error("[R:wWorkShift] Fail to get Work Shift List.!!!");
                return null;
            }
            // Reached for any response other than RSP_OK or RSP_ERROR. It returns null without
            // logging, the same value an error produces.
            return null;
        }
    }
}
