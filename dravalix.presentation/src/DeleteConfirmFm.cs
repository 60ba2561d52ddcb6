/*
 * Shows a confirmation dialog that lists the records chosen for deletion, deletes them one at a
 * time when confirmed, and reports each outcome in the list. The constructor stores the record
 * kind and the code list, then SetDataView fills one row per code from the SystemConfig caches.
 * InitControlText builds the matching column headers, title and message for the same kind, so both
 * methods must agree on the column layout. On Delete, btnDelete_Click walks the rows, calls the
 * matching DBFunction delete, updates the caches, writes a result into the last column and raises
 * onDelete for each success. A Cancel click stops the loop between rows and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using dravalix.datamodel;
using dravalix.socket;
using dravalix.common;
using dravalix.controls;

using dravalix.presentation.Properties;

namespace dravalix.presentation.view
{
    public partial class DeleteConfirmFm : BasicStyle3Fm
    {
        /// <summary>
        /// Shared by every delete call in btnDelete_Click; the employee and blacklist paths still
        /// create a second DBFunction for InsertAutoDownList.
        /// </summary>
        private DBFunction dbFunction = new DBFunction();
        /// <summary>
        /// Chooses the branch in InitControlText, SetDataView and btnDelete_Click; all three switch
        /// on it, so a kind handled in one but not the others gets headers without matching rows or
        /// rows that are never deleted.
        /// </summary>
        private MainClassType m_type;
        /// <summary>
        /// Codes to delete; each CodeName.Code becomes column 0 of a row and is later parsed back
        /// to an int id with Convert.ToInt32, so codes are expected to be numeric for the terminal,
        /// employee, visitor and blacklist kinds.
        /// </summary>
        private CodeNames m_codes;
        /// <summary>
        /// Set by btnCancel_Click; the delete loops check it at the top of each row, and it can
        /// change mid-loop because Application.DoEvents lets the Cancel click run between rows.
        /// </summary>
        private bool isCancel = false;        

        /// <summary>
        /// Gives the id of one deleted record and its result; btnDelete_Click raises it only after
        /// a successful delete, so isSucces is always true when it fires.
        /// </summary>
        public delegate void DeleteDelegate(int id, bool isSucces);
        /// <summary>
        /// Raised once per successfully deleted row, after the caches are updated, so a handler
        /// sees the record already gone from SystemConfig; it is never raised for failed or skipped
        /// rows.
        /// </summary>
        public event DeleteDelegate onDelete;

        #region DeleteConfirmFm
        /// <summary>
        /// Takes the record kind and the list of codes to delete; the list view is filled here,
        /// before the form is shown.
        /// </summary>
        public DeleteConfirmFm(MainClassType type, CodeNames codes)
        {
            // Creates lsvDelete and the buttons first, since SetDataView adds items to lsvDelete.
            InitializeComponent();
            this.m_type = type;
            this.m_codes = codes;
            // Rows are added in m_codes order with one sub item per header that InitControlText
            // builds for the same kind, so the result column index used in btnDelete_Click lines
            // up.
            this.SetDataView();
        }
        #endregion

        #region InitControlText
        /// <summary>
        /// Rebuilds the list view headers and sets the title and message for the current kind,
        /// reading m_type and m_codes; the title has the form "&lt;delete label&gt; (&lt;count
        /// label&gt;: n)", where n is m_codes.Count, for example " (…: 3)" for three codes.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();
            // Clearing first lets this run again, for example on a language change, without
            // doubling the headers.
            this.lsvDelete.Columns.Clear();
            ColumnHeader column;
            switch (this.m_type)
            {
                case MainClassType.Terminal:
                    // Six columns: code, name, branch, install type, place and result; the result
                    // lands at sub item index 5, which btnDelete_Click writes for terminals.
                    this.Text = MultiLanguage.GetText(MultiLanUnique.DRAVALIX_TERMINAL_DELETE) + string.Format(" ({0}: {1})", MultiLanguage.GetText(MultiLanUnique.TERMINAL_COUNT), this.m_codes.Count);
                    this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.MSG_TERMINALDELETE);
                    column = new ColumnHeader();
                    column.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_CODE); //인식번호
                    column.Width = 60;
                    column.TextAlign = HorizontalAlignment.Center;
                    this.lsvDelete.Columns.Add(column);
                    column = new ColumnHeader();
                    column.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_NAME); //단말기명
                    column.Width = 60;
                    column.TextAlign = HorizontalAlignment.Center;
                    this.lsvDelete.Columns.Add(column);
                    column = new ColumnHeader();
                    column.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_BRANCH); //지점
                    column.Width = 60;
                    column.TextAlign = HorizontalAlignment.Center;
                    this.lsvDelete.Columns.Add(column);
                    column = new ColumnHeader();
                    column.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_TYPE); //구분
                    column.Width = 60;
                    column.TextAlign = HorizontalAlignment.Center;
                    this.lsvDelete.Columns.Add(column);
                    column = new ColumnHeader();
                    column.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_PLACE); //설치장소
                    column.Width = 60;
                    column.TextAlign = HorizontalAlignment.Center;
                    this.lsvDelete.Columns.Add(column);
                    column = new ColumnHeader();
                    column.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_PROCRESULT); //처리결과
                    column.Width = 60;
                    column.TextAlign = HorizontalAlignment.Center;
                    this.lsvDelete.Columns.Add(column);
                    break;
                case MainClassType.Employee:
                    // Seven columns: code, name, unique number, branch, department, position and
                    // result, so the employee result lives at sub item index 6, unlike the other
                    // kinds.
                    this.Text = MultiLanguage.GetText(MultiLanUnique.DRAVALIX_EMPLOYEE_DELETE) + string.Format(" ({0}: {1})", MultiLanguage.GetText(MultiLanUnique.TERMINAL_COUNT), this.m_codes.Count);
                    this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.MSG_EMPLOYEE_USERDELETE);
                    column = new ColumnHeader();
                    column.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_CODE); //인식번호
                    column.Width = 60;
                    column.TextAlign = HorizontalAlignment.Center;
                    this.lsvDelete.Columns.Add(column);
                    column = new ColumnHeader();
                    column.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_NAME); //사원명
                    column.Width = 60;
                    column.TextAlign = HorizontalAlignment.Center;
                    this.lsvDelete.Columns.Add(column);
                    column = new ColumnHeader();
                    column.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_UNIQUE); //고유번호
                    column.Width = 60;
                    column.TextAlign = HorizontalAlignment.Center;
                    this.lsvDelete.Columns.Add(column);
                    column = new ColumnHeader();
                    column.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_BRANCH); //지점
                    column.Width = 60;
                    column.TextAlign = HorizontalAlignment.Center;
                    this.lsvDelete.Columns.Add(column);
                    column = new ColumnHeader();
                    column.Text = MultiLanguage.GetText(MultiLanUnique.MENU_GRADE); //부서
                    column.Width = 60;
                    column.TextAlign = HorizontalAlignment.Center;
                    this.lsvDelete.Columns.Add(column);
                    column = new ColumnHeader();
                    column.Text = MultiLanguage.GetText(MultiLanUnique.MENU_POSITION); //직급
                    column.Width = 60;
                    column.TextAlign = HorizontalAlignment.Center;
                    this.lsvDelete.Columns.Add(column);
                    column = new ColumnHeader();
                    column.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_PROCRESULT); //처리결과
                    // Only this result column is 70 wide; every other terminal, employee, visitor
                    // and blacklist column is 60.
                    column.Width = 70;
                    column.TextAlign = HorizontalAlignment.Center;
                    this.lsvDelete.Columns.Add(column);
                    break;
                case MainClassType.Visitor:
                    // Six columns: code, name, unique number, company, contact and result, putting
                    // the result at sub item index 5.
                    this.Text = MultiLanguage.GetText(MultiLanUnique.DRAVALIX_VISITORINFO_DELETE) + string.Format(" ({0}: {1})", MultiLanguage.GetText(MultiLanUnique.TERMINAL_COUNT), this.m_codes.Count);
                    this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.MSG_VISITORINFODELETE);
                    column = new ColumnHeader();
                    column.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_CODE); //인식번호
                    column.Width = 60;
                    column.TextAlign = HorizontalAlignment.Center;
                    this.lsvDelete.Columns.Add(column);
                    column = new ColumnHeader();
                    column.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_NAME); //이름
                    column.Width = 60;
                    column.TextAlign = HorizontalAlignment.Center;
                    this.lsvDelete.Columns.Add(column);
                    column = new ColumnHeader();
                    column.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_UNIQUE); //고유번호
                    column.Width = 60;
                    column.TextAlign = HorizontalAlignment.Center;         
                    this.lsvDelete.Columns.Add(column);
                    column = new ColumnHeader();
                    column.Text = MultiLanguage.GetText(MultiLanUnique.COMMAND_COMPANY); //소속
                    column.Width = 60;
                    column.TextAlign = HorizontalAlignment.Center;
                    this.lsvDelete.Columns.Add(column);
                    column = new ColumnHeader();
                    column.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_CONTRACT); //연락처 
                    column.Width = 60;
                    column.TextAlign = HorizontalAlignment.Center;
                    this.lsvDelete.Columns.Add(column);
                    column = new ColumnHeader();
                    column.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_PROCRESULT); //처리결과
                    column.Width = 60;
                    column.TextAlign = HorizontalAlignment.Center;
                    this.lsvDelete.Columns.Add(column);
                    break;
                case MainClassType.Blacklist:
                    // Six columns: code, name, unique number, kind, registration date and result;
                    // the kind column at index 3 holds the label btnDelete_Click compares against
                    // to choose the employee or visitor delete.
                    this.Text = MultiLanguage.GetText(MultiLanUnique.DRAVALIX_READERINFO_DELETE) + string.Format(" ({0}: {1})", MultiLanguage.GetText(MultiLanUnique.TERMINAL_COUNT), this.m_codes.Count);
                    this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.MSG_GROUPREADERINFODELETE);
                    column = new ColumnHeader();
                    column.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_CODE); //인식번호
                    column.Width = 60;
                    column.TextAlign = HorizontalAlignment.Center;
                    this.lsvDelete.Columns.Add(column);
                    column = new ColumnHeader();
                    column.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_NAME); //이름
                    column.Width = 60;
                    column.TextAlign = HorizontalAlignment.Center;
                    this.lsvDelete.Columns.Add(column);
                    column = new ColumnHeader();
                    column.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_UNIQUE); //고유번호
                    column.Width = 60;
                    column.TextAlign = HorizontalAlignment.Center;
                    this.lsvDelete.Columns.Add(column);
                    column = new ColumnHeader();
                    column.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_WHATIS); //구분
                    column.Width = 60;
                    column.TextAlign = HorizontalAlignment.Center;
                    this.lsvDelete.Columns.Add(column);
                    column = new ColumnHeader();
                    column.Text = MultiLanguage.GetText(MultiLanUnique.COMMOM_REGDATE); //등록일자
                    column.Width = 60;
                    column.TextAlign = HorizontalAlignment.Center;
                    this.lsvDelete.Columns.Add(column);
                    column = new ColumnHeader();
                    column.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_PROCRESULT); //처리결과
                    column.Width = 60;
                    column.TextAlign = HorizontalAlignment.Center;
                    this.lsvDelete.Columns.Add(column);
                    break;
                // These four kinds get no headers, title or message here, and SetDataView and
                // btnDelete_Click also do nothing for them.
                case MainClassType.DayTableClass:
                    break;
                case MainClassType.TimeTableClass:
                    break;
                case MainClassType.GroupTimeTableClass:
                    break;
                case MainClassType.JobCodeNameClass:
                    break;
                default:
                    // Any other kind shows only the count in the title and two wider columns, code
                    // (80) and name (200), with no result column.
                    this.Text = string.Format(" ({0}: {1})", MultiLanguage.GetText(MultiLanUnique.TERMINAL_COUNT), this.m_codes.Count);
                    this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.MSG_USEDELETE);
                    column = new ColumnHeader();
                    column.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_CODE); //인식번호
                    column.Width = 80;
                    column.TextAlign = HorizontalAlignment.Center;
                    this.lsvDelete.Columns.Add(column);
                    column = new ColumnHeader();
                    column.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_NAME); //이름
                    column.Width = 200;
                    column.TextAlign = HorizontalAlignment.Center;
                    this.lsvDelete.Columns.Add(column);
                    break;
            }
            // Button captions come from MultiLanguage, replacing the placeholder captions set in
            // the designer.
            this.btnDelete.ButtonText = MultiLanguage.GetText(MultiLanUnique.BTN_DELETE);
            this.btnCancel.ButtonText = MultiLanguage.GetText(MultiLanUnique.BTN_CANCEL);
        }
        #endregion

        #region InitFont
        /// <summary>
        /// Applies the base form's font to the form and both buttons after the base class sets it
        /// up.
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();
            this.Font = base.Font;
            this.btnDelete.Font = this.Font;
            this.btnCancel.Font = this.Font;
        }
        #endregion

        #region SetDataView
        /// <summary>
        /// Fills lsvDelete with one row per code, looking up display data in the SystemConfig
        /// caches; the sub items added must match the headers InitControlText builds for the same
        /// kind, with a trailing empty string as the result cell.
        /// </summary>
        private void SetDataView()
        {
            switch (this.m_type)
            {
                case MainClassType.Terminal:
                    Terminal terminal;
                    ListViewItem item;
                    foreach (CodeName codename in this.m_codes.GetCodeNames())
                    {
                        // The code is parsed to an int and used as the terminal key; the row reads
                        // terminal.Name directly.
                        terminal = SystemConfig.TerminalInfo.GetTerminal(Convert.ToInt32(codename.Code));
                        item = new ListViewItem(codename.Code);
                        item.SubItems.Add(terminal.Name);
                        // The branch cell shows the name that Common.GetCodeNameString resolves
                        // for terminal.Office from BranchInfo.
                        item.SubItems.Add(Common.GetCodeNameString(SystemConfig.BranchInfo, terminal.Office)); ;
                        // InstallType 0 shows the outdoor label; any other value, not just 1,
                        // shows the indoor label.
                        if (terminal.InstallType == 0)
                        {
                            item.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TERMINAL_OUTDOOR)); //외부
                        }
                        else
                        {
                            item.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.TERMINAL_INDOOR)); //내부
                        }
                        item.SubItems.Add(terminal.Place);
                        // Empty result cell at index 5, filled by btnDelete_Click with success or
                        // failure text.
                        item.SubItems.Add("");
                        this.lsvDelete.Items.Add(item);
                    }
                    break;
                case MainClassType.Employee:
                    User user;
                    Employee employee;
                    foreach (CodeName codename in this.m_codes.GetCodeNames())
                    {
                        // User and employee records are looked up separately with the same id, and
                        // either may be missing.
                        user = SystemConfig.UserInfo.GetUser(Convert.ToInt32(codename.Code));
                        employee = SystemConfig.EmployeeInfo.GetEmployee(Convert.ToInt32(codename.Code));
                        item = new ListViewItem(codename.Code);
                        // A missing user still adds two blank cells so the later cells keep their
                        // column positions and the result stays at index 6.
                        if (user == null)
                        {
                            item.SubItems.Add("");
                            item.SubItems.Add("");
                        }
                        else
                        {
                            item.SubItems.Add(user.Name);
                            item.SubItems.Add(user.Unique);
                        }
                        // Likewise three blanks stand in for branch, department and position when
                        // no employee record exists.
                        if (employee == null)
                        {
                            item.SubItems.Add("");
                            item.SubItems.Add("");
                            item.SubItems.Add("");
                        }
                        else
                        {
                            // Office, Post and Staff are resolved to display names through the
                            // branch, department and staff code tables.
                            item.SubItems.Add(Common.GetCodeNameString(SystemConfig.BranchInfo, employee.Office));
                            item.SubItems.Add(Common.GetCodeNameString(SystemConfig.DepartmentInfo, employee.Post));
                            item.SubItems.Add(Common.GetCodeNameString(SystemConfig.StaffInfo, employee.Staff));
                        }
                        // Empty result cell at index 6 for the employee layout.
                        item.SubItems.Add("");
                        this.lsvDelete.Items.Add(item);
                    }
                    break;
                case MainClassType.Visitor:
                    foreach (CodeName codename in this.m_codes.GetCodeNames())
                    {
                        user = SystemConfig.UserInfo.GetUser(Convert.ToInt32(codename.Code));
                        // The visitor is looked up by user.ID of the user found for this code
                        // rather than by the code itself.
                        Visitor visitor = SystemConfig.VisitorInfo.GetVisitor(user.ID);
                        item = new ListViewItem(codename.Code);
                        item.SubItems.Add(user.Name);
                        item.SubItems.Add(user.Unique);
                        item.SubItems.Add(visitor.Company);
                        item.SubItems.Add(visitor.Info);
                        // Empty result cell at index 5 for the visitor layout.
                        item.SubItems.Add("");
                        this.lsvDelete.Items.Add(item);
                    }
                    break;
                case MainClassType.Blacklist:
                    foreach (CodeName codename in this.m_codes.GetCodeNames())
                    {
                        user = SystemConfig.UserInfo.GetUser(Convert.ToInt32(codename.Code));
                        item = new ListViewItem(codename.Code);
                        item.SubItems.Add(user.Name);
                        item.SubItems.Add(user.Unique);
                        // Type 0 shows the employee label and 1 the visitor label; any other type
                        // leaves the kind cell blank, and btnDelete_Click then deletes nothing for
                        // that row.
                        if (user.Type == 0)
                        {
                            item.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.CLASS_EMPLOYEE)); //사원
                        }
                        else if (user.Type == 1)
                        {
                            item.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.CLASS_VISITOR)); //방문자
                        }
                        else
                        {
                            item.SubItems.Add("");
                        }
                        // RegDate is split by position into a readable timestamp: chars 0-3, 4-5,
                        // 6-7, 8-9, 10-11 and 12 onward; for example "12345678901234" becomes
                        // "1234-56-78 90:12:34". Remove throws if RegDate is shorter than 12
                        // characters.
                        String strTime = String.Format("{0}-{1}-{2} {3}:{4}:{5}", user.RegDate.Remove(4), user.RegDate.Remove(6).Remove(0, 4), user.RegDate.Remove(8).Remove(0, 6),
                                    user.RegDate.Remove(10).Remove(0, 8), user.RegDate.Remove(12).Remove(0, 10), user.RegDate.Remove(0, 12));
                        item.SubItems.Add(strTime);
                        item.SubItems.Add("");
                        this.lsvDelete.Items.Add(item);
                    }
                    break;
                case MainClassType.DayTableClass:
                    break;
                case MainClassType.TimeTableClass:
                    break;
                case MainClassType.GroupTimeTableClass:
                    break;
                case MainClassType.JobCodeNameClass:
                    break;
                default:
                    // Unlisted kinds show code and name straight from the CodeName, with no cache
                    // lookup and no result cell.
                    foreach (CodeName codename in this.m_codes.GetCodeNames())
                    {
                        item = new ListViewItem(codename.Code);
                        item.SubItems.Add(codename.Name);
                        this.lsvDelete.Items.Add(item);
                    }
                    break;
            }
        }
        #endregion

        #region btnDelete_Click
        /// <summary>
        /// Deletes every listed row in order and marks each with success or failure; the form
        /// closes by itself only if no row failed, otherwise it stays open so the user can read the
        /// results.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Disabled for the whole run so a second click cannot start another pass; it is
            // enabled again at the end.
            this.btnDelete.Enabled = false;
            // Starts true and turns false on any failed or throwing row; a failure never stops the
            // loop, so later rows are still tried.
            bool isSucces = true;
            switch (this.m_type)
            {
                case MainClassType.Terminal:
                    for (int i = 0; i < this.lsvDelete.Items.Count; i++)
                    {
                        // Checked before each row, so a Cancel click handled during the previous
                        // row's DoEvents stops the run; rows already deleted stay deleted.
                        if (isCancel)
                        {
                            break;
                        }
                        try
                        {
                            // The id is read back from the code cell in column 0, where
                            // SetDataView put codename.Code.
                            int id = Convert.ToInt32(this.lsvDelete.Items[i].SubItems[0].Text);
                            bool result = dbFunction.DBDeleteTerminal(id);
                            if (result)
                            {
                                // The cache entry is removed only after the database delete
                                // returns true, keeping SystemConfig in step with the database.
                                SystemConfig.TerminalInfo.Remove(id);
                                // Result index 5 matches the six-column terminal layout.
                                this.lsvDelete.Items[i].SubItems[5].Text = MultiLanguage.GetText(MultiLanUnique.COMMON_SUCCESS);
                                this.lsvDelete.Items[i].BackColor = Color.LightSkyBlue;

                                if (this.onDelete != null)
                                { this.onDelete(id, result); }
                            }
                            else
                            {
                                this.lsvDelete.Items[i].SubItems[5].Text = MultiLanguage.GetText(MultiLanUnique.COMMON_FAIL);
                                this.lsvDelete.Items[i].BackColor = Color.OrangeRed;
                                isSucces = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            // The exception message is appended to the failure label so the row
                            // shows why it failed, and the next row is still processed.
                            this.lsvDelete.Items[i].SubItems[5].Text = MultiLanguage.GetText(MultiLanUnique.COMMON_FAIL) + ex.Message;
                            this.lsvDelete.Items[i].BackColor = Color.OrangeRed;
                            isSucces = false;
                        }
                        // Lets the list repaint and the Cancel button be handled between rows,
                        // since the loop runs on the UI thread.
                        Application.DoEvents();
                    }
                    break;
                case MainClassType.Employee:
                    for (int i = 0; i < this.lsvDelete.Items.Count; i++)
                    {
                        if (isCancel)
                        {
                            break;
                        }
                        try
                        {
                            int id = Convert.ToInt32(this.lsvDelete.Items[i].SubItems[0].Text);
                            // Employee deletion uses index 6 for the result because the employee
                            // layout has seven columns.
                            bool result = dbFunction.DBDeleteEmploye(id);
                            if (result)
                            {
                                // The user is read before it is removed from the cache so its
                                // AccessGroup can still be passed to InsertAutoDownList; if no
                                // user is cached, an empty group is passed.
                                User user = SystemConfig.UserInfo.GetUser(id);
                                SystemConfig.UserInfo.Remove(id);
                                SystemConfig.EmployeeInfo.Remove(id);
                                DBFunction socfunction = new DBFunction();
                                // Queues an auto download entry for this user id with JOB.JOB_USER
                                // and JOB.CARD after the records are removed.
                                socfunction.InsertAutoDownList(JOB.JOB_USER, JOB.CARD, id, user != null ? user.AccessGroup : "", "");

                                this.lsvDelete.Items[i].SubItems[6].Text = MultiLanguage.GetText(MultiLanUnique.COMMON_SUCCESS);
                                this.lsvDelete.Items[i].BackColor = Color.LightSkyBlue;

                                if (this.onDelete != null)
                                { this.onDelete(id, result); }
                            }
                            else
                            {
                                this.lsvDelete.Items[i].SubItems[6].Text = MultiLanguage.GetText(MultiLanUnique.COMMON_FAIL);
                                this.lsvDelete.Items[i].BackColor = Color.OrangeRed;
                                isSucces = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            this.lsvDelete.Items[i].SubItems[6].Text = MultiLanguage.GetText(MultiLanUnique.COMMON_FAIL) + ex.Message;
                            this.lsvDelete.Items[i].BackColor = Color.OrangeRed;
                            isSucces = false;
                        }
                        // Selects the row just handled and scrolls it into view so progress is
                        // visible on long lists.
                        this.lsvDelete.Items[i].Selected = true;
                        this.lsvDelete.Items[i].EnsureVisible();
                        Application.DoEvents();
                    }
                    break;
                case MainClassType.Visitor:
                    for (int i = 0; i < this.lsvDelete.Items.Count; i++)
                    {
                        if (isCancel)
                        {
                            break;
                        }
                        try
                        {
                            int id = Convert.ToInt32(this.lsvDelete.Items[i].SubItems[0].Text);
                            // A successful visitor delete removes the id from both the user and
                            // visitor caches.
                            bool result = dbFunction.DBDeleteVisitor(id);
                            if (result)
                            {
                                SystemConfig.UserInfo.Remove(id);
                                SystemConfig.VisitorInfo.Remove(id);

                                // Result index 5 matches the six-column visitor layout.
                                this.lsvDelete.Items[i].SubItems[5].Text = MultiLanguage.GetText(MultiLanUnique.COMMON_SUCCESS);
                                this.lsvDelete.Items[i].BackColor = Color.LightSkyBlue;

                                if (this.onDelete != null)
                                { this.onDelete(id, result); }
                            }
                            else
                            {
                                this.lsvDelete.Items[i].SubItems[5].Text = MultiLanguage.GetText(MultiLanUnique.COMMON_FAIL);
                                this.lsvDelete.Items[i].BackColor = Color.OrangeRed;
                                isSucces = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            this.lsvDelete.Items[i].SubItems[5].Text = MultiLanguage.GetText(MultiLanUnique.COMMON_FAIL) + ex.Message;
                            this.lsvDelete.Items[i].BackColor = Color.OrangeRed;
                            isSucces = false;
                        }
                        // Same progress display as the employee loop: select the current row and
                        // scroll it into view.
                        this.lsvDelete.Items[i].Selected = true;
                        this.lsvDelete.Items[i].EnsureVisible();
                        Application.DoEvents();
                    }
                    break;
                case MainClassType.Blacklist:
                    for (int i = 0; i < this.lsvDelete.Items.Count; i++)
                    {
                        if (isCancel)
                        {
                            break;
                        }
                        try
                        {
                            int id = Convert.ToInt32(this.lsvDelete.Items[i].SubItems[0].Text);
                            
                            // The delete path is chosen by comparing the kind cell (index 3) with
                            // the current language's employee label, so it relies on the same
                            // MultiLanguage text SetDataView wrote.
                            if (this.lsvDelete.Items[i].SubItems[3].Text == MultiLanguage.GetText(MultiLanUnique.CLASS_EMPLOYEE))
                            {
                                //사원삭제
                                bool result = dbFunction.DBDeleteEmploye(id);
                                if (result)
                                {
                                    SystemConfig.UserInfo.Remove(id);
                                    SystemConfig.EmployeeInfo.Remove(id);
                                    DBFunction socfunction = new DBFunction();
                                    // Unlike the employee path, an empty access group is always
                                    // passed here because the user record is not read first.
                                    socfunction.InsertAutoDownList(JOB.JOB_USER, JOB.CARD, id, "", "");

                                    this.lsvDelete.Items[i].SubItems[5].Text = MultiLanguage.GetText(MultiLanUnique.COMMON_SUCCESS);
                                    this.lsvDelete.Items[i].BackColor = Color.LightSkyBlue;

                                    if (this.onDelete != null)
                                    { this.onDelete(id, result); }
                                }
                                else
                                {
                                    this.lsvDelete.Items[i].SubItems[5].Text = MultiLanguage.GetText(MultiLanUnique.COMMON_FAIL);
                                    this.lsvDelete.Items[i].BackColor = Color.OrangeRed;
                                    isSucces = false;
                                }
                            }
                            else if(this.lsvDelete.Items[i].SubItems[3].Text == MultiLanguage.GetText(MultiLanUnique.CLASS_VISITOR))
                            {
                                //방문자삭제
                                bool result = dbFunction.DBDeleteVisitor(id);
                                if (result)
                                {
                                    SystemConfig.UserInfo.Remove(id);
                                    SystemConfig.VisitorInfo.Remove(id);

                                    this.lsvDelete.Items[i].SubItems[5].Text = MultiLanguage.GetText(MultiLanUnique.COMMON_SUCCESS);
                                    this.lsvDelete.Items[i].BackColor = Color.LightSkyBlue;

                                    if (this.onDelete != null)
                                    { this.onDelete(id, result); }
                                }
                                else
                                {
                                    this.lsvDelete.Items[i].SubItems[5].Text = MultiLanguage.GetText(MultiLanUnique.COMMON_FAIL);
                                    this.lsvDelete.Items[i].BackColor = Color.OrangeRed;
                                    isSucces = false;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception, including one from parsing the id, marks the row
                            // failed at index 5.
                            this.lsvDelete.Items[i].SubItems[5].Text = MultiLanguage.GetText(MultiLanUnique.COMMON_FAIL) + ex.Message;
                            this.lsvDelete.Items[i].BackColor = Color.OrangeRed;
                            isSucces = false;
                        }
                        Application.DoEvents();
                    }
                    break;
                // No deletion happens for these kinds, isSucces stays true, and the form closes
                // below.
                case MainClassType.DayTableClass:
                    break;
                case MainClassType.TimeTableClass:
                    break;
                case MainClassType.GroupTimeTableClass:
                    break;
                case MainClassType.JobCodeNameClass:
                    break;
                default:
                    // Unlisted kinds are not deleted here; the form only reports OK through
                    // DialogResult, which for a dialog shown with ShowDialog also ends the dialog.
                    this.DialogResult = DialogResult.OK;
                    break;
            }
            // After a run the Delete button is hidden so the same rows cannot be sent again; only
            // the cancel button remains, with its Text set to the close label.
            this.btnDelete.Visible = false;
            this.btnCancel.Text = MultiLanguage.GetText(MultiLanUnique.BTN_CLOSE);
            // With every row successful the form closes; otherwise it stays open so failed rows in
            // orange-red can be reviewed.
            if (isSucces)
            {
                this.Close();
            }
            // Re-enables the button that was disabled at the start, though it is now hidden.
            this.btnDelete.Enabled = true;
        }
        #endregion

        #region btnCancel_Click
        /// <summary>
        /// Used both to cancel before deleting and, during a run, to stop between rows, because the
        /// delete loops poll isCancel after each DoEvents.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Must be set before Close so a delete loop resumed from DoEvents sees it and breaks
            // on its next row.
            this.isCancel = true;
            // Reports Cancel to the caller even if some rows were already deleted before the
            // click.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
    }
}
