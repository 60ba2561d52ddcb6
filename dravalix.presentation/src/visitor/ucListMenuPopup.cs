/*
 * Shows four image buttons (find user, set columns, refresh, save) that the designer places at x =
 * 0, 100, 200 and 300 across a 400 by 108 control, and turns each click into one onClick event
 * carrying a ClickType. On Load the designer's '#'-prefixed captions are replaced with
 * MultiLanguage text. The host switches on the value it receives.
 */
using System;
using System.Windows.Forms;
using dravalix.common;
using dravalix.datamodel;


namespace dravalix.presentation.view.visitor
{
    /// <summary>
    /// 클릭이벤트 타입 
    /// </summary>
    public enum  ClickType { Refresh, SetColumns, FindUser, Save  };

    /// <summary>
    /// 때마다 나오는 메뉴 pop 될때
    /// </summary>
    public partial  class ucListMenuPopup : UserControl
    {
        /// <summary>
        /// Only the ClickType is passed, so one subscriber method can handle every button.
        /// </summary>
        public delegate  void ClickEvent(ClickType type);
        public event ClickEvent onClick;

        #region 초기때
        /// <summary>
        /// 생성자
        /// </summary>
        public ucListMenuPopup()
        {
            // Connects each button's Click to the matching handler below. Captions are localized
            // later, in Load.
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
            // The find-user button shows the common search caption rather than a visitor-specific
            // one.
            this.btnFindUser.ButtonText = MultiLanguage.GetText(MultiLanguage.LID_COMMON_SEARCH);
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
            // Invoking the event with no subscriber would throw NullReferenceException, so it is
            // raised only when a handler is attached.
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
        /// 사용자검색 클릭
        /// </summary>
        private void btnFindUser_Click(object sender, EventArgs e)
        {
            if (this.onClick != null)
            {
                // This is visitor.ClickType, a separate enum from the employee and terminal ones
                // despite the same name and members. Subscribers must use this namespace's type.
                this.onClick(ClickType.FindUser);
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
