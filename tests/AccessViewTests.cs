/*
 * Drives the access wizard and the access view (ucAccess) through their private fields and
 * handlers, then reads the results back from the UDB tables and from the SystemConfig lists the
 * screens keep up to date. Records are seeded by helpers of the partial class, each test under
 * codes of its own (T106 to T110, W, S107, A107 to A109, G107, G108), so tests do not meet each
 * other's rows. A modal dialog opened by a click is handled by a WinForms timer started before
 * that click: the timer ticks on the UI thread while the dialog's own loop runs, finds the dialog
 * in Application.OpenForms, works it and closes it, and only then does the click return.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.view;
using dravalix.presentation.view.access;
using dravalix.presentation.view.access.wizard;
using dravalix.socket;
using dravalix.socket.client;
using Xunit;

namespace Dravalix.Tests
{
    /// <summary>
    /// The access wizard, which ends by sending to the terminals, and the access view (ucAccess).
    /// </summary>
    public partial class AccessTests
    {
        /// <summary>
        /// Invokes a non-public instance method by name with the given arguments, as the Delete
        /// test needs. A wrong name makes GetMethod return null and ends in a
        /// NullReferenceException, and an exception thrown by the method itself arrives wrapped in
        /// a TargetInvocationException.
        /// </summary>
        private static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, Private).Invoke(owner, args);
        }

        [Fact]
        public void TheWizardSavesTheTimeAreaAndGroupOfEachGroupItCollects()
        {
            SaveTimeZone("T106", "Evening", "18:00~22:00");
            // Group codes starting with W are cleared first, since the assertions below expect the
            // wizard's new group to be W001; the delete call must report 0.
            Assert.Equal(0, SocketManager.UDBClient.dbRecordDelete("cAccessGroup", "where C_Code like 'W%'"));

            WizardAccessFm wizard = new WizardAccessFm();
            wizard.Show();
            ucSetAccTerminal terminals = Field<ucSetAccTerminal>(wizard, "m_accTerminal");
            // Terminal items are keyed by the ID padded with zeros to tidCipher digits, for
            // example 7 becomes "0007" when tidCipher is 4.
            terminals.lsvTerminal.Items[Tid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0')].Checked = true;
            // The first Next leaves the terminal page for the time zone page, and the second
            // reaches the access time page, whose Monday box is set next.
            Click(wizard, "btnNext_Click");
            Click(wizard, "btnNext_Click");
            ComboBox monday = Field<ComboBox>(Field<ucSetAccTime>(wizard, "m_accTime"), "cbMonday");
            // FindString matches by prefix, so the item beginning "T106 : " is picked; the other
            // days keep their default, which is why C_Sun is expected to be "0000" below.
            monday.SelectedIndex = monday.FindString("T106 : ");
            Click(wizard, "btnNext_Click");
            // Naming the group and pressing Next lands on the finish page, where sending to
            // terminals is chosen and sending users is not.
            Field<ucSetAccGroup>(wizard, "m_accGroupName").txtAccName.Text = "Cleaners";
            Click(wizard, "btnNext_Click");
            ucFinish finish = Field<ucFinish>(wizard, "m_finish");
            finish.chkSetTerminal.Checked = true;
            finish.chkSetUser.Checked = false;

            // The wizard ends in the send dialog: the terminal is checked and sent to, and the
            // server answers that it is not connected.
            SyncTerminalFm sync = null;
            string status = null;
            List<string> messages;
            // Deadline for the status column; after 15 seconds the dialog is closed whatever the
            // status says, so the test cannot hang on it.
            DateTime end = DateTime.Now.AddSeconds(15);
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // Each tick looks for the send dialog, and until it has opened the tick does
                    // nothing.
                    SyncTerminalFm open = Application.OpenForms.OfType<SyncTerminalFm>().FirstOrDefault();
                    if (open == null)
                        return;
                    // The terminal column is parsed as a number, so its leading zeros do not
                    // matter; Single fails if the terminal is listed twice or not at all.
                    ListViewItem row = Field<ListView>(open, "lsvTerminal").Items.Cast<ListViewItem>().Single(i => Convert.ToInt32(i.SubItems[1].Text) == Tid);
                    // The first tick that sees the dialog records it, checks the row and starts
                    // the send; later ticks only watch the row's status column.
                    if (sync == null)
                    {
                        sync = open;
                        row.Checked = true;
                        // The process click is posted with BeginInvoke so it runs after this tick
                        // handler has returned rather than inside it.
                        open.BeginInvoke((Action)(() => Click(open, "btnProcess_Click")));
                    }
                    else if (row.SubItems[3].Text.Contains("1010") || DateTime.Now > end)
                    {
                        // Closing the dialog ends its loop, which lets the finish click below
                        // return and the using block dispose of the timer.
                        status = row.SubItems[3].Text;
                        open.Close();
                    }
                };
                timer.Start();
                // The timer must already be running here, because this click opens the send dialog
                // and does not come back until a tick has closed it.
                messages = Answering(() => Click(wizard, "btnFinish_Click"));
            }

            // m_SendType tells which kind of send the wizard handed to the dialog.
            Assert.Equal(SocketManager.CMD.SEND_ACCESSINFO, sync.m_SendType);
            Assert.Contains("1010", status);
            Assert.Equal(new[] { MultiLanguage.GetText((MultiLanUnique)6440) }, messages);
            // The wizard writes one access time, one area using it, one link of that area to the
            // terminal, one group and one link row of type 1 for the group, all under W001.
            Assert.Equal(1, Count("cAccessTime", "where C_Code = 'W001' and C_Name = 'Cleaners' and C_Mon = 'T106' and C_Sun = '0000'"));
            Assert.Equal(1, Count("cAccessArea", "where C_Code = 'W001' and C_AccessTime = 'W001'"));
            Assert.Equal(1, Count("iAccessArea", "where C_Code = 'W001' and L_Tid = " + Tid));
            Assert.Equal(1, Count("cAccessGroup", "where C_Code = 'W001' and C_Name = 'Cleaners'"));
            Assert.Equal(1, Count("iAccessGroup", "where C_Code = 'W001' and L_Type = 1"));
            // The in-memory access group list gets the new group as well, so other screens find
            // its name without a reload.
            Assert.Equal("Cleaners", SystemConfig.AccessInfo.GetCodeName("W001").Name);
        }

        [Fact]
        public void TheWizardTimeLineShowsOnlyTheRangesOfTheLastChosenTimeZone()
        {
            // T109 holds two ranges and T110 one, so switching from the first to the second shows
            // whether the second slot is cleared.
            SaveTimeZone("T109", "Split", "08:00~12:00", "13:00~17:00");
            SaveTimeZone("T110", "Short", "09:00~10:00");

            WizardAccessFm wizard = new WizardAccessFm();
            wizard.Show();
            // The time zone page is the second one; its list takes a selection once it is shown.
            Field<ucSetAccTerminal>(wizard, "m_accTerminal").lsvTerminal.Items[Tid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0')].Checked = true;
            Click(wizard, "btnNext_Click");
            ucSetTimezone page = Field<ucSetTimezone>(wizard, "m_timezone");
            ListView zones = Field<ListView>(page, "lsvTimezone");
            ucTimeLine line = Field<ucTimeLine>(page, "ucTimeLine");
            zones.Items["T109"].Selected = true;
            // With T109 selected both slots of the first line hold a range, so the second
            // rectangle has a width.
            Assert.True(line.LineValues[0].Rect[1].Width > 0);

            // The zone with one range leaves the second slot free.
            zones.Items["T110"].Selected = true;
            Assert.True(line.LineValues[0].Rect[0].Width > 0);
            // An X of -1 marks the slot as empty; a range left over from T109 would still have a
            // real position here.
            Assert.Equal(-1f, line.LineValues[0].Rect[1].X);
            wizard.Close();
        }

        [Fact]
        public void TheAccessViewListsTheRecordsAndHandsTheGroupDialogTheAccessTimeNames()
        {
            // A full chain is seeded: time zone T107, access time S107 using it, area A107 using
            // S107, and group G107 holding A107.
            SaveTimeZone("T107", "Late", "20:00~23:00");
            SaveAccessTime("S107", "Late shift", "T107");
            SaveArea("A107", "Dock", "S107");
            SaveGroup("G107", "Drivers", "A107");

            ucAccess view = new ucAccess();
            // Texts, font and data are set up in this order before the lists are read.
            view.InitControlText();
            view.InitFont(new Font("Tahoma", 9));
            view.InitData();
            Assert.Equal("Late", Field<ListView>(view, "lsvTimeZone").Items["T107"].SubItems[1].Text);
            Assert.Equal("Late shift", Field<ListView>(view, "lsvAccessTime").Items["S107"].SubItems[1].Text);
            // The area row lists its access times as four comma-separated slots, the unused ones
            // as "****".
            Assert.Equal("S107,****,****,****", Field<ListView>(view, "lsvAccessArea").Items["A107"].SubItems[2].Text);
            // The group column lists the area code followed by a comma and a space.
            Assert.Equal("A107, ", Field<ListView>(view, "lsvAccessGroup").Items["G107"].SubItems[2].Text);

            // The group dialog opens on the add button and takes the access time names from the view.
            string door1 = null;
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    InfoAccessGroupFm open = Application.OpenForms.OfType<InfoAccessGroupFm>().FirstOrDefault();
                    if (open == null)
                        return;
                    // In the group dialog's area list, the row for A107 shows its access time in
                    // column 3 as "code : name", taken from the view's list.
                    door1 = Field<ListView>(open, "lsvAccessArea").Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "A107").SubItems[3].Text;
                    open.Close();
                };
                timer.Start();
                // PerformClick does not return until the tick above has closed the group dialog.
                view.btnGroupAdd.PerformClick();
            }
            Assert.Equal("S107 : Late shift", door1);
        }

        [Fact]
        public void DeletingFromTheAccessViewRemovesTheLinkRowsAndResetsTheGroupsUsers()
        {
            SaveTimeZone("T108", "Early", "06:00~09:00");
            SaveArea("A108", "Gate", "****");
            SaveGroup("G108", "Porters", "A108");
            // A fixed user ID; any row left from an earlier run is removed first, then written
            // again with access group G108.
            int uid = 99108;
            SocketManager.UDBClient.dbRecordDelete("tUser", "where L_ID = " + uid);
            Assert.Equal(0, SocketManager.UDBClient.dbRecordWrite("tUser", 3, "L_ID", UDBClient.DefColType.COL_LONG, uid, 4,
                "C_Name", UDBClient.DefColType.COL_VCHAR, "Porter", 6, "C_AccessGroup", UDBClient.DefColType.COL_CHAR, "G108", 4));
            // The user is also put in the in-memory list, where deleting the group has to reset
            // it.
            SystemConfig.UserInfo.Add(new User { ID = uid, Name = "Porter", AccessGroup = "G108" });

            ucAccess view = new ucAccess();
            view.InitData();
            List<int> updated = new List<int>();
            // Records every user the view reports as changed; only the user of G108 is expected.
            view.onUpdate += (job, id) => updated.Add(id);

            // Delete is private and takes the list and the code; each call shows exactly one
            // message box, answered Yes here.
            Assert.Single(Answering(() => Call(view, "Delete", Field<ListView>(view, "lsvTimeZone"), "T108"), DialogResult.Yes));
            Assert.Single(Answering(() => Call(view, "Delete", Field<ListView>(view, "lsvAccessArea"), "A108"), DialogResult.Yes));
            Assert.Single(Answering(() => Call(view, "Delete", Field<ListView>(view, "lsvAccessGroup"), "G108"), DialogResult.Yes));

            Assert.Equal(0, Count("cTimezone", "where C_Code = 'T108'"));
            Assert.Equal(0, Count("iTimezone", "where C_Code = 'T108'"));
            Assert.Equal(0, Count("cAccessArea", "where C_Code = 'A108'"));
            Assert.Equal(0, Count("iAccessArea", "where C_Code = 'A108'"));
            Assert.Equal(0, Count("cAccessGroup", "where C_Code = 'G108'"));
            Assert.Equal(0, Count("iAccessGroup", "where C_Code = 'G108'"));
            // Deleting the group sends its user back to the "****" group, in the table and in
            // memory.
            Assert.Equal(1, Count("tUser", "where L_ID = " + uid + " and C_AccessGroup = '****'"));
            Assert.Equal(new[] { uid }, updated);
            Assert.Equal("****", SystemConfig.UserInfo.GetUser(uid).AccessGroup);
            Assert.Null(SystemConfig.AccessInfo.GetCodeName("G108"));
            Assert.False(Field<ListView>(view, "lsvAccessGroup").Items.ContainsKey("G108"));

            // Answering No keeps the record.
            SaveArea("A109", "Shed", "****");
            // InitData reloads the lists, so the newly written A109 is in the area list before it
            // is deleted.
            view.InitData();
            // Answered No, the single message box is the question, and the row stays.
            Assert.Single(Answering(() => Call(view, "Delete", Field<ListView>(view, "lsvAccessArea"), "A109"), DialogResult.No));
            Assert.Equal(1, Count("cAccessArea", "where C_Code = 'A109'"));
        }
    }
}
