/*
 * Lets an operator choose which input fields are required for three kinds of record: users,
 * visitors and terminals. Each kind has its own tab with a checkbox list and a save button.
 * InitControlText localizes the texts, rebuilds each list in a fixed row order, then calls
 * InitData to tick the rows whose entries in the shared SystemConfig.ServerConfig.NecessityField
 * arrays are marked required; list row i always corresponds to array entry i. Each save handler
 * checks that the first two rows are still ticked, copies the ticks back into the shared array,
 * then replaces that kind's rows in the iNecessityField table (type 0, 1 or 2) with one record per
 * required index. Hovering over a save button shows a hint in the bottom label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using dravalix.controls;
using dravalix.common;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;


namespace dravalix.presentation.view.setting
{
    public partial class ucSetNecessityField : UserControl, IBasicStyle
    {
        public ucSetNecessityField()
        {
            // Builds the controls with the designer's placeholder texts only. The three lists stay
            // empty until InitControlText runs, and InitData indexes into their rows, so
            // InitControlText must run before any selection is loaded or saved.
            this.InitializeComponent();
        }

        /// <summary>
        /// Replaces the designer texts with localized strings, then rebuilds all three lists from
        /// scratch and ends by loading the stored selections. Calling it again clears the lists and
        /// reloads them from the in-memory config, so any unsaved ticks are lost.
        /// </summary>
        public void InitControlText()
        {
            // After this runs, the '#'-prefixed designer captions for tabs, columns, guides and
            // buttons are no longer visible.
            this.tab_user.Text = MultiLanguage.GetText(MultiLanUnique.msg_config_nfUser);
            this.tab_visitor.Text = MultiLanguage.GetText(MultiLanUnique.msg_config_nfVisitor);
            this.tab_terminal.Text = MultiLanguage.GetText(MultiLanUnique.msg_config_nfTerminal);
            // The three lists share the same column captions, so each caption key is applied once
            // per list.
            this.col_check1.Text = MultiLanguage.GetText(MultiLanUnique.msg_config_nfCheck);
            this.col_content1.Text = MultiLanguage.GetText(MultiLanUnique.msg_config_nfContent);
            this.col_remark1.Text = MultiLanguage.GetText(MultiLanUnique.msg_config_nfRemark);
            this.col_check2.Text = MultiLanguage.GetText(MultiLanUnique.msg_config_nfCheck);
            this.col_content2.Text = MultiLanguage.GetText(MultiLanUnique.msg_config_nfContent);
            this.col_remark2.Text = MultiLanguage.GetText(MultiLanUnique.msg_config_nfRemark);
            this.col_check3.Text = MultiLanguage.GetText(MultiLanUnique.msg_config_nfCheck);
            this.col_content3.Text = MultiLanguage.GetText(MultiLanUnique.msg_config_nfContent);
            this.col_remark3.Text = MultiLanguage.GetText(MultiLanUnique.msg_config_nfRemark);
            this.lblMsg1.Text = MultiLanguage.GetText(MultiLanUnique.msg_config_nfGuide);
            this.lblMsg2.Text = MultiLanguage.GetText(MultiLanUnique.msg_config_nfGuide);
            this.lblMsg3.Text = MultiLanguage.GetText(MultiLanUnique.msg_config_nfGuide);
            this.btnApplyUser.Text = MultiLanguage.GetText(MultiLanUnique.msg_save);
            this.btnApplyVisitor.Text = MultiLanguage.GetText(MultiLanUnique.msg_save);
            this.btnApplyTerminal.Text = MultiLanguage.GetText(MultiLanUnique.msg_save);

            // Each row has an empty first cell under the checkbox column, then two subitems: the
            // field name and a remark. A row's position is its index in the Employee config array
            // and the L_Index stored in the database, so rows cannot be reordered, inserted or
            // removed without matching changes there.
            this.lsvUser.Items.Clear();
            ListViewItem lvItem = new ListViewItem();
            // Rows 0 and 1 start ticked and carry the compulsory remark; the save handler refuses
            // to save unless both stay ticked.
            lvItem.Checked = true;
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_empCardNO));
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_compulsory));
            this.lsvUser.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.Checked = true;
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_empName));
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_compulsory));
            this.lsvUser.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_empNO));
            // The literal "Unique" is display text only; nothing in this control checks for
            // uniqueness.
            lvItem.SubItems.Add("Unique");
            this.lsvUser.Items.Add(lvItem);
            // This row and the ones after it start unticked with an empty remark; InitData ticks
            // those that the config marks as required. The user list ends up with 14 rows.
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_empGrade));
            lvItem.SubItems.Add("");
            this.lsvUser.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_empClass));
            lvItem.SubItems.Add("");
            this.lsvUser.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_empPosi));
            lvItem.SubItems.Add("");
            this.lsvUser.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_empHireDate));
            lvItem.SubItems.Add("");
            this.lsvUser.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_empDescription));
            lvItem.SubItems.Add("");
            this.lsvUser.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_empRegDate));
            lvItem.SubItems.Add("");
            this.lsvUser.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_empStatus));
            lvItem.SubItems.Add("");
            this.lsvUser.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_empHomeAddr));
            lvItem.SubItems.Add("");
            this.lsvUser.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_empCellphone));
            lvItem.SubItems.Add("");
            this.lsvUser.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_empEmail));
            lvItem.SubItems.Add("");
            this.lsvUser.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_empTelephone));
            lvItem.SubItems.Add("");
            this.lsvUser.Items.Add(lvItem);
            
            // The visitor list uses the same layout: card number and name are the two fixed rows
            // at indices 0 and 1. Its 13 rows map in order to the Visitor config array and to
            // L_Type 1 records.
            this.lsvVisitor.Items.Clear();
            lvItem = new ListViewItem();
            lvItem.Checked = true;
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_empCardNO));
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_compulsory));
            this.lsvVisitor.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.Checked = true;
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_empName));
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_compulsory));
            this.lsvVisitor.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_empCompany));
            // Like the user list, the third row shows "Unique" as plain remark text.
            lvItem.SubItems.Add("Unique");
            this.lsvVisitor.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_userSuite));
            lvItem.SubItems.Add("");
            this.lsvVisitor.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_purpose));
            lvItem.SubItems.Add("");
            this.lsvVisitor.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_empCellphone));
            lvItem.SubItems.Add("");
            this.lsvVisitor.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_empEmail));
            lvItem.SubItems.Add("");
            this.lsvVisitor.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_empTelephone));
            lvItem.SubItems.Add("");
            this.lsvVisitor.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_visitorDate));
            lvItem.SubItems.Add("");
            this.lsvVisitor.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_visitorHostID));
            lvItem.SubItems.Add("");
            this.lsvVisitor.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_visitorHostName));
            lvItem.SubItems.Add("");
            this.lsvVisitor.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_visitorVtID));
            lvItem.SubItems.Add("");
            this.lsvVisitor.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_empDescription));
            lvItem.SubItems.Add("");
            this.lsvVisitor.Items.Add(lvItem);

            // The terminal list again starts with the two fixed rows. Its 7 rows map in order to
            // the Terminal config array and to L_Type 2 records.
            this.lsvTerminal.Items.Clear();
            lvItem = new ListViewItem();
            lvItem.Checked = true;
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_empCardNO));
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_compulsory));
            this.lsvTerminal.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.Checked = true;
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_empName));
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_compulsory));
            this.lsvTerminal.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_empGrade));
            lvItem.SubItems.Add("");
            this.lsvTerminal.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_sensorName));
            lvItem.SubItems.Add("");
            this.lsvTerminal.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_primaryIP));
            lvItem.SubItems.Add("");
            this.lsvTerminal.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_secondaryIP));
            lvItem.SubItems.Add("");
            this.lsvTerminal.Items.Add(lvItem);
            lvItem = new ListViewItem();
            lvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.msg_devDescription));
            lvItem.SubItems.Add("");
            this.lsvTerminal.Items.Add(lvItem);

            // Runs only after all three lists are rebuilt, because InitData sets Checked on rows
            // that must already exist.
            this.InitData();

        }
        public void InitFont(Font font) { this.Font = font; }

        /// <summary>
        /// Copies the shared NecessityField flags into the checkboxes. It only ever sets Checked to
        /// true, never false, so it relies on the lists having just been rebuilt with only rows 0
        /// and 1 ticked; called on its own, it cannot clear a tick. Each nfCnt count must not
        /// exceed the number of rows built for that list (14 user, 13 visitor, 7 terminal), because
        /// Items[i] is indexed directly.
        /// </summary>
        public void InitData()
        {
            // Example: if Employee[3].Necessify is true, row 3 (the grade row) gets ticked.
            for (int i = 0; i < SystemConfig.ServerConfig.NecessityField.nfCntEmploye; i++)
            {
                
                if (SystemConfig.ServerConfig.NecessityField.Employee[i].Necessify)
                {
                    this.lsvUser.Items[i].Checked = true;
                }
            }

            // Visitor flags map to visitor rows by the same index; for example, Visitor[2] ticks
            // the company row.
            for (int i = 0; i < SystemConfig.ServerConfig.NecessityField.nfCntVisitor; i++)
            {
                if (SystemConfig.ServerConfig.NecessityField.Visitor[i].Necessify)
                {
                    this.lsvVisitor.Items[i].Checked = true;
                }
            }

            // Terminal flags map the same way; for example, Terminal[4] ticks the primary IP row.
            for (int i = 0; i < SystemConfig.ServerConfig.NecessityField.nfCntTerminal; i++)
            {
                if (SystemConfig.ServerConfig.NecessityField.Terminal[i].Necessify)
                {
                    this.lsvTerminal.Items[i].Checked = true;
                }
            }
        }
        public void Destroy(){}

        /// <summary>
        /// Saves the user tab in three phases: check the ticks and copy them into the Employee
        /// config array, delete every L_Type 0 row from iNecessityField, then insert one record per
        /// required index. The in-memory array is updated before the database is touched, so after
        /// a failed delete it already holds the new ticks while the table still holds the old rows.
        /// </summary>
        private void btnApplyUser_Click(object sender, EventArgs e)
        {   
            int i = 0;

            // This loop is bounded by the list's row count, so the Employee array needs at least
            // as many entries as the list has rows.
            for (i = 0; i < this.lsvUser.Items.Count; i++)
            {
                // Rows 0 and 1 are mandatory. An unticked one ends the save before any later row
                // is copied; the only config change that can come before that return is
                // Employee[0] being set to true.
                if (i < 2)
                {
                    if (!this.lsvUser.Items[i].Checked)
                    {
                        // Scrolls the unticked row into view so the user can see which box to tick
                        // while the message is shown.
                        this.lsvUser.EnsureVisible(i);
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.msg_config_nfCheck_Msg));
                        return;
                    }
                    else
                    {
                        SystemConfig.ServerConfig.NecessityField.Employee[i].Necessify = true;
                    }
                }
                else
                {
                    // Optional rows copy the tick state both ways, so unticking a row clears its
                    // required flag.
                    if (this.lsvUser.Items[i].Checked)
                    {
                        SystemConfig.ServerConfig.NecessityField.Employee[i].Necessify = true;
                    }
                    else
                    {
                        SystemConfig.ServerConfig.NecessityField.Employee[i].Necessify = false;
                    }
                }
            }
            // Deleting first and then inserting replaces this kind's whole set. L_Type 0 marks
            // user fields, 1 visitor and 2 terminal, matching the type written below.
            string strQuery = "delete from iNecessityField where L_Type = 0";
            byte bResult = SocketManager.UDBClient.dbExecuteQuery(strQuery);
            // Only RSP_ERROR is treated as failure; any other response byte lets the save
            // continue.
            if (bResult == (byte)UDBClient.DefRsp.RSP_ERROR)
            {
                MessageBoxEx.Show("Fail to delete Necessitry Field.!!!");
                return;
            }

            // This loop is bounded by nfCntEmploye rather than the list's row count, and only
            // flags set to true produce records. Example: with rows 0, 1 and 5 ticked, three
            // records are written with (L_Type, L_Index) of (0,0), (0,1) and (0,5).
            for (i = 0; i < SystemConfig.ServerConfig.NecessityField.nfCntEmploye; i++)
            {
                if (SystemConfig.ServerConfig.NecessityField.Employee[i].Necessify)
                {
                    int type = 0;
                    // Each column is given as four values: name, column type, value and size in
                    // bytes. The 2 passed to dbRecordWrite matches the two columns listed here.
                    object[] objValues = new object[]
                    { "L_Type", UDBClient.DefColType.COL_LONG, type, sizeof(int),
                      "L_Index", UDBClient.DefColType.COL_LONG, i, sizeof(int)
                    };

                    bResult = SocketManager.UDBClient.dbRecordWrite("iNecessityField", 2, objValues);
                    if (bResult == (byte)UDBClient.DefRsp.RSP_ERROR)
                    {
                        // A failed write shows a message, but the loop goes on to the next index
                        // and the completion message below still appears.
                        MessageBoxEx.Show("Fail to save Necessitry Field.!!!");
                    }
                }
            }

            MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.msg_config_nfSaveComplete));
            return;
        }

        /// <summary>
        /// Same three-phase save as the user tab, applied to the Visitor config array and to L_Type
        /// 1 records.
        /// </summary>
        private void btnApplyVisitor_Click(object sender, EventArgs e)
        {
            int i = 0;

            for (i = 0; i < this.lsvVisitor.Items.Count; i++)
            {
                // As for users, visitor rows 0 and 1 (card number and name) must stay ticked
                // before anything is saved.
                if (i < 2)
                {
                    if (!this.lsvVisitor.Items[i].Checked)
                    {
                        this.lsvVisitor.EnsureVisible(i);
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.msg_config_nfCheck_Msg));
                        return;
                    }
                    else
                    {
                        SystemConfig.ServerConfig.NecessityField.Visitor[i].Necessify = true;
                    }
                }
                else
                {
                    if (this.lsvVisitor.Items[i].Checked)
                    {
                        SystemConfig.ServerConfig.NecessityField.Visitor[i].Necessify = true;
                    }
                    else
                    {
                        SystemConfig.ServerConfig.NecessityField.Visitor[i].Necessify = false;
                    }
                }
            }

            // Removes only the visitor rows; user and terminal rows in the same table are left as
            // they are.
            string strQuery = "delete from iNecessityField where L_Type = 1";
            byte bResult = SocketManager.UDBClient.dbExecuteQuery(strQuery);
            if (bResult == (byte)UDBClient.DefRsp.RSP_ERROR)
            {
                MessageBoxEx.Show("Fail to delete Necessitry Field.!!!");
                return;
            }

            // Example: with visitor rows 0, 1 and 9 ticked, records (1,0), (1,1) and (1,9) are
            // written.
            for (i = 0; i < SystemConfig.ServerConfig.NecessityField.nfCntVisitor; i++)
            {
                if (SystemConfig.ServerConfig.NecessityField.Visitor[i].Necessify)
                {
                    int type = 1;
                    object[] objValues = new object[]
                    { "L_Type", UDBClient.DefColType.COL_LONG, type, sizeof(int),
                      "L_Index", UDBClient.DefColType.COL_LONG, i, sizeof(int)
                    };

                    bResult = SocketManager.UDBClient.dbRecordWrite("iNecessityField", 2, objValues);
                    if (bResult == (byte)UDBClient.DefRsp.RSP_ERROR)
                    {
                        MessageBoxEx.Show("Fail to save Necessitry Field.!!!");
                    }
                }
            }

            MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.msg_config_nfSaveComplete));
            return;
        }

        /// <summary>
        /// Same three-phase save for the Terminal config array and L_Type 2 records.
        /// </summary>
        private void btnApplyTerminal_Click(object sender, EventArgs e)
        {
            int i = 0;

            for (i = 0; i < this.lsvTerminal.Items.Count; i++)
            {
                if (i < 2)
                {
                    if (!this.lsvTerminal.Items[i].Checked)
                    {
                        this.lsvTerminal.EnsureVisible(i);
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.msg_config_nfCheck_Msg));
                        return;
                    }
                    else
                    {
                        SystemConfig.ServerConfig.NecessityField.Terminal[i].Necessify = true;
                    }
                }
                else
                {
                    if (this.lsvTerminal.Items[i].Checked)
                    {
                        SystemConfig.ServerConfig.NecessityField.Terminal[i].Necessify = true;
                    }
                    else
                    {
                        SystemConfig.ServerConfig.NecessityField.Terminal[i].Necessify = false;
                    }
                }
            }
            // Removes only the terminal rows; the other two kinds keep their stored rows.
            string strQuery = "delete from iNecessityField where L_Type = 2";
            byte bResult = SocketManager.UDBClient.dbExecuteQuery(strQuery);
            if (bResult == (byte)UDBClient.DefRsp.RSP_ERROR)
            {
                MessageBoxEx.Show("Fail to delete Necessitry Field.!!!");
                return;
            }

            // Example: with all seven terminal rows ticked and nfCntTerminal equal to 7, records
            // (2,0) through (2,6) are written.
            for (i = 0; i < SystemConfig.ServerConfig.NecessityField.nfCntTerminal; i++)
            {
                if (SystemConfig.ServerConfig.NecessityField.Terminal[i].Necessify)
                {
                    int type = 2;
                    object[] objValues = new object[]
                    { "L_Type", UDBClient.DefColType.COL_LONG, type, sizeof(int),
                      "L_Index", UDBClient.DefColType.COL_LONG, i, sizeof(int)
                    };

                    bResult = SocketManager.UDBClient.dbRecordWrite("iNecessityField", 2, objValues);
                    if (bResult == (byte)UDBClient.DefRsp.RSP_ERROR)
                    {
                        MessageBoxEx.Show("Fail to save Necessitry Field.!!!");
                    }
                }
            }

            MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.msg_config_nfSaveComplete));
            return;
        }

        /// <summary>
        /// The hover hint in the bottom label names the kind of record this button saves. The text
        /// stays until another button's hint replaces it, since nothing clears it when the pointer
        /// leaves.
        /// </summary>
        private void btnApplyUser_MouseEnter(object sender, EventArgs e)
        {
            this.lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.msg_config_nfSaveUser_Msg);
        }

        /// <summary>
        /// Shows the visitor save hint in the shared bottom label.
        /// </summary>
        private void btnApplyVisitor_MouseEnter(object sender, EventArgs e)
        {
            this.lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.msg_config_nfSaveVisitor_Msg);
        }

        /// <summary>
        /// Shows the terminal save hint in the shared bottom label.
        /// </summary>
        private void btnApplyTerminal_MouseEnter(object sender, EventArgs e)
        {
            this.lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.msg_config_nfSaveTerminal_Msg);
        }
    }
}
