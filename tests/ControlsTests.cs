/*
 * Tests custom WinForms controls from dravalix.controls and the wait dialog, using small
 * subclasses that reach protected members and reflection that reaches private ones. ListViewEx is
 * checked for its in-place combo editing and for keeping its message image while another thread
 * runs a message loop. WaitDialog and LoadingFm are checked for their timing, TextBoxEx for its
 * key filter, and StartEndTimeControl for how it joins its four fields. Tests that need a handle
 * show a real form and dispose of it at the end.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using dravalix.controls;
using dravalix.presentation.view;
using Xunit;

namespace Dravalix.Tests
{
    public class ControlsTests
    {
        /// <summary>
        /// Subclass that reaches the protected OnKeyPress; a key counts as taken when the control
        /// leaves Handled false.
        /// </summary>
        private class KeyBox : TextBoxEx
        {
            public bool Takes(char c)
            {
                var e = new KeyPressEventArgs(c);
                OnKeyPress(e);
                return !e.Handled;
            }
        }

        /// <summary>
        /// Subclass that opens and commits the in-place editor the way a user's click and the
        /// control's own end of editing would.
        /// </summary>
        private class EditList : ListViewEx
        {
            public ComboBox Pick(ListViewItem item, int col)
            {
                Rectangle r = item.Bounds;
                // Columns are 100 pixels wide here, so a click 5 pixels into column col, at the
                // row's top, lands in that cell.
                OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, r.X + col * 100 + 5, r.Y + 2, 0));
                // The editor is expected to be the list's only child control once the cell is
                // clicked.
                return (ComboBox)Controls[0];
            }

            public void Commit()
            {
                // EndEdit is private; true asks it to keep the edited value.
                typeof(ListViewEx).GetMethod("EndEdit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, new object[] { true });
            }
        }

        [Fact]
        public void ListViewExMarksACommittedCellAndKeepsOnlyTheCodeOfACodeCombo()
        {
            using (var form = new Form())
            {
                var list = new EditList { View = View.Details, Dock = DockStyle.Fill };
                list.Columns.Add("id", 100); list.Columns.Add("code", 100); list.Columns.Add("text", 100);
                form.Controls.Add(list);
                var row = list.Items.Add(new ListViewItem(new[] { "1", "01", "01 : Day" }));
                string[] shifts = { "01 : Day", "02 : Night" };
                // Column 1 is set up to keep only the code of the chosen item, and column 2 the
                // whole "code : name" text.
                list.AddComboBoxCell(-1, 1, shifts, ListViewEx.SubItemType.COMBOBOX);
                list.AddComboBoxCell(-1, 2, shifts, ListViewEx.SubItemType.COMBOBOX_STRING);
                form.Show();

                ComboBox combo = list.Pick(row, 1);
                Assert.Equal(0, combo.SelectedIndex);
                list.Commit();
                // Committing the unchanged value leaves the row unmarked.
                Assert.Null(row.Tag);

                list.Pick(row, 1).SelectedIndex = 1;
                list.Commit();
                // After a real change the cell keeps just "02", and the row and the edited cell
                // both carry 1 in Tag, while the other cell carries none.
                Assert.Equal("02", row.SubItems[1].Text);
                Assert.Equal(1, row.Tag);
                Assert.Equal(1, row.SubItems[1].Tag);
                Assert.Null(row.SubItems[2].Tag);

                list.Pick(row, 2).SelectedIndex = 1;
                list.Commit();
                Assert.Equal("02 : Night", row.SubItems[2].Text);
            }
        }

        [Fact]
        public void ListViewExLeavesItsMessageImageToItsOwnThread()
        {
            using (var form = new Form())
            {
                var list = new ListViewEx { Message = "No data", Dock = DockStyle.Fill };
                form.Controls.Add(list);
                form.Show();
                // Raising Idle on this thread lets the list draw its message image here, before
                // another thread starts a loop.
                Application.RaiseIdle(EventArgs.Empty);
                Image image = list.BackgroundImage;
                // An item is added so the list no longer has nothing to show while the other
                // thread runs.
                list.Items.Add("1");

                // As WaitDialog does: a message loop on a thread of its own, where Mono raises Idle too.
                var other = new Thread(() =>
                {
                    var dialog = new Form();
                    var timer = new System.Windows.Forms.Timer { Interval = 300 };
                    timer.Tick += (s, e) => dialog.Close();
                    dialog.Load += (s, e) => timer.Start();
                    // The dialog closes itself after 300 milliseconds, so Join returns.
                    Application.Run(dialog);
                });
                other.Start();
                other.Join();

                // The same image object must still be there: the other thread's loop did not
                // rebuild or replace it.
                Assert.Same(image, list.BackgroundImage);
                Assert.True(image.Width > 0);
            }
        }

        [Fact]
        public void ASecondWaitDialogShowReplacesTheOpenOneWithoutWaitingOutItsClose()
        {
            WaitDialog.Show(false);
            // The dialog opens on a thread of its own.
            Assert.True(SpinWait.SpinUntil(() => Application.OpenForms.OfType<LoadingFm>().Any(), 10000));

            // As a screen does that opens its own dialog while another is showing: the open one
            // is closed and a new one shown, well within Close's 20-second wait.
            var watch = Stopwatch.StartNew();
            WaitDialog.Show(false);
            watch.Stop();
            WaitDialog.Close();
            // The elapsed time is the failure message, so a slow replacement shows how slow it
            // was.
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10), watch.Elapsed.ToString());
        }

        [Fact]
        public void TheLoadingFormShowsItsCloseButtonWhenItsStopTimerRunsOut()
        {
            using (var form = new LoadingFm())
            {
                // The timer's 60 seconds cut short.
                var timer = (System.Windows.Forms.Timer)typeof(LoadingFm).GetField("stopTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                timer.Interval = 100;
                var close = (PictureBox)typeof(LoadingFm).GetField("picClose", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                form.Show();
                Assert.False(close.Visible);

                var watch = Stopwatch.StartNew();
                // DoEvents lets the WinForms timer tick on this thread, with five seconds as the
                // cap.
                while (!close.Visible && watch.Elapsed < TimeSpan.FromSeconds(5))
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.True(close.Visible);
            }
        }

        [Fact]
        public void TextBoxExLetsThroughOnlyTheAllowedCharacters()
        {
            var box = new KeyBox { AllowedChar = TextBoxEx.AllowedCharType.OnlyDigit };
            Assert.True(box.Takes('7'));
            // Backspace passes even in digit-only mode, so typed text can still be erased.
            Assert.True(box.Takes('\b'));
            Assert.False(box.Takes('a'));

            box.AllowedChar = TextBoxEx.AllowedCharType.DigitAndEnglish;
            Assert.True(box.Takes('Z'));
            Assert.False(box.Takes('-'));

            box.AllowedChar = TextBoxEx.AllowedCharType.All;
            // ExceptChar removes single characters from what All would let through.
            box.ExceptChar = new[] { ',' };
            Assert.True(box.Takes('-'));
            Assert.False(box.Takes(','));
        }

        [Fact]
        public void StartEndTimeControlJoinsItsFieldsAsAStartAndEndTime()
        {
            var time = new StartEndTimeControl();
            // The designer sets the count again after the constructor; the separators must stay.
            time.FieldCount = 4;
            // With no values the three separators remain: one colon in each time and the tilde
            // between them.
            Assert.Equal(":~:", time.Text);

            time.Text = "09:30~18:00";
            Assert.Equal("09:30~18:00", time.Text);
            // Fields count from 0 as 09, 30, 18 and 00, so field 2 is "18".
            Assert.Equal("18", time.GetFieldText(2));
            Assert.Equal(30, time.GetFieldValue(1));
            Assert.True(time.IsFull());

            time.Text = "7:5~";
            // Missing fields come back empty with their separators, so the text is not full.
            Assert.Equal("7:5~:", time.Text);
            Assert.False(time.IsFull());
        }
    }
}
