/*
 * A dialog that has a chosen terminal register a user's irises. It starts the terminal with a
 * request and a 30-second timer, then listens on the shared socket client for iris image replies.
 * It gathers the iris block from each step and, at the last step, packs them into m_pIrisData,
 * with m_irisLen bytes valid. Cancel, timeout and closing the form send a cancel request only
 * while m_isIrisRegisting is set. The receive handler is added in the constructor and removed in
 * FormClosing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.option.extraoption;
using dravalix.socket;

namespace dravalix.presentation.view.employee
{
    /// <summary>
    /// Registers a user's irises on a terminal (SEND_IRIS_REG). The terminal answers each step
    /// with an iris block; the blocks are gathered into m_pIrisData in the layout of iUserIris.
    /// </summary>
    public class RegIrisFm : BasicStyle3Fm
    {
        /// <summary>
        /// Per-registration collector; null between runs, and rebuilt when step 0 arrives or when a
        /// reply finds it null.
        /// </summary>
        private IRIS_DATA m_irisd;
        /// <summary>
        /// Total step count, taken from Param1 of the latest accepted reply.
        /// </summary>
        private int m_nStepNum;
        /// <summary>
        /// Set after the start request; cleared on error, completion, cancel or timeout, and it
        /// decides whether a cancel request is sent.
        /// </summary>
        private bool m_isIrisRegisting;
        private SocketFunction m_sockFunc = new SocketFunction();

        /// <summary>
        /// Count of valid bytes in m_pIrisData; reset to 0 on start and on cancel.
        /// </summary>
        public int m_irisLen;
        /// <summary>
        /// Fixed 80000-byte buffer; blocks that would not fit are left out when packing.
        /// </summary>
        public byte[] m_pIrisData = new byte[80000];

        private System.ComponentModel.IContainer components;
        private ComboBox cbbTerminal;
        private ProgressBar progressBar1;
        private Label lblMsg;
        private ColorButton btnStart;
        private ColorButton btnCancel;
        private ColorButton btnClose;
        private Timer timer_sync;

        public RegIrisFm()
        {
            InitializeComponent();

            // Items read "0007 : Name", the ID padded to tidCipher digits.
            foreach (Terminal terminal in SystemConfig.TerminalInfo.GetTerminals())
            {
                cbbTerminal.Items.Add(string.Format("{0} : {1}", terminal.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), terminal.Name));
            }
            if (cbbTerminal.Items.Count > 0)
            {
                cbbTerminal.SelectedIndex = 0;
            }
            btnCancel.Enabled = false;

            // The UI updates in the handler go through SafeInvoke; FormClosing removes this
            // handler from the shared client.
            SocketManager.Client.onSocketReceive += Client_onSocketReceive;
        }

        public override void InitControlText()
        {
            base.InitControlText();
            this.Text = MultiLanguage.GetText(MultiLanUnique.TDS_IRIS_INFO);
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDS_IRIS_INFO);
            this.btnStart.Text = MultiLanguage.GetText(MultiLanguage.FRM_EMPLOYEE_REGISTER);
            this.btnCancel.Text = MultiLanguage.GetText(MultiLanguage.CID_CANCEL);
            this.btnClose.Text = MultiLanguage.GetText(MultiLanguage.CID_CLOSE);
        }

        /// <summary>
        /// Reads the ID back from the text before the first ':', so "0007 : Gate" gives 7; an empty
        /// or non-numeric text gives 0, which callers treat as no terminal.
        /// </summary>
        private int SelectedTerminalID()
        {
            string[] item = cbbTerminal.Text.Split(':');
            int tid;
            return int.TryParse(item[0].Trim(), out tid) ? tid : 0;
        }

        private void Client_onSocketReceive(object sender, SocketReceivedInfoEvent e)
        {
            if (e.PacketHeader.Command != Command.CMD_GET_FINGER_IMAGE || e.PacketHeader.Param3[0] != (byte)REQUESTUSER.USER_IRIS)
            {
                return;
            }
            // Any matching reply stops the timeout, and this handler does not start it again.
            this.SafeInvoke(s => timer_sync.Stop());

            // Any error code other than "0..." ends the registration; a terminal that is not
            // connected answers so.
            if (e.PacketHeader.ErrorCode[0] != '0')
            {
                m_isIrisRegisting = false;
                this.SafeInvoke(s =>
                {
                    lblMsg.Text = string.Format("{0} ({1})", MultiLanguage.GetText(MultiLanguage.MSG_ERROR_OCCURED), Common.GetString(e.PacketHeader.ErrorCode));
                    btnStart.Enabled = true;
                    btnCancel.Enabled = false;
                });
                return;
            }

            // Param1 is the step count and Param2 the zero-based step; with Param1 = 3, only steps
            // 0, 1 and 2 are accepted, and other replies are dropped without a UI change.
            m_nStepNum = e.PacketHeader.Param1;
            int nCurrStep = e.PacketHeader.Param2;
            if (m_nStepNum <= 0 || nCurrStep < 0 || nCurrStep >= m_nStepNum)
            {
                return;
            }
            if (nCurrStep == 0 || m_irisd == null)
            {
                m_irisd = new IRIS_DATA();
                m_irisd.IrisInfo = new IRIS_BLOCK[m_nStepNum];
            }

            // A block is the kind byte, a 2-byte size and the data.
            byte[] extra = e.ExtraData;
            // The IrisNumber check keeps extra replies from writing past the block array.
            if (extra != null && extra.Length >= 3 && extra[0] == (byte)GetUserDataType.Iris && m_irisd.IrisNumber < m_irisd.IrisInfo.Length)
            {
                // The size is a signed 16-bit value in machine byte order; a negative size or one
                // longer than the bytes after the header skips the block.
                int size = BitConverter.ToInt16(extra, 1);
                if (size >= 0 && size <= extra.Length - 3)
                {
                    IRIS_BLOCK block = new IRIS_BLOCK();
                    block.Length = size;
                    block.Data = new byte[size];
                    Common.memcpy(block.Data, 0, extra, 3, size);
                    m_irisd.IrisInfo[m_irisd.IrisNumber++] = block;
                }
            }
            this.SafeInvoke(s =>
            {
                progressBar1.Maximum = m_nStepNum;
                progressBar1.Value = Math.Min(m_irisd.IrisNumber, m_nStepNum);
            });

            // The last step packs whatever blocks were kept, even if some were skipped.
            if (nCurrStep == m_nStepNum - 1)
            {
                // Total length, IrisType and IrisNumber (4 bytes each), then each block's length,
                // 4 unused bytes and its data; the total is written last.
                int offset = 4;
                Common.memcpy(m_pIrisData, offset, m_irisd.IrisType, 0, 4);
                offset += 4;
                Common.memcpy(m_pIrisData, offset, m_irisd.IrisNumber, 0, 4);
                offset += 4;
                // Each block needs 8 header bytes plus its data, so with offset 12 a 1000-byte
                // block is taken only if 12 + 8 + 1000 <= 80000.
                for (int i = 0; i < m_irisd.IrisNumber && offset + 8 + m_irisd.IrisInfo[i].Length <= m_pIrisData.Length; i++)
                {
                    Common.memcpy(m_pIrisData, offset, m_irisd.IrisInfo[i].Length, 0, 4);
                    offset += 8;
                    Common.memcpy(m_pIrisData, offset, m_irisd.IrisInfo[i].Data, 0, m_irisd.IrisInfo[i].Length);
                    offset += m_irisd.IrisInfo[i].Length;
                }
                // The total counts its own 4 bytes; one 100-byte block gives 4 + 4 + 4 + 8 + 100 =
                // 120.
                Common.memcpy(m_pIrisData, 0, offset, 0, 4);
                m_irisLen = offset;
                // Clearing the collector makes the next start begin from an empty set.
                m_irisd = null;
                m_isIrisRegisting = false;
                this.SafeInvoke(s =>
                {
                    btnStart.Enabled = true;
                    btnCancel.Enabled = false;
                    btnClose.Text = MultiLanguage.GetText(MultiLanguage.CID_OK);
                });
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            int tid = SelectedTerminalID();
            if (tid < 1) return;

            m_irisd = null;
            m_irisLen = 0;
            progressBar1.Value = 0;
            lblMsg.Text = "";
            btnStart.Enabled = false;
            btnCancel.Enabled = true;
            // The start request uses 0 as the second argument; IrisRegCancel sends the same call
            // with 1.
            m_sockFunc.SendRegIris(tid, 0, 1);
            m_isIrisRegisting = true;
            timer_sync.Start();
        }

        /// <summary>
        /// The cancel targets the terminal selected now, and the flag is cleared even when no
        /// request is sent.
        /// </summary>
        private void IrisRegCancel()
        {
            int tid = SelectedTerminalID();
            if (m_isIrisRegisting && tid > 0)
            {
                m_sockFunc.SendRegIris(tid, 1, 1);
            }
            m_isIrisRegisting = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The timer is stopped first so a pending tick cannot run the timeout path after the
            // cancel.
            timer_sync.Stop();
            IrisRegCancel();
            m_irisd = null;
            m_irisLen = 0;
            progressBar1.Value = 0;
            btnStart.Enabled = true;
            btnCancel.Enabled = false;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The result is OK even when nothing was registered; in that case m_irisLen is 0 if a
            // start or cancel happened.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Runs when 30000 ms pass after the start with no matching reply; it cancels on the
        /// terminal but keeps m_irisLen at 0, as set by the start.
        /// </summary>
        private void timer_sync_Tick(object sender, EventArgs e)
        {
            timer_sync.Stop();
            IrisRegCancel();
            lblMsg.Text = MultiLanguage.GetText(MultiLanguage.MSG_ERROR_OCCURED);
            btnStart.Enabled = true;
            btnCancel.Enabled = false;
        }

        private void RegIrisFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer_sync.Stop();
            IrisRegCancel();
            // Unsubscribing stops the shared client from calling into this form after it closes.
            SocketManager.Client.onSocketReceive -= Client_onSocketReceive;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three buttons share colours and sizes and sit 106 px apart; timer_sync gets the
        /// 30-second interval used as the reply timeout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbbTerminal = new ComboBox();
            this.progressBar1 = new ProgressBar();
            this.lblMsg = new Label();
            this.btnStart = new ColorButton();
            this.btnCancel = new ColorButton();
            this.btnClose = new ColorButton();
            this.timer_sync = new Timer(this.components);
            this.SuspendLayout();

            this.cbbTerminal.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbTerminal.FlatStyle = FlatStyle.Flat;
            this.cbbTerminal.Location = new Point(43, 130);
            this.cbbTerminal.Size = new Size(362, 20);
            this.cbbTerminal.Name = "cbbTerminal";

            this.progressBar1.Location = new Point(43, 165);
            this.progressBar1.Size = new Size(362, 15);
            this.progressBar1.Name = "progressBar1";

            this.lblMsg.Location = new Point(18, 195);
            this.lblMsg.Size = new Size(410, 18);
            this.lblMsg.Name = "lblMsg";

            ColorButton[] buttons = { this.btnStart, this.btnCancel, this.btnClose };
            Color[] colors = { Color.FromArgb(109, 70, 123), Color.FromArgb(124, 124, 126), Color.FromArgb(92, 92, 92) };
            string[] names = { "btnStart", "btnCancel", "btnClose" };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].BackColor = colors[i];
                buttons[i].ButtonColor = colors[i];
                buttons[i].ButtonDownColor = Color.FromArgb(102, 102, 102);
                buttons[i].ButtonTextColor = Color.White;
                buttons[i].ButtonTextDownColor = Color.FromArgb(146, 205, 25);
                buttons[i].Location = new Point(91 + 106 * i, 230);
                buttons[i].Size = new Size(100, 25);
                buttons[i].Name = names[i];
            }
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);

            this.timer_sync.Interval = 30000;
            this.timer_sync.Tick += new EventHandler(this.timer_sync_Tick);

            this.AutoScaleMode = AutoScaleMode.None;
            this.BasicStyleTopSize = new Size(367, 65);
            this.ClientSize = new Size(447, 275);
            this.Controls.Add(this.cbbTerminal);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnClose);
            this.Name = "RegIrisFm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormClosing += new FormClosingEventHandler(this.RegIrisFm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
