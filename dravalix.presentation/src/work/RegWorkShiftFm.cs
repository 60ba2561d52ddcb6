/*
 * Edits work-shift records, each keyed by a short code. The code list comes from the
 * SystemConfig.WorkShiftInfo cache. Choosing a row makes RefreshData read that record from the
 * server into the sd field and push it into the controls, where the Work and Type combo handlers
 * enable or blank each of the five slots' time boxes. Register and modify run CheckValidation,
 * then GetShiftData to parse the controls back into sd, then write it through
 * SocketManager.UDBClient. Delete groups a reference update with the row delete. The two detail
 * dialogs take and return sd, and each successful write also updates the list, the audit log, the
 * cache and other clients.
 */
#region USING.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using dravalix.common;
using dravalix.common.work;
using dravalix.datamodel;
using dravalix.controls;
using dravalix.socket;
using dravalix.socket.client;
#endregion

namespace dravalix.presentation.view.work
{
    /// <summary>
    /// Derives from BasicStyle3Fm and overrides its InitControlText and InitFont, each calling the
    /// base version first. The editing state lives in sd and the controls. The list and the cache
    /// are kept in step by the three write handlers, not by reloading them from the server.
    /// </summary>
    public class RegWorkShiftFm : BasicStyle3Fm
    {
        #region DESIGNER CONTROLS.
        /// <summary>
        /// Dispose releases it only when it is not null, and InitializeComponent in this class does
        /// not assign it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Has two columns: SubItems[0] holds the code and SubItems[1] the name. GetItemIndex
        /// matches on the code column, modify rewrites the name column and the selection handler
        /// reloads by the code column, so that column order must be kept.
        /// </summary>
        private System.Windows.Forms.ListView lsvData;
        private System.Windows.Forms.GroupBox grbInputInfo;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtName;
        /// <summary>
        /// Register, modify and delete all act on this box's text and not on the selected list row,
        /// so a typed code that differs from the selection decides which record is touched.
        /// </summary>
        private TextBoxEx txtCode;
        private System.Windows.Forms.GroupBox grbSetinOut;
        /// <summary>
        /// Its SelectedIndex is stored as InOutMode and assigned back from it on load, so the item
        /// order built in InitControlText is the stored meaning.
        /// </summary>
        private System.Windows.Forms.ComboBox cbbInoutMode;
        private System.Windows.Forms.Label lblTimeSample;
        private CheckBoxEx chkIgnoreAbsent;
        /// <summary>
        /// GetShiftData and both detail buttons save its state into sd.MultiRange as 1 or 0.
        /// </summary>
        private CheckBoxEx chkMultiRange;
        /// <summary>
        /// Each cut-off checkbox gates its own text box. When it is unchecked, the stored time is
        /// -1 and the text is not read.
        /// </summary>
        private CheckBoxEx chkLackTime;
        private CheckBoxEx chkLateTime;
        /// <summary>
        /// Enabled only while chkLackTime is checked. GetShiftData parses it in day-offset form and
        /// checks it against the processing window.
        /// </summary>
        private System.Windows.Forms.TextBox txtLackTime;
        private System.Windows.Forms.TextBox txtLateTime;
        /// <summary>
        /// txtRangeTm1 is the start and txtRangeTm2 the end of the processing window, parsed in
        /// signed day-offset form into RangeTime1 and RangeTime2. The end must come strictly after
        /// the start, and both cut-offs and every type-1 slot time must fall inside it.
        /// </summary>
        private System.Windows.Forms.TextBox txtRangeTm2;
        private System.Windows.Forms.TextBox txtRangeTm1;
        private System.Windows.Forms.Label lblRangeTime;
        private System.Windows.Forms.Label lblInoutMode;
        private System.Windows.Forms.GroupBox grbSetWorkTime;
        private System.Windows.Forms.Label lblTime2;
        private System.Windows.Forms.Label lblTime1;
        private System.Windows.Forms.Label lblShiftType;
        private System.Windows.Forms.Label lblShiftWork;
        /// <summary>
        /// Slots 1 to 5 each have a Work combo, a Type combo and two time boxes, and slot n reads
        /// and writes sd.SFn. Every slot handler and parse block repeats the same logic with its
        /// own controls, so a change to one slot must be made to all five.
        /// </summary>
        private System.Windows.Forms.ComboBox cbbShift5_Type;
        private System.Windows.Forms.ComboBox cbbShift5_Work;
        private System.Windows.Forms.ComboBox cbbShift4_Type;
        private System.Windows.Forms.ComboBox cbbShift4_Work;
        private System.Windows.Forms.ComboBox cbbShift3_Type;
        private System.Windows.Forms.ComboBox cbbShift3_Work;
        private System.Windows.Forms.TextBox txtShift5_Tm2;
        private System.Windows.Forms.TextBox txtShift5_Tm1;
        private System.Windows.Forms.TextBox txtShift4_Tm2;
        private System.Windows.Forms.TextBox txtShift4_Tm1;
        private System.Windows.Forms.TextBox txtShift3_Tm2;
        private System.Windows.Forms.TextBox txtShift3_Tm1;
        private System.Windows.Forms.TextBox txtShift2_Tm2;
        private System.Windows.Forms.TextBox txtShift1_Tm2;
        private System.Windows.Forms.TextBox txtShift2_Tm1;
        private System.Windows.Forms.TextBox txtShift1_Tm1;
        private System.Windows.Forms.ComboBox cbbShift2_Type;
        private System.Windows.Forms.ComboBox cbbShift2_Work;
        private System.Windows.Forms.ComboBox cbbShift1_Type;
        private System.Windows.Forms.ComboBox cbbShift1_Work;
        private System.Windows.Forms.Label lblFromTo3;
        private System.Windows.Forms.Label lblSet5;
        private System.Windows.Forms.Label lblSet4;
        private System.Windows.Forms.Label lblSet3;
        private System.Windows.Forms.Label lblSet2;
        private System.Windows.Forms.Label lblSet1;
        /// <summary>
        /// InitControlText replaces both header texts with the same captions it gives lblCode and
        /// lblName.
        /// </summary>
        private System.Windows.Forms.ColumnHeader col_code;
        private System.Windows.Forms.ColumnHeader col_name;
        private System.Windows.Forms.Label lblFromTo1;
        private System.Windows.Forms.Label lblFromTo6;
        private System.Windows.Forms.Label lblFromTo5;
        private System.Windows.Forms.Label lblFromTo4;
        private System.Windows.Forms.Label lblFromTo2;
        /// <summary>
        /// The four bottom buttons run delete, close, modify and register. The two detail buttons
        /// open dialogs that take and return sd.
        /// </summary>
        private ColorButton btnDelete;
        private ColorButton btnClose;
        private ColorButton btnModify;
        private ColorButton btnRegist;
        private ColorButton btnDetailInout;
        private ColorButton btnDetailWorkShift;
        #endregion

        #region ATTRIBUTES.
        /// <summary>
        /// Used only to write an error line when a server write fails. In those cases the user sees
        /// no message from this form.
        /// </summary>
        private LogManager log         = new LogManager (LogType.Manager);
        /// <summary>
        /// Holds the record being edited. RefreshData resets or replaces it, GetShiftData fills it
        /// from the controls before a write, and the detail dialogs replace it with their result.
        /// Fields that have no control on this form exist only inside sd between these steps.
        /// </summary>
        private ShiftData sd           = new ShiftData();
        /// <summary>
        /// Converts minute counts to text and back, in a plain HH:MM form and a signed day-offset
        /// form. The parsing calls report bad input with a value below zero, which is what every
        /// check in this form tests.
        /// </summary>
        private WorkUtil wUtil         = new WorkUtil();
        #endregion

        #region CONSTRUCTION & RE-FORMATTING.
        /// <summary>
        /// Builds the controls and the code list only. The record fields and combo selections are
        /// filled on Load, after InitControlText has given the combos their items.
        /// </summary>
        public RegWorkShiftFm()
        {
            // Must run first, because lsvData and every other control used below are created in
            // it.
            InitializeComponent();

            // The list comes from the shared SystemConfig cache, not the server. Register, modify
            // and delete keep that cache and this list in step.
            foreach(CodeName name in SystemConfig.WorkShiftInfo.GetCodeNames())
            {
                // The fixed code "**" is never listed, so it cannot be selected for editing here.
                if (name.Code == "**") continue;
                // The code becomes the item text and so SubItems[0], and the name added next
                // becomes SubItems[1]. Because lsvData sorts ascending by item text, rows appear
                // in code order whatever order the cache returns them in.
                ListViewItem item = new ListViewItem(name.Code);
                item.SubItems.Add(name.Name);
                lsvData.Items.Add(item);
            }
        }
        /// <summary>
        /// Handles the form's Load event. The empty-code path in RefreshData never contacts the
        /// server, so this call cannot take the not-found branch.
        /// </summary>
        private void RegWorkShiftFm_Load(object sender, EventArgs e)
        {
            // Starts on blank defaults, so the form opens ready for a new entry.
            RefreshData("");
        }
        #endregion

        #region PRIVATE METHODS.
        /// <summary>
        /// 레이블 텍스트 수정
        /// </summary>
        public override void InitControlText()
        {
            // Runs before this form sets its own captions and combo lists.
            base.InitControlText();
            
            // Sets the window caption and the banner message held by the base style; both
            // overwrite the texts given in InitializeComponent.
            this.Text = MultiLanguage.GetText( MultiLanUnique.msg13557 ); //근태 관리 기준 설정
            this.BasicStyleMessage = MultiLanguage.GetText( MultiLanUnique.msg13671 ); //"근태 관리 기준을 설정합니다. 기본 근무 시간 및 근태 처리 기준의 기본사항을 등록합니다.";

            // Each list is cleared first so a repeated call does not append duplicates. The index
            // of each item is what InOutMode stores.
            this.cbbInoutMode.Items.Clear();
            // Index 0 is the first entry, and RefreshData selects it for a new entry. Index 1 is
            // the second. No other items exist, so the saved InOutMode is the index of one of
            // these two entries.
            this.cbbInoutMode.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10301 )); // "전체공용"
            this.cbbInoutMode.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10302 )); // "개별입력" 

            #region 근무 설정
            // The item order is the stored Work value, because SelectedIndex is saved and reloaded
            // as an int. Index 0 is the no-work entry that the Work handlers lock. Reordering
            // these items changes the meaning of stored records.
            this.cbbShift1_Work.Items.Clear();
            // Seven items give indexes 0 to 6. RefreshData assigns the stored Work straight to
            // SelectedIndex, so a stored value outside that range makes the ComboBox throw
            // ArgumentOutOfRangeException.
            this.cbbShift1_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10101 )); // "근무없음
            this.cbbShift1_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10106 )); // "일근"
            this.cbbShift1_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10111 )); // 1교대
            this.cbbShift1_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10116 ));  // 2교대
            this.cbbShift1_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10121 )); // 3교대
            this.cbbShift1_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10126 ));  // 4교대
            this.cbbShift1_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10131 )); // 연속근무
            // Slot 2 repeats the slot 1 list exactly. The five lists must stay identical, because
            // each slot stores its Work as an index with the same meaning.
            this.cbbShift2_Work.Items.Clear();
            this.cbbShift2_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10101 )); // "근무없음
            this.cbbShift2_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10106 )); // "일근"
            this.cbbShift2_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10111 )); // 1교대
            this.cbbShift2_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10116 ));  // 2교대
            this.cbbShift2_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10121 )); // 3교대
            this.cbbShift2_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10126 ));  // 4교대
            this.cbbShift2_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10131 )); // 연속근무
            this.cbbShift3_Work.Items.Clear();
            this.cbbShift3_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10101 )); // "근무없음
            this.cbbShift3_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10106 )); // "일근"
            this.cbbShift3_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10111 )); // 1교대
            this.cbbShift3_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10116 ));  // 2교대
            this.cbbShift3_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10121 )); // 3교대
            this.cbbShift3_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10126 ));  // 4교대
            this.cbbShift3_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10131 )); // 연속근무
            this.cbbShift4_Work.Items.Clear();
            this.cbbShift4_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10101 )); // "근무없음
            this.cbbShift4_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10106 )); // "일근"
            this.cbbShift4_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10111 )); // 1교대
            this.cbbShift4_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10116 ));  // 2교대
            this.cbbShift4_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10121 )); // 3교대
            this.cbbShift4_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10126 ));  // 4교대
            this.cbbShift4_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10131 )); // 연속근무
            this.cbbShift5_Work.Items.Clear();
            this.cbbShift5_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10101 )); // "근무없음
            this.cbbShift5_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10106 )); // "일근"
            this.cbbShift5_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10111 )); // 1교대
            this.cbbShift5_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10116 ));  // 2교대
            this.cbbShift5_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10121 )); // 3교대
            this.cbbShift5_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10126 ));  // 4교대
            this.cbbShift5_Work.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10131 )); // 연속근무
            #endregion

            #region 시간 지정
            // The item order is the stored Type value. Index 1 selects day-offset parsing, and
            // indexes 0 and 2 disable the time boxes. The same order must hold in all five combos.
            this.cbbShift1_Type.Items.Clear();
            // Four items give indexes 0 to 3. Index 3 opens the time boxes like index 1, but
            // GetShiftData reads it back with the plain HH:MM parser and checks neither order nor
            // window.
            this.cbbShift1_Type.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10091 )); // "업무범위 이내 시간대"
            this.cbbShift1_Type.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10092 )); // "전날, 해당일, 다음날 포함 시간대"
            this.cbbShift1_Type.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10093 )); // "근무일 전체"
            this.cbbShift1_Type.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10094 )); // "근무 시간 지정"
            // Slots 2 to 5 receive the same four items in the same order as slot 1.
            this.cbbShift2_Type.Items.Clear();
            this.cbbShift2_Type.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10091 )); // "업무범위 이내 시간대"
            this.cbbShift2_Type.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10092 )); // "전날, 해당일, 다음날 포함 시간대"
            this.cbbShift2_Type.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10093 )); // "근무일 전체"
            this.cbbShift2_Type.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10094 )); // "근무 시간 지정"
            this.cbbShift3_Type.Items.Clear();
            this.cbbShift3_Type.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10091 )); // "업무범위 이내 시간대"
            this.cbbShift3_Type.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10092 )); // "전날, 해당일, 다음날 포함 시간대"
            this.cbbShift3_Type.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10093 )); // "근무일 전체"
            this.cbbShift3_Type.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10094 )); // "근무 시간 지정"
            this.cbbShift4_Type.Items.Clear();
            this.cbbShift4_Type.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10091 )); // "업무범위 이내 시간대"
            this.cbbShift4_Type.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10092 )); // "전날, 해당일, 다음날 포함 시간대"
            this.cbbShift4_Type.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10093 )); // "근무일 전체"
            this.cbbShift4_Type.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10094 )); // "근무 시간 지정"
            this.cbbShift5_Type.Items.Clear();
            this.cbbShift5_Type.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10091 )); // "업무범위 이내 시간대"
            this.cbbShift5_Type.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10092 )); // "전날, 해당일, 다음날 포함 시간대"
            this.cbbShift5_Type.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10093 )); // "근무일 전체"
            this.cbbShift5_Type.Items.Add(MultiLanguage.GetText( MultiLanUnique.msg10094 )); // "근무 시간 지정"
            #endregion

            // lblCode and lblName share their captions with the two list column headers set at the
            // end of this method.
            this.lblCode.Text = MultiLanguage.GetText( MultiLanUnique.msg1325 ); //"코드"
            this.lblName.Text = MultiLanguage.GetText( MultiLanUnique.msg1330 ); //"이름"

            // Captions for the four bottom buttons. The two detail buttons follow with their own
            // texts.
            this.btnRegist.Text = MultiLanguage.GetText( MultiLanUnique.msg125 ); // "등록"
            this.btnModify.Text = MultiLanguage.GetText( MultiLanUnique.msg140 ); // "변경"
            this.btnDelete.Text = MultiLanguage.GetText( MultiLanUnique.msg145 ); // "삭제"
            this.btnClose.Text = MultiLanguage.GetText( MultiLanUnique.msg150 ); // "닫기"
            this.btnDetailInout.Text = MultiLanguage.GetText( MultiLanUnique.msg10148 ); // "출퇴근 상세 설정"
            this.btnDetailWorkShift.Text = MultiLanguage.GetText( MultiLanUnique.msg10149 ); // "근무 시간 상세 설정"

            // The sample line shows the signed forms accepted by the window, the cut-offs and the
            // type-1 slot times. Plain HH:MM slot times for the other types take no sign.
            this.lblTimeSample.Text = MultiLanguage.GetText( MultiLanUnique.msg10293 ); //"시간 입력 예 : 하루전 [-22:40], 해당일 [17:30], 다음날[+08:20]"     
            this.lblInoutMode.Text = MultiLanguage.GetText( MultiLanUnique.msg10182 ); // "출퇴근 인증모드"
            this.lblRangeTime.Text = MultiLanguage.GetText( MultiLanUnique.msg10141 ); // "당일 근태 처리 구간"
            // chkIgnoreAbsent and chkMultiRange are plain flags saved as 1 or 0. The two cut-off
            // boxes after them also gate their text boxes.
            this.chkIgnoreAbsent.Text = MultiLanguage.GetText( MultiLanUnique.msg10152 ); // "결근시 무시함(휴일에 적용)"
            this.chkLateTime.Text = MultiLanguage.GetText( MultiLanUnique.msg10142 ); // "지각 처리 시각"
            this.chkLackTime.Text = MultiLanguage.GetText( MultiLanUnique.msg10143 ); // "조퇴 처리 시각"
            this.chkMultiRange.Text = MultiLanguage.GetText( MultiLanUnique.msg10150 ); // "다중 출퇴근 구간 적용"
            this.lblShiftWork.Text = MultiLanguage.GetText( MultiLanUnique.msg10144 ); // "근무 지정" 
            this.lblShiftType.Text = MultiLanguage.GetText( MultiLanUnique.msg10145 ); //"시간 지정"
            // One caption is shared by all six separator labels and replaces the '~' that
            // InitializeComponent gives each of them.
            this.lblFromTo1.Text = MultiLanguage.GetText( MultiLanUnique.msg10161 ); // "부터" ~
            this.lblFromTo2.Text = MultiLanguage.GetText( MultiLanUnique.msg10161 ); 
            this.lblFromTo3.Text = MultiLanguage.GetText( MultiLanUnique.msg10161 ); 
            this.lblFromTo4.Text = MultiLanguage.GetText( MultiLanUnique.msg10161 ); 
            this.lblFromTo5.Text = MultiLanguage.GetText( MultiLanUnique.msg10161 ); 
            this.lblFromTo6.Text = MultiLanguage.GetText( MultiLanUnique.msg10161 ); 
            this.lblTime1.Text = MultiLanguage.GetText( MultiLanUnique.msg10146 ); // "시간1"
            this.lblTime2.Text = MultiLanguage.GetText( MultiLanUnique.msg10147 ); // "시간2"
            // The slot row labels. GetShiftData passes the same texts as the name in its parse
            // messages, so an error names the failing slot.
            this.lblSet1.Text = MultiLanguage.GetText( MultiLanUnique.msg10171 ); // "제1 설정"
            this.lblSet2.Text = MultiLanguage.GetText( MultiLanUnique.msg10172 ); // "제2 설정"
            this.lblSet3.Text = MultiLanguage.GetText( MultiLanUnique.msg10173 ); // "제3 설정"
            this.lblSet4.Text = MultiLanguage.GetText( MultiLanUnique.msg10174 ); // "제4 설정"
            this.lblSet5.Text = MultiLanguage.GetText( MultiLanUnique.msg10175 ); // "제5 설정"
            this.grbInputInfo.Text = MultiLanguage.GetText( MultiLanUnique.msg2135 ); // "입력정보"
            this.grbSetinOut.Text = MultiLanguage.GetText( MultiLanUnique.msg10163 ); // "출퇴근 지정"
            this.grbSetWorkTime.Text = MultiLanguage.GetText( MultiLanUnique.msg10164 ); // "근무 시간 설정"
            // The list headers reuse the code and name captions.
            this.col_code.Text = MultiLanguage.GetText( MultiLanUnique.msg1325 ); // "코드"
            this.col_name.Text = MultiLanguage.GetText( MultiLanUnique.msg1330 );  // "이름"
        }
        /// <summary>
        /// Copies the form's font down to the group boxes and the buttons.
        /// </summary>
        public override void InitFont()
        {
            // base.InitFont runs first, and every assignment below takes its font from base.Font
            // after that call.
            base.InitFont();

            // this.Font must be set before the buttons copy it.
            this.Font = base.Font;

            // The group boxes take base.Font directly. Labels, boxes and combos inside them that
            // set no font of their own follow their parent through WinForms ambient font
            // inheritance.
            this.grbInputInfo.Font = base.Font;
            this.grbSetinOut.Font = base.Font;
            this.grbSetWorkTime.Font = base.Font;

            // The buttons copy this.Font, which was just set from base.Font, so both sources give
            // the same font here.
            this.btnRegist.Font = this.Font;
            this.btnModify.Font = this.Font;
            this.btnDelete.Font = this.Font;
            this.btnClose.Font = this.Font;
            this.btnDetailInout.Font = this.Font;
            this.btnDetailWorkShift.Font = this.Font;
        }

        /// <summary>
        /// An empty code loads the defaults for a new entry. Any other code is read from the server
        /// through DBFunction. When the server has no such code, it is dropped from the shared
        /// config and the list, and false is returned.
        /// </summary>
        private bool RefreshData(String code)
        {
            // Whichever branch runs fills these two, and both are written to txtCode and txtName
            // after the branches meet.
            String Code, Name;
            // code must not be null, since its Length is read directly. Load passes an empty
            // string and the selection handler passes a listed code.
            if (code.Length == 0)
            {
                Code = "";
                Name = "";

                // 0 selects the first cbbInoutMode item when the values are pushed to the controls
                // below.
                sd.InOutMode = 0;
                // 1440 minutes is 24 hours. Both ends start equal, so a new entry cannot be saved
                // until the window is edited.
                sd.RangeTime1 = 1440;
                sd.RangeTime2 = 1440;
                // 0 leaves both flag checkboxes unchecked when they are shown below.
                sd.IgnoreAbsent = 0;
                sd.MultiRange = 0;
                // -1 marks the cut-offs and the detail times as not set.
                sd.LateTime = -1;
                sd.LackTime = -1;
                sd.AutoInTime = -1;
                sd.AutoOutTime = -1;
                sd.Range1TM1 = -1;
                sd.Range1TM2 = -1;
                sd.Range2TM1 = -1;
                sd.Range2TM2 = -1;
                sd.Range3TM1 = -1;
                sd.Range3TM2 = -1;
                sd.Range4TM1 = -1;
                sd.Range4TM2 = -1;
                // The four Except flags start at 0 and the ten Except times at -1. None of them
                // has a control on this form, so here they change only when a record is loaded or
                // a detail dialog returns sd.
                sd.ExceptExit = 0;
                sd.ExceptRtnMode = 0;
                sd.ExceptOut = 0;
                sd.ExceptInMode = 0;
                sd.Except1TM1 = -1;
                sd.Except1TM2 = -1;
                sd.Except2TM1 = -1;
                sd.Except2TM2 = -1;
                sd.Except3TM1 = -1;
                sd.Except3TM2 = -1;
                sd.Except4TM1 = -1;
                sd.Except4TM2 = -1;
                sd.Except5TM1 = -1;
                sd.Except5TM2 = -1;

                // Work 0 with Type 0 makes this a locked no-work slot once the forced Work handler
                // calls at the end of this method run.
                sd.SF1.Work = 0;
                sd.SF1.Type = 0;
                // These 1440 values do not reach the boxes. Because Work is 0, the forced Work
                // handler calls below overwrite the text with " 00:00".
                sd.SF1.Time1 = 1440;
                sd.SF1.Time2 = 1440;
                // Range, AutoOut, Unit, Min, Max and Rate have no control on this form.
                // GetShiftData leaves them as set here unless the work-shift detail dialog returns
                // a changed sd.
                sd.SF1.Range = 0;
                sd.SF1.AutoOut = 0;
                sd.SF1.Unit = 0;
                sd.SF1.Min = 0;
                // 99 * 60 = 5940 minutes, that is 99 hours.
                sd.SF1.Max = 99 * 60;
                // Rate starts at 100, and Min at 0 with Max at 5940 minutes bounds each slot until
                // a detail dialog changes them.
                sd.SF1.Rate = 100;

                // Slots 2 to 5 receive exactly the same defaults as slot 1.
                sd.SF2.Work = 0;
                sd.SF2.Type = 0;
                sd.SF2.Time1 = 1440;
                sd.SF2.Time2 = 1440;
                sd.SF2.Range = 0;
                sd.SF2.AutoOut = 0;
                sd.SF2.Unit = 0;
                sd.SF2.Min = 0;
                sd.SF2.Max = 99 * 60;
                sd.SF2.Rate = 100;

                sd.SF3.Work = 0;
                sd.SF3.Type = 0;
                sd.SF3.Time1 = 1440;
                sd.SF3.Time2 = 1440;
                sd.SF3.Range = 0;
                sd.SF3.AutoOut = 0;
                sd.SF3.Unit = 0;
                sd.SF3.Min = 0;
                sd.SF3.Max = 99 * 60;
                sd.SF3.Rate = 100;

                sd.SF4.Work = 0;
                sd.SF4.Type = 0;
                sd.SF4.Time1 = 1440;
                sd.SF4.Time2 = 1440;
                sd.SF4.Range = 0;
                sd.SF4.AutoOut = 0;
                sd.SF4.Unit = 0;
                sd.SF4.Min = 0;
                sd.SF4.Max = 99 * 60;
                sd.SF4.Rate = 100;

                sd.SF5.Work = 0;
                sd.SF5.Type = 0;
                sd.SF5.Time1 = 1440;
                sd.SF5.Time2 = 1440;
                sd.SF5.Range = 0;
                sd.SF5.AutoOut = 0;
                sd.SF5.Unit = 0;
                sd.SF5.Min = 0;
                sd.SF5.Max = 99 * 60;
                sd.SF5.Rate = 100;
            }
            else
            {
                // A new DBFunction is created for this read, and nothing is kept from it after the
                // method returns.
                DBFunction sFunc = new DBFunction();
                // A null result means the server has no row for this code. Otherwise ExInfo
                // carries the stored settings and Code and Name the two key fields.
                CodeName name = sFunc.GetWorkShift(code);
                
                if (name == null)
                {
                    // The message is shown before the cache and list are cleaned. The controls
                    // keep whatever record they showed before, because the method returns before
                    // pushing any values.
                    MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.msg6200 )); //"요청하신 내용을 찾지 못했습니다!"
                    SystemConfig.WorkShiftInfo.Remove(code);

                    // The code arrives from the selected list row, so it is present and index is
                    // not -1 here.
                    int index = GetItemIndex(code);
                    lsvData.Items.RemoveAt(index);
                    // false means nothing was loaded: sd and every control keep their previous
                    // contents.
                    return false;
                }
                Code = name.Code;
                Name = name.Name;

                sd = new ShiftData();
                // The cast requires ExInfo to hold a ShiftData, and any other type throws
                // InvalidCastException. From here sd is the loaded record, and the earlier sd with
                // any unsaved edits is dropped.
                sd = (ShiftData)name.ExInfo;
                
            }

            // Both branches meet here, so everything below shows either the defaults or the loaded
            // record in the same way.
            this.txtCode.Text = Code;
            this.txtName.Text = Name;

            // InOutMode must be 0 or 1 to match the two items, since any other value makes the
            // ComboBox throw ArgumentOutOfRangeException.
            this.cbbInoutMode.SelectedIndex = sd.InOutMode;
            // The window is shown in day-offset form, the same form GetShiftData and
            // btnDetailInout_Click parse it back from.
            this.txtRangeTm1.Text = wUtil.ConvDHHMMfromMinute( sd.RangeTime1 );
            this.txtRangeTm2.Text = wUtil.ConvDHHMMfromMinute( sd.RangeTime2 );

            // Checked is set before Text. Turning the box on runs chkLateTime_CheckedChanged,
            // which writes " 00:00", so writing the loaded time afterwards keeps it. For -1 the
            // box shows " 00:00" and is disabled.
            if (sd.LateTime == -1) { this.chkLateTime.Checked = false; this.txtLateTime.Enabled = false; this.txtLateTime.Text = " 00:00"; }
            else { this.chkLateTime.Checked = true; this.txtLateTime.Enabled = true; this.txtLateTime.Text = wUtil.ConvDHHMMfromMinute(sd.LateTime); }
            // The early-leave cut-off follows the same pattern with LackTime, txtLackTime and
            // chkLackTime.
            if (sd.LackTime == -1) { this.chkLackTime.Checked = false; this.txtLackTime.Enabled = false; this.txtLackTime.Text = " 00:00"; }
            else { this.chkLackTime.Checked = true; this.txtLackTime.Enabled = true; this.txtLackTime.Text = wUtil.ConvDHHMMfromMinute(sd.LackTime); }

            // Any stored value other than 1 shows as unchecked.
            this.chkIgnoreAbsent.Checked = (sd.IgnoreAbsent == 1 ? true : false);
            // Set after the cut-offs. When this turns the box on, chkMultiRange_CheckedChanged
            // unchecks and disables both cut-off boxes, so a record with MultiRange 1 shows no
            // cut-off times whatever LateTime and LackTime hold.
            this.chkMultiRange.Checked = (sd.MultiRange == 1 ? true : false);

            //근무 지정[1]
            this.cbbShift1_Work.SelectedIndex = sd.SF1.Work; 
            // Work must be set before Type, and Type before the time text. Setting Work to 0 fires
            // its handler, which forces Type to 0. Setting Type fires the type handler when the
            // index changes, and for types 0 and 2 that handler blanks the boxes. Writing the text
            // last keeps the loaded times.
            this.cbbShift1_Type.SelectedIndex = sd.SF1.Type;
            // Type 1 times are shown and parsed in the signed day-offset form. Every other type
            // uses plain HH:MM, which matches the branch in GetShiftData.
            if (sd.SF1.Type == 1)
            {
                // The day-offset text written here is what GetAreaTimes parses back on the next
                // save, so an unedited type-1 slot keeps its minutes.
                txtShift1_Tm1.Text = wUtil.ConvDHHMMfromMinute( sd.SF1.Time1 );
                txtShift1_Tm2.Text = wUtil.ConvDHHMMfromMinute( sd.SF1.Time2 );
            }
            else
            {
                txtShift1_Tm1.Text = wUtil.ConvHHMMfromMinute( sd.SF1.Time1 );
                txtShift1_Tm2.Text = wUtil.ConvHHMMfromMinute( sd.SF1.Time2 );
            }

            //근무 지정[2]
            this.cbbShift2_Work.SelectedIndex = sd.SF2.Work; 
            // Slot 2 follows the slot 1 order: Work, then Type, then the text in the form that
            // matches Type.
            this.cbbShift2_Type.SelectedIndex = sd.SF2.Type;
            if (sd.SF2.Type == 1)
            {
                txtShift2_Tm1.Text = wUtil.ConvDHHMMfromMinute( sd.SF2.Time1 );
                txtShift2_Tm2.Text = wUtil.ConvDHHMMfromMinute( sd.SF2.Time2 );
            }
            else
            {
                txtShift2_Tm1.Text = wUtil.ConvHHMMfromMinute( sd.SF2.Time1 );
                txtShift2_Tm2.Text = wUtil.ConvHHMMfromMinute( sd.SF2.Time2 );
            }

            //근무 지정[3]
            this.cbbShift3_Work.SelectedIndex = sd.SF3.Work;
            // Slot 3 uses the same order and the same branch on Type.
            this.cbbShift3_Type.SelectedIndex = sd.SF3.Type;
            if (sd.SF3.Type == 1)
            {
                txtShift3_Tm1.Text = wUtil.ConvDHHMMfromMinute( sd.SF3.Time1 );
                txtShift3_Tm2.Text = wUtil.ConvDHHMMfromMinute( sd.SF3.Time2 );
            }
            else
            {
                txtShift3_Tm1.Text = wUtil.ConvHHMMfromMinute( sd.SF3.Time1 );
                txtShift3_Tm2.Text = wUtil.ConvHHMMfromMinute( sd.SF3.Time2 );
            }

            //근무 지정[4]
            this.cbbShift4_Work.SelectedIndex = sd.SF4.Work;
            // Slot 4 uses the same order and the same branch on Type.
            this.cbbShift4_Type.SelectedIndex = sd.SF4.Type;
            if (sd.SF4.Type == 1)
            {
                txtShift4_Tm1.Text = wUtil.ConvDHHMMfromMinute( sd.SF4.Time1 );
                txtShift4_Tm2.Text = wUtil.ConvDHHMMfromMinute( sd.SF4.Time2 );
            }
            else
            {
                txtShift4_Tm1.Text = wUtil.ConvHHMMfromMinute( sd.SF4.Time1 );
                txtShift4_Tm2.Text = wUtil.ConvHHMMfromMinute( sd.SF4.Time2 );
            }

            //근무 지정[5]
            this.cbbShift5_Work.SelectedIndex = sd.SF5.Work;
            // Slot 5 uses the same order and the same branch on Type.
            this.cbbShift5_Type.SelectedIndex = sd.SF5.Type;
            if (sd.SF5.Type == 1)
            {
                txtShift5_Tm1.Text = wUtil.ConvDHHMMfromMinute( sd.SF5.Time1 );
                txtShift5_Tm2.Text = wUtil.ConvDHHMMfromMinute( sd.SF5.Time2 );
            }
            else
            {
                txtShift5_Tm1.Text = wUtil.ConvHHMMfromMinute( sd.SF5.Time1 );
                txtShift5_Tm2.Text = wUtil.ConvHHMMfromMinute( sd.SF5.Time2 );
            }

            // SelectedIndexChanged does not fire when the new index equals the old one, so the
            // handlers are run by hand to bring the enabled state in line with the loaded record.
            // For any slot whose Work is 0 this also overwrites the loaded times with " 00:00".
            cbbShift1_Work_SelectedIndexChanged(this, new EventArgs());
            cbbShift2_Work_SelectedIndexChanged(this, new EventArgs());
            cbbShift3_Work_SelectedIndexChanged(this, new EventArgs());
            cbbShift4_Work_SelectedIndexChanged(this, new EventArgs());
            cbbShift5_Work_SelectedIndexChanged(this, new EventArgs());

            // Every load that reaches the controls returns true. The selection handler does not
            // use the result.
            return true;
        }

        /// <summary>
        /// Multi-range and the late/early cut-offs exclude each other. Unchecking the two cut-off
        /// boxes fires their handlers, which disable the text boxes, and the next save stores -1
        /// for both. Clearing multi-range only re-enables the checkboxes and leaves them unchecked.
        /// </summary>
        private void chkMultiRange_CheckedChanged(object sender, System.EventArgs e)
        {
            // Runs on every change of the box, including the one RefreshData makes when it loads
            // MultiRange.
            if (this.chkMultiRange.Checked == true)
            {
                // Disabling comes before unchecking. Unchecking then runs the two cut-off
                // handlers, which disable the text boxes, so the user cannot reach any cut-off
                // control while multi-range is on.
                this.chkLateTime.Enabled = false;
                this.chkLackTime.Enabled = false;
                this.chkLateTime.Checked = false;
                this.chkLackTime.Checked = false;
            }
            else
            {
                // The cut-off text boxes stay disabled until their own checkboxes are checked
                // again.
                this.chkLateTime.Enabled = true;
                this.chkLackTime.Enabled = true;
            }
        }
        /// <summary>
        /// Checking always restarts the entry at " 00:00", which is six characters and fills the
        /// box's MaxLength of 6.
        /// </summary>
        private void chkLateTime_CheckedChanged(object sender, System.EventArgs e)
        {
            // Also runs when RefreshData sets Checked, which is why RefreshData writes the loaded
            // time after setting Checked.
            if (this.chkLateTime.Checked == true)
            {
                this.txtLateTime.Enabled = true;
                this.txtLateTime.Text = " 00:00";
            }
            else
            {
                // The text is left as it was. It is ignored, because GetShiftData stores -1
                // whenever the box is unchecked.
                this.txtLateTime.Enabled = false;
            }
        }
        /// <summary>
        /// Mirrors chkLateTime_CheckedChanged for the early-leave cut-off and its text box.
        /// </summary>
        private void chkLackTime_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chkLackTime.Checked == true)
            {
                this.txtLackTime.Enabled = true;
                this.txtLackTime.Text = " 00:00";
            }
            else
            {
                this.txtLackTime.Enabled = false;
            }
        }
        /// <summary>
        /// Work 0 locks the slot: it disables type and times and forces Type to 0. A non-zero Work
        /// enables only the type combo. The time boxes keep whatever state the type handler last
        /// gave them.
        /// </summary>
        private void cbbShift1_Work_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.cbbShift1_Work.SelectedIndex == 0)
            {
                this.cbbShift1_Type.Enabled = false;
                this.txtShift1_Tm1.Enabled = false;
                this.txtShift1_Tm2.Enabled = false;
                // Setting Type to 0 runs the type handler only when the index actually changes.
                // The two text lines after it blank the boxes for the case where Type was already
                // 0.
                this.cbbShift1_Type.SelectedIndex = 0;
                this.txtShift1_Tm1.Text = " 00:00";
                this.txtShift1_Tm2.Text = " 00:00";
            }
            else
            {
                // Type keeps its current index, which is 0 after a lock, until the user picks
                // another. The type handler then decides the time boxes.
                this.cbbShift1_Type.Enabled = true;
            }
        }
        /// <summary>
        /// Repeats the slot 1 Work handler with slot 2's controls.
        /// </summary>
        private void cbbShift2_Work_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.cbbShift2_Work.SelectedIndex == 0)
            {
                this.cbbShift2_Type.Enabled = false;
                this.txtShift2_Tm1.Enabled = false;
                this.txtShift2_Tm2.Enabled = false;
                this.cbbShift2_Type.SelectedIndex = 0;
                this.txtShift2_Tm1.Text = " 00:00";
                this.txtShift2_Tm2.Text = " 00:00";
            }
            else
            {
                this.cbbShift2_Type.Enabled = true;
            }
        }
        /// <summary>
        /// Repeats the slot 1 Work handler with slot 3's controls.
        /// </summary>
        private void cbbShift3_Work_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.cbbShift3_Work.SelectedIndex == 0)
            {
                this.cbbShift3_Type.Enabled = false;
                this.txtShift3_Tm1.Enabled = false;
                this.txtShift3_Tm2.Enabled = false;
                this.cbbShift3_Type.SelectedIndex = 0;
                this.txtShift3_Tm1.Text = " 00:00";
                this.txtShift3_Tm2.Text = " 00:00";
            }
            else
            {
                this.cbbShift3_Type.Enabled = true;
            }
        }
        /// <summary>
        /// Repeats the slot 1 Work handler with slot 4's controls.
        /// </summary>
        private void cbbShift4_Work_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.cbbShift4_Work.SelectedIndex == 0)
            {
                this.cbbShift4_Type.Enabled = false;
                this.txtShift4_Tm1.Enabled = false;
                this.txtShift4_Tm2.Enabled = false;
                this.cbbShift4_Type.SelectedIndex = 0;
                this.txtShift4_Tm1.Text = " 00:00";
                this.txtShift4_Tm2.Text = " 00:00";
            }
            else
            {
                this.cbbShift4_Type.Enabled = true;
            }
        }
        /// <summary>
        /// Repeats the slot 1 Work handler with slot 5's controls.
        /// </summary>
        private void cbbShift5_Work_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.cbbShift5_Work.SelectedIndex == 0)
            {
                this.cbbShift5_Type.Enabled = false;
                this.txtShift5_Tm1.Enabled = false;
                this.txtShift5_Tm2.Enabled = false;
                this.cbbShift5_Type.SelectedIndex = 0;
                this.txtShift5_Tm1.Text = " 00:00";
                this.txtShift5_Tm2.Text = " 00:00";
            }
            else
            {
                this.cbbShift5_Type.Enabled = true;
            }
        }
        /// <summary>
        /// Types 0 and 2 take no times. Types 1 and 3 open both boxes. Type 1 is parsed in
        /// day-offset form and type 3 as plain HH:MM.
        /// </summary>
        private void cbbShift1_Type_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.cbbShift1_Type.SelectedIndex == 0 || this.cbbShift1_Type.SelectedIndex == 2)
            {
                this.txtShift1_Tm1.Enabled = false;
                this.txtShift1_Tm2.Enabled = false;
                // The blanked text is what GetShiftData later parses with the plain HH:MM parser
                // for these two types.
                this.txtShift1_Tm1.Text = " 00:00";
                this.txtShift1_Tm2.Text = " 00:00";
            }
            else
            {
                // The text is left as it was, so after a switch from 0 or 2 the boxes open showing
                // " 00:00" for the user to replace.
                this.txtShift1_Tm1.Enabled = true;
                this.txtShift1_Tm2.Enabled = true;
            }
        }
        /// <summary>
        /// Repeats the slot 1 Type handler with slot 2's controls.
        /// </summary>
        private void cbbShift2_Type_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.cbbShift2_Type.SelectedIndex == 0 || this.cbbShift2_Type.SelectedIndex == 2)
            {
                this.txtShift2_Tm1.Enabled = false;
                this.txtShift2_Tm2.Enabled = false;
                this.txtShift2_Tm1.Text = " 00:00";
                this.txtShift2_Tm2.Text = " 00:00";
            }
            else
            {
                this.txtShift2_Tm1.Enabled = true;
                this.txtShift2_Tm2.Enabled = true;
            }
        }
        /// <summary>
        /// Repeats the slot 1 Type handler with slot 3's controls.
        /// </summary>
        private void cbbShift3_Type_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.cbbShift3_Type.SelectedIndex == 0 || this.cbbShift3_Type.SelectedIndex == 2)
            {
                this.txtShift3_Tm1.Enabled = false;
                this.txtShift3_Tm2.Enabled = false;
                this.txtShift3_Tm1.Text = " 00:00";
                this.txtShift3_Tm2.Text = " 00:00";
            }
            else
            {
                this.txtShift3_Tm1.Enabled = true;
                this.txtShift3_Tm2.Enabled = true;
            }
        }
        /// <summary>
        /// Repeats the slot 1 Type handler with slot 4's controls.
        /// </summary>
        private void cbbShift4_Type_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.cbbShift4_Type.SelectedIndex == 0 || this.cbbShift4_Type.SelectedIndex == 2)
            {
                this.txtShift4_Tm1.Enabled = false;
                this.txtShift4_Tm2.Enabled = false;
                this.txtShift4_Tm1.Text = " 00:00";
                this.txtShift4_Tm2.Text = " 00:00";
            }
            else
            {
                this.txtShift4_Tm1.Enabled = true;
                this.txtShift4_Tm2.Enabled = true;
            }
        }
        /// <summary>
        /// Repeats the slot 1 Type handler with slot 5's controls.
        /// </summary>
        private void cbbShift5_Type_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.cbbShift5_Type.SelectedIndex == 0 || this.cbbShift5_Type.SelectedIndex == 2)
            {
                this.txtShift5_Tm1.Enabled = false;
                this.txtShift5_Tm2.Enabled = false;
                this.txtShift5_Tm1.Text = " 00:00";
                this.txtShift5_Tm2.Text = " 00:00";
            }
            else
            {
                this.txtShift5_Tm1.Enabled = true;
                this.txtShift5_Tm2.Enabled = true;
            }
        }        
        #endregion

        #region PUBLIC METHODS.
        /// <summary>
        /// Validates input, rejects a code already in the list, builds sd from the boxes, then
        /// writes one row. Only when the write returns 0 are the list, audit log, shared config and
        /// other clients updated.
        /// </summary>
        private void btnRegist_Click(object sender, System.EventArgs e)
        {
            // Validation runs before the duplicate check and before sd is touched, so a bad code
            // or an empty name leaves sd as it was.
            if (!CheckValidation()) return;

            // The duplicate check looks only at lsvData, which is filled from
            // SystemConfig.WorkShiftInfo and never holds "**".
            if (GetItemIndex(this.txtCode.Text) >= 0)
            {
                // On a duplicate, focus returns to the code box and nothing is parsed or written.
                MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.msg6115 ) ); //"중복되는 코드 입니다!"
                this.txtCode.Focus();
                return;
            }
            // Any parse failure stops here, before the server is contacted. Fields parsed before
            // the failure stay changed in sd.
            if (!GetShiftData()) return;

            // Every integer column is sent with length 4.
            int lLen = 4;

            // The argument list is flat quadruples of column name, type, value and length. The
            // count must equal the number of quadruples: 2 string columns, 9 scalar columns, 8
            // Range times, 4 Except flags, 10 Except times and 5 slots of 10 gives 83.
            byte result = SocketManager.UDBClient.dbRecordWrite("wWorkShift", 83, new object[] {
                "C_Code", UDBClient.DefColType.COL_CHAR, this.txtCode.Text, Common.GetLength(this.txtCode.Text),
                "C_Name", UDBClient.DefColType.COL_VCHAR, this.txtName.Text, Common.GetLength(this.txtName.Text),
                "L_InOutMode", UDBClient.DefColType.COL_LONG, sd.InOutMode, lLen, 
                "L_RangeTime1", UDBClient.DefColType.COL_LONG, sd.RangeTime1, lLen, 
                "L_RangeTime2", UDBClient.DefColType.COL_LONG, sd.RangeTime2, lLen, 
                "L_IgnoreAbsent", UDBClient.DefColType.COL_LONG, sd.IgnoreAbsent, lLen, 
                "L_MultiRange", UDBClient.DefColType.COL_LONG, sd.MultiRange, lLen, 
                "L_LateTime", UDBClient.DefColType.COL_LONG, sd.LateTime, lLen, 
                "L_LackTime", UDBClient.DefColType.COL_LONG, sd.LackTime, lLen,
                "L_AutoInTime", UDBClient.DefColType.COL_LONG, sd.AutoInTime, lLen,
                "L_AutoOutTime", UDBClient.DefColType.COL_LONG, sd.AutoOutTime, lLen,
                "L_Range1TM1", UDBClient.DefColType.COL_LONG, sd.Range1TM1, lLen,
                "L_Range1TM2", UDBClient.DefColType.COL_LONG, sd.Range1TM2, lLen,
                "L_Range2TM1", UDBClient.DefColType.COL_LONG, sd.Range2TM1, lLen,
                "L_Range2TM2", UDBClient.DefColType.COL_LONG, sd.Range2TM2, lLen,
                "L_Range3TM1", UDBClient.DefColType.COL_LONG, sd.Range3TM1, lLen,
                "L_Range3TM2", UDBClient.DefColType.COL_LONG, sd.Range3TM2, lLen,
                "L_Range4TM1", UDBClient.DefColType.COL_LONG, sd.Range4TM1, lLen,
                "L_Range4TM2", UDBClient.DefColType.COL_LONG, sd.Range4TM2, lLen,
                "L_ExceptExit", UDBClient.DefColType.COL_LONG, sd.ExceptExit, lLen,
                "L_ExceptRtnMode", UDBClient.DefColType.COL_LONG, sd.ExceptRtnMode, lLen,
                "L_ExceptOut", UDBClient.DefColType.COL_LONG, sd.ExceptOut, lLen,
                "L_ExceptInMode", UDBClient.DefColType.COL_LONG, sd.ExceptInMode, lLen,
                "L_Except1TM1", UDBClient.DefColType.COL_LONG, sd.Except1TM1, lLen,
                "L_Except1TM2", UDBClient.DefColType.COL_LONG, sd.Except1TM2, lLen,
                "L_Except2TM1", UDBClient.DefColType.COL_LONG, sd.Except2TM1, lLen,
                "L_Except2TM2", UDBClient.DefColType.COL_LONG, sd.Except2TM2, lLen,
                "L_Except3TM1", UDBClient.DefColType.COL_LONG, sd.Except3TM1, lLen,
                "L_Except3TM2", UDBClient.DefColType.COL_LONG, sd.Except3TM2, lLen,
                "L_Except4TM1", UDBClient.DefColType.COL_LONG, sd.Except4TM1, lLen,
                "L_Except4TM2", UDBClient.DefColType.COL_LONG, sd.Except4TM2, lLen,
                "L_Except5TM1", UDBClient.DefColType.COL_LONG, sd.Except5TM1, lLen,
                "L_Except5TM2", UDBClient.DefColType.COL_LONG, sd.Except5TM2, lLen,
                "L_SF1Work", UDBClient.DefColType.COL_LONG, sd.SF1.Work, lLen,
                "L_SF1Type", UDBClient.DefColType.COL_LONG, sd.SF1.Type, lLen,
                "L_SF1Time1", UDBClient.DefColType.COL_LONG, sd.SF1.Time1, lLen,
                "L_SF1Time2", UDBClient.DefColType.COL_LONG, sd.SF1.Time2, lLen,
                "L_SF1Range", UDBClient.DefColType.COL_LONG, sd.SF1.Range, lLen,
                "L_SF1AutoOut", UDBClient.DefColType.COL_LONG, sd.SF1.AutoOut, lLen,
                "L_SF1Unit", UDBClient.DefColType.COL_LONG, sd.SF1.Unit, lLen,
                "L_SF1Min", UDBClient.DefColType.COL_LONG, sd.SF1.Min, lLen,
                "L_SF1Max", UDBClient.DefColType.COL_LONG, sd.SF1.Max, lLen,
                "L_SF1Rate", UDBClient.DefColType.COL_LONG, sd.SF1.Rate, lLen,
                "L_SF2Work", UDBClient.DefColType.COL_LONG, sd.SF2.Work, lLen,
                "L_SF2Type", UDBClient.DefColType.COL_LONG, sd.SF2.Type, lLen,
                "L_SF2Time1", UDBClient.DefColType.COL_LONG, sd.SF2.Time1, lLen,
                "L_SF2Time2", UDBClient.DefColType.COL_LONG, sd.SF2.Time2, lLen,
                "L_SF2Range", UDBClient.DefColType.COL_LONG, sd.SF2.Range, lLen,
                "L_SF2AutoOut", UDBClient.DefColType.COL_LONG, sd.SF2.AutoOut, lLen,
                "L_SF2Unit", UDBClient.DefColType.COL_LONG, sd.SF2.Unit, lLen,
                "L_SF2Min", UDBClient.DefColType.COL_LONG, sd.SF2.Min, lLen,
                "L_SF2Max", UDBClient.DefColType.COL_LONG, sd.SF2.Max, lLen,
                "L_SF2Rate", UDBClient.DefColType.COL_LONG, sd.SF2.Rate, lLen,
                "L_SF3Work", UDBClient.DefColType.COL_LONG, sd.SF3.Work, lLen,
                "L_SF3Type", UDBClient.DefColType.COL_LONG, sd.SF3.Type, lLen,
                "L_SF3Time1", UDBClient.DefColType.COL_LONG, sd.SF3.Time1, lLen,
                "L_SF3Time2", UDBClient.DefColType.COL_LONG, sd.SF3.Time2, lLen,
                "L_SF3Range", UDBClient.DefColType.COL_LONG, sd.SF3.Range, lLen,
                "L_SF3AutoOut", UDBClient.DefColType.COL_LONG, sd.SF3.AutoOut, lLen,
                "L_SF3Unit", UDBClient.DefColType.COL_LONG, sd.SF3.Unit, lLen,
                "L_SF3Min", UDBClient.DefColType.COL_LONG, sd.SF3.Min, lLen,
                "L_SF3Max", UDBClient.DefColType.COL_LONG, sd.SF3.Max, lLen,
                "L_SF3Rate", UDBClient.DefColType.COL_LONG, sd.SF3.Rate, lLen,
                "L_SF4Work", UDBClient.DefColType.COL_LONG, sd.SF4.Work, lLen,
                "L_SF4Type", UDBClient.DefColType.COL_LONG, sd.SF4.Type, lLen,
                "L_SF4Time1", UDBClient.DefColType.COL_LONG, sd.SF4.Time1, lLen,
                "L_SF4Time2", UDBClient.DefColType.COL_LONG, sd.SF4.Time2, lLen,
                "L_SF4Range", UDBClient.DefColType.COL_LONG, sd.SF4.Range, lLen,
                "L_SF4AutoOut", UDBClient.DefColType.COL_LONG, sd.SF4.AutoOut, lLen,
                "L_SF4Unit", UDBClient.DefColType.COL_LONG, sd.SF4.Unit, lLen,
                "L_SF4Min", UDBClient.DefColType.COL_LONG, sd.SF4.Min, lLen,
                "L_SF4Max", UDBClient.DefColType.COL_LONG, sd.SF4.Max, lLen,
                "L_SF4Rate", UDBClient.DefColType.COL_LONG, sd.SF4.Rate, lLen,
                "L_SF5Work", UDBClient.DefColType.COL_LONG, sd.SF5.Work, lLen,
                "L_SF5Type", UDBClient.DefColType.COL_LONG, sd.SF5.Type, lLen,
                "L_SF5Time1", UDBClient.DefColType.COL_LONG, sd.SF5.Time1, lLen,
                "L_SF5Time2", UDBClient.DefColType.COL_LONG, sd.SF5.Time2, lLen,
                "L_SF5Range", UDBClient.DefColType.COL_LONG, sd.SF5.Range, lLen,
                "L_SF5AutoOut", UDBClient.DefColType.COL_LONG, sd.SF5.AutoOut, lLen,
                "L_SF5Unit", UDBClient.DefColType.COL_LONG, sd.SF5.Unit, lLen,
                "L_SF5Min", UDBClient.DefColType.COL_LONG, sd.SF5.Min, lLen,
                "L_SF5Max", UDBClient.DefColType.COL_LONG, sd.SF5.Max, lLen,
                "L_SF5Rate", UDBClient.DefColType.COL_LONG, sd.SF5.Rate, lLen
                });
            // 0 means success, and any other returned value goes to the else branch.
            if ( result == 0 )
            {
                // The list row is built from the boxes, not from what the server stored. A
                // read-back for the cache follows below.
                ListViewItem item = new ListViewItem(this.txtCode.Text);
                item.SubItems.Add(this.txtName.Text);
                // lsvData sorts ascending, so the new row is placed in sort order rather than kept
                // at position 0.
                lsvData.Items.Insert(0, item);

                //Logger
                DBFunction f = new DBFunction ();
                // Written only after a successful write. The entry records the logon user, the
                // shift-config section, an insert and the code.
                f.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TNA, LOG.DETAIL_SHIFTCONFIG, LOG.PROC_INSERT, this.txtCode.Text);

                //add config
                CodeName name = new CodeName();
                // The cache entry takes its ExInfo from a fresh server read of the code just
                // written, so the cache holds the stored record and not this form's sd.
                name.Code = this.txtCode.Text;
                name.Name = this.txtName.Text;
                name.ExInfo = f.GetWorkShift(this.txtCode.Text).ExInfo;
                // A later-opened instance of this form lists the new code, since its constructor
                // reads this cache.
                SystemConfig.WorkShiftInfo.Add(name);

                SocketFunction sf = new SocketFunction();
                // Broadcast after the local cache update, so this client already holds the entry
                // when others are told.
                sf.BroadcastClientModify( JOB.JOB_TNAWORKSHIFT, JOB.ADD, this.txtCode.Text );
                // Shown only on success. A failed write shows nothing to the user from this form.
                MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.msg6440 ), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information); //"정상적으로 등록 하였습니다!"
            }
            else
            {
                // Only a log line is written. The list, cache and other clients stay as they were.
                log.Error("[W:wWorkShift] Fail to Regist Shift");
            }
        }
        /// <summary>
        /// Acts on the code typed in txtCode, not on the selected row. The code is the key and only
        /// the name and settings change.
        /// </summary>
        private void btnModify_Click(object sender, System.EventArgs e)
        {
            // Register and modify share the same code and name checks.
            if (!CheckValidation()) return;

            // The code must already be listed. Modify never creates a row, and a code present on
            // the server but missing from this list is refused.
            int index = GetItemIndex(this.txtCode.Text);
            if (index < 0)
            {
                MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.msg6200 ) ); //"요청하신 내용을 찾지 못했습니다!"
                this.txtCode.Focus();
                return;
            }
            // sd is rebuilt from the controls only after the code is known to be listed.
            if (!GetShiftData()) return;

            // Every integer column gets the same four-byte length as in register.
            int lLen = 4;
            // Single quotes in the code are doubled so the value stays inside the quoted literal.
            string where = string.Format("where c_code = '{0}'", this.txtCode.Text.Replace("'", "''"));
            // Same columns as register minus C_Code, which appears only in the where clause, so 83
            // - 1 = 82 quadruples.
            byte result = SocketManager.UDBClient.dbRecordUpdate("wWorkShift", 82, where, new object[] {
                "C_Name", UDBClient.DefColType.COL_VCHAR, this.txtName.Text, Common.GetLength(this.txtName.Text),
                "L_InOutMode", UDBClient.DefColType.COL_LONG, sd.InOutMode, lLen, 
                "L_RangeTime1", UDBClient.DefColType.COL_LONG, sd.RangeTime1, lLen, 
                "L_RangeTime2", UDBClient.DefColType.COL_LONG, sd.RangeTime2, lLen, 
                "L_IgnoreAbsent", UDBClient.DefColType.COL_LONG, sd.IgnoreAbsent, lLen, 
                "L_MultiRange", UDBClient.DefColType.COL_LONG, sd.MultiRange, lLen, 
                "L_LateTime", UDBClient.DefColType.COL_LONG, sd.LateTime, lLen, 
                "L_LackTime", UDBClient.DefColType.COL_LONG, sd.LackTime, lLen,
                "L_AutoInTime", UDBClient.DefColType.COL_LONG, sd.AutoInTime, lLen,
                "L_AutoOutTime", UDBClient.DefColType.COL_LONG, sd.AutoOutTime, lLen,
                "L_Range1TM1", UDBClient.DefColType.COL_LONG, sd.Range1TM1, lLen,
                "L_Range1TM2", UDBClient.DefColType.COL_LONG, sd.Range1TM2, lLen,
                "L_Range2TM1", UDBClient.DefColType.COL_LONG, sd.Range2TM1, lLen,
                "L_Range2TM2", UDBClient.DefColType.COL_LONG, sd.Range2TM2, lLen,
                "L_Range3TM1", UDBClient.DefColType.COL_LONG, sd.Range3TM1, lLen,
                "L_Range3TM2", UDBClient.DefColType.COL_LONG, sd.Range3TM2, lLen,
                "L_Range4TM1", UDBClient.DefColType.COL_LONG, sd.Range4TM1, lLen,
                "L_Range4TM2", UDBClient.DefColType.COL_LONG, sd.Range4TM2, lLen,
                "L_ExceptExit", UDBClient.DefColType.COL_LONG, sd.ExceptExit, lLen,
                "L_ExceptRtnMode", UDBClient.DefColType.COL_LONG, sd.ExceptRtnMode, lLen,
                "L_ExceptOut", UDBClient.DefColType.COL_LONG, sd.ExceptOut, lLen,
                "L_ExceptInMode", UDBClient.DefColType.COL_LONG, sd.ExceptInMode, lLen,
                "L_Except1TM1", UDBClient.DefColType.COL_LONG, sd.Except1TM1, lLen,
                "L_Except1TM2", UDBClient.DefColType.COL_LONG, sd.Except1TM2, lLen,
                "L_Except2TM1", UDBClient.DefColType.COL_LONG, sd.Except2TM1, lLen,
                "L_Except2TM2", UDBClient.DefColType.COL_LONG, sd.Except2TM2, lLen,
                "L_Except3TM1", UDBClient.DefColType.COL_LONG, sd.Except3TM1, lLen,
                "L_Except3TM2", UDBClient.DefColType.COL_LONG, sd.Except3TM2, lLen,
                "L_Except4TM1", UDBClient.DefColType.COL_LONG, sd.Except4TM1, lLen,
                "L_Except4TM2", UDBClient.DefColType.COL_LONG, sd.Except4TM2, lLen,
                "L_Except5TM1", UDBClient.DefColType.COL_LONG, sd.Except5TM1, lLen,
                "L_Except5TM2", UDBClient.DefColType.COL_LONG, sd.Except5TM2, lLen,
                "L_SF1Work", UDBClient.DefColType.COL_LONG, sd.SF1.Work, lLen,
                "L_SF1Type", UDBClient.DefColType.COL_LONG, sd.SF1.Type, lLen,
                "L_SF1Time1", UDBClient.DefColType.COL_LONG, sd.SF1.Time1, lLen,
                "L_SF1Time2", UDBClient.DefColType.COL_LONG, sd.SF1.Time2, lLen,
                "L_SF1Range", UDBClient.DefColType.COL_LONG, sd.SF1.Range, lLen,
                "L_SF1AutoOut", UDBClient.DefColType.COL_LONG, sd.SF1.AutoOut, lLen,
                "L_SF1Unit", UDBClient.DefColType.COL_LONG, sd.SF1.Unit, lLen,
                "L_SF1Min", UDBClient.DefColType.COL_LONG, sd.SF1.Min, lLen,
                "L_SF1Max", UDBClient.DefColType.COL_LONG, sd.SF1.Max, lLen,
                "L_SF1Rate", UDBClient.DefColType.COL_LONG, sd.SF1.Rate, lLen,
                "L_SF2Work", UDBClient.DefColType.COL_LONG, sd.SF2.Work, lLen,
                "L_SF2Type", UDBClient.DefColType.COL_LONG, sd.SF2.Type, lLen,
                "L_SF2Time1", UDBClient.DefColType.COL_LONG, sd.SF2.Time1, lLen,
                "L_SF2Time2", UDBClient.DefColType.COL_LONG, sd.SF2.Time2, lLen,
                "L_SF2Range", UDBClient.DefColType.COL_LONG, sd.SF2.Range, lLen,
                "L_SF2AutoOut", UDBClient.DefColType.COL_LONG, sd.SF2.AutoOut, lLen,
                "L_SF2Unit", UDBClient.DefColType.COL_LONG, sd.SF2.Unit, lLen,
                "L_SF2Min", UDBClient.DefColType.COL_LONG, sd.SF2.Min, lLen,
                "L_SF2Max", UDBClient.DefColType.COL_LONG, sd.SF2.Max, lLen,
                "L_SF2Rate", UDBClient.DefColType.COL_LONG, sd.SF2.Rate, lLen,
                "L_SF3Work", UDBClient.DefColType.COL_LONG, sd.SF3.Work, lLen,
                "L_SF3Type", UDBClient.DefColType.COL_LONG, sd.SF3.Type, lLen,
                "L_SF3Time1", UDBClient.DefColType.COL_LONG, sd.SF3.Time1, lLen,
                "L_SF3Time2", UDBClient.DefColType.COL_LONG, sd.SF3.Time2, lLen,
                "L_SF3Range", UDBClient.DefColType.COL_LONG, sd.SF3.Range, lLen,
                "L_SF3AutoOut", UDBClient.DefColType.COL_LONG, sd.SF3.AutoOut, lLen,
                "L_SF3Unit", UDBClient.DefColType.COL_LONG, sd.SF3.Unit, lLen,
                "L_SF3Min", UDBClient.DefColType.COL_LONG, sd.SF3.Min, lLen,
                "L_SF3Max", UDBClient.DefColType.COL_LONG, sd.SF3.Max, lLen,
                "L_SF3Rate", UDBClient.DefColType.COL_LONG, sd.SF3.Rate, lLen,
                "L_SF4Work", UDBClient.DefColType.COL_LONG, sd.SF4.Work, lLen,
                "L_SF4Type", UDBClient.DefColType.COL_LONG, sd.SF4.Type, lLen,
                "L_SF4Time1", UDBClient.DefColType.COL_LONG, sd.SF4.Time1, lLen,
                "L_SF4Time2", UDBClient.DefColType.COL_LONG, sd.SF4.Time2, lLen,
                "L_SF4Range", UDBClient.DefColType.COL_LONG, sd.SF4.Range, lLen,
                "L_SF4AutoOut", UDBClient.DefColType.COL_LONG, sd.SF4.AutoOut, lLen,
                "L_SF4Unit", UDBClient.DefColType.COL_LONG, sd.SF4.Unit, lLen,
                "L_SF4Min", UDBClient.DefColType.COL_LONG, sd.SF4.Min, lLen,
                "L_SF4Max", UDBClient.DefColType.COL_LONG, sd.SF4.Max, lLen,
                "L_SF4Rate", UDBClient.DefColType.COL_LONG, sd.SF4.Rate, lLen,
                "L_SF5Work", UDBClient.DefColType.COL_LONG, sd.SF5.Work, lLen,
                "L_SF5Type", UDBClient.DefColType.COL_LONG, sd.SF5.Type, lLen,
                "L_SF5Time1", UDBClient.DefColType.COL_LONG, sd.SF5.Time1, lLen,
                "L_SF5Time2", UDBClient.DefColType.COL_LONG, sd.SF5.Time2, lLen,
                "L_SF5Range", UDBClient.DefColType.COL_LONG, sd.SF5.Range, lLen,
                "L_SF5AutoOut", UDBClient.DefColType.COL_LONG, sd.SF5.AutoOut, lLen,
                "L_SF5Unit", UDBClient.DefColType.COL_LONG, sd.SF5.Unit, lLen,
                "L_SF5Min", UDBClient.DefColType.COL_LONG, sd.SF5.Min, lLen,
                "L_SF5Max", UDBClient.DefColType.COL_LONG, sd.SF5.Max, lLen,
                "L_SF5Rate", UDBClient.DefColType.COL_LONG, sd.SF5.Rate, lLen
                });
            // Only a 0 result updates the list, the audit log, the cache and other clients.
            if ( result == 0 )
            {
                // Column 1 is the name. The code column stays because the code is the row key.
                lsvData.Items[index].SubItems[1].Text = this.txtName.Text;

                //Logger
                DBFunction f = new DBFunction ();
                // The audit entry records the logon user, the section, a modify and the code.
                f.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TNA, LOG.DETAIL_SHIFTCONFIG, LOG.PROC_MODIFY, this.txtCode.Text);

                //modify config
                CodeName name = new CodeName();
                name.Code = this.txtCode.Text;
                name.Name = this.txtName.Text;
                // As in register, ExInfo is read back from the server after the update, so the
                // cache matches what was stored.
                name.ExInfo = f.GetWorkShift(this.txtCode.Text).ExInfo;
                // Replaces the cache entry that has this code.
                SystemConfig.WorkShiftInfo.Update(name);
                
                SocketFunction sf = new SocketFunction();
                // Other clients are told of the change after this client's cache is current.
                sf.BroadcastClientModify(JOB.JOB_TNAWORKSHIFT, JOB.MODIFY, this.txtCode.Text );

                MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.msg6445 ), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information); //"정상적으로 변경 하였습니다!"
            }
            else
            {
                // Failure is only logged. The list keeps the old name and the cache keeps the old
                // record.
                log.Error("[U:wWorkShift] Fail to Modify Shift Data.!!!");
            }
        }
        /// <summary>
        /// Delete refuses the fixed code and over-long codes, asks for confirmation, then runs the
        /// reference update and the delete as one group.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            // tWorkType references are redirected to this fixed code below, so it is refused as a
            // delete target.
            if (this.txtCode.Text == "**")
            {
                MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.msg6700 ) ); //"고정된 코드는 변경/삭제가 불가능합니다!"
                this.txtCode.Focus();
                return;
            }
            else if (this.txtCode.Text.Length > 2)
            {
                MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.msg5995 ) ); //"코드는 영문 2자 까지만 허용 됩니다!"
                this.txtCode.Focus();
                return;
            }
            // Like modify, delete needs the typed code to be in the list.
            int index = GetItemIndex(this.txtCode.Text);
            if (index < 0)
            {
                MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.msg6200 ) ); //"요청하신 내용을 찾지 못했습니다!"
                this.txtCode.Focus();
                return;
            }
            // Cancel returns before any transaction mode is changed, so nothing needs restoring.
            if (MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.msg6350 ), "", System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel) return;

            // Starts true, and a failure of either statement clears it.
            bool result = true;
            // Mode 0 is set before the two writes, and mode 1 is restored in both branches, so the
            // tWorkType update and the wWorkShift delete are grouped. The branch chosen by result
            // decides which argument dbExecuteTransact gets.
            byte returnValue = SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);

            //휴일 형태 코드를 사용하는 테이블
            string value;
            int value_len;
            // The replacement value is the fixed code, sent with its own length.
            value = "**"; value_len = Common.GetLength(value);
            // Selects the tWorkType rows whose C_HoliShift equals the code being deleted.
            string where = string.Format("where C_HoliShift = '{0}'", this.txtCode.Text.Replace("'", "''"));
            // Rows in tWorkType whose C_HoliShift holds this code get it set to the fixed code "**"
            // in the same group as the delete.
            returnValue = SocketManager.UDBClient.dbRecordUpdate("tWorkType", 1, where, new object[] {
                "C_HoliShift", UDBClient.DefColType.COL_CHAR, value, value_len });
            // A non-zero return is logged and clears result. The rollback decision waits until
            // both statements have run.
            if (returnValue != 0)
            {
                log.Error("[U:tWorkType] Fail to Delete Shift Code");
                result = false;
            }

            where = string.Format("where C_Code = '{0}'", this.txtCode.Text.Replace("'", "''"));
            // The delete still runs after the first statement fails. result records a failure from
            // either one.
            returnValue = SocketManager.UDBClient.dbRecordDelete("wWorkShift", where);
            if (returnValue != 0)
            {
                log.Error("[D:wWorkShift] Fail to Delete Shift Code");
                result = false;
            }

            // Commits only when both statements returned 0. Otherwise both are rolled back
            // together.
            if ( result )
            {
                // After the commit, autocommit is turned back on before any local change is made.
                SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_COMMIT);
                SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

                // index was taken before the confirmation. Nothing has touched the list since, so
                // it still points at the same row.
                lsvData.Items.RemoveAt(index);

                //Logger
                DBFunction f = new DBFunction ();
                // The audit entry for the delete is written only after the commit.
                f.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TNA, LOG.DETAIL_SHIFTCONFIG, LOG.PROC_DELETE, this.txtCode.Text);
                
                //delete config
                SystemConfig.WorkShiftInfo.Remove(this.txtCode.Text);
                
                // Other clients are told after this client's cache entry has been removed.
                SocketFunction sf = new SocketFunction();
                sf.BroadcastClientModify(JOB.JOB_TNAWORKSHIFT, JOB.DELETE, this.txtCode.Text );
            }
            else
            {
                // On failure the list, cache and other clients are left unchanged.
                SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_ROLLBACK);
                // Autocommit is restored after a rollback too, so the connection leaves this
                // method in autocommit mode on both paths.
                SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
            }
        }
        /// <summary>
        /// Closes without saving, so unsaved edits in the boxes and in sd are dropped.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }        
        #endregion
        #region PRIVATE METHODS.

        /// <summary>
        /// Shared by register and modify. It returns false after a message and focuses the
        /// offending box.
        /// </summary>
        private bool CheckValidation()
        {
            // A code of "****" is refused before the format check.
            if (this.txtCode.Text == "****")
            {
                MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.msg6700 ) ); //"고정된 코드는 변경/삭제가 불가능합니다!"
                this.txtCode.Focus();
                return false;
            }
            // A code over 30 characters, or one that Common.IsRightCode with mode 0 rejects, fails
            // with the code-format message.
            if (this.txtCode.Text.Length > 30 || !Common.IsRightCode(this.txtCode.Text, 0))
            {
                MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.msg5995 ) ); //"코드는 영문 20자 까지만 허용 됩니다!"
                this.txtCode.Focus();
                return false;
            }
            // Only an empty name is rejected. A name of spaces passes.
            if (this.txtName.Text.Length == 0)
            {
                // The name is checked last, so a bad code is reported first.
                MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.msg6000 ) ); //"이름이 입력되지 않았습니다!"
                this.txtName.Focus();
                return false;
            }
            // true only when all three checks pass. The caller still has to test for a duplicate
            // or an existing code.
            return true;
        }
        /// <summary>
        /// Exact, case-sensitive match on the code column. It returns -1 when the code is absent,
        /// and the index stays valid only until the list changes.
        /// </summary>
        private int GetItemIndex(String code)
        {
            // Count is read once, which holds because the list is not changed during the scan.
            int ct = lsvData.Items.Count;
            for (int i = 0; i < ct; i++)
            {
                // The first match wins. With duplicate codes in the list, later rows would never
                // be found.
                if (lsvData.Items[i].SubItems[0].Text == code)
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Reads every box into sd in a fixed order and returns false at the first bad value, after
        /// showing a message and focusing that box. The window is parsed first because the cut-offs
        /// and the type-1 slot times are checked against it. Fields already written before a
        /// failure keep their new values in sd. Only Work, Type, Time1 and Time2 of each slot are
        /// set here. Range, AutoOut, Unit, Min, Max, Rate, the Auto*, Range*TM* and Except* fields
        /// pass through from whatever sd already holds: load defaults, the loaded record, or a
        /// detail dialog.
        /// </summary>
        private bool GetShiftData()
        {
            // Reused for each message built below.
            string msg;
            // The assignment inside the test writes sd.RangeTime1 even when the text is invalid.
            // After a failure sd holds the negative result.
            if (( sd.RangeTime1 = wUtil.ConvDHHMMtoMinute( txtRangeTm1.Text ) ) < 0 )
            {
                txtRangeTm1.Focus();
                // The message joins the window caption, the format hint and an example line.
                msg = string.Format( "[{0}] : {1} \n{2}", MultiLanguage.GetText( MultiLanUnique.msg10141 ), // 당일 근태 처리 시간대 [00:00]~[24:00]
                    MultiLanguage.GetText( MultiLanUnique.msg10296 ), // "입력 형식에 맞게 입력하세요. [00:00] - [24:00]",
                    MultiLanguage.GetText( MultiLanUnique.msg10294 ));// "예 (당일) 17:00, (하루전) -14:30, (다음날) 08:20"
                MessageBoxEx.Show( msg ); 
                return false;
            }
            if (( sd.RangeTime2 = wUtil.ConvDHHMMtoMinute( txtRangeTm2.Text ) ) < 0 )
            {
                txtRangeTm2.Focus();
                msg = string.Format( "[{0}] : {1} \n{2}", MultiLanguage.GetText( MultiLanUnique.msg10141 ), // 당일 근태 처리 시간대 [00:00]~[24:00]
                    MultiLanguage.GetText( MultiLanUnique.msg10296 ), // "입력 형식에 맞게 입력하세요. [00:00] - [24:00]",
                    MultiLanguage.GetText( MultiLanUnique.msg10294 ));// "예 (당일) 17:00, (하루전) -14:30, (다음날) 08:20"
                MessageBoxEx.Show( msg );
                return false;
            }
            // The window must run strictly forward. An equal start and end is rejected, so the
            // new-entry defaults of 1440/1440 fail here until one side is changed.
            if ( sd.RangeTime2 <= sd.RangeTime1 )
            {
                // An order error puts focus on the start box, the same box as a start parse error.
                txtRangeTm1.Focus();
                msg = string.Format( "[{0}] : {1}" , MultiLanguage.GetText( MultiLanUnique.msg10141 ), // 당일 근태 처리 시간대 [00:00]~[24:00]
                    MultiLanguage.GetText( MultiLanUnique.msg10296 ) ); // "입력 형식에 맞게 입력하세요. [00:00] - [24:00]",
                MessageBoxEx.Show( msg ); 
                return false;
            }
            // The flags and the mode are taken straight from the controls without checks.
            sd.IgnoreAbsent = ( chkIgnoreAbsent.Checked ? 1 : 0 );
            sd.MultiRange = ( chkMultiRange.Checked ? 1 : 0 );
            // The combo index is stored as is, matching the item order built in InitControlText.
            sd.InOutMode = this.cbbInoutMode.SelectedIndex;

            // An enabled cut-off is parsed in day-offset form and then checked against the window
            // parsed just above.
            if ( chkLateTime.Checked )
            {
                // Like the window fields, LateTime is written before it is checked, so a failure
                // leaves a negative value in sd.
                sd.LateTime = wUtil.ConvDHHMMtoMinute( this.txtLateTime.Text );
                if ( sd.LateTime < 0 ) 
                { 
                    txtLateTime.Focus();
                    MessageBoxEx.Show(String.Format( "[{0}] : {1} \n{2}", MultiLanguage.GetText( MultiLanUnique.msg10142 ), // 지각 처리 시각 [00:00] ~ [24:00]
                    MultiLanguage.GetText( MultiLanUnique.msg10296 ), // "입력 형식에 맞게 입력하세요. [00:00] - [22:00]"
                    MultiLanguage.GetText( MultiLanUnique.msg10294 ))); // "예 (당일) 17:00, (하루전) -14:30, (다음날) 08:20"
                    return false; 
                }
                // Both bounds are inclusive: a cut-off equal to either end of the window is
                // accepted.
                if ( sd.LateTime < sd.RangeTime1 || sd.LateTime > sd.RangeTime2 ) 
                {
                    // Reached, for example, with a window of 1440 to 2880 and a LateTime of 1439
                    // or 2881. A value of 1440 or 2880 passes.
                    txtLateTime.Focus();
                    MessageBoxEx.Show(String.Format( "[{0}] : {1}" ,MultiLanguage.GetText( MultiLanUnique.msg10142 ), // 지각 처리 시각 [00:00] ~ [24:00]
                    MultiLanguage.GetText( MultiLanUnique.msg10298 ))); // "근태 처리 시간대 범위를 벗어난 입력 값 입니다!"
                    return false; 
                }
            }
            else
            {
                // -1 is the "not set" value. RefreshData shows it as an unchecked box holding "
                // 00:00".
                sd.LateTime = -1;
            }
            // The early-leave cut-off uses the same parse and the same inclusive window check, and
            // stores -1 when unchecked.
            if ( chkLackTime.Checked )
            {
                sd.LackTime = wUtil.ConvDHHMMtoMinute( this.txtLackTime.Text );
                if ( sd.LackTime < 0 ) 
                {
                    txtLackTime.Focus();
                    MessageBoxEx.Show(String.Format( "[{0}] : {1} \n{2}", MultiLanguage.GetText( MultiLanUnique.msg10143 ), // 조퇴 처리 시각 [00:00] ~ [24:00]
                    MultiLanguage.GetText( MultiLanUnique.msg10296 ), // "입력 형식에 맞게 입력하세요. [00:00] - [22:00]"
                    MultiLanguage.GetText( MultiLanUnique.msg10294 ))); // "예 (당일) 17:00, (하루전) -14:30, (다음날) 08:20"
                    return false; 
                }
                // Uses the same bounds as the late check, so both cut-offs must lie inside the
                // same window.
                if ( sd.LackTime < sd.RangeTime1 || sd.LackTime > sd.RangeTime2) 
                {
                    txtLackTime.Focus();
                    MessageBoxEx.Show(String.Format( "[{0}] : {1}" ,MultiLanguage.GetText( MultiLanUnique.msg10143 ), // 조퇴 처리 시각 [00:00] ~ [24:00]
                    MultiLanguage.GetText( MultiLanUnique.msg10298 ))); // "근태 처리 시간대 범위를 벗어난 입력 값 입니다!"
                    return false; 
                }
            }
            else
            {
                sd.LackTime = -1;
            }

            //근무 지정[1]
            sd.SF1.Work = this.cbbShift1_Work.SelectedIndex;
            // When Work is 0 the Work handler has already forced Type to 0, so a no-work slot
            // takes the plain branch below.
            sd.SF1.Type = this.cbbShift1_Type.SelectedIndex;
            // Only type 1 goes through GetAreaTimes and so through the window check.
            if (sd.SF1.Type == 1)
            {
                int tm1, tm2;
                // The seeds are overwritten on the checking path. sd.SF1 times change only if the
                // whole pair passes, because they are copied back after the call.
                tm1 = sd.SF1.Time1;
                tm2 = sd.SF1.Time2;
                if ( GetAreaTimes(true, ref tm1, ref tm2, this.txtShift1_Tm1, this.txtShift1_Tm2, sd.RangeTime1, sd.RangeTime2, 
                    MultiLanguage.GetText( MultiLanUnique.msg10171 )) == false) return false; // 제 1 설정
                sd.SF1.Time1 = tm1;
                sd.SF1.Time2 = tm2;
            }
            else
            {
                // Only the HH:MM format is checked for these types, with no order or window check.
                // Types 0 and 2 keep disabled boxes holding " 00:00", so those slots store
                // whatever that text parses to.
                sd.SF1.Time1 = wUtil.ConvHHMMtoMinute(this.txtShift1_Tm1.Text);
                // A value below zero from the plain parser means the text is not in HH:MM form.
                // Time1 is checked before Time2 is read.
                if (sd.SF1.Time1 < 0)
                {
                    txtShift1_Tm1.Focus();
                    msg = string.Format( "[{0}] : {1} \n{2}", MultiLanguage.GetText( MultiLanUnique.msg10171 ), // 제 1 설정
                        MultiLanguage.GetText( MultiLanUnique.msg10296 ), // "입력 형식에 맞게 입력하세요. [00:00] - [24:00]",
                        MultiLanguage.GetText( MultiLanUnique.msg10295 )); // "00:00 ~ 24:00 형식으로만 입력하세요."
                    MessageBoxEx.Show( msg ); 
                    return false;
                }
                sd.SF1.Time2 = wUtil.ConvHHMMtoMinute(this.txtShift1_Tm2.Text);
                if (sd.SF1.Time2 < 0)
                {
                    txtShift1_Tm2.Focus();
                    msg = string.Format( "[{0}] : {1} \n{2}", MultiLanguage.GetText( MultiLanUnique.msg10171 ), // 제 1 설정
                        MultiLanguage.GetText( MultiLanUnique.msg10296 ), // "입력 형식에 맞게 입력하세요. [00:00] - [24:00]",
                        MultiLanguage.GetText( MultiLanUnique.msg10295 )); // "00:00 ~ 24:00 형식으로만 입력하세요."
                    MessageBoxEx.Show( msg );
                    return false;
                }
            }

            //근무 지정[2]
            sd.SF2.Work = this.cbbShift2_Work.SelectedIndex;
            // Slot 2 repeats the slot 1 steps with its own controls and row label.
            sd.SF2.Type = this.cbbShift2_Type.SelectedIndex;
            if (sd.SF2.Type == 1)
            {
                int tm1, tm2;
                tm1 = sd.SF2.Time1;
                tm2 = sd.SF2.Time2;
                if ( GetAreaTimes(true, ref tm1, ref tm2, this.txtShift2_Tm1, this.txtShift2_Tm2, sd.RangeTime1, sd.RangeTime2, 
                    MultiLanguage.GetText( MultiLanUnique.msg10172 )) == false) return false; // 제 2 설정
                sd.SF2.Time1 = tm1;
                sd.SF2.Time2 = tm2;
            }
            else
            {
                sd.SF2.Time1 = wUtil.ConvHHMMtoMinute(this.txtShift2_Tm1.Text);
                if (sd.SF2.Time1 < 0)
                {
                    txtShift2_Tm1.Focus();
                    msg = string.Format( "[{0}] : {1} \n{2}", MultiLanguage.GetText( MultiLanUnique.msg10172 ), // 제 2 설정
                        MultiLanguage.GetText( MultiLanUnique.msg10296 ), // "입력 형식에 맞게 입력하세요. [00:00] - [24:00]",
                        MultiLanguage.GetText( MultiLanUnique.msg10295 )); // "00:00 ~ 24:00 형식으로만 입력하세요."
                    MessageBoxEx.Show( msg ); 
                    return false;
                }
                sd.SF2.Time2 = wUtil.ConvHHMMtoMinute(this.txtShift2_Tm2.Text);
                if (sd.SF2.Time2 < 0)
                {
                    txtShift2_Tm2.Focus();
                    msg = string.Format( "[{0}] : {1} \n{2}", MultiLanguage.GetText( MultiLanUnique.msg10172 ), // 제 2 설정
                        MultiLanguage.GetText( MultiLanUnique.msg10296 ), // "입력 형식에 맞게 입력하세요. [00:00] - [24:00]",
                        MultiLanguage.GetText( MultiLanUnique.msg10295 )); // "00:00 ~ 24:00 형식으로만 입력하세요."
                    MessageBoxEx.Show( msg ); 
                    return false;
                }
            }

            //근무 지정[3]
            sd.SF3.Work = this.cbbShift3_Work.SelectedIndex;
            // Slot 3 repeats the slot 1 steps with its own controls and row label.
            sd.SF3.Type = this.cbbShift3_Type.SelectedIndex;
            if (sd.SF3.Type == 1)
            {
                int tm1, tm2;
                tm1 = sd.SF3.Time1;
                tm2 = sd.SF3.Time2;
                if ( GetAreaTimes (true, ref tm1, ref tm2, this.txtShift3_Tm1, this.txtShift3_Tm2, sd.RangeTime1, sd.RangeTime2,
                    MultiLanguage.GetText( MultiLanUnique.msg10173 )) == false) return false; // 제 3 설정
                sd.SF3.Time1 = tm1;
                sd.SF3.Time2 = tm2;
            }
            else
            {
                sd.SF3.Time1 = wUtil.ConvHHMMtoMinute(this.txtShift3_Tm1.Text);
                if (sd.SF3.Time1 < 0)
                {
                    txtShift3_Tm1.Focus();
                    msg = string.Format( "[{0}] : {1} \n{2}", MultiLanguage.GetText( MultiLanUnique.msg10173 ), // 제 3 설정
                        MultiLanguage.GetText( MultiLanUnique.msg10296 ), // "입력 형식에 맞게 입력하세요. [00:00] - [24:00]",
                        MultiLanguage.GetText( MultiLanUnique.msg10295 )); // "00:00 ~ 24:00 형식으로만 입력하세요."
                    MessageBoxEx.Show( msg ); 
                    return false;
                }
                sd.SF3.Time2 = wUtil.ConvHHMMtoMinute(this.txtShift3_Tm2.Text);
                if (sd.SF3.Time2 < 0)
                {
                    txtShift3_Tm2.Focus();
                    msg = string.Format( "[{0}] : {1} \n{2}", MultiLanguage.GetText( MultiLanUnique.msg10173 ), // 제 3 설정
                        MultiLanguage.GetText( MultiLanUnique.msg10296 ), // "입력 형식에 맞게 입력하세요. [00:00] - [24:00]",
                        MultiLanguage.GetText( MultiLanUnique.msg10295 )); // "00:00 ~ 24:00 형식으로만 입력하세요."
                    MessageBoxEx.Show(msg); 
                    return false;
                }
            }

            //근무 지정[4]
            sd.SF4.Work = this.cbbShift4_Work.SelectedIndex;
            // Slot 4 repeats the slot 1 steps with its own controls and row label.
            sd.SF4.Type = this.cbbShift4_Type.SelectedIndex;
            if (sd.SF4.Type == 1)
            {
                int tm1, tm2;
                tm1 = sd.SF4.Time1;
                tm2 = sd.SF4.Time2;
                if ( GetAreaTimes(true, ref tm1, ref tm2, this.txtShift4_Tm1, this.txtShift4_Tm2, sd.RangeTime1, sd.RangeTime2,
                    MultiLanguage.GetText( MultiLanUnique.msg10174 )) == false) return false; // 제 4 설정
                sd.SF4.Time1 = tm1;
                sd.SF4.Time2 = tm2;
            }
            else
            {
                sd.SF4.Time1 = wUtil.ConvHHMMtoMinute(this.txtShift4_Tm1.Text);
                if (sd.SF4.Time1 < 0)
                {
                    txtShift4_Tm1.Focus();
                    msg = string.Format( "[{0}] : {1} \n{2}", MultiLanguage.GetText( MultiLanUnique.msg10174 ), // 제 4 설정
                        MultiLanguage.GetText( MultiLanUnique.msg10296 ), // "입력 형식에 맞게 입력하세요. [00:00] - [24:00]",
                        MultiLanguage.GetText( MultiLanUnique.msg10295 )); // "00:00 ~ 24:00 형식으로만 입력하세요."
                    MessageBoxEx.Show( msg ); 
                    return false;
                }
                sd.SF4.Time2 = wUtil.ConvHHMMtoMinute(this.txtShift4_Tm2.Text);
                if (sd.SF4.Time2 < 0)
                {
                    txtShift4_Tm2.Focus();
                    msg = string.Format( "[{0}] : {1} \n{2}", MultiLanguage.GetText( MultiLanUnique.msg10174 ), // 제 4 설정
                        MultiLanguage.GetText( MultiLanUnique.msg10296 ), // "입력 형식에 맞게 입력하세요. [00:00] - [24:00]",
                        MultiLanguage.GetText( MultiLanUnique.msg10295 )); // "00:00 ~ 24:00 형식으로만 입력하세요."
                    MessageBoxEx.Show( msg ); 
                    return false;
                }
            }

            //근무 지정[5]
            sd.SF5.Work = this.cbbShift5_Work.SelectedIndex;
            // Slot 5 repeats the slot 1 steps with its own controls and row label.
            sd.SF5.Type = this.cbbShift5_Type.SelectedIndex;
            if (sd.SF5.Type == 1)
            {
                int tm1, tm2;
                tm1 = sd.SF5.Time1;
                tm2 = sd.SF5.Time2;
                if ( GetAreaTimes(true, ref tm1, ref tm2, this.txtShift5_Tm1, this.txtShift5_Tm2, sd.RangeTime1, sd.RangeTime2,
                    MultiLanguage.GetText( MultiLanUnique.msg10175 )) == false) return false; //제 5 설정
                sd.SF5.Time1 = tm1;
                sd.SF5.Time2 = tm2;
            }
            else
            {
                sd.SF5.Time1 = wUtil.ConvHHMMtoMinute(this.txtShift5_Tm1.Text);
                if (sd.SF5.Time1 < 0)
                {
                    txtShift5_Tm1.Focus();
                    msg = string.Format( "[{0}] : {1} \n{2}", MultiLanguage.GetText( MultiLanUnique.msg10175 ), // 제 5 설정
                        MultiLanguage.GetText( MultiLanUnique.msg10296 ), // "입력 형식에 맞게 입력하세요. [00:00] - [24:00]",
                        MultiLanguage.GetText( MultiLanUnique.msg10295 )); // "00:00 ~ 24:00 형식으로만 입력하세요."
                    MessageBoxEx.Show (msg); 
                    return false;
                }
                sd.SF5.Time2 = wUtil.ConvHHMMtoMinute(this.txtShift5_Tm2.Text);
                if (sd.SF5.Time2 < 0)
                {
                    txtShift5_Tm2.Focus();
                    msg = string.Format( "[{0}] : {1} \n{2}", MultiLanguage.GetText( MultiLanUnique.msg10175 ), // 제 5 설정
                        MultiLanguage.GetText( MultiLanUnique.msg10296 ), // "입력 형식에 맞게 입력하세요. [00:00] - [24:00]",
                        MultiLanguage.GetText( MultiLanUnique.msg10295 )); // "00:00 ~ 24:00 형식으로만 입력하세요."
                    MessageBoxEx.Show( msg ); 
                    return false;
                }
            }
            // Reached only when every field parsed. sd now holds the window, flags, mode, cut-offs
            // and all five slots as the controls show them.
            return true;
        }
        /// <summary>
        /// Parses a start/end pair in day-offset form and checks it. The checks run in this order:
        /// both parse, start before end, start not below tmMin, end not above tmMax. The first
        /// failure focuses its box and returns false. Because tm1 and tm2 are ref, tm1 may already
        /// be overwritten when a later check fails.
        /// </summary>
        private bool GetAreaTimes ( bool fCheck, ref int tm1, ref int tm2, TextBox pCtrl1, TextBox pCtrl2, 
            int tmMin, int tmMax, string sTimeName )
        {
            // Both texts are read at the start, and the parses below work on these copies.
            String tm1str, tm2str;
            string msg;
            tm1str = pCtrl1.Text;
            tm2str = pCtrl2.Text;

            if ( fCheck )
            {
                // On a parse failure the caller's variable gets the negative value, but
                // GetShiftData then returns before copying it into sd.
                if (( tm1 = wUtil.ConvDHHMMtoMinute( tm1str ) ) < 0 )
                { 
                    pCtrl1.Focus(); 
                    msg = string.Format( "[{0}] : {1} \n{2}", sTimeName,
                MultiLanguage.GetText( MultiLanUnique.msg10296 ), // "입력 형식에 맞게 입력하세요. [00:00] - [24:00]",
                MultiLanguage.GetText( MultiLanUnique.msg10294 )); // "예 (당일) 17:00, (하루전) -14:30, (다음날) 08:20"
                    MessageBoxEx.Show( msg ); 
                    return false; 
                }
                // The end time uses the same parse, and a failure focuses the second box.
                if (( tm2 = wUtil.ConvDHHMMtoMinute( tm2str ) ) < 0 )
                { 
                    pCtrl2.Focus(); 
                    msg = string.Format( "[{0}] : {1} \n{2}", sTimeName,
                MultiLanguage.GetText( MultiLanUnique.msg10296 ), // "입력 형식에 맞게 입력하세요. [00:00] - [24:00]",
                MultiLanguage.GetText( MultiLanUnique.msg10294 )); // "예 (당일) 17:00, (하루전) -14:30, (다음날) 08:20"
                    MessageBoxEx.Show( msg ); 
                    return false;
                }
                // Equal start and end are rejected. For example, with the window 1440..2880,
                // 1500..1500 fails here.
                if ( tm1 >= tm2 )
                { 
                    pCtrl1.Focus(); 
                    msg = String.Format( "[{0}] : {1}", sTimeName,
                MultiLanguage.GetText( MultiLanUnique.msg10297 )); // "시간 범위가 잘못 되었습니다. 시작 시간이 종료 시간보다 먼저 이어야 합니다!"
                    MessageBoxEx.Show(msg); 
                    return false;
                }
                // Only the two ends are compared with the window, since start < end is already
                // known. With the window 1440..2880, 1400..1500 fails here and 1500..2900 fails
                // the next check.
                if ( tm1 < tmMin ) 
                { 
                    pCtrl1.Focus(); 
                    msg = string.Format( "[{0}] : {1}" , sTimeName,
                    MultiLanguage.GetText( MultiLanUnique.msg10298 )); // "근태 처리 시간대 범위를 벗어난 입력 값 입니다!"
                    MessageBoxEx.Show( msg ); 
                    return false;
                }
                if ( tm2 > tmMax ) 
                { 
                    pCtrl2.Focus(); 
                    msg = string.Format( "[{0}] : {1}" , sTimeName,
                    MultiLanguage.GetText( MultiLanUnique.msg10298 )); // "근태 처리 시간대 범위를 벗어난 입력 값 입니다!"
                    MessageBoxEx.Show( msg ); 
                    return false;
                }
            }
            else
            {
                // Every call in this form passes true, so this branch is not reached from here.
                tm1 = tm2 = -1;
            }
            // true means tm1 and tm2 hold a pair that runs forward and lies inside tmMin to tmMax.
            return true;
        }
        #endregion

        #region EVENT.

        /// <summary>
        /// The window and the two flags are parsed into sd first so the dialog sees the current
        /// values. On a parse failure the dialog does not open, but sd keeps what was already
        /// written.
        /// </summary>
        private void btnDetailInout_Click(object sender, EventArgs e)
        {
            // The window is parsed and checked as at the start of GetShiftData, so the dialog
            // never receives a window that fails to parse or runs backward.
            if (( sd.RangeTime1 = wUtil.ConvDHHMMtoMinute( this.txtRangeTm1.Text ) ) < 0 )
            { 
                txtRangeTm1.Focus(); 
                MessageBoxEx.Show( String.Format( "[{0}] : {1} \n{2}", MultiLanguage.GetText( MultiLanUnique.msg10141 ), // 당일 근태 처리 시간대 [00:00]~[24:00]
                    MultiLanguage.GetText( MultiLanUnique.msg10296 ), // "입력 형식에 맞게 입력하세요. [00:00] - [24:00]",
                    MultiLanguage.GetText( MultiLanUnique.msg10294 ) )); // "예 (당일) 17:00, (하루전) -14:30, (다음날) 08:20" 
                return;
            }
            if (( sd.RangeTime2 = wUtil.ConvDHHMMtoMinute( txtRangeTm2.Text ) ) < 0 )
            { 
                txtRangeTm2.Focus(); 
                MessageBoxEx.Show(String.Format( "[{0}] : {1} \n{2}", MultiLanguage.GetText( MultiLanUnique.msg10141 ), // 당일 근태 처리 시간대 [00:00]~[24:00]
                    MultiLanguage.GetText( MultiLanUnique.msg10296 ), // "입력 형식에 맞게 입력하세요. [00:00] - [24:00]",
                    MultiLanguage.GetText( MultiLanUnique.msg10294 ))); // "예 (당일) 17:00, (하루전) -14:30, (다음날) 08:20" 
                return;
            }
            // Equal ends are refused here too, so the new-entry defaults block the dialog until
            // the window is edited.
            if ( sd.RangeTime2 <= sd.RangeTime1 )
            { 
                txtRangeTm1.Focus(); 
                MessageBoxEx.Show( String.Format( "[{0}] : {1}" , MultiLanguage.GetText( MultiLanUnique.msg10141 ), // 당일 근태 처리 시간대 [00:00]~[24:00]
                    MultiLanguage.GetText( MultiLanUnique.msg10296 ) )); // "입력 형식에 맞게 입력하세요. [00:00] - [24:00]",
                return;
            }
            // The flags are copied so the dialog starts from the current checkbox states.
            sd.IgnoreAbsent = ( chkIgnoreAbsent.Checked ? 1 : 0 );
            sd.MultiRange = ( chkMultiRange.Checked ? 1 : 0 );

            // A new dialog instance is created for each click and receives sd through its SD
            // property before it is shown.
            SetDetailInoutFm f = new SetDetailInoutFm();
            f.SD = this.sd;
            // ShowDialog blocks until the dialog closes, and only OK brings its SD back.
            if (f.ShowDialog() == DialogResult.OK)
            {
                // On cancel sd is left as it was, including the window values parsed above.
                sd = f.SD;
                

                // The window boxes are rewritten because the dialog returns a whole sd, including
                // its RangeTime values.
                txtRangeTm1.Text = wUtil.ConvDHHMMfromMinute(sd.RangeTime1);
                // The cut-off and slot controls are not rewritten, so on the next save the
                // controls replace anything the dialog changed in those fields.
                txtRangeTm2.Text = wUtil.ConvDHHMMfromMinute(sd.RangeTime2);
            }
        }
        /// <summary>
        /// The RefreshData result is not used. When the record is missing, RefreshData itself
        /// removes the row and the cache entry.
        /// </summary>
        private void lsvData_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when the selection is cleared, with no selected
            // items.
            if (lsvData.SelectedItems.Count < 1 || lsvData.SelectedItems[0].Index < 0) return;

            // Each selection reloads the record from the server, replacing any unsaved edits and
            // sd.
            RefreshData(lsvData.SelectedItems[0].SubItems[0].Text);
        }

        /// <summary>
        /// Only the checkboxes and the Work/Type combos are copied into sd before the dialog opens.
        /// The dialog receives the slot times sd held after the last load, save or failed save, not
        /// the text in the boxes.
        /// </summary>
        private void btnDetailWorkShift_Click(object sender, EventArgs e)
        {
            //근무 시간 설정
            sd.IgnoreAbsent = ( chkIgnoreAbsent.Checked ? 1 : 0 );
            // These are the same flag copies as in btnDetailInout_Click. The window is not parsed
            // here, so the dialog sees the RangeTime values sd already holds.
            sd.MultiRange = ( chkMultiRange.Checked ? 1 : 0 );
            
            // Work and Type are taken from the combos, so the dialog's slot settings match the
            // current selections.
            sd.SF1.Work = cbbShift1_Work.SelectedIndex;
            sd.SF1.Type = cbbShift1_Type.SelectedIndex;
            sd.SF2.Work = cbbShift2_Work.SelectedIndex;
            sd.SF2.Type = cbbShift2_Type.SelectedIndex;
            sd.SF3.Work = cbbShift3_Work.SelectedIndex;
            sd.SF3.Type = cbbShift3_Type.SelectedIndex;
            sd.SF4.Work = cbbShift4_Work.SelectedIndex;
            sd.SF4.Type = cbbShift4_Type.SelectedIndex;
            sd.SF5.Work = cbbShift5_Work.SelectedIndex;
            sd.SF5.Type = cbbShift5_Type.SelectedIndex;
            
            // Only OK replaces sd. After Cancel, sd keeps the flags, Work and Type values copied
            // just above.
            SetDetailWorkShiftFm f = new SetDetailWorkShiftFm();
            f.SD = this.sd;
            if (f.ShowDialog() == DialogResult.OK)
            {
                // Controls on this form are not refreshed from the result. GetShiftData later
                // overwrites Work, Type and the times from the controls and keeps the other slot
                // fields from here.
                sd = f.SD;
            }
        }
        #endregion

        #region DESIGNER.
        /// <summary>
        /// When disposing is true and components is set, components is disposed before the base
        /// form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both the disposing and the finalizer paths.
            base.Dispose(disposing);
        }

        /// <summary>
        /// txtCode takes at most 2 alphanumeric characters. The window and cut-off boxes take at
        /// most 6, which the " 00:00" placeholder fills exactly. lsvData sorts ascending.
        /// </summary>
        private void InitializeComponent()
        {
            this.lsvData = new System.Windows.Forms.ListView();
            this.col_code = new System.Windows.Forms.ColumnHeader();
            this.col_name = new System.Windows.Forms.ColumnHeader();
            this.grbInputInfo = new System.Windows.Forms.GroupBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtCode = new TextBoxEx();
            this.grbSetinOut = new System.Windows.Forms.GroupBox();
            this.lblRangeTime = new System.Windows.Forms.Label();
            this.lblInoutMode = new System.Windows.Forms.Label();
            this.btnDetailInout = new ColorButton();
            this.chkIgnoreAbsent = new CheckBoxEx();
            this.lblFromTo1 = new System.Windows.Forms.Label();
            this.chkMultiRange = new CheckBoxEx();
            this.chkLackTime = new CheckBoxEx();
            this.chkLateTime = new CheckBoxEx();
            this.txtLackTime = new System.Windows.Forms.TextBox();
            this.txtLateTime = new System.Windows.Forms.TextBox();
            this.txtRangeTm2 = new System.Windows.Forms.TextBox();
            this.txtRangeTm1 = new System.Windows.Forms.TextBox();
            this.cbbInoutMode = new System.Windows.Forms.ComboBox();
            this.lblTimeSample = new System.Windows.Forms.Label();
            this.grbSetWorkTime = new System.Windows.Forms.GroupBox();
            this.lblFromTo6 = new System.Windows.Forms.Label();
            this.lblFromTo5 = new System.Windows.Forms.Label();
            this.btnDetailWorkShift = new ColorButton();
            this.lblFromTo4 = new System.Windows.Forms.Label();
            this.lblFromTo2 = new System.Windows.Forms.Label();
            this.lblFromTo3 = new System.Windows.Forms.Label();
            this.lblSet5 = new System.Windows.Forms.Label();
            this.lblSet4 = new System.Windows.Forms.Label();
            this.lblSet3 = new System.Windows.Forms.Label();
            this.lblSet2 = new System.Windows.Forms.Label();
            this.lblSet1 = new System.Windows.Forms.Label();
            this.lblTime2 = new System.Windows.Forms.Label();
            this.lblTime1 = new System.Windows.Forms.Label();
            this.lblShiftType = new System.Windows.Forms.Label();
            this.lblShiftWork = new System.Windows.Forms.Label();
            this.cbbShift5_Type = new System.Windows.Forms.ComboBox();
            this.cbbShift5_Work = new System.Windows.Forms.ComboBox();
            this.cbbShift4_Type = new System.Windows.Forms.ComboBox();
            this.cbbShift4_Work = new System.Windows.Forms.ComboBox();
            this.cbbShift3_Type = new System.Windows.Forms.ComboBox();
            this.cbbShift3_Work = new System.Windows.Forms.ComboBox();
            this.txtShift5_Tm2 = new System.Windows.Forms.TextBox();
            this.txtShift5_Tm1 = new System.Windows.Forms.TextBox();
            this.txtShift4_Tm2 = new System.Windows.Forms.TextBox();
            this.txtShift4_Tm1 = new System.Windows.Forms.TextBox();
            this.txtShift3_Tm2 = new System.Windows.Forms.TextBox();
            this.txtShift3_Tm1 = new System.Windows.Forms.TextBox();
            this.txtShift2_Tm2 = new System.Windows.Forms.TextBox();
            this.txtShift1_Tm2 = new System.Windows.Forms.TextBox();
            this.txtShift2_Tm1 = new System.Windows.Forms.TextBox();
            this.txtShift1_Tm1 = new System.Windows.Forms.TextBox();
            this.cbbShift2_Type = new System.Windows.Forms.ComboBox();
            this.cbbShift2_Work = new System.Windows.Forms.ComboBox();
            this.cbbShift1_Type = new System.Windows.Forms.ComboBox();
            this.cbbShift1_Work = new System.Windows.Forms.ComboBox();
            this.btnDelete = new ColorButton();
            this.btnClose = new ColorButton();
            this.btnModify = new ColorButton();
            this.btnRegist = new ColorButton();
            this.grbInputInfo.SuspendLayout();
            this.grbSetinOut.SuspendLayout();
            this.grbSetWorkTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // lsvData
            // 
            this.lsvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_code,
            this.col_name});
            this.lsvData.FullRowSelect = true;
            this.lsvData.GridLines = true;
            this.lsvData.Location = new System.Drawing.Point(40, 125);
            this.lsvData.Name = "lsvData";
            this.lsvData.Size = new System.Drawing.Size(209, 249);
            this.lsvData.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lsvData.TabIndex = 8;
            this.lsvData.UseCompatibleStateImageBehavior = false;
            this.lsvData.View = System.Windows.Forms.View.Details;
            this.lsvData.SelectedIndexChanged += new System.EventHandler(this.lsvData_SelectedIndexChanged);
            // 
            // col_code
            // 
            this.col_code.Text = "#Code";
            // 
            // col_name
            // 
            this.col_name.Text = "#Name";
            this.col_name.Width = 135;
            // 
            // grbInputInfo
            // 
            this.grbInputInfo.Controls.Add(this.lblName);
            this.grbInputInfo.Controls.Add(this.lblCode);
            this.grbInputInfo.Controls.Add(this.txtName);
            this.grbInputInfo.Controls.Add(this.txtCode);
            this.grbInputInfo.Location = new System.Drawing.Point(255, 125);
            this.grbInputInfo.Name = "grbInputInfo";
            this.grbInputInfo.Size = new System.Drawing.Size(437, 55);
            this.grbInputInfo.TabIndex = 9;
            this.grbInputInfo.TabStop = false;
            this.grbInputInfo.Text = "#입력 정보";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(196, 25);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 12);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "#이름";
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(15, 25);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(35, 12);
            this.lblCode.TabIndex = 1;
            this.lblCode.Text = "#코드";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(255, 21);
            this.txtName.MaxLength = 30;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(136, 21);
            this.txtName.TabIndex = 1;
            // 
            // txtCode
            // 
            this.txtCode.AllowedChar = TextBoxEx.AllowedCharType.DigitAndEnglish;
            this.txtCode.ExceptChar = null;
            this.txtCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCode.Location = new System.Drawing.Point(74, 21);
            this.txtCode.MaxLength = 2;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(100, 21);
            this.txtCode.TabIndex = 0;
            this.txtCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtCode.WaterMarkContensText = "";
            // 
            // grbSetinOut
            // 
            this.grbSetinOut.Controls.Add(this.lblRangeTime);
            this.grbSetinOut.Controls.Add(this.lblInoutMode);
            this.grbSetinOut.Controls.Add(this.btnDetailInout);
            this.grbSetinOut.Controls.Add(this.chkIgnoreAbsent);
            this.grbSetinOut.Controls.Add(this.lblFromTo1);
            this.grbSetinOut.Controls.Add(this.chkMultiRange);
            this.grbSetinOut.Controls.Add(this.chkLackTime);
            this.grbSetinOut.Controls.Add(this.chkLateTime);
            this.grbSetinOut.Controls.Add(this.txtLackTime);
            this.grbSetinOut.Controls.Add(this.txtLateTime);
            this.grbSetinOut.Controls.Add(this.txtRangeTm2);
            this.grbSetinOut.Controls.Add(this.txtRangeTm1);
            this.grbSetinOut.Controls.Add(this.cbbInoutMode);
            this.grbSetinOut.Location = new System.Drawing.Point(255, 210);
            this.grbSetinOut.Name = "grbSetinOut";
            this.grbSetinOut.Size = new System.Drawing.Size(437, 164);
            this.grbSetinOut.TabIndex = 10;
            this.grbSetinOut.TabStop = false;
            this.grbSetinOut.Text = "#출퇴근 지정";
            // 
            // lblRangeTime
            // 
            this.lblRangeTime.AutoSize = true;
            this.lblRangeTime.Location = new System.Drawing.Point(114, 50);
            this.lblRangeTime.Name = "lblRangeTime";
            this.lblRangeTime.Size = new System.Drawing.Size(119, 12);
            this.lblRangeTime.TabIndex = 14;
            this.lblRangeTime.Text = "#당일 근태 처리 구간";
            // 
            // lblInoutMode
            // 
            this.lblInoutMode.AutoSize = true;
            this.lblInoutMode.Location = new System.Drawing.Point(130, 23);
            this.lblInoutMode.Name = "lblInoutMode";
            this.lblInoutMode.Size = new System.Drawing.Size(103, 12);
            this.lblInoutMode.TabIndex = 14;
            this.lblInoutMode.Text = "#출퇴근 인증 모드";
            // 
            // btnDetailInout
            // 
            this.btnDetailInout.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnDetailInout.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnDetailInout.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnDetailInout.ButtonText = "#출퇴근 상세 설정";
            this.btnDetailInout.ButtonTextColor = System.Drawing.Color.White;
            this.btnDetailInout.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnDetailInout.ForeColor = System.Drawing.Color.White;
            this.btnDetailInout.Location = new System.Drawing.Point(255, 128);
            this.btnDetailInout.Name = "btnDetailInout";
            this.btnDetailInout.Size = new System.Drawing.Size(168, 23);
            this.btnDetailInout.TabIndex = 17;
            this.btnDetailInout.Click += new System.EventHandler(this.btnDetailInout_Click);
            // 
            // chkIgnoreAbsent
            // 
            this.chkIgnoreAbsent.AutoSize = true;
            this.chkIgnoreAbsent.BackColor = System.Drawing.Color.Transparent;
            this.chkIgnoreAbsent.Checked = false;
            this.chkIgnoreAbsent.CheckedImg = null;
            this.chkIgnoreAbsent.CheckText = "#결근시 무시함(휴일에 적용)";
            this.chkIgnoreAbsent.Location = new System.Drawing.Point(40, 76);
            this.chkIgnoreAbsent.Name = "chkIgnoreAbsent";
            this.chkIgnoreAbsent.NotCheckedImg = null;
            this.chkIgnoreAbsent.Size = new System.Drawing.Size(183, 19);
            this.chkIgnoreAbsent.TabIndex = 13;
            // 
            // lblFromTo1
            // 
            this.lblFromTo1.AutoSize = true;
            this.lblFromTo1.Location = new System.Drawing.Point(341, 49);
            this.lblFromTo1.Name = "lblFromTo1";
            this.lblFromTo1.Size = new System.Drawing.Size(14, 12);
            this.lblFromTo1.TabIndex = 3;
            this.lblFromTo1.Text = "~";
            // 
            // chkMultiRange
            // 
            this.chkMultiRange.AutoSize = true;
            this.chkMultiRange.BackColor = System.Drawing.Color.Transparent;
            this.chkMultiRange.Checked = false;
            this.chkMultiRange.CheckedImg = null;
            this.chkMultiRange.CheckText = "#다중 출퇴근 구간 적용";
            this.chkMultiRange.Location = new System.Drawing.Point(40, 103);
            this.chkMultiRange.Name = "chkMultiRange";
            this.chkMultiRange.NotCheckedImg = null;
            this.chkMultiRange.Size = new System.Drawing.Size(153, 19);
            this.chkMultiRange.TabIndex = 13;
            this.chkMultiRange.CheckedChanged += new System.EventHandler(this.chkMultiRange_CheckedChanged);
            // 
            // chkLackTime
            // 
            this.chkLackTime.AutoSize = true;
            this.chkLackTime.BackColor = System.Drawing.Color.Transparent;
            this.chkLackTime.Checked = false;
            this.chkLackTime.CheckedImg = null;
            this.chkLackTime.CheckText = "#조퇴 처리 시각";
            this.chkLackTime.Location = new System.Drawing.Point(241, 103);
            this.chkLackTime.Name = "chkLackTime";
            this.chkLackTime.NotCheckedImg = null;
            this.chkLackTime.Size = new System.Drawing.Size(113, 19);
            this.chkLackTime.TabIndex = 13;
            this.chkLackTime.CheckedChanged += new System.EventHandler(this.chkLackTime_CheckedChanged);
            // 
            // chkLateTime
            // 
            this.chkLateTime.AutoSize = true;
            this.chkLateTime.BackColor = System.Drawing.Color.Transparent;
            this.chkLateTime.Checked = false;
            this.chkLateTime.CheckedImg = null;
            this.chkLateTime.CheckText = "#지각 처리 시각";
            this.chkLateTime.Location = new System.Drawing.Point(241, 76);
            this.chkLateTime.Name = "chkLateTime";
            this.chkLateTime.NotCheckedImg = null;
            this.chkLateTime.Size = new System.Drawing.Size(113, 19);
            this.chkLateTime.TabIndex = 13;
            this.chkLateTime.CheckedChanged += new System.EventHandler(this.chkLateTime_CheckedChanged);
            // 
            // txtLackTime
            // 
            this.txtLackTime.Location = new System.Drawing.Point(361, 100);
            this.txtLackTime.MaxLength = 6;
            this.txtLackTime.Name = "txtLackTime";
            this.txtLackTime.Size = new System.Drawing.Size(60, 21);
            this.txtLackTime.TabIndex = 6;
            this.txtLackTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLateTime
            // 
            this.txtLateTime.Location = new System.Drawing.Point(361, 73);
            this.txtLateTime.MaxLength = 6;
            this.txtLateTime.Name = "txtLateTime";
            this.txtLateTime.Size = new System.Drawing.Size(60, 21);
            this.txtLateTime.TabIndex = 5;
            this.txtLateTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtRangeTm2
            // 
            this.txtRangeTm2.Location = new System.Drawing.Point(361, 46);
            this.txtRangeTm2.MaxLength = 6;
            this.txtRangeTm2.Name = "txtRangeTm2";
            this.txtRangeTm2.Size = new System.Drawing.Size(60, 21);
            this.txtRangeTm2.TabIndex = 4;
            this.txtRangeTm2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtRangeTm1
            // 
            this.txtRangeTm1.Location = new System.Drawing.Point(275, 46);
            this.txtRangeTm1.MaxLength = 6;
            this.txtRangeTm1.Name = "txtRangeTm1";
            this.txtRangeTm1.Size = new System.Drawing.Size(60, 21);
            this.txtRangeTm1.TabIndex = 3;
            this.txtRangeTm1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cbbInoutMode
            // 
            this.cbbInoutMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbInoutMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbInoutMode.FormattingEnabled = true;
            this.cbbInoutMode.Location = new System.Drawing.Point(241, 20);
            this.cbbInoutMode.Name = "cbbInoutMode";
            this.cbbInoutMode.Size = new System.Drawing.Size(182, 20);
            this.cbbInoutMode.TabIndex = 2;
            // 
            // lblTimeSample
            // 
            this.lblTimeSample.AutoSize = true;
            this.lblTimeSample.Location = new System.Drawing.Point(272, 187);
            this.lblTimeSample.Name = "lblTimeSample";
            this.lblTimeSample.Size = new System.Drawing.Size(355, 12);
            this.lblTimeSample.TabIndex = 11;
            this.lblTimeSample.Text = "#시간 입력 예 : 하루전 [-22:40], 해당일 [17:30], 다음날[+08:20]";
            // 
            // grbSetWorkTime
            // 
            this.grbSetWorkTime.Controls.Add(this.lblFromTo6);
            this.grbSetWorkTime.Controls.Add(this.lblFromTo5);
            this.grbSetWorkTime.Controls.Add(this.btnDetailWorkShift);
            this.grbSetWorkTime.Controls.Add(this.lblFromTo4);
            this.grbSetWorkTime.Controls.Add(this.lblFromTo2);
            this.grbSetWorkTime.Controls.Add(this.lblFromTo3);
            this.grbSetWorkTime.Controls.Add(this.lblSet5);
            this.grbSetWorkTime.Controls.Add(this.lblSet4);
            this.grbSetWorkTime.Controls.Add(this.lblSet3);
            this.grbSetWorkTime.Controls.Add(this.lblSet2);
            this.grbSetWorkTime.Controls.Add(this.lblSet1);
            this.grbSetWorkTime.Controls.Add(this.lblTime2);
            this.grbSetWorkTime.Controls.Add(this.lblTime1);
            this.grbSetWorkTime.Controls.Add(this.lblShiftType);
            this.grbSetWorkTime.Controls.Add(this.lblShiftWork);
            this.grbSetWorkTime.Controls.Add(this.cbbShift5_Type);
            this.grbSetWorkTime.Controls.Add(this.cbbShift5_Work);
            this.grbSetWorkTime.Controls.Add(this.cbbShift4_Type);
            this.grbSetWorkTime.Controls.Add(this.cbbShift4_Work);
            this.grbSetWorkTime.Controls.Add(this.cbbShift3_Type);
            this.grbSetWorkTime.Controls.Add(this.cbbShift3_Work);
            this.grbSetWorkTime.Controls.Add(this.txtShift5_Tm2);
            this.grbSetWorkTime.Controls.Add(this.txtShift5_Tm1);
            this.grbSetWorkTime.Controls.Add(this.txtShift4_Tm2);
            this.grbSetWorkTime.Controls.Add(this.txtShift4_Tm1);
            this.grbSetWorkTime.Controls.Add(this.txtShift3_Tm2);
            this.grbSetWorkTime.Controls.Add(this.txtShift3_Tm1);
            this.grbSetWorkTime.Controls.Add(this.txtShift2_Tm2);
            this.grbSetWorkTime.Controls.Add(this.txtShift1_Tm2);
            this.grbSetWorkTime.Controls.Add(this.txtShift2_Tm1);
            this.grbSetWorkTime.Controls.Add(this.txtShift1_Tm1);
            this.grbSetWorkTime.Controls.Add(this.cbbShift2_Type);
            this.grbSetWorkTime.Controls.Add(this.cbbShift2_Work);
            this.grbSetWorkTime.Controls.Add(this.cbbShift1_Type);
            this.grbSetWorkTime.Controls.Add(this.cbbShift1_Work);
            this.grbSetWorkTime.Location = new System.Drawing.Point(40, 380);
            this.grbSetWorkTime.Name = "grbSetWorkTime";
            this.grbSetWorkTime.Size = new System.Drawing.Size(652, 208);
            this.grbSetWorkTime.TabIndex = 12;
            this.grbSetWorkTime.TabStop = false;
            this.grbSetWorkTime.Text = "#근무 시간 설정";
            // 
            // lblFromTo6
            // 
            this.lblFromTo6.AutoSize = true;
            this.lblFromTo6.Location = new System.Drawing.Point(556, 147);
            this.lblFromTo6.Name = "lblFromTo6";
            this.lblFromTo6.Size = new System.Drawing.Size(14, 12);
            this.lblFromTo6.TabIndex = 3;
            this.lblFromTo6.Text = "~";
            // 
            // lblFromTo5
            // 
            this.lblFromTo5.AutoSize = true;
            this.lblFromTo5.Location = new System.Drawing.Point(556, 120);
            this.lblFromTo5.Name = "lblFromTo5";
            this.lblFromTo5.Size = new System.Drawing.Size(14, 12);
            this.lblFromTo5.TabIndex = 3;
            this.lblFromTo5.Text = "~";
            // 
            // btnDetailWorkShift
            // 
            this.btnDetailWorkShift.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnDetailWorkShift.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnDetailWorkShift.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnDetailWorkShift.ButtonText = "#근무 시간 상세 설정";
            this.btnDetailWorkShift.ButtonTextColor = System.Drawing.Color.White;
            this.btnDetailWorkShift.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnDetailWorkShift.ForeColor = System.Drawing.Color.White;
            this.btnDetailWorkShift.Location = new System.Drawing.Point(470, 176);
            this.btnDetailWorkShift.Name = "btnDetailWorkShift";
            this.btnDetailWorkShift.Size = new System.Drawing.Size(168, 23);
            this.btnDetailWorkShift.TabIndex = 17;
            this.btnDetailWorkShift.Click += new System.EventHandler(this.btnDetailWorkShift_Click);
            // 
            // lblFromTo4
            // 
            this.lblFromTo4.AutoSize = true;
            this.lblFromTo4.Location = new System.Drawing.Point(556, 95);
            this.lblFromTo4.Name = "lblFromTo4";
            this.lblFromTo4.Size = new System.Drawing.Size(14, 12);
            this.lblFromTo4.TabIndex = 3;
            this.lblFromTo4.Text = "~";
            // 
            // lblFromTo2
            // 
            this.lblFromTo2.AutoSize = true;
            this.lblFromTo2.Location = new System.Drawing.Point(556, 44);
            this.lblFromTo2.Name = "lblFromTo2";
            this.lblFromTo2.Size = new System.Drawing.Size(14, 12);
            this.lblFromTo2.TabIndex = 3;
            this.lblFromTo2.Text = "~";
            // 
            // lblFromTo3
            // 
            this.lblFromTo3.AutoSize = true;
            this.lblFromTo3.Location = new System.Drawing.Point(556, 69);
            this.lblFromTo3.Name = "lblFromTo3";
            this.lblFromTo3.Size = new System.Drawing.Size(14, 12);
            this.lblFromTo3.TabIndex = 3;
            this.lblFromTo3.Text = "~";
            // 
            // lblSet5
            // 
            this.lblSet5.AutoSize = true;
            this.lblSet5.Location = new System.Drawing.Point(15, 147);
            this.lblSet5.Name = "lblSet5";
            this.lblSet5.Size = new System.Drawing.Size(61, 12);
            this.lblSet5.TabIndex = 3;
            this.lblSet5.Text = "#제 5 설정";
            // 
            // lblSet4
            // 
            this.lblSet4.AutoSize = true;
            this.lblSet4.Location = new System.Drawing.Point(15, 121);
            this.lblSet4.Name = "lblSet4";
            this.lblSet4.Size = new System.Drawing.Size(61, 12);
            this.lblSet4.TabIndex = 3;
            this.lblSet4.Text = "#제 4 설정";
            // 
            // lblSet3
            // 
            this.lblSet3.AutoSize = true;
            this.lblSet3.Location = new System.Drawing.Point(15, 97);
            this.lblSet3.Name = "lblSet3";
            this.lblSet3.Size = new System.Drawing.Size(61, 12);
            this.lblSet3.TabIndex = 3;
            this.lblSet3.Text = "#제 3 설정";
            // 
            // lblSet2
            // 
            this.lblSet2.AutoSize = true;
            this.lblSet2.Location = new System.Drawing.Point(15, 71);
            this.lblSet2.Name = "lblSet2";
            this.lblSet2.Size = new System.Drawing.Size(63, 12);
            this.lblSet2.TabIndex = 3;
            this.lblSet2.Text = "@제 2설정";
            // 
            // lblSet1
            // 
            this.lblSet1.AutoSize = true;
            this.lblSet1.Location = new System.Drawing.Point(15, 43);
            this.lblSet1.Name = "lblSet1";
            this.lblSet1.Size = new System.Drawing.Size(61, 12);
            this.lblSet1.TabIndex = 3;
            this.lblSet1.Text = "#제 1 설정";
            // 
            // lblTime2
            // 
            this.lblTime2.AutoSize = true;
            this.lblTime2.Location = new System.Drawing.Point(584, 16);
            this.lblTime2.Name = "lblTime2";
            this.lblTime2.Size = new System.Drawing.Size(41, 12);
            this.lblTime2.TabIndex = 1;
            this.lblTime2.Text = "#시간2";
            // 
            // lblTime1
            // 
            this.lblTime1.AutoSize = true;
            this.lblTime1.Location = new System.Drawing.Point(497, 16);
            this.lblTime1.Name = "lblTime1";
            this.lblTime1.Size = new System.Drawing.Size(41, 12);
            this.lblTime1.TabIndex = 1;
            this.lblTime1.Text = "#시간1";
            // 
            // lblShiftType
            // 
            this.lblShiftType.AutoSize = true;
            this.lblShiftType.Location = new System.Drawing.Point(305, 16);
            this.lblShiftType.Name = "lblShiftType";
            this.lblShiftType.Size = new System.Drawing.Size(63, 12);
            this.lblShiftType.TabIndex = 1;
            this.lblShiftType.Text = "#시간 지정";
            // 
            // lblShiftWork
            // 
            this.lblShiftWork.AutoSize = true;
            this.lblShiftWork.Location = new System.Drawing.Point(105, 16);
            this.lblShiftWork.Name = "lblShiftWork";
            this.lblShiftWork.Size = new System.Drawing.Size(63, 12);
            this.lblShiftWork.TabIndex = 1;
            this.lblShiftWork.Text = "#근무 지정";
            // 
            // cbbShift5_Type
            // 
            this.cbbShift5_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbShift5_Type.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbShift5_Type.FormattingEnabled = true;
            this.cbbShift5_Type.Location = new System.Drawing.Point(197, 144);
            this.cbbShift5_Type.Name = "cbbShift5_Type";
            this.cbbShift5_Type.Size = new System.Drawing.Size(277, 20);
            this.cbbShift5_Type.TabIndex = 24;
            this.cbbShift5_Type.SelectedIndexChanged += new System.EventHandler(this.cbbShift5_Type_SelectedIndexChanged);
            // 
            // cbbShift5_Work
            // 
            this.cbbShift5_Work.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbShift5_Work.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbShift5_Work.FormattingEnabled = true;
            this.cbbShift5_Work.Location = new System.Drawing.Point(81, 144);
            this.cbbShift5_Work.Name = "cbbShift5_Work";
            this.cbbShift5_Work.Size = new System.Drawing.Size(110, 20);
            this.cbbShift5_Work.TabIndex = 23;
            this.cbbShift5_Work.SelectedIndexChanged += new System.EventHandler(this.cbbShift5_Work_SelectedIndexChanged);
            // 
            // cbbShift4_Type
            // 
            this.cbbShift4_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbShift4_Type.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbShift4_Type.FormattingEnabled = true;
            this.cbbShift4_Type.Location = new System.Drawing.Point(197, 118);
            this.cbbShift4_Type.Name = "cbbShift4_Type";
            this.cbbShift4_Type.Size = new System.Drawing.Size(277, 20);
            this.cbbShift4_Type.TabIndex = 20;
            this.cbbShift4_Type.SelectedIndexChanged += new System.EventHandler(this.cbbShift4_Type_SelectedIndexChanged);
            // 
            // cbbShift4_Work
            // 
            this.cbbShift4_Work.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbShift4_Work.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbShift4_Work.FormattingEnabled = true;
            this.cbbShift4_Work.Location = new System.Drawing.Point(81, 118);
            this.cbbShift4_Work.Name = "cbbShift4_Work";
            this.cbbShift4_Work.Size = new System.Drawing.Size(110, 20);
            this.cbbShift4_Work.TabIndex = 19;
            this.cbbShift4_Work.SelectedIndexChanged += new System.EventHandler(this.cbbShift4_Work_SelectedIndexChanged);
            // 
            // cbbShift3_Type
            // 
            this.cbbShift3_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbShift3_Type.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbShift3_Type.FormattingEnabled = true;
            this.cbbShift3_Type.Location = new System.Drawing.Point(197, 92);
            this.cbbShift3_Type.Name = "cbbShift3_Type";
            this.cbbShift3_Type.Size = new System.Drawing.Size(277, 20);
            this.cbbShift3_Type.TabIndex = 16;
            this.cbbShift3_Type.SelectedIndexChanged += new System.EventHandler(this.cbbShift3_Type_SelectedIndexChanged);
            // 
            // cbbShift3_Work
            // 
            this.cbbShift3_Work.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbShift3_Work.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbShift3_Work.FormattingEnabled = true;
            this.cbbShift3_Work.Location = new System.Drawing.Point(81, 92);
            this.cbbShift3_Work.Name = "cbbShift3_Work";
            this.cbbShift3_Work.Size = new System.Drawing.Size(110, 20);
            this.cbbShift3_Work.TabIndex = 15;
            this.cbbShift3_Work.SelectedIndexChanged += new System.EventHandler(this.cbbShift3_Work_SelectedIndexChanged);
            // 
            // txtShift5_Tm2
            // 
            this.txtShift5_Tm2.Location = new System.Drawing.Point(576, 144);
            this.txtShift5_Tm2.Name = "txtShift5_Tm2";
            this.txtShift5_Tm2.Size = new System.Drawing.Size(60, 21);
            this.txtShift5_Tm2.TabIndex = 26;
            this.txtShift5_Tm2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtShift5_Tm1
            // 
            this.txtShift5_Tm1.Location = new System.Drawing.Point(490, 144);
            this.txtShift5_Tm1.Name = "txtShift5_Tm1";
            this.txtShift5_Tm1.Size = new System.Drawing.Size(60, 21);
            this.txtShift5_Tm1.TabIndex = 25;
            this.txtShift5_Tm1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtShift4_Tm2
            // 
            this.txtShift4_Tm2.Location = new System.Drawing.Point(576, 118);
            this.txtShift4_Tm2.Name = "txtShift4_Tm2";
            this.txtShift4_Tm2.Size = new System.Drawing.Size(60, 21);
            this.txtShift4_Tm2.TabIndex = 22;
            this.txtShift4_Tm2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtShift4_Tm1
            // 
            this.txtShift4_Tm1.Location = new System.Drawing.Point(490, 118);
            this.txtShift4_Tm1.Name = "txtShift4_Tm1";
            this.txtShift4_Tm1.Size = new System.Drawing.Size(60, 21);
            this.txtShift4_Tm1.TabIndex = 21;
            this.txtShift4_Tm1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtShift3_Tm2
            // 
            this.txtShift3_Tm2.Location = new System.Drawing.Point(576, 92);
            this.txtShift3_Tm2.Name = "txtShift3_Tm2";
            this.txtShift3_Tm2.Size = new System.Drawing.Size(60, 21);
            this.txtShift3_Tm2.TabIndex = 18;
            this.txtShift3_Tm2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtShift3_Tm1
            // 
            this.txtShift3_Tm1.Location = new System.Drawing.Point(490, 92);
            this.txtShift3_Tm1.Name = "txtShift3_Tm1";
            this.txtShift3_Tm1.Size = new System.Drawing.Size(60, 21);
            this.txtShift3_Tm1.TabIndex = 17;
            this.txtShift3_Tm1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtShift2_Tm2
            // 
            this.txtShift2_Tm2.Location = new System.Drawing.Point(576, 66);
            this.txtShift2_Tm2.Name = "txtShift2_Tm2";
            this.txtShift2_Tm2.Size = new System.Drawing.Size(60, 21);
            this.txtShift2_Tm2.TabIndex = 14;
            this.txtShift2_Tm2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtShift1_Tm2
            // 
            this.txtShift1_Tm2.Location = new System.Drawing.Point(576, 40);
            this.txtShift1_Tm2.Name = "txtShift1_Tm2";
            this.txtShift1_Tm2.Size = new System.Drawing.Size(60, 21);
            this.txtShift1_Tm2.TabIndex = 10;
            this.txtShift1_Tm2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtShift2_Tm1
            // 
            this.txtShift2_Tm1.Location = new System.Drawing.Point(490, 66);
            this.txtShift2_Tm1.Name = "txtShift2_Tm1";
            this.txtShift2_Tm1.Size = new System.Drawing.Size(60, 21);
            this.txtShift2_Tm1.TabIndex = 13;
            this.txtShift2_Tm1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtShift1_Tm1
            // 
            this.txtShift1_Tm1.Location = new System.Drawing.Point(490, 40);
            this.txtShift1_Tm1.Name = "txtShift1_Tm1";
            this.txtShift1_Tm1.Size = new System.Drawing.Size(60, 21);
            this.txtShift1_Tm1.TabIndex = 9;
            this.txtShift1_Tm1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cbbShift2_Type
            // 
            this.cbbShift2_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbShift2_Type.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbShift2_Type.FormattingEnabled = true;
            this.cbbShift2_Type.Location = new System.Drawing.Point(197, 66);
            this.cbbShift2_Type.Name = "cbbShift2_Type";
            this.cbbShift2_Type.Size = new System.Drawing.Size(277, 20);
            this.cbbShift2_Type.TabIndex = 12;
            this.cbbShift2_Type.SelectedIndexChanged += new System.EventHandler(this.cbbShift2_Type_SelectedIndexChanged);
            // 
            // cbbShift2_Work
            // 
            this.cbbShift2_Work.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbShift2_Work.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbShift2_Work.FormattingEnabled = true;
            this.cbbShift2_Work.Location = new System.Drawing.Point(81, 66);
            this.cbbShift2_Work.Name = "cbbShift2_Work";
            this.cbbShift2_Work.Size = new System.Drawing.Size(110, 20);
            this.cbbShift2_Work.TabIndex = 11;
            this.cbbShift2_Work.SelectedIndexChanged += new System.EventHandler(this.cbbShift2_Work_SelectedIndexChanged);
            // 
            // cbbShift1_Type
            // 
            this.cbbShift1_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbShift1_Type.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbShift1_Type.FormattingEnabled = true;
            this.cbbShift1_Type.Location = new System.Drawing.Point(197, 40);
            this.cbbShift1_Type.Name = "cbbShift1_Type";
            this.cbbShift1_Type.Size = new System.Drawing.Size(277, 20);
            this.cbbShift1_Type.TabIndex = 8;
            this.cbbShift1_Type.SelectedIndexChanged += new System.EventHandler(this.cbbShift1_Type_SelectedIndexChanged);
            // 
            // cbbShift1_Work
            // 
            this.cbbShift1_Work.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbShift1_Work.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbShift1_Work.FormattingEnabled = true;
            this.cbbShift1_Work.Location = new System.Drawing.Point(81, 40);
            this.cbbShift1_Work.Name = "cbbShift1_Work";
            this.cbbShift1_Work.Size = new System.Drawing.Size(110, 20);
            this.cbbShift1_Work.TabIndex = 7;
            this.cbbShift1_Work.SelectedIndexChanged += new System.EventHandler(this.cbbShift1_Work_SelectedIndexChanged);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnDelete.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnDelete.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnDelete.ButtonText = "#삭제";
            this.btnDelete.ButtonTextColor = System.Drawing.Color.White;
            this.btnDelete.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(526, 599);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 27);
            this.btnDelete.TabIndex = 16;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.btnClose.ButtonColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.btnClose.ButtonDownColor = System.Drawing.Color.FromArgb(92, 82, 92);
            this.btnClose.ButtonText = "#닫기";
            this.btnClose.ButtonTextColor = System.Drawing.Color.White;
            this.btnClose.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(612, 599);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 27);
            this.btnClose.TabIndex = 18;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnModify
            // 
            this.btnModify.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnModify.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnModify.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnModify.ButtonText = "#변경";
            this.btnModify.ButtonTextColor = System.Drawing.Color.White;
            this.btnModify.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnModify.ForeColor = System.Drawing.Color.White;
            this.btnModify.Location = new System.Drawing.Point(440, 599);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(80, 27);
            this.btnModify.TabIndex = 17;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnRegist
            // 
            this.btnRegist.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnRegist.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnRegist.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnRegist.ButtonText = "#등록";
            this.btnRegist.ButtonTextColor = System.Drawing.Color.White;
            this.btnRegist.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnRegist.ForeColor = System.Drawing.Color.White;
            this.btnRegist.Location = new System.Drawing.Point(354, 599);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new System.Drawing.Size(80, 27);
            this.btnRegist.TabIndex = 15;
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // RegWorkShiftFm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BasicStyleMessage = "#근태 관리 기준을 설정합니다. 기본 근무 시간 및 근태 처리 기준의 기본사항을 등록합니다.";
            this.BasicStyleTopSize = new System.Drawing.Size(653, 65);
            this.ClientSize = new System.Drawing.Size(733, 655);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnRegist);
            this.Controls.Add(this.grbSetWorkTime);
            this.Controls.Add(this.lblTimeSample);
            this.Controls.Add(this.lsvData);
            this.Controls.Add(this.grbInputInfo);
            this.Controls.Add(this.grbSetinOut);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "RegWorkShiftFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RegWorkShiftFm";
            this.Load += new System.EventHandler(this.RegWorkShiftFm_Load);
            this.Controls.SetChildIndex(this.grbSetinOut, 0);
            this.Controls.SetChildIndex(this.grbInputInfo, 0);
            this.Controls.SetChildIndex(this.lsvData, 0);
            this.Controls.SetChildIndex(this.lblTimeSample, 0);
            this.Controls.SetChildIndex(this.grbSetWorkTime, 0);
            this.Controls.SetChildIndex(this.btnRegist, 0);
            this.Controls.SetChildIndex(this.btnModify, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.grbInputInfo.ResumeLayout(false);
            this.grbInputInfo.PerformLayout();
            this.grbSetinOut.ResumeLayout(false);
            this.grbSetinOut.PerformLayout();
            this.grbSetWorkTime.ResumeLayout(false);
            this.grbSetWorkTime.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
