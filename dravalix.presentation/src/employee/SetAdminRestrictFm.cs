/*
 * Lets the user tick which access groups belong in UseAG, a list the caller supplies before
 * showing the form. On load, every access group except the first is listed with its code and name,
 * and a row is pre-checked when its code is already in UseAG. Save replaces UseAG with the checked
 * groups and closes with DialogResult.OK, while Close leaves UseAG as it was supplied.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using dravalix.datamodel;
using dravalix.common;

namespace dravalix.presentation.view.employee
{
    /// <summary>
    /// 관리자 제한 출입그룹을 설정합니다.
    /// </summary>
    public partial class SetAdminRestrictFm : BasicStyle3Fm
    {
        /// <summary>
        /// Read on load to pre-check rows and replaced on save. The caller reads the new list after
        /// an OK result.
        /// </summary>
        public List<CodeName> UseAG = null;

        #region 폼 이벤트

        public SetAdminRestrictFm()
        {
            InitializeComponent();
        }

        private void SetAdminRestrictFm_Load(object sender, EventArgs e)
        {
            RefreshData();
        }

        #endregion

        #region 텍스트 초기화

        public override void InitControlText()
        {
            base.InitControlText();

            this.Text = MultiLanguage.GetText(MultiLanUnique.사원_추가기능이름_관리자제한그룹설정);
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.사원_추가기능설명_관리자제한그룹설정);
            btnSave.Text = MultiLanguage.GetText(MultiLanUnique.각종버튼_버튼_저장);
            btnClose.Text = MultiLanguage.GetText(MultiLanUnique.각종버튼_버튼_닫기);
            col_check.Text = MultiLanguage.GetText(MultiLanUnique.각종목록_칼럼_선택);
            col_code.Text = MultiLanguage.GetText(MultiLanUnique.각종목록_칼럼_코드);
            col_name.Text = MultiLanguage.GetText(MultiLanUnique.각종목록_칼럼_이름);
            col_remark.Text = MultiLanguage.GetText(MultiLanUnique.각종목록_칼럼_설명);
        }

        #endregion

        #region 폰트 초기화

        public override void InitFont()
        {
            base.InitFont();
        }

        #endregion

        #region 관리자 제한 AG 리스트 초기화(리프레쉬)

        private void RefreshData()
        {
            List<CodeName> AGS = SystemConfig.AccessInfo.GetCodeNames();
            // Starts at index 1, so the first entry from GetCodeNames is never listed. Column 0
            // holds only the check box, so the code and name sit in SubItems 1 and 2.
            for (int i=1; i<AGS.Count; i++)
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.SubItems.Add(AGS[i].Code);
                lvItem.SubItems.Add(AGS[i].Name);
                if (ContainCodeName(AGS[i].Code))
                    lvItem.Checked = true;
                lsvData.Items.Add(lvItem);
            }
        }
        /// <summary>
        /// Linear scan that matches on code only; names are not compared.
        /// </summary>
        private bool ContainCodeName(string code) 
        {
            foreach(CodeName cn in UseAG)
            {
                if (cn.Code == code)
                    return true;
            }
            return false;
        }

        #endregion

        #region 다이얼로그 버튼 이벤트

        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            // When no list was supplied, the click does nothing and the form stays open.
            if (UseAG == null) return;
            // A new list is assigned instead of clearing the caller's list, so a list object the
            // caller still holds keeps its old contents.
            UseAG = new List<CodeName>();

            for (int i = lsvData.Items.Count, j=0; j < i; j++)
            {
                if (lsvData.Items[j].Checked)
                {
                    CodeName cn = new CodeName();
                    // Reads the same SubItems positions that RefreshData filled, 1 for the code
                    // and 2 for the name.
                    cn.Code = lsvData.Items[j].SubItems[1].Text;
                    cn.Name = lsvData.Items[j].SubItems[2].Text;
                    UseAG.Add(cn);
                }
            }
            this.DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// Closes without setting DialogResult to OK, so UseAG keeps the list the caller passed in.
        /// </summary>
        private void ribbonButton2_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
