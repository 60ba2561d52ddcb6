/*
 * Lets an operator pick an access terminal, page its stored users into a list view, delete checked
 * users (or all users) on the terminal, and copy checked users with their cards, fingerprints,
 * faces, iris, picture and mobile key into the server database. Every terminal exchange is a
 * SEND_USER3 request, and Client_onSocketReceive dispatches each reply on its Param3[0] command
 * byte. Each request starts timer_event, whose tick fakes an error reply so a silent terminal
 * still ends the step. Uploads run one checked row at a time: fetch, parse into the d_/l_ fields,
 * write through the Add* methods, advance.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using UNIONCOMM.SDK.UCBioBSP;
using dravalix.common;
using dravalix.common.converter;
using dravalix.common.crypto;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;
using DefColType = dravalix.socket.client.UDBClient.DefColType;

namespace dravalix.presentation.view.employee
{
    public partial class TerminalUsrMgrFm : BasicStyle3Fm
    {
        /// <summary>
        /// Error sink for failed database writes in the Add* methods and SetVoipInfo.
        /// </summary>
        private LogManager log = new LogManager();
        /// <summary>
        /// Raised after a user has been written: JOB.ADD for a normal user, JOB.BLACKLIST when the
        /// terminal's access flag marks the user as blacklisted, with the server user ID as the
        /// second argument.
        /// </summary>
        public event UpdateDelegate onUpdate;
        /// <summary>
        /// Held for the whole of Client_onSocketReceive, so socket replies and the fake timeout
        /// reply from timer_event_Tick are dispatched one at a time.
        /// </summary>
        private readonly System.Object _syncReceivedLock = new System.Object();
        private readonly System.Object _syncIndexLock = new System.Object();
        #region 변수 선언 부

        /// <summary>
        /// Signature of onUpdate: the job kind and the server user ID just written.
        /// </summary>
        public delegate void UpdateDelegate(JOB info, int id);

        /// <summary>
        /// Total user count reported by the terminal in GetUserCount; paging stops once m_upbase
        /// reaches it.
        /// </summary>
        private int m_upcount;
        /// <summary>
        /// Index of the first user not yet requested; GetUserInfo sets it to Param1 + Param2 of
        /// each page reply and the next page request starts there.
        /// </summary>
        private int m_upbase;
        /// <summary>
        /// Rows added to lsvUser so far, shown as "loaded / total" in lblCount while pages arrive.
        /// </summary>
        private int m_UserCount;

        // 중복 확인 및 서버 초과시 업로드 되지 않는 사용자 화면 표시를 위한 변수
        private int m_ProcessIndex;
        /// <summary>
        /// Number of rows checked when an upload starts; the denominator of the "n / total"
        /// progress written by GetNextUserData.
        /// </summary>
        private int m_UserCheckedCount;

        //Access Point로 사용자 정보 업로딩시 사용됨
        private byte m_CmdFlag;
        /// <summary>
        /// ID of the user being fetched or deleted, read from column 1 of the current row; -1 tells
        /// GetNextDeleteUserData to send one delete-all request instead of walking the checked
        /// rows.
        /// </summary>
        private int m_UserID;
        /// <summary>
        /// Row in lsvUser being processed; starts at -1 so GetNextCheckedItem(m_UserCheckedIndex +
        /// 1) scans from row 0. Status text goes to the row's column 6 and detail text to column 7.
        /// </summary>
        private int m_UserCheckedIndex;
        /// <summary>
        /// Accumulates face chunks from SEND_USER3_FACE replies through AppendFaceData; cleared
        /// when a new user record arrives in GetUserData and after ProcessFaceData succeeds.
        /// </summary>
        byte[] m_faceData = new byte[131006];
        /// <summary>
        /// Bytes held in m_faceData; AppendFaceData moves it past the buffer's length on a bad
        /// chunk so every later append for the same user also fails until it is reset to 0.
        /// </summary>
        private int m_faceLen = 0;
        byte[] m_irisData = new byte[131006];
        private int m_irisLen = 0;
        /// <summary>
        /// The terminal's record for the current user, parsed from the front of the reply in
        /// GetUserData and read again by GetUserFaceData and the Add* methods, so it must not
        /// change between parsing and the end of the user's database writes. GetUserInfo also
        /// reuses it while listing.
        /// </summary>
        PK_USER_INFO m_UserInfo = new PK_USER_INFO();
        /// <summary>
        /// True when the user already exists on the server and IsUserOverwrite allows overwriting;
        /// the Add* methods then update or delete-and-rewrite rows instead of inserting, and the
        /// audit log records a modify instead of an insert.
        /// </summary>
        private bool m_IsUpdate = false;

        //Server 관련 변수
        private int m_TerminalID;
        /// <summary>
        /// Cards counted by ProcessExtraData; AddCardInfo writes that many entries from
        /// m_szCardNumber.
        /// </summary>
        private int m_nCardCount = 0;
        /// <summary>
        /// Fingerprint and duress records counted by ProcessExtraData; a nonzero count triggers the
        /// UCBioAPI conversion into d_textfir.
        /// </summary>
        private int m_nFPCount = 0;
        /// <summary>
        /// Face templates counted by ProcessExtraData or ProcessFaceData; a nonzero count triggers
        /// packing into d_face.
        /// </summary>
        private int m_nFaceCount = 0;
        /// <summary>
        /// Iris templates counted by ProcessExtraData; a nonzero count triggers packing into
        /// d_iris.
        /// </summary>
        private int m_nIrisCount = 0;

        //서버 DB에 저장될 데이타
        private byte[] d_name = new byte[64];
        /// <summary>
        /// Byte length passed with d_name to the database; 64 after encryption, otherwise the
        /// length of the decoded name.
        /// </summary>
        private int l_name;
        private int d_id;
        /// <summary>
        /// Unique field of the user: 20 bytes from the terminal record, or the 64-byte encrypted
        /// form.
        /// </summary>
        private byte[] d_unique = new byte[64];
        private int l_unique;
        private int d_type;
        /// <summary>
        /// Registration timestamp text in yyyyMMddHHmmss form, 14 characters; AddUserInfo replaces
        /// the array on each call.
        /// </summary>
        private byte[] d_regdate = new byte[14];
        private int l_regdate;
        private int d_optdatelimit;
        /// <summary>
        /// Validity period as start and end date text, yyyyMMdd twice, 16 characters.
        /// </summary>
        private byte[] d_datelimit = new byte[16];
        private int l_datelimit;
        private byte[] d_office = new byte[30];
        private int l_office;
        private byte[] d_post = new byte[30];
        private int l_post;
        private byte[] d_staff = new byte[30];
        private int l_staff;
        /// <summary>
        /// Access group code, "****" unless the terminal record's group starts with a nonzero byte.
        /// </summary>
        private byte[] d_accessgroup = new byte[4];
        private int l_accessgroup;
        private byte[] d_authority = new byte[4];
        private int l_authority;
        private byte[] d_work = new byte[4];
        private int l_work;
        private byte[] d_meal = new byte[4];
        private int l_meal;
        private byte[] d_money = new byte[4];
        private int l_money;
        private byte[] d_phone = new byte[255];
        private int l_phone;
        private byte[] d_email = new byte[255];
        private int l_email;
        private byte[] d_address = new byte[255];
        private int l_address;
        private int d_blacklist;
        private int d_authvalue;
        /// <summary>
        /// Password field: 8 bytes from the terminal record, or the 64-byte encrypted form.
        /// </summary>
        private byte[] d_password = new byte[64];
        private int l_password;
        /// <summary>
        /// Points at one m_szCardNumber entry while AddCardInfo writes it.
        /// </summary>
        private byte[] d_cardnum = new byte[24];
        private int l_cardnum;
        private int d_identify;
        private int d_verifylevel;
        private byte[] d_remark = new byte[255];
        private int l_remark;
        /// <summary>
        /// AddUserInfo sets this to "****" for every user it writes.
        /// </summary>
        private byte[] d_passbackstatus = new byte[4];
        private int l_passbackstatus;
        private byte[] d_notice = new byte[128];
        private int l_notice;
        private int d_isnotice;
        private int l_isnotice;
        private int d_iswidechar;
        /// <summary>
        /// Text FIR for the user's fingerprints; ProcessExtraData clears it and, when fingerprints
        /// are present, replaces it with an array sized to the converted text, so its length is not
        /// fixed at 20000 after the first conversion.
        /// </summary>
        private byte[] d_textfir = new byte[20000];//2016.06.03 18,000 -> 20,000 변경
        private int l_textfir;
        /// <summary>
        /// User picture, at most 30000 bytes; l_picture &gt; 0 makes AddUserInfo insert or update
        /// the iUserPicture row.
        /// </summary>
        private byte[] d_picture = new byte[30000];
        private int l_picture;
        /// <summary>
        /// Face templates in server layout: total length, face type, face count, then per face a
        /// 4-byte length, a 4-byte gap and the data; l_face is the used length.
        /// </summary>
        private byte[] d_face = new byte[80000];
        private int l_face;
        /// <summary>
        /// Iris templates in the same layout as d_face; l_iris is the used length.
        /// </summary>
        private byte[] d_iris = new byte[80000];
        private int l_iris;
        /// <summary>
        /// VoIP flags taken from bits 0x04, 0x02 and 0x01 of the VoIP record's permission byte,
        /// written by SetVoipInfo.
        /// </summary>
        private long d_voipused = 0;
        private int d_dooropen =0;
        private int d_autoanswer = 0;
        private int d_Partition;
        private int d_Face1toN;
        private int d_Iris1toN;
        /// <summary>
        /// Per-line VoIP values for the two SIP lines; index 0 comes from addr1 and index 1 from
        /// addr2 of the VoIP record.
        /// </summary>
        private byte[] d_enablemeta = new byte[2] { 0, 0 };
        private byte[] l_enablemeta = new byte[2];
        private byte[] d_ringcount = new byte[2] { 0, 0 };
        private byte[] l_ringcount = new byte[2];
        /// <summary>
        /// Two login ID buffers of 20 bytes and two SIP address buffers of 36 bytes, created in the
        /// constructor and recreated for each VoIP record.
        /// </summary>
        private byte[][] d_loginid = new byte[2][];
        private byte[] l_loginid = new byte[2];
        private byte[][] d_sipaddr = new byte[2][];
        private byte[] l_sipaddr = new byte[2];
        private byte[] d_postname = new byte[30];
        /// <summary>
        /// Duress flag per finger, indexed by FingerID - 1; finger IDs outside 1..10 store nothing.
        /// </summary>
        private byte[] d_DuressFinger = new byte[10];
        /// <summary>
        /// Mobile key country code; 4 bytes are copied in and the fifth stays zero.
        /// </summary>
        private byte[] d_countrycode = new byte[5];
        private int l_countrycode;
        /// <summary>
        /// Mobile key phone number; 12 bytes are copied in and the last stays zero. A nonempty
        /// value makes AddUserInfo write an iUserMobileKey row.
        /// </summary>
        private byte[] d_mobilephone = new byte[13];
        private int l_mobilephone;
        private int d_issuecount;
        private byte[] d_uuid = new byte[16];
        private byte[] l_uuid = new byte[4];
        /// <summary>
        /// Key type written with the mobile key; ProcessExtraData resets it to 1 for each user.
        /// </summary>
        private int d_keytype;

        /// <summary>
        /// Up to 12 card numbers of 24 bytes each, filled by ProcessExtraData and written by
        /// AddCardInfo.
        /// </summary>
        private byte[][] m_szCardNumber = new byte[12][];
        private int l_userMsg;
        /// <summary>
        /// User message of up to 128 bytes; the 129th byte stays zero because the buffer is cleared
        /// before each copy.
        /// </summary>
        private byte[] d_userMsg = new byte[129];
        /// <summary>
        /// Set by Client_onSocketReceive when a REQUEST_DUPLICATE_FACE reply names a matching user;
        /// ProcessFaceData clears it before each query.
        /// </summary>
        bool m_isDupliFace = false;
        /// <summary>
        /// ID of the matching user from Param2 of that reply, shown in ProcessFaceData's failure
        /// message.
        /// </summary>
        int m_nDuplFaceID = 0;
        /// <summary>
        /// Wakes ProcessFaceData when a duplicate-face reply arrives; Client_onSocketReceive sets
        /// it for every such reply, matched or not, and ProcessFaceData resets it after waiting.
        /// </summary>
        private ManualResetEvent m_DuplFaceMREvent = new ManualResetEvent(false);
        /// <summary>
        /// Sends duplicate-face queries and broadcasts user changes to other clients; each user of
        /// it recreates it when it is null.
        /// </summary>
        private SocketFunction m_socFunc = new SocketFunction();
        #endregion 변수 선언 부

        #region Initialize

        /// <summary>
        /// Sets up the form for the logged-in operator: gates the delete and upload buttons by
        /// permission, fills the terminal combo, creates the card and VoIP buffers, and subscribes
        /// to socket replies, which TerminalUsrMgrFm_FormClosing unsubscribes.
        /// </summary>
        public TerminalUsrMgrFm()
        {

            InitializeComponent();

            // Buttons disabled here stay disabled later too, because EnableButton checks the same
            // permissions each time it enables buttons.
            if (SystemConfig.LogonInfo.auth.Emp_del == false)
            {
                btnDelete.Enabled = false;
            }

            if (SystemConfig.LogonInfo.auth.Emp_add == false)
            {
                btnUpLoad.Enabled = false;
            }

            // An office-scoped operator only sees active terminals whose office is "****" or the
            // operator's own office; other operators see every terminal with Status above 0.
            if (SystemConfig.LogonInfo.auth.mgrScope == (byte)Operatorauth.MgrScope.OFFICE)
            {
                //AC을 콤보박스에 입력시 한 계정에 속해 있는 경우만 표시됩니다.
                foreach (Terminal terminalItem in SystemConfig.TerminalInfo.GetTerminals())
                {
                    if (terminalItem.Office == "****" || terminalItem.Office == SystemConfig.LogonInfo.cOffice)
                    {
                        // Entries are "ID : Name" with the ID zero-padded to tidCipher digits, the
                        // form cbbTerminal_SelectedIndexChanged parses back into m_TerminalID.
                        if (terminalItem.Status > 0)
                            cbbTerminal.Items.Add(string.Format("{0} : {1}", terminalItem.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), terminalItem.Name));
                    }
                }
            }
            else
            {
                foreach (Terminal terminalItem in SystemConfig.TerminalInfo.GetTerminals())
                {
                    if (terminalItem.Status > 0)
                        cbbTerminal.Items.Add(string.Format("{0} : {1}", terminalItem.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), terminalItem.Name));
                }
            }


            // Each of the 12 card slots gets its own 24-byte buffer; ProcessExtraData clears a
            // slot before copying a card into it.
            for (int i = 0; i < 12; i++)
            {
                m_szCardNumber[i] = new byte[24];
            }

            // Both SIP lines need buffers before ProcessExtraData clears them for the first user.
            for (int i = 0; i < 2; i++)
            {
                d_loginid[i] = new byte[20];
                d_sipaddr[i] = new byte[36];
            }

            //지문 무조건 불허시 중복 체크옵션을 비활성화 시킴.
            if (SystemConfig.ServerConfig.FingerPrint.regSameFp == 1)
                chkCheckDupleFP.Enabled = false;

            // Terminal replies arrive on this event; the handler stays attached until
            // TerminalUsrMgrFm_FormClosing detaches it.
            SocketManager.Client.onSocketReceive += Client_onSocketReceive;
        }

        /// <summary>
        /// 컨트롤을 현재 선택된 언어로 재설정
        /// </summary>
        public override void InitControlText()
        {
            // Runs the base setup first, then replaces each caption with its MultiLanguage text;
            // the column headers follow the order in which GetUserInfo fills the subitems.
            base.InitControlText();

            this.Text = MultiLanguage.GetText(MultiLanUnique.TDT_TERMINAL_USER_MGR//단말기 사용자 관리
                                              );
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDE_EMPLOYEE_TERMINALUSER //단말기에 저장되어 있는 사용자 정보를 조회 및 서버로 가져올 수 있습니다.
                                                          );
            this.lblTerminal.Text = MultiLanguage.GetText(MultiLanUnique.TDS_TERMINAL //단말기
                                                          );
            this.txtFind.WaterMarkContensText = MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_ID_OR_NAME //사번 또는 성명을 입력하십시오.
                                                          );
            this.btnLoad.Text = MultiLanguage.GetText(MultiLanUnique.TDC_RECALL //불러오기
                                                          );
            this.btnDelete.Text = MultiLanguage.GetText(MultiLanUnique.TDM_DELETE //삭제
                                                          );
            this.btnAllDelete.Text = MultiLanguage.GetText(MultiLanUnique.TDC_DELETE_ALL //전체 삭제
                                                          );
            this.btnUpLoad.Text = MultiLanguage.GetText(MultiLanUnique.TDM_GET //가져오기
                                                          );
            this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.TDM_CLOSE //닫기
                                                          );
            this.grbOption.Text = MultiLanguage.GetText(MultiLanUnique.TDS_INPUTINFO //옵션
                                                          );
            this.lblFind.Text = MultiLanguage.GetText(MultiLanUnique.TDC_FIND //검색
                                                          );
            this.chkCheckDupleFP.Text = MultiLanguage.GetText(MultiLanUnique.TDS_CHECK_SIMILAR_FP //지문 중복 체크
                                                          );
            this.chkCheckDupleFA.Text = MultiLanguage.GetText(MultiLanUnique.TDS_CHECK_SIMILAR_FA //얼굴 중복 체크
                                                          );
            this.chkConfirmUser.Text = MultiLanguage.GetText(MultiLanUnique.TDS_CONFIRM_DELETEUSER //삭제 시 사용자 확인
                                                          );
            col_check.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MARK_ALLCANCEL //선택
                                                          );
            col_id.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ID //사용자ID
                                                          );
            col_name.Text = MultiLanguage.GetText(MultiLanUnique.TDS_NAME //성명
                                                          );
            col_type.Text = MultiLanguage.GetText(MultiLanUnique.TDS_TYPE //인증유형
                                                          );
            col_accGroup.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ACCESSGROUP //출입그룹
                                                          );
            col_class.Text = MultiLanguage.GetText(MultiLanUnique.TDS_CLASS //구분
                                                          );
            col_status.Text = MultiLanguage.GetText(MultiLanUnique.TDS_STATUS //상태
                                                          );
            col_remark.Text = MultiLanguage.GetText(MultiLanUnique.TDC_REMARK //비고
                                                          );

        }


        /// <summary>
        /// 컨트롤에 폰트 적용
        /// </summary>
        public override void InitFont()
        {
            // Takes the base font, then copies it to the form and to each command button
            // individually.
            base.InitFont();
            this.Font = base.Font;
            this.btnLoad.Font = this.Font;
            this.btnDelete.Font = this.Font;
            this.btnAllDelete.Font = this.Font;
            this.btnUpLoad.Font = this.Font;
            this.btnClose.Font = this.Font;
        }

        //불러오기 버튼 클릭
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Every command resets the shared progress counter that GetNextUserData increments.
            this.m_ProcessIndex = 0;
            // Without a selected terminal there is no m_TerminalID to address, so loading stops
            // with a message.
            if (cbbTerminal.SelectedIndex < 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_NOSELECT));//선택된 단말기가 없습니다.
                return;
            }

            //AC에서 정보를 읽어오기 전 ListView를 초기화 시킴.
            lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MSG_PLEASEWAIT);//데이터 확인 중입니다.
            lblCount.Text = "0";

            lsvUser.Focus();
            lsvUser.Items.Clear();

            m_upbase = 0;//ListView 에 추가되고 있는 사용자 수
            m_upcount = 0;//Terminal 에 저장되어 있는 사용자 수
            m_UserCount = 0;//Terminal 에서 읽어온 사용자 수

            // Buttons stay disabled until GetUserCount or GetUserInfo finishes paging or reports
            // an error.
            EnableButton(false);
            // Command byte 3 asks for the user count. m_CmdFlag keeps this value while pages load,
            // so a timeout at any point of the load reaches GetUserCount as a failed reply.
            m_CmdFlag = 3;

            PACKET_HEADER packet_header = new PACKET_HEADER();

            packet_header.Start = SocketManager.START_MARK;
            packet_header.Command = (byte)SocketManager.CMD.SEND_USER3;
            packet_header.ClientID = SystemConfig.CID;
            packet_header.TerminalID = m_TerminalID;
            packet_header.Param3[0] = m_CmdFlag;
            packet_header.ExtraDataLen = 0;
            // The header checksum is computed over the fields already set; ExtraCheckSum is 0
            // because the request has no extra data.
            packet_header.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(packet_header));
            packet_header.ExtraCheckSum = 0;
            SocketManager.Client.SendMessage(DataManager.StructToByte(packet_header));


            //응답이 없을 경우 타임아웃 Timer Start
            timer_event.Start();
        }
        /// <summary>
        /// Deletes the checked users on the terminal one request at a time, after either a
        /// confirmation list or a yes/no prompt; when every row is checked it hands over to
        /// btnAllDelete.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            int iChkCount = lsvUser.CheckedItems.Count;
            // Only a list with every row checked becomes a delete-all; with nothing checked the
            // no-selection message below is shown.
            if (iChkCount > 0 && iChkCount == lsvUser.Items.Count)
            {
                btnAllDelete.PerformClick();
                return;
            }

            // m_UserID other than -1 selects per-row deletion in GetNextDeleteUserData, and -1 as
            // the row index makes the first scan start at row 0.
            m_UserID = 0;
            m_UserCheckedIndex = -1;

            m_ProcessIndex = 0;
            // Clears column 6 so "Done" markers from an earlier run do not make
            // GetNextDeleteUserData remove rows that were not deleted this time.
            for (int i = 0; i < lsvUser.Items.Count; i++)
            {
                lsvUser.Items[i].SubItems[6].Text = "";
            }

            if (iChkCount > 0 &&
                cbbTerminal.SelectedIndex >= 0)
            {
                // With chkConfirmUser checked, the ID and name of each checked row go to
                // DeleteConfirmFm, and deletion only starts when it returns OK.
                if (chkConfirmUser.Checked)
                {
                    WaitDialog.Show(false);
                    WaitDialog.Message(Global.strProcessing);
                    CodeNames codeItems = new CodeNames();
                    for (int i = 0; i < iChkCount; i++)
                    {
                        WaitDialog.Message(string.Format("{0}/{1}", i, iChkCount));
                        CodeName item = new CodeName();
                        item.Code = lsvUser.CheckedItems[i].SubItems[1].Text;
                        item.Name = lsvUser.CheckedItems[i].SubItems[2].Text;
                        codeItems.Add(item);
                    }
                    WaitDialog.Close();
                    DeleteConfirmFm deleteConfirmFm = new DeleteConfirmFm(MainClassType.Terminal, codeItems);
                    if (deleteConfirmFm.ShowDialog() == DialogResult.OK)
                    {
                        GetNextDeleteUserData();
                    }
                }
                else
                {
                    // Otherwise a yes/no prompt shows the number of checked rows; No cancels
                    // before any request is sent.
                    if (MessageBoxEx.Show(this, MultiLanguage.GetText(MultiLanUnique.VMSG06350) +
                                    string.Format(" ({0}: {1})", MultiLanguage.GetText(MultiLanUnique.TDS_TOTALCOUNT), iChkCount)//삭제 사용자
                            //삭제 하시겠습니까 ? 
                            , "", MessageBoxButtons.YesNo) == DialogResult.No)
                        return;
                    GetNextDeleteUserData();
                }
            }
            else
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_NOSELECT));//선택된 단말기가 없습니다.
            }
        }

        //전체 삭제
        private void btnAllDelete_Click(object sender, EventArgs e)
        {
            m_ProcessIndex = 0;
            if (cbbTerminal.SelectedIndex >= 0)
            {
                if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.VMSG06350) //삭제 하시겠습니까 ? 
                                      , "", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;

                // m_UserID of -1 makes GetNextDeleteUserData send a single request with Param1 =
                // -1 instead of walking the rows; DeleteUser clears the whole list when that reply
                // succeeds.
                this.m_UserCheckedIndex = -1;
                this.m_UserID = -1;
                this.GetNextDeleteUserData();
            }
            else
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_NOSELECT));//선택된 단말기가 없습니다.
            }
        }

        //불러온 리스트에서 체크된 대상자를 서버로 업로드 함.
        private void btnUpLoad_Click(object sender, EventArgs e)
        {
            // Starts uploading checked rows to the server: each row's user is requested from the
            // terminal and written when its reply arrives, then the next checked row follows.
            this.m_ProcessIndex = 0;
            if ((lsvUser.CheckedItems.Count > 0) && cbbTerminal.SelectedIndex >= 0)
            {
                this.m_UserCheckedIndex = -1;
                // Captured once at the start so the progress total stays fixed even as successful
                // rows are unchecked during the run.
                this.m_UserCheckedCount = lsvUser.CheckedItems.Count;

                // Command byte 6 routes replies, and timeouts through timer_event_Tick, to
                // GetUserData.
                this.m_CmdFlag = 6;
                this.GetNextUserData();
            }
            else
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_NOSELECT));//선택된 단말기가 없습니다.
            }
        }

        //닫기 버튼 클릭
        private void btnClose_Click(object sender, EventArgs e)
        {
            // The timer is stopped first so no tick fakes a reply while the form closes.
            timer_event.Stop();
            timer_event.Dispose();
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Export requires at least one checked row.
            if (lsvUser.CheckedItems.Count == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.VMSG06215)); //목록이 없습니다.
                return;
            }
            // 2016.02.16 단말기/서버 사용자 리스트 텍스트 파일 추출 기능 신규 추가
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "CSV Files (*.csv) |*.csv";
            // The default file name is built from the code of the selected terminal.
            sfd.FileName = string.Format("TerminalUsers_{0}.csv", Common.GetCode(cbbTerminal.Text));
            if (sfd.ShowDialog(this) == DialogResult.Cancel) return;
            // The chosen name must end in csv; any other name stops the export with a message.
            if (!sfd.FileName.EndsWith("csv"))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.VMSG10849)); //파일의 확장자는 csv 입니다.
                return;
            }

            WaitDialog.Show(true);
            WaitDialog.Message(Global.strProcessing);
            lsvUser.SaveTextFile(sfd.FileName, 1); // "Name,ID,Terminal,Type,Group"
            WaitDialog.Close();
        }
        /// <summary>
        /// Socket 데이터 발생(허브로부터 데이터 읽기)
        /// </summary>
        /// <param name="sender">이벤트를 일으킨 GroupSocket</param>
        /// <param name="e">읽힌 데이터</param>
        private void Client_onSocketReceive(object sender, SocketReceivedInfoEvent e)
        {
            // Dispatches a terminal reply: face chunks to GetUserFaceData, SEND_USER3 replies by
            // their Param3[0] command byte, and duplicate-face answers to the wait in
            // ProcessFaceData. Work on controls goes through SafeCallMethod.SafeInvoke.
            lock (_syncReceivedLock)
            {
                PACKET_HEADER packet_header = e.PacketHeader;
                byte[] exData = null;

                if (e.ExtraData != null) exData = (byte[])e.ExtraData.Clone();
                // Any SEND_USER3_FACE or SEND_USER3 reply stops timer_event first, so the timeout
                // only fires when the terminal stays silent.
                if (packet_header.Command == (byte)SocketManager.CMD.SEND_USER3_FACE)
                {
                    SafeCallMethod.SafeInvoke(this, delegate(TerminalUsrMgrFm item)
                    {
                        timer_event.Stop();
                        return;
                    }
                                              );

                    SafeCallMethod.SafeInvoke(this, delegate(TerminalUsrMgrFm item)
                    {
                        GetUserFaceData(packet_header, e.ExtraData);
                        return;
                    }
                                              );
                }
                else if (packet_header.Command == (byte)SocketManager.CMD.SEND_USER3)
                {
                    SafeCallMethod.SafeInvoke(this, delegate(TerminalUsrMgrFm item)
                    {
                        timer_event.Stop();
                        return;
                    }
                                              );

                    // Byte 1 is ignored; 2 is a delete result, 3 the user count, 4 a page of user
                    // summaries and 6 a full user record. Other values are dropped.
                    switch (packet_header.Param3[0])
                    {
                        case 1:
                            break;
                        case 2:
                            SafeCallMethod.SafeInvoke(this, delegate(TerminalUsrMgrFm item)
                            {
                                DeleteUser(packet_header);
                                return;
                            }
                                                      );
                            break;
                        case 3:
                            SafeCallMethod.SafeInvoke(this, delegate(TerminalUsrMgrFm item)
                            {
                                GetUserCount(packet_header);
                                return;
                            }
                                                      );
                            break;
                        case 4:
                            SafeCallMethod.SafeInvoke(this, delegate(TerminalUsrMgrFm item)
                            {
                                GetUserInfo(packet_header, e.ExtraData);
                                return;
                            }
                                                      );
                            break;
                        case 6:
                            SafeCallMethod.SafeInvoke(this, delegate(TerminalUsrMgrFm item)
                            {
                                GetUserData(packet_header, e.ExtraData);
                                return;
                            }
                                                      );
                            break;
                    }
                }
                else if (packet_header.Command == (byte)SocketManager.CMD.REQUEST_DUPLICATE_FACE)//Duplicate Face Check Result
                {
                    // Param2 > 0 names the matching user; otherwise the flags stay as
                    // ProcessFaceData cleared them, meaning no duplicate.
                    if (packet_header.Param2 > 0)
                    {
                        m_isDupliFace = true;
                        m_nDuplFaceID = packet_header.Param2;
                    }
                    // Set on every duplicate-face answer so ProcessFaceData stops waiting before
                    // its 3-second limit.
                    m_DuplFaceMREvent.Set();
                }
            }
        }



        #endregion

        #region 설치시 Access Point에 저장되어 있는 얼굴인식 데이터 가져오기(Fw Ver 1.2 이후)
        /// <summary>
        /// Handles SEND_USER3_FACE replies for the current upload row. Param2 &gt; 0 means more
        /// chunks follow, so the chunk is only appended. The last chunk triggers the existing-user
        /// check, is appended, the collected data is converted by ProcessFaceData, and the user is
        /// written with the Add* methods in one UDBClient transaction, logged, broadcast, and the
        /// next row requested. It relies on the d_/l_ fields and m_UserInfo that GetUserData filled
        /// from the same user's record.
        /// </summary>
        private void GetUserFaceData(PACKET_HEADER bh, byte[] exData)
        {
            string str = "";
            if (bh.Param2 > 0)
            {
                AppendFaceData(exData, bh.ExtraDataLen);
            }
            else
            {
                // Recomputed per user: only an existing server user with IsUserOverwrite not 0
                // becomes an update.
                m_IsUpdate = false;

                User usr = SystemConfig.UserInfo.GetUser(m_UserInfo.UserID);
                if (usr != null)
                {
                    // SystemConfig.ServerConfig.Gerneral.IsUserOverwrite  => 1 것은 오버라이트를 의미하는 것으로 이 조건에 대한 조치는 사용자 덮어쓰기를 명제로 함 그 이하는 모두 사용자 존재로 표시되어야 함.
                    if (SystemConfig.ServerConfig.Gerneral.IsUserOverwrite == 0)
                    {
                        // Existing user with overwrite off: the row is marked duplicate and
                        // skipped, and the face buffer is cleared here because ProcessFaceData,
                        // which normally clears it, is not reached.
                        lsvUser.Items[m_UserCheckedIndex].SubItems[6].Text = MultiLanguage.GetText(MultiLanUnique.TDS_DUPLICATE);///"---- Recently exist  ----"   
                        this.GetNextUserData();
                        Array.Clear(m_faceData, 0, m_faceData.Length);
                        m_faceLen = 0;
                        return;
                    }

                    m_IsUpdate = true;
                }

                string retMsg = "";
                // The final chunk is appended before processing; false means the chunks did not
                // fit into m_faceData or a chunk was shorter than its stated length.
                bool ret = AppendFaceData(exData, bh.ExtraDataLen);
                if (ret)
                {
                    ret = ProcessFaceData(m_faceData, m_faceLen, ref retMsg);
                }
                else
                {
                    retMsg = "Invalid face data length";
                    Array.Clear(m_faceData, 0, m_faceData.Length);
                    m_faceLen = 0;
                }

                if (!ret)
                {
                    // A failed face conversion marks the row and moves on without touching the
                    // database.
                    if (m_UserCheckedIndex >= 0)
                    {
                        lsvUser.Items[m_UserCheckedIndex].SubItems[6].Text = string.Format("{0}(Face ExtraData Error)", MultiLanguage.GetText(MultiLanUnique.TDS_FAIL));//"Fail -"
                        lsvUser.Items[m_UserCheckedIndex].SubItems[7].Text = retMsg;
                        GetNextUserData();
                    }
                    return;
                }

                try
                {
                    bool bTransact = false;
                    // Autocommit is turned off so the user, employee, card, finger, face and iris
                    // writes commit together; if any step fails, bTransact stays false and the
                    // writes are rolled back below.
                    SocketManager.UDBClient.dbSetTransactMode((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);
                    if (AddUserInfo() == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    {
                        if (AddEmployeInfo() == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                        {
                            if (AddCardInfo() == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                            {
                                if (AddFingerInfo() == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                                {
                                    // The && chain stops at the first failing call, so the commit
                                    // is only sent after both the face and iris writes succeeded.
                                    if (AddFaceInfo() == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK &&
                                       AddIrisInfo() == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK &&
                                       SocketManager.UDBClient.dbExecuteTransact((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_COMMIT) == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                                    {
                                        bTransact = true;
                                        // Autocommit is switched back on only after a successful
                                        // commit; the failure paths below do the same after
                                        // rolling back.
                                        SocketManager.UDBClient.dbSetTransactMode((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

                                        // The blacklist flag chooses both the onUpdate job and the
                                        // audit and broadcast kind.
                                        ACCESS_FLAG aFlag = m_UserInfo.Access_Flag();
                                        if (this.onUpdate != null)
                                        {
                                            if (!aFlag.blacklist)
                                                this.onUpdate(JOB.ADD, d_id);
                                            else
                                                this.onUpdate(JOB.BLACKLIST, d_id);
                                        }

                                        dravalix.datamodel.CHANGED_USERDATA_PROPERTY_1 ChangeItem = new dravalix.datamodel.CHANGED_USERDATA_PROPERTY_1();
                                        if (m_nFPCount == 1)
                                            ChangeItem.finger = true;
                                        if (m_nCardCount == 1)
                                            ChangeItem.rfid = true;

                                        DBFunction dbFunc = new DBFunction();
                                        // Four audit and broadcast combinations: modify or insert
                                        // by m_IsUpdate, with blacklisted users logged as
                                        // PROC_BLACKLIST either way; the target is "AC" plus the
                                        // terminal ID padded to tidCipher digits.
                                        if (m_IsUpdate)
                                        {
                                            if (!aFlag.blacklist)
                                            {
                                                dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_EMPLOYEE, LOG.DETAIL_TERMINAL_USER, LOG.PROC_MODIFY, d_id.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), "AC" + bh.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
                                                if (m_socFunc == null) m_socFunc = new SocketFunction();
                                                m_socFunc.BroadcastClientModify(JOB.JOB_USER, JOB.ADD, d_id, ChangeItem);
                                            }
                                            else
                                            {
                                                dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_EMPLOYEE, LOG.DETAIL_TERMINAL_USER, LOG.PROC_BLACKLIST, d_id.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), "AC" + bh.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
                                                if (m_socFunc == null) m_socFunc = new SocketFunction();
                                                m_socFunc.BroadcastClientModify(JOB.JOB_USER, JOB.BLACKLIST, d_id, ChangeItem);
                                            }
                                        }
                                        else
                                        {
                                            if (!aFlag.blacklist)
                                            {
                                                dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_EMPLOYEE, LOG.DETAIL_TERMINAL_USER, LOG.PROC_INSERT, d_id.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), "AC" + bh.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
                                                if (m_socFunc == null) m_socFunc = new SocketFunction();
                                                m_socFunc.BroadcastClientModify(JOB.JOB_USER, JOB.ADD, d_id, ChangeItem);
                                            }
                                            else
                                            {
                                                dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_EMPLOYEE, LOG.DETAIL_TERMINAL_USER, LOG.PROC_BLACKLIST, d_id.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), "AC" + bh.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
                                                if (m_socFunc == null) m_socFunc = new SocketFunction();
                                                m_socFunc.BroadcastClientModify(JOB.JOB_USER, JOB.BLACKLIST, d_id, ChangeItem);
                                            }
                                        }

                                        // Success unchecks the row, so a repeated upload skips it.
                                        lsvUser.Items[m_UserCheckedIndex].SubItems[6].Text = MultiLanguage.GetText(MultiLanUnique.TDS_SUCCESS);//"Done"
                                        lsvUser.Items[m_UserCheckedIndex].Checked = false;
                                    }
                                }
                                else
                                {
                                    str = string.Format("{0}(Add Finger Info)", MultiLanguage.GetText(MultiLanUnique.TDS_FAIL));//"Fail - "
                                }
                            }
                            else
                            {
                                str = string.Format("{0}(Add Card Info)", MultiLanguage.GetText(MultiLanUnique.TDS_FAIL));//"Fail - "
                            }
                        }
                        else
                        {
                            str = string.Format("{0}(Add Employee Info)", MultiLanguage.GetText(MultiLanUnique.TDS_FAIL));//"Fail - "
                        }
                    }
                    else
                    {
                        str = string.Format("{0}(Add User Info)", MultiLanguage.GetText(MultiLanUnique.TDS_FAIL));//"Fail - "
                    }

                    // Without a commit, the open transaction is rolled back and autocommit
                    // restored before the row shows which step failed.
                    if (!bTransact)
                    {
                        SocketManager.UDBClient.dbExecuteTransact((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_ROLLBACK);
                        SocketManager.UDBClient.dbSetTransactMode((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                        lsvUser.Items[m_UserCheckedIndex].SubItems[6].Text = str;
                    }
                }
                catch (Exception ee)
                {
                    // Any exception also rolls back and puts the exception text into the status
                    // column.
                    SocketManager.UDBClient.dbExecuteTransact((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_ROLLBACK);
                    SocketManager.UDBClient.dbSetTransactMode((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                    lsvUser.Items[m_UserCheckedIndex].SubItems[6].Text = ee.ToString();
                }

                // Advances whether the user succeeded or failed, so one bad user does not stop the
                // batch.
                GetNextUserData();
            }
        }

        /// <summary>
        /// Appends len bytes of exData at m_faceLen. It refuses a negative length, a chunk that
        /// would overflow the 131006-byte buffer, or exData shorter than len. A refusal sets
        /// m_faceLen to Length + 1, so every later call fails too until the caller resets it.
        /// Example: with m_faceLen 131000 a 10-byte chunk fails because 131000 &gt; 131006 - 10;
        /// m_faceLen becomes 131007, and even a 0-byte chunk then fails because 131007 &gt; 131006.
        /// </summary>
        private bool AppendFaceData(byte[] exData, int len)
        {
            if (len < 0 || m_faceLen < 0 || m_faceLen > m_faceData.Length - len ||
                (len > 0 && (exData == null || exData.Length < len)))
            {
                m_faceLen = m_faceData.Length + 1;
                return false;
            }
            // A zero-length final chunk succeeds without copying.
            if (len > 0)
                Common.memcpy(m_faceData, m_faceLen, exData, 0, len);
            m_faceLen += len;
            return true;
        }
        #endregion



        #region 사용자 삭제
        /// <summary>
        /// Handles a delete reply; ErrorCode starting with '0' means success. Param1 of -1 is the
        /// answer to a delete-all: success clears the list and logs "All user". Otherwise the reply
        /// belongs to the current row: success marks and unchecks it, logs the user ID and requests
        /// the next row; failure marks the row, shows the error code and ends the run by
        /// re-enabling the buttons.
        /// </summary>
        private void DeleteUser(PACKET_HEADER bh)
        {
            DBFunction dbFunc = new DBFunction();
            if (bh.Param1 == -1)
            {
                if (bh.ErrorCode[0] == (byte)'0')
                {
                    lsvUser.Items.Clear();
                    lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.VMSG06430); //정상적으로 처리되었습니다.
                    lblCount.Text = lsvUser.Items.Count.ToString();
                    dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_EMPLOYEE, LOG.DETAIL_TERMINAL_USER, LOG.PROC_DELETE, "All user", "AC" + bh.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
                }
                else
                {
                    // The error code bytes fill the VMSG05415 format text.
                    lblStatus.Text = string.Format(MultiLanguage.GetText(MultiLanUnique.VMSG05415), Common.GetString(bh.ErrorCode));
                }
                // Either outcome of a delete-all ends the operation.
                EnableButton(true);
            }
            else
            {
                if (bh.ErrorCode[0] == (byte)'0')
                {
                    lsvUser.Items[m_UserCheckedIndex].SubItems[6].Text = MultiLanguage.GetText(MultiLanUnique.TDS_SUCCESS);//"Done"
                    dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_EMPLOYEE, LOG.DETAIL_TERMINAL_USER, LOG.PROC_DELETE, m_UserID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), "AC" + bh.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));

                    lsvUser.Items[m_UserCheckedIndex].Checked = false;
                    // Continues the chain; the call that finds no further checked row removes the
                    // rows marked done.
                    GetNextDeleteUserData();
                }
                else
                {
                    lsvUser.Items[m_UserCheckedIndex].SubItems[6].Text = MultiLanguage.GetText(MultiLanUnique.TDS_FAIL);//"Fail - "
                    lblStatus.Text = string.Format(MultiLanguage.GetText(MultiLanUnique.VMSG05415), Common.GetString(bh.ErrorCode));
                    EnableButton(true);
                }
            }
        }
        #endregion

        #region 최근 단말기에 추가된 사용자 확인
        /// <summary>
        /// Handles the count reply started by btnLoad; Param2 is the total. If users remain beyond
        /// m_upbase, the first page is requested with command byte 4, Param1 = start index and
        /// Param2 = at most 10 users; GetUserInfo then continues paging. Example: 23 users give
        /// requests (0,10), (10,10) and (20,3).
        /// </summary>
        private void GetUserCount(PACKET_HEADER bh)
        {
            m_upcount = bh.Param2;
            // The timeout reply from timer_event_Tick carries error code "1010", whose first byte
            // is not '0', so it ends here with the error message and re-enabled buttons.
            if (bh.ErrorCode[0] == (byte)'0')
            {
                if (m_upcount > m_upbase)
                {
                    bh = new PACKET_HEADER();

                    bh.Start = SocketManager.START_MARK;
                    bh.Command = (byte)SocketManager.CMD.SEND_USER3;
                    bh.ClientID = SystemConfig.CID;
                    bh.TerminalID = m_TerminalID;
                    bh.Param1 = m_upbase;
                    if ((m_upcount - m_upbase) > 10)
                        bh.Param2 = 10;
                    else
                        bh.Param2 = m_upcount - m_upbase;
                    bh.Param3[0] = 4;
                    bh.ExtraDataLen = 0;
                    bh.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(bh));
                    bh.ExtraCheckSum = 0;

                    SocketManager.Client.SendMessage(DataManager.StructToByte(bh));
                    timer_event.Start();
                }
                else
                {
                    lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.TDS_NONE_TERMINAL_USER);//"Complete loading users"
                    EnableButton(true);
                }
            }
            else
            {
                lblStatus.Text = string.Format(MultiLanguage.GetText(MultiLanUnique.VMSG05415), Common.GetString(bh.ErrorCode));
                EnableButton(true);
            }
        }
        #endregion

        #region 단말기에 등록되어 있는 모든 사용자 정보 표시
        /// <summary>
        /// Adds one page of user summaries to lsvUser and requests the next page until m_upbase
        /// reaches m_upcount. The extra data holds Param2 PK_USER_INFO records back to back, each
        /// Marshal.SizeOf(PK_USER_INFO) bytes, so record i starts at i times that size.
        /// </summary>
        private void GetUserInfo(PACKET_HEADER bh, byte[] exData)
        {
            try
            {
                //해당 사용자 데이타 요청
                if (bh.ErrorCode[0] == (byte)'0')
                {
                    // The next page starts after this one, as reported by the reply.
                    m_upbase = bh.Param1 + bh.Param2;

                    int len = 0;

                    // One reusable buffer sized to the struct; each record is copied into it
                    // before conversion.
                    byte[] buf = new byte[Marshal.SizeOf(new PK_USER_INFO())];
                    for (int i = 0; i < bh.Param2; i++)
                    {
                        m_UserInfo = new PK_USER_INFO();
                        Common.memcpy(buf, 0, exData, len, Marshal.SizeOf(new PK_USER_INFO()));
                        m_UserInfo = (PK_USER_INFO)DataManager.ByteToStruct(buf, m_UserInfo);
                        len += Marshal.SizeOf(new PK_USER_INFO());

                        // User IDs are padded to uidCipher digits, the same form used for the
                        // audit logs.
                        string uID = m_UserInfo.UserID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
                        string name = Common.GetString(m_UserInfo.UserName, 0, 16).Replace("\0", "");
                        string accgrp = Common.GetString(m_UserInfo.AccessGroup, 0, 4);
                        uID = (string.IsNullOrEmpty(uID)) ? "0" : uID;
                        // Users already known on the server start unchecked, so an upload by
                        // default only takes users the server lacks.
                        bool IsExisted = SystemConfig.UserInfo.Contains(Convert.ToInt32(uID));

                        ListViewItem li = new ListViewItem();
                        li.Checked = !IsExisted;
                        li.SubItems.Add(uID);
                        li.SubItems.Add(name);
                        // Property is the low byte and Property_Ex is shifted into the second
                        // byte, the same value AddUserInfo stores; e.g. Property 0x09 and
                        // Property_Ex 0x01 give 0x109.
                        int authValue = m_UserInfo.Property;
                        authValue += (m_UserInfo.Property_Ex << 8);
                        string authvalue = DataManager.GetAuthTypeFromAuthValue(authValue);
                        li.SubItems.Add(authvalue);
                        li.SubItems.Add(accgrp); //AccessGroup
                        if (m_UserInfo.User_Property().admin)
                            li.SubItems.Add("Admin");
                        else
                            li.SubItems.Add("User");
                        // Columns 6 (status) and 7 (detail) start empty and are filled during
                        // delete and upload.
                        li.SubItems.Add("");
                        li.SubItems.Add("");
                        lsvUser.Items.Add(li);
                        m_UserCount++;

                        lblCount.Text = string.Format("{0} / {1}", m_UserCount, m_upcount);
                    }

                    // Same paging rule as GetUserCount: at most 10 users per request, starting at
                    // m_upbase.
                    if (m_upcount > m_upbase)
                    {
                        bh = new PACKET_HEADER();

                        bh.Start = SocketManager.START_MARK;
                        bh.Command = (byte)SocketManager.CMD.SEND_USER3;
                        bh.ClientID = SystemConfig.CID;
                        bh.TerminalID = m_TerminalID;
                        bh.Param1 = m_upbase;
                        if ((m_upcount - m_upbase) > 10)
                            bh.Param2 = 10;
                        else
                            bh.Param2 = m_upcount - m_upbase;
                        bh.Param3[0] = 4;
                        bh.ExtraDataLen = 0;
                        bh.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(bh));
                        bh.ExtraCheckSum = 0;
                        SocketManager.Client.SendMessage(DataManager.StructToByte(bh));
                        timer_event.Start();
                    }
                    else
                    {
                        // The list is sorted by the ID column once, after the last page.
                        this.lsvUser.SortColumn(1, true);
                        lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.VMSG06430);//정상적으로 처리되었습니다.
                        EnableButton(true);
                    }
                }
                else
                {
                    lblStatus.Text = string.Format(MultiLanguage.GetText(MultiLanUnique.VMSG05415), Common.GetString(bh.ErrorCode));
                    EnableButton(true);
                }
            }
            catch (Exception e)
            {
                lblStatus.Text = e.Message;
            }
        }
        #endregion

        #region 설치시 Access Point에 저장되어 있는 데이터 가져오기(Fw Ver 1.1 이후)
        /// <summary>
        /// Handles the full user record for the current upload row. The extra data starts with a
        /// PK_USER_INFO, followed by type/length records that ProcessExtraData parses into the
        /// d_/l_ fields. With Param3[5] of 0 it checks for an existing server user, writes
        /// everything through the Add* methods and moves on; with Param3[5] nonzero it stops after
        /// parsing and leaves the writes and the advance to GetUserFaceData. An error code or
        /// exception marks the row failed and moves to the next.
        /// </summary>
        private void GetUserData(PACKET_HEADER bh, byte[] exData)
        {
            try
            {
                //해당 사용자 데이타 요청
                if (bh.ErrorCode[0] == (byte)'0')
                {
                    // A reply with Param3[1] of 0 is not processed; nothing further happens for
                    // it.
                    if (bh.Param3[1] != 0)
                    {
                        // Face and iris buffers are cleared for the new user so chunks left from a
                        // previous user cannot mix in.
                        Array.Clear(m_faceData, 0, m_faceData.Length);
                        m_faceLen = 0;
                        Array.Clear(m_irisData, 0, m_irisData.Length);
                        m_irisLen = 0;

                        int len = Marshal.SizeOf(new PK_USER_INFO());

                        // A record shorter than PK_USER_INFO is not processed.
                        if (exData.Length >= len)
                        {
                            m_UserInfo = new PK_USER_INFO();
                            byte[] buf = new byte[len];
                            Common.memcpy(buf, 0, exData, 0, len);

                            DataManager.ByteToStruct(buf, m_UserInfo);
                            string condition = String.Format("where L_ID = {0}", m_UserInfo.UserID);

                            // The existing-user check only runs here when Param3[5] is 0;
                            // otherwise GetUserFaceData performs it after the last face chunk.
                            if (bh.Param3[5] == 0)
                            {
                                m_IsUpdate = false;

                                User usr = SystemConfig.UserInfo.GetUser(m_UserInfo.UserID);
                                if (usr != null)
                                {
                                    // IsUserOverwrite of 0 keeps the server copy: the row is
                                    // marked duplicate and the next row is requested.
                                    if (SystemConfig.ServerConfig.Gerneral.IsUserOverwrite == 0)
                                    {
                                        lsvUser.Items[m_UserCheckedIndex].SubItems[6].Text = MultiLanguage.GetText(MultiLanUnique.TDS_DUPLICATE);//"---- Recently exist  ----"   
                                        this.GetNextUserData();
                                        return;
                                    }

                                    m_IsUpdate = true;
                                }
                            }

                            // Everything after the struct goes to ProcessExtraData with the full
                            // ExtraDataLen, because ProcessExtraData starts counting at the struct
                            // size; e.g. with ExtraDataLen equal to the struct size plus 103, it
                            // parses the 103 remaining bytes.
                            int ExLen = Marshal.SizeOf(new PK_USER_INFO());
                            byte[] ExbBuf = new byte[bh.ExtraDataLen - ExLen];
                            if (ExbBuf.Length > 0)
                                Common.memcpy(ExbBuf, 0, exData, ExLen, ExbBuf.Length);

                            string retMsg = "";
                            bool ret = ProcessExtraData(ExbBuf, bh.ExtraDataLen, ref retMsg);

                            if (!ret)
                            {
                                if (m_UserCheckedIndex >= 0)
                                {
                                    lsvUser.Items[m_UserCheckedIndex].SubItems[6].Text = string.Format("{0}(ExtraData Error)", MultiLanguage.GetText(MultiLanUnique.TDS_FAIL));//"Fail - "
                                    lsvUser.Items[m_UserCheckedIndex].SubItems[7].Text = retMsg;
                                    GetNextUserData();
                                }
                                return;
                            }

                            // When face data still follows over SEND_USER3_FACE, the parsed fields
                            // stay in place for GetUserFaceData.
                            if (bh.Param3[5] > 0)
                                return;

                            //------------------------------------------
                            // DB SERVER시작 (ODBC 제거)
                            //------------------------------------------
                            bool r = false;
                            string errorStr = "";
                            try
                            {
                                SocketManager.UDBClient.dbSetTransactMode((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);
                                if (AddUserInfo() == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                                {
                                    if (AddEmployeInfo() == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                                    {
                                        if (AddCardInfo() == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                                        {
                                            if (AddFingerInfo() == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                                            {
                                                if ((AddFaceInfo() == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK) &&
                                                    (AddIrisInfo() == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK))
                                                {
                                                    r = true;
                                                    SocketManager.UDBClient.dbSetTransactMode((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);
                                                    SocketManager.UDBClient.dbSetTransactMode((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

                                                    ACCESS_FLAG aFlag = m_UserInfo.Access_Flag();
                                                    if (this.onUpdate != null)
                                                    {
                                                        if (!aFlag.blacklist)
                                                            this.onUpdate(JOB.ADD, d_id);
                                                        else
                                                            this.onUpdate(JOB.BLACKLIST, d_id);
                                                    }

                                                    CHANGED_USERDATA_PROPERTY_1 ChangeItem = new CHANGED_USERDATA_PROPERTY_1();
                                                    // Any fingerprint or card record flags the matching
                                                    // part of the broadcast change item.
                                                    if (m_nFPCount > 0) ChangeItem.finger = true;
                                                    if (m_nCardCount > 0) ChangeItem.rfid = true;

                                                    DBFunction dbFunc = new DBFunction();
                                                    if (m_socFunc == null)
                                                        m_socFunc = new SocketFunction();
                                                    // Audit and broadcast pairs as in GetUserFaceData;
                                                    // the blacklist broadcasts here carry no change
                                                    // item.
                                                    if (m_IsUpdate)
                                                    {
                                                        if (!aFlag.blacklist)
                                                        {
                                                            dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_EMPLOYEE, LOG.DETAIL_TERMINAL_USER, LOG.PROC_MODIFY, d_id.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), "AC" + bh.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
                                                            m_socFunc.BroadcastClientModify(JOB.JOB_USER, JOB.ADD, d_id, ChangeItem);
                                                        }
                                                        else
                                                        {
                                                            dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_EMPLOYEE, LOG.DETAIL_TERMINAL_USER, LOG.PROC_BLACKLIST, d_id.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), "AC" + bh.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
                                                            m_socFunc.BroadcastClientModify(JOB.JOB_USER, JOB.BLACKLIST, d_id);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (!aFlag.blacklist)
                                                        {
                                                            dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_EMPLOYEE, LOG.DETAIL_TERMINAL_USER, LOG.PROC_INSERT, d_id.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), "AC" + bh.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
                                                            m_socFunc.BroadcastClientModify(JOB.JOB_USER, JOB.ADD, d_id, ChangeItem);
                                                        }
                                                        else
                                                        {
                                                            dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_EMPLOYEE, LOG.DETAIL_TERMINAL_USER, LOG.PROC_BLACKLIST, d_id.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), "AC" + bh.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
                                                            m_socFunc.BroadcastClientModify(JOB.JOB_USER, JOB.BLACKLIST, d_id);
                                                        }
                                                    }

                                                    lsvUser.Items[m_UserCheckedIndex].SubItems[6].Text = MultiLanguage.GetText(MultiLanUnique.TDS_SUCCESS);//"Done"
                                                    lsvUser.Items[m_UserCheckedIndex].Checked = false;
                                                }
                                            }
                                            else
                                            {
                                                errorStr = string.Format("{0}(Add Finger Info)", MultiLanguage.GetText(MultiLanUnique.TDS_FAIL));//"Fail - "
                                            }
                                        }
                                        else
                                        {
                                            errorStr = string.Format("{0}(Add Card Info)", MultiLanguage.GetText(MultiLanUnique.TDS_FAIL));//"Fail - "
                                        }
                                    }
                                    else
                                    {
                                        errorStr = string.Format("{0}(Add Employe Info)", MultiLanguage.GetText(MultiLanUnique.TDS_FAIL));//"Fail - "
                                    }
                                }
                                else
                                {
                                    errorStr = string.Format("{0}(Add User Info)", MultiLanguage.GetText(MultiLanUnique.TDS_FAIL));//"Fail - "
                                }

                                // On failure the message of the failing step is shown in column 6.
                                if (!r)
                                {
                                    SocketManager.UDBClient.dbSetTransactMode((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                                    SocketManager.UDBClient.dbSetTransactMode((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                                    lsvUser.Items[m_UserCheckedIndex].SubItems[6].Text = errorStr;
                                }
                            }
                            catch (Exception ee)
                            {
                                SocketManager.UDBClient.dbSetTransactMode((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                                SocketManager.UDBClient.dbSetTransactMode((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                                lsvUser.Items[m_UserCheckedIndex].SubItems[6].Text = ee.ToString();
                            }

                            GetNextUserData();
                        }
                    }
                }
                else
                {
                    // Reached for a terminal error and for the timeout reply from
                    // timer_event_Tick; the row shows the error code and the batch continues.
                    lsvUser.Items[m_UserCheckedIndex].SubItems[6].Text = string.Format("{0}(Error:{1})", MultiLanguage.GetText(MultiLanUnique.TDS_FAIL), Common.GetString(bh.ErrorCode));
                    //Upload Fail
                    GetNextUserData();
                }
            }
            catch (Exception e)
            {
                // Any exception marks the row with its text, shows its message in the status bar
                // and continues with the next row.
                lsvUser.Items[m_UserCheckedIndex].SubItems[6].Text = string.Format("{0}(Error:{1})", MultiLanguage.GetText(MultiLanUnique.TDS_FAIL), e.ToString());
                //Upload Fail
                lblStatus.Text = e.Message;
                GetNextUserData();
            }
        }
        #endregion

        #region 지문 얼굴에 대해 서버 DB 에 추가.
        /// <summary>
        /// Moves the upload to the next checked row after m_UserCheckedIndex and requests its full
        /// record. When none remain it reports completion, re-enables the buttons and, if any
        /// terminal is configured, broadcasts one JOB.ADD with user ID -1 flagging finger and card
        /// changes.
        /// </summary>
        private void GetNextUserData()
        {
            m_UserCheckedIndex = GetNextCheckedItem(m_UserCheckedIndex + 1);
            if (m_UserCheckedIndex == -1)
            {
                lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.VMSG06430);//정상적으로 처리되었습니다.
                EnableButton(true);
                //실시간 단말기 일괄 적용 메세지 전송.
                if (SystemConfig.TerminalInfo.Count > 0)
                {
                    dravalix.datamodel.CHANGED_USERDATA_PROPERTY_1 ChangeItem = new dravalix.datamodel.CHANGED_USERDATA_PROPERTY_1();
                    ChangeItem.finger = true;
                    ChangeItem.rfid = true;
                    if (m_socFunc == null)
                        m_socFunc = new SocketFunction();
                    m_socFunc.BroadcastClientModify(JOB.JOB_USER, JOB.ADD, -1, ChangeItem);
                }
                return;
            }

            m_ProcessIndex++;
            lblCount.Text = string.Format("{0} / {1}", m_ProcessIndex, m_UserCheckedCount);

            // Column 1 holds the user ID as GetUserInfo wrote it.
            m_UserID = Convert.ToInt32(lsvUser.Items[m_UserCheckedIndex].SubItems[1].Text);

            PACKET_HEADER packet_header = new PACKET_HEADER();

            packet_header.Start = SocketManager.START_MARK;
            packet_header.Command = (byte)SocketManager.CMD.SEND_USER3;
            packet_header.ClientID = SystemConfig.CID;
            packet_header.TerminalID = m_TerminalID;
            packet_header.Param1 = m_UserID;
            packet_header.Param3[0] = m_CmdFlag;
            // GetUserData only processes replies whose Param3[1] is nonzero.
            packet_header.Param3[1] = 1;
            packet_header.ExtraDataLen = 0;
            packet_header.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(packet_header));
            packet_header.ExtraCheckSum = 0;
            SocketManager.Client.SendMessage(DataManager.StructToByte(packet_header));
            // Each request restarts the timeout; the reply handler stops it.
            timer_event.Start();
            lsvUser.Items[m_UserCheckedIndex].SubItems[6].Text = Global.strProcessing;//"Processing..."
            lsvUser.Items[m_UserCheckedIndex].Selected = true;
            lsvUser.Items[m_UserCheckedIndex].EnsureVisible();
            lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MSG_PLEASEWAIT);//데이터 확인 중입니다.
            // Buttons stay disabled for the whole batch; only the completion branch above
            // re-enables them.
            EnableButton(false);
        }

        /// <summary>
        /// Sends the next delete request. With m_UserID of -1 it sends one request for all users;
        /// otherwise it finds the next checked row, or, when none remain, removes every row whose
        /// status is the success text, updates the count and re-enables the buttons.
        /// </summary>
        private void GetNextDeleteUserData()
        {
            string condition;
            int i;
            if (m_UserID != -1)
            {
                m_UserCheckedIndex = GetNextCheckedItem(m_UserCheckedIndex + 1);
                if (m_UserCheckedIndex == -1)
                {
                    m_UserID = 0;
                    lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.VMSG06430); //정상적으로 처리되었습니다.
                    condition = "";
                    // Walks backwards so RemoveAt does not shift rows still to be checked.
                    for (i = lsvUser.Items.Count - 1; i >= 0; i--)
                    {
                        condition = lsvUser.Items[i].SubItems[6].Text;
                        if (condition == MultiLanguage.GetText(MultiLanUnique.TDS_SUCCESS))//"Done"
                            lsvUser.Items.RemoveAt(i);
                    }

                    lblCount.Text = lsvUser.Items.Count.ToString();
                    EnableButton(true);
                    return;
                }
                m_UserID = Convert.ToInt32(lsvUser.Items[m_UserCheckedIndex].SubItems[1].Text);
            }

            EnableButton(false);
            PACKET_HEADER packet_header = new PACKET_HEADER();
            packet_header.Start = SocketManager.START_MARK;
            packet_header.Command = (byte)SocketManager.CMD.SEND_USER3;
            packet_header.ClientID = SystemConfig.CID;
            packet_header.TerminalID = m_TerminalID;
            // Param1 carries the user ID, or -1 for delete-all; command byte 2 is also stored in
            // m_CmdFlag so a timeout reaches DeleteUser.
            packet_header.Param1 = m_UserID;
            (packet_header.Param3)[0] = m_CmdFlag = 2;
            packet_header.ExtraDataLen = 0;
            packet_header.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(packet_header));
            packet_header.ExtraCheckSum = 0;
            SocketManager.Client.SendMessage(DataManager.StructToByte(packet_header));
            timer_event.Start();
        }

        /// <summary>
        /// Parses face records from the collected SEND_USER3_FACE data into d_face. Each record is
        /// a type byte, a 2-byte length read with BitConverter.ToInt16, then the data; type 8 is a
        /// face and other types are skipped. Parsing stops at a truncated or negative-length
        /// record. At most 10 faces are accepted. With chkCheckDupleFA checked, each face after the
        /// first is sent for a duplicate check and a match fails the call. Success clears
        /// m_faceData and resets m_faceLen.
        /// </summary>
        private bool ProcessFaceData(byte[] pExtraData, int ExtraDataLen, ref string retMsg)
        {
            byte dataType = 0;
            int ExtraPos = 0;
            int idx = 0;
            m_nFaceCount = 0;
            FACE_DATA pFace = new FACE_DATA();
            pFace.Length = Marshal.SizeOf(pFace);
            pFace.FaceInfo = new FACE_BLOCK[10];

            while (ExtraDataLen > ExtraPos)
            {
                short len = 0;
                // Fewer than 3 remaining bytes cannot hold a record header.
                if (ExtraDataLen - ExtraPos < 3)
                    break;
                dataType = pExtraData[idx];
                idx++;
                byte[] buf = new byte[2];
                Common.memcpy(buf, 0, pExtraData, idx, 2);
                idx += 2;
                len = BitConverter.ToInt16(buf, 0);

                // A record must fit in what remains: a 100-byte face needs 103 bytes.
                if (len < 0 || ExtraDataLen - ExtraPos < (len + 3))
                    break;

                if (dataType == 8)//Face
                {
                    if (m_nFaceCount >= pFace.FaceInfo.Length)
                    {
                        retMsg = "Too many face templates";
                        return false;
                    }
                    pFace.FaceNumber++;
                    if (pFace.FaceInfo[m_nFaceCount] == null)
                        pFace.FaceInfo[m_nFaceCount] = new FACE_BLOCK();

                    // Length is first set to the struct size and then overwritten by the data
                    // length, which is what the packing below writes.
                    pFace.FaceInfo[m_nFaceCount].Length = Marshal.SizeOf(new FACE_BLOCK());
                    pFace.FaceInfo[m_nFaceCount].Data = new byte[len];
                    pFace.FaceInfo[m_nFaceCount].Length = len;
                    Common.memcpy(pFace.FaceInfo[m_nFaceCount].Data, 0, pExtraData, idx, len);

                    //---------------------------------------------
                    //★ Duplicate Face Check ★
                    //---------------------------------------------
                    if (chkCheckDupleFA.Checked && pFace.FaceNumber > 1)//첫번째 얼굴은 중복체크하지 않아도 됨.
                    {
                        // Cleared before each query; Client_onSocketReceive sets them from the
                        // answer.
                        m_isDupliFace = false;
                        m_nDuplFaceID = -1;
                        m_socFunc.SendRequestDuplicateFaceCheck((byte[])pFace.FaceInfo[m_nFaceCount].Data.Clone(), len);
                        // Waits up to 3000 ms; if no answer arrives in time, the face counts as
                        // not duplicate.
                        m_DuplFaceMREvent.WaitOne(3000);
                        m_DuplFaceMREvent.Reset();
                        if (m_isDupliFace)
                        {
                            retMsg = string.Format("Similar face ID:{0}", m_nDuplFaceID);
                            return false;
                        }
                    }
                    //---------------------------------------------
                    //★ Duplicate Face Check ★
                    //---------------------------------------------

                    m_nFaceCount++;
                }

                // idx and ExtraPos advance together here because both count from the start of
                // pExtraData.
                idx += len;
                ExtraPos += (len + 3);
            }

            if (m_nFaceCount > 0)//얼굴정보가 있을 경우 서버 DB에 저장할 양식으로 변환
            {
                // Layout: bytes 0-3 total length, 4-7 face type, 8-11 face count, then per face a
                // 4-byte length, a 4-byte gap and the data. Example: faces of 100 and 120 bytes
                // end at 12 + 108 + 128 = 248, which is written at offset 0 and kept in l_face.
                int offset = 4;
                Common.memcpy(d_face, offset, pFace.FaceType, 0, 4);
                offset += 4;
                Common.memcpy(d_face, offset, pFace.FaceNumber, 0, 4);
                offset += 4;
                for (int i = 0; i < pFace.FaceNumber; i++)
                {
                    // A face that would run past the 80000-byte d_face fails the user instead of
                    // being cut.
                    if (offset + 8 + pFace.FaceInfo[i].Length > d_face.Length)
                    {
                        retMsg = "Face data too large";
                        return false;
                    }
                    Common.memcpy(d_face, offset, pFace.FaceInfo[i].Length, 0, 4);
                    offset += 4;
                    offset += 4;
                    Common.memcpy(d_face, offset, pFace.FaceInfo[i].Data, 0, pFace.FaceInfo[i].Length);
                    offset += pFace.FaceInfo[i].Length;
                }
                Common.memcpy(d_face, 0, offset, 0, 4);
                l_face = offset;

                if (pFace.FaceInfo != null)
                {
                    for (int i = 0; i < pFace.FaceNumber; i++)
                    {
                        if (pFace.FaceInfo[i].Data != null)
                            pFace.FaceInfo[i].Data = null;
                    }
                }
            }
            if (pFace.FaceInfo != null) pFace.FaceInfo = null;
            Array.Clear(m_faceData, 0, m_faceData.Length);
            m_faceLen = 0;
            return true;
        }

        /// <summary>
        /// Packs six USER_PROPERTY flags into a bitmask (bit 5 operation, 4 cardid, 3 card, 2
        /// password, 1 fpcard, 0 finger) and maps known combinations to an auth type code; any
        /// other combination gives 0x0C. Example: card and finger give 0x08 | 0x01 = 0x09, which
        /// maps to 0x04.
        /// </summary>
        private int GetAuthType(USER_PROPERTY UserProperty)
        {
            int authValue = 0;
            byte property = 0;

            property |= (byte)((UserProperty.operation == true ? 1 : 0) << 5);
            property |= (byte)((UserProperty.cardid == true ? 1 : 0) << 4); //2011.11.09
            property |= (byte)((UserProperty.card == true ? 1 : 0) << 3);
            property |= (byte)((UserProperty.password == true ? 1 : 0) << 2);
            property |= (byte)((UserProperty.fpcard == true ? 1 : 0) << 1);
            property |= (byte)((UserProperty.finger == true ? 1 : 0) << 0);

            switch (property)
            {
                case 0x01:
                    // Finger
                    authValue = 0x00;
                    break;
                case 0x02:
                    // FP-Card
                    authValue = 0x01;
                    break;
                case 0x04:
                    //  Password
                    authValue = 0x02;
                    break;
                case 0x08:
                    // Card
                    authValue = 0x03;
                    break;
                case 0x09:
                    // Card + FP
                    authValue = 0x04;
                    break;
                case 41:
                    //Card & FP & FA
                    authValue = 0x05;
                    break;
                case 0x0C:
                    //Card + PW
                    authValue = 0x06;
                    break;
                case 0x2C:
                    //Card + PW + FP
                    authValue = 0x07;
                    break;
                case 0x11:
                    //Card & Face
                    authValue = 0x08;
                    break;
                case 0x14:
                    //Card & Face & PW
                    authValue = 0x09;
                    break;
                case 37:
                    //FP & PW
                    authValue = 0x0A;
                    break;
                case 0x05:
                    //FP or PW 2011.11.17
                    authValue = 0x0B;
                    break;
                case 0x2D:
                    //Card + PW + FP + Face
                    authValue = 0x0C;
                    break;
                default:
                    authValue = 0x0C;
                    break;
            }

            return authValue;
        }

        /// <summary>
        /// Turns an auth type code into its short label; codes outside 0x00..0x19 give an empty
        /// string. Example: 0x04 gives "Card or FP".
        /// </summary>
        private string GetAuthTypeString(int AuthType)
        {
            switch (AuthType)
            {
                case 0x00:
                    return "FP";
                case 0x01:
                    return "FP-Card";
                case 0x02:
                    return "PW";
                case 0x03:
                    return "Card";
                case 0x04:
                    return "Card or FP";
                case 0x05:
                    return "Card & FP";
                case 0x06:
                    return "Card or PW";
                case 0x07:
                    return "Card & PW";
                case 0x08:
                    return "(ID or Card) & FP";
                case 0x09:
                    return "(ID or Card) & PW";
                case 0x0A:
                    return "FP & PW";
                case 0x0B:
                    return "FP or PW";
                case 0x0C:
                    return "Card & PW & FP";
                case 0x0D:
                    return "FA";
                case 0x0E:
                    return "FA or PW";
                case 0x0F:
                    return "Card or FA";
                case 0x10:
                    return "FP or FA";
                case 0x11:
                    return "Card or FP or FA";
                case 0x12:
                    return "Card & FA";
                case 0x13:
                    return "(ID & FA) or (Card & FA)";
                case 0x14:
                    return "FP & FA";
                case 0x15:
                    return "FA & PW";
                case 0x16:
                    return "Card & FP & FA";
                case 0x17:
                    return "Card & FA & PW";
                case 0x18:
                    return "FP & FA & PW";
                case 0x19:
                    return "Card & FP & FA & PW";
            }
            return "";
        }

        /// <summary>
        /// Parses the records after the PK_USER_INFO of a full user reply into the d_/l_ fields and
        /// counters that the Add* methods write. Each record is a type byte, a 2-byte length and
        /// the data; unrecognised types are skipped by their length. Afterwards fingerprints become
        /// a text FIR through UCBioAPI, and faces and iris are packed into d_face and d_iris. A
        /// false return carries the reason in retMsg.
        /// </summary>
        private bool ProcessExtraData(byte[] pExtraData, int ExtraDataLen, ref string retMsg)
        {
            byte dataType = 0;
            int ExtraPos = 0;
            int idx = 0;
            uint ucret = 0;
            UCBioAPI.Type.FIR_TEXTENCODE FingerFIR;
            UCBioAPI.Type.HFIR hFIR = null;
            UCBioAPI.Export.EXPORT_DATA exData = new UCBioAPI.Export.EXPORT_DATA();
            FACE_DATA pFace = new FACE_DATA();
            IRIS_DATA pIris = new IRIS_DATA();
            m_nCardCount = 0;
            m_nFPCount = 0;
            m_nFaceCount = 0;
            m_nIrisCount = 0;

            // 1. 초기화 db servr mssql sp 배열 길이에 문제가 붙어있음 ( 배열 크기만큼 초기화 되지 않아 에러 발생 )
            // 2. mssql db에서는 네이티브 코드에서 관련 값들을 check 하지 않고 있음 때문에 비정상 값을 처리함. 
            // 3. 하여 mssql 및 네티이브코드 nvarchar를 nvarbinary로 변경 하여 도트넷에서 null이 주입 되게 함.
            //    원인   : dotnet에서 값이 들어 오지 않아 서버에서 치리하지 못하는 상황 
            //    결과   : 처리 불능으로 ODBC, dotnet 반영이 동시에 적용되지 않음.
            //    대처   : 서버 네이티브 코드, DB SP 배열 길이, 
            //           : dotnet의 byte 값이 null 로 넘어가 정상적으로 처리 
            System.Array.Clear(d_textfir, 0, d_textfir.Length);
            l_textfir = 0;

            // Picture, VoIP, duress, mobile-key and biometric fields are reset too, so a user
            // without such records writes zeros or empty values instead of the previous user's.
            l_picture = 0;
            d_voipused = 0;
            d_dooropen = 0;
            d_autoanswer = 0;
            System.Array.Clear(d_ringcount, 0, d_ringcount.Length);
            for (int i = 0; i < d_loginid.Length; i++)
            {
                System.Array.Clear(d_loginid[i], 0, d_loginid[i].Length); // db NULL필드 이므로 이렇게 처리 
            }
            for (int i = 0; i < d_sipaddr.Length; i++)
            {
                System.Array.Clear(d_sipaddr[i], 0, d_sipaddr[i].Length); // db NULL필드 이므로 이렇게 처리 
            }
            System.Array.Clear(d_enablemeta, 0, d_enablemeta.Length); // db NULL필드 이므로 이렇게 처리 

            System.Array.Clear(d_face, 0, d_face.Length);

            System.Array.Clear(d_DuressFinger, 0, d_DuressFinger.Length);
            System.Array.Clear(d_countrycode, 0, d_countrycode.Length);
            System.Array.Clear(d_mobilephone, 0, d_mobilephone.Length);
            d_issuecount = 0;
            System.Array.Clear(d_uuid, 0, d_uuid.Length);
            // Key type 1 is the value each user starts with.
            d_keytype = 1;

            l_face = 0;
            l_iris = 0;

            // ExtraPos counts from the start of the full reply, so it begins after the struct,
            // while idx indexes pExtraData, which already starts after the struct.
            ExtraPos += Marshal.SizeOf(new PK_USER_INFO());

            UCBioAPI.Type.TEMPLATE_TYPE nPW_PREFIX;
            // TemplateFormat 0, 1 or 2 picks URFV400, ANSI378 or ISO19794_2; other values fall
            // back to URFV400.
            if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == 0) nPW_PREFIX = UCBioAPI.Type.TEMPLATE_TYPE.URFV400;
            else if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == 1) nPW_PREFIX = UCBioAPI.Type.TEMPLATE_TYPE.ANSI378;
            else if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == 2) nPW_PREFIX = UCBioAPI.Type.TEMPLATE_TYPE.ISO19794_2;
            else nPW_PREFIX = UCBioAPI.Type.TEMPLATE_TYPE.URFV400;

            exData.TemplateType = (uint)nPW_PREFIX;
            // The template type's numeric value is used as the byte size of one sample; each
            // fingerprint record holds two samples of that size.
            int nSize = (int)exData.TemplateType;
            // Room for 10 fingerprint records; an eleventh fails the user.
            exData.FingerInfo = new UCBioAPI.Export.FINGER_BLOCK[10];

            pFace.Length = Marshal.SizeOf(new FACE_DATA());
            // Room for 10 faces here and 5 iris templates below.
            pFace.FaceInfo = new FACE_BLOCK[10];
            pFace.FaceNumber = 0;

            pIris.Length = Marshal.SizeOf(pIris);
            pIris.IrisInfo = new IRIS_BLOCK[5];
            pIris.IrisNumber = 0;

            while (ExtraDataLen > ExtraPos)
            {
                short len = 0;
                if (ExtraDataLen - ExtraPos < 3)
                    break;
                dataType = pExtraData[idx];
                idx++;
                // Reads the 2-byte length that follows the type byte.
                Common.memcpy(ref len, pExtraData, idx);
                idx += 2;

                if (len < 0 || ExtraDataLen - ExtraPos < (len + 3))
                    break;

                switch (dataType)
                {
                    case (byte)GetUserDataType.FingerPrint:
                        {
                            if (m_nFPCount >= exData.FingerInfo.Length)
                            {
                                retMsg = "Too many fingerprint templates";
                                return false;
                            }
                            // FingerNum counts all finger records, and a plain fingerprint takes
                            // that running count as its finger ID; e.g. the third finger record
                            // gets ID 3.
                            exData.FingerNum = (byte)(exData.FingerNum + 1);
                            exData.SamplesPerFinger = 2;
                            exData.FingerInfo[m_nFPCount].FingerID = exData.FingerNum;
                            exData.FingerInfo[m_nFPCount].Template = new UCBioAPI.Export.TEMPLATE_BLOCK[exData.SamplesPerFinger];
                            exData.FingerInfo[m_nFPCount].Template[0].Data = new byte[nSize];
                            exData.FingerInfo[m_nFPCount].Template[1].Data = new byte[nSize];
                            // The two samples sit back to back at the start of the record data.
                            Common.memcpy(exData.FingerInfo[m_nFPCount].Template[0].Data, 0, pExtraData, idx, nSize);//Secugen FDx...
                            Common.memcpy(exData.FingerInfo[m_nFPCount].Template[1].Data, 0, pExtraData, idx + nSize, nSize);
                            m_nFPCount++;
                        }
                        break;
                    case (byte)GetUserDataType.Duress:
                        {
                            if (m_nFPCount >= exData.FingerInfo.Length)
                            {
                                retMsg = "Too many fingerprint templates";
                                return false;
                            }
                            exData.FingerNum = (byte)(exData.FingerNum + 1);
                            exData.SamplesPerFinger = 2;
                            // A duress record keeps the finger ID at offset 1 and its duress flag
                            // at offset 2 of the data; the two samples start at offset 4.
                            exData.FingerInfo[m_nFPCount].FingerID = pExtraData[idx + 1];
                            // Only IDs 1 through 10 store a flag, at index ID - 1.
                            if (exData.FingerInfo[m_nFPCount].FingerID > 0 &&
                                exData.FingerInfo[m_nFPCount].FingerID <= d_DuressFinger.Length)
                                d_DuressFinger[exData.FingerInfo[m_nFPCount].FingerID - 1] = pExtraData[idx + 2];
                            exData.FingerInfo[m_nFPCount].Template = new UCBioAPI.Export.TEMPLATE_BLOCK[exData.SamplesPerFinger];
                            exData.FingerInfo[m_nFPCount].Template[0].Data = new byte[nSize];
                            exData.FingerInfo[m_nFPCount].Template[1].Data = new byte[nSize];
                            Common.memcpy(exData.FingerInfo[m_nFPCount].Template[0].Data, 0, pExtraData, idx + 4, nSize);//Secugen FDx...
                            Common.memcpy(exData.FingerInfo[m_nFPCount].Template[1].Data, 0, pExtraData, idx + nSize + 4, nSize);

                            //---------------------------------------------
                            //★ Duplicate FP Check ★
                            //---------------------------------------------
                            if (chkCheckDupleFP.Checked)
                            {
                                retMsg = "";
                                // With chkCheckDupleFP checked, this finger is matched against the
                                // server first; a match fails the whole user with the reason in
                                // retMsg.
                                if (!IsSameFingerInFIR(exData.FingerInfo[m_nFPCount], nPW_PREFIX, ref retMsg)) return false;
                            }
                            m_nFPCount++;
                        }
                        break;
                    case (byte)GetUserDataType.Card:
                        {
                            // Up to 12 cards; each slot is cleared and takes at most 24 bytes of
                            // the record.
                            if (m_nCardCount >= m_szCardNumber.Length)
                            {
                                retMsg = "Too many cards";
                                return false;
                            }
                            Array.Clear(m_szCardNumber[m_nCardCount], 0, m_szCardNumber[m_nCardCount].Length);
                            Common.memcpy(m_szCardNumber[m_nCardCount], 0, pExtraData, idx, len > 24 ? 24 : len);
                            m_nCardCount++;
                        }
                        break;
                    case (byte)GetUserDataType.Picture:
                        {
                            // Pictures longer than 30000 bytes are cut to 30000.
                            Array.Clear(d_picture, 0, d_picture.Length);
                            Common.memcpy(d_picture, 0, pExtraData, idx, len > 30000 ? 30000 : len);
                            l_picture = len > 30000 ? 30000 : len;
                        }
                        break;
                    // Type 4 records are stored as the user message, cut to 128 bytes.
                    case 4:
                        {
                            Array.Clear(d_userMsg, 0, d_userMsg.Length);
                            Common.memcpy(d_userMsg, 0, pExtraData, idx, len > 128 ? 128 : len);
                            l_userMsg = len > 128 ? 128 : len;
                        }
                        break;
                    case (byte)GetUserDataType.Voip:
                        {
                            VOIPDATA_USER_DATA pVoip = new VOIPDATA_USER_DATA();
                            byte[] buf = new byte[Marshal.SizeOf(pVoip)];
                            // The VoIP record is read as one VOIPDATA_USER_DATA struct from the
                            // start of the data.
                            Common.memcpy(buf, 0, pExtraData, idx, Marshal.SizeOf(pVoip));
                            DataManager.ByteToStruct(buf, pVoip);

                            // Permission bit 0x04 sets VoIP use, 0x02 auto answer and 0x01 door
                            // open; e.g. 0x05 gives VoIP on, auto answer off, door open on.
                            if ((pVoip.user_info.property_permission & 0x04) != 0)
                                d_voipused = 1;
                            else
                                d_voipused = 0;
                            if ((pVoip.user_info.property_permission & 0x02) != 0)
                                d_autoanswer = 1;
                            else
                                d_autoanswer = 0;
                            if ((pVoip.user_info.property_permission & 0x01) != 0)
                                d_dooropen = 1;
                            else
                                d_dooropen = 0;

                            for (int i = 0; i < 2; i++)
                            {
                                d_loginid[i] = new byte[20];
                                d_sipaddr[i] = new byte[36];
                                d_enablemeta[i] = i == 0 ? pVoip.user_info.addr1_meta[0] : pVoip.user_info.addr2_meta[0];
                                d_ringcount[i] = i == 0 ? pVoip.user_info.addr1_meta[1] : pVoip.user_info.addr2_meta[1];
                                Common.memcpy(d_loginid[i], 0,
                                    i == 0 ? pVoip.user_info.addr1_logon_id : pVoip.user_info.addr2_logon_id,
                                    0, pVoip.user_info.addr2_logon_id.Length);
                                Common.memcpy(d_sipaddr[i], 0,
                                    i == 0 ? pVoip.user_info.addr1_sip_addr : pVoip.user_info.addr2_sip_addr,
                                    0, pVoip.user_info.addr2_sip_addr.Length);
                            }
                        }
                        break;

                    case (byte)GetUserDataType.Face:
                        {
                            if (m_nFaceCount >= pFace.FaceInfo.Length)
                            {
                                retMsg = "Too many face templates";
                                return false;
                            }
                            pFace.FaceNumber++;
                            // Each face gets its own block sized to the record length.
                            pFace.FaceInfo[m_nFaceCount] = new FACE_BLOCK();
                            pFace.FaceInfo[m_nFaceCount].Data = new byte[len];
                            pFace.FaceInfo[m_nFaceCount].Length = len;
                            Common.memcpy(pFace.FaceInfo[m_nFaceCount].Data, 0, pExtraData, idx, len);
                            m_nFaceCount++;
                        }
                        break;

                    case (byte)GetUserDataType.Iris:
                        {
                            if (m_nIrisCount >= pIris.IrisInfo.Length)
                            {
                                retMsg = "Too many iris templates";
                                return false;
                            }
                            pIris.IrisNumber++;
                            pIris.IrisInfo[m_nIrisCount] = new IRIS_BLOCK();
                            pIris.IrisInfo[m_nIrisCount].Data = new byte[len];
                            pIris.IrisInfo[m_nIrisCount].Length = len;
                            Common.memcpy(pIris.IrisInfo[m_nIrisCount].Data, 0, pExtraData, idx, len);
                            m_nIrisCount++;
                        }
                        break;

                    case (byte)GetUserDataType.MobileKey:
                        {
                            // Mobile key: 4 bytes of country code, 12 bytes of phone number, the
                            // issue count and 16 bytes of UUID; AddUserInfo writes them when the
                            // phone number is not empty.
                            PK_MKEY_INFO pMKey = new PK_MKEY_INFO();
                            byte[] buf = new byte[Marshal.SizeOf(pMKey)];
                            Common.memcpy(buf, 0, pExtraData, idx, Marshal.SizeOf(pMKey));
                            DataManager.ByteToStruct(buf, pMKey);
                            Common.memcpy(d_countrycode, 0, pMKey.phone_info.countrycode, 0, 4);
                            Common.memcpy(d_mobilephone, 0, pMKey.phone_info.phonenumber, 0, 12);
                            d_issuecount = pMKey.issuecount;
                            Common.memcpy(d_uuid, 0, pMKey.uuid, 0, 16);
                            d_keytype = 1;
                        }
                        break;
                }
                // Every record, recognised or not, is skipped by its stated length.
                idx += len;
                ExtraPos += (len + 3);
            }

            //지문
            if (m_nFPCount > 0)
            {
                // The collected samples are imported as an enrolment FIR and then exported as
                // text; if either call fails, the user fails.
                UCBioAPI.Export UCBioExport = new UCBioAPI.Export(Global.ucBioAPI);
                ucret = UCBioExport.ImportDataToFIR(exData, UCBioAPI.Type.FIR_PURPOSE.ENROLL, out hFIR);
                if (ucret == UCBioAPI.Error.NONE)
                {
                    ucret = Global.ucBioAPI.GetTextFIRFromHandle(hFIR, out FingerFIR);
                    if (ucret != UCBioAPI.Error.NONE)
                    {
                        retMsg = "Fail GetTextFIRFromHandle()";
                        return false;
                    }
                }
                else
                {
                    retMsg = "Fail ImportDataToFIR()";
                    return false;
                }
                exData.FingerInfo = null;

                // d_textfir is replaced by the bytes of the text FIR, so l_textfir equals its
                // exact length.
                d_textfir = Common.GetBytes(FingerFIR.TextFIR);
                l_textfir = d_textfir.Length;

                d_iswidechar = FingerFIR.IsWideChar ? 1 : 0;
            }


            //얼굴 - 서버 DB에 저장할 양식으로 변환
            if (m_nFaceCount > 0)
            {
                // Same layout as in ProcessFaceData: total length, face type, count, then per face
                // a length, a 4-byte gap and the data.
                int offset = 4;
                Common.memcpy(d_face, offset, pFace.FaceType, 0, 4);
                offset += 4;
                Common.memcpy(d_face, offset, pFace.FaceNumber, 0, 4);
                offset += 4;
                for (int i = 0; i < pFace.FaceNumber; i++)
                {
                    if (offset + 8 + pFace.FaceInfo[i].Length > d_face.Length)
                    {
                        retMsg = "Face data too large";
                        return false;
                    }
                    Common.memcpy(d_face, offset, pFace.FaceInfo[i].Length, 0, 4);
                    offset += 4;
                    offset += 4;
                    Common.memcpy(d_face, offset, pFace.FaceInfo[i].Data, 0, pFace.FaceInfo[i].Length);
                    offset += pFace.FaceInfo[i].Length;
                }
                Common.memcpy(d_face, 0, offset);
                l_face = offset;
                pFace.FaceInfo = null;
            }

            //홍채
            if (m_nIrisCount > 0)//홍채정보가 있을 경우 서버 DB에 저장할 양식으로 변환
            {
                // Iris uses the same layout inside the 80000-byte d_iris; e.g. one 500-byte
                // template ends at 12 + 8 + 500 = 520.
                int offset = 4;
                Common.memcpy(d_iris, offset, pIris.IrisType, 0, 4);
                offset += 4;
                Common.memcpy(d_iris, offset, pIris.IrisNumber, 0, 4);
                offset += 4;
                for (int i = 0; i < pIris.IrisNumber; i++)
                {
                    if (offset + 8 + pIris.IrisInfo[i].Length > d_iris.Length)
                    {
                        retMsg = "Iris data too large";
                        return false;
                    }
                    Common.memcpy(d_iris, offset, pIris.IrisInfo[i].Length, 0, 4);
                    offset += 4;
                    offset += 4;
                    Common.memcpy(d_iris, offset, pIris.IrisInfo[i].Data, 0, pIris.IrisInfo[i].Length);
                    offset += pIris.IrisInfo[i].Length;
                }
                Common.memcpy(d_iris, 0, offset);
                l_iris = offset;
                pIris.IrisInfo = null;
            }
            return true;
        }
        #endregion

        #region 서버 DB에 회원가입 관련 함수.


        /// <summary>
        /// Builds the tUser row from m_UserInfo and the parsed fields and writes it: an update of
        /// selected columns when m_IsUpdate, otherwise a full insert. It refreshes the cached User
        /// on update, rewrites iUserMobileKey when a phone number exists, and, if those writes
        /// succeeded, stores the picture and an iTerminalAdmin row for admins. The return value is
        /// the code of the last write that ran, so a failed mobile-key, picture or admin write can
        /// fail the user.
        /// </summary>
        private byte AddUserInfo()
        {
            byte r = 0;
            d_id = m_UserInfo.UserID;


            // Identify follows the user property, except that operation + card + finger forces it
            // to 0 below.
            if (m_UserInfo.User_Property().identify)
            {
                d_identify = 1;
            }
            else
            {
                d_identify = 0;
            }

            if (m_UserInfo.Access_Flag().Face1toN == true)
                d_Face1toN = 1;
            else
                d_Face1toN = 0;

            if (m_UserInfo.Access_Flag().Iris1toN == true)
                d_Iris1toN = 1;
            else
                d_Iris1toN = 0;

            if (m_UserInfo.User_Property().operation == true && m_UserInfo.User_Property().card == true && m_UserInfo.User_Property().finger == true)
                d_identify = 0;

            //2011.11.09
            byte property = 0;
            property |= (byte)((m_UserInfo.User_Property().operation == true ? 1 : 0) << 5);
            property |= (byte)((m_UserInfo.User_Property().cardid == true ? 1 : 0) << 4);
            property |= (byte)((m_UserInfo.User_Property().card == true ? 1 : 0) << 3);
            property |= (byte)((m_UserInfo.User_Property().password == true ? 1 : 0) << 2);
            property |= (byte)((m_UserInfo.User_Property().fpcard == true ? 1 : 0) << 1);
            property |= (byte)((m_UserInfo.User_Property().finger == true ? 1 : 0) << 0);

            // An AuthTypeEx in 14..26 sets the face flag in the extended property before the auth
            // value is taken from it.
            if (m_UserInfo.AuthTypeEx > 13 && m_UserInfo.AuthTypeEx <= 26)//얼굴인증방식
            {
                USER_PROPERTY_EX property_ex = new USER_PROPERTY_EX();
                property_ex.face = true;
                m_UserInfo.User_PropertyEx(property_ex);
            }
            // Auth value = Property + (Property_Ex << 8), the same combination GetUserInfo shows;
            // e.g. Property 0x08 and Property_Ex 0x02 give 0x208.
            d_authvalue = m_UserInfo.Property;
            d_authvalue += (m_UserInfo.Property_Ex << 8);

            Array.Clear(d_name, 0, d_name.Length);
            // The name comes from the first 16 bytes; the array is cleared first so a shorter name
            // is zero-filled.
            Common.memcpy(d_name, 0, m_UserInfo.UserName, 0, 16);
            l_name = 16;

            //사번***
            Array.Clear(d_unique, 0, d_unique.Length);
            // 20 bytes of the unique field.
            Common.memcpy(d_unique, 0, m_UserInfo.Unique, 0, 20);//1.0.0.21-->1.0.1.0 변경

            d_type = 0;

            // The registration time is the moment of upload, not a value from the terminal.
            DateTime dt = System.DateTime.Now;
            String result = dt.ToString("yyyyMMddHHmmss");

            d_regdate = Common.GetBytes(result);
            l_regdate = d_regdate.Length;
            d_optdatelimit = m_UserInfo.OptDateLimit;
            // OptDateLimit of 0 stores today as both start and end date.
            if (d_optdatelimit == 0)
            {
                result = System.DateTime.Now.ToString("yyyyMMddyyyyMMdd");
                d_datelimit = Common.GetBytes(result);
                l_datelimit = d_datelimit.Length;
            }
            else
            {
                short nStartYear = 0, nEndYear = 0;
                // Start and end: a 2-byte year at offset 0, then bytes 2 and 3 as two-digit
                // fields, giving the same 16-character yyyyMMddyyyyMMdd layout as the other
                // branch.
                Common.memcpy(ref nStartYear, m_UserInfo.StartDate, 0);
                Common.memcpy(ref nEndYear, m_UserInfo.EndDate, 0);
                string dte = String.Format("{0:d4}{1:d2}{2:d2}{3:d4}{4:d2}{5:d2}",
                    nStartYear, m_UserInfo.StartDate[2], m_UserInfo.StartDate[3],
                    nEndYear, m_UserInfo.EndDate[2], m_UserInfo.EndDate[3]);
                d_datelimit = Common.GetBytes(dte);
                l_datelimit = d_datelimit.Length;
            }

            d_passbackstatus = Common.GetBytes("****");		// Passback 상태
            l_passbackstatus = d_passbackstatus.Length;

            Array.Clear(d_password, 0, d_password.Length);

            byte[] pswd = new byte[8];
            Common.memcpy(pswd, 0, m_UserInfo.Password, 0, 8);
            if (pswd.Length > 0)
            {
                Common.memcpy(d_password, 0, m_UserInfo.Password, 0, 8);
            }

            d_verifylevel = m_UserInfo.SecuLevel.GetVerify();

            d_accessgroup = dravalix.common.Common.GetBytes("****");
            l_accessgroup = d_accessgroup.Length;
            // A group is only copied when its first byte is nonzero; otherwise "****" stays.
            if (m_UserInfo.AccessGroup[0] != 0x00)
            {
                Common.memcpy(d_accessgroup, 0, m_UserInfo.AccessGroup, 0, 4);
            }

            // 출입 허용 권한/// 1://"---"
            d_isnotice = 0;
            l_isnotice = 4;

            d_notice = Common.GetBytes("");
            l_notice = 0;


            d_Partition = m_UserInfo.Partition;

            byte[] ia = new byte[65];
            // The plain strings are kept for encryption, for the update path's empty-name and
            // empty-password checks and for the cached User.
            string name = dravalix.common.Common.GetString(d_name, 0, 16);
            l_name = dravalix.common.Common.GetLength(name);
            string unique = dravalix.common.Common.GetString(d_unique, 0, 20);
            l_unique = dravalix.common.Common.GetLength(unique);
            string password = dravalix.common.Common.GetString(d_password, 0, 8);
            l_password = dravalix.common.Common.GetLength(password);

            // The blacklist access flag is stored as 0 or 1.
            ACCESS_FLAG p = m_UserInfo.Access_Flag();
            d_blacklist = Convert.ToInt32(p.blacklist);

            string countryCode = dravalix.common.Common.GetString(d_countrycode, 0, 4);
            l_countrycode = dravalix.common.Common.GetLength(countryCode);
            string mobilePhone = dravalix.common.Common.GetString(d_mobilephone, 0, 12);
            l_mobilephone = dravalix.common.Common.GetLength(mobilePhone);

            // A country code marks the user as having a mobile key in the extended property.
            if (countryCode.Length > 0)
            {
                USER_PROPERTY_EX p_ex = new USER_PROPERTY_EX();
                p_ex.mobilekey = true;
                m_UserInfo.User_PropertyEx(p_ex);
            }

            // With encrypted user info, name, unique and password are replaced by the Seed256
            // output in a 65-byte buffer and their lengths set to 64.
            if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
            {
                ia = new byte[65];
                Seed256.RNativeAPI_EncrytoString(ia, name);
                d_name = (byte[])ia.Clone();
                l_name = 64;
                Array.Clear(ia, 0, ia.Length);

                Seed256.RNativeAPI_EncrytoString(ia, unique);
                d_unique = (byte[])ia.Clone();
                l_unique = 64;
                Array.Clear(ia, 0, ia.Length);

                Seed256.RNativeAPI_EncrytoString(ia, password);
                d_password = (byte[])ia.Clone();
                l_password = 64;
            }

            if (m_IsUpdate)
            {
                string condition = string.Format("where L_ID = {0}", d_id);
                // An empty name from the terminal keeps the server's cached name, cut to 30 bytes
                // for the column.
                if (name.Length == 0)
                {
                    var u = SystemConfig.UserInfo.GetUser(d_id);
                    var newNm = u != null ? u.Name : "";

                    byte[] bla = Common.GetBytes(newNm);
                    Common.memcpy(d_name, 0, bla, 0, (bla.Length > 30 ? 30 : bla.Length)); // db column varchar(30)
                    l_name = d_name.Length;
                }

                // An empty password leaves C_Password out of the update, so the server keeps its
                // password; otherwise 13 columns including it are written.
                if (password.Length == 0)
                {
                    r = SocketManager.UDBClient.dbRecordUpdate("tUser", 12, condition,
                        "C_Name", DefColType.COL_VCHAR, d_name, l_name,
                        "C_Regdate", DefColType.COL_CHAR, d_regdate, d_regdate.Length, 			// "Apr 30 2008  2:38PM"
                        "L_AuthValue", DefColType.COL_LONG, d_authvalue, 4, 		// 0x01
                        "L_Identify", DefColType.COL_LONG, d_identify, 4, 			// 0 - Identify
                        "L_VerifyLevel", DefColType.COL_LONG, d_verifylevel, 4,		// 0
                        "C_AccessGroup", DefColType.COL_CHAR, d_accessgroup, d_accessgroup.Length,	// "****"
                        "C_PassbackStatus", DefColType.COL_CHAR, d_passbackstatus, l_passbackstatus,	// "NONE"
                        "L_Partition", DefColType.COL_LONG, d_Partition, 4,// 1
                        "L_FaceIdentify", DefColType.COL_LONG, d_Face1toN, 4,
                        "L_IrisIdentify", DefColType.COL_LONG, d_Iris1toN, 4,
                        "B_DuressFinger", DefColType.COL_LVBINARY, d_DuressFinger, d_DuressFinger.Length,
                        "L_Blacklist", DefColType.COL_LONG, d_blacklist, 4
                        );
                    if (r != (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    {
                        log.Error("[U:tUser] Fail to Update User Data.!!!");
                        return r;
                    }
                }
                else
                {
                    r = SocketManager.UDBClient.dbRecordUpdate("tUser", 13, condition,
                        "C_Name", DefColType.COL_VCHAR, d_name, l_name,
                        "C_Regdate", DefColType.COL_CHAR, d_regdate, d_regdate.Length, 			// "Apr 30 2008  2:38PM"
                        "L_AuthValue", DefColType.COL_LONG, d_authvalue, 4, 		// 0x01
                        "C_Password", DefColType.COL_VCHAR, d_password, l_password,
                        "L_Identify", DefColType.COL_LONG, d_identify, 4, 			// 0 - Identify
                        "L_VerifyLevel", DefColType.COL_LONG, d_verifylevel, 4,		// 0
                        "C_AccessGroup", DefColType.COL_CHAR, d_accessgroup, d_accessgroup.Length,	// "****"
                        "C_PassbackStatus", DefColType.COL_CHAR, d_passbackstatus, l_passbackstatus,	// "NONE"
                        "L_Partition", DefColType.COL_LONG, d_Partition, 4,// 1
                        "L_FaceIdentify", DefColType.COL_LONG, d_Face1toN, 4,
                        "L_IrisIdentify", DefColType.COL_LONG, d_Iris1toN, 4,
                        "B_DuressFinger", DefColType.COL_LVBINARY, d_DuressFinger, d_DuressFinger.Length,
                        "L_Blacklist", DefColType.COL_LONG, d_blacklist, 4
                        );
                    if (r != (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    {
                        log.Error("[U:tUser] Fail to Update User Data.!!!");
                        return r;
                    }
                }

                if (r == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                {
                    // The cached User is updated to match the row just written.
                    var chkUser = SystemConfig.UserInfo.GetUser(d_id);
                    chkUser.Name = Common.GetString(d_name);
                    chkUser.RegDate = Common.GetString(d_regdate);
                    chkUser.AuthValue = d_authvalue;
                    chkUser.Identify = d_identify;
                    if (password.Length > 0)
                        chkUser.Password = password;
                    chkUser.VerifyLevel = d_verifylevel;
                    chkUser.AccessGroup = Common.GetString(d_accessgroup);
                    chkUser.PassbackStatus = Common.GetString(d_passbackstatus);
                    chkUser.Partition = d_Partition;
                    chkUser.FaceIdentify = d_Face1toN;
                    chkUser.IrisIdentify = d_Iris1toN;
                    chkUser.DuressFinger = (byte[])d_DuressFinger.Clone();
                    SystemConfig.UserInfo.Update(chkUser);
                }

                // Mobile key rows are replaced: delete by user ID, then insert the parsed values.
                if (Common.GetLength(Common.GetString(d_mobilephone)) > 0)
                {
                    condition = string.Format("where L_UID = {0}", d_id);
                    r = SocketManager.UDBClient.dbRecordDelete("iUserMobileKey", condition);

                    r = SocketManager.UDBClient.dbRecordWrite("iUserMobileKey", 6,
                        "L_UID", DefColType.COL_LONG, d_id, 4,
                        "L_KeyType", DefColType.COL_LONG, d_keytype, 4,
                        "C_CountryCode", DefColType.COL_VCHAR, d_countrycode, l_countrycode,
                        "L_IssueCount", DefColType.COL_LONG, d_issuecount, 4,
                        "C_MobilePhone", DefColType.COL_VCHAR, d_mobilephone, l_mobilephone,
                        "B_UUID", DefColType.COL_LVBINARY, d_uuid, d_uuid.Length);
                    if (r != (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                        log.Error("[W:iUserMobileKey] Fail to write UserMobileKey Data.!!!");
                }
            }
            else
            {
                // New users get all 21 columns, including the unique field, date limit, notice and
                // user message that the update path leaves alone.
                r = SocketManager.UDBClient.dbRecordWrite("tUser", 21,
                    "L_ID", DefColType.COL_LONG, d_id, 4,
                    "C_Name", DefColType.COL_VCHAR, d_name, l_name,
                    "C_Unique", DefColType.COL_VCHAR, d_unique, l_unique,
                    "L_Type", DefColType.COL_LONG, d_type, 4,
                    "C_Regdate", DefColType.COL_CHAR, d_regdate, d_regdate.Length, 			// "Apr 30 2008  2:38PM"
                    "L_OptDateLimit", DefColType.COL_LONG, d_optdatelimit, 4,
                    "C_DateLimit", DefColType.COL_CHAR, d_datelimit, d_datelimit.Length, 		// "00000000"
                    "L_AuthValue", DefColType.COL_LONG, d_authvalue, 4, 		// 0x01
                    "C_Password", DefColType.COL_VCHAR, d_password, l_password,
                    "L_Identify", DefColType.COL_LONG, d_identify, 4, 			// 0 - Identify
                    "L_VerifyLevel", DefColType.COL_LONG, d_verifylevel, 4,		// 0
                    "C_AccessGroup", DefColType.COL_CHAR, d_accessgroup, d_accessgroup.Length,	// "****"
                    "C_PassbackStatus", DefColType.COL_CHAR, d_passbackstatus, l_passbackstatus,       // "NONE"
                    "L_IsNotice", DefColType.COL_LONG, d_isnotice, l_isnotice,
                    "C_Notice", DefColType.COL_VCHAR, d_notice, l_notice,          // "NONE"
                    "L_Partition", DefColType.COL_LONG, d_Partition, 4,// 1
                    "L_FaceIdentify", DefColType.COL_LONG, d_Face1toN, 4,
                    "L_IrisIdentify", DefColType.COL_LONG, d_Iris1toN, 4,
                    "B_DuressFinger", DefColType.COL_LVBINARY, d_DuressFinger, d_DuressFinger.Length,
                    "C_UserMessage", DefColType.COL_VCHAR, d_userMsg, l_userMsg,
                   "L_Blacklist", DefColType.COL_LONG, d_blacklist, 4
                    );
                if (r != (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                {
                    log.Error("[W:tUser] Fail to write User Data.!!!");
                    return r;
                }

                // Old mobile key rows for this ID are deleted before a new one is written.
                string condition = string.Format("where L_UID = {0}", d_id);
                r = SocketManager.UDBClient.dbRecordDelete("iUserMobileKey", condition);
                if (r != (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    log.Error("[D:iUserMobileKey] Fail to Delete UserMobileKey Data.!!!");

                if (Common.GetLength(Common.GetString(d_mobilephone)) > 0)
                {
                    r = SocketManager.UDBClient.dbRecordWrite("iUserMobileKey", 6,
                        "L_UID", DefColType.COL_LONG, d_id, 4,
                        "L_KeyType", DefColType.COL_LONG, d_keytype, 4,
                        "C_CountryCode", DefColType.COL_VCHAR, d_countrycode, l_countrycode,
                        "L_IssueCount", DefColType.COL_LONG, d_issuecount, 4,
                        "C_MobilePhone", DefColType.COL_VCHAR, d_mobilephone, l_mobilephone,
                        "B_UUID", DefColType.COL_LVBINARY, d_uuid, d_uuid.Length);
                    if (r != (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                        log.Error("[W:tUser] Fail to Write UserMobileKey Data.!!!");
                }
            }

            if (r != (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
            {
                lsvUser.Items[m_UserCheckedIndex].SubItems[6].Text = MultiLanguage.GetText(MultiLanUnique.TDS_FAIL);//"Fail - "
            }
            else
            {
                // A picture is updated if a row exists (RSP_OK), inserted on RSP_NODATA, and any
                // other read result marks the row failed.
                if (l_picture > 0)
                {
                    byte[] id = new byte[4];
                    byte[] date = new byte[4];
                    string condition = string.Format("where L_UID = {0}", d_id);
                    r = SocketManager.UDBClient.dbRecordRead("iUserPicture", 1,
                                                             condition,
                                                             "L_UID", DefColType.COL_LONG, id, 4, date);
                    if (r == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    {
                        r = SocketManager.UDBClient.dbRecordUpdate("iUserPicture", 1,
                                                                   condition,
                                                                   "B_Picture", DefColType.COL_BINARY, d_picture, l_picture);
                        if (r != (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                            log.Error("[U:iUserPicture] Fail to Update UserPicture Data.!!!");
                    }
                    else if (r == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_NODATA)
                    {
                        r = SocketManager.UDBClient.dbRecordWrite("iUserPicture", 2,
                            "L_UID", DefColType.COL_LONG, d_id, 4,
                            "B_Picture", DefColType.COL_BINARY, d_picture, l_picture);
                        if (r != (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                            log.Error("[W:iUserPicture] Fail to Write UserPicture Data.!!!");
                    }
                    else
                    {
                        lsvUser.Items[m_UserCheckedIndex].SubItems[6].Text = MultiLanguage.GetText(MultiLanUnique.TDS_FAIL);//"Fail - "
                        log.Error("[R:iUserPicture] Fail to Read UserPicture Data.!!!");
                    }
                }

                // Admins get an iTerminalAdmin row for this terminal unless one exists; a read
                // error is only logged.
                if (m_UserInfo.User_Property().admin)
                {
                    byte[] id = new byte[4];
                    byte[] date = new byte[4];
                    string condition = string.Format("where L_TID={0} and L_UID = {1}", m_TerminalID, d_id);
                    uint r1 = SocketManager.UDBClient.dbRecordRead("iTerminalAdmin", 1,
                                                                   condition,
                                                                   "L_TID", DefColType.COL_LONG, id, 4, date);
                    if (r1 == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_NODATA)
                    {
                        r = SocketManager.UDBClient.dbRecordWrite("iTerminalAdmin", 2,
                            "L_TID", DefColType.COL_LONG, m_TerminalID, 4,
                            "L_UID", DefColType.COL_LONG, d_id, 4);
                        if (r != (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                            log.Error("[W:iTerminalAdmin] Fail to Write TerminalAdmin Data.!!!");
                    }
                    else if (r1 == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR)
                    {
                        log.Error("[R:iTerminalAdmin] Fail to Read TerminalAdmin Data.!!!");
                    }
                }
            }

            return r;
        }

        /// <summary>
        /// Inserts a default tEmploye row for a new user: office, post, staff, work, meal and money
        /// "****", empty contact and remark fields, and authority "0002" for terminal admins. For
        /// an existing user (m_IsUpdate) it writes nothing and returns 0.
        /// </summary>
        private byte AddEmployeInfo()
        {
            if (m_IsUpdate == true)
                return 0;
            byte r = 0;

            d_office = Common.GetBytes("****");
            l_office = d_office.Length;
            d_post = Common.GetBytes("****");
            l_post = d_post.Length;
            d_staff = Common.GetBytes("****");
            l_staff = d_staff.Length;
            if (m_UserInfo.User_Property().admin)
            {
                d_authority = Common.GetBytes("0002");
                l_authority = d_authority.Length;
            }
            else
            {
                d_authority = Common.GetBytes("****");
                l_authority = d_authority.Length;
            }
            d_work = Common.GetBytes("****");
            l_work = d_work.Length;
            d_meal = Common.GetBytes("****");
            l_meal = d_meal.Length;
            d_money = Common.GetBytes("****");
            l_money = d_money.Length;
            d_phone = Common.GetBytes("");
            l_phone = d_phone.Length;
            d_email = Common.GetBytes("");
            l_email = d_email.Length;
            d_address = Common.GetBytes("");
            l_address = d_address.Length;
            d_remark = Common.GetBytes("");
            l_remark = d_remark.Length;
            r = SocketManager.UDBClient.dbRecordWrite("tEmploye", 12,
                                                      "L_UID", DefColType.COL_LONG, d_id, 4,
                                                      "C_Office", DefColType.COL_VCHAR, d_office, l_office,
                                                      "C_Post", DefColType.COL_VCHAR, d_post, l_post,
                                                      "C_Staff", DefColType.COL_VCHAR, d_staff, l_staff,
                                                      "C_Authority", DefColType.COL_CHAR, d_authority, l_authority,
                                                      "C_Work", DefColType.COL_CHAR, d_work, l_work,
                                                      "C_Meal", DefColType.COL_CHAR, d_meal, l_meal,
                                                      "C_Money", DefColType.COL_CHAR, d_money, l_money,
                                                      "C_Phone", DefColType.COL_CHAR, d_phone, l_phone,
                                                      "C_Email", DefColType.COL_CHAR, d_email, l_email,
                                                      "C_Address", DefColType.COL_CHAR, d_address, l_address,
                                                      "C_Remark", DefColType.COL_CHAR, d_remark, l_remark
                                                      );
            if (r != (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
            {
                log.Error("[W:tEmploye] Fail to Regist Employe");
            }
            return r;
        }


        /// <summary>
        /// Writes each parsed card as an iUserCard row. On update with at least one card the old
        /// card rows are deleted first; with no cards the old rows are kept and 0 is returned.
        /// Empty slots are skipped, and the first failing write stops the loop and returns its
        /// code.
        /// </summary>
        private byte AddCardInfo()
        {
            byte r = 0;

            if (m_IsUpdate)
            {
                string condition = string.Format("where L_UID={0}", d_id);
                if (m_nCardCount > 0)//0이면 강제로 삭제할 필요 없다.
                    SocketManager.UDBClient.dbRecordDelete("iUserCard", condition);
            }

            for (int i = 0; i < m_nCardCount; i++)
            {
                d_cardnum = m_szCardNumber[i];
                l_cardnum = d_cardnum.Length;
                // NUL padding from the 24-byte slot is removed before writing.
                string cardNumber = Common.GetString(d_cardnum).Replace("\0", "");
                if (Common.GetString(d_cardnum).Length > 0)
                {
                    r = SocketManager.UDBClient.dbRecordWrite("iUserCard", 2,
                        "C_CardNum", DefColType.COL_VCHAR, cardNumber, Common.GetLength(cardNumber),
                        "L_UID", DefColType.COL_LONG, d_id, 4
                        );
                    if (r != (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    {
                        log.Error("[W:iUserCard] Fail to write UserCard Data.!!!");
                        return r;
                    }
                }
            }

            return r;
        }

        /// <summary>
        /// Writes the text FIR to iUserFinger. On update, an empty d_textfir returns 0 and keeps
        /// the old rows; a non-empty one deletes them before the insert.
        /// </summary>
        private byte AddFingerInfo()
        {
            byte r = 0;
            //여러번 체크시 에러 발생해 nl-> null(X)/ l_textfir.Length->d_textfir.Length(변경)
            l_textfir = d_textfir.Length;
            if (m_IsUpdate)
            {
                if (l_textfir == 0)
                    return r;
                string condition = string.Format("where L_UID={0}", d_id);
                if (Common.GetString(d_textfir).Length > 0)
                    SocketManager.UDBClient.dbRecordDelete("iUserFinger", condition);
            }

            if (Common.GetString(d_textfir).Length > 0)
            {
                r = SocketManager.UDBClient.dbRecordWrite("iUserFinger", 3,
                                "L_UID", DefColType.COL_LONG, d_id, 4,
                                "L_IsWideChar", DefColType.COL_LONG, d_iswidechar, 4,
                                "B_TextFIR", DefColType.COL_LVBINARY, d_textfir, l_textfir
                                );
                if (r != (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    log.Error("[W:iUserFinger] Fail to write UserFinger Data.!!!");
            }
            return r;
        }

        /// <summary>
        /// Writes d_face up to l_face as one iUserFace row; on update the old row is deleted first.
        /// Without face data it returns 0 and leaves existing rows untouched.
        /// </summary>
        private byte AddFaceInfo()
        {
            byte r = 0;
            //여러번 체크시 에러 발생해 l_textfir->l_face(변경)
            if (l_face > 0)
            {
                if (m_IsUpdate)
                {
                    string condition = string.Format("where L_UID={0}", d_id);
                    if (l_face > 0)
                        SocketManager.UDBClient.dbRecordDelete("iUserFace", condition);
                }

                r = SocketManager.UDBClient.dbRecordWrite("iUserFace", 2,
                                "L_UID", DefColType.COL_LONG, d_id, 4,
                                "B_Face", DefColType.COL_LVBINARY, d_face, l_face);
                if (r != (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    log.Error("[W:iUserFace] Fail to write UserFace Data.!!!");
            }
            else
            {
                return 0;
            }
            return r;
        }

        /// <summary>
        /// Writes d_iris up to l_iris as one iUserIris row; on update the old row is deleted first.
        /// Without iris data it returns 0 and leaves existing rows untouched.
        /// </summary>
        private byte AddIrisInfo()
        {
            byte r = 0;
            //여러번 체크시 에러 발생해 l_textfir->l_iris(변경)
            if (l_iris > 0)
            {
                if (m_IsUpdate)
                {
                    string condition = string.Format("where L_UID={0}", d_id);
                    if (l_iris > 0)
                        SocketManager.UDBClient.dbRecordDelete("iUserIris", condition);
                }

                r = SocketManager.UDBClient.dbRecordWrite("iUserIris", 2,
                                "L_UID", DefColType.COL_LONG, d_id, 4,
                                "B_Iris", DefColType.COL_LVBINARY, d_iris, l_iris);
                if (r != (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    log.Error("[W:iUserIris] Fail to write UserIris Data.!!!");
            }
            else
            {
                return 0;
            }
            return r;
        }
        #endregion

        /// <summary>
        /// Returns the first checked row at or after idx, or -1; an idx past the end also gives -1.
        /// </summary>
        private int GetNextCheckedItem(int idx)
        {
            for (int i = idx; i < lsvUser.Items.Count; i++)
            {
                if (lsvUser.Items[i].Checked)
                    return i;
            }
            return -1;
        }

        //단말기 선택
        private void cbbTerminal_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching terminals drops the loaded list, since its rows belong to the previous
            // terminal.
            m_UserCount = 0;
            if (string.IsNullOrEmpty(cbbTerminal.Text))
            {
                // An empty text selects the first entry, which raises this handler again when the
                // index changes.
                cbbTerminal.SelectedIndex = 0;
            }
            else
            {
               // The terminal ID is the first tidCipher characters of the entry; e.g. with
               // tidCipher 4, "0007 : Door" gives "0007" and ID 7.
               m_TerminalID = Convert.ToInt32(cbbTerminal.Text.Remove(SystemConfig.ServerConfig.tidCipher));
            }

            lsvUser.Items.Clear();
            lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.VMSG11052);//AC에 저장되어있는 사용자를 불러오시려면 불러오기 버튼을 클릭해 주세요
            lblCount.Text = "0";
        }

        //단말기 통신 시작과 끝에 따라 버튼 활성화 변경
        private void EnableButton(bool bStauts)
        {
            // Enables or disables the command buttons and the terminal combo together; the delete
            // and upload buttons only follow bStauts when the operator has the delete or add
            // permission.
            SafeCallMethod.SafeInvoke(this, delegate(TerminalUsrMgrFm item)
            {
                if (SystemConfig.LogonInfo.auth.Emp_del)
                {
                    btnDelete.Enabled = bStauts;
                    btnAllDelete.Enabled = bStauts;
                }
                else
                {
                    btnDelete.Enabled = false;
                    btnAllDelete.Enabled = false;
                }

                if (SystemConfig.LogonInfo.auth.Emp_add)
                    btnUpLoad.Enabled = bStauts;
                else
                    btnUpLoad.Enabled = false;

                btnLoad.Enabled = bStauts;
                cbbTerminal.Enabled = bStauts;
                return;
            }
                                  );
        }

        //통신 Time Out 처리
        private void timer_event_Tick(object sender, EventArgs e)
        {
            // On timeout, builds a reply with the current m_CmdFlag and error code "1010" and
            // passes it to Client_onSocketReceive, so the handler for that command byte takes its
            // error branch: a load ends with the error shown, and an upload marks the row and
            // continues. The timer is stopped first so only one fake reply is made.
            timer_event.Stop();
            PACKET_HEADER bh = new PACKET_HEADER();

            bh.Start = SocketManager.START_MARK;
            bh.Command = (byte)SocketManager.CMD.SEND_USER3;
            bh.ClientID = SystemConfig.CID;
            bh.TerminalID = m_TerminalID;
            bh.Param3[0] = m_CmdFlag;
            bh.ErrorCode = Common.GetBytes("1010");
            bh.ExtraDataLen = 0;
            bh.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(bh));
            bh.ExtraCheckSum = 0;

            SocketReceivedInfoEvent se = new SocketReceivedInfoEvent();
            se.PacketHeader = bh;
            Client_onSocketReceive(this, se);
        }

        private void SetVoipInfo(int uid)
        {
            // Updates the 11 VoIP columns of the tUser row for d_id with the values
            // ProcessExtraData parsed.
            string condition = string.Format("where L_ID = {0}", d_id);
            byte r = SocketManager.UDBClient.dbRecordUpdate("tUser", 11,
                                                      condition,
                                                      "L_VOIPUsed", DefColType.COL_LONG, d_voipused, 4,
                                                      "L_DoorOpen", DefColType.COL_LONG, d_dooropen, 4,
                                                      "L_AutoAnswer", DefColType.COL_LONG, d_autoanswer, 4,
                                                      "L_EnableMeta1", DefColType.COL_LONG, d_enablemeta[0], 4,
                                                      "L_RingCount1", DefColType.COL_LONG, d_ringcount[0], 4,
                                                      "C_LoginID1", DefColType.COL_VCHAR, d_loginid[0], d_loginid[0].Length,
                                                      "C_SipAddr1", DefColType.COL_VCHAR, d_sipaddr[0], d_sipaddr[0].Length,
                                                      "L_EnableMeta2", DefColType.COL_LONG, d_enablemeta[1], 4,
                                                      "L_RingCount2", DefColType.COL_LONG, d_ringcount[1], 4,
                                                      "C_LoginID2", DefColType.COL_VCHAR, d_loginid[1], d_loginid[1].Length,
                                                      "C_SipAddr2", DefColType.COL_VCHAR, d_sipaddr[1], d_sipaddr[1].Length
                                                      );
            if (r != (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                log.Error("[W:tUser] Fail to write Voip Data.!!!");
        }
        private void txtFind_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter runs the search: every row whose ID or name contains the text is selected,
            // replacing the previous selection; an empty text matches every row.
            if (e.KeyChar == '\r')
            {
                bool isFind = false;
                for (int i = 0; i < lsvUser.Items.Count; i++)
                {
                    lsvUser.Items[i].Selected = false;
                }
                for (int i = 0; i < lsvUser.Items.Count; i++)
                {
                    if (lsvUser.Items[i].SubItems[1].Text.Contains(txtFind.Text) ||
                        lsvUser.Items[i].SubItems[2].Text.Contains(txtFind.Text))
                    {
                        lsvUser.Items[i].Selected = true;
                        // Scrolls to the row just above each match, or to row 0 for the first row.
                        lsvUser.Items[i == 0 ? 0 : i - 1].EnsureVisible();
                        lsvUser.Focus();
                        isFind = true;
                    }
                }
                if (!isFind)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.VMSG13389));//찾으시는 사원이 없습니다. 사번 또는 이름을 확인해 주십시요.
                }
            }
        }

        /**
         * 중복지문 체크
         * X - 지문이 없으면
         * O - 지문이 같은지 체크 수행
         */
        private bool IsSameFingerInFIR(UCBioAPI.Export.FINGER_BLOCK tData, UCBioAPI.Type.TEMPLATE_TYPE templateType1, ref string retMsg)
        {
            // Checks one finger against the server's fast-search index, only when InitFastSearch
            // is set; otherwise the finger passes. The two samples are joined and turned into an
            // identify FIR. A match on a user other than EnrollUserID fails when that user is
            // blacklisted and the blacklist option is on, or when regSameFp is 0, with the message
            // in retMsg. Other successful searches pass; a failed conversion or search fails.
            if (SystemConfig.ServerConfig.FingerPrint.InitFastSearch)
            {
                // Create Input FIR for Identify
                UCBioAPI.Type.INPUT_FIR CheckedData = new UCBioAPI.Type.INPUT_FIR();
                UCBioAPI.Type.HFIR hCheckFIR = null;

                byte[] origData = new byte[20000];//2016.06.03 18,000 -> 20,000 변경
                // Image to FIR handle
                UCBioAPI.Type.TEMPLATE_TYPE nPW_INPUT = default(UCBioAPI.Type.TEMPLATE_TYPE);
                UCBioAPI.Type.TEMPLATE_TYPE nPW_OUTPUT = UCBioAPI.Type.TEMPLATE_TYPE.URFV400;

                // Input and output types follow TemplateFormat; an unknown format uses URFV400 for
                // both.
                if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == (int)TemplateFormat.URFV400)
                {
                    nPW_INPUT = UCBioAPI.Type.TEMPLATE_TYPE.URFV400;
                    nPW_OUTPUT = UCBioAPI.Type.TEMPLATE_TYPE.URFV400;
                }
                else if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == (int)TemplateFormat.ANSI378)
                {
                    nPW_INPUT = UCBioAPI.Type.TEMPLATE_TYPE.ANSI378;
                    nPW_OUTPUT = UCBioAPI.Type.TEMPLATE_TYPE.ANSI378;
                }
                else if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == (int)TemplateFormat.ISO19794_2)
                {
                    nPW_INPUT = UCBioAPI.Type.TEMPLATE_TYPE.ISO19794_2;
                    nPW_OUTPUT = UCBioAPI.Type.TEMPLATE_TYPE.ISO19794_2;
                }
                else nPW_INPUT = UCBioAPI.Type.TEMPLATE_TYPE.URFV400;

                // Sample 0 then sample 1, back to back, in a 20000-byte buffer.
                Common.memcpy(origData, 0, tData.Template[0].Data, 0, tData.Template[0].Data.Length);
                Common.memcpy(origData, tData.Template[0].Data.Length, tData.Template[1].Data, 0, tData.Template[1].Data.Length);

                UCBioAPI.Export UCBioExport = new UCBioAPI.Export(Global.ucBioAPI);
                // The length is twice the template type's numeric value, the same per-sample size
                // ProcessExtraData copied, so it covers both samples.
                uint ucret = UCBioExport.TemplateToFIREx(origData, (uint)nPW_INPUT * 2, nPW_OUTPUT, UCBioAPI.Type.FIR_PURPOSE.IDENTIFY, out hCheckFIR);
                if (ucret == UCBioAPI.Error.NONE)
                {
                    CheckedData.Form = UCBioAPI.Type.INPUT_FIR_FORM.FIR_HANDLE;
                    CheckedData.InputFIR.FIRinBSP = hCheckFIR;
                }
                else
                {
                    retMsg = "Failed to create checked FIR!";
                    return false;
                }

                // Identification with FIR handle
                SystemConfig.ServerConfig.FingerPrint.levelSameFp = 5;//fast search

                UCBioAPI.FastSearch.FP_INFO resultInfo;											// 인식 결과 정보
                UCBioAPI.FastSearch.CALLBACK_INFO_0 sCallbackInfo = new UCBioAPI.FastSearch.CALLBACK_INFO_0();
                // The level passed is levelSameFp, which the assignment above overwrites in the
                // shared configuration every time this runs.
                ucret = Global.BioAPI_fastSearch.Identify(CheckedData, (uint)SystemConfig.ServerConfig.FingerPrint.levelSameFp, out resultInfo, sCallbackInfo);
                if (ucret == UCBioAPI.Error.NONE)
                {
                    if (SystemConfig.ServerConfig.FingerPrint.EnrollUserID != resultInfo.ID)
                    {
                        string condition = string.Format("where L_ID = {0}", resultInfo.ID);
                        byte[] bt = new byte[65];
                        byte[] byLen = new byte[4];
                        byte[] byBlackList = new byte[4];
                        byte[] byDate = new byte[4];
                        // Reads the matched user's name and blacklist flag; byLen receives the
                        // name length used to cut bt.
                        SocketManager.UDBClient.dbRecordRead("tUser", 2, condition,
                                        "C_Name", DefColType.COL_VCHAR, bt, bt.Length, byLen,
                                        "L_Blacklist", DefColType.COL_LONG, byBlackList, byBlackList.Length, byDate);
                        string name = Common.GetString(bt, 0, BitConverter.ToInt32(byLen, 0));
                        byte[] d_input = new byte[65];
                        // An encrypted name is decrypted and its NUL padding removed before it
                        // goes into the message.
                        if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                        {
                            d_input = new byte[65];
                            Seed256.RNativeAPI_DecrytoString(d_input, name);
                            name = Common.GetString(d_input);
                            name = name.Replace("\0", "");
                        }
                        int blackList = BitConverter.ToInt32(byBlackList, 0);
                        // The blacklist check comes first, so a blacklisted match gives the
                        // blacklist message even when regSameFp would also refuse.
                        if (SystemConfig.ServerConfig.Gerneral.blacklist != 0 && blackList == 1)
                        {
                            condition = string.Format(MultiLanguage.GetText(MultiLanUnique.TDF_BLACKLIST_FPINFO), //등록된 사용자 (아이디:{0} / 명칭:{1}/ 지문:{2})
                                                      resultInfo.ID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'),
                                                      name,
                                                      Common.GetFingerName(resultInfo.FingerID));
                            condition = "\n" + condition;
                            condition = MultiLanguage.GetText(MultiLanUnique.VMSG10864)//이미 서비스 사용자(블랙리스트)로 등록이 되어 있으므로 저장할 수 없습니다.
                                                  + condition;
                            retMsg = condition;
                            return false;
                        }


                        // regSameFp of 0 refuses a finger found on another user; other values let
                        // it pass.
                        if (SystemConfig.ServerConfig.FingerPrint.regSameFp == 0)
                        {
                            condition = string.Format(MultiLanguage.GetText(MultiLanUnique.VMSG10863), //등록된 사용자 (아이디:{0} / 명칭:{1}/ 지문:{2})
                                                   resultInfo.ID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'),
                                                   name,
                                                   Common.GetFingerName(resultInfo.FingerID));

                            condition = "\n" + condition;
                            condition = MultiLanguage.GetText(MultiLanUnique.TDS_MSG_EXISTSAMEFP)//이미 서버에 등록되어 있으므로 덮어쓰시겠습니까?
                                                  + condition;
                            retMsg = condition;
                            return false;
                        }
                    }
                    else
                        return true;
                }
                else
                {
                    retMsg = "Failed to identify FastSearch !";
                    return false;
                }
            }
            return true;
        }


        private void TerminalUsrMgrFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaches the handler so replies after closing no longer reach this form; a new
            // delegate for the same method and instance removes the one added in the constructor.
            SocketManager.Client.onSocketReceive -= new EventHandler<SocketReceivedInfoEvent>(Client_onSocketReceive);
        }
    }
}
