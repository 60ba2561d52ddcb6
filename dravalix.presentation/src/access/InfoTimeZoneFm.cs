/*
 * Edits one access time-zone record: a code and name, a set of allowed authentication methods
 * joined by OR or AND, twelve zone check boxes, and up to twelve daily time ranges. The ranges are
 * shown both as text boxes and as bars on a timeline control. Picking a code reads the cTimezone
 * header row and its iTimezone range rows through SocketManager.UDBClient. Apply validates the
 * inputs, then inserts or updates the header, rewrites every range row for the code, writes an
 * audit log entry and broadcasts the change. Three pieces of form state tie the handlers together:
 * the packed m_Timezone buffer, the next-free-slot counter m_nSliderCount, and the checked-method
 * counter m_nAuthTypeSelectCount.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using dravalix.datamodel;
using dravalix.controls;
using dravalix.common;
using dravalix.controls.text;
using dravalix.presentation.view;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.access
{
    public partial class InfoTimeZoneFm : BasicStyle3Fm
    {
        /// <summary>
        /// Used only after a successful save, to broadcast the changed time-zone code to other
        /// clients.
        /// </summary>
        private dravalix.common.SocketFunction m_sockFunc = new dravalix.common.SocketFunction();
        public delegate void UpdateDelegate(string code, string name);
        /// <summary>
        /// Raised after a successful save with the saved code and name, so a caller that opened
        /// this dialog can refresh its own list.
        /// </summary>
        public event UpdateDelegate onUpdate; 
        /// <summary>
        /// Set by the caller before the form loads; it is copied into the code box as the last step
        /// of InfoTimeZoneFm_Load.
        /// </summary>
        public string m_strCode;

        String[] strTimeArray = new String[12];
        /// <summary>
        /// Packed copy of the twelve range boxes, five bytes per slot: a used flag (1 or 0), start
        /// hour, start minute, end hour, end minute. GetTimeZoneInfo fills it and btOK_Click reads
        /// it, so the two must stay in that order. For example, slot 2 holding "08:30~12:00"
        /// becomes bytes 10..14 = 1, 8, 30, 12, 0.
        /// </summary>
        byte[] m_Timezone = new byte[60];

        /// <summary>
        /// Range boxes in slot order, so list index i is txtTimeRange(i+1) and timeline rect i.
        /// Filled once in InfoTimeZoneFm_Load.
        /// </summary>
        List<StartEndTimeControl> m_listTextBox = new List<StartEndTimeControl>();

        /// <summary>
        /// Index of the next unused range slot. It is reset to 0 by InitTimeRage, and it advances
        /// both when stored ranges are loaded and when the user draws a new bar on the timeline.
        /// </summary>
        private int m_nSliderCount = 0;
        /// <summary>
        /// Kept up to date by the authentication check box handlers; CheckAuthTypeCount reads it to
        /// apply the combination rules.
        /// </summary>
        private int m_nAuthTypeSelectCount = 0; //선택된 인증방식 갯수

        public InfoTimeZoneFm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 다이얼로그 로드시
        /// </summary>
        private void InfoTimeZoneFm_Load(object sender, EventArgs e)
        {
            // Item order matters: index 0 means OR and index 1 means AND. CheckAuthTypeCount,
            // btOK_Click and DisplayAuthProperty all compare against these indexes.
            cbAndOr.Items.Add("OR");
            cbAndOr.Items.Add("AND");
            cbAndOr.SelectedIndex = 0;

            // The list has to be built before any code loads ranges, because
            // cbCode_SelectedIndexChanged and the slider handler index into it by slot number.
            m_listTextBox.Add(txtTimeRange1);
            m_listTextBox.Add(txtTimeRange2);
            m_listTextBox.Add(txtTimeRange3);
            m_listTextBox.Add(txtTimeRange4);
            m_listTextBox.Add(txtTimeRange5);
            m_listTextBox.Add(txtTimeRange6);
            m_listTextBox.Add(txtTimeRange7);
            m_listTextBox.Add(txtTimeRange8);
            m_listTextBox.Add(txtTimeRange9);
            m_listTextBox.Add(txtTimeRange10);
            m_listTextBox.Add(txtTimeRange11);
            m_listTextBox.Add(txtTimeRange12);

            // Runs the same reset as the clear button, whose Click is wired to btClear_Click in
            // the designer. This blanks every field and clears the timeline before the code list
            // is read.
            btnClear.PerformClick();
            m_nSliderCount = 0;

            // Fills the code drop-down from the database, so the text set on the last line can
            // match one of its items.
            GetTimeZoneCodeList();

            chkFP.Checked = false;
            chkFPCard.Checked = false;
            chkPW.Checked = false;
            chkCard.Checked = false;
            chkFace.Checked = false;
            chkIris.Checked = false;
            chkMobileKey.Checked = false;
            cbAndOr.SelectedIndex = 0;

            // When this text matches a listed code, the combo box selects that item. That raises
            // SelectedIndexChanged, which loads the record the caller asked for.
            cbbTimeZoneCode.Text = m_strCode;
        }

        /// <summary>
        /// 텍스트 설정
        /// </summary>
        public override void InitControlText()
        {
            // Replaces the placeholder designer captions with texts from MultiLanguage, one key
            // per control.
            base.InitControlText();
            this.Text = MultiLanguage.GetText(MultiLanUnique.LAN_TIME_ZONE);

            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.LAN_TIME_INFOMATION);
            this.btnApply.Text = MultiLanguage.GetText(MultiLanUnique.LAN_MNU_APPLY);    //적용
            this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.LAN_CLOSE);         //닫기
            this.btnClear.Text = MultiLanguage.GetText(MultiLanUnique.LAN_CLEAR);         //초기화

            this.lblCode.Text = MultiLanguage.GetText(MultiLanUnique.LAN_CODE);     //코드
            this.lblName.Text = MultiLanguage.GetText(MultiLanUnique.LAN_NAME);     //이름

            this.grbAuthType.Text = MultiLanguage.GetText(MultiLanUnique.LAN_AUTH_TYPE);   //인증방식
            this.grbTimeInfo.Text = MultiLanguage.GetText(MultiLanUnique.LAN_TIME_INFOMATION);  //시간대 정보

            this.chkTimeZone1.Text = MultiLanguage.GetText(MultiLanUnique.LAN_TIMEZONE_00);     //시간대1
            this.chkTimeZone2.Text = MultiLanguage.GetText(MultiLanUnique.LAN_TIMEZONE_01);     //시간대2
            this.chkTimeZone3.Text = MultiLanguage.GetText(MultiLanUnique.LAN_TIMEZONE_02);     //시간대3
            this.chkTimeZone4.Text = MultiLanguage.GetText(MultiLanUnique.LAN_TIMEZONE_03);     //시간대4
            this.chkTimeZone5.Text = MultiLanguage.GetText(MultiLanUnique.LAN_TIMEZONE_04);     //시간대5
            this.chkTimeZone6.Text = MultiLanguage.GetText(MultiLanUnique.LAN_TIMEZONE_05);     //시간대6
            this.chkTimeZone7.Text = MultiLanguage.GetText(MultiLanUnique.LAN_TIMEZONE_06);     //시간대7
            this.chkTimeZone8.Text = MultiLanguage.GetText(MultiLanUnique.LAN_TIMEZONE_07);     //시간대8
            this.chkTimeZone9.Text = MultiLanguage.GetText(MultiLanUnique.LAN_TIMEZONE_08);     //시간대9
            this.chkTimeZone10.Text = MultiLanguage.GetText(MultiLanUnique.LAN_TIMEZONE_09);    //시간대10
            this.chkTimeZone11.Text = MultiLanguage.GetText(MultiLanUnique.LAN_TIMEZONE_10);    //시간대11
            this.chkTimeZone12.Text = MultiLanguage.GetText(MultiLanUnique.LAN_TIMEZONE_11);    //시간대12

            this.lblCombination.Text = MultiLanguage.GetText(MultiLanUnique.LAN_AUTH_COMBINATION);  //인증방식 조합
            this.chkFP.Text = MultiLanguage.GetText(MultiLanUnique.LAN_FP);     //지문
            this.chkFPCard.Text = MultiLanguage.GetText(MultiLanUnique.LAN_FP_CARD); //지문+카드
            this.chkPW.Text = MultiLanguage.GetText(MultiLanUnique.LAN_PW);         //비밀번호
            this.chkCard.Text = MultiLanguage.GetText(MultiLanUnique.LAN_CARD);     //카드
            this.chkFace.Text = MultiLanguage.GetText(MultiLanUnique.LAN_FR);       //얼굴
            this.chkIris.Text = MultiLanguage.GetText(MultiLanUnique.LAN_IRIS);
            this.chkMobileKey.Text = MultiLanguage.GetText(MultiLanUnique.LAN_MOBILE_KEY);  //모바일키
        }

        public override void InitFont()
        {
            // Gives the custom buttons the form's font after the base class has set it.
            base.InitFont();
            this.btnClear.Font = this.Font;
            this.btnApply.Font = this.Font;
            this.btnClear.Font = this.Font;
        }

        #region 코드 목록
        
        /// <summary>
        /// 코드 목록 읽어오기
        /// </summary>
        private void GetTimeZoneCodeList()
        {

            // Clearing first keeps repeated calls from listing the same code twice.
            cbbTimeZoneCode.Items.Clear();
            // Five bytes hold the code, which CheckCodeAndName and the combo MaxLength limit to
            // four characters. The separate four-byte buffer receives the actual length of each
            // fetched value as an Int32.
            byte[] cCode_buf = new byte[5];
            byte[] cCode_len = new byte[4];
            String temp = "";
            try
            {
                // Starts a fetch of C_Code over every cTimezone row (empty condition). Each later
                // dbFetchGet that returns 0 refills cCode_buf and cCode_len with the next row.
                byte nRet = SocketManager.UDBClient.dbFetchRead("cTimezone", 1, "",
                     "C_Code", UDBClient.DefColType.COL_CHAR, cCode_buf, cCode_buf.Length, cCode_len);
                if (nRet == 0)
                {
                    while (SocketManager.UDBClient.dbFetchGet() == 0)
                    {
                        temp = Common.GetString(cCode_buf, 0, BitConverter.ToInt32(cCode_len, 0));
                        // The "****" code is left out of the list; CheckCodeAndName also refuses
                        // to save a record under it.
                        if (!(temp).Equals("****"))
                        {
                            cbbTimeZoneCode.Items.Add(temp);
                        }
                    }
                }
            }
            catch { }
            finally
            {
                // Runs in finally, so the fetch is closed even when dbFetchRead failed or an
                // exception was swallowed above.
                SocketManager.UDBClient.dbFetchEnd();
            }
        }

        #endregion

        #region 시간대 읽어오기, 파기

        /// <summary>
        /// 코드 선택
        /// </summary>
        private void cbCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fixed-size receive buffers for the three header columns, each paired with a
            // four-byte buffer that receives the stored length.
            byte[] cName_buf = new byte[31]; // [return]
            byte[] cName_length = new byte[4]; // in
            byte[] AuthType_buf = new byte[4]; // [return]
            byte[] nAuthType_length = new byte[4];
            byte[] remark_buf = new byte[256]; // [return]
            byte[] remark_length = new byte[4]; // in

            String cCode;
            cCode = cbbTimeZoneCode.Text;
            // Single quotes in the typed code are doubled before it goes into the SQL-style
            // condition. The same condition string is reused for the iTimezone fetch below.
            String strCon = String.Format("where C_Code = '{0}'", cCode.Replace("'", "''"));
            byte nRet = SocketManager.UDBClient.dbRecordRead("cTimezone", 3, strCon,
                 "C_Name", UDBClient.DefColType.COL_VCHAR, cName_buf, cName_buf.Length, cName_length,
                 "L_AuthValue", UDBClient.DefColType.COL_LONG, AuthType_buf, AuthType_buf.Length, nAuthType_length,
                 "C_Remark", UDBClient.DefColType.COL_CHAR, remark_buf, remark_buf.Length, remark_length);

            if (nRet == 0)
            {
                // The name is only replaced when the header row was found; for an unknown code the
                // fields keep their current values.
                txtName.Text = Common.GetString(cName_buf, 0, BitConverter.ToInt32(cName_length, 0));

                String strTimeport;//12개 타임포트 값

                Int32 nSelectPort;
                String nSelectPortTxt;
                int nPortValue;

                nSelectPort = Convert.ToInt32((BitConverter.ToInt32(AuthType_buf, 0)));
                AUTH_PROPERTY aut = new AUTH_PROPERTY();
                // Only the first byte of L_AuthValue is decoded. btOK_Click stores the one-byte
                // value from AUTH_PROPERTY.GetByte in that column.
                aut.SetByte(AuthType_buf[0]);
                DisplayAuthProperty(aut);

                // C_Remark holds twelve three-digit groups, one per zone check box. btOK_Click
                // writes the auth byte for each checked zone and "000" for each unchecked one. For
                // example, "005000…" checks zone 1 and unchecks zone 2.
                strTimeport = Common.GetString(remark_buf, 0, BitConverter.ToInt32(remark_length,0));
                if (strTimeport.Length > 0)
                {
                    for (int nIndex = 0; nIndex < 12; nIndex++)
                    {
                        nSelectPortTxt = strTimeport.Substring(nIndex * 3, 3);
                        nPortValue = Convert.ToInt32(nSelectPortTxt);
                        foreach (Control t in grbTimeInfo.Controls)
                        {
                            // The check boxes are found by their designer names, so renaming
                            // chkTimeZone1..12 would break this lookup and the matching one in
                            // btOK_Click.
                            if (t.Name == String.Format("chkTimeZone{0}", nIndex + 1))
                            {
                                if (nPortValue > 0)
                                {
                                    ((CheckBoxEx)t).Checked = true;
                                }
                                else
                                {
                                    ((CheckBoxEx)t).Checked = false;
                                }
                            }
                        }
                    }

                }
            }
            // Mirrors chkMobileKey_CheckedChanged: while the mobile key method is checked, the
            // fingerprint+card method stays unavailable.
            if (chkMobileKey.Checked)
            {
                chkFPCard.Enabled = false;
            }
            // Each iTimezone row is an eight-character "HHMMHHMM" range, which btOK_Click writes
            // with d2 formatting. Ordering by it places earlier ranges in lower slots.
            byte[] bTimezone = new byte[9];
            byte[] bTimezone_length = new byte[4];

            strCon = strCon + " Order by C_Timezone";

            try
            {
                nRet = SocketManager.UDBClient.dbFetchRead("iTimezone", 1, strCon,
                    "C_Timezone", UDBClient.DefColType.COL_CHAR, bTimezone, bTimezone.Length, bTimezone_length);


                String strTime = "";
                int nHourBegin;
                int nMinuteBegin;
                int nHourEnd;
                int nMinuteEnd;
                String strUIValue;
                if (nRet == 0)
                {
                    // The old ranges and the slot counter are reset only after the fetch has
                    // started; if dbFetchRead fails, the previous ranges stay on screen.
                    InitTimeRage();
                    while (SocketManager.UDBClient.dbFetchGet() == 0)
                    {
                        String ss = Common.GetString(bTimezone, 0, BitConverter.ToInt32(bTimezone_length, 0));

                        if (!String.IsNullOrEmpty(ss))
                        {
                            // For example, "08301200" is shown as "08:30~12:00" and drawn as 8:30
                            // to 12:00.
                            strTime = String.Format("{0}:{1}~{2}:{3}", ss.Substring(0, 2), ss.Substring(2, 2), ss.Substring(4, 2), ss.Substring(6, 2));

                            nHourBegin = Convert.ToInt32(ss.Substring(0, 2));
                            nMinuteBegin = Convert.ToInt32(ss.Substring(2, 2));
                            nHourEnd = Convert.ToInt32(ss.Substring(4, 2));
                            nMinuteEnd = Convert.ToInt32(ss.Substring(6, 2));
                            //UI Text
                            m_listTextBox[m_nSliderCount].Text = strTime;
                            //UI Slider
                            ucTimeLine.SetValue(0, m_nSliderCount,
                                nHourBegin, nMinuteBegin, nHourEnd, nMinuteEnd, out strUIValue);

                            // m_nSliderCount is the slot, so rows fill slots 0, 1, 2… in query
                            // order. A thirteenth row would index past the twelve boxes; the
                            // exception is swallowed by the catch below, and finally still ends
                            // the fetch.
                            ucTimeLine.Refresh();
                            m_nSliderCount++;
                        }

                    }


                }
            }
            catch { }
            finally
            {
                SocketManager.UDBClient.dbFetchEnd();
            }
        }



        /// <summary>
        /// 초기화
        /// </summary>
        private void btClear_Click(object sender, EventArgs e)
        {
            // Resets every input to a blank record and re-enables the authentication boxes that
            // the fingerprint+card or mobile key rules may have disabled.
            cbbTimeZoneCode.Text = "";
            txtName.Text = "";
            chkFP.Checked = false;
            chkFPCard.Checked = false;
            chkPW.Checked = false;
            chkCard.Checked = false;
            chkFace.Checked = false;
            chkIris.Checked = false;
            chkMobileKey.Checked = false;
            chkFP.Enabled = true;
            chkFPCard.Enabled = true;
            chkPW.Enabled = true;
            chkCard.Enabled = true;
            chkFace.Enabled = true;
            chkIris.Enabled = true;
            chkMobileKey.Enabled = true;
            chkTimeZone1.Checked = false;
            chkTimeZone2.Checked = false;
            chkTimeZone3.Checked = false;
            chkTimeZone4.Checked = false;
            chkTimeZone5.Checked = false;
            chkTimeZone6.Checked = false;
            chkTimeZone7.Checked = false;
            chkTimeZone8.Checked = false;
            chkTimeZone9.Checked = false;
            chkTimeZone10.Checked = false;
            chkTimeZone11.Checked = false;
            chkTimeZone12.Checked = false;

            // Empties the timeline and sets every range box back to "00:00~00:00", which
            // GetTimeZoneInfo treats as an unused slot.
            InitTimeRage();
        }

        /// <summary>
        /// 초기화
        /// </summary>
        private void InitTimeRage()
        {
            String strTime = String.Format("00:00~00:00");

            // The slot counter has to go back to 0 together with the timeline, so that the next
            // loaded or drawn range starts again at the first box.
            ucTimeLine.Clear();
            m_nSliderCount = 0;
            for (int i = 0; i < 12; i++)
            {
                strTimeArray[i] = "";
            }

            txtTimeRange1.Text = strTime;
            txtTimeRange2.Text = strTime;
            txtTimeRange3.Text = strTime;
            txtTimeRange4.Text = strTime;
            txtTimeRange5.Text = strTime;
            txtTimeRange6.Text = strTime;
            txtTimeRange7.Text = strTime;
            txtTimeRange8.Text = strTime;
            txtTimeRange9.Text = strTime;
            txtTimeRange10.Text = strTime;
            txtTimeRange11.Text = strTime;
            txtTimeRange12.Text = strTime;
        }

        #endregion

        #region 변경적용/닫기

        /// <summary>
        /// 시간대 정보 읽어오기
        /// </summary>
        /// <returns></returns>
        private bool GetTimeZoneInfo()
        {
            // Converts the twelve range texts into m_Timezone. It returns false and shows the
            // invalid-input message when a digit pair cannot be parsed.
            try
            {
                String strTimeZone = "";
                String strTime_Zero = String.Format("00:00~00:00");
                int nListCnt = m_listTextBox.Count;
                for (int idx = 0; idx < nListCnt; idx++)
                {
                    strTimeZone = m_listTextBox[idx].Text;
                    // "00:00~00:00", or any text whose length is not exactly 11, is stored as an
                    // unused slot with all five bytes zero.
                    if (strTimeZone.Equals(strTime_Zero) || strTimeZone.Length != 11)
                    {
                        m_Timezone[idx * 5] = 0;
                        m_Timezone[idx * 5 + 1] = 0;
                        m_Timezone[idx * 5 + 2] = 0;
                        m_Timezone[idx * 5 + 3] = 0;
                        m_Timezone[idx * 5 + 4] = 0;
                    }
                    else
                    {
                        // Fixed positions in "HH:MM~HH:MM": hours at 0 and 6, minutes at 3 and 9.
                        // For example, "22:15~23:45" gives 1, 22, 15, 23, 45.
                        m_Timezone[idx * 5] = 1;
                        m_Timezone[idx * 5 + 1] = (Byte)Convert.ToInt32(strTimeZone.Substring(0, 2));
                        m_Timezone[idx * 5 + 2] = (Byte)Convert.ToInt32(strTimeZone.Substring(3, 2));
                        m_Timezone[idx * 5 + 3] = (Byte)Convert.ToInt32(strTimeZone.Substring(6, 2));
                        m_Timezone[idx * 5 + 4] = (Byte)Convert.ToInt32(strTimeZone.Substring(9, 2));
                    }
                }
            }
            catch
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_INVALIDE_INPUT));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 적용
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            // This runs before the validators, so m_Timezone is filled before any database work;
            // on a parse error nothing is written.
            if (!GetTimeZoneInfo())
            {
                return;
            }

            String strCon = "";
            byte[] cCode_buf = new byte[5];
            byte[] cCode_length = new byte[4];

            String strRemark;
            String strCode;
            String strName = "";
            int nIntSize = 4;
            int nFlag = 1;
            int nSelectPort = 0;

            // The same combination rules the check box handlers apply are applied again here,
            // because those handlers only warn and leave the box checked.
            if (!CheckAuthTypeCount())
            {
                return;
            }
            //입력 값 검사
            if (!CheckValidDateTimeInput())
            {
                return;
            }
            // The code may have at most 4 characters and the name at most 30, matching the combo
            // MaxLength and the TextBox MaxLength in the designer.
            if (!CheckCodeAndName(4, 30))
            {
                return;
            }

            strCode = cbbTimeZoneCode.Text;
            strName = txtName.Text;

            strCon = String.Format("where C_Code = '{0}'", cbbTimeZoneCode.Text.Replace("'", "''"));

            // This read only tests whether the code exists: 0 means the row is there and is
            // updated, 1 means it is absent and is inserted. Any other result skips both writes,
            // and since nRet then stays non-zero, nothing further happens.
            byte nRet = SocketManager.UDBClient.dbRecordRead("cTimezone", 1, strCon,
                "C_Code", UDBClient.DefColType.COL_CHAR, cCode_buf, cCode_buf.Length, cCode_length);
            AUTH_PROPERTY auser = new global::dravalix.datamodel.AUTH_PROPERTY();

            auser.card = chkCard.Checked;
            auser.face = chkFace.Checked;
            auser.iris = chkIris.Checked;
            auser.finger = chkFP.Checked;
            auser.fpcard = chkFPCard.Checked;
            auser.mobilekey = chkMobileKey.Checked;
            auser.password = chkPW.Checked;
            // Index 1 is "AND" as added in InfoTimeZoneFm_Load; any other index, including no
            // selection, is stored as OR.
            if (cbAndOr.SelectedIndex == 1)//And
            {
                auser.operation = true;
            }
            else//Or
            {
                auser.operation = false;
            }
            // The whole method selection packs into one byte; it is stored as L_AuthValue and
            // repeated in every checked zone group of C_Remark.
            byte bCompValue = auser.GetByte();
            nSelectPort = bCompValue;
            strRemark = "";
            // Builds 36 characters, three per zone. For example, if the byte is 5 and only zones 1
            // and 3 are checked, the text starts "005000005" and the remaining nine groups are
            // "000".
            for (int nIndex = 0; nIndex < 12; nIndex++)
            {

                foreach (Control t in grbTimeInfo.Controls)
                {
                    if (t.Name == String.Format("chkTimeZone{0}", nIndex + 1))
                    {
                        if (((CheckBoxEx)t).Checked)
                        {
                            strRemark = strRemark + String.Format("{0:000}", nSelectPort);
                        }
                        else
                        {
                            strRemark = strRemark + "000";
                        }
                        // Stops at the first name match, so each zone appends exactly one group.
                        break;
                    }
                }

            }

            bool bNewValue = false;
            if (nRet == 0)
            {
                // Updates four columns of the existing header; L_Flag is always written as 1 here.
                nRet = SocketManager.UDBClient.dbRecordUpdate("cTimezone", 4, strCon,
                    "C_Name", UDBClient.DefColType.COL_VCHAR, strName, Common.GetLength(strName),
                    "L_Flag", UDBClient.DefColType.COL_LONG, nFlag, nIntSize,
                    "L_AuthValue", UDBClient.DefColType.COL_LONG, nSelectPort, nIntSize,
                    "C_Remark", UDBClient.DefColType.COL_CHAR, strRemark, Common.GetLength(strRemark));
            }
            else if (nRet == 1)
            {
                bNewValue = true;
                nRet = SocketManager.UDBClient.dbRecordWrite("cTimezone", 5,
                    "C_Code", UDBClient.DefColType.COL_CHAR, strCode, Common.GetLength(strCode),
                    "C_Name", UDBClient.DefColType.COL_VCHAR, strName, Common.GetLength(strName),
                    "L_Flag", UDBClient.DefColType.COL_LONG, nFlag, nIntSize,
                    "L_AuthValue", UDBClient.DefColType.COL_LONG, nSelectPort, nIntSize,
                    "C_Remark", UDBClient.DefColType.COL_CHAR, strRemark, Common.GetLength(strRemark));
            }

            if (nRet == 0)
            {
                // All range rows for the code are deleted and then rewritten from m_Timezone.
                // Slots the user emptied therefore disappear instead of lingering.
                nRet = SocketManager.UDBClient.dbRecordDelete("iTimezone", strCon);
                //시간대 서버에 보내기
                for (int idx = 0; idx < 12; idx++)
                {
                    int nStartHour = m_Timezone[idx * 5 + 1];
                    int nStartMin = m_Timezone[idx * 5 + 2];
                    int nEndHour = m_Timezone[idx * 5 + 3];
                    int nEndMin = m_Timezone[idx * 5 + 4];

                    if (m_Timezone[idx * 5] == 1)
                    {
                        // Slot bytes 8, 30, 12, 0 become "08301200", the form
                        // cbCode_SelectedIndexChanged parses back.
                        String strTime = String.Format("{0:d2}{1:d2}{2:d2}{3:d2}", nStartHour, nStartMin, nEndHour, nEndMin);
                        nRet = SocketManager.UDBClient.dbRecordWrite("iTimezone", 2,
                            "C_Code", UDBClient.DefColType.COL_CHAR, strCode, Common.GetLength(strCode),
                            "C_TimeZone", UDBClient.DefColType.COL_CHAR, strTime, Common.GetLength(strTime));
                    }
                }

                if (onUpdate != null)
                {
                    onUpdate(strCode, strName);
                }
                DBFunction dbf = new DBFunction();
                // Only a newly inserted code is added to the drop-down, and the audit entry
                // records insert or modify to match the branch taken above.
                if (bNewValue)
                {
                    cbbTimeZoneCode.Items.Add(strCode);
                    dbf.DBSaveAuditServerLog((UInt32)SystemConfig.LogonInfo.uid, LOG.SECTION_ACCESS, LOG.DETAIL_TIMEZONE, LOG.PROC_INSERT, strCode, "");
                }
                else
                {
                    dbf.DBSaveAuditServerLog((UInt32)SystemConfig.LogonInfo.uid, LOG.SECTION_ACCESS, LOG.DETAIL_TIMEZONE, LOG.PROC_MODIFY, strCode, "");
                }

                // Other clients are told about the code with the ADD job whether it was inserted
                // or updated.
                m_sockFunc.BroadcastClientModify(JOB.Def_Job_BrdTz, JOB.ADD, strCode, default(CHANGED_USERDATA_PROPERTY_1), default(CHANGED_USERDATA_PROPERTY_2));

                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_CHANGE_COMPLETE),
                    "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 코드/이름 검증
        /// </summary>
        private bool CheckCodeAndName(int nCodeLen, int nNameLen)
        {

            // Checks, in order: the reserved "****" code, the code format through
            // Common.IsRightCode, a non-empty name within the Common.GetLength limit of 30, and
            // finally the plain character lengths. It stops at the first failure, showing its
            // message and focusing the offending box.
            String cCode;
            String cName;

            cCode = cbbTimeZoneCode.Text;
            cName = txtName.Text;
            //check code
            if (cCode.Equals("****"))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_ALL_CODE_REGISTE_IMPOSSIBLE));
                cbbTimeZoneCode.Focus();
                return false;
            }
            // Only lengths 2 and 4 are passed to IsRightCode as a length; any other value is
            // checked with 0.
            if (nCodeLen == 2 || nCodeLen == 4)
            {
                if (!Common.IsRightCode(cCode, nCodeLen))
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_INVALIDE_CODE));
                    cbbTimeZoneCode.Focus();
                    return false;
                }
            }
            else
            {
                if (!Common.IsRightCode(cCode, 0))
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_INVALIDE_CODE));
                    cbbTimeZoneCode.Focus();
                    return false;
                }
            }

            if (cName.Length == 0 || Common.GetLength(cName) > 30)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_NO_NAME));
                txtName.Focus();
                return false;
            }

            //정의된 길이보다 큰 값을 넣으면 전체가 저장되지 않기 때문에 이를 방지하기 위함
            if (!CheckCodeLength(nCodeLen))
            {
                return false;
            }
            if (!CheckNameLength(nNameLen))
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// 코드 길이 체크
        /// </summary>
        private bool CheckCodeLength(int nSize)
        {
            // Compares the character count of the code against nSize; btOK_Click passes 4.
            String cCode = cbbTimeZoneCode.Text;

            if (cCode.Length > nSize)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_MAX_CHAR_NUMBER_OVER_CODE));
                cbbTimeZoneCode.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 이름 길이 체크
        /// </summary>
        private bool CheckNameLength(int nSize)
        {
            // Compares the character count of the name against nSize; btOK_Click passes 30.
            String cName = txtName.Text;

            if (cName.Length > nSize)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_MAX_CHAR_NUMBER_OVER_CODE));
                cbbTimeZoneCode.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 닫기
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving; values changed since the last Apply are discarded.
            this.Close();
        }

        #endregion

        #region 슬라이드 조작시

        /// <summary>
        /// 슬라이드 조작시
        /// </summary>
        private bool ucTimeLine_onChangedValue_1(int index1, int index2, string value)
        {
            //index1 = colors, index2 = rectids, value = 시간대
            if (m_nSliderCount > index2)
            {
                //기존 슬라이드 조작하면
                m_listTextBox[index2].Text = value;
            }
            else
            {
                // A bar beyond the counted slots fills the next free slot, not slot index2. For
                // example, with two ranges loaded and a new bar reported as rect 5, the value goes
                // to the third box and the counter becomes 3.
                m_listTextBox[m_nSliderCount].Text = value;
                m_nSliderCount++;
            }
            // Returning true lets the timeline accept the change.
            return true;
        }

        #endregion

        #region 텍스트 박스

        /// <summary>
        /// Box N maps to timeline rect N-1; each of these handlers only forwards its text and slot
        /// to UpdateTimeLine.
        /// </summary>
        private void txtTimeRange1_TextChanged(object sender, EventArgs e)
        {
            UpdateTimeLine(txtTimeRange1.Text, 0);
        }

        private void txtTimeRange2_TextChanged(object sender, EventArgs e)
        {
            UpdateTimeLine(txtTimeRange2.Text, 1);
        }

        private void txtTimeRange3_TextChanged(object sender, EventArgs e)
        {
            UpdateTimeLine(txtTimeRange3.Text, 2);
        }

        private void txtTimeRange4_TextChanged(object sender, EventArgs e)
        {
            UpdateTimeLine(txtTimeRange4.Text, 3);
        }

        private void txtTimeRange5_TextChanged(object sender, EventArgs e)
        {
            UpdateTimeLine(txtTimeRange5.Text, 4);
        }

        private void txtTimeRange6_TextChanged(object sender, EventArgs e)
        {
            UpdateTimeLine(txtTimeRange6.Text, 5);
        }

        private void txtTimeRange7_TextChanged(object sender, EventArgs e)
        {
            UpdateTimeLine(txtTimeRange7.Text, 6);
        }

        private void txtTimeRange8_TextChanged(object sender, EventArgs e)
        {
            UpdateTimeLine(txtTimeRange8.Text, 7);
        }

        private void txtTimeRange9_TextChanged(object sender, EventArgs e)
        {
            UpdateTimeLine(txtTimeRange9.Text, 8);
        }

        private void txtTimeRange10_TextChanged(object sender, EventArgs e)
        {
            UpdateTimeLine(txtTimeRange10.Text, 9);
        }

        private void txtTimeRange11_TextChanged(object sender, EventArgs e)
        {
            UpdateTimeLine(txtTimeRange11.Text, 10);
        }

        private void txtTimeRange12_TextChanged(object sender, EventArgs e)
        {
            UpdateTimeLine(txtTimeRange12.Text, 11);
        }

 
        /// <summary>
        /// Only Enter redraws the bar from the typed text; other keys pass through unchanged.
        /// </summary>
        private void txtTimeRange1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                UpdateTimeLine(txtTimeRange1.Text, 0);
            }
        }

        private void txtTimeRange2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                UpdateTimeLine(txtTimeRange2.Text, 1);
            }

        }

        private void txtTimeRange3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                UpdateTimeLine(txtTimeRange3.Text, 2);
            }

        }

        private void txtTimeRange4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                UpdateTimeLine(txtTimeRange4.Text, 3);
            }

        }

        private void txtTimeRange5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                UpdateTimeLine(txtTimeRange5.Text, 4);
            }

        }

        private void txtTimeRange6_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                UpdateTimeLine(txtTimeRange6.Text, 5);
            }

        }

        private void txtTimeRange7_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                UpdateTimeLine(txtTimeRange7.Text, 6);
            }

        }

        private void txtTimeRange8_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                UpdateTimeLine(txtTimeRange8.Text, 7);
            }

        }

        private void txtTimeRange9_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                UpdateTimeLine(txtTimeRange9.Text, 8);
            }

        }

        private void txtTimeRange10_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                UpdateTimeLine(txtTimeRange10.Text, 9);
            }

        }

        private void txtTimeRange11_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                UpdateTimeLine(txtTimeRange11.Text, 10);
            }

        }

        private void txtTimeRange12_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                UpdateTimeLine(txtTimeRange12.Text, 11);
            }
        }

        /// <summary>
        /// 텍스트 박스에 입력시 UI 변환
        /// </summary>
        private void UpdateTimeLine(String strRange, int idx)
        {
            // "08:30~12:00" becomes "08301200". Any text that does not reduce to exactly eight
            // characters, such as one with a leading "+", is ignored and leaves the bar as it was.
            strRange = strRange.Replace(":", "").Replace("~", "");
            if (strRange.Length != 8) return;
            int nHourBegin, nMinuteBegin, nHourEnd, nMinuteEnd;
            // Any non-numeric pair also returns silently; ranges are not checked here, only in
            // CheckValidDateTimeInput on Apply.
            if (!int.TryParse(strRange.Substring(0, 2), out nHourBegin) || !int.TryParse(strRange.Substring(2, 2), out nMinuteBegin)
                || !int.TryParse(strRange.Substring(4, 2), out nHourEnd) || !int.TryParse(strRange.Substring(6, 2), out nMinuteEnd)) return;

            String strUIValue;

            // Colour index 0 is the single LineColors entry set up in the designer.
            ucTimeLine.SetValue(0, idx, nHourBegin, nMinuteBegin, nHourEnd, nMinuteEnd, out strUIValue);
            ucTimeLine.Refresh();
        }

        #endregion

        #region 인증 방식

        /// <summary>
        /// 지문 인증
        /// </summary>
        private void chkFP_CheckedChanged(object sender, EventArgs e)
        {
            // Checking a method adds it to the count and shows a warning if a rule is broken, but
            // the box stays checked; btOK_Click blocks the save instead. The password, card, face
            // and iris handlers follow the same pattern.
            if (chkFP.Checked)
            {
                m_nAuthTypeSelectCount++;
                CheckAuthTypeCount();
            }
            else
            {
                m_nAuthTypeSelectCount--;
            }
        }

        /// <summary>
        /// 지문과 카드 인증
        /// </summary>
        private void chkFPCard_CheckedChanged(object sender, EventArgs e)
        {
            // Fingerprint+card is exclusive: checking it clears every other method, forces OR and
            // locks the other controls until it is unchecked.
            if (chkFPCard.Checked)
            {
                chkFP.Checked = false;
                chkCard.Checked = false;
                chkPW.Checked = false;
                chkFace.Checked = false;
                chkIris.Checked = false;
                chkMobileKey.Checked = false;
                chkFPCard.Checked = true;
                cbAndOr.SelectedIndex = 0;
                // Set after the other boxes are cleared, so whatever their own handlers subtracted
                // on the way is overwritten with the true count of one.
                m_nAuthTypeSelectCount = 1;
                chkFP.Enabled = false;
                chkPW.Enabled = false;
                chkCard.Enabled = false;
                chkFace.Enabled = false;
                chkIris.Enabled = false;
                chkMobileKey.Enabled = false;
                cbAndOr.Enabled = false;
            }
            else
            {
                // Unchecking releases every lock the checked branch set, including the OR/AND box.
                m_nAuthTypeSelectCount--;
                chkFP.Enabled = true;
                chkPW.Enabled = true;
                chkCard.Enabled = true;
                chkFace.Enabled = true;
                chkIris.Enabled = true;
                chkMobileKey.Enabled = true;
                cbAndOr.Enabled = true;
            }
        }

        /// <summary>
        /// 비밀번호 인증
        /// </summary>
        private void chkPW_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPW.Checked)
            {
                m_nAuthTypeSelectCount++;
                CheckAuthTypeCount();
            }
            else
            {
                m_nAuthTypeSelectCount--;
            }
        }

        /// <summary>
        /// 카드 인증
        /// </summary>
        private void chkCard_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCard.Checked)
            {
                m_nAuthTypeSelectCount++;
                CheckAuthTypeCount();
            }
            else
            {
                m_nAuthTypeSelectCount--;
            }
        }

        /// <summary>
        /// 얼굴 인증
        /// </summary>
        private void chkFace_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFace.Checked)
            {
                m_nAuthTypeSelectCount++;
                CheckAuthTypeCount();
            }
            else
            {
                m_nAuthTypeSelectCount--;
            }

        }

        /// <summary>
        /// 홍채 인증
        /// </summary>
        private void chkIris_CheckedChanged(object sender, EventArgs e)
        {
            if (chkIris.Checked)
            {
                m_nAuthTypeSelectCount++;
                CheckAuthTypeCount();
            }
            else
            {
                m_nAuthTypeSelectCount--;
            }
        }

        /// <summary>
        /// 모바일 인증
        /// </summary>
        private void chkMobileKey_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the other methods, mobile key reverts itself when CheckAuthTypeCount rejects
            // the new combination. While it is checked, fingerprint+card is unchecked and
            // disabled.
            if (chkMobileKey.Checked)
            {
                bool b = false;
                chkFPCard.Enabled = false;
                chkFPCard.Checked = false;
                m_nAuthTypeSelectCount++;
                b = CheckAuthTypeCount();
                if (!b)
                {
                    chkMobileKey.Checked = false;
                    chkFPCard.Enabled = true;
                    m_nAuthTypeSelectCount--;
                }


            }
            else
            {
                chkFPCard.Enabled = true;
                m_nAuthTypeSelectCount--;
            }
        }

        /// <summary>
        /// 선택항 인증 방식 표시
        /// </summary>
        private void DisplayAuthProperty(AUTH_PROPERTY auth_property)
        {
            // The boxes are cleared and the count starts from zero so that nothing from the
            // previously shown code carries over. The CheckedChanged handlers then count each
            // method checked below.
            chkFP.Checked = false;
            // The count is rebuilt by the CheckedChanged handlers as each stored flag is applied
            // below.
            chkFPCard.Checked = false;
            chkPW.Checked = false;
            chkCard.Checked = false;
            chkFace.Checked = false;
            chkIris.Checked = false;
            chkMobileKey.Checked = false;
            m_nAuthTypeSelectCount = 0;    //선택된 인증방식 갯수
            chkFP.Checked = auth_property.finger;
            chkFPCard.Checked = auth_property.fpcard;
            chkPW.Checked = auth_property.password;
            chkCard.Checked = auth_property.card;
            chkFace.Checked = auth_property.face;
            chkIris.Checked = auth_property.iris;
            chkMobileKey.Checked = auth_property.mobilekey;
            // The combination box is set after the method boxes, so checks run from their handlers
            // still see the previously selected combination.
            if (auth_property.operation)
            {
                cbAndOr.SelectedIndex = 1;
            }
            else
            {
                cbAndOr.SelectedIndex = 0;
            }
            // Re-applies the fingerprint+card lock when that is the only stored method, as
            // chkFPCard_CheckedChanged does for a user's click.
            if (m_nAuthTypeSelectCount == 1 && chkFPCard.Checked)
            {
                chkFP.Enabled = false;
                chkPW.Enabled = false;
                chkCard.Enabled = false;
                chkFace.Enabled = false;
                chkIris.Enabled = false;
                chkMobileKey.Enabled = false;
                cbAndOr.Enabled = false;
            }
        }

        /// <summary>
        /// 인증방식 체크
        /// </summary>
        private bool CheckAuthTypeCount()
        {
            // Rules are tested in this order, so the first message wins. For example, fingerprint,
            // card and password with OR gives a count of 3 and fails the first rule; the same
            // three with AND pass, since only four or more are rejected outright.
            if (m_nAuthTypeSelectCount >= 3 && chkPW.Checked && cbAndOr.SelectedIndex == 0)
            {
                //비밀번호 + 2개 이상의 인증이 OR일 때는 불가능
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_IMPOSSIBLE_ORCOMBINATION_W_3AUTH));
                return false;
            }
            else if (m_nAuthTypeSelectCount >= 4)
            {
                //4개 이상의 인증방식은 선택할 수 없음
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_CAN_SELECT_LESS_4));
                return false;
            }
            else if (m_nAuthTypeSelectCount == 1 && cbAndOr.SelectedIndex == 1)
            {
                //1개 인증방식만 선택시 And 조합 불가
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_IMPOSSIBLE_ANDCOMBINATION_W_1AUTH));
                return false;
            }
            else if (chkMobileKey.Checked && cbAndOr.SelectedIndex == 1)
            {
                //모바일키는 And조합 불가
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_IMPOSSIBLE_ANDCOMBINATION_WITH_MOBILE));
                return false;
            }
            else
            {
                return true;
            }
        }

        #endregion

        #region 시간대 인풋체크

        /// <summary>
        /// 시간대 인풋체크
        /// </summary>
        private bool CheckValidDateTimeInput()
        {
            // Every one of the twelve boxes is checked, including unused "00:00~00:00" ones, which
            // pass because start equals end.
            String[] strTimeZoneArr = new String[12];
            String[] strStartEnd;

            strTimeZoneArr[0] = txtTimeRange1.Text;
            strTimeZoneArr[1] = txtTimeRange2.Text;
            strTimeZoneArr[2] = txtTimeRange3.Text;
            strTimeZoneArr[3] = txtTimeRange4.Text;
            strTimeZoneArr[4] = txtTimeRange5.Text;
            strTimeZoneArr[5] = txtTimeRange6.Text;
            strTimeZoneArr[6] = txtTimeRange7.Text;
            strTimeZoneArr[7] = txtTimeRange8.Text;
            strTimeZoneArr[8] = txtTimeRange9.Text;
            strTimeZoneArr[9] = txtTimeRange10.Text;
            strTimeZoneArr[10] = txtTimeRange11.Text;
            strTimeZoneArr[11] = txtTimeRange12.Text;


            for (int i = 0; i < strTimeZoneArr.Length; i++)
            {
                // Each side of "~" is either "HH:MM" or "+HH:MM"; the "+" marks a time on the
                // following day.
                strStartEnd = strTimeZoneArr[i].Split('~');
                if (strStartEnd.Length < 2)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_INVALIDE_INPUT));
                    return false;
                }
                int nStartTime;
                int nEndTime;

                if (strStartEnd[0].StartsWith("+", StringComparison.Ordinal))
                {
                    if ((strStartEnd[0].Length != 6) || (!strStartEnd[0].Contains(":")))
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_INVALIDE_INPUT));
                        return false;
                    }
                    int nTempStartTime;
                    nTempStartTime = Convert.ToInt32((strStartEnd[0].Replace("+", "").Replace(":", "")));
                    if ((nTempStartTime > 2359) || (nTempStartTime < 0) || (nTempStartTime % 100 > 59))
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_INVALIDE_INPUT));
                        return false;
                    }
                    // Adding 2400 orders next-day times after same-day ones. For example,
                    // "22:00~+02:00" compares 2200 with 2600 and passes.
                    nStartTime = 2400 + nTempStartTime;
                }
                else
                {
                    if ((strStartEnd[0].Length != 5) || (!strStartEnd[0].Contains(":")))
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_INVALIDE_INPUT));
                        return false;
                    }
                    // "HH:MM" becomes HHMM, so 23:59 is 2359. Values above 2359, or with minutes
                    // above 59 such as 12:75, are rejected.
                    nStartTime = Convert.ToInt32(strStartEnd[0].Replace(":", ""));
                    if ((nStartTime > 2359) || (nStartTime < 0) || (nStartTime % 100 > 59))
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_INVALIDE_INPUT));
                        return false;
                    }
                }
                if (strStartEnd[1].StartsWith("+", StringComparison.Ordinal))
                {
                    if ((strStartEnd[1].Length != 6) || (!strStartEnd[1].Contains(":")))
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_INVALIDE_INPUT));
                        return false;
                    }
                    int nTempEndTime;
                    nTempEndTime = Convert.ToInt32((strStartEnd[1].Replace("+", "").Replace(":", "")));
                    if ((nTempEndTime > 2359) || (nTempEndTime < 0) || (nTempEndTime % 100 > 59))
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_INVALIDE_INPUT));
                        return false;
                    }
                    nEndTime = 2400 + nTempEndTime;
                }
                else
                {
                    if ((strStartEnd[1].Length != 5) || (!strStartEnd[1].Contains(":")))
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_INVALIDE_INPUT));
                        return false;
                    }
                    nEndTime = Convert.ToInt32(strStartEnd[1].Replace(":", ""));
                    if ((nEndTime > 2359) || (nEndTime < 0) || (nEndTime % 100 > 59))
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_INVALIDE_INPUT));
                        return false;
                    }
                }
                // Ends are compared as HHMM numbers. For example, "+01:00~23:00" gives 2500
                // against 2300 and is refused.
                if (nStartTime > nEndTime)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_INVALDE_BEGINTIME_ENDTIME));
                    return false;
                }
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Clicking one of the first four range boxes shows the expected input format as a tooltip
        /// on that box; these four are the only ones with MouseDown wired in the designer.
        /// </summary>
        private void txtTimeRange1_MouseDown(object sender, MouseEventArgs e)
        {
            toolTip1.Show(MultiLanguage.GetText(MultiLanUnique.LAN_INPUT_TIMEZONE_FORMAT), this.txtTimeRange1);//인증시간 00: 00 ~ 00: 00
        }
        private void txtTimeRange2_MouseDown(object sender, MouseEventArgs e)
        {
            toolTip1.Show(MultiLanguage.GetText(MultiLanUnique.LAN_INPUT_TIMEZONE_FORMAT), this.txtTimeRange2);//인증시간 00: 00 ~ 00: 00
        }
        private void txtTimeRange3_MouseDown(object sender, MouseEventArgs e)
        {
            toolTip1.Show(MultiLanguage.GetText(MultiLanUnique.LAN_INPUT_TIMEZONE_FORMAT), this.txtTimeRange3);//인증시간 00: 00 ~ 00: 00
        }
        private void txtTimeRange4_MouseDown(object sender, MouseEventArgs e)
        {
            toolTip1.Show(MultiLanguage.GetText(MultiLanUnique.LAN_INPUT_TIMEZONE_FORMAT), this.txtTimeRange4);//인증시간 00: 00 ~ 00: 00
        }
    }
}
