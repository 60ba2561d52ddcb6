/*
 * Edits a table of 100 holiday slots held in m_holidaytmp, three bytes per slot in the order
 * month, day, type, with list row i mapped to bytes i*3 to i*3+2. SetHoliday rebuilds the list
 * view from the buffer, so the buffer must be filled before InitData or SetHoliday runs. Selecting
 * a row moves the calendar to that row's date in the current year. Add writes the calendar's
 * selected date and the chosen type into the selected row and the buffer, and Delete clears both.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using dravalix.datamodel;
using dravalix.common;
using dravalix.presentation;
using dravalix.controls;

namespace dravalix.presentation.view.terminal
{
    public partial class ucTerminalOption_Holiday : UserControl, IBasicStyle
    {
        /// <summary>
        /// 100 slots of 3 bytes each; a slot whose month is 0 counts as empty.
        /// </summary>
        public byte[] m_holidaytmp = new byte[300];

        public ucTerminalOption_Holiday()
        {
            InitializeComponent();
            // The stored type is SelectedIndex + 1, so these entries at indices 0 to 2 show the
            // same text as the stored values 1 to 3.
            cbbType.Items.Add("1");
            cbbType.Items.Add("2");
            cbbType.Items.Add("3");
        }

        public void InitControlText()
        {
            grbInput.GroupTitle = MultiLanguage.GetText(MultiLanUnique.LAN_SETUP);
            lblType.Text = MultiLanguage.GetText(MultiLanUnique.LAN_TYPE2);
            btnAdd.Text = MultiLanguage.GetText(MultiLanUnique.LAN_ADD);
            btnDelete.Text = MultiLanguage.GetText(MultiLanUnique.LAN_DELETE);
            col_num.Text = MultiLanguage.GetText(MultiLanUnique.LAN_NUM);
            col_date.Text = MultiLanguage.GetText(MultiLanUnique.LAN_DATE);
            col_type.Text = MultiLanguage.GetText(MultiLanUnique.LAN_TYPE2);
        }
        public void InitFont(Font font)
        {
            cbbType.Font = font;
            btnAdd.Font = font;
            btnDelete.Font = font;
        }
        public void InitData()
        {
            SetHoliday();
        }
        public void Destroy()
        {
        }

        /// <summary>
        /// Example: bytes 12, 25, 2 in slot 0 make row 1 show "12/25" and "2". A slot whose month
        /// is outside 1 to 12 or whose day is outside 1 to 31 is zeroed in the buffer, so it loads
        /// as empty and stays empty when the buffer is read back.
        /// </summary>
        public void SetHoliday()
        {
            this.lsvHoliday.Items.Clear();

            int i;
            // All 100 rows are always created, empty or not, so a list index is also a buffer slot
            // index.
            ListViewItem[] items = new ListViewItem[100];
            for (i = 0; i < 100; i++)
            {
                ListViewItem item = new ListViewItem((i + 1).ToString());
                item.SubItems.Add("");
                item.SubItems.Add("");
                items[i] = item;
            }
            this.lsvHoliday.Items.AddRange(items);

            // The type choice resets to the first entry on every reload.
            cbbType.SelectedIndex = 0;
            for (i = 0; i < 100; i++)
            {
                int m = m_holidaytmp[i * 3 + 0];
                int d = m_holidaytmp[i * 3 + 1];
                int t = m_holidaytmp[i * 3 + 2];

                if (m > 0 && m <= 12 && d > 0 && d <= 31)
                {
                    string hdate = string.Format("{0:d2}/{1:d2}", m, d);
                    string htype = string.Format("{0}", t);
                    this.lsvHoliday.Items[i].SubItems[1].Text = hdate;
                    this.lsvHoliday.Items[i].SubItems[2].Text = htype;
                }
                else
                {
                    m_holidaytmp[i * 3 + 0] = 0;
                    m_holidaytmp[i * 3 + 1] = 0;
                    m_holidaytmp[i * 3 + 2] = 0;
                }
            }
        }

        private void lsvHoliday_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = -1;
            // An empty selection, such as while the selection moves between rows, returns without
            // touching the calendar.
            if (lsvHoliday.SelectedIndices.Count == 0 || (index = lsvHoliday.SelectedIndices[0]) < 0)
            {
                MultiLanguage.GetText(MultiLanUnique.LAN_SELECT_LIST);
                return;
            }
            string s_date = lsvHoliday.Items[index].SubItems[1].Text;
            string s_type = lsvHoliday.Items[index].SubItems[2].Text;
            // Empty rows carry no date, so the calendar keeps its current selection.
            if (string.IsNullOrEmpty(s_date) || string.IsNullOrEmpty(s_type)) return;

            string[] dates = s_date.Split('/');
            int m = Convert.ToInt32(dates[0]);
            int d = Convert.ToInt32(dates[1]);
            // The day is checked against the current year, so a 02/29 entry in a non-leap year
            // returns here instead of throwing from the DateTime constructor.
            if (d > DateTime.DaysInMonth(mcHoliday.TodayDate.Year, m)) return;
            DateTime dt = new DateTime(mcHoliday.TodayDate.Year, m, d);
            mcHoliday.SelectionRange = new SelectionRange(dt, dt);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            int index = -1;
            if (lsvHoliday.SelectedIndices.Count == 0 || (index = lsvHoliday.SelectedIndices[0]) < 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_SELECT_LIST));
                return;
            }

            // Only an exact match of date and type is refused, so one date may hold several types.
            // The selected row is checked too, so re-adding its own value is refused.
            for (int i = 0; i < lsvHoliday.Items.Count; i++)
            {
                if (lsvHoliday.Items[i].SubItems[1].Text == string.Format("{0:d2}/{1:d2}", mcHoliday.SelectionStart.Month, mcHoliday.SelectionStart.Day))
                {
                    if (lsvHoliday.Items[i].SubItems[2].Text == (cbbType.SelectedIndex + 1).ToString())
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_HOLIDAY_ALREADY));
                        return;
                    }
                }
            }
            
            // Only SelectionStart is used; the rest of a multi-day calendar range is ignored.
            lsvHoliday.Items[index].SubItems[1].Text = string.Format("{0:d2}/{1:d2}", mcHoliday.SelectionStart.Month, mcHoliday.SelectionStart.Day);
            lsvHoliday.Items[index].SubItems[2].Text = (cbbType.SelectedIndex + 1).ToString();

            // The casts cannot overflow because month is at most 12 and day at most 31.
            m_holidaytmp[index * 3 + 0] = (byte)mcHoliday.SelectionStart.Month;
            m_holidaytmp[index * 3 + 1] = (byte)mcHoliday.SelectionStart.Day;
            m_holidaytmp[index * 3 + 2] = (byte)(cbbType.SelectedIndex + 1);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            int index = -1;
            if (lsvHoliday.SelectedIndices.Count == 0 || (index = lsvHoliday.SelectedIndices[0]) < 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_SELECT_LIST));
                return;
            }

            lsvHoliday.Items[index].SubItems[1].Text = "";
            lsvHoliday.Items[index].SubItems[2].Text = "";

            // A zero month marks the slot empty, the same rule SetHoliday uses.
            m_holidaytmp[index * 3 + 0] = 0;
            m_holidaytmp[index * 3 + 1] = 0;
            m_holidaytmp[index * 3 + 2] = 0;
        }
    }
}
