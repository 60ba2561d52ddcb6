/*
 * Fetches one work-type record by its code through SocketManager.UDBClient.dbRecordRead and turns
 * the raw column bytes into a CodeName. Before the call, every column gets its own preallocated
 * byte buffer. The call takes a flat object array of five-item groups: column name, column type,
 * target buffer, buffer capacity and a 4-byte length slot. The buffers are decoded only when the
 * read answers RSP_OK: string columns go through Common.GetString with the length the read wrote,
 * and integer columns go through BitConverter.ToInt32. The decoded values fill a WorkData holding
 * six WorkTimeDetail and SumTimeDetail pairs, which is attached to the CodeName as ExInfo, and
 * every other outcome returns null.
 */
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
        /// Returns the record whose C_Code equals code, or null. The code value goes into the
        /// filter as literal text rather than as a bound parameter, so quoting is done by hand when
        /// the filter is built. All buffers are local to each call.
        /// </summary>
        public CodeName GetWorkType(string code)
        {
            // 31-byte (0x1f) COL_CHAR buffer for C_Code, passed with its own Length as the
            // capacity. The read writes the number of bytes it filled into lenCode, and only that
            // count is handed to Common.GetString.
            byte[] szCode = new byte[0x1f];
            // Length slot for C_Code. The read fills these four bytes with an Int32 count, which
            // is read back with BitConverter.ToInt32 at offset 0. Every string column has its own
            // slot like this, paired with its buffer by position in the argument array.
            byte[] lenCode = new byte[4];
            // 31-byte buffer for C_Name, bound as COL_VCHAR rather than COL_CHAR. Its length comes
            // back through lenName.
            byte[] szName = new byte[0x1f];
            byte[] lenName = new byte[4];
            // This 9-byte buffer holds C_BasicDay and is paired with its own length slot, lenBasicDay.
            byte[] szBasicDay = new byte[9];
            byte[] lenBasicDay = new byte[4];
            // L_SpinCount is a COL_LONG column. Its buffer is exactly four bytes and its capacity
            // is passed as the literal 4 rather than a Length. It has no length slot of its own
            // and shares lenLong.
            byte[] spinCount = new byte[4];
            // 61-byte (0x3d) COL_VCHAR buffer for C_ShiftCode, the largest buffer in the method,
            // with its own length slot lenShiftCode.
            byte[] shiftCode = new byte[0x3d];
            byte[] lenShiftCode = new byte[4];
            // 5-byte COL_CHAR buffer for C_HoliCode. The holiShift buffer below is 3 bytes for
            // C_HoliShift, and both lengths come back through their own slots.
            byte[] holiCode = new byte[5];
            byte[] lenHoliCode = new byte[4];
            byte[] holiShift = new byte[3];
            byte[] lenHoliShift = new byte[4];
            byte[] wt1_unit = new byte[4];
            byte[] wt1_addTime = new byte[4];
            byte[] wt1_addCondi = new byte[4];
            byte[] wt1_delTime = new byte[4];
            byte[] wt1_delCondi = new byte[4];
            byte[] wt1_min = new byte[4];
            byte[] wt1_max = new byte[4];
            byte[] wt1_rate = new byte[4];
            byte[] st1_addTime = new byte[4];
            byte[] st1_addCondi = new byte[4];
            byte[] st1_delTime = new byte[4];
            byte[] st1_delCondi = new byte[4];
            byte[] st1_min = new byte[4];
            byte[] st1_max = new byte[4];
            byte[] st1_trans = new byte[4];
            byte[] wt2_unit = new byte[4];
            byte[] wt2_addTime = new byte[4];
            byte[] wt2_addCondi = new byte[4];
            byte[] wt2_delTime = new byte[4];
            byte[] wt2_delCondi = new byte[4];
            byte[] wt2_min = new byte[4];
            byte[] wt2_max = new byte[4];
            byte[] wt2_rate = new byte[4];
            byte[] st2_addTime = new byte[4];
            byte[] st2_addCondi = new byte[4];
            byte[] st2_delTime = new byte[4];
            byte[] st2_delCondi = new byte[4];
            byte[] st2_min = new byte[4];
            byte[] st2_max = new byte[4];
            byte[] st2_trans = new byte[4];
            byte[] wt3_unit = new byte[4];
            byte[] wt3_addTime = new byte[4];
            byte[] wt3_addCondi = new byte[4];
            byte[] wt3_delTime = new byte[4];
            byte[] wt3_delCondi = new byte[4];
            byte[] wt3_min = new byte[4];
            byte[] wt3_max = new byte[4];
            byte[] wt3_rate = new byte[4];
            byte[] st3_addTime = new byte[4];
            byte[] st3_addCondi = new byte[4];
            byte[] st3_delTime = new byte[4];
            byte[] st3_delCondi = new byte[4];
            byte[] st3_min = new byte[4];
            byte[] st3_max = new byte[4];
            byte[] st3_trans = new byte[4];
            byte[] wt4_unit = new byte[4];
            byte[] wt4_addTime = new byte[4];
            byte[] wt4_addCondi = new byte[4];
            byte[] wt4_delTime = new byte[4];
            byte[] wt4_delCondi = new byte[4];
            byte[] wt4_min = new byte[4];
            byte[] wt4_max = new byte[4];
            byte[] wt4_rate = new byte[4];
            byte[] st4_addTime = new byte[4];
            byte[] st4_addCondi = new byte[4];
            byte[] st4_delTime = new byte[4];
            byte[] st4_delCondi = new byte[4];
            byte[] st4_min = new byte[4];
            byte[] st4_max = new byte[4];
            byte[] st4_trans = new byte[4];
            byte[] wt5_unit = new byte[4];
            byte[] wt5_addTime = new byte[4];
            byte[] wt5_addCondi = new byte[4];
            byte[] wt5_delTime = new byte[4];
            byte[] wt5_delCondi = new byte[4];
            byte[] wt5_min = new byte[4];
            byte[] wt5_max = new byte[4];
            byte[] wt5_rate = new byte[4];
            byte[] st5_addTime = new byte[4];
            byte[] st5_addCondi = new byte[4];
            byte[] st5_delTime = new byte[4];
            byte[] st5_delCondi = new byte[4];
            byte[] st5_min = new byte[4];
            byte[] st5_max = new byte[4];
            // Each 4-byte buffer from wt1_unit on holds one COL_LONG value. They run in the order
            // the columns are listed: for each of sets 1 to 6, the eight WT columns and then the
            // seven ST columns.
            byte[] st5_trans = new byte[4];
            byte[] wt6_unit = new byte[4];
            byte[] wt6_addTime = new byte[4];
            byte[] wt6_addCondi = new byte[4];
            byte[] wt6_delTime = new byte[4];
            byte[] wt6_delCondi = new byte[4];
            byte[] wt6_min = new byte[4];
            byte[] wt6_max = new byte[4];
            byte[] wt6_rate = new byte[4];
            byte[] st6_addTime = new byte[4];
            byte[] st6_addCondi = new byte[4];
            byte[] st6_delTime = new byte[4];
            byte[] st6_delCondi = new byte[4];
            byte[] st6_min = new byte[4];
            byte[] st6_max = new byte[4];
            byte[] st6_trans = new byte[4];
            // Single length slot handed to every COL_LONG column, 91 in all: L_SpinCount plus
            // fifteen per set. Nothing reads this slot after the call, because integers are
            // decoded straight from their 4-byte buffers. Sharing it therefore loses no
            // information.
            byte[] lenLong = new byte[4];
            // Each single quote in code is doubled so the value stays inside one SQL string
            // literal. For example, code A'B gives Where c_code= 'A''B' order by C_Code.
            string where = $"Where c_code= '{code?.Replace("'", "''")}' order by C_Code";
            // One call fills all buffers at once. The object array must stay in groups of five in
            // the order name, DefColType, buffer, capacity, length slot. It holds 97 groups: seven
            // header columns followed by the 90 set columns. Nothing checks names on the way back,
            // so moving a buffer to another group without moving its decode line would put one
            // column's bytes into another field with no error.
            byte ret = SocketManager.UDBClient.dbRecordRead(DBTable.tWorkType, 0x61, where, new object[] { "C_Code", UDBClient.DefColType.COL_CHAR, szCode, szCode.Length, lenCode, "C_Name", UDBClient.DefColType.COL_VCHAR, szName, szName.Length, lenName, "C_BasicDay", UDBClient.DefColType.COL_CHAR, szBasicDay, szBasicDay.Length, lenBasicDay, "L_SpinCount", UDBClient.DefColType.COL_LONG, spinCount, 4, lenLong, "C_ShiftCode", UDBClient.DefColType.COL_VCHAR, shiftCode, shiftCode.Length, lenShiftCode, "C_HoliCode", UDBClient.DefColType.COL_CHAR, holiCode, holiCode.Length, lenHoliCode, "C_HoliShift", UDBClient.DefColType.COL_CHAR, holiShift, holiShift.Length, lenHoliShift, "L_WT1Unit", UDBClient.DefColType.COL_LONG, wt1_unit, 4, lenLong, "L_WT1AddTime", UDBClient.DefColType.COL_LONG, wt1_addTime, 4, lenLong, "L_WT1AddCondi", UDBClient.DefColType.COL_LONG, wt1_addCondi, 4, lenLong, "L_WT1DelTime", UDBClient.DefColType.COL_LONG, wt1_delTime, 4, lenLong, "L_WT1DelCondi", UDBClient.DefColType.COL_LONG, wt1_delCondi, 4, lenLong, "L_WT1Min", UDBClient.DefColType.COL_LONG, wt1_min, 4, lenLong, "L_WT1Max", UDBClient.DefColType.COL_LONG, wt1_max, 4, lenLong, "L_WT1Rate", UDBClient.DefColType.COL_LONG, wt1_rate, 4, lenLong, "L_ST1AddTime", UDBClient.DefColType.COL_LONG, st1_addTime, 4, lenLong, "L_ST1AddCondi", UDBClient.DefColType.COL_LONG, st1_addCondi, 4, lenLong, "L_ST1DelTime", UDBClient.DefColType.COL_LONG, st1_delTime, 4, lenLong, "L_ST1DelCondi", UDBClient.DefColType.COL_LONG, st1_delCondi, 4, lenLong, "L_ST1Min", UDBClient.DefColType.COL_LONG, st1_min, 4, lenLong, "L_ST1Max", UDBClient.DefColType.COL_LONG, st1_max, 4, lenLong, "L_ST1Trans", UDBClient.DefColType.COL_LONG, st1_trans, 4, lenLong, "L_WT2Unit", UDBClient.DefColType.COL_LONG, wt2_unit, 4, lenLong, "L_WT2AddTime", UDBClient.DefColType.COL_LONG, wt2_addTime, 4, lenLong, "L_WT2AddCondi", UDBClient.DefColType.COL_LONG, wt2_addCondi, 4, lenLong, "L_WT2DelTime", UDBClient.DefColType.COL_LONG, wt2_delTime, 4, lenLong, "L_WT2DelCondi", UDBClient.DefColType.COL_LONG, wt2_delCondi, 4, lenLong, "L_WT2Min", UDBClient.DefColType.COL_LONG, wt2_min, 4, lenLong, "L_WT2Max", UDBClient.DefColType.COL_LONG, wt2_max, 4, lenLong, "L_WT2Rate", UDBClient.DefColType.COL_LONG, wt2_rate, 4, lenLong, "L_ST2AddTime", UDBClient.DefColType.COL_LONG, st2_addTime, 4, lenLong, "L_ST2AddCondi", UDBClient.DefColType.COL_LONG, st2_addCondi, 4, lenLong, "L_ST2DelTime", UDBClient.DefColType.COL_LONG, st2_delTime, 4, lenLong, "L_ST2DelCondi", UDBClient.DefColType.COL_LONG, st2_delCondi, 4, lenLong, "L_ST2Min", UDBClient.DefColType.COL_LONG, st2_min, 4, lenLong, "L_ST2Max", UDBClient.DefColType.COL_LONG, st2_max, 4, lenLong, "L_ST2Trans", UDBClient.DefColType.COL_LONG, st2_trans, 4, lenLong, "L_WT3Unit", UDBClient.DefColType.COL_LONG, wt3_unit, 4, lenLong, "L_WT3AddTime", UDBClient.DefColType.COL_LONG, wt3_addTime, 4, lenLong, "L_WT3AddCondi", UDBClient.DefColType.COL_LONG, wt3_addCondi, 4, lenLong, "L_WT3DelTime", UDBClient.DefColType.COL_LONG, wt3_delTime, 4, lenLong, "L_WT3DelCondi", UDBClient.DefColType.COL_LONG, wt3_delCondi, 4, lenLong, "L_WT3Min", UDBClient.DefColType.COL_LONG, wt3_min, 4, lenLong, "L_WT3Max", UDBClient.DefColType.COL_LONG, wt3_max, 4, lenLong, "L_WT3Rate", UDBClient.DefColType.COL_LONG, wt3_rate, 4, lenLong, "L_ST3AddTime", UDBClient.DefColType.COL_LONG, st3_addTime, 4, lenLong, "L_ST3AddCondi", UDBClient.DefColType.COL_LONG, st3_addCondi, 4, lenLong, "L_ST3DelTime", UDBClient.DefColType.COL_LONG, st3_delTime, 4, lenLong, "L_ST3DelCondi", UDBClient.DefColType.COL_LONG, st3_delCondi, 4, lenLong, "L_ST3Min", UDBClient.DefColType.COL_LONG, st3_min, 4, lenLong, "L_ST3Max", UDBClient.DefColType.COL_LONG, st3_max, 4, lenLong, "L_ST3Trans", UDBClient.DefColType.COL_LONG, st3_trans, 4, lenLong, "L_WT4Unit", UDBClient.DefColType.COL_LONG, wt4_unit, 4, lenLong, "L_WT4AddTime", UDBClient.DefColType.COL_LONG, wt4_addTime, 4, lenLong, "L_WT4AddCondi", UDBClient.DefColType.COL_LONG, wt4_addCondi, 4, lenLong, "L_WT4DelTime", UDBClient.DefColType.COL_LONG, wt4_delTime, 4, lenLong, "L_WT4DelCondi", UDBClient.DefColType.COL_LONG, wt4_delCondi, 4, lenLong, "L_WT4Min", UDBClient.DefColType.COL_LONG, wt4_min, 4, lenLong, "L_WT4Max", UDBClient.DefColType.COL_LONG, wt4_max, 4, lenLong, "L_WT4Rate", UDBClient.DefColType.COL_LONG, wt4_rate, 4, lenLong, "L_ST4AddTime", UDBClient.DefColType.COL_LONG, st4_addTime, 4, lenLong, "L_ST4AddCondi", UDBClient.DefColType.COL_LONG, st4_addCondi, 4, lenLong, "L_ST4DelTime", UDBClient.DefColType.COL_LONG, st4_delTime, 4, lenLong, "L_ST4DelCondi", UDBClient.DefColType.COL_LONG, st4_delCondi, 4, lenLong, "L_ST4Min", UDBClient.DefColType.COL_LONG, st4_min, 4, lenLong, "L_ST4Max", UDBClient.DefColType.COL_LONG, st4_max, 4, lenLong, "L_ST4Trans", UDBClient.DefColType.COL_LONG, st4_trans, 4, lenLong, "L_WT5Unit", UDBClient.DefColType.COL_LONG, wt5_unit, 4, lenLong, "L_WT5AddTime", UDBClient.DefColType.COL_LONG, wt5_addTime, 4, lenLong, "L_WT5AddCondi", UDBClient.DefColType.COL_LONG, wt5_addCondi, 4, lenLong, "L_WT5DelTime", UDBClient.DefColType.COL_LONG, wt5_delTime, 4, lenLong, "L_WT5DelCondi", UDBClient.DefColType.COL_LONG, wt5_delCondi, 4, lenLong, "L_WT5Min", UDBClient.DefColType.COL_LONG, wt5_min, 4, lenLong, "L_WT5Max", UDBClient.DefColType.COL_LONG, wt5_max, 4, lenLong, "L_WT5Rate", UDBClient.DefColType.COL_LONG, wt5_rate, 4, lenLong, "L_ST5AddTime", UDBClient.DefColType.COL_LONG, st5_addTime, 4, lenLong, "L_ST5AddCondi", UDBClient.DefColType.COL_LONG, st5_addCondi, 4, lenLong, "L_ST5DelTime", UDBClient.DefColType.COL_LONG, st5_delTime, 4, lenLong, "L_ST5DelCondi", UDBClient.DefColType.COL_LONG, st5_delCondi, 4, lenLong, "L_ST5Min", UDBClient.DefColType.COL_LONG, st5_min, 4, lenLong, "L_ST5Max", UDBClient.DefColType.COL_LONG, st5_max, 4, lenLong, "L_ST5Trans", UDBClient.DefColType.COL_LONG, st5_trans, 4, lenLong, "L_WT6Unit", UDBClient.DefColType.COL_LONG, wt6_unit, 4, lenLong, "L_WT6AddTime", UDBClient.DefColType.COL_LONG, wt6_addTime, 4, lenLong, "L_WT6AddCondi", UDBClient.DefColType.COL_LONG, wt6_addCondi, 4, lenLong, "L_WT6DelTime", UDBClient.DefColType.COL_LONG, wt6_delTime, 4, lenLong, "L_WT6DelCondi", UDBClient.DefColType.COL_LONG, wt6_delCondi, 4, lenLong, "L_WT6Min", UDBClient.DefColType.COL_LONG, wt6_min, 4, lenLong, "L_WT6Max", UDBClient.DefColType.COL_LONG, wt6_max, 4, lenLong, "L_WT6Rate", UDBClient.DefColType.COL_LONG, wt6_rate, 4, lenLong, "L_ST6AddTime", UDBClient.DefColType.COL_LONG, st6_addTime, 4, lenLong, "L_ST6AddCondi", UDBClient.DefColType.COL_LONG, st6_addCondi, 4, lenLong, "L_ST6DelTime", UDBClient.DefColType.COL_LONG, st6_delTime, 4, lenLong, "L_ST6DelCondi", UDBClient.DefColType.COL_LONG, st6_delCondi, 4, lenLong, "L_ST6Min", UDBClient.DefColType.COL_LONG, st6_min, 4, lenLong, "L_ST6Max", UDBClient.DefColType.COL_LONG, st6_max, 4, lenLong, "L_ST6Trans", UDBClient.DefColType.COL_LONG, st6_trans, 4, lenLong });
            // Buffers are decoded only on RSP_OK. On any other response they are left as allocated
            // and never read.
            if (ret == (byte)UDBClient.DefRsp.RSP_OK)
            {
                // Code and Name go into the CodeName itself, and every other column ends up in
                // ExInfo. BitConverter.ToInt32 reads each length slot in the host's byte order. On
                // a little-endian host, slot bytes 05 00 00 00 give 5, so the first five bytes of
                // szCode are passed on.
                CodeName cn = new CodeName
                {
                    Code = Common.GetString(szCode, 0, BitConverter.ToInt32(lenCode, 0)),
                    Name = Common.GetString(szName, 0, BitConverter.ToInt32(lenName, 0))
                };
                // Holds every column except C_Code and C_Name. It is attached to cn as ExInfo only
                // after all twelve detail objects are filled.
                WorkData workData = new WorkData();
                // C_BasicDay, C_ShiftCode, C_HoliCode and C_HoliShift are decoded the same way as
                // Code and Name, each with the count from its own length slot.
                workData.BasicDay = Common.GetString(szBasicDay, 0, BitConverter.ToInt32(lenBasicDay, 0));
                // Integer columns use no length slot: all four buffer bytes are read as one Int32
                // in host byte order. For example, buffer bytes 02 00 00 00 give 2 on a
                // little-endian host.
                workData.SpinCount = BitConverter.ToInt32(spinCount, 0);
                workData.ShiftCode = Common.GetString(shiftCode, 0, BitConverter.ToInt32(lenShiftCode, 0));
                workData.HoliCode = Common.GetString(holiCode, 0, BitConverter.ToInt32(lenHoliCode, 0));
                workData.HoliShift = Common.GetString(holiShift, 0, BitConverter.ToInt32(lenHoliShift, 0));
                // WorkTimeDetail for set 1 is built from wt1_unit to wt1_rate: Unit, AddTime,
                // AddCondi, DelTime, DelCondi, Min, Max and Rate. Sets 2 to 6 repeat this pattern
                // with the next fifteen buffers each.
                WorkTimeDetail wt1 = new WorkTimeDetail();
                // Each property reads its own buffer at offset 0. Swapping two source buffers here
                // would swap the values without any error.
                wt1.Unit = BitConverter.ToInt32(wt1_unit, 0);
                wt1.AddTime = BitConverter.ToInt32(wt1_addTime, 0);
                wt1.AddCondi = BitConverter.ToInt32(wt1_addCondi, 0);
                wt1.DelTime = BitConverter.ToInt32(wt1_delTime, 0);
                wt1.DelCondi = BitConverter.ToInt32(wt1_delCondi, 0);
                wt1.Min = BitConverter.ToInt32(wt1_min, 0);
                wt1.Max = BitConverter.ToInt32(wt1_max, 0);
                wt1.Rate = BitConverter.ToInt32(wt1_rate, 0);
                // SumTimeDetail for set 1 is built from st1_addTime to st1_trans. It has no Unit. Its
                // seventh field is Trans, where the work-time set has Rate.
                SumTimeDetail st1 = new SumTimeDetail();
                st1.AddTime = BitConverter.ToInt32(st1_addTime, 0);
                st1.AddCondi = BitConverter.ToInt32(st1_addCondi, 0);
                st1.DelTime = BitConverter.ToInt32(st1_delTime, 0);
                st1.DelCondi = BitConverter.ToInt32(st1_delCondi, 0);
                st1.Min = BitConverter.ToInt32(st1_min, 0);
                st1.Max = BitConverter.ToInt32(st1_max, 0);
                st1.Trans = BitConverter.ToInt32(st1_trans, 0);
                // Set 2 begins at wt2_unit, fifteen buffers after set 1. Each set n uses the wtn_ and
                // stn_ buffers; for example, set 6 starts at wt6_unit.
                WorkTimeDetail wt2 = new WorkTimeDetail();
                wt2.Unit = BitConverter.ToInt32(wt2_unit, 0);
                wt2.AddTime = BitConverter.ToInt32(wt2_addTime, 0);
                wt2.AddCondi = BitConverter.ToInt32(wt2_addCondi, 0);
                wt2.DelTime = BitConverter.ToInt32(wt2_delTime, 0);
                wt2.DelCondi = BitConverter.ToInt32(wt2_delCondi, 0);
                wt2.Min = BitConverter.ToInt32(wt2_min, 0);
                wt2.Max = BitConverter.ToInt32(wt2_max, 0);
                wt2.Rate = BitConverter.ToInt32(wt2_rate, 0);
                SumTimeDetail st2 = new SumTimeDetail();
                st2.AddTime = BitConverter.ToInt32(st2_addTime, 0);
                st2.AddCondi = BitConverter.ToInt32(st2_addCondi, 0);
                st2.DelTime = BitConverter.ToInt32(st2_delTime, 0);
                st2.DelCondi = BitConverter.ToInt32(st2_delCondi, 0);
                st2.Min = BitConverter.ToInt32(st2_min, 0);
                st2.Max = BitConverter.ToInt32(st2_max, 0);
                st2.Trans = BitConverter.ToInt32(st2_trans, 0);
                // Set 3 follows the same layout of eight WT fields then seven ST fields, reading
                // only the wt3_ and st3_ buffers.
                WorkTimeDetail wt3 = new WorkTimeDetail();
                wt3.Unit = BitConverter.ToInt32(wt3_unit, 0);
                wt3.AddTime = BitConverter.ToInt32(wt3_addTime, 0);
                wt3.AddCondi = BitConverter.ToInt32(wt3_addCondi, 0);
                wt3.DelTime = BitConverter.ToInt32(wt3_delTime, 0);
                wt3.DelCondi = BitConverter.ToInt32(wt3_delCondi, 0);
                wt3.Min = BitConverter.ToInt32(wt3_min, 0);
                wt3.Max = BitConverter.ToInt32(wt3_max, 0);
                wt3.Rate = BitConverter.ToInt32(wt3_rate, 0);
                SumTimeDetail st3 = new SumTimeDetail();
                st3.AddTime = BitConverter.ToInt32(st3_addTime, 0);
                st3.AddCondi = BitConverter.ToInt32(st3_addCondi, 0);
                st3.DelTime = BitConverter.ToInt32(st3_delTime, 0);
                st3.DelCondi = BitConverter.ToInt32(st3_delCondi, 0);
                st3.Min = BitConverter.ToInt32(st3_min, 0);
                st3.Max = BitConverter.ToInt32(st3_max, 0);
                st3.Trans = BitConverter.ToInt32(st3_trans, 0);
                // Set 4 repeats the same layout with the wt4_ and st4_ buffers.
                WorkTimeDetail wt4 = new WorkTimeDetail();
                wt4.Unit = BitConverter.ToInt32(wt4_unit, 0);
                wt4.AddTime = BitConverter.ToInt32(wt4_addTime, 0);
                wt4.AddCondi = BitConverter.ToInt32(wt4_addCondi, 0);
                wt4.DelTime = BitConverter.ToInt32(wt4_delTime, 0);
                wt4.DelCondi = BitConverter.ToInt32(wt4_delCondi, 0);
                wt4.Min = BitConverter.ToInt32(wt4_min, 0);
                wt4.Max = BitConverter.ToInt32(wt4_max, 0);
                wt4.Rate = BitConverter.ToInt32(wt4_rate, 0);
                SumTimeDetail st4 = new SumTimeDetail();
                st4.AddTime = BitConverter.ToInt32(st4_addTime, 0);
                st4.AddCondi = BitConverter.ToInt32(st4_addCondi, 0);
                st4.DelTime = BitConverter.ToInt32(st4_delTime, 0);
                st4.DelCondi = BitConverter.ToInt32(st4_delCondi, 0);
                st4.Min = BitConverter.ToInt32(st4_min, 0);
                st4.Max = BitConverter.ToInt32(st4_max, 0);
                st4.Trans = BitConverter.ToInt32(st4_trans, 0);
                // Set 5 repeats the same layout with the wt5_ and st5_ buffers.
                WorkTimeDetail wt5 = new WorkTimeDetail();
                wt5.Unit = BitConverter.ToInt32(wt5_unit, 0);
                wt5.AddTime = BitConverter.ToInt32(wt5_addTime, 0);
                wt5.AddCondi = BitConverter.ToInt32(wt5_addCondi, 0);
                wt5.DelTime = BitConverter.ToInt32(wt5_delTime, 0);
                wt5.DelCondi = BitConverter.ToInt32(wt5_delCondi, 0);
                wt5.Min = BitConverter.ToInt32(wt5_min, 0);
                wt5.Max = BitConverter.ToInt32(wt5_max, 0);
                wt5.Rate = BitConverter.ToInt32(wt5_rate, 0);
                SumTimeDetail st5 = new SumTimeDetail();
                st5.AddTime = BitConverter.ToInt32(st5_addTime, 0);
                st5.AddCondi = BitConverter.ToInt32(st5_addCondi, 0);
                st5.DelTime = BitConverter.ToInt32(st5_delTime, 0);
                st5.DelCondi = BitConverter.ToInt32(st5_delCondi, 0);
                st5.Min = BitConverter.ToInt32(st5_min, 0);
                st5.Max = BitConverter.ToInt32(st5_max, 0);
                st5.Trans = BitConverter.ToInt32(st5_trans, 0);
                // Set 6 is the last group in the column list. Its fifteen buffers are the final
                // ones declared before lenLong.
                WorkTimeDetail wt6 = new WorkTimeDetail();
                wt6.Unit = BitConverter.ToInt32(wt6_unit, 0);
                wt6.AddTime = BitConverter.ToInt32(wt6_addTime, 0);
                wt6.AddCondi = BitConverter.ToInt32(wt6_addCondi, 0);
                wt6.DelTime = BitConverter.ToInt32(wt6_delTime, 0);
                wt6.DelCondi = BitConverter.ToInt32(wt6_delCondi, 0);
                wt6.Min = BitConverter.ToInt32(wt6_min, 0);
                wt6.Max = BitConverter.ToInt32(wt6_max, 0);
                wt6.Rate = BitConverter.ToInt32(wt6_rate, 0);
                SumTimeDetail st6 = new SumTimeDetail();
                st6.AddTime = BitConverter.ToInt32(st6_addTime, 0);
                st6.AddCondi = BitConverter.ToInt32(st6_addCondi, 0);
                st6.DelTime = BitConverter.ToInt32(st6_delTime, 0);
                st6.DelCondi = BitConverter.ToInt32(st6_delCondi, 0);
                st6.Min = BitConverter.ToInt32(st6_min, 0);
                st6.Max = BitConverter.ToInt32(st6_max, 0);
                st6.Trans = BitConverter.ToInt32(st6_trans, 0);
                // Each WTn and STn property on WorkData takes the objects decoded from set n, so
                // WT3 gets wt3 and ST3 gets st3. Attaching them only after all twelve are built
                // means a partly filled WorkData is never reachable.
                workData.WT1 = wt1;
                workData.ST1 = st1;
                workData.WT2 = wt2;
                workData.ST2 = st2;
                workData.WT3 = wt3;
                workData.ST3 = st3;
                workData.WT4 = wt4;
                workData.ST4 = st4;
                workData.WT5 = wt5;
                workData.ST5 = st5;
                workData.WT6 = wt6;
                workData.ST6 = st6;
                // The CodeName returned here is the only reference to this WorkData that leaves
                // the method.
                cn.ExInfo = workData;
                return cn;
            }
            else
            {
                // RSP_NODATA returns null without logging, unlike the other non-OK responses.
                if (ret == (byte)UDBClient.DefRsp.RSP_NODATA)
                {
                    return null;
                }
                // Any response other than RSP_OK or RSP_NODATA lands here. It is logged, then
                // falls through to the final return, so callers get the same null as for
                // RSP_NODATA and can tell the two apart only from the log.
                this.log.Error("[R:wWorkType] Fail to get Work Type List.!!!");
            }
            // Reached only after the failure has been logged. Both non-OK paths end in null, so a
            // caller must check for null before using ExInfo.
            return null;
        }
    }
}
