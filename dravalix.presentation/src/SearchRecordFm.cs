/*
 * Lists meal records for a date range by joining tEnter and tMealEnter through UDBClient's fetch
 * cursor. btnSearch_Click builds the where clause from the pickers and the operator's scope. It
 * then binds eight fixed byte buffers to the selected columns and loops over dbFetchGet, turning
 * each filled set of buffers into one list row. The cursor calls must run in the order
 * dbFetchRead, then repeated dbFetchGet, then dbFetchEnd; the finally block makes sure dbFetchEnd
 * runs even when reading or converting a row throws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using dravalix.common;
using dravalix.common.crypto;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.meal
{
    /// <summary>
    /// The meal records between dtStart and dtEnd: one row per successful meal entry with its
    /// terminal, user, meal type, count and pay. The operator's scope limits the rows as in the
    /// other meal searches.
    /// </summary>
    public class SearchRecordFm : Form
    {
        /// <summary>
        /// Public so a caller can set the range before the form is shown; the constructor's
        /// defaults apply otherwise.
        /// </summary>
        public DateTimePicker dtStart;
        public DateTimePicker dtEnd;
        private Button btnSearch;
        private ListView lsvResult;
        private Label lblStatus;

        public SearchRecordFm()
        {
            InitializeComponent();
            dtStart.Value = DateTime.Today;
            // 23.99 hours is 23 h 59.4 min, which is 23:59:24; only the date part reaches the
            // query, so the whole end day is included anyway.
            dtEnd.Value = DateTime.Today.AddHours(23.99);
        }

        /// <summary>
        /// Doubles single quotes for use inside a SQL literal; null stays null, and string.Format
        /// then inserts nothing for it.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Compares full date and time values, although the query later uses only the dates.
            if (dtStart.Value > dtEnd.Value)
            {
                dtStart.Focus();
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_WRONG_SCOPE_SPECIFICATION));
                return;
            }

            lsvResult.Items.Clear();

            // Each column has a value buffer and a 4-byte buffer that receives the stored length
            // as an Int32. The date buffer holds the 8 characters of yyyyMMdd plus one byte, and
            // the LONG buffers hold one Int32 each.
            byte[] date = new byte[9], dateLen = new byte[4];
            byte[] time = new byte[7], timeLen = new byte[4];
            byte[] tid = new byte[4], tidLen = new byte[4];
            byte[] uid = new byte[4], uidLen = new byte[4];
            byte[] name = new byte[65], nameLen = new byte[4];
            byte[] mealType = new byte[4], mealTypeLen = new byte[4];
            byte[] mealCount = new byte[4], mealCountLen = new byte[4];
            byte[] mealPay = new byte[4], mealPayLen = new byte[4];

            // The four join conditions pair each meal row with the entry row of the same date,
            // time, terminal and user, and L_Result = 0 keeps only those entries. Dates compare as
            // fixed-width yyyyMMdd digit strings, so text order matches date order.
            string where = string.Format(" where a.C_Date = b.C_Date and a.C_Time = b.C_Time and a.L_TID = b.L_TID and a.L_UID = b.L_UID and a.L_Result = 0 and b.C_Date between '{0}' and '{1}'",
                dtStart.Value.ToString("yyyyMMdd"), dtEnd.Value.ToString("yyyyMMdd"));
            // Scope 1 limits rows to the operator's office and scope 0 to their post; both also
            // keep rows marked '****'. Any other scope value adds no filter.
            if (SystemConfig.LogonInfo.auth.mgrScope == 1)
                where += string.Format(" and (a.C_Office = '{0}' or a.C_Office = '****')", EscapeSql(SystemConfig.LogonInfo.cOffice));
            if (SystemConfig.LogonInfo.auth.mgrScope == 0)
                where += string.Format(" and (a.C_Post = '{0}' or a.C_Post = '****')", EscapeSql(SystemConfig.LogonInfo.cPost));
            where += " order by b.C_Date, b.C_Time";

            try
            {
                // Eight columns, each passed as five arguments: column, type, buffer, capacity and
                // length buffer. A zero result means the cursor is open, but no row has been read
                // yet.
                byte res = SocketManager.UDBClient.dbFetchRead("tEnter a, tMealEnter b", 8, where,
                    "b.C_Date", UDBClient.DefColType.COL_CHAR, date, date.Length, dateLen,
                    "b.C_Time", UDBClient.DefColType.COL_CHAR, time, time.Length, timeLen,
                    "b.L_TID", UDBClient.DefColType.COL_LONG, tid, tid.Length, tidLen,
                    "b.L_UID", UDBClient.DefColType.COL_LONG, uid, uid.Length, uidLen,
                    "a.C_Name", UDBClient.DefColType.COL_VCHAR, name, name.Length, nameLen,
                    "b.L_MealType", UDBClient.DefColType.COL_LONG, mealType, mealType.Length, mealTypeLen,
                    "b.L_MealCount", UDBClient.DefColType.COL_LONG, mealCount, mealCount.Length, mealCountLen,
                    "b.L_MealPay", UDBClient.DefColType.COL_LONG, mealPay, mealPay.Length, mealPayLen);
                // Each dbFetchGet that returns 0 overwrites the bound buffers with the next row;
                // the first non-zero result ends the loop.
                while (res == 0)
                {
                    res = SocketManager.UDBClient.dbFetchGet();
                    if (res != 0)
                        break;

                    // The buffers are reused, so only the returned length is decoded; otherwise
                    // bytes left from a longer name in an earlier row would show.
                    string strName = Common.GetString(name, 0, BitConverter.ToInt32(nameLen, 0));
                    // With encrypted user info set to 1, the stored name is ciphertext; it is
                    // decrypted into a 65-byte buffer and the NUL padding is stripped.
                    if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                    {
                        byte[] plain = new byte[65];
                        Seed256.RNativeAPI_DecrytoString(plain, strName);
                        strName = Common.GetString(plain).Replace("\0", "");
                    }

                    ListViewItem item = lsvResult.Items.Add(Common.GetString(date, 0, BitConverter.ToInt32(dateLen, 0)));
                    item.SubItems.Add(Common.GetString(time, 0, BitConverter.ToInt32(timeLen, 0)));
                    // IDs are zero-padded to the configured digit counts; for example, TID 7 with
                    // tidCipher 4 shows as "0007".
                    item.SubItems.Add(BitConverter.ToInt32(tid, 0).ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
                    item.SubItems.Add(BitConverter.ToInt32(uid, 0).ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
                    item.SubItems.Add(strName);
                    item.SubItems.Add(BitConverter.ToInt32(mealType, 0).ToString());
                    item.SubItems.Add(BitConverter.ToInt32(mealCount, 0).ToString());
                    item.SubItems.Add(BitConverter.ToInt32(mealPay, 0).ToString());
                }
            }
            finally
            {
                // Runs on both normal end and exception, so the cursor is always closed before the
                // next search.
                SocketManager.UDBClient.dbFetchEnd();
            }

            // The count is read from the list after the loop, so it equals the rows actually
            // added.
            lblStatus.Text = string.Format("{0} {1}", MultiLanguage.GetText(MultiLanUnique.lan_result_count), lsvResult.Items.Count);
        }

        /// <summary>
        /// The eight column headers are in the same order in which btnSearch_Click adds the item
        /// text and sub-items.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtStart = new DateTimePicker();
            this.dtEnd = new DateTimePicker();
            this.btnSearch = new Button();
            this.lsvResult = new ListView();
            this.lblStatus = new Label();
            this.SuspendLayout();

            this.dtStart.Format = DateTimePickerFormat.Short;
            this.dtStart.Location = new Point(12, 12);
            this.dtStart.Size = new Size(120, 21);
            this.dtEnd.Format = DateTimePickerFormat.Short;
            this.dtEnd.Location = new Point(140, 12);
            this.dtEnd.Size = new Size(120, 21);

            this.btnSearch.Location = new Point(270, 10);
            this.btnSearch.Size = new Size(80, 25);
            this.btnSearch.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_FIND);
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);

            this.lsvResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lsvResult.FullRowSelect = true;
            this.lsvResult.Location = new Point(12, 42);
            this.lsvResult.Size = new Size(676, 380);
            this.lsvResult.View = View.Details;
            foreach (string column in new string[] { "Date", "Time", "TID", "UID", "Name", "Meal", "Count", "Pay" })
                this.lsvResult.Columns.Add(column, 82);

            this.lblStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblStatus.Location = new Point(12, 428);
            this.lblStatus.Size = new Size(400, 20);

            this.ClientSize = new Size(700, 456);
            this.Controls.AddRange(new Control[] { this.dtStart, this.dtEnd, this.btnSearch, this.lsvResult, this.lblStatus });
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = MultiLanguage.GetText(MultiLanUnique.LAN_MEAL_HISTORY);
            this.ResumeLayout(false);
        }
    }
}
