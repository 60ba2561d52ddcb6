using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;

namespace dravalix.presentation.view.menu
{
    /// <summary>
    /// Copies the users checked in SearchUserDataFm to a user file (user.csv) on a removable drive:
    /// one comma-separated line per user, the list's cells from the ID column on.
    /// </summary>
    public class ExportUserToUSBFm : BasicStyle3Fm
    {
        /// <summary>
        /// Set by the caller before the click. The collection follows the list's current checks, so
        /// boxes checked after this is assigned are included in the export.
        /// </summary>
        public ListView.CheckedListViewItemCollection m_list;

        private TextBox txtFolder;
        private ColorButton btnFolder;
        private ColorButton btnExport;
        private ColorButton btnClose;
        private Label lblStatus;

        public ExportUserToUSBFm()
        {
            // Read-only, so the folder can only be set through the browse dialog.
            txtFolder = new TextBox { Location = new Point(40, 130), Size = new Size(300, 21), ReadOnly = true };
            btnFolder = NewButton(345, 128, 30, btnFolder_Click);
            btnExport = NewButton(185, 165, 90, btnExport_Click);
            btnClose = NewButton(285, 165, 90, (s, e) => Close());
            lblStatus = new Label { Location = new Point(40, 200), AutoSize = true };
            Controls.Add(txtFolder);
            Controls.Add(lblStatus);
            ClientSize = new Size(420, 230);
            StartPosition = FormStartPosition.CenterParent;
            btnFolder.Text = "...";
        }

        private ColorButton NewButton(int x, int y, int width, EventHandler click)
        {
            ColorButton btn = new ColorButton { Location = new Point(x, y), Size = new Size(width, 25), BackColor = Color.FromArgb(109, 70, 123), ButtonColor = Color.FromArgb(109, 70, 123), ButtonTextColor = Color.White };
            btn.Click += click;
            Controls.Add(btn);
            btn.BringToFront();
            return btn;
        }

        public override void InitControlText()
        {
            base.InitControlText();
            this.Text = MultiLanguage.GetText(MultiLanUnique.TDT_EXPORTUSERTOUSB);
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDS_USER_COPYTO_USB);
            btnExport.Text = MultiLanguage.GetText(MultiLanUnique.TDM_COPYTO_USB);
            btnClose.Text = MultiLanguage.GetText(MultiLanUnique.TDM_CLOSE);
        }

        private void btnFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            if (dlg.ShowDialog(this) == DialogResult.OK)
                txtFolder.Text = dlg.SelectedPath;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // An empty folder, an unset list or no checked users shows the no-data message and
            // writes nothing.
            if (txtFolder.Text.Length == 0 || m_list == null || m_list.Count == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_MsgNoSelData));
                return;
            }

            // The file name is fixed, so an earlier user.csv in the same folder is overwritten.
            string path = Path.Combine(txtFolder.Text, "user.csv");
            // Skip(1) drops sub-item 0, the item's own text. Sub-items "", "1001", "A", "B" give
            // the line "1001,A,B".
            File.WriteAllLines(path, m_list.OfType<ListViewItem>()
                .Select(item => string.Join(",", item.SubItems.OfType<ListViewItem.ListViewSubItem>().Skip(1).Select(si => si.Text))));

            // Runs only after the write succeeds. If WriteAllLines throws, the audit log and the
            // status text are both skipped.
            new DBFunction().DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_EMPLOYEE, LOG.DETAIL_EXPORTUSER_USB, LOG.PROC_SEND, m_list.Count.ToString(), path);
            lblStatus.Text = string.Format("{0} {1}", MultiLanguage.GetText(MultiLanUnique.MLU_Complete), path);
        }
    }
}
