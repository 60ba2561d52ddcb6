/*
 * Lets a user pick a timezone code for each weekday and for holidays from lists read through
 * SocketManager.UDBClient, and draws the chosen timezone's time ranges on the timeline beside each
 * combo. InitData fills the combos through RefreshControl and then selects the default entry. Each
 * later change of selection on a day or holiday combo clears that row's timeline and reloads it
 * from the iTimezone rows of the selected code. Combo items read "code : name", and the handler
 * takes the code from the first four characters. GetAccTime turns the nine selections into an
 * AccTime, and SetAccTime finds them again by prefix search.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using dravalix.common;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.access.wizard
{
    public partial class ucSetAccTime : UserControl, IBasicStyle
    {
        public ucSetAccTime()
        {
            InitializeComponent();
        }

        #region IBasicStyle 成员

        /// <summary>
        /// 初始化语言资源
        /// </summary>
        public void InitControlText()
        {
            // Replaces the designer's "#"-prefixed placeholder captions with localized text; the
            // hour labels 3 to 24 above the timelines keep their fixed digits.
            gbWeekday.Text = MultiLanguage.GetText(MultiLanUnique.ACC00401);
            gbHoliday.Text = MultiLanguage.GetText(MultiLanUnique.ACC00402);
            lbSunday.Text = MultiLanguage.GetText(MultiLanUnique.ACC00403);
            lbMonday.Text = MultiLanguage.GetText(MultiLanUnique.ACC00404);
            lbTuesday.Text = MultiLanguage.GetText(MultiLanUnique.ACC00405);
            lbWednesday.Text = MultiLanguage.GetText(MultiLanUnique.ACC00406);
            lbThursday.Text = MultiLanguage.GetText(MultiLanUnique.ACC00407);
            lbFriday.Text = MultiLanguage.GetText(MultiLanUnique.ACC00408);
            lbSaturday.Text = MultiLanguage.GetText(MultiLanUnique.ACC00409);
            lbHolidayGroup.Text = MultiLanguage.GetText(MultiLanUnique.ACC00410);
            lbHoliday.Text = MultiLanguage.GetText(MultiLanUnique.ACC00411);
        }

        /// <summary>
        /// 设置字体
        /// </summary>
        public void InitFont(Font font)
        {
        }

        public void InitData()
        {
            // Must run first, because the Text assignments below can only select an entry that is
            // already in the list.
            RefreshControl();
            // Selecting an entry by its text changes SelectedIndex and so fires
            // cbb_SelectedIndexChanged for that combo; the code "0000" is exactly the four
            // characters that handler cuts off with Substring(0, 4).
            string defText = "0000 : Default";
            cbSunday.Text = defText;
            cbMonday.Text = defText;
            cbTuesday.Text = defText;
            cbWednesday.Text = defText;
            cbThursday.Text = defText;
            cbFriday.Text = defText;
            cbSaturday.Text = defText;

            // cbHolidayGroup is left at index 0 from RefreshControl; it has no
            // SelectedIndexChanged handler, so no timeline depends on it.
            cbHoliday.Text = defText;
        }

        public void Destroy()
        {
        }

        #endregion

        /// <summary>
        /// 刷新控件数据
        /// </summary>
        private void RefreshControl()
        {
            // Clearing first lets RefreshControl run again without duplicating entries.
            cbSunday.Items.Clear();
            cbMonday.Items.Clear();
            cbTuesday.Items.Clear();
            cbWednesday.Items.Clear();
            cbThursday.Items.Clear();
            cbFriday.Items.Clear();
            cbSaturday.Items.Clear();
            cbHoliday.Items.Clear();
            cbHolidayGroup.Items.Clear();

            // buf1 and buf2 receive C_Code and C_Name of one fetched row, and bufLen1 and bufLen2
            // their byte lengths; both queries reuse these arrays because each row is turned into
            // strings before the next fetch overwrites them.
            byte[] buf1 = new byte[5];
            byte[] bufLen1 = new byte[4];
            byte[] buf2 = new byte[31];
            byte[] bufLen2 = new byte[4];
            try
            {
                // Opens a fetch on cTimezone for the two columns with an empty condition; status 0
                // means the fetch is open, and each later dbFetchGet returning 0 has filled the
                // buffers with one more row.
                byte dbStatus = dravalix.socket.SocketManager.UDBClient.dbFetchRead("cTimezone", 2, "", new object[]{
                    "C_Code",UDBClient.DefColType.COL_CHAR,buf1, buf1.Length, bufLen1,
                    "C_Name",UDBClient.DefColType.COL_VCHAR,buf2, buf2.Length, bufLen2});
                // The loop stops at the first non-zero status, so a failed open skips straight to
                // dbFetchEnd.
                while (dbStatus == 0)
                {
                    dbStatus = SocketManager.UDBClient.dbFetchGet();
                    if (dbStatus == 0)
                    {
                        // Only the first bufLen bytes are decoded, so bytes left in the buffer by
                        // a longer earlier row are ignored.
                        string code = Common.GetString(buf1, 0, BitConverter.ToInt32(bufLen1, 0));
                        string name = Common.GetString(buf2, 0, BitConverter.ToInt32(bufLen2, 0));
                        // Rows whose code is "****" are kept out of all eight timezone combos.
                        if (!code.Equals("****"))
                        {
                            // Example: code "0001" and name "Office" give "0001 : Office", the
                            // form that GetAccTime, SetAccTime and cbb_SelectedIndexChanged rely
                            // on.
                            string result = string.Format("{0} : {1}", code, name);
                            cbSunday.Items.Add(result);
                            cbMonday.Items.Add(result);
                            cbTuesday.Items.Add(result);
                            cbWednesday.Items.Add(result);
                            cbThursday.Items.Add(result);
                            cbFriday.Items.Add(result);
                            cbSaturday.Items.Add(result);
                            cbHoliday.Items.Add(result);
                        }
                    }
                }
            }
            finally
            {
                // Runs even when decoding throws, so this fetch is always ended before the next
                // dbFetchRead starts.
                dravalix.socket.SocketManager.UDBClient.dbFetchEnd();
            }
            // Placed after dbFetchEnd because each change of index fires cbb_SelectedIndexChanged,
            // which opens its own fetch on iTimezone; index 0 needs at least one listed timezone,
            // since an empty ComboBox throws ArgumentOutOfRangeException here.
            cbSunday.SelectedIndex = 0;
            cbMonday.SelectedIndex = 0;
            cbTuesday.SelectedIndex = 0;
            cbWednesday.SelectedIndex = 0;
            cbThursday.SelectedIndex = 0;
            cbFriday.SelectedIndex = 0;
            cbSaturday.SelectedIndex = 0;
            cbHoliday.SelectedIndex = 0;

            try
            {
                // Same fetch pattern for holiday groups, but no code is filtered out.
                byte dbStatus = dravalix.socket.SocketManager.UDBClient.dbFetchRead("cHoliday", 2, "", new object[]{
                    "C_Code",UDBClient.DefColType.COL_CHAR,buf1, buf1.Length, bufLen1,
                    "C_Name",UDBClient.DefColType.COL_VCHAR,buf2, buf2.Length, bufLen2});
                while (dbStatus == 0)
                {
                    dbStatus = SocketManager.UDBClient.dbFetchGet();
                    if (dbStatus == 0)
                    {
                        string code = Common.GetString(buf1, 0, BitConverter.ToInt32(bufLen1, 0));
                        string name = Common.GetString(buf2, 0, BitConverter.ToInt32(bufLen2, 0));
                        string result = string.Format("{0} : {1}", code, name);
                        cbHolidayGroup.Items.Add(result);
                    }
                }
            }
            finally
            {
                dravalix.socket.SocketManager.UDBClient.dbFetchEnd();
            }
            // Again needs at least one cHoliday row; no handler is attached to this combo, so no
            // query follows.
            cbHolidayGroup.SelectedIndex = 0;

        }

        #region ControlEvent
        // 下拉框选中改变触发事件
        private void cbb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All seven day combos and cbHoliday share this handler; the sender's Name decides
            // which timeline is cleared and filled.
            ComboBox cbb = sender as ComboBox;
            if (cbb.Name == cbSunday.Name)
            {
                // Clearing before the query keeps the previous timezone's ranges from remaining
                // when the new code has fewer rows or none.
                ucTimeLineSunday.Clear();
            }
            else if (cbb.Name == cbMonday.Name)
            {
                ucTimeLineMonday.Clear();
            }
            else if (cbb.Name == cbTuesday.Name)
            {
                ucTimeLineTuesday.Clear();
            }
            else if (cbb.Name == cbWednesday.Name)
            {
                ucTimeLineWednesday.Clear();
            }
            else if (cbb.Name == cbThursday.Name)
            {
                ucTimeLineThursday.Clear();
            }
            else if (cbb.Name == cbFriday.Name)
            {
                ucTimeLineFriday.Clear();
            }
            else if (cbb.Name == cbSaturday.Name)
            {
                ucTimeLineSaturday.Clear();
            }
            else if (cbb.Name == cbHoliday.Name)
            {
                ucTimeLineHoliday.Clear();
            }

            // buf11 holds one row's C_Timezone text and buf12 its byte length.
            byte[] buf11 = new byte[9];
            byte[] buf12 = new byte[4];
            int startHour;
            int startMinute;
            int endHour;
            int endMinute;
            string outTime;
            // The code is the first four characters of the item, e.g. "0001" from "0001 : Office".
            string cName = cbb.Text.Substring(0, 4);
            // Single quotes are doubled so the code stays a single SQL string literal; e.g. ab'c
            // is written as 'ab''c'.
            string strSql = string.Format("where C_Code = '{0}'", cName.Replace("'", "''"));
            try
            {
                // Every iTimezone row matching the code yields one time range for the selected
                // timeline.
                byte dbStatus = dravalix.socket.SocketManager.UDBClient.dbFetchRead("iTimezone", 1, strSql, new object[]{
                    "C_Timezone",UDBClient.DefColType.COL_CHAR,buf11, buf11.Length, buf12});
                while (dbStatus == 0)
                {
                    dbStatus = SocketManager.UDBClient.dbFetchGet();
                    if (dbStatus == 0)
                    {
                        // The text is read as four two-digit fields: start hour, end hour, start
                        // minute, end minute. Example: "08170030" gives startHour 8, endHour 17,
                        // startMinute 0, endMinute 30, that is 08:00 to 17:30.
                        string _time = Common.GetString(buf11, 0, BitConverter.ToInt32(buf12, 0));
                        // 时
                        startHour = Convert.ToInt32(_time.Substring(0, 2));
                        endHour = Convert.ToInt32(_time.Substring(2, 2));
                        // 分
                        startMinute = Convert.ToInt32(_time.Substring(4, 2));
                        endMinute = Convert.ToInt32(_time.Substring(6, 2));
                        // Each row is passed to the chosen timeline with first argument 0, and
                        // Refresh repaints it at once; outTime is not read afterwards.
                        if (cbb.Name == cbSunday.Name)
                        {
                            ucTimeLineSunday.SetValue(0, startHour, endHour, startMinute, endMinute, out outTime);
                            this.ucTimeLineSunday.Refresh();
                        }
                        else if (cbb.Name == cbMonday.Name)
                        {
                            ucTimeLineMonday.SetValue(0, startHour, endHour, startMinute, endMinute, out outTime);
                            this.ucTimeLineMonday.Refresh();
                        }
                        else if (cbb.Name == cbTuesday.Name)
                        {
                            ucTimeLineTuesday.SetValue(0, startHour, endHour, startMinute, endMinute, out outTime);
                            this.ucTimeLineTuesday.Refresh();
                        }
                        else if (cbb.Name == cbWednesday.Name)
                        {
                            ucTimeLineWednesday.SetValue(0, startHour, endHour, startMinute, endMinute, out outTime);
                            this.ucTimeLineWednesday.Refresh();
                        }
                        else if (cbb.Name == cbThursday.Name)
                        {
                            ucTimeLineThursday.SetValue(0, startHour, endHour, startMinute, endMinute, out outTime);
                            this.ucTimeLineThursday.Refresh();
                        }
                        else if (cbb.Name == cbFriday.Name)
                        {
                            ucTimeLineFriday.SetValue(0, startHour, endHour, startMinute, endMinute, out outTime);
                            this.ucTimeLineFriday.Refresh();
                        }
                        else if (cbb.Name == cbSaturday.Name)
                        {
                            ucTimeLineSaturday.SetValue(0, startHour, endHour, startMinute, endMinute, out outTime);
                            this.ucTimeLineSaturday.Refresh();
                        }
                        // 节假日
                        else if (cbb.Name == cbHoliday.Name)
                        {
                            ucTimeLineHoliday.SetValue(0, startHour, endHour, startMinute, endMinute, out outTime);
                            this.ucTimeLineHoliday.Refresh();
                        }

                    }
                }
            }
            finally
            {
                // Ends the fetch even when a short or non-numeric C_Timezone makes Substring or
                // Convert.ToInt32 throw.
                dravalix.socket.SocketManager.UDBClient.dbFetchEnd();
            }
        }

        #endregion

        /// <summary>
        /// Built from each combo's displayed text through Common.GetCode, including cbHolidayGroup,
        /// which no timeline shows.
        /// </summary>
        public AccTime GetAccTime()
        {
            return new AccTime()
            {
                Sun = Common.GetCode(cbSunday.Text),
                Mon = Common.GetCode(cbMonday.Text),
                Tue = Common.GetCode(cbTuesday.Text),
                Wed = Common.GetCode(cbWednesday.Text),
                Thu = Common.GetCode(cbThursday.Text),
                Fri = Common.GetCode(cbFriday.Text),
                Sat = Common.GetCode(cbSaturday.Text),
                HolGroup = Common.GetCode(cbHolidayGroup.Text),
                Hol = Common.GetCode(cbHoliday.Text)
            };
        }

        /// <summary>
        /// Selects in each combo the "code : name" entry of the stored code; the reverse of
        /// GetAccTime. A code no longer listed leaves its combo without a selection.
        /// </summary>
        public void SetAccTime(AccTime accTime)
        {
            // The " : " suffix makes the prefix search cover the whole code, so "12" finds "12 :
            // X" but not "123 : Y"; FindString ignores case. Each index change here also runs
            // cbb_SelectedIndexChanged and reloads that day's timeline.
            cbSunday.SelectedIndex = cbSunday.FindString(accTime.Sun + " : ");
            cbMonday.SelectedIndex = cbMonday.FindString(accTime.Mon + " : ");
            cbTuesday.SelectedIndex = cbTuesday.FindString(accTime.Tue + " : ");
            cbWednesday.SelectedIndex = cbWednesday.FindString(accTime.Wed + " : ");
            cbThursday.SelectedIndex = cbThursday.FindString(accTime.Thu + " : ");
            cbFriday.SelectedIndex = cbFriday.FindString(accTime.Fri + " : ");
            cbSaturday.SelectedIndex = cbSaturday.FindString(accTime.Sat + " : ");
            cbHoliday.SelectedIndex = cbHoliday.FindString(accTime.Hol + " : ");
            cbHolidayGroup.SelectedIndex = cbHolidayGroup.FindString(accTime.HolGroup + " : ");
        }
    }
}
