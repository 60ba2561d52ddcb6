/*
 * Maintains the anti-passback zone codes shown in a list view and stored in the cPassback table,
 * which is reached through SocketManager.UDBClient. Add, modify and delete each validate the input
 * first and then send one database request. Only when that request returns RSP_OK does the handler
 * update the list row and the in-memory SystemConfig.AntiPassbackInfo, write an audit log entry
 * and broadcast the change to other clients. The list view is the lookup for existing codes,
 * because each row's Name is its code. Selecting a row copies its values back into the input boxes
 * so they can be edited.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using dravalix.common;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;


namespace dravalix.presentation.view.menu
{
    public partial class RegAntipassbackFm : BasicStyle3Fm
    {
        /// <summary>
        /// InitializeComponent must run first because RefreshData fills lsvData, which is created
        /// there.
        /// </summary>
        public RegAntipassbackFm() : base()
        {
            InitializeComponent();
            RefreshData();
        }

        #region ----- Function -----
        /// <summary>
        /// Replaces the designer's placeholder texts with localized strings; the code and name
        /// labels and their column headers share the same text keys.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();
            this.Text = MultiLanguage.GetText(MultiLanUnique.L_ANTIPASVK_BACK);
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.L_ENG_MENU_ANTIPASVK_BACK_MESSAGE);

            this.lblCode.Text = MultiLanguage.GetText(MultiLanUnique.L_REG_CODE);
            this.lblName.Text = MultiLanguage.GetText(MultiLanUnique.L_REG_NAME);
            this.chkZoneOut.Text = MultiLanguage.GetText(MultiLanUnique.L_REG_OUT_ZONE);

            this.btnRegist.Text = MultiLanguage.GetText(MultiLanUnique.L_REG5);
            this.btnModify.Text = MultiLanguage.GetText(MultiLanUnique.L_REG6);
            this.btnDelete.Text = MultiLanguage.GetText(MultiLanUnique.L_REG7);
            this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.L_REG8);

            this.col_code.Text = MultiLanguage.GetText(MultiLanUnique.L_REG_CODE);
            this.col_name.Text = MultiLanguage.GetText(MultiLanUnique.L_REG_NAME);
            this.col_out.Text = MultiLanguage.GetText(MultiLanUnique.L_REG_OUT_ZONE);
        }

        public override void InitFont()
        {
            base.InitFont();
        }
        #endregion

        /// <summary>
        /// Appends one row per cached code without clearing the list, so a second call would add
        /// duplicate rows. Row Name is set to the code so that ContainsKey and IndexOfKey in the
        /// button handlers can find it.
        /// </summary>
        private void RefreshData()
        {
            ListViewItem li;

            foreach (CodeName cn in SystemConfig.AntiPassbackInfo.GetCodeNames())
            {
                // The reserved "****" code is never listed, and the handlers refuse to act on it.
                if (cn.Code == "****")
                    continue;

                li = new ListViewItem(cn.Code);
                li.SubItems.Add(cn.Name);
                // ExInfo is compared by its string form: 1 gives "Yes" and anything else an empty
                // cell; lsvData_SelectedIndexChanged reads this "Yes" back into the checkbox.
                li.SubItems.Add( (cn.ExInfo.ToString() == "1") ? "Yes" : "" );
                li.Name = cn.Code;
                lsvData.Items.Add(li);
            }
        }

        #region ----- Button Click -----
        /// <summary>
        /// Duplicate codes are caught against the rows in the list view, not by querying the table.
        /// </summary>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            if (!CheckCodeAndName())
                return;

            if (lsvData.Items.ContainsKey(txtCode.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.W_ALREADY_EXIST_GROUP_CODE));
                return;
            }

            // Writes three columns; the zone flag goes as a 4-byte long holding 1 or 0, and the
            // text lengths come from Common.GetLength.
            byte db_ret = SocketManager.UDBClient.dbRecordWrite("cPassback", 3,
                "c_code", UDBClient.DefColType.COL_CHAR, txtCode.Text, Common.GetLength(txtCode.Text),
                "c_name", UDBClient.DefColType.COL_VCHAR, txtName.Text, Common.GetLength(txtName.Text),
                "L_ZoneOut", UDBClient.DefColType.COL_LONG, (chkZoneOut.Checked ? 1 : 0), 4
                );

            // The list, cache, audit log and broadcast are all skipped on failure, so they stay
            // consistent with the table.
            if (db_ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
            {
                ListViewItem li = new ListViewItem(txtCode.Text);
                li.SubItems.Add(txtName.Text);
                li.SubItems.Add( chkZoneOut.Checked ? "Yes" : "");
                li.Name = txtCode.Text;
                lsvData.Items.Add(li);

                SystemConfig.AntiPassbackInfo.Add(txtCode.Text, txtName.Text, (chkZoneOut.Checked ? 1 : 0));

                DBFunction df = new DBFunction();
                df.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_MANAGEMENT, LOG.DETAIL_ANTIPASSBACK, LOG.PROC_INSERT, txtCode.Text, "");

                SocketFunction sf = new SocketFunction();
                sf.BroadcastClientModify(JOB.JOB_ANTIPASSBACK, JOB.ADD, txtCode.Text, default(CHANGED_USERDATA_PROPERTY_1), default(CHANGED_USERDATA_PROPERTY_2));
            }
            else
                MessageBoxEx.Show("[W:cPassback] Fail to Regist Antipassback");
        }

        /// <summary>
        /// The code identifies the row and cannot be changed here; only the name and zone flag are
        /// updated.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (!CheckCodeAndName())
                return;

            int index = lsvData.Items.IndexOfKey(txtCode.Text);
            if (index < 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.NO_ALREADY_EXIST_GROUP_CODE));
                return;
            }

            if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_L_REG_WANT_MODIFY_AP), "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;

            // Single quotes are doubled so that the code stays one SQL string literal, e.g. a'b
            // becomes 'a''b'.
            string strWhere = string.Format("where c_code = '{0}'", txtCode.Text.Replace("'", "''"));
            byte db_ret = SocketManager.UDBClient.dbRecordUpdate("cPassback", 2, strWhere,
                "c_name", UDBClient.DefColType.COL_VCHAR, txtName.Text, Common.GetLength(txtName.Text),
                "L_ZoneOut", UDBClient.DefColType.COL_LONG, (chkZoneOut.Checked ? 1 : 0), 4
                );

            if (db_ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
            {
                CodeName cn = new CodeName();
                cn.Code = txtCode.Text;
                // The chained assignment sets both the list cell and the CodeName sent to the
                // cache update.
                lsvData.Items[index].SubItems[1].Text = cn.Name = txtName.Text;
                lsvData.Items[index].SubItems[2].Text = chkZoneOut.Checked ? "Yes" : "";
                cn.ExInfo = chkZoneOut.Checked?1:0;
                SystemConfig.AntiPassbackInfo.Update(cn);

                DBFunction df = new DBFunction();
                df.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_MANAGEMENT, LOG.DETAIL_ANTIPASSBACK, LOG.PROC_MODIFY, txtCode.Text, "");

                SocketFunction sf = new SocketFunction();
                sf.BroadcastClientModify(JOB.JOB_ANTIPASSBACK, JOB.MODIFY, txtCode.Text, default(CHANGED_USERDATA_PROPERTY_1), default(CHANGED_USERDATA_PROPERTY_2));
            }
            else
                MessageBoxEx.Show("[U:cPassback] Fail to Modify Antipassback");
        }

        /// <summary>
        /// Skips CheckCodeAndName, so a row can be deleted while the name box is empty; it checks
        /// only the reserved code and the code format.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (txtCode.Text == "****")
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.L_ENG_IDG_INFO7));
                return;
            }

            if (Common.IsRightCode(txtCode.Text, 4) == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.W_REG_INPUT_FOUR_DIGIT_CODE));
                return;
            }

            int index = lsvData.Items.IndexOfKey(txtCode.Text);
            if (index < 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.NO_ALREADY_EXIST_GROUP_CODE));
                return;
            }

            if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_L_REG_WANT_DELETE_AP), "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;

            // Uses the same quote-doubled WHERE clause as the modify handler.
            string strWhere = string.Format("where c_code = '{0}'", txtCode.Text.Replace("'", "''"));
            byte db_ret = SocketManager.UDBClient.dbRecordDelete("cPassback", strWhere);

            if (db_ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
            {
                // index was found before the confirmation dialog and is used to remove the
                // matching row.
                lsvData.Items.RemoveAt(index);
                SystemConfig.AntiPassbackInfo.Remove(txtCode.Text);

                DBFunction df = new DBFunction();
                df.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_MANAGEMENT, LOG.DETAIL_ANTIPASSBACK, LOG.PROC_DELETE, txtCode.Text, "");

                SocketFunction sf = new SocketFunction();
                sf.BroadcastClientModify(JOB.JOB_ANTIPASSBACK, JOB.DELETE, txtCode.Text, default(CHANGED_USERDATA_PROPERTY_1), default(CHANGED_USERDATA_PROPERTY_2));
            }
            else
                MessageBoxEx.Show("[D:cPassback] Fail to Delete Antipassback");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure: the reserved code, then an
        /// exact length of 4 plus Common.IsRightCode, then a non-empty name. Focus moves to the box
        /// at fault. For example, "12" fails the length test, and a valid code with an empty name
        /// fails on the name.
        /// </summary>
        private bool CheckCodeAndName()
        {
            if (txtCode.Text == "****")
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.L_ENG_IDG_INFO7));
                txtCode.Focus();
                return false;
            }

            // Any length other than 4 gets the same four-digit warning as a code that IsRightCode
            // rejects.
            if (txtCode.Text.Length == 4)
            {
                if (Common.IsRightCode(txtCode.Text, txtCode.Text.Length) == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.W_REG_INPUT_FOUR_DIGIT_CODE));
                    txtCode.Focus();
                    return false;
                }
            }
            else
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.W_REG_INPUT_FOUR_DIGIT_CODE));
                txtCode.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txtName.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.W_REG_INPUT_NAME));
                txtName.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// The event also fires when the selection is cleared, which leaves SelectedItems empty, so
        /// the handler returns without touching the inputs.
        /// </summary>
        private void lsvData_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lsvData.SelectedItems.Count <= 0)
                return;

            txtCode.Text = lsvData.SelectedItems[0].SubItems[0].Text;
            txtName.Text = lsvData.SelectedItems[0].SubItems[1].Text;
            // The checkbox is ticked only when the cell holds exactly "Yes", the text written by
            // RefreshData and the add and modify handlers.
            chkZoneOut.Checked = (lsvData.SelectedItems[0].SubItems[2].Text == "Yes")?true:false;
        }
    }
}
