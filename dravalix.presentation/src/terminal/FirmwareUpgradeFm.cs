/*
 * Sends one firmware file to each checked terminal in turn over the shared socket client, and
 * shows each terminal's progress in a list. A Send click resets state and calls SendFirmwareData,
 * which picks the next checked row after m_TerminalCheckedIndex, works out chunk size and chunk
 * count, and sends a start header. Client_onSocketReceive handles every SEND_FW reply. An
 * acceptance or chunk request makes it read that chunk from the file and send it; a zero chunk
 * request marks success and moves on; an error reply marks failure and starts the next terminal
 * itself. timer_sync limits each wait to 20 seconds by feeding a synthetic error header into the
 * same handler.
 */
namespace dravalix.presentation.view.terminal
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using dravalix.common;
    using dravalix.common.converter;
    using dravalix.controls;
    using dravalix.datamodel;
    using dravalix.presentation.Properties;
    using dravalix.socket;

    /// <summary>
    /// Dialog that lists terminals with checkboxes and pushes the file chosen in the constructor to
    /// the checked ones, one terminal at a time, driven by socket replies.
    /// </summary>
    public class FirmwareUpgradeFm : BasicStyle3Fm
    {
        public string m_filePath;
        /// <summary>
        /// Length of the firmware file, taken once in the constructor; every offset, chunk count
        /// and the start packet's Param2 are derived from it.
        /// </summary>
        private int m_FileSize;
        /// <summary>
        /// Chunk size multiplier, either 1 or 4, chosen per terminal from the file size and
        /// terminal type.
        /// </summary>
        private int m_ResizePacket;
        /// <summary>
        /// Row index of the terminal being upgraded; set to -1 by btnSend_Click so the first search
        /// starts at row 0.
        /// </summary>
        private int m_TerminalCheckedIndex;
        /// <summary>
        /// Index of the chunk currently being sent, shown as the left number in the Result column.
        /// </summary>
        private int m_ProcessingCount;
        private int m_TerminalID;
        private string m_fileName;
        private int pcount;
        private IContainer components;
        private GroupBox grbTerminal;
        private ListViewEx lsvTerminal;
        private Label lblFind;
        private TextBoxEx txtFind;
        private Timer timer_sync;
        private PictureBoxEx btnClose;
        private PictureBoxEx btnSend;

        /// <summary>
        /// Total chunk count for the current terminal; sent as Param1 and shown as the right number
        /// in the Result column.
        /// </summary>
        private int m_ProcessCount
        {
            get
            {
                return this.pcount;
            }
            set
            {
                this.pcount = value;
            }
        }

        private LogManager log = new LogManager(LogType.Manager);

        /// <summary>
        /// The handler stays subscribed to the shared socket client until FormClosing removes it.
        /// </summary>
        public FirmwareUpgradeFm(string filePath)
        {
            this.InitializeComponent();
            this.m_filePath = filePath;
            FileInfo info = new FileInfo(filePath);
            this.m_FileSize = (int) info.Length;
            this.m_fileName = info.Name;
            SocketManager.Client.onSocketReceive += new EventHandler<SocketReceivedInfoEvent>(this.Client_onSocketReceive);
            this.SetTerminalToList();
        }

        public override void InitControlText()
        {
            base.InitControlText();
            this.Text = MultiLanguage.GetText(MultiLanUnique.TDT_FIRMWARE_UPGRADE);
            base.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDE_TERMINAL_FIRMWARE);
            this.grbTerminal.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SELECT_TERMINAL);
            this.lblFind.Text = MultiLanguage.GetText(MultiLanUnique.TDC_FIND);
            this.txtFind.WaterMarkContensText = MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_ID_OR_NAME);
            this.btnSend.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SEND);
            this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.TDM_CLOSE);
            // Column order fixes the SubItems indexes the rest of the form relies on: 1 is the ID,
            // which is parsed back into m_TerminalID, and 5 is the Result text.
            this.lsvTerminal.Columns.Clear();
            ColumnHeader header = new ColumnHeader {
                Text = MultiLanguage.GetText(MultiLanUnique.TDS_MARK_ALLCANCEL),
                Width = 30,
                TextAlign = HorizontalAlignment.Center
            };
            this.lsvTerminal.Columns.Add(header);
            header = new ColumnHeader {
                Text = MultiLanguage.GetText(MultiLanUnique.TDS_ID),
                Width = 100,
                TextAlign = HorizontalAlignment.Center
            };
            this.lsvTerminal.Columns.Add(header);
            header = new ColumnHeader {
                Text = MultiLanguage.GetText(MultiLanUnique.TDS_NAME),
                Width = 100,
                TextAlign = HorizontalAlignment.Center
            };
            this.lsvTerminal.Columns.Add(header);
            header = new ColumnHeader {
                Text = MultiLanguage.GetText(MultiLanUnique.TDS_VERSION),
                Width = 200,
                TextAlign = HorizontalAlignment.Center
            };
            this.lsvTerminal.Columns.Add(header);
            header = new ColumnHeader {
                Text = MultiLanguage.GetText(MultiLanUnique.TDS_STATUS),
                Width = 50,
                TextAlign = HorizontalAlignment.Center
            };
            this.lsvTerminal.Columns.Add(header);
            header = new ColumnHeader {
                Text = MultiLanguage.GetText(MultiLanUnique.TDS_RESULT),
                Width = 100,
                TextAlign = HorizontalAlignment.Center
            };
            this.lsvTerminal.Columns.Add(header);
        }

        public override void InitFont()
        {
            base.InitFont();
            this.Font = base.Font;
            this.grbTerminal.Font = base.Font;
        }

        private void SetTerminalToList()
        {
            SystemConfig.TerminalInfo.GetTerminals().Sort();
            foreach (Terminal terminal in SystemConfig.TerminalInfo.GetTerminals())
            {
                ListViewItem item = new ListViewItem();
                // The ID is left-padded with zeros to tidCipher digits, for example 7 with
                // tidCipher 4 gives "0007"; Convert.ToInt32 later turns it back into 7.
                item.SubItems.Add(terminal.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
                item.SubItems.Add(terminal.Name);
                item.SubItems.Add(terminal.Version);
                // Terminals with a nonzero Status start checked, and the Status column shows True
                // or False.
                bool flag = terminal.Status != 0;
                item.Checked = flag;
                item.SubItems.Add(flag.ToString());
                item.SubItems.Add("");
                this.lsvTerminal.Items.Add(item);
            }
        }

        /// <summary>
        /// Runs for every socket packet, possibly off the UI thread, which is why list and timer
        /// access goes through SafeInvoke; only SEND_FW packets are handled.
        /// </summary>
        private void Client_onSocketReceive(object sender, SocketReceivedInfoEvent e)
        {
            if (e.PacketHeader.Command == (byte)SocketManager.CMD.SEND_FW)
            {
                // The reply ends the 20-second wait; each branch that sends something again
                // restarts the timer.
                SafeCallMethod.SafeInvoke<FirmwareUpgradeFm>(this, l => this.timer_sync.Stop());
                PACKET_HEADER ph = new PACKET_HEADER();
                ph = e.PacketHeader;
                // Holds one chunk (65503 bytes); only the first count bytes are sent and
                // checksummed.
                byte[] buffer = new byte[0xffdf];
                int count = 0;
                int offset = 0;
                int terminalType = 0;
                Terminal terminal = SystemConfig.TerminalInfo.GetTerminal(this.m_TerminalID);
                terminalType = terminal.Type;
                // Only a first error byte of 0x30 counts as acceptance; any other value goes to
                // the failure branch at the end.
                if (e.PacketHeader.ErrorCode[0] == 0x30)
                {
                    // Param3 value 1 is the reply to the start header, so chunk 0 is sent.
                    if (e.PacketHeader.Param3[0] == 1)
                    {
                        if (terminalType == (int)TerminalType.NORMAL)
                        {
                            // A NORMAL terminal takes 0x8000-byte units (32768) times
                            // m_ResizePacket, other types 0x400 (1024); the last chunk is whatever
                            // remains of the file.
                            this.m_ProcessingCount = 0;
                            offset = this.m_ProcessingCount * 0x8000 * this.m_ResizePacket;
                            count = this.m_FileSize - offset;
                            if (count > (0x8000 * this.m_ResizePacket))
                            {
                                count = 0x8000 * this.m_ResizePacket;
                            }
                        }
                        else
                        {
                            this.m_ProcessingCount = 0;
                            offset = this.m_ProcessingCount * 0x400 * this.m_ResizePacket;
                            count = this.m_FileSize - offset;
                            if (count > (0x400 * this.m_ResizePacket))
                            {
                                count = 0x400 * this.m_ResizePacket;
                            }
                        }
                        // A read failure marks the row failed and re-enables Send, and returns
                        // without restarting the timer or moving to another terminal.
                        try
                        {
                            FileStream stream = new FileStream(this.m_filePath, FileMode.OpenOrCreate, FileAccess.Read);
                            stream.Seek(offset, SeekOrigin.Begin);
                            stream.Read(buffer, 0, count);
                            stream.Close();
                        }
                        catch
                        {
                            SafeCallMethod.SafeInvoke<FirmwareUpgradeFm>(this, delegate (FirmwareUpgradeFm l) {
                                this.lsvTerminal.Items[this.m_TerminalCheckedIndex].SubItems[5].Text = MultiLanguage.GetText(MultiLanUnique.TDS_FAIL);
                                this.lsvTerminal.Items[this.m_TerminalCheckedIndex].BackColor = Color.OrangeRed;
                                this.btnSend.Enabled = true;
                            });
                            return;
                        }
                        // Shows the index being sent over the total, for example "0/4" for the
                        // first of four chunks.
                        string strStatus = string.Format("{0}/{1}", this.m_ProcessingCount, this.m_ProcessCount);
                        SafeCallMethod.SafeInvoke<FirmwareUpgradeFm, string>(this, delegate (FirmwareUpgradeFm l) {
                            return this.lsvTerminal.Items[this.m_TerminalCheckedIndex].SubItems[5].Text = strStatus;
                        });
                        ph.ClientID = SystemConfig.CID;
                        ph.Param1 = this.m_ProcessCount;
                        ph.Param2 = this.m_ProcessingCount;
                        // Param3 value 2 marks a data packet; Param1 and Param2 tell the terminal
                        // the total and which chunk this is.
                        ph.Param3[0] = 2;
                        ph.ExtraDataLen = (ushort) count;
                        // The header checksum is taken over the serialized header with the new
                        // fields already set; the extra checksum covers only the first count bytes
                        // of buffer.
                        ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
                        ph.ExtraCheckSum = 0;
                        ph.ExtraCheckSum += DataManager.GetExtraCheckSum(buffer, count);
                        SocketManager.Client.SendMessage(DataManager.StructToByte(ph), buffer, count, false);
                        SafeCallMethod.SafeInvoke<FirmwareUpgradeFm>(this, delegate (FirmwareUpgradeFm l) {
                            this.timer_sync.Start();
                        });
                    }
                    else if (e.PacketHeader.Param3[0] == 2)
                    {
                        // In a data reply, Param2 is the next chunk the terminal wants; 0 means it
                        // needs no more, so the upgrade counts as done. The upgrade is
                        // audit-logged, and SendFirmwareData is called on the UI thread to start
                        // the next checked terminal.
                        if (e.PacketHeader.Param2 == 0)
                        {
                            SafeCallMethod.SafeInvoke<FirmwareUpgradeFm>(this, delegate (FirmwareUpgradeFm l) {
                                this.lsvTerminal.Items[this.m_TerminalCheckedIndex].SubItems[5].Text = MultiLanguage.GetText(MultiLanUnique.TDS_SUCCESS);
                                this.lsvTerminal.Items[this.m_TerminalCheckedIndex].BackColor = Color.LightSkyBlue;
                                new DBFunction().DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL, LOG.DETAIL_FIRMWARE, LOG.PROC_SEND, e.PacketHeader.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), this.m_fileName);
                                this.SendFirmwareData();
                            });
                            return;
                        }
                        // The chunk index comes from the terminal's reply, not from a local
                        // counter, so the terminal decides which chunk follows. For a 100000-byte
                        // file to a NORMAL terminal, request 3 gives offset 98304 and count 1696.
                        if (terminalType == (int)TerminalType.NORMAL)
                        {
                            this.m_ProcessingCount = e.PacketHeader.Param2;
                            offset = this.m_ProcessingCount * 0x8000 * this.m_ResizePacket;
                            count = this.m_FileSize - offset;
                            if (count > (0x8000 * this.m_ResizePacket))
                            {
                                count = 0x8000 * this.m_ResizePacket;
                            }
                        }
                        else
                        {
                            this.m_ProcessingCount = e.PacketHeader.Param2;
                            offset = this.m_ProcessingCount * 0x400 * this.m_ResizePacket;
                            count = this.m_FileSize - offset;
                            if (count > (0x400 * this.m_ResizePacket))
                            {
                                count = 0x400 * this.m_ResizePacket;
                            }
                        }
                        try
                        {
                            FileStream stream2 = new FileStream(this.m_filePath, FileMode.OpenOrCreate, FileAccess.Read);
                            stream2.Seek(offset, SeekOrigin.Begin);
                            stream2.Read(buffer, 0, count);
                            stream2.Close();
                        }
                        catch
                        {
                            SafeCallMethod.SafeInvoke<FirmwareUpgradeFm>(this, delegate (FirmwareUpgradeFm l) {
                                this.lsvTerminal.Items[this.m_TerminalCheckedIndex].SubItems[5].Text = MultiLanguage.GetText(MultiLanUnique.TDS_FAIL);
                                this.lsvTerminal.Items[this.m_TerminalCheckedIndex].BackColor = Color.OrangeRed;
                                this.btnSend.Enabled = true;
                            });
                            return;
                        }
                        string strStatus = string.Format("{0}/{1}", this.m_ProcessingCount, this.m_ProcessCount);
                        SafeCallMethod.SafeInvoke<FirmwareUpgradeFm, string>(this, delegate (FirmwareUpgradeFm l) {
                            return this.lsvTerminal.Items[this.m_TerminalCheckedIndex].SubItems[5].Text = strStatus;
                        });
                        ph.ClientID = SystemConfig.CID;
                        // Unlike the start branch, which keeps the reply's TerminalID, this branch
                        // sets it from m_TerminalID.
                        ph.TerminalID = this.m_TerminalID;
                        ph.Param1 = this.m_ProcessCount;
                        ph.Param2 = this.m_ProcessingCount;
                        ph.Param3[0] = 2;
                        ph.ExtraDataLen = (ushort) count;
                        ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
                        ph.ExtraCheckSum = 0;
                        ph.ExtraCheckSum += DataManager.GetExtraCheckSum(buffer, count);
                        SocketManager.Client.SendMessage(DataManager.StructToByte(ph), buffer, count, false);
                        SafeCallMethod.SafeInvoke<FirmwareUpgradeFm>(this, delegate (FirmwareUpgradeFm l) {
                            this.timer_sync.Start();
                        });
                    }
                }
                else
                {
                    SafeCallMethod.SafeInvoke<FirmwareUpgradeFm>(this, delegate (FirmwareUpgradeFm l) {
                        // Error code 0x138f shows "Version Error" and leaves the row colour as it
                        // was; other codes show the raw code and colour the row.
                        if (Common.IsErrorCode(ph.ErrorCode, 0x138f))
                        {
                            this.lsvTerminal.Items[this.m_TerminalCheckedIndex].SubItems[5].Text = "Version Error";
                        }
                        else
                        {
                            this.lsvTerminal.Items[this.m_TerminalCheckedIndex].SubItems[5].Text = string.Format("Failed(Error:{0})", Common.GetString(e.PacketHeader.ErrorCode));
                            this.lsvTerminal.Items[this.m_TerminalCheckedIndex].BackColor = Color.OrangeRed;
                        }
                        bool flag = false;
                        // The search starts after the current row, so each checked terminal is
                        // tried once per Send click.
                        for (int j = this.m_TerminalCheckedIndex + 1; j < this.lsvTerminal.Items.Count; j++)
                        {
                            if (this.lsvTerminal.Items[j].Checked)
                            {
                                this.m_TerminalID = Convert.ToInt32(this.lsvTerminal.Items[j].SubItems[1].Text);
                                flag = true;
                                this.m_TerminalCheckedIndex = j;
                                break;
                            }
                        }
                        // This repeats SendFirmwareData's chunk arithmetic but builds the start
                        // header from the reply header, since this code already runs inside the
                        // UI-thread call.
                        if (flag)
                        {
                            ph.Start = SocketManager.START_MARK;
                            ph.Command = (byte)SocketManager.CMD.SEND_FW;
                            ph.ClientID = SystemConfig.CID;
                            ph.TerminalID = this.m_TerminalID;
                            Terminal next = SystemConfig.TerminalInfo.GetTerminal(this.m_TerminalID);
                            int unit = (next.Type == (int)TerminalType.NORMAL) ? 0x8000 : 0x400;
                            // The multiplier becomes 4 when the file exceeds 0x40000000 bytes for
                            // a NORMAL terminal or 0x100000 bytes for other types.
                            this.m_ResizePacket = (this.m_FileSize > ((next.Type == (int)TerminalType.NORMAL) ? 0x40000000 : 0x100000)) ? 4 : 1;
                            // Ceiling division: 100000 bytes in 32768-byte units gives 3 whole
                            // chunks plus a remainder of 1696, so 4 chunks.
                            this.m_ProcessCount = (this.m_FileSize / (unit * this.m_ResizePacket)) + (((this.m_FileSize % (unit * this.m_ResizePacket)) == 0) ? 0 : 1);
                            ph.Param1 = this.m_ProcessCount;
                            ph.Param2 = this.m_FileSize;
                            ph.Param3[0] = 1;
                            ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
                            ph.ExtraCheckSum = 0;
                            SocketManager.Client.SendMessage(DataManager.StructToByte(ph), false);
                            this.timer_sync.Start();
                            this.lsvTerminal.Items[this.m_TerminalCheckedIndex].SubItems[5].Text = Global.strProcessing;
                            this.lsvTerminal.Items[this.m_TerminalCheckedIndex].BackColor = Color.LightSkyBlue;
                        }
                        else
                        {
                            // No checked terminal is left, so the run ends and Send becomes usable
                            // again.
                            this.btnSend.Enabled = true;
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Starts the upgrade of the next checked row after m_TerminalCheckedIndex. It is called by
        /// btnSend_Click with the index at -1, and after each success. If no checked row is left,
        /// it only re-enables Send.
        /// </summary>
        private void SendFirmwareData()
        {
            try
            {
                bool flag = false;
                // The search and the ID parse run on the UI thread; the result comes back through
                // the captured flag.
                SafeCallMethod.SafeInvoke<FirmwareUpgradeFm>(this, delegate (FirmwareUpgradeFm l) {
                    for (int j = this.m_TerminalCheckedIndex + 1; j < this.lsvTerminal.Items.Count; j++)
                    {
                        if (this.lsvTerminal.Items[j].Checked)
                        {
                            this.m_TerminalID = Convert.ToInt32(this.lsvTerminal.Items[j].SubItems[1].Text);
                            // Scrolls to the row above the chosen one, or to the row itself when
                            // it is the first, so the row being processed stays in view.
                            this.lsvTerminal.Items[(j == 0) ? j : (j - 1)].EnsureVisible();
                            flag = true;
                            this.m_TerminalCheckedIndex = j;
                            break;
                        }
                    }
                });
                if (!flag)
                {
                    this.btnSend.Enabled = true;
                    return;
                }
                Terminal terminal = SystemConfig.TerminalInfo.GetTerminal(this.m_TerminalID);
                if (terminal.Type == (int)TerminalType.NORMAL)
                {
                    // Same thresholds as the failure branch: for a NORMAL terminal, a file above
                    // 0x40000000 bytes switches to chunks of four 32768-byte units.
                    if (this.m_FileSize > 0x40000000)
                    {
                        this.m_ResizePacket = 4;
                    }
                    else
                    {
                        this.m_ResizePacket = 1;
                    }
                    if ((this.m_FileSize % (0x8000 * this.m_ResizePacket)) == 0)
                    {
                        this.m_ProcessCount = this.m_FileSize / (0x8000 * this.m_ResizePacket);
                    }
                    else
                    {
                        this.m_ProcessCount = (this.m_FileSize / (0x8000 * this.m_ResizePacket)) + 1;
                    }
                }
                else
                {
                    // For other types, a file above 0x100000 bytes gives 4096-byte chunks. A
                    // 100000-byte file stays at 1024 bytes and needs 98 chunks: 97 full ones and a
                    // remainder of 672.
                    if (this.m_FileSize > 0x100000)
                    {
                        this.m_ResizePacket = 4;
                    }
                    else
                    {
                        this.m_ResizePacket = 1;
                    }
                    if ((this.m_FileSize % (0x400 * this.m_ResizePacket)) == 0)
                    {
                        this.m_ProcessCount = this.m_FileSize / (0x400 * this.m_ResizePacket);
                    }
                    else
                    {
                        this.m_ProcessCount = (this.m_FileSize / (0x400 * this.m_ResizePacket)) + 1;
                    }
                }
                // The start header carries no data, only Param3 value 1, the chunk count in Param1
                // and the file size in Param2; the reply is handled by the Param3 == 1 branch.
                PACKET_HEADER structure = new PACKET_HEADER();
                structure.Start = SocketManager.START_MARK;
                structure.Command = (byte)SocketManager.CMD.SEND_FW;
                structure.ClientID = SystemConfig.CID;
                structure.TerminalID = this.m_TerminalID;
                structure.Param1 = this.m_ProcessCount;
                structure.Param2 = this.m_FileSize;
                structure.Param3[0] = 1;
                structure.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(structure));
                SocketManager.Client.SendMessage(DataManager.StructToByte(structure), false);
                SafeCallMethod.SafeInvoke<FirmwareUpgradeFm>(this, delegate (FirmwareUpgradeFm l) {
                    this.lsvTerminal.Items[this.m_TerminalCheckedIndex].SubItems[5].Text = Global.strProcessing;
                    // Only the Result cell's background is reset here; the row colour from an
                    // earlier run is left as is.
                    this.lsvTerminal.Items[this.m_TerminalCheckedIndex].SubItems[5].BackColor = Color.White;
                });
                // Started after the send; Client_onSocketReceive stops it when a SEND_FW reply
                // comes in, otherwise the tick fires after 20 seconds.
                this.timer_sync.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Timeout path: marks the current row failed, then builds a SEND_FW header with an error
        /// code from ConvertErrorCode(0x3f2). It passes that header to Client_onSocketReceive, so
        /// the handler's non-acceptance branch can write its error text and move to the next
        /// checked terminal.
        /// </summary>
        private void timer_sync_Tick(object sender, EventArgs e)
        {
            this.timer_sync.Stop();
            this.lsvTerminal.Items[this.m_TerminalCheckedIndex].SubItems[5].Text = MultiLanguage.GetText(MultiLanUnique.TDS_FAIL);
            this.lsvTerminal.Items[this.m_TerminalCheckedIndex].BackColor = Color.OrangeRed;
            PACKET_HEADER structure = new PACKET_HEADER {
                Start = SocketManager.START_MARK,
                Command = (byte)SocketManager.CMD.SEND_FW,
                ClientID = SystemConfig.CID,
                TerminalID = this.m_TerminalID
            };
            structure.ErrorCode = Common.ConvertErrorCode(0x3f2);
            structure.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(structure));
            structure.ExtraCheckSum = 0;
            this.Client_onSocketReceive(this, new SocketReceivedInfoEvent { PacketHeader = structure });
        }

        /// <summary>
        /// Refuses an empty file or a run with no checked rows. Otherwise it clears every Result
        /// cell, resets the row index to -1 and the chunk index to 0, and disables Send until the
        /// chain of terminals ends.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            if (this.m_FileSize == 0)
            {
                MessageBoxEx.Show("File size", "File Size = 0");
            }
            else
            {
                this.m_TerminalCheckedIndex = -1;
                this.m_ProcessingCount = 0;
                int num = 0;
                for (int i = 0; i < this.lsvTerminal.Items.Count; i++)
                {
                    this.lsvTerminal.Items[i].SubItems[5].Text = "";
                    if (this.lsvTerminal.Items[i].Checked)
                    {
                        num++;
                    }
                }
                if (num == 0)
                {
                    MessageBoxEx.Show("No select", MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_NOSELECT));
                }
                else
                {
                    this.btnSend.Enabled = false;
                    this.SendFirmwareData();
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The timer is stopped first so a pending timeout cannot tick on a form that is
            // closing.
            this.timer_sync.Stop();
            base.Close();
        }

        /// <summary>
        /// Removes the handler from the shared socket client so later SEND_FW packets no longer
        /// reach this form.
        /// </summary>
        private void FirmwareUpgradeFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SocketManager.Client.onSocketReceive -= new EventHandler<SocketReceivedInfoEvent>(this.Client_onSocketReceive);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls; timer_sync's 20000 ms interval is the per-reply timeout used during
        /// the upgrade.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.grbTerminal = new GroupBox();
            this.lsvTerminal = new ListViewEx();
            this.lblFind = new Label();
            this.txtFind = new TextBoxEx();
            this.timer_sync = new Timer(this.components);
            this.btnClose = new PictureBoxEx();
            this.btnSend = new PictureBoxEx();
            this.grbTerminal.SuspendLayout();
            ((ISupportInitialize) this.btnClose).BeginInit();
            ((ISupportInitialize) this.btnSend).BeginInit();
            base.SuspendLayout();
            this.grbTerminal.Controls.Add(this.lsvTerminal);
            this.grbTerminal.Controls.Add(this.lblFind);
            this.grbTerminal.Controls.Add(this.txtFind);
            this.grbTerminal.Location = new Point(40, 127);
            this.grbTerminal.Name = "grbTerminal";
            this.grbTerminal.Size = new Size(682, 423);
            this.grbTerminal.TabIndex = 5;
            this.grbTerminal.TabStop = false;
            this.grbTerminal.Text = "#Select terminal";
            this.lsvTerminal.CheckBoxes = true;
            this.lsvTerminal.CurRectSize = new Rectangle(0, 0, 0, 0);
            this.lsvTerminal.FullRowSelect = true;
            this.lsvTerminal.GridLines = true;
            this.lsvTerminal.GridLinesColor = Color.FromArgb(233, 233, 233);
            this.lsvTerminal.Location = new Point(8, 47);
            this.lsvTerminal.Message = null;
            this.lsvTerminal.Name = "lsvTerminal";
            this.lsvTerminal.Size = new Size(668, 363);
            this.lsvTerminal.Sorting = SortOrder.Ascending;
            this.lsvTerminal.SortList = false;
            this.lsvTerminal.TabIndex = 2;
            this.lsvTerminal.UseCompatibleStateImageBehavior = false;
            this.lsvTerminal.View = View.Details;
            this.lblFind.AutoSize = true;
            this.lblFind.Location = new Point(6, 23);
            this.lblFind.Name = "lblFind";
            this.lblFind.Size = new Size(35, 12);
            this.lblFind.TabIndex = 1;
            this.lblFind.Text = "#Find";
            this.txtFind.Location = new Point(55, 20);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new Size(621, 21);
            this.txtFind.TabIndex = 0;
            this.txtFind.WaterMarkColor = Color.Gray;
            this.txtFind.WaterMarkContensText = "";
            this.timer_sync.Interval = 20000;
            this.timer_sync.Tick += new EventHandler(this.timer_sync_Tick);
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.BackgroundImage = Resources.bt_gry;
            this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnClose.ButtonDown = Resources.bt_gry_click;
            this.btnClose.ButtonEnter = null;
            this.btnClose.ButtonLeave = null;
            this.btnClose.ButtonText = "#닫기";
            this.btnClose.ButtonTextAlign = ContentAlignment.MiddleCenter;
            this.btnClose.ButtonTextColor = Color.White;
            this.btnClose.ButtonTextSize = 9;
            this.btnClose.ButtonUp = Resources.bt_gry;
            this.btnClose.Location = new Point(370, 556);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 27);
            this.btnClose.TabIndex = 30;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnSend.BackColor = Color.Transparent;
            this.btnSend.BackgroundImage = Resources.bt_blue;
            this.btnSend.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSend.ButtonDown = Resources.bt_blue_click;
            this.btnSend.ButtonEnter = null;
            this.btnSend.ButtonLeave = null;
            this.btnSend.ButtonText = "#전송";
            this.btnSend.ButtonTextAlign = ContentAlignment.MiddleCenter;
            this.btnSend.ButtonTextColor = Color.White;
            this.btnSend.ButtonTextSize = 9;
            this.btnSend.ButtonUp = Resources.bt_blue;
            this.btnSend.Location = new Point(264, 556);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(100, 27);
            this.btnSend.TabIndex = 29;
            this.btnSend.TabStop = false;
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            base.AutoScaleMode = AutoScaleMode.None;
            base.BasicStyleTopSize = new Size(682, 65);
            base.ClientSize = new Size(762, 602);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnSend);
            base.Controls.Add(this.grbTerminal);
            this.Font = new Font("굴림", 9f);
            this.ForeColor = SystemColors.ControlText;
            base.Name = "FirmwareUpgradeFm";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FirmwareUpgradeFm";
            base.FormClosing += new FormClosingEventHandler(this.FirmwareUpgradeFm_FormClosing);
            base.Controls.SetChildIndex(this.grbTerminal, 0);
            base.Controls.SetChildIndex(this.btnSend, 0);
            base.Controls.SetChildIndex(this.btnClose, 0);
            this.grbTerminal.ResumeLayout(false);
            this.grbTerminal.PerformLayout();
            ((ISupportInitialize) this.btnClose).EndInit();
            ((ISupportInitialize) this.btnSend).EndInit();
            base.ResumeLayout(false);
        }
    }
}
