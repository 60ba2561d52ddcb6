/*
 * Shows a read-only list of employees or visitors, depending on JobType, with each person's ID,
 * name, identifying field, authentication type, whether a password is set, and their card,
 * fingerprint, face and iris counts. InitControlText sets the column captions and then calls the
 * matching list loader, so JobType must be set before that method runs. The search button reloads
 * the list, and pressing Enter in the find box selects the first row whose ID, name or third
 * column equals the typed text exactly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.common;
using dravalix.common.converter;

namespace dravalix.presentation.view.employee
{
    /// <summary>
    /// 사원/방문객 인증 수단을 조회합니다.
    /// </summary>
    public partial class SearchAuthTypeFm : BasicStyle3Fm
    {
        /// <summary>
        /// Selects employees (JOB_USER) or visitors (JOB_VISITOR). InitControlText loads nothing
        /// for any other value, while the search button treats every value other than JOB_USER as
        /// visitors.
        /// </summary>
        public JOB JobType;
        private List<string> m_strAuthArray = null;

        LogManager log = new LogManager(LogType.Manager);

        #region 폼 이벤트

        public SearchAuthTypeFm()
        {
            InitializeComponent();
        }

        private void SearchAuthTypeFm_Load(object sender, EventArgs e)
        {
            m_strAuthArray = new List<string>();
            m_strAuthArray.Add("FP");
            m_strAuthArray.Add("FP-Card");
            m_strAuthArray.Add("PW");
            m_strAuthArray.Add("Card");
            m_strAuthArray.Add("Card or FP");
            m_strAuthArray.Add("Card & FP");
            m_strAuthArray.Add("Card or PW");
            m_strAuthArray.Add("Card & PW");
            m_strAuthArray.Add("(ID or Card) & FP");
            m_strAuthArray.Add("(ID or Card) & PW");
            m_strAuthArray.Add("FP & PW");
            m_strAuthArray.Add("FP or PW");
            m_strAuthArray.Add("Card & PW & FP");
            m_strAuthArray.Add("FA");
            m_strAuthArray.Add("FA or PW");
            m_strAuthArray.Add("Card or FA");
            m_strAuthArray.Add("FP or FA");
            m_strAuthArray.Add("Card or FP or FA");
            m_strAuthArray.Add("Card & FA");
            m_strAuthArray.Add("(ID & FA) or (Card & FA)");
            m_strAuthArray.Add("FP & FA");
            m_strAuthArray.Add("FA & PW");
            m_strAuthArray.Add("Card & FP & FA");
            m_strAuthArray.Add("Card & FA & PW");
            m_strAuthArray.Add("FP & FA & PW");
            m_strAuthArray.Add("Card & FP & FA & PW");
        }

        #endregion

        #region 텍스트 초기화

        public override void InitControlText()
        {
            base.InitControlText();

            lblFind.Text = MultiLanguage.GetText(MultiLanUnique.각종검색_라벨_찾기);
            btnSearch.Text = MultiLanguage.GetText(MultiLanUnique.각종버튼_버튼_검색);
            btnClose.Text = MultiLanguage.GetText(MultiLanUnique.각종검색_버튼_닫기);
            txtFind.WaterMarkContensText = MultiLanguage.GetText(MultiLanUnique.사원등록_WaterMark_2);

            // The two branches differ only in the caption keys, the header key for the third
            // column and the loader they call. The other column headers use the same keys in both
            // branches.
            if (JobType == JOB.JOB_USER)
            {
                this.Text = MultiLanguage.GetText(MultiLanUnique.사원_추가기능이름_사원인증수단조회);
                this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.사원_추가기능설명_사원인증수단조회);
                col_id.Text = MultiLanguage.GetText(MultiLanUnique.각종목록_칼럼_ID);
                col_name.Text = MultiLanguage.GetText(MultiLanUnique.각종목록_칼럼_이름);
                col_socialid.Text = MultiLanguage.GetText(MultiLanUnique.각종목록_칼럼_주민번호);
                col_authType.Text = MultiLanguage.GetText(MultiLanUnique.각종목록_칼럼_인증타입);
                col_authPwd.Text = MultiLanguage.GetText(MultiLanUnique.각종목록_칼럼_비밀번호);
                col_card.Text = MultiLanguage.GetText(MultiLanUnique.각종목록_칼럼_카드개수);
                col_fp.Text = MultiLanguage.GetText(MultiLanUnique.각종목록_칼럼_지문개수);
                col_face.Text = MultiLanguage.GetText(MultiLanUnique.사원_관리화면_얼굴);
                col_iris.Text = MultiLanguage.GetText(MultiLanUnique.사원_관리화면_홍채);
                DisplayEmployeList();
            }
            else if (JobType == JOB.JOB_VISITOR)
            {
                this.Text = MultiLanguage.GetText(MultiLanUnique.방문객_추가기능이름_방문객인증수단조회);
                this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.방문객_추가기능설명_방문객인증수단조회);
                col_id.Text = MultiLanguage.GetText(MultiLanUnique.각종목록_칼럼_ID);
                col_name.Text = MultiLanguage.GetText(MultiLanUnique.각종목록_칼럼_이름);
                col_socialid.Text = MultiLanguage.GetText(MultiLanUnique.각종목록_칼럼_방문증);
                col_authType.Text = MultiLanguage.GetText(MultiLanUnique.각종목록_칼럼_인증타입);
                col_authPwd.Text = MultiLanguage.GetText(MultiLanUnique.각종목록_칼럼_비밀번호);
                col_card.Text = MultiLanguage.GetText(MultiLanUnique.각종목록_칼럼_카드개수);
                col_fp.Text = MultiLanguage.GetText(MultiLanUnique.각종목록_칼럼_지문개수);
                col_face.Text = MultiLanguage.GetText(MultiLanUnique.사원_관리화면_얼굴);
                col_iris.Text = MultiLanguage.GetText(MultiLanUnique.사원_관리화면_홍채);
                DisplayVisitorList();
            }           
        }

        #endregion

        #region 폰트 초기화

        public override void InitFont()
        {
            base.InitFont();
        }

        #endregion

        #region 사원 인증 조회

        /// <summary>
        /// Rebuilds the list from scratch on each call. Rows are built in column order, so each
        /// value's SubItems index must match the designer's column order: 0 ID, 1 name, 2 Unique, 3
        /// auth type, 4 password flag, 5 card count, 6 fingerprints, 7 faces, 8 irises.
        /// </summary>
        private void DisplayEmployeList()
        {
            lsvData.Items.Clear();
            string iscardUse = "";
            // The visitor loader passes 1 as the first argument where this passes 0; the other two
            // arguments are the same in both loaders.
            List<User> users = SystemConfig.UserInfo.GetUsers(0, 1, 0);
            for (int i = 0; i < users.Count; i++)
            {
                // The ID is left-padded with zeros to uidCipher characters. For example, ID 42
                // with uidCipher 6 shows as 000042, and an ID that is already that long or longer
                // is left unchanged.
                ListViewItem lvItem = new ListViewItem(users[i].ID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
                lvItem.SubItems.Add(users[i].Name);
                lvItem.SubItems.Add(users[i].Unique);
                // The stored AuthValue is converted to a readable authentication-type label for
                // display.
                lvItem.SubItems.Add(dravalix.common.converter.DataManager.GetAuthTypeFromAuthValue(users[i].AuthValue));

                // Only whether a password exists is shown, never its text. The column gets Y for a
                // non-empty password and N otherwise, and this value goes in the password column.
                if (users[i].Password.Length > 0)
                    iscardUse = "Y";
                else
                    iscardUse = "N";
                lvItem.SubItems.Add(iscardUse);

                // The card count comes from a separate lookup for each user, so loading N users
                // makes N GetUserCard calls.
                DBFunction dbFunc = new DBFunction();
                int cardCnt = dbFunc.GetUserCard(users[i].ID).Count;
                lvItem.SubItems.Add(cardCnt.ToString());                        
                lvItem.SubItems.Add(users[i].FingerCount.ToString());
                lvItem.SubItems.Add(users[i].FaceCount.ToString());
                lvItem.SubItems.Add(users[i].IrisCount.ToString());
                lvItem.SubItems.Add("");

                lsvData.Items.Add(lvItem);
            }

            // Rows are added in query order and sorted by the first column once, after all of them
            // are in.
            lsvData.SortColumn(0);
        }

        #endregion

        #region 방문객 인증 조회

        /// <summary>
        /// Uses the same row layout as DisplayEmployeList, so the column headers and the find
        /// handler work for either list; only the user query differs.
        /// </summary>
        private void DisplayVisitorList()
        {
            lsvData.Items.Clear();
            string iscardUse = "";
            List<User> users = SystemConfig.UserInfo.GetUsers(1, 1, 0);
            for (int i = 0; i < users.Count; i++)
            {
                ListViewItem lvItem = new ListViewItem(users[i].ID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
                lvItem.SubItems.Add(users[i].Name);
                lvItem.SubItems.Add(users[i].Unique);
                lvItem.SubItems.Add(dravalix.common.converter.DataManager.GetAuthTypeFromAuthValue(users[i].AuthValue));

                if (users[i].Password.Length > 0)
                    iscardUse = "Y";
                else
                    iscardUse = "N";
                lvItem.SubItems.Add(iscardUse);

                DBFunction dbFunc = new DBFunction();
                int cardCnt = dbFunc.GetUserCard(users[i].ID).Count;
                lvItem.SubItems.Add(cardCnt.ToString());                
                lvItem.SubItems.Add(users[i].FingerCount.ToString());
                lvItem.SubItems.Add(users[i].FaceCount.ToString());
                lvItem.SubItems.Add(users[i].IrisCount.ToString());
                lvItem.SubItems.Add("");

                lsvData.Items.Add(lvItem);
            }

            lsvData.SortColumn(0);
        }

        #endregion

        #region 다이얼로그 버튼 이벤트

        /// <summary>
        /// Queries the data again instead of filtering the rows already shown, so changes made
        /// elsewhere appear after a click.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (JobType == JOB.JOB_USER)
                DisplayEmployeList();
            else
                DisplayVisitorList();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region 찾기
        private void txtFind_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Enter key starts a search; other keys simply edit the find text.
            if (e.KeyCode == Keys.Enter)
            {
                string find = txtFind.Text;
 
                for (int i = 0; i < lsvData.Items.Count; i++)
                {
                    // The comparison is exact and case-sensitive against the displayed text, so an
                    // ID must be typed with its zero padding (000042, not 42). Only the first
                    // matching row is selected, and nothing happens when no row matches.
                    if (lsvData.Items[i].SubItems[0].Text == find ||
                            lsvData.Items[i].SubItems[1].Text == find ||
                            lsvData.Items[i].SubItems[2].Text == find)
                    {
                        lsvData.EndUpdate();
                        // Makes the row above the match visible, or row 0 when the match is the
                        // first row.
                        lsvData.Items[i != 0 ? i - 1 : 0].EnsureVisible();
                        lsvData.Items[i].Selected = true;
                        lsvData.Items[i].Focused = true;

                        // Moves focus to the list so keyboard navigation continues from the
                        // selected row.
                        lsvData.Focus();
                        return;
                    }
                }
                
            }
        }

        #endregion

        private void lsvData_SelectedIndexChanged(object sender, EventArgs e)
        {

        }        
    }
}
