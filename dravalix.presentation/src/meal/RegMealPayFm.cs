/*
 * Shows and saves per-menu meal prices for five meal types, each stored as one row of iMealPay
 * keyed by L_MealType 0 to 4, with four price columns L_Menu1 to L_Menu4. The constructor loads
 * the existing rows into a five-by-four grid of text boxes through RefreshData. A check box on
 * each row locks columns 2 to 4 to the value in column 1, and the column-1 TextChanged handlers
 * keep them in step while it stays checked. The set button calls SetPay, which updates or inserts
 * each row and records any failed write in m_bPayFailed; btnSet_Click checks that flag before
 * closing the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using dravalix.common;
using dravalix.datamodel;
using dravalix.presentation.Properties;
using dravalix.socket;
using dravalix.socket.client;
using System.Xml.Serialization;
using dravalix.controls;


namespace dravalix.presentation.view.meal
{
    public partial class RegMealPayFm : BasicStyle3Fm
    {
        /**********************************************************
         * constructor
         * constructor
         **********************************************************/
        #region constructor
        public RegMealPayFm()
        {
            // InitializeComponent must run before RefreshData, because RefreshData writes into the
            // text boxes it creates. While loading, every check box is still unchecked, so the
            // column-1 TextChanged handlers copy nothing into the other columns.
            InitializeComponent();

            RefreshData();
        }
        #endregion

        //190731 운영자 권한이 아래 기능 설정 부분 보이도록 수정
        public void ShowButton()
        {
            btnSet.Visible = true;
        }


        #region InitControlText
        /// <summary>
        /// Replaces the designer's placeholder texts, such as those starting with #, with texts
        /// looked up through MultiLanguage. The row labels use ML_LABEL plus an offset; note that
        /// the late-snack row takes offset 105 and the snack row takes 104.
        /// </summary>
        public override void InitControlText()
        {
            this.Text                      = MultiLanguage.GetText(MultiLanUnique.ML_INIT_MEALPAY); // 13569
            BasicStyleMessage              = MultiLanguage.GetText(MultiLanUnique.ML_INIT_MEALPAY_MGS); // 13699

            this.lblBreakfast.Text         = MultiLanguage.GetText(MultiLanUnique.ML_LABEL + 101);
            this.lblLunch.Text             = MultiLanguage.GetText(MultiLanUnique.ML_LABEL + 102);
            this.lblDinner.Text            = MultiLanguage.GetText(MultiLanUnique.ML_LABEL + 103);
            this.lblLateSnack.Text         = MultiLanguage.GetText(MultiLanUnique.ML_LABEL + 105);
            this.lblSnack.Text             = MultiLanguage.GetText(MultiLanUnique.ML_LABEL + 104);

            this.btnSet.ButtonText         = MultiLanguage.GetText(MultiLanUnique.ML_BUTTON + 102);
            this.btnClose.ButtonText       = MultiLanguage.GetText(MultiLanUnique.ML_BUTTON + 105);
            this.lblSinglePay.Text         = MultiLanguage.GetText(MultiLanUnique.ML_LABEL + 108);
            this.lblMenu1.Text = MultiLanguage.GetText(MultiLanUnique.ML_STRING + 157);
            this.lblMenu2.Text = MultiLanguage.GetText(MultiLanUnique.ML_STRING + 158);
            this.lblMenu3.Text = MultiLanguage.GetText(MultiLanUnique.ML_STRING + 159);
            this.lblMenu4.Text = MultiLanguage.GetText(MultiLanUnique.ML_STRING + 160);
        }

        #endregion


        #region InitFont
        /// <summary>
        /// The two buttons are PictureBoxEx controls, so they get the form's Font here explicitly.
        /// This runs after base.InitFont, so they take the Font as it stands once the base step has
        /// finished.
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();
            btnSet.Font = Font;
            btnClose.Font = Font;

             
        } 
        #endregion

        
        #region RefreshData
        public void RefreshData()
        {
            string strQuery;
            // Each byte[4] is a column buffer: the rest of the method reads the current row's
            // 32-bit value back out of it with BitConverter after every successful dbFetchGet. The
            // extra buffer is shared by all five column specs.
            byte[] index1 = new byte[4];
            byte[] head1 = new byte[4], head2 = new byte[4], head3 = new byte[4], head4 = new byte[4];
            byte[] extra = new byte[4];
            byte retCode;

            // Ordering by L_MealType only fixes the order in which rows arrive. The switch below
            // does not depend on that order, since each row selects its own text boxes by meal
            // type.
            strQuery = "order by L_MealType";
            try
            {
                // The count 5 matches the five column specs that follow, each given as column
                // name, type, buffer, buffer length and extra buffer.
                retCode = SocketManager.UDBClient.dbFetchRead("iMealPay", 5, strQuery,
                    "L_MealType", UDBClient.DefColType.COL_LONG, index1, index1.Length, extra,
                    "L_Menu1", UDBClient.DefColType.COL_LONG, head1, 4, extra,
                    "L_Menu2", UDBClient.DefColType.COL_LONG, head2, 4, extra,
                    "L_Menu3", UDBClient.DefColType.COL_LONG, head3, 4, extra,
                    "L_Menu4", UDBClient.DefColType.COL_LONG, head4, 4, extra);

                // If the read does not return Success, no text box is touched and the grid keeps
                // its empty designer text. The finally block still ends the fetch.
                if (retCode == ErrorCode.Success)
                {
                    while (SocketManager.UDBClient.dbFetchGet() == ErrorCode.Success)
                    {
                        int nMealType = BitConverter.ToInt32(index1, 0);
                        int nHead1 = BitConverter.ToInt32(head1, 0);
                        int nHead2 = BitConverter.ToInt32(head2, 0);
                        int nHead3 = BitConverter.ToInt32(head3, 0);
                        int nHead4 = BitConverter.ToInt32(head4, 0);
                        // L_MealType picks the row of text boxes: 0 breakfast, 1 lunch, 2 dinner,
                        // 3 late snack and 4 snack. A row whose type is outside 0 to 4 matches no
                        // case, so its values are read and then dropped.
                        switch (nMealType)
                        {
                            case 0:
                                this.txtBreakfast1.Text = nHead1.ToString();
                                this.txtBreakfast2.Text = nHead2.ToString();
                                this.txtBreakfast3.Text = nHead3.ToString();
                                this.txtBreakfast4.Text = nHead4.ToString();
                                break;
                            case 1:
                                this.txtLunch1.Text = nHead1.ToString();
                                this.txtLunch2.Text = nHead2.ToString();
                                this.txtLunch3.Text = nHead3.ToString();
                                this.txtLunch4.Text = nHead4.ToString();
                                break;
                            case 2:
                                this.txtDinner1.Text = nHead1.ToString();
                                this.txtDinner2.Text = nHead2.ToString();
                                this.txtDinner3.Text = nHead3.ToString();
                                this.txtDinner4.Text = nHead4.ToString();
                                break;
                            case 3:
                                this.txtLateSnack1.Text = nHead1.ToString();
                                this.txtLateSnack2.Text = nHead2.ToString();
                                this.txtLateSnack3.Text = nHead3.ToString();
                                this.txtLateSnack4.Text = nHead4.ToString();
                                break;
                            case 4:
                                this.txtSnack1.Text = nHead1.ToString();
                                this.txtSnack2.Text = nHead2.ToString();
                                this.txtSnack3.Text = nHead3.ToString();
                                this.txtSnack4.Text = nHead4.ToString();
                                break;
                        }

                        // Zeroes the four price buffers before the next row is fetched into them.
                        // The meal type buffer index1 is not cleared.
                        Array.Clear(head1, 0, head1.Length);
                        Array.Clear(head2, 0, head2.Length);
                        Array.Clear(head3, 0, head3.Length);
                        Array.Clear(head4, 0, head4.Length);

                    }
                }
            }
            finally
            {
                // Ending the fetch in finally closes it on every path, including a failed
                // dbFetchRead or an exception raised inside the loop.
                SocketManager.UDBClient.dbFetchEnd();
            }
        }
        #endregion

        /// <summary>
        /// Checking copies column 1 into columns 2 to 4 and disables them. Unchecking only
        /// re-enables them, so they keep the copied values until they are edited. Example: with
        /// column 1 at 3000, checking sets all four boxes to 3000 and leaves only column 1
        /// editable.
        /// </summary>
        private void chkBreakfast_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBreakfast.Checked)
            {
                txtBreakfast2.Text = txtBreakfast1.Text;
                txtBreakfast3.Text = txtBreakfast1.Text;
                txtBreakfast4.Text = txtBreakfast1.Text;

                txtBreakfast2.Enabled = false;
                txtBreakfast3.Enabled = false;
                txtBreakfast4.Enabled = false;
            }
            else
            {
                txtBreakfast2.Enabled = true;
                txtBreakfast3.Enabled = true;
                txtBreakfast4.Enabled = true;
            }
            
        }

        /// <summary>
        /// Same behaviour as the breakfast handler, applied to the lunch row.
        /// </summary>
        private void chkLunch_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLunch.Checked)
            {
                txtLunch2.Text = txtLunch1.Text;
                txtLunch3.Text = txtLunch1.Text;
                txtLunch4.Text = txtLunch1.Text;

                txtLunch2.Enabled = false;
                txtLunch3.Enabled = false;
                txtLunch4.Enabled = false;
            }
            else
            {
                txtLunch2.Enabled = true;
                txtLunch3.Enabled = true;
                txtLunch4.Enabled = true;
            }
        }

        private void chkDinner_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDinner.Checked)
            {
                txtDinner2.Text = txtDinner1.Text;
                txtDinner3.Text = txtDinner1.Text;
                txtDinner4.Text = txtDinner1.Text;

                txtDinner2.Enabled = false;
                txtDinner3.Enabled = false;
                txtDinner4.Enabled = false;
            }
            else
            {
                txtDinner2.Enabled = true;
                txtDinner3.Enabled = true;
                txtDinner4.Enabled = true;
            }
        }

        private void chkLateSnack_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLateSnack.Checked)
            {
                txtLateSnack2.Text = txtLateSnack1.Text;
                txtLateSnack3.Text = txtLateSnack1.Text;
                txtLateSnack4.Text = txtLateSnack1.Text;

                txtLateSnack2.Enabled = false;
                txtLateSnack3.Enabled = false;
                txtLateSnack4.Enabled = false;
            }
            else
            {
                txtLateSnack2.Enabled = true;
                txtLateSnack3.Enabled = true;
                txtLateSnack4.Enabled = true;
            }
        }

        /// <summary>
        /// Same behaviour as the breakfast handler, applied to the snack row, which is meal type 4.
        /// </summary>
        private void chkSnack_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSnack.Checked)
            {
                txtSnack2.Text = txtSnack1.Text;
                txtSnack3.Text = txtSnack1.Text;
                txtSnack4.Text = txtSnack1.Text;

                txtSnack2.Enabled = false;
                txtSnack3.Enabled = false;
                txtSnack4.Enabled = false;
            }
            else
            {
                txtSnack2.Enabled = true;
                txtSnack3.Enabled = true;
                txtSnack4.Enabled = true;
            }
        }

        #region SetChecked
        /// <summary>
        /// Turns box text into the literal number that goes into the SQL text, so only digits reach
        /// the statement. Empty or unparsable text becomes "0", and leading zeros are dropped.
        /// Examples: "" gives "0", "007" gives "7", "1500" gives "1500". Nine digits at most, as
        /// MaxLength allows, always fit in an int.
        /// </summary>
        private static string GetPayValue(string text)
        {
            int nPay;
            return int.TryParse(text, out nPay) ? nPay.ToString() : "0";
        }

        /// <summary>
        /// Reports whether the most recent SetPay had at least one failed write.
        /// </summary>
        private bool m_bPayFailed = false;

        public void SetPay()
        {
            string strSql;
            string strSet;
            string strWhere;

            byte retCode;

            int i;

            byte[] rdType = new byte[4];
            byte[] extra = new byte[4];

            // Reset on each call, so the flag never carries over from an earlier save.
            m_bPayFailed = false;
            // The loop counter doubles as L_MealType, with 0 to 4 matching the rows in
            // RefreshData's switch.
            for (i = 0; i < 5; i++)
            {

                strWhere = String.Format("WHERE L_MealType = {0} ", i);

                // This read only checks whether a row for this meal type exists, and the value
                // read into rdType is not used. Success leads to an UPDATE; any other return code
                // leads to an INSERT.
                retCode = SocketManager.UDBClient.dbRecordRead("iMealpay", 1, strWhere, "L_MealType",
                    UDBClient.DefColType.COL_LONG, rdType, 4, extra);

                if (retCode == ErrorCode.Success)
                {
                    strSql = "UPDATE iMealPay SET ";

                    switch (i)
                    {
                        case 0:
                            // Example for i = 1 with lunch texts "5000", "", "abc", "4000": the
                            // finished statement is UPDATE iMealPay SET L_Menu1=5000, L_Menu2=0,
                            // L_Menu3=0, L_Menu4=4000 WHERE L_MealType = 1.
                            strSet = String.Format(" L_Menu1={0}, L_Menu2={1}, L_Menu3={2}, L_Menu4={3} ",
                                GetPayValue(this.txtBreakfast1.Text), GetPayValue(this.txtBreakfast2.Text), GetPayValue(this.txtBreakfast3.Text), GetPayValue(this.txtBreakfast4.Text));
                            break;
                        case 1:
                            strSet = String.Format(" L_Menu1={0}, L_Menu2={1}, L_Menu3={2}, L_Menu4={3} ",
                                GetPayValue(this.txtLunch1.Text), GetPayValue(this.txtLunch2.Text), GetPayValue(this.txtLunch3.Text), GetPayValue(this.txtLunch4.Text));
                            break;
                        case 2:
                            strSet = String.Format(" L_Menu1={0}, L_Menu2={1}, L_Menu3={2}, L_Menu4={3} ",
                                GetPayValue(this.txtDinner1.Text), GetPayValue(this.txtDinner2.Text), GetPayValue(this.txtDinner3.Text), GetPayValue(this.txtDinner4.Text));
                            break;
                        case 3:
                            strSet = String.Format(" L_Menu1={0}, L_Menu2={1}, L_Menu3={2}, L_Menu4={3} ",
                                GetPayValue(this.txtLateSnack1.Text), GetPayValue(this.txtLateSnack2.Text), GetPayValue(this.txtLateSnack3.Text), GetPayValue(this.txtLateSnack4.Text));
                            break;
                        case 4:
                            strSet = String.Format(" L_Menu1={0}, L_Menu2={1}, L_Menu3={2}, L_Menu4={3} ",
                                GetPayValue(this.txtSnack1.Text), GetPayValue(this.txtSnack2.Text), GetPayValue(this.txtSnack3.Text), GetPayValue(this.txtSnack4.Text));
                            break;
                        default:
                            strSet = " ";
                            break;
                    }

                    strWhere = String.Format(" WHERE L_MealType = {0} ", i);
                    strSql = strSql + strSet + strWhere;

                }
                else
                {
                    // Example for i = 4 with snack texts "2000", "", "2000", "2000": the finished
                    // statement is INSERT INTO iMealPay (L_MealType, L_Menu1, L_Menu2, L_Menu3,
                    // L_Menu4) Values ( 4, 2000, 0, 2000, 2000 ).
                    strSql = "INSERT INTO iMealPay (L_MealType, L_Menu1, L_Menu2, L_Menu3, L_Menu4) Values (";

                    switch (i)
                    {
                        case 0:
                            strSet = String.Format(" {0}, {1}, {2}, {3}, {4} ",
                                i,
                                GetPayValue(this.txtBreakfast1.Text),
                                GetPayValue(this.txtBreakfast2.Text),
                                GetPayValue(this.txtBreakfast3.Text),
                                GetPayValue(this.txtBreakfast4.Text));
                            break;
                        case 1:
                            strSet = String.Format(" {0}, {1}, {2}, {3}, {4} ", i,
                                GetPayValue(this.txtLunch1.Text),
                                GetPayValue(this.txtLunch2.Text),
                                GetPayValue(this.txtLunch3.Text),
                                GetPayValue(this.txtLunch4.Text));
                            break;
                        case 2:
                            strSet = String.Format(" {0}, {1}, {2}, {3}, {4} ", i,
                                GetPayValue(this.txtDinner1.Text),
                                GetPayValue(this.txtDinner2.Text),
                                GetPayValue(this.txtDinner3.Text),
                                GetPayValue(this.txtDinner4.Text));
                            break;
                        case 3:
                            strSet = String.Format(" {0}, {1}, {2}, {3}, {4} ", i,
                                GetPayValue(this.txtLateSnack1.Text),
                                GetPayValue(this.txtLateSnack2.Text),
                                GetPayValue(this.txtLateSnack3.Text),
                                GetPayValue(this.txtLateSnack4.Text));
                            break;
                        case 4:
                            strSet = String.Format(" {0}, {1}, {2}, {3}, {4} ", i,
                                GetPayValue(this.txtSnack1.Text),
                                GetPayValue(this.txtSnack2.Text),
                                GetPayValue(this.txtSnack3.Text),
                                GetPayValue(this.txtSnack4.Text));
                            break;
                        default:
                            strSet = " ";
                            break;
                    }

                    strSql = strSql + strSet + ")";
                }

                // A failed write sets the flag but does not stop the loop, so the remaining meal
                // types are still written.
                retCode = SocketManager.UDBClient.dbExecuteQuery(strSql);
                if (retCode != ErrorCode.Success)
                    m_bPayFailed = true;
                // The audit entry is written inside the loop, so each SetPay adds five entries,
                // one per meal type, whether or not that write succeeded.
                new DBFunction().DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_MEAL, LOG.DETAIL_SET_MEAL_COST, LOG.PROC_APPLY, "", "");
            }

        }
        #endregion

        /// <summary>
        /// While the breakfast check box is checked, every edit of column 1 is copied into the
        /// disabled columns 2 to 4. While it is unchecked, the four columns are independent.
        /// </summary>
        private void txtBreakfast1_TextChanged(object sender, EventArgs e)
        {
            if (chkBreakfast.Checked)
            {
                txtBreakfast2.Text = txtBreakfast1.Text;
                txtBreakfast3.Text = txtBreakfast1.Text;
                txtBreakfast4.Text = txtBreakfast1.Text;
            }
        }

        private void txtLunch1_TextChanged(object sender, EventArgs e)
        {
            if (chkLunch.Checked)
            {
                txtLunch2.Text = txtLunch1.Text;
                txtLunch3.Text = txtLunch1.Text;
                txtLunch4.Text = txtLunch1.Text;
            }
        }

        private void txtDinner1_TextChanged(object sender, EventArgs e)
        {
            if (chkDinner.Checked)
            {
                txtDinner2.Text = txtDinner1.Text;
                txtDinner3.Text = txtDinner1.Text;
                txtDinner4.Text = txtDinner1.Text;
            }
        }

        private void txtLateSnack1_TextChanged(object sender, EventArgs e)
        {
            if (chkLateSnack.Checked)
            {
                txtLateSnack2.Text = txtLateSnack1.Text;
                txtLateSnack3.Text = txtLateSnack1.Text;
                txtLateSnack4.Text = txtLateSnack1.Text;
            }

        }

        /// <summary>
        /// Mirrors snack column 1 into columns 2 to 4 only while chkSnack is checked, in the same
        /// way as the other column-1 handlers.
        /// </summary>
        private void txtSnack1_TextChanged(object sender, EventArgs e)
        {
            if (chkSnack.Checked)
            {
                txtSnack2.Text = txtSnack1.Text;
                txtSnack3.Text = txtSnack1.Text;
                txtSnack4.Text = txtSnack1.Text;
            }
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // The values are saved and, when every write succeeds, the window closes without
            // reloading, so nothing read back from the server is shown.
            SetPay();
            // SetPay resets the flag first, so it reflects only this save. On failure the form
            // stays open with the entered values, so the user can press set again.
            if (m_bPayFailed)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_ERR_UPDATE));
                return;
            }
            Close();
        }

        /// <summary>
        /// Closes without writing anything, so any edits not yet saved by SetPay are discarded.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
