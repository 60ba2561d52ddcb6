using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace dravalix.controls
{
    /// <summary>
    /// ListViewEx for the main views: its columns are ColumnHeaderEx, gathered with AddColumn and
    /// shown together by UpdateColumns; rows can be inserted at the top; a separate menu opens
    /// on right-clicking a row.
    /// </summary>
    public class ListViewCustomEx : ListViewEx
    {
        public delegate void SelectedIndexChangedDelegate(object sender, EventArgs e);

        public event SelectedIndexChangedDelegate onSelectedIndexChanged;

        /// <summary>
        /// Rows per page while Paging is on.
        /// </summary>
        public int m_PageRowCount = 1000;

        private readonly List<ColumnHeaderEx> m_pendingColumns = new List<ColumnHeaderEx>();

        public ListViewCustomEx()
        {
            View = View.Details;
            FullRowSelect = true;
        }

        [Category("ListViewCustomEx")]
        public new ColumnHeaderEx[] Columns
        {
            get
            {
                return base.Columns.OfType<ColumnHeaderEx>().ToArray();
            }
            set
            {
                m_pendingColumns.Clear();
                base.Columns.Clear();
                if (value != null)
                {
                    base.Columns.AddRange(value);
                }
            }
        }

        [Category("ListViewCustomEx")]
        public Color ListBackColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        /// <summary>
        /// Menu opened by a right click on a row.
        /// </summary>
        [Category("ListViewCustomEx")]
        public ContextMenuStrip ListContextMenu { get; set; }

        /// <summary>
        /// Shows scroll bars when the rows or columns do not fit.
        /// </summary>
        [Category("ListViewCustomEx")]
        public bool AutoScroll
        {
            get { return Scrollable; }
            set { Scrollable = value; }
        }

        /// <summary>
        /// The header takes the height of its font here; ColumnHeaderHeight, MouseHoverRecEvent
        /// and Visitor keep the designer's values only.
        /// </summary>
        [Category("ListViewCustomEx")]
        public int ColumnHeaderHeight { get; set; }

        [Category("ListViewCustomEx")]
        public bool MouseHoverRecEvent { get; set; }

        [Category("ListViewCustomEx")]
        public bool Visitor { get; set; }

        /// <summary>
        /// With Paging the rows come through AddDatatable and only the first page is listed.
        /// </summary>
        [Category("ListViewCustomEx")]
        public bool Paging { get; set; }

        [Category("ListViewCustomEx")]
        public int PageRowCount
        {
            get { return m_PageRowCount; }
            set { m_PageRowCount = value; }
        }

        public void ClearColumns()
        {
            m_pendingColumns.Clear();
        }

        public void AddColumn(ColumnHeaderEx column)
        {
            m_pendingColumns.Add(column);
        }

        /// <summary>
        /// Replaces the list's columns with those added since ClearColumns.
        /// </summary>
        public void UpdateColumns()
        {
            BeginUpdate();
            base.Columns.Clear();
            base.Columns.AddRange(m_pendingColumns.ToArray());
            EndUpdate();
        }

        public void ClearItems()
        {
            Items.Clear();
        }

        public void AddItem(ListViewItem item)
        {
            Items.Add(item);
        }

        public void AddRangeItem(ListViewItem[] items)
        {
            Items.AddRange(items);
        }

        public void InsertItem(int index, ListViewItem item)
        {
            Items.Insert(index, item);
        }

        public void InsertItems(int index, params ListViewItem[] items)
        {
            for (int i = 0; i < items.Length; i++)
            {
                Items.Insert(index + i, items[i]);
            }
        }

        /// <summary>
        /// Row index of count rows in all; it is listed when show is set and it falls on the
        /// first page of PageRowCount rows.
        /// </summary>
        public void AddDatatable(ListViewItem item, int index, int count, bool show)
        {
            if (show && index < m_PageRowCount)
            {
                Items.Add(item);
            }
        }

        /// <summary>
        /// Mono drops the column header of a list whose rows changed while it was hidden (a
        /// monitor list filled behind another view); laying it out again on showing brings it back.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                BeginUpdate();
                EndUpdate();
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (onSelectedIndexChanged != null)
            {
                onSelectedIndexChanged(this, e);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right && ListContextMenu != null && GetItemAt(e.X, e.Y) != null)
            {
                ListContextMenu.Show(this, e.Location);
            }
        }
    }
}
