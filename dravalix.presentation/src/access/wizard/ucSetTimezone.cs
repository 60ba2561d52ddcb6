/*
 * Shows the timezone codes stored in the database and draws the time ranges of the selected code
 * on a timeline. InitData fills the list from the cTimezone table and, when the code "0000" is
 * absent, first inserts a default row into both cTimezone and iTimezone. Selecting a list item
 * clears the timeline, reads that code's rows from iTimezone as HHMMHHMM text, and places each
 * range in the next timeline slot. Every read binds fixed-size byte buffers through dbFetchRead,
 * pulls rows with dbFetchGet until it returns nonzero, and always closes with dbFetchEnd.
 */
#region "=====  USING ====="

using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using dravalix.common;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

using dravalix.controls;

#endregion


namespace dravalix.presentation.view.access.wizard
{
    /// <summary>
    /// Timezone ಼  ..
    /// </summary>
    public partial class ucSetTimezone : UserControl, IBasicStyle
    {
        #region " Constructor "

        public ucSetTimezone()
        {
            InitializeComponent();

            string startHour;
            // Seeds the timeline once at construction; the text that SetValue returns through
            // startHour is not used.
            ucTimeLine.SetValue(0, 0, 0, 23, 59, out startHour);
        }

        #endregion

        #region " Event "

        private void rdbBasic_CheckedChanged(object sender, EventArgs e)
        {
         
        }

        private void rdbAddition_CheckedChanged(object sender, EventArgs e)
        {
        
        }

        #endregion


        #region "=====  IBasicStyle  ====="

        /// <summary>
        /// Control Text Initialize
        /// </summary>
        public void InitControlText()
        {
            lblSetTime.Text = MultiLanguage.GetText(MultiLanUnique.ML_시간_설정);
            col_code.Text = MultiLanguage.GetText(MultiLanUnique.ML_Code);
            col_name.Text = MultiLanguage.GetText(MultiLanUnique.ML_Name);
        }

        /// <summary>
        /// Control Font Initialize
        /// </summary>
        /// <param name="font"></param>
        public void InitFont(Font font)
        {
        }

        public void InitData()
        {
            // The list is filled here rather than in the constructor, so no database access
            // happens while the control is only being built.
            GetTimeZoneCodeList();
        }

        public void Destroy()
        {
        }

        #endregion



        #region "=====  Function  ====="

        private void GetTimeZoneCodeList()
        {
            lsvTimezone.Items.Clear();
            // dbFetchRead binds each column to a value buffer and a 4-byte size buffer; each
            // dbFetchGet overwrites both, and the size is read back as an Int32 to cut the text to
            // its real length.
            byte[] code = new byte[5]; byte[] codeSize = new byte[4];
            byte[] name = new byte[31]; byte[] nameSize = new byte[4];
            string getCode = string.Empty;
            string getName = string.Empty;
            byte ret = byte.MinValue;

            try
            {
                string adtColCmd = "C_Code";
                // Reads two columns with an empty where clause, so every cTimezone row is fetched;
                // rows are read only when the call returns 0.
                ret = SocketManager.UDBClient.dbFetchRead("cTimezone", 2, "",
                                new object[] { adtColCmd, UDBClient.DefColType.COL_CHAR, code, code.Length, codeSize,
                                               "C_Name", UDBClient.DefColType.COL_VCHAR, name, name.Length, nameSize });
                if (ret == 0)
                {
                    while (SocketManager.UDBClient.dbFetchGet() == 0)
                    {
                        getCode = Common.GetString(code, 0, BitConverter.ToInt32(codeSize, 0));
                        getName = Common.GetString(name, 0, BitConverter.ToInt32(nameSize, 0));

                        // Rows whose code is "****" are left out of the list.
                        if (!getCode.Equals("****"))
                        {
                            ListViewItem ltm = new ListViewItem(getCode);
                            // The item key is the code, which lets ContainsKey("0000") below find
                            // the default entry.
                            ltm.Name = getCode;
                            ltm.SubItems.Add(getName);
                            lsvTimezone.Items.Add(ltm);
                        }
                    }
                }
            }
            finally
            {
                // Runs even when reading throws, so the fetch is closed before the insert queries
                // below run.
                SocketManager.UDBClient.dbFetchEnd();
            }

            
            // If either insert returns RSP_ERROR the method returns without adding the item; a
            // cTimezone row already inserted stays.
            if (!lsvTimezone.Items.ContainsKey("0000"))
            {
                string query = "INSERT Into cTimezone (C_Code, C_Name, L_Flag, C_Remark) VALUES ('0000', 'Default', 1, '000000000000000000000000')";
                ret = SocketManager.UDBClient.dbExecuteQuery(query);
                if (ret == (byte)UDBClient.DefRsp.RSP_ERROR) return;

                // The selection handler reads '00002400' as 00:00 to 24:00.
                query = "INSERT Into iTimezone (C_Code, C_Timezone) VALUES ('0000', '00002400')";
                ret = SocketManager.UDBClient.dbExecuteQuery(query);
                if (ret == (byte)UDBClient.DefRsp.RSP_ERROR) return;

                ListViewItem ltm = new ListViewItem("0000");
                ltm.Name = "0000";
                ltm.SubItems.Add("Basic");
                lsvTimezone.Items.Insert(0, ltm);
            }
        }

        #endregion

        private void lsvTimezone_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection is cleared; with nothing selected there is
            // no code to load.
            if (lsvTimezone.SelectedIndices.Count < 1) return;
            // The slots of the timezone shown before are freed, so fewer ranges leave none behind.
            ucTimeLine.Clear();

            // Single quotes in the code are doubled so the value stays inside the SQL literal.
            string whereCmd = string.Format("where C_Code = '{0}'", lsvTimezone.SelectedItems[0].SubItems[0].Text.Replace("'", "''"));
            byte[] time = new byte[9]; byte[] timeSize = new byte[4];

            // Ordering by C_Timezone places the ranges in the slots by their text order, earliest
            // start first when all are HHMMHHMM.
            whereCmd += " Order by C_Timezone";
            try
            {
                byte ret = SocketManager.UDBClient.dbFetchRead("iTimezone", 1, whereCmd,
                                                 new object[] { "C_Timezone", UDBClient.DefColType.COL_VCHAR, time, time.Length, timeSize });
                if (ret == 0)
                {
                    int startHour;
                    int startMin;
                    int endHour;
                    int endMin;
                    string startHourStr;
                    int index = 0;

                    while (SocketManager.UDBClient.dbFetchGet() == 0)
                    {
                        string timeStr = Common.GetString(time, 0, BitConverter.ToInt32(timeSize, 0));

                        // Empty values are skipped without taking a slot, so index counts only
                        // drawn ranges.
                        if (string.IsNullOrEmpty(timeStr)) continue;

                        // For "08301200" this yields 8, 30, 12 and 0; text shorter than eight
                        // characters makes Substring throw, and the finally block still ends the
                        // fetch.
                        startHour = Convert.ToInt32(timeStr.Substring(0, 2));
                        startMin = Convert.ToInt32(timeStr.Substring(2, 2));
                        endHour = Convert.ToInt32(timeStr.Substring(4, 2));
                        endMin = Convert.ToInt32(timeStr.Substring(6, 2));
                        ucTimeLine.SetValue(0, index, startHour, startMin, endHour, endMin, out startHourStr);
                        ucTimeLine.Refresh();
                        index++;
                    }

                }
            }
            finally
            {
                // Closes the fetch on every path, including a parse failure inside the loop.
                SocketManager.UDBClient.dbFetchEnd();
            }
        }
    }
}
