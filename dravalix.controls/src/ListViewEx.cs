using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace dravalix.controls
{
    /// <summary>
    /// ListView with the list jobs of the screens: sorting by column, cells edited in place
    /// through a text box or a combo box, export to a text file, printing, and a message shown
    /// while the list is empty.
    /// </summary>
    public class ListViewEx : ListView
    {
        /// <summary>
        /// Kind of combo box cell: EDIT lets the user type a value as well as pick one; COMBOBOX
        /// and COMBOBOX_STRING only let the user pick from the list.
        /// </summary>
        public enum SubItemType
        {
            EDIT,
            COMBOBOX,
            COMBOBOX_STRING
        }

        /// <summary>
        /// Progress of SaveTextFile: the row count, the rows written so far and the file name.
        /// </summary>
        public delegate void UpdateMsgDelegate(int tCount, int cCount, string msg);

        /// <summary>
        /// A cell edited in place got new text.
        /// </summary>
        public delegate void TextChangedDelegate(int row, int col, string txt);

        public event UpdateMsgDelegate onUpdateMsg;
        public event TextChangedDelegate onTextChanged;

        private class EditCell
        {
            public int Row;
            public int Col;
            public string[] Items;
            public SubItemType Type;
        }

        private readonly List<EditCell> m_editCells = new List<EditCell>();
        private Bitmap m_messageImage;
        private Control m_editor;
        private ListViewItem m_editItem;
        private int m_editCol;
        private SubItemType m_editType;
        private int m_sortColumn = -1;
        private bool m_sortAscending = true;
        private PageSettings m_pageSettings;
        private int m_printRow;
        private readonly Thread m_thread = Thread.CurrentThread;

        public ListViewEx()
        {
            Application.Idle += Application_Idle;
        }

        #region Properties

        /// <summary>
        /// Shown in the middle of the list while it has no items; null shows nothing.
        /// </summary>
        [Category("ListViewEx")]
        public string Message { get; set; }

        /// <summary>
        /// Colour meant for the grid lines. The lines are drawn by the list itself, in the
        /// system's colour, so the value is kept for the designer only.
        /// </summary>
        [Category("ListViewEx")]
        public Color GridLinesColor { get; set; }

        /// <summary>
        /// Bounds of the cell being edited in place.
        /// </summary>
        [Category("ListViewEx")]
        public Rectangle CurRectSize { get; set; }

        /// <summary>
        /// Sorts by a column when its header is clicked; a second click reverses the order.
        /// </summary>
        [Category("ListViewEx")]
        public bool SortList { get; set; }

        /// <summary>
        /// Lets in-place editing add the missing subitems of a row up to the edited column.
        /// </summary>
        [Category("ListViewEx")]
        public bool AddSubItem { get; set; }

        #endregion

        #region Sorting

        /// <summary>
        /// Sorts the rows ascending by the text of a column, or by its number when numeric is true
        /// (text that is not a number sorts first).
        /// </summary>
        public void SortColumn(int column, bool numeric = false)
        {
            Sort(new ItemComparer(column, numeric, true));
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            if (!SortList)
            {
                return;
            }
            m_sortAscending = e.Column != m_sortColumn || !m_sortAscending;
            m_sortColumn = e.Column;
            bool numeric = Items.Cast<ListViewItem>().All(i => IsNumber(CellText(i, e.Column)));
            Sort(new ItemComparer(e.Column, numeric, m_sortAscending));
        }

        /// <summary>
        /// Reorders the rows in place (stable for equal keys). Items added later keep the position
        /// they are inserted at.
        /// </summary>
        private void Sort(ItemComparer comparer)
        {
            EndEdit(true);
            ListViewItem[] sorted = Items.Cast<ListViewItem>().OrderBy(i => i, comparer).ToArray();
            BeginUpdate();
            Items.Clear();
            Items.AddRange(sorted);
            EndUpdate();
        }

        private static bool IsNumber(string text)
        {
            double value;
            return double.TryParse(text, out value);
        }

        private static string CellText(ListViewItem item, int column)
        {
            return column < item.SubItems.Count ? item.SubItems[column].Text : string.Empty;
        }

        private class ItemComparer : IComparer<ListViewItem>
        {
            private readonly int m_column;
            private readonly bool m_numeric;
            private readonly bool m_ascending;

            public ItemComparer(int column, bool numeric, bool ascending)
            {
                m_column = column;
                m_numeric = numeric;
                m_ascending = ascending;
            }

            public int Compare(ListViewItem x, ListViewItem y)
            {
                string a = CellText(x, m_column);
                string b = CellText(y, m_column);
                int result;
                if (m_numeric)
                {
                    double da, db;
                    bool na = double.TryParse(a, out da);
                    bool nb = double.TryParse(b, out db);
                    result = na && nb ? da.CompareTo(db) : na.CompareTo(nb);
                }
                else
                {
                    result = string.Compare(a, b, StringComparison.CurrentCulture);
                }
                return m_ascending ? result : -result;
            }
        }

        #endregion

        #region In-place editing

        /// <summary>
        /// Makes a column editable through a text box; row -1 means every row.
        /// </summary>
        public void AddEditableCell(int row, int col)
        {
            m_editCells.Add(new EditCell { Row = row, Col = col, Type = SubItemType.EDIT });
        }

        /// <summary>
        /// Makes a column editable through a combo box offering items; row -1 means every row.
        /// </summary>
        public void AddComboBoxCell(int row, int col, IEnumerable items, SubItemType type)
        {
            string[] list = items.Cast<object>().Select(o => Convert.ToString(o)).ToArray();
            m_editCells.Add(new EditCell { Row = row, Col = col, Items = list, Type = type });
        }

        public void RemoveAllEditableCell()
        {
            EndEdit(false);
            m_editCells.RemoveAll(c => c.Items == null);
        }

        public void RemoveAllComboBoxCell()
        {
            EndEdit(false);
            m_editCells.RemoveAll(c => c.Items != null);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left || View != View.Details)
            {
                return;
            }
            ListViewItem item = GetItemAt(e.X, e.Y);
            if (item == null)
            {
                return;
            }

            Rectangle cell;
            int col = ColumnAt(item, e.X, out cell);
            EditCell edit = m_editCells.LastOrDefault(c => c.Col == col && (c.Row == -1 || c.Row == item.Index));
            if (edit == null)
            {
                return;
            }
            if (col >= item.SubItems.Count)
            {
                if (!AddSubItem)
                {
                    return;
                }
                while (item.SubItems.Count <= col)
                {
                    item.SubItems.Add(string.Empty);
                }
            }
            BeginEdit(item, col, cell, edit);
        }

        /// <summary>
        /// The column under x in display order, and the bounds of that cell in item's row.
        /// </summary>
        private int ColumnAt(ListViewItem item, int x, out Rectangle cell)
        {
            Rectangle row = item.Bounds;
            int left = row.X;
            foreach (ColumnHeader column in Columns.Cast<ColumnHeader>().OrderBy(c => c.DisplayIndex))
            {
                if (x >= left && x < left + column.Width)
                {
                    cell = new Rectangle(left, row.Y, column.Width, row.Height);
                    return column.Index;
                }
                left += column.Width;
            }
            cell = Rectangle.Empty;
            return -1;
        }

        private void BeginEdit(ListViewItem item, int col, Rectangle cell, EditCell edit)
        {
            EndEdit(true);
            m_editItem = item;
            m_editCol = col;
            m_editType = edit.Type;
            CurRectSize = cell;

            if (edit.Items == null)
            {
                TextBox box = new TextBox();
                box.BorderStyle = BorderStyle.FixedSingle;
                box.KeyDown += Editor_KeyDown;
                m_editor = box;
            }
            else
            {
                ComboBox combo = new ComboBox();
                combo.DropDownStyle = edit.Type == SubItemType.EDIT ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                combo.Items.AddRange(edit.Items);
                combo.SelectionChangeCommitted += (s, e) => EndEditLater(combo);
                combo.KeyDown += Editor_KeyDown;
                m_editor = combo;
            }

            string text = item.SubItems[col].Text;
            m_editor.Font = Font;
            m_editor.Bounds = cell;
            Controls.Add(m_editor);
            ComboBox comboBox = m_editor as ComboBox;
            if (comboBox != null && comboBox.DropDownStyle == ComboBoxStyle.DropDownList)
            {
                comboBox.SelectedIndex = Array.FindIndex(edit.Items, s => CellValue(s) == CellValue(text));
            }
            else
            {
                m_editor.Text = text;
            }
            Control editor = m_editor;
            editor.Leave += (s, e) => EndEditLater(editor);
            m_editor.BringToFront();
            m_editor.Focus();
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                bool commit = e.KeyCode == Keys.Enter;
                BeginInvoke((MethodInvoker)delegate
                {
                    if (m_editor == sender)
                    {
                        EndEdit(commit);
                        Focus();
                    }
                });
            }
        }

        /// <summary>
        /// The editor is not disposed inside its own events; it is closed once they are done,
        /// unless another editor has replaced it meanwhile.
        /// </summary>
        private void EndEditLater(Control editor)
        {
            if (IsHandleCreated)
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    if (m_editor == editor)
                    {
                        EndEdit(true);
                    }
                });
            }
        }

        /// <summary>
        /// The text a cell keeps of an editor's text: a COMBOBOX cell keeps only the code of
        /// "code : name"; other cells keep all of it.
        /// </summary>
        private string CellValue(string text)
        {
            int colon = text.IndexOf(':');
            return m_editType == SubItemType.COMBOBOX && colon >= 0 ? text.Substring(0, colon).Trim() : text;
        }

        /// <summary>
        /// Closes the editor; with commit, changed text goes into the cell, the row's and the
        /// cell's Tag become 1 (the screens save only rows and cells so marked) and onTextChanged
        /// is raised with the row, the column and the new text. A drop-down list left with
        /// nothing picked changes nothing.
        /// </summary>
        private void EndEdit(bool commit)
        {
            Control editor = m_editor;
            if (editor == null)
            {
                return;
            }
            m_editor = null;

            ListViewItem item = m_editItem;
            string text = CellValue(editor.Text);
            Controls.Remove(editor);
            editor.Dispose();

            if (commit && item.ListView == this && item.SubItems[m_editCol].Text != text
                && (text.Length > 0 || m_editType == SubItemType.EDIT))
            {
                item.SubItems[m_editCol].Text = text;
                item.Tag = 1;
                item.SubItems[m_editCol].Tag = 1;
                if (onTextChanged != null)
                {
                    onTextChanged(item.Index, m_editCol, text);
                }
            }
        }

        #endregion

        #region Export and printing

        /// <summary>
        /// Writes the list as text, one line per row, from column startColIdx on, cells joined by
        /// separator and each line ended by lastField. With check boxes shown only the checked
        /// rows are written, unless ignoreCheckBox is set. Returns false when the file cannot be
        /// written.
        /// </summary>
        public bool SaveTextFile(string path, int startColIdx = 0, bool ignoreCheckBox = false, bool writeHeader = true,
            string separator = ",", string lastField = "")
        {
            EndEdit(true);
            List<ListViewItem> rows = (CheckBoxes && !ignoreCheckBox ? (IEnumerable)CheckedItems : Items)
                .Cast<ListViewItem>().ToList();
            int count = Columns.Count;
            try
            {
                using (StreamWriter sw = new StreamWriter(path, false, Encoding.Default))
                {
                    if (writeHeader)
                    {
                        sw.WriteLine(string.Join(separator, Columns.Cast<ColumnHeader>().Skip(startColIdx).Select(c => c.Text)) + lastField);
                    }
                    for (int i = 0; i < rows.Count; i++)
                    {
                        IEnumerable<string> cells = Enumerable.Range(startColIdx, Math.Max(0, count - startColIdx))
                            .Select(c => CellText(rows[i], c));
                        sw.WriteLine(string.Join(separator, cells) + lastField);
                        if (onUpdateMsg != null)
                        {
                            onUpdateMsg(rows.Count, i + 1, Path.GetFileName(path));
                        }
                    }
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        public void PageSetup()
        {
            using (PageSetupDialog dialog = new PageSetupDialog())
            {
                dialog.PageSettings = PrintPageSettings;
                dialog.ShowDialog(FindForm());
            }
        }

        public void Preview(string title)
        {
            using (PrintDocument document = CreateDocument(title))
            using (PrintPreviewDialog dialog = new PrintPreviewDialog())
            {
                dialog.Document = document;
                dialog.ShowDialog(FindForm());
            }
        }

        public void Print(string title)
        {
            using (PrintDocument document = CreateDocument(title))
            using (PrintDialog dialog = new PrintDialog())
            {
                dialog.Document = document;
                dialog.UseEXDialog = true;
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    document.Print();
                }
            }
        }

        private PageSettings PrintPageSettings
        {
            get
            {
                if (m_pageSettings == null)
                {
                    m_pageSettings = new PageSettings();
                }
                return m_pageSettings;
            }
        }

        private PrintDocument CreateDocument(string title)
        {
            PrintDocument document = new PrintDocument();
            document.DocumentName = title;
            document.DefaultPageSettings = PrintPageSettings;
            document.BeginPrint += (s, e) => m_printRow = 0;
            document.PrintPage += (s, e) => PrintPage(title, e);
            return document;
        }

        /// <summary>
        /// Prints the title, the column headers and as many rows as fit, with the columns scaled
        /// down to the page width when they are wider.
        /// </summary>
        private void PrintPage(string title, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle area = e.MarginBounds;
            float y = area.Top;

            using (Font titleFont = new Font(Font.FontFamily, Font.Size + 4, FontStyle.Bold))
            {
                g.DrawString(title ?? string.Empty, titleFont, Brushes.Black, area.Left, y);
                y += titleFont.GetHeight(g) * 1.5f;
            }

            List<ColumnHeader> columns = Columns.Cast<ColumnHeader>().OrderBy(c => c.DisplayIndex).ToList();
            int totalWidth = Math.Max(1, columns.Sum(c => c.Width));
            float scale = Math.Min(1f, area.Width / (float)totalWidth);
            float rowHeight = Font.GetHeight(g) + 4;
            StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
            format.Trimming = StringTrimming.EllipsisCharacter;

            using (Font headerFont = new Font(Font, FontStyle.Bold))
            {
                PrintRow(g, columns, c => c.Text, headerFont, area.Left, y, rowHeight, scale, format);
            }
            y += rowHeight;

            while (m_printRow < Items.Count && y + rowHeight <= area.Bottom)
            {
                ListViewItem item = Items[m_printRow++];
                PrintRow(g, columns, c => CellText(item, c.Index), Font, area.Left, y, rowHeight, scale, format);
                y += rowHeight;
            }
            e.HasMorePages = m_printRow < Items.Count;
        }

        private static void PrintRow(Graphics g, List<ColumnHeader> columns, Func<ColumnHeader, string> text, Font font,
            float x, float y, float height, float scale, StringFormat format)
        {
            foreach (ColumnHeader column in columns)
            {
                RectangleF cell = new RectangleF(x, y, column.Width * scale, height);
                g.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
                g.DrawString(text(column), font, Brushes.Black, RectangleF.Inflate(cell, -2, -2), format);
                x += cell.Width;
            }
        }

        #endregion

        #region Empty-list message

        /// <summary>
        /// Items are added straight to Items, which raises no event, so the message is shown or
        /// removed once the program is idle. It is drawn into the list's background image, which
        /// the list paints under its rows. Mono raises Idle on every thread's message loop (the wait
        /// dialog runs one of its own), so the work is done only on the thread that made the list.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            if (Thread.CurrentThread != m_thread)
            {
                return;
            }
            Size size = ClientSize;
            bool show = Items.Count == 0 && !string.IsNullOrEmpty(Message) && IsHandleCreated && size.Width > 0 && size.Height > 0;
            if (!show)
            {
                if (m_messageImage != null)
                {
                    BackgroundImage = null;
                    m_messageImage.Dispose();
                    m_messageImage = null;
                }
                return;
            }
            if (m_messageImage != null && m_messageImage.Size == size && (string)m_messageImage.Tag == Message)
            {
                return;
            }

            Bitmap image = new Bitmap(size.Width, size.Height);
            image.Tag = Message;
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(BackColor);
                TextRenderer.DrawText(g, Message, Font, new Rectangle(0, 0, size.Width, Math.Min(size.Height, Font.Height * 4)),
                    SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
            BackgroundImage = image;
            if (m_messageImage != null)
            {
                m_messageImage.Dispose();
            }
            m_messageImage = image;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Application.Idle -= Application_Idle;
                if (m_messageImage != null)
                {
                    m_messageImage.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
