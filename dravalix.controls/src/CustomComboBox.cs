/*
 * Builds a combo-box-like control from a borderless TextBox, a PictureBox button and a
 * ContextMenuStrip that serves as the drop-down list. The nested CustomComboItems class keeps a
 * string list in step with the menu's items, so a list index also addresses the menu item at that
 * position. Clicking the button or, in DropDownList mode, the text opens the menu below the
 * control. Choosing a menu item or turning the mouse wheel changes the shown text, and
 * SelectedIndexChanged fires only when that text actually differs from before. The selected index
 * is not stored anywhere; it is found by looking up the current text in the list each time.
 */
using System;
using System.ComponentModel;

namespace dravalix.controls
{
    using System.Drawing;
    using System.Data;
    using System.Windows.Forms;
    using System.Collections.Generic;

    /// <summary>
    /// CustomComboBox에 대한 요약 설명입니다.
    /// </summary>
    public class CustomComboBox : UserControl
    {
        /// <summary>
        /// Keeps m_items and the menu's Items collection aligned by index, so every add, remove and
        /// clear goes to both.
        /// </summary>
        public class CustomComboItems
        {
            ContextMenuStrip ctmItems;
            List<string> m_items = new List<string>();

            public CustomComboItems(ContextMenuStrip ctm)
            {
                ctmItems = ctm;
            }

            #region public Fuction
            public void Add(string str)
            {
                // Null or empty strings are skipped here, but AddRange has no such filter.
                if (string.IsNullOrEmpty(str)) return;
                m_items.Add(str);
                ctmItems.Items.Add(str);
            }

            public void AddRange(Object[] obj)
            {
                for (int i = 0; i < obj.Length; i++)
                {
                    // Elements that are not strings become null through "as string" and are still
                    // appended to both collections.
                    m_items.Add(obj[i] as string);
                    ctmItems.Items.Add(obj[i] as string);
                }
            }

            /// <summary>
            /// Removes only the first matching entry, at the same position in both collections; an
            /// unknown string is ignored.
            /// </summary>
            public void Remove(string str)
            {
                int index = m_items.IndexOf(str);
                if (index < 0) return;
                m_items.RemoveAt(index);
                ctmItems.Items.RemoveAt(index);
            }

            public void Clear()
            {
                m_items.Clear();
                ctmItems.Items.Clear();
            }

            public int IndexOf(string text)
            {
                return m_items.IndexOf(text);
            }
            
            public string this[int index]
            {
                get { return m_items[index]; }
                // The setter changes only the backing list; the menu item at that index keeps its
                // old text.
                set { m_items[index] = value; }
            }

            public bool Contains(string text)
            {
                return m_items.Contains(text);
            }

            public int Count
            {
                get { return m_items.Count; }
            }

            #endregion
        }

        public event EventHandler SelectedIndexChanged;
        public CustomComboItems Items { get; set; }

        #region 속성

        /// <summary>
        /// 콤보 상자의 스타일을 지정하는 값을 가져오거나 설정합니다.
        /// </summary>
        [Category("CustomComboBox"), Description(" 콤보 상자의 스타일을 지정하는 값을 가져오거나 설정합니다.")]
        public ComboBoxStyle DropDownStyle { get; set; }

        /// <summary>
        /// Set-only: assigning appends the array to the existing items rather than replacing them.
        /// </summary>
        [Category("CustomComboBox"), Description("Text")]
        public string[] StringRange
        {
            set
            {
                if (Items != null)
                    Items.AddRange(value);
            }
        }

        [Category("CustomComboBox"), Description("Text")]
        public string CheckText
        {
            get { return this.txtText.Text; }
            // Unlike the Text override, this writes the value without checking that it is one of
            // the items.
            set {
                base.Text = value;
                txtText.Text = value;
            }
        }

        [Category("CustomComboBox"), Description("텍스트 정렬 스타일을 지정합니다.")]
        public HorizontalAlignment TextAlign
        {
            get
            {
                return this.txtText.TextAlign;
            }
            set { txtText.TextAlign = value; }
        }

        #endregion

        #region Event
        private void CustomComboBox_Load(object sender, EventArgs e)
        {
            // In DropDownList mode the text cannot be typed, so the list is the only way to change
            // it.
            if (DropDownStyle == ComboBoxStyle.DropDownList)
            {
                txtText.ReadOnly = true;
                txtText.BackColor = Color.White;
                txtText.Cursor = Cursors.Hand;
            }
        }

        private void ctmItems_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string strbefore = txtText.Text;
            txtText.Text = e.ClickedItem.Text;
            this.Text = e.ClickedItem.Text;

            // Compares against the text before the click so that re-choosing the current item
            // raises no event.
            if (txtText.Text != strbefore && SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, new EventArgs());
            }
        }

        private void picClick_MouseDown(object sender, MouseEventArgs e)
        {
            picClick.Image = Resource.combo_click;
        }

        private void picClick_MouseUp(object sender, MouseEventArgs e)
        {
            picClick.Image = Resource.combo;
        }

        private void picClick_Click(object sender, EventArgs e)
        {
            // Highlights the current item if the shown text is in the list; free text gives -1 and
            // nothing is selected.
            int index = Items.IndexOf(this.txtText.Text);
            if (index >= 0)
            {
                ctmItems.Items[index].Select();
            }
            ctmItems.Width = this.Width;
            // The menu has AutoSize off, so its height is set by hand at 22 pixels per item plus
            // 5, e.g. 3 items give 71.
            ctmItems.Height = Items.Count * 22 + 5;

            // Opens the menu just below the control's bottom edge, aligned with its left side.
            ctmItems.Show(this, 0, this.Height);
        }

        /// <summary>
        /// Also handles the control's own Click, and does nothing unless DropDownList mode is set.
        /// </summary>
        private void txtText_Click(object sender, EventArgs e)
        {
            if (DropDownStyle == ComboBoxStyle.DropDownList)
            {
                // Moves focus off the read-only text box before the list opens.
                picClick.Focus();
                int index = Items.IndexOf(this.txtText.Text);
                if (index >= 0)
                {
                    ctmItems.Items[index].Select();
                }
                ctmItems.Width = this.Width;
                ctmItems.Height = Items.Count * 22 + 5;
                ctmItems.Show(this, 0, this.Height);
            }
        }

        private void txtText_MouseWheel(object sender, MouseEventArgs e)
        {
            string strbefore = txtText.Text;
            // If the text is not in the list the index is -1, so a downward turn with any items
            // selects item 0.
            int index = Items.IndexOf(this.txtText.Text);
            //마우스 휠 다운
            if (Items.Count > index + 1 && e.Delta < 0)
            {
                txtText.Text = Items[index + 1];
            }
            //마우스 휠 업
            else if (Items.Count > 0 && index > 0 && e.Delta > 0)
            {
                // Only the text box is updated by the wheel; base Text keeps its previous value.
                txtText.Text = Items[index - 1];
            }
            if (txtText.Text != strbefore && SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, new EventArgs());
            }

        }

        private static Boolean EndsWithSaurus(String s)
        {
            if (s.Length > 5 && s.Substring(s.Length - 6).ToLower() == "saurus")
                return true;
            else
                return false;
        }

        private void CustomComboBox_Resize(object sender, EventArgs e)
        {
            // Makes the button a square of side Height-2 at the right edge; for the default 70x20
            // size it lands at (52,1) with size 18x18, matching the designer values.
            picClick.Location = new Point(this.Width - this.Height + 2, 1);
            picClick.Size = new Size(this.Height - 2, this.Height - 2);
            // Centres the text box vertically and gives it the width left of the button, 70-18-3 =
            // 49 by default.
            txtText.Location = new Point(2, (this.Height - txtText.Height) / 2);
            txtText.Size = new Size(this.Width - picClick.Width - 3, txtText.Height);
        }

        private void CustomComboBox_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Pen line = new Pen(Color.FromArgb(198, 203, 209), 1);
            e.Graphics.DrawRectangle(line, 0, 0, this.Width - 1, this.Height - 1);
            // The separator sits at x = text width + 2, e.g. 51, just left of the button.
            e.Graphics.DrawLine(line, txtText.Width + 2, 0, txtText.Width + 2, this.Height);
        }

        #endregion

        #region 재정의

        /// <summary>
        /// 이 컨트롤을 사용하는 데 필요한 기본 Designer 지원입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Passes a new font on to the text box and the drop-down menu so all parts render alike.
        /// </summary>
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                this.txtText.Font = Font;
                this.ctmItems.Font = this.Font;
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set {
                // Values that are not in Items are silently ignored, so the text can only be set
                // to a listed item.
                if (this.Items.Contains(value))
                {
                    base.Text = value;
                    this.txtText.Text = value;
                }
            }
        }

        /// <summary>
        /// This nested delegate hides System.EventHandler inside the class, which is why
        /// SelectedIndexChanged uses it and InitializeComponent names System.EventHandler in full.
        /// </summary>
        public delegate void EventHandler(object sender, EventArgs e);
        #endregion

        #region Designer

        private System.Windows.Forms.PictureBox picClick;
        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.ContextMenuStrip ctmItems;

        /// <summary>
        /// 컨트롤의 선언, 인스턴스화 및 초기화
        /// </summary>

        public CustomComboBox()
        {
            InitializeComponent();

            // Must come after InitializeComponent, because ctmItems is created there.
            this.Items = new CustomComboItems(ctmItems);

            txtText.MouseWheel += new MouseEventHandler(txtText_MouseWheel);
            // The same wheel handler serves the button, so scrolling over either part steps
            // through the list.
            picClick.MouseWheel += new MouseEventHandler(txtText_MouseWheel);
        }

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns ctmItems, which InitializeComponent creates with it,
            // so the menu is disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.picClick = new System.Windows.Forms.PictureBox();
            this.txtText = new System.Windows.Forms.TextBox();
            this.ctmItems = new System.Windows.Forms.ContextMenuStrip(components);
            ((System.ComponentModel.ISupportInitialize)(this.picClick)).BeginInit();
            this.SuspendLayout();
            // 
            // picClick
            // 
            this.picClick.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClick.Image = global::dravalix.controls.Resource.combo;
            this.picClick.Location = new System.Drawing.Point(52, 1);
            this.picClick.Name = "picClick";
            this.picClick.Size = new System.Drawing.Size(18, 18);
            this.picClick.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picClick.TabIndex = 0;
            this.picClick.TabStop = false;
            this.picClick.Click += new System.EventHandler(this.picClick_Click);
            this.picClick.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picClick_MouseDown);
            this.picClick.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picClick_MouseUp);
            // 
            // txtText
            // 
            this.txtText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtText.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtText.Location = new System.Drawing.Point(1, 3);
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(50, 14);
            this.txtText.TabIndex = 1;
            this.txtText.Click += new System.EventHandler(this.txtText_Click);
            // 
            // ctmItems
            // 
            this.ctmItems.AutoSize = false;
            this.ctmItems.Name = "ctmItems";
            this.ctmItems.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ctmItems.ShowImageMargin = false;
            this.ctmItems.Size = new System.Drawing.Size(61, 4);
            this.ctmItems.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctmItems_ItemClicked); 
            // 
            // CustomComboBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.picClick);
            this.Name = "CustomComboBox";
            this.Size = new System.Drawing.Size(70, 20);
            this.Load += new System.EventHandler(this.CustomComboBox_Load);
            this.Click += new System.EventHandler(this.txtText_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.CustomComboBox_Paint);
            this.Resize += new System.EventHandler(this.CustomComboBox_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picClick)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The getter returns -1 whenever the shown text is not an item; the setter ignores
        /// out-of-range values and raises no SelectedIndexChanged.
        /// </summary>
        public int SelectedIndex
        {
            get { return Items.IndexOf(txtText.Text); }
            set
            {
                if (value >= 0 && value < Items.Count)
                {
                    txtText.Text = Items[value];
                    this.Text = Items[value];
                }
            }
        }

        /// <summary>
        /// Treats each item as "code:label" and matches the trimmed part before the first colon,
        /// e.g. "A01 : Name" matches "A01"; items without a colon are compared whole. Returns the
        /// first match or -1.
        /// </summary>
        public int GetIndexOf(string code)
        {
            for (int index = 0; index < Items.Count; index++)
            {

                string[] arrStr = Items[index].Split(new char[] { ':' });
                if (arrStr[0].Trim() == code) return index;
            }
            return -1;
        }
    }
}
