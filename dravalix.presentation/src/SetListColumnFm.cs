/*
 * Lets the user edit, for one kind of list chosen by a ColumnType, which columns that list has,
 * each column's width and whether it is visible. The settings are stored as comma-separated text
 * in a file under the config folder below Global.StartupPath. The constructor stores the type and
 * calls init, which reads that type's file, or a built-in default when the file is empty, and
 * turns each name/width/visible entry into a row of lsvData. btnApply_Click turns the rows back
 * into the same text and overwrites the file. The arrow buttons and drag handlers move entries
 * between lsvInUse and lsvAvailable by copying each entry's Text and Name into a new item.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.common.file_IO;
using dravalix.controls;
using dravalix.datamodel;

namespace dravalix.presentation.view
{
    public partial class SetListColumnFm : BasicStyleFm
    {
        #region Constructor

        /// <summary>
        /// Built-in layouts, one per ColumnType, that init uses when the saved file is empty or
        /// ReadToEnd returns null. Each comma-separated entry is key/width/visible; the key is
        /// shown through MultiLanguage.GetText and kept as the row's Name.
        /// </summary>
        const string m_monitorListColumn = "TDS_TERMINAL/120/true,TDS_USERID/120/true,TDS_NAME/120/true,TDC_UNIQUE_NUMBER/120/true,TDS_BRANCH/120/true,TDS_DEPARTMENT/120/true,TDS_TITLE/120/true,TDS_LOCATION/120/true,TDS_ACCESSGROUP/120/true,TDS_CLASS/120/true,TDS_MODE/120/true,TDS_TYPE/120/true,TDS_CARDSERIAL/120/true,TDS_RESULT/120/true,TDC_EXTERNAL_DEVICE/120/true,TDC_PASS_COUNT/120/true";
        const string m_terminalListColumn = "TDS_NAME/120/true,TDS_BRANCH/120/true,TDC_INSTALL_TYPE/120/true,TDS_FUNCTION/120/true,TDS_ZONE_ENTER/120/true,TDS_ZONE_EXIT/120/true,TDC_REMOTE_CONTROL/120/true,TDS_LOCATION/120/true,TDS_IPADDRESS/120/true,TDS_MACADDR/120/true,TDS_VERSION/120/true,TDS_TIMEZONE/120/true,TDC_TYPE/120/true";
        const string m_employeeListColumn = "TDS_NAME/120/true,TDS_UNIQUEID/120/true,TDS_LOCATION/120/true,TDS_BRANCH/120/true,TDS_DEPARTMENT/120/true,TDS_TITLE/120/true,TDS_AUTHORITY/120/true,TDS_ACCESSGROUP/120/true,TDS_CODE_TA/120/true,TDS_CODE_PAYROLL/120/true,TDS_CODE_MEAL/120/true,TDS_FINGERPRINT_COUNT/120/true,TDS_CARD_COUNT/120/true,TDS_FACE_COUNT/120/true,TDS_IRIS_COUNT/120/true,TDS_REG_SERVER/120/true";
        const string m_visitorListColumn = "TDS_NAME/120/true,TDS_SOCIALID/120/true,TDS_LOCATION/120/true,TDS_VISITOR_COMPANY/120/true,TDS_VISITOR_INFO/120/true,TDS_ACCESSGROUP/120/true,TDS_VISIT_BRANCH/120/true,TDS_VISIT_DEPARTMENT/120/true,TDS_VISIT_PERSON/120/true,TDS_VISIT_PURPOSE/120/true,TDS_FINGERPRINT_COUNT/120/true,TDS_CARD_COUNT/120/true";
        const string m_blacklistListColumn = "TDS_NAME/120/true,TDC_UNIQUE_NUMBER/120/true,TDS_CLASS/120/true,TDS_ACCESSGROUP/120/true,TDS_REGDATE/120/true";

        /// <summary>
        /// Chooses both the file init reads and the file btnApply_Click writes; it is set once, in
        /// the constructor.
        /// </summary>
        private ColumnType m_type;


        public SetListColumnFm(ColumnType type)
        {
            // InitializeComponent must run first because init adds rows to lsvData, and m_type
            // must be set before init because init branches on it.
            InitializeComponent();
            m_type = type;
            this.init();
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with translated ones after the base class has
        /// set its own; the visible column header stays the fixed word Visible.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();

            this.Text = MultiLanguage.GetText(MultiLanUnique.LBL_COLUMN_SETTING);
            this.btnApply.ButtonText = MultiLanguage.GetText(MultiLanUnique.BTN_OK);
            this.btnCancel.ButtonText = MultiLanguage.GetText(MultiLanUnique.BTN_CANCEL);
            this.lblValid.Text = MultiLanguage.GetText(MultiLanUnique.LBL_VALID_COLUMN);
            this.lblInvalid.Text = MultiLanguage.GetText(MultiLanUnique.LBL_INVALID_COLUMN);
            this.col_name.Text = MultiLanguage.GetText(MultiLanUnique.TBC_TDS_NAME);
            this.col_size.Text = MultiLanguage.GetText(MultiLanUnique.TBC_WIDTH);
            this.col_visible.Text = "Visible";
        }

        public override void InitFont()
        {
            // The base InitFont runs first, then the Apply and Cancel buttons are given the form's
            // font.
            base.InitFont();
            this.btnApply.Font = this.Font;
            this.btnCancel.Font = this.Font;
        }

        private void init()
        {
            FileManager fm = new FileManager();
            String config_data = null;
            String[] column = null;

            // Monitoring is tested by its own if, and the other types by the else-if chain after
            // it; since m_type holds one value, at most one file is read. An empty or null result
            // from ReadToEnd falls back to the matching constant, so both paths end with column
            // split on commas.
            if(m_type == ColumnType.Monitoring)
            {
                config_data = fm.ReadToEnd(String.Format("{0}\\config\\MonitorListColumn.dat", Global.StartupPath));
                
                if (string.IsNullOrEmpty(config_data))
                {
                    config_data = m_monitorListColumn;
                    column = config_data.Split(new char[] { ',' });
                }
                else
                {
                    column = config_data.Split(new char[] { ',' });
                }

            }
            if (m_type == ColumnType.Terminal)
            {
                config_data = fm.ReadToEnd(String.Format("{0}\\config\\TerminalListColumn.dat", Global.StartupPath));

                if (string.IsNullOrEmpty(config_data))
                {
                    config_data = m_terminalListColumn;
                    column = config_data.Split(new char[] { ',' });
                }
                else
                {
                    column = config_data.Split(new char[] { ',' });
                }

            }
            else if(m_type == ColumnType.Employee)
            {
                config_data = fm.ReadToEnd(String.Format("{0}\\config\\EmployeeListColumn.dat", Global.StartupPath));

                if (string.IsNullOrEmpty(config_data))
                {
                    config_data = m_employeeListColumn;
                    column = config_data.Split(new char[] { ',' });
                }
                else
                {
                    column = config_data.Split(new char[] { ',' });
                }
            }
            else if(m_type == ColumnType.Visitor)
            {
                config_data = fm.ReadToEnd(String.Format("{0}\\config\\VisitorListColumn.dat", Global.StartupPath));

                if (string.IsNullOrEmpty(config_data))
                {
                    config_data = m_visitorListColumn;
                    column = config_data.Split(new char[] { ',' });
                }
                else
                {
                    column = config_data.Split(new char[] { ',' });
                }
            }
            else if(m_type == ColumnType.Blacklist)
            {
                config_data = fm.ReadToEnd(String.Format("{0}\\config\\BlacklistListColumn.dat", Global.StartupPath));

                if (string.IsNullOrEmpty(config_data))
                {
                    config_data = m_blacklistListColumn;
                    column = config_data.Split(new char[] { ',' });
                }
                else
                {
                    column = config_data.Split(new char[] { ',' });
                }
            }

            // combo box
            System.Collections.Specialized.StringCollection sc = new System.Collections.Specialized.StringCollection();
            sc.AddRange(new string[] { "true", "false" });
            // Column indices 1 and 2 match the width and visible subitems added below, so width is
            // edited as text and visible is picked from the two strings in sc.
            lsvData.AddEditableCell(-1, 1);
            lsvData.AddComboBoxCell(-1, 2, sc, ListViewEx.SubItemType.COMBOBOX);


             for (int i = 0; i < column.Length; i++)
             {
                 // An empty entry ends loading instead of being skipped. A file written by
                 // btnApply_Click ends with a comma, so Split yields an empty last entry:
                 // "A/120/true,B/80/false," splits into A, B and an empty string, and the loop
                 // returns there after adding two rows.
                 if (string.IsNullOrEmpty(column[i]))
                     return;
                 // Entries with fewer than two '/' separators are skipped. Any fields after the
                 // third are ignored.
                 string[] data= column[i].Split(new char[] { '/' });
                 if (data.Length < 3)
                     continue;

                 // The row shows the translated text but keeps the untranslated key in Name, which
                 // btnApply_Click writes back, so the saved file holds keys rather than translated
                 // text.
                 ListViewItem lvi = new ListViewItem(MultiLanguage.GetText(data[0]));
                 lvi.Name = data[0];
                 lvi.SubItems.Add(data[1]);
                 lvi.SubItems.Add(data[2]); 
                 this.lsvData.Items.Add(lvi);

             }
        }


        #endregion

        #region control event

        private void btnApply_Click(object sender, EventArgs e)
        {   
            string config_data = "";

            // Each row becomes Name/width/visible followed by a comma, so two rows give
            // "TDS_NAME/120/true,TDS_BRANCH/80/false," with a trailing comma, and zero rows give
            // an empty string. The cell texts are written exactly as they stand.
            for (int i = 0; i < (this.lsvData.Items.Count); i++)
            {
                string data = this.lsvData.Items[i].Name.ToString();
                data += "/";
                data += this.lsvData.Items[i].SubItems[1].Text;
                data += "/";
                data += this.lsvData.Items[i].SubItems[2].Text; 
                data += ",";
                config_data += data;                
            }

            FileManager fm = new FileManager();

            // FileMode.Create replaces any earlier file. As in init, Monitoring has its own if,
            // separate from the else-if chain, and at most one file is written.
            if(m_type == ColumnType.Monitoring)
            {
                fm.Write(String.Format("{0}\\config\\MonitorListColumn.dat", Global.StartupPath), config_data, System.IO.FileMode.Create);
            }
            if (m_type == ColumnType.Terminal)
            {
                fm.Write(String.Format("{0}\\config\\TerminalListColumn.dat", Global.StartupPath), config_data, System.IO.FileMode.Create);
            }
            else if (m_type == ColumnType.Employee)
            {
                fm.Write(String.Format("{0}\\config\\EmployeeListColumn.dat", Global.StartupPath), config_data, System.IO.FileMode.Create);
            }
            else if (m_type == ColumnType.Visitor)
            {
                fm.Write(String.Format("{0}\\config\\VisitorListColumn.dat", Global.StartupPath), config_data, System.IO.FileMode.Create);
            }
            else if (m_type == ColumnType.Blacklist)
            {
                fm.Write(String.Format("{0}\\config\\BlacklistListColumn.dat", Global.StartupPath), config_data, System.IO.FileMode.Create);
            }

            // Setting DialogResult closes the form when it was opened with ShowDialog and tells
            // the caller that the layout was saved.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

            // Closes without writing anything, so the file keeps its previous content.
            this.Close();
        }

        private void btnRight_Click(object sender, EventArgs e)
        {
            if (this.lsvInUse.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.lsvInUse.SelectedItems.Count; i++)
                {
                    // New items are created instead of moving the selected ones because a
                    // ListViewItem can belong to only one ListView at a time; only Text and Name
                    // are carried over.
                    this.lsvAvailable.Items.Add(new ListViewItem(this.lsvInUse.SelectedItems[i].Text) { Name = this.lsvInUse.SelectedItems[i].Name });
                }

                // Removal runs from the last selected item down because each RemoveAt shrinks
                // SelectedItems; counting upward would skip items or run past the end.
                for (int i = this.lsvInUse.SelectedItems.Count - 1; i >= 0; i--)
                {
                    this.lsvInUse.Items.RemoveAt(this.lsvInUse.SelectedItems[i].Index);
                }
            }
        }

        /// <summary>
        /// Mirror of btnRight_Click, from lsvAvailable into lsvInUse, with the same
        /// copy-then-remove-backwards order.
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            if (this.lsvAvailable.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.lsvAvailable.SelectedItems.Count; i++)
                {
                     this.lsvInUse.Items.Add(new ListViewItem(this.lsvAvailable.SelectedItems[i].Text) { Name = this.lsvAvailable.SelectedItems[i].Name });
                }

                for (int i = this.lsvAvailable.SelectedItems.Count - 1; i >= 0; i--)
                {
                    this.lsvAvailable.Items.RemoveAt(this.lsvAvailable.SelectedItems[i].Index);
                }
            }
        }

        private void btnAllRight_Click(object sender, EventArgs e)
        {
            if (this.lsvInUse.Items.Count > 0)
            {
                for (int i = 0; i < this.lsvInUse.Items.Count; i++)
                {
                    this.lsvAvailable.Items.Add(new ListViewItem(this.lsvInUse.Items[i].Text) { Name = this.lsvInUse.Items[i].Name });
                }
                // The source is emptied with Clear only after every item has been copied, so no
                // reverse removal is needed here.
                this.lsvInUse.Items.Clear();
            }
        }

        /// <summary>
        /// Mirror of btnAllRight_Click in the other direction, moving every item of lsvAvailable
        /// into lsvInUse.
        /// </summary>
        private void btnAllLeft_Click(object sender, EventArgs e)
        {
            if (this.lsvAvailable.Items.Count > 0)
            {
                for (int i = 0; i < this.lsvAvailable.Items.Count; i++)
                {
                     this.lsvInUse.Items.Add(new ListViewItem(this.lsvAvailable.Items[i].Text) { Name = this.lsvAvailable.Items[i].Name });
                }
                this.lsvAvailable.Items.Clear();
            }
        }

        #region DragDrop

        /// <summary>
        /// Wired by the designer to lsvInUse's ItemDrag; the drag data is lsvInUse's current
        /// SelectedItems collection.
        /// </summary>
        private void lsvUnused_ItemDrag(object sender, ItemDragEventArgs e)
        {
            this.lsvInUse.DoDragDrop(this.lsvInUse.SelectedItems, DragDropEffects.Copy | DragDropEffects.Move);
        }

        private void lsvUnused_DragEnter(object sender, DragEventArgs e)
        {
            // Shows the Copy effect for any drag that enters lsvInUse.
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Wired to lsvInUse's DragDrop: each dragged item is copied into lsvInUse and then removed
        /// from the list it came from. When items are dropped back onto lsvInUse itself, the copies
        /// go to the end and the originals are removed, so they move to the end.
        /// </summary>
        private void lsvUnused_DragDrop(object sender, DragEventArgs e)
        {
            ListView.SelectedListViewItemCollection col = (ListView.SelectedListViewItemCollection)e.Data.GetData(typeof(ListView.SelectedListViewItemCollection));

            foreach (ListViewItem temp in col)
            {
                this.lsvInUse.Items.Add(new ListViewItem(temp.Text) { Name = temp.Name });
                temp.Remove();
            }
        }

        private void lsvUse_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Wired to lsvAvailable's ItemDrag; the drop handlers of both lists accept a selection
            // collection from either list.
            this.lsvAvailable.DoDragDrop(this.lsvAvailable.SelectedItems, DragDropEffects.Copy | DragDropEffects.Move);
        }

        private void lsvUse_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Wired to lsvAvailable's DragDrop: copies each dragged item into lsvAvailable and removes
        /// the original from its own list.
        /// </summary>
        private void lsvUse_DragDrop(object sender, DragEventArgs e)
        {
            ListView.SelectedListViewItemCollection col = (ListView.SelectedListViewItemCollection)e.Data.GetData(typeof(ListView.SelectedListViewItemCollection));

            foreach (ListViewItem temp in col)
            {
                this.lsvAvailable.Items.Add(new ListViewItem(temp.Text) { Name = temp.Name });
                temp.Remove();
            }
        }
        #endregion

        #endregion
    }
}
