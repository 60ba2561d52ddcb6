/*
 * Edits the time-and-attendance settings held in a TimeAttendance object. The Config setter pushes
 * each stored value into its control, and every change handler writes the control's value back
 * into m_config and calls UpdateConfigValue. UpdateConfigValue compares the edited object with
 * SystemConfig.ServerConfig.TNA and raises onUpdate(true) when anything differs, or
 * onUpdate(false) when nothing does. InitControlText must run before Config is assigned, because
 * the setter selects indexes in combo lists that only it fills. Since the setter's assignments
 * raise the same handlers, loading can normalize values in m_config, such as clamping the money
 * digit count.
 */
using System;
using System.Windows.Forms;
using System.IO;

using dravalix.common;
using dravalix.common.work;
using dravalix.datamodel;
using dravalix.controls ;

namespace dravalix.presentation.view.setting
{
    public partial class ucSetTNAOption : UserControl, IBasicStyle
    {
        /// <summary>
        /// The flag passed to subscribers is true when the edited settings differ from the server's
        /// copy and false when they match again.
        /// </summary>
        public delegate void UpdateDelegate(bool isNewValue);
        public event UpdateDelegate onUpdate;

        /// <summary>
        /// This is the object the handlers edit in place; the Config getter hands back this same
        /// object with the user's edits applied.
        /// </summary>
        private TimeAttendance m_config;
        public TimeAttendance Config
        {
            get { return m_config; }
            // Each control assignment below may raise its change handler, so by the end of the
            // setter m_config already holds the values as the handlers parsed or adjusted them.
            set
            {
                m_config = value;

                // A negative autoExecTime means automatic processing is off; the checkbox is
                // cleared and the time box gets a placeholder.
                if (m_config.autoExecTime < 0)
                {
                    this.chkAutoExec.Checked = false;
                    // Assigning the placeholder raises txtAutoExecTime_TextChanged, which may
                    // store its parsed minutes; the direct call to chkAutoExec_CheckedChanged
                    // further down resets autoExecTime to -1 because the box is unchecked.
                    this.txtAutoExecTime.Text = "00:00";
                }
                else
                {
                    // The time goes in first: checking the box reads it back.
                    this.txtAutoExecTime.Text = new WorkUtil().ConvDHHMMfromMinute(m_config.autoExecTime);
                    chkAutoExec.Checked = true;
                }

				// Raises txtMoneyDigit_TextChanged, so a stored value outside 0 to 4 comes back as
				// 0, both in the box and in m_config.
				this.txtMoneyDigit.Text = m_config.moneyDigit.ToString();
				// SelectedIndex needs the items that InitControlText adds; an index outside the
				// list throws ArgumentOutOfRangeException. This list has two items, so timeShape
				// must be 0 or 1.
				this.cbbTimeShape.SelectedIndex = m_config.timeShape;
				this.txtMinuteDigit.Text = m_config.minuteDigit.ToString();
				// Assigning this first lets cbbSumPeriodType_SelectedIndexChanged show either the
				// day-number text box or the weekday combo before the start day is loaded.
				this.cbbSumPeriodType.SelectedIndex = m_config.sumPeriodType;

				// The text box takes day numbers 2 to 28 or -28 to -2, the same range its hover
				// hint gives; anything else shows 1. For example, 15 shows "15", while 30 or 0
				// shows "1".
				if ((m_config.sumStartDay > 1 && m_config.sumStartDay < 29) || (m_config.sumStartDay < -1 && m_config.sumStartDay > -29))
					this.txtSumStartDay.Text = m_config.sumStartDay.ToString();
				else
					this.txtSumStartDay.Text = "1";

				// The weekday combo maps values 1 to 7 onto indexes 0 to 6; other values select
				// index 0. Its handler then stores index + 1, which can overwrite the day number
				// the text box just stored.
				if (m_config.sumStartDay >= 1 && m_config.sumStartDay <= 7)
					this.cbbSumStartDay.SelectedIndex = m_config.sumStartDay - 1;
				else
					this.cbbSumStartDay.SelectedIndex = 0;
				// Restores the text box's number when the text box is the active input. Example:
				// sumStartDay 15 puts "15" in the box, then the combo selects index 0 and its
				// handler stores 1; this line puts 15 back.
				if (this.cbbSumPeriodType.SelectedIndex == 0 || this.cbbSumPeriodType.SelectedIndex == 3)
					m_config.sumStartDay = Convert.ToInt32(this.txtSumStartDay.Text);

				// Turns a yyyyMMdd string into yyyy-MM-dd. The insert at 6 runs first so that the
				// later insert at 4 does not shift its position. Strings shorter than 6 characters
				// make Insert throw.
				this.dtpLastProc.Text = m_config.wLastResultDate.Insert(6, "-").Insert(4, "-");
				this.dtpLastSum.Text = m_config.wLastSumDate.Insert(6, "-").Insert(4, "-");
                // Unlike sumStartDay, the week start day is stored as the raw index 0 to 6.
                this.cbbStartWeekDay.SelectedIndex = m_config.nStartWeekDay;
                // Both alarm thresholds are stored in minutes and shown as hour-minute text; their
                // TextChanged handlers convert the text back.
                this.txtAlarmWeekTotal.Text = new WorkUtil().ConvHHMMfromMinute(m_config.nAlarmWeekTotal);
                this.txtAlarmWeekExtra.Text = new WorkUtil().ConvHHMMfromMinute(m_config.nAlarmWeekExtra);
                this.txtNeisSavePath.Text = m_config.NeisSavePath;
                this.chkUseNeis.Checked = (m_config.nNeisUsed == 1) ? true : false;
                // Runs the handler directly so that the time box's enabled state and autoExecTime
                // match the checkbox even when assigning Checked raised no event.
                this.chkAutoExec_CheckedChanged(this, new EventArgs());
                this.chkUseSaeAll.Checked = (m_config.nSaeAllUsed == 1) ? true : false;

                this.chkUseSido.Checked = (m_config.nSidoUsed == 1) ? true : false;
                // The designer starts chkUseSido unchecked, so assigning false may raise no event;
                // the Sido inputs are disabled here directly.
                if(!chkUseSido.Checked )
                {
                    this.txtSidoSavePath.Enabled = false;
                    this.btnSidoSavePath.Enabled =false;
                    this.txtSidoFilename.Enabled = false;
                }
                // txtSidoSavePath has no TextChanged handler, so typing in it never reaches
                // m_config; only the browse button stores this path.
                this.txtSidoSavePath.Text = m_config.SidoSavePath;
                // When no file name is stored, the box gets the default prefix Export_, and
                // txtSidoFilename_TextChanged then copies that prefix into m_config.
                if (m_config.SidoFilename.CompareTo("") == 0)
                {
                    this.txtSidoFilename.Text = "Export_";
                }
                else this.txtSidoFilename.Text = m_config.SidoFilename;
            }
        }

        public ucSetTNAOption()
        {
            InitializeComponent();
        }

        #region ##### I Basic Style #####
        /// <summary>
        /// Clears each combo before adding items, so calling this again does not duplicate entries.
        /// Both weekday combos get the same seven keys in the same order, so their indexes mean the
        /// same day.
        /// </summary>
        public void InitControlText()
        {
            chkAutoExec.Text = MultiLanguage.GetText(MultiLanUnique.TDC_AUTOEXEC_WORK);
            lblMoneyDigit.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MONEY_DIGIT);	// 금액 표시 소수점 자리수		
			lblTimeShape.Text = MultiLanguage.GetText(MultiLanUnique.TDC_TIME_SHAPE);	// 시간 표시 방법
			lblMinuteDigit.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MINUTE_DIGIT);	// 시간 표시 소수점 자리수
			lblSumPeriodType.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SUMPERIOD_TYPE);	// 집계 기간 단위
			lblSumStartDay.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SUMSTART_DAY);	// 집계 시작일
			lblLastProcDate.Text = MultiLanguage.GetText(MultiLanUnique.TDC_LASTDATE_WORKPROC);	// 마지막 근태 처리일
			lblLastSumDate.Text = MultiLanguage.GetText(MultiLanUnique.TDC_LASTDATE_WORKSUM);	// 마지막 집계 처리일
            lblDate.Text = MultiLanguage.GetText(MultiLanUnique.TDC_DATE);    // 일자
            
			this.cbbTimeShape.Items.Clear();
			this.cbbTimeShape.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_SHAPE0));	// 시간(분) 표시
			this.cbbTimeShape.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_SHAPE1));	// 시*분 표시

			this.cbbSumPeriodType.Items.Clear();
			this.cbbSumPeriodType.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_SUMPERIOD_TYPE0));	// 일(1, 25) 단위
			this.cbbSumPeriodType.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_SUMPERIOD_TYPE1));	// 주(월~일, 금~목) 단위
			this.cbbSumPeriodType.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_SUMPERIOD_TYPE2));	// 월(1~말일) 단위

			this.cbbSumStartDay.Items.Clear();
			this.cbbSumStartDay.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_ST_SUN));	// 월
			this.cbbSumStartDay.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_ST_MON));	// 화
			this.cbbSumStartDay.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_ST_TUE));	// 수
			this.cbbSumStartDay.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_ST_WED));	// 목
			this.cbbSumStartDay.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_ST_THU));	// 금
			this.cbbSumStartDay.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_ST_FRI));	// 토
            this.cbbSumStartDay.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_ST_SAT));	// 일
            this.grbSetWeekAlarm.GroupTitle = MultiLanguage.GetText(MultiLanUnique.TDC_SET_WEEK_ALARM);	// 주간 근무시간 경고
            this.lblStartWeekDay.Text = MultiLanguage.GetText(MultiLanUnique.TDC_START_WEEK_DAY);	// 주간 시작일
            this.lblAlarmWeekTotal.Text = MultiLanguage.GetText(MultiLanUnique.TDC_ALARM_WEEK_TOTAL);	// 전체 경고기준
            this.lblAlarmWeekExtra.Text = MultiLanguage.GetText(MultiLanUnique.TDC_ALARM_WEEK_EXTRA);	// 초과 경고기준
            this.cbbStartWeekDay.Items.Clear();
            this.cbbStartWeekDay.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_ST_SUN));	// 월
            this.cbbStartWeekDay.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_ST_MON));	// 화
            this.cbbStartWeekDay.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_ST_TUE));	// 수
            this.cbbStartWeekDay.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_ST_WED));	// 목
            this.cbbStartWeekDay.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_ST_THU));	// 금
            this.cbbStartWeekDay.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_ST_FRI));	// 토
            this.cbbStartWeekDay.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_ST_SAT));	// 일
            this.grbSetNeis.GroupTitle = MultiLanguage.GetText(MultiLanUnique.TDS_SET_NEIS);	// Neis 연동 설정
            this.chkUseNeis.Text = MultiLanguage.GetText(MultiLanUnique.TDS_USED_NEIS);	// Neis 연동 사용
            this.chkUseSaeAll.Text = MultiLanguage.GetText(MultiLanUnique.TDS_USED_SAEALL);	// 새올 연동 사용
            this.chkUseSido.Text = MultiLanguage.GetText(MultiLanUnique.TDS_USED_SIDO);// 시도행정 연동 사용
            this.lblSidoFilename.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SET_SIDO_FILENAME);// 시도행정 파일명
        }

        public void InitFont(System.Drawing.Font font)
        {
            this.Font = font;
        }

        public void InitData()
        {

        }

        public void Destroy()
        {

        }
        #endregion

        #region ##### Event #####
        /// <summary>
        /// Only fills the text box; its TextChanged handler is what stores the path and notifies.
        /// Cancelling the dialog leaves the path unchanged.
        /// </summary>
        private void btnNeisSavePath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            if (dlg.ShowDialog(this) == DialogResult.OK)
                txtNeisSavePath.Text = dlg.SelectedPath;   
        }

        /// <summary>
        /// Also called directly from the Config setter. When checked, the time text is parsed into
        /// minutes; when unchecked, -1 is stored, the value the setter treats as off.
        /// </summary>
        private void chkAutoExec_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAutoExec.Checked)
            {
                this.txtAutoExecTime.Enabled = true;

                int nTime = new WorkUtil().ConvDHHMMtoMinute(this.txtAutoExecTime.Text);
                // A negative result means the text did not parse. The message is shown and the
                // method returns early, leaving autoExecTime unchanged and skipping the onUpdate
                // notification.
                if (nTime < 0)
                {
                    string strInfo = string.Format("[{0}] : {1}\n{2}",
                        MultiLanguage.GetText((MultiLanUnique.TDC_AUTOEXEC_WORK)),   // 자동처리 시각
                        MultiLanguage.GetText((MultiLanUnique.TDS_ERROR_TIME)),   // 시간형식 오류
                        MultiLanguage.GetText((MultiLanUnique.TDS_TIME_SAMPLE1))
                        );
                    MessageBoxEx.Show(strInfo);
                    return;
                }
                else
                    m_config.autoExecTime = nTime;
            }

            else
            {
                this.txtAutoExecTime.Enabled = false;
                m_config.autoExecTime = -1;
            }

            UpdateConfigValue();
        }

		/// <summary>
		/// The day-number text box and the weekday combo sit at the same position, and this handler
		/// shows exactly one of them. Index 0 or 3 shows the text box and its day label; any other
		/// index shows the combo.
		/// </summary>
		private void cbbSumPeriodType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbbSumPeriodType.SelectedIndex == 0 || cbbSumPeriodType.SelectedIndex == 3)
			{
				txtSumStartDay.Visible = true;
				lblDate.Visible = true;
				cbbSumStartDay.Visible = false;
			}
			else
			{
				txtSumStartDay.Visible = false;
				lblDate.Visible = false;
				cbbSumStartDay.Visible = true;
			}

            m_config.sumPeriodType = cbbSumPeriodType.SelectedIndex;
            UpdateConfigValue();
        }

		/// <summary>
		/// The minute digit count is disabled for index 0 and enabled for any other index. It is
		/// still stored and compared either way.
		/// </summary>
		private void cbbTimeShape_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(cbbTimeShape.SelectedIndex == 0)
			{
				this.txtMinuteDigit.Enabled = false;
			}
			else
			{
				this.txtMinuteDigit.Enabled = true;
			}

			m_config.timeShape = cbbTimeShape.SelectedIndex;
		    UpdateConfigValue();
        }

        #region ##### 자동처리 시각 #####
        /// <summary>
        /// Runs on every edit, including the setter's assignments. Text that fails to parse shows
        /// the format message and keeps the previous autoExecTime without notifying.
        /// </summary>
        private void txtAutoExecTime_TextChanged(object sender, EventArgs e)
        {
            int nTime = new WorkUtil().ConvDHHMMtoMinute(this.txtAutoExecTime.Text);
            if (nTime < 0)
            {
                string strInfo = string.Format("[{0}] : {1}\n{2}",
                    MultiLanguage.GetText((MultiLanUnique.TDC_AUTOEXEC_WORK)),   // 자동처리 시각
                    MultiLanguage.GetText((MultiLanUnique.TDS_ERROR_TIME)),   // 시간형식 오류
                    MultiLanguage.GetText((MultiLanUnique.TDS_TIME_SAMPLE1))
                    );
                MessageBoxEx.Show(strInfo);
                return;
            }
            else
                m_config.autoExecTime = nTime;

            UpdateConfigValue();
        }
        #endregion

        #region ##### 금액 표시 소수점 자리수 #####
        private void txtMoneyDigit_TextChanged(object sender, EventArgs e)
        {
            // An empty box counts as 0.
            if (string.IsNullOrEmpty(txtMoneyDigit.Text))
                m_config.moneyDigit = 0;
            else
            {
                int value;
                // Only a single digit from 0 to 4 is accepted; the designer limits the box to one
                // character.
                if (int.TryParse(txtMoneyDigit.Text, out value) && value >= 0 && value <= 4)
                    m_config.moneyDigit = value;
                else
                {
                    m_config.moneyDigit = 0;
                    // Replacing the text raises this handler again with "0", and that second pass
                    // stores 0 and notifies. Example: typing 7 leaves "0" in the box and
                    // moneyDigit 0.
                    this.txtMoneyDigit.Text = m_config.moneyDigit.ToString();
                }
            }

            UpdateConfigValue();
        }
        #endregion

        #region ##### 시간 표시 소수점 자리수 #####
        private void txtMinuteDigit_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtMinuteDigit.Text))
                m_config.minuteDigit = 0;
            else
            {
                int value;
                // There is no range check here; text that does not parse leaves value at 0 because
                // TryParse sets its out argument to 0 on failure.
                int.TryParse(txtMinuteDigit.Text, out value);
                m_config.minuteDigit = value;
            }

            UpdateConfigValue();
        }
        #endregion

        #region ##### 집계 시작일 #####
        private void cbbSumStartDay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 to 6 is stored as 1 to 7, the inverse of the setter's mapping.
            m_config.sumStartDay = cbbSumStartDay.SelectedIndex + 1;
            UpdateConfigValue();
        }

        private void txtSumStartDay_TextChanged(object sender, EventArgs e)
        {
			// An empty box stores 1, the same fallback the setter uses.
			if (string.IsNullOrEmpty(txtSumStartDay.Text))
				m_config.sumStartDay = 1;
			else
			{
				int value;
				// Text that does not parse keeps the previous sumStartDay. No range check happens
				// here; the 2 to 28 and -2 to -28 range is enforced only when Config is loaded.
				if (int.TryParse(txtSumStartDay.Text, out value))
					m_config.sumStartDay = value;
			}

            UpdateConfigValue();
        }
        #endregion

        #region ##### 마지막 근태 처리일 #####
        private void dtpLastProc_ValueChanged(object sender, EventArgs e)
        {
            // The date is written back only when the logged-on user's mgrScope is 2; for other
            // users the change handler just re-runs the comparison, so the stored date stays as
            // loaded.
            if (SystemConfig.LogonInfo.auth.mgrScope == 2)
                m_config.wLastResultDate = dtpLastProc.Value.ToString("yyyyMMdd");
            UpdateConfigValue();
        }
        #endregion

        #region ##### 마지막 집계 처리일 #####
        /// <summary>
        /// Same rule as dtpLastProc_ValueChanged: only mgrScope 2 writes the yyyyMMdd value.
        /// </summary>
        private void dtpLastSum_ValueChanged(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.mgrScope == 2)
                m_config.wLastSumDate = dtpLastSum.Value.ToString("yyyyMMdd");
            UpdateConfigValue();
        }
        #endregion

        // 설정 값 변경 시 상위 UC 확인버튼 활성/비활성
        private void UpdateConfigValue()
        {
            // Checks the 18 fields one by one against the server's settings. wLastSumWeek takes
            // part in the check although no control here edits it. String fields use value
            // equality, so retyping the original text makes the result false again.
            if (m_config.autoExecTime != SystemConfig.ServerConfig.TNA.autoExecTime ||
                m_config.minuteDigit != SystemConfig.ServerConfig.TNA.minuteDigit ||
                m_config.moneyDigit != SystemConfig.ServerConfig.TNA.moneyDigit ||
                m_config.sumPeriodType != SystemConfig.ServerConfig.TNA.sumPeriodType ||
                m_config.sumStartDay != SystemConfig.ServerConfig.TNA.sumStartDay ||
                m_config.timeShape != SystemConfig.ServerConfig.TNA.timeShape ||
                m_config.wLastResultDate != SystemConfig.ServerConfig.TNA.wLastResultDate ||
                m_config.wLastSumDate != SystemConfig.ServerConfig.TNA.wLastSumDate ||
                m_config.wLastSumWeek != SystemConfig.ServerConfig.TNA.wLastSumWeek ||
                m_config.nStartWeekDay != SystemConfig.ServerConfig.TNA.nStartWeekDay ||
                m_config.nAlarmWeekTotal != SystemConfig.ServerConfig.TNA.nAlarmWeekTotal ||
                m_config.nAlarmWeekExtra != SystemConfig.ServerConfig.TNA.nAlarmWeekExtra ||
                m_config.nNeisUsed != SystemConfig.ServerConfig.TNA.nNeisUsed ||
                m_config.nSaeAllUsed != SystemConfig.ServerConfig.TNA.nSaeAllUsed ||
                m_config.NeisSavePath != SystemConfig.ServerConfig.TNA.NeisSavePath ||
                m_config.nSidoUsed !=SystemConfig.ServerConfig.TNA.nSidoUsed ||
                m_config.SidoSavePath != SystemConfig.ServerConfig.TNA.SidoSavePath||
                m_config.SidoFilename != SystemConfig.ServerConfig.TNA.SidoFilename)
            {
                if (onUpdate != null) onUpdate(true);       // 원서버의 설정값과 변경되었을 때
            }
            else
            {
                if (onUpdate != null) onUpdate(false);
            }
        }


        /// 메시지 출력 //////////////////////////////
        #region ##### 자동 근태 처리 설정 #####
        private void chkAutoExec_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.TDE_SET_AUTOWORKEXEC);
        }
        #endregion

        #region ##### 자동처리 시각 #####
        private void txtAutoExecTime_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.TDE_SET_AUTOWORKEXECTIME);
        }
        #endregion

        #region ##### 금액표시 소숫점 자리수 #####
        private void txtMoneyDigit_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.TDE_SET_WORKMONEYDIGIT);
        }
        #endregion

        #region ##### 시간 표시 소수점 #####
        private void cbbTimeShape_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.TDE_SET_WORKTIMESHAPE);
        }
        #endregion

        #region ##### 시간 표시 소수점 자리수 #####
        private void txtMinuteDigit_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.TDE_SET_WORKMINUTEDIGIT);
        }
        #endregion

        #region ##### 집계 기간 단위 #####
        private void cbbSumPeriodType_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.TDE_SET_WORKSUMPERIODTYPE);
        }
        #endregion

        #region ##### 집계 시작일 #####
        private void cbbSumStartDay_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.TDE_SET_WORKSUMSTARTDAY1);
        }

        private void txtSumStartDay_MouseEnter(object sender, EventArgs e)
        {
            // The appended range matches the day numbers that the Config setter accepts into the
            // text box.
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.TDE_SET_WORKSUMSTARTDAY2) + " (-2 ~ -28 || 2 ~ 28)";
        }
        #endregion

        #region ##### 마지막 근태 처리일 #####
        private void dtpLastProc_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.TDE_SET_WORKLASTPROC);
        }
        #endregion

        #region ##### 마지막 집계 처리일 #####
        private void dtpLastSum_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.TDE_SET_WORKLASTSUM);
        }
        #endregion

        /// <summary>
        /// Entering the control's background clears the hint left by whichever input the mouse was
        /// over before.
        /// </summary>
        private void ucSetTNAOption_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = "";
        }

        #region ##### Neis Save Path #####
        /// <summary>
        /// An empty box stores an empty path rather than null, so it compares equal to an empty
        /// server path.
        /// </summary>
        private void txtNeisSavePath_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtNeisSavePath.Text))
                m_config.NeisSavePath = "";
            else
                m_config.NeisSavePath = txtNeisSavePath.Text;

            UpdateConfigValue();
        }

        private void chkUseNeis_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.TDS_USED_NEIS);
        }

        /// <summary>
        /// Only the path text box follows the flag. nNeisUsed stores 1 when the box is checked and
        /// 0 when it is not.
        /// </summary>
        private void chkUseNeis_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUseNeis.Checked)
            {
                txtNeisSavePath.Enabled = true;
                m_config.nNeisUsed = 1;
            }
            else
            {
                txtNeisSavePath.Enabled = false;
                m_config.nNeisUsed = 0;
            }
            UpdateConfigValue();
        }

        private void chkUseSaeAll_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.TDS_USED_SAEALL);
        }

        private void chkUseSaeAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUseSaeAll.Checked)
            {
                m_config.nSaeAllUsed = 1;
            }
            else
            {
                m_config.nSaeAllUsed = 0;
            }
            UpdateConfigValue();
        }
        #endregion

        /// <summary>
        /// Stored as the raw index 0 to 6, with no offset.
        /// </summary>
        private void cbbStartWeekDay_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_config.nStartWeekDay = this.cbbStartWeekDay.SelectedIndex;
            UpdateConfigValue();
        }

        #region ##### 근무 전체 경고기준 #####
        private void txtAlarmWeekTotal_TextChanged(object sender, EventArgs e)
        {
            // The text is read as hour-minute and converted to minutes; a negative result marks
            // invalid text. In that case the message is shown and the stored threshold and
            // onUpdate are left untouched.
            int nTime = new WorkUtil().ConvHHMMtoMinute(this.txtAlarmWeekTotal.Text);
            if (nTime < 0)
            {
                string strInfo = string.Format("주간 전체근무 경고시간을 바르게 지정하십시오.!!!");
                MessageBoxEx.Show(strInfo);
                return;
            }
            else
                m_config.nAlarmWeekTotal = nTime;

            UpdateConfigValue();
        }
        #endregion

        #region ##### 근무 초과 경고기준 #####
        private void txtAlarmWeekExtra_TextChanged(object sender, EventArgs e)
        {
            // Same parsing and failure rule as the total threshold, applied to the extra-work
            // threshold.
            int nTime = new WorkUtil().ConvHHMMtoMinute(this.txtAlarmWeekExtra.Text);
            if (nTime < 0)
            {
                string strInfo = string.Format("주간 초과근무 경고시간을 바르게 지정하십시오.!!!");
                MessageBoxEx.Show(strInfo);
                return;
            }
            else
                m_config.nAlarmWeekExtra = nTime;

            UpdateConfigValue();
        }
        #endregion

        /// <summary>
        /// Enables or disables the path box, the file name box and the browse button together, and
        /// stores 1 or 0 in nSidoUsed.
        /// </summary>
        private void chkUseSido_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUseSido.Checked)
            {
                txtSidoSavePath.Enabled = true;
                txtSidoFilename.Enabled = true;
                txtSidoSavePath.Enabled = true;
                btnSidoSavePath.Enabled = true;
                m_config.nSidoUsed = 1;
            }
            else
            {
                txtSidoSavePath.Enabled = false;
                txtSidoFilename.Enabled = false;
                txtSidoSavePath.Enabled = false;
                btnSidoSavePath.Enabled = false;
                m_config.nSidoUsed = 0;
            }
            UpdateConfigValue();
        }

        private void chkUseSido_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText("시도행정 연동여부");
        }

        /// <summary>
        /// The path is stored here explicitly because txtSidoSavePath has no TextChanged handler.
        /// Cancelling the dialog changes nothing and does not notify.
        /// </summary>
        private void btnSidoSavePath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                this.txtSidoSavePath.Text = dlg.SelectedPath;
                this.m_config.SidoSavePath = txtSidoSavePath.Text;
                UpdateConfigValue();
            }
        }

        /// <summary>
        /// The text is stored as typed; an empty name is stored as empty, which the next Config
        /// load shows as the Export_ prefix.
        /// </summary>
        private void txtSidoFilename_TextChanged(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this.txtSidoFilename.Text))
                this.m_config.SidoFilename = "";
            else
                this.m_config.SidoFilename = this.txtSidoFilename.Text;
            UpdateConfigValue();
        }

        #endregion

    }
}
