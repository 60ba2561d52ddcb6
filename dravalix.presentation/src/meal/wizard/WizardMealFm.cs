/*
 * Runs a four-page meal setup wizard: an initial choice page, a meal code list, a meal type list
 * built from those codes, and a price grid. The form keeps the four page controls in an array with
 * a current index. next and before hide one page, show its neighbour, refresh the page being
 * entered with the initial page's rdbInit state and swap the status image, while UpdateMessage
 * bolds the matching step label and sets the heading. Finish writes everything in one transaction:
 * it deletes the old meal data, inserts meal codes, inserts or updates meal types with their code
 * links and inserts prices, then commits, or rolls back and rereads the meal type cache.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using dravalix.common;
using dravalix.socket;
using dravalix.socket.client;
using dravalix.datamodel;
using dravalix.controls;

namespace dravalix.presentation.view.meal.wizard
{
    /// <summary>
    /// 식수설정 마법사 Form
    /// </summary>
    public class WizardMealFm : BasicStyleFm
    {
        #region [Member Variable Area] *******************************************************************

        /// <summary>
        /// The first wizard page; its rdbInit check state is passed to every later page's
        /// RefreshData call, so that choice shapes what each following page loads.
        /// </summary>
        private ucInitMeal m_init;
        private ucMealCode m_mealCode; 
        private ucMealsCode m_mealsCode;
        private ucMealPay m_mealPay;
        /// <summary>
        /// Page order in this array is the index every navigation method switches on: 0 initial
        /// page, 1 meal codes, 2 meal types, 3 prices.
        /// </summary>
        private Control[] m_pages;
        /// <summary>
        /// Index into m_pages of the page currently shown; set only by showPage, and read by next,
        /// before and UpdateMessage to decide what to do.
        /// </summary>
        private int m_pageIndex;

        private System.ComponentModel.IContainer components = null;
        private PanelEx pnlStatus;
        private Panel pnlPage;
        private Panel panel1;
        private Label lblMsg;
        private Label lblHeadTitle;
        private Label lblTree4;
        private Label lblTree3;
        private Label lblTree2;
        private Label lblTree1;
        private Panel panel2;
        private PictureBox picMealInfo;
        private Label lblMealInfo;
        private ucSubBtn btnCancel;
        private ucSubBtn btnBack;
        private ucSubBtn btnNext;
        private ucSubBtn btnFinish;
        #endregion

        #region [Contructor Area] ***********************************************************************

        /// <summary>
        /// 기본 생성자
        /// </summary>
        public WizardMealFm()
        {
            // Designer controls must exist before the pages are added to pnlPage below.
            InitializeComponent();

            m_init = new ucInitMeal();
            m_mealCode = new ucMealCode();
            m_mealsCode = new ucMealsCode();
            m_mealPay = new ucMealPay();
            m_pages = new Control[] { m_init, m_mealCode, m_mealsCode, m_mealPay };

            // Every page is created up front and kept inside pnlPage, filling it, but hidden;
            // navigation only toggles visibility, so each page keeps what the user typed when
            // moving back and forth.
            for (int i = 0; i < m_pages.Length; i++)
            { 
                m_pages[i].Hide();
                m_pages[i].Dock = DockStyle.Fill;
                this.pnlPage.Controls.Add(m_pages[i]);                
            }

            // Sets m_pageIndex to 0 and shows the initial page; Back starts disabled because there
            // is no earlier page.
            showPage(0);
            btnBack.Enabled = false;
        }

        #endregion

        #region [Initialize Area] ************************************************************************

        /// <summary>
        /// UI 다국어 기본값 설정
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();

            // The four step labels set below carry the same texts that UpdateMessage later puts in
            // the heading for pages 0 to 3.
            this.Text = MultiLanguage.GetText(MultiLanUnique.Stng_WzrdMea_Lbl_TtlNm);

            this.lblHeadTitle.Text = MultiLanguage.GetText(MultiLanUnique.Stng_WzrdTime_Lbl_WelcomeMsg);
            this.lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.Stng_WzrdMea_Lbl_IntroMsg);
            this.lblMealInfo.Text = MultiLanguage.GetText(MultiLanUnique.Stng_WzrdMea_Lbl_MealInfo);

            this.btnCancel.Text = MultiLanguage.GetText(MultiLanUnique.Com_Btn_Cancel);
            this.btnBack.Text = MultiLanguage.GetText(MultiLanUnique.Stng_WzrdMea_Btn_Back);
            this.btnNext.Text = MultiLanguage.GetText(MultiLanUnique.Stng_WzrdMea_Btn_Next);
            this.btnFinish.Text = MultiLanguage.GetText(MultiLanUnique.Stng_WzrdMea_Btn_Finish);

            this.lblTree1.Text = MultiLanguage.GetText(MultiLanUnique.Stng_WzrdTime_Lbl_WelcomeMsg);
            this.lblTree2.Text = MultiLanguage.GetText(MultiLanUnique.Stng_WzrdMea_Tree_Mealcode);
            this.lblTree3.Text = MultiLanguage.GetText(MultiLanUnique.Stng_WzrdMea_Tree_Mealscode);
            this.lblTree4.Text = MultiLanguage.GetText(MultiLanUnique.Password_WizardFm_TreeNumber3);
        }

        /// <summary>
        /// Control FontStyle, Color초기화.
        /// </summary>
        public override void InitFont()
        {
            // The form font is pushed to the buttons and to every page, so all of them use the
            // font the base class chose.
            base.InitFont();

            this.btnBack.Font = this.Font;
            this.btnNext.Font = this.Font;
            this.btnFinish.Font = this.Font;
            this.btnCancel.Font = this.Font;

            this.m_init.InitFont(this.Font);
            this.m_mealCode.InitFont(this.Font);
            this.m_mealsCode.InitFont(this.Font);
            this.m_mealPay.InitFont(this.Font);
        }

        #endregion

        #region [Method Area] ****************************************************************************

        /// <summary>
        /// 해당 폼을 보여주어 이벤트를 처리할수 있게 한다.
        /// </summary>
        /// <param name="i">폼 인덱스</param>
        private void showPage(int i)
        {
            // Guards the index before it becomes the current page; a value outside the array
            // throws instead of changing m_pageIndex.
            if (i > m_pages.Length || i < 0)
                throw new ArgumentOutOfRangeException();

            m_pageIndex = i;
            // The previous page is not hidden here; callers call hidePage on the old index first.
            m_pages[i].Show();
        }

        /// <summary>
        /// 도일한 인덱스를 가진 Form을 숨긴다.
        /// </summary>
        /// <param name="i">폼 인덱스</param>
        private void hidePage(int i)
        {
            // Same range guard as showPage, but m_pageIndex is left unchanged.
            if (i > m_pages.Length || i < 0)
                throw new ArgumentOutOfRangeException();

            m_pages[i].Hide();
        }

        /// <summary>
        /// 쿼리의 문자열 값에 들어갈 작은따옴표를 이스케이프한다.
        /// </summary>
        private static string ToSqlText(object value)
        {
            // Doubles each single quote so the text can sit between quotes in a query, for example
            // O'Neil becomes O''Neil; null stays null.
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 쿼리의 숫자 값으로 쓸 수 있는 문자열을 만든다. 숫자가 아니면 "0"
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            // Parses with the invariant culture, allowing surrounding spaces, a sign and a decimal
            // point but not thousands separators, then prints the value back invariantly. " -12.50
            // " gives "-12.50", while "1,000", "abc" or an empty box give "0", so the number slot
            // of a query is never empty.
            decimal number;
            if (decimal.TryParse(value, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
                return number.ToString(CultureInfo.InvariantCulture);
            return "0";
        }

        #endregion

        /// <summary>
        /// (이벤트) 다음 화면으로
        /// </summary>
        private void next()
        {
            // Moving on from the initial page has no check; the meal code page is filled according
            // to the initial page's choice, and the meal info icon and label appear from here on.
            if (m_pageIndex == 0)
            {
                hidePage(m_pageIndex);
                showPage(m_pageIndex + 1);
                this.m_mealCode.RefreshData(this.m_init.rdbInit.Checked);
                this.pnlStatus.BackgroundImage = Properties.Resources.step4_2;
                btnBack.Enabled = true;
                this.lblMealInfo.Visible = true;
                this.picMealInfo.Visible = true;
            }
            else if (m_pageIndex == 1)
            {
                // The meal type page needs at least one meal code to build on, otherwise a message
                // is shown and the wizard stays on page 1.
                if (this.m_mealCode.GetItemsCount > 0)
                {
                    hidePage(m_pageIndex);
                    showPage(m_pageIndex + 1);
                    this.pnlStatus.BackgroundImage = Properties.Resources.step4_3;
                }
                else
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.Stng_WzrdMea_Msg_NotFoundMealCode));
                }

                // These two lines run whether or not the page advanced: the meal type page
                // receives the meal code list items and reloads from them.
                this.m_mealsCode.m_listviewItem = this.m_mealCode.lsvMeal.Items;
                this.m_mealsCode.RefreshData(this.m_init.rdbInit.Checked);             
            }
            else if (m_pageIndex ==2)
            {
                // Leaving the meal type page needs at least one meal type; on success the price
                // page is loaded, Next is disabled and Finish appears, so the last page can only
                // be completed through Finish.
                if (this.m_mealsCode.GetItemsCount > 0)
                {
                    hidePage(m_pageIndex);
                    showPage(m_pageIndex + 1);
                    this.pnlStatus.BackgroundImage = Properties.Resources.step4_4;
                    this.m_mealPay.RefreshData(this.m_init.rdbInit.Checked);
                    this.btnNext.Enabled = false;
                    this.btnFinish.Visible = true;
                }
                else
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.Stng_WzrdMea_Msg_NotFoundMealsCode));
                }
            }
            // Runs on every call, including a blocked step, so the heading and bold step label
            // always match m_pageIndex.
            UpdateMessage();

        }

        /// <summary>
        /// (이벤트) 이전 화면으로
        /// </summary>
        private void before()
        {
            // On page 0 nothing is hidden or shown; the branches below still reset Back and the
            // status image.
            if (m_pageIndex > 0)
            {
                hidePage(m_pageIndex);
                showPage(m_pageIndex - 1);

                // The meal info icon and label are hidden on every backward step, including from
                // page 3 to page 2; only the step from page 0 to page 1 in next shows them again.
                this.lblMealInfo.Visible = false;
                this.picMealInfo.Visible = false;
            }

            if (m_pageIndex == 0)
            {
                btnBack.Enabled = false;
                this.pnlStatus.BackgroundImage = Properties.Resources.step4_1;
            }       
            else if (m_pageIndex == 1)
            {
                btnBack.Enabled = true;
                this.pnlStatus.BackgroundImage = Properties.Resources.step4_2;
            }
            else if (m_pageIndex == 2)
            {
                // Coming back from the price page undoes what next did on reaching it: Next is
                // enabled again and Finish hidden.
                btnNext.Enabled = true;
                this.btnFinish.Visible = false;
                this.pnlStatus.BackgroundImage = Properties.Resources.step4_3;
            }
            else if (m_pageIndex == 3)
            {
                this.pnlStatus.BackgroundImage = Properties.Resources.step4_4;
            }

            UpdateMessage();
        }

        /// <summary>
        /// 박스의 글을 현 화면에 맞게 글을 보여준다.
        /// </summary>
        private void UpdateMessage()
        {
            // A bold copy of the form font marks the current step; all four step labels are first
            // reset to the plain font so only one stays bold.
            Font newFont = new Font(this.Font, FontStyle.Bold);
            lblTree1.Font = this.Font;
            lblTree2.Font = this.Font;
            lblTree3.Font = this.Font;
            lblTree4.Font = this.Font;

            if (m_pageIndex == 0)
            {
                lblTree1.Font = newFont;
                lblHeadTitle.Text = MultiLanguage.GetText(MultiLanUnique.Stng_WzrdTime_Lbl_WelcomeMsg);
                lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.Stng_WzrdMea_Lbl_IntroMsg);
            }
            else if (m_pageIndex == 1)
            {
                lblTree2.Font = newFont;
                lblHeadTitle.Text = MultiLanguage.GetText(MultiLanUnique.Stng_WzrdMea_Tree_Mealcode);
                lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.Configuration_WizardMealCodeMessage);

            }
            else if (m_pageIndex == 2)
            {
                this.lblTree3.Font = newFont;
                lblHeadTitle.Text = MultiLanguage.GetText(MultiLanUnique.Stng_WzrdMea_Tree_Mealscode);
                lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.Configuration_WizardMealsCodeMessage);
            }
            else if (m_pageIndex == 3)
            {
                this.lblTree4.Font = newFont;
                lblHeadTitle.Text = MultiLanguage.GetText(MultiLanUnique.Password_WizardFm_TreeNumber3);
                lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.Configuration_WizardMealPayMessage);
            }

        }

        /// <summary>
        /// Code List 재설정
        /// </summary>
        private bool InitAllMealCode()
        {
            // Deletes the old meal data in order: meal codes, meal types except those with code
            // '****', prices, then meal type to code links. Any failure shows a message naming the
            // table and returns false, leaving later tables untouched so Finish can roll back.
            byte ret;

            //delete all data from iMeal
            ret = SocketManager.UDBClient.dbRecordDelete("iMeal", "");
            if (ret != (byte)UDBClient.DefRsp.RSP_OK)
            {
                MessageBoxEx.Show("[D:iMeal] Fail to Delete Item");
                return false;
            }

            //delete all data from tMealType
            ret = SocketManager.UDBClient.dbRecordDelete("tMealType", "where C_Code <> '****'");
            if (ret != (byte)UDBClient.DefRsp.RSP_OK)
            {
                MessageBoxEx.Show("[D:tMealType] Fail to Delete Item");
                return false;
            }
            // The in-memory meal type list is emptied to match the table; AddMealsCode then
            // rebuilds it.
            SystemConfig.MealTypeInfo.Clear();

            //delete all data from iMealpay
            ret = SocketManager.UDBClient.dbRecordDelete("iMealpay", "");
            if (ret != (byte)UDBClient.DefRsp.RSP_OK)
            {
                MessageBoxEx.Show("[D:iMealpay] Fail to Delete Item");
                return false;
            }


            //delete all data from tMealInfo
            ret = SocketManager.UDBClient.dbRecordDelete("tMealInfo", "");
            if (ret != (byte)UDBClient.DefRsp.RSP_OK)
            {
                MessageBoxEx.Show("[D:tMealInfo] Fail to Delete Item");
                return false;
            }

            SystemConfig.MealTypeInfo.Clear();

            return true;
        }

        /// <summary>
        /// 끼니 코드 목록을 DB에 추가한다.
        /// </summary>
        private bool AddMealCode()
        {
            // Each row of the meal code list becomes one iMeal row; columns 0 to 4 are code, name,
            // type text, limit and a time range.
            DBFunction dbFunction = new DBFunction();
            //Insert Code Info
            for (int i = 0; i < this.m_mealCode.lsvMeal.Items.Count; i++)
            {
                string _mealCode = this.m_mealCode.lsvMeal.Items[i].SubItems[0].Text;
                string _mealName = this.m_mealCode.lsvMeal.Items[i].SubItems[1].Text;

                int _mealType = 0;
                // The type column shows localized text, so it is compared with the labels
                // ucMealCode writes: tid_10905 maps to 3 and tid_10904 to 4. Text that matches none
                // of them stays 0.
                if (this.m_mealCode.lsvMeal.Items[i].SubItems[2].Text == MultiLanguage.GetText(MultiLanUnique.tid_10901))
                    _mealType = 0;
                else if (this.m_mealCode.lsvMeal.Items[i].SubItems[2].Text == MultiLanguage.GetText(MultiLanUnique.tid_10902))
                    _mealType = 1;
                else if (this.m_mealCode.lsvMeal.Items[i].SubItems[2].Text == MultiLanguage.GetText(MultiLanUnique.tid_10903))
                    _mealType = 2;
                else if (this.m_mealCode.lsvMeal.Items[i].SubItems[2].Text == MultiLanguage.GetText(MultiLanUnique.tid_10905))
                    _mealType = 3;
                else if (this.m_mealCode.lsvMeal.Items[i].SubItems[2].Text == MultiLanguage.GetText(MultiLanUnique.tid_10904))
                    _mealType = 4;

                // The limit goes in unquoted, so ToSqlNumber turns anything non-numeric into 0.
                string _mealLimit = this.m_mealCode.lsvMeal.Items[i].SubItems[3].Text;

                string _mealTime = this.m_mealCode.lsvMeal.Items[i].SubItems[4].Text;
                // The range is split on '~' and both halves trimmed, so "07:00 ~ 09:00" becomes
                // "07:00" and "09:00". Text without '~' leaves only one part and the next line
                // throws, which btnFinish_Click catches.
                string[] splitMealTime = _mealTime.Split('~');
                string _mealTime1 = splitMealTime[0].Trim();
                string _mealTime2 = splitMealTime[1].Trim();

                //저장 테이블에 대한 데이터를 설정한다.
                string query = String.Format("INSERT INTO iMeal (C_Code, C_Name, L_MealType, L_MealLimit, C_MealTime1, C_MealTime2) VALUES ('{0}', '{1}', {2}, {3}, '{4}', '{5}') ",
                                       ToSqlText(_mealCode), ToSqlText(_mealName), _mealType, ToSqlNumber(_mealLimit), ToSqlText(_mealTime1), ToSqlText(_mealTime2));
                
                // An audit entry is written only after a successful insert; the first failed
                // insert stops the loop and returns false, leaving the remaining rows unwritten.
                Byte ret = SocketManager.UDBClient.dbExecuteQuery(query);
                if (ret == (Byte)UDBClient.DefRsp.RSP_OK)
                {
                    dbFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_MEAL, LOG.DETAIL_MEAL_CODE1, LOG.PROC_INSERT, _mealCode, "");
                } else return false;
            
            }
            return true;
            
        }

        /// <summary>
        /// 식수 코드를 추가한다.
        /// </summary>
        private bool AddMealsCode()
        {         
            string query;
            // Fixed buffers for reading one row: 5 bytes for the code, 31 for the name, and 4
            // bytes each to receive the length of what was read, decoded as a little-endian Int32
            // with BitConverter.
            byte[] key = new byte[5];
            byte[] name = new byte[31];
            byte[] nameLength = new byte[4];
            byte[] keyLength = new byte[4];
            bool saved = false;

            //Mealtype 정보를 읽어서 트랜잭션 파일에 복구할 data 확보.
            byte ret;
            // The '****' meal type survives the delete in InitAllMealCode but was cleared from the
            // cache, so it is read back and added to SystemConfig.MealTypeInfo before the new
            // types.
            query = String.Format("where C_Code = '{0}'", "****");
            ret = SocketManager.UDBClient.dbRecordRead("tMealType", 2, query,
                                                 "C_Code", UDBClient.DefColType.COL_CHAR, key, key.Length, keyLength,
                                                 "C_Name", UDBClient.DefColType.COL_VCHAR, name, name.Length, nameLength);
            if (ret == (Byte)UDBClient.DefRsp.RSP_OK)
            {
                MealType defaultType = new MealType();
                defaultType.Code = Common.GetString(key, 0, BitConverter.ToInt32(keyLength, 0));
                defaultType.Name = Common.GetString(name, 0, BitConverter.ToInt32(nameLength, 0));
                SystemConfig.MealTypeInfo.Add(defaultType);
            }

            DBFunction dbFunction = new DBFunction();

            // Each meal type from the meal type page is upserted: a row found by its code is
            // updated, otherwise a new row is inserted; then its code links in tMealInfo are
            // deleted and rewritten.
            foreach (MealTypeInfo mealType in this.m_mealsCode.m_mealTypeList)
            {
                // Each meal type is judged by its own writes.
                saved = false;
                string period = mealType.MealType.Period;

                query = String.Format(" WHERE C_Code = '{0}' ", ToSqlText(mealType.MealType.Code));
                ret = SocketManager.UDBClient.dbRecordRead("tMealType", 1, query,
                                                     "C_Code", UDBClient.DefColType.COL_CHAR, key, key.Length, keyLength);
                // The key buffer is decoded here even if the read failed; code is only used in the
                // UPDATE branch, which runs only after a successful read.
                string code = Common.GetString(key, 0, BitConverter.ToInt32(keyLength, 0));



                int state = 0;

                if (ret == (Byte)UDBClient.DefRsp.RSP_OK)
                {
                    query = String.Format("UPDATE tMealType SET C_Name = '{0}', L_DayLimit = {1}, L_MonthLimit= {2}, C_Period = '{3}' WHERE C_Code = '{4}' ", ToSqlText(mealType.MealType.Name), mealType.MealType.DayLimit, mealType.MealType.MonthLimit, ToSqlText(period), ToSqlText(code));
                    // state records which write was made, 1 for insert and 2 for update, so the
                    // cache and audit log below use the matching operation.
                    state = 2;
                   
                }
                else
                {
                    query = String.Format("INSERT INTO tMealType (C_Code, C_Name, L_DayLimit, l_MonthLimit, C_Period) VALUES ('{0}', '{1}', {2}, {3}, '{4}') ", ToSqlText(mealType.MealType.Code), ToSqlText(mealType.MealType.Name), mealType.MealType.DayLimit, mealType.MealType.MonthLimit, ToSqlText(period));
                    state = 1;
                }

                ret = SocketManager.UDBClient.dbExecuteQuery(query);
                if (ret == (Byte)UDBClient.DefRsp.RSP_OK)
                {
                    // Clearing the links for this code before inserting its current list means a
                    // rerun does not duplicate rows; CodeList holds the meal codes linked to this
                    // type.
                    query = String.Format("DELETE FROM tMealInfo WHERE C_Code1 = '{0}' ", ToSqlText(mealType.MealType.Code));
                    ret = SocketManager.UDBClient.dbExecuteQuery(query);

                    if (ret == (Byte)UDBClient.DefRsp.RSP_OK)
                    {
                        saved = true;
                        for (int j = 0; j < mealType.CodeList.Count; j++)
                        {
                            query = String.Format(" INSERT INTO tMealInfo (C_Code1, C_Code2) VALUES ('{0}', '{1}')", 
                                            ToSqlText(mealType.MealType.Code), ToSqlText(mealType.CodeList[j]));

                            ret = SocketManager.UDBClient.dbExecuteQuery(query);
                            // Only a response equal to RSP_ERROR stops the loop; other response
                            // values let the next link insert go ahead.
                            if (ret == (Byte)UDBClient.DefRsp.RSP_ERROR) return false;
                        }
                    }
                    else return false;
                }

                if (saved)
                {
                    // A copy of the saved values goes into the cache, added for a new row or
                    // updated for an existing one, so SystemConfig.MealTypeInfo mirrors the table
                    // without another read.
                    MealType data = new MealType();
                    data.Code = mealType.MealType.Code;
                    data.Name = mealType.MealType.Name;
                    data.DayLimit = mealType.MealType.DayLimit;
                    data.MonthLimit = mealType.MealType.MonthLimit;
                    data.Period = period;

                    switch (state)
                    {
                        case 1:
                            SystemConfig.MealTypeInfo.Add(data);
                            dbFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_MEAL, LOG.DETAIL_MEAL_CODE2, LOG.PROC_INSERT, mealType.MealType.Code, "");
                      
                            break;

                        case 2:
                            SystemConfig.MealTypeInfo.Update(data);
                            dbFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_MEAL, LOG.DETAIL_MEAL_CODE2, LOG.PROC_MODIFY, mealType.MealType.Code, "");
                            break;
                        default: break;
                    }
                }
                else
                {
                    // A meal type that could not be written fails the step, so Finish cancels.
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.Stng_WzrdMea_Msg_SaveFailed));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 식수 버튼의 가격을 DB에 저장한다.
        /// </summary>
        public bool SetPay()
        {
            // Writes five iMealPay rows, one per meal type number 0 to 4, in order breakfast,
            // lunch, dinner, late snack and snack, each with the four menu prices from the
            // matching text boxes.
            string _value = "";
            string query;
            
            for(int i=0;i<5;i++)
            {
                switch (i)
                {
                    case 0:
                        // Each value goes through ToSqlNumber, so lunch boxes holding "5000", "",
                        // "x" and "4500" build " 1, 5000, 0, 0, 4500 " for type 1.
                        _value = String.Format(" {0}, {1}, {2}, {3}, {4} ", i, ToSqlNumber(this.m_mealPay.txtBreakfast1.Text), ToSqlNumber(this.m_mealPay.txtBreakfast2.Text), ToSqlNumber(this.m_mealPay.txtBreakfast3.Text), ToSqlNumber(this.m_mealPay.txtBreakfast4.Text));
                        break;
                    case 1:
                        _value = String.Format(" {0}, {1}, {2}, {3}, {4} ", i, ToSqlNumber(this.m_mealPay.txtLunch1.Text), ToSqlNumber(this.m_mealPay.txtLunch2.Text), ToSqlNumber(this.m_mealPay.txtLunch3.Text), ToSqlNumber(this.m_mealPay.txtLunch4.Text));
                        break;
                    case 2:
                        _value = String.Format(" {0}, {1}, {2}, {3}, {4} ", i, ToSqlNumber(this.m_mealPay.txtDinner1.Text), ToSqlNumber(this.m_mealPay.txtDinner2.Text), ToSqlNumber(this.m_mealPay.txtDinner3.Text), ToSqlNumber(this.m_mealPay.txtDinner4.Text));
                        break;
                    case 3:
                        _value = String.Format(" {0}, {1}, {2}, {3}, {4} ", i, ToSqlNumber(this.m_mealPay.txtLateSnack1.Text), ToSqlNumber(this.m_mealPay.txtLateSnack2.Text), ToSqlNumber(this.m_mealPay.txtLateSnack3.Text), ToSqlNumber(this.m_mealPay.txtLateSnack4.Text));
                        break;
                    case 4:
                        _value = String.Format(" {0}, {1}, {2}, {3}, {4} ", i, ToSqlNumber(this.m_mealPay.txtSnack1.Text), ToSqlNumber(this.m_mealPay.txtSnack2.Text), ToSqlNumber(this.m_mealPay.txtSnack3.Text), ToSqlNumber(this.m_mealPay.txtSnack4.Text));
                        break;
                }
                query = String.Format("INSERT INTO iMealPay (L_MealType, L_Menu1, L_Menu2, L_Menu3, L_Menu4) Values ( {0} )", _value);
                byte ret = SocketManager.UDBClient.dbExecuteQuery(query);
                // As in AddMealsCode, only RSP_ERROR ends the method early with false.
                if (ret == (Byte)UDBClient.DefRsp.RSP_ERROR)
                    return false;

            }

            //Save Audit Log
            DBFunction dbFunction = new DBFunction();
            // One audit entry covers all five price rows and is written only after the loop
            // completes.
            dbFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_MEAL, LOG.DETAIL_SET_MEAL_COST, LOG.PROC_APPLY, "", "");


            return true;
        }


        #region 버튼이벤트 처리

        /// <summary>
        /// 이전 버튼 이벤트 처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBefore_Click(object sender, EventArgs e)
        {
            before();
        }

        /// <summary>
        /// 다음 버튼 이벤트 처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            next();
        }

        /// <summary>
        /// Finish Button 이벤트 처리 : 트랜잭션모드로 저장한 Data를 Table에 저장한다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            // Everything written below, including the deletes, goes through this transaction mode
            // so the old meal settings are replaced all at once. Every exit path must execute or
            // cancel the transaction and switch back to (byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON.
            try
            {
                /* Transaction Mode */
                SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);

                // Each step runs only if every earlier one returned true, so the first failure
                // skips the rest and leads to the rollback below.
                bool bReturn = true;

                //기존 식수 데이터 삭제
                bReturn  = InitAllMealCode();

                //Mealcode 를 DB에 저장
                if (bReturn)
                    bReturn = AddMealCode();

                //mealscode 를 DB에 저장
                if (bReturn)
                    bReturn = AddMealsCode();

                //식수버튼 가격 설정
                if (bReturn)
                    bReturn = SetPay();

                //Transaction 저장
                if (bReturn)
                {
                    // Commit comes before autocommit is switched back on; on success the form
                    // closes after the confirmation message.
                    SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_COMMIT);
                    SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.Com_Msg_Change), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Close();
                }
                else
                {
                    // After a failed step the form stays open on the price page, so the user can
                    // correct the values and press Finish again.
                    SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_ROLLBACK);
                    SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                    // The steps cleared or changed the meal type cache, so it is read again from
                    // the rolled-back database.
                    SystemConfig.MealTypeInfo = new DBFunction().GetMealTypeList();
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.Card_Meg_FailSetting), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch
            { 
                // Any exception ends here, such as a meal time without '~' in AddMealCode. The
                // transaction is cancelled, the mode restored and the meal type cache read again,
                // without showing a message.
                SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_ROLLBACK);
                SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                SystemConfig.MealTypeInfo = new DBFunction().GetMealTypeList();
            }
        }

        /// <summary>
        /// Cancel Button 이벤트 처리 : 설정을 취소하고 Form을 종료
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing discards the page contents; nothing has been written, since all writes
            // happen only in btnFinish_Click.
            this.Close();
        }
        #endregion

        #region [Designer Area] **************************************************************************

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container, if any, before the base form disposes its
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: the status strip with its four step labels and step image, the
        /// white heading box, the page host panel, and the four buttons. Finish and the meal info
        /// icon and label start hidden, and the "#" texts are replaced by InitControlText.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlStatus = new PanelEx();
            this.lblTree4 = new Label();
            this.lblTree3 = new Label();
            this.lblTree2 = new Label();
            this.lblTree1 = new Label();
            this.pnlPage = new Panel();
            this.panel1 = new Panel();
            this.lblMsg = new Label();
            this.lblHeadTitle = new Label();
            this.panel2 = new Panel();
            this.picMealInfo = new PictureBox();
            this.lblMealInfo = new Label();
            this.btnCancel = new ucSubBtn();
            this.btnBack = new ucSubBtn();
            this.btnNext = new ucSubBtn();
            this.btnFinish = new ucSubBtn();
            this.pnlStatus.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMealInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlStatus
            // 
            this.pnlStatus.BackColor = Color.Transparent;
            this.pnlStatus.BackgroundImage = Properties.Resources.step4_1;
            this.pnlStatus.BackgroundImageLayout = ImageLayout.None;
            this.pnlStatus.Controls.Add(this.lblTree4);
            this.pnlStatus.Controls.Add(this.lblTree3);
            this.pnlStatus.Controls.Add(this.lblTree2);
            this.pnlStatus.Controls.Add(this.lblTree1);
            this.pnlStatus.DoubleBuffered = true;
            this.pnlStatus.Location = new Point(15, 34);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.ShowScrollbar = false;
            this.pnlStatus.Size = new Size(777, 70);
            this.pnlStatus.TabIndex = 8;
            // 
            // lblTree4
            // 
            this.lblTree4.Location = new Point(631, 45);
            this.lblTree4.Name = "lblTree4";
            this.lblTree4.Size = new Size(100, 15);
            this.lblTree4.TabIndex = 1;
            this.lblTree4.Text = "#식단가 설정";
            this.lblTree4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTree3
            // 
            this.lblTree3.Location = new Point(436, 45);
            this.lblTree3.Name = "lblTree3";
            this.lblTree3.Size = new Size(100, 15);
            this.lblTree3.TabIndex = 0;
            this.lblTree3.Text = "#식수 코드";
            this.lblTree3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTree2
            // 
            this.lblTree2.Location = new Point(241, 45);
            this.lblTree2.Name = "lblTree2";
            this.lblTree2.Size = new Size(100, 15);
            this.lblTree2.TabIndex = 0;
            this.lblTree2.Text = "#끼니 코드";
            this.lblTree2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTree1
            // 
            this.lblTree1.Location = new Point(46, 45);
            this.lblTree1.Name = "lblTree1";
            this.lblTree1.Size = new Size(100, 15);
            this.lblTree1.TabIndex = 0;
            this.lblTree1.Text = "#초기 화면";
            this.lblTree1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlPage
            // 
            this.pnlPage.Location = new Point(28, 224);
            this.pnlPage.Name = "pnlPage";
            this.pnlPage.Size = new Size(750, 230);
            this.pnlPage.TabIndex = 9;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.lblMsg);
            this.panel1.Controls.Add(this.lblHeadTitle);
            this.panel1.Location = new Point(14, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(750, 70);
            this.panel1.TabIndex = 10;
            // 
            // lblMsg
            // 
            this.lblMsg.ForeColor = Color.FromArgb(56, 56, 56);
            this.lblMsg.Location = new Point(20, 31);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(710, 29);
            this.lblMsg.TabIndex = 1;
            this.lblMsg.Text = "The first interior page subtitle will help a user complete a certain task in the Sample wizard by clarifying the task in some way.";
            // 
            // lblHeadTitle
            // 
            this.lblHeadTitle.AutoSize = true;
            this.lblHeadTitle.ForeColor = Color.FromArgb(33, 102, 197);
            this.lblHeadTitle.Location = new Point(12, 9);
            this.lblHeadTitle.Name = "lblHeadTitle";
            this.lblHeadTitle.Size = new Size(202, 12);
            this.lblHeadTitle.TabIndex = 0;
            this.lblHeadTitle.Text = "Welcome to the Meal Setup Wizard";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(219, 219, 219);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Location = new Point(15, 119);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(777, 70);
            this.panel2.TabIndex = 11;
            // 
            // picMealInfo
            // 
            this.picMealInfo.BackgroundImage = Properties.Resources.spoon2;
            this.picMealInfo.BackgroundImageLayout = ImageLayout.Center;
            this.picMealInfo.Location = new Point(29, 203);
            this.picMealInfo.Name = "picMealInfo";
            this.picMealInfo.Size = new Size(18, 18);
            this.picMealInfo.TabIndex = 15;
            this.picMealInfo.TabStop = false;
            this.picMealInfo.Visible = false;
            // 
            // lblMealInfo
            // 
            this.lblMealInfo.AutoSize = true;
            this.lblMealInfo.Location = new Point(53, 209);
            this.lblMealInfo.Name = "lblMealInfo";
            this.lblMealInfo.Size = new Size(63, 12);
            this.lblMealInfo.TabIndex = 14;
            this.lblMealInfo.Text = "#Meal Info";
            this.lblMealInfo.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(101, 118, 136);
            this.btnCancel.ButtonColor = Color.FromArgb(101, 118, 136);
            this.btnCancel.ButtonDownColor = Color.Empty;
            this.btnCancel.ButtonText = "#취소";
            this.btnCancel.ButtonTextColor = Color.White;
            this.btnCancel.ButtonTextDownColor = Color.FromArgb(146, 205, 25);
            this.btnCancel.ButtonTextFont = new Font("굴림", 9F);
            this.btnCancel.Location = new Point(688, 467);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 30);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnBack
            // 
            this.btnBack.BackColor = Color.FromArgb(124, 124, 126);
            this.btnBack.ButtonColor = Color.FromArgb(124, 124, 126);
            this.btnBack.ButtonDownColor = Color.Empty;
            this.btnBack.ButtonText = "#이전";
            this.btnBack.ButtonTextColor = Color.White;
            this.btnBack.ButtonTextDownColor = Color.FromArgb(146, 205, 25);
            this.btnBack.ButtonTextFont = new Font("굴림", 9F);
            this.btnBack.Location = new Point(398, 467);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(90, 30);
            this.btnBack.TabIndex = 17;
            this.btnBack.Click += new EventHandler(this.btnBefore_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = Color.FromArgb(124, 124, 126);
            this.btnNext.ButtonColor = Color.FromArgb(124, 124, 126);
            this.btnNext.ButtonDownColor = Color.Empty;
            this.btnNext.ButtonText = "#다음";
            this.btnNext.ButtonTextColor = Color.White;
            this.btnNext.ButtonTextDownColor = Color.FromArgb(146, 205, 25);
            this.btnNext.ButtonTextFont = new Font("굴림", 9F);
            this.btnNext.Location = new Point(496, 467);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(90, 30);
            this.btnNext.TabIndex = 17;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.BackColor = Color.FromArgb(0, 166, 94);
            this.btnFinish.ButtonColor = Color.FromArgb(0, 166, 94);
            this.btnFinish.ButtonDownColor = Color.Empty;
            this.btnFinish.ButtonText = "#완료";
            this.btnFinish.ButtonTextColor = Color.White;
            this.btnFinish.ButtonTextDownColor = Color.FromArgb(146, 205, 25);
            this.btnFinish.ButtonTextFont = new Font("굴림", 9F);
            this.btnFinish.Location = new Point(592, 467);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new Size(90, 30);
            this.btnFinish.TabIndex = 17;
            this.btnFinish.Visible = false;
            this.btnFinish.Click += new EventHandler(this.btnFinish_Click);
            // 
            // WizardMealFm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(240, 240, 240);
            this.ClientSize = new Size(806, 515);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.picMealInfo);
            this.Controls.Add(this.lblMealInfo);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlPage);
            this.Controls.Add(this.pnlStatus);
            this.Font = new Font("굴림", 9F);
            this.ForeColor = SystemColors.ControlText;
            this.Name = "WizardMealFm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "#식수 설정 마법사";
            this.Controls.SetChildIndex(this.pnlStatus, 0);
            this.Controls.SetChildIndex(this.pnlPage, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.lblMealInfo, 0);
            this.Controls.SetChildIndex(this.picMealInfo, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnBack, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.pnlStatus.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMealInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
