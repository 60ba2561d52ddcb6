/*
 * Shows one terminal's details in a dialog that cannot be edited. The constructor builds the
 * designer controls and fills the office and area combo boxes from SystemConfig. It then calls
 * SetDataToView, which looks up the terminal by id and copies its fields into the controls. The
 * lists must be filled first, because the office and area selections are found by searching the
 * combo items for a matching prefix. InitControlText swaps the designer's placeholder captions for
 * localized text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;

namespace dravalix.presentation.view.map
{
    //----------------------------------------------------------
    /// <summary>
    /// 터미널 다이어그램 >> 상세정보처리(맵용)
    /// </summary>
    //----------------------------------------------------------
    public partial class InfoTerminalMap : BasicStyleFm
    {
        //----------------------------------------------------------
        /// <summary>
        /// 기본생성자
        /// </summary>
        //----------------------------------------------------------
        public InfoTerminalMap(int tid)
        {
            // Form 초기화
            InitializeComponent();

            // 사업장을 설치한다
            foreach (CodeName item in SystemConfig.BranchInfo.GetCodeNames())
                cbbOffice.Items.Add(Common.GetCodeNameString(item));

            // 출입구역을 설치한다
            foreach (CodeName item in SystemConfig.AntiPassbackInfo.GetCodeNames())
            {
                // In and out lists get identical "code : name" entries, so one terminal value can
                // be located in either list by FindString's prefix match.
                cbbAreaIn.Items.Add(string.Format("{0} : {1}", item.Code, item.Name));
                cbbAreaOut.Items.Add(string.Format("{0} : {1}", item.Code, item.Name));
            }

            // 데이터를 설치한다
            SetDataToView(tid);
        }

        //----------------------------------------------------------
        /// <summary>
        /// 문자열 출력(다국어)
        /// </summary>
        //----------------------------------------------------------
        public override void InitControlText()
        {
            // Each caption replaces a designer placeholder that starts with "#", so any line left
            // out here keeps showing its placeholder.
            Text                    = MultiLanguage.GetText(MultiLanguage.SCREEN_MAP_INFOTERMINALMAP);
            lblID.Text              = MultiLanguage.GetText(MultiLanUnique.TIL_ID);
            lblName.Text            = MultiLanguage.GetText(MultiLanUnique.TIL_NAME);
            lblOffice.Text          = MultiLanguage.GetText(MultiLanUnique.TIL_OFFICE);
            lblPlace.Text           = MultiLanguage.GetText(MultiLanUnique.TIL_PLACE);
            lblRemark.Text          = MultiLanguage.GetText(MultiLanUnique.TIL_REMARK);
            lblRegDate.Text         = MultiLanguage.GetText(MultiLanUnique.TIL_REGISTDATE);
            lblAreaIn.Text          = MultiLanguage.GetText(MultiLanUnique.TIL_NUMBERZONEIN);
            lblAreaOut.Text         = MultiLanguage.GetText(MultiLanUnique.TIL_NUMBERZONEOUT);

            // The checkboxes get localized Text here, while the designer gave them their captions
            // through CheckText.
            chkWork.Text            = MultiLanguage.GetText(MultiLanUnique.TIL_FUNCTIONWORK);
            chkMeal.Text            = MultiLanguage.GetText(MultiLanUnique.TIL_FUNCTIONMEAL);
            chkSchool.Text          = MultiLanguage.GetText(MultiLanUnique.TIL_FUNCTIONSCHOOL);

            grbBasic.Text           = MultiLanguage.GetText(MultiLanUnique.TTP_BASIC);
            grbAntiPassback.Text    = MultiLanguage.GetText(MultiLanUnique.TIL_ANTIPASSBACK);
            grbFunction.Text        = MultiLanguage.GetText(MultiLanUnique.TIL_FUNCTION);
            btnClose.Text           = MultiLanguage.GetText(MultiLanUnique.PB_CLOSE);
        }

        //----------------------------------------------------------
        /// <summary>
        /// 폰트 초기화
        /// </summary>
        //----------------------------------------------------------
        public void InitFont(Font font)
        {
            // Standard child controls that do not set their own font inherit the form's font. The
            // close button is assigned the font directly.
            Font = font;
            btnClose.Font = font;
        }

        //----------------------------------------------------------
        /// <summary>
        /// 데이터 초기화
        /// </summary>
        //----------------------------------------------------------
        public void InitData()
        {
        }

        //----------------------------------------------------------
        /// <summary>
        /// 자원정리
        /// </summary>
        //----------------------------------------------------------
        public void Destroy()
        {
        }

        #region [Private Function - SetData(데이터 처리]

        //----------------------------------------------------------
        /// <summary>
        /// 데이터를 출력한다
        /// </summary>
        //----------------------------------------------------------
        private void SetDataToView(int tid)
        {
            // An unknown tid makes the lookup give null, and the dialog then keeps its designer
            // defaults: empty boxes, unchecked functions and no selections.
            var terminal = SystemConfig.TerminalInfo.GetTerminal(tid);
            if (terminal == null) return;

            //---------------------------------
            // ID
            //---------------------------------
            txtID.Text = terminal.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0');

            //---------------------------------
            // 기본데이터
            //---------------------------------
            txtName.Text        = terminal.Name;

            //---------------------------------
            // 기능설정
            //---------------------------------
            if (terminal.FnWork     == 1)   chkWork.Checked     = true;
            // A checkbox is ticked only when its flag equals exactly 1. Any other value leaves the
            // designer's false.
            if (terminal.FnMeal     == 1)   chkMeal.Checked     = true;
            if (terminal.FnSchool   == 1)   chkSchool.Checked   = true;

            //---------------------------------
            // 등록날짜
            //---------------------------------
            string regDate = terminal.RegDate.Insert(12, ":").Insert(10, ":").Insert(8, " ")
                                .Insert(6, "-").Insert(4, "-");
            // RegDate is read as a 14-digit yyyyMMddHHmmss string. Separators are inserted from
            // the right end (12, 10, 8, 6, 4), so earlier indexes are not shifted by later
            // inserts. The result matches dtpRegDate's "yyyy-MM-dd HH:mm:ss" format. Insert(12)
            // throws if RegDate is shorter than 12 characters.
            dtpRegDate.Text = regDate;

            //---------------------------------
            // 기타

            cbbOffice.SelectedIndex = cbbOffice.FindString(terminal.Office);
            // FindString does a case-insensitive match against the start of each item and returns
            // -1 when none matches. Setting SelectedIndex to -1 leaves the list with no selection.
            cbbAreaIn.SelectedIndex = cbbAreaIn.FindString(terminal.AreaIn);
            cbbAreaOut.SelectedIndex = cbbAreaOut.FindString(terminal.AreaOut);
            
            // After the prefix search, the raw terminal values are also assigned to Text on these
            // drop-down-list boxes.
            cbbAreaIn.Text = terminal.AreaIn;
            cbbAreaOut.Text = terminal.AreaOut;
            // Remark and place go into read-only text boxes. Like every other field here, they can
            // be viewed but not edited.
            txtRemark.Text          = terminal.Remark;
            txtPlace.Text           = terminal.Place;
        }
        // ---> [Private Function - SetData(데이터 처리]

        #endregion

        #region [Control Event Function]

        //----------------------------------------------------------
        /// <summary>
        /// 닫기버튼(PictureBox)의 클릭 처리이다
        /// </summary>
        //----------------------------------------------------------
        private void btnClose_Click(object sender, EventArgs e)
        {
            // This is the dialog's only action, since every data control is either disabled or
            // read-only.
            Close();
        }   
        // ---> [Control Event Function]

        #endregion
    }
}
