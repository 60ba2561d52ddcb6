/*
 * Lets an operator add, rename or delete rows of the cAuthority table through
 * SocketManager.UDBClient. Selecting a list row copies its code and name into txtCode and txtName,
 * and the Add, Modify and Delete buttons then act on those two boxes. Each button checks the code
 * against the cached SystemConfig.AuthorityInfo before it writes. After each write, LoadList
 * rebuilds both that shared cache and the list from the server, so the screen and other users of
 * the cache see the stored state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using dravalix.common;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.menu
{
    /// <summary>
    /// The administrator levels (cAuthority): adds a level by code and name, renames or deletes
    /// one. The "****" row and the levels in use by the logged-on operator cannot be deleted. The
    /// cached SystemConfig.AuthorityInfo is reloaded after each change.
    /// </summary>
    public class RegAuthorityFm : Form
    {
        /// <summary>
        /// Each row has the code as its Text and the name as SubItems[1];
        /// lsvAuthority_SelectedIndexChanged reads back exactly this layout.
        /// </summary>
        private ListView lsvAuthority;
        private TextBox txtCode;
        private TextBox txtName;
        private Button btnAdd;
        private Button btnModify;
        private Button btnDelete;

        public RegAuthorityFm()
        {
            InitializeComponent();
            // LoadList fills lsvAuthority, so it must run after InitializeComponent has created
            // the control.
            LoadList();
        }

        /// <summary>
        /// Replaces the global SystemConfig.AuthorityInfo, not just this form's copy, then clears
        /// and refills the list from it, so the list shows the cache's order and content.
        /// </summary>
        private void LoadList()
        {
            DBFunction dbFunc = new DBFunction();
            SystemConfig.AuthorityInfo = dbFunc.GetCodeNameList(DBTable.cAuthority, "");

            lsvAuthority.Items.Clear();
            foreach (CodeName cn in SystemConfig.AuthorityInfo.GetCodeNames())
            {
                ListViewItem item = lsvAuthority.Items.Add(cn.Code);
                item.SubItems.Add(cn.Name);
            }
        }

        private void lsvAuthority_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With MultiSelect off, a change of selection can first report no selected item;
            // returning here keeps the boxes filled until a row is selected again.
            if (lsvAuthority.SelectedItems.Count == 0)
                return;
            txtCode.Text = lsvAuthority.SelectedItems[0].Text;
            txtName.Text = lsvAuthority.SelectedItems[0].SubItems[1].Text;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string code = txtCode.Text.Trim();
            // The code must be 1 to 4 characters after trimming and not already cached; for
            // example " AB " becomes "AB" and passes, while a blank box or an existing code only
            // puts focus back on txtCode without a message.
            if (code.Length == 0 || code.Length > 4 || SystemConfig.AuthorityInfo.Contains(code))
            {
                txtCode.Focus();
                return;
            }
            // Writes two columns, each given as name, type, value and Common.GetLength of the
            // value; the list is reloaded right after, so it shows what the server stored.
            SocketManager.UDBClient.dbRecordWrite("cAuthority", 2,
                "C_Code", UDBClient.DefColType.COL_CHAR, code, Common.GetLength(code),
                "C_Name", UDBClient.DefColType.COL_VCHAR, txtName.Text, Common.GetLength(txtName.Text));
            LoadList();
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            string code = txtCode.Text.Trim();
            // Only an existing code can be changed, and only its C_Name; the code itself stays the
            // key in the where clause.
            if (!SystemConfig.AuthorityInfo.Contains(code))
                return;
            // Doubling single quotes keeps the code inside the SQL literal, so A'B is sent as
            // 'A''B'.
            SocketManager.UDBClient.dbRecordUpdate("cAuthority", 1, string.Format("where C_Code = '{0}'", code.Replace("'", "''")),
                new object[] { "C_Name", UDBClient.DefColType.COL_VCHAR, txtName.Text, Common.GetLength(txtName.Text) });
            LoadList();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            string code = txtCode.Text.Trim();
            // Three rows are refused silently: the "****" row, a code not in the cache, and the
            // code equal to the logged-on operator's own authority value.
            if (code == "****" || !SystemConfig.AuthorityInfo.Contains(code) || code == SystemConfig.LogonInfo.auth.GetValue())
                return;
            // Any answer other than Yes leaves the row in place.
            if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.Message_Q01), MultiLanguage.GetText(MultiLanUnique.Information),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            SocketManager.UDBClient.dbRecordDelete("cAuthority", string.Format("where C_Code = '{0}'", code.Replace("'", "''")));
            LoadList();
        }

        private void InitializeComponent()
        {
            this.lsvAuthority = new ListView();
            this.txtCode = new TextBox();
            this.txtName = new TextBox();
            this.btnAdd = new Button();
            this.btnModify = new Button();
            this.btnDelete = new Button();
            this.SuspendLayout();

            this.lsvAuthority.FullRowSelect = true;
            this.lsvAuthority.HideSelection = false;
            this.lsvAuthority.Location = new Point(12, 12);
            this.lsvAuthority.MultiSelect = false;
            this.lsvAuthority.Size = new Size(360, 260);
            this.lsvAuthority.View = View.Details;
            this.lsvAuthority.Columns.Add(MultiLanguage.GetText(MultiLanUnique.COMMON_ID), 80);
            this.lsvAuthority.Columns.Add(MultiLanguage.GetText(MultiLanUnique.COMMON_NAME), 260);
            this.lsvAuthority.SelectedIndexChanged += new EventHandler(this.lsvAuthority_SelectedIndexChanged);

            this.txtCode.Location = new Point(12, 282);
            this.txtCode.MaxLength = 4;
            this.txtCode.Size = new Size(80, 21);
            this.txtName.Location = new Point(100, 282);
            this.txtName.MaxLength = 30;
            this.txtName.Size = new Size(272, 21);

            this.btnAdd.Location = new Point(132, 312);
            this.btnAdd.Size = new Size(75, 25);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnModify.Location = new Point(215, 312);
            this.btnModify.Size = new Size(75, 25);
            this.btnModify.Text = "Modify";
            this.btnModify.Click += new EventHandler(this.btnModify_Click);
            this.btnDelete.Location = new Point(297, 312);
            this.btnDelete.Size = new Size(75, 25);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);

            this.ClientSize = new Size(384, 348);
            this.Controls.AddRange(new Control[] { this.lsvAuthority, this.txtCode, this.txtName, this.btnAdd, this.btnModify, this.btnDelete });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = MultiLanguage.GetText(MultiLanUnique.Authority_Administrator);
            this.ResumeLayout(false);
        }
    }
}
