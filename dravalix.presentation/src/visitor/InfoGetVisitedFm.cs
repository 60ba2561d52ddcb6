/*
 * Lets the user pick a past visitor from tVisited and hands that record's details back to the
 * opener. The whole list is read once in the constructor. Find filters that in-memory list by the
 * search text and refills the list view, keeping each record in its row's Tag. OK, or a
 * double-click, copies the chosen record into the public d_ fields, raises onUpdate with the form
 * itself and closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using dravalix.common;
using dravalix.datamodel;
using dravalix.socket;

namespace dravalix.presentation.view.visitor
{
    /// <summary>
    /// The visitors whose visits are finished (tVisited), searched by name, unique number, company
    /// or phone. The chosen one's personal fields go back to the visitor form through onUpdate.
    /// </summary>
    public class InfoGetVisitedFm : Form
    {
        public delegate void UpdateDelegate(InfoGetVisitedFm infoGetVisted);
        public event UpdateDelegate onUpdate;

        public string d_name;
        public string d_unique;
        public string d_regdate;
        public string d_company;
        public string d_info;
        public string d_phone;
        public string d_email;
        public string d_address;
        public string d_remark;

        private List<Visited> m_visited;
        private TextBox txtFind;
        private Button btnFind;
        private ListView lsvVisited;
        private Button btnOk;
        private Button btnClose;

        public InfoGetVisitedFm()
        {
            InitializeComponent();
            // Read once; later searches filter this list and do not query again.
            m_visited = new DBFunction().GetVisitedList();
            Find();
        }

        private void Find()
        {
            string word = txtFind.Text.Trim();
            lsvVisited.Items.Clear();
            foreach (Visited v in m_visited)
            {
                // An empty search shows every record; otherwise a row stays if the text is a
                // case-sensitive substring of the name, unique number, company or phone.
                if (word.Length > 0 && !(v.Name.Contains(word) || v.Unique.Contains(word) || v.Company.Contains(word) || v.Phone.Contains(word)))
                    continue;
                ListViewItem item = lsvVisited.Items.Add(v.Name);
                item.SubItems.Add(v.Unique);
                item.SubItems.Add(v.Company);
                item.SubItems.Add(v.Phone);
                item.SubItems.Add(v.LastDate);
                item.Tag = v;
            }
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            Find();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Without a selection only a message is shown and the form stays open.
            if (lsvVisited.SelectedItems.Count == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LID_TEXT_NO_DATA_PROCESS));
                return;
            }
            Visited v = (Visited)lsvVisited.SelectedItems[0].Tag;
            d_name = v.Name;
            d_unique = v.Unique;
            d_regdate = v.RegDate;
            d_company = v.Company;
            d_info = v.Info;
            d_phone = v.Phone;
            d_email = v.Email;
            d_address = v.Address;
            d_remark = v.Remark;
            // The handler gets the form itself and reads the d_ fields, which are set just above.
            if (onUpdate != null)
                onUpdate(this);
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// AcceptButton is the search button, so Enter in the form runs a search rather than OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtFind = new TextBox();
            this.btnFind = new Button();
            this.lsvVisited = new ListView();
            this.btnOk = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();

            this.txtFind.Location = new Point(12, 12);
            this.txtFind.Size = new Size(300, 21);
            this.btnFind.Location = new Point(320, 10);
            this.btnFind.Size = new Size(80, 25);
            this.btnFind.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_FIND);
            this.btnFind.Click += new EventHandler(this.btnFind_Click);

            this.lsvVisited.FullRowSelect = true;
            this.lsvVisited.MultiSelect = false;
            this.lsvVisited.HideSelection = false;
            this.lsvVisited.Location = new Point(12, 42);
            this.lsvVisited.Size = new Size(576, 320);
            this.lsvVisited.View = View.Details;
            foreach (MultiLanUnique column in new MultiLanUnique[] { MultiLanUnique.TDS_NAME, MultiLanUnique.TDS_SOCIALID, MultiLanUnique.TDS_VISITOR_COMPANY, MultiLanUnique.TDS_PHONE, MultiLanUnique.TDS_LAST_VISITING_DATE })
                this.lsvVisited.Columns.Add(MultiLanguage.GetText(column), 110);
            this.lsvVisited.DoubleClick += new EventHandler(this.btnOk_Click);

            this.btnOk.Location = new Point(392, 370);
            this.btnOk.Size = new Size(95, 25);
            this.btnOk.Text = MultiLanguage.GetText(MultiLanUnique.CommandName_Ok);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnClose.Location = new Point(493, 370);
            this.btnClose.Size = new Size(95, 25);
            this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.InfoUsers_END);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);

            this.AcceptButton = this.btnFind;
            this.ClientSize = new Size(600, 405);
            this.Controls.AddRange(new Control[] { this.txtFind, this.btnFind, this.lsvVisited, this.btnOk, this.btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = MultiLanguage.GetText(MultiLanUnique.ListBadgeInfo_Search);
            this.ResumeLayout(false);
        }
    }
}
