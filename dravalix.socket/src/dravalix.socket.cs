/*
 * Reads every row of the work-shift table through the shared socket database client and turns each
 * row into a CodeName whose ExInfo holds a ShiftData. GetWorkShiftList binds one byte buffer per
 * column and opens the read with dbFetchRead. It then calls dbFetchGet repeatedly, and each
 * successful call refills the same buffers, which are decoded into fresh objects before the next
 * call. The order is read, then get until a non-zero result, then dbFetchEnd in a finally block.
 * Rows are requested ordered by C_Code and keep that order in the returned list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using dravalix.socket.client;
using dravalix.common;
using dravalix.datamodel;

namespace dravalix.socket
{
    public partial class DBFunction
    {
        /// <summary>
        /// Returns the list built from the fetch. Failures reported by the client are logged, not
        /// thrown, so the list may be empty or hold only the rows read before the failure.
        /// Exceptions from the client still propagate, after dbFetchEnd has run.
        /// </summary>
        public CodeNames GetWorkShiftList()
        {
            // Created before the try block so that a list, possibly empty, exists to return even
            // when no row is read.
            CodeNames list = new CodeNames();
            // Text columns get 31-byte buffers, and each has its own 4-byte companion (ncode for
            // ccode, ncname for cname). After each row the code reads that companion as the Int32
            // byte count of the value just fetched.
            byte[] ccode = new byte[31];
            // Kept separate from nlong because this count is read back for every row, while nlong
            // is never read.
            byte[] ncode = new byte[4];
            byte[] cname = new byte[31];
            byte[] ncname = new byte[4];
            // Every numeric column has its own 4-byte buffer. This matches the 4 passed as its
            // length in the bind list and the four bytes BitConverter.ToInt32 reads from offset 0.
            byte[] imode = new byte[4]; byte[] t1 = new byte[4]; byte[] t2 = new byte[4]; byte[] ignorea = new byte[4];
            byte[] multi = new byte[4]; byte[] late = new byte[4]; byte[] lack = new byte[4]; byte[] autoin = new byte[4];
            byte[] autoout = new byte[4]; byte[] r1m1 = new byte[4]; byte[] r1m2 = new byte[4]; byte[] r2m1 = new byte[4];
            byte[] r2m2 = new byte[4]; byte[] r3m1 = new byte[4]; byte[] r3m2 = new byte[4]; byte[] r4m1 = new byte[4];
            byte[] r4m2 = new byte[4]; byte[] eexit = new byte[4]; byte[] ermode = new byte[4]; byte[] eout = new byte[4];
            byte[] eimode = new byte[4]; byte[] e1m1 = new byte[4]; byte[] e1m2 = new byte[4]; byte[] e2m1 = new byte[4];
            byte[] e2m2 = new byte[4]; byte[] e3m1 = new byte[4]; byte[] e3m2 = new byte[4]; byte[] e4m1 = new byte[4];
            byte[] e4m2 = new byte[4]; byte[] e5m1 = new byte[4]; byte[] e5m2 = new byte[4]; byte[] sf1w = new byte[4];
            byte[] sf1t = new byte[4]; byte[] sf11 = new byte[4]; byte[] sf12 = new byte[4]; byte[] sf1r = new byte[4];
            byte[] sf1ao = new byte[4]; byte[] sf1u = new byte[4]; byte[] sf1mn = new byte[4]; byte[] sf1mx = new byte[4];
            byte[] sf1rt = new byte[4]; byte[] sf2w = new byte[4]; byte[] sf2t = new byte[4]; byte[] sf21 = new byte[4];
            byte[] sf22 = new byte[4]; byte[] sf2r = new byte[4]; byte[] sf2ao = new byte[4]; byte[] sf2u = new byte[4];
            byte[] sf2mn = new byte[4]; byte[] sf2mx = new byte[4]; byte[] sf2rt = new byte[4]; byte[] sf3w = new byte[4];
            byte[] sf3t = new byte[4]; byte[] sf31 = new byte[4]; byte[] sf32 = new byte[4]; byte[] sf3r = new byte[4];
            byte[] sf3ao = new byte[4]; byte[] sf3u = new byte[4]; byte[] sf3mn = new byte[4]; byte[] sf3mx = new byte[4];
            byte[] sf3rt = new byte[4]; byte[] sf4w = new byte[4]; byte[] sf4t = new byte[4]; byte[] sf41 = new byte[4];
            byte[] sf42 = new byte[4]; byte[] sf4r = new byte[4]; byte[] sf4ao = new byte[4]; byte[] sf4u = new byte[4];
            byte[] sf4mn = new byte[4]; byte[] sf4mx = new byte[4]; byte[] sf4rt = new byte[4]; byte[] sf5w = new byte[4];
            byte[] sf5t = new byte[4]; byte[] sf51 = new byte[4]; byte[] sf52 = new byte[4]; byte[] sf5r = new byte[4];
            byte[] sf5ao = new byte[4]; byte[] sf5u = new byte[4]; byte[] sf5mn = new byte[4]; byte[] sf5mx = new byte[4];
            byte[] sf5rt = new byte[4];
            // A single companion buffer shared by all the long columns. Whatever the client writes
            // into it for one column is overwritten by the next, so after a fetch it holds only
            // the last write, and nothing here reads it.
            byte[] nlong = new byte[4];

            // There is no catch here. Exceptions from the client or from decoding leave the method
            // once the finally block has run.
            try
            {
                // Binds 83 column groups, each given as column name, column type, target buffer,
                // buffer length and companion buffer, and requests rows ordered by C_Code. A
                // buffer's position in this list decides which column lands in it, so a column and
                // its buffer must move together. A non-zero return skips the loop and goes
                // straight to the error check.
                byte ret = SocketManager.UDBClient.dbFetchRead(DBTable.wWorkShift, 83, "order by C_Code",
                           "C_Code", UDBClient.DefColType.COL_CHAR, ccode, ccode.Length, ncode,
                           "C_Name", UDBClient.DefColType.COL_VCHAR, cname, cname.Length, ncname,
                           "L_InOutMode", UDBClient.DefColType.COL_LONG, imode, 4, nlong,
                           "L_RangeTime1", UDBClient.DefColType.COL_LONG, t1, 4, nlong,
                           "L_RangeTime2", UDBClient.DefColType.COL_LONG, t2, 4, nlong,
                           "L_IgnoreAbsent", UDBClient.DefColType.COL_LONG, ignorea, 4, nlong,
                           "L_MultiRange", UDBClient.DefColType.COL_LONG, multi, 4, nlong,
                           "L_LateTime", UDBClient.DefColType.COL_LONG, late, 4, nlong,
                           "L_LackTime", UDBClient.DefColType.COL_LONG, lack, 4, nlong,
                           "L_AutoInTime", UDBClient.DefColType.COL_LONG, autoin, 4, nlong,
                           "L_AutoOutTime", UDBClient.DefColType.COL_LONG, autoout, 4, nlong,
                           "L_Range1TM1", UDBClient.DefColType.COL_LONG, r1m1, 4, nlong,
                           "L_Range1TM2", UDBClient.DefColType.COL_LONG, r1m2, 4, nlong,
                           "L_Range2TM1", UDBClient.DefColType.COL_LONG, r2m1, 4, nlong,
                           "L_Range2TM2", UDBClient.DefColType.COL_LONG, r2m2, 4, nlong,
                           "L_Range3TM1", UDBClient.DefColType.COL_LONG, r3m1, 4, nlong,
                           "L_Range3TM2", UDBClient.DefColType.COL_LONG, r3m2, 4, nlong,
                           "L_Range4TM1", UDBClient.DefColType.COL_LONG, r4m1, 4, nlong,
                           "L_Range4TM2", UDBClient.DefColType.COL_LONG, r4m2, 4, nlong,
                           "L_ExceptExit", UDBClient.DefColType.COL_LONG, eexit, 4, nlong,
                           "L_ExceptRtnMode", UDBClient.DefColType.COL_LONG, ermode, 4, nlong,
                           "L_ExceptOut", UDBClient.DefColType.COL_LONG, eout, 4, nlong,
                           "L_ExceptInMode", UDBClient.DefColType.COL_LONG, eimode, 4, nlong,
                           "L_Except1TM1", UDBClient.DefColType.COL_LONG, e1m1, 4, nlong,
                           "L_Except1TM2", UDBClient.DefColType.COL_LONG, e1m2, 4, nlong,
                           "L_Except2TM1", UDBClient.DefColType.COL_LONG, e2m1, 4, nlong,
                           "L_Except2TM2", UDBClient.DefColType.COL_LONG, e2m2, 4, nlong,
                           "L_Except3TM1", UDBClient.DefColType.COL_LONG, e3m1, 4, nlong,
                           "L_Except3TM2", UDBClient.DefColType.COL_LONG, e3m2, 4, nlong,
                           "L_Except4TM1", UDBClient.DefColType.COL_LONG, e4m1, 4, nlong,
                           "L_Except4TM2", UDBClient.DefColType.COL_LONG, e4m2, 4, nlong,
                           "L_Except5TM1", UDBClient.DefColType.COL_LONG, e5m1, 4, nlong,
                           "L_Except5TM2", UDBClient.DefColType.COL_LONG, e5m2, 4, nlong,
                           "L_SF1Work", UDBClient.DefColType.COL_LONG, sf1w, 4, nlong,
                           "L_SF1Type", UDBClient.DefColType.COL_LONG, sf1t, 4, nlong,
                           "L_SF1Time1", UDBClient.DefColType.COL_LONG, sf11, 4, nlong,
                           "L_SF1Time2", UDBClient.DefColType.COL_LONG, sf12, 4, nlong,
                           "L_SF1Range", UDBClient.DefColType.COL_LONG, sf1r, 4, nlong,
                           "L_SF1AutoOut", UDBClient.DefColType.COL_LONG, sf1ao, 4, nlong,
                           "L_SF1Unit", UDBClient.DefColType.COL_LONG, sf1u, 4, nlong,
                           "L_SF1Min", UDBClient.DefColType.COL_LONG, sf1mn, 4, nlong,
                           "L_SF1Max", UDBClient.DefColType.COL_LONG, sf1mx, 4, nlong,
                           "L_SF1Rate", UDBClient.DefColType.COL_LONG, sf1rt, 4, nlong,
                           "L_SF2Work", UDBClient.DefColType.COL_LONG, sf2w, 4, nlong,
                           "L_SF2Type", UDBClient.DefColType.COL_LONG, sf2t, 4, nlong,
                           "L_SF2Time1", UDBClient.DefColType.COL_LONG, sf21, 4, nlong,
                           "L_SF2Time2", UDBClient.DefColType.COL_LONG, sf22, 4, nlong,
                           "L_SF2Range", UDBClient.DefColType.COL_LONG, sf2r, 4, nlong,
                           "L_SF2AutoOut", UDBClient.DefColType.COL_LONG, sf2ao, 4, nlong,
                           "L_SF2Unit", UDBClient.DefColType.COL_LONG, sf2u, 4, nlong,
                           "L_SF2Min", UDBClient.DefColType.COL_LONG, sf2mn, 4, nlong,
                           "L_SF2Max", UDBClient.DefColType.COL_LONG, sf2mx, 4, nlong,
                           "L_SF2Rate", UDBClient.DefColType.COL_LONG, sf2rt, 4, nlong,
                           "L_SF3Work", UDBClient.DefColType.COL_LONG, sf3w, 4, nlong,
                           "L_SF3Type", UDBClient.DefColType.COL_LONG, sf3t, 4, nlong,
                           "L_SF3Time1", UDBClient.DefColType.COL_LONG, sf31, 4, nlong,
                           "L_SF3Time2", UDBClient.DefColType.COL_LONG, sf32, 4, nlong,
                           "L_SF3Range", UDBClient.DefColType.COL_LONG, sf3r, 4, nlong,
                           "L_SF3AutoOut", UDBClient.DefColType.COL_LONG, sf3ao, 4, nlong,
                           "L_SF3Unit", UDBClient.DefColType.COL_LONG, sf3u, 4, nlong,
                           "L_SF3Min", UDBClient.DefColType.COL_LONG, sf3mn, 4, nlong,
                           "L_SF3Max", UDBClient.DefColType.COL_LONG, sf3mx, 4, nlong,
                           "L_SF3Rate", UDBClient.DefColType.COL_LONG, sf3rt, 4, nlong,
                           "L_SF4Work", UDBClient.DefColType.COL_LONG, sf4w, 4, nlong,
                           "L_SF4Type", UDBClient.DefColType.COL_LONG, sf4t, 4, nlong,
                           "L_SF4Time1", UDBClient.DefColType.COL_LONG, sf41, 4, nlong,
                           "L_SF4Time2", UDBClient.DefColType.COL_LONG, sf42, 4, nlong,
                           "L_SF4Range", UDBClient.DefColType.COL_LONG, sf4r, 4, nlong,
                           "L_SF4AutoOut", UDBClient.DefColType.COL_LONG, sf4ao, 4, nlong,
                           "L_SF4Unit", UDBClient.DefColType.COL_LONG, sf4u, 4, nlong,
                           "L_SF4Min", UDBClient.DefColType.COL_LONG, sf4mn, 4, nlong,
                           "L_SF4Max", UDBClient.DefColType.COL_LONG, sf4mx, 4, nlong,
                           "L_SF4Rate", UDBClient.DefColType.COL_LONG, sf4rt, 4, nlong,
                           "L_SF5Work", UDBClient.DefColType.COL_LONG, sf5w, 4, nlong,
                           "L_SF5Type", UDBClient.DefColType.COL_LONG, sf5t, 4, nlong,
                           "L_SF5Time1", UDBClient.DefColType.COL_LONG, sf51, 4, nlong,
                           "L_SF5Time2", UDBClient.DefColType.COL_LONG, sf52, 4, nlong,
                           "L_SF5Range", UDBClient.DefColType.COL_LONG, sf5r, 4, nlong,
                           "L_SF5AutoOut", UDBClient.DefColType.COL_LONG, sf5ao, 4, nlong,
                           "L_SF5Unit", UDBClient.DefColType.COL_LONG, sf5u, 4, nlong,
                           "L_SF5Min", UDBClient.DefColType.COL_LONG, sf5mn, 4, nlong,
                           "L_SF5Max", UDBClient.DefColType.COL_LONG, sf5mx, 4, nlong,
                           "L_SF5Rate", UDBClient.DefColType.COL_LONG, sf5rt, 4, nlong);
                // Loops while the last client call returned 0. The first test uses the dbFetchRead
                // result, and later tests use the dbFetchGet result.
                while (ret == 0)
                {
                    // Each call overwrites every bound buffer with the next row. All decoding for
                    // a row must therefore finish in this iteration; values read after the next
                    // call would belong to a different row.
                    ret = SocketManager.UDBClient.dbFetchGet();
                    // A non-zero result here ends the loop without building an item, so the call
                    // that stops the loop adds nothing to the list.
                    if (ret == 0)
                    {
                        // A new CodeName per row keeps list entries independent. Reusing one
                        // instance would leave every entry showing the last row.
                        CodeName item = new CodeName();
                        // The length comes from the companion buffer, not from the 31-byte array.
                        // For example, if ncode decodes to 5, Common.GetString receives ccode,
                        // offset 0 and count 5. Bytes beyond the fifth, possibly left from a
                        // longer earlier code, fall outside the count passed.
                        item.Code = Common.GetString(ccode, 0, BitConverter.ToInt32(ncode, 0));
                        // Same pattern for the name, with ncname supplying the count for cname.
                        item.Name = Common.GetString(cname, 0, BitConverter.ToInt32(ncname, 0));

                        // A fresh ShiftData per row, for the same reason as the CodeName above:
                        // the buffers are shared across rows, but the objects must not be.
                        ShiftData shift = new ShiftData();

                        // BitConverter.ToInt32 reads the four bytes in the machine's byte order
                        // and yields an int value. Storing that value means later dbFetchGet calls
                        // do not change what was already assigned.
                        shift.InOutMode = BitConverter.ToInt32(imode, 0);
                        shift.RangeTime1 = BitConverter.ToInt32(t1, 0);
                        shift.RangeTime2 = BitConverter.ToInt32(t2, 0);
                        shift.IgnoreAbsent = BitConverter.ToInt32(ignorea, 0);
                        shift.MultiRange = BitConverter.ToInt32(multi, 0);
                        shift.LateTime = BitConverter.ToInt32(late, 0);
                        shift.LackTime = BitConverter.ToInt32(lack, 0);
                        shift.AutoInTime = BitConverter.ToInt32(autoin, 0);
                        shift.AutoOutTime = BitConverter.ToInt32(autoout, 0);
                        shift.Range1TM1 = BitConverter.ToInt32(r1m1, 0);
                        shift.Range1TM2 = BitConverter.ToInt32(r1m2, 0);
                        shift.Range2TM1 = BitConverter.ToInt32(r2m1, 0);
                        shift.Range2TM2 = BitConverter.ToInt32(r2m2, 0);
                        shift.Range3TM1 = BitConverter.ToInt32(r3m1, 0);
                        shift.Range3TM2 = BitConverter.ToInt32(r3m2, 0);
                        shift.Range4TM1 = BitConverter.ToInt32(r4m1, 0);
                        shift.Range4TM2 = BitConverter.ToInt32(r4m2, 0);
                        // Four single-value exception settings, followed by five start/end pairs
                        // taken from the Except1 through Except5 columns.
                        shift.ExceptExit = BitConverter.ToInt32(eexit, 0);
                        shift.ExceptRtnMode = BitConverter.ToInt32(ermode, 0);
                        shift.ExceptOut = BitConverter.ToInt32(eout, 0);
                        shift.ExceptInMode = BitConverter.ToInt32(eimode, 0);
                        // Each pair reads its TM1 and TM2 buffers in the same order they were
                        // bound, e1m1 before e1m2, matching the bind list.
                        shift.Except1TM1 = BitConverter.ToInt32(e1m1, 0);
                        shift.Except1TM2 = BitConverter.ToInt32(e1m2, 0);
                        shift.Except2TM1 = BitConverter.ToInt32(e2m1, 0);
                        shift.Except2TM2 = BitConverter.ToInt32(e2m2, 0);
                        shift.Except3TM1 = BitConverter.ToInt32(e3m1, 0);
                        shift.Except3TM2 = BitConverter.ToInt32(e3m2, 0);
                        shift.Except4TM1 = BitConverter.ToInt32(e4m1, 0);
                        shift.Except4TM2 = BitConverter.ToInt32(e4m2, 0);
                        shift.Except5TM1 = BitConverter.ToInt32(e5m1, 0);
                        shift.Except5TM2 = BitConverter.ToInt32(e5m2, 0);

                        // Each of the five detail blocks is built the same way from ten columns:
                        // Work, Type, Time1, Time2, Range, AutoOut, Unit, Min, Max and Rate. The
                        // SFn buffers feed only shift.SFn, so adding a block needs its own ten
                        // buffers, ten bind entries and ten assignments.
                        ShiftDetail sf1 = new ShiftDetail();
                        sf1.Work = BitConverter.ToInt32(sf1w, 0);
                        sf1.Type = BitConverter.ToInt32(sf1t, 0);
                        sf1.Time1 = BitConverter.ToInt32(sf11, 0);
                        sf1.Time2 = BitConverter.ToInt32(sf12, 0);
                        sf1.Range = BitConverter.ToInt32(sf1r, 0);
                        sf1.AutoOut = BitConverter.ToInt32(sf1ao, 0);
                        sf1.Unit = BitConverter.ToInt32(sf1u, 0);
                        sf1.Min = BitConverter.ToInt32(sf1mn, 0);
                        sf1.Max = BitConverter.ToInt32(sf1mx, 0);
                        sf1.Rate = BitConverter.ToInt32(sf1rt, 0);
                        shift.SF1 = sf1;

                        // Second block, decoded only from the sf2 buffers bound to the L_SF2
                        // columns. A buffer name copied from the first block here would silently
                        // duplicate SF1 values.
                        ShiftDetail sf2 = new ShiftDetail();
                        sf2.Work = BitConverter.ToInt32(sf2w, 0);
                        sf2.Type = BitConverter.ToInt32(sf2t, 0);
                        sf2.Time1 = BitConverter.ToInt32(sf21, 0);
                        sf2.Time2 = BitConverter.ToInt32(sf22, 0);
                        sf2.Range = BitConverter.ToInt32(sf2r, 0);
                        sf2.AutoOut = BitConverter.ToInt32(sf2ao, 0);
                        sf2.Unit = BitConverter.ToInt32(sf2u, 0);
                        sf2.Min = BitConverter.ToInt32(sf2mn, 0);
                        sf2.Max = BitConverter.ToInt32(sf2mx, 0);
                        sf2.Rate = BitConverter.ToInt32(sf2rt, 0);
                        shift.SF2 = sf2;

                        // Third block; as above, every buffer name must carry the 3 so the values
                        // come from the L_SF3 columns.
                        ShiftDetail sf3 = new ShiftDetail();
                        sf3.Work = BitConverter.ToInt32(sf3w, 0);
                        sf3.Type = BitConverter.ToInt32(sf3t, 0);
                        sf3.Time1 = BitConverter.ToInt32(sf31, 0);
                        sf3.Time2 = BitConverter.ToInt32(sf32, 0);
                        sf3.Range = BitConverter.ToInt32(sf3r, 0);
                        sf3.AutoOut = BitConverter.ToInt32(sf3ao, 0);
                        sf3.Unit = BitConverter.ToInt32(sf3u, 0);
                        sf3.Min = BitConverter.ToInt32(sf3mn, 0);
                        sf3.Max = BitConverter.ToInt32(sf3mx, 0);
                        sf3.Rate = BitConverter.ToInt32(sf3rt, 0);
                        shift.SF3 = sf3;

                        // Fourth block, built from the sf4 buffers in the same field order as the
                        // others.
                        ShiftDetail sf4 = new ShiftDetail();
                        sf4.Work = BitConverter.ToInt32(sf4w, 0);
                        sf4.Type = BitConverter.ToInt32(sf4t, 0);
                        sf4.Time1 = BitConverter.ToInt32(sf41, 0);
                        sf4.Time2 = BitConverter.ToInt32(sf42, 0);
                        sf4.Range = BitConverter.ToInt32(sf4r, 0);
                        sf4.AutoOut = BitConverter.ToInt32(sf4ao, 0);
                        sf4.Unit = BitConverter.ToInt32(sf4u, 0);
                        sf4.Min = BitConverter.ToInt32(sf4mn, 0);
                        sf4.Max = BitConverter.ToInt32(sf4mx, 0);
                        sf4.Rate = BitConverter.ToInt32(sf4rt, 0);
                        shift.SF4 = sf4;

                        // Fifth and last block. Its Rate buffer, sf5rt, is also the last entry in
                        // the bind list, so both lists end at the same column.
                        ShiftDetail sf5 = new ShiftDetail();
                        sf5.Work = BitConverter.ToInt32(sf5w, 0);
                        sf5.Type = BitConverter.ToInt32(sf5t, 0);
                        sf5.Time1 = BitConverter.ToInt32(sf51, 0);
                        sf5.Time2 = BitConverter.ToInt32(sf52, 0);
                        sf5.Range = BitConverter.ToInt32(sf5r, 0);
                        sf5.AutoOut = BitConverter.ToInt32(sf5ao, 0);
                        sf5.Unit = BitConverter.ToInt32(sf5u, 0);
                        sf5.Min = BitConverter.ToInt32(sf5mn, 0);
                        sf5.Max = BitConverter.ToInt32(sf5mx, 0);
                        sf5.Rate = BitConverter.ToInt32(sf5rt, 0);
                        shift.SF5 = sf5;

                        // The decoded shift data is attached before the item is added, so each
                        // list entry carries the full settings of its row.
                        item.ExInfo = shift;
                        // Items are appended in fetch order, which follows the ORDER BY C_Code
                        // clause passed to dbFetchRead.
                        list.Add(item);
                    }
                }

                // Only RSP_ERROR is logged. Any other non-zero result ends the loop with no log
                // entry, and the rows read so far are still returned.
                if (ret == (byte)UDBClient.DefRsp.RSP_ERROR)
                {
                    // The failure is only logged. By the return value alone, the caller cannot
                    // tell a failed read from a short or empty table.
                    log.Error("[R:wWorkShift] Fail to get Work Shift List.!!!");
                }
            }
            finally
            {
                // Runs after normal completion, after a logged error, and when an exception
                // escapes, ending the read and get sequence started by dbFetchRead on the shared
                // SocketManager.UDBClient.
                SocketManager.UDBClient.dbFetchEnd();
            }

            // Reached only when no exception escaped, and returns the rows collected up to that
            // point.
            return list;
        }
    }
}
