/*
 * Builds a grid of employees and their work shifts over a chosen span of days, then lets the user
 * edit and save per-day overrides. Loading fills the branch and department filters and reads a
 * saved period length from the registry, which builds the day columns. Searching rebuilds those
 * columns and fills one row per matching user. Each row's cells come from that user's rotating
 * work pattern and holidays, and stored special shifts are then laid over them. Saving deletes and
 * rewrites only the day cells whose text differs from the value shown when the grid was filled;
 * closing stores the period text back to the registry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using dravalix.controls;
using dravalix.common;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;
using Microsoft.Win32;

namespace dravalix.presentation.view.work
{
    public partial class SetSpecialShiftFm : BasicStyle3Fm
    {
        #region Field
        /// <summary>
        /// Foreground for ordinary day cells; holiday and Sunday cells use m_crTxtHoliday instead.
        /// </summary>
        private Color m_crTxtNormal = Color.FromArgb(0, 0, 0);
        private Color m_crTxtHoliday = Color.FromArgb(255, 0, 0);

        private Color m_crBkDefault = Color.FromArgb(255, 255, 255);
        /// <summary>
        /// Background marking a day cell whose value came from a stored special shift in
        /// DisplaySpecialShift.
        /// </summary>
        private Color m_crBkSpecial = Color.FromArgb(0, 255, 0);

        /// <summary>
        /// Number of fixed leading columns (id, name, unique, branch, department, work type) set up
        /// in the designer; day column j is at index m_nColEdit + j, so the first day is column 6.
        /// </summary>
        private const int m_nColEdit = 6;

        /// <summary>
        /// Start date captured when Search runs, so that display and save use the searched date
        /// even if the picker is changed afterwards.
        /// </summary>
        private DateTime m_dtStartDate;
        #endregion

        #region 생성자
        public SetSpecialShiftFm()
        {
            InitializeComponent();
            // Sizes the form to 90% of the main form, truncated; a 1000x800 main form gives
            // 900x720, and the designer's MinimumSize of 1024x600 then raises the width to 1024.
            this.Size = new Size((int)(Global.MainFormSize.Width * 0.9), (int)(Global.MainFormSize.Height * 0.9));
        }
        #endregion

        #region 이벤트 처리
        private void SetSpecialShiftFm_Load(object sender, EventArgs e)
        {
            foreach (CodeName code in SystemConfig.BranchInfo.GetCodeNames())
            {
                this.cbbBranch.Items.Add(Common.GetCodeNameString(code));
            }
            // Selecting index 0 needs at least one branch entry; search reads the selected text
            // through Common.GetCode.
            this.cbbBranch.SelectedIndex = 0;

            foreach (CodeName code in SystemConfig.DepartmentInfo.GetCodeNames())
            {
                this.cbbDept.Items.Add(Common.GetCodeNameString(code));
            }
            this.cbbDept.SelectedIndex = 0;

            // Default period when the registry key is missing or reading it throws.
            int nPeriod = 14;
            RegistryKey registryKey = null;
            try
            {
                registryKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\PeriodValue");
                if (registryKey != null)
                {
                    // A missing value makes GetValue return null, and Convert.ToInt32(null) yields
                    // 0, giving zero day columns. The value is stored as text by FormClosing and
                    // parsed back here.
                    nPeriod = Convert.ToInt32(registryKey.GetValue("SetSpecialShiftDlg"));

                    registryKey.Close();
                }
            }
            catch { }

            this.txtPeriod.Text = nPeriod.ToString();

            // Day columns are built at load with the picker's current date, before any search has
            // run.
            SetColumnProperty(nPeriod);
        }
        #endregion

        #region Public/Proteced Method
        /// <summary>
        /// Replaces the designer's placeholder texts with strings from MultiLanguage for the form,
        /// buttons, labels, print menu and fixed column headers.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();

            this.Text = MultiLanguage.GetText(MultiLanUnique.Setting_Speical_List);

            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.This_is_Setting_Special_List_for_user);

            this.btnSave.Text = MultiLanguage.GetText(MultiLanUnique.Button_Save);
            this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.Button_Close);
            this.btnSearch.Text = MultiLanguage.GetText(MultiLanUnique.Button_Search);
            this.btnPrint.Text = MultiLanguage.GetText(MultiLanUnique.Print);
            this.btnSaveFile.Text = MultiLanguage.GetText(MultiLanUnique.Button_SaveFile);
            this.btnReset.Text = MultiLanguage.GetText(MultiLanUnique.Button_Reset);

            this.lblBranch.Text = MultiLanguage.GetText(MultiLanUnique.Branch);
            this.lblDept.Text = MultiLanguage.GetText(MultiLanUnique.Department);
            this.lblStartDate.Text = MultiLanguage.GetText(MultiLanUnique.StartDate);
            this.lblPeriod.Text = MultiLanguage.GetText(MultiLanUnique.Period);

            this.ctmPreview.Text = MultiLanguage.GetText(MultiLanUnique.Preview);
            this.ctmPageSetup.Text = MultiLanguage.GetText(MultiLanUnique.PageSetup);
            this.ctmPrint.Text = MultiLanguage.GetText(MultiLanUnique.Print);

            this.col_id.Text = MultiLanguage.GetText(MultiLanUnique.Number);
            this.col_name.Text = MultiLanguage.GetText(MultiLanUnique.Name);
            this.col_unique.Text = MultiLanguage.GetText(MultiLanUnique.Unique);
            this.col_branch.Text = MultiLanguage.GetText(MultiLanUnique.Branch);
            this.col_dept.Text = MultiLanguage.GetText(MultiLanUnique.Department);
            this.col_tna.Text = MultiLanguage.GetText(MultiLanUnique.WorkShift);
        }

        public override void InitFont()
        {
            base.InitFont();
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Rebuilds the day columns for nDays days starting at the picker date, each one carrying a
        /// combo-box cell listing every work shift, so that cells can be edited.
        /// </summary>
        private void SetColumnProperty(int nDays)
        {
            // Counts outside 0..31 fall back to 14; 0 leaves only the fixed columns.
            if (nDays < 0 || nDays > 31)
            {
                nDays = 14;
            }

            // Walks from the last column downward so that each RemoveAt leaves lower indices
            // unchanged, dropping every column at index 6 or above while keeping the fixed ones.
            for (int i = this.lsvResult.Columns.Count - 1; i > 0; i--)
            {
                if (m_nColEdit <= i)
                {
                    this.lsvResult.Columns.RemoveAt(i);
                }
            }

            // The combo choices are the work-shift code/name strings in the same form used
            // elsewhere for display.
            List<CodeName> codenames = SystemConfig.WorkShiftInfo.GetCodeNames();
            String[] strItems = new String[codenames.Count];
            Int32 i32Idx;
            for (i32Idx = 0; i32Idx < codenames.Count; i32Idx++)
            {
                strItems[i32Idx] = Common.GetCodeNameString(codenames[i32Idx]);
            }
            // Clears the combo cells tied to the removed columns before new ones are attached.
            lsvResult.RemoveAllComboBoxCell();

            DateTime dtStartDate = this.dtpStart.Value;
            for (int i = 0; i < nDays; i++)
            {
                ColumnHeader colNew = new ColumnHeader();
                colNew.TextAlign = HorizontalAlignment.Center;
                DateTime date = dtStartDate.AddDays(i);
                // Header is the two-digit day followed by the weekday text from SystemConfig.yoil,
                // such as "05 (x)"; the weekday text therefore begins at character 4, which search
                // relies on to spot Sundays.
                colNew.Text = String.Format("{0:00} ({1})", date.Day, SystemConfig.yoil[(int)date.DayOfWeek]);

                this.lsvResult.Columns.Add(colNew);

                // Attaches a combo cell to the column just added, passing -1 as the row argument.
                this.lsvResult.AddComboBoxCell(-1, lsvResult.Columns.Count - 1, strItems, ListViewEx.SubItemType.COMBOBOX);
            }
        }
        #endregion

        #region Control Event Hanlding
        private void btnSearch_Click(object sender, EventArgs e)
        {
            int nPeriodValue;
            // Rejects empty, non-numeric or over-31 periods before the grid is touched.
            if (String.IsNullOrEmpty(this.txtPeriod.Text) || !Int32.TryParse(this.txtPeriod.Text, out nPeriodValue) || nPeriodValue > 31)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.Invalid_Period));
                this.txtPeriod.Focus();

                return;
            }

            this.lsvResult.Items.Clear();

            int nDays = Convert.ToInt32(this.txtPeriod.Text);
            // Negative values parse successfully above, so they are reset here to 14 and written
            // back to the text box.
            if (nDays < 0 || nDays > 31)
            {
                nDays = 14;

                this.txtPeriod.Text = nDays.ToString();
            }
            SetColumnProperty(nDays);

            // Freezes the start date for DisplaySpecialShift and btnSave_Click.
            m_dtStartDate = this.dtpStart.Value;

            WaitDialog.Show(true);

            WaitDialog.Message(Global.strProcessing);

            // BeginUpdate suppresses redraws while all rows are added; EndUpdate follows the
            // overlay below.
            lsvResult.BeginUpdate();
            String strDate;
            List<User> us = SystemConfig.UserInfo.GetUsers(0, 1, 0);
            int rcnt = us.Count;
            for (int i = 0; i < rcnt; i++)
            {
                Employee employee = SystemConfig.EmployeeInfo.GetEmployee(us[i].ID);
                // A selected code of "****" turns that filter off; otherwise the employee's Office
                // must equal the branch code and Post must equal the department code.
                if (Common.GetCode(cbbBranch.Text) == "****" || Common.GetCode(cbbBranch.Text) == employee.Office)
                {
                    if (Common.GetCode(cbbDept.Text) == "****" || Common.GetCode(cbbDept.Text) == employee.Post)
                    {
                        Int32 i32Idx;
                        Int32 lCode = us[i].ID;
                        // The ID is zero-padded to uidCipher digits, e.g. ID 42 with width 8 gives
                        // "00000042"; DisplaySpecialShift and save parse it back to 42 with
                        // Convert.ToInt32.
                        ListViewItem item = new ListViewItem(lCode.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
                        // Needed so that the per-cell ForeColor and BackColor set below take
                        // effect instead of the row style.
                        item.UseItemStyleForSubItems = false;
                        item.Name = us[i].ID.ToString();
                        item.SubItems.Add(us[i].Name);
                        item.SubItems.Add(us[i].Unique);
                        item.SubItems.Add(Common.GetCodeNameString(SystemConfig.BranchInfo, employee.Office));
                        item.SubItems.Add(Common.GetCodeNameString(SystemConfig.DepartmentInfo, employee.Post));
                        // Adds the sixth fixed column; the day cells that follow start at index 6.
                        item.SubItems.Add(Common.GetCodeNameString(SystemConfig.WorkTypeInfo, employee.Work));

                        this.lsvResult.Items.Add(item);

                        #region Table 표시
                        CodeName codeData = SystemConfig.WorkTypeInfo.GetCodeName(employee.Work);

                        if (codeData != null && codeData.Code != "****")
                        {
                            WorkData iworkdata = (WorkData)codeData.ExInfo;
                            // BasicDay is read as yyyyMMdd text, and the picker's time of day is
                            // copied so that the subtraction below gives whole days.
                            DateTime dt1 = new DateTime(Convert.ToInt32(iworkdata.BasicDay.Substring(0, 4)),
                                                        Convert.ToInt32(iworkdata.BasicDay.Substring(4, 2)),
                                                        Convert.ToInt32(iworkdata.BasicDay.Substring(6, 2)),
                                                        dtpStart.Value.Hour, dtpStart.Value.Minute, dtpStart.Value.Second);

                            TimeSpan ts = dtpStart.Value - dt1;

                            // Position in the rotation on the start date. With SpinCount 7, a
                            // start three days before BasicDay gives -3, -3 % 7 = -3, and adding 7
                            // yields 4.
                            int index = ts.Days;
                            index %= iworkdata.SpinCount;
                            if (index < 0)
                            {
                                index += iworkdata.SpinCount;
                            }

                            // Day count is read again from the text box, which the checks above
                            // have already kept within 0..31.
                            int nCount = Convert.ToInt32(this.txtPeriod.Text);

                            CodeNames holidays = null;
                            {
                                DateTime now = dtpStart.Value;
                                DateTime dt2 = new DateTime(now.Year, dtpStart.Value.Month, dtpStart.Value.Day);

                                // Holidays are loaded only when the work pattern names a holiday
                                // code; otherwise holidays stays null and no day is treated as a
                                // holiday.
                                if (String.IsNullOrEmpty(iworkdata.HoliCode) == false)
                                {
                                    DBFunction dbf = new DBFunction();
                                    holidays = dbf.GetiHoliday(iworkdata.HoliCode);
                                }

                                for (int j = 0; j < nCount; j++)
                                {
                                    i32Idx = m_nColEdit + j;
                                    // ShiftCode stores two characters per rotation step, so step 4
                                    // reads characters 8 and 9.
                                    strDate = String.Format("{0:00}", iworkdata.ShiftCode.Substring(index * 2, 2));

                                    bool bHoliday = false;

                                    if (holidays != null && holidays.Count > 0)
                                    {
                                        // dt2 moves forward one day on every pass after the first,
                                        // but only inside this branch, so it tracks day j only
                                        // while holidays are present.
                                        dt2 = (j == 0 ? dt2 : dt2.AddDays(1));

                                        // Holidays are looked up by month and day alone, so the
                                        // same holiday applies in every year.
                                        CodeName holiday = holidays.GetCodeName(dt2.ToString("MMdd"));
                                        if (holiday != null && holiday.Code != "****")
                                        {
                                            // A holiday replaces the rotation code with the
                                            // pattern's HoliShift code.
                                            strDate = iworkdata.HoliShift;
                                            bHoliday = true;
                                        }
                                    }

                                    item.SubItems.Add(strDate);
                                    // The cell's Name keeps the loaded value; save compares Text
                                    // against it to find cells the user changed.
                                    item.SubItems[i32Idx].Name = strDate;

                                    strDate = this.lsvResult.Columns[i32Idx].Text;
                                    // Takes the header text from character 4 onward, with the
                                    // length of the localized Sunday text, and compares it with
                                    // that text; Sundays and holidays are drawn in the holiday
                                    // colour.
                                    if (strDate.Substring(4, MultiLanguage.GetText(MultiLanUnique.Sun).Length) == MultiLanguage.GetText(MultiLanUnique.Sun)
                                        || bHoliday == true)
                                    {
                                        item.SubItems[i32Idx].ForeColor = m_crTxtHoliday;
                                    }
                                    else
                                    {
                                        item.SubItems[i32Idx].ForeColor = m_crTxtNormal;
                                    }

                                    // Advances the rotation, wrapping to step 0 after SpinCount -
                                    // 1.
                                    index++;
                                    if (index >= iworkdata.SpinCount)
                                    {
                                        index = 0;
                                    }
                                }
                            }
                        }
                        else
                        {
                            int nCount = Convert.ToInt32(this.txtPeriod.Text);
                            for (int j = 0; j < nCount; j++)
                            {
                                i32Idx = m_nColEdit + j;

                                // Users with no work pattern, or one coded "****", get "**" in
                                // every day cell; save refuses a changed cell holding "**".
                                strDate = "**";

                                item.SubItems.Add(strDate);
                                item.SubItems[i32Idx].Name = strDate;

                                strDate = this.lsvResult.Columns[i32Idx].Text;
                                if (strDate.Substring(4, MultiLanguage.GetText(MultiLanUnique.Sun).Length) == MultiLanguage.GetText(MultiLanUnique.Sun))
                                {
                                    item.SubItems[i32Idx].ForeColor = m_crTxtHoliday;
                                }
                                else
                                {
                                    item.SubItems[i32Idx].ForeColor = m_crTxtNormal;
                                }
                            }
                        }
                        #endregion

                        // Reports progress as the user index against the total user count,
                        // including users skipped by the filters.
                        WaitDialog.Message(Global.strProcessing, i, rcnt);
                    }
                }
            }

            WaitDialog.Message("Display special shift");
            // Stored overrides are laid over the computed cells before the list is redrawn.
            DisplaySpecialShift(nDays);
            lsvResult.EndUpdate();
            WaitDialog.Close();
        }

        /// <summary>
        /// For each row, reads stored special shifts for that user from the start date through
        /// start plus nDays and writes them into the matching day cells.
        /// </summary>
        private void DisplaySpecialShift(int nDays)
        {
            Int32 iItemCnt = this.lsvResult.Items.Count;
            for (int i = 0; i < iItemCnt; i++)
            {
                DateTime dtStart = m_dtStartDate;
                String strStart = dtStart.ToString("yyyyMMdd");

                DateTime dtEnd;
                // The range is inclusive at both ends, so it covers nDays + 1 dates; the extra
                // last date maps to index nDays + 6, which equals the row's cell count, and is
                // skipped by the index check below.
                dtEnd = dtStart.AddDays(nDays);
                String strEnd = dtEnd.ToString("yyyyMMdd");

                long lUID = Convert.ToInt32(this.lsvResult.Items[i].SubItems[0].Text);

                // Receive buffers for the fetch: date text in cItem1 and shift code text in
                // cItem3, with cItem4 holding the length used to read the code from cItem3.
                Byte[] cItem1 = new Byte[15];
                Byte[] cItem2 = new Byte[4];
                Byte[] cItem3 = new Byte[5];
                Byte[] cItem4 = new Byte[4];

                string xcondition = string.Format("where C_WorkDate >= '{0}' and C_WorkDate <= '{1}' and L_UID = {2}", strStart, strEnd, lUID);
                byte bRet = SocketManager.UDBClient.dbFetchRead("wSpecialShift", 2, xcondition, "C_WorkDate", UDBClient.DefColType.COL_CHAR, cItem1, cItem1.Length, cItem2, "C_ShiftCode", UDBClient.DefColType.COL_CHAR, cItem3, cItem3.Length, cItem4);
                // dbFetchRead returns 0 when the query starts; each dbFetchGet returning 0 fills
                // the buffers with one record, and any other value ends the loop.
                while (bRet == 0)
                {
                    bRet = SocketManager.UDBClient.dbFetchGet();
                    if (bRet == 0)
                    {
                        // Day offset from the start date plus the six fixed columns; a record two
                        // days after the start lands in cell 8.
                        int index = Common.GetDiffDays(strStart, Common.GetString(cItem1)) + 6;
                        if (index < this.lsvResult.Items[i].SubItems.Count)
                        {
                            this.lsvResult.Items[i].SubItems[index].Text = Common.GetString(cItem3, 0, BitConverter.ToInt32(cItem4, 0));
                            // Name is updated together with Text, so an unedited override counts
                            // as unchanged at save time and is not rewritten.
                            this.lsvResult.Items[i].SubItems[index].Name = Common.GetString(cItem3, 0, BitConverter.ToInt32(cItem4, 0));
                            this.lsvResult.Items[i].SubItems[index].BackColor = m_crBkSpecial;
                        }
                    }
                }
                // Ends the fetch for this user before the next row opens a new one.
                SocketManager.UDBClient.dbFetchEnd();
            }
        }

        /// <summary>
        /// Validates, then writes day cells that differ from their loaded value, one record per
        /// user and date.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.lsvResult.Items.Count == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.Unknown_Save_Error));
                return;
            }

            String strShift;

            Int32 iCount = this.lsvResult.Items.Count;
            Int32 iColumnsCnt = this.lsvResult.Columns.Count;

            int i;
            for (i = 0; i < iCount; i++)
            {
                // Only rows and cells whose Tag holds a non-zero int are checked and saved; the
                // others are ignored.
                if (lsvResult.Items[i].Tag != null && (int)lsvResult.Items[i].Tag != 0)
                {
                    for (int j = m_nColEdit; j < iColumnsCnt; j++)
                    {
                        if (lsvResult.Items[i].SubItems[j].Tag != null && (int)lsvResult.Items[i].SubItems[j].Tag != 0)
                        {
                            strShift = this.lsvResult.Items[i].SubItems[j].Text;
                            // "**" marks a user with no work pattern and is rejected with the
                            // 1-based row and column.
                            if (strShift == "**")
                            {
                                this.lsvResult.Items[i].Focused = true;
                                MessageBoxEx.Show(String.Format("{0} [Row:{1}, Col:{2}]", MultiLanguage.GetText(MultiLanUnique.Workshift_of_Insertion_Is_Invalid), i + 1, j + 1));
                                return;
                            }

                            // Any other value must be a known work-shift code; the whole save is
                            // aborted before anything is written.
                            CodeName code = SystemConfig.WorkShiftInfo.GetCodeName(strShift);

                            if (code == null)
                            {
                                this.lsvResult.Items[i].Focused = true;
                                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.Workshift_of_Insertion_Is_Invalid));
                                return;
                            }
                        }
                    }
                }
            }

            DateTime dtStart = m_dtStartDate;
            DateTime dtEnd;
            String strStart = dtStart.ToString("yyyyMMdd");
            dtEnd = dtStart.AddDays(iColumnsCnt - m_nColEdit - 1);
            String strEnd = dtEnd.ToString("yyyyMMdd");
            for (i = 0; i < iCount; i++)
            {
                if (lsvResult.Items[i].Tag != null && (int)lsvResult.Items[i].Tag != 0)
                {
                    Int32 lUID = Convert.ToInt32(this.lsvResult.Items[i].SubItems[0].Text);

                    for (int j = m_nColEdit; j < iColumnsCnt; j++)
                    {
                        if (lsvResult.Items[i].SubItems[j].Tag != null && (int)lsvResult.Items[i].SubItems[j].Tag != 0)
                        {
                            strShift = this.lsvResult.Items[i].SubItems[j].Text;
                            String strRowTAG = this.lsvResult.Items[i].SubItems[j].Name;

                            // Cells whose text still equals the Name recorded at load or overlay
                            // are skipped, so nothing is written for them.
                            if (strShift != strRowTAG)
                            {
                                // Column j maps back to day j - 6 from the searched start date.
                                Int32 day = j - m_nColEdit;

                                dtEnd = m_dtStartDate.AddDays(day);
                                strEnd = dtEnd.ToString("yyyyMMdd");

                                String xcondition = String.Format("where L_UID = {0} and C_WorkDate = '{1}'", lUID, strEnd);

                                // Deletes any existing record for the user and date before
                                // writing, leaving one record per user and day.
                                byte bRet = SocketManager.UDBClient.dbRecordDelete("wSpecialShift", xcondition);
                                if (bRet != 0)
                                {
                                    MessageBoxEx.Show("[D:wSpecialShift] Fail to Set Special Shift Code");
                                    // A failure stops the save at once; cells already written
                                    // earlier in the loop stay written.
                                    return;
                                }

                                bRet = SocketManager.UDBClient.dbRecordWrite("wSpecialShift", 3,
                                        "L_UID", UDBClient.DefColType.COL_LONG, lUID, 4,
                                        "C_WorkDate", UDBClient.DefColType.COL_CHAR, strEnd, Common.GetLength(strEnd),
                                        "C_ShiftCode", UDBClient.DefColType.COL_CHAR, strShift, Common.GetLength(strShift));
                                if (bRet != 0)
                                {
                                    MessageBoxEx.Show("[W:wSpecialShift] Fail to Set Special Shift Code");
                                    return;
                                }
                            }
                        }
                    }
                }
            }

            // Reached with i equal to iCount only when both loops finish without an early return,
            // so the success message and audit log follow a complete save.
            if (i >= iCount)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.Save_OK));
                DBFunction dbf = new DBFunction();

                dbf.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid,
                LOG.SECTION_TNA,
                LOG.DETAIL_SET_SPECIAL_SHIFT,
                LOG.PROC_INSERT, "", "");
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Opens the print menu at the button's top-left corner.
            this.ctmPrint.Show(this.btnPrint, new Point(0, 0));
        }

        private void mnuPreview_Click(object sender, EventArgs e)
        {
            this.lsvResult.Preview(MultiLanguage.GetText(MultiLanUnique.Special_List));
        }

        private void mnuPageSetup_Click(object sender, EventArgs e)
        {
            this.lsvResult.PageSetup();
        }

        private void mnuPrint_Click(object sender, EventArgs e)
        {
            this.lsvResult.Print(MultiLanguage.GetText(MultiLanUnique.Special_List));
        }

        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            if (this.lsvResult.Items.Count == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.Unknown_Save_Error));

                return;
            }

            SaveFileDialog saveFile = new SaveFileDialog();
            //사용할 파일 형식 지정
            saveFile.Filter = "CSV Files (*.csv) |*.csv";
            // 저장할 파일 이름 지정        
            saveFile.FileName = String.Format("SpecialShift_{0}.csv",
                DateTime.Now.ToString("yyyyMMdd"));
            // 취소시 return;
            if (saveFile.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel)
                return;

            // Rejects names not ending in "csv", such as one that was typed with a different
            // extension.
            if (!saveFile.FileName.EndsWith("csv"))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.This_File_Did_Not_Supported));
                return;
            }

            WaitDialog.Show(true);
            WaitDialog.Message(Global.strProcessing);

            // Writes the list's contents to the chosen file, passing 1 as the second argument.
            lsvResult.SaveTextFile(saveFile.FileName, 1);

            WaitDialog.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SetSpecialShiftFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // CreateSubKey opens or creates the key that load reads; the period is saved as
                // typed, even if invalid, and load then parses it back.
                RegistryKey registryKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\PeriodValue");
                if (registryKey != null)
                {
                    registryKey.SetValue("SetSpecialShiftDlg", this.txtPeriod.Text);
                    registryKey.Close();
                }
            }
            catch { }
        }
        #endregion
    }
}
