/*
 * Shows how many users sit in each antipassback area and, for a chosen user, the path of their
 * entries through terminals on one day. Load fills the area list with a per-area user count, and
 * the search button fills the user list from the checked areas. Selecting a user or changing the
 * day rebuilds the track: rows from tEnter become TrackControl boxes laid out in a back-and-forth
 * pattern, and the panel's Paint handler draws arrows between consecutive boxes. The label lblYear
 * holds the current day as yyyy-MM-dd text, which every date handler parses back. m_trackList and
 * m_isReverse carry layout state between rows and into painting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.control;
using dravalix.presentation.view.map;
using dravalix.socket;

namespace dravalix.presentation.view.menu
{
    public partial class InOutBoardFm : BasicStyle3Fm
    {
        /// <summary>
        /// Track boxes in fetch order, which is chronological. The layout reads the last entry to
        /// place the next box, and the Paint handler joins neighbours with arrows, so the order
        /// must match the order the boxes were placed.
        /// </summary>
        private List<TrackControl> m_trackList = new List<TrackControl>();
        /// <summary>
        /// False while a row fills left to right, true while it fills right to left. It flips each
        /// time the layout wraps to a new row and is reset before each rebuild.
        /// </summary>
        private bool m_isReverse;

        /// <summary>
        /// <para class="kor">생성자</para>
        /// </summary>
        public InOutBoardFm()
        {
            InitializeComponent();
            // The form opens at 90 percent of the main form's width and height, truncated to whole
            // pixels.
            Size = new Size((int)(Global.MainFormSize.Width * 0.9), (int)(Global.MainFormSize.Height * 0.9));
            // Seeds the day shown in the track header in the same yyyy-MM-dd format that the day
            // buttons and the calendar write and that Convert.ToDateTime parses back.
            lblYear.Text = DateTime.Now.ToString("yyyy-MM-dd");
        }

        private void InOutBoardFm_Load(object sender, EventArgs e)
        {
            List<CodeName> list = SystemConfig.AntiPassbackInfo.GetCodeNames();
            foreach (CodeName cn in list)
            {
                // Each single quote in the code is doubled so the code fits inside a SQL string
                // literal, and a null code becomes an empty literal.
                string condition = string.Format("Where C_PassbackStatus = '{0}'", (cn.Code ?? string.Empty).Replace("'", "''"));
                int count = 0;
                dravalix.socket.SocketManager.UDBClient.dbGetRecordCount("tUser", condition, ref count);
                // The first cell is left blank for the checkbox column. The code goes in
                // SubItems[1], which btnSearch_Click reads back as the area code.
                ListViewItem lvi = new ListViewItem();
                lvi.SubItems.Add(cn.Code);
                lvi.SubItems.Add(cn.Name);
                lvi.SubItems.Add(count.ToString());
                lsvAntiCode.Items.Add(lvi);
            }
            // Under Mono the Resize of the constructor comes before the split panels are laid out.
            InOutBoardFm_Resize(this, EventArgs.Empty);
        }

        #region [ BasicStyle3Fm implements ]

        /// <summary>
        /// <para lang="ko">폼에 출력될 문자열을 초기화(다국어설정)</para>
        /// </summary>
        public override void InitControlText()
        {
            // The base class sets its shared texts first, and the lines below then set this form's
            // title, buttons, labels, menu items and column headers from the language table.
            base.InitControlText();

            Text = MultiLanguage.GetText(MultiLanUnique.STR_INOUTSTATUSBOARD);
            BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.STR_MESSAGE_INOUTBOARD_FM);


            btnSearch.Text = MultiLanguage.GetText(MultiLanUnique.STR_SEARCH);
            btnFind.Text = MultiLanguage.GetText(MultiLanUnique.STR_FIND);
            btnSave.Text = MultiLanguage.GetText(MultiLanUnique.STR_SAVE);
            btnPrint.Text = MultiLanguage.GetText(MultiLanUnique.STR_PRINT);

            lblAnti.Text = MultiLanguage.GetText(MultiLanUnique.STR_ANTI_INFO);
            lblMoveTrack.Text = MultiLanguage.GetText(MultiLanUnique.STR_MOVETRACK_INFO);
            lblUsers.Text = MultiLanguage.GetText(MultiLanUnique.STR_USER_LIST_BY_ANTI);

            lblSucess.Text = MultiLanguage.GetText(MultiLanUnique.SUCCESS);
            lblSoftPass.Text = MultiLanguage.GetText(MultiLanUnique.SOFT_PASSBACK);
            lblDuress.Text = MultiLanguage.GetText(MultiLanUnique.DURESS);

            mnuPreview.Text = MultiLanguage.GetText(MultiLanUnique.STR_PREVIEW);
            mnuPageSetup.Text = MultiLanguage.GetText(MultiLanUnique.STR_PAGE_SETUP);
            mnuPrint.Text = MultiLanguage.GetText(MultiLanUnique.STR_PRINT);

            col_check.Text = MultiLanguage.GetText(MultiLanUnique.STR_SELECT);
            col_code.Text = MultiLanguage.GetText(MultiLanUnique.STR_CODE);
            col_name.Text = MultiLanguage.GetText(MultiLanUnique.STR_NAME);
            col_count.Text = MultiLanguage.GetText(MultiLanUnique.STR_USER_COUNT);

            col_usrID.Text = MultiLanguage.GetText(MultiLanUnique.STR_ID);
            col_usrName.Text = MultiLanguage.GetText(MultiLanUnique.STR_NAME);
            col_usrUnique.Text = MultiLanguage.GetText(MultiLanUnique.STR_IDTYPE);
            col_type.Text = MultiLanguage.GetText(MultiLanUnique.STR_USER_TYPE);
            col_location.Text = MultiLanguage.GetText(MultiLanUnique.STR_ANTIPASSBACK_LOCATION);
            col_usrBranch.Text = MultiLanguage.GetText(MultiLanUnique.STR_BRANCH);
            col_usrAccGroup.Text = MultiLanguage.GetText(MultiLanUnique.STR_ACCESSGROUP);
        }

        /// <summary>
        /// <para lang="ko">폼의 글꼴을 초기화</para>
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();
        }

        #endregion

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // With no area checked, the user list keeps whatever it showed before.
            if (lsvAntiCode.CheckedItems.Count == 0) return;

            // The list is cleared once, before the loop, so users from every checked area add up
            // in one list.
            lsvUsers.Items.Clear();

            WaitDialog.Show(true);
            for (int i = 0; i < lsvAntiCode.CheckedItems.Count; i++)
            {
                string antiCode = lsvAntiCode.CheckedItems[i].SubItems[1].Text;
                List<User> users = SystemConfig.UserInfo.GetUsers(-1, antiCode);

                int total = users.Count;
                int count = 0;

                foreach (User user in users)
                {
                    try
                    {
                        string office = "";
                        // Type 0 is shown as an employee, and the office comes from the employee
                        // record. Any other type is looked up as a visitor.
                        if (user.Type == 0)
                        {
                            Employee employee = SystemConfig.EmployeeInfo.GetEmployee(user.ID);
                            office = employee.Office;
                        }
                        else
                        {
                            Visitor visitor = SystemConfig.VisitorInfo.GetVisitor(user.ID);
                            office = visitor.Office;
                        }

                        ListViewItem lvi = new ListViewItem();
                        // The key is the plain ID, with no padding. The find callbacks look rows
                        // up with IndexOfKey on this key.
                        lvi.Name = user.ID.ToString();
                        // The ID is left-padded with zeros to uidCipher digits. For example, ID 42
                        // with a cipher of 6 shows as 000042.
                        lvi.SubItems.Add(user.ID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
                        lvi.SubItems.Add(user.Name);
                        lvi.SubItems.Add(user.Unique);
                        lvi.SubItems.Add(user.Type == 0 ? MultiLanguage.GetText(MultiLanUnique.STR_EMPLOYEE) : MultiLanguage.GetText(MultiLanUnique.STR_VISITOR));
                        lvi.SubItems.Add(Common.GetCodeNameString(SystemConfig.AntiPassbackInfo.GetCodeName(user.PassbackStatus)));
                        lvi.SubItems.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(office)));
                        lvi.SubItems.Add(Common.GetCodeNameString(SystemConfig.AccessInfo.GetCodeName(user.AccessGroup)));
                        lsvUsers.Items.Add(lvi);
                        count++;
                        // Progress counts only the rows added for the current area, so it starts
                        // again from zero for each checked area.
                        WaitDialog.Message(string.Format("{0} [{1}]", Global.strProcessing, antiCode), count, total);
                    }
                    catch (Exception) { }
                }
            }

            // Sorting runs once, after all areas are loaded, rather than once per insert.
            lsvUsers.SortColumn(0);
            WaitDialog.Close();
        }

        private void btnImgSave_Click(object sender, EventArgs e)
        {
            if (lsvUsers.SelectedItems.Count == 0) return;

            // SubItems[1] is the padded ID and SubItems[2] the name. Both, with the shown day,
            // form the suggested file name.
            string id = lsvUsers.SelectedItems[0].SubItems[1].Text;
            string name = lsvUsers.SelectedItems[0].SubItems[2].Text;
            
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "BMP Files (*.bmp) |*.bmp";
            sfd.FileName = string.Format("InOutBoard_{0}_{1}_{2}.bmp", id, name, lblYear.Text);
            if (sfd.ShowDialog(this) == DialogResult.Cancel) return;

            int x, y;
            x = pnlMoveTrack.Size.Width;
            y = pnlMoveTrack.Size.Height;
            
            // The bitmap matches the panel's size. DrawToBitmap renders the panel's painted arrows
            // and its child track boxes, but only the part that fits in that rectangle.
            Bitmap bitmap = new Bitmap(x, y);
            pnlMoveTrack.DrawToBitmap(bitmap, new Rectangle(0, 0, x, y));
            bitmap.Save(sfd.FileName, ImageFormat.Bmp);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (lsvUsers.Items.Count == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.NO_RECORD));
                return;
            }

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "CSV Files (*.csv) |*.csv";
            sfd.FileName = string.Format("InOutBoard_{0}.csv", DateTime.Now.ToString("yyyyMMdd"));
            if (sfd.ShowDialog(this) == DialogResult.Cancel) return;

            // The default EndsWith comparison is case-sensitive, so a name ending in upper-case
            // CSV is refused.
            if (!sfd.FileName.EndsWith("csv"))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.STR_CSV_SAVE_ERROR));
                return;
            }

            WaitDialog.Show(true);
            WaitDialog.Message(Global.strProcessing);
            lsvUsers.SaveTextFile(sfd.FileName, 1);
            WaitDialog.Close();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (lsvUsers.Items.Count == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.STR_NO_PRINT));
                return;
            }

            // An empty Point places the menu at the top-left corner of the print button.
            ctmPrint.Show(btnPrint, new Point());
        }

        private void mnuPreview_Click(object sender, EventArgs e)
        {
            lsvUsers.Preview(MultiLanguage.GetText(MultiLanUnique.STR_INOUTSTATUSBOARD));
        }

        private void mnuPageSetup_Click(object sender, EventArgs e)
        {
            lsvUsers.PageSetup();
        }

        private void mnuPrint_Click(object sender, EventArgs e)
        {
            lsvUsers.Print(MultiLanguage.GetText(MultiLanUnique.STR_INOUTSTATUSBOARD));
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            FindUserFm f = new FindUserFm(3, 0);
            f.onFind += new FindUserFm.SearchUserDelegate(dlg_onFind);
            f.onClick += new FindUserFm.FindUserDelegate(dlg_onClick);
            f.onDoubleClick += new FindUserFm.FindUserDelegate(dlg_onDoubleClick);
            // The dialog is modal, so the three handlers are attached only while it is open and
            // are removed again once it closes.
            f.ShowDialog(this);
            f.onFind -= new FindUserFm.SearchUserDelegate(dlg_onFind);
            f.onClick -= new FindUserFm.FindUserDelegate(dlg_onClick);
            f.onDoubleClick -= new FindUserFm.FindUserDelegate(dlg_onDoubleClick);
            lsvUsers.Focus();
        }

        private void dlg_onClick(int id, int page)
        {
            // Finds the row by the key set when the list was filled, scrolls it into view and
            // selects it. Selecting it also redraws the track through SelectedIndexChanged.
            int index = lsvUsers.Items.IndexOfKey(id.ToString());
            lsvUsers.EnsureVisible(index);
            lsvUsers.Items[index].Selected = true;
        }

        private void dlg_onDoubleClick(int id, int page)
        {
            int index = lsvUsers.Items.IndexOfKey(id.ToString());
            lsvUsers.EnsureVisible(index);
            lsvUsers.Items[index].Selected = true;
        }

        private bool dlg_onFind(int id)
        {
            // Tells the find dialog whether the given ID is in the current user list.
            int index = lsvUsers.Items.IndexOfKey(id.ToString());
            if (index >= 0) return true;
            else return false;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnPrevYoil_Click(object sender, EventArgs e)
        {
            // Parses the shown day, steps back one day, hides the calendar and redraws the track
            // for the selected user.
            DateTime dt = Convert.ToDateTime(lblYear.Text);
            dt = dt.AddDays(-1);
            lblYear.Text = dt.ToString("yyyy-MM-dd");
            monthCalendar1.Visible = false;

            SearchUserMoveTrack();
        }

        private void btnNextYoil_Click(object sender, EventArgs e)
        {
            // Same as the previous-day button, but one day forward.
            DateTime dt = Convert.ToDateTime(lblYear.Text);
            dt = dt.AddDays(1);
            lblYear.Text = dt.ToString("yyyy-MM-dd");
            monthCalendar1.Visible = false;
            
            SearchUserMoveTrack();
        }

        private void lsvUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            SearchUserMoveTrack();
        }

        private void lsvUser_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lsvUsers.SelectedItems.Count == 0) return;
            SearchUserMoveTrack();
        }

        private void SearchUserMoveTrack()
        {
            // Deselection also raises SelectedIndexChanged. It ends here and leaves the last track
            // on screen.
            if (lsvUsers.SelectedItems.Count == 0) return;

            m_trackList.Clear();
            // Old boxes are removed and the panel is invalidated. The repaint runs after this
            // method returns, so the arrows are drawn for the new list.
            pnlMoveTrack.Controls.Clear();
            pnlMoveTrack.Invalidate();
            m_isReverse = false;
            
            string id = lsvUsers.SelectedItems[0].SubItems[1].Text;
            long uid;
            // Leading zeros drop out when the padded ID is parsed, so 000042 gives 42. If parsing
            // fails, uid is 0.
            long.TryParse(id, out uid);
            DateTime dt = Convert.ToDateTime(lblYear.Text);
            // Rows are filtered to the selected day in yyyyMMdd form and to result codes 0, 32 and
            // 33, then sorted by date and time. That order is the order the boxes are laid out and
            // joined.
            string condition = string.Format(" Where L_UID={0} and C_Date = '{1}' and (L_Result = 0 or L_Result= 32 or L_Result= 33) order by C_Date, C_Time", uid, dt.ToString("yyyyMMdd"));

            // Each column is bound to a value buffer plus a 4-byte length buffer. The date buffer
            // holds the 8-character yyyyMMdd text plus one byte, and the time buffer the
            // 6-character HHmmss text plus one byte.
            byte[] c_date = new byte[9];
            byte[] ldate = new byte[4];

            byte[] c_time = new byte[7];
            byte[] ltime = new byte[4];

            byte[] l_tid = new byte[4];
            byte[] ltid = new byte[4];

            byte[] l_uid = new byte[4];
            byte[] luid = new byte[4];

            byte[] l_result = new byte[4];
            byte[] lresult = new byte[4];

            // Binds the five columns to the buffers above. Each later dbFetchGet call refills the
            // same buffers with the next row and returns 0 while a row was read.
            byte result = dravalix.socket.SocketManager.UDBClient.dbFetchRead("tEnter",
                5,
                condition,
                "distinct C_Date", dravalix.socket.client.UDBClient.DefColType.COL_CHAR,
                c_date, c_date.Length, ldate,
                "C_Time", dravalix.socket.client.UDBClient.DefColType.COL_CHAR,
                c_time, c_time.Length, ltime,
                "L_TID", dravalix.socket.client.UDBClient.DefColType.COL_LONG,
                l_tid, l_tid.Length, ltid,
                "L_UID", dravalix.socket.client.UDBClient.DefColType.COL_LONG,
                l_uid, l_uid.Length, luid,
                "L_Result", dravalix.socket.client.UDBClient.DefColType.COL_LONG,
                l_result, l_result.Length, lresult);

            while (result == 0)
            {
                result = SocketManager.UDBClient.dbFetchGet();

                if (result == 0)
                {
                    // The length buffer gives how many bytes of the value buffer belong to this
                    // row, so only that part becomes the string.
                    string date = Common.GetString(c_date, 0, BitConverter.ToInt32(ldate, 0));
                    string time = Common.GetString(c_time, 0, BitConverter.ToInt32(ltime, 0));
                    int TID = BitConverter.ToInt32(l_tid, 0);
					int result1 = BitConverter.ToInt32(l_uid, 0);
                    int resultCode = BitConverter.ToInt32(l_result, 0);


                    Terminal terminal = SystemConfig.TerminalInfo.GetTerminal(TID);
                    // The label text is the code and name of the area the terminal leads into.
                    string str = Common.GetCodeNameString(SystemConfig.AntiPassbackInfo.GetCodeName(terminal.AreaIn));
                    TrackControl tc = new TrackControl(resultCode);
                    tc.TID = TID;
                    tc.onDoubleClick += new TrackControl.DoubleClickDelegate(tc_onDoubleClick);
                    // Inserting at the higher index first keeps the lower index valid. yyyyMMdd
                    // becomes yyyy-MM-dd, and HHmmss becomes HH:mm:ss.
                    string dateStr = string.Format("{0} {1}", date.Insert(6, "-").Insert(4, "-"), time.Insert(4, ":").Insert(2, ":"));
                    // The terminal line shows the TID padded with zeros to tidCipher digits, then
                    // the terminal's name.
                    tc.SetInfo(dateStr, str, string.Format("{0} : {1}", TID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), SystemConfig.TerminalInfo.GetTerminal(TID).Name));

                    #region 메시지 길이 측정

                    // Each box is as wide as its date text in the form's font, plus 12 pixels. The
                    // same 12 pixels are used as slack in the wrap test below.
                    int dateStrWidthMask = 12;
                    Graphics grap = CreateGraphics();
                    using (grap)
                    {
                        SizeF sized = grap.MeasureString(dateStr, Font);
                        tc.Width = (int)sized.Width + dateStrWidthMask;
                    }
                    
                    #endregion

                    #region 박스 디자인

                    // The first box always starts at (5, 5).
                    if (m_trackList.Count == 0)
                    {
                        tc.Location = new Point(5, 5);
                    }
                    else if (!m_isReverse)
                    {
                        Point pt = m_trackList[m_trackList.Count - 1].Location;
                        // Wraps when the last box's X plus 2.2 times the new width passes the
                        // panel width plus 12. For example, with width 100 on a 448-pixel panel: a
                        // box at X 5 puts the next at 125, and 125 puts the next at 245. At 245,
                        // 465 is more than 460, so the next box drops one row, keeps X 245 and
                        // reverses direction.
                        if (pt.X + tc.Width * 2.2 > pnlMoveTrack.Width + dateStrWidthMask)
                        {
                            tc.Location = new Point(m_trackList[m_trackList.Count - 1].Location.X, m_trackList[m_trackList.Count - 1].Location.Y + tc.Height + 20);
                            m_isReverse = !m_isReverse;
                        }
                        else tc.Location = new Point(m_trackList[m_trackList.Count - 1].Location.X + tc.Width + 20, m_trackList[m_trackList.Count - 1].Location.Y);
                    }
                    else
                    {
                        Point pt = m_trackList[m_trackList.Count - 1].Location;
                        // Going right to left, each box sits one width plus 20 pixels left of the
                        // last. Continuing the example, 245 gives 125, then 125 gives 5. At 5, 5
                        // minus 100 is below zero, so the next row starts again at X 5 and
                        // direction flips back.
                        if (pt.X - tc.Width < 0)
                        {
                            tc.Location = new Point(5, m_trackList[m_trackList.Count - 1].Location.Y + tc.Height + 20);
                            m_isReverse = !m_isReverse;
                        }
                        else tc.Location = new Point(m_trackList[m_trackList.Count - 1].Location.X - tc.Width - 20, m_trackList[m_trackList.Count - 1].Location.Y);
                    }

                    #endregion
                    m_trackList.Add(tc);
                    pnlMoveTrack.Controls.Add(tc);
                }
            }
            // Closes the fetch after the loop ends, whether the loop ran or not.
            SocketManager.UDBClient.dbFetchEnd();
        }

        private void tc_onDoubleClick(int tid)
        {
            // Double-clicking a track box opens a modal map for that box's terminal.
            InfoTerminalMap itm = new InfoTerminalMap(tid);
            itm.ShowDialog();
        }

        private void lblYear_Click(object sender, EventArgs e)
        {
            // Clicking the day label shows or hides the calendar.
            if (monthCalendar1.Visible)
            {
                monthCalendar1.Visible = false;
                return;
            }
            monthCalendar1.Visible = true;
        }

        private void monthCalendar1_DateChanged(object sender, DateRangeEventArgs e)
        {
            // The calendar allows only one selected day, so e.Start is that day.
            lblYear.Text = e.Start.ToString("yyyy-MM-dd");
            monthCalendar1.Visible = false;

            SearchUserMoveTrack();
        }

        private void pnlMoveTrack_Paint(object sender, PaintEventArgs e)
        {
            // Arrows need at least two boxes.
            if (m_trackList.Count < 2) return;

            Graphics g = e.Graphics;
            Pen p = new Pen(Color.Black, 2);
            Pen pen = new Pen(Color.Black, 5);
            pen.StartCap = LineCap.Round;
            pen.EndCap = LineCap.ArrowAnchor;

            for (int i = 1; i < m_trackList.Count; i++)
            {
                TrackControl tc1 = m_trackList[i - 1];
                TrackControl tc2 = m_trackList[i];

                Point pt = tc1.Location;
                // If the earlier box's vertical centre is above the later one's, the layout
                // changed rows. The arrow then runs from the bottom middle of the earlier box to
                // the top middle of the later one.
                if (pt.Y + tc1.Size.Height / 2 < tc2.Location.Y + tc2.Size.Height / 2)
                {
                    g.DrawLine(pen, new Point(tc1.Location.X + tc1.Size.Width / 2, tc1.Location.Y + tc1.Size.Height), 
                                    new Point(tc2.Location.X + tc2.Size.Width / 2, tc2.Location.Y));
                }
                else
                {
                    Point pt1 = tc1.Location;
                    Point pt2 = tc2.Location;
                    // On the same row, the arrow runs between the facing side midpoints: right
                    // edge to left edge when the row goes rightward, left edge to right edge when
                    // it goes leftward.
                    if (pt1.X < pt2.X)
                        g.DrawLine(pen, new Point(tc1.Location.X + tc1.Size.Width, tc1.Location.Y + tc1.Size.Height / 2), 
                                        new Point(tc2.Location.X, tc2.Location.Y + tc2.Size.Height / 2));
                    else
                        g.DrawLine(pen, new Point(tc1.Location.X, tc1.Location.Y + tc1.Size.Height / 2), 
                                        new Point(tc2.Location.X + tc2.Width, tc2.Location.Y + tc2.Size.Height / 2));
                }
            }
        }

        private void InOutBoardFm_Move(object sender, EventArgs e)
        {
            // Records the form's position globally each time it moves.
            Global.ParentDlgPoint = Location;
        }

        private void InOutBoardFm_Resize(object sender, EventArgs e)
        {
            // The user list sits at (10, 40) in the lower split panel. Subtracting 20 leaves a
            // 10-pixel margin on each side, and subtracting 45 leaves 5 pixels below it.
            lsvUsers.Size = new Size(splitContainer_main.Panel2.Width - 20, splitContainer_main.Panel2.Height - 45);
            Global.ParentDlgSize = Size;
        }
    }
}
