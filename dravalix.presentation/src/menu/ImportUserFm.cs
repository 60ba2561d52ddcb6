/*
 * Imports users from a comma-separated text file into the user database through a list view that
 * the operator reviews before saving. A sorted list of TNU values, read from UserCSVFormat.dat at
 * startup or set in the format dialog, is the field layout. That layout drives the column headers,
 * how each file line maps to subitems, how each cell is parsed on save, and the sample file.
 * Loading fills the list and pre-checks lines whose leading number is not a known user. Saving
 * walks the checked rows and writes each one's tUser and tEmploye records, plus optional card,
 * fingerprint, face, iris, picture and mobile-key records, inside one transaction per row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using dravalix.datamodel;
using dravalix.socket.client;
using System.Text.RegularExpressions;
using dravalix.socket;

namespace dravalix.presentation.view.menu
{
    /// <summary>
    /// 사용자 정보 일괄 삽입.
    /// 다중 언어 지원 완료
    /// </summary>
    public partial class ImportUserFm : BasicStyle3Fm
    {
        /// <summary>
        /// Receives row-level card validation messages and any exception caught while saving.
        /// </summary>
        private dravalix.common.LogManager log = new dravalix.common.LogManager(dravalix.common.LogType.Manager);

        /// <summary>
        /// Raised once per saved user with JOB.JOB_USER, JOB.ADD and the new uid, after the row's
        /// transaction has been executed.
        /// </summary>
        public delegate void UpdateDelegate(JOB clss, JOB type, int uid);
        public event UpdateDelegate onUpdate;

        /// <summary>
        /// Field layout as TNU values, kept sorted so that column order, file column order and
        /// switch lookups agree; each value must be a valid index into m_fieldName, and duplicates
        /// are not removed.
        /// </summary>
        private List<int> m_selectedField = new List<int>();
        /// <summary>
        /// Used for the unique-number duplicate check, the audit log and the auto-download list
        /// after a commit.
        /// </summary>
        private dravalix.socket.DBFunction m_dbFunc = new dravalix.socket.DBFunction();

        /// <summary>
        /// Column titles indexed by TNU value: 25 entries for the 25 TNU members, so entry 1 is the
        /// USERID title, entry 2 the NAME title, and so on; reordering either side breaks the
        /// mapping.
        /// </summary>
        private string[] m_fieldName = new string[]
        {
            dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0001_0046),
            dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0000_0111),
            dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0001_0076),
            dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0001_0081),
            dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0001_0086),
            dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0001_0091),
            dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0001_0096),
            dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0001_0101),
            dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0023_0007),
            dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0001_0106),
            dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0001_0111),
            dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0001_0116),
            dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0005_0011),
            dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0005_0001),
            dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0004_0081),
            dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0036_1032),
            dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0036_1049),
            dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0036_1033),
            dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0036_1039),
            dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0036_1040),
            dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0024_0107),
            dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0001_0136),
            dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0002_0015),
            dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0036_1096),
            dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0002_0025),
        };

        /// <summary>
        /// Builds the form, restores the saved field layout and creates the matching list columns;
        /// any list rows come later from btnGetFile_Click.
        /// </summary>
        public ImportUserFm()
        {
            InitializeComponent();

            // Sizes the window to 90% of the main form, e.g. a 1280x800 main form gives 1152x720,
            // still bounded below by the designer MinimumSize of 900x700.
            this.Size = new System.Drawing.Size((int)(dravalix.common.Global.MainFormSize.Width * 0.9), (int)(dravalix.common.Global.MainFormSize.Height * 0.9));
            dravalix.common.file_IO.FileManager fileManager = new dravalix.common.file_IO.FileManager();
            // The format file holds the layout as comma-separated TNU numbers, for example
            // "1,2,3,19" for ID, name, unique number and card.
            string strData = fileManager.ReadToEnd(string.Format("{0}\\config\\UserCSVFormat.dat", dravalix.common.Global.StartupPath));

            // With no saved layout, the only field is the user ID, so the list shows No., ID and
            // status columns.
            if (string.IsNullOrEmpty(strData))
            {
                m_selectedField.Add((int)TNU.USERID);
            }
            else
            {
                // Empty pieces such as the one after a trailing comma are skipped; a non-numeric
                // piece makes Convert.ToInt32 throw out of the constructor.
                string[] strSplit = strData.Split(',');

                for (int i = 0; i < strSplit.Length; i++)
                {
                    if (string.IsNullOrEmpty(strSplit[i])) continue;

                    int selected = Convert.ToInt32(strSplit[i]);
                    m_selectedField.Add(selected);
                    // Sorting after each add keeps the list ordered even if the file stores
                    // numbers out of order, e.g. "3,1" becomes [1,3].
                    m_selectedField.Sort();
                }
            }

            // Columns must exist before any file is loaded, because btnGetFile_Click sizes each
            // row from the column count.
            UpdateColumns();
        }
        /// <summary>
        /// Replaces the designer texts of the title, banner message and the four buttons with
        /// MultiLanguage texts.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();

            this.Text = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0001_0030);
            this.BasicStyleMessage = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0032_0108);
            this.btnSetFormat.Text = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0001_0141);
            this.btnGetFile.Text = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0086_0206);
            this.btnSave.Text = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0000_0072);
            this.btnClose.Text = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0000_0025);
        }
        public override void InitFont()
        {
            base.InitFont();
        }

        /// <summary>
        /// Rebuilds the headers as No., one column per selected field in TNU order, then status, so
        /// the column count is always m_selectedField.Count + 2 and status sits at index Count + 1.
        /// </summary>
        private void UpdateColumns()
        {
            #region user columns 다국어 지원완료

            // Sorting again here covers a layout handed back unsorted by the format dialog.
            m_selectedField.Sort();
            this.lsvUser.Columns.Clear();
            // The first column shows ListViewItem.Text, which the loader leaves empty; field
            // values start at subitem 1.
            ColumnHeader column = new ColumnHeader();

            column.Text = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0001_0047);//No.
            column.Width = 30;
            column.TextAlign = HorizontalAlignment.Center;
            this.lsvUser.Columns.Add(column);

            for (int i = 0; i < m_selectedField.Count; i++)
            {
                column = new ColumnHeader();
                // m_fieldName is indexed directly by the TNU value, e.g. selected value 19
                // (AUTH_CARD) gives the twentieth title.
                column.Text = m_fieldName[m_selectedField[i]];
                column.Width = 80;
                column.TextAlign = HorizontalAlignment.Center;
                this.lsvUser.Columns.Add(column);
            }

            column = new ColumnHeader();
            column.Text = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0000_0333);//상태
            column.Width = 100;
            column.TextAlign = HorizontalAlignment.Center;
            this.lsvUser.Columns.Add(column);
            #endregion
        }
        /// <summary>
        /// Lets the operator pick the fields; the dialog receives the title table and the same list
        /// instance that this form holds.
        /// </summary>
        private void btnSetFormat_Click(object sender, EventArgs e)
        {
            SetCSVFormatFm fm = new SetCSVFormatFm();
            fm.m_fieldName = this.m_fieldName;
            fm.m_selectedField = this.m_selectedField;

            if (fm.ShowDialog() == DialogResult.OK)
            {
                // Taking the dialog's list back makes it the layout used for columns, parsing and
                // the sample file.
                this.m_selectedField = fm.m_selectedField;
                // Rows are cleared because their subitems were laid out for the previous column
                // set and would no longer line up.
                this.lsvUser.Items.Clear();
                UpdateColumns();
            }
        }
        /// <summary>
        /// Loads a CSV or text file into the list, one row per line whose first cell is an integer,
        /// mapping cell k to subitem k+1.
        /// </summary>
        private void btnGetFile_Click(object sender, EventArgs e)
        {
            #region 구현완료
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "CSV Files (*.csv)|*.csv|Txt Files (*.txt)|*.txt";
            dlg.Title = "User file data";

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Clearing happens before reading, so an empty file leaves the list empty and
                // returns without updating the status label.
                this.lsvUser.Items.Clear();
                dravalix.common.file_IO.FileManager fileManager = new dravalix.common.file_IO.FileManager();
                string[] strData = fileManager.ReadLIne(dlg.FileName);

                if (strData.Length < 1)
                {
                    return;
                }

                for (int i = 0; i < strData.Length; i++)
                {
                    // Plain comma split: quoted fields with embedded commas are not supported, so
                    // a name like "Kim, J" becomes two cells.
                    string[] strSplit = strData[i].Split(',');

                    //첫번째가 숫자가 아니면 무시함
                    if (strSplit.Length > 0 && strSplit[0].ToLower() != dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0001_0052).ToLower() && strSplit[0].ToLower() != dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0000_0111).ToLower())
                    {
                        int firstValue;
                        // Header lines titled in another language, blank lines and text rows all
                        // fail TryParse here and are dropped.
                        if (!int.TryParse(strSplit[0], out firstValue)) continue;

                        ListViewItem item = new ListViewItem();

                        // The first cell is looked up as a user ID, so rows whose ID already
                        // exists are loaded unchecked and are skipped by saving unless the
                        // operator checks them.
                        if (SystemConfig.UserInfo.GetUser(firstValue) == null)
                        {
                            item.Checked = true;        // 기존에 등록되지 않은 ID만 체크 한다.
                        }

                        // Fills every column: the field columns take cells 0..Count-3 in order,
                        // and the status column plus any field column beyond the line's cell count
                        // get empty text.
                        for (int j = 0; j < this.lsvUser.Columns.Count; j++)
                        {
                            // Example with fields ID and name (4 columns): cells "7,Lee,extra"
                            // give subitems "7", "Lee", then "" for status; the third cell is
                            // dropped.
                            if (j < this.lsvUser.Columns.Count - 2 && j < strSplit.Length)
                            {
                                item.SubItems.Add(strSplit[j]);
                            }
                            else
                            {
                                item.SubItems.Add("");
                            }
                        }

                        // One more empty subitem beyond the last column; it is not displayed.
                        item.SubItems.Add("");

                        this.lsvUser.Items.Add(item);
                    }
                }
            }

            // The localized count text has its "%d" removed and the row count appended, e.g. 12
            // rows gives the text followed by " 12"; this also runs after a cancelled dialog and
            // shows the unchanged count.
            this.lblStatus.Text = string.Format("{0} {1}", dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0010_0220).Replace("%d", ""), this.lsvUser.Items.Count);
            dlg.Dispose();
            #endregion
        }
        /// <summary>
        /// Runs the save and reports either the success text or the exception in the status label.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            #region 구현완료
            lblStatus.Text = "";

            try
            {
                SaveUsertoDB();
                lblStatus.Text = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0030_1042);
            }
            catch (Exception le)
            {
                // The full exception text, stack trace included, is shown; rows saved before the
                // exception keep their committed state and status.
                lblStatus.Text = le.ToString();
                log.Error(le);
            }
            #endregion
        }
        /// <summary>
        /// Saves each checked row in order, filling the row's status cell with the outcome and
        /// unchecking rows that committed.
        /// </summary>
        private void SaveUsertoDB()
        {
            #region DB Save
            string strValue;

            // Rows are handled one at a time, each with its own transaction, so a failure on one
            // row does not undo earlier rows.
            for (int i = 0; i < this.lsvUser.Items.Count; i++)
            {
                if (this.lsvUser.Items[i].Checked == false) continue;

                // Scrolls the current row into view so the operator can follow progress on long
                // lists.
                this.lsvUser.EnsureVisible(i);      // 저장되는 항목 보이게 하기.

                int uid = 0;
                string name = "";
                string uid_unique = "";
                int customType = 0;
                string employee_Number = "";
                // Code fields default to "****" when the layout lacks them, the same value the
                // sample file writes for these fields.
                string accessgroup = "****";
                string allWork = "****";
                string allMeal = "****";
                string allMoney = "****";
                string allPost = "****";
                string allStaff = "****";
                string allOffice = "****";
                string allAuthority = "****";
                int exceptPassBack = 0;
                string password = "";
                int customFlag = 0;
                int nAccessNotice = 0;
                string uidRemotePwd = "";
                string FPVerendr = "";

                string strPhotoHash = "";

                string strPeriodType = ""; //기간구분

                string facePhotoHash = ""; //얼굴 사진

                string irisPhotoHash = ""; //홍채 사진

                string mobilePhoneNumber = ""; //모바일키 : 휴대폰번호

                // Registration timestamp in yyyyMMddHHmmss form, 14 characters, taken once per
                // row.
                string strDateTime = DateTime.Now.ToString("yyyyMMddHHmmss");

                int iRegTmpDelFlag = 0;
                int nOptDateLimit = 0;
                string dateLimit = "";

                int authValue = 0;  //인증방법

                int nFaceIdentify = 0; //얼굴 인증여부

                int nIrisIdentify = 0; //홍체 인증여부

                string strSampleImage = ""; //사진 이미지

                int isWideChar = 0;

                List<string> strCardList = new List<string>();  //카드

                // Each selected field j is read from subitem j+1, because subitem 0 is the No.
                // column; a continue inside the switch only moves on to the next field.
                for (int j = 0; j < m_selectedField.Count; j++)
                {
                    int column = m_selectedField[j];

                    switch (column)
                    {
                        case (int)TNU.USERID:
                            {
                                // USERID has the lowest TNU value after CHECK, so after sorting it
                                // is parsed before every other field and uid is known when card
                                // errors are logged.
                                strValue = this.lsvUser.Items[i].SubItems[j + 1].Text;
                                // An empty ID leaves uid at 0; a non-numeric ID throws, which ends
                                // the whole save loop in btnSave_Click.
                                if (strValue.Length <= 0) continue;

                                uid = Convert.ToInt32(strValue);
                                break;
                            }
                        case (int)TNU.NAME:
                            {
                                name = this.lsvUser.Items[i].SubItems[j + 1].Text;

                                // When user info encryption is enabled, the name is SEED-256
                                // encrypted into a 65-byte buffer and stored in that form.
                                if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                                {
                                    byte[] encryptbit_name = new byte[65];
                                    dravalix.common.crypto.Seed256.RNativeAPI_EncrytoString(encryptbit_name, name);
                                    // Converting the whole fixed buffer back to a string leaves
                                    // NUL characters from the unused bytes, which the next line
                                    // removes.
                                    name = dravalix.common.Common.GetString(encryptbit_name);
                                    name = name.Replace("\0", ""); // 모니터링 이름 암호화 되어 출력되던 문제 해결
                                }

                                break;
                            }
                        case (int)TNU.UNIQUEID:
                            {
                                uid_unique = this.lsvUser.Items[i].SubItems[j + 1].Text;

                                // The unique number is encrypted the same way, so the duplicate
                                // check further down compares the encrypted value.
                                if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                                {
                                    byte[] encryptbit_uniqueid = new byte[65];
                                    dravalix.common.crypto.Seed256.RNativeAPI_EncrytoString(encryptbit_uniqueid, uid_unique);
                                    uid_unique = dravalix.common.Common.GetString(encryptbit_uniqueid);
                                    uid_unique = uid_unique.Replace("\0", ""); // 모니터링 이름 암호화 되어 출력되던 문제 해결
                                }

                                break;
                            }
                        case (int)TNU.BRANCH:
                            {
                                // Code fields accept either a bare code or "code:description";
                                // without a colon the whole text is kept.
                                allOffice = this.lsvUser.Items[i].SubItems[j + 1].Text;

                                if (allOffice.Contains(":") == false) continue;

                                int nSuitablePos = allOffice.IndexOf(":");

                                // Keeps only the part before the first colon, trimmed, e.g. "A01 :
                                // Seoul" becomes "A01".
                                allOffice = allOffice.Remove(nSuitablePos).Trim();
                                break;
                            }
                        case (int)TNU.DEPARTMENT:
                            {
                                allPost = this.lsvUser.Items[i].SubItems[j + 1].Text;

                                if (allPost.Contains(":") == false) continue;

                                int nSuitablePos = allPost.IndexOf(":");

                                allPost = allPost.Remove(nSuitablePos).Trim();

                                break;
                            }
                        case (int)TNU.TITLE:
                            {
                                allStaff = this.lsvUser.Items[i].SubItems[j + 1].Text;

                                if (allStaff.Contains(":") == false) continue;

                                int nSuitablePos = allStaff.IndexOf(":");

                                allStaff = allStaff.Remove(nSuitablePos).Trim();

                                break;
                            }
                        case (int)TNU.AUTHORITY:
                            {
                                allAuthority = this.lsvUser.Items[i].SubItems[j + 1].Text;

                                if (allAuthority.Contains(":") == false) continue;

                                int nSuitablePos = allAuthority.IndexOf(":");

                                allAuthority = allAuthority.Remove(nSuitablePos).Trim();

                                break;
                            }
                        case (int)TNU.ACCESSGROUP:
                            {
                                accessgroup = this.lsvUser.Items[i].SubItems[j + 1].Text;

                                if (accessgroup.Contains(":") == false) continue;

                                int nSuitablePos = accessgroup.IndexOf(":");

                                accessgroup = accessgroup.Remove(nSuitablePos).Trim();

                                break;
                            }
                        case (int)TNU.CODE_TA:
                            {
                                allWork = this.lsvUser.Items[i].SubItems[j + 1].Text;

                                if (allWork.Contains(":") == false) continue;

                                int nSuitablePos = allWork.IndexOf(":");

                                allWork = allWork.Remove(nSuitablePos).Trim();

                                break;
                            }
                        case (int)TNU.CODE_MEAL:
                            {
                                allMeal = this.lsvUser.Items[i].SubItems[j + 1].Text;

                                if (allMeal.Contains(":") == false) continue;

                                int nSuitablePos = allMeal.IndexOf(":");

                                allMeal = allMeal.Remove(nSuitablePos).Trim();

                                break;
                            }
                        case (int)TNU.CODE_PAYROLL:
                            {
                                allMoney = this.lsvUser.Items[i].SubItems[j + 1].Text;

                                if (allMoney.Contains(":") == false) continue;

                                int nSuitablePos = allMoney.IndexOf(":");

                                allMoney = allMoney.Remove(nSuitablePos).Trim();

                                break;
                            }
                        case (int)TNU.LOGON_PWD:
                            {
                                // The remote logon password follows the same optional encryption
                                // as the name.
                                uidRemotePwd = this.lsvUser.Items[i].SubItems[j + 1].Text;

                                if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                                {
                                    byte[] encryptbit_pwd = new byte[65];
                                    dravalix.common.crypto.Seed256.RNativeAPI_EncrytoString(encryptbit_pwd, uidRemotePwd);
                                    uidRemotePwd = dravalix.common.Common.GetString(encryptbit_pwd);
                                    uidRemotePwd = uidRemotePwd.Replace("\0", "");
                                }
                                break;
                            }
                        case (int)TNU.AUTH_TYPE:
                            {
                                // Upper-casing makes the keyword tests case-insensitive for
                                // scripts that have case; the keywords are upper-cased too.
                                strValue = this.lsvUser.Items[i].SubItems[j + 1].Text.ToUpper();

                                if (strValue.Length <= 0) continue;

                                USER_PROPERTY up = new USER_PROPERTY();
                                USER_PROPERTY_EX up_ex = new USER_PROPERTY_EX();

                                // Most methods are matched as substrings, so one cell can set
                                // several flags, e.g. a value naming fingerprint and card sets
                                // both.
                                if (strValue.IndexOf(dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0033_0032).ToUpper(), 0) >= 0) up.finger = true;
                                // The fingerprint-or-card method is set only when the whole cell
                                // equals that keyword exactly.
                                if (strValue == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0036_1046).ToUpper()) up.fpcard = true;//카드번호 -> 고정
                                if (strValue.IndexOf(dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0001_0162).ToUpper(), 0) >= 0) up.password = true;
                                if (strValue.IndexOf(dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0036_1047).ToUpper(), 0) >= 0) up.card = true;
                                if (strValue.IndexOf(dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0036_1031).ToUpper(), 0) >= 0) up_ex.face = true;
                                if (strValue.IndexOf(dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0036_1097).ToUpper(), 0) >= 0) up_ex.iris = true;
                                if (strValue.IndexOf(dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0036_1030).ToUpper(), 0) >= 0) up_ex.mobilekey = true;
                                // The literal "IRIS" is accepted in addition to the localized iris
                                // keyword.
                                if (strValue.IndexOf("IRIS") >= 0) up_ex.iris = true; // 다국어 지원 불필요 IRIS는 어떤 언어도 홍채

                                // Any occurrence of AND, even inside a longer word, switches the
                                // methods to be combined.
                                if (strValue.IndexOf("AND", 0) >= 0) up.operation = true; //다국어 지원 불필요 AND는 모든 국가에서 and

                                up.identify = true;   //인증모드 자동 활성화

                                // identify starts true and is cleared only when methods are
                                // combined and card or mobile key is among them, e.g. card AND
                                // password gives identify false, password AND face keeps it true.
                                if (up.operation)
                                {
                                    if (up.card || up_ex.mobilekey) up.identify = false;
                                }

                                // The basic flags form the first byte and the extended flags the
                                // second.
                                byte[] bAuthValue = { up.GetByte(), up_ex.GetByte() };
                                short nAuthValue = 0;

                                // Both bytes are packed into one 16-bit value that is stored in
                                // L_AuthValue.
                                dravalix.common.Common.memcpy(ref nAuthValue, bAuthValue, 0);

                                authValue = nAuthValue;
                                break;
                            }
                        case (int)TNU.IDENTIFY:
                            {
                                // Any text other than the exact IDS_0010_0195 wording, including
                                // an empty cell, gives customFlag 1.
                                strValue = this.lsvUser.Items[i].SubItems[j + 1].Text;

                                if (strValue == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0010_0195))
                                {   // 다국어 지원 완료
                                    customFlag = 0;
                                }
                                else
                                {
                                    customFlag = 1;
                                }

                                break;
                            }
                        case (int)TNU.AUTH_PWD:
                            {
                                password = this.lsvUser.Items[i].SubItems[j + 1].Text;
                                break;
                            }
                        case (int)TNU.AUTH_CARD:
                            {
                                // An empty card cell registers no card.
                                strValue = this.lsvUser.Items[i].SubItems[j + 1].Text;

                                if (strValue.Length <= 0) continue;

                                //카드 번호 예 15:16 다중등록의 형태
                                string rule = "^[a-zA-Z0-9]*$";

                                // Several cards can share one cell separated by colons, e.g.
                                // "15:16" yields cards "15" and "16".
                                string[] split = strValue.Split(':');

                                for (int n = 0; n < split.Length; n++)
                                {
                                    if (!string.IsNullOrEmpty(split[n]))
                                    {
                                        // Only letters and digits are accepted after trimming; a
                                        // piece such as "AB-12" is logged and left out while the
                                        // rest of the row still saves.
                                        string TestString = split[n].Trim();

                                        bool isMatch = System.Text.RegularExpressions.Regex.IsMatch(TestString, rule);

                                        if (isMatch == true)
                                        {
                                            // The list receives the piece as split, without the
                                            // trim applied for the test.
                                            strCardList.Add(split[n]);
                                        }
                                        else
                                        {
                                            log.Info("[ImportUserFm] Invalid card value : " + TestString + ", User ID :" + uid);
                                        }
                                    }
                                }

                                break;
                            }
                        case (int)TNU.AUTH_FP:
                            {
                                // "N" in any case means no fingerprint; any other text is kept
                                // as-is and later written as the fingerprint template.
                                if (this.lsvUser.Items[i].SubItems[j + 1].Text.ToUpper() == "N") continue;
                                FPVerendr = this.lsvUser.Items[i].SubItems[j + 1].Text;
                                break;
                            }
                        case (int)TNU.PICTURE:
                            {
                                strSampleImage = "";
                                // "N" in any case means no profile picture; otherwise the cell is
                                // expected to be Base64 and is decoded when written.
                                if (this.lsvUser.Items[i].SubItems[j + 1].Text.ToUpper() == "N") continue;

                                strSampleImage = this.lsvUser.Items[i].SubItems[j + 1].Text;
                                break;
                            }
                        case (int)TNU.FACE_IDENTIFY:
                            {
                                strValue = this.lsvUser.Items[i].SubItems[j + 1].Text;

                                if (strValue.Equals(dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0010_0162)))
                                {
                                    nFaceIdentify = 0;
                                }
                                else
                                {
                                    nFaceIdentify = 1;
                                }
                                break;
                            }
                        case (int)TNU.AUTH_FACE:
                            {
                                facePhotoHash = "";
                                // Face data follows the picture rule: "N" means none, anything
                                // else is Base64 decoded before saving.
                                if (this.lsvUser.Items[i].SubItems[j + 1].Text.ToUpper() == "N") continue;

                                facePhotoHash = this.lsvUser.Items[i].SubItems[j + 1].Text;

                                break;
                            }
                        case (int)TNU.IRIS_IDENTIFY:
                            {
                                strValue = this.lsvUser.Items[i].SubItems[j + 1].Text;
                                // Only the exact IDS_0002_0025 text gives 0; every other value,
                                // empty included, gives 1.
                                if (strValue.Equals(dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_0002_0025)))
                                {
                                    nIrisIdentify = 0;
                                }
                                else
                                {
                                    nIrisIdentify = 1;
                                }
                                break;
                            }
                        case (int)TNU.AUTH_IRIS:
                            {
                                irisPhotoHash = "";
                                // Iris data follows the same "N" or Base64 rule as face data.
                                if (this.lsvUser.Items[i].SubItems[j + 1].Text.ToUpper() == "N") continue;
                                irisPhotoHash = this.lsvUser.Items[i].SubItems[j + 1].Text;
                                break;
                            }
                        case (int)TNU.MOBILENUMBER:
                            {
                                mobilePhoneNumber = "";
                                // The number is taken as-is here; the Korean leading-zero rule is
                                // applied when the mobile key is written.
                                mobilePhoneNumber = this.lsvUser.Items[i].SubItems[j + 1].Text;
                                break;
                            }
                        case (int)TNU.EXCEPTPASSBACK:
                            {
                                strValue = this.lsvUser.Items[i].SubItems[j + 1].Text;

                                // Only empty or exactly uppercase "N" means 0; lowercase "n" or
                                // any other text gives 1.
                                if (string.IsNullOrEmpty(strValue) || strValue == "N")
                                {
                                    exceptPassBack = 0;
                                }
                                else
                                {
                                    exceptPassBack = 1;
                                }

                                break;
                            }
                    }
                }

                // Receives the name read back; only the call's return value is used.
                byte[] bPrimary = new byte[64];

                byte[] BUID = new byte[4];
                string strWhere = string.Format("where L_ID = {0}", uid);

                // A return of 0 marks the ID as already registered; the row gets the IDS_0030_0282
                // status and nothing is written for it.
                if (dravalix.socket.SocketManager.UDBClient.dbRecordRead("tUser", 1, strWhere, "C_Name", UDBClient.DefColType.COL_VCHAR, bPrimary, dravalix.common.Common.GetLength(bPrimary), BUID) == 0)
                {//UserID 존재여부 체크
                    this.lsvUser.Items[i].SubItems[this.m_selectedField.Count + 1].Text = dravalix.common.MultiLanguage.GetText(MultiLanUnique.IDS_0030_0282);
                    continue;
                }

                // The unique-number check only runs when a unique number was supplied, so several
                // rows without one never collide here.
                if (uid_unique.Length > 0)//유일번호 존재여부 체크
                {
                    // A return of 0 is treated as a duplicate, with the same status and skip as a
                    // duplicate ID.
                    if (m_dbFunc.DBRecordGetNameWithUnique("tUser", uid_unique, name, null) == 0)//등록한사람도 포함
                    {
                        this.lsvUser.Items[i].SubItems[this.m_selectedField.Count + 1].Text = dravalix.common.MultiLanguage.GetText(MultiLanUnique.IDS_0030_0282);
                        continue;
                    }
                }

                // Starts true and is set to false by the first failing write; every later optional
                // write checks it, so one failure skips the rest and forces a rollback.
                bool flagError = true; // 인력데이터 저장(기본정보) 및 기타 사항 저장을 위한 트리거

                // Every write from here to the end of the row runs in transaction mode. The
                // success branch commits with dbExecuteTransact(0); the failure branch discards
                // with dbExecuteTransact(1).
                dravalix.socket.SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF); // 트랜잭션 걸기(타 서버 및 모터링에 등록정보가 보내져 문제점 발생)

                // The tUser write gets 19 columns, several of them fixed defaults set above (type
                // 0, no date limit, empty period and notice); a nonzero return counts as failure.
                if (dravalix.socket.SocketManager.UDBClient.dbRecordWrite("tUser", 19,
                    "L_ID", UDBClient.DefColType.COL_LONG, uid, 4,
                    "C_Name", UDBClient.DefColType.COL_VCHAR, name, dravalix.common.Common.GetLength(name),
                    "C_Unique", UDBClient.DefColType.COL_VCHAR, uid_unique, dravalix.common.Common.GetLength(uid_unique),
                    "L_Type", UDBClient.DefColType.COL_LONG, customType, 4,
                    "C_Regdate", UDBClient.DefColType.COL_CHAR, strDateTime, dravalix.common.Common.GetLength(strDateTime),
                    "L_OptDateLimit", UDBClient.DefColType.COL_LONG, nOptDateLimit, 4,
                    "C_DateLimit", UDBClient.DefColType.COL_CHAR, dateLimit, dravalix.common.Common.GetLength(dateLimit),
                    "L_AuthValue", UDBClient.DefColType.COL_LONG, authValue, 4,
                    "L_FaceIdentify", UDBClient.DefColType.COL_LONG, nFaceIdentify, 4,
                    "L_IrisIdentify", UDBClient.DefColType.COL_LONG, nIrisIdentify, 4,
                    "C_Password", UDBClient.DefColType.COL_VCHAR, password, dravalix.common.Common.GetLength(password),
                    "L_Identify", UDBClient.DefColType.COL_LONG, customFlag, 4,
                    "L_VerifyLevel", UDBClient.DefColType.COL_LONG, nAccessNotice, 4,
                    "C_AccessGroup", UDBClient.DefColType.COL_CHAR, accessgroup, dravalix.common.Common.GetLength(accessgroup),
                    "C_PassbackStatus", UDBClient.DefColType.COL_CHAR, strPeriodType, dravalix.common.Common.GetLength(strPeriodType),
                    "L_IsNotice", UDBClient.DefColType.COL_LONG, iRegTmpDelFlag, 4,
                    "C_Notice", UDBClient.DefColType.COL_VCHAR, strPhotoHash, dravalix.common.Common.GetLength(strPhotoHash),
                    "C_RemotePW", UDBClient.DefColType.COL_VCHAR, uidRemotePwd, dravalix.common.Common.GetLength(uidRemotePwd),
                    "L_ExceptPassback", UDBClient.DefColType.COL_LONG, exceptPassBack, 4
                    ) != 0)
                {
                    // When the base record fails, the tEmploye and optional records are not
                    // attempted at all.
                    this.lsvUser.Items[i].SubItems[this.m_selectedField.Count + 1].Text = dravalix.common.MultiLanguage.GetText(MultiLanUnique.IDS_0006_0026); //Database Error
                    flagError = false;
                }
                else
                {
                    #region 인력 데이터 삽입(인증권한, 직위, 직책, 직군 부분)
                    // Phone, email, address and remark all take employee_Number, which stays
                    // empty, so these columns are written as empty text.
                    if (dravalix.socket.SocketManager.UDBClient.dbRecordWrite("tEmploye", 12,
                        "L_UID", UDBClient.DefColType.COL_LONG, uid, 4,
                        "C_Office", UDBClient.DefColType.COL_VCHAR, allOffice, dravalix.common.Common.GetLength(allOffice),
                        "C_Post", UDBClient.DefColType.COL_VCHAR, allPost, dravalix.common.Common.GetLength(allPost),
                        "C_Staff", UDBClient.DefColType.COL_VCHAR, allStaff, dravalix.common.Common.GetLength(allStaff),
                        "C_Authority", UDBClient.DefColType.COL_CHAR, allAuthority, dravalix.common.Common.GetLength(allAuthority),
                        "C_Work", UDBClient.DefColType.COL_CHAR, allWork, dravalix.common.Common.GetLength(allWork),
                        "C_Meal", UDBClient.DefColType.COL_CHAR, allMeal, dravalix.common.Common.GetLength(allMeal),
                        "C_Money", UDBClient.DefColType.COL_CHAR, allMoney, dravalix.common.Common.GetLength(allMoney),
                        "C_Phone", UDBClient.DefColType.COL_CHAR, employee_Number, dravalix.common.Common.GetLength(employee_Number),
                        "C_Email", UDBClient.DefColType.COL_CHAR, employee_Number, dravalix.common.Common.GetLength(employee_Number),
                        "C_Address", UDBClient.DefColType.COL_CHAR, employee_Number, dravalix.common.Common.GetLength(employee_Number),
                        "C_Remark", UDBClient.DefColType.COL_CHAR, employee_Number, dravalix.common.Common.GetLength(employee_Number)
                    ) != 0)
                    {
                        this.lsvUser.Items[i].SubItems[this.m_selectedField.Count + 1].Text = dravalix.common.MultiLanguage.GetText(MultiLanUnique.IDS_0006_0026); //Database Error
                        flagError = false;
                    }
                    #endregion
                    #region partial 1 : card
                    // Cards are only processed after both base records succeeded and at least one
                    // valid card was parsed.
                    if (flagError && strCardList.Count > 0)
                    {
                        byte[] cardUID = new byte[4];
                        bool card_is_none = false;

                        for (int kk = 0; kk < strCardList.Count; kk++)
                        {
                            strWhere = string.Format("where C_CardNum = '{0}'", strCardList[kk]);

                            // Looks up each card number in iUserCard before registering it.
                            int nResult = dravalix.socket.SocketManager.UDBClient.dbRecordRead("iUserCard", 1, strWhere, "L_UID", UDBClient.DefColType.COL_LONG, cardUID, 4, BUID);

                            // A return of 0, the same value that marks an existing user above,
                            // flags the card; the row then fails after the loop with
                            // IDS_0005_0187.
                            if (nResult == 0)
                            {
                                card_is_none = true;
                            }
                            else if (nResult == 1)
                            {
                                // A return of 1 means no match, so the card is bound to this uid;
                                // its result feeds the error test below.
                                nResult = dravalix.socket.SocketManager.UDBClient.dbRecordWrite("iUserCard", 2,
                                    "C_CardNum", UDBClient.DefColType.COL_VCHAR, strCardList[kk], dravalix.common.Common.GetLength(strCardList[kk]),
                                    "L_UID", UDBClient.DefColType.COL_LONG, uid, 4
                                    );
                            }
                            // A database error on the read or the write stops the card loop at
                            // once and fails the row.
                            if (nResult == (byte)UDBClient.DefRsp.RSP_ERROR)
                            {
                                this.lsvUser.Items[i].SubItems[this.m_selectedField.Count + 1].Text = dravalix.common.MultiLanguage.GetText(MultiLanUnique.IDS_0006_0026); //Database Error
                                flagError = false;
                                break;
                            }
                        }
                        // Card conflicts are reported only if no database error occurred, so the
                        // error status is not overwritten.
                        if (flagError && card_is_none)
                        {
                            this.lsvUser.Items[i].SubItems[this.m_selectedField.Count + 1].Text = dravalix.common.MultiLanguage.GetText(MultiLanUnique.IDS_0005_0187);
                            flagError = false;
                        }
                    }
                    #endregion
                    #region partial 2 : Fingerprint

                    // The fingerprint text is stored as a long binary column with the wide-char
                    // flag left at 0.
                    if (flagError && dravalix.common.Common.GetLength(FPVerendr) > 0)
                    {
                        if (dravalix.socket.SocketManager.UDBClient.dbRecordWrite("iUserFinger", 3,
                            "L_UID", UDBClient.DefColType.COL_LONG, uid, 4,
                            "L_IsWideChar", UDBClient.DefColType.COL_LONG, isWideChar, 4,
                            "B_TextFIR", UDBClient.DefColType.COL_LVBINARY, FPVerendr, dravalix.common.Common.GetLength(FPVerendr)
                            ) != 0)
                        {
                            this.lsvUser.Items[i].SubItems[this.m_selectedField.Count + 1].Text = dravalix.common.MultiLanguage.GetText(MultiLanUnique.IDS_0006_0026); //Database Error
                            flagError = false;
                        }
                    }
                    #endregion
                    #region partial 3 : facePhoto
                    if (flagError && facePhotoHash.Length > 0)
                    {
                        byte[] pBuffer = new byte[80000];

                        // The 80000-byte buffer is replaced by the decoded array, so the decoded
                        // length, not 80000, is what gets written; invalid Base64 throws.
                        pBuffer = Convert.FromBase64String(facePhotoHash);


                        if (dravalix.socket.SocketManager.UDBClient.dbRecordWrite("iUserFace", 2,
                            "L_UID", UDBClient.DefColType.COL_LONG, uid, 4,
                            "B_Face", UDBClient.DefColType.COL_LVBINARY, pBuffer, pBuffer.Length) != 0)
                        {
                            this.lsvUser.Items[i].SubItems[this.m_selectedField.Count + 1].Text = dravalix.common.MultiLanguage.GetText(MultiLanUnique.IDS_0006_0026); //Database Error
                            flagError = false;
                        }
                    }
                    #endregion
                    #region partial 4 : irisPhoto
                    if (flagError && irisPhotoHash.Length > 0)
                    {
                        byte[] pBuffer = new byte[80000];

                        pBuffer = Convert.FromBase64String(irisPhotoHash);


                        if (dravalix.socket.SocketManager.UDBClient.dbRecordWrite("iUserIris", 2,
                            "L_UID", UDBClient.DefColType.COL_LONG, uid, 4,
                            "B_Iris", UDBClient.DefColType.COL_LVBINARY, pBuffer, pBuffer.Length) != 0)
                        {
                            this.lsvUser.Items[i].SubItems[this.m_selectedField.Count + 1].Text = dravalix.common.MultiLanguage.GetText(MultiLanUnique.IDS_0006_0026); //Database Error
                            flagError = false;
                        }
                    }
                    #endregion
                    #region partial 5 : 프로필사진
                    if (flagError && !string.IsNullOrEmpty(strSampleImage))
                    {
                        byte[] pBuffer = new byte[80000];

                        pBuffer = Convert.FromBase64String(strSampleImage);


                        // The profile picture uses the plain binary column type, while face and
                        // iris use the long binary type.
                        if (dravalix.socket.SocketManager.UDBClient.dbRecordWrite("iUserPicture", 2,
                            "L_UID", UDBClient.DefColType.COL_LONG, uid, 4,
                            "B_Picture", UDBClient.DefColType.COL_BINARY, pBuffer, pBuffer.Length) != 0)
                        {
                            this.lsvUser.Items[i].SubItems[this.m_selectedField.Count + 1].Text = dravalix.common.MultiLanguage.GetText(MultiLanUnique.IDS_0006_0026); //Database Error
                            flagError = false;
                        }
                    }
                    #endregion
                    #region partial 6 : 모바일키
                    if (flagError && !string.IsNullOrEmpty(mobilePhoneNumber))
                    {
                        string strCountryCode = "";

                        // The country code is set only when the remote language setting is 1;
                        // other languages write an empty code.
                        if (SystemConfig.RemoteConfig.General.Language == 1)        //한국어
                        {
                            strCountryCode = "82";
                        }

                        // With the Korean code, a number without a leading zero gets one, e.g.
                        // "1012341234" becomes "01012341234"; the empty check above keeps
                        // Substring from failing.
                        if (strCountryCode.Equals("82") && !mobilePhoneNumber.Substring(0, 1).Equals("0"))        //한국에서 휴대폰 번호를 등록 시에 “0”이 생됵되어 있지 않으면 “0” 붙여줌.
                        {
                            mobilePhoneNumber = "0" + mobilePhoneNumber;
                        }

                        int iKeyType = 1; // 아이키 기간 갱신
                        int iIssueCount = 0; //아이피 발행 횟수

                        DateTime today = DateTime.Today;
                        // Start is today at 00:00 in yyyyMMddHHmm form, 12 characters.
                        string strStartDate = today.ToString("yyyyMMdd") + "0000"; // 아이키 시작일시 유저가 등록한 날짜의 00시 00분
                        // The period string is start plus the same date one year later at 23:59,
                        // 24 characters in total.
                        string strImkeyPeriod = strStartDate + today.AddYears(1).ToString("yyyyMMdd") + "2359"; // 시작일시와 1년 뒤 23시 59분의 종료일시

                        // Any mobile key already stored for this uid is deleted first, inside the
                        // same transaction, so the write below leaves a single record.
                        string strTempWhere = string.Format("where L_UID = {0}", uid);

                        // 기록키(MobileKey정보)는 지워주고 삽입한다
                        SocketManager.UDBClient.dbRecordDelete("iUserMobileKey", strTempWhere);

                        if (dravalix.socket.SocketManager.UDBClient.dbRecordWrite("iUserMobileKey", 6,
                            "L_UID", UDBClient.DefColType.COL_LONG, uid, 4,
                            "C_MobilePhone", UDBClient.DefColType.COL_VCHAR, mobilePhoneNumber, dravalix.common.Common.GetLength(mobilePhoneNumber),
                            "C_CountryCode", UDBClient.DefColType.COL_VCHAR, strCountryCode, dravalix.common.Common.GetLength(strCountryCode),
                            "L_KeyType", UDBClient.DefColType.COL_LONG, iKeyType, 4,
                            "C_ImkeyPeriod", UDBClient.DefColType.COL_VCHAR, strImkeyPeriod, dravalix.common.Common.GetLength(strImkeyPeriod),
                            "L_NowIssue", UDBClient.DefColType.COL_LONG, iIssueCount, 4
                            ) != 0)
                        {
                            this.lsvUser.Items[i].SubItems[this.m_selectedField.Count + 1].Text = dravalix.common.MultiLanguage.GetText(MultiLanUnique.IDS_0006_0026); //Database Error
                            flagError = false;
                        }
                    }
                    #endregion
                }

                // Commit and reporting happen only when every write of the row succeeded.
                if (flagError == true)
                {
                    dravalix.socket.SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_COMMIT);
                    dravalix.socket.SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON); // 트랜잭션 끊기
                    this.lsvUser.Items[i].SubItems[this.m_selectedField.Count + 1].Text = dravalix.common.MultiLanguage.GetText(MultiLanUnique.IDS_0031_0032);///*정상*/
                    // Unchecking keeps a second save from writing this row again.
                    this.lsvUser.Items[i].Checked = false;

                    // The audit entry records the uid zero-padded to the configured width, e.g.
                    // width 6 and uid 42 give "000042".
                    m_dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, datamodel.LOG.SECTION_EMPLOYEE, datamodel.LOG.DETAIL_IMPORTUSER_FILE, datamodel.LOG.PROC_INSERT, uid.ToString().PadLeft(dravalix.datamodel.SystemConfig.ServerConfig.uidCipher, '0'),"");

                    // Pauses 500 ms per saved row on an Access database and 100 ms otherwise
                    // before notifying listeners.
                    if (dravalix.socket.SocketManager.UDBClient.dbType == (int)UDBClient.DefDB.DB_ACCESS)
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(100);
                    }

                    // Listeners learn of each committed user separately, in row order.
                    if (onUpdate != null) onUpdate(JOB.JOB_USER, JOB.ADD, uid);

                    // The broadcast marks card data when at least one card was parsed and
                    // fingerprint data when a template was given; face, iris and picture are not
                    // flagged.
                    CHANGED_USERDATA_PROPERTY_1 prop1 = new CHANGED_USERDATA_PROPERTY_1();

                    if (strCardList.Count > 0)
                    {
                        prop1.rfid = true;
                    }
                    if (dravalix.common.Common.GetLength(FPVerendr) > 0)
                    {
                        prop1.finger = true;
                    }

                    dravalix.common.SocketFunction s = new dravalix.common.SocketFunction();
                    
                    s.BroadcastClientModify(JOB.JOB_USER, JOB.ADD, uid, prop1, new CHANGED_USERDATA_PROPERTY_2());

                    // Queues the user for automatic download using the access group and office
                    // codes already stripped of their descriptions.
                    m_dbFunc.InsertAutoDownList(JOB.JOB_USER, JOB.ADD, uid, accessgroup, allOffice);
                }
                else
                {
                    // Any failed write rolls back everything written for this row, including a
                    // deleted mobile key; the row stays checked with its error status.
                    dravalix.socket.SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_ROLLBACK);
                    dravalix.socket.SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON); // 트랜잭션 끊기
                }
                this.lsvUser.Items[i].EnsureVisible();    // 저장되는 항목 보이게 하기.
                // Lets the list repaint and show the status of each row while the loop is still
                // running.
                Application.DoEvents();
            }
            #endregion
        }
        /// <summary>
        /// Closes the form; committed rows are not affected.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Packs the authentication flags into an int: byte 0 holds finger (bit 0),
        /// fingerprint-or-card, password, card, card ID, operation and identify (bit 6), byte 1
        /// holds face (bit 0) and mobile key (bit 1).
        /// </summary>
        private int GetAuthValue(USER_PROPERTY up, USER_PROPERTY_EX up_ex)
        {
            byte[] authValue = new byte[4];

            // Example: identify and password give 64 + 4 = 68 in byte 0, read back as 68 on a
            // little-endian machine.
            authValue[0] |= (byte)((up.identify ? 1 : 0) << 6);
            authValue[0] |= (byte)((up.operation ? 1 : 0) << 5);
            authValue[0] |= (byte)((up.cardid ? 1 : 0) << 4);
            authValue[0] |= (byte)((up.card ? 1 : 0) << 3);
            authValue[0] |= (byte)((up.password ? 1 : 0) << 2);
            authValue[0] |= (byte)((up.fpcard ? 1 : 0) << 1);
            authValue[0] |= (byte)((up.finger ? 1 : 0));

            // Byte 1 weighs 256 in the result, so face alone yields 256 and face plus mobile key
            // 768 on a little-endian machine.
            authValue[1] |= (byte)((up_ex.face ? 1 : 0));
            authValue[1] |= (byte)((up_ex.mobilekey ? 1 : 0) << 1);
            authValue[1] |= (byte)((up_ex.iris ? 1 : 0) >> 3);

            // BitConverter reads the four bytes in the machine's byte order.
            return BitConverter.ToInt32(authValue, 0);
        }
        /// <summary>
        /// Field identifiers: their values are indexes into m_fieldName and the numbers stored in
        /// the format file, and their order sets column order after sorting.
        /// </summary>
        private enum TNU
        {
            CHECK = 0, USERID, NAME, UNIQUEID, BRANCH, DEPARTMENT, TITLE, AUTHORITY, ACCESSGROUP, CODE_TA, CODE_MEAL, CODE_PAYROLL, EXCEPTPASSBACK, LOGON_PWD, PICTURE,
            AUTH_TYPE, AUTH_FP, IDENTIFY, AUTH_PWD, AUTH_CARD, AUTH_FACE, FACE_IDENTIFY, MOBILENUMBER, AUTH_IRIS, IRIS_IDENTIFY
        };

        /// <summary>
        /// Writes a sample import file for the current layout: a header line, then two example
        /// rows.
        /// </summary>
        private void helpSample_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "CSV Files (*.csv)|*.csv|Txt Files (*.txt)|*.txt";
            dlg.Title = "Sample user file";
            dlg.FileName = "SampleUser";

            // Each sample row is built by appending one value and a comma per selected field in
            // layout order.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string text = "";

                for (int i = 0; i < this.m_selectedField.Count; i++)
                {
                    int column = this.m_selectedField[i];

                    switch (column)
                    {
                        // USERID assigns rather than appends; because the list is sorted it is the
                        // first field, so the row still starts with "1,".
                        case (int)TNU.USERID:
                            text = "1,"; break;
                        case (int)TNU.NAME:
                            text = text + "UserName,"; break;
                        case (int)TNU.UNIQUEID:
                            text = text + "EmployeeNumber,"; break;
                        case (int)TNU.BRANCH:
                            text = text + "****,"; break;
                        case (int)TNU.DEPARTMENT:
                            text = text + "****,"; break;
                        case (int)TNU.TITLE:
                            text = text + "****,"; break;
                        case (int)TNU.AUTHORITY:
                            text = text + "****,"; break;
                        case (int)TNU.ACCESSGROUP:
                            text = text + "****,"; break;
                        case (int)TNU.CODE_TA:
                            text = text + "****,"; break;
                        case (int)TNU.CODE_MEAL:
                            text = text + "****,"; break;
                        case (int)TNU.CODE_PAYROLL:
                            text = text + "****,"; break;
                        case (int)TNU.AUTH_TYPE:
                            text = text + dravalix.common.MultiLanguage.GetText(MultiLanUnique.IDS_0033_0032) + " or " + dravalix.common.MultiLanguage.GetText(MultiLanUnique.IDS_0036_1040) + ","; break;
                        case (int)TNU.IDENTIFY:
                            text = text + "1:N,"; break;
                        case (int)TNU.AUTH_PWD:
                            text = text + "12345678,"; break;
                        case (int)TNU.AUTH_CARD:
                            text = text + "ABCD1234,"; break;
                        case (int)TNU.AUTH_FP:
                            // The fingerprint value is plain text that saving stores as the
                            // template.
                            text = text + "fdgsditioahiowhrar90we7r0w34roiya348ryw3otr,"; break;
                        case (int)TNU.LOGON_PWD:
                            text = text + "1,"; break;
                        case (int)TNU.EXCEPTPASSBACK:
                            text = text + "N,"; break;
                        case (int)TNU.FACE_IDENTIFY:
                            text = text + "1:N,"; break;
                        case (int)TNU.AUTH_FACE:
                            text = text + ","; break;
                        case (int)TNU.PICTURE:
                            text = text + ","; break;
                        // The mobile number is appended without a trailing comma.
                        case (int)TNU.MOBILENUMBER:
                            text = text + "01012341234"; break;
                    }
                 }

                // 파일의 첫번째 줄을 작성합니다.
                string[] headerStrArray = this.lsvUser.Columns.OfType<ColumnHeader>()
                                                              .Select(header => header.Text.Trim()).ToArray();
                // The header skips the No. column but keeps the status column, and the import
                // ignores this line because its first cell is a column title, not a number.
                string headerStr = string.Join(",", headerStrArray, 1, headerStrArray.Length - 1);

                // The file encoding follows the remote language: Korean and Japanese code pages
                // for settings 1 and 2, the system default otherwise.
                System.Text.Encoding encoding = null;
                if (SystemConfig.RemoteConfig.General.Language == 1)
                {
                    encoding = System.Text.Encoding.GetEncoding("ks_c_5601-1987");      // 한국
                }
                else if (SystemConfig.RemoteConfig.General.Language == 2)
                {
                    encoding = System.Text.Encoding.GetEncoding("shift_jis");       // 일본
                }
                else
                {
                    encoding = System.Text.Encoding.Default;                        // Default
                }

                dravalix.common.file_IO.FileManager f = new dravalix.common.file_IO.FileManager();
                // Create mode replaces an existing file; the sample rows are then appended to it.
                f.WriteLIne(dlg.FileName, headerStr, System.IO.FileMode.Create, encoding);
                f.WriteLIne(dlg.FileName, text, System.IO.FileMode.Append, encoding);

                text = "";
                // The second row uses different values, e.g. user 2 with password AND face; fields
                // with no case here, such as the mobile number and iris fields, add nothing.
                for (int i = 0; i < this.m_selectedField.Count; i++)
                {
                    int column = this.m_selectedField[i];

                    switch (column)
                    {
                        case (int)TNU.USERID:
                            text = "2,"; break;
                        case (int)TNU.NAME:
                            text = text + "SampleName,"; break;
                        case (int)TNU.UNIQUEID:
                            text = text + "EMP201101003,"; break;
                        case (int)TNU.BRANCH:
                            text = text + "****,"; break;
                        case (int)TNU.DEPARTMENT:
                            text = text + "****,"; break;
                        case (int)TNU.TITLE:
                            text = text + "****,"; break;
                        case (int)TNU.AUTHORITY:
                            text = text + "****,"; break;
                        case (int)TNU.ACCESSGROUP:
                            text = text + "****,"; break;
                        case (int)TNU.CODE_TA:
                            text = text + "****,"; break;
                        case (int)TNU.CODE_MEAL:
                            text = text + "****,"; break;
                        case (int)TNU.CODE_PAYROLL:
                            text = text + "****,"; break;
                        case (int)TNU.AUTH_TYPE:
                            // This authentication text contains AND, so saving it sets combined
                            // mode with password and face.
                            text = text + dravalix.common.MultiLanguage.GetText(MultiLanUnique.IDS_0001_0162) + " AND " + dravalix.common.MultiLanguage.GetText(MultiLanUnique.IDS_0036_1031) + ","; break;
                        case (int)TNU.IDENTIFY:
                            text = text + "1:N,"; break;
                        case (int)TNU.AUTH_PWD:
                            text = text + "87654321,"; break;
                        case (int)TNU.AUTH_CARD:
                            text = text + ","; break;
                        case (int)TNU.AUTH_FP:
                            text = text + ","; break;
                        case (int)TNU.LOGON_PWD:
                            text = text + "1,"; break;
                        case (int)TNU.EXCEPTPASSBACK:
                            text = text + "N,"; break;
                        case (int)TNU.FACE_IDENTIFY:
                            text = text + "1:N,"; break;
                        case (int)TNU.AUTH_FACE:
                            text = text + "sdfjowie23o4u0dsfjap235r7585igyifoy8if7i6ifkwosdfop3wy58932y,"; break;
                        case (int)TNU.PICTURE:
                            text = text + ","; break;
                    }
                }

                // Appended after the first sample row with the same encoding.
                f.WriteLIne(dlg.FileName, text, System.IO.FileMode.Append, encoding);
            }
        }
    }
}
