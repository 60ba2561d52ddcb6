/*
 * Shows four image buttons (search, set columns, refresh, save) that the designer places at x = 0,
 * 100, 200 and 300 across a 400 by 108 control, and turns each button click into one onClick event
 * carrying this namespace's ClickType. On Load the designer's '#'-prefixed captions are replaced
 * with MultiLanguage text. Clicks with no subscriber do nothing.
 */
using System;
using System.Windows.Forms;
using dravalix.common;
using dravalix.datamodel;

namespace dravalix.presentation.view.terminal
{
    /// <summary>
    /// 클릭이벤트 타입 
    /// </summary>
    public enum  ClickType { Refresh, SetColumns, FindTerminal, Print, Save };

    /// <summary>
    /// 때마다 나오는 메뉴 pop 될때
    /// </summary>
    public partial  class ucListMenuPopup : UserControl
    {
        /// <summary>
        /// A subscriber receives only the ClickType and tells the buttons apart by switching on
        /// that value.
        /// </summary>
        public delegate  void ClickEvent(ClickType type);
        public event ClickEvent onClick;

        #region 초기때
        /// <summary>
        /// 생성자
        /// </summary>
        public ucListMenuPopup()
        {
            // Wires each button's Click to a handler below. The designer captions stay until Load
            // replaces them.
            InitializeComponent();
        }

        /// <summary>
        /// 다국어 처리
        /// </summary>
        private void ucListMenuPopup_Load(object sender, EventArgs e)
        {
            // 버튼
            this.btnRefresh.ButtonText = MultiLanguage.GetText(MultiLanguage.LID_COMMON_REFRESH);
            this.btnSetColumns.ButtonText = MultiLanguage.GetText(MultiLanguage.LID_SAMS_SETCOLUMN_CAPTION);
            // The search button takes the common search caption, the same key the employee and
            // visitor popups use.
            this.btnSearch.ButtonText = MultiLanguage.GetText(MultiLanguage.LID_COMMON_SEARCH);
            this.btnSave.ButtonText = MultiLanguage.GetText(MultiLanguage.LID_COMMON_SAVE);
        }

        /// <summary>
        /// 테두리 (없음)
        /// </summary>
        private void ucListMenuPopup_Paint(object sender, PaintEventArgs e)
        {
        }
        #endregion

        #region 컨트롤 이벤트
        /// <summary>
        /// 새로고침 클릭
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // This null check, repeated in each handler, skips raising the event when nothing is
            // subscribed. Without it, a click with no subscriber would throw
            // NullReferenceException.
            if (this.onClick != null)
            {
                this.onClick(ClickType.Refresh);
            }
        }
        /// <summary>
        /// 컬럼설정 클릭
        /// </summary>
        private void btnSetColumns_Click(object sender, EventArgs e)
        {
            if (this.onClick != null)
            {
                this.onClick(ClickType.SetColumns);
            }
        }

        /// <summary>
        /// 단말기 찾기 클릭
        /// </summary>
        private void btnFindTerminal_Click(object sender, EventArgs e)
        {
            // The designer wires btnSearch's Click to this handler, so the search button raises
            // FindTerminal. There is no separate Search value.
            if (this.onClick != null)
            {
                this.onClick(ClickType.FindTerminal);
            }
        }

        /// <summary>
        /// 파일저장 클릭
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.onClick != null)
            {
                this.onClick(ClickType.Save);
            }
        }
        #endregion

        
    }
}
