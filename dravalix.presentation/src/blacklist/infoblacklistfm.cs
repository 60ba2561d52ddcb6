/*
 * Shows one user's record in read-only fields and, when the account is allowed, releases that user
 * from the blacklist. The constructor stores the user id, sets up the release button from the
 * server config and the logon rights, fills the access-group list and copies the cached user into
 * the view. The release handler asks for confirmation and writes blacklist 0, the chosen group
 * code and the current time to the tUser row. It then refreshes the cached user, writes an audit
 * log, raises onUpdate, broadcasts the change and queues an auto-download entry before closing.
 */
namespace dravalix.presentation.view.blacklist
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using dravalix.common;
    using dravalix.controls;
    using dravalix.datamodel;
    
    using dravalix.socket;
    using dravalix.socket.client;

    public partial class InfoBlacklistFm : BasicStyle3Fm
    {
        public delegate void UpdateDelegate(JOB type, int id);

        /// <summary>
        /// Raised after a successful release, with JOB.UncheckBlacklistGuest and the user id,
        /// before the form closes.
        /// </summary>
        public event UpdateDelegate onUpdate;

        private LogManager log = new LogManager();

        private int m_nUid;

        public InfoBlacklistFm(int uid)
        {
            InitializeComponent();
            this.m_nUid = uid;
            // A blacklist setting of 0 hides the release button. Whether the button is enabled
            // still follows the logon right below.
            if (SystemConfig.ServerConfig.Gerneral.blacklist == 0)
            {
                this.btnRelease.Visible = false;
            }
            if (SystemConfig.LogonInfo.auth.Blacklist_release == true)
            {
                this.btnRelease.Enabled = true;
            }
            else
            {
                this.btnRelease.Enabled = false;
            }

            txtID.Enabled = txtName.Enabled = txtUnique.Enabled = txtClass.Enabled = false;
            foreach (CodeName cn in SystemConfig.AccessInfo.GetCodeNames())
            {
                cbbAccessGoup.Items.Add(Common.GetCodeNameString(cn));
            }

            SetDataToView();
        }
        
        public override void InitControlText()
        {
            base.InitControlText();
            this.Text = MultiLanguage.GetText(MultiLanUnique.BlackList정보);
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.등록되어_있지_않은);
            this.lblID.Text = MultiLanguage.GetText(MultiLanUnique.ID_아이디);
            this.lblName.Text = MultiLanguage.GetText(MultiLanUnique.Name_이름);
            this.lblClass.Text = MultiLanguage.GetText(MultiLanUnique.Class_구분);
            this.lblAccessGroup.Text = MultiLanguage.GetText(MultiLanUnique.AccessGroup_출입그룹);
            this.lblRegDate.Text = MultiLanguage.GetText(MultiLanUnique.RegDate_등록일자);
            this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.닫기);
            this.btnRelease.Text = MultiLanguage.GetText(MultiLanUnique.블랙리스트해제);
        }

        public override void InitFont()
        {
            base.InitFont();
            this.Font = base.Font;
        }

        #region Private Methods

        private void SetDataToView()
        {
            User user = SystemConfig.UserInfo.GetUser(m_nUid);
            
            if (user == null)
            {
                return;
            }

            // The ID is zero-padded to the configured width, so uid 42 with a width of 6 shows as
            // 000042.
            this.txtID.Text = user.ID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
            this.txtName.Text = user.Name;

            this.txtUnique.Text = user.Unique;
            // Only types 0 and 1 set the class text and the label of the unique field. Any other
            // type keeps the texts already there.
            if(user.Type == 0)
            {
                this.txtClass.Text = MultiLanguage.GetText(MultiLanUnique.직원);
                lblUnique.Text = MultiLanguage.GetText(MultiLanUnique.사원번호);
            }
            else if(user.Type == 1)
            {
                this.txtClass.Text = MultiLanguage.GetText(MultiLanUnique.방문자);
                lblUnique.Text = MultiLanguage.GetText(MultiLanUnique.인증번호);
            }

            this.cbbAccessGoup.Text = Common.GetCodeNameString(SystemConfig.AccessInfo.GetCodeName(user.AccessGroup));

            // Reads RegDate as a yyyyMMddHHmmss digit string. Remove(n) keeps the first n
            // characters and Remove(0, n) drops them, so Remove(6).Remove(0, 4) gives characters
            // 4-5, the month. A shorter string makes Remove throw.
            string time = string.Format("{0}-{1}-{2} {3}:{4}:{5}", user.RegDate.Remove(4), user.RegDate.Remove(6).Remove(0, 4), user.RegDate.Remove(8).Remove(0, 6), user.RegDate.Remove(10).Remove(0, 8), user.RegDate.Remove(12).Remove(0, 10), user.RegDate.Remove(0, 12));
            this.dtpRegDate.Text = time;            
        }
        #endregion

        private void btnRelease_Click(object sender, EventArgs e)
        {
            // The right is checked again here, even though the constructor already disables the
            // button for accounts without it.
            if (SystemConfig.LogonInfo.auth.Blacklist_release == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.계정_권한이_없습니다), MultiLanguage.GetText(MultiLanUnique.블랙리스트해제));
                return;
            }

            //블랙리스트 해제하시겠습니까?
            if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.블랙리스트해제하시겠습니까), "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            User user = SystemConfig.UserInfo.GetUser(m_nUid);
            if(user == null)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.유저정보가_없습니다));
                return;
            }

            // Without the modify right, the selected item must still contain the user's current
            // group code. Such an account can therefore release the user but not move them to
            // another group.
            if (SystemConfig.LogonInfo.auth.Blacklist_mod == false && !cbbAccessGoup.Text.Contains(user.AccessGroup))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.계정_권한이_없습니다));
                return;
            }

            int nBlacklist = 0;
            // Keeps the first four characters, taken as the group code at the start of the item
            // text. A shorter text stops the release.
            if (cbbAccessGoup.Text.Length < 4)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.AccessGroup_출입그룹), MultiLanguage.GetText(MultiLanUnique.블랙리스트해제));
                return;
            }
            string accessgroup = cbbAccessGoup.Text.Remove(4);
            string time = DateTime.Now.ToString("yyyyMMddHHmmss");

            string sWhere = string.Format("where L_ID = {0}", m_nUid);            
            // Updates three columns of this user's tUser row, and a nonzero result counts as
            // failure. Each value argument also assigns the matching field on the cached user, so
            // those fields already hold the new values when the call returns, whatever its result.
            // The 4 is the byte length of the long column.
            if (SocketManager.UDBClient.dbRecordUpdate("tUser", 3, sWhere,
                "L_Blacklist", UDBClient.DefColType.COL_LONG, user.Blacklist = nBlacklist, 4,
                "C_AccessGroup", UDBClient.DefColType.COL_CHAR, user.AccessGroup = accessgroup, Common.GetLength(accessgroup),
                "C_RegDate", UDBClient.DefColType.COL_CHAR, user.RegDate = time, Common.GetLength(time)) != 0)
            {
                log.Error("[U:tUser] Fail to Release Blacklist");
                MessageBoxEx.Show("[U:tUser] Fail to Release Blacklist");
                return;
            }

            user.AccessGroup = accessgroup;

            // Waits 500 ms for an Access database and 100 ms otherwise, before the cache update
            // and the notifications that follow.
            if (SocketManager.UDBClient.dbType == (int)UDBClient.DefDB.DB_ACCESS)
            {
                System.Threading.Thread.Sleep(500);
            }
            else
            {
                System.Threading.Thread.Sleep(100);
            }

            // Pushes the changed user into the in-memory user list.
            SystemConfig.UserInfo.Update(user);

            {
                //로그남기기
                DBFunction dbo = new DBFunction();
                // The audit entry records the acting account and the released user's zero-padded
                // ID.
                dbo.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid,
                                                    LOG.SECTION_BLACKLIST, LOG.DETAIL_INFOMATION, LOG.PROC_BLACKLIST_RELEASE,
                                                    m_nUid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), "");

                if (this.onUpdate != null)
                {
                    this.onUpdate(JOB.UncheckBlacklistGuest, m_nUid);
                }

                SocketFunction cSock = new SocketFunction();
                // Tells other clients that this user's record was modified.
                cSock.BroadcastClientModify(JOB.JOB_USER, JOB.MODIFY, m_nUid);


                //자동다운로드 리스트 추가
                if (user.Type == 0)
                {
                    // Type 0 queues a user download and type 1 a visitor download, both with the
                    // new group. Other types queue nothing.
                    dbo.InsertAutoDownList(JOB.ADD, JOB.JOB_USER, m_nUid, accessgroup, "****");
                }
                else if (user.Type == 1)
                {
                    dbo.InsertAutoDownList(JOB.ADD, JOB.JOB_VISITOR, m_nUid, accessgroup, "****");
                }
            }

            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
