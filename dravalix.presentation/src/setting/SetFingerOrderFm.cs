/*
 * Shows a dialog where the user reorders ten fingers and gets the result back as a ten-character
 * digit string. The constructor stores the incoming string in FingerOrder and fills a two-column
 * list with one row per digit, showing the finger name and hiding the digit. The Top, Prev, Next
 * and Bottom buttons move only the first selected row within the list, and Reset rebuilds the list
 * from the default string. Apply joins the hidden digits in on-screen order into FingerOrder and
 * closes with DialogResult.OK. Cancel closes without copying the list back.
 */
using System;
using System.Windows.Forms;

using dravalix.controls;
using dravalix.common;
using dravalix.datamodel;

using dravalix.presentation.Properties;

namespace dravalix.presentation.view.setting
{
    public class SetFingerOrderFm : BasicStyle2Fm
    {
        #region field
        /// <summary>
        /// Designer container that Dispose releases when it is not null; InitializeComponent here
        /// never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ListView lsvFinger;
        private ColumnHeader col_finger;
        /// <summary>
        /// Zero-width first column, so its cell is the item text: the raw digit that Apply joins
        /// back into FingerOrder.
        /// </summary>
        private ColumnHeader col_index;
        private PictureBoxEx btnCancel;
        private PictureBoxEx btnApply;
        private ColorButton btnReset;
        private ColorButton btnTop;
        private ColorButton btnPrev;
        private ColorButton btnNext;
        private ColorButton btnBottom;
        #endregion field 끝

        #region property
        /// <summary>
        /// Input and output of the dialog. Read after the form closes, it holds the joined order
        /// after Apply. After Cancel it holds the value last set by the constructor or Reset, or
        /// the default if that value was blank or not ten long.
        /// </summary>
        public string FingerOrder { get; set; }
        #endregion property 끝

        #region constructor
        /// <summary>
        /// InitializeComponent must run first so the list exists, and FingerOrder must be set
        /// before RefreshFingerOrder reads it.
        /// </summary>
        public SetFingerOrderFm(string fo)
        {
            InitializeComponent();
            FingerOrder = fo;
            RefreshFingerOrder();
        }
        #endregion constructor 끝

        #region method
        /// <summary>
        /// Replaces the designer placeholder texts on the title, message, buttons and finger column
        /// header with localized strings.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();
            this.Text = MultiLanguage.GetText(MultiLanUnique.set_fnger_ord_tel);
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.set_fnger_ord_cap);
            this.btnApply.Text = MultiLanguage.GetText(MultiLanUnique.common_apply);
            this.btnCancel.Text = MultiLanguage.GetText(MultiLanUnique.comon_cancel);
            this.btnReset.Text = MultiLanguage.GetText(MultiLanUnique.set_fnger_ord_rst);
            this.btnPrev.Text = MultiLanguage.GetText(MultiLanUnique.set_fnger_ord_prv);
            this.btnNext.Text = MultiLanguage.GetText(MultiLanUnique.set_fnger_ord_nxt);
            this.btnTop.Text = MultiLanguage.GetText(MultiLanUnique.set_fnger_ord_top);
            this.btnBottom.Text = MultiLanguage.GetText(MultiLanUnique.set_fnger_ord_btm);
            this.col_finger.Text = MultiLanguage.GetText(MultiLanUnique.set_fnger_ord_col);
        }
        /// <summary>
        /// Runs base.InitFont first, then copies this.Font onto every button so they all share the
        /// form's font.
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();
            this.btnApply.Font = this.Font;
            this.btnBottom.Font = this.Font;
            this.btnCancel.Font = this.Font;
            this.btnNext.Font = this.Font;
            this.btnPrev.Font = this.Font;
            this.btnReset.Font = this.Font;
            this.btnTop.Font = this.Font;
        }

        /// <summary>
        /// Rebuilds the list from FingerOrder, one row per character. FingerOrder must hold at
        /// least ten digit characters: a shorter string makes Substring throw, and a non-digit
        /// makes Convert.ToInt32 throw.
        /// </summary>
        private void RefreshFingerOrder()
        {
            lsvFinger.Items.Clear();
            string fingerName;
            for (int ix = 0; ix < 10; ix++)
            {
                string strIndex = FingerOrder.Substring(ix, 1);
                // The stored digit is zero-based and GetFingerName takes it plus one, so digit 5
                // is looked up as 6.
                fingerName = Common.GetFingerName(Convert.ToInt32(strIndex) + 1);
                // The item text keeps the raw digit in the zero-width index column, and Apply
                // reads it back from there.
                ListViewItem item = new ListViewItem(strIndex);
                item.SubItems.Add(fingerName);
                lsvFinger.Items.Add(item);
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // The default order: ten digits, each used once.
            FingerOrder = "0516273849";
            RefreshFingerOrder();
        }

        /// <summary>
        /// Moves the first selected row to position 0, and does nothing when no row is selected.
        /// Removing and re-inserting the same item object keeps its digit and finger name together.
        /// </summary>
        private void btnTop_Click(object sender, EventArgs e)
        {
            if (lsvFinger.SelectedItems.Count > 0)
            {
                ListViewItem selectedItem = lsvFinger.SelectedItems[0];
                lsvFinger.Items.Remove(selectedItem);
                lsvFinger.Items.Insert(0, selectedItem);
            }
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (lsvFinger.SelectedItems.Count > 0)
            {
                ListViewItem selectedItem = lsvFinger.SelectedItems[0];
                int pos = selectedItem.Index;
                // Row 0 cannot move up. For pos 3, the item is removed and inserted at 2, which
                // swaps it with the row above.
                if (pos > 0)
                {
                    lsvFinger.Items.Remove(selectedItem);
                    lsvFinger.Items.Insert(pos - 1, selectedItem);
                }
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (lsvFinger.SelectedItems.Count > 0)
            {
                ListViewItem selectedItem = lsvFinger.SelectedItems[0];
                int pos = selectedItem.Index;
                // Only moves when a row exists below. After Remove the list shrinks by one, so
                // inserting at pos + 1 lands just after the old neighbour.
                if (lsvFinger.Items.Count > (pos + 1))
                {
                    lsvFinger.Items.Remove(selectedItem);
                    lsvFinger.Items.Insert(pos + 1, selectedItem);
                }
            }
        }

        private void btnBottom_Click(object sender, EventArgs e)
        {
            if (lsvFinger.SelectedItems.Count > 0)
            {
                ListViewItem selectedItem = lsvFinger.SelectedItems[0];
                lsvFinger.Items.Remove(selectedItem);
                // After Remove the count is nine, so inserting at Count appends the row.
                lsvFinger.Items.Insert(lsvFinger.Items.Count, selectedItem);
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Joins the digits in on-screen order. Moving the second row of "0516273849" to the
            // top gives "5016273849".
            FingerOrder = "";
            // SubItems[0] is the item text in the hidden digit column, not the finger name. With
            // ten rows the result is ten characters again.
            for (int ix = 0; ix < lsvFinger.Items.Count; ix++)
                FingerOrder += lsvFinger.Items[ix].SubItems[0].Text;
            // Set before Close so that a caller using ShowDialog can tell Apply from Cancel.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The moves only change the list, so FingerOrder still holds the value last set by the
        /// constructor or Reset. DialogResult is not set to OK here.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Guards the value returned to the caller. A blank string, or any length other than
            // ten such as "0516", is replaced by the default order.
            if (string.IsNullOrEmpty(FingerOrder.Trim()) || FingerOrder.Length != 10)
                FingerOrder = "0516273849";
            Close();
        }
        #endregion method 끝
        #region Initialize Component
        /// <summary>
        /// Releases the components container, then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the list with col_index first at width 0, so each row's digit is stored but
        /// hidden. It also wires each button's Click event to its handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.lsvFinger = new System.Windows.Forms.ListView();
            this.col_index = new System.Windows.Forms.ColumnHeader();
            this.col_finger = new System.Windows.Forms.ColumnHeader();
            this.btnCancel = new dravalix.controls.PictureBoxEx();
            this.btnApply = new dravalix.controls.PictureBoxEx();
            this.btnReset = new dravalix.controls.ColorButton();
            this.btnTop = new dravalix.controls.ColorButton();
            this.btnPrev = new dravalix.controls.ColorButton();
            this.btnNext = new dravalix.controls.ColorButton();
            this.btnBottom = new dravalix.controls.ColorButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            this.SuspendLayout();
            // 
            // lsvFinger
            // 
            this.lsvFinger.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_index,
            this.col_finger});
            this.lsvFinger.FullRowSelect = true;
            this.lsvFinger.GridLines = true;
            this.lsvFinger.Location = new System.Drawing.Point(12, 76);
            this.lsvFinger.Name = "lsvFinger";
            this.lsvFinger.Size = new System.Drawing.Size(216, 273);
            this.lsvFinger.TabIndex = 8;
            this.lsvFinger.UseCompatibleStateImageBehavior = false;
            this.lsvFinger.View = System.Windows.Forms.View.Details;
            // 
            // col_index
            // 
            this.col_index.Width = 0;
            // 
            // col_finger
            // 
            this.col_finger.Width = 201;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_gry;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_gry_click;
            this.btnCancel.ButtonEnter = null;
            this.btnCancel.ButtonLeave = null;
            this.btnCancel.ButtonText = "#취소";
            this.btnCancel.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.ButtonTextColor = System.Drawing.Color.White;
            this.btnCancel.ButtonTextSize = 9;
            this.btnCancel.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_gry;
            this.btnCancel.Location = new System.Drawing.Point(223, 359);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 25);
            this.btnCancel.TabIndex = 32;
            this.btnCancel.TabStop = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.BackColor = System.Drawing.Color.Transparent;
            this.btnApply.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_blue;
            this.btnApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnApply.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_blue_click;
            this.btnApply.ButtonEnter = null;
            this.btnApply.ButtonLeave = null;
            this.btnApply.ButtonText = "#적용";
            this.btnApply.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnApply.ButtonTextColor = System.Drawing.Color.White;
            this.btnApply.ButtonTextSize = 9;
            this.btnApply.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_blue;
            this.btnApply.Location = new System.Drawing.Point(127, 359);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(90, 25);
            this.btnApply.TabIndex = 31;
            this.btnApply.TabStop = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnReset
            // 
            this.btnReset.AccessibleDescription = "";
            this.btnReset.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnReset.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnReset.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnReset.ButtonText = "#초기화";
            this.btnReset.ButtonTextColor = System.Drawing.Color.White;
            this.btnReset.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnReset.Location = new System.Drawing.Point(234, 87);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(80, 25);
            this.btnReset.TabIndex = 69;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnTop
            // 
            this.btnTop.AccessibleDescription = "";
            this.btnTop.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnTop.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnTop.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnTop.ButtonText = "#맨 앞으로";
            this.btnTop.ButtonTextColor = System.Drawing.Color.White;
            this.btnTop.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnTop.Location = new System.Drawing.Point(234, 127);
            this.btnTop.Name = "btnTop";
            this.btnTop.Size = new System.Drawing.Size(80, 25);
            this.btnTop.TabIndex = 69;
            this.btnTop.Click += new System.EventHandler(this.btnTop_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.AccessibleDescription = "";
            this.btnPrev.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnPrev.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnPrev.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnPrev.ButtonText = "#앞으로";
            this.btnPrev.ButtonTextColor = System.Drawing.Color.White;
            this.btnPrev.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnPrev.Location = new System.Drawing.Point(234, 153);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(80, 25);
            this.btnPrev.TabIndex = 69;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.AccessibleDescription = "";
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnNext.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnNext.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnNext.ButtonText = "#뒤로";
            this.btnNext.ButtonTextColor = System.Drawing.Color.White;
            this.btnNext.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnNext.Location = new System.Drawing.Point(234, 184);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(80, 25);
            this.btnNext.TabIndex = 69;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnBottom
            // 
            this.btnBottom.AccessibleDescription = "";
            this.btnBottom.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnBottom.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnBottom.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnBottom.ButtonText = "#맨 뒤로";
            this.btnBottom.ButtonTextColor = System.Drawing.Color.White;
            this.btnBottom.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnBottom.Location = new System.Drawing.Point(234, 210);
            this.btnBottom.Name = "btnBottom";
            this.btnBottom.Size = new System.Drawing.Size(80, 25);
            this.btnBottom.TabIndex = 69;
            this.btnBottom.Click += new System.EventHandler(this.btnBottom_Click);
            // 
            // SetFingerOrderFm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BasicStyleTopSize = new System.Drawing.Size(319, 45);
            this.ClientSize = new System.Drawing.Size(325, 396);
            this.Controls.Add(this.btnBottom);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnTop);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.lsvFinger);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "SetFingerOrderFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SetFingerOrderFm";
            this.Controls.SetChildIndex(this.lsvFinger, 0);
            this.Controls.SetChildIndex(this.btnApply, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnReset, 0);
            this.Controls.SetChildIndex(this.btnTop, 0);
            this.Controls.SetChildIndex(this.btnPrev, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnBottom, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion end of Initialize Component
    }
}
