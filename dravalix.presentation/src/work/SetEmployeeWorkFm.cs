/*
 * Lets an operator assign one work code to many employees at once. On construction the form fills
 * a drop-down with work codes and a checked list with each user returned by the user store, every
 * row showing that employee's current work code. Pressing set writes the chosen code for each
 * checked row to the employee table, then updates the local employee cache, writes an audit entry,
 * raises onUpdate and broadcasts the change to other clients, before marking the row as done.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.work
{
    public partial class SetEmployeeWorkFm : BasicStyle3Fm
    {
        LogManager log = new LogManager(LogType.Manager);

        #region event

        public delegate void UpdateDelegate(JOB info, int id);
        /// <summary>
        /// Raised once for each employee whose work code was saved, with JOB.MODIFY and that
        /// employee's uid, after the database and cache are already updated.
        /// </summary>
        public event UpdateDelegate onUpdate;

        #endregion
       
        public SetEmployeeWorkFm()
        {
            InitializeComponent();
            // Loading happens in the constructor, so both lists are filled before the form is
            // first shown.
            this.RefreshData("");
        }

        public override void InitControlText()
        {
            base.InitControlText();

            this.Text = MultiLanguage.GetText(MultiLanUnique.SETUP_BATCH_EMP_WORK);
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.INFO_MSG_BATCH_EMP_WORK);

            btnSet.Text = MultiLanguage.GetText(MultiLanUnique.SET);
            btnClose.Text = MultiLanguage.GetText(MultiLanUnique.CLOSE);
            lblSetWork.Text = MultiLanguage.GetText(MultiLanUnique.WORK_SET);
            col_check.Text = MultiLanguage.GetText(MultiLanUnique.HEAD_SELECT);
            col_id.Text = MultiLanguage.GetText(MultiLanUnique.HEAD_ID);
            col_name.Text = MultiLanguage.GetText(MultiLanUnique.HEAD_NAME);
            col_unique.Text = MultiLanguage.GetText(MultiLanUnique.HEAD_UNIQUE);
            col_wCode.Text = MultiLanguage.GetText(MultiLanUnique.HEAD_WORK);
        }

        public override void InitFont()
        {
            base.InitFont();

            this.Font = base.Font;

            btnSet.Font = this.Font;
            btnClose.Font = this.Font;
        }

        private void RefreshData(string code)
        {
            foreach (CodeName workInfo in SystemConfig.WorkTypeInfo.GetCodeNames())
            {
                // The entry with code "****" is left out of the choice list, so it can never be
                // applied from here.
                if (workInfo.Code == "****") continue;
                cbbSetWork.Items.Add(Common.GetCodeNameString(workInfo));
            }

            lsvData.Items.Clear();

            Employee employee;
            ListViewItem item;
            //User DB에서 정보를 읽어냄
            foreach (User appInfo in SystemConfig.UserInfo.GetUsers(0, 1, 0))
            {
                employee = SystemConfig.EmployeeInfo.GetEmployee(appInfo.ID);

                item = new ListViewItem();
                // Every row starts checked, so pressing set without changes applies the code to
                // all listed users.
                item.Checked = true;
                // The ID is zero-padded to the configured digit count, e.g. 42 with a count of 6
                // shows as 000042; btnSet_Click parses this text back to 42.
                item.SubItems.Add(appInfo.ID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
                item.SubItems.Add(appInfo.Name);
                item.SubItems.Add(appInfo.Unique);
                item.SubItems.Add(Common.GetCodeNameString(SystemConfig.WorkTypeInfo.GetCodeName(employee.Work)));

                lsvData.Items.Add(item);
            }
        }
        private void btnSet_Click(object sender, EventArgs e)
        {
            // Both checks run before any write, so an empty choice or an empty selection changes
            // nothing.
            if (cbbSetWork.SelectedIndex < 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ERR_NO_SEL_DATA));
                return;
            }

            if (lsvData.CheckedItems.Count == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.WARN_BATCH_EMP_WORK));
                return;
            }

            string condition;

            string code = Common.GetCode(cbbSetWork.Text);

            // Rows are handled in list order; the first failed database update logs and returns,
            // leaving earlier rows saved and unchecked, later rows still checked, and no success
            // message shown.
            for (int rCnt = 0; rCnt < lsvData.Items.Count; rCnt++)
            {
                if (lsvData.Items[rCnt].Checked)
                {
                    // Subitem 1 is the ID column, since subitem 0 is the row's own text under the
                    // check column.
                    int uid = Convert.ToInt32(lsvData.Items[rCnt].SubItems[1].Text);
                    condition = string.Format("where L_UID = {0}", uid);

                    // The code before " : " is stored, e.g. "A001 : Day" saves "A001".
                    byte ret = SocketManager.UDBClient.dbRecordUpdate("tEmploye", 1, condition,
                                                                "C_Work", UDBClient.DefColType.COL_CHAR, code, Common.GetLength(code));
                    if (ret != (byte)UDBClient.DefRsp.RSP_OK)
                    {
                        log.Error("[U:tEmploye] Fail to Update Work Code.!!!");
                        return;
                    }

                    // The cache is updated only after the database reports success, keeping the
                    // two in step.
                    SystemConfig.EmployeeInfo.Update(uid, 5, code);

                    DBFunction dbFunc = new DBFunction();
                    dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_EMPLOYEE, LOG.DETAIL_APPLY_SCHEDULE, LOG.PROC_MODIFY, uid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), cbbSetWork.Text);

                    if (onUpdate != null)
                        onUpdate(JOB.MODIFY, uid);

                    SocketFunction socketFunc = new SocketFunction();
                    socketFunc.BroadcastClientModify(JOB.JOB_USER, JOB.MODIFY, uid, default(CHANGED_USERDATA_PROPERTY_1), default(CHANGED_USERDATA_PROPERTY_2));

                    // The row shows the chosen code and is unchecked, so pressing set again does
                    // not resend rows already saved.
                    lsvData.Items[rCnt].SubItems[4].Text = cbbSetWork.Text;
                    lsvData.Items[rCnt].Checked = false;

                }
                // Runs for every row, checked or not, so the list ends scrolled to its last row.
                lsvData.Items[rCnt].EnsureVisible();
                lsvData.Items[rCnt].Focused = true;
            }
            MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.INFO_SAVE_SUCCESS), "", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
