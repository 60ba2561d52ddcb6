/*
 * Loads every row of the iMeal table into lsvMeal and lets the user edit meal codes either in the
 * list alone or straight in the database. RefreshData clears the input boxes and, unless isInit is
 * true, fetches the rows ordered by code and builds one list row per record, keyed by its code.
 * Selecting a row copies its cells back into the boxes and turns the stored five-character times
 * into "HH:MM". The public Add, Modify and Delete methods write SQL through
 * SocketManager.UDBClient and then reload the list. The button handlers only change list rows.
 * Both paths share CheckValidInput, and RefreshData needs the combo items that InitControlText
 * adds.
 */
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace dravalix.presentation.view.meal.wizard
{
	/// <summary>
	/// Settings page for meal codes: it lists the rows of iMeal, and adds, changes or deletes them
	/// directly in the database through SocketManager.UDBClient.
	/// </summary>
	public class ucMealCode : UserControl, IBasicStyle
	{

        #region 변수 설명

		#endregion

		#region 속성

        /// <summary>
        /// Counts the rows currently in the list view. This includes rows put there by btnAdd_Click
        /// that were never written to the database.
        /// </summary>
        public int GetItemsCount
        {
            get { return this.lsvMeal.Items.Count; }
        }

		#endregion

        #region 생성자, 소멸자

		public ucMealCode()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because it sets Text on controls that
			// InitializeComponent creates and fills cbbMeal, which RefreshData later indexes.
			this.InitControlText();
		}

		#endregion

		#region IBasicStyle 멤버

		/// <summary>
		/// Replaces the "#" placeholder captions set in InitializeComponent with translated texts
		/// for the labels, buttons and column headers.
		/// </summary>
		public void InitControlText()
		{
			this.lblCode.Text = MultiLanguage.GetText(MultiLanUnique.tid_1325);
			this.lblName.Text = MultiLanguage.GetText(MultiLanUnique.tid_1330);
			this.lblMealLimit.Text = MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.tid_10934);
			this.lblTime.Text = MultiLanguage.GetText(MultiLanUnique.tid_10937);
			this.lblMeal.Text = MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.tid_10890);

			this.btnAdd.Text = MultiLanguage.GetText(MultiLanUnique.tid_125);
			this.btnModify.Text = MultiLanguage.GetText(MultiLanUnique.tid_5220);
			this.btnDelete.Text = MultiLanguage.GetText(MultiLanUnique.tid_145);

			this.col_code.Text = MultiLanguage.GetText(MultiLanUnique.tid_1325);
			this.col_name.Text = MultiLanguage.GetText(MultiLanUnique.tid_1330);
			this.col_meal.Text = MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.tid_10890);
			this.col_limit.Text = MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.tid_10934);
			this.col_time.Text = MultiLanguage.GetText(MultiLanUnique.tid_10937);

			// Items are appended rather than replaced, so a second call would list every meal type
			// twice. The constructor already calls this once, and RefreshData relies on index 0
			// existing.
			this.cbbMeal.Items.Add(MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.tid_10901));
			this.cbbMeal.Items.Add(MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.tid_10902));
			this.cbbMeal.Items.Add(MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.tid_10903));
			this.cbbMeal.Items.Add(MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.tid_10905));
			this.cbbMeal.Items.Add(MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.tid_10904));
		}

		/// <summary>
		/// Only the three buttons take the given font. Labels, boxes and the list keep their
		/// designer fonts.
		/// </summary>
		public void InitFont(System.Drawing.Font font)
		{
			this.btnAdd.Font = font;
			this.btnDelete.Font = font;
			this.btnModify.Font = font;
		}

		/// <summary>
		/// Empty. Loading happens in RefreshData instead.
		/// </summary>
		public void InitData()
		{
		}

		/// <summary>
		/// Empty. Nothing is held that needs releasing here.
		/// </summary>
		public void Destroy()
		{
		}

		/// <summary>
		/// With isInit true only the reset below runs, so the list stays empty. With false every
		/// iMeal row is read again and the list is rebuilt from scratch.
		/// </summary>
		public void RefreshData(bool isInit)
		{
			// Clear Input
			this.lsvMeal.Items.Clear();
			this.txtCode.Text = "";
			this.txtName.Text = "";
			this.cbbMeal.SelectedIndex = 0;
			// Start and end both reset to "00:00". CheckValidInput refuses that pair because the
			// start is not earlier than the end, so the user must type new times before saving.
			this.txtStartTime.Text = "00:00";
			this.txtEndTime.Text = "00:00";
			this.txtMealLimit.Text = "0";

            // 초기 데이타 보여줄 필요 없음
            if (isInit)
                return;

            // The only clause given is an ordering by C_Code with no condition, so all rows are
            // requested and arrive sorted by code.
            string sql;

            // Each buffer is one byte longer than the longest value the screen writes: a
            // 4-character code, a 30-character name, and 5-character times. Each len_ array holds
            // the Int32 length of the value actually fetched.
            byte[] code = new byte[5]; byte[] len_code = new byte[4];
            byte[] name = new byte[31]; byte[] len_name = new byte[4];
            byte[] mealtype = new byte[4]; byte[] len_mealtype = new byte[4];
            byte[] meallimit = new byte[4]; byte[] len_meallimit = new byte[4];
            byte[] time1 = new byte[6]; byte[] len_time1 = new byte[4];
            byte[] time2 = new byte[6]; byte[] len_time2 = new byte[4];

            sql = " ORDER BY C_Code ";
            try
            {
                // The 6 matches the six column groups that follow. Each group gives the column
                // name, its type, a receive buffer, that buffer's size and a four-byte length
                // buffer. Any return other than 0 skips the loop, leaving the list empty.
                if (SocketManager.UDBClient.dbFetchRead("iMeal", 6, sql,
                                                                    "C_Code", UDBClient.DefColType.COL_CHAR, code, code.Length, len_code,
                                                                    "C_Name", UDBClient.DefColType.COL_VCHAR, name, name.Length, len_name,
                                                                    "L_MealType", UDBClient.DefColType.COL_LONG, mealtype, mealtype.Length, len_mealtype,
                                                                    "L_MealLimit", UDBClient.DefColType.COL_LONG, meallimit, meallimit.Length, len_meallimit,
                                                                    "C_MealTime1", UDBClient.DefColType.COL_CHAR, time1, time1.Length, len_time1,
                                                                    "C_MealTime2", UDBClient.DefColType.COL_CHAR, time2, time2.Length, len_time2) == 0)
                {
                    // The same buffers are read after each dbFetchGet that returns 0, so every
                    // row's values are turned into strings and ints here before the next call. Any
                    // other return value ends the loop.
                    while (SocketManager.UDBClient.dbFetchGet() == 0)
                    {
                        // Common.GetString is given the fetched length, so bytes in the buffer
                        // past that length are not read.
                        string strCode = Common.GetString(code, 0, BitConverter.ToInt32(len_code, 0));
                        string strName = Common.GetString(name, 0, BitConverter.ToInt32(len_name, 0));
                        // The COL_LONG columns fill a four-byte buffer that is read directly as an
                        // Int32. Their length buffers are not consulted.
                        int mealText = BitConverter.ToInt32(mealtype, 0);
                        int mealLimit = BitConverter.ToInt32(meallimit, 0);
                        string strTime1 = Common.GetString(time1, 0, BitConverter.ToInt32(len_time1, 0));
                        string strTime2 = Common.GetString(time2, 0, BitConverter.ToInt32(len_time2, 0));

                        // The item text becomes SubItems[0]. The cells then follow the column
                        // order code, name, meal, limit, time, which lsvMeal_SelectedIndexChanged
                        // reads back by position.
                        ListViewItem lvi = new ListViewItem(strCode);
                        // The key is the code, which IndexOfKey, ContainsKey and RemoveByKey look
                        // up in the button handlers.
                        lvi.Name = strCode;
                        lvi.SubItems.Add(strName);
                        // The numbers 0-4 follow the order of the cbbMeal items added in
                        // InitControlText, so 3 maps to tid_10905 and 4 to tid_10904. The stored
                        // L_MealType is the combo index, and both lists and the reverse lookup in
                        // lsvMeal_SelectedIndexChanged must keep the same order. An unknown number
                        // shows an empty cell.
                        switch (mealText)
                        {
                            case 0: lvi.SubItems.Add(string.Format("{0}", MultiLanguage.GetText(MultiLanUnique.tid_10901))); break;
                            case 1: lvi.SubItems.Add(string.Format("{0}", MultiLanguage.GetText(MultiLanUnique.tid_10902))); break;
                            case 2: lvi.SubItems.Add(string.Format("{0}", MultiLanguage.GetText(MultiLanUnique.tid_10903))); break;
                            case 3: lvi.SubItems.Add(string.Format("{0}", MultiLanguage.GetText(MultiLanUnique.tid_10905))); break;
                            case 4: lvi.SubItems.Add(string.Format("{0}", MultiLanguage.GetText(MultiLanUnique.tid_10904))); break;
                            default: lvi.SubItems.Add(""); break;
                        }
                        // Decimal text, copied back unchanged into txtMealLimit when the row is
                        // selected.
                        lvi.SubItems.Add(mealLimit.ToString());
                        // Builds the cell from the stored five-character values, e.g. "00830" and
                        // "01730" give "00830~01730".
                        lvi.SubItems.Add(string.Format("{0}~{1}", strTime1, strTime2));

                        this.lsvMeal.Items.Add(lvi);
                    }
                }
            }
            finally
            {
                // Runs even when dbFetchRead fails or a row throws, so the fetch is always closed.
                SocketManager.UDBClient.dbFetchEnd();
            }

            // Reached only when the read did not throw. With isInit true the method has already
            // returned, so focus does not move.
            this.txtCode.Focus();
		}
		#endregion


		#region Common functions

		/// <summary>
		/// Copies the first selected row into the input boxes, so a following Modify or Delete acts
		/// on that row's code.
		/// </summary>
		private void lsvMeal_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when the selection is cleared, and SelectedItems is
            // empty at that point.
            if (this.lsvMeal.SelectedItems.Count < 1)
                return;

            txtCode.Text = this.lsvMeal.SelectedItems[0].SubItems[0].Text;
            txtName.Text = this.lsvMeal.SelectedItems[0].SubItems[1].Text;
            // Index 0 is the fallback when the meal cell matches no translated text.
            int cbbIndex = 0;
            // The combo index is recovered by matching the displayed text against the same
            // translated strings, so a text that matches none of them falls back to index 0.
            if (this.lsvMeal.SelectedItems[0].SubItems[2].Text == MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.tid_10901))
                cbbIndex = 0;
            else if (this.lsvMeal.SelectedItems[0].SubItems[2].Text == MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.tid_10902))
                cbbIndex = 1;
            else if (this.lsvMeal.SelectedItems[0].SubItems[2].Text == MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.tid_10903))
                cbbIndex = 2;
            else if (this.lsvMeal.SelectedItems[0].SubItems[2].Text == MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.tid_10905))
                cbbIndex = 3;
            else if (this.lsvMeal.SelectedItems[0].SubItems[2].Text == MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.tid_10904))
                cbbIndex = 4;
            cbbMeal.SelectedIndex = cbbIndex;
            // The limit is copied as text. Add and Modify parse it again with TryParse.
            txtMealLimit.Text = this.lsvMeal.SelectedItems[0].SubItems[3].Text;

            string strtime = this.lsvMeal.SelectedItems[0].SubItems[4].Text;
            // The time cell always holds one '~', as written by RefreshData and btnAdd_Click.
            // Without it, strtimes[1] would throw.
            string[] strtimes = strtime.Split('~');
            txtStartTime.Text = strtimes[0].Trim();
            // Keeps the last four digits of the stored five, so "00830" becomes "0830" and then
            // "08:30".
            if (txtStartTime.Text.Length > 4 && !txtStartTime.Text.Contains('+'))
            {
                txtStartTime.Text = txtStartTime.Text.Remove(0, txtStartTime.Text.Length - 4);
            }

            // Inserts ':' two characters from the end. "0830" becomes "08:30", and a signed
            // "+0130" becomes "+01:30", which CheckValidInput accepts as a six-character '+' time.
            // Insert needs at least two characters here.
            txtStartTime.Text = txtStartTime.Text.Insert(txtStartTime.Text.Length - 2, ":");
            txtEndTime.Text = strtimes[1].Trim();
            // 자정 넘어가는 경우 조회시 에러
            if (txtEndTime.Text.Length > 4 && !txtEndTime.Text.Contains('+'))
            {
                txtEndTime.Text = txtEndTime.Text.Remove(0, txtEndTime.Text.Length - 4);
            }
            // Same reshaping as the start time. "01730" becomes "1730" and then "17:30".
            txtEndTime.Text = txtEndTime.Text.Insert(txtEndTime.Text.Length - 2, ":");
		}


        #endregion

        #region 추가, 수정, 삭제

        /// <summary>
        /// Exact, case-sensitive match on the code column. Returns -1 when there is no match.
        /// </summary>
        private int GetItemIndex(string code)
        {
            // Matches on the code cell's text rather than the item's Name key. RefreshData and
            // btnAdd_Click set both to the same code, so the two lookups agree.
            for (int i = 0; i < this.lsvMeal.Items.Count; i++)
            {
                if (this.lsvMeal.Items[i].SubItems[0].Text == code)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Writes a new iMeal row straight to the database and then reloads the list. Checks run in
        /// this order: code format, a duplicate in the list, the times, and then the limit.
        /// </summary>
        public void Add()
        {
            //-- check input values & condition  
            if (!Common.IsRightCode(txtCode.Text, 4))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.tid_5995));
                return;
            }
            // The duplicate check uses the rows currently in the list, not a fresh read from the
            // database.
            if (GetItemIndex(txtCode.Text) >= 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.tid_6115));
                return; //-- 이미 등록된 코드입니다.
            }
            if (!this.CheckValidInput(JOB.ADD))
                return;

            int meal = cbbMeal.SelectedIndex;
            string strStartTime = txtStartTime.Text.Trim().Replace(":", "");
            string strEndTime = txtEndTime.Text.Trim().Replace(":", "");
            // Times are stored as five characters: "08:30" becomes "00830", while "+01:30" keeps
            // its sign as "+0130". The box must not be empty, because Remove(1) throws on an empty
            // string.
            if (strStartTime.Remove(1) != "+")
                strStartTime = "0" + strStartTime;
            if (strEndTime.Remove(1) != "+")
                strEndTime = "0" + strEndTime;

            int mealLimit;
            // An empty limit box fails TryParse and stops here with the same message shown when
            // the query fails.
            if (!int.TryParse(txtMealLimit.Text.Trim(), out mealLimit))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.tid_10938));
                return;
            }

            // Quotes are doubled so that a name containing ' stays inside its SQL literal. meal
            // and mealLimit are ints, so they are inserted unquoted.
            string query = string.Format("INSERT INTO iMeal (C_Code, C_Name, L_MealType, L_MealLimit, C_MealTime1, C_MealTime2) " +
                                         "VALUES ('{0}', '{1}', {2}, {3}, '{4}', '{5}') ",
                                         txtCode.Text.Replace("'", "''"), txtName.Text.Replace("'", "''"), meal, mealLimit, strStartTime.Replace("'", "''"), strEndTime.Replace("'", "''"));

            // A return of 0 counts as success. On failure the list is not reloaded, so the boxes
            // keep the input for another try.
            byte ret = SocketManager.UDBClient.dbExecuteQuery(query);
            if (ret == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.tid_6440), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The reload clears the boxes and rebuilds the list from the database. Any rows
                // added only through btnAdd_Click disappear from the list here.
                this.RefreshData(false);
            }
            else
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.tid_10938));
            }
        }

        /// <summary>
        /// Updates the name, type, limit and times of the iMeal row whose code equals txtCode,
        /// after the same checks and the same time conversion as Add.
        /// </summary>
        public void Modify()
        {
            // check input values & condition
            if (!Common.IsRightCode(txtCode.Text, 4))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.tid_5995));
                return;
            }
            // Modify needs a code that is already in the list, which is the opposite of the check
            // in Add.
            if (GetItemIndex(txtCode.Text) < 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.tid_6115));
                return;
            }
            if (!this.CheckValidInput(JOB.MODIFY))
                return;

            int meal = cbbMeal.SelectedIndex;
            string strStartTime = txtStartTime.Text.Trim().Replace(":", "");
            string strEndTime = txtEndTime.Text.Trim().Replace(":", "");
            if (strStartTime.Remove(1) != "+")
                strStartTime = "0" + strStartTime;
            if (strEndTime.Remove(1) != "+")
                strEndTime = "0" + strEndTime;

            int mealLimit;
            if (!int.TryParse(txtMealLimit.Text.Trim(), out mealLimit))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.tid_10938));
                return;
            }

            // The row is chosen by C_Code, so editing txtCode targets a different row instead of
            // renaming this one.
            string query = string.Format("UPDATE iMeal SET C_Name = '{0}', L_MealType = {1}, L_MealLimit = {2}, C_MealTime1 = '{3}', C_MealTime2 = '{4}' WHERE C_Code ='{5}' ",
                                                txtName.Text.Replace("'", "''"), meal, mealLimit, strStartTime.Replace("'", "''"), strEndTime.Replace("'", "''"), txtCode.Text.Replace("'", "''"));
            byte ret = SocketManager.UDBClient.dbExecuteQuery(query);
            if (ret == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.tid_6445));
                // Reload on success only. A failed update leaves both the list and the boxes as
                // they were.
                this.RefreshData(false);
            }
            else
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.tid_10938));
            }
        }

        /// <summary>
        /// Deletes the code from iMeal and its rows from tMealInfo inside one manual transaction,
        /// then reloads the list whatever the outcome.
        /// </summary>
        public void Delete()
        {
            string query;
            // Stays false unless both deletes return 0, so any failure leads to the rollback
            // branch.
            bool success = false;
            // An empty code returns before the confirmation prompt, so nothing is deleted.
            if (txtCode.Text == "")
                return;
            //-- check input values & condition
            if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.tid_6350), "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;

            // Every path after this point reaches one of the dbExecuteTransact calls and sets the
            // mode back to 1. A return added between here and there would leave the client in mode
            // 0.
            SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);

            // The code comes from txtCode, not from the selected row. A typed code is sent even
            // when the list has no such row.
            query = string.Format(" DELETE FROM iMeal WHERE C_Code = '{0}' ", txtCode.Text.Replace("'", "''"));
            byte ret = SocketManager.UDBClient.dbExecuteQuery(query);
            if (ret == 0)
            {
                // Rows in tMealInfo that carry this code in C_Code2 are deleted only after the
                // iMeal delete has succeeded. The call passes 0 only when both deletes succeed,
                // and 1 otherwise.
                query = string.Format("DELETE FROM tMealInfo WHERE C_Code2 = '{0}'", txtCode.Text.Replace("'", "''"));
                ret = SocketManager.UDBClient.dbExecuteQuery(query);
                if (ret == 0)
                {
                    success = true;
                }
            }

            if (success)
            {
                // Commits first and then turns autocommit back on, so the two deletes become
                // permanent together.
                SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_COMMIT);
                SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.tid_6450), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_ROLLBACK);
                SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.tid_10939), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Runs on success and on failure, so the list always reflects the database afterwards.
            this.RefreshData(false);
        }

        #endregion


        #region Events

        /// <summary>
        /// Adds the row to the list only, with no database write. The time text uses the same
        /// "00830~01730" form that RefreshData produces, so a selection parses it the same way.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // CheckValidInput with JOB.ADD refuses a code already used as a key in the list, so
            // the same code cannot be added twice.
            if (!this.CheckValidInput(JOB.ADD))
                return;

            // Stores the combo's translated text, which lsvMeal_SelectedIndexChanged later matches
            // back to an index.
            string strcbb = cbbMeal.Items[cbbMeal.SelectedIndex].ToString();
            string strStartTime = txtStartTime.Text.Trim().Replace(":", "");
            string strEndTime = txtEndTime.Text.Trim().Replace(":", "");
            if (strStartTime.Remove(1) != "+")
                strStartTime = "0" + strStartTime;
            if (strEndTime.Remove(1) != "+")
                strEndTime = "0" + strEndTime;

            ListViewItem lvi = new ListViewItem(txtCode.Text);
            lvi.Name = txtCode.Text;
            lvi.SubItems.Add(txtName.Text);
            lvi.SubItems.Add(strcbb);
            // Copied as typed, without parsing. An empty box gives an empty cell.
            lvi.SubItems.Add(txtMealLimit.Text);
            lvi.SubItems.Add(string.Format("{0}~{1}", strStartTime, strEndTime));

            this.lsvMeal.Items.Add(lvi);
        }

        /// <summary>
        /// Changes only the name, type, limit and time cells. The code cell and its key are left as
        /// they are.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCode.Text))
                return;
            // IndexOfKey looks up the Name key set to the code. With no match the method returns
            // without a message.
            int index = this.lsvMeal.Items.IndexOfKey(txtCode.Text);
            if (index < 0)
                return;
            if (this.GetItemIndex(txtCode.Text) < 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.tid_6115));
                return;
            }
            if (!this.CheckValidInput(JOB.MODIFY))
                return;

            string strcbb = cbbMeal.Items[cbbMeal.SelectedIndex].ToString();
            string strStartTime = txtStartTime.Text.Trim().Replace(":", "");
            string strEndTime = txtEndTime.Text.Trim().Replace(":", "");
            if (strStartTime.Remove(1) != "+")
                strStartTime = "0" + strStartTime;
            if (strEndTime.Remove(1) != "+")
                strEndTime = "0" + strEndTime;

            // Edits the existing item in place, so its position and key stay the same.
            this.lsvMeal.Items[index].SubItems[1].Text = txtName.Text;
            this.lsvMeal.Items[index].SubItems[2].Text = strcbb;
            this.lsvMeal.Items[index].SubItems[3].Text = txtMealLimit.Text;
            this.lsvMeal.Items[index].SubItems[4].Text = string.Format("{0}~{1}", strStartTime, strEndTime);

        }

        /// <summary>
        /// Removes the row from the list only. The database is untouched.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCode.Text))
                return;
            // Removes the item whose Name key equals the code. If no key matches, nothing is
            // removed.
            this.lsvMeal.Items.RemoveByKey(txtCode.Text);
        }

        #region Private Method

        /// <summary>
        /// Checks the code on every call, checks for a duplicate only when adding, and checks the
        /// start and end times. Each failure shows a message, focuses the relevant box and returns
        /// false.
        /// </summary>
        private bool CheckValidInput(JOB proc)
        {
            // IsNullOrEmpty is tested first, so IsRightCode never sees an empty code.
            if (string.IsNullOrEmpty(txtCode.Text) || !Common.IsRightCode(txtCode.Text,4))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.tid_5995));
                return false;
            }

            // Only adding needs a free code. Modify expects the code to exist and checks that in
            // its callers.
            if (proc == JOB.ADD)
            {
                if (this.lsvMeal.Items.ContainsKey(txtCode.Text))
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.tid_6115));//"이미 등록된 코드입니다."
                    return false;
                }
            }

            try
            {
                int iStart;
                // Remove(1) keeps only the first character. An empty box throws here and ends in
                // the catch below.
                if (txtStartTime.Text.Remove(1) == "+")
                {
                    //-- 시작 시간에 '+'가 있을 경우
                    string strField = txtStartTime.Text.Replace("+", "");
                    string[] strArray = strField.Split(':');
                    // A '+' time must be exactly six characters, as in "+HH:MM". A value with no
                    // ':' or with non-digits throws in Convert.ToInt32 or at strArray[1], and that
                    // is caught below.
                    if (txtStartTime.Text.Length != 6 ||
                        Convert.ToInt32(strArray[0]) > 23 ||
                        Convert.ToInt32(strArray[1]) > 59)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.tid_10296));
                        txtStartTime.Focus();
                        return false;
                    }
                    strField = strField.Replace(":", "");
                    // A leading '+' marks a time past midnight, counted as 24:00 plus the time, so
                    // "+01:30" becomes 2400 + 130 = 2530, and "22:00" to "+01:30" passes the check
                    // below.
                    iStart = 2400 + Convert.ToInt32(strField);
                }
                else
                {
                    string[] fields = txtStartTime.Text.Split(':');
                    // A plain time must be exactly "HH:MM". "8:30" is four characters and is
                    // refused, while "08:30" passes.
                    if (txtStartTime.Text.Length != 5 ||
                        Convert.ToInt32(fields[0]) > 23 ||
                        Convert.ToInt32(fields[1]) > 59)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.tid_10296));
                        txtStartTime.Focus();
                        return false;
                    }
                    // "08:30" gives 830. Because minutes stay below 60, comparing these HHMM
                    // numbers follows clock order.
                    iStart = Convert.ToInt32(txtStartTime.Text.Replace(":", ""));
                }

                int iEnd;
                // 자정을 넘어가면 시간포멧 안맞음
                if (txtEndTime.Text.Remove(1) == "+")
                {
                    //-- 종료 시간에 '+'가 있을 경우
                    string strEndTime = txtEndTime.Text.Replace("+", "");
                    string[] fields = strEndTime.Split(':');
                    if (txtEndTime.Text.Length != 6 ||
                        Convert.ToInt32(fields[0]) > 23 ||
                        Convert.ToInt32(fields[1]) > 59)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.tid_10296));
                        txtEndTime.Focus();
                        return false;
                    }
                    strEndTime = txtEndTime.Text.Replace(":", "");
                    // Replace keeps the '+' here, and Convert.ToInt32 accepts it as a sign, so
                    // "+0130" still gives 130 and the same 2530 as the start branch.
                    iEnd = 2400 + Convert.ToInt32(strEndTime);
                }
                else
                {
                    string[] fields = txtEndTime.Text.Split(':');
                    if (txtEndTime.Text.Length != 5 ||
                        Convert.ToInt32(fields[0]) > 23 ||
                        Convert.ToInt32(fields[1]) > 59)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.tid_10296));
                        txtEndTime.Focus();
                        return false;
                    }
                    // "17:30" gives 1730, so a start of "08:30" (830) passes the comparison below.
                    iEnd = Convert.ToInt32(txtEndTime.Text.Replace(":", ""));
                }

                // The end must be strictly later than the start on that 0000-4759 scale; "08:30"
                // to "08:30" is refused.
                if (iStart >= iEnd)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.tid_10297));
                    txtStartTime.Focus();
                    return false;
                }
            }
            catch
            {
                // Any parse failure in either box lands here and focuses the start box, even when
                // the bad value was in the end box.
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.tid_10296));
                txtStartTime.Focus();
                return false;
            }

            return true;
        }

        #endregion

        #endregion

		#region Dispose
		/// <summary>
		/// base.Dispose also disposes the child controls added in InitializeComponent.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region 자동생성 코드

		/// <summary>
		/// Creates the controls and sets their layout. It also wires lsvMeal's selection to
		/// lsvMeal_SelectedIndexChanged and each button to its list-only handler, not to the public
		/// Add, Modify and Delete methods.
		/// </summary>
		private void InitializeComponent()
		{
			this.lsvMeal = new dravalix.controls.ListViewEx();
			this.col_code = new System.Windows.Forms.ColumnHeader();
			this.col_name = new System.Windows.Forms.ColumnHeader();
			this.col_meal = new System.Windows.Forms.ColumnHeader();
			this.col_limit = new System.Windows.Forms.ColumnHeader();
			this.col_time = new System.Windows.Forms.ColumnHeader();
			this.lblFromTo = new System.Windows.Forms.Label();
			this.lblMealLimit = new System.Windows.Forms.Label();
			this.lblTime = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.lblMeal = new System.Windows.Forms.Label();
			this.lblCode = new System.Windows.Forms.Label();
			this.cbbMeal = new System.Windows.Forms.ComboBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.txtEndTime = new System.Windows.Forms.TextBox();
			this.txtMealLimit = new dravalix.controls.TextBoxEx();
			this.txtStartTime = new System.Windows.Forms.TextBox();
			this.txtCode = new System.Windows.Forms.TextBox();
			this.btnDelete = new ucSubBtn();
			this.btnModify = new ucSubBtn();
			this.btnAdd = new ucSubBtn();
			this.SuspendLayout();
			// 
			// lsvMeal
			// 
			this.lsvMeal.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lsvMeal.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.col_code,
				this.col_name,
				this.col_meal,
				this.col_limit,
				this.col_time});
			this.lsvMeal.CurRectSize = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.lsvMeal.FullRowSelect = true;
			this.lsvMeal.GridLines = true;
			this.lsvMeal.GridLinesColor = System.Drawing.Color.FromArgb(233, 233, 233);
			this.lsvMeal.Location = new System.Drawing.Point(5, 5);
			this.lsvMeal.Message = null;
			this.lsvMeal.Name = "lsvMeal";
			this.lsvMeal.Size = new System.Drawing.Size(450, 200);
			this.lsvMeal.SortList = true;
			this.lsvMeal.TabIndex = 8;
			this.lsvMeal.UseCompatibleStateImageBehavior = false;
			this.lsvMeal.View = System.Windows.Forms.View.Details;
			this.lsvMeal.SelectedIndexChanged += new System.EventHandler(this.lsvMeal_SelectedIndexChanged);
			// 
			// col_code
			// 
			this.col_code.Text = "#코드";
			// 
			// col_name
			// 
			this.col_name.Text = "#이름";
			this.col_name.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_name.Width = 85;
			// 
			// col_meal
			// 
			this.col_meal.Text = "#식사";
			this.col_meal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_meal.Width = 85;
			// 
			// col_limit
			// 
			this.col_limit.Text = "#끼니제한";
			this.col_limit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// col_time
			// 
			this.col_time.Text = "#식시시간";
			this.col_time.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_time.Width = 100;
			// 
			// lblFromTo
			// 
			this.lblFromTo.AutoSize = true;
			this.lblFromTo.Location = new System.Drawing.Point(641, 120);
			this.lblFromTo.Name = "lblFromTo";
			this.lblFromTo.Size = new System.Drawing.Size(14, 12);
			this.lblFromTo.TabIndex = 2;
			this.lblFromTo.Text = "~";
			// 
			// lblMealLimit
			// 
			this.lblMealLimit.AutoSize = true;
			this.lblMealLimit.Location = new System.Drawing.Point(468, 147);
			this.lblMealLimit.Name = "lblMealLimit";
			this.lblMealLimit.Size = new System.Drawing.Size(59, 12);
			this.lblMealLimit.TabIndex = 2;
			this.lblMealLimit.Text = "#끼니제한";
			// 
			// lblTime
			// 
			this.lblTime.AutoSize = true;
			this.lblTime.Location = new System.Drawing.Point(468, 119);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(59, 12);
			this.lblTime.TabIndex = 2;
			this.lblTime.Text = "#식수시간";
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(468, 66);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(35, 12);
			this.lblName.TabIndex = 2;
			this.lblName.Text = "#이름";
			// 
			// lblMeal
			// 
			this.lblMeal.AutoSize = true;
			this.lblMeal.Location = new System.Drawing.Point(468, 93);
			this.lblMeal.Name = "lblMeal";
			this.lblMeal.Size = new System.Drawing.Size(35, 12);
			this.lblMeal.TabIndex = 2;
			this.lblMeal.Text = "#식사";
			// 
			// lblCode
			// 
			this.lblCode.AutoSize = true;
			this.lblCode.Location = new System.Drawing.Point(468, 39);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new System.Drawing.Size(35, 12);
			this.lblCode.TabIndex = 2;
			this.lblCode.Text = "#코드";
			// 
			// cbbMeal
			// 
			this.cbbMeal.BackColor = System.Drawing.Color.White;
			this.cbbMeal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbMeal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbbMeal.FormattingEnabled = true;
			this.cbbMeal.Location = new System.Drawing.Point(556, 90);
			this.cbbMeal.Name = "cbbMeal";
			this.cbbMeal.Size = new System.Drawing.Size(185, 20);
			this.cbbMeal.TabIndex = 3;
			// 
			// txtName
			// 
			this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtName.Location = new System.Drawing.Point(556, 63);
			this.txtName.MaxLength = 30;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(185, 14);
			this.txtName.TabIndex = 2;
			this.txtName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtEndTime
			// 
			this.txtEndTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtEndTime.Location = new System.Drawing.Point(658, 116);
			this.txtEndTime.MaxLength = 6;
			this.txtEndTime.Name = "txtEndTime";
			this.txtEndTime.Size = new System.Drawing.Size(83, 14);
			this.txtEndTime.TabIndex = 5;
			this.txtEndTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtMealLimit
			// 
			this.txtMealLimit.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
			this.txtMealLimit.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtMealLimit.ExceptChar = null;
			this.txtMealLimit.Location = new System.Drawing.Point(556, 143);
			this.txtMealLimit.MaxLength = 3;
			this.txtMealLimit.Name = "txtMealLimit";
			this.txtMealLimit.Size = new System.Drawing.Size(185, 14);
			this.txtMealLimit.TabIndex = 6;
			this.txtMealLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtStartTime
			// 
			this.txtStartTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtStartTime.Location = new System.Drawing.Point(556, 116);
			this.txtStartTime.MaxLength = 6;
			this.txtStartTime.Name = "txtStartTime";
			this.txtStartTime.Size = new System.Drawing.Size(83, 14);
			this.txtStartTime.TabIndex = 4;
			this.txtStartTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtCode
			// 
			this.txtCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtCode.Location = new System.Drawing.Point(556, 36);
			this.txtCode.MaxLength = 4;
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size(185, 14);
			this.txtCode.TabIndex = 1;
			this.txtCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnDelete
			// 
			this.btnDelete.BackColor = System.Drawing.Color.FromArgb(23, 23, 23);
			this.btnDelete.ButtonColor = System.Drawing.Color.FromArgb(23, 23, 23);
			this.btnDelete.ButtonDownColor = System.Drawing.Color.Empty;
			this.btnDelete.ButtonText = "#삭제";
			this.btnDelete.ButtonTextColor = System.Drawing.Color.White;
			this.btnDelete.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
			this.btnDelete.ButtonTextFont = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
			this.btnDelete.Location = new System.Drawing.Point(642, 5);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(80, 25);
			this.btnDelete.TabIndex = 11;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnModify
			// 
			this.btnModify.BackColor = System.Drawing.Color.FromArgb(23, 23, 23);
			this.btnModify.ButtonColor = System.Drawing.Color.FromArgb(23, 23, 23);
			this.btnModify.ButtonDownColor = System.Drawing.Color.Empty;
			this.btnModify.ButtonText = "#수정";
			this.btnModify.ButtonTextColor = System.Drawing.Color.White;
			this.btnModify.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
			this.btnModify.ButtonTextFont = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
			this.btnModify.Location = new System.Drawing.Point(556, 5);
			this.btnModify.Name = "btnModify";
			this.btnModify.Size = new System.Drawing.Size(80, 25);
			this.btnModify.TabIndex = 11;
			this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.BackColor = System.Drawing.Color.FromArgb(20, 121, 231);
			this.btnAdd.ButtonColor = System.Drawing.Color.FromArgb(20, 121, 231);
			this.btnAdd.ButtonDownColor = System.Drawing.Color.Empty;
			this.btnAdd.ButtonText = "#추가";
			this.btnAdd.ButtonTextColor = System.Drawing.Color.White;
			this.btnAdd.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
			this.btnAdd.ButtonTextFont = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
			this.btnAdd.Location = new System.Drawing.Point(471, 5);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(80, 25);
			this.btnAdd.TabIndex = 11;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// ucMealCode
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.Controls.Add(this.lblMealLimit);
			this.Controls.Add(this.lblFromTo);
			this.Controls.Add(this.txtMealLimit);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnModify);
			this.Controls.Add(this.lblTime);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.txtEndTime);
			this.Controls.Add(this.lblMeal);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtStartTime);
			this.Controls.Add(this.cbbMeal);
			this.Controls.Add(this.lblCode);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lsvMeal);
			this.Controls.Add(this.txtCode);
			this.Name = "ucMealCode";
			this.Size = new System.Drawing.Size(750, 210);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Public, so code outside this control can reach the list directly.
		/// </summary>
		public dravalix.controls.ListViewEx lsvMeal;
		private System.Windows.Forms.ColumnHeader col_code;
		private System.Windows.Forms.ColumnHeader col_name;
		private System.Windows.Forms.ColumnHeader col_meal;
		private System.Windows.Forms.ColumnHeader col_time;
		private System.Windows.Forms.Label lblFromTo;
		private System.Windows.Forms.Label lblMealLimit;
		private System.Windows.Forms.Label lblTime;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblMeal;
		private System.Windows.Forms.Label lblCode;
		private System.Windows.Forms.ComboBox cbbMeal;
		/// <summary>
		/// The designer sets MaxLength to 30, which matches the 31-byte name buffer in RefreshData.
		/// </summary>
		private System.Windows.Forms.TextBox txtName;
		/// <summary>
		/// MaxLength 6 leaves room for the signed "+HH:MM" form.
		/// </summary>
		private System.Windows.Forms.TextBox txtEndTime;
		/// <summary>
		/// Its MaxLength is 3, so a limit typed here has at most three characters.
		/// </summary>
		private controls.TextBoxEx txtMealLimit;
		private System.Windows.Forms.TextBox txtStartTime;
		/// <summary>
		/// The designer sets MaxLength to 4, which matches the length passed to Common.IsRightCode
		/// and the 5-byte code buffer.
		/// </summary>
		private System.Windows.Forms.TextBox txtCode;
		private ucSubBtn btnAdd;
		private ucSubBtn btnModify;
		private ucSubBtn btnDelete;
        private ColumnHeader col_limit;

		#endregion

	}
}
