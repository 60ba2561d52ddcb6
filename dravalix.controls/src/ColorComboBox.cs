using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dravalix.controls
{
    public delegate void ColorChangedHandler(object sender, ColorChangeArgs e);

    /// <summary>
    /// Drop-down list of colours, each drawn as a swatch with its name. The basic list holds 16
    /// colours; Extended lists every named web colour.
    /// </summary>
    public class ColorComboBox : ComboBox
    {
        private static readonly Color[] BasicColors =
        {
            Color.Black, Color.White, Color.Red, Color.Lime, Color.Blue, Color.Yellow, Color.Cyan, Color.Magenta,
            Color.Gray, Color.Silver, Color.Maroon, Color.Green, Color.Navy, Color.Olive, Color.Teal, Color.Purple
        };

        private bool m_extended;

        public event ColorChangedHandler ColorChanged;

        public ColorComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            FillColors();
        }

        [Category("ColorComboBox")]
        public bool Extended
        {
            get
            {
                return m_extended;
            }
            set
            {
                if (m_extended != value)
                {
                    Color selected = SelectedColor;
                    m_extended = value;
                    FillColors();
                    SelectedColor = selected;
                }
            }
        }

        /// <summary>
        /// A colour that is not in the list is matched by its RGB value, so 255,0,0 selects Red;
        /// one with no match is added to the end of the list.
        /// </summary>
        [Category("ColorComboBox")]
        public Color SelectedColor
        {
            get
            {
                return SelectedItem is Color ? (Color)SelectedItem : Color.Empty;
            }
            set
            {
                if (value.IsEmpty)
                {
                    SelectedIndex = -1;
                    return;
                }
                for (int i = 0; i < Items.Count; i++)
                {
                    if (((Color)Items[i]).ToArgb() == value.ToArgb())
                    {
                        SelectedIndex = i;
                        return;
                    }
                }
                SelectedIndex = Items.Add(value);
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                Color color = (Color)Items[e.Index];
                Rectangle swatch = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 24, e.Bounds.Height - 5);
                using (SolidBrush brush = new SolidBrush(color))
                {
                    e.Graphics.FillRectangle(brush, swatch);
                }
                e.Graphics.DrawRectangle(Pens.Black, swatch);

                string name = color.IsNamedColor ? color.Name : string.Format("{0},{1},{2}", color.R, color.G, color.B);
                Rectangle text = new Rectangle(swatch.Right + 4, e.Bounds.Y, e.Bounds.Width - swatch.Right - 4, e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, name, e.Font, text, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (ColorChanged != null && SelectedIndex >= 0)
            {
                ColorChanged(this, new ColorChangeArgs(SelectedColor));
            }
        }

        private void FillColors()
        {
            BeginUpdate();
            Items.Clear();
            if (m_extended)
            {
                foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
                {
                    Color color = Color.FromKnownColor(known);
                    if (!color.IsSystemColor && color.A == 255)
                    {
                        Items.Add(color);
                    }
                }
            }
            else
            {
                foreach (Color color in BasicColors)
                {
                    Items.Add(color);
                }
            }
            EndUpdate();
        }
    }
}
