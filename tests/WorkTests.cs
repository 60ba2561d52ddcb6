/*
 * Runs UWorkProc's daily result and period summary, and several work forms, against a live
 * database reached through SocketManager.UDBClient, then reads back the rows they wrote. The
 * constructor connects once and reuses the client while fStateDB is set. It writes a terminal, the
 * D1 and OF shifts, the TADY work type and the M1 pay table, then loads the SystemConfig code
 * lists. Each test adds its own shifts or work types and calls Load again, creates an employee
 * with Employee, inserts punches with Punch, runs Process and checks rows with Result or ShiftOf.
 * Dispose deletes every row tied to the recorded uids and fixed codes, and restores the
 * SystemConfig values that the field initializers saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Text;
using dravalix.common;
using dravalix.datamodel;
using dravalix.presentation.view.work;
using dravalix.socket;
using dravalix.socket.client;
using Xunit;

namespace Dravalix.Tests
{
    /// <summary>
    /// The attendance rules of UWorkProc on days with a shift, an employee on it and punches in
    /// tEnter, through DBFunction and UDBClient to the UDB stand-in and MariaDB (scripts/test.sh
    /// starts them). Times are minutes from the start of the day before the work date, so 1440 is
    /// the work date's midnight and 1980 is 09:00.
    /// </summary>
    public class WorkTests : IDisposable
    {
        /// <summary>
        /// The constructor deletes and re-inserts this terminal with L_FnWork 1, and Dispose
        /// deletes it. Punch records every punch against it.
        /// </summary>
        private const int Terminal = 9901;
        /// <summary>
        /// Every uid passed to Employee, so that Dispose can delete its rows. The list is static
        /// and so outlives the instance; Dispose clears it at the end of each test.
        /// </summary>
        private static readonly List<int> uids = new List<int>();
        /// <summary>
        /// Field initializers run before the constructor body, so these capture the SystemConfig
        /// values in force before the constructor and Load replace them. Dispose writes them back.
        /// </summary>
        private readonly RManager remoteConfig = SystemConfig.RemoteConfig;
        private readonly Users users = SystemConfig.UserInfo;
        private readonly Employees employees = SystemConfig.EmployeeInfo;
        /// <summary>
        /// The order here is the order Dispose restores them in: branch, department, staff,
        /// holiday, shift, work type and money. Load overwrites all seven.
        /// </summary>
        private readonly CodeNames[] lists = { SystemConfig.BranchInfo, SystemConfig.DepartmentInfo, SystemConfig.StaffInfo,
            SystemConfig.HolidayInfo, SystemConfig.WorkShiftInfo, SystemConfig.WorkTypeInfo, SystemConfig.WorkMoneyInfo };

        public WorkTests()
        {
            // Fresh, empty lists, so they hold only the employees that this test adds through
            // Employee.
            SystemConfig.UserInfo = new Users();
            SystemConfig.EmployeeInfo = new Employees();
            // CreateDirectory also creates the parent folder, and it does nothing if the folders
            // already exist, so repeated runs share this folder.
            string startup = Path.Combine(Path.GetTempPath(), "dravalix-work-tests");
            Directory.CreateDirectory(Path.Combine(startup, "log"));
            Global.StartupPath = startup;
            // A remote config with only the general section set: log level INFO and the UTF-8
            // encoding name.
            SystemConfig.RemoteConfig = new RManager { General = new GeneralConfig { LogLevel = "INFO", Encoding = Encoding.UTF8.EncodingName } };
            // A new client connects, reads the data source and opens the database only when there
            // is no client or its fStateDB is false. Each step must return 0.
            if (SocketManager.UDBClient == null || !SocketManager.UDBClient.fStateDB)
            {
                UDBClient udb = new UDBClient("WorkTests");
                string info = "";
                // UDB_PORT overrides the port and 9872 is used without it. int.Parse throws on a
                // value that is not a number. info receives the server's text and is not checked.
                Assert.Equal(0, udb.svrConnect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("UDB_PORT") ?? "9872"), ref info));
                Assert.Equal(0, udb.dbGetsource(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd, ref info));
                Assert.Equal(0, udb.dbConnect(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd));
                // Kept in SocketManager, where Sql, Result and the other helpers read it.
                SocketManager.UDBClient = udb;
            }
            // Deleting before inserting lets the constructor run again even after an earlier run
            // left this terminal behind.
            Sql("delete from tTerminal where L_ID = " + Terminal);
            Sql("insert into tTerminal (L_ID, C_Name, L_FnWork) values (" + Terminal + ", 'T&A', 1)");
            // Day shift D1: window 05:00-23:00, late after 09:00, early leave before 18:00, break
            // 12:00-13:00; work 09:00-18:00 counts in category 1, 18:00-22:00 in category 2 by
            // whole hours. OF is a day off: no window, no absence.
            Shift("D1", new Dictionary<string, int> {
                { "L_RangeTime1", 1740 }, { "L_RangeTime2", 2820 }, { "L_LateTime", 1980 }, { "L_LackTime", 2520 },
                { "L_Except1TM1", 2160 }, { "L_Except1TM2", 2220 },
                { "L_SF1Work", 1 }, { "L_SF1Type", 1 }, { "L_SF1Time1", 1980 }, { "L_SF1Time2", 2520 },
                { "L_SF2Work", 2 }, { "L_SF2Type", 1 }, { "L_SF2Time1", 2520 }, { "L_SF2Time2", 2760 }, { "L_SF2Unit", 5 } });
            // Only L_IgnoreAbsent is written together with Shift's defaults. The range columns are
            // left out of the insert and keep the table's defaults.
            Shift("OF", new Dictionary<string, int> { { "L_IgnoreAbsent", 1 } });
            // shifts.Length / 2 gives L_SpinCount 1 for the single code D1.
            WorkType("TADY", "20240101", "D1", "****", "**");
            // M1 is the pay table that Employee gives every employee: 10 per unit in category 1
            // and 15 in category 2, with L_PayUnit 0.
            Sql("delete from tMoney where C_Code = 'M1'");
            Sql("insert into tMoney (C_Code, C_Name, L_PayUnit, D_WT1Money, D_WT2Money) values ('M1', 'Pay', 0, 10, 15)");
            // Loaded after the inserts above. A test that adds shifts or work types must call Load
            // again.
            Load();
        }

        /// <summary>
        /// Punches come as pairs of mode 1 then mode 2 on 4, 5 and 7 March. 6 March has no punch,
        /// so D1 should mark it absent.
        /// </summary>
        [Fact]
        public void ADayShiftGivesLateEarlyLeaveOvertimeAndAbsence()
        {
            int uid = Employee(9101, "TADY");
            Punch(uid, "20240304", "091000", 1);
            Punch(uid, "20240304", "193500", 2);
            Punch(uid, "20240305", "085000", 1);
            Punch(uid, "20240305", "173000", 2);
            Punch(uid, "20240307", "133000", 1);
            Punch(uid, "20240307", "180000", 2);

            // One call covers all four days, so 6 March gets a result row even though it has no
            // punches.
            Process(uid, "20240304", "20240307", false);

            var late = Result(uid, "20240304");
            Assert.Equal(1, late["L_WorkState"]);
            // 1990 is 1440 + 550, that is 09:10. 2615 is 1440 + 1175, that is 19:35.
            Assert.Equal(1990, late["L_InTime"]);
            Assert.Equal(2615, late["L_OutTime"]);
            // 1990 - 1980 = 10 minutes past the late time.
            Assert.Equal(10, late["L_LateTime"]);
            Assert.Equal(0, late["L_LackTime"]);
            // 09:10-12:00 and 13:00-18:00 in category 1; 18:00-19:35 is 95 minutes, counted as
            // one whole hour in category 2.
            Assert.Equal(470, late["L_WT1Time"]);
            Assert.Equal(10, late["L_WT1Late"]);
            Assert.Equal(60, late["L_WT2Time"]);
            // 470 min in 60-min blocks at 10 and one hour at 15.
            Assert.Equal(85.0, late["D_PayMoney"]);

            var early = Result(uid, "20240305");
            Assert.Equal(1, early["L_WorkState"]);
            Assert.Equal(0, early["L_LateTime"]);
            // Out at 17:30 is 2490, which is 30 minutes before the lack time 2520. Category 1
            // records the same 30 minutes as its own lack.
            Assert.Equal(30, early["L_LackTime"]);
            Assert.Equal(30, early["L_WT1Lack"]);
            // 09:00-12:00 gives 180 and 13:00-17:30 gives 270, for 450. The ten minutes from 08:50
            // fall before 1980 and are not counted.
            Assert.Equal(450, early["L_WT1Time"]);
            Assert.Equal(0, early["L_WT2Time"]);

            var absent = Result(uid, "20240306");
            // With no punch, the in time is stored as -1 and no work time is counted.
            Assert.Equal((int)WorkState.ABSENT, absent["L_WorkState"]);
            Assert.Equal(-1, absent["L_InTime"]);
            Assert.Equal(0, absent["L_WT1Time"]);

            // In at 13:30 is 270 minutes after 09:00, less the hour of break between.
            Assert.Equal(210, Result(uid, "20240307")["L_LateTime"]);
        }

        /// <summary>
        /// The in punch after 22:00 on 12 March must begin that day. It must not be taken as the
        /// out of 11 March.
        /// </summary>
        [Fact]
        public void ANightShiftEndsTheNextMorningAndThatPunchIsNotTheNextDaysIn()
        {
            // N1's window runs from 18:00 on the work date (2520) to 12:00 on the next day (3600 =
            // 2880 + 720). Late counts after 22:00 (2760) and lack before 06:00 next morning (3240
            // = 2880 + 360). Category 1 covers 22:00-06:00.
            Shift("N1", new Dictionary<string, int> {
                { "L_RangeTime1", 2520 }, { "L_RangeTime2", 3600 }, { "L_LateTime", 2760 }, { "L_LackTime", 3240 },
                { "L_SF1Work", 1 }, { "L_SF1Type", 1 }, { "L_SF1Time1", 2760 }, { "L_SF1Time2", 3240 } });
            WorkType("TANT", "20240101", "N1", "****", "**");
            Load();
            int uid = Employee(9102, "TANT");
            Punch(uid, "20240311", "220500", 1);
            Punch(uid, "20240312", "060000", 2);
            Punch(uid, "20240312", "215800", 1);
            Punch(uid, "20240313", "061000", 2);

            // Only 11 and 12 March are processed. The 06:10 punch on 13 March still falls inside
            // 12 March's window, which ends at 12:00 on the 13th.
            Process(uid, "20240311", "20240312", false);

            var first = Result(uid, "20240311");
            // 22:05 is 1440 + 1325 = 2765. The 06:00 out on 12 March becomes 2880 + 360 = 3240 on
            // 11 March's scale.
            Assert.Equal(2765, first["L_InTime"]);
            Assert.Equal(3240, first["L_OutTime"]);
            Assert.Equal(5, first["L_LateTime"]);
            // 3240 - 2765 = 475.
            Assert.Equal(475, first["L_WT1Time"]);

            var second = Result(uid, "20240312");
            // 21:58 on 12 March is 2758, so this day's in is the evening punch. The 06:00 punch
            // was used as 11 March's out.
            Assert.Equal(2758, second["L_InTime"]);
            Assert.Equal(3250, second["L_OutTime"]);
            Assert.Equal(0, second["L_LateTime"]);
            // Time is counted only between 2760 and 3240. The two minutes before 22:00 and the ten
            // after 06:00 add nothing, which leaves 480.
            Assert.Equal(480, second["L_WT1Time"]);
        }

        [Fact]
        public void ASplitShiftTakesEachSegmentInItsOwnRangeAndAMissedSegmentIsAnAbsence()
        {
            // Enter/leave punches; 08:00-12:00 found in 06:00-14:00, 17:00-21:00 in 15:00-22:00.
            Shift("S1", new Dictionary<string, int> {
                { "L_InOutMode", 1 }, { "L_RangeTime1", 1740 }, { "L_RangeTime2", 2820 }, { "L_MultiRange", 1 },
                { "L_Range1TM1", 1800 }, { "L_Range1TM2", 2280 }, { "L_Range2TM1", 2340 }, { "L_Range2TM2", 2760 },
                { "L_SF1Work", 1 }, { "L_SF1Type", 1 }, { "L_SF1Time1", 1920 }, { "L_SF1Time2", 2160 }, { "L_SF1Range", 1 },
                { "L_SF2Work", 1 }, { "L_SF2Type", 1 }, { "L_SF2Time1", 2460 }, { "L_SF2Time2", 2700 }, { "L_SF2Range", 2 } });
            // S1 is the only code in the rotation, so every processed date uses it.
            WorkType("TASP", "20240101", "S1", "****", "**");
            Load();
            int uid = Employee(9103, "TASP");
            // 18 March has two pairs, one around each segment. 19 March has only the morning pair.
            Punch(uid, "20240318", "075500", 1);
            Punch(uid, "20240318", "120500", 2);
            Punch(uid, "20240318", "172000", 1);
            Punch(uid, "20240318", "210000", 2);
            Punch(uid, "20240319", "075500", 1);
            Punch(uid, "20240319", "120000", 2);

            Process(uid, "20240318", "20240319", false);

            var both = Result(uid, "20240318");
            Assert.Equal(1, both["L_WorkState"]);
            // L_LateTime is left at -1 on S1, yet 17:20 against the 17:00 start of the second
            // segment still gives 20 minutes.
            Assert.Equal(20, both["L_LateTime"]);
            Assert.Equal(20, both["L_WT1Late"]);
            // The morning counts 08:00-12:00, which is 240 even though the punches are 07:55 and
            // 12:05. The evening counts 17:20-21:00, which is 220.
            Assert.Equal(240 + 220, both["L_WT1Time"]);
            // The category's in and out are the first and last punches, 07:55 (1915) and 21:00
            // (2700). They are not clipped to the segments.
            Assert.Equal(1915, both["L_WT1In"]);
            Assert.Equal(2700, both["L_WT1Out"]);

            // The missed evening segment makes the whole of 19 March absent, even though the
            // morning was worked.
            Assert.Equal((int)WorkState.ABSENT, Result(uid, "20240319")["L_WorkState"]);
        }

        [Fact]
        public void AMoveOutIsAnExceptRecordAndPausesTheWorkTime()
        {
            // D2 has no break window, so 09:00-18:00 gives 540 before the time away is taken off.
            Shift("D2", new Dictionary<string, int> {
                { "L_RangeTime1", 1740 }, { "L_RangeTime2", 2820 }, { "L_LateTime", 1980 }, { "L_LackTime", 2520 },
                { "L_ExceptExit", 1 }, { "L_ExceptRtnMode", 1 },
                { "L_SF1Work", 1 }, { "L_SF1Type", 1 }, { "L_SF1Time1", 1980 }, { "L_SF1Time2", 2520 } });
            WorkType("TAEX", "20240101", "D2", "****", "**");
            Load();
            int uid = Employee(9104, "TAEX");
            Punch(uid, "20240320", "090000", 1);
            // Modes 4 and 5 at 14:00 and 14:30 bracket the time away.
            Punch(uid, "20240320", "140000", 4);
            Punch(uid, "20240320", "143000", 5);
            Punch(uid, "20240320", "180000", 2);

            Process(uid, "20240320", "20240320", false);

            // 540 less the 30 minutes between 14:00 and 14:30.
            Assert.Equal(540 - 30, Result(uid, "20240320")["L_WT1Time"]);
            // One 4-byte buffer per integer column. len is passed with every column and is not
            // read afterwards.
            byte[] type = new byte[4], tm1 = new byte[4], tm2 = new byte[4], time = new byte[4], len = new byte[4];
            // The count 4 matches the four column groups that follow, each given as name, type,
            // buffer, size and length buffer.
            Assert.Equal(0, SocketManager.UDBClient.dbRecordRead("wExceptRecord", 4, "where L_UID = " + uid,
                "L_ExceptType", UDBClient.DefColType.COL_LONG, type, 4, len,
                "L_ExceptTM1", UDBClient.DefColType.COL_LONG, tm1, 4, len,
                "L_ExceptTM2", UDBClient.DefColType.COL_LONG, tm2, 4, len,
                "L_ExceptTime", UDBClient.DefColType.COL_LONG, time, 4, len));
            // Type 0 for the period from 2280 (14:00) to 2310 (14:30), which is 30 minutes.
            Assert.Equal(0, BitConverter.ToInt32(type, 0));
            Assert.Equal(2280, BitConverter.ToInt32(tm1, 0));
            Assert.Equal(2310, BitConverter.ToInt32(tm2, 0));
            Assert.Equal(30, BitConverter.ToInt32(time, 0));
        }

        [Fact]
        public void TheDaysShiftIsTheSpecialShiftThenTheHolidayShiftThenTheRotation()
        {
            // The two-day rotation D1, OF counts from 7 March, so 4 March is an OF day.
            WorkType("TARO", "20240307", "D1OF", "H1", "OF");
            Sql("delete from cHoliday where C_Code = 'H1'");
            Sql("insert into cHoliday (C_Code, C_Name) values ('H1', 'Holidays')");
            Sql("delete from iHoliday where C_Code = 'H1'");
            Sql("insert into iHoliday (C_Code, C_Holiday) values ('H1', '0309')");
            // Loaded after the holiday rows, so HolidayInfo includes H1.
            Load();
            int uid = Employee(9105, "TARO");
            // Inserted after Employee, because Employee deletes this uid's wSpecialShift rows. By
            // rotation 5 March would be D1.
            Sql("insert into wSpecialShift (L_UID, C_WorkDate, C_ShiftCode) values (" + uid + ", '20240305', 'OF')");

            // Processing 4 to 9 March gives every checked date a row.
            Process(uid, "20240304", "20240309", false);

            Assert.Equal("OF", ShiftOf(uid, "20240304"));
            Assert.Equal("OF", ShiftOf(uid, "20240305"));
            Assert.Equal("D1", ShiftOf(uid, "20240307"));
            // By rotation 9 March would be D1 (7 D1, 8 OF, 9 D1), so OF here comes from the
            // holiday shift.
            Assert.Equal("OF", ShiftOf(uid, "20240309"));
            // 4 March is an OF day by rotation and has no punches. OF sets L_IgnoreAbsent, so the
            // state stays NONE.
            Assert.Equal((int)WorkState.NONE, Result(uid, "20240304")["L_WorkState"]);
            // 7 March is a D1 day with no punches, so it is absent.
            Assert.Equal((int)WorkState.ABSENT, Result(uid, "20240307")["L_WorkState"]);
        }

        [Fact]
        public void AHandModifiedResultIsKeptUnlessModifiedRowsAreIgnored()
        {
            int uid = Employee(9106, "TADY");
            Punch(uid, "20240305", "091500", 1);
            Punch(uid, "20240305", "180000", 2);
            Process(uid, "20240305", "20240305", false);
            // The in at 09:15 is 15 minutes past 1980.
            Assert.Equal(15, Result(uid, "20240305")["L_LateTime"]);

            // SetProcResultEnv is called for the date before ProcWorkTimeForModify, in the same
            // order that Process uses before ProcResultOneEmploye.
            UWorkProc proc = new UWorkProc();
            Assert.True(proc.SetProcResultEnv("20240305", "20240305"));
            // Built by hand with the same uid and work type TADY that Employee gave this worker.
            EmployeeInfo ei = new EmployeeInfo { uid = uid, name = "Worker", unique = "", cOffice = "****", nOffice = "", cPost = "****", nPost = "", cStaff = "****", nStaff = "", cWork = "TADY", nWork = "", cMoney = "****" };
            // Sets the day's in to 1980 (09:00) and out to 2520 (18:00). LastErrorMessage becomes
            // the failure text.
            Assert.True(proc.ProcWorkTimeForModify(ei, "20240305", 1980, 2520), proc.LastErrorMessage);
            var modified = Result(uid, "20240305");
            Assert.Equal(1, modified["L_Modify"]);
            Assert.Equal(0, modified["L_LateTime"]);
            // 09:00-18:00 less the 12:00-13:00 break is 480.
            Assert.Equal(480, modified["L_WT1Time"]);

            Process(uid, "20240305", "20240305", false);
            // Without ignoring modified rows, reprocessing keeps the hand-set 1980.
            Assert.Equal(1980, Result(uid, "20240305")["L_InTime"]);
            Process(uid, "20240305", "20240305", true);
            // With ignoreModified true, the row is rebuilt from the 09:15 punch: 1440 + 555 =
            // 1995.
            Assert.Equal(1995, Result(uid, "20240305")["L_InTime"]);
        }

        [Fact]
        public void TheSummaryAddsTheDaysAndAppliesDayCountTransferAndLimits()
        {
            // ST1 gains 60 minutes from 2 normal days on; ST2 is moved into ST1 as well.
            Sql("update tWorkType set L_ST1AddCondi = 2, L_ST1AddTime = 60, L_ST1DelCondi = 99, L_ST1Max = 99999, " +
                "L_ST2DelCondi = 99, L_ST2Max = 99999, L_ST2Trans = 1 where C_Code = 'TADY'");
            // Reloaded because the constructor's Load ran before this update.
            Load();
            int uid = Employee(9107, "TADY");
            Punch(uid, "20240304", "091000", 1);
            Punch(uid, "20240304", "193500", 2);
            Punch(uid, "20240305", "085000", 1);
            Punch(uid, "20240305", "173000", 2);
            // The range includes 6 March, which has no punches and is absent.
            Process(uid, "20240304", "20240306", false);

            UWorkProc proc = new UWorkProc();
            Assert.True(proc.SetProcSummaryEnv("20240304", "20240306"));
            // The summary row is keyed by C_SumDate '20240399', the value the read below selects
            // on.
            Assert.True(proc.ProcSummaryOneEmploye(SystemConfig.UserInfo.GetUser(uid), "2024039" + "9", false), proc.LastErrorMessage);

            // Four 4-byte buffers for the four columns read below. len is shared and not checked.
            byte[] late = new byte[4], lack = new byte[4], st1 = new byte[4], st2 = new byte[4], len = new byte[4];
            Assert.Equal(0, SocketManager.UDBClient.dbRecordRead("wWorkSummary", 4, "where L_UID = " + uid + " and C_SumDate = '20240399'",
                "L_LateTime", UDBClient.DefColType.COL_LONG, late, 4, len,
                "L_LackTime", UDBClient.DefColType.COL_LONG, lack, 4, len,
                "L_ST1time", UDBClient.DefColType.COL_LONG, st1, 4, len,
                "L_ST2time", UDBClient.DefColType.COL_LONG, st2, 4, len));
            // Late 10 is 4 March's, and lack 30 is 5 March's. The absent 6 March adds to neither.
            Assert.Equal(10, BitConverter.ToInt32(late, 0));
            Assert.Equal(30, BitConverter.ToInt32(lack, 0));
            // 470 + 450 + 60 + 60 = 1040.
            Assert.Equal(470 + 450 + 60 + 60, BitConverter.ToInt32(st1, 0));
            Assert.Equal(60, BitConverter.ToInt32(st2, 0));
        }

        [Fact]
        public void SegmentsFollowTheRealOrRelativeTimesAndEachCategoryIsRoundedAdjustedCappedAndRated()
        {
            // X1: 1 counts the real in to out; 2 is overtime from 9 hours after in for at most
            // 4 hours; 3 counts 12:00-13:00, capped at 30 minutes and doubled in the segment.
            Shift("X1", new Dictionary<string, int> {
                { "L_RangeTime1", 1740 }, { "L_RangeTime2", 2820 },
                { "L_SF1Work", 1 }, { "L_SF1Type", 2 },
                { "L_SF2Work", 2 }, { "L_SF2Type", 3 }, { "L_SF2Time1", 540 }, { "L_SF2Time2", 240 },
                { "L_SF3Work", 3 }, { "L_SF3Type", 1 }, { "L_SF3Time1", 2160 }, { "L_SF3Time2", 2220 }, { "L_SF3Max", 30 }, { "L_SF3Rate", 200 } });
            WorkType("TAOT", "20240101", "X1", "****", "**");
            // Category 1 in 30-minute steps gains 30 minutes from 8 hours on; category 2 counts
            // from an hour on at 150 %.
            Sql("update tWorkType set L_WT1Unit = 3, L_WT1AddCondi = 480, L_WT1AddTime = 30, L_WT2Min = 60, L_WT2Rate = 150 where C_Code = 'TAOT'");
            // Loaded after both the insert and the update so the lists match the stored work type.
            Load();
            int uid = Employee(9108, "TAOT");
            Punch(uid, "20240304", "080000", 1);
            Punch(uid, "20240304", "191000", 2);
            Punch(uid, "20240305", "080000", 1);
            Punch(uid, "20240305", "174000", 2);

            Process(uid, "20240304", "20240305", false);

            // 08:00-19:10 is 670 minutes, 660 in steps, plus 30; overtime 17:00-19:10 is 130
            // minutes at 150 %; the hour at noon is capped at 30 and doubled.
            var day = Result(uid, "20240304");
            // 670 minutes in 30-minute steps is 660. Since 660 is at least 480, 30 is added,
            // giving 690.
            Assert.Equal(690, day["L_WT1Time"]);
            // 17:00-19:10 is 130 minutes, and 130 × 150 / 100 = 195.
            Assert.Equal(195, day["L_WT2Time"]);
            // The in time plus 540 minutes: 1440 + 480 + 540 = 2460, which is 17:00.
            Assert.Equal(2460, day["L_WT2In"]);
            // The hour at noon is capped at 30 and then doubled: 30 × 200 / 100 = 60.
            Assert.Equal(60, Result(uid, "20240305")["L_WT3Time"]);
            // 40 minutes of overtime are under the category's hour.
            Assert.Equal(0, Result(uid, "20240305")["L_WT2Time"]);
        }

        [Fact]
        public void ADayWithOnlyAnInPunchTakesTheShiftsAutomaticOutTime()
        {
            Shift("A1", new Dictionary<string, int> {
                { "L_RangeTime1", 1740 }, { "L_RangeTime2", 2820 }, { "L_LateTime", 1980 }, { "L_LackTime", 2520 }, { "L_AutoOutTime", 2520 },
                { "L_SF1Work", 1 }, { "L_SF1Type", 1 }, { "L_SF1Time1", 1980 }, { "L_SF1Time2", 2520 } });
            WorkType("TAAU", "20240101", "A1", "****", "**");
            Load();
            int uid = Employee(9109, "TAAU");
            // Only a mode 1 punch at 08:55. There is no out on the day.
            Punch(uid, "20240304", "085500", 1);

            Process(uid, "20240304", "20240304", false);

            var day = Result(uid, "20240304");
            Assert.Equal(1, day["L_WorkState"]);
            // The missing out is filled with L_AutoOutTime 2520 (18:00), so there is no early
            // leave.
            Assert.Equal(2520, day["L_OutTime"]);
            Assert.Equal(0, day["L_LackTime"]);
            // A1 has no break window, so 09:00-18:00 gives 540. The five minutes before 1980 add
            // nothing.
            Assert.Equal(540, day["L_WT1Time"]);
        }

        [Fact]
        public void TheWorkSettingOfEmployeesStoresTheCodeOfTheChosenWorkType()
        {
            // Work type codes have up to four characters; this one has two.
            WorkType("TA", "20240101", "D1", "****", "**");
            Load();
            int uid = Employee(9110, "****");
            // Employee deleted any tEmploye row for the uid, so a row with C_Work '****' is
            // inserted here for the form to change.
            Sql("insert into tEmploye (L_UID, C_Work) values (" + uid + ", '****')");
            // The server config, logon and socket client are saved and put back in finally, so
            // that later tests see the earlier values even if the form throws.
            ServerConfig serverConfig = SystemConfig.ServerConfig;
            LogonInfo logon = SystemConfig.LogonInfo;
            IClientManager client = SocketManager.Client;
            // This test uses the server config read from the database through DBFunction.
            SystemConfig.ServerConfig = new DBFunction().GetServerConfig();
            SystemConfig.LogonInfo = new LogonInfo { uid = 1 };
            SocketManager.Client = new ClientManager(SocketType.SyncSocket);
            try
            {
                SetEmployeeWorkFm fm = new SetEmployeeWorkFm();
                ComboBox work = (ComboBox)typeof(SetEmployeeWorkFm).GetField("cbbSetWork", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fm);
                // The item text is the code, ' : ' and the name that WorkType gave the type.
                // IndexOf returns -1 when no item matches.
                work.SelectedIndex = work.Items.IndexOf("TA : Type TA");
                // The saved message is answered as a user would.
                using (Timer timer = new Timer { Interval = 200 })
                {
                    // A WinForms timer ticks on the UI thread while the modal box runs its message
                    // loop, so it can close the box that the click opens. The box is found by its
                    // type name.
                    timer.Tick += (s, e) => { foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray()) form.DialogResult = DialogResult.OK; };
                    timer.Start();
                    // The private click handler is invoked by reflection with the form as sender.
                    // Invoke wraps any exception it throws in TargetInvocationException.
                    typeof(SetEmployeeWorkFm).GetMethod("btnSet_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fm, new object[] { fm, EventArgs.Empty });
                }
            }
            finally
            {
                SystemConfig.ServerConfig = serverConfig;
                SystemConfig.LogonInfo = logon;
                SocketManager.Client = client;
            }

            // A five-byte buffer. The length written to len decides how many bytes GetString
            // reads.
            byte[] code = new byte[5], len = new byte[4];
            Assert.Equal(0, SocketManager.UDBClient.dbRecordRead("tEmploye", 1, "where L_UID = " + uid,
                "C_Work", UDBClient.DefColType.COL_VCHAR, code, code.Length, len));
            Assert.Equal("TA", Common.GetString(code, 0, BitConverter.ToInt32(len, 0)));
        }

        [Fact]
        public void AnEmployeeOnAWorkTypeThatIsNotSetUpGetsBlankDays()
        {
            // TAXX is not among the work types.
            int uid = Employee(9111, "TAXX");
            Punch(uid, "20240304", "090000", 1);

            // Two days are processed so that 5 March, which has no punch, can be checked as well.
            Process(uid, "20240304", "20240305", false);

            // The 09:00 punch does not bring a shift with it, so the stored code is '**'.
            Assert.Equal("**", ShiftOf(uid, "20240304"));
            Assert.Equal((int)WorkState.NONE, Result(uid, "20240305")["L_WorkState"]);
        }

        [Fact]
        public void TheSummaryFormOpensOnThePeriodAfterTheLastOneSummarised()
        {
            // Monthly periods from the 16th: the last one ran from 16 February to 15 March. No
            // summary has been made from this client yet.
            ServerConfig serverConfig = SystemConfig.ServerConfig;
            LogonInfo logon = SystemConfig.LogonInfo;
            // Monthly periods start on the 16th, and wLastSumDate is the end of the last period
            // summarised.
            SystemConfig.ServerConfig = new ServerConfig { uidCipher = 8,
                TNA = new TimeAttendance { sumPeriodType = (int)SumPeriod.Month, sumStartDay = 16, wLastSumDate = "20240315" } };
            SystemConfig.LogonInfo = new LogonInfo { uid = 1, auth = new AuthorityItem { mgrScope = 2 } };
            try
            {
                // The form is only constructed and disposed, never shown. The pickers are read
                // right after the constructor.
                using (ProcWorkSummaryFm fm = new ProcWorkSummaryFm())
                {
                    DateTimePicker start = (DateTimePicker)typeof(ProcWorkSummaryFm).GetField("dtpStart", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fm);
                    DateTimePicker end = (DateTimePicker)typeof(ProcWorkSummaryFm).GetField("dtpEnd", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fm);
                    // The day after 15 March, through the day before the next 16th: 16 March to 15
                    // April.
                    Assert.Equal(new DateTime(2024, 3, 16), start.Value.Date);
                    Assert.Equal(new DateTime(2024, 4, 15), end.Value.Date);
                }
            }
            finally
            {
                SystemConfig.ServerConfig = serverConfig;
                SystemConfig.LogonInfo = logon;
            }
        }

        [Fact]
        public void AnEmptiedAmountBoxIsRefusedWithAMessageAndNothingIsRegistered()
        {
            // The third amount box is cleared, as a user deleting its 0 would.
            ServerConfig serverConfig = SystemConfig.ServerConfig;
            // Only uidCipher and moneyDigit 2 are set, with the rest of the config left at its
            // defaults.
            SystemConfig.ServerConfig = new ServerConfig { uidCipher = 8, TNA = new TimeAttendance { moneyDigit = 2 } };
            // The timer adds the text of every message box it closes, so the list shows how many
            // boxes appeared and what they said.
            var messages = new List<string>();
            try
            {
                using (RegPayMoneyFm fm = new RegPayMoneyFm())
                {
                    // Reads a private field by name. GetField returns null for a name that does
                    // not exist, and GetValue then throws.
                    Func<string, object> field = name => typeof(RegPayMoneyFm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fm);
                    ((TextBox)field("txtCode")).Text = "MZ01";
                    ((TextBox)field("txtName")).Text = "Pay 2";
                    ((TextBox)field("txtMoney3")).Text = "";
                    using (Timer timer = new Timer { Interval = 200 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                            {
                                // The text is read from the box's private msgbox_text before the
                                // box is closed.
                                messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                                form.DialogResult = DialogResult.OK;
                            }
                        };
                        timer.Start();
                        typeof(RegPayMoneyFm).GetMethod("btnRegistry_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fm, new object[] { fm, EventArgs.Empty });
                    }
                }
            }
            finally
            {
                SystemConfig.ServerConfig = serverConfig;
            }

            // Exactly one message: the need-integer text followed by the third amount's label in
            // parentheses. No message, or a second one, fails the comparison.
            Assert.Equal(new[] { string.Format("{0}({1})", MultiLanguage.GetText(MultiLanUnique.cComm_need_integer), MultiLanguage.GetText(MultiLanUnique.ePayMoney_WT3)) }, messages);
            // Starts at -1 so the check fails if the count call never sets it.
            int rows = -1;
            Assert.Equal(0, SocketManager.UDBClient.dbGetRecordCount("tMoney", "where C_Code = 'MZ01'", ref rows));
            Assert.Equal(0, rows);
        }

        [Fact]
        public void ThePeriodSummaryListOpensWithTheIdNameAndUniqueNumberColumnsTitledSo()
        {
            // No layout is saved for this user, so the form opens on the default columns.
            ServerConfig serverConfig = SystemConfig.ServerConfig;
            LogonInfo logon = SystemConfig.LogonInfo;
            // Only wLastSumDate is set on the server config's TNA.
            SystemConfig.ServerConfig = new ServerConfig { uidCipher = 8, TNA = new TimeAttendance { wLastSumDate = "20240315" } };
            SystemConfig.LogonInfo = new LogonInfo { uid = 1, cOffice = "****", cPost = "****", auth = new AuthorityItem { mgrScope = 2 } };
            try
            {
                using (SearchPeriodSummaryFm fm = new SearchPeriodSummaryFm())
                {
                    ListView list = (ListView)typeof(SearchPeriodSummaryFm).GetField("lsvResult", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fm);
                    // Only the first three headers are compared, in order. Any further columns are
                    // not checked.
                    Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.COMMON_ID), MultiLanguage.GetText(MultiLanUnique.COMMON_NAME), MultiLanguage.GetText(MultiLanUnique.COMMON_UNIQUE) },
                        list.Columns.Cast<ColumnHeader>().Take(3).Select(c => c.Text));
                }
            }
            finally
            {
                SystemConfig.ServerConfig = serverConfig;
                SystemConfig.LogonInfo = logon;
            }
        }

        [Fact]
        public void DeletingAShiftGivesTheFixedCodeToTheWorkTypesThatWorkItOnHolidays()
        {
            // Only the window is set on D2. The test deletes this shift through the form.
            Shift("D2", new Dictionary<string, int> { { "L_RangeTime1", 1740 }, { "L_RangeTime2", 2820 } });
            // TAHS works D2 on the holidays of H1; TAHC has a holiday code that reads like the
            // shift's code and works OF on those holidays.
            WorkType("TAHS", "20240101", "D1", "H1", "D2");
            WorkType("TAHC", "20240101", "D1", "D2", "OF");
            Load();
            ServerConfig serverConfig = SystemConfig.ServerConfig;
            LogonInfo logon = SystemConfig.LogonInfo;
            IClientManager client = SocketManager.Client;
            // An otherwise default TimeAttendance, with uidCipher 8.
            SystemConfig.ServerConfig = new ServerConfig { uidCipher = 8, TNA = new TimeAttendance() };
            SystemConfig.LogonInfo = new LogonInfo { uid = 1 };
            SocketManager.Client = new ClientManager(SocketType.SyncSocket);
            try
            {
                // The form is given only the code of the shift to delete.
                RegWorkShiftFm fm = new RegWorkShiftFm();
                ((TextBox)typeof(RegWorkShiftFm).GetField("txtCode", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fm)).Text = "D2";
                // The question before the delete is answered as a user would.
                using (Timer timer = new Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) => { foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray()) form.DialogResult = DialogResult.OK; };
                    timer.Start();
                    typeof(RegWorkShiftFm).GetMethod("btnDelete_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fm, new object[] { fm, EventArgs.Empty });
                }
            }
            finally
            {
                SystemConfig.ServerConfig = serverConfig;
                SystemConfig.LogonInfo = logon;
                SocketManager.Client = client;
                // Audit rows with target 'D2' are removed in finally, so they are cleared whether
                // the test passes or not.
                Sql("delete from tAuditServer where C_Target = 'D2'");
            }

            int rows = -1;
            Assert.Equal(0, SocketManager.UDBClient.dbGetRecordCount("wWorkShift", "where C_Code = 'D2'", ref rows));
            Assert.Equal(0, rows);
            // Only a work type whose holiday shift was D2 changes. TAHC's holiday code 'D2' leaves
            // its holiday shift OF untouched.
            Assert.Equal("**", HoliShiftOf("TAHS"));
            Assert.Equal("OF", HoliShiftOf("TAHC"));
        }

        /// <summary>
        /// Takes out the rows and list entries the tests made and puts back the lists they replaced.
        /// </summary>
        public void Dispose()
        {
            // The same six tables that Employee clears for each recorded uid, plus audit rows
            // whose target ends with the uid.
            foreach (int uid in uids)
            {
                foreach (string table in new[] { "wWorkResult", "wExceptRecord", "wWorkSummary", "wSpecialShift", "tEnter", "tEmploye" })
                    Sql("delete from " + table + " where L_UID = " + uid);
                Sql("delete from tAuditServer where C_Target like '%" + uid + "'");
            }
            uids.Clear();
            Sql("delete from tTerminal where L_ID = " + Terminal);
            // Every shift code these tests create. D2 appears once, although two tests use it.
            Sql("delete from wWorkShift where C_Code in ('D1', 'OF', 'N1', 'S1', 'D2', 'X1', 'A1')");
            // Every work type these tests create has a code starting with TA.
            Sql("delete from tWorkType where C_Code like 'TA%'");
            Sql("delete from tMoney where C_Code in ('M1', 'MZ01')");
            Sql("delete from cHoliday where C_Code = 'H1'");
            Sql("delete from iHoliday where C_Code = 'H1'");
            // Puts back the values captured before the constructor, undoing it, Employee and Load.
            SystemConfig.RemoteConfig = remoteConfig;
            SystemConfig.UserInfo = users;
            SystemConfig.EmployeeInfo = employees;
            SystemConfig.BranchInfo = lists[0];
            SystemConfig.DepartmentInfo = lists[1];
            SystemConfig.StaffInfo = lists[2];
            SystemConfig.HolidayInfo = lists[3];
            SystemConfig.WorkShiftInfo = lists[4];
            SystemConfig.WorkTypeInfo = lists[5];
            SystemConfig.WorkMoneyInfo = lists[6];
        }

        private static void Sql(string sql)
        {
            // Any non-zero return fails the test, with the statement itself as the message.
            Assert.True(SocketManager.UDBClient.dbExecuteQuery(sql) == 0, sql);
        }

        /// <summary>
        /// A wWorkShift row; times not given are -1 (unused) and the other values 0, with each
        /// segment counted by the minute up to 1440 at 100 %.
        /// </summary>
        private static void Shift(string code, Dictionary<string, int> values)
        {
            // Defaults first, then the given values overwrite by key, so a test can also change a
            // default. Columns in neither set are left out of the insert.
            var cols = new Dictionary<string, int>();
            foreach (string c in new[] { "L_LateTime", "L_LackTime", "L_AutoInTime", "L_AutoOutTime" })
                cols[c] = -1;
            for (int i = 1; i <= 5; i++)
            {
                cols["L_Except" + i + "TM1"] = -1;
                cols["L_Except" + i + "TM2"] = -1;
                cols["L_SF" + i + "Max"] = 1440;
                cols["L_SF" + i + "Rate"] = 100;
            }
            foreach (var v in values)
                cols[v.Key] = v.Value;
            Sql("delete from wWorkShift where C_Code = '" + code + "'");
            // A Dictionary lists its Keys and Values in the same order, so each column lines up
            // with its value.
            Sql(string.Format("insert into wWorkShift (C_Code, C_Name, {0}) values ('{1}', 'Shift {1}', {2})",
                string.Join(", ", cols.Keys), code, string.Join(", ", cols.Values)));
        }

        private static void WorkType(string code, string basicDay, string shifts, string holiCode, string holiShift)
        {
            var cols = new List<string>();
            // Six categories get max 1440, rate 100 and add and remove thresholds of 9999, which
            // these tests never reach. Tests that need smaller thresholds set them with an update.
            for (int i = 1; i <= 6; i++)
                cols.Add("L_WT" + i + "Max = 1440, L_WT" + i + "Rate = 100, L_WT" + i + "AddCondi = 9999, L_WT" + i + "DelCondi = 9999");
            Sql("delete from tWorkType where C_Code = '" + code + "'");
            // Uses MariaDB's INSERT ... SET form. L_SpinCount counts the two-character codes in
            // shifts, so 'D1OF' gives 2.
            Sql(string.Format("insert into tWorkType set C_Code = '{0}', C_Name = 'Type {0}', C_BasicDay = '{1}', C_ShiftCode = '{2}', " +
                "L_SpinCount = {3}, C_HoliCode = '{4}', C_HoliShift = '{5}', {6}", code, basicDay, shifts, shifts.Length / 2, holiCode, holiShift, string.Join(", ", cols)));
        }

        /// <summary>
        /// The code lists the program loads at logon (MainFm), read through DBFunction.
        /// </summary>
        private static void Load()
        {
            // Each list is read from the database when Load runs, so rows inserted later are not
            // in the lists until Load runs again.
            DBFunction db = new DBFunction();
            SystemConfig.BranchInfo = db.GetCodeNameList(DBTable.cOffice, "");
            SystemConfig.DepartmentInfo = db.GetCodeNameList(DBTable.cPost, "");
            SystemConfig.StaffInfo = db.GetCodeNameList(DBTable.cStaff, "");
            SystemConfig.HolidayInfo = db.GetCodeNameList(DBTable.cHoliday, "");
            SystemConfig.WorkShiftInfo = db.GetWorkShiftList();
            SystemConfig.WorkTypeInfo = db.GetWorkTypeList();
            SystemConfig.WorkMoneyInfo = db.GetWorkMoneyList();
        }

        /// <summary>
        /// An employee on the work type, with no results, exception records, special shifts or
        /// punches left from an earlier run.
        /// </summary>
        private static int Employee(int uid, string work)
        {
            foreach (string table in new[] { "wWorkResult", "wExceptRecord", "wWorkSummary", "wSpecialShift", "tEnter", "tEmploye" })
                Sql("delete from " + table + " where L_UID = " + uid);
            // The uid is recorded before the lists are filled, so Dispose clears its rows even if
            // a later step fails.
            uids.Add(uid);
            // GetUser in Process finds the uid in this user list. The employee entry carries the
            // work type and pay table M1.
            SystemConfig.UserInfo.Add(uid, "Worker", "");
            SystemConfig.EmployeeInfo.Add(new Employee { ID = uid, Office = "****", Post = "****", Staff = "****", Work = work, Money = "M1" });
            return uid;
        }

        private static void Punch(int uid, string date, string time, int mode)
        {
            // Dates are passed as yyyyMMdd and times as HHmmss strings, with L_Result 0 and every
            // punch on Terminal.
            Sql(string.Format("insert into tEnter (L_UID, L_TID, C_Date, C_Time, L_Mode, L_Result) values ({0}, {1}, '{2}', '{3}', {4}, 0)",
                uid, Terminal, date, time, mode));
        }

        private static void Process(int uid, string from, string to, bool ignoreModified)
        {
            // The range must be set before ProcResultOneEmploye. Both end dates are processed, as
            // the single-day calls show.
            UWorkProc proc = new UWorkProc();
            Assert.True(proc.SetProcResultEnv(from, to), proc.LastErrorMessage);
            Assert.True(proc.ProcResultOneEmploye(SystemConfig.UserInfo.GetUser(uid), ignoreModified), proc.LastErrorMessage);
        }

        /// <summary>
        /// The integer columns of wWorkResult that Result reads, in the order their buffers are
        /// filled.
        /// </summary>
        private static readonly string[] resultColumns = {
            "L_WorkState", "L_InTime", "L_OutTime", "L_LateTime", "L_LackTime", "L_Modify",
            "L_WT1In", "L_WT1Out", "L_WT1Late", "L_WT1Lack", "L_WT1Time", "L_WT2In", "L_WT2Time", "L_WT3Time" };

        private static Dictionary<string, object> Result(int uid, string date)
        {
            // Builds the argument list for dbRecordRead: for each column its name, type, buffer,
            // size and the shared length buffer.
            var args = new List<object>();
            var buffers = new List<byte[]>();
            byte[] len = new byte[4];
            foreach (string c in resultColumns)
            {
                byte[] b = new byte[4];
                buffers.Add(b);
                args.AddRange(new object[] { c, UDBClient.DefColType.COL_LONG, b, 4, len });
            }
            // D_PayMoney is read last as an 8-byte double, which is why the count is
            // resultColumns.Length + 1.
            byte[] pay = new byte[8];
            args.AddRange(new object[] { "D_PayMoney", UDBClient.DefColType.COL_DOUBLE, pay, 8, len });
            Assert.Equal(0, SocketManager.UDBClient.dbRecordRead("wWorkResult", resultColumns.Length + 1,
                string.Format("where L_UID = {0} and C_WorkDate = '{1}'", uid, date), args.ToArray()));
            var row = new Dictionary<string, object>();
            // Each buffer is decoded with BitConverter in the machine's byte order.
            for (int i = 0; i < resultColumns.Length; i++)
                row[resultColumns[i]] = BitConverter.ToInt32(buffers[i], 0);
            row["D_PayMoney"] = BitConverter.ToDouble(pay, 0);
            return row;
        }

        /// <summary>
        /// Reads one work type's holiday shift code, with the same buffer handling as ShiftOf.
        /// </summary>
        private static string HoliShiftOf(string workType)
        {
            byte[] code = new byte[5], len = new byte[4];
            Assert.Equal(0, SocketManager.UDBClient.dbRecordRead("tWorkType", 1, "where C_Code = '" + workType + "'",
                "C_HoliShift", UDBClient.DefColType.COL_VCHAR, code, code.Length, len));
            return Common.GetString(code, 0, BitConverter.ToInt32(len, 0));
        }

        /// <summary>
        /// The shift code stored on the day's result row, read through a five-byte buffer and the
        /// length the server returns.
        /// </summary>
        private static string ShiftOf(int uid, string date)
        {
            byte[] code = new byte[5], len = new byte[4];
            Assert.Equal(0, SocketManager.UDBClient.dbRecordRead("wWorkResult", 1,
                string.Format("where L_UID = {0} and C_WorkDate = '{1}'", uid, date),
                "C_ShiftCode", UDBClient.DefColType.COL_VCHAR, code, code.Length, len));
            return Common.GetString(code, 0, BitConverter.ToInt32(len, 0));
        }
    }
}
