/*
 * Builds a wizard grid that holds one row for each consecutive day. The day-count combo and the
 * base-date picker both call ChangeSetValue, which rebuilds every row, starting from the picker
 * date. Each row shows the date, its weekday text, a specified-work cell that defaults to the
 * holiday entry, and an empty input cell. SetData then lets the user pick the specified-work cell
 * from a list of work codes and type into the input cell.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using dravalix.controls;
using dravalix.common;
using dravalix.common.work;
using dravalix.datamodel;



namespace dravalix.presentation.view.work.wizard
{
    public class ucSetSchedule : UserControl, IBasicStyle
    {
        private IContainer components = null;
        private Label lblSpinCount;
        private Label lblBasicDay;
        /// <summary>
        /// These controls are public so the hosting wizard can read the chosen day count, the base
        /// date and the generated rows.
        /// </summary>
        public ComboBox cbbSpinCount;
        public DateTimePicker dtpBasicDay;
        public ListViewEx lsvSchedule;
        private ColumnHeader col_date;
        private ColumnHeader col_yoil;
        private ColumnHeader col_specify;
        private ColumnHeader col_input;

        public ucSetSchedule()
        {
            this.InitializeComponent();

            // 숫자 만들기
            for (int i = 1; i <= 30;i++ )
            {
                // Item i-1 reads "i <day term>", so the selected index is always one less than the
                // day count it shows.
                string strTmp = string.Format("{0} {1}", i, MultiLanguage.GetText((MultiLanUnique)CommonKey.Term_Day));
                cbbSpinCount.Items.Add(strTmp);
            }
            // Index 6 is the seven-day item. InitializeComponent has already wired
            // SelectedIndexChanged, so this assignment runs ChangeSetValue and fills the grid with
            // seven rows.
            cbbSpinCount.SelectedIndex = 6;
        }


        public void InitControlText()
        {
            lblBasicDay.Text = MultiLanguage.GetText((MultiLanUnique)CommonKey.Term_BasisDay);
            lblSpinCount.Text = MultiLanguage.GetText((MultiLanUnique)CommonKey.Term_SpecifiedDay);

            col_date.Text = MultiLanguage.GetText((MultiLanUnique)CommonKey.Term_Date);
            col_yoil.Text = MultiLanguage.GetText((MultiLanUnique)CommonKey.Term_Day_Week);
            col_specify.Text = MultiLanguage.GetText((MultiLanUnique)CommonKey.Term_Specify);
            col_input.Text = MultiLanguage.GetText((MultiLanUnique)CommonKey.Term_Input);
        }

        public void InitFont(Font font)
        { }

        public void InitData()
        { }

        public void Destroy()
        { }


        public void SetData(WorkSetInfo info)
        {
            lsvSchedule.AddSubItem = true;
            StringCollection col = new StringCollection();
            string strValue;
            foreach(WorkSet ws in info.Gets())
            {
                // Options use the "code : name" format, the same shape as the "** : <holiday>"
                // default that ChangeSetValue writes into column 2.
                strValue = string.Format("{0} : {1}", ws.Code, ws.Name);
                col.Add(strValue);
            }
            // Column 2 (specified work) becomes a combo cell over these options, and column 3
            // (input) becomes an editable cell.
            lsvSchedule.AddComboBoxCell(-1, 2, col, ListViewEx.SubItemType.EDIT); // 근무코드 제한을 넣어줌
            lsvSchedule.AddEditableCell(-1, 3);
        }

        #region 이벤트
        private void cbbSpinCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeSetValue();
        }

        private void dtpBasicDay_ValueChanged(object sender, EventArgs e)
        {
            ChangeSetValue();
        }
        #endregion

        #region 기능코드
        /// <summary>
        /// 설정 갯수나 기준일자 변경 이벤트 처리
        /// </summary>
        private void ChangeSetValue()
        {
            // Clearing first means any change to either control replaces the whole schedule
            // instead of appending to it.
            lsvSchedule.Items.Clear();

            DateTime dt = dtpBasicDay.Value;
            WorkUtil wu = new WorkUtil();

            int count = cbbSpinCount.SelectedIndex;
            // The loop runs count+1 times because the index is one less than the day count. For
            // index 6 it makes seven rows, dated from the base date plus 0 through plus 6 days.
            for (int i = 0; i <= count; i++)
            {
                // 날짜 쓰기
                ListViewItem lvi = new ListViewItem(dt.ToString("yyyy-MM-dd"));

                // 요일 쓰기
                lvi.SubItems.Add(wu.GetDayofWeekString((int)dt.DayOfWeek));

                // 특정근무 쓰기
                string strCode = string.Format("{0} : {1}", "**", MultiLanguage.GetText((MultiLanUnique)CommonKey.Term_Holiday));
                lvi.SubItems.Add(strCode);

                // 직접기록 칸 만들기
                lvi.SubItems.Add("");
                lsvSchedule.Items.Add(lvi);

                // 날자 늘리기
                dt = dt.AddDays(1);
            }
        }
        #endregion

        #region --- Windows Form Designer generated code ---
        private void InitializeComponent()
        {
            this.lblSpinCount = new System.Windows.Forms.Label();
            this.lblBasicDay = new System.Windows.Forms.Label();
            this.cbbSpinCount = new System.Windows.Forms.ComboBox();
            this.dtpBasicDay = new System.Windows.Forms.DateTimePicker();
            this.lsvSchedule = new dravalix.controls.ListViewEx();
            this.col_date = new System.Windows.Forms.ColumnHeader();
            this.col_yoil = new System.Windows.Forms.ColumnHeader();
            this.col_specify = new System.Windows.Forms.ColumnHeader();
            this.col_input = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lblSpinCount
            // 
            this.lblSpinCount.AutoSize = true;
            this.lblSpinCount.Location = new System.Drawing.Point(268, 17);
            this.lblSpinCount.Name = "lblSpinCount";
            this.lblSpinCount.Size = new System.Drawing.Size(63, 12);
            this.lblSpinCount.TabIndex = 3;
            this.lblSpinCount.Text = "#설정 일수";
            // 
            // lblBasicDay
            // 
            this.lblBasicDay.AutoSize = true;
            this.lblBasicDay.Location = new System.Drawing.Point(81, 20);
            this.lblBasicDay.Name = "lblBasicDay";
            this.lblBasicDay.Size = new System.Drawing.Size(63, 12);
            this.lblBasicDay.TabIndex = 3;
            this.lblBasicDay.Text = "#기준 일자";
            // 
            // cbbSpinCount
            // 
            this.cbbSpinCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSpinCount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbSpinCount.FormattingEnabled = true;
            this.cbbSpinCount.Location = new System.Drawing.Point(356, 14);
            this.cbbSpinCount.Name = "cbbSpinCount";
            this.cbbSpinCount.Size = new System.Drawing.Size(74, 20);
            this.cbbSpinCount.TabIndex = 2;
            this.cbbSpinCount.SelectedIndexChanged += new System.EventHandler(this.cbbSpinCount_SelectedIndexChanged);
            // 
            // dtpBasicDay
            // 
            this.dtpBasicDay.CustomFormat = "yyyy-MM-dd";
            this.dtpBasicDay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBasicDay.Location = new System.Drawing.Point(154, 14);
            this.dtpBasicDay.Name = "dtpBasicDay";
            this.dtpBasicDay.Size = new System.Drawing.Size(100, 21);
            this.dtpBasicDay.TabIndex = 1;
            this.dtpBasicDay.ValueChanged += new System.EventHandler(this.dtpBasicDay_ValueChanged);
            // 
            // lsvSchedule
            // 
            this.lsvSchedule.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_date,
            this.col_yoil,
            this.col_specify,
            this.col_input});
            this.lsvSchedule.CurRectSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.lsvSchedule.FullRowSelect = true;
            this.lsvSchedule.GridLinesColor = System.Drawing.Color.White;
            this.lsvSchedule.Location = new System.Drawing.Point(83, 46);
            this.lsvSchedule.Message = null;
            this.lsvSchedule.MultiSelect = false;
            this.lsvSchedule.Name = "lsvSchedule";
            this.lsvSchedule.Size = new System.Drawing.Size(525, 237);
            this.lsvSchedule.SortList = false;
            this.lsvSchedule.TabIndex = 0;
            this.lsvSchedule.UseCompatibleStateImageBehavior = false;
            this.lsvSchedule.View = System.Windows.Forms.View.Details;
            // 
            // col_date
            // 
            this.col_date.Width = 81;
            // 
            // col_specify
            // 
            this.col_specify.Width = 231;
            // 
            // col_input
            // 
            this.col_input.Width = 0;
            // 
            // ucSetSchedule
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblSpinCount);
            this.Controls.Add(this.lblBasicDay);
            this.Controls.Add(this.cbbSpinCount);
            this.Controls.Add(this.lsvSchedule);
            this.Controls.Add(this.dtpBasicDay);
            this.Name = "ucSetSchedule";
            this.Size = new System.Drawing.Size(690, 300);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Disposes the designer components container when disposing, then lets the base class
        /// finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion
    }
}
