/*
 * Lets the user choose which columns of an access-log list (m_lsvItem, assigned by the caller) to
 * export, in what order, and how dates, times, terminals and command codes are formatted. Saved
 * choices are read from config\AuthResultSaveOption.xml on Load and written back by Apply. Load
 * and Apply both rebuild the preview list lsvData through SetListItem, which sends every source
 * row through GetListviewItem and GetRow. Save then writes whatever lsvData holds to a .txt or
 * .csv file. m_lsvItem must be set before the form loads with an existing option file, and before
 * Apply, because SetListItem reads its Count.
 */
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using dravalix.common.converter;

namespace dravalix.presentation.view.menu.log
{
    public partial class SaveExLogAuthResult : BasicStyleFm
    {
        /// <summary>
        /// 액세스로그 ListView Item
        /// </summary>
        public ListView.ListViewItemCollection m_lsvItem = null;

        /// <summary>
        /// Fixed list of 15 localized field names. A name's position in this list is the key kept
        /// in each field item's Name and later handed to GetRow, which reads source column
        /// SubItems[position + 1].
        /// </summary>
        List<string> m_Field = null;
        /// <summary>
        /// Stays null until Load finds an option file or Apply builds one. GetRow checks for null,
        /// but SetListItem and GetListviewItem are only reached once it is set.
        /// </summary>
        AuthResultSaveOption m_saveOption = null;
        /// <summary>
        /// The controls must exist before the field list is built and before Load fills the two
        /// field lists from it.
        /// </summary>
        public SaveExLogAuthResult()
        {
            InitializeComponent();

            // The order of these Add calls fixes each field's index. Inserting or reordering
            // entries would shift the source column that every saved field reads.
            m_Field = new List<string>();
            m_Field.Add(MultiLanguage.GetText(MultiLanUnique.LNG_DATE.ToString())); //날짜
            m_Field.Add(MultiLanguage.GetText(MultiLanUnique.LNG_TIME.ToString())); //시간
            m_Field.Add(MultiLanguage.GetText(MultiLanUnique.LNG_TERMINAL.ToString())); //단말기
            m_Field.Add(MultiLanguage.GetText(MultiLanUnique.LNG_USERID.ToString())); //사용자ID
            m_Field.Add(MultiLanguage.GetText(MultiLanUnique.LNG_USERNAME.ToString())); //사용자이름
            m_Field.Add(MultiLanguage.GetText(MultiLanUnique.LNG_DEPBASCINFODIC.ToString())); //부서
            m_Field.Add(MultiLanguage.GetText(MultiLanUnique.LNG_USERGRP.ToString())); //사용자그룹
            m_Field.Add(MultiLanguage.GetText(MultiLanUnique.LNG_AUTHTYPE.ToString())); //인증유형
            m_Field.Add(MultiLanguage.GetText(MultiLanUnique.LNG_AC_GRP.ToString())); //출입단체
            m_Field.Add(MultiLanguage.GetText(MultiLanUnique.LNG_ENTEREXIT.ToString())); //입/출구
            m_Field.Add(MultiLanguage.GetText(MultiLanUnique.LNG_CMDTYPE.ToString())); //명령어
            m_Field.Add(MultiLanguage.GetText(MultiLanUnique.LNG_RESULT.ToString())); //결과
            m_Field.Add(MultiLanguage.GetText(MultiLanUnique.LNG_REASON.ToString())); //사유
            m_Field.Add(MultiLanguage.GetText(MultiLanUnique.LNG_EXTDATA.ToString())); //확장 데이터
            m_Field.Add(MultiLanguage.GetText(MultiLanUnique.LNG_COMMENT.ToString())); //코멘트
        }

        /// <summary>
        /// Rebuilds the form state from the saved options, or from unchecked defaults when there
        /// are none. It fills the selected and selectable field lists, sets each option control,
        /// and builds the preview only if options were loaded.
        /// </summary>
        private void SaveExLogAuthResult_Load(object sender, EventArgs e)
        {
            //저장옵션 불러오기
            if (System.IO.File.Exists(String.Format("{0}\\config\\AuthResultSaveOption.xml", Global.StartupPath)))
            {
                // The cast yields null when deserialization returns something other than
                // AuthResultSaveOption, so the later null checks also cover that case.
                m_saveOption = XmlManager.XMLDeserialize(
                    String.Format("{0}\\config\\AuthResultSaveOption.xml", Global.StartupPath),
                    typeof(AuthResultSaveOption)) as AuthResultSaveOption;
            }

            // Saved fields keep their saved order, and each one also becomes a preview column so
            // lsvData columns line up with lsvSelect rows.
            if (m_saveOption != null && m_saveOption.SelectField != null)
            {
                foreach (string field in m_saveOption.SelectField.Field)
                {
                    // Saved fields are stored by display text, so they are matched back by text. A
                    // name that is not in m_Field gets IndexOf -1, which GetRow turns into field 0
                    // and then the default empty string.
                    int idx = m_Field.IndexOf(field);
                    lsvSelect.Items.Add(idx.ToString(), field, 0);

                    // Each preview column is 80 pixels wide, the same width Apply uses.
                    lsvData.Columns.Add(field, 80);
                }
            }
            // Every field not already selected goes to the selectable list in m_Field order, so
            // each field appears in exactly one of the two lists.
            foreach (string field in m_Field)
            {
                if (m_saveOption == null ||
                    m_saveOption.SelectField == null ||
                    !m_saveOption.SelectField.Field.Contains(field))
                {
                    int idx = m_Field.IndexOf(field);
                    lsvAble.Items.Add(idx.ToString(), field, 0);
                }
            }

            //옵션 기능
            if (m_saveOption != null && m_saveOption.Date != null)
            {
                // Setting Checked only fires CheckedChanged when the value actually changes. The
                // explicit Enabled assignment below keeps the text box in step even when the saved
                // value matches the designer default.
                chkDateSep.Checked = m_saveOption.Date.IsSeparator;
                txtDateSep.Text = m_saveOption.Date.Separator;
                txtDateSep.Enabled = chkDateSep.Checked;
            }
            else
            {
                // The fallback does not reset the text box, so the designer default separator
                // stays in place for a later Apply.
                chkDateSep.Checked = false;
                txtDateSep.Enabled = false;
            }
            if (m_saveOption != null && m_saveOption.Time != null)
            {
                chkTimeSep.Checked = m_saveOption.Time.IsSeparator;
                txtTimeSep.Text = m_saveOption.Time.Separator;
                txtTimeSep.Enabled = chkTimeSep.Checked;

                chkHour.Checked = m_saveOption.Time.Hour;
                chkMin.Checked = m_saveOption.Time.Min;
                chkSecond.Checked = m_saveOption.Time.Second;
            }
            else
            {
                chkTimeSep.Checked = false;
                txtTimeSep.Enabled = false;
            }
            if (m_saveOption != null && m_saveOption.Terminal != null)
            {
                chkTerminalIDnName.Checked = m_saveOption.Terminal.IsIDnName;
                txtTerminalSep.Text = m_saveOption.Terminal.Separator;
                txtTerminalSep.Enabled = chkTerminalIDnName.Checked;
            }
            else
            {
                chkTerminalIDnName.Checked = false;
                txtTerminalSep.Enabled = false;
            }
            // The four mode text boxes follow one check box. The designer starts it checked, which
            // is why the missing-option branch has to clear it explicitly.
            if (m_saveOption != null && m_saveOption.AuthMode != null)
            {
                chkAuthModeSub.Checked = m_saveOption.AuthMode.IsSubstitution;
                txtMode_Attend.Text = m_saveOption.AuthMode.Attend;
                txtMode_Attend.Enabled = chkAuthModeSub.Checked;
                txtMode_Leave.Text = m_saveOption.AuthMode.Leave;
                txtMode_Leave.Enabled = chkAuthModeSub.Checked;

                txtMode_In.Text = m_saveOption.AuthMode.In;
                txtMode_In.Enabled = chkAuthModeSub.Checked;
                txtMode_Out.Text = m_saveOption.AuthMode.Out;
                txtMode_Out.Enabled = chkAuthModeSub.Checked;
            }
            else
            {
                chkAuthModeSub.Checked = false;
                txtMode_Attend.Enabled = false;
                txtMode_Leave.Enabled = false;
                txtMode_In.Enabled = false;
                txtMode_Out.Enabled = false;
            }
            if (m_saveOption != null)
            {
                chkSaveOnlySuccess.Checked = m_saveOption.IsSaveOnlySuccess;
                chkSaveOnlyInOut.Checked = m_saveOption.IsSaveOnlyInOut;
                chkDistinct.Checked = m_saveOption.IsDistinctLog;
            }
            else
            {
                chkSaveOnlySuccess.Checked = false;
                chkSaveOnlyInOut.Checked = false;
                chkDistinct.Checked = false;
            }
            // SepFiled and LastSepField each set Enabled straight from the saved flag rather than
            // from the check box. The result is the same value.
            if (m_saveOption != null && m_saveOption.SepFiled != null)
            {
                chkFieldSeparation.Checked = m_saveOption.SepFiled.IsSepField;
                txtFieldSeparation.Enabled = m_saveOption.SepFiled.IsSepField;
                txtFieldSeparation.Text = m_saveOption.SepFiled.SepField;
            }
            else
            {
                chkFieldSeparation.Checked = false;
                txtFieldSeparation.Enabled = false;
            }
            if (m_saveOption != null && m_saveOption.LastSepField != null)
            {
                chkLastFieldInsert.Checked = m_saveOption.LastSepField.IsLastField;
                txtLastFieldInsert.Enabled = m_saveOption.LastSepField.IsLastField;
                txtLastFieldInsert.Text = m_saveOption.LastSepField.LastField;
            }
            else
            {
                chkLastFieldInsert.Checked = false;
                txtLastFieldInsert.Enabled = false;
            }
            // Without saved options the preview stays empty until Apply is pressed.
            if (m_saveOption != null)
            {
                //불러들인 옵션에 따른 데이터 가공
                SetListItem();
            }
        }

        /// <summary>
        /// Replaces the designer's placeholder texts, the ones starting with '#', with localized
        /// strings after the base class sets its own texts.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();

            grbSaveOption.Text = MultiLanguage.GetText(MultiLanUnique.LNG_SAVEOPTION);
            lblSaveFieldOrder.Text = MultiLanguage.GetText(MultiLanUnique.LNG_SAVEFIELDANDORDER);
            col_ableColumn.Text = MultiLanguage.GetText(MultiLanUnique.LNG_SELECTABLEFLD);
            col_SelectColumn.Text = MultiLanguage.GetText(MultiLanUnique.LNG_SELECTFLD);

            chkDateSep.Text = MultiLanguage.GetText(MultiLanUnique.LNG_APPENDDATESEP);
            chkTimeSep.Text = MultiLanguage.GetText(MultiLanUnique.LNG_APPENDTIMESEP);
            chkHour.Text = MultiLanguage.GetText(MultiLanUnique.LNG_TIMEHOUR);
            chkMin.Text = MultiLanguage.GetText(MultiLanUnique.LNG_TIMEMIN2);
            chkSecond.Text = MultiLanguage.GetText(MultiLanUnique.LNG_TIMESEC);

            chkTerminalIDnName.Text = MultiLanguage.GetText(MultiLanUnique.LNG_TERMINALIDNNAME);
            chkAuthModeSub.Text = MultiLanguage.GetText(MultiLanUnique.LNG_AUTHMODESUB);
            lblAttend.Text = MultiLanguage.GetText(MultiLanUnique.LNG_ATTEND);
            lblLeave.Text = MultiLanguage.GetText(MultiLanUnique.LNG_LEAVEOFFICE);
            lblOut.Text = MultiLanguage.GetText(MultiLanUnique.LNG_OUT);
            lblIn.Text = MultiLanguage.GetText(MultiLanUnique.LNG_IN);
            chkSaveOnlySuccess.Text = MultiLanguage.GetText(MultiLanUnique.LNG_SAVEONLYSUCCESSLOG);
            chkSaveOnlyInOut.Text = MultiLanguage.GetText(MultiLanUnique.LNG_SAVEONLYINOUT);
            chkDistinct.Text = MultiLanguage.GetText(MultiLanUnique.LNG_REMOVEDUPLICATEINHIBIT);
            chkFieldSeparation.Text = MultiLanguage.GetText(MultiLanUnique.LNG_FIELDSEPAPPEND);
            chkLastFieldInsert.Text = MultiLanguage.GetText(MultiLanUnique.LNG_LASTFIELDINSERT);

            btnApply.Text = MultiLanguage.GetText(MultiLanUnique.LNG_APPLY);
            btnSave.Text = MultiLanguage.GetText(MultiLanUnique.LNG_SAVE);
            btnClose.Text = MultiLanguage.GetText(MultiLanUnique.LNG_CLOSE);
        }

        /// <summary>
        /// Rebuilds the options entirely from the current control values, discarding anything
        /// loaded before. It serializes them to the same XML file Load reads, then regenerates the
        /// preview so it reflects the new settings.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            //모든 옵션에 대한 항목을 파일로 저장시킨다.
            m_saveOption = new AuthResultSaveOption();
            //선택된 필드
            m_saveOption.SelectField = new SelectedField();
            // A fresh list is created on every Apply, so fields removed from lsvSelect do not
            // survive in the saved file.
            m_saveOption.SelectField.Field = new List<string>();

            // The preview columns are cleared and re-added in lsvSelect order, matching the cell
            // order GetListviewItem produces.
            lsvData.Columns.Clear();
            for (int i = 0; i < lsvSelect.Items.Count; ++i)
            {
                // The display text is what gets saved, not the index key. Load maps it back to an
                // index with IndexOf.
                m_saveOption.SelectField.Field.Add(lsvSelect.Items[i].SubItems[0].Text);

                lsvData.Columns.Add(lsvSelect.Items[i].SubItems[0].Text, 80);
            }
            //날짜
            m_saveOption.Date = new DateOption();
            m_saveOption.Date.IsSeparator = chkDateSep.Checked;
            m_saveOption.Date.Separator = txtDateSep.Text;
            //시간
            m_saveOption.Time = new TimeOption();
            m_saveOption.Time.IsSeparator = chkTimeSep.Checked;
            m_saveOption.Time.Separator = txtTimeSep.Text;
            m_saveOption.Time.Hour = chkHour.Checked;
            m_saveOption.Time.Min = chkMin.Checked;
            m_saveOption.Time.Second = chkSecond.Checked;
            //단말기 ID & 이름
            m_saveOption.Terminal = new TerminalOption();
            m_saveOption.Terminal.IsIDnName = chkTerminalIDnName.Checked;
            m_saveOption.Terminal.Separator = txtTerminalSep.Text;
            //인증 모드 치환(+출퇴근모드 치환 임시 추가)
            m_saveOption.AuthMode = new AuthModeSubstitution();
            m_saveOption.AuthMode.IsSubstitution = chkAuthModeSub.Checked;
            m_saveOption.AuthMode.Attend = txtMode_Attend.Text;
            m_saveOption.AuthMode.Leave = txtMode_Leave.Text;

            m_saveOption.AuthMode.In = txtMode_In.Text;
            m_saveOption.AuthMode.Out = txtMode_Out.Text;
            //인증 성공만 저장
            m_saveOption.IsSaveOnlySuccess = chkSaveOnlySuccess.Checked;
            //출퇴근만 저장
            m_saveOption.IsSaveOnlyInOut = chkSaveOnlyInOut.Checked;
            //중복 인증 제거
            m_saveOption.IsDistinctLog = chkDistinct.Checked;
            //필드 구분(기호삽입)
            m_saveOption.SepFiled = new SepFieldOption();
            m_saveOption.SepFiled.IsSepField = chkFieldSeparation.Checked;
            m_saveOption.SepFiled.SepField = txtFieldSeparation.Text;

            //마지막 필드 추가
            m_saveOption.LastSepField = new LastFieldOption();
            m_saveOption.LastSepField.IsLastField = chkLastFieldInsert.Checked;
            // The option file is written right after this point, whatever the state of the check
            // boxes. An empty text box is saved as an empty string.
            m_saveOption.LastSepField.LastField = txtLastFieldInsert.Text;

            //설정파일 저장
            XmlManager.XMLSerialize(String.Format("{0}\\config\\AuthResultSaveOption.xml", Global.StartupPath),
                    m_saveOption, typeof(AuthResultSaveOption));

            //불러들인 옵션에 따른 데이터 가공
            SetListItem();
        }
        /// <summary>
        /// Exports the current preview rows, not the raw source rows, so Apply or a loaded option
        /// file must have filled lsvData first.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = @"C:\";
            sfd.Filter = "Text Files (*.txt) |*.txt|CSV Files (*.csv) |*.csv";
            // The default name is AccessLogEx_ followed by today's date as yyyyMMdd, with a .txt
            // extension.
            sfd.FileName = String.Format("AccessLogEx_{0}.txt", DateTime.Now.ToString("yyyyMMdd"));
            // FilterIndex is 1-based, so 1 preselects the Text Files filter.
            sfd.FilterIndex = 1;
            sfd.RestoreDirectory = true;
            if (sfd.ShowDialog(this) == DialogResult.OK)
            {
                // The format is chosen from the last three characters of the chosen path, compared
                // case-sensitively. A name ending in anything other than exactly "txt" or "csv"
                // writes nothing.
                if (sfd.FileName.Substring(sfd.FileName.Length - 3, 3) == "txt")
                {
                    //텍스트 파일로 저장
                    lsvData.SaveTextFile(
                        sfd.FileName,
                        0,
                        false,
                        false,
                        m_saveOption != null && m_saveOption.SepFiled.IsSepField ? m_saveOption.SepFiled.SepField : "\t",
                        m_saveOption != null && m_saveOption.LastSepField.IsLastField ? m_saveOption.LastSepField.LastField : "");
                }
                else if (sfd.FileName.Substring(sfd.FileName.Length - 3, 3) == "csv")
                {
                    //CSV파일로 저장
                    lsvData.SaveTextFile(
                        sfd.FileName,
                        0,
                        false,
                        false,
                        ",",
                        m_saveOption != null && m_saveOption.LastSepField.IsLastField ? m_saveOption.LastSepField.LastField : "");
                }
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 오른쪽으로 선택 필드 넣기
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            // Copies rather than moves the items, because a ListViewItem that still belongs to one
            // ListView cannot be added to another. The copy keeps Name, the field index key.
            if (lsvAble.SelectedItems.Count > 0)
            {
                for (int i = 0; i < lsvAble.SelectedItems.Count; ++i)
                {
                    ListViewItem item = new ListViewItem(lsvAble.SelectedItems[i].Text);
                    item.Name = lsvAble.SelectedItems[i].Name;
                    lsvSelect.Items.Add(item);
                }
                // Removal runs from the last selected item back to the first. Each removal then
                // leaves the lower entries of the live SelectedItems collection unchanged, so
                // their Index values stay valid.
                for (int i = lsvAble.SelectedItems.Count - 1; i >= 0; --i)
                {
                    lsvAble.Items.RemoveAt(lsvAble.SelectedItems[i].Index);
                }
            }
        }
        /// <summary>
        /// 왼쪽으로 선택 필드 삭제
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            // Mirror of btnRight_Click in the other direction. The returned fields go to the end
            // of lsvAble, not back to their original position.
            if (lsvSelect.SelectedItems.Count > 0)
            {
                for (int i = 0; i < lsvSelect.SelectedItems.Count; ++i)
                {
                    ListViewItem item = new ListViewItem(lsvSelect.SelectedItems[i].Text);
                    item.Name = lsvSelect.SelectedItems[i].Name;
                    lsvAble.Items.Add(item);
                }
                for (int i = lsvSelect.SelectedItems.Count - 1; i >= 0; --i)
                {
                    lsvSelect.Items.RemoveAt(lsvSelect.SelectedItems[i].Index);
                }
            }
        }
        /// <summary>
        /// 오른쪽으로 전체 필드 넣기
        /// </summary>
        private void btnRightAll_Click(object sender, EventArgs e)
        {
            // Copies every selectable field to the end of the selected list in its current order,
            // then empties the source list in one step.
            if (lsvAble.Items.Count > 0)
            {
                for (int i = 0; i < lsvAble.Items.Count; ++i)
                {
                    ListViewItem item = new ListViewItem(lsvAble.Items[i].Text);
                    item.Name = lsvAble.Items[i].Name;
                    lsvSelect.Items.Add(item);
                }
                lsvAble.Items.Clear();
            }
        }

        /// <summary>
        /// 왼쪽으로 전체 필드 빼기
        /// </summary>
        private void btnLeftAll_Click(object sender, EventArgs e)
        {
            // Returns every selected field to the end of lsvAble and clears the selection list, so
            // the chosen field order is lost.
            if (lsvSelect.Items.Count > 0)
            {
                for (int i = 0; i < lsvSelect.Items.Count; ++i)
                {
                    ListViewItem item = new ListViewItem(lsvSelect.Items[i].Text);
                    item.Name = lsvSelect.Items[i].Name;
                    lsvAble.Items.Add(item);
                }
                lsvSelect.Items.Clear();
            }
        }

        /// <summary>
        /// 선택 필드 올림
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // Only the first selected item moves, and its copy comes out unselected, so each
            // further move needs a new selection.
            if (lsvSelect.SelectedItems.Count > 0)
            {
                // The first row cannot move up, so the handler returns without changing anything.
                int selectedIdx = lsvSelect.Items.IndexOf(lsvSelect.SelectedItems[0]);

                if (selectedIdx == 0)
                {
                    return;
                }
                else
                {
                    // Inserts a copy one slot above and then removes the original. Example: with
                    // A, B, C and C selected at index 2, the insert gives A, C', B, C and the
                    // remove gives A, C', B.
                    ListViewItem item = new ListViewItem(lsvSelect.SelectedItems[0].SubItems[0].Text);
                    item.Name = lsvSelect.SelectedItems[0].Name;
                    lsvSelect.Items.Insert(selectedIdx - 1, item);
                    lsvSelect.Items.Remove(lsvSelect.SelectedItems[0]);
                }
            }
        }
        /// <summary>
        /// 선택 필드 내림
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (lsvSelect.SelectedItems.Count > 0)
            {
                // The last row cannot move down, so the handler returns without changing anything.
                int selectedIdx = lsvSelect.Items.IndexOf(lsvSelect.SelectedItems[0]);

                if (selectedIdx == lsvSelect.Items.Count - 1)
                {
                    return;
                }
                else
                {
                    ListViewItem item = new ListViewItem(lsvSelect.SelectedItems[0].SubItems[0].Text);
                    item.Name = lsvSelect.SelectedItems[0].Name;
                    // The copy goes in at idx + 2 because the original still occupies idx until it
                    // is removed. Example: with A, B, C and A selected, the insert at 2 gives A,
                    // B, A', C and the remove gives B, A', C. For the second-to-last row, idx + 2
                    // equals Count, so the copy is appended.
                    lsvSelect.Items.Insert(selectedIdx + 2, item);
                    lsvSelect.Items.Remove(lsvSelect.SelectedItems[0]);
                }
            }
        }

        /// <summary>
        /// 리스트 갱신 함수
        /// </summary>
        private void SetListItem()
        {
            // Regenerates every preview row from m_lsvItem under the current m_saveOption. Callers
            // must make sure both are non-null.
            lsvData.Items.Clear();

            int nCount = m_lsvItem.Count;

            // When duplicate removal is on, only rows whose result column (SubItems[12]) equals
            // the localized success text go into DistinctLists. Failed rows are dropped here
            // whatever the success-only option says.
            if (m_saveOption.IsDistinctLog)
            {
                DistinctLists distinctLists = new DistinctLists();

                //중복 인증제거
                for (int i = 0; i < nCount; ++i)
                {
                    if (m_lsvItem[i].SubItems[12].Text ==
                      MultiLanguage.GetText(MultiLanUnique.LNG_SUCCESS))
                    {
                        ListViewItem lsvItem = m_lsvItem[i];

                        string date = lsvItem.SubItems[1].Text;
                        string timeString = lsvItem.SubItems[2].Text;
                        // The time text loses its colons and becomes an integer, so "08:30:15"
                        // becomes 83015. Text that is not numeric throws FormatException.
                        int time = Convert.ToInt32(timeString.Replace(":", ""));
                        int since = 0;
                        string devstring = lsvItem.SubItems[4].Text;
                        // An empty user column, or one showing "****", counts as 0. Any other
                        // non-numeric text throws.
                        if (!string.IsNullOrEmpty(devstring) &&
                            devstring != "****")
                        {
                            since = Convert.ToInt32(devstring);
                        }
                        string code = lsvItem.SubItems[9].Text;

                        // The date, numeric time, user value and command code from SubItems[9] are
                        // the keys DistinctLists receives along with the row itself.
                        distinctLists.Add(date, time, since, code, lsvItem);
                    }
                }

                List<DistinctList> disctinctLstItems = distinctLists.Gets();

                for (int i = 0; i < disctinctLstItems.Count; ++i)
                {
                    // Rows kept by DistinctLists still pass through the same filters and column
                    // projection as in the plain branch.
                    ListViewItem lsvItem = GetListviewItem(disctinctLstItems[i].ListItem);
                    if (lsvItem != null)
                        lsvData.Items.Add(lsvItem);
                }
                return;
            }
            //중복 발췌 없이
            else
            {
                // Without duplicate removal, every source row is passed on in its original order,
                // and GetListviewItem decides what is kept.
                for (int i = 0; i < nCount; ++i)
                {
                    ListViewItem lsvItem = GetListviewItem(m_lsvItem[i]);
                    if (lsvItem != null)
                        lsvData.Items.Add(lsvItem);
                }
            }
        }

        /// <summary>
        /// Applies the success-only and attend/leave-only filters, then projects the row onto the
        /// selected fields in lsvSelect order. It returns null when a row is filtered out.
        /// </summary>
        private ListViewItem GetListviewItem(ListViewItem item)
        {
            //인증 성공만 저장
            if (m_saveOption.IsSaveOnlySuccess &&
                item.SubItems[12].Text !=
              MultiLanguage.GetText(MultiLanUnique.LNG_SUCCESS))
            {
                // A row is dropped when success-only is set and its result column differs from the
                // localized success text.
                return null;
            }
            //출,퇴근만 저장

            if ((m_saveOption.IsSaveOnlyInOut &&
                item.SubItems[9].Text != MultiLanguage.GetText(MultiLanUnique.LNG_ATTEND)) &&
                (item.SubItems[9].Text != MultiLanguage.GetText(MultiLanUnique.LNG_LEAVEOFFICE)))
            {
                // With the in/out option set, a row is dropped unless its SubItems[9] text is the
                // localized attend or leave-office text. With the option clear, this test never
                // drops a row.
                return null;
            }

            ListViewItem lsvApend = null;
            // With no selected fields the method returns null, so the preview stays empty.
            if (lsvSelect.Items.Count > 0)
            {
                // The first selected field becomes the item's Text and the rest become subitems,
                // so the cells line up with the columns built from lsvSelect.
                lsvApend = new ListViewItem(GetRow(item, System.Convert.ToInt32(lsvSelect.Items[0].Name)));
                for (int i = 1; i < lsvSelect.Items.Count; ++i)
                {
                    lsvApend.SubItems.Add(GetRow(item, System.Convert.ToInt32(lsvSelect.Items[i].Name)));
                }
            }
            return lsvApend;
        }

        /// <summary>
        /// Formats one cell. idx is the m_Field index stored in the item's Name, and field = idx +
        /// 1 is both the case chosen and, for most cases, the source SubItems index.
        /// </summary>
        private string GetRow(ListViewItem item, int idx)
        {
            //일자, 시간, 단말기, 사용자ID, 사용자이름, 부서, 
            //사용자그룹, 인증유형, 출입단체, 입/출구, 명령어, 
            //사유, 결과, 확장 데이터, 코멘트
            string retStr = "";

            // Example: the user-name entry has index 4, so field 5 reads SubItems[5]. An index of
            // -1 gives field 0 and falls to the default empty string.
            int field = idx + 1;
            switch (field)
            {
                case 1:  //일자
                    {
                        //날짜
                        retStr = item.SubItems[1].Text;
                        //구분자 처리
                        if (m_saveOption != null && m_saveOption.Date != null)
                        {
                            // Dashes in the source date are either replaced by the configured
                            // separator or removed. With "/" as separator, "yyyy-MM-dd" becomes
                            // "yyyy/MM/dd", and without it becomes "yyyyMMdd".
                            if (m_saveOption.Date.IsSeparator)
                            {
                                //'-'를 변경자 문자로 변경
                                retStr = retStr.Replace("-", m_saveOption.Date.Separator);
                            }
                            else
                            {
                                retStr = retStr.Replace("-", "");
                            }
                        }
                        else
                        {
                            // With no date options at all, the date is written without separators.
                            retStr = retStr.Replace("-", "");
                        }
                    }
                    break;
                case 2:  //시간
                    {
                        //시간
                        string[] timeSplit = item.SubItems[2].Text.Split(':');
                        // Expects source time text of the form hh:mm:ss. The full text is kept
                        // when none of hour, minute or second is checked.
                        retStr = item.SubItems[2].Text;
                        //옵션조건에 따른 가공
                        if (m_saveOption != null && m_saveOption.Time != null)
                        {
                            // Example with "08:30:15", hour and minute checked and second not:
                            // this gives "08:", the minute step gives "08:30", and no colon
                            // follows because second is off.
                            if (m_saveOption.Time.Hour)
                            {
                                retStr = timeSplit[0].Trim() + (m_saveOption.Time.Min ? ":" : "");
                            }
                            // A part with no part checked before it starts the text anew.
                            if (m_saveOption.Time.Min)
                            {
                                retStr = (m_saveOption.Time.Hour ? retStr : "") + timeSplit[1].Trim() + (m_saveOption.Time.Second ? ":" : "");
                            }
                            if (m_saveOption.Time.Second)
                            {
                                retStr = (m_saveOption.Time.Hour || m_saveOption.Time.Min ? retStr : "") + timeSplit[2].Trim();
                            }
                            // The colons added above are finally swapped for the configured
                            // separator or removed. In the example above, "." gives "08.30" and no
                            // separator gives "0830".
                            if (m_saveOption.Time.IsSeparator)
                            {
                                retStr = retStr.Replace(":", m_saveOption.Time.Separator);
                            }
                            else
                            {
                                retStr = retStr.Replace(":", "");
                            }
                        }
                        else
                        {
                            // With no time options, the full time is written without colons.
                            retStr = retStr.Replace(":", "");
                        }
                    }
                    break;
                case 3:  //단말기
                    {
                        //단말기

                        string[] split = item.SubItems[3].Text.Split(':');

                        // Source terminal text is split at ':', and split[0] is taken as the ID.
                        // Only the ID-and-name form also reads split[1].
                        if (m_saveOption != null && m_saveOption.Terminal != null)
                        {
                            if (m_saveOption.Terminal.IsIDnName)
                            {
                                // The separator is written with a space on each side. For
                                // "12:Lobby" and separator "-", the result is "12 - Lobby".
                                retStr = String.Format("{0} {1} {2}", split[0].Trim(), m_saveOption.Terminal.Separator, split[1].Trim());
                            }
                            else
                            {
                                retStr = split[0].Trim();
                            }
                        }
                        else
                        {
                            retStr = split[0].Trim();
                        }
                    }
                    break;
                case 4:  //사용자ID
                    {
                        //사용자ID
                        retStr = item.SubItems[4].Text;
                    }
                    break;
                case 5:  //사용자이름
                    {
                        //사용자이름
                        retStr = item.SubItems[5].Text;
                    }
                    break;
                case 6:  //부서
                    {
                        //부서
                        retStr = item.SubItems[6].Text;
                    }
                    break;
                case 7:  //사용자그룹
                    {
                        //사용자그룹
                        retStr = item.SubItems[7].Text;
                    }
                    break;
                case 8:  //인증유형
                    {
                        //인증유형
                        retStr = item.SubItems[8].Text;
                    }
                    break;
                case 9:  //명령어
                    {
                        //명령어
                        string code = item.SubItems[9].Text;
                        // When substitution is on, the four localized command texts (attend, leave
                        // office, out, in) are replaced by their configured codes, which are A, B,
                        // C and D from the designer unless changed. Any other text passes through
                        // unchanged.
                        if (m_saveOption != null && m_saveOption.AuthMode != null)
                        {
                            if (m_saveOption.AuthMode.IsSubstitution)
                            {
                                if (code == MultiLanguage.GetText(MultiLanUnique.LNG_ATTEND))
                                {
                                    retStr = m_saveOption.AuthMode.Attend;
                                }
                                else if (code == MultiLanguage.GetText(MultiLanUnique.LNG_LEAVEOFFICE))
                                {
                                    retStr = m_saveOption.AuthMode.Leave;
                                }
                                else if (code == MultiLanguage.GetText(MultiLanUnique.LNG_OUT))
                                {
                                    retStr = m_saveOption.AuthMode.Out;
                                }
                                else if (code == MultiLanguage.GetText(MultiLanUnique.LNG_IN))
                                {
                                    retStr = m_saveOption.AuthMode.In;
                                }
                                else
                                {
                                    retStr = code;
                                }
                            }
                            else
                            {
                                retStr = code;
                            }
                        }
                        else
                        {
                            retStr = code;
                        }
                    }
                    break;
                case 10:  //코드
                    {
                        //코드
                        retStr = item.SubItems[10].Text;
                    }
                    break;
                case 11:  //인증타입
                    {
                        //인증타입
                        retStr = item.SubItems[11].Text;
                    }
                    break;
                case 12:  //결과
                    {
                        //결과
                        retStr = item.SubItems[12].Text;
                    }
                    break;
                case 13:  //사유
                    {
                        //사유
                        retStr = item.SubItems[13].Text;
                    }
                    break;
                case 14:  //확장 데이터
                    {
                        //확장 데이터
                        retStr = item.SubItems[14].Text;
                    }
                    break;
                case 15:  //코멘트
                    {
                        //코멘트
                        retStr = item.SubItems[15].Text;
                    }
                    break;
                // Reached for idx -1 from an unmatched saved field, or for any index above 14.
                default:
                    {
                        retStr = "";
                    }
                    break;
            }
            return retStr;
        }

        /// <summary>
        /// 날짜 포멧팅 사용여부
        /// </summary>
        private void chkDateSep_CheckedChanged(object sender, EventArgs e)
        {
            // The option check boxes below only enable or disable their matching text box. The
            // value in the box is read later, by Apply.
            txtDateSep.Enabled = chkDateSep.Checked;
        }
        /// <summary>
        /// 시간 포멧팅 사용여부
        /// </summary>
        private void chkTimeSep_CheckedChanged(object sender, EventArgs e)
        {
            txtTimeSep.Enabled = chkTimeSep.Checked;
        }

        /// <summary>
        /// 단말기 ID & 이름
        /// </summary>
        private void chkTerminalIDnName_CheckedChanged(object sender, EventArgs e)
        {
            txtTerminalSep.Enabled = chkTerminalIDnName.Checked;
        }

        /// <summary>
        /// 인증 모드 치환
        /// </summary>
        private void chkAuthModeSub_CheckedChanged(object sender, EventArgs e)
        {
            // One check box governs all four mode-code boxes together.
            txtMode_Attend.Enabled = chkAuthModeSub.Checked;
            txtMode_Leave.Enabled = chkAuthModeSub.Checked;

            txtMode_In.Enabled = chkAuthModeSub.Checked;
            txtMode_Out.Enabled = chkAuthModeSub.Checked;
        }

        /// <summary>
        /// Only the .txt export uses this separator. CSV export always uses a comma.
        /// </summary>
        private void chkFieldSeparation_CheckedChanged(object sender, EventArgs e)
        {
            txtFieldSeparation.Enabled = chkFieldSeparation.Checked;
        }

        private void chkLastFieldInsert_CheckedChanged(object sender, EventArgs e)
        {
            txtLastFieldInsert.Enabled = chkLastFieldInsert.Checked;
        }
    }
}
