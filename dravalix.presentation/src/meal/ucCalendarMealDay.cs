/*
 * A calendar-day tile that shows three meal counts for one date and can reload them from the
 * database on request. SetCount stores the date and fills the labels, and GetMealCount later
 * reuses that stored date to build a filtered, grouped query, read it row by row into bound 4-byte
 * buffers, total the rows by meal type and close the fetch. While the pointer is over the tile,
 * the mouse-enter and mouse-leave handlers set a flag that Paint reads to draw a refresh icon, and
 * a click inside that icon's area starts the reload.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.meal
{
    /// <summary>
    /// The designer sizes the tile at 90x70, but the icon position and the click test are both
    /// computed from Width, so they follow any resizing.
    /// </summary>
    public class ucCalendarMealDay : UserControl, IBasicStyle
    {
        #region [ 멤버변수 ]

        /// <summary>
        /// Alpha used for both default colors, so 255 makes them fully opaque.
        /// </summary>
        private int m_clientOpcity = 255;
        /// <summary>
        /// Set by the constructor and replaced as a pair by SetColor.
        /// </summary>
        private Color m_color1;
        private Color m_color2;
        /// <summary>
        /// The date GetMealCount queries; only SetCount assigns it.
        /// </summary>
        private DateTime m_date;
        /// <summary>
        /// True between MouseEnter and MouseLeave; Paint reads it to decide whether to draw the
        /// icon.
        /// </summary>
        private bool m_isEnter = false;

        private IContainer components = null;
        /// <summary>
        /// The labels are public, so the owner can read or set them directly.
        /// </summary>
        public Label lblDay;
        public Label lblRemaindResult;
        public Label lblOutResult;
        public Label lblInResult;
        public Label lblDinner;
        public Label lblLunch;
        public Label lblBreakfast;
        private Label lblMsg;

        #endregion

        #region [ 생성자 ]

        public ucCalendarMealDay()
        {
            // Must run first, because the following lines write to labels that InitializeComponent
            // creates.
            InitializeComponent();

            this.InitControlText();

            m_color1 = Color.FromArgb(m_clientOpcity, 255, 255, 255);
            m_color2 = Color.FromArgb(m_clientOpcity, 244, 244, 244);

            // Clears the designer's "[msg]" placeholder until SetCount supplies a message.
            lblMsg.Text = "";
            // Only the face comes from the remote config; the designer's size is kept.
            this.Font = new Font(SystemConfig.RemoteConfig.General.FontName, this.Font.Size, FontStyle.Regular);
        }

        #endregion

        #region [ 멤버함수 ]

        /// <summary>
        /// Replaces the designer placeholders such as "#Breakfast" with text from MultiLanguage. It
        /// is public, so it can be called again to refresh the text.
        /// </summary>
        public void InitControlText()
        {
            lblBreakfast.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Breakfast);
            lblLunch.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Lunch);
            lblDinner.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Dinner);            
        }

        /// <summary>
        /// Unlike the constructor, this replaces the size as well as the face. lblDay keeps its own
        /// explicitly set font, while labels without one inherit this font.
        /// </summary>
        public void InitFont(Font font)
        {
            this.Font = font;
        }

        public void InitData()
        {
        }

        public void Destroy()
        {
        }

        /// <summary>
        /// The counts are shown exactly as given, with no check. The label order matches
        /// GetMealCount, so inCount goes beside Breakfast, outCount beside Lunch and remaindCount
        /// beside Dinner.
        /// </summary>
        public void SetCount(DateTime dt, int inCount, int outCount, int remaindCount, string msg)
        {
            m_date = dt;
            lblInResult.Text = inCount.ToString();
            lblOutResult.Text = outCount.ToString();
            lblRemaindResult.Text = remaindCount.ToString();
            lblMsg.Text = msg;
        }

        public void SetColor(Color color1, Color color2)
        {
            m_color1 = color1;
            m_color2 = color2;
        }

        /// <summary>
        /// In WinForms, moving onto a child label raises MouseLeave on this control, so the icon
        /// hides while the pointer is over a label. Clicks on a label do not reach this control's
        /// MouseClick.
        /// </summary>
        private void ucCalendarMealDay_MouseEnter(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(44, 46, 58);
            m_isEnter = true;
        }

        private void ucCalendarMealDay_MouseLeave(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(30, 33, 38);
            m_isEnter = false;
        }

        /// <summary>
        /// Hit area matches the 15x15 refresh icon that Paint draws at (Width - 17, 1); at the
        /// default width of 90 it reacts only where x &gt; 73 and y &lt; 18.
        /// </summary>
        private void ucCalendarMealDay_MouseClick(object sender, MouseEventArgs e)
        {
            int x = this.Width - 17;

            // The comparison is strict, so the column at x itself does not trigger a reload.
            if (e.X > x && e.Y < 18)
            {   
                //DB에서 식수 인원 읽기
                GetMealCount();
            }
        }

        /// <summary>
        /// Changing BackColor in MouseEnter and MouseLeave repaints the control, so the icon shows
        /// and hides with m_isEnter.
        /// </summary>
        private void ucCalendarMealDay_Paint(object sender, PaintEventArgs e)
        {
            if (m_isEnter)
            {
                int x = this.Width - 17;
                e.Graphics.DrawImage(Properties.Resources.refresh, x, 1, 15, 15);
            }
        }

        /// <summary>
        /// Reloads the counts for m_date, which SetCount sets; before that it is DateTime's default
        /// value. Any failure is swallowed and the labels keep their previous values.
        /// </summary>
        public void GetMealCount()
        {
            string szCondition;
            byte ret;
            int mealType;
            int cnt1, cnt2, cnt3, cnt4;
            // The counters start at zero, so a date that returns no rows shows 0 in all three
            // labels.
            cnt1 = 0; cnt2 = 0; cnt3 = 0; cnt4 = 0;

            // 1.Query
            byte[] mealTypeData = new byte[4];
            byte[] mealCountData = new byte[4];

            // dbFetchRead is given one of these per column alongside the value buffer; this method
            // never reads their contents.
            byte[] sqlType = new byte[4];
            byte[] sqlValue = new byte[4];

            // C_Date is compared as a yyyyMMdd string, so 1 April 2010 becomes '20100401'.
            szCondition =
                string.Format("where a.C_Date = '{0}'", m_date.ToString("yyyyMMdd"));

            // 2. 결재권자
            if (SystemConfig.LogonInfo.auth.mgrScope == 1)
                szCondition = szCondition + "and (a.C_Office = '" + EscapeSql(SystemConfig.LogonInfo.cOffice) + "' or a.C_Office = '****')";
            else if (SystemConfig.LogonInfo.auth.mgrScope == 0)
                szCondition = szCondition + "and (a.C_Post = '" + EscapeSql(SystemConfig.LogonInfo.cPost) + "' or a.C_Post = '****')";

            // Rows marked '****' are included for every manager. A mgrScope other than 0 or 1 adds
            // no office or post filter.
            szCondition = szCondition + " and a.C_Date = b.C_Date and a.C_Time = b.C_Time ";
            // Matches each tEnter row to its tMealEnter rows on date, time, L_TID and L_UID.
            szCondition = szCondition + " and a.L_TID = b.L_TID and a.L_UID = b.L_UID ";
            // Grouping yields one row per meal type, each carrying the sum of its counts.
            szCondition = szCondition + " group by b.L_MealType";

            try
            {
                // SELECT
                // SELECT L_MealType, SUM(L_MealCount) FROM tEnter a, tMealEnter b
                // WHERE a.C_Date = '20100401' and a.C_Date = b.C_Date and a.C_Time = b.C_Time and a.L_TID = b.L_TID and a.L_UID = b.L_UID
                // GROUP BY b.L_MealType

                ret = SocketManager.UDBClient.dbFetchRead("tEnter a, tMealEnter b", 2, szCondition,
                        "b.L_MealType", UDBClient.DefColType.COL_LONG, mealTypeData, mealTypeData.Length, sqlType,
                        "sum(b.L_MealCount)", UDBClient.DefColType.COL_LONG, mealCountData, mealCountData.Length, sqlValue);

                // 2.Fetch
                while (ret == 0)
                {
                    // Each successful dbFetchGet overwrites the two 4-byte buffers bound in
                    // dbFetchRead. Any nonzero result ends the loop, including the end of rows.
                    ret = SocketManager.UDBClient.dbFetchGet();
                    // Rows are handled only on a zero result, so the value that ends the loop is
                    // never decoded.
                    if (ret == 0)
                    {
                        // COL_LONG values are read as Int32 in host byte order, which is why each
                        // buffer is exactly 4 bytes.
                        mealType = BitConverter.ToInt32(mealTypeData, 0);

                        switch (mealType)
                        {
                            // Types 0, 1 and 2 go to the rows beside Breakfast, Lunch and Dinner.
                            case 0:
                                cnt1 = cnt1 + BitConverter.ToInt32(mealCountData, 0);
                                break;
                            case 1:
                                cnt2 = cnt2 + BitConverter.ToInt32(mealCountData, 0);
                                break;
                            case 2:
                                cnt3 = cnt3 + BitConverter.ToInt32(mealCountData, 0);
                                break;
                            default:
                                cnt4 = cnt4 + BitConverter.ToInt32(mealCountData, 0);
                                break;
                        }
                    }
                }
                // Example: fetched rows (0, 12) and (2, 5) give labels 12, 0 and 5.
                lblInResult.Text = cnt1.ToString();
                lblOutResult.Text = cnt2.ToString();
                lblRemaindResult.Text = cnt3.ToString();

            }
            catch
            {

            }
            finally
            {
                // Runs even when dbFetchRead throws, so every fetch is closed before the next
                // refresh.
                SocketManager.UDBClient.dbFetchEnd();
            }
        }

        /// <summary>
        /// Doubling single quotes keeps the value inside its quoted SQL literal. A null value is
        /// returned unchanged and adds nothing to the condition.
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Example: a'b becomes a''b.
            return value == null ? value : value.Replace("'", "''");
        }

        #endregion

        #region [ 디자이너 ]

        /// <summary>
        /// The components field is never assigned in InitializeComponent, so the child labels are
        /// released through base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Labels anchored Bottom|Left keep their distance from the bottom edge when the height
        /// changes. With AutoScaleMode.None, positions are not scaled for DPI. The event handlers
        /// are wired at the end, after all the labels exist.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDay = new Label();
            this.lblRemaindResult = new Label();
            this.lblOutResult = new Label();
            this.lblInResult = new Label();
            this.lblDinner = new Label();
            this.lblLunch = new Label();
            this.lblBreakfast = new Label();
            this.lblMsg = new Label();
            this.SuspendLayout();
            // 
            // lblDay
            // 
            this.lblDay.AutoSize = true;
            this.lblDay.BackColor = Color.Transparent;
            this.lblDay.Font = new Font("굴림", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.lblDay.ForeColor = Color.White;
            this.lblDay.Location = new Point(10, 10);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new Size(0, 15);
            this.lblDay.TabIndex = 10;
            // 
            // lblRemaindResult
            // 
            this.lblRemaindResult.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.lblRemaindResult.AutoSize = true;
            this.lblRemaindResult.BackColor = Color.Transparent;
            this.lblRemaindResult.ForeColor = Color.FromArgb(195, 171, 111);
            this.lblRemaindResult.Location = new Point(72, 47);
            this.lblRemaindResult.Name = "lblRemaindResult";
            this.lblRemaindResult.Size = new Size(11, 12);
            this.lblRemaindResult.TabIndex = 8;
            this.lblRemaindResult.Text = "0";
            // 
            // lblOutResult
            // 
            this.lblOutResult.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.lblOutResult.AutoSize = true;
            this.lblOutResult.BackColor = Color.Transparent;
            this.lblOutResult.ForeColor = Color.FromArgb(29, 234, 9);
            this.lblOutResult.Location = new Point(72, 31);
            this.lblOutResult.Name = "lblOutResult";
            this.lblOutResult.Size = new Size(11, 12);
            this.lblOutResult.TabIndex = 9;
            this.lblOutResult.Text = "0";
            // 
            // lblInResult
            // 
            this.lblInResult.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.lblInResult.AutoSize = true;
            this.lblInResult.BackColor = Color.Transparent;
            this.lblInResult.ForeColor = Color.FromArgb(147, 148, 254);
            this.lblInResult.Location = new Point(72, 15);
            this.lblInResult.Name = "lblInResult";
            this.lblInResult.Size = new Size(11, 12);
            this.lblInResult.TabIndex = 7;
            this.lblInResult.Text = "0";
            // 
            // lblDinner
            // 
            this.lblDinner.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.lblDinner.AutoSize = true;
            this.lblDinner.BackColor = Color.Transparent;
            this.lblDinner.ForeColor = Color.FromArgb(127, 127, 127);
            this.lblDinner.Location = new Point(10, 47);
            this.lblDinner.Name = "lblDinner";
            this.lblDinner.Size = new Size(47, 12);
            this.lblDinner.TabIndex = 4;
            this.lblDinner.Text = "#Dinner";
            this.lblDinner.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblLunch
            // 
            this.lblLunch.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.lblLunch.AutoSize = true;
            this.lblLunch.BackColor = Color.Transparent;
            this.lblLunch.ForeColor = Color.FromArgb(127, 127, 127);
            this.lblLunch.Location = new Point(10, 31);
            this.lblLunch.Name = "lblLunch";
            this.lblLunch.Size = new Size(46, 12);
            this.lblLunch.TabIndex = 6;
            this.lblLunch.Text = "#Lunch";
            this.lblLunch.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblBreakfast
            // 
            this.lblBreakfast.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.lblBreakfast.AutoSize = true;
            this.lblBreakfast.BackColor = Color.Transparent;
            this.lblBreakfast.ForeColor = Color.FromArgb(127, 127, 127);
            this.lblBreakfast.Location = new Point(10, 15);
            this.lblBreakfast.Name = "lblBreakfast";
            this.lblBreakfast.Size = new Size(63, 12);
            this.lblBreakfast.TabIndex = 5;
            this.lblBreakfast.Text = "#Breakfast";
            this.lblBreakfast.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = SystemColors.ControlDarkDark;
            this.lblMsg.Location = new Point(37, 26);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(42, 12);
            this.lblMsg.TabIndex = 11;
            this.lblMsg.Text = "[msg]";
            // 
            // ucCalendarMealDay
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(31, 33, 39);
            this.Controls.Add(this.lblDay);
            this.Controls.Add(this.lblRemaindResult);
            this.Controls.Add(this.lblOutResult);
            this.Controls.Add(this.lblInResult);
            this.Controls.Add(this.lblDinner);
            this.Controls.Add(this.lblLunch);
            this.Controls.Add(this.lblBreakfast);
            this.Controls.Add(this.lblMsg);
            this.Name = "ucCalendarMealDay";
            this.Size = new Size(90, 70);
            this.Paint += new PaintEventHandler(this.ucCalendarMealDay_Paint);
            this.MouseClick += new MouseEventHandler(this.ucCalendarMealDay_MouseClick);
            this.MouseEnter += new EventHandler(this.ucCalendarMealDay_MouseEnter);
            this.MouseLeave += new EventHandler(this.ucCalendarMealDay_MouseLeave);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
