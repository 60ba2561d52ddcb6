/*
 * Lets the user choose which result columns are shown and in what order. The caller fills
 * m_nCntContent, m_stDefContent and m_stUseContent before showing the form. On load, each of the
 * first m_nCntContent used entries becomes a checked or unchecked row, titled from the default
 * entry its nDefIndex points to and carrying the used entry in its Tag. Up and down move the
 * selected row, and the check handler keeps key columns checked. OK builds a fresh table in row
 * order and closes with DialogResult OK, while Cancel leaves m_stUseContent as it was.
 */
using System;
using System.Windows.Forms;
using dravalix.common;
using dravalix.datamodel;

namespace dravalix.presentation.view
{
    /// <summary>
    /// Output column settings of a result list: which columns show and in what order. The caller
    /// hands in its default and current column tables; on OK m_stUseContent holds the new table.
    /// Page and merge options are handed back as they came.
    /// </summary>
    public class SetConfigFm : BasicStyle3Fm
    {
        /// <summary>
        /// Number of used entries shown; Load reads m_stUseContent[0] to [m_nCntContent - 1], so it
        /// must not exceed that array's length.
        /// </summary>
        public int m_nCntContent;
        /// <summary>
        /// Indexed by nDefIndex; its titles label the rows, and its fOutput decides which columns
        /// are locked on.
        /// </summary>
        public stDefContent[] m_stDefContent;
        public stDefContent[] m_stUseContent;
        /// <summary>
        /// Neither this nor m_fSameMerge is read or written in this form; both return to the caller
        /// with the values they were given.
        /// </summary>
        public byte m_nPageContent;
        public byte m_fSameMerge;

        private ListView lsvColumn;
        private ColumnHeader colTitle;
        private Button btnUp;
        private Button btnDown;
        private Button btnOK;
        private Button btnCancel;

        public SetConfigFm()
        {
            lsvColumn = new ListView();
            colTitle = new ColumnHeader();
            btnUp = new Button();
            btnDown = new Button();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            lsvColumn.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lsvColumn.CheckBoxes = true;
            lsvColumn.Columns.Add(colTitle);
            lsvColumn.FullRowSelect = true;
            lsvColumn.HideSelection = false;
            lsvColumn.MultiSelect = false;
            lsvColumn.Location = new System.Drawing.Point(16, 125);
            lsvColumn.Size = new System.Drawing.Size(260, 320);
            lsvColumn.View = View.Details;
            lsvColumn.ItemCheck += new ItemCheckEventHandler(lsvColumn_ItemCheck);
            colTitle.Width = 230;
            btnUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnUp.Location = new System.Drawing.Point(284, 125);
            btnUp.Size = new System.Drawing.Size(60, 24);
            btnUp.Text = "▲";
            btnUp.Click += new EventHandler(btnUp_Click);
            btnDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnDown.Location = new System.Drawing.Point(284, 155);
            btnDown.Size = new System.Drawing.Size(60, 24);
            btnDown.Text = "▼";
            btnDown.Click += new EventHandler(btnDown_Click);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Location = new System.Drawing.Point(284, 391);
            btnOK.Size = new System.Drawing.Size(60, 24);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // Cancel ends the dialog through its DialogResult alone; btnOK_Click does not run, so
            // m_stUseContent is not replaced.
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(284, 421);
            btnCancel.Size = new System.Drawing.Size(60, 24);
            ClientSize = new System.Drawing.Size(360, 460);
            Controls.Add(lsvColumn);
            Controls.Add(btnUp);
            Controls.Add(btnDown);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            // Enter runs OK and Escape runs Cancel.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            StartPosition = FormStartPosition.CenterParent;
            Name = "SetConfigFm";
            Load += new EventHandler(SetConfigFm_Load);
            ResumeLayout(false);
        }

        public override void InitControlText()
        {
            base.InitControlText();
            Text = MultiLanguage.GetText(MultiLanUnique.MLU_Setting);
            BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.MLU_Setting);
            colTitle.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Setting);
            btnOK.Text = MultiLanguage.GetText(MultiLanUnique.BTN_OK);
            btnCancel.Text = MultiLanguage.GetText(MultiLanUnique.IDS_CANCEL);
        }

        public override void InitFont()
        {
            base.InitFont();
            lsvColumn.Font = Font;
        }

        private void SetConfigFm_Load(object sender, EventArgs e)
        {
            lsvColumn.Items.Clear();
            for (int i = 0; i < m_nCntContent; i++)
            {
                stDefContent use = m_stUseContent[i];
                // The row shows the default table's title, not the used entry's own strTitle.
                ListViewItem item = new ListViewItem(m_stDefContent[use.nDefIndex].strTitle);
                item.Tag = use;
                // Any output format other than NONE shows as checked.
                item.Checked = use.fOutput != (int)eFORMAT.NONE;
                lsvColumn.Items.Add(item);
            }
        }

        /// <summary>
        /// A column whose default is SELECT is the list's key and stays shown.
        /// </summary>
        private void lsvColumn_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            stDefContent use = (stDefContent)lsvColumn.Items[e.Index].Tag;
            // Putting NewValue back to Checked undoes an uncheck, so such a column cannot be
            // hidden.
            if (m_stDefContent[use.nDefIndex].fOutput == (int)eFORMAT.SELECT)
                e.NewValue = CheckState.Checked;
        }

        /// <summary>
        /// step is -1 for up and 1 for down, and a move past either end is ignored; with the first
        /// row selected, Up computes index -1 and does nothing. Otherwise the row is removed,
        /// inserted again at its new index, then selected and scrolled into view.
        /// </summary>
        private void MoveSelected(int step)
        {
            if (lsvColumn.SelectedItems.Count == 0)
                return;
            ListViewItem item = lsvColumn.SelectedItems[0];
            int index = item.Index + step;
            if (index < 0 || index >= lsvColumn.Items.Count)
                return;
            lsvColumn.Items.Remove(item);
            lsvColumn.Items.Insert(index, item);
            item.Selected = true;
            item.EnsureVisible();
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            MoveSelected(-1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            MoveSelected(1);
        }

        /// <summary>
        /// Builds a new table in the list's order, so the caller's table is untouched on Cancel.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Sized from the caller's table, not from the row count; if m_nCntContent is 8 and the
            // table holds 10, entries 8 and 9 stay at their default value.
            stDefContent[] use = new stDefContent[m_stUseContent.Length];
            for (int i = 0; i < lsvColumn.Items.Count; i++)
            {
                stDefContent old = (stDefContent)lsvColumn.Items[i].Tag;
                stDefContent def = m_stDefContent[old.nDefIndex];
                use[i] = new stDefContent();
                // Title, index, width and editable flag are carried over unchanged from the used
                // entry; only fOutput is rebuilt.
                use[i].strTitle = old.strTitle;
                use[i].nDefIndex = old.nDefIndex;
                use[i].nColSize = old.nColSize;
                use[i].bEditable = old.bEditable;
                // Unchecked gives NONE, a checked key column gives SELECT, and any other checked
                // column gives BASE, so a checked column whose earlier format was neither NONE nor
                // BASE comes back as BASE.
                if (!lsvColumn.Items[i].Checked)
                    use[i].fOutput = (int)eFORMAT.NONE;
                else if (def.fOutput == (int)eFORMAT.SELECT)
                    use[i].fOutput = (int)eFORMAT.SELECT;
                else
                    use[i].fOutput = (int)eFORMAT.BASE;
            }
            m_stUseContent = use;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
