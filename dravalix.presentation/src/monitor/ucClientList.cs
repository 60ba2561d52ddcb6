using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;

namespace dravalix.presentation.view.monitor
{
    /// <summary>
    /// The monitor's list of the managers logged on to the main server: one row a client ID, with
    /// the manager, the address and the PC name. Rows change on the UI thread through SafeInvoke.
    /// </summary>
    public class ucClientList : UserControl, IBasicStyle
    {
        private string[] m_listColumn = { "TDS_ID", "TDS_USERID", "TDS_NAME", "TDS_IPADDRESS", "PC" };

        public ucClientList()
        {
            InitializeComponent();
        }

        public void InitControlText()
        {
            lblTitle.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MONITOR_CLIENT);

            lsvClient.ClearColumns();
            foreach (string cName in m_listColumn)
            {
                ColumnHeaderEx cHeader = new ColumnHeaderEx();
                cHeader.ColumnText = MultiLanguage.GetText(cName);
                cHeader.Width = 80;
                lsvClient.AddColumn(cHeader);
            }
            lsvClient.UpdateColumns();
        }

        public void InitFont(Font font)
        {
            this.Font = font;
            lsvClient.Font = font;
            lblTitle.Font = new Font(SystemConfig.RemoteConfig.General.FontName, lblTitle.Font.Size, font.Bold ? FontStyle.Bold : FontStyle.Regular);
        }

        public void InitData() { }

        public void Destroy() { }

        public void ListClear()
        {
            this.SafeInvoke(l => lsvClient.ClearItems());
        }

        /// <summary>
        /// status 1 lists the client (or refreshes its row), 2 takes it off.
        /// </summary>
        public void SetClientStatus(int status, int clientID, int userID, string name, string strIP, string pcName)
        {
            if (!SystemConfig.LogonInfo.auth.Monitor_client) return;

            string key = clientID.ToString();
            this.SafeInvoke(l =>
            {
                ListViewItem lvi = lsvClient.Items[key];
                if (status == 2)
                {
                    if (lvi != null) lsvClient.Items.Remove(lvi);
                    return;
                }
                if (status != 1) return;

                if (lvi != null) lsvClient.Items.Remove(lvi);
                lvi = new ListViewItem(new string[] {
                    key.PadLeft(4, '0'),
                    userID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'),
                    name, strIP, pcName.Replace("\0", "") });
                lvi.Name = key;
                lsvClient.AddItem(lvi);
            });
        }

        private void ucClientList_Resize(object sender, System.EventArgs e)
        {
            lsvClient.Size = new Size(this.Width - 5, this.Height - this.pnlTop.Height);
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
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lsvClient = new dravalix.controls.ListViewCustomEx();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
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
            // lsvClient
            // 
            this.lsvClient.BackColor = System.Drawing.Color.FromArgb(74, 72, 85);
            this.lsvClient.ForeColor = System.Drawing.Color.White;
            this.lsvClient.Location = new System.Drawing.Point(5, 34);
            this.lsvClient.MultiSelect = false;
            this.lsvClient.Name = "lsvClient";
            this.lsvClient.Size = new System.Drawing.Size(330, 134);
            // 
            // ucClientList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(46, 44, 55);
            this.Controls.Add(this.lsvClient);
            this.Controls.Add(this.pnlTop);
            this.Name = "ucClientList";
            this.Size = new System.Drawing.Size(335, 168);
            this.Resize += new System.EventHandler(this.ucClientList_Resize);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        public ListViewCustomEx lsvClient;
        private Panel pnlTop;
        private Label lblTitle;
    }
}
