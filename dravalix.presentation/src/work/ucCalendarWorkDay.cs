/*
 * Draws one day cell of a work calendar, showing three counts for its date: attended, absent and
 * late. The counts arrive either from outside through SetCount, which also stores the date, or
 * from GetWorkCount, which recounts completed work results for that date through the database
 * client. While the pointer is over the cell, a refresh icon is painted in its top-right corner,
 * and a click there triggers the recount. Clicking a count opens a dialog listing the users behind
 * it, so SetCount must have set the date before either action is useful.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using dravalix.datamodel;
using dravalix.common;
using dravalix.socket;
using dravalix.socket.client;


namespace dravalix.presentation.view.work
{
    public partial class ucCalendarWorkDay : UserControl, IBasicStyle
    {
        private Color m_color1;
        private Color m_color2;
        private DateTime m_date;
        private Boolean m_isEnter;

        /// <summary>
        /// Alpha used for the two default colors; 255 makes them fully opaque.
        /// </summary>
        private int m_clientOpcity = 255;
        
        public ucCalendarWorkDay()
        {
            InitializeComponent();

            this.InitControlText();
            this.m_color1 = Color.FromArgb(m_clientOpcity, 255, 255, 255);
            this.m_color2 = Color.FromArgb(m_clientOpcity, 244, 244, 244);

            this.lblMsg.Text = "";

            //language font is  loaded saved database system language profile.
            this.Font = new System.Drawing.Font(SystemConfig.RemoteConfig.General.FontName, this.Font.Size, FontStyle.Regular);

        }
        #region basic style structure
        public void InitControlText()
        {
            lblAttend.Text = MultiLanguage.GetText(MultiLanUnique.COMMOM_ATTEND); //출근
            lblAbsent.Text = MultiLanguage.GetText(MultiLanUnique.COMMOM_ABSENT); // 결근
            lblLate.Text = MultiLanguage.GetText(MultiLanUnique.COMMOM_LATE); //지각
        }
        public void InitFont(Font font)
        {
            this.Font = base.Font;
        }
        public void InitData()
        {
        }
        public void Destroy()
        {

        }
        #endregion

        /// <summary>
        /// Stores dt for later recounts and detail dialogs; the three counts are shown as given,
        /// without checking.
        /// </summary>
        public void SetCount(DateTime dt, int inCount, int outCount, int remaindCount, string msg)
        {
            this.m_date = dt;
            this.lblInResult.Text = inCount.ToString(); //출근
            this.lblOutResult.Text = outCount.ToString(); // 결근
            this.lblRemaindResult.Text = remaindCount.ToString(); //지각
            this.lblMsg.Text = msg;
        }

        public void SetColor(Color color1, Color color2)
        {
            this.m_color1 = color1;
            this.m_color2 = color2;
        }

        private void ucCalendarWorkDay_MouseEnter(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(44, 46, 58);//44,46,58
            // Paint reads this flag; the BackColor change causes the repaint that shows or hides
            // the refresh icon.
            m_isEnter = true;
        }

        private void ucCalendarWorkDay_MouseLeave(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(30, 33, 38);
            m_isEnter = false;
        }

        private void ucCalendarWorkDay_MouseClick(object sender, MouseEventArgs e)
        {
            // The hit area matches the icon drawn in Paint: for the default width of 90, x is 73
            // and the icon spans 73 to 88, so clicks with X above 73 and Y below 18 recount.
            int x = this.Width - 17;

            if (e.X > x && e.Y < 18)
            {
                GetWorkCount();
            }
        }

        public void GetWorkCount()
        {
            int in_cnt = 0, out_cnt = 0, remaind_cnt = 0;
            byte[] attU = new byte[sizeof(int)], abU = new byte[sizeof(int)], listU = new byte[sizeof(int)], lateU = new byte[sizeof(int)];
            byte[] dtWS = new byte[sizeof(int)], dtLateTime = new byte[sizeof(int)];

            // Only completed rows with a non-zero state for this date, written as eight digits of
            // year, month and day, are read.
            string condition = string.Format("where C_WorkDate = '{0}' and L_Complete=1 and L_WorkState <> 0", m_date.ToString("yyyyMMdd"));

            try
            {
                // Binds three columns to four-byte buffers; each successful dbFetchGet refills
                // them with the next row, and the loop stops at the first non-OK reply, which also
                // covers a failed open.
                byte ret = SocketManager.UDBClient.dbFetchRead("wWorkResult", 3, condition,
                                                                   "L_UID", UDBClient.DefColType.COL_LONG, attU, attU.Length, listU,
                                                                   "L_WorkState", UDBClient.DefColType.COL_LONG, dtWS, dtWS.Length, abU,
                                                                   "L_LateTime", UDBClient.DefColType.COL_LONG, dtLateTime, dtLateTime.Length, lateU);

                while (ret == (byte)UDBClient.DefRsp.RSP_OK)
                {
                    ret = SocketManager.UDBClient.dbFetchGet();

                    if (ret == (byte)UDBClient.DefRsp.RSP_OK)
                    {
                        int userUid = BitConverter.ToInt32(attU, 0);
                        int work_state = BitConverter.ToInt32(dtWS, 0);
                        int late_time = BitConverter.ToInt32(dtLateTime, 0);

                        // Late is counted apart from state, so one row can add to two counts, e.g.
                        // state 1 with a late time of 10 raises both the attended and late counts.
                        if (work_state == 1)
                            in_cnt++;
                        else if (work_state == 2)
                            out_cnt++;

                        //지각
                        if (late_time > 0) remaind_cnt++;
                    }
                }

                // Labels change only after all rows are read; an exception skips this and leaves
                // the previous counts shown.
                this.lblInResult.Text = in_cnt.ToString();
                this.lblOutResult.Text = out_cnt.ToString();
                this.lblRemaindResult.Text = remaind_cnt.ToString();

            }
            catch
            {
            }
            finally
            {
                // Runs whether the fetch opened, failed or threw, so dbFetchEnd is called on every
                // path.
                SocketManager.UDBClient.dbFetchEnd();
            }
        }


        private void ucCalendarWorkDay_Paint(object sender, PaintEventArgs e)
        {
            if (m_isEnter)
            {
                int x = this.Width - 17;
                //버튼생성
                e.Graphics.DrawImage(Properties.Resources.refresh, x, 1, 15, 15);
            }
        }

        private void lblInResult_Click(object sender, EventArgs e)
        {
            // The first argument 1, 2 or 3 follows which count was clicked (attended, absent,
            // late); the cell's stored date goes with it.
            ShowUserWorkList fm = new ShowUserWorkList(1, this.m_date);
            fm.ShowDialog();
        }

        private void lblOutResult_Click(object sender, EventArgs e)
        {
            ShowUserWorkList fm = new ShowUserWorkList(2, this.m_date);
            fm.ShowDialog();
        }

        private void lblRemaindResult_Click(object sender, EventArgs e)
        {
            ShowUserWorkList fm = new ShowUserWorkList(3, this.m_date);
            fm.ShowDialog();
        }

       
    }
}
