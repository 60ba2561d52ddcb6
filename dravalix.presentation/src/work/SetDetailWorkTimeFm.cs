/*
 * Edits two detail records handed in by the caller, WT for per-day work-time handling and ST for
 * summary handling, inside a modal dialog. On load the two combo boxes get their fixed option
 * lists and RefreshData copies the current WT and ST values into the controls, with minute counts
 * shown through WorkUtil's HH:MM conversion. btnSet_Click reads the controls back in a fixed
 * order, writing each value into WT or ST as it goes. It stops at the first rejected field,
 * focusing it and showing a message. Only when every field passes does it set DialogResult to OK
 * and close.
 */
using System;
using System.Windows.Forms;
using dravalix.common;
using dravalix.common.work;
using dravalix.datamodel;

namespace dravalix.presentation.view.work {
    public partial class SetDetailWorkTimeFm : BasicStyleFm{
        /// <summary>
        /// Shared converter for time-unit names and HH:MM text, used both when filling the controls
        /// and when reading them back.
        /// </summary>
        private WorkUtil wUtil = new WorkUtil();

        /// <summary>
        /// Copied into the window caption by InitControlText.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Both records must be assigned before the form loads, because RefreshData dereferences
        /// them; btnSet_Click writes the edited values straight into these same objects.
        /// </summary>
        public WorkTimeDetail WT { get; set; }
        public SumTimeDetail ST { get; set; }

        public SetDetailWorkTimeFm() {
            InitializeComponent();
        }

        /// <summary>
        /// The combo items must be added before RefreshData runs, since it selects entries in both
        /// lists by text or by index.
        /// </summary>
        private void SetDetailWorkTimeFm_Load(object sender, EventArgs e) {

            // The order here matters only for display; WT.Unit is mapped to and from these strings
            // by WorkUtil rather than by position.
            cbbTimeUnit.Items.Add(MultiLanguage.GetText(MultiLanUnique.IDS_MINUTE));
            cbbTimeUnit.Items.Add(MultiLanguage.GetText(MultiLanUnique.IDS_RELATION_HALF_AN_HOUR));
            cbbTimeUnit.Items.Add(MultiLanguage.GetText(MultiLanUnique.IDS_RELATION_AN_HOUR));
            cbbTimeUnit.Items.Add(MultiLanguage.GetText(MultiLanUnique.IDS_60_ROUND_OFF));
            cbbTimeUnit.Items.Add(MultiLanguage.GetText(MultiLanUnique.IDS_60_DISREGARD));
            cbbTimeUnit.Items.Add(MultiLanguage.GetText(MultiLanUnique.IDS_30_ROUND_OFF));
            cbbTimeUnit.Items.Add(MultiLanguage.GetText(MultiLanUnique.IDS_30_DISREGARD));
            cbbTimeUnit.Items.Add(MultiLanguage.GetText(MultiLanUnique.IDS_DECIMAL_2));
            cbbTimeUnit.Items.Add(MultiLanguage.GetText(MultiLanUnique.IDS_DECIMAL_1));

            // ST.Trans is stored as the position in this list, so the order must stay as is: for
            // example ST.Trans = 2 selects the third entry, the night item.
            cbbSummTrans.Items.Add(MultiLanguage.GetText(MultiLanUnique.IDS_NORMAL));
            cbbSummTrans.Items.Add(MultiLanguage.GetText(MultiLanUnique.IDS_EXTRA));
            cbbSummTrans.Items.Add(MultiLanguage.GetText(MultiLanUnique.IDS_NIGHT));
            cbbSummTrans.Items.Add(MultiLanguage.GetText(MultiLanUnique.IDS_HOLIDAY));
            cbbSummTrans.Items.Add(MultiLanguage.GetText(MultiLanUnique.IDS_NOON));
            cbbSummTrans.Items.Add(MultiLanguage.GetText(MultiLanUnique.IDS_ALLOWED));
            cbbSummTrans.Items.Add(MultiLanguage.GetText(MultiLanUnique.IDS_DEDUCT_DUTY));

            RefreshData();

        }

        /// <summary>
        /// 메시지 등 다국어 처리
        /// </summary>
        public override void InitControlText() {
            base.InitControlText();
            // Sets the caption from Title, so Title is only reflected if it is set before this
            // runs.
            this.Text = Title;
            this.btnSet.Text = MultiLanguage.GetText(MultiLanUnique.IDS_SETUP);
            this.btnCancel.Text = MultiLanguage.GetText(MultiLanUnique.IDS_CANCEL);

            this.lblAddTime.Text = MultiLanguage.GetText(MultiLanUnique.IDS_ADD_TIME);
            this.lblAddTimeCondition.Text = MultiLanguage.GetText(MultiLanUnique.IDS_ADD_TIME_CONDITION);
            this.lblDelTime.Text = MultiLanguage.GetText(MultiLanUnique.IDS_DEL_TIME);
            this.lblDelTimeCondition.Text = MultiLanguage.GetText(MultiLanUnique.IDS_DEL_TIME_CONDTION);
            this.lblMinTime.Text = MultiLanguage.GetText(MultiLanUnique.IDS_REL_MIN_TIME);
            this.lblMaxTime.Text = MultiLanguage.GetText(MultiLanUnique.IDS_WORK_MAX_TIME);
            this.lblTimeUnit.Text = MultiLanguage.GetText(MultiLanUnique.IDS_CALC_TIME_UNIT);
            this.lblTimeRate.Text = MultiLanguage.GetText(MultiLanUnique.IDS_ADD_TIME_RATE);
            this.lblPercent.Text = MultiLanguage.GetText(MultiLanUnique.IDS_RELATION_PERCENT);

            this.lblAddSumm.Text = MultiLanguage.GetText(MultiLanUnique.IDS_SUM_ADD_TIME);
            this.lblAddSummCondition.Text = MultiLanguage.GetText(MultiLanUnique.IDS_SUM_ADD_TIME_CONDITION);
            this.lblDelSumm.Text = MultiLanguage.GetText(MultiLanUnique.IDS_SUM_DEL_TIME);
            this.lblDelSummCondition.Text = MultiLanguage.GetText(MultiLanUnique.IDS_SUM_DEL_TIME_CONDITION);
            this.lblSummMinTime.Text = MultiLanguage.GetText(MultiLanUnique.IDS_SUN_MIN_TIME);
            this.lblSummMaxTime.Text = MultiLanguage.GetText(MultiLanUnique.IDS_SUB_MAX_TIME);
            this.lblSummTrans.Text = MultiLanguage.GetText(MultiLanUnique.IDS_SUM_TIME_Trans);

            this.grbSetWorkTime.Text = MultiLanguage.GetText(MultiLanUnique.IDS_WORKTIME_DETAILS);
            this.grbSetSummary.Text = MultiLanguage.GetText(MultiLanUnique.IDS_SUMMARY_DETAIL);

        }

        /// <summary>
        /// 화면에 사용되는 폰트 변경
        /// </summary>
        public override void InitFont() {
            base.InitFont();

            // Applies the base font to the form, both group boxes and the two image buttons, so
            // all controls share one face and size.
            this.Font = base.Font;
            this.grbSetWorkTime.Font = base.Font;
            this.grbSetSummary.Font = base.Font;

            this.btnSet.Font = this.Font;
            this.btnCancel.Font = this.Font;

        }

        /// <summary>
        /// Fills every control from WT and ST; time amounts in minutes go through
        /// ConvHHMMfromMinute, while Rate and the two summary day conditions are shown as plain
        /// integers.
        /// </summary>
        private void RefreshData() {
            // The drop-down list accepts only one of its items, so this relies on
            // GetTimeUnitStringFromValue returning one of the strings added in the Load handler.
            cbbTimeUnit.Text = wUtil.GetTimeUnitStringFromValue(WT.Unit);

            txtAddTime.Text = wUtil.ConvHHMMfromMinute(WT.AddTime);
            txtAddTimeCondition.Text = wUtil.ConvHHMMfromMinute(WT.AddCondi);
            txtDelTime.Text = wUtil.ConvHHMMfromMinute(WT.DelTime);
            txtDelTimeCondition.Text = wUtil.ConvHHMMfromMinute(WT.DelCondi);
            txtMinTime.Text = wUtil.ConvHHMMfromMinute(WT.Min);
            txtMaxTime.Text = wUtil.ConvHHMMfromMinute(WT.Max);
            txtTimeRate.Text = WT.Rate.ToString();

            txtAddSumm.Text = wUtil.ConvHHMMfromMinute(ST.AddTime);
            // AddCondi and DelCondi in ST are day counts, not minutes, so they bypass the HH:MM
            // conversion and are read back with TryReadInt.
            txtAddSummCondition.Text = ST.AddCondi.ToString();
            txtDelSumm.Text = wUtil.ConvHHMMfromMinute(ST.DelTime);
            txtDelSummCondition.Text = ST.DelCondi.ToString();
            txtSummMinTime.Text = wUtil.ConvHHMMfromMinute(ST.Min);
            txtSummMaxTime.Text = wUtil.ConvHHMMfromMinute(ST.Max);
            // The value must be -1 or from 0 to 6, the indexes of the seven items; any other value
            // makes the combo box throw ArgumentOutOfRangeException.
            cbbSummTrans.SelectedIndex = ST.Trans;
        }

        /// <summary>
        /// Validates and stores in screen order: unit, the six WT times, rate, then the ST fields
        /// and the transfer choice. Each value is assigned before it is checked, so when a later
        /// field is rejected, the fields before it, and the rejected negative value itself, are
        /// already in WT or ST even though the dialog stays open without an OK result.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e) {
            WT.Unit = wUtil.GetTimeUnitValueFromString(cbbTimeUnit.Text);

            // A negative result from ConvHHMMtoMinute counts as unparsable time text; the field
            // gets focus first so the user lands on it after closing the message.
            if((WT.AddTime = wUtil.ConvHHMMtoMinute(txtAddTime.Text)) < 0) {
                txtAddTime.Focus();
                MessageBoxEx.Show(string.Format("{0}({1}) \n{2}", MultiLanguage.GetText(MultiLanUnique.IDS_MESSAGE)
                    , MultiLanguage.GetText(MultiLanUnique.IDS_ADD_TIME)
                    , MultiLanguage.GetText(MultiLanUnique.IDS_CAUTION_TIME)));
                return;
            }
            if((WT.AddCondi = wUtil.ConvHHMMtoMinute(txtAddTimeCondition.Text)) < 0) {
                txtAddTimeCondition.Focus();
                MessageBoxEx.Show(string.Format("{0}({1}) \n{2}", MultiLanguage.GetText(MultiLanUnique.IDS_MESSAGE)
                    , MultiLanguage.GetText(MultiLanUnique.IDS_ADD_TIME_CONDITION)
                    , MultiLanguage.GetText(MultiLanUnique.IDS_CAUTION_TIME)));
                return;
            }
            if((WT.DelTime = wUtil.ConvHHMMtoMinute(txtDelTime.Text)) < 0) {
                txtDelTime.Focus();
                MessageBoxEx.Show(string.Format("{0}({1}) \n{2}", MultiLanguage.GetText(MultiLanUnique.IDS_MESSAGE)
                    , MultiLanguage.GetText(MultiLanUnique.IDS_DEL_TIME)
                    , MultiLanguage.GetText(MultiLanUnique.IDS_CAUTION_TIME)));
                return;
            }
            if((WT.DelCondi = wUtil.ConvHHMMtoMinute(txtDelTimeCondition.Text)) < 0) {
                txtDelTimeCondition.Focus();
                MessageBoxEx.Show(string.Format("{0}({1}) \n{2}", MultiLanguage.GetText(MultiLanUnique.IDS_MESSAGE)
                    , MultiLanguage.GetText(MultiLanUnique.IDS_DEL_TIME_CONDTION)
                    , MultiLanguage.GetText(MultiLanUnique.IDS_CAUTION_TIME)));
                return;
            }
            if((WT.Min = wUtil.ConvHHMMtoMinute(txtMinTime.Text)) < 0) {
                txtMinTime.Focus();
                MessageBoxEx.Show(string.Format("{0}({1}) \n{2}", MultiLanguage.GetText(MultiLanUnique.IDS_MESSAGE)
                    , MultiLanguage.GetText(MultiLanUnique.IDS_REL_MIN_TIME)
                    , MultiLanguage.GetText(MultiLanUnique.IDS_CAUTION_TIME)));
                return;
            }
            if((WT.Max = wUtil.ConvHHMMtoMinute(txtMaxTime.Text)) < 0) {
                txtMaxTime.Focus();
                MessageBoxEx.Show(string.Format("{0}({1}) \n{2}", MultiLanguage.GetText(MultiLanUnique.IDS_MESSAGE)
                    , MultiLanguage.GetText(MultiLanUnique.IDS_WORK_MAX_TIME)
                    , MultiLanguage.GetText(MultiLanUnique.IDS_CAUTION_TIME)));
                return;
            }
            // These integer fields are parsed without the negative-value check used for the time
            // fields. Text that is not a whole number shows a message and leaves the field focused.
            int rate, addCondi, delCondi;
            if(!TryReadInt(txtTimeRate, MultiLanguage.GetText(MultiLanUnique.IDS_ADD_TIME_RATE), out rate)) return;
            WT.Rate = rate;

            // Summary add and deduct amounts are times in HH:MM, while their conditions just below
            // are whole numbers read with TryReadInt.
            if((ST.AddTime = wUtil.ConvHHMMtoMinute(txtAddSumm.Text)) < 0) {
                txtAddSumm.Focus();
                MessageBoxEx.Show(string.Format("{0}({1}) \n{2}", MultiLanguage.GetText(MultiLanUnique.IDS_MESSAGE)
                    , MultiLanguage.GetText(MultiLanUnique.IDS_SUM_ADD_TIME)
                    , MultiLanguage.GetText(MultiLanUnique.IDS_CAUTION_TIME)));
                return;
            }
            if(!TryReadInt(txtAddSummCondition, MultiLanguage.GetText(MultiLanUnique.IDS_SUM_ADD_TIME_CONDITION), out addCondi)) return;
            ST.AddCondi = addCondi;
            if((ST.DelTime = wUtil.ConvHHMMtoMinute(txtDelSumm.Text)) < 0) {
                txtDelSumm.Focus();
                MessageBoxEx.Show(string.Format("{0}({1}) \n{2}", MultiLanguage.GetText(MultiLanUnique.IDS_MESSAGE)
                    , MultiLanguage.GetText(MultiLanUnique.IDS_SUM_DEL_TIME)
                    , MultiLanguage.GetText(MultiLanUnique.IDS_CAUTION_TIME)));
                return;
            }
            if(!TryReadInt(txtDelSummCondition, MultiLanguage.GetText(MultiLanUnique.IDS_SUM_DEL_TIME_CONDITION), out delCondi)) return;
            ST.DelCondi = delCondi;
            if((ST.Min = wUtil.ConvHHMMtoMinute(txtSummMinTime.Text)) < 0) {
                txtSummMinTime.Focus();
                MessageBoxEx.Show(string.Format("{0}({1}) \n{2}", MultiLanguage.GetText(MultiLanUnique.IDS_MESSAGE)
                    , MultiLanguage.GetText(MultiLanUnique.IDS_SUN_MIN_TIME)
                    , MultiLanguage.GetText(MultiLanUnique.IDS_CAUTION_TIME)));
                return;
            }
            if((ST.Max = wUtil.ConvHHMMtoMinute(txtSummMaxTime.Text)) < 0) {
                txtSummMaxTime.Focus();
                MessageBoxEx.Show(string.Format("{0}({1}) \n{2}", MultiLanguage.GetText(MultiLanUnique.IDS_MESSAGE)
                    , MultiLanguage.GetText(MultiLanUnique.IDS_SUB_MAX_TIME)
                    , MultiLanguage.GetText(MultiLanUnique.IDS_CAUTION_TIME)));
                return;
            }
            // Saves the position of the chosen item; with no selection this would be -1, though
            // RefreshData normally leaves an item selected.
            ST.Trans = cbbSummTrans.SelectedIndex;

            // Setting OK here is what tells the caller the records were fully updated;
            // btnCancel_Click closes without setting it.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Closes without restoring WT or ST, so any values already written by an earlier rejected
        /// btnSet_Click attempt remain in the records.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Parses the text as a whole number with int.TryParse. On failure it focuses the box and
        /// shows a message built from the given label and the time caution text. "15" yields 15 and
        /// true, "-5" yields -5 and true, while "1.5" or an empty box yields false.
        /// </summary>
        private bool TryReadInt(Control box, string label, out int value) {
            if(int.TryParse(box.Text, out value)) return true;
            box.Focus();
            MessageBoxEx.Show(string.Format("{0}({1}) \n{2}", MultiLanguage.GetText(MultiLanUnique.IDS_MESSAGE)
                , label
                , MultiLanguage.GetText(MultiLanUnique.IDS_CAUTION_TIME)));
            return false;
        }
    }
}
