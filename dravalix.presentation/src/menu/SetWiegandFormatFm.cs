/*
 * Lets the user copy Wiegand in and out format files between disk and a chosen terminal over the
 * shared socket client, and launches an external editor for those formats. Read requests are sent
 * straight from the click handlers: the save path goes into m_fileName, both group boxes are
 * disabled and a ten-second timer starts. Client_onSocketReceive then stops the timer, re-enables
 * the groups and, on success, writes the reply's extra data to m_fileName. If no reply arrives,
 * timer_event_Tick reports an error and re-enables the groups. Writes hand a prepared header and
 * the file bytes to SyncTerminalFm, which is shown modally.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.datamodel;
using dravalix.socket;
using System.Diagnostics;
using dravalix.common.converter;
using dravalix.common.file_IO;
using dravalix.controls;

namespace dravalix.presentation.view.menu
{
    public class SetWiegandFormatFm : BasicStyle3Fm
    {        
        /// <summary>
        /// Save path picked by the last read click and used later by Client_onSocketReceive when
        /// the reply arrives; only the two read handlers set it.
        /// </summary>
        private string m_fileName;
        private System.ComponentModel.IContainer components;
        private ColorButton btnOutFromTerminal;
        private ColorButton btnOutToTerminal;
        private System.Windows.Forms.GroupBox grbOut;
        private ColorButton btnInFromTerminal;
        private ColorButton btnInToTerminal;
        private System.Windows.Forms.GroupBox grbIn;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ComboBox cbbTerminal;
        private System.Windows.Forms.Label lblTerminal;
        /// <summary>
        /// Reply timeout for read requests, started after each read is sent and stopped by the
        /// first WIEGAND_FORMAT reply or by its own tick.
        /// </summary>
        private System.Windows.Forms.Timer timer_event;
        private ColorButton btnWiegandFormat;

        /// <summary>
        /// Fills the terminal list with entries such as "0005 : Gate" when tidCipher is 4 and the
        /// ID is 5, then subscribes to socket replies; Dispose removes that subscription.
        /// </summary>
        public SetWiegandFormatFm()
        {
            InitializeComponent();
            foreach (Terminal terminal in SystemConfig.TerminalInfo.GetTerminals())
            {
                cbbTerminal.Items.Add(string.Format("{0} : {1}", terminal.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), terminal.Name));
            }

            SocketManager.Client.onSocketReceive += new EventHandler<SocketReceivedInfoEvent>(Client_onSocketReceive);
        }

        public override void InitControlText()
        {
            base.InitControlText();
        }

        public override void InitFont()
        {
            base.InitFont();            
        }

        /// <summary>
        /// Starts WiegandFormat.exe from the startup folder; any exception, such as a missing file,
        /// is swallowed, so the click then does nothing visible.
        /// </summary>
        private void btnWiegandFormat_Click(object sender, EventArgs e)
        {
            try
            {
                ProcessStartInfo processStartInfo = new ProcessStartInfo();
                processStartInfo.FileName = string.Format("{0}\\WiegandFormat.exe", Global.StartupPath);
                Process.Start(processStartInfo);
            }
            catch { }
        }

        private void btnOutFromTerminal_Click(object sender, EventArgs e)
        {
            // The terminal ID comes from the combo text via Common.GetCode with any "****"
            // removed; an empty result maps to 0, which is treated as no selection.
            string terminal = Common.GetCode(cbbTerminal.Text);
            terminal = terminal.Replace("****", "");
            int tid = string.IsNullOrEmpty(terminal) ? 0 : Convert.ToInt32(terminal);

            if (tid == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_NO_TERMINAL_SELECT));
                cbbTerminal.Focus();
                return;
            }

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Wiegand File(*.wgd)|*.wgd";
            dlg.FileName = string.Format("Wiegand_Out-{0}", DateTime.Now.ToString("yyyyMMdd"));
            if (dlg.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }
            // Stored before sending so the reply handler, which runs when the packet comes back,
            // knows where to save the data.
            m_fileName = dlg.FileName;

            // Both groups stay disabled until a reply or the timer tick re-enables them, so no
            // second request can start meanwhile.
            grbIn.Enabled = false;
            grbOut.Enabled = false;

            PACKET_HEADER pHeader = new PACKET_HEADER();
            pHeader.Start = SocketManager.START_MARK;
            pHeader.Command = (byte)SocketManager.CMD.WIEGAND_FORMAT;
            pHeader.ClientID = SystemConfig.CID;
            pHeader.TerminalID = tid;            
            pHeader.Param3[0] = 0;  //Param2 : 읽기/쓰기 구분 (0 : 읽기, 1 : 쓰기
            pHeader.Param3[1] = (int)SocketManager.FileKind.FILE_KIND_WIEGAND_OUT;  //Param3 : 파일타입
            pHeader.ExtraDataLen = 0;
            // The header checksum is computed over the serialized header, so it must come after
            // the fields above are filled in.
            pHeader.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(pHeader));
            pHeader.ExtraCheckSum = 0;

            SocketManager.Client.SendMessage(DataManager.StructToByte(pHeader), false);
            // The timer starts only after the send; if no WIEGAND_FORMAT reply stops it within its
            // interval, timer_event_Tick takes over.
            timer_event.Start();
            lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.MSG_EXCUTING);
        }

        /// <summary>
        /// Unlike the read path, no terminal is taken from the combo and no timer is started, and
        /// the reply to this request carries write flag 1, which Client_onSocketReceive does not
        /// handle beyond stopping the timer.
        /// </summary>
        private void btnOutToTerminal_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Wiegand File(*.wgd)|*.wgd";
            dlg.FileName = string.Format("Wiegand_Out-{0}", DateTime.Now.ToString("yyyyMMdd"));
            if (dlg.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }

            FileManager wFileManager = new FileManager();
            byte[] bFile = wFileManager.ReadByteArray(dlg.FileName, System.IO.FileAccess.Read);
            btnOutFromTerminal.Enabled = false;
            btnOutToTerminal.Enabled = false;
            lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.MSG_EXCUTING);

            PACKET_HEADER pHeader = new PACKET_HEADER();
            pHeader.Start = SocketManager.START_MARK;
            pHeader.Command = (byte)SocketManager.CMD.WIEGAND_FORMAT;
            pHeader.ClientID = SystemConfig.CID;
            pHeader.TerminalID = 0;  //Terminal ID는 Sync시 설정
            pHeader.Param3[0] = 1;  //Param2 : 읽기/쓰기 구분 (0 : 읽기, 1 : 쓰기
            pHeader.Param3[1] = (int)SocketManager.FileKind.FILE_KIND_WIEGAND_OUT;  //Param3 : 파일타입
            // The length is cast to ushort, so a 70000-byte file would be recorded as 4464 bytes;
            // the extra checksum is then computed over that recorded length.
            pHeader.ExtraDataLen = (ushort)bFile.Length;
            pHeader.ExtraCheckSum = DataManager.GetExtraCheckSum(bFile, pHeader.ExtraDataLen);

            SyncTerminalFm frm = new SyncTerminalFm { m_pHeader = pHeader, m_pExtraData = bFile, m_SendType = SocketManager.CMD.WIEGAND_FORMAT };
            // ShowDialog blocks until the sync form closes, so the buttons below are re-enabled
            // only afterwards.
            frm.ShowDialog();

            btnOutFromTerminal.Enabled = true;
            btnOutToTerminal.Enabled = true;
        }

        /// <summary>
        /// Same flow as btnOutFromTerminal_Click, with the In file kind and a Wiegand_In default
        /// file name.
        /// </summary>
        private void btnInFromTerminal_Click(object sender, EventArgs e)
        {
            string terminal = Common.GetCode(cbbTerminal.Text);
            terminal = terminal.Replace("****", "");
            int tid = string.IsNullOrEmpty(terminal) ? 0 : Convert.ToInt32(terminal);

            if (tid == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_NO_TERMINAL_SELECT));
                cbbTerminal.Focus();
                return;
            }

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Wiegand File(*.wgd)|*.wgd";
            dlg.FileName = string.Format("Wiegand_In-{0}", DateTime.Now.ToString("yyyyMMdd"));
            if (dlg.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }
            m_fileName = dlg.FileName;

            grbIn.Enabled = false;
            grbOut.Enabled = false;

            PACKET_HEADER pHeader = new PACKET_HEADER();
            pHeader.Start = SocketManager.START_MARK;
            pHeader.Command = (byte)SocketManager.CMD.WIEGAND_FORMAT;
            pHeader.ClientID = SystemConfig.CID;
            pHeader.TerminalID = tid;
            pHeader.Param3[0] = 0;  //Param2 : 읽기/쓰기 구분 (0 : 읽기, 1 : 쓰기)
            pHeader.Param3[1] = (int)SocketManager.FileKind.FILE_KIND_WIEGAND_IN;  //Param3 : 파일타입
            pHeader.ExtraDataLen = 0;
            pHeader.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(pHeader));
            pHeader.ExtraCheckSum = 0;

            SocketManager.Client.SendMessage(DataManager.StructToByte(pHeader), false);
            timer_event.Start();
            lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.MSG_EXCUTING);
        }

        /// <summary>
        /// Same flow as btnOutToTerminal_Click, but the header carries the In file kind and the
        /// dialog defaults to a Wiegand_In file name.
        /// </summary>
        private void btnInToTerminal_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Wiegand File(*.wgd)|*.wgd";
            dlg.FileName = string.Format("Wiegand_In-{0}", DateTime.Now.ToString("yyyyMMdd"));
            if (dlg.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }

            FileManager wFileManager = new FileManager();
            byte[] bFile = wFileManager.ReadByteArray(dlg.FileName, System.IO.FileAccess.Read);
            btnOutFromTerminal.Enabled = false;
            btnOutToTerminal.Enabled = false;
            lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.MSG_EXCUTING);

            PACKET_HEADER pHeader = new PACKET_HEADER();
            pHeader.Start = SocketManager.START_MARK; pHeader.Command = (byte)SocketManager.CMD.WIEGAND_FORMAT;
            pHeader.ClientID = SystemConfig.CID; pHeader.TerminalID = 0;  //Terminal ID는 Sync시 설정
            pHeader.Param3[0] = 1;  //Param2 : 읽기/쓰기 구분 (0 : 읽기, 1 : 쓰기
            pHeader.Param3[1] = (int)SocketManager.FileKind.FILE_KIND_WIEGAND_IN;  //Param3 : 파일타입
            pHeader.ExtraDataLen = (ushort)bFile.Length;
            pHeader.ExtraCheckSum = DataManager.GetExtraCheckSum(bFile, pHeader.ExtraDataLen);

            SyncTerminalFm frm = new SyncTerminalFm { m_pHeader = pHeader, m_pExtraData = bFile, m_SendType = SocketManager.CMD.WIEGAND_FORMAT };
            frm.ShowDialog();

            btnOutFromTerminal.Enabled = true;
            btnOutToTerminal.Enabled = true;
        }

        /// <summary>
        /// Receives every socket packet but acts only on WIEGAND_FORMAT replies with read flag 0;
        /// the file kind then picks the Out or In branch, which otherwise behave the same.
        /// </summary>
        private void Client_onSocketReceive(object sender, SocketReceivedInfoEvent e)
        {
            if (e.PacketHeader.Command == (byte)SocketManager.CMD.WIEGAND_FORMAT)
            {
                // Any WIEGAND_FORMAT reply stops the timeout first, including write replies that
                // match neither branch below.
                this.SafeInvoke(l => timer_event.Stop());
                
                //OUT
                if (e.PacketHeader.Param3[0] == 0 && e.PacketHeader.Param3[1] == (int)SocketManager.FileKind.FILE_KIND_WIEGAND_OUT)
                {
                    this.SafeInvoke(l => { grbIn.Enabled = true; grbOut.Enabled = true; });    
            
                    // A first error-code byte of 48 counts as success; the UI updates go through
                    // SafeInvoke while the file write runs directly on the handler's thread.
                    if (e.PacketHeader.ErrorCode[0] == 48)
                    {
                        this.SafeInvoke(l => lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.MSG_OPERATION_COMPLETED));
                        FileManager wFileManager = new FileManager();
                        wFileManager.WriteByteArray(m_fileName, e.ExtraData);
                    }
                    else
                    {
                        // On failure the first four error-code bytes are read as an Int32 and
                        // appended to the error-message key before the text lookup.
                        this.SafeInvoke(l => lblStatus.Text = MultiLanguage.GetText(string.Format("{0}{1}", MultiLanUnique.MSG_ERROR_CODE, BitConverter.ToInt32(e.PacketHeader.ErrorCode, 0))));
                    }
                }

                //IN
                if (e.PacketHeader.Param3[0] == 0 && e.PacketHeader.Param3[1] == (int)SocketManager.FileKind.FILE_KIND_WIEGAND_IN)
                {
                    this.SafeInvoke(l => { grbIn.Enabled = true; grbOut.Enabled = true; });
                    
                    if (e.PacketHeader.ErrorCode[0] == 48)
                    {
                        this.SafeInvoke(l => lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.MSG_OPERATION_COMPLETED));
                        FileManager wFileManager = new FileManager();
                        wFileManager.WriteByteArray(m_fileName, e.ExtraData);
                    }
                    else
                    {
                        this.SafeInvoke(l => lblStatus.Text = MultiLanguage.GetText(string.Format("{0}{1}", MultiLanUnique.MSG_ERROR_CODE, BitConverter.ToInt32(e.PacketHeader.ErrorCode, 0))));                    
                    }                    
                }
            }
        }

        /// <summary>
        /// Fires only when no reply stopped the timer in time; it stops itself so the message shows
        /// once, then re-enables both groups so the user can retry.
        /// </summary>
        private void timer_event_Tick(object sender, EventArgs e)
        {
            timer_event.Stop();
            MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_ERROR_CODE), "1010");
            grbIn.Enabled = true;
            grbOut.Enabled = true;      
        }

        /// <summary>
        /// Designer layout; the 10000 ms timer interval sets the read timeout, and the combo is a
        /// sorted drop-down list, so only listed terminals can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grbOut = new System.Windows.Forms.GroupBox();
            this.btnOutFromTerminal = new dravalix.controls.ColorButton();
            this.btnOutToTerminal = new dravalix.controls.ColorButton();
            this.grbIn = new System.Windows.Forms.GroupBox();
            this.btnInToTerminal = new dravalix.controls.ColorButton();
            this.btnInFromTerminal = new dravalix.controls.ColorButton();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cbbTerminal = new System.Windows.Forms.ComboBox();
            this.lblTerminal = new System.Windows.Forms.Label();
            this.timer_event = new System.Windows.Forms.Timer(this.components);
            this.btnWiegandFormat = new dravalix.controls.ColorButton();
            this.grbOut.SuspendLayout();
            this.grbIn.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbOut
            // 
            this.grbOut.Controls.Add(this.btnOutFromTerminal);
            this.grbOut.Controls.Add(this.btnOutToTerminal);
            this.grbOut.Location = new System.Drawing.Point(40, 239);
            this.grbOut.Name = "grbOut";
            this.grbOut.Size = new System.Drawing.Size(200, 100);
            this.grbOut.TabIndex = 9;
            this.grbOut.TabStop = false;
            this.grbOut.Text = "Set Wiegand Out Format";
            // 
            // btnOutFromTerminal
            // 
            this.btnOutFromTerminal.AccessibleDescription = "";
            this.btnOutFromTerminal.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnOutFromTerminal.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnOutFromTerminal.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnOutFromTerminal.ButtonText = "Read from Terminal";
            this.btnOutFromTerminal.ButtonTextColor = System.Drawing.Color.White;
            this.btnOutFromTerminal.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnOutFromTerminal.Location = new System.Drawing.Point(9, 28);
            this.btnOutFromTerminal.Name = "btnOutFromTerminal";
            this.btnOutFromTerminal.Size = new System.Drawing.Size(180, 25);
            this.btnOutFromTerminal.TabIndex = 63;
            this.btnOutFromTerminal.Click += new System.EventHandler(this.btnOutFromTerminal_Click);
            // 
            // btnOutToTerminal
            // 
            this.btnOutToTerminal.AccessibleDescription = "";
            this.btnOutToTerminal.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnOutToTerminal.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnOutToTerminal.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnOutToTerminal.ButtonText = "Send to Terminal";
            this.btnOutToTerminal.ButtonTextColor = System.Drawing.Color.White;
            this.btnOutToTerminal.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnOutToTerminal.Location = new System.Drawing.Point(9, 59);
            this.btnOutToTerminal.Name = "btnOutToTerminal";
            this.btnOutToTerminal.Size = new System.Drawing.Size(180, 25);
            this.btnOutToTerminal.TabIndex = 64;
            this.btnOutToTerminal.Click += new System.EventHandler(this.btnOutToTerminal_Click);
            // 
            // grbIn
            // 
            this.grbIn.Controls.Add(this.btnInToTerminal);
            this.grbIn.Controls.Add(this.btnInFromTerminal);
            this.grbIn.Location = new System.Drawing.Point(246, 239);
            this.grbIn.Name = "grbIn";
            this.grbIn.Size = new System.Drawing.Size(200, 100);
            this.grbIn.TabIndex = 10;
            this.grbIn.TabStop = false;
            this.grbIn.Text = "Set Wiegand In Format";
            // 
            // btnInToTerminal
            // 
            this.btnInToTerminal.AccessibleDescription = "";
            this.btnInToTerminal.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnInToTerminal.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnInToTerminal.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnInToTerminal.ButtonText = "Send to Terminal";
            this.btnInToTerminal.ButtonTextColor = System.Drawing.Color.White;
            this.btnInToTerminal.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnInToTerminal.Location = new System.Drawing.Point(10, 59);
            this.btnInToTerminal.Name = "btnInToTerminal";
            this.btnInToTerminal.Size = new System.Drawing.Size(180, 25);
            this.btnInToTerminal.TabIndex = 64;
            this.btnInToTerminal.Click += new System.EventHandler(this.btnInToTerminal_Click);
            // 
            // btnInFromTerminal
            // 
            this.btnInFromTerminal.AccessibleDescription = "";
            this.btnInFromTerminal.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnInFromTerminal.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnInFromTerminal.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnInFromTerminal.ButtonText = "Read from Terminal";
            this.btnInFromTerminal.ButtonTextColor = System.Drawing.Color.White;
            this.btnInFromTerminal.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnInFromTerminal.Location = new System.Drawing.Point(10, 28);
            this.btnInFromTerminal.Name = "btnInFromTerminal";
            this.btnInFromTerminal.Size = new System.Drawing.Size(180, 25);
            this.btnInFromTerminal.TabIndex = 63;
            this.btnInFromTerminal.Click += new System.EventHandler(this.btnInFromTerminal_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(31, 346);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(427, 15);
            this.lblStatus.TabIndex = 11;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbbTerminal
            // 
            this.cbbTerminal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbTerminal.FormattingEnabled = true;
            this.cbbTerminal.Location = new System.Drawing.Point(128, 194);
            this.cbbTerminal.Name = "cbbTerminal";
            this.cbbTerminal.Size = new System.Drawing.Size(250, 20);
            this.cbbTerminal.Sorted = true;
            this.cbbTerminal.TabIndex = 12;
            // 
            // lblTerminal
            // 
            this.lblTerminal.AutoSize = true;
            this.lblTerminal.Location = new System.Drawing.Point(55, 197);
            this.lblTerminal.Name = "lblTerminal";
            this.lblTerminal.Size = new System.Drawing.Size(55, 12);
            this.lblTerminal.TabIndex = 13;
            this.lblTerminal.Text = "Terminal";
            // 
            // timer_event
            // 
            this.timer_event.Interval = 10000;
            this.timer_event.Tick += new System.EventHandler(this.timer_event_Tick);
            // 
            // btnWiegandFormat
            // 
            this.btnWiegandFormat.AccessibleDescription = "";
            this.btnWiegandFormat.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnWiegandFormat.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnWiegandFormat.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnWiegandFormat.ButtonText = "Wiegand Formant Setting";
            this.btnWiegandFormat.ButtonTextColor = System.Drawing.Color.White;
            this.btnWiegandFormat.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnWiegandFormat.Location = new System.Drawing.Point(66, 134);
            this.btnWiegandFormat.Name = "btnWiegandFormat";
            this.btnWiegandFormat.Size = new System.Drawing.Size(350, 40);
            this.btnWiegandFormat.TabIndex = 62;
            this.btnWiegandFormat.Click += new System.EventHandler(this.btnWiegandFormat_Click);
            // 
            // SetWiegandFormatFm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BasicStyleMessage = "Set wiegend in & out format and import and export from the terminal";
            this.BasicStyleTopSize = new System.Drawing.Size(410, 65);
            this.ClientSize = new System.Drawing.Size(490, 377);
            this.Controls.Add(this.btnWiegandFormat);
            this.Controls.Add(this.lblTerminal);
            this.Controls.Add(this.cbbTerminal);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.grbIn);
            this.Controls.Add(this.grbOut);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "SetWiegandFormatFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set Wiegand";
            this.Controls.SetChildIndex(this.grbOut, 0);
            this.Controls.SetChildIndex(this.grbIn, 0);
            this.Controls.SetChildIndex(this.lblStatus, 0);
            this.Controls.SetChildIndex(this.cbbTerminal, 0);
            this.Controls.SetChildIndex(this.lblTerminal, 0);
            this.Controls.SetChildIndex(this.btnWiegandFormat, 0);
            this.grbOut.ResumeLayout(false);
            this.grbIn.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Removing a newly created delegate works because delegate equality compares target and
        /// method; without this the socket client would keep calling into the disposed form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            if (disposing)
            {
                SocketManager.Client.onSocketReceive -= new EventHandler<SocketReceivedInfoEvent>(Client_onSocketReceive);
            }
            base.Dispose(disposing);
        }
    }
}
