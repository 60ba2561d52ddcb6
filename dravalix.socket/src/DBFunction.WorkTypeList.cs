/*
 * Reads every row of the work type table in code order and returns it as a CodeNames collection.
 * The method binds one reusable byte buffer, and in most cases a length buffer, to each column
 * through the socket client's fetch API. It then calls dbFetchGet repeatedly, and each successful
 * call overwrites those buffers with the next row. Each row is decoded into a CodeName whose
 * ExInfo is a WorkData holding the shared fields plus six WorkTimeDetail and SumTimeDetail pairs.
 * dbFetchEnd runs in a finally block, so the fetch is closed even when an exception ends the read.
 */
#region

using System;
using System.Text;
using dravalix.common;
using dravalix.datamodel;
using dravalix.socket.client;

#endregion

namespace dravalix.socket
{
	public partial class DBFunction
	{
		/// <summary>
		/// Returns the rows gathered so far rather than throwing on a fetch error code, so callers
		/// get an empty collection, never null, when nothing could be read. Exceptions raised by
		/// the client are not caught here and propagate after the fetch is closed.
		/// </summary>
		public CodeNames GetWorkTypeList()
		{
			// Result collection; one entry is appended per successful dbFetchGet, in the order the
			// server returns rows, which the query asks to be by C_Code.
			var cns = new CodeNames();
			// Character buffers are one byte wider than the width written in them (30 + 1 = 31
			// bytes), and that full Length is what is handed to the fetch as the buffer size.
			var szCode = new byte[30 + 1];
			// Each text column has its own four-byte length buffer, which the fetch fills per row
			// and which is later read back with BitConverter.ToInt32 to bound the decoded string.
			var lenCode = new byte[sizeof (int)];
			var szName = new byte[30 + 1];
			var lenName = new byte[sizeof (int)];
			// Width 8 + 1 = 9 bytes for the basic day text.
			var szBasicDay = new byte[8 + 1];
			var lenBasicDay = new byte[sizeof (int)];
			// Integer columns get plain four-byte buffers; their value is later taken as a whole
			// with BitConverter.ToInt32 at offset 0, in the machine's byte order.
			var spinCount = new byte[sizeof (int)];
			// The shift code buffer is the widest text column here, 60 + 1 = 61 bytes.
			var shiftCode = new byte[60 + 1];
			var lenShiftCode = new byte[sizeof (int)];
			var holiCode = new byte[4 + 1];
			var lenHoliCode = new byte[sizeof (int)];
			var holiShift = new byte[2 + 1];
			var lenHoliShift = new byte[sizeof (int)];
			// Integer buffers for the first WT group (eight values) follow, then the first ST
			// group (seven values); the same fifteen-field pattern repeats for groups 1 to 6,
			// giving 90 integer buffers in all.
			var wt1_unit = new byte[sizeof (int)];
			var wt1_addTime = new byte[sizeof (int)];
			var wt1_addCondi = new byte[sizeof (int)];
			var wt1_delTime = new byte[sizeof (int)];
			var wt1_delCondi = new byte[sizeof (int)];
			var wt1_min = new byte[sizeof (int)];
			var wt1_max = new byte[sizeof (int)];
			var wt1_rate = new byte[sizeof (int)];
			var st1_addTime = new byte[sizeof (int)];
			var st1_addCondi = new byte[sizeof (int)];
			var st1_delTime = new byte[sizeof (int)];
			var st1_delCondi = new byte[sizeof (int)];
			var st1_min = new byte[sizeof (int)];
			var st1_max = new byte[sizeof (int)];
			var st1_trans = new byte[sizeof (int)];
			var wt2_unit = new byte[sizeof (int)];
			var wt2_addTime = new byte[sizeof (int)];
			var wt2_addCondi = new byte[sizeof (int)];
			var wt2_delTime = new byte[sizeof (int)];
			var wt2_delCondi = new byte[sizeof (int)];
			var wt2_min = new byte[sizeof (int)];
			var wt2_max = new byte[sizeof (int)];
			var wt2_rate = new byte[sizeof (int)];
			var st2_addTime = new byte[sizeof (int)];
			var st2_addCondi = new byte[sizeof (int)];
			var st2_delTime = new byte[sizeof (int)];
			var st2_delCondi = new byte[sizeof (int)];
			var st2_min = new byte[sizeof (int)];
			var st2_max = new byte[sizeof (int)];
			var st2_trans = new byte[sizeof (int)];
			var wt3_unit = new byte[sizeof (int)];
			var wt3_addTime = new byte[sizeof (int)];
			var wt3_addCondi = new byte[sizeof (int)];
			var wt3_delTime = new byte[sizeof (int)];
			var wt3_delCondi = new byte[sizeof (int)];
			var wt3_min = new byte[sizeof (int)];
			var wt3_max = new byte[sizeof (int)];
			var wt3_rate = new byte[sizeof (int)];
			var st3_addTime = new byte[sizeof (int)];
			var st3_addCondi = new byte[sizeof (int)];
			var st3_delTime = new byte[sizeof (int)];
			var st3_delCondi = new byte[sizeof (int)];
			var st3_min = new byte[sizeof (int)];
			var st3_max = new byte[sizeof (int)];
			var st3_trans = new byte[sizeof (int)];
			var wt4_unit = new byte[sizeof (int)];
			var wt4_addTime = new byte[sizeof (int)];
			var wt4_addCondi = new byte[sizeof (int)];
			var wt4_delTime = new byte[sizeof (int)];
			var wt4_delCondi = new byte[sizeof (int)];
			var wt4_min = new byte[sizeof (int)];
			var wt4_max = new byte[sizeof (int)];
			var wt4_rate = new byte[sizeof (int)];
			var st4_addTime = new byte[sizeof (int)];
			var st4_addCondi = new byte[sizeof (int)];
			var st4_delTime = new byte[sizeof (int)];
			var st4_delCondi = new byte[sizeof (int)];
			var st4_min = new byte[sizeof (int)];
			var st4_max = new byte[sizeof (int)];
			var st4_trans = new byte[sizeof (int)];
			var wt5_unit = new byte[sizeof (int)];
			var wt5_addTime = new byte[sizeof (int)];
			var wt5_addCondi = new byte[sizeof (int)];
			var wt5_delTime = new byte[sizeof (int)];
			var wt5_delCondi = new byte[sizeof (int)];
			var wt5_min = new byte[sizeof (int)];
			var wt5_max = new byte[sizeof (int)];
			var wt5_rate = new byte[sizeof (int)];
			var st5_addTime = new byte[sizeof (int)];
			var st5_addCondi = new byte[sizeof (int)];
			var st5_delTime = new byte[sizeof (int)];
			var st5_delCondi = new byte[sizeof (int)];
			var st5_min = new byte[sizeof (int)];
			var st5_max = new byte[sizeof (int)];
			var st5_trans = new byte[sizeof (int)];
			var wt6_unit = new byte[sizeof (int)];
			var wt6_addTime = new byte[sizeof (int)];
			var wt6_addCondi = new byte[sizeof (int)];
			var wt6_delTime = new byte[sizeof (int)];
			var wt6_delCondi = new byte[sizeof (int)];
			var wt6_min = new byte[sizeof (int)];
			var wt6_max = new byte[sizeof (int)];
			var wt6_rate = new byte[sizeof (int)];
			var st6_addTime = new byte[sizeof (int)];
			var st6_addCondi = new byte[sizeof (int)];
			var st6_delTime = new byte[sizeof (int)];
			var st6_delCondi = new byte[sizeof (int)];
			var st6_min = new byte[sizeof (int)];
			var st6_max = new byte[sizeof (int)];
			var st6_trans = new byte[sizeof (int)];
			// Shared length output for every COL_LONG column; each integer column writes its
			// length here, and the decode never reads it back, because every integer is read as a
			// fixed four bytes.
			var lenLong = new byte[sizeof (int)];

			// Holds the status byte from the fetch calls; it is compared both to
			// Defines.RET_CODE.RET_SUCCESS, cast to int, and to UDBClient.DefRsp.RSP_ERROR, cast
			// to byte.
			byte ret;
			// The try spans the open, the row loop and the decode, so the finally's dbFetchEnd
			// also runs when dbFetchRead itself fails or a decode throws.
			try
			{
				// Each column is described by five items: name, column type, target buffer, buffer
				// size and length buffer. The 97 argument equals the number of such descriptors
				// below (7 leading columns + 6 groups × 15 = 97), so adding or removing a column
				// changes that count. The descriptor order only has to pair each name with the
				// right buffer; the decode below reads by buffer, not by position.
				ret = SocketManager.UDBClient.dbFetchRead(
					DBTable.tWorkType,
					97,
					"order by C_Code",
					new object[]
					{
						"C_Code", UDBClient.DefColType.COL_CHAR, szCode, szCode.Length, lenCode, "C_Name",
						UDBClient.DefColType.COL_VCHAR, szName, szName.Length, lenName, "C_BasicDay",
						UDBClient.DefColType.COL_CHAR, szBasicDay, szBasicDay.Length, lenBasicDay, "L_SpinCount",
						UDBClient.DefColType.COL_LONG, spinCount, sizeof (int), lenLong,
						"C_ShiftCode", UDBClient.DefColType.COL_VCHAR, shiftCode, shiftCode.Length, lenShiftCode,
						"C_HoliCode", UDBClient.DefColType.COL_CHAR, holiCode, holiCode.Length, lenHoliCode, "C_HoliShift",
						UDBClient.DefColType.COL_CHAR, holiShift, holiShift.Length, lenHoliShift, "L_WT1Unit",
						UDBClient.DefColType.COL_LONG, wt1_unit, sizeof (int), lenLong, "L_WT1AddTime", UDBClient.DefColType.COL_LONG,
						wt1_addTime, sizeof (int), lenLong, "L_WT1AddCondi", UDBClient.DefColType.COL_LONG, wt1_addCondi, sizeof (int), lenLong,
						"L_WT1DelTime", UDBClient.DefColType.COL_LONG, wt1_delTime, sizeof (int), lenLong, "L_WT1DelCondi",
						UDBClient.DefColType.COL_LONG, wt1_delCondi, sizeof (int), lenLong, "L_WT1Min", UDBClient.DefColType.COL_LONG,
						wt1_min, sizeof (int), lenLong, "L_WT1Max", UDBClient.DefColType.COL_LONG, wt1_max, sizeof (int), lenLong, "L_WT1Rate",
						UDBClient.DefColType.COL_LONG, wt1_rate, sizeof (int), lenLong, "L_ST1AddTime", UDBClient.DefColType.COL_LONG,
						st1_addTime, sizeof (int), lenLong, "L_ST1AddCondi", UDBClient.DefColType.COL_LONG, st1_addCondi, sizeof (int), lenLong,
						"L_ST1DelTime", UDBClient.DefColType.COL_LONG, st1_delTime, sizeof (int), lenLong, "L_ST1DelCondi",
						UDBClient.DefColType.COL_LONG, st1_delCondi, sizeof (int), lenLong, "L_ST1Min", UDBClient.DefColType.COL_LONG,
						st1_min, sizeof (int), lenLong, "L_ST1Max", UDBClient.DefColType.COL_LONG, st1_max, sizeof (int), lenLong, "L_ST1Trans",
						UDBClient.DefColType.COL_LONG, st1_trans, sizeof (int), lenLong,
						"L_WT2Unit", UDBClient.DefColType.COL_LONG, wt2_unit, sizeof (int), lenLong, "L_WT2AddTime",
						UDBClient.DefColType.COL_LONG, wt2_addTime, sizeof (int), lenLong, "L_WT2AddCondi", UDBClient.DefColType.COL_LONG,
						wt2_addCondi, sizeof (int), lenLong, "L_WT2DelTime", UDBClient.DefColType.COL_LONG, wt2_delTime, sizeof (int), lenLong,
						"L_WT2DelCondi", UDBClient.DefColType.COL_LONG, wt2_delCondi, sizeof (int), lenLong, "L_WT2Min",
						UDBClient.DefColType.COL_LONG, wt2_min, sizeof (int), lenLong, "L_WT2Max", UDBClient.DefColType.COL_LONG, wt2_max,
						sizeof (int), lenLong, "L_WT2Rate", UDBClient.DefColType.COL_LONG, wt2_rate, sizeof (int), lenLong, "L_ST2AddTime",
						UDBClient.DefColType.COL_LONG, st2_addTime, sizeof (int), lenLong, "L_ST2AddCondi", UDBClient.DefColType.COL_LONG,
						st2_addCondi, sizeof (int), lenLong, "L_ST2DelTime", UDBClient.DefColType.COL_LONG, st2_delTime, sizeof (int), lenLong,
						"L_ST2DelCondi", UDBClient.DefColType.COL_LONG, st2_delCondi, sizeof (int), lenLong, "L_ST2Min",
						UDBClient.DefColType.COL_LONG, st2_min, sizeof (int), lenLong, "L_ST2Max", UDBClient.DefColType.COL_LONG, st2_max,
						sizeof (int), lenLong, "L_ST2Trans", UDBClient.DefColType.COL_LONG, st2_trans, sizeof (int), lenLong,
						"L_WT3Unit", UDBClient.DefColType.COL_LONG, wt3_unit, sizeof (int), lenLong, "L_WT3AddTime",
						UDBClient.DefColType.COL_LONG, wt3_addTime, sizeof (int), lenLong, "L_WT3AddCondi", UDBClient.DefColType.COL_LONG,
						wt3_addCondi, sizeof (int), lenLong, "L_WT3DelTime", UDBClient.DefColType.COL_LONG, wt3_delTime, sizeof (int), lenLong,
						"L_WT3DelCondi", UDBClient.DefColType.COL_LONG, wt3_delCondi, sizeof (int), lenLong, "L_WT3Min",
						UDBClient.DefColType.COL_LONG, wt3_min, sizeof (int), lenLong, "L_WT3Max", UDBClient.DefColType.COL_LONG, wt3_max,
						sizeof (int), lenLong, "L_WT3Rate", UDBClient.DefColType.COL_LONG, wt3_rate, sizeof (int), lenLong, "L_ST3AddTime",
						UDBClient.DefColType.COL_LONG, st3_addTime, sizeof (int), lenLong, "L_ST3AddCondi", UDBClient.DefColType.COL_LONG,
						st3_addCondi, sizeof (int), lenLong, "L_ST3DelTime", UDBClient.DefColType.COL_LONG, st3_delTime, sizeof (int), lenLong,
						"L_ST3DelCondi", UDBClient.DefColType.COL_LONG, st3_delCondi, sizeof (int), lenLong, "L_ST3Min",
						UDBClient.DefColType.COL_LONG, st3_min, sizeof (int), lenLong, "L_ST3Max", UDBClient.DefColType.COL_LONG, st3_max,
						sizeof (int), lenLong, "L_ST3Trans", UDBClient.DefColType.COL_LONG, st3_trans, sizeof (int), lenLong,
						"L_WT4Unit", UDBClient.DefColType.COL_LONG, wt4_unit, sizeof (int), lenLong, "L_WT4AddTime",
						UDBClient.DefColType.COL_LONG, wt4_addTime, sizeof (int), lenLong, "L_WT4AddCondi", UDBClient.DefColType.COL_LONG,
						wt4_addCondi, sizeof (int), lenLong, "L_WT4DelTime", UDBClient.DefColType.COL_LONG, wt4_delTime, sizeof (int), lenLong,
						"L_WT4DelCondi", UDBClient.DefColType.COL_LONG, wt4_delCondi, sizeof (int), lenLong, "L_WT4Min",
						UDBClient.DefColType.COL_LONG, wt4_min, sizeof (int), lenLong, "L_WT4Max", UDBClient.DefColType.COL_LONG, wt4_max,
						sizeof (int), lenLong, "L_WT4Rate", UDBClient.DefColType.COL_LONG, wt4_rate, sizeof (int), lenLong, "L_ST4AddTime",
						UDBClient.DefColType.COL_LONG, st4_addTime, sizeof (int), lenLong, "L_ST4AddCondi", UDBClient.DefColType.COL_LONG,
						st4_addCondi, sizeof (int), lenLong, "L_ST4DelTime", UDBClient.DefColType.COL_LONG, st4_delTime, sizeof (int), lenLong,
						"L_ST4DelCondi", UDBClient.DefColType.COL_LONG, st4_delCondi, sizeof (int), lenLong, "L_ST4Min",
						UDBClient.DefColType.COL_LONG, st4_min, sizeof (int), lenLong, "L_ST4Max", UDBClient.DefColType.COL_LONG, st4_max,
						sizeof (int), lenLong, "L_ST4Trans", UDBClient.DefColType.COL_LONG, st4_trans, sizeof (int), lenLong,
						"L_WT5Unit", UDBClient.DefColType.COL_LONG, wt5_unit, sizeof (int), lenLong, "L_WT5AddTime",
						UDBClient.DefColType.COL_LONG, wt5_addTime, sizeof (int), lenLong, "L_WT5AddCondi", UDBClient.DefColType.COL_LONG,
						wt5_addCondi, sizeof (int), lenLong, "L_WT5DelTime", UDBClient.DefColType.COL_LONG, wt5_delTime, sizeof (int), lenLong,
						"L_WT5DelCondi", UDBClient.DefColType.COL_LONG, wt5_delCondi, sizeof (int), lenLong, "L_WT5Min",
						UDBClient.DefColType.COL_LONG, wt5_min, sizeof (int), lenLong, "L_WT5Max", UDBClient.DefColType.COL_LONG, wt5_max,
						sizeof (int), lenLong, "L_WT5Rate", UDBClient.DefColType.COL_LONG, wt5_rate, sizeof (int), lenLong, "L_ST5AddTime",
						UDBClient.DefColType.COL_LONG, st5_addTime, sizeof (int), lenLong, "L_ST5AddCondi", UDBClient.DefColType.COL_LONG,
						st5_addCondi, sizeof (int), lenLong, "L_ST5DelTime", UDBClient.DefColType.COL_LONG, st5_delTime, sizeof (int), lenLong,
						"L_ST5DelCondi", UDBClient.DefColType.COL_LONG, st5_delCondi, sizeof (int), lenLong, "L_ST5Min",
						UDBClient.DefColType.COL_LONG, st5_min, sizeof (int), lenLong, "L_ST5Max", UDBClient.DefColType.COL_LONG, st5_max,
						sizeof (int), lenLong, "L_ST5Trans", UDBClient.DefColType.COL_LONG, st5_trans, sizeof (int), lenLong,
						"L_WT6Unit", UDBClient.DefColType.COL_LONG, wt6_unit, sizeof (int), lenLong, "L_WT6AddTime",
						UDBClient.DefColType.COL_LONG, wt6_addTime, sizeof (int), lenLong, "L_WT6AddCondi", UDBClient.DefColType.COL_LONG,
						wt6_addCondi, sizeof (int), lenLong, "L_WT6DelTime", UDBClient.DefColType.COL_LONG, wt6_delTime, sizeof (int), lenLong,
						"L_WT6DelCondi", UDBClient.DefColType.COL_LONG, wt6_delCondi, sizeof (int), lenLong, "L_WT6Min",
						UDBClient.DefColType.COL_LONG, wt6_min, sizeof (int), lenLong, "L_WT6Max", UDBClient.DefColType.COL_LONG, wt6_max,
						sizeof (int), lenLong, "L_WT6Rate", UDBClient.DefColType.COL_LONG, wt6_rate, sizeof (int), lenLong, "L_ST6AddTime",
						UDBClient.DefColType.COL_LONG, st6_addTime, sizeof (int), lenLong, "L_ST6AddCondi", UDBClient.DefColType.COL_LONG,
						st6_addCondi, sizeof (int), lenLong, "L_ST6DelTime", UDBClient.DefColType.COL_LONG, st6_delTime, sizeof (int), lenLong,
						"L_ST6DelCondi", UDBClient.DefColType.COL_LONG, st6_delCondi, sizeof (int), lenLong, "L_ST6Min",
						UDBClient.DefColType.COL_LONG, st6_min, sizeof (int), lenLong, "L_ST6Max", UDBClient.DefColType.COL_LONG, st6_max,
						sizeof (int), lenLong, "L_ST6Trans", UDBClient.DefColType.COL_LONG, st6_trans, sizeof (int), lenLong,
					});

				// The initial ret comes from dbFetchRead, so a failed open skips the loop and
				// leaves cns empty. Any code other than success, whether end of data or an error,
				// stops the loop.
				while (ret == (int) Defines.RET_CODE.RET_SUCCESS)
				{
					// Every call overwrites all bound buffers in place, so the previous row's
					// values must already be copied out, which happens because each row is decoded
					// into new objects before the next call.
					ret = SocketManager.UDBClient.dbFetchGet();
					// A non-success code here is not decoded; the while condition then sees the
					// same value and exits.
					if (ret == (int) Defines.RET_CODE.RET_SUCCESS)
					{
						// A fresh CodeName and WorkData per row matter because the buffers are
						// shared; reusing one object would leave every list entry pointing at the
						// last row.
						var cn = new CodeName();

						// The length read from lenCode bounds the decoded text, so bytes left in
						// the 31-byte buffer from a longer earlier row are not picked up. For
						// example, if the fetch reports 3 in lenCode, only the first 3 bytes are
						// passed to GetString.
						cn.Code = Common.GetString(szCode, 0, BitConverter.ToInt32(lenCode, 0));
						cn.Name = Common.GetString(szName, 0, BitConverter.ToInt32(lenName, 0));

						// WorkData carries everything beyond code and name; it is attached to the
						// CodeName through ExInfo once all six groups are filled.
						var celemContent = new WorkData();
						// Same bounded decode as the code and name, each string using its own
						// length buffer, never lenLong.
						celemContent.BasicDay = Common.GetString(szBasicDay, 0, BitConverter.ToInt32(lenBasicDay, 0));
						// Integer columns are decoded straight from their buffers without
						// consulting any length, so a column the server leaves untouched keeps
						// whatever value the previous row wrote into that buffer.
						celemContent.SpinCount = BitConverter.ToInt32(spinCount, 0);
						celemContent.ShiftCode = Common.GetString(shiftCode, 0, BitConverter.ToInt32(lenShiftCode, 0));
						celemContent.HoliCode = Common.GetString(holiCode, 0, BitConverter.ToInt32(lenHoliCode, 0));
						celemContent.HoliShift = Common.GetString(holiShift, 0, BitConverter.ToInt32(lenHoliShift, 0));

						// Group 1 of six: a WorkTimeDetail built from the eight wt1 buffers,
						// including Unit and Rate, which the SumTimeDetail does not have.
						celemContent.WT1 = new WorkTimeDetail();
						celemContent.WT1.Unit = BitConverter.ToInt32(wt1_unit, 0);
						celemContent.WT1.AddTime = BitConverter.ToInt32(wt1_addTime, 0);
						celemContent.WT1.AddCondi = BitConverter.ToInt32(wt1_addCondi, 0);
						celemContent.WT1.DelTime = BitConverter.ToInt32(wt1_delTime, 0);
						celemContent.WT1.DelCondi = BitConverter.ToInt32(wt1_delCondi, 0);
						celemContent.WT1.Min = BitConverter.ToInt32(wt1_min, 0);
						celemContent.WT1.Max = BitConverter.ToInt32(wt1_max, 0);
						celemContent.WT1.Rate = BitConverter.ToInt32(wt1_rate, 0);
						// The matching SumTimeDetail for group 1 takes seven values and has Trans
						// where the WorkTimeDetail has Unit and Rate.
						celemContent.ST1 = new SumTimeDetail();
						celemContent.ST1.AddTime = BitConverter.ToInt32(st1_addTime, 0);
						celemContent.ST1.AddCondi = BitConverter.ToInt32(st1_addCondi, 0);
						celemContent.ST1.DelTime = BitConverter.ToInt32(st1_delTime, 0);
						celemContent.ST1.DelCondi = BitConverter.ToInt32(st1_delCondi, 0);
						celemContent.ST1.Min = BitConverter.ToInt32(st1_min, 0);
						celemContent.ST1.Max = BitConverter.ToInt32(st1_max, 0);
						celemContent.ST1.Trans = BitConverter.ToInt32(st1_trans, 0);

						// Groups 2 to 6 repeat the group 1 layout exactly, each reading its own
						// numbered buffers; editing one group's field list means editing the
						// buffers, the descriptors and this decode for all six.
						celemContent.WT2 = new WorkTimeDetail();
						celemContent.WT2.Unit = BitConverter.ToInt32(wt2_unit, 0);
						celemContent.WT2.AddTime = BitConverter.ToInt32(wt2_addTime, 0);
						celemContent.WT2.AddCondi = BitConverter.ToInt32(wt2_addCondi, 0);
						celemContent.WT2.DelTime = BitConverter.ToInt32(wt2_delTime, 0);
						celemContent.WT2.DelCondi = BitConverter.ToInt32(wt2_delCondi, 0);
						celemContent.WT2.Min = BitConverter.ToInt32(wt2_min, 0);
						celemContent.WT2.Max = BitConverter.ToInt32(wt2_max, 0);
						celemContent.WT2.Rate = BitConverter.ToInt32(wt2_rate, 0);
						// Group 2 sums read from the st2 buffers, same seven fields as ST1.
						celemContent.ST2 = new SumTimeDetail();
						celemContent.ST2.AddTime = BitConverter.ToInt32(st2_addTime, 0);
						celemContent.ST2.AddCondi = BitConverter.ToInt32(st2_addCondi, 0);
						celemContent.ST2.DelTime = BitConverter.ToInt32(st2_delTime, 0);
						celemContent.ST2.DelCondi = BitConverter.ToInt32(st2_delCondi, 0);
						celemContent.ST2.Min = BitConverter.ToInt32(st2_min, 0);
						celemContent.ST2.Max = BitConverter.ToInt32(st2_max, 0);
						celemContent.ST2.Trans = BitConverter.ToInt32(st2_trans, 0);

						// Group 3 mirrors groups 1 and 2 with the wt3 and st3 buffers.
						celemContent.WT3 = new WorkTimeDetail();
						celemContent.WT3.Unit = BitConverter.ToInt32(wt3_unit, 0);
						celemContent.WT3.AddTime = BitConverter.ToInt32(wt3_addTime, 0);
						celemContent.WT3.AddCondi = BitConverter.ToInt32(wt3_addCondi, 0);
						celemContent.WT3.DelTime = BitConverter.ToInt32(wt3_delTime, 0);
						celemContent.WT3.DelCondi = BitConverter.ToInt32(wt3_delCondi, 0);
						celemContent.WT3.Min = BitConverter.ToInt32(wt3_min, 0);
						celemContent.WT3.Max = BitConverter.ToInt32(wt3_max, 0);
						celemContent.WT3.Rate = BitConverter.ToInt32(wt3_rate, 0);
						celemContent.ST3 = new SumTimeDetail();
						celemContent.ST3.AddTime = BitConverter.ToInt32(st3_addTime, 0);
						celemContent.ST3.AddCondi = BitConverter.ToInt32(st3_addCondi, 0);
						celemContent.ST3.DelTime = BitConverter.ToInt32(st3_delTime, 0);
						celemContent.ST3.DelCondi = BitConverter.ToInt32(st3_delCondi, 0);
						celemContent.ST3.Min = BitConverter.ToInt32(st3_min, 0);
						celemContent.ST3.Max = BitConverter.ToInt32(st3_max, 0);
						celemContent.ST3.Trans = BitConverter.ToInt32(st3_trans, 0);

						// Group 4 with the wt4 and st4 buffers.
						celemContent.WT4 = new WorkTimeDetail();
						celemContent.WT4.Unit = BitConverter.ToInt32(wt4_unit, 0);
						celemContent.WT4.AddTime = BitConverter.ToInt32(wt4_addTime, 0);
						celemContent.WT4.AddCondi = BitConverter.ToInt32(wt4_addCondi, 0);
						celemContent.WT4.DelTime = BitConverter.ToInt32(wt4_delTime, 0);
						celemContent.WT4.DelCondi = BitConverter.ToInt32(wt4_delCondi, 0);
						celemContent.WT4.Min = BitConverter.ToInt32(wt4_min, 0);
						celemContent.WT4.Max = BitConverter.ToInt32(wt4_max, 0);
						celemContent.WT4.Rate = BitConverter.ToInt32(wt4_rate, 0);
						celemContent.ST4 = new SumTimeDetail();
						celemContent.ST4.AddTime = BitConverter.ToInt32(st4_addTime, 0);
						celemContent.ST4.AddCondi = BitConverter.ToInt32(st4_addCondi, 0);
						celemContent.ST4.DelTime = BitConverter.ToInt32(st4_delTime, 0);
						celemContent.ST4.DelCondi = BitConverter.ToInt32(st4_delCondi, 0);
						celemContent.ST4.Min = BitConverter.ToInt32(st4_min, 0);
						celemContent.ST4.Max = BitConverter.ToInt32(st4_max, 0);
						celemContent.ST4.Trans = BitConverter.ToInt32(st4_trans, 0);

						// Group 5 with the wt5 and st5 buffers.
						celemContent.WT5 = new WorkTimeDetail();
						celemContent.WT5.Unit = BitConverter.ToInt32(wt5_unit, 0);
						celemContent.WT5.AddTime = BitConverter.ToInt32(wt5_addTime, 0);
						celemContent.WT5.AddCondi = BitConverter.ToInt32(wt5_addCondi, 0);
						celemContent.WT5.DelTime = BitConverter.ToInt32(wt5_delTime, 0);
						celemContent.WT5.DelCondi = BitConverter.ToInt32(wt5_delCondi, 0);
						celemContent.WT5.Min = BitConverter.ToInt32(wt5_min, 0);
						celemContent.WT5.Max = BitConverter.ToInt32(wt5_max, 0);
						celemContent.WT5.Rate = BitConverter.ToInt32(wt5_rate, 0);
						celemContent.ST5 = new SumTimeDetail();
						celemContent.ST5.AddTime = BitConverter.ToInt32(st5_addTime, 0);
						celemContent.ST5.AddCondi = BitConverter.ToInt32(st5_addCondi, 0);
						celemContent.ST5.DelTime = BitConverter.ToInt32(st5_delTime, 0);
						celemContent.ST5.DelCondi = BitConverter.ToInt32(st5_delCondi, 0);
						celemContent.ST5.Min = BitConverter.ToInt32(st5_min, 0);
						celemContent.ST5.Max = BitConverter.ToInt32(st5_max, 0);
						celemContent.ST5.Trans = BitConverter.ToInt32(st5_trans, 0);

						// Group 6 is the last one bound in the descriptor list and the last one
						// decoded.
						celemContent.WT6 = new WorkTimeDetail();
						celemContent.WT6.Unit = BitConverter.ToInt32(wt6_unit, 0);
						celemContent.WT6.AddTime = BitConverter.ToInt32(wt6_addTime, 0);
						celemContent.WT6.AddCondi = BitConverter.ToInt32(wt6_addCondi, 0);
						celemContent.WT6.DelTime = BitConverter.ToInt32(wt6_delTime, 0);
						celemContent.WT6.DelCondi = BitConverter.ToInt32(wt6_delCondi, 0);
						celemContent.WT6.Min = BitConverter.ToInt32(wt6_min, 0);
						celemContent.WT6.Max = BitConverter.ToInt32(wt6_max, 0);
						celemContent.WT6.Rate = BitConverter.ToInt32(wt6_rate, 0);
						celemContent.ST6 = new SumTimeDetail();
						celemContent.ST6.AddTime = BitConverter.ToInt32(st6_addTime, 0);
						celemContent.ST6.AddCondi = BitConverter.ToInt32(st6_addCondi, 0);
						celemContent.ST6.DelTime = BitConverter.ToInt32(st6_delTime, 0);
						celemContent.ST6.DelCondi = BitConverter.ToInt32(st6_delCondi, 0);
						celemContent.ST6.Min = BitConverter.ToInt32(st6_min, 0);
						celemContent.ST6.Max = BitConverter.ToInt32(st6_max, 0);
						celemContent.ST6.Trans = BitConverter.ToInt32(st6_trans, 0);

						// ExInfo is set only after every group is filled, so the stored WorkData
						// is always complete for this row.
						cn.ExInfo = celemContent;

						// Rows are appended in fetch order; no duplicate check is made on Code, so
						// the collection holds whatever the table returns.
						cns.Add(cn);
					}
				}
				// Only RSP_ERROR is logged. Other non-success codes, such as the one ending a
				// normal read, leave the loop silently, and in both cases the rows already
				// collected are still returned.
				if (ret == (byte)UDBClient.DefRsp.RSP_ERROR)
				{
					// Logs without throwing, so the caller cannot tell a failed read from a short
					// table except through this log line.
					log.Error("[R:wWorkType] Fail to get Work Type List.!!!");
				}
			}
			finally
			{
				// Runs on every path, success, error code or exception, so the client's fetch
				// state is released before the next query.
				SocketManager.UDBClient.dbFetchEnd();
			}

			// Holds zero or more entries and is never null; partial results are possible when an
			// error code arrives after some rows.
			return cns;
		}
	}
}
