/*
 * Shows the entries of an AccGroupList as list view rows with the name, time code, area code and
 * group code, and lets the user delete a row or ask for another entry. Rows exist only after
 * SetAccGroupList has run, so any row the delete button finds also has a matching entry in
 * m_acclist, matched by name. The add button does no work of its own; it only raises onAddNew for
 * whoever hosts the control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using dravalix.common;
using dravalix.datamodel;
using dravalix.socket;

namespace dravalix.presentation.view.access.wizard
{
    public partial class ucFinish : UserControl, IBasicStyle
    {
        public delegate void UpdateDelegate();
        /// <summary>
        /// The list last passed to SetAccGroupList; deleting a row also calls Remove on this same
        /// object.
        /// </summary>
        private AccGroupList m_acclist;

        /// <summary>
        /// Raised with no arguments by the add button; clicks do nothing when no handler is
        /// attached.
        /// </summary>
        public event UpdateDelegate onAddNew;

        public ucFinish()
        {
            InitializeComponent();
        }

        #region Interface IBasicStyle

        /// <summary>
        /// Replaces the designer's placeholder texts, including column headers and both checkboxes,
        /// with MultiLanguage lookups.
        /// </summary>
        public void InitControlText()
        {
            lblNewAccGroupList.Text = MultiLanguage.GetText(MultiLanUnique.klADDCONFIRM_LIST);
            btnRegist.Text = MultiLanguage.GetText(MultiLanUnique.klADDCONFIRM_ADD_BTN);
            btnDelete.Text = MultiLanguage.GetText(MultiLanUnique.klADDCONFIRM_DEL_BTN);
            col_name.Text = MultiLanguage.GetText(MultiLanUnique.klACCESSGROUP_NAME);
            col_accGroup.Text = MultiLanguage.GetText(MultiLanUnique.klACCESSGROUP_ACCGRPCODE);
            col_accArea.Text = MultiLanguage.GetText(MultiLanUnique.klACCESSGROUP_ACCAREACODE);
            col_accTime.Text = MultiLanguage.GetText(MultiLanUnique.klACCESSGROUP_ACCTIMECODE);
            chkSetTerminal.Text = MultiLanguage.GetText(MultiLanUnique.klAUTO_SEND);
            chkSetUser.Text = MultiLanguage.GetText(MultiLanUnique.klAUTO_SEND2);
        }

        public void InitFont(Font font)
        {
            btnRegist.Font = font;
            btnDelete.Font = font;
        }

        public void InitData()
        {

        }

        public void Destroy()
        {

        }

        #endregion

        /// <summary>
        /// Clears and rebuilds the rows; each item is keyed by its name so that btnDelete_Click can
        /// find it again with RemoveByKey, and the sub items follow the column order time, area,
        /// group.
        /// </summary>
        public void SetAccGroupList(AccGroupList acclist)
        {
            m_acclist = acclist;
            lsvAccGroup.Items.Clear();

            foreach (AccGroup ag in m_acclist.Gets())
            {
                ListViewItem lvi = new ListViewItem(ag.Name);
                lvi.Name = ag.Name;
                lvi.SubItems.Add(ag.AccTimeCode);
                lvi.SubItems.Add(ag.AccAreaCode);
                lvi.SubItems.Add(ag.AccGroupCode);
                lsvAccGroup.Items.Add(lvi);
            }
        }

        private void btnRegist_Click(object sender, EventArgs e)
        {
            if (onAddNew != null)
            {
                onAddNew();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lsvAccGroup.SelectedItems.Count < 1)
            {
                return;
            }


            // Only the first selected row is removed; SubItems[0] holds the name, which is also
            // the item key, so one string serves both RemoveByKey and m_acclist.Remove.
            string name = lsvAccGroup.SelectedItems[0].SubItems[0].Text;
            lsvAccGroup.Items.RemoveByKey(name);
            m_acclist.Remove(name);
        }
    }
}
