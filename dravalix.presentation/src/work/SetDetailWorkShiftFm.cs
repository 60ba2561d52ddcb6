/*
 * Edits the detailed settings of five work shifts held in the ShiftData object SD, with one group
 * of controls per shift, and closes with OK only after a full save. The caller sets SD before the
 * form loads. Load fills the work, unit and range lists, adding range items according to SD's
 * range times. RefreshData then copies each shift into its controls and locks fields by Work index
 * and MultiRange. The range handlers tie each auto clock-out box to its range choice. btnSet_Click
 * writes the controls back into SD shift by shift through WorkUtil conversions and stops at the
 * first field that fails.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Net.Sockets;
using System.Windows.Forms;

using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.Properties;
using dravalix.socket;
using dravalix.common.work;
using dravalix.common;

namespace dravalix.presentation.view.work
{
    public partial class SetDetailWorkShiftFm : BasicStyle3Fm
    {
        #region COMPONENT DESIGNER 변수======================
        /// <summary>
        /// Container for designer components. InitializeComponent never assigns it, so it stays
        /// null and Dispose skips releasing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds every shift 1 control, so they lay out as one block. Its caption is replaced at
        /// runtime with the localized shift 1 text.
        /// </summary>
        private System.Windows.Forms.GroupBox grbShift1;
        /// <summary>
        /// Its Checked state is saved as AutoOut: 1 when checked and 0 otherwise. The range handler
        /// clears and disables it whenever range index 0 is selected.
        /// </summary>
        private CheckBoxEx chkShift1AutoOut;
        private System.Windows.Forms.Label lblSelecteRange1;
        private System.Windows.Forms.Label lblTime1Min;
        private System.Windows.Forms.Label lblTime1Rate;
        private System.Windows.Forms.Label lblTime1Max;
        private System.Windows.Forms.Label lblTime1Unit;
        private System.Windows.Forms.Label lblShift1Work;
        /// <summary>
        /// Shows Rate as plain integer text. btnSet_Click reads it with int.TryParse, so text such
        /// as 1.5 or 10% makes the save stop here.
        /// </summary>
        private System.Windows.Forms.TextBox txtTime1Rate;
        /// <summary>
        /// Shows Max as the hours-and-minutes text made by ConvHHMMfromMinute. btnSet_Click
        /// converts it back and rejects a negative result.
        /// </summary>
        private System.Windows.Forms.TextBox txtTime1Max;
        /// <summary>
        /// Uses the same conversion as Max, with its own error message that names the minimum
        /// field.
        /// </summary>
        private System.Windows.Forms.TextBox txtTime1Min;
        /// <summary>
        /// A DropDownList of the nine unit texts. The unit is matched and saved by text, so the
        /// selected item's position is never used.
        /// </summary>
        private System.Windows.Forms.ComboBox cbbTime1Unit;
        /// <summary>
        /// Its selected position, not the item text, is saved as Range, and its
        /// SelectedIndexChanged handler drives the auto clock-out box.
        /// </summary>
        private System.Windows.Forms.ComboBox cbbShift1Range;
        /// <summary>
        /// Its selected position is read and written as Work. Position 0 locks the rest of the
        /// group in RefreshData.
        /// </summary>
        private System.Windows.Forms.ComboBox cbbShift1Work;
        private System.Windows.Forms.Label lblPercent1;

        /// <summary>
        /// Shifts 2 to 5 repeat the shift 1 controls. RefreshData and btnSet_Click reach each
        /// control by its numbered name, so each shift's block of code must use the controls of its
        /// own number.
        /// </summary>
        private System.Windows.Forms.GroupBox grbShift2;
        private CheckBoxEx chkShift2AutoOut;
        private System.Windows.Forms.Label lblSelecteRange2;
        private System.Windows.Forms.Label lblTime2Min;
        private System.Windows.Forms.Label lblPercent2;
        private System.Windows.Forms.Label lblTime2Rate;
        private System.Windows.Forms.Label lblTime2Max;
        private System.Windows.Forms.Label lblTime2Unit;
        private System.Windows.Forms.Label lblShift2Work;
        private System.Windows.Forms.TextBox txtTime2Rate;
        private System.Windows.Forms.TextBox txtTime2Max;
        private System.Windows.Forms.TextBox txtTime2Min;
        private System.Windows.Forms.ComboBox cbbTime2Unit;
        private System.Windows.Forms.ComboBox cbbShift2Range;
        private System.Windows.Forms.ComboBox cbbShift2Work;
        
        private System.Windows.Forms.GroupBox grbShift3;
        private CheckBoxEx chkShift3AutoOut;
        private System.Windows.Forms.Label lblSelecteRange3;
        private System.Windows.Forms.Label lblTime3Min;
        private System.Windows.Forms.Label lblPercent3;
        private System.Windows.Forms.Label lblTime3Rate;
        private System.Windows.Forms.Label lblTime3Max;
        private System.Windows.Forms.Label lblTime3Unit;
        private System.Windows.Forms.Label lblShift3Work;
        private System.Windows.Forms.TextBox txtTime3Rate;
        private System.Windows.Forms.TextBox txtTime3Max;
        private System.Windows.Forms.TextBox txtTime3Min;
        private System.Windows.Forms.ComboBox cbbTime3Unit;
        private System.Windows.Forms.ComboBox cbbShift3Range;
        private System.Windows.Forms.ComboBox cbbShift3Work;

        private System.Windows.Forms.GroupBox grbShift4;
        private CheckBoxEx chkShift4AutoOut;
        private System.Windows.Forms.Label lblSelecteRange4;
        private System.Windows.Forms.Label lblTime4Min;
        private System.Windows.Forms.Label lblPercent4;
        private System.Windows.Forms.Label lblTime4Rate;
        private System.Windows.Forms.Label lblTime4Max;
        private System.Windows.Forms.Label lblTime4Unit;
        private System.Windows.Forms.Label lblShift4Work;
        private System.Windows.Forms.TextBox txtTime4Rate;
        private System.Windows.Forms.TextBox txtTime4Max;
        private System.Windows.Forms.TextBox txtTime4Min;
        private System.Windows.Forms.ComboBox cbbTime4Unit;
        private System.Windows.Forms.ComboBox cbbShift4Range;
        private System.Windows.Forms.ComboBox cbbShift4Work;

        private System.Windows.Forms.GroupBox grbShift5;
        private CheckBoxEx chkShift5AutoOut;
        private System.Windows.Forms.Label lblSelecteRange5;
        private System.Windows.Forms.Label lblTime5Min;
        private System.Windows.Forms.Label lblPercent5;
        private System.Windows.Forms.Label lblTime5Rate;
        private System.Windows.Forms.Label lblTime5Max;
        private System.Windows.Forms.Label lblTime5Unit;
        private System.Windows.Forms.Label lblShift5Work;
        private System.Windows.Forms.TextBox txtTime5Rate;
        private System.Windows.Forms.TextBox txtTime5Max;
        private System.Windows.Forms.TextBox txtTime5Min;
        private System.Windows.Forms.ComboBox cbbTime5Unit;
        private System.Windows.Forms.ComboBox cbbShift5Range;
        private System.Windows.Forms.ComboBox cbbShift5Work;
        
        /// <summary>
        /// Image button that closes the form without saving. TabStop is off, so keyboard tabbing
        /// skips it.
        /// </summary>
        private PictureBoxEx btnCancel;
        /// <summary>
        /// Image button that runs the save. It also has TabStop off, so Tab never moves focus to
        /// it.
        /// </summary>
        private PictureBoxEx btnSet;
        
        #endregion == COMPONENT DESIGNER 변수=================
        //---------------------------------------------------------------------------

        //---------------------------------------------------------------------------
        public ShiftData SD { get; set; }
        /// <summary>
        /// RefreshData selects a unit by its text, and btnSet_Click turns the selected text back
        /// into a value. So the strings used here must match the item texts added in Load exactly.
        /// </summary>
        private WorkUtil wUtil = new WorkUtil();
        
        //---------------------------------------------------------------------------
        public SetDetailWorkShiftFm()
        {
            // SD is not assigned here. The caller must set it before showing the form, because
            // Load reads SD.Range*TM* and RefreshData reads every shift straight away.
            InitializeComponent();
        }

        //---------------------------------------------------------------------------
        private void SetDetailWorkShiftFm_Load(object sender, EventArgs e)
        {
            #region -  COMBO BOX ITEM -
            // COMBO BOX ITEM
            // - 근무 지정 -
            cbbShift1Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT0TIME));  // 출근->퇴근
            // Items are appended in index order. The first item added above is position 0, the
            // value that makes RefreshData lock this shift, and each further item takes the next
            // position, up to 6 for the last.
            cbbShift1Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT1TIME));  // 출근->외출
            cbbShift1Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT2TIME));  // 출근->조퇴
            cbbShift1Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT3TIME));  // 출근->업무
            cbbShift1Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT4TIME));  // 출근->회식
            cbbShift1Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT5TIME));  // 출근->출장
            cbbShift1Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT6TIME));  //  출근->휴가

            // Shift 2 gets the same seven items in the same order as shift 1, so a given Work
            // value selects the same text in every group. The Work lists of shifts 3 to 5 below
            // follow the same pattern.
            cbbShift2Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT0TIME));  // 출근->퇴근
            cbbShift2Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT1TIME));  // 출근->외출
            cbbShift2Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT2TIME));  // 출근->조퇴
            cbbShift2Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT3TIME));  // 출근->업무
            cbbShift2Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT4TIME));  // 출근->회식
            cbbShift2Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT5TIME));  // 출근->출장
            cbbShift2Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT6TIME));  //  출근->휴가
            
            cbbShift3Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT0TIME));  // 출근->퇴근
            cbbShift3Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT1TIME));  // 출근->외출
            cbbShift3Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT2TIME));  // 출근->조퇴
            cbbShift3Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT3TIME));  // 출근->업무
            cbbShift3Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT4TIME));  // 출근->회식
            cbbShift3Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT5TIME));  // 출근->출장
            cbbShift3Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT6TIME));  //  출근->휴가

            cbbShift4Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT0TIME));  // 출근->퇴근
            cbbShift4Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT1TIME));  // 출근->외출
            cbbShift4Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT2TIME));  // 출근->조퇴
            cbbShift4Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT3TIME));  // 출근->업무
            cbbShift4Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT4TIME));  // 출근->회식
            cbbShift4Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT5TIME));  // 출근->출장
            cbbShift4Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT6TIME));  //  출근->휴가

            cbbShift5Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT0TIME));  // 출근->퇴근
            cbbShift5Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT1TIME));  // 출근->외출
            cbbShift5Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT2TIME));  // 출근->조퇴
            cbbShift5Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT3TIME));  // 출근->업무
            cbbShift5Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT4TIME));  // 출근->회식
            cbbShift5Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT5TIME));  // 출근->출장
            cbbShift5Work.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_WT6TIME));  //  출근->휴가
            
            // - 시간 산출 단위 -
            cbbTime1Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT0));   // 60분 단위
            // Each unit combo gets the same nine items in the same order, so the unit texts match
            // across all five shifts.
            cbbTime1Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT1));   // 30분 단위
            // Units 7 and 8 come between units 2 and 3, so the list position does not follow key
            // order. This does no harm because the unit is looked up and saved by text, never by
            // index.
            cbbTime1Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT2));   // 15분 단위
            cbbTime1Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT7));   // 10분 단위
            cbbTime1Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT8));   // 5분 단위
            cbbTime1Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT3));   // 소숫점 첫째 자리
            cbbTime1Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT4));   // 소숫점 둘째 자리
            cbbTime1Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT5));   // 소숫점 셋째 자리
            cbbTime1Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT6));   // 소숫점 넷째 자리

            // Each unit list is built on its own, so a change to one list must be made to all
            // five. Otherwise the same stored Unit would find its text in one combo but not in
            // another.
            cbbTime2Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT0));   // 60분 단위
            cbbTime2Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT1));   // 30분 단위
            cbbTime2Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT2));   // 15분 단위
            cbbTime2Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT7));   // 10분 단위
            cbbTime2Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT8));   // 5분 단위
            cbbTime2Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT3));   // 소숫점 첫째 자리
            cbbTime2Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT4));   // 소숫점 둘째 자리
            cbbTime2Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT5));   // 소숫점 셋째 자리
            cbbTime2Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT6));   // 소숫점 넷째 자리

            cbbTime3Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT0));   // 60분 단위
            cbbTime3Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT1));   // 30분 단위
            cbbTime3Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT2));   // 15분 단위
            cbbTime3Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT7));   // 10분 단위
            cbbTime3Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT8));   // 5분 단위
            cbbTime3Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT3));   // 소숫점 첫째 자리
            cbbTime3Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT4));   // 소숫점 둘째 자리
            cbbTime3Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT5));   // 소숫점 셋째 자리
            cbbTime3Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT6));   // 소숫점 넷째 자리

            cbbTime4Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT0));   // 60분 단위
            cbbTime4Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT1));   // 30분 단위
            cbbTime4Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT2));   // 15분 단위
            cbbTime4Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT7));   // 10분 단위
            cbbTime4Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT8));   // 5분 단위
            cbbTime4Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT3));   // 소숫점 첫째 자리
            cbbTime4Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT4));   // 소숫점 둘째 자리
            cbbTime4Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT5));   // 소숫점 셋째 자리
            cbbTime4Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT6));   // 소숫점 넷째 자리

            cbbTime5Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT0));   // 60분 단위
            cbbTime5Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT1));   // 30분 단위
            cbbTime5Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT2));   // 15분 단위
            cbbTime5Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT7));   // 10분 단위
            cbbTime5Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT8));   // 5분 단위
            cbbTime5Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT3));   // 소숫점 첫째 자리
            cbbTime5Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT4));   // 소숫점 둘째 자리
            cbbTime5Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT5));   // 소숫점 셋째 자리
            cbbTime5Unit.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT6));   // 소숫점 넷째 자리

            // - 근무 지정 -
            cbbShift1Work.Enabled = false;
            // The Work combos only show the loaded value. The user cannot change it here, and
            // btnSet_Click writes the same index back.
            cbbShift2Work.Enabled = false;
            cbbShift3Work.Enabled = false;
            cbbShift4Work.Enabled = false;
            cbbShift5Work.Enabled = false;
            #endregion == COMBO BOX ITEM ==================

            #region = 적용 구간 =
            // 적용 구간
            cbbShift1Range.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_RANGE0));
            // This first item is present in every range combo, whatever SD holds. It is what the
            // change handlers treat as index 0.
            cbbShift2Range.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_RANGE0));
            cbbShift3Range.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_RANGE0));
            cbbShift4Range.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_RANGE0));
            cbbShift5Range.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_RANGE0));

            // A range is offered only when its first time is not -1 and its second is not 0. The
            // chosen position is saved as Range. So the items must be appended in this order, and
            // all five combos must get the same list, or a stored Range would point at a different
            // item.
            if ((SD.Range1TM1 != -1) && (SD.Range1TM2 != 0))
            {
                // Each range item goes into all five combos inside one block, so every combo
                // always holds the same item count. A stored Range that is valid for one shift is
                // then valid for all.
                cbbShift1Range.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_RANGE1));
                cbbShift2Range.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_RANGE1));
                cbbShift3Range.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_RANGE1));
                cbbShift4Range.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_RANGE1));
                cbbShift5Range.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_RANGE1));
            }
            // This is the same rule for the second range. Its position is 1 or 2, depending on
            // whether the first range was offered.
            if ((SD.Range2TM1 != -1) && (SD.Range2TM2 != 0))
            {
                // Example: the first range fails its check but the second and third pass. Each
                // combo then holds the always-present item at 0, the second-range text at 1 and
                // the third-range text at 2, so a stored Range of 2 selects the third range.
                cbbShift1Range.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_RANGE2));
                cbbShift2Range.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_RANGE2));
                cbbShift3Range.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_RANGE2));
                cbbShift4Range.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_RANGE2));
                cbbShift5Range.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_RANGE2));
            }
            // This is the same rule for the third range. Its position is 1 to 3, depending on the
            // two ranges before it.
            if ((SD.Range3TM1 != -1) && (SD.Range3TM2 != 0))
            {
                // If none of the three ranges passes, each combo holds just the item at 0. Only a
                // stored Range of -1 or 0 can then be selected without an exception in
                // RefreshData.
                cbbShift1Range.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_RANGE3));
                cbbShift2Range.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_RANGE3));
                cbbShift3Range.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_RANGE3));
                cbbShift4Range.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_RANGE3));
                cbbShift5Range.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_RANGE3));
            }
            #endregion == 적용 구간 =


            #region = 초기 DATA =
            // 초기 DATA
            RefreshData();
            #endregion == 초기 DATA =
        }

        #region INIT Messages & Font
        /// <summary>
        /// 기본 tectMessage 초기화
        /// </summary>
        public override void InitControlText()
        {
            // The base setup runs first, so the texts assigned below are the last writes to the
            // title and to the controls they name.
            base.InitControlText();

            // Replaces the window title set in InitializeComponent with the localized one.
            this.Text = MultiLanguage.GetText(MultiLanUnique.TDC_DETAIL_WORK_SHIFT);
            // This replaces the designer's fixed description text with the localized one.
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDE_TNA_DETAIL_WORK_SHIFT);

            // Control
            btnSet.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SET);
            btnCancel.Text = MultiLanguage.GetText(MultiLanUnique.TDC_CANCEL);

            // All five groups share the same label keys. Only the group captions further down
            // differ per shift.
            lblShift1Work.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SHIFT_WORK);
            lblShift2Work.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SHIFT_WORK);
            lblShift3Work.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SHIFT_WORK);
            lblShift4Work.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SHIFT_WORK);
            lblShift5Work.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SHIFT_WORK);

            lblTime1Unit.Text = MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT);
            lblTime2Unit.Text = MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT);
            lblTime3Unit.Text = MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT);
            lblTime4Unit.Text = MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT);
            lblTime5Unit.Text = MultiLanguage.GetText(MultiLanUnique.TDC_TIME_UNIT);

            lblTime1Min.Text = MultiLanguage.GetText(MultiLanUnique.TDC_TIME_MIN);
            lblTime2Min.Text = MultiLanguage.GetText(MultiLanUnique.TDC_TIME_MIN);
            lblTime3Min.Text = MultiLanguage.GetText(MultiLanUnique.TDC_TIME_MIN);
            lblTime4Min.Text = MultiLanguage.GetText(MultiLanUnique.TDC_TIME_MIN);
            lblTime5Min.Text = MultiLanguage.GetText(MultiLanUnique.TDC_TIME_MIN);

            lblTime1Max.Text = MultiLanguage.GetText(MultiLanUnique.TDC_TIME_MAX);
            lblTime2Max.Text = MultiLanguage.GetText(MultiLanUnique.TDC_TIME_MAX);
            lblTime3Max.Text = MultiLanguage.GetText(MultiLanUnique.TDC_TIME_MAX);
            lblTime4Max.Text = MultiLanguage.GetText(MultiLanUnique.TDC_TIME_MAX);
            lblTime5Max.Text = MultiLanguage.GetText(MultiLanUnique.TDC_TIME_MAX);

            lblTime1Rate.Text = MultiLanguage.GetText(MultiLanUnique.TDC_TIME_RATE);
            lblTime2Rate.Text = MultiLanguage.GetText(MultiLanUnique.TDC_TIME_RATE);
            lblTime3Rate.Text = MultiLanguage.GetText(MultiLanUnique.TDC_TIME_RATE);
            lblTime4Rate.Text = MultiLanguage.GetText(MultiLanUnique.TDC_TIME_RATE);
            lblTime5Rate.Text = MultiLanguage.GetText(MultiLanUnique.TDC_TIME_RATE);
            // The percent sign beside each rate box is localized like the other labels, although
            // the rate itself is saved as a bare integer.
            lblPercent1.Text = MultiLanguage.GetText(MultiLanUnique.TDC_PERCENT);
            lblPercent2.Text = MultiLanguage.GetText(MultiLanUnique.TDC_PERCENT);
            lblPercent3.Text = MultiLanguage.GetText(MultiLanUnique.TDC_PERCENT);
            lblPercent4.Text = MultiLanguage.GetText(MultiLanUnique.TDC_PERCENT);
            lblPercent5.Text = MultiLanguage.GetText(MultiLanUnique.TDC_PERCENT);

            lblSelecteRange1.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SELECT_RANGE);
            lblSelecteRange2.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SELECT_RANGE);
            lblSelecteRange3.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SELECT_RANGE);
            lblSelecteRange4.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SELECT_RANGE);
            lblSelecteRange5.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SELECT_RANGE);

            chkShift1AutoOut.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SHIFT_AUTOOUT);
            chkShift2AutoOut.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SHIFT_AUTOOUT);
            chkShift3AutoOut.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SHIFT_AUTOOUT);
            chkShift4AutoOut.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SHIFT_AUTOOUT);
            chkShift5AutoOut.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SHIFT_AUTOOUT);
            // Each group caption uses its own key, from 10171 to 10175. btnSet_Click uses the same
            // keys to name the shift in its error messages.
            grbShift1.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SHIFT_SET1);
            grbShift2.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SHIFT_SET2);
            grbShift3.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SHIFT_SET3);
            grbShift4.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SHIFT_SET4);
            grbShift5.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SHIFT_SET5);
        }

        /// <summary>
        /// Pushes the form font onto the controls that get it set directly, after the base class
        /// has done its own font setup.
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();
            this.Font = Font;
            // Only the group boxes get the font explicitly. The labels, text boxes and combos
            // inside them set no font in InitializeComponent, so they take it from their group.
            grbShift1.Font = Font;
            grbShift2.Font = Font;
            grbShift3.Font = Font;
            grbShift4.Font = Font;
            grbShift5.Font = Font;
            // The two buttons sit on the form, outside the groups, so they are given the font
            // separately.
            btnSet.Font = this.Font;
            btnCancel.Font = this.Font;
        }
        #endregion == INIT Messages & Font =====================
        //======================================================================
        #region ON_CLICK Events =============================
        /// <summary>
        /// Refresh DATA
        /// </summary>
        private void RefreshData()
        {
            // The Work combo has seven items, so SF1.Work must be -1 to 6. Any other value makes
            // SelectedIndex throw. Setting it here, after Load filled the items, is why Load must
            // fill all combos before calling RefreshData.
            cbbShift1Work.SelectedIndex = SD.SF1.Work;
            // The combo is DropDownList, so the unit is selected by matching this text against the
            // items added in Load. It is not typed in.
            cbbTime1Unit.Text = wUtil.GetTimeUnitStringFromValue(SD.SF1.Unit);
            // Min and Max are kept in SD as minute counts and shown as hours and minutes. For
            // example, 90 minutes is 1 hour 30 minutes.
            txtTime1Min.Text = wUtil.ConvHHMMfromMinute(SD.SF1.Min);
            // The Max text goes back through ConvHHMMtoMinute when saving, so an unchanged value
            // must survive the round trip from minutes to text and back.
            txtTime1Max.Text = wUtil.ConvHHMMfromMinute(SD.SF1.Max);
            // Rate is written with ToString and read back with int.TryParse, so the shown text
            // must parse as an Int32 for an untouched save to pass.
            txtTime1Rate.Text = SD.SF1.Rate.ToString();
            // Range must lie between -1 and the item count minus one. The count is 1 to 4,
            // depending on which ranges Load offered. A value outside that makes SelectedIndex
            // throw ArgumentOutOfRangeException while the form loads.
            cbbShift1Range.SelectedIndex = SD.SF1.Range;
            // Any nonzero AutoOut counts as checked. Saving always writes back exactly 0 or 1.
            chkShift1AutoOut.Checked = (SD.SF1.AutoOut == 0 ? false : true);
            // Work index 0 locks every other field of this shift. Disabled fields keep the loaded
            // values, and btnSet_Click still reads and converts them. So their loaded text must
            // convert back cleanly, or saving stops at a field the user cannot edit.
            if (cbbShift1Work.SelectedIndex == 0)
            {
                cbbTime1Unit.Enabled = false;
                txtTime1Min.Enabled = false;
                txtTime1Max.Enabled = false;
                txtTime1Rate.Enabled = false;
                cbbShift1Range.Enabled = false;
                // The range handler calls at the end of this method enable this box again when the
                // range index is not 0, so this lock alone does not decide its final state.
                chkShift1AutoOut.Enabled = false;
            }

            // Shifts 2 to 5 repeat the shift 1 steps against SF2 to SF5 and their own controls,
            // with the same index ranges and the same lock rule.
            cbbShift2Work.SelectedIndex = SD.SF2.Work;
            cbbTime2Unit.Text = wUtil.GetTimeUnitStringFromValue(SD.SF2.Unit);
            txtTime2Min.Text = wUtil.ConvHHMMfromMinute(SD.SF2.Min);
            txtTime2Max.Text = wUtil.ConvHHMMfromMinute(SD.SF2.Max);
            txtTime2Rate.Text = SD.SF2.Rate.ToString();
            // Assigning a new index here already raises the range handler, through the event wired
            // in InitializeComponent. This happens before the AutoOut line and the lock below run.
            cbbShift2Range.SelectedIndex = SD.SF2.Range;
            // This line runs after the range assignment. So with Range 0 and a loaded AutoOut of
            // 1, it checks again the box that the handler just cleared, and the handler calls at
            // the end of the method clear it once more.
            chkShift2AutoOut.Checked = (SD.SF2.AutoOut == 0 ? false : true);
            if (cbbShift2Work.SelectedIndex == 0)
            {
                cbbTime2Unit.Enabled = false;
                txtTime2Min.Enabled = false;
                txtTime2Max.Enabled = false;
                txtTime2Rate.Enabled = false;
                cbbShift2Range.Enabled = false;
                chkShift2AutoOut.Enabled = false;
            }

            cbbShift3Work.SelectedIndex = SD.SF3.Work;
            cbbTime3Unit.Text = wUtil.GetTimeUnitStringFromValue(SD.SF3.Unit);
            txtTime3Min.Text = wUtil.ConvHHMMfromMinute(SD.SF3.Min);
            txtTime3Max.Text = wUtil.ConvHHMMfromMinute(SD.SF3.Max);
            txtTime3Rate.Text = SD.SF3.Rate.ToString();
            cbbShift3Range.SelectedIndex = SD.SF3.Range;
            chkShift3AutoOut.Checked = (SD.SF3.AutoOut == 0 ? false : true);
            if (cbbShift3Work.SelectedIndex == 0)
            {
                cbbTime3Unit.Enabled = false;
                txtTime3Min.Enabled = false;
                txtTime3Max.Enabled = false;
                txtTime3Rate.Enabled = false;
                cbbShift3Range.Enabled = false;
                chkShift3AutoOut.Enabled = false;
            }

            cbbShift4Work.SelectedIndex = SD.SF4.Work;
            cbbTime4Unit.Text = wUtil.GetTimeUnitStringFromValue(SD.SF4.Unit);
            txtTime4Min.Text = wUtil.ConvHHMMfromMinute(SD.SF4.Min);
            txtTime4Max.Text = wUtil.ConvHHMMfromMinute(SD.SF4.Max);
            txtTime4Rate.Text = SD.SF4.Rate.ToString();
            cbbShift4Range.SelectedIndex = SD.SF4.Range;
            chkShift4AutoOut.Checked = (SD.SF4.AutoOut == 0 ? false : true);
            if (cbbShift4Work.SelectedIndex == 0)
            {
                cbbTime4Unit.Enabled = false;
                txtTime4Min.Enabled = false;
                txtTime4Max.Enabled = false;
                txtTime4Rate.Enabled = false;
                cbbShift4Range.Enabled = false;
                chkShift4AutoOut.Enabled = false;
            }

            cbbShift5Work.SelectedIndex = SD.SF5.Work;
            cbbTime5Unit.Text = wUtil.GetTimeUnitStringFromValue(SD.SF5.Unit);
            txtTime5Min.Text = wUtil.ConvHHMMfromMinute(SD.SF5.Min);
            txtTime5Max.Text = wUtil.ConvHHMMfromMinute(SD.SF5.Max);
            txtTime5Rate.Text = SD.SF5.Rate.ToString();
            cbbShift5Range.SelectedIndex = SD.SF5.Range;
            chkShift5AutoOut.Checked = (SD.SF5.AutoOut == 0 ? false : true);
            if (cbbShift5Work.SelectedIndex == 0)
            {
                cbbTime5Unit.Enabled = false;
                txtTime5Min.Enabled = false;
                txtTime5Max.Enabled = false;
                txtTime5Rate.Enabled = false;
                cbbShift5Range.Enabled = false;
                chkShift5AutoOut.Enabled = false;
            }


            // With MultiRange 0 the range combos stay locked, because nothing later in this method
            // enables them again. The auto clock-out boxes are handled again by the calls below.
            if (SD.MultiRange == 0)
            {
                // MultiRange 0 locks only the range combos and auto clock-out boxes. Unit, Min,
                // Max and Rate stay editable unless the Work lock above applied.
                cbbShift1Range.Enabled = false;
                cbbShift2Range.Enabled = false;
                cbbShift3Range.Enabled = false;
                cbbShift4Range.Enabled = false;
                cbbShift5Range.Enabled = false;
                // Example: MultiRange 0 with SF3.Range 1 ends with the shift 3 range combo locked
                // at position 1, but its auto clock-out box is enabled again by the handler call
                // below.
                chkShift1AutoOut.Enabled = false;
                chkShift2AutoOut.Enabled = false;
                chkShift3AutoOut.Enabled = false;
                chkShift4AutoOut.Enabled = false;
                chkShift5AutoOut.Enabled = false;
            }
            // The handlers are called again here, after the Work and MultiRange blocks, so each
            // auto clock-out box ends in the state they set. Their last write wins. An index of 0
            // unchecks the box whatever AutoOut was loaded, and any other index enables it.
            cbbShift1Range_SelectedIndexChanged(this, new EventArgs());
            // The form is passed as sender. The handlers read neither sender nor e, only their own
            // combo, so the arguments do not affect the result.
            cbbShift2Range_SelectedIndexChanged(this, new EventArgs());
            cbbShift3Range_SelectedIndexChanged(this, new EventArgs());
            cbbShift4Range_SelectedIndexChanged(this, new EventArgs());
            cbbShift5Range_SelectedIndexChanged(this, new EventArgs());
        }

        //---------------------------------------------------------------------------
        #region - combobox event -
        private void cbbShift1Range_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the item that is always added first. Under it, auto clock-out is cleared
            // as well as disabled, so that 0 is what gets saved. An index of -1 (nothing selected)
            // takes the else branch.
            if (cbbShift1Range.SelectedIndex == 0)
            {
                chkShift1AutoOut.Checked = false;
                chkShift1AutoOut.Enabled = false;
            }
            else
            {
                chkShift1AutoOut.Enabled = true;
            }
        }

        /// <summary>
        /// Applies the same rule as the shift 1 handler to the shift 2 combo and box. Each handler
        /// is wired only to its own combo in InitializeComponent.
        /// </summary>
        private void cbbShift2Range_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbShift2Range.SelectedIndex == 0)
            {
                chkShift2AutoOut.Checked = false;
                chkShift2AutoOut.Enabled = false;
            }
            else
            {
                // Enabling the box does not restore an earlier check. After moving to index 0 and
                // away again, the user has to tick it anew.
                chkShift2AutoOut.Enabled = true;
            }
        }

        private void cbbShift3Range_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbShift3Range.SelectedIndex == 0)
            {
                chkShift3AutoOut.Checked = false;
                chkShift3AutoOut.Enabled = false;
            }
            else
            {
                chkShift3AutoOut.Enabled = true;
            }
        }

        private void cbbShift4Range_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbShift4Range.SelectedIndex == 0)
            {
                chkShift4AutoOut.Checked = false;
                chkShift4AutoOut.Enabled = false;
            }
            else
            {
                chkShift4AutoOut.Enabled = true;
            }
        }

        /// <summary>
        /// Shift 5 version. Like the others it runs on a user selection, on RefreshData's
        /// assignment of SelectedIndex, and on the explicit calls at the end of RefreshData.
        /// </summary>
        private void cbbShift5Range_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbShift5Range.SelectedIndex == 0)
            {
                chkShift5AutoOut.Checked = false;
                chkShift5AutoOut.Enabled = false;
            }
            else
            {
                chkShift5AutoOut.Enabled = true;
            }
        }
        #endregion == combobox event ==

        //---------------------------------------------------------------------------
        /// <summary>
        /// 적용 button on click
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            #region - shift1 -
            // Shift 1
            SD.SF1.Work = cbbShift1Work.SelectedIndex;
            // The unit is stored from the selected item's text, so it needs the same text-to-value
            // mapping that RefreshData used.
            SD.SF1.Unit = wUtil.GetTimeUnitValueFromString(cbbTime1Unit.Text);
            // The minute value is written into SD before it is checked, and SD is updated in place
            // one shift at a time. If a check fails, the shifts before it and this negative value
            // are already stored in SD and the dialog stays open. Pressing the cancel button after
            // that does not restore them.
            if ((SD.SF1.Min = wUtil.ConvHHMMtoMinute(txtTime1Min.Text)) < 0)
            {
                // Focus is set before the modal box opens, so the field to correct has focus when
                // the user dismisses it.
                txtTime1Min.Focus();
                // The message reads as: the error text, then in brackets the shift caption and the
                // field label, then a hint on a new line. The shift caption uses the same key as
                // grbShift1 so that it names the right group.
                MessageBoxEx.Show(string.Format("{0}([{1}] : {2}) \n{3}"
                    , MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_ERROR), MultiLanguage.GetText(MultiLanUnique.TDC_SHIFT_SET1)
                    , MultiLanguage.GetText(MultiLanUnique.TDC_TIME_MIN), MultiLanguage.GetText(MultiLanUnique.TDS_TIME_SAMPLE2)));
                return ;
            }
            // Max follows the same rule as Min. It is stored before the check, and a negative
            // result stops the save here. Min and Max are not compared with each other.
            if ((SD.SF1.Max = wUtil.ConvHHMMtoMinute(txtTime1Max.Text)) < 0)
            {
                txtTime1Max.Focus();
                MessageBoxEx.Show(string.Format("{0}([{1}] : {2}) \n{3}"
                    , MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_ERROR), MultiLanguage.GetText(MultiLanUnique.TDC_SHIFT_SET1)
                    , MultiLanguage.GetText(MultiLanUnique.TDC_TIME_MAX), MultiLanguage.GetText(MultiLanUnique.TDS_TIME_SAMPLE2)));
                return ;
            }
            // Rate must parse as an Int32. Empty, non-numeric or out-of-range text stops the save
            // here, after the earlier fields are already stored.
            int rate;
            // TryGetRate casts this number to MultiLanUnique to name the shift in its message. The
            // rate message names the same shift as the Min and Max messages above only if this
            // number equals the value of their caption key.
            if (!TryGetRate(txtTime1Rate, 10171, out rate)) return ;
            // rate is shared by all five shifts and is overwritten by each TryGetRate call. When
            // parsing fails, int.TryParse leaves it at 0, but the method returns before storing
            // it.
            SD.SF1.Rate = rate;
            // The saved Range is the combo position, not a range number, so it depends on the
            // items Load added.
            SD.SF1.Range = cbbShift1Range.SelectedIndex;
            // Unchecked saves 0 and checked saves 1. A disabled box set to unchecked by the range
            // handler saves 0.
            SD.SF1.AutoOut = (!chkShift1AutoOut.Checked ? 0 : 1);
            #endregion == shift1 ==

            #region - shift2 -
            // Shift 2
            SD.SF2.Work = cbbShift2Work.SelectedIndex;
            // Work and Unit are stored before any check of this shift, so a failed Min check still
            // leaves them updated in SD.
            SD.SF2.Unit = wUtil.GetTimeUnitValueFromString(cbbTime2Unit.Text);
            if ((SD.SF2.Min = wUtil.ConvHHMMtoMinute(txtTime2Min.Text)) < 0)
            {
                txtTime2Min.Focus();
                MessageBoxEx.Show(string.Format("{0}([{1}] : {2}) \n{3}"
                    , MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_ERROR), MultiLanguage.GetText(MultiLanUnique.TDC_SHIFT_SET2)
                    , MultiLanguage.GetText(MultiLanUnique.TDC_TIME_MIN), MultiLanguage.GetText(MultiLanUnique.TDS_TIME_SAMPLE2)));
                return ;
            }
            // Max is converted only after Min passes. When both are bad, only the Min message
            // appears, and SD keeps its earlier Max for this shift.
            if ((SD.SF2.Max = wUtil.ConvHHMMtoMinute(txtTime2Max.Text)) < 0)
            {
                txtTime2Max.Focus();
                MessageBoxEx.Show(string.Format("{0}([{1}] : {2}) \n{3}"
                    , MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_ERROR), MultiLanguage.GetText(MultiLanUnique.TDC_SHIFT_SET2)
                    , MultiLanguage.GetText(MultiLanUnique.TDC_TIME_MAX), MultiLanguage.GetText(MultiLanUnique.TDS_TIME_SAMPLE2)));
                return;
            }
            if (!TryGetRate(txtTime2Rate, 10172, out rate)) return ;
            SD.SF2.Rate = rate;
            // SelectedIndex is -1 only when the loaded Range was -1 and no item has been picked,
            // because the user cannot clear a DropDownList selection. In that case -1 is saved
            // unchanged.
            SD.SF2.Range = cbbShift2Range.SelectedIndex;
            // This is the same as shift 1. A failed check above returns before this point, so
            // shifts 3 to 5 keep their previous values in SD.
            SD.SF2.AutoOut = (!chkShift2AutoOut.Checked ? 0 : 1);
            #endregion == shift2 ==

            #region - shift3 -
            // Shift 3
            SD.SF3.Work = cbbShift3Work.SelectedIndex;
            // Shifts 3 to 5 follow the same order as before: Work, Unit, Min, Max, Rate, Range,
            // AutoOut. A failure at any check leaves that shift partly written.
            SD.SF3.Unit = wUtil.GetTimeUnitValueFromString(cbbTime3Unit.Text);
            if ((SD.SF3.Min = wUtil.ConvHHMMtoMinute(txtTime3Min.Text)) < 0)
            {
                txtTime3Min.Focus();
                MessageBoxEx.Show(string.Format("{0}([{1}] : {2}) \n{3}"
                    , MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_ERROR), MultiLanguage.GetText(MultiLanUnique.TDC_SHIFT_SET3)
                    , MultiLanguage.GetText(MultiLanUnique.TDC_TIME_MIN), MultiLanguage.GetText(MultiLanUnique.TDS_TIME_SAMPLE2)));
                return ;
            }
            if ((SD.SF3.Max = wUtil.ConvHHMMtoMinute(txtTime3Max.Text)) < 0)
            {
                txtTime3Max.Focus();
                MessageBoxEx.Show(string.Format("{0}([{1}] : {2}) \n{3}"
                    , MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_ERROR), MultiLanguage.GetText(MultiLanUnique.TDC_SHIFT_SET3)
                    , MultiLanguage.GetText(MultiLanUnique.TDC_TIME_MAX), MultiLanguage.GetText(MultiLanUnique.TDS_TIME_SAMPLE2)));
                return ;
            }
            if (!TryGetRate(txtTime3Rate, 10173, out rate)) return ;
            SD.SF3.Rate = rate;
            SD.SF3.Range = cbbShift3Range.SelectedIndex;
            SD.SF3.AutoOut = (!chkShift3AutoOut.Checked ? 0 : 1);
            #endregion == shift3 ==

            #region  = shift4 =
            // Shift 4
            SD.SF4.Work = cbbShift4Work.SelectedIndex;
            SD.SF4.Unit = wUtil.GetTimeUnitValueFromString(cbbTime4Unit.Text);
            if ((SD.SF4.Min = wUtil.ConvHHMMtoMinute(txtTime4Min.Text)) < 0)
            {
                txtTime4Min.Focus();
                MessageBoxEx.Show(string.Format("{0}([{1}] : {2}) \n{3}"
                    , MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_ERROR), MultiLanguage.GetText(MultiLanUnique.TDC_SHIFT_SET4)
                    , MultiLanguage.GetText(MultiLanUnique.TDC_TIME_MIN), MultiLanguage.GetText(MultiLanUnique.TDS_TIME_SAMPLE2)));
                return ;
            }
            if ((SD.SF4.Max = wUtil.ConvHHMMtoMinute(txtTime4Max.Text)) < 0)
            {
                txtTime4Max.Focus();
                MessageBoxEx.Show(string.Format("{0}([{1}] : {2}) \n{3}"
                    , MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_ERROR), MultiLanguage.GetText(MultiLanUnique.TDC_SHIFT_SET4)
                    , MultiLanguage.GetText(MultiLanUnique.TDC_TIME_MAX), MultiLanguage.GetText(MultiLanUnique.TDS_TIME_SAMPLE2)));
                return ;
            }
            if (!TryGetRate(txtTime4Rate, 10174, out rate)) return ;
            SD.SF4.Rate = rate;
            SD.SF4.Range = cbbShift4Range.SelectedIndex;
            SD.SF4.AutoOut = (!chkShift4AutoOut.Checked ? 0 : 1);
            #endregion = shift4 =

            #region - shift5 -
            // Shift 5
            SD.SF5.Work = cbbShift5Work.SelectedIndex;
            // Shift 5 is last, so getting past its checks means every field of all five shifts
            // converted without error.
            SD.SF5.Unit = wUtil.GetTimeUnitValueFromString(cbbTime5Unit.Text);
            if ((SD.SF5.Min = wUtil.ConvHHMMtoMinute(txtTime5Min.Text)) < 0)
            {
                txtTime5Min.Focus();
                MessageBoxEx.Show(string.Format("{0}([{1}] : {2}) \n{3}"
                    , MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_ERROR), MultiLanguage.GetText(MultiLanUnique.TDC_SHIFT_SET5)
                    , MultiLanguage.GetText(MultiLanUnique.TDC_TIME_MIN), MultiLanguage.GetText(MultiLanUnique.TDS_TIME_SAMPLE2)));
                return ;
            }
            if ((SD.SF5.Max = wUtil.ConvHHMMtoMinute(txtTime5Max.Text)) < 0)
            {
                txtTime5Max.Focus();
                MessageBoxEx.Show(string.Format("{0}([{1}] : {2}) \n{3}"
                    , MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_ERROR), MultiLanguage.GetText(MultiLanUnique.TDC_SHIFT_SET5)
                    , MultiLanguage.GetText(MultiLanUnique.TDC_TIME_MAX), MultiLanguage.GetText(MultiLanUnique.TDS_TIME_SAMPLE2)));
                return ;
            }
            if (!TryGetRate(txtTime5Rate, 10175, out rate)) return ;
            SD.SF5.Rate = rate;
            SD.SF5.Range = cbbShift5Range.SelectedIndex;
            SD.SF5.AutoOut = (!chkShift5AutoOut.Checked ? 0 : 1);
            #endregion == shift5 ==

            #region = 확인 =
            // 확인
            DialogResult = DialogResult.OK;
            // Only this path sets DialogResult to OK before closing. Every failed check returns
            // earlier and leaves the form open.
            Close();
            #endregion == 확인 ==

        }

        /// <summary>
        /// 취소
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing without a DialogResult makes a modal ShowDialog return Cancel. Any fields
            // stored in SD by an earlier failed save attempt stay as they are.
            Close();
        }

        /// <summary>
        /// Parses one shift's rate box as an Int32 for btnSet_Click. When parsing fails, it focuses
        /// the box, shows the same style of input error as the Min and Max checks, and returns
        /// false with rate 0.
        /// </summary>
        private bool TryGetRate(TextBox txtRate, int shiftKey, out int rate)
        {
            // int.TryParse accepts spaces around the number and a leading sign, so -5 passes. An
            // empty box, text such as 12.5, or 2147483648, which is beyond Int32, returns false.
            if (int.TryParse(txtRate.Text, out rate))
                return true;
            txtRate.Focus();
            // Casting shiftKey to MultiLanUnique is the only link between the number passed in and
            // the shift caption shown in brackets.
            MessageBoxEx.Show(string.Format("{0}([{1}] : {2}) \n{3}"
                , MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_ERROR), MultiLanguage.GetText((MultiLanUnique)shiftKey)
                , MultiLanguage.GetText(MultiLanUnique.TDC_TIME_RATE), MultiLanguage.GetText(MultiLanUnique.TDS_TIME_SAMPLE2)));
            // false makes btnSet_Click return at once, so this shift's Rate, Range and AutoOut
            // keep their earlier values in SD.
            return false;
        }
        #endregion


        #region Windows ComponentDesigner =====================================
        protected override void Dispose(bool disposing)
        {
            // Only components created through the container are released here. The controls
            // themselves are released by the base class through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs for both values of disposing and after the container, so the base class cleanup
            // always comes last.
            base.Dispose(disposing);
        }

        /// <summary>
        /// This is designer layout. At runtime InitControlText replaces the label and group
        /// captions set here, and Load fills the combo items.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbShift1 = new System.Windows.Forms.GroupBox();
            this.chkShift1AutoOut = new dravalix.controls.CheckBoxEx();
            this.lblSelecteRange1 = new System.Windows.Forms.Label();
            this.lblTime1Min = new System.Windows.Forms.Label();
            this.lblPercent1 = new System.Windows.Forms.Label();
            this.lblTime1Rate = new System.Windows.Forms.Label();
            this.lblTime1Max = new System.Windows.Forms.Label();
            this.lblTime1Unit = new System.Windows.Forms.Label();
            this.lblShift1Work = new System.Windows.Forms.Label();
            this.txtTime1Rate = new System.Windows.Forms.TextBox();
            this.txtTime1Max = new System.Windows.Forms.TextBox();
            this.txtTime1Min = new System.Windows.Forms.TextBox();
            this.cbbTime1Unit = new System.Windows.Forms.ComboBox();
            this.cbbShift1Range = new System.Windows.Forms.ComboBox();
            this.cbbShift1Work = new System.Windows.Forms.ComboBox();
            this.grbShift2 = new System.Windows.Forms.GroupBox();
            this.chkShift2AutoOut = new dravalix.controls.CheckBoxEx();
            this.lblSelecteRange2 = new System.Windows.Forms.Label();
            this.lblTime2Min = new System.Windows.Forms.Label();
            this.lblPercent2 = new System.Windows.Forms.Label();
            this.lblTime2Rate = new System.Windows.Forms.Label();
            this.lblTime2Max = new System.Windows.Forms.Label();
            this.lblTime2Unit = new System.Windows.Forms.Label();
            this.lblShift2Work = new System.Windows.Forms.Label();
            this.txtTime2Rate = new System.Windows.Forms.TextBox();
            this.txtTime2Max = new System.Windows.Forms.TextBox();
            this.txtTime2Min = new System.Windows.Forms.TextBox();
            this.cbbTime2Unit = new System.Windows.Forms.ComboBox();
            this.cbbShift2Range = new System.Windows.Forms.ComboBox();
            this.cbbShift2Work = new System.Windows.Forms.ComboBox();
            this.grbShift3 = new System.Windows.Forms.GroupBox();
            this.chkShift3AutoOut = new dravalix.controls.CheckBoxEx();
            this.lblSelecteRange3 = new System.Windows.Forms.Label();
            this.lblTime3Min = new System.Windows.Forms.Label();
            this.lblPercent3 = new System.Windows.Forms.Label();
            this.lblTime3Rate = new System.Windows.Forms.Label();
            this.lblTime3Max = new System.Windows.Forms.Label();
            this.lblTime3Unit = new System.Windows.Forms.Label();
            this.lblShift3Work = new System.Windows.Forms.Label();
            this.txtTime3Rate = new System.Windows.Forms.TextBox();
            this.txtTime3Max = new System.Windows.Forms.TextBox();
            this.txtTime3Min = new System.Windows.Forms.TextBox();
            this.cbbTime3Unit = new System.Windows.Forms.ComboBox();
            this.cbbShift3Range = new System.Windows.Forms.ComboBox();
            this.cbbShift3Work = new System.Windows.Forms.ComboBox();
            this.grbShift4 = new System.Windows.Forms.GroupBox();
            this.chkShift4AutoOut = new dravalix.controls.CheckBoxEx();
            this.lblSelecteRange4 = new System.Windows.Forms.Label();
            this.lblTime4Min = new System.Windows.Forms.Label();
            this.lblPercent4 = new System.Windows.Forms.Label();
            this.lblTime4Rate = new System.Windows.Forms.Label();
            this.lblTime4Max = new System.Windows.Forms.Label();
            this.lblTime4Unit = new System.Windows.Forms.Label();
            this.lblShift4Work = new System.Windows.Forms.Label();
            this.txtTime4Rate = new System.Windows.Forms.TextBox();
            this.txtTime4Max = new System.Windows.Forms.TextBox();
            this.txtTime4Min = new System.Windows.Forms.TextBox();
            this.cbbTime4Unit = new System.Windows.Forms.ComboBox();
            this.cbbShift4Range = new System.Windows.Forms.ComboBox();
            this.cbbShift4Work = new System.Windows.Forms.ComboBox();
            this.grbShift5 = new System.Windows.Forms.GroupBox();
            this.chkShift5AutoOut = new dravalix.controls.CheckBoxEx();
            this.lblSelecteRange5 = new System.Windows.Forms.Label();
            this.lblTime5Min = new System.Windows.Forms.Label();
            this.lblPercent5 = new System.Windows.Forms.Label();
            this.lblTime5Rate = new System.Windows.Forms.Label();
            this.lblTime5Max = new System.Windows.Forms.Label();
            this.lblTime5Unit = new System.Windows.Forms.Label();
            this.lblShift5Work = new System.Windows.Forms.Label();
            this.txtTime5Rate = new System.Windows.Forms.TextBox();
            this.txtTime5Max = new System.Windows.Forms.TextBox();
            this.txtTime5Min = new System.Windows.Forms.TextBox();
            this.cbbTime5Unit = new System.Windows.Forms.ComboBox();
            this.cbbShift5Range = new System.Windows.Forms.ComboBox();
            this.cbbShift5Work = new System.Windows.Forms.ComboBox();
            this.btnCancel = new dravalix.controls.PictureBoxEx();
            this.btnSet = new dravalix.controls.PictureBoxEx();
            this.grbShift1.SuspendLayout();
            this.grbShift2.SuspendLayout();
            this.grbShift3.SuspendLayout();
            this.grbShift4.SuspendLayout();
            this.grbShift5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSet)).BeginInit();
            this.SuspendLayout();
            // 
            // grbShift1
            // 
            this.grbShift1.Controls.Add(this.chkShift1AutoOut);
            this.grbShift1.Controls.Add(this.lblSelecteRange1);
            this.grbShift1.Controls.Add(this.lblTime1Min);
            this.grbShift1.Controls.Add(this.lblPercent1);
            this.grbShift1.Controls.Add(this.lblTime1Rate);
            this.grbShift1.Controls.Add(this.lblTime1Max);
            this.grbShift1.Controls.Add(this.lblTime1Unit);
            this.grbShift1.Controls.Add(this.lblShift1Work);
            this.grbShift1.Controls.Add(this.txtTime1Rate);
            this.grbShift1.Controls.Add(this.txtTime1Max);
            this.grbShift1.Controls.Add(this.txtTime1Min);
            this.grbShift1.Controls.Add(this.cbbTime1Unit);
            this.grbShift1.Controls.Add(this.cbbShift1Range);
            this.grbShift1.Controls.Add(this.cbbShift1Work);
            this.grbShift1.Location = new System.Drawing.Point(40, 128);
            this.grbShift1.Name = "grbShift1";
            this.grbShift1.Size = new System.Drawing.Size(527, 105);
            this.grbShift1.TabIndex = 8;
            this.grbShift1.TabStop = false;
            this.grbShift1.Text = "#제 1 설정";
            // 
            // chkShift1AutoOut
            // 
            this.chkShift1AutoOut.AutoSize = true;
            this.chkShift1AutoOut.BackColor = System.Drawing.Color.Transparent;
            this.chkShift1AutoOut.Checked = false;
            this.chkShift1AutoOut.CheckedImg = null;
            this.chkShift1AutoOut.CheckText = "#구간내 퇴근 부재시 자동 처리";
            this.chkShift1AutoOut.Location = new System.Drawing.Point(251, 77);
            this.chkShift1AutoOut.Name = "chkShift1AutoOut";
            this.chkShift1AutoOut.NotCheckedImg = null;
            this.chkShift1AutoOut.Size = new System.Drawing.Size(193, 18);
            this.chkShift1AutoOut.TabIndex = 3;
            // 
            // lblSelecteRange1
            // 
            this.lblSelecteRange1.AutoSize = true;
            this.lblSelecteRange1.Location = new System.Drawing.Point(14, 77);
            this.lblSelecteRange1.Name = "lblSelecteRange1";
            this.lblSelecteRange1.Size = new System.Drawing.Size(63, 12);
            this.lblSelecteRange1.TabIndex = 2;
            this.lblSelecteRange1.Text = "#적용 구간";
            // 
            // lblTime1Min
            // 
            this.lblTime1Min.AutoSize = true;
            this.lblTime1Min.Location = new System.Drawing.Point(14, 50);
            this.lblTime1Min.Name = "lblTime1Min";
            this.lblTime1Min.Size = new System.Drawing.Size(63, 12);
            this.lblTime1Min.TabIndex = 2;
            this.lblTime1Min.Text = "#최소 시간";
            // 
            // lblPercent1
            // 
            this.lblPercent1.AutoSize = true;
            this.lblPercent1.Location = new System.Drawing.Point(492, 50);
            this.lblPercent1.Name = "lblPercent1";
            this.lblPercent1.Size = new System.Drawing.Size(21, 12);
            this.lblPercent1.TabIndex = 2;
            this.lblPercent1.Text = "#%";
            // 
            // lblTime1Rate
            // 
            this.lblTime1Rate.AutoSize = true;
            this.lblTime1Rate.Location = new System.Drawing.Point(370, 50);
            this.lblTime1Rate.Name = "lblTime1Rate";
            this.lblTime1Rate.Size = new System.Drawing.Size(63, 12);
            this.lblTime1Rate.TabIndex = 2;
            this.lblTime1Rate.Text = "#시간 할증";
            // 
            // lblTime1Max
            // 
            this.lblTime1Max.AutoSize = true;
            this.lblTime1Max.Location = new System.Drawing.Point(217, 50);
            this.lblTime1Max.Name = "lblTime1Max";
            this.lblTime1Max.Size = new System.Drawing.Size(63, 12);
            this.lblTime1Max.TabIndex = 2;
            this.lblTime1Max.Text = "#최대 시간";
            // 
            // lblTime1Unit
            // 
            this.lblTime1Unit.AutoSize = true;
            this.lblTime1Unit.Location = new System.Drawing.Point(266, 23);
            this.lblTime1Unit.Name = "lblTime1Unit";
            this.lblTime1Unit.Size = new System.Drawing.Size(91, 12);
            this.lblTime1Unit.TabIndex = 2;
            this.lblTime1Unit.Text = "#시간 산출 단위";
            // 
            // lblShift1Work
            // 
            this.lblShift1Work.AutoSize = true;
            this.lblShift1Work.Location = new System.Drawing.Point(14, 23);
            this.lblShift1Work.Name = "lblShift1Work";
            this.lblShift1Work.Size = new System.Drawing.Size(63, 12);
            this.lblShift1Work.TabIndex = 2;
            this.lblShift1Work.Text = "#근무 지정";
            // 
            // txtTime1Rate
            // 
            this.txtTime1Rate.Location = new System.Drawing.Point(442, 47);
            this.txtTime1Rate.Name = "txtTime1Rate";
            this.txtTime1Rate.Size = new System.Drawing.Size(44, 21);
            this.txtTime1Rate.TabIndex = 1;
            // 
            // txtTime1Max
            // 
            this.txtTime1Max.Location = new System.Drawing.Point(292, 47);
            this.txtTime1Max.Name = "txtTime1Max";
            this.txtTime1Max.Size = new System.Drawing.Size(44, 21);
            this.txtTime1Max.TabIndex = 1;
            // 
            // txtTime1Min
            // 
            this.txtTime1Min.Location = new System.Drawing.Point(96, 47);
            this.txtTime1Min.Name = "txtTime1Min";
            this.txtTime1Min.Size = new System.Drawing.Size(100, 21);
            this.txtTime1Min.TabIndex = 1;
            // 
            // cbbTime1Unit
            // 
            this.cbbTime1Unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbTime1Unit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbTime1Unit.FormattingEnabled = true;
            this.cbbTime1Unit.Location = new System.Drawing.Point(395, 20);
            this.cbbTime1Unit.Name = "cbbTime1Unit";
            this.cbbTime1Unit.Size = new System.Drawing.Size(121, 20);
            this.cbbTime1Unit.TabIndex = 0;
            // 
            // cbbShift1Range
            // 
            this.cbbShift1Range.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbShift1Range.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbShift1Range.FormattingEnabled = true;
            this.cbbShift1Range.Location = new System.Drawing.Point(96, 74);
            this.cbbShift1Range.Name = "cbbShift1Range";
            this.cbbShift1Range.Size = new System.Drawing.Size(121, 20);
            this.cbbShift1Range.TabIndex = 0;
            this.cbbShift1Range.SelectedIndexChanged += new System.EventHandler(this.cbbShift1Range_SelectedIndexChanged);
            // 
            // cbbShift1Work
            // 
            this.cbbShift1Work.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbShift1Work.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbShift1Work.FormattingEnabled = true;
            this.cbbShift1Work.Location = new System.Drawing.Point(96, 20);
            this.cbbShift1Work.Name = "cbbShift1Work";
            this.cbbShift1Work.Size = new System.Drawing.Size(121, 20);
            this.cbbShift1Work.TabIndex = 0;
            // 
            // grbShift2
            // 
            this.grbShift2.Controls.Add(this.chkShift2AutoOut);
            this.grbShift2.Controls.Add(this.lblSelecteRange2);
            this.grbShift2.Controls.Add(this.lblTime2Min);
            this.grbShift2.Controls.Add(this.lblPercent2);
            this.grbShift2.Controls.Add(this.lblTime2Rate);
            this.grbShift2.Controls.Add(this.lblTime2Max);
            this.grbShift2.Controls.Add(this.lblTime2Unit);
            this.grbShift2.Controls.Add(this.lblShift2Work);
            this.grbShift2.Controls.Add(this.txtTime2Rate);
            this.grbShift2.Controls.Add(this.txtTime2Max);
            this.grbShift2.Controls.Add(this.txtTime2Min);
            this.grbShift2.Controls.Add(this.cbbTime2Unit);
            this.grbShift2.Controls.Add(this.cbbShift2Range);
            this.grbShift2.Controls.Add(this.cbbShift2Work);
            this.grbShift2.Location = new System.Drawing.Point(40, 239);
            this.grbShift2.Name = "grbShift2";
            this.grbShift2.Size = new System.Drawing.Size(527, 105);
            this.grbShift2.TabIndex = 8;
            this.grbShift2.TabStop = false;
            this.grbShift2.Text = "#ㅈㅔ 2 설정";
            // 
            // chkShift2AutoOut
            // 
            this.chkShift2AutoOut.AutoSize = true;
            this.chkShift2AutoOut.BackColor = System.Drawing.Color.Transparent;
            this.chkShift2AutoOut.Checked = false;
            this.chkShift2AutoOut.CheckedImg = null;
            this.chkShift2AutoOut.CheckText = "#구간내 퇴근 부재시 자동 처리";
            this.chkShift2AutoOut.Location = new System.Drawing.Point(251, 77);
            this.chkShift2AutoOut.Name = "chkShift2AutoOut";
            this.chkShift2AutoOut.NotCheckedImg = null;
            this.chkShift2AutoOut.Size = new System.Drawing.Size(193, 18);
            this.chkShift2AutoOut.TabIndex = 3;
            // 
            // lblSelecteRange2
            // 
            this.lblSelecteRange2.AutoSize = true;
            this.lblSelecteRange2.Location = new System.Drawing.Point(14, 77);
            this.lblSelecteRange2.Name = "lblSelecteRange2";
            this.lblSelecteRange2.Size = new System.Drawing.Size(63, 12);
            this.lblSelecteRange2.TabIndex = 2;
            this.lblSelecteRange2.Text = "#적용 구간";
            // 
            // lblTime2Min
            // 
            this.lblTime2Min.AutoSize = true;
            this.lblTime2Min.Location = new System.Drawing.Point(14, 50);
            this.lblTime2Min.Name = "lblTime2Min";
            this.lblTime2Min.Size = new System.Drawing.Size(63, 12);
            this.lblTime2Min.TabIndex = 2;
            this.lblTime2Min.Text = "#최소 시간";
            // 
            // lblPercent2
            // 
            this.lblPercent2.AutoSize = true;
            this.lblPercent2.Location = new System.Drawing.Point(492, 50);
            this.lblPercent2.Name = "lblPercent2";
            this.lblPercent2.Size = new System.Drawing.Size(21, 12);
            this.lblPercent2.TabIndex = 2;
            this.lblPercent2.Text = "#%";
            // 
            // lblTime2Rate
            // 
            this.lblTime2Rate.AutoSize = true;
            this.lblTime2Rate.Location = new System.Drawing.Point(370, 50);
            this.lblTime2Rate.Name = "lblTime2Rate";
            this.lblTime2Rate.Size = new System.Drawing.Size(63, 12);
            this.lblTime2Rate.TabIndex = 2;
            this.lblTime2Rate.Text = "#시간 할증";
            // 
            // lblTime2Max
            // 
            this.lblTime2Max.AutoSize = true;
            this.lblTime2Max.Location = new System.Drawing.Point(217, 50);
            this.lblTime2Max.Name = "lblTime2Max";
            this.lblTime2Max.Size = new System.Drawing.Size(63, 12);
            this.lblTime2Max.TabIndex = 2;
            this.lblTime2Max.Text = "#최대 시간";
            // 
            // lblTime2Unit
            // 
            this.lblTime2Unit.AutoSize = true;
            this.lblTime2Unit.Location = new System.Drawing.Point(266, 23);
            this.lblTime2Unit.Name = "lblTime2Unit";
            this.lblTime2Unit.Size = new System.Drawing.Size(91, 12);
            this.lblTime2Unit.TabIndex = 2;
            this.lblTime2Unit.Text = "#시간 산출 단위";
            // 
            // lblShift2Work
            // 
            this.lblShift2Work.AutoSize = true;
            this.lblShift2Work.Location = new System.Drawing.Point(14, 23);
            this.lblShift2Work.Name = "lblShift2Work";
            this.lblShift2Work.Size = new System.Drawing.Size(63, 12);
            this.lblShift2Work.TabIndex = 2;
            this.lblShift2Work.Text = "#근무 지정";
            // 
            // txtTime2Rate
            // 
            this.txtTime2Rate.Location = new System.Drawing.Point(442, 47);
            this.txtTime2Rate.Name = "txtTime2Rate";
            this.txtTime2Rate.Size = new System.Drawing.Size(44, 21);
            this.txtTime2Rate.TabIndex = 1;
            // 
            // txtTime2Max
            // 
            this.txtTime2Max.Location = new System.Drawing.Point(292, 47);
            this.txtTime2Max.Name = "txtTime2Max";
            this.txtTime2Max.Size = new System.Drawing.Size(44, 21);
            this.txtTime2Max.TabIndex = 1;
            // 
            // txtTime2Min
            // 
            this.txtTime2Min.Location = new System.Drawing.Point(96, 47);
            this.txtTime2Min.Name = "txtTime2Min";
            this.txtTime2Min.Size = new System.Drawing.Size(100, 21);
            this.txtTime2Min.TabIndex = 1;
            // 
            // cbbTime2Unit
            // 
            this.cbbTime2Unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbTime2Unit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbTime2Unit.FormattingEnabled = true;
            this.cbbTime2Unit.Location = new System.Drawing.Point(395, 20);
            this.cbbTime2Unit.Name = "cbbTime2Unit";
            this.cbbTime2Unit.Size = new System.Drawing.Size(121, 20);
            this.cbbTime2Unit.TabIndex = 0;
            // 
            // cbbShift2Range
            // 
            this.cbbShift2Range.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbShift2Range.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbShift2Range.FormattingEnabled = true;
            this.cbbShift2Range.Location = new System.Drawing.Point(96, 74);
            this.cbbShift2Range.Name = "cbbShift2Range";
            this.cbbShift2Range.Size = new System.Drawing.Size(121, 20);
            this.cbbShift2Range.TabIndex = 0;
            this.cbbShift2Range.SelectedIndexChanged += new System.EventHandler(this.cbbShift2Range_SelectedIndexChanged);
            // 
            // cbbShift2Work
            // 
            this.cbbShift2Work.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbShift2Work.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbShift2Work.FormattingEnabled = true;
            this.cbbShift2Work.Location = new System.Drawing.Point(96, 20);
            this.cbbShift2Work.Name = "cbbShift2Work";
            this.cbbShift2Work.Size = new System.Drawing.Size(121, 20);
            this.cbbShift2Work.TabIndex = 0;
            // 
            // grbShift3
            // 
            this.grbShift3.Controls.Add(this.chkShift3AutoOut);
            this.grbShift3.Controls.Add(this.lblSelecteRange3);
            this.grbShift3.Controls.Add(this.lblTime3Min);
            this.grbShift3.Controls.Add(this.lblPercent3);
            this.grbShift3.Controls.Add(this.lblTime3Rate);
            this.grbShift3.Controls.Add(this.lblTime3Max);
            this.grbShift3.Controls.Add(this.lblTime3Unit);
            this.grbShift3.Controls.Add(this.lblShift3Work);
            this.grbShift3.Controls.Add(this.txtTime3Rate);
            this.grbShift3.Controls.Add(this.txtTime3Max);
            this.grbShift3.Controls.Add(this.txtTime3Min);
            this.grbShift3.Controls.Add(this.cbbTime3Unit);
            this.grbShift3.Controls.Add(this.cbbShift3Range);
            this.grbShift3.Controls.Add(this.cbbShift3Work);
            this.grbShift3.Location = new System.Drawing.Point(41, 350);
            this.grbShift3.Name = "grbShift3";
            this.grbShift3.Size = new System.Drawing.Size(527, 105);
            this.grbShift3.TabIndex = 8;
            this.grbShift3.TabStop = false;
            this.grbShift3.Text = "#제 3 설정";
            // 
            // chkShift3AutoOut
            // 
            this.chkShift3AutoOut.AutoSize = true;
            this.chkShift3AutoOut.BackColor = System.Drawing.Color.Transparent;
            this.chkShift3AutoOut.Checked = false;
            this.chkShift3AutoOut.CheckedImg = null;
            this.chkShift3AutoOut.CheckText = "#구간내 퇴근 부재시 자동 처리";
            this.chkShift3AutoOut.Location = new System.Drawing.Point(251, 77);
            this.chkShift3AutoOut.Name = "chkShift3AutoOut";
            this.chkShift3AutoOut.NotCheckedImg = null;
            this.chkShift3AutoOut.Size = new System.Drawing.Size(193, 18);
            this.chkShift3AutoOut.TabIndex = 3;
            // 
            // lblSelecteRange3
            // 
            this.lblSelecteRange3.AutoSize = true;
            this.lblSelecteRange3.Location = new System.Drawing.Point(14, 77);
            this.lblSelecteRange3.Name = "lblSelecteRange3";
            this.lblSelecteRange3.Size = new System.Drawing.Size(63, 12);
            this.lblSelecteRange3.TabIndex = 2;
            this.lblSelecteRange3.Text = "#적용 구간";
            // 
            // lblTime3Min
            // 
            this.lblTime3Min.AutoSize = true;
            this.lblTime3Min.Location = new System.Drawing.Point(14, 50);
            this.lblTime3Min.Name = "lblTime3Min";
            this.lblTime3Min.Size = new System.Drawing.Size(63, 12);
            this.lblTime3Min.TabIndex = 2;
            this.lblTime3Min.Text = "#최소 시간";
            // 
            // lblPercent3
            // 
            this.lblPercent3.AutoSize = true;
            this.lblPercent3.Location = new System.Drawing.Point(492, 50);
            this.lblPercent3.Name = "lblPercent3";
            this.lblPercent3.Size = new System.Drawing.Size(21, 12);
            this.lblPercent3.TabIndex = 2;
            this.lblPercent3.Text = "#%";
            // 
            // lblTime3Rate
            // 
            this.lblTime3Rate.AutoSize = true;
            this.lblTime3Rate.Location = new System.Drawing.Point(370, 50);
            this.lblTime3Rate.Name = "lblTime3Rate";
            this.lblTime3Rate.Size = new System.Drawing.Size(63, 12);
            this.lblTime3Rate.TabIndex = 2;
            this.lblTime3Rate.Text = "#시간 할증";
            // 
            // lblTime3Max
            // 
            this.lblTime3Max.AutoSize = true;
            this.lblTime3Max.Location = new System.Drawing.Point(217, 50);
            this.lblTime3Max.Name = "lblTime3Max";
            this.lblTime3Max.Size = new System.Drawing.Size(63, 12);
            this.lblTime3Max.TabIndex = 2;
            this.lblTime3Max.Text = "#최대 시간";
            // 
            // lblTime3Unit
            // 
            this.lblTime3Unit.AutoSize = true;
            this.lblTime3Unit.Location = new System.Drawing.Point(266, 23);
            this.lblTime3Unit.Name = "lblTime3Unit";
            this.lblTime3Unit.Size = new System.Drawing.Size(91, 12);
            this.lblTime3Unit.TabIndex = 2;
            this.lblTime3Unit.Text = "#시간 산출 단위";
            // 
            // lblShift3Work
            // 
            this.lblShift3Work.AutoSize = true;
            this.lblShift3Work.Location = new System.Drawing.Point(14, 23);
            this.lblShift3Work.Name = "lblShift3Work";
            this.lblShift3Work.Size = new System.Drawing.Size(63, 12);
            this.lblShift3Work.TabIndex = 2;
            this.lblShift3Work.Text = "#근무 지정";
            // 
            // txtTime3Rate
            // 
            this.txtTime3Rate.Location = new System.Drawing.Point(442, 47);
            this.txtTime3Rate.Name = "txtTime3Rate";
            this.txtTime3Rate.Size = new System.Drawing.Size(44, 21);
            this.txtTime3Rate.TabIndex = 1;
            // 
            // txtTime3Max
            // 
            this.txtTime3Max.Location = new System.Drawing.Point(292, 47);
            this.txtTime3Max.Name = "txtTime3Max";
            this.txtTime3Max.Size = new System.Drawing.Size(44, 21);
            this.txtTime3Max.TabIndex = 1;
            // 
            // txtTime3Min
            // 
            this.txtTime3Min.Location = new System.Drawing.Point(96, 47);
            this.txtTime3Min.Name = "txtTime3Min";
            this.txtTime3Min.Size = new System.Drawing.Size(100, 21);
            this.txtTime3Min.TabIndex = 1;
            // 
            // cbbTime3Unit
            // 
            this.cbbTime3Unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbTime3Unit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbTime3Unit.FormattingEnabled = true;
            this.cbbTime3Unit.Location = new System.Drawing.Point(395, 20);
            this.cbbTime3Unit.Name = "cbbTime3Unit";
            this.cbbTime3Unit.Size = new System.Drawing.Size(121, 20);
            this.cbbTime3Unit.TabIndex = 0;
            // 
            // cbbShift3Range
            // 
            this.cbbShift3Range.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbShift3Range.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbShift3Range.FormattingEnabled = true;
            this.cbbShift3Range.Location = new System.Drawing.Point(96, 74);
            this.cbbShift3Range.Name = "cbbShift3Range";
            this.cbbShift3Range.Size = new System.Drawing.Size(121, 20);
            this.cbbShift3Range.TabIndex = 0;
            this.cbbShift3Range.SelectedIndexChanged += new System.EventHandler(this.cbbShift3Range_SelectedIndexChanged);
            // 
            // cbbShift3Work
            // 
            this.cbbShift3Work.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbShift3Work.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbShift3Work.FormattingEnabled = true;
            this.cbbShift3Work.Location = new System.Drawing.Point(96, 20);
            this.cbbShift3Work.Name = "cbbShift3Work";
            this.cbbShift3Work.Size = new System.Drawing.Size(121, 20);
            this.cbbShift3Work.TabIndex = 0;
            // 
            // grbShift4
            // 
            this.grbShift4.Controls.Add(this.chkShift4AutoOut);
            this.grbShift4.Controls.Add(this.lblSelecteRange4);
            this.grbShift4.Controls.Add(this.lblTime4Min);
            this.grbShift4.Controls.Add(this.lblPercent4);
            this.grbShift4.Controls.Add(this.lblTime4Rate);
            this.grbShift4.Controls.Add(this.lblTime4Max);
            this.grbShift4.Controls.Add(this.lblTime4Unit);
            this.grbShift4.Controls.Add(this.lblShift4Work);
            this.grbShift4.Controls.Add(this.txtTime4Rate);
            this.grbShift4.Controls.Add(this.txtTime4Max);
            this.grbShift4.Controls.Add(this.txtTime4Min);
            this.grbShift4.Controls.Add(this.cbbTime4Unit);
            this.grbShift4.Controls.Add(this.cbbShift4Range);
            this.grbShift4.Controls.Add(this.cbbShift4Work);
            this.grbShift4.Location = new System.Drawing.Point(40, 461);
            this.grbShift4.Name = "grbShift4";
            this.grbShift4.Size = new System.Drawing.Size(527, 105);
            this.grbShift4.TabIndex = 8;
            this.grbShift4.TabStop = false;
            this.grbShift4.Text = "#제 4 설정";
            // 
            // chkShift4AutoOut
            // 
            this.chkShift4AutoOut.AutoSize = true;
            this.chkShift4AutoOut.BackColor = System.Drawing.Color.Transparent;
            this.chkShift4AutoOut.Checked = false;
            this.chkShift4AutoOut.CheckedImg = null;
            this.chkShift4AutoOut.CheckText = "#구간내 퇴근 부재시 자동 처리";
            this.chkShift4AutoOut.Location = new System.Drawing.Point(251, 77);
            this.chkShift4AutoOut.Name = "chkShift4AutoOut";
            this.chkShift4AutoOut.NotCheckedImg = null;
            this.chkShift4AutoOut.Size = new System.Drawing.Size(193, 18);
            this.chkShift4AutoOut.TabIndex = 3;
            // 
            // lblSelecteRange4
            // 
            this.lblSelecteRange4.AutoSize = true;
            this.lblSelecteRange4.Location = new System.Drawing.Point(14, 77);
            this.lblSelecteRange4.Name = "lblSelecteRange4";
            this.lblSelecteRange4.Size = new System.Drawing.Size(63, 12);
            this.lblSelecteRange4.TabIndex = 2;
            this.lblSelecteRange4.Text = "#적용 구간";
            // 
            // lblTime4Min
            // 
            this.lblTime4Min.AutoSize = true;
            this.lblTime4Min.Location = new System.Drawing.Point(14, 50);
            this.lblTime4Min.Name = "lblTime4Min";
            this.lblTime4Min.Size = new System.Drawing.Size(63, 12);
            this.lblTime4Min.TabIndex = 2;
            this.lblTime4Min.Text = "#최소 시간";
            // 
            // lblPercent4
            // 
            this.lblPercent4.AutoSize = true;
            this.lblPercent4.Location = new System.Drawing.Point(492, 50);
            this.lblPercent4.Name = "lblPercent4";
            this.lblPercent4.Size = new System.Drawing.Size(21, 12);
            this.lblPercent4.TabIndex = 2;
            this.lblPercent4.Text = "#%";
            // 
            // lblTime4Rate
            // 
            this.lblTime4Rate.AutoSize = true;
            this.lblTime4Rate.Location = new System.Drawing.Point(370, 50);
            this.lblTime4Rate.Name = "lblTime4Rate";
            this.lblTime4Rate.Size = new System.Drawing.Size(63, 12);
            this.lblTime4Rate.TabIndex = 2;
            this.lblTime4Rate.Text = "#시간 할증";
            // 
            // lblTime4Max
            // 
            this.lblTime4Max.AutoSize = true;
            this.lblTime4Max.Location = new System.Drawing.Point(217, 50);
            this.lblTime4Max.Name = "lblTime4Max";
            this.lblTime4Max.Size = new System.Drawing.Size(63, 12);
            this.lblTime4Max.TabIndex = 2;
            this.lblTime4Max.Text = "#최대 시간";
            // 
            // lblTime4Unit
            // 
            this.lblTime4Unit.AutoSize = true;
            this.lblTime4Unit.Location = new System.Drawing.Point(266, 23);
            this.lblTime4Unit.Name = "lblTime4Unit";
            this.lblTime4Unit.Size = new System.Drawing.Size(91, 12);
            this.lblTime4Unit.TabIndex = 2;
            this.lblTime4Unit.Text = "#시간 산출 단위";
            // 
            // lblShift4Work
            // 
            this.lblShift4Work.AutoSize = true;
            this.lblShift4Work.Location = new System.Drawing.Point(14, 23);
            this.lblShift4Work.Name = "lblShift4Work";
            this.lblShift4Work.Size = new System.Drawing.Size(63, 12);
            this.lblShift4Work.TabIndex = 2;
            this.lblShift4Work.Text = "#근무 지정";
            // 
            // txtTime4Rate
            // 
            this.txtTime4Rate.Location = new System.Drawing.Point(442, 47);
            this.txtTime4Rate.Name = "txtTime4Rate";
            this.txtTime4Rate.Size = new System.Drawing.Size(44, 21);
            this.txtTime4Rate.TabIndex = 1;
            // 
            // txtTime4Max
            // 
            this.txtTime4Max.Location = new System.Drawing.Point(292, 47);
            this.txtTime4Max.Name = "txtTime4Max";
            this.txtTime4Max.Size = new System.Drawing.Size(44, 21);
            this.txtTime4Max.TabIndex = 1;
            // 
            // txtTime4Min
            // 
            this.txtTime4Min.Location = new System.Drawing.Point(96, 47);
            this.txtTime4Min.Name = "txtTime4Min";
            this.txtTime4Min.Size = new System.Drawing.Size(100, 21);
            this.txtTime4Min.TabIndex = 1;
            // 
            // cbbTime4Unit
            // 
            this.cbbTime4Unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbTime4Unit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbTime4Unit.FormattingEnabled = true;
            this.cbbTime4Unit.Location = new System.Drawing.Point(395, 20);
            this.cbbTime4Unit.Name = "cbbTime4Unit";
            this.cbbTime4Unit.Size = new System.Drawing.Size(121, 20);
            this.cbbTime4Unit.TabIndex = 0;
            // 
            // cbbShift4Range
            // 
            this.cbbShift4Range.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbShift4Range.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbShift4Range.FormattingEnabled = true;
            this.cbbShift4Range.Location = new System.Drawing.Point(96, 74);
            this.cbbShift4Range.Name = "cbbShift4Range";
            this.cbbShift4Range.Size = new System.Drawing.Size(121, 20);
            this.cbbShift4Range.TabIndex = 0;
            this.cbbShift4Range.SelectedIndexChanged += new System.EventHandler(this.cbbShift4Range_SelectedIndexChanged);
            // 
            // cbbShift4Work
            // 
            this.cbbShift4Work.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbShift4Work.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbShift4Work.FormattingEnabled = true;
            this.cbbShift4Work.Location = new System.Drawing.Point(96, 20);
            this.cbbShift4Work.Name = "cbbShift4Work";
            this.cbbShift4Work.Size = new System.Drawing.Size(121, 20);
            this.cbbShift4Work.TabIndex = 0;
            // 
            // grbShift5
            // 
            this.grbShift5.Controls.Add(this.chkShift5AutoOut);
            this.grbShift5.Controls.Add(this.lblSelecteRange5);
            this.grbShift5.Controls.Add(this.lblTime5Min);
            this.grbShift5.Controls.Add(this.lblPercent5);
            this.grbShift5.Controls.Add(this.lblTime5Rate);
            this.grbShift5.Controls.Add(this.lblTime5Max);
            this.grbShift5.Controls.Add(this.lblTime5Unit);
            this.grbShift5.Controls.Add(this.lblShift5Work);
            this.grbShift5.Controls.Add(this.txtTime5Rate);
            this.grbShift5.Controls.Add(this.txtTime5Max);
            this.grbShift5.Controls.Add(this.txtTime5Min);
            this.grbShift5.Controls.Add(this.cbbTime5Unit);
            this.grbShift5.Controls.Add(this.cbbShift5Range);
            this.grbShift5.Controls.Add(this.cbbShift5Work);
            this.grbShift5.Location = new System.Drawing.Point(40, 572);
            this.grbShift5.Name = "grbShift5";
            this.grbShift5.Size = new System.Drawing.Size(527, 105);
            this.grbShift5.TabIndex = 8;
            this.grbShift5.TabStop = false;
            this.grbShift5.Text = "#제 5 설정";
            // 
            // chkShift5AutoOut
            // 
            this.chkShift5AutoOut.AutoSize = true;
            this.chkShift5AutoOut.BackColor = System.Drawing.Color.Transparent;
            this.chkShift5AutoOut.Checked = false;
            this.chkShift5AutoOut.CheckedImg = null;
            this.chkShift5AutoOut.CheckText = "#구간내 퇴근 부재시 자동 처리";
            this.chkShift5AutoOut.Location = new System.Drawing.Point(251, 77);
            this.chkShift5AutoOut.Name = "chkShift5AutoOut";
            this.chkShift5AutoOut.NotCheckedImg = null;
            this.chkShift5AutoOut.Size = new System.Drawing.Size(193, 18);
            this.chkShift5AutoOut.TabIndex = 3;
            // 
            // lblSelecteRange5
            // 
            this.lblSelecteRange5.AutoSize = true;
            this.lblSelecteRange5.Location = new System.Drawing.Point(14, 77);
            this.lblSelecteRange5.Name = "lblSelecteRange5";
            this.lblSelecteRange5.Size = new System.Drawing.Size(63, 12);
            this.lblSelecteRange5.TabIndex = 2;
            this.lblSelecteRange5.Text = "#적용 구간";
            // 
            // lblTime5Min
            // 
            this.lblTime5Min.AutoSize = true;
            this.lblTime5Min.Location = new System.Drawing.Point(14, 50);
            this.lblTime5Min.Name = "lblTime5Min";
            this.lblTime5Min.Size = new System.Drawing.Size(63, 12);
            this.lblTime5Min.TabIndex = 2;
            this.lblTime5Min.Text = "#최소 시간";
            // 
            // lblPercent5
            // 
            this.lblPercent5.AutoSize = true;
            this.lblPercent5.Location = new System.Drawing.Point(492, 50);
            this.lblPercent5.Name = "lblPercent5";
            this.lblPercent5.Size = new System.Drawing.Size(21, 12);
            this.lblPercent5.TabIndex = 2;
            this.lblPercent5.Text = "#%";
            // 
            // lblTime5Rate
            // 
            this.lblTime5Rate.AutoSize = true;
            this.lblTime5Rate.Location = new System.Drawing.Point(370, 50);
            this.lblTime5Rate.Name = "lblTime5Rate";
            this.lblTime5Rate.Size = new System.Drawing.Size(63, 12);
            this.lblTime5Rate.TabIndex = 2;
            this.lblTime5Rate.Text = "#시간 할증";
            // 
            // lblTime5Max
            // 
            this.lblTime5Max.AutoSize = true;
            this.lblTime5Max.Location = new System.Drawing.Point(217, 50);
            this.lblTime5Max.Name = "lblTime5Max";
            this.lblTime5Max.Size = new System.Drawing.Size(63, 12);
            this.lblTime5Max.TabIndex = 2;
            this.lblTime5Max.Text = "#최대 시간";
            // 
            // lblTime5Unit
            // 
            this.lblTime5Unit.AutoSize = true;
            this.lblTime5Unit.Location = new System.Drawing.Point(266, 23);
            this.lblTime5Unit.Name = "lblTime5Unit";
            this.lblTime5Unit.Size = new System.Drawing.Size(91, 12);
            this.lblTime5Unit.TabIndex = 2;
            this.lblTime5Unit.Text = "#시간 산출 단위";
            // 
            // lblShift5Work
            // 
            this.lblShift5Work.AutoSize = true;
            this.lblShift5Work.Location = new System.Drawing.Point(14, 23);
            this.lblShift5Work.Name = "lblShift5Work";
            this.lblShift5Work.Size = new System.Drawing.Size(63, 12);
            this.lblShift5Work.TabIndex = 2;
            this.lblShift5Work.Text = "#근무 지정";
            // 
            // txtTime5Rate
            // 
            this.txtTime5Rate.Location = new System.Drawing.Point(442, 47);
            this.txtTime5Rate.Name = "txtTime5Rate";
            this.txtTime5Rate.Size = new System.Drawing.Size(44, 21);
            this.txtTime5Rate.TabIndex = 1;
            // 
            // txtTime5Max
            // 
            this.txtTime5Max.Location = new System.Drawing.Point(292, 47);
            this.txtTime5Max.Name = "txtTime5Max";
            this.txtTime5Max.Size = new System.Drawing.Size(44, 21);
            this.txtTime5Max.TabIndex = 1;
            // 
            // txtTime5Min
            // 
            this.txtTime5Min.Location = new System.Drawing.Point(96, 47);
            this.txtTime5Min.Name = "txtTime5Min";
            this.txtTime5Min.Size = new System.Drawing.Size(100, 21);
            this.txtTime5Min.TabIndex = 1;
            // 
            // cbbTime5Unit
            // 
            this.cbbTime5Unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbTime5Unit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbTime5Unit.FormattingEnabled = true;
            this.cbbTime5Unit.Location = new System.Drawing.Point(395, 20);
            this.cbbTime5Unit.Name = "cbbTime5Unit";
            this.cbbTime5Unit.Size = new System.Drawing.Size(121, 20);
            this.cbbTime5Unit.TabIndex = 0;
            // 
            // cbbShift5Range
            // 
            this.cbbShift5Range.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbShift5Range.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbShift5Range.FormattingEnabled = true;
            this.cbbShift5Range.Location = new System.Drawing.Point(96, 74);
            this.cbbShift5Range.Name = "cbbShift5Range";
            this.cbbShift5Range.Size = new System.Drawing.Size(121, 20);
            this.cbbShift5Range.TabIndex = 0;
            this.cbbShift5Range.SelectedIndexChanged += new System.EventHandler(this.cbbShift5Range_SelectedIndexChanged);
            // 
            // cbbShift5Work
            // 
            this.cbbShift5Work.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbShift5Work.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbShift5Work.FormattingEnabled = true;
            this.cbbShift5Work.Location = new System.Drawing.Point(96, 20);
            this.cbbShift5Work.Name = "cbbShift5Work";
            this.cbbShift5Work.Size = new System.Drawing.Size(121, 20);
            this.cbbShift5Work.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_gry;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_gry_click;
            this.btnCancel.ButtonEnter = null;
            this.btnCancel.ButtonLeave = null;
            this.btnCancel.ButtonText = "#닫기";
            this.btnCancel.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.ButtonTextColor = System.Drawing.Color.White;
            this.btnCancel.ButtonTextSize = 9;
            this.btnCancel.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_gry;
            this.btnCancel.Location = new System.Drawing.Point(471, 685);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 27);
            this.btnCancel.TabIndex = 36;
            this.btnCancel.TabStop = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSet
            // 
            this.btnSet.BackColor = System.Drawing.Color.Transparent;
            this.btnSet.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_blue;
            this.btnSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSet.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_blue_click;
            this.btnSet.ButtonEnter = null;
            this.btnSet.ButtonLeave = null;
            this.btnSet.ButtonText = "#설정";
            this.btnSet.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSet.ButtonTextColor = System.Drawing.Color.White;
            this.btnSet.ButtonTextSize = 9;
            this.btnSet.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_blue;
            this.btnSet.Location = new System.Drawing.Point(365, 685);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(100, 27);
            this.btnSet.TabIndex = 35;
            this.btnSet.TabStop = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // SetDetailWorkShiftFm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BasicStyleMessage = "[근무시간 등록]-[근무 시간 설정]에서 설정한 제1설정~제5설정 근무 시간을 상세 설정합니다. 시간 산출 단위, 최소/최대 시간 등을 설정합니다.";
            this.BasicStyleTopSize = new System.Drawing.Size(527, 65);
            this.ClientSize = new System.Drawing.Size(607, 740);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.grbShift5);
            this.Controls.Add(this.grbShift4);
            this.Controls.Add(this.grbShift3);
            this.Controls.Add(this.grbShift2);
            this.Controls.Add(this.grbShift1);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "SetDetailWorkShiftFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SetDetailWorkShiftFm";
            this.Load += new System.EventHandler(this.SetDetailWorkShiftFm_Load);
            this.Controls.SetChildIndex(this.grbShift1, 0);
            this.Controls.SetChildIndex(this.grbShift2, 0);
            this.Controls.SetChildIndex(this.grbShift3, 0);
            this.Controls.SetChildIndex(this.grbShift4, 0);
            this.Controls.SetChildIndex(this.grbShift5, 0);
            this.Controls.SetChildIndex(this.btnSet, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.grbShift1.ResumeLayout(false);
            this.grbShift1.PerformLayout();
            this.grbShift2.ResumeLayout(false);
            this.grbShift2.PerformLayout();
            this.grbShift3.ResumeLayout(false);
            this.grbShift3.PerformLayout();
            this.grbShift4.ResumeLayout(false);
            this.grbShift4.PerformLayout();
            this.grbShift5.ResumeLayout(false);
            this.grbShift5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSet)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion == Windows ComponentDesigner ================
    }
}
