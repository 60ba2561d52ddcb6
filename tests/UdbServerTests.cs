/*
 * Runs DBFunction and UDBClient calls against a UDB server listening on 127.0.0.1. Each test
 * writes its own rows keyed by fixed ids and codes, then checks them a second way, by a direct
 * record read or a row count. The constructor sets the global startup path, remote configuration
 * and shared UDB client before any call. Dispose turns autocommit back on before it deletes the
 * rows keyed by those ids and codes, so a test that fails partway through a transaction still has
 * its rows removed.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using dravalix.common;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;
using Xunit;

namespace Dravalix.Tests
{
    /// <summary>
    /// The program's database link: DBFunction through the real UDBClient against the UDB server
    /// stand-in (stubs/UdbServer) on MariaDB with db/schema.sql, as scripts/test.sh starts them.
    /// Each job the link does once, through the DBFunction method that does it where one does.
    /// </summary>
    public class UdbServerTests : IDisposable
    {
        /// <summary>
        /// Ids used only by rows these tests create; Dispose deletes by them, so each test starts
        /// without them.
        /// </summary>
        private const int Uid = 9811, OtherUid = 9812, Tid = 9813, OtherTid = 9814;
        private readonly UDBClient udb;
        private readonly DBFunction db = new DBFunction();

        public UdbServerTests()
        {
            // A log folder under the temp startup path is created first, since the program's
            // logging writes below Global.StartupPath.
            string startup = Path.Combine(Path.GetTempPath(), "dravalix-udb-tests");
            Directory.CreateDirectory(Path.Combine(startup, "log"));
            Global.StartupPath = startup;
            SystemConfig.RemoteConfig = new RManager { General = new GeneralConfig { LogLevel = "INFO", FontName = "Tahoma", FontSize = 9, Encoding = Encoding.UTF8.EncodingName } };
            udb = Connect("UdbServerTests");
            // The shared client slot holds this same link, the one the tests count and read rows
            // through.
            SocketManager.UDBClient = udb;
        }

        public void Dispose()
        {
            // Autocommit goes back on first; otherwise, after a test that turned it off and failed
            // before restoring it, these deletes could be left uncommitted when the link closes.
            udb.dbSetTransactMode((int)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
            udb.dbRecordDelete("tUser", "where L_ID = " + Uid);
            udb.dbRecordDelete("tChangedInfo", "where L_TargetID = " + Uid);
            udb.dbRecordDelete("cOffice", "where C_Code in ('U81', 'U82')");
            udb.dbRecordDelete("tAutoDown", string.Format("where L_TID in ({0}, {1})", Tid, OtherTid));
            udb.dbRecordDelete("tCommandDown", string.Format("where L_TID in ({0}, {1})", Tid, OtherTid));
            udb.dbRecordDelete("iHoliday", "where C_Code in ('U81', 'U82')");
            udb.dbRecordDelete("iUserCard", "where L_UID = " + Uid);
            udb.dbRecordDelete("tUser", "where L_ID = " + OtherUid);
            udb.dbRecordDelete("cAuthority", "where C_Code = 'U81'");
            udb.svrDisconnect();
        }

        // The links the loader opens at start.
        private static UDBClient Connect(string name)
        {
            UDBClient client = new UDBClient(name);
            string version = "", source = "";
            // The port comes from UDB_PORT and falls back to 9872; a value that is not a number
            // makes int.Parse throw. Each step of the link returns 0 on success and must succeed
            // before the next: server, then source, then database.
            Assert.Equal(0, client.svrConnect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("UDB_PORT") ?? "9872"), ref version));
            Assert.Equal(0, client.dbGetsource("dravalix", "dravalix", "dravalix", ref source));
            Assert.Equal(0, client.dbConnect("dravalix", "dravalix", "dravalix"));
            return client;
        }

        private static int Count(UDBClient client, string table, string where)
        {
            // The count starts at -1, so a call that never filled it can't pass as an empty table.
            int count = -1;
            Assert.Equal(0, client.dbGetRecordCount(table, where, ref count));
            return count;
        }

        private void Sql(string sql)
        {
            // The statement is the assertion message, so a failed test shows which SQL the server
            // refused.
            Assert.True(udb.dbExecuteQuery(sql) == 0, sql);
        }

        private void WriteUser(int id, string unique)
        {
            // Arguments are the table, the number of columns (3), then four values per column:
            // name, type, value and byte length. A long column is always 4 bytes, and a string
            // column uses Common.GetLength of its text.
            Assert.Equal(0, udb.dbRecordWrite("tUser", 3,
                "L_ID", UDBClient.DefColType.COL_LONG, id, 4,
                "C_Name", UDBClient.DefColType.COL_VCHAR, "User " + id, Common.GetLength("User " + id),
                "C_Unique", UDBClient.DefColType.COL_VCHAR, unique, Common.GetLength(unique)));
        }

        [Fact]
        public void ConnectReportsTheMySqlKindOfDatabase()
        {
            Assert.Equal((int)UDBClient.DefDB.DB_MYSQL, udb.dbType);
            Assert.True(udb.fStateDB);
        }

        [Fact]
        public void AUniqueNumberIsFoundOnAnotherUserAndNotOnTheUserItself()
        {
            WriteUser(Uid, "UQ9811");

            // The import looks the number up alone, the visitor form among the other users only.
            Assert.Equal(0, db.DBRecordGetNameWithUnique("tUser", "UQ9811", "", null));
            Assert.Equal(0, db.DBRecordGetNameWithUnique("tUser", "UQ9811", "", "where L_ID <> " + OtherUid));
            Assert.Equal((byte)UDBClient.DefRsp.RSP_NODATA, db.DBRecordGetNameWithUnique("tUser", "UQ9811", "", "where L_ID <> " + Uid));
        }

        [Fact]
        public void AChangeNoticeIsWrittenWithItsValues()
        {
            // The call passes the time, the target 3, the procedure 2, the target id and the code.
            // The read below finds them in L_Target, L_Procedure, L_TargetID and C_TargetCode,
            // with L_ClientID taken from SystemConfig.CID rather than from an argument.
            Assert.True(db.DBChangedInfo(udb, "20240315101500", 3, 2, Uid, "O'Neil"));

            // Each long column gets a 4-byte buffer and shares one length buffer, since its length
            // is always 4. The code needs its own length buffer so only the written bytes of its
            // 41 are decoded.
            byte[] target = new byte[4], proc = new byte[4], client = new byte[4], code = new byte[41], len = new byte[4], codeLen = new byte[4];
            Assert.Equal(0, udb.dbRecordRead("tChangedInfo", 4, "where C_CreateTime = '20240315101500' and L_TargetID = " + Uid,
                "L_Target", UDBClient.DefColType.COL_LONG, target, 4, len,
                "L_Procedure", UDBClient.DefColType.COL_LONG, proc, 4, len,
                "L_ClientID", UDBClient.DefColType.COL_LONG, client, 4, len,
                "C_TargetCode", UDBClient.DefColType.COL_VCHAR, code, code.Length, codeLen));
            Assert.Equal(3, BitConverter.ToInt32(target, 0));
            Assert.Equal(2, BitConverter.ToInt32(proc, 0));
            Assert.Equal(SystemConfig.CID, BitConverter.ToInt32(client, 0));
            // The apostrophe in "O'Neil" must come back unchanged, which shows the value was
            // stored as data and did not break the statement.
            Assert.Equal("O'Neil", Common.GetString(code, 0, BitConverter.ToInt32(codeLen, 0)));
        }

        [Fact]
        public void AnUpdateChangesOnlyTheRowsOfItsWhereClause()
        {
            // Two rows, so the check below can see that the row outside the where clause kept its
            // name.
            Sql("insert into cOffice (C_Code, C_Name) values ('U81', 'First branch'), ('U82', 'Second branch')");

            // As the branch editor renames a branch.
            Assert.Equal(0, udb.dbRecordUpdate("cOffice", 1, "where C_Code = 'U82'",
                new object[] { "C_Name", UDBClient.DefColType.COL_VCHAR, "O'Brien branch", Common.GetLength("O'Brien branch") }));

            // An empty filter reads every office, including both test rows.
            CodeNames offices = db.GetCodeNameList(DBTable.cOffice, "");
            Assert.Equal("O'Brien branch", offices.GetCodeName("U82").Name);
            Assert.Equal("First branch", offices.GetCodeName("U81").Name);
        }

        [Fact]
        public void QueuedDownloadsOfATerminalAreDeletedAndAnothersStay()
        {
            // One queued download per terminal, so deleting Tid's can be checked against
            // OtherTid's.
            Assert.True(db.InsertAutoDownList(JOB.JOB_LOG_TERMINAL, JOB.ADD, Tid, "", "0001", true));
            Assert.True(db.InsertAutoDownList(JOB.JOB_LOG_TERMINAL, JOB.MODIFY, OtherTid, "", "0001", true));
            Sql(string.Format("insert into tCommandDown (L_TID) values ({0}), ({1})", Tid, OtherTid));

            // One call clears both tAutoDown and tCommandDown for the terminal; the four counts
            // confirm Tid has 0 in each and OtherTid keeps 1 in each.
            Assert.True(db.DeleteAutoDownCommand(JOB.JOB_LOG_TERMINAL, Tid));

            Assert.Equal(0, Count(udb, "tAutoDown", "where L_TID = " + Tid));
            Assert.Equal(0, Count(udb, "tCommandDown", "where L_TID = " + Tid));
            Assert.Equal(1, Count(udb, "tAutoDown", "where L_TID = " + OtherTid));
            Assert.Equal(1, Count(udb, "tCommandDown", "where L_TID = " + OtherTid));
        }

        [Fact]
        public void TheHolidayFetchGivesEachRowOfTheCodeWithItsOwnLength()
        {
            // Two rows under U81 have day names of different length ("New year day" is 12
            // characters, "Xmas" 4). A name cut at another row's length would show in the result.
            // The U82 row must not appear.
            Sql("insert into iHoliday (C_Code, C_Holiday, C_DayName) values ('U81', '0101', 'New year day'), ('U81', '1225', 'Xmas'), ('U82', '0301', 'Other')");

            CodeNames days = db.GetiHoliday("U81");

            // The results are sorted before comparing, since the fetch order is not fixed.
            Assert.Equal(new[] { "0101 New year day", "1225 Xmas" }, days.GetCodeNames().Select(d => d.Code + " " + d.Name).OrderBy(s => s));
        }

        [Fact]
        public void TheCardListCountsItsProgressAgainstTheTablesRecordCount()
        {
            Sql(string.Format("insert into iUserCard (C_CardNum, L_UID) values ('UC9811A', {0}), ('UC9811B', {0})", Uid));
            int fetched = 0, total = -1;
            // The handler keeps only the last progress report, which after the fetch must have
            // reached the total it reported.
            db.onUpdateMsg += (msg, count, of) => { fetched = count; total = of; };

            UserCards cards = db.GetUserCards();

            Assert.Equal(new[] { "UC9811A", "UC9811B" }, cards.GetUserCardList(Uid).Select(c => c.CardNum).OrderBy(c => c));
            Assert.Equal(fetched, total);
        }

        [Fact]
        public void TheAuthorityListKeepsTheManagerPermissionsOfEachSection()
        {
            Sql("insert into cAuthority (C_Code, C_Name, L_MntMgr, L_LogMgr, L_SetMgr, L_EmpMgr) values ('U81', 'Managers', 1, 1, 1, 1)");

            // The permissions come back in the ExInfo of the code entry, which holds an
            // AuthorityItem for this table.
            AuthorityItem auth = (AuthorityItem)db.GetCodeNameList(DBTable.cAuthority, "").GetCodeName("U81").ExInfo;

            Assert.True(auth.MonitorMgr);
            Assert.True(auth.LogMgr);
            Assert.True(auth.SetMgr);
            Assert.True(auth.EmployeeMgr);
        }

        [Fact]
        public void TheEmployeeListGivesAUserWithoutADuressFingerNone()
        {
            SystemConfig.ServerConfig = db.GetServerConfig();
            // The employee list is read under the server configuration and a logon set here, so
            // these two globals must be filled before GetEmployeeListEx.
            SystemConfig.LogonInfo = new LogonInfo { uid = 1, cOffice = "****", cPost = "****", auth = new AuthorityItem { mgrScope = 2 } };
            // Ten bytes, the same size as the empty value the other user gets below.
            byte[] duress = { 0, 1, 0, 0, 0, 0, 0, 0, 0, 0 };
            Assert.Equal(0, udb.dbRecordWrite("tUser", 4,
                "L_ID", UDBClient.DefColType.COL_LONG, Uid, 4,
                "C_Name", UDBClient.DefColType.COL_VCHAR, "User " + Uid, Common.GetLength("User " + Uid),
                "C_Unique", UDBClient.DefColType.COL_VCHAR, "UQ9811", Common.GetLength("UQ9811"),
                "B_DuressFinger", UDBClient.DefColType.COL_LVBINARY, duress, duress.Length));
            // This user is written without B_DuressFinger, so the list must return ten zero bytes
            // for it rather than null.
            WriteUser(OtherUid, "UQ9812");
            Users users = new Users();

            db.GetEmployeeListEx(users, new Employees(), udb);

            Assert.Equal(duress, users.GetUser(Uid).DuressFinger);
            Assert.Equal(new byte[10], users.GetUser(OtherUid).DuressFinger);
        }

        [Fact]
        public void AQueryRunsAsGivenAndOneTheDatabaseRefusesLeavesTheLinkWorking()
        {
            WriteUser(Uid, "UQ9811");

            // As the logon counts a wrong password.
            Assert.Equal(0, udb.dbExecuteQuery(string.Format("UPDATE tUser SET L_WrongCount = {0}, L_LogonLocked = 1 WHERE L_ID = {1} ", 3, Uid)));
            // The insert repeats an L_ID already written and is refused with RSP_ERROR. The count
            // below shows the earlier update stayed, the original name is intact and the link
            // still answers.
            Assert.Equal((byte)UDBClient.DefRsp.RSP_ERROR, udb.dbExecuteQuery(string.Format("INSERT INTO tUser (L_ID, C_Name) VALUES ({0}, 'again')", Uid)));

            Assert.Equal(1, Count(udb, "tUser", string.Format("where L_ID = {0} and L_WrongCount = 3 and L_LogonLocked = 1 and C_Name = 'User {0}'", Uid)));
        }

        [Fact]
        public void ABackupIsWrittenAndTheLinkReadsAgainAfterItsReconnect()
        {
            WriteUser(Uid, "UQ9811");
            string file = Path.Combine(Path.GetTempPath(), "dravalix-udb-backup.sql");
            // Any earlier dump is removed, so the text check reads this run's file only.
            File.Delete(file);

            // As the site map's backup: the dump, then the database link dropped and opened again.
            Assert.Equal(0, udb.dbBackup(file));
            // The link is dropped and opened again after the dump, and the count afterwards shows
            // reads still work on the reopened link.
            Assert.Equal(0, udb.dbDisconnect());
            Assert.Equal(0, udb.dbConnect("dravalix", "dravalix", "dravalix"));

            Assert.Contains("'UQ9811'", File.ReadAllText(file));
            Assert.Equal(1, Count(udb, "tUser", "where C_Unique = 'UQ9811'"));
        }

        [Fact]
        public void ARolledBackTransactionLeavesNothingAndACommittedOneReachesOtherLinks()
        {
            // As the access screens save: autocommit off, the writes, then commit or roll back.
            Assert.Equal(0, udb.dbSetTransactMode((int)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF));
            Assert.True(db.DBChangedInfo(udb, "20240315101500", 3, 1, Uid, "rolled back"));
            Assert.Equal(0, udb.dbExecuteTransact((int)UDBClient.TransacMode.SQL_ROLLBACK));
            // The count goes through the same link that rolled back, so it would still see its own
            // uncommitted row if the rollback had left one.
            Assert.Equal(0, Count(udb, "tChangedInfo", "where L_TargetID = " + Uid));

            Assert.True(db.DBChangedInfo(udb, "20240315101500", 3, 1, Uid, "committed"));
            Assert.Equal(0, udb.dbExecuteTransact((int)UDBClient.TransacMode.SQL_COMMIT));
            // A second link sees only committed data, so finding the row there proves the commit.
            UDBClient other = Connect("UdbServerTestsOther");
            int seen = Count(other, "tChangedInfo", "where L_TargetID = " + Uid + " and C_TargetCode = 'committed'");
            // The second link is closed before the assertion, so it does not stay open if the
            // check fails.
            other.svrDisconnect();
            Assert.Equal(1, seen);
            // Autocommit is turned back on here; Dispose does the same in case the test stops
            // earlier.
            Assert.Equal(0, udb.dbSetTransactMode((int)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON));
        }
    }
}
