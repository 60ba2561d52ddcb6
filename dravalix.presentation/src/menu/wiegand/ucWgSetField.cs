/*
 * Draws a small square cell that shows one position of a bit layout as a coloured background with
 * a one-letter label. It also raises a click event carrying the cell's type and index. Setting
 * FieldType picks the colour and label, and toggling Enabled reapplies or greys it out. Paint
 * draws a border whose colour reflects selection, hover and enabled state. In Parity mode the
 * label is replaced by a check mark letter driven by IsChecked.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace dravalix.presentation.view.menu.wiegand
{
    public partial class ucWgSetField : UserControl
    {
        /// <summary>
        /// Each value is mapped to a background colour and label in the FieldType setter; None and
        /// any unmapped value get white with no label.
        /// </summary>
        public enum WgFieldType
        {
            None = 0,
            SiteCode,
            Data,
            Fixed0,
            Fixed1,
            OddParity,
            EventParity,
            Unused,
            CardData1,
            CardData2,
            CardData3,
            CardData4,
            CardData5,
        }

        /// <summary>
        /// Chooses how Paint draws the label: Field draws Text as set by FieldType, Parity draws
        /// "V" or nothing depending on IsChecked.
        /// </summary>
        public enum WgClassType
        {
            Field = 0,
            Parity,
        }

        public delegate void UpdateDelegate(WgFieldType type, int idx);
        /// <summary>
        /// Raised at the end of a click with the current FieldType and FieldIndex, so one handler
        /// can serve many cells.
        /// </summary>
        public event UpdateDelegate onClick;

        #region Member Variables
        WgFieldType m_fieldType;
        /// <summary>
        /// True between MouseEnter and MouseLeave; Paint uses it for the green hover border, which
        /// a selected cell's red border outranks.
        /// </summary>
        bool m_isEnter = false;
        #endregion

        #region Properties
        public WgClassType ClassType
        {
            get;
            set;
        }

        public WgFieldType FieldType
        {
            get
            {
                return m_fieldType;
            }
            set
            {
                m_fieldType = value;

                // Sets both BackColor and Text; Text is what Paint draws for Field cells.
                switch (value)
                {
                    case WgFieldType.SiteCode:
                        this.BackColor = Color.FromArgb(128, 255, 255);
                        Text = "S";
                        break;

                    case WgFieldType.Data:
                        this.BackColor = Color.FromArgb(255, 255, 128);
                        Text = "D";
                        break;

                    case WgFieldType.Fixed0:
                        this.BackColor = Color.FromArgb(255, 255, 255);
                        Text = "0";
                        break;

                    case WgFieldType.Fixed1:
                        this.BackColor = Color.FromArgb(255, 255, 255);
                        Text = "1";
                        break;

                    case WgFieldType.OddParity:
                        this.BackColor = Color.FromArgb(185, 255, 185);
                        Text = "O";
                        break;

                    case WgFieldType.EventParity:
                        this.BackColor = Color.FromArgb(185, 185, 255);
                        Text = "E";
                        break;

                    case WgFieldType.Unused:
                        this.BackColor = Color.FromArgb(255, 255, 255);
                        Text = "";
                        break;

                    case WgFieldType.CardData1:
                        this.BackColor = Color.FromArgb(255, 255, 128);
                        Text = "1";
                        break;

                    case WgFieldType.CardData2:
                        this.BackColor = Color.FromArgb(255, 255, 128);
                        Text = "2";
                        break;

                    case WgFieldType.CardData3:
                        this.BackColor = Color.FromArgb(255, 255, 128);
                        Text = "3";
                        break;

                    case WgFieldType.CardData4:
                        this.BackColor = Color.FromArgb(255, 255, 128);
                        Text = "4";
                        break;

                    case WgFieldType.CardData5:
                        this.BackColor = Color.FromArgb(255, 255, 128);
                        Text = "5";
                        break;

                    case WgFieldType.None:
                    default:
                        Text = "";
                        this.BackColor = Color.FromArgb(255, 255, 255);
                        break;
                }

                // Disabled grey overrides whatever colour the type chose, so setting FieldType on
                // a disabled cell still leaves it grey.
                if(!Enabled)
                    this.BackColor = Color.FromArgb(233, 233, 233);

                // Forces an immediate repaint so the new label and colour show at once.
                this.Refresh();
            }
        }

        public int FieldIndex { get; set; }

        public bool IsSelected { get; set; }

        public bool IsChecked { get; set; }

        public byte[] ParityBuff { get; set; }
        #endregion


        public ucWgSetField()
        {
            InitializeComponent();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            // Reassigning FieldType to itself reruns the setter, restoring the type's colour after
            // re-enabling; disabling only greys the background.
            if (this.Enabled) FieldType = FieldType;
            else this.BackColor = Color.FromArgb(233, 233, 233);
        }

        public void SetValue()
        {
        }

        /// <summary>
        /// Clears the selection without repainting, so the red border remains until the next paint.
        /// </summary>
        public void InitControl()
        {
            IsSelected = false;
        }
        
        private void ucWgSetField_Click(object sender, EventArgs e)
        {
            // Selection is only ever set here and cleared by InitControl; it is set before Refresh
            // so the red border appears before listeners run.
            IsSelected = true;
            this.Refresh();

            if (onClick != null)
                onClick(FieldType, FieldIndex);
        }

        private void ucWgSetField_MouseEnter(object sender, EventArgs e)
        {
            m_isEnter = true;
            this.Refresh();
        }

        private void ucWgSetField_MouseLeave(object sender, EventArgs e)
        {
            m_isEnter = false;
            this.Refresh();
        }

        private void ucWgFieldType_Paint(object sender, PaintEventArgs e)
        {
            Pen pen;

            // Border priority: selected red 2px, then hover green, then enabled black, else grey;
            // e.g. a selected cell under the mouse stays red.
            if (IsSelected)//선택
                pen = new Pen(Color.FromArgb(255, 0, 0), 2);
            else if (m_isEnter)
                pen = new Pen(Color.FromArgb(0, 255, 0), 1);
            else if(Enabled)
                pen = new Pen(Color.FromArgb(0, 0, 0), 1);
            else
                pen = new Pen(Color.FromArgb(110, 110, 110), 1);

            // Width - 1 and Height - 1 keep the outline inside the client area, since
            // DrawRectangle covers one pixel beyond its width and height.
            e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);

            if (ClassType == WgClassType.Field)
            {
                // The label uses the pen's brush, so its colour always matches the border.
                e.Graphics.DrawString(Text, this.Font, pen.Brush, 1, 2);
            }
            else if (ClassType == WgClassType.Parity)
            {
                // Text is rewritten on every paint for Parity cells, overriding any label
                // FieldType set.
                if (IsChecked == true)
                    Text = "V";
                else
                    Text = "";
                e.Graphics.DrawString(Text, this.Font, pen.Brush, 1, 2);
            }
        }
    }
}
