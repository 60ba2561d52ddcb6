/*
 * Searches the loaded terminal list by ID or by name and shows the matches in a three-column list
 * of padded ID, name and branch. The search box offers recent search strings, which are read from
 * a comma-separated file under the startup path's config folder when the form loads and written
 * back after each search. Each match found during a search is reported through onFind. A single
 * click on a result row raises onFind again with that row's ID, and a double click raises
 * onDoubleClick with it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using dravalix.common;
using dravalix.common.file_IO;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.view;

namespace dravalix.presentation.view {
    public partial class FindTerminalFm : BasicStyle3Fm {
        /// <summary>
        /// Both events carry a terminal ID as an int, recovered from the zero-padded text in the
        /// result's first column.
        /// </summary>
        public delegate void FindUserDelegate(int id);
        public event FindUserDelegate onFind;
        public event FindUserDelegate onDoubleClick;

        public FindTerminalFm() {
            InitializeComponent();
        }
        /// <summary>
        /// 화면에 텍스트 바인딩 함수
        /// </summary>
        public override void InitControlText() {
            base.InitControlText();
            this.Text = MultiLanguage.GetText(MultiLanUnique.TERMINAL_DLG_FIND_TITLE);
            base.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.FIND_TERMINAL_TITLE);
            this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_CLOSE);
            this.lblFindContents.Text = MultiLanguage.GetText(MultiLanUnique.FIND_TITLE);
            this.grbOption.Text = MultiLanguage.GetText(MultiLanUnique.FIND_OPTION);
            this.chkUpperLopper.Text = MultiLanguage.GetText(MultiLanUnique.UPPER_LOWER_CONCERN);
            this.chkFullChar.Text = MultiLanguage.GetText(MultiLanUnique.ALL_CHARACTER_CONCERN);
            this.btnFind.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_FIND);

            this.col_id.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_ID);
            this.col_name.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_NAME);
            this.col_branch.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_BRANCH);
            // The combo is cleared before it is refilled, so repeated calls do not duplicate
            // entries. The ID-then-NAME order must match enumFindTerminalType, because Find
            // compares SelectedIndex to those enum values.
            cbbClass.Items.Clear();
            this.cbbClass.Items.Add(MultiLanguage.GetText(MultiLanUnique.COMMON_ID));
            this.cbbClass.Items.Add(MultiLanguage.GetText(MultiLanUnique.COMMON_NAME));
        }

        /// <summary>
        /// 폰트 설정 함수
        /// </summary>
        public override void InitFont() {
            base.InitFont();
            this.btnFind.Font = this.Font;
            this.btnClose.Font = this.Font;
        }

        /// <summary>
        /// Form Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FindUserFm_Load(object sender, EventArgs e) {
            // Index 1 is the NAME entry, so the form opens ready for a search by name.
            this.cbbClass.SelectedIndex = 1;
            FileManager fm = new FileManager();
            string tmps = fm.ReadToEnd(Global.StartupPath + "\\config\\FindTerminalLatestFindStr.dat");
            if (!(string.IsNullOrEmpty(tmps))) {
                // The saved history ends with a trailing comma, so splitting yields a final empty
                // piece, which the empty check skips.
                string[] spStr = tmps.Split(',');
                for (int i = 0; i < spStr.Length; i++) {
                    if (!(string.IsNullOrEmpty(spStr[i]))) {
                        this.cbbFind.Items.Add(spStr[i]);
                    }
                }
            }
        }
        
        /// <summary>
        /// 찾기 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFind_Click(object sender, EventArgs e) {
            this.Find();
        }

        /// <summary>
        /// 원하는 단말기를 검색한다.
        /// </summary>
        private void Find() {
            // Old results are cleared first, so an empty search box still leaves the list empty
            // when the method returns early.
            this.lsvFind.Items.Clear();
            if (string.IsNullOrEmpty(this.cbbFind.Text) && this.cbbClass.SelectedIndex != 3 && this.cbbClass.SelectedIndex != 4) {
                return;
            }
            bool result = false;
            // An ID search matches when the ID's decimal text contains the typed text; for
            // example, "12" matches IDs 12, 120 and 312.
            if (this.cbbClass.SelectedIndex == (int)enumFindTerminalType.ID) {
                result = false;
                foreach (Terminal data in SystemConfig.TerminalInfo.GetTerminals()) {
                    result = false;
                    if (chkFullChar.Checked) {
                        if (data.ID.ToString().Contains(cbbFind.Text)) {
                            result = true;
                        }
                    } else {
                        if (data.ID.ToString().Contains(cbbFind.Text)) {
                            result = true;
                        }
                    }
                    if (result) {
                        // Listeners are told about every match as it is found, before the row is
                        // added.
                        if (this.onFind != null) {
                            this.onFind(data.ID);
                        }   
                        // The ID is left-padded with zeros to tidCipher digits; with tidCipher 5,
                        // ID 42 shows as "00042".
                        ListViewItem listItem = new ListViewItem(data.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
                        listItem.SubItems.Add(data.Name);
                        listItem.SubItems.Add(Common.GetCodeNameString(SystemConfig.BranchInfo, data.Office));
                        this.lsvFind.Items.Add(listItem);
                    }
                }
            } else if (this.cbbClass.SelectedIndex == (int)enumFindTerminalType.NAME) {
                bool found = false;
                foreach (Terminal data in SystemConfig.TerminalInfo.GetTerminals()) {
                    string terminalName = data.Name;
                    string findName = this.cbbFind.Text;
                    // With case sensitivity off, both sides are upper-cased, so "abc" matches a
                    // terminal named "ABC".
                    if (!this.chkUpperLopper.Checked) {
                        terminalName = terminalName.ToUpper();
                        findName = findName.ToUpper();
                    }
                    found = false;
                    // When the whole-text option is checked, the name must equal the search text.
                    // Otherwise it only has to contain it.
                    if (this.chkFullChar.Checked) {
                        if (terminalName == findName) {
                            found = true;
                        }
                    } else {
                        if (terminalName.Contains(findName)) {
                            found = true;
                        }
                    }
                    if (found) {
                        if (this.onFind != null) {
                            this.onFind(data.ID);
                        }
                        ListViewItem listItem = new ListViewItem(data.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
                        listItem.SubItems.Add(data.Name);
                        listItem.SubItems.Add(Common.GetCodeNameString(SystemConfig.BranchInfo, data.Office));
                        this.lsvFind.Items.Add(listItem);
                    }
                }
            }

            // A new non-empty search string goes to the top of the history, and a repeated one
            // keeps its place.
            if ((!this.cbbFind.Items.Contains(this.cbbFind.Text)) && (!string.IsNullOrEmpty(this.cbbFind.Text))) {
                this.cbbFind.Items.Insert(0, this.cbbFind.Text);
            }
            FileManager fm = new FileManager();
            string tmps = "";
            for (int i = 0; i < this.cbbFind.Items.Count; i ++ ) {
                // The loop stops once i passes 10, so at most 11 entries (indices 0 to 10) are
                // saved, each followed by a comma.
                if (i > 10) {
                    break;
                }
                tmps += this.cbbFind.Items[i];
                tmps += ",";
            }
            // FileMode.Create replaces the whole history file each time.
            fm.Write(Global.StartupPath + "\\config\\FindTerminalLatestFindStr.dat", tmps, FileMode.Create);
        }
        /// <summary>
        /// 닫기 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e) {
            this.Close();
        }
        /// <summary>
        /// 리스트 뷰 싱글 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lsvFind_MouseClick(object sender, MouseEventArgs e) {
            if (this.lsvFind.SelectedItems.Count < 1) {
                return;
            }
            if (this.onFind != null) {
                // Convert.ToInt32 ignores the leading zeros added for display, so "00042" gives
                // back 42.
                this.onFind(Convert.ToInt32(this.lsvFind.SelectedItems[0].SubItems[0].Text));
            }
        }
        /// <summary>
        /// 리스트 뷰 더블 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lsvFind_MouseDoubleClick(object sender, MouseEventArgs e) {
            if (this.lsvFind.SelectedItems.Count < 1) {
                return;
            }
            if (this.onDoubleClick != null) {
                // The double click reports the same ID a single click would, but through the
                // separate onDoubleClick event.
                this.onDoubleClick(Convert.ToInt32(this.lsvFind.SelectedItems[0].SubItems[0].Text));
            }
        }

        /// <summary>
        /// The member order gives ID the value 0 and NAME the value 1, matching the order of the
        /// cbbClass items.
        /// </summary>
        private enum enumFindTerminalType {
            ID,
            NAME
        }
    }
}
