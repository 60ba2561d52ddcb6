/*
 * Lets an operator list users or visitors by branch, department and title, tick rows, and write
 * one chosen value (access group, work type, meal type, branch, department or title) to every
 * ticked row. Load fills the filter and function boxes from the operator's management scope and
 * rights. SearchUser builds a where clause and fills lsvData through the shared
 * SocketManager.UDBClient. Apply opens this form's own UDBClient, disables the inputs and hands
 * the chosen code to ProcBatchWork, which calls the Update* method matching FunctionPosition for
 * each ticked row and stops at the first failure. Each Update* method also patches the
 * SystemConfig caches and raises onUpdate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.common.crypto;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.menu
{
    /// <summary>
    /// 기능관리자 일괄 지정
    /// </summary>
    public partial class SetUserBatchFm : BasicStyle3Fm
    {
        /// <summary>
        /// Arguments as the Update* methods pass them: JOB_USER or JOB_VISITOR from cbbTarget, then
        /// the job for the changed field, the new code and the uid text taken from the list's ID
        /// column.
        /// </summary>
        public delegate void UpdateDelegate(JOB target, JOB func, String code, String uid);
        /// <summary>
        /// Connection owned by this form, created on each Apply and used by ProcBatchWork for
        /// DBChangedInfo. It stays null until the first Apply. The next Apply closes it, and so
        /// does FormClosing.
        /// </summary>
        private UDBClient udbClient = null;
        
        /// <summary>
        /// Raised once for each row an Update* method wrote successfully, after the database write
        /// and the cache update.
        /// </summary>
        public event UpdateDelegate onUpdate;

        /// <summary>
        /// Receives the connection and fetch errors, which are logged rather than shown to the
        /// operator.
        /// </summary>
        private LogManager log = new LogManager(LogType.Manager);

        public SetUserBatchFm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The filter lists depend on auth.mgrScope: 0 locks the branch to the operator's own
        /// office, 1 lists every department, and any other value lists all branches and
        /// departments. In each list, index 0 is the "all" entry that the search treats as no
        /// filter.
        /// </summary>
        private void SetUserBatchFm_Load(object sender, EventArgs e)
        {
            this.cbbTarget.Items.Add(MultiLanguage.GetText(MultiLanUnique.LAN_USER));
            this.cbbTarget.Items.Add(MultiLanguage.GetText(MultiLanUnique.LAN_VISITOR));

            // The branch box holds only the operator's office and is disabled. The department box
            // holds an entry looked up from a fixed code, then the operator's own department.
            if (SystemConfig.LogonInfo.auth.mgrScope == 0)	// 부서 관리 권한
            {
                this.cbbBranch.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice)));
                this.cbbBranch.SelectedIndex = 0;
                this.cbbBranch.Enabled = false;

                //부서case
                this.cbbDept.Items.Add(Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName("****")));
                this.cbbDept.Items.Add(Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost)));
                this.cbbDept.SelectedIndex = 1;
            }
            else
            {
                // The branch box offers an entry from a fixed code plus the operator's office, and
                // the department box offers "all" followed by every known department.
                if (SystemConfig.LogonInfo.auth.mgrScope == 1)	// 지점 관리 권한
                {
                    this.cbbBranch.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName("****")));
                    this.cbbBranch.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice)));
                    this.cbbBranch.SelectedIndex = 1;

                    this.cbbDept.Items.Add(MultiLanguage.GetText(MultiLanUnique.LAN_ALL));
                    foreach (CodeName code in SystemConfig.DepartmentInfo.GetCodeNames())
                    {
                        this.cbbDept.Items.Add(Common.GetCodeNameString(code));
                    }
                    this.cbbDept.SelectedText = Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice));
                }
                else	// 최고 관리 권한
                {
                    // Full scope: every branch and department is offered, each list led by "all".
                    this.cbbBranch.Items.Add(MultiLanguage.GetText(MultiLanUnique.LAN_ALL));
                    foreach (CodeName code in SystemConfig.BranchInfo.GetCodeNames().ToArray())
                    {
                        this.cbbBranch.Items.Add(Common.GetCodeNameString(code));
                    }
                    this.cbbBranch.SelectedText = Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice));

                    this.cbbDept.Items.Add(MultiLanguage.GetText(MultiLanUnique.LAN_ALL));
                    foreach (CodeName code in SystemConfig.DepartmentInfo.GetCodeNames().ToArray())
                    {
                        this.cbbDept.Items.Add(Common.GetCodeNameString(code));
                    }
                    this.cbbDept.SelectedText = Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost));
                }
            }

            // The title list is the same for every scope: "all" followed by every staff code.
            this.cbbPosition.Items.Add(MultiLanguage.GetText(MultiLanUnique.LAN_ALL));
            foreach (CodeName code in SystemConfig.StaffInfo.GetCodeNames())
            {
                this.cbbPosition.Items.Add(Common.GetCodeNameString(code));
            }

            // Access group, work type and meal type are offered only when the operator holds the
            // matching right. Branch, department and title are always offered, so list positions
            // shift. That is why FunctionPosition matches by text and not by index.
            if (SystemConfig.LogonInfo.auth.AccessMgr) this.cbbFunction.Items.Add(MultiLanguage.GetText(MultiLanUnique.LAN_ACCESSGROUP));
            if (SystemConfig.LogonInfo.auth.TNAMgr) this.cbbFunction.Items.Add(MultiLanguage.GetText(MultiLanUnique.LAN_WORKTYPE));
            if (SystemConfig.LogonInfo.auth.MealMgr) this.cbbFunction.Items.Add(MultiLanguage.GetText(MultiLanUnique.LAN_MEAL_TYPE));

            this.cbbFunction.Items.Add(MultiLanguage.GetText(MultiLanUnique.LAN_OFFICE));
            this.cbbFunction.Items.Add(MultiLanguage.GetText(MultiLanUnique.LAN_DEPARTMENT));
            this.cbbFunction.Items.Add(MultiLanguage.GetText(MultiLanUnique.LAN_STAFF));

            // Moving from -1 to 0 raises cbbTarget_SelectedIndexChanged, which clears and refills
            // cbbFunction and selects its first entry, and that in turn fills cbbSetValue. The
            // following lines reset every filter to index 0, replacing any selection made above.
            this.cbbTarget.SelectedIndex = 0;		//user
            this.cbbBranch.SelectedIndex = 0;
            this.cbbDept.SelectedIndex = 0;
            this.cbbPosition.SelectedIndex = 0;
            this.cbbFunction.SelectedIndex = 0;		//Access
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with strings from MultiLanguage for the
        /// caption, group box, labels, buttons and every list column.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();

            this.Text = MultiLanguage.GetText(MultiLanUnique.LAN_BATCH_SET);
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.MSG_BATCH_SET);

            grbCondition.Text = MultiLanguage.GetText(MultiLanUnique.LAN_SEARCH_CONDITIONS);
            lblTarget.Text = MultiLanguage.GetText(MultiLanUnique.LAN_TYPE);
            lblBranch.Text = MultiLanguage.GetText(MultiLanUnique.LAN_OFFICE);
            lblDept.Text = MultiLanguage.GetText(MultiLanUnique.LAN_DEPARTMENT);
            lblPosition.Text = MultiLanguage.GetText(MultiLanUnique.LAN_STAFF);
            lblFunction.Text = MultiLanguage.GetText(MultiLanUnique.LAN_TARGET);
            lblSetValue.Text = MultiLanguage.GetText(MultiLanUnique.LAN_SETVALUE);

            btnSearch.Text = MultiLanguage.GetText(MultiLanUnique.LAN_FIND);
            btnApply.Text = MultiLanguage.GetText(MultiLanUnique.LAN_APPLY);
            btnClose.Text = MultiLanguage.GetText(MultiLanUnique.LAN_EXIT);

            col_check.Text = MultiLanguage.GetText(MultiLanUnique.LAN_CHECK);
            col_id.Text = MultiLanguage.GetText(MultiLanUnique.LAN_ID);
            col_name.Text = MultiLanguage.GetText(MultiLanUnique.LAN_NAME);
            col_unique.Text = MultiLanguage.GetText(MultiLanUnique.LAN_UNIQUE);
            col_branch.Text = MultiLanguage.GetText(MultiLanUnique.LAN_OFFICE);
            col_dept.Text = MultiLanguage.GetText(MultiLanUnique.LAN_DEPARTMENT);
            col_Title.Text = MultiLanguage.GetText(MultiLanUnique.LAN_STAFF);
            col_accGroup.Text = MultiLanguage.GetText(MultiLanUnique.LAN_ACCESSGROUP);
            col_work.Text = MultiLanguage.GetText(MultiLanUnique.LAN_WORK_TYPE);
            col_meal.Text = MultiLanguage.GetText(MultiLanUnique.LAN_MEAL_TYPE);
            col_result.Text = MultiLanguage.GetText(MultiLanUnique.LAN_RESULT);
        }

        /// <summary>
        /// The custom button controls are given the form's font explicitly after the base class
        /// sets up fonts.
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();

            btnSearch.Font = this.Font;
            btnApply.Font = this.Font;
            btnClose.Font = this.Font;
        }

        #region +++++++++++++++++Button Event++++++++++++++
        /// <summary>
        /// The search runs synchronously on the UI thread, with a wait dialog shown while it works.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchUser();
        }

        /// <summary>
        /// With no ticked rows, the operator sees a message and nothing connects. Otherwise a fresh
        /// connection is opened, and only once the server and database connections both succeed are
        /// the inputs locked and the work started.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (this.lsvData.CheckedItems.Count < 1)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_NO_EXIST_DATA));
                return;
            }

            // Any connection from an earlier Apply is closed before a new one replaces it.
            if (udbClient != null)
            {
                udbClient.dbDisconnect();
                udbClient.svrDisconnect();
            }
            udbClient = new UDBClient("UserBatchWork");
            string errString = "";

            // A return of 0 means the server accepted the connection. Any other value is logged
            // and Apply stops, leaving the inputs enabled.
            byte ret = udbClient.svrConnect(SystemConfig.RemoteConfig.Connection.UDBServerIP,
                SystemConfig.RemoteConfig.Connection.UDBServerPort, ref errString);

            if (ret == 0)
            {
                string source = "";
                // The data source lookup and the database connect are each tried twice, one second
                // apart. If the second try fails, the error is logged, the server connection is
                // dropped and the method returns.
                if (udbClient.dbGetsource(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd, ref source) != 0) // 1
                {
                    System.Threading.Thread.Sleep(1000);
                    if (udbClient.dbGetsource(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd, ref source) != 0) // 2
                    {
                        log.Error("[C:UDB] Fail to get DRAVALIX_Database Source.");
                        udbClient.svrDisconnect();
                        return;
                    }
                }

                if (udbClient.dbConnect(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd) != 0) // 1
                {
                    System.Threading.Thread.Sleep(1000);
                    if (udbClient.dbConnect(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd) != 0) // 2
                    {
                        log.Error("[C:UDB] Fail to connect DRAVALIX_Database");
                        udbClient.svrDisconnect();
                        return;
                    }
                }
            }
            else
            {
                log.Error("[C:UDB] Fail to connect UDB_Server!");
                return;
            }

            // The filters, function and value boxes and the Apply button stay disabled until
            // ProcBatchWork finishes its loop and re-enables them.
            grbCondition.Enabled = false;
            cbbFunction.Enabled = false;
            cbbSetValue.Enabled = false;
            btnApply.Enabled = false;

            // Only the code part of the chosen display text is passed on. The full display text is
            // read again in ProcBatchWork for the list cells.
            string code = Common.GetCode(cbbSetValue.Text);
            SetListDelegate del = new SetListDelegate(ProcBatchWork);
            // BeginInvoke starts ProcBatchWork asynchronously, so this click handler returns
            // before the batch runs.
            del.BeginInvoke(code, null, null);
        }

        /// <summary>
        /// Signature used to start ProcBatchWork asynchronously with the chosen code.
        /// </summary>
        public delegate void SetListDelegate(string value);

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region +++++++++++++++++Function++++++++++++++++++

        /// <summary>
        /// Needs the EmployeeMgr right and otherwise returns without touching the list. The base
        /// where clause joins tUser to the type's detail table by ID. The operator's scope narrows
        /// it, the MakeSearchCondition_* helpers append the chosen filters, and rows are ordered by
        /// a.L_ID.
        /// </summary>
        private void SearchUser()
        {
            if (!SystemConfig.LogonInfo.auth.EmployeeMgr) return;

            WaitDialog.Show(true);
            WaitDialog.Message(Global.strProcessing);

            string strFilter2 = string.Format("where a.L_Type = {0} and a.L_ID = b.L_UID", cbbTarget.SelectedIndex);

            // Scope 2 keeps the selected type. Scope 1 adds the operator's own office, and any
            // other scope adds the operator's own department. Quotes in those codes are doubled
            // before they go into the clause.
            if (SystemConfig.LogonInfo.auth.mgrScope == 2)
            {
                strFilter2 = string.Format("where a.L_Type = {0} and a.L_ID = b.L_UID", cbbTarget.SelectedIndex);
            }
            else if (SystemConfig.LogonInfo.auth.mgrScope == 1)
            {
                strFilter2 = string.Format("where a.L_Type = {0} and a.L_ID = b.L_UID and b.C_Office = '{1}'", 0, (SystemConfig.LogonInfo.cOffice ?? "").Replace("'", "''"));
            }
            else
            {
                strFilter2 = string.Format("where a.L_Type = {0} and a.L_ID = b.L_UID and b.C_Post = '{1}'", 0, (SystemConfig.LogonInfo.cPost ?? "").Replace("'", "''"));
            }
            
            // Old rows are removed before the fetch, so a failed search leaves an empty list.
            this.lsvData.Items.Clear();

            switch (cbbTarget.SelectedIndex)
            {
                case 0:
                    MakeSearchCondition_User(ref strFilter2);
                    break;

                case 1:
                    MakeSearchCondition_Visitor(ref strFilter2);
                    break;
            }
            strFilter2 += " order by a.L_ID";

            // Fixed receive buffers for each column, each paired with a 4-byte buffer into which
            // the fetch writes the returned length as an Int32. Text is sliced from its buffer by
            // that length.
            byte[] uid = new byte[4];
            byte[] uidLen = new byte[4];
            byte[] C_Name = new byte[65];
            byte[] C_NameLen = new byte[4];
            byte[] C_Unique = new byte[65];
            byte[] C_UniqueLen = new byte[4];
            byte[] acc = new byte[5];
            byte[] accLen = new byte[4];
            byte[] branch = new byte[31];
            byte[] branchLen = new byte[4];
            byte[] dept = new byte[31];
            byte[] deptLen = new byte[4];
            byte[] posit = new byte[31];
            byte[] positLen = new byte[4];
            byte[] work = new byte[5];
            byte[] workLen = new byte[4];
            byte[] meal = new byte[5];
            byte[] mealLen = new byte[4];
            byte[] isExcep = new byte[4];
            byte[] isExcepLen = new byte[4];

            byte[] Info = new byte[256];
            byte[] InfoLen = new byte[4];

            try
            {
                byte result;

                this.lsvData.BeginUpdate();

                // Users read ten columns from tEmploye, including title, work and meal. Visitors
                // read seven from tVisitor, so for visitors the work and meal buffers stay zeroed
                // and their lengths read as 0.
                if (cbbTarget.SelectedIndex == 0)
                {
                    result = SocketManager.UDBClient.dbFetchRead("tUser a, tEmploye b", 9, strFilter2,
                        "a.L_ID", UDBClient.DefColType.COL_LONG, uid, uid.Length,
                        uidLen,

                        "a.C_Name", UDBClient.DefColType.COL_VCHAR, C_Name, Common.GetLength(C_Name),
                        C_NameLen,

                        "a.C_Unique", UDBClient.DefColType.COL_VCHAR, C_Unique, Common.GetLength(C_Unique),
                        C_UniqueLen,

                        "a.C_AccessGroup", UDBClient.DefColType.COL_CHAR, acc, Common.GetLength(acc),
                        accLen,

                        "b.C_Office", UDBClient.DefColType.COL_VCHAR, branch, Common.GetLength(branch),
                        branchLen,

                        "b.C_Post", UDBClient.DefColType.COL_VCHAR, dept, Common.GetLength(dept),
                        deptLen,

                        "b.C_Staff", UDBClient.DefColType.COL_VCHAR, posit, Common.GetLength(posit),
                        positLen,

                        "b.C_Work", UDBClient.DefColType.COL_CHAR, work, Common.GetLength(work),
                        workLen,

                        "b.C_Meal", UDBClient.DefColType.COL_CHAR, meal, Common.GetLength(meal),
                        mealLen,

                        "a.L_ExceptPassback", UDBClient.DefColType.COL_LONG, isExcep, isExcep.Length,
                        isExcepLen);
                }
                else
                {
                    result = SocketManager.UDBClient.dbFetchRead("tUser a, tVisitor b", 6, strFilter2,
                        "a.L_ID", UDBClient.DefColType.COL_LONG, uid, Common.GetLength(uid),
                        uidLen,

                        "a.C_Name", UDBClient.DefColType.COL_VCHAR, C_Name, Common.GetLength(C_Name),
                        C_NameLen,

                        "a.C_Unique", UDBClient.DefColType.COL_VCHAR, C_Unique, Common.GetLength(C_Unique),
                        C_UniqueLen,

                        "a.C_AccessGroup", UDBClient.DefColType.COL_CHAR, acc, Common.GetLength(acc),
                        accLen,

                        "b.C_Office", UDBClient.DefColType.COL_VCHAR, branch, Common.GetLength(branch),
                        branchLen,

                        "b.C_Post", UDBClient.DefColType.COL_VCHAR, dept, Common.GetLength(dept),
                        deptLen,

                        "b.C_Info", UDBClient.DefColType.COL_CHAR, Info, Common.GetLength(Info),
                        InfoLen);
                }

                // A zero from dbFetchRead opens the cursor. Each dbFetchGet then returns 0 while
                // it delivers a row, and any other value ends the loop.
                while (result == 0)
                {
                    result = SocketManager.UDBClient.dbFetchGet();

                    if (result == 0)
                    {
                        // The 4-byte ID is read as an Int32 and left-padded with zeros to
                        // uidCipher digits, e.g. 42 with uidCipher 8 gives "00000042".
                        // ProcBatchWork later reads this text back as the uid.
                        String strID = (BitConverter.ToInt32(uid, 0)).ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
                        String strValue1 = Common.GetString(C_Name, 0, (BitConverter.ToInt32(C_NameLen, 0)));
                        String strValue2 = Common.GetString(C_Unique, 0, (BitConverter.ToInt32(C_UniqueLen, 0)));
                        String strValue4 = Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(Common.GetString(branch, 0, (BitConverter.ToInt32(branchLen, 0)))));
                        String strValue5 = Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(Common.GetString(dept, 0, (BitConverter.ToInt32(deptLen, 0)))));
                        String strTitle = "";
                        if (cbbTarget.SelectedIndex == 0)
                        {
                            strTitle = Common.GetCodeNameString(SystemConfig.StaffInfo.GetCodeName(Common.GetString(posit, 0, (BitConverter.ToInt32(positLen, 0)))));

                        }
                        else
                        {
                            // Visitor rows fetch no title column, so a fixed text fills the title
                            // cell.
                            strTitle = "****";
                        }

                        String strValue7 = Common.GetCodeNameString(SystemConfig.AccessInfo.GetCodeName(Common.GetString(acc, 0, (BitConverter.ToInt32(accLen, 0)))));

                        // When user info is stored encrypted, name and unique number are decrypted
                        // into a buffer as long as C_Name (65 bytes). Trailing NUL characters are
                        // then stripped. The buffer is cleared between the two decryptions so the
                        // shorter value carries no leftover bytes.
                        if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                        {
                            byte[] temp = new byte[C_Name.Length];
                            Seed256.RNativeAPI_DecrytoString(temp, strValue1);
                            strValue1 = Common.GetString(temp);
                            strValue1 = strValue1.Replace("\0", "");

                            Array.Clear(temp, 0, temp.Length);
                            Seed256.RNativeAPI_DecrytoString(temp, strValue2);
                            strValue2 = Common.GetString(temp);
                            strValue2 = strValue2.Replace("\0", "");
                        }

                        // A work code missing from the work-type cache is shown as a fixed code
                        // with the "unselected" text instead of failing.
                        String sCode = Common.GetString(work, 0, (BitConverter.ToInt32(workLen, 0)));
                        CodeName cn = SystemConfig.WorkTypeInfo.GetCodeName(sCode);
                        String strWorkName = "****";
                        if (cn == null)
                        {
                            strWorkName = String.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.LAN_UNSELECTED));
                        }
                        else
                        {
                            strWorkName = Common.GetCodeNameString(cn);
                        }
                        
                        // The meal code is resolved the same way, against the meal-type cache.
                        sCode = Common.GetString(meal, 0, (BitConverter.ToInt32(mealLen, 0)));
                        MealType m = SystemConfig.MealTypeInfo.GetMealType(sCode);
                        String strMealName = "";
                        if (m == null)
                        {
                            strMealName = String.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.LAN_UNSELECTED));
                        }
                        else
                        {
                            strMealName = String.Format("{0} : {1}", m.Code, m.Name);
                        }

                        // The item's own text is the empty cell under the check column. The added
                        // sub-items therefore land at indexes 1 ID, 2 name, 3 unique, 4 branch, 5
                        // department, 6 title, 7 access group, 8 work, 9 meal and 10 result.
                        // ProcBatchWork writes to those indexes.
                        ListViewItem itemList = new ListViewItem();
                        itemList.SubItems.Add(strID);
                        itemList.SubItems.Add(strValue1);
                        itemList.SubItems.Add(strValue2);
                        itemList.SubItems.Add(strValue4);
                        itemList.SubItems.Add(strValue5);
                        itemList.SubItems.Add(strTitle);
                        itemList.SubItems.Add(strValue7);
                        itemList.SubItems.Add(strWorkName);
                        itemList.SubItems.Add(strMealName);
                        itemList.SubItems.Add("");
                        this.lsvData.Items.Add(itemList);
                    }
                }

                // A fetch error keeps whatever rows were already added and is only logged. The
                // finally block still runs.
                if (result == (byte)UDBClient.DefRsp.RSP_ERROR)
                {
                    log.Error("[R:tUser,tEmploye] Fail to get Employe List.!!!");
                    return;
                }
            }
            finally
            {
                //레코드 Fetch을 끝내고
                SocketManager.UDBClient.dbFetchEnd();

                this.lsvData.EndUpdate();
                WaitDialog.Close();
                // The "%d" placeholder in the message is removed and the row count is appended
                // after a space, e.g. "... 25".
                lblStatus.Text = string.Format("{0} {1}", MultiLanguage.GetText(MultiLanUnique.MSG_SEARCHED_NUM).Replace("%d", ""), lsvData.Items.Count);
            }
        }

        /// <summary>
        /// Appends " and &lt;column&gt; = '&lt;code&gt;'" for each chosen filter. Index 0 (all)
        /// adds nothing, and the branch filter applies only to scope 2. The code is the first
        /// Common.GetCodeSize(text) characters of the entry. For example, if that is 4 for a
        /// 12-character entry, Remove(4, 8) keeps the 4-character prefix.
        /// </summary>
        private void MakeSearchCondition_User(ref String strQuery)
        {
            String strFilter = "";
            String strSelect = "";


            //사업장		해당 조건이 있을 경우에만 Filter 추가 2014-03-02
            if (cbbBranch.SelectedIndex > 0 && SystemConfig.LogonInfo.auth.mgrScope == 2)
            {
                // The incoming clause from SearchUser always starts with "where", so in practice
                // this appends " and".
                if (strQuery == "")
                    strQuery += " where";
                else
                    strQuery += " and";

                strSelect = cbbBranch.Text;
                strFilter = string.Format(" b.C_Office = '{0}'", strSelect.Remove(
                    Common.GetCodeSize(strSelect), strSelect.Length - Common.GetCodeSize(strSelect)).Replace("'", "''"));
                strQuery += strFilter;
            }

            //부서		해당 조건이 있을 경우에만 Filter 추가 2014-03-02
            if (cbbDept.SelectedIndex > 0)
            {
                if (strQuery == "")
                    strQuery += " where";
                else
                    strQuery += " and";

                strSelect = cbbDept.Text;
                strFilter = string.Format(" b.C_Post = '{0}'", strSelect.Remove(
                    Common.GetCodeSize(strSelect), strSelect.Length - Common.GetCodeSize(strSelect)).Replace("'", "''"));
                strQuery += strFilter;
            }

            if (cbbPosition.SelectedIndex > 0)
            {
                if (strQuery == "")
                    strQuery += " where";
                else
                    strQuery += " and";

                strSelect = cbbPosition.Text;
                strFilter = string.Format(" b.C_Staff = '{0}'", strSelect.Remove(
                    Common.GetCodeSize(strSelect), strSelect.Length - Common.GetCodeSize(strSelect)).Replace("'", "''"));
                strQuery += strFilter;
            }
        }

        /// <summary>
        /// Same as the user filter but without the title condition, since the visitor query has no
        /// title column.
        /// </summary>
        private void MakeSearchCondition_Visitor(ref String strQuery)
        {
            String strFilter = "";
            String strSelect = "";

            //사업장		해당 조건이 있을 경우에만 Filter 추가 2014-03-02
            if (cbbBranch.SelectedIndex > 0 && SystemConfig.LogonInfo.auth.mgrScope == 2)
            {
                if (strQuery == "")
                    strQuery += " where";
                else
                    strQuery += " and";

                strSelect = cbbBranch.Text;
                strFilter = string.Format(" b.C_Office = '{0}'", strSelect.Remove(
                    Common.GetCodeSize(strSelect), strSelect.Length - Common.GetCodeSize(strSelect)).Replace("'", "''"));
                strQuery += strFilter;
            }

            //부서		해당 조건이 있을 경우에만 Filter 추가 2014-03-02
            if (cbbDept.SelectedIndex > 0)
            {
                if (strQuery == "")
                    strQuery += " where";
                else
                    strQuery += " and";

                strSelect = cbbDept.Text;
                strFilter = string.Format(" b.C_Post = '{0}'", strSelect.Remove(
                    Common.GetCodeSize(strSelect), strSelect.Length - Common.GetCodeSize(strSelect)).Replace("'", "''"));
                strQuery += strFilter;
            }
        }

        /// <summary>
        /// Switching to visitors disables the department and title filters and offers only access
        /// group, and only with the AccessMgr right. Switching back restores the filters and the
        /// full list for the operator's rights. Both paths rebuild cbbFunction from empty.
        /// </summary>
        private void cbbTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbbFunction.Items.Clear();

            if (this.cbbTarget.SelectedIndex == 1)
            {
                #region VISITOR
                lblDept.Enabled = false;
                cbbDept.Enabled = false;
                lblPosition.Enabled = false;
                cbbPosition.Enabled = false;

                if (SystemConfig.LogonInfo.auth.AccessMgr)
                {
                    this.cbbFunction.Items.Add(MultiLanguage.GetText(MultiLanUnique.LAN_ACCESSGROUP));
                    this.cbbFunction.SelectedIndex = 0;
                }
                #endregion
            }
            else
            {
                #region USER
                lblDept.Enabled = true;
                cbbDept.Enabled = true;
                lblPosition.Enabled = true;
                cbbPosition.Enabled = true;

                if (SystemConfig.LogonInfo.auth.AccessMgr) this.cbbFunction.Items.Add(MultiLanguage.GetText(MultiLanUnique.LAN_ACCESSGROUP));
                if (SystemConfig.LogonInfo.auth.TNAMgr) this.cbbFunction.Items.Add(MultiLanguage.GetText(MultiLanUnique.LAN_WORKTYPE));
                if (SystemConfig.LogonInfo.auth.MealMgr) this.cbbFunction.Items.Add(MultiLanguage.GetText(MultiLanUnique.LAN_MEAL_TYPE));

                this.cbbFunction.Items.Add(MultiLanguage.GetText(MultiLanUnique.LAN_OFFICE));
                this.cbbFunction.Items.Add(MultiLanguage.GetText(MultiLanUnique.LAN_DEPARTMENT));
                this.cbbFunction.Items.Add(MultiLanguage.GetText(MultiLanUnique.LAN_STAFF));
                this.cbbFunction.SelectedIndex = 0;		//Access
                #endregion
            }
        }

        /// <summary>
        /// The function position of the chosen item: 0 access group, 1 work type, 2 meal type, 3
        /// branch, 4 department and 5 title. Items left out for the operator's rights shift the
        /// list's own index, so the position is found by the item's text; -1 when none is chosen.
        /// </summary>
        private int FunctionPosition => Array.FindIndex(new[] { MultiLanUnique.LAN_ACCESSGROUP, MultiLanUnique.LAN_WORKTYPE,
            MultiLanUnique.LAN_MEAL_TYPE, MultiLanUnique.LAN_OFFICE, MultiLanUnique.LAN_DEPARTMENT, MultiLanUnique.LAN_STAFF },
            f => MultiLanguage.GetText(f).Equals(cbbFunction.SelectedItem));

        /// <summary>
        /// Office and department values use Common.GetCodeNameString. Work, meal and title values
        /// are built as "code : name". If the work-type or meal-type cache is null, a single
        /// "unselected" entry keeps the list non-empty.
        /// </summary>
        private void cbbFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The value list is rebuilt for whichever function position is now selected. The
            // shared SelectedIndex = 0 at the end needs at least one entry.
            cbbSetValue.Items.Clear();

            if (FunctionPosition == 1)
            {
                // Set WorkType
                if (SystemConfig.WorkTypeInfo == null)
                {
                    cbbSetValue.Items.Add(string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.LAN_UNSELECTED)));
                }
                else
                {
                    foreach (CodeName code in SystemConfig.WorkTypeInfo.GetCodeNames())
                    {
                        cbbSetValue.Items.Add(string.Format("{0} : {1}", code.Code, code.Name));
                    }
                }
            }
            else if (FunctionPosition == 2)
            {
                // Set MealType
                if (SystemConfig.MealTypeInfo == null)
                {
                    cbbSetValue.Items.Add(string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.LAN_UNSELECTED)));
                }
                else
                {
                    foreach (MealType code in SystemConfig.MealTypeInfo.GetMealTypes())
                    {
                        cbbSetValue.Items.Add(string.Format("{0} : {1}", code.Code, code.Name));
                    }
                }
            }
            else if (FunctionPosition == 3)
            {
                foreach (CodeName code in SystemConfig.BranchInfo.GetCodeNames().ToArray())
                {
                    cbbSetValue.Items.Add(Common.GetCodeNameString(code));
                }
            }
            else if (FunctionPosition == 4)
            {
                foreach (CodeName code in SystemConfig.DepartmentInfo.GetCodeNames().ToArray())
                {
                    cbbSetValue.Items.Add(Common.GetCodeNameString(code));
                }
            }
            else if (FunctionPosition == 5)
            {
                foreach (CodeName code in SystemConfig.StaffInfo.GetCodeNames())
                {
                    cbbSetValue.Items.Add(string.Format("{0} : {1}", code.Code, code.Name));
                }
            }
            else if (FunctionPosition == 0)
            {
                // Set Access Group
                foreach (CodeName code in SystemConfig.AccessInfo.GetCodeNames())
                {
                    cbbSetValue.Items.Add(Common.GetCodeNameString(code));
                }
            }

            cbbSetValue.SelectedIndex = 0;
        }

        /// <summary>
        /// Writes tUser.C_AccessGroup for the row whose L_ID is the uid. Only RSP_ERROR counts as
        /// failure, and any other response is taken as written. After that, the change is audited,
        /// the cached user's access group is updated and onUpdate is raised.
        /// </summary>
        private bool UpdateAccessGroup(String uid, String accCode)
        {
            String strFilter = string.Format(" Where L_ID = {0}", uid);

            byte result = SocketManager.UDBClient.dbRecordUpdate("tUser", 1, strFilter,
                "C_AccessGroup", UDBClient.DefColType.COL_CHAR, accCode, Common.GetLength(accCode));

            if (result == (byte)UDBClient.DefRsp.RSP_ERROR) return false;

            DBFunction dbFunc = new DBFunction();
            dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_EMPLOYEE, LOG.DETAIL_ACCESSGROUP_CHANGE, LOG.PROC_MODIFY,
                uid.PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), accCode);

            //userInfo 갱신
            User user = SystemConfig.UserInfo.GetUser(Convert.ToInt32(uid));
            // The cached user is looked up by the numeric uid, and leading zeros in the list text
            // do not matter to Convert.ToInt32.
            user.AccessGroup = accCode;
            SystemConfig.UserInfo.Update(user);

            if (onUpdate != null)
            {
                onUpdate(cbbTarget.SelectedIndex == 0 ? JOB.JOB_USER : JOB.JOB_VISITOR, JOB.RETAIN_ACCESSGROUP, accCode, uid);
            }
            return true;
        }

        /// <summary>
        /// The tEmploye write happens only for the user target; the visitor list never offers this
        /// function. The audit entry, employee cache update and onUpdate follow the write. Only
        /// RSP_ERROR from the write returns false.
        /// </summary>
        private bool UpdateWork(String uid, String sCode)
        {
            byte result;

            String strFilter = string.Format(" Where  L_UID = {0}", uid);
            if (cbbTarget.SelectedIndex == 0)
            {
                result = SocketManager.UDBClient.dbRecordUpdate("tEmploye", 1, strFilter,
               "C_Work", UDBClient.DefColType.COL_CHAR, sCode, Common.GetLength(sCode));
                if (result == (byte)UDBClient.DefRsp.RSP_ERROR) return false;
            }

            DBFunction dbFunc = new DBFunction();
            dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_EMPLOYEE, LOG.DETAIL_SCHEDULE_CHANGE, LOG.PROC_MODIFY,
                uid.PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), sCode);

            Employee emp = SystemConfig.EmployeeInfo.GetEmployee(Convert.ToInt32(uid));
            emp.Work = sCode;
            SystemConfig.EmployeeInfo.Update(emp);

            if (onUpdate != null)
            {
                onUpdate(cbbTarget.SelectedIndex == 0 ? JOB.JOB_USER : JOB.JOB_VISITOR, JOB.WORKTYPE, sCode, uid);
            }
            return true;
        }

        /// <summary>
        /// Same sequence as UpdateWork, writing tEmploye.C_Meal and the cached employee's Meal.
        /// </summary>
        private bool UpdateMeal(String uid, String sCode)
        {
            byte result = 0;

            String strFilter = string.Format(" Where  L_UID = {0}", uid);
            if (cbbTarget.SelectedIndex == 0)
            {
                result = SocketManager.UDBClient.dbRecordUpdate("tEmploye", 1, strFilter,
                "C_Meal", UDBClient.DefColType.COL_CHAR, sCode, Common.GetLength(sCode));
                if (result == (byte)UDBClient.DefRsp.RSP_ERROR) return false;
            }

            DBFunction dbFunc = new DBFunction();
            dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_EMPLOYEE, LOG.DETAIL_MEALCODE_CHANGE, LOG.PROC_MODIFY,
                uid.PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), sCode);

            Employee emp = SystemConfig.EmployeeInfo.GetEmployee(Convert.ToInt32(uid));
            emp.Meal = sCode;
            SystemConfig.EmployeeInfo.Update(emp);

            if (onUpdate != null)
            {
                onUpdate(cbbTarget.SelectedIndex == 0 ? JOB.JOB_USER : JOB.JOB_VISITOR, JOB.MEALTYPE, sCode, uid);
            }
            return true;
        }

        /// <summary>
        /// Same sequence, writing tEmploye.C_Office and the cached employee's Office.
        /// </summary>
        private bool UpdateBranch(String uid, String sCode)
        {
            byte result;

            String strFilter = string.Format(" Where  L_UID = {0}", uid);
            if (cbbTarget.SelectedIndex == 0)
            {
                result = SocketManager.UDBClient.dbRecordUpdate("tEmploye", 1, strFilter,
               "C_Office", UDBClient.DefColType.COL_VCHAR, sCode, Common.GetLength(sCode));
                if (result == (byte)UDBClient.DefRsp.RSP_ERROR) return false;
            }

            DBFunction dbFunc = new DBFunction();
            dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_EMPLOYEE, LOG.DETAIL_SCHEDULE_CHANGE, LOG.PROC_MODIFY,
                uid.PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), sCode);

            Employee emp = SystemConfig.EmployeeInfo.GetEmployee(Convert.ToInt32(uid));
            emp.Office = sCode;
            SystemConfig.EmployeeInfo.Update(emp);

            if (onUpdate != null)
            {
                onUpdate(cbbTarget.SelectedIndex == 0 ? JOB.JOB_USER : JOB.JOB_VISITOR, JOB.BRANCH, sCode, uid);
            }
            return true;
        }

        /// <summary>
        /// Same sequence, writing tEmploye.C_Post and the cached employee's Post.
        /// </summary>
        private bool UpdateDept(String uid, String sCode)
        {
            byte result;

            String strFilter = string.Format(" Where  L_UID = {0}", uid);
            if (cbbTarget.SelectedIndex == 0)
            {
                result = SocketManager.UDBClient.dbRecordUpdate("tEmploye", 1, strFilter,
               "C_Post", UDBClient.DefColType.COL_VCHAR, sCode, Common.GetLength(sCode));
                if (result == (byte)UDBClient.DefRsp.RSP_ERROR) return false;
            }

            DBFunction dbFunc = new DBFunction();
            dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_EMPLOYEE, LOG.DETAIL_SCHEDULE_CHANGE, LOG.PROC_MODIFY,
                uid.PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), sCode);

            Employee emp = SystemConfig.EmployeeInfo.GetEmployee(Convert.ToInt32(uid));
            emp.Post = sCode;
            SystemConfig.EmployeeInfo.Update(emp);

            if (onUpdate != null)
            {
                onUpdate(cbbTarget.SelectedIndex == 0 ? JOB.JOB_USER : JOB.JOB_VISITOR, JOB.DEPARTMENT, sCode, uid);
            }
            return true;
        }

        /// <summary>
        /// Same sequence, writing tEmploye.C_Staff and the cached employee's Staff.
        /// </summary>
        private bool UpdateTitle(String uid, String sCode)
        {
            byte result;

            String strFilter = string.Format(" Where  L_UID = {0}", uid);
            if (cbbTarget.SelectedIndex == 0)
            {
                result = SocketManager.UDBClient.dbRecordUpdate("tEmploye", 1, strFilter,
               "C_Staff", UDBClient.DefColType.COL_VCHAR, sCode, Common.GetLength(sCode));
                if (result == (byte)UDBClient.DefRsp.RSP_ERROR) return false;
            }

            DBFunction dbFunc = new DBFunction();
            dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_EMPLOYEE, LOG.DETAIL_SCHEDULE_CHANGE, LOG.PROC_MODIFY,
                uid.PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), sCode);

            Employee emp = SystemConfig.EmployeeInfo.GetEmployee(Convert.ToInt32(uid));
            emp.Staff = sCode;
            SystemConfig.EmployeeInfo.Update(emp);

            if (onUpdate != null)
            {
                onUpdate(cbbTarget.SelectedIndex == 0 ? JOB.JOB_USER : JOB.JOB_VISITOR, JOB.STAFF, sCode, uid);
            }
            return true;
        }

        /// <summary>
        /// Started by Apply with the chosen code as value. The row loop runs inside
        /// SafeCallMethod.SafeInvoke on this form. Any exception from the batch is caught here and
        /// not rethrown.
        /// </summary>
        private void ProcBatchWork(String value)
        {
            try { // 2018-03-27 : UDB에서 Exception 발생하는 hang 발생으로 예외처리로 보완
                DBFunction dbFunc = new DBFunction();

                SafeCallMethod.SafeInvoke<SetUserBatchFm>(
                    this,
                    (s) => {
                        // Display text of the chosen value, written into the list cells. The value
                        // argument carries only the code.
                        String strFunction = cbbSetValue.Text;

                        int nTotal = lsvData.Items.Count;

                        // Only ticked rows are processed. The first failure stops the loop,
                        // leaving later ticked rows unchanged and still ticked.
                        for (int i = 0; i < nTotal; i++)
                        {
                            if (lsvData.Items[i].Checked)
                            {
                                Boolean bRet = false;
                                // Index 1 is the zero-padded ID cell filled by SearchUser.
                                String strUID = lsvData.Items[i].SubItems[1].Text;    // uid

                                // Function positions mean 0 access group, 1 work type, 2 meal
                                // type, 3 branch, 4 department and 5 title, as FunctionPosition
                                // gives them.
                                if (FunctionPosition == 0)	//Access Group
                                {
                                    bRet = UpdateAccessGroup(strUID, value);
                                }
                                else if (FunctionPosition == 1)	//Work Type
                                {
                                    bRet = UpdateWork(strUID, value);
                                }
                                else if (FunctionPosition == 2)	//Meal Type
                                {
                                    bRet = UpdateMeal(strUID, value);
                                }
                                else if (FunctionPosition == 3)	//Branch
                                {
                                    bRet = UpdateBranch(strUID, value);
                                }
                                else if (FunctionPosition == 4)	//Dept
                                {
                                    bRet = UpdateDept(strUID, value);
                                }
                                else if (FunctionPosition == 5)	//Title
                                {
                                    bRet = UpdateTitle(strUID, value);
                                }

                                // A pause follows each row's update: 50 ms when the shared
                                // connection's database type is Access, otherwise 10 ms.
                                if (SocketManager.UDBClient.dbType == (int)UDBClient.DefDB.DB_ACCESS)
                                {
                                    System.Threading.Thread.Sleep(50);
                                }
                                else
                                {
                                    System.Threading.Thread.Sleep(10);
                                }

                                // After a successful update, the matching list cell shows the new
                                // value and a change record is written through this form's
                                // udbClient, stamped with the local time as yyyyMMddHHmmss.
                                if (bRet)
                                {
                                    JOB job;
                                    if (cbbTarget.SelectedIndex == 0)
                                    {
                                        job = JOB.JOB_USER;
                                    }
                                    else
                                    {
                                        job = JOB.JOB_VISITOR;
                                    }

                                    if (FunctionPosition == 0)	//Access Group
                                    {
                                        lsvData.Items[i].SubItems[7].Text = strFunction;
                                        bRet = dbFunc.DBChangedInfo(udbClient, DateTime.Now.ToString("yyyyMMddHHmmss"), (int)job, 3, int.Parse(strUID), Common.GetCode(value));
                                    }
                                    else if (FunctionPosition == 1)	//Work Type
                                    {
                                        lsvData.Items[i].SubItems[8].Text = strFunction;
                                        bRet = dbFunc.DBChangedInfo(udbClient, DateTime.Now.ToString("yyyyMMddHHmmss"), (int)job, 3, int.Parse(strUID), "****");
                                    }
                                    else if (FunctionPosition == 2)	//Meal Type
                                    {
                                        lsvData.Items[i].SubItems[9].Text = strFunction;
                                        bRet = dbFunc.DBChangedInfo(udbClient, DateTime.Now.ToString("yyyyMMddHHmmss"), (int)job, 3, int.Parse(strUID), "****");
                                    }
                                    else if (FunctionPosition == 3)	//Branch
                                    {
                                        lsvData.Items[i].SubItems[4].Text = strFunction;
                                        bRet = dbFunc.DBChangedInfo(udbClient, DateTime.Now.ToString("yyyyMMddHHmmss"), (int)job, 3, int.Parse(strUID), "****");
                                    }
                                    else if (FunctionPosition == 4)	//Dept
                                    {
                                        lsvData.Items[i].SubItems[5].Text = strFunction;
                                        bRet = dbFunc.DBChangedInfo(udbClient, DateTime.Now.ToString("yyyyMMddHHmmss"), (int)job, 3, int.Parse(strUID), "****");
                                    }
                                    else if (FunctionPosition == 5)	//Title
                                    {
                                        // No change record is written for title, so bRet keeps
                                        // UpdateTitle's result.
                                        lsvData.Items[i].SubItems[6].Text = strFunction;
                                    }

                                    // Success unticks the row, so a second Apply skips it. Failure
                                    // marks the result cell and ends the batch.
                                    if (bRet)
                                    {
                                        lsvData.Items[i].Checked = false;
                                        lsvData.Items[i].SubItems[10].Text = MultiLanguage.GetText(MultiLanUnique.LAN_SUCCESS);
                                    }
                                    else
                                    {
                                        lsvData.Items[i].SubItems[10].Text = MultiLanguage.GetText(MultiLanUnique.LAN_FAILURE);
                                        break;
                                    }
                                }
                                else
                                {
                                    lsvData.Items[i].SubItems[10].Text = MultiLanguage.GetText(MultiLanUnique.LAN_FAILURE);
                                    break;
                                }

                                // Messages are pumped so each row's result repaints during the
                                // batch, then the list scrolls to the row just handled.
                                System.Windows.Forms.Application.DoEvents();
                                lsvData.Items[i].EnsureVisible();
                            }
                        }

                        // Reached once the loop ends, whether it finished or stopped on a failure,
                        // and gives the operator the inputs back.
                        grbCondition.Enabled = true;
                        cbbFunction.Enabled = true;
                        cbbSetValue.Enabled = true;
                        btnApply.Enabled = true;
                    });
            }
            catch (Exception)
            {}
        }

        #endregion

        #region +++++++++++++++++Multi Form++++++++++++++++

        /// <summary>
        /// Each move stores the dialog's location in Global.ParentDlgPoint.
        /// </summary>
        private void SetUserBatchFm_Move(object sender, EventArgs e)
        {
            Global.ParentDlgPoint = this.Location;
        }

        /// <summary>
        /// Each resize stores the dialog's size in Global.ParentDlgSize.
        /// </summary>
        private void SetUserBatchFm_Resize(object sender, EventArgs e)
        {
            Global.ParentDlgSize = this.Size;
        }
        #endregion

        /// <summary>
        /// Closes the connection opened by the last Apply, if there was one. The shared
        /// SocketManager connection is left open.
        /// </summary>
        private void SetUserBatchFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (udbClient != null)
            {
                udbClient.dbDisconnect();
                udbClient.svrDisconnect();
            }
        }
    }
}
