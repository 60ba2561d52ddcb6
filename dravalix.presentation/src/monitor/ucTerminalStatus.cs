using System;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;

namespace dravalix.presentation.view.monitor
{
    /// <summary>
    /// The monitor's terminal list: one row a registered terminal, keyed by its ID, with the state,
    /// address and versions the main server reports. A double click shows the terminal's details;
    /// the menu also opens its ACU status. Rows change on the UI thread through SafeInvoke.
    /// </summary>
    public class ucTerminalStatus : UserControl, IBasicStyle
    {
        public delegate void UpdateTerminalHandler(JOB job, int id, string etc);
        public event UpdateTerminalHandler onUpdateTerminalMonitor;

        private string[] m_listColumn = { "TDS_TERMINAL", "TDS_STATUS", "TDS_IPADDRESS", "TDS_VERSION", "TDS_MACADDR" };

        public ucTerminalStatus()
        {
            InitializeComponent();

            if (!SystemConfig.LogonInfo.auth.Monitor_terminal) return;
            lsvTerminal.ContextMenuStrip = ctmTerminal;
        }

        public void InitControlText()
        {
            lblTitle.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MONITOR_TERMINAL);
            mnuDetail.Text = MultiLanguage.GetText(MultiLanUnique.Lan_Terminal_information);
            mnuACUDetail.Text = string.Format("{0} {1}", MultiLanguage.GetText(MultiLanUnique.MLU_ACU), MultiLanguage.GetText(MultiLanUnique.MLU_Detail));

            lsvTerminal.ClearColumns();
            foreach (string cName in m_listColumn)
            {
                ColumnHeaderEx cHeader = new ColumnHeaderEx();
                cHeader.ColumnText = MultiLanguage.GetText(cName);
                cHeader.Width = 110;
                lsvTerminal.AddColumn(cHeader);
            }
            lsvTerminal.UpdateColumns();
        }

        public void InitFont(Font font)
        {
            this.Font = font;
            lsvTerminal.Font = font;
            lblTitle.Font = new Font(SystemConfig.RemoteConfig.General.FontName, lblTitle.Font.Size, font.Bold ? FontStyle.Bold : FontStyle.Regular);
            ctmTerminal.Font = font;
        }

        /// <summary>
        /// Lists every registered terminal as disconnected until the server reports its state.
        /// </summary>
        public void InitData()
        {
            if (!SystemConfig.LogonInfo.auth.Monitor_terminal) return;

            lsvTerminal.ClearItems();
            foreach (Terminal t in SystemConfig.TerminalInfo.GetTerminals())
            {
                SetTerminalStatus(JOB.ADD, t.ID, t.Name, new Terminal_state());
            }
        }

        public void Destroy() { }

        /// <summary>
        /// The state bits of a terminal event (NOTIFY_TO_CLIENT Param1), laid out as Terminal_state.
        /// </summary>
        public void UpdateTerminalStatus(int tid, UInt32 state, string strIP, string ver, string macAddr)
        {
            Terminal_status_2 ts = new Terminal_status_2();
            ts.nTS = state;
            SetTerminalStatus(JOB.REFRESH, tid, null, ts.GetTerminalStatus(), strIP, ver, macAddr);
        }

        public void SetTerminalStatus(JOB job, int tid, string name, Terminal_state ts)
        {
            SetTerminalStatus(job, tid, name, ts, "", "", "");
        }

        /// <summary>
        /// ADD and MODIFY list the terminal under name (from the terminal cache when null), DELETE
        /// takes it off, REFRESH sets its state; an empty address, version or MAC keeps the one
        /// shown. A terminal not registered here is not listed.
        /// </summary>
        public void SetTerminalStatus(JOB job, int tid, string name, Terminal_state ts, string strIP, string ver, string macAddr)
        {
            // The location map shows the same state: kept on the terminal, signalled to the map.
            if (job == JOB.REFRESH)
            {
                Terminal reported = SystemConfig.TerminalInfo.GetTerminal(tid);
                if (reported != null) reported.TerminalStatus = ts;
                map.MapSignal.UpdateMapSignal(tid, ts);
            }
            if (!SystemConfig.LogonInfo.auth.Monitor_terminal) return;

            Terminal terminal = SystemConfig.TerminalInfo.GetTerminal(tid);
            string key = tid.ToString();

            this.SafeInvoke(l =>
            {
                ListViewItem lvi = lsvTerminal.Items[key];
                if (job == JOB.DELETE)
                {
                    if (lvi != null) lsvTerminal.Items.Remove(lvi);
                    return;
                }
                if (terminal == null && name == null) return;
                if (name == null) name = terminal.Name;

                if (lvi == null)
                {
                    lvi = new ListViewItem();
                    lvi.Name = key;
                    lvi.SubItems.Add("");
                    lvi.SubItems.Add(terminal == null ? "" : terminal.IPAddr);
                    lvi.SubItems.Add(terminal == null ? "" : terminal.Version);
                    lvi.SubItems.Add(terminal == null ? "" : terminal.MacAddr);
                    lsvTerminal.AddItem(lvi);
                }

                lvi.Text = string.Format("{0} : {1}", tid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), name);
                if (job == JOB.ADD || job == JOB.REFRESH)
                {
                    TerminalStatusIcon icon = GetStatusIcon(ts);
                    lvi.ImageIndex = (int)icon;
                    lvi.SubItems[1].Text = icon.ToString();
                }
                if (!string.IsNullOrEmpty(strIP)) lvi.SubItems[2].Text = strIP;
                if (!string.IsNullOrEmpty(ver)) lvi.SubItems[3].Text = ver;
                if (!string.IsNullOrEmpty(macAddr)) lvi.SubItems[4].Text = macAddr;
            });
        }

        /// <summary>
        /// Shows every listed terminal with one state, as when the server link is lost.
        /// </summary>
        public void UpdateAllTerminalStatus(TerminalStatusIcon icon)
        {
            this.SafeInvoke(l =>
            {
                foreach (ListViewItem lvi in lsvTerminal.Items)
                {
                    lvi.ImageIndex = (int)icon;
                    lvi.SubItems[1].Text = icon.ToString();
                }
            });
        }

        /// <summary>
        /// The state shown for a terminal, in the order the location map tells them apart: a lost
        /// link first, then fire, panic, crisis, the door alarms the alarm settings watch, the
        /// terminal lock, an external input, and last the door itself.
        /// </summary>
        public static TerminalStatusIcon GetStatusIcon(Terminal_state ts)
        {
            AlarmPopupConfig alarm = SystemConfig.RemoteConfig.AlarmPopup;
            if (ts.conn == 0) return TerminalStatusIcon.Disconnect;
            if (ts.fire == 1) return TerminalStatusIcon.Fire;
            if (ts.panic == 1) return TerminalStatusIcon.Panic;
            if (ts.crisis == 1) return TerminalStatusIcon.Crisis;
            if (ts.door == 3) return alarm.DoorPick ? TerminalStatusIcon.DoorPick : TerminalStatusIcon.Open;
            if (ts.cover == 1 && alarm.CoverOpen) return TerminalStatusIcon.Cover;
            if (ts.door == 4) return alarm.NotClose ? TerminalStatusIcon.NotClose : TerminalStatusIcon.Open;
            if (ts.dlock == 1 && alarm.LockError) return TerminalStatusIcon.LockError;
            if (ts.tlock == 1) return TerminalStatusIcon.TLock;
            if (ts.tlock == 2) return TerminalStatusIcon.Shutdown;
            if (ts.extnal1 == 1 || ts.extnal2 == 1 || ts.extnal3 == 1 || ts.extnal4 == 1) return TerminalStatusIcon.Check;
            if (ts.door == 1) return TerminalStatusIcon.Open;
            if (ts.door == 0) return ts.dopt == 0 ? TerminalStatusIcon.Close : TerminalStatusIcon.Unlock;
            if (ts.door == 2) return ts.dopt == 0 ? TerminalStatusIcon.Connect : TerminalStatusIcon.Unlock;
            return TerminalStatusIcon.Connect;
        }

        private int SelectedTerminalID()
        {
            if (lsvTerminal.SelectedItems.Count < 1) return -1;
            return Convert.ToInt32(lsvTerminal.SelectedItems[0].Name);
        }

        private void lsvTerminal_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            mnuDetail_Click(sender, e);
        }

        private void mnuDetail_Click(object sender, EventArgs e)
        {
            int tid = SelectedTerminalID();
            if (tid < 0) return;
            ShowTerminalDetailFm fm = new ShowTerminalDetailFm(tid);
            fm.Show();
        }

        private void mnuACUDetail_Click(object sender, EventArgs e)
        {
            int tid = SelectedTerminalID();
            if (tid < 0) return;
            ACUDetailStatusFm fm = new ACUDetailStatusFm();
            fm.m_terminalID = tid;
            fm.ShowDialog();
        }

        private void ucTerminalStatus_Resize(object sender, EventArgs e)
        {
            lsvTerminal.Size = new Size(this.Width - 5, this.Height - this.pnlTop.Height);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ctmTerminal = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuACUDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lsvTerminal = new dravalix.controls.ListViewCustomEx();
            this.ctmTerminal.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctmTerminal
            // 
            this.ctmTerminal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDetail,
            this.mnuACUDetail});
            this.ctmTerminal.Name = "ctmTerminal";
            this.mnuDetail.Name = "mnuDetail";
            this.mnuDetail.Click += new System.EventHandler(this.mnuDetail_Click);
            this.mnuACUDetail.Name = "mnuACUDetail";
            this.mnuACUDetail.Click += new System.EventHandler(this.mnuACUDetail_Click);
            // 
            // imgList: one blank placeholder a TerminalStatusIcon
            // 
            foreach (string state in Enum.GetNames(typeof(TerminalStatusIcon)))
            {
                this.imgList.Images.Add(state, new Bitmap(16, 16));
            }
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(43, 46, 55);
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(335, 34);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(231, 131, 35);
            this.lblTitle.Location = new System.Drawing.Point(15, 9);
            this.lblTitle.Name = "lblTitle";
            // 
            // lsvTerminal
            // 
            this.lsvTerminal.BackColor = System.Drawing.Color.FromArgb(74, 72, 85);
            this.lsvTerminal.ForeColor = System.Drawing.Color.White;
            this.lsvTerminal.Location = new System.Drawing.Point(5, 34);
            this.lsvTerminal.MultiSelect = false;
            this.lsvTerminal.Name = "lsvTerminal";
            this.lsvTerminal.Size = new System.Drawing.Size(330, 460);
            this.lsvTerminal.SmallImageList = this.imgList;
            this.lsvTerminal.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lsvTerminal_MouseDoubleClick);
            // 
            // ucTerminalStatus
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(46, 44, 55);
            this.Controls.Add(this.lsvTerminal);
            this.Controls.Add(this.pnlTop);
            this.Name = "ucTerminalStatus";
            this.Size = new System.Drawing.Size(335, 494);
            this.Resize += new System.EventHandler(this.ucTerminalStatus_Resize);
            this.ctmTerminal.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private ListViewCustomEx lsvTerminal;
        private ImageList imgList;
        private ContextMenuStrip ctmTerminal;
        private ToolStripMenuItem mnuDetail;
        private ToolStripMenuItem mnuACUDetail;
        private Panel pnlTop;
        private Label lblTitle;
    }
}
