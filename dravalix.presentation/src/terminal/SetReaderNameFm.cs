/*
 * Shows a dialog for naming a terminal's eight readers (indices 0 to 7) and four Wiegand inputs (1
 * to 4), keyed by m_TerminalID. On Load it reads the 12 name columns of that terminal's iACUInfo
 * row into byte buffers and, on success, decodes them into the text boxes. OK copies the boxes
 * into m_ReaderName and m_WiegandName, hands them to onUpdate subscribers, then closes; this form
 * does not write edited text to the database itself. Callers set m_TerminalID and m_procType
 * before showing the form, since Load reads them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dravalix.datamodel;
using dravalix.common;
using dravalix.controls;
using dravalix.socket;
using dravalix.socket.client;


namespace dravalix.presentation.view.terminal {
    public partial class SetReaderNameFm : BasicStyle3Fm {

        /// <summary>
        /// Type carries a JOB value cast to int, and this form always sends JOB.MODIFY; the arrays
        /// passed are the form's own m_ReaderName and m_WiegandName instances, not copies.
        /// </summary>
        public delegate void UpdateDelegate(int Type, string[] ReaderName, string[] wiegandName);
        /// <summary>
        /// Raised only from the OK button, and only when at least one handler is attached.
        /// </summary>
        public event UpdateDelegate onUpdate;

        #region field

        /// <summary>
        /// Selects the iACUInfo row through L_TID in Load and is the key value for the insert
        /// there, so it must be set before the form first shows.
        /// </summary>
        public int m_TerminalID;
        /// <summary>
        /// Filled by OK from txtReader0 to txtReader7 in index order, while txtWiegand1 to
        /// txtWiegand4 land in m_WiegandName indices 0 to 3.
        /// </summary>
        public string[] m_ReaderName = new string[8];
        public string[] m_WiegandName = new string[4];
        /// <summary>
        /// Only compared with JOB.SAVE in Load, where it permits the insert when the read returns
        /// 1.
        /// </summary>
        public JOB m_procType;

        /// <summary>
        /// Each slot gets a fresh 128-byte buffer on every Load, and that size is also the capacity
        /// passed to the read.
        /// </summary>
        public byte[][] d_ReaderName = new byte[8][]; //result data

        public byte[][] l_ReaderName = new byte[8][];

        public byte[][] d_WiegandName = new byte[4][]; //result data

        /// <summary>
        /// Each slot gets a 4-byte buffer in Load, where the read stores the Wiegand name length
        /// that is later turned into an int with BitConverter.ToInt32.
        /// </summary>
        public byte[][] l_WiegandName = new byte[4][]; //result length

        #endregion

        /// <summary>
        /// InitializeComponent builds the controls and attaches the Load, OK and Cancel handlers.
        /// </summary>
        public SetReaderNameFm() {
            InitializeComponent();
        }

        #region override function

        /// <summary>
        /// Reader labels append the digit index to the translated reader text, so index 3 yields
        /// that text followed by 3; Wiegand labels are fixed strings that are not passed through
        /// MultiLanguage.
        /// </summary>
        public override void InitControlText() {
            base.InitControlText();

            Text = MultiLanguage.GetText(MultiLanUnique.TDT_SET_READER_NAME);	// 출입문명 설정

            BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDE_SET_READER_NAME);	// 각 출입문의 이름을 프로그램상에서 차후에 구분하기 위한 고유의 이름을 부여할 수 있습니다.

            // 리더
            lblReader0.Text = MultiLanguage.GetText(MultiLanUnique.TDS_READER) + 0;
            lblReader1.Text = MultiLanguage.GetText(MultiLanUnique.TDS_READER) + 1;
            lblReader2.Text = MultiLanguage.GetText(MultiLanUnique.TDS_READER) + 2;
            lblReader3.Text = MultiLanguage.GetText(MultiLanUnique.TDS_READER) + 3;
            lblReader4.Text = MultiLanguage.GetText(MultiLanUnique.TDS_READER) + 4;
            lblReader5.Text = MultiLanguage.GetText(MultiLanUnique.TDS_READER) + 5;
            lblReader6.Text = MultiLanguage.GetText(MultiLanUnique.TDS_READER) + 6;
            lblReader7.Text = MultiLanguage.GetText(MultiLanUnique.TDS_READER) + 7;

            // 위겐드
            lblWiegand1.Text = "Wiegand1";
            lblWiegand2.Text = "Wiegand2";
            lblWiegand3.Text = "Wiegand3";
            lblWiegand4.Text = "Wiegand4";

            // 버튼
            btnOk.ButtonText = MultiLanguage.GetText(MultiLanUnique.TDM_OK);
            btnCancel.ButtonText = MultiLanguage.GetText(MultiLanUnique.TDM_CANCEL);
        }

        /// <summary>
        /// Gives the two image buttons the form's Font after the base class has set up fonts.
        /// </summary>
        public override void InitFont() {
            base.InitFont();

            btnOk.Font = this.Font;
            btnCancel.Font = this.Font;
        }

        #endregion

        #region event

        private void SetReaderNameFm_Load(object sender, EventArgs e) {

            byte Result;

            // Reader lengths go into this local array rather than l_ReaderName, so only the
            // Wiegand lengths remain readable on the form after Load.
            byte[][] l_ReaderNameCode = new byte[8][];
            for (int i = 0; i < 8; i++) {
                d_ReaderName[i] = new byte[128];
                l_ReaderNameCode[i] = new byte[4];
            }

            for (int i = 0; i < 4; i++) {
                d_WiegandName[i] = new byte[128];
                l_WiegandName[i] = new byte[4];
            }

            // m_TerminalID is an int, so the clause holds only digits, for example 7 gives where
            // L_TID=7.
            string where = string.Format("where L_TID={0}", m_TerminalID);

            // The 12 is the number of column groups that follow; each group is column name, type,
            // buffer, capacity and length buffer, and their order decides which array slot each
            // column fills.
            Result = SocketManager.UDBClient.dbRecordRead("iACUInfo", 12, where, "C_ReaderName0", UDBClient.DefColType.COL_VCHAR, d_ReaderName[0], d_ReaderName[0].Length, l_ReaderNameCode[0], "C_ReaderName1", UDBClient.DefColType.COL_VCHAR, d_ReaderName[1], d_ReaderName[1].Length, l_ReaderNameCode[1], "C_ReaderName2", UDBClient.DefColType.COL_VCHAR, d_ReaderName[2], d_ReaderName[2].Length, l_ReaderNameCode[2], "C_ReaderName3", UDBClient.DefColType.COL_VCHAR, d_ReaderName[3], d_ReaderName[3].Length, l_ReaderNameCode[3], "C_ReaderName4", UDBClient.DefColType.COL_VCHAR, d_ReaderName[4], d_ReaderName[4].Length, l_ReaderNameCode[4], "C_ReaderName5", UDBClient.DefColType.COL_VCHAR, d_ReaderName[5], d_ReaderName[5].Length, l_ReaderNameCode[5], "C_ReaderName6", UDBClient.DefColType.COL_VCHAR, d_ReaderName[6], d_ReaderName[6].Length, l_ReaderNameCode[6], "C_ReaderName7", UDBClient.DefColType.COL_VCHAR, d_ReaderName[7], d_ReaderName[7].Length, l_ReaderNameCode[7],"C_WiegandName1", UDBClient.DefColType.COL_VCHAR, d_WiegandName[0], d_WiegandName[0].Length, l_WiegandName[0], "C_WiegandName2", UDBClient.DefColType.COL_VCHAR, d_WiegandName[1], d_WiegandName[1].Length, l_WiegandName[1], "C_WiegandName3", UDBClient.DefColType.COL_VCHAR, d_WiegandName[2], d_WiegandName[2].Length, l_WiegandName[2], "C_WiegandName4", UDBClient.DefColType.COL_VCHAR, d_WiegandName[3], d_WiegandName[3].Length, l_WiegandName[3]);

            // A result of 0 fills all twelve boxes; a result of 1 with m_procType equal to
            // JOB.SAVE instead inserts a row with L_TID and the 12 name buffers as they stand,
            // each length from Common.GetLength; any other result leaves the boxes empty.
            if (Result == 0) {

                // The length is the 4 stored bytes read as an int, so on a little-endian host
                // {5,0,0,0} gives 5 and only the first 5 bytes of the 128-byte buffer are decoded.
                txtReader0.Text = Common.GetString(d_ReaderName[0], 0, BitConverter.ToInt32(l_ReaderNameCode[0], 0));
                txtReader1.Text = Common.GetString(d_ReaderName[1], 0, BitConverter.ToInt32(l_ReaderNameCode[1], 0));
                txtReader2.Text = Common.GetString(d_ReaderName[2], 0, BitConverter.ToInt32(l_ReaderNameCode[2], 0));
                txtReader3.Text = Common.GetString(d_ReaderName[3], 0, BitConverter.ToInt32(l_ReaderNameCode[3], 0));
                txtReader4.Text = Common.GetString(d_ReaderName[4], 0, BitConverter.ToInt32(l_ReaderNameCode[4], 0));
                txtReader5.Text = Common.GetString(d_ReaderName[5], 0, BitConverter.ToInt32(l_ReaderNameCode[5], 0));
                txtReader6.Text = Common.GetString(d_ReaderName[6], 0, BitConverter.ToInt32(l_ReaderNameCode[6], 0));
                txtReader7.Text = Common.GetString(d_ReaderName[7], 0, BitConverter.ToInt32(l_ReaderNameCode[7], 0));

                txtWiegand1.Text = Common.GetString(d_WiegandName[0], 0, BitConverter.ToInt32(l_WiegandName[0], 0));
                txtWiegand2.Text = Common.GetString(d_WiegandName[1], 0, BitConverter.ToInt32(l_WiegandName[1], 0));
                txtWiegand3.Text = Common.GetString(d_WiegandName[2], 0, BitConverter.ToInt32(l_WiegandName[2], 0));
                txtWiegand4.Text = Common.GetString(d_WiegandName[3], 0, BitConverter.ToInt32(l_WiegandName[3], 0));
            }
            

            else if (Result == 1 && m_procType == JOB.SAVE ){
                ////========== DB Write =================
                Result = SocketManager.UDBClient.dbRecordWrite("iACUInfo", 13, "L_TID", UDBClient.DefColType.COL_LONG, m_TerminalID, 4, "C_ReaderName0", UDBClient.DefColType.COL_VCHAR, d_ReaderName[0], Common.GetLength(d_ReaderName[0]), "C_ReaderName1", UDBClient.DefColType.COL_VCHAR, d_ReaderName[1], Common.GetLength(d_ReaderName[1]), "C_ReaderName2", UDBClient.DefColType.COL_VCHAR, d_ReaderName[2], Common.GetLength(d_ReaderName[2]), "C_ReaderName3", UDBClient.DefColType.COL_VCHAR, d_ReaderName[3], Common.GetLength(d_ReaderName[3]), "C_ReaderName4", UDBClient.DefColType.COL_VCHAR, d_ReaderName[4], Common.GetLength(d_ReaderName[4]), "C_ReaderName5", UDBClient.DefColType.COL_VCHAR, d_ReaderName[5], Common.GetLength(d_ReaderName[5]), "C_ReaderName6", UDBClient.DefColType.COL_VCHAR, d_ReaderName[6], Common.GetLength(d_ReaderName[6]), "C_ReaderName7", UDBClient.DefColType.COL_VCHAR, d_ReaderName[7], Common.GetLength(d_ReaderName[7]), "C_WiegandName1", UDBClient.DefColType.COL_VCHAR, d_WiegandName[0], Common.GetLength(d_WiegandName[0]), "C_WiegandName2", UDBClient.DefColType.COL_VCHAR, d_WiegandName[1], Common.GetLength(d_WiegandName[1]), "C_WiegandName3", UDBClient.DefColType.COL_VCHAR, d_WiegandName[2], Common.GetLength(d_WiegandName[2]), "C_WiegandName4", UDBClient.DefColType.COL_VCHAR, d_WiegandName[3], Common.GetLength(d_WiegandName[3]));

            }
        }

        private void btnOk_Click(object sender, EventArgs e) {

            // Text is copied as typed, including empty strings.
            m_ReaderName[0] = txtReader0.Text;
            m_ReaderName[1] = txtReader1.Text;
            m_ReaderName[2] = txtReader2.Text;
            m_ReaderName[3] = txtReader3.Text;
            m_ReaderName[4] = txtReader4.Text;
            m_ReaderName[5] = txtReader5.Text;
            m_ReaderName[6] = txtReader6.Text;
            m_ReaderName[7] = txtReader7.Text;

            m_WiegandName[0] = txtWiegand1.Text;
            m_WiegandName[1] = txtWiegand2.Text;
            m_WiegandName[2] = txtWiegand3.Text;
            m_WiegandName[3] = txtWiegand4.Text;

            // The null check skips the event when no handler is attached; the form closes either
            // way.
            if (onUpdate != null) {
                onUpdate((int)JOB.MODIFY, m_ReaderName, m_WiegandName);
            }
            Close();
        }

        /// <summary>
        /// Closes without touching m_ReaderName, m_WiegandName or onUpdate, so the caller receives
        /// no update.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            Close();
        }

        #endregion

    }
}
