using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dravalix.controls
{
    /// <summary>
    /// Tab control built from CustomTabButtons: the buttons stand in a strip along the top, and
    /// Items holds one page control per button, in the same order, of which only the selected one
    /// is shown below the strip.
    /// </summary>
    public class CustomTabControl : UserControl
    {
        public delegate void SelectedIndexChangedEvent(int index, string name);
        public delegate void ClickTabDelegate(int index, string name);

        /// <summary>
        /// Raised when SelectedIndex changes, by a click or by code.
        /// </summary>
        public event SelectedIndexChangedEvent SelectedIndexChanged;

        /// <summary>
        /// Raised after a tab button is clicked and selected.
        /// </summary>
        public event ClickTabDelegate onClickTab;

        /// <summary>
        /// Adding a page puts it below the strip, visible only while its index is selected.
        /// </summary>
        public class PageCollection : Collection<Control>
        {
            private readonly CustomTabControl m_owner;

            internal PageCollection(CustomTabControl owner)
            {
                m_owner = owner;
            }

            protected override void InsertItem(int index, Control item)
            {
                base.InsertItem(index, item);
                m_owner.m_pagePanel.Controls.Add(item);
                m_owner.ShowSelected();
            }

            protected override void RemoveItem(int index)
            {
                m_owner.m_pagePanel.Controls.Remove(this[index]);
                base.RemoveItem(index);
                m_owner.ShowSelected();
            }
        }

        private readonly Panel m_tabPanel;
        private readonly Panel m_pagePanel;
        private CustomTabButton[] m_tabs = new CustomTabButton[0];
        private int m_selectedIndex;
        private int m_tabWidth = 125;
        private int m_tabHeight = 40;
        private Color m_topColor = Color.FromArgb(103, 103, 103);
        private Color m_topColorClick = Color.FromArgb(0, 178, 242);
        private Color m_backColor = Color.FromArgb(65, 65, 65);
        private Color m_backColorClick = Color.FromArgb(31, 31, 29);
        private Color m_textColor = Color.FromArgb(179, 179, 179);
        private Color m_textColorClick = Color.FromArgb(0, 177, 244);
        private Color m_separationColor = Color.Empty;

        public CustomTabControl()
        {
            Items = new PageCollection(this);

            m_pagePanel = new Panel();
            m_pagePanel.BackColor = Color.Transparent;
            m_pagePanel.Dock = DockStyle.Fill;
            m_tabPanel = new Panel();
            m_tabPanel.Dock = DockStyle.Top;
            m_tabPanel.Height = m_tabHeight;
            Controls.Add(m_pagePanel);
            Controls.Add(m_tabPanel);
        }

        [Browsable(false)]
        public PageCollection Items { get; private set; }

        /// <summary>
        /// Size of the page area below the strip.
        /// </summary>
        [Browsable(false)]
        public Size ControlSize
        {
            get { return new Size(ClientSize.Width, Math.Max(0, ClientSize.Height - m_tabHeight)); }
        }

        public CustomTabButton[] Tabs
        {
            get
            {
                return m_tabs;
            }
            set
            {
                foreach (CustomTabButton tab in m_tabs)
                {
                    tab.Click -= Tab_Click;
                    m_tabPanel.Controls.Remove(tab);
                }
                m_tabs = value ?? new CustomTabButton[0];
                foreach (CustomTabButton tab in m_tabs)
                {
                    tab.Click += Tab_Click;
                    m_tabPanel.Controls.Add(tab);
                }
                ArrangeTabs();
            }
        }

        public int SelectedIndex
        {
            get
            {
                return m_selectedIndex;
            }
            set
            {
                bool changed = value != m_selectedIndex;
                m_selectedIndex = value;
                ShowSelected();
                if (changed && SelectedIndexChanged != null)
                {
                    SelectedIndexChanged(value, TabName(value));
                }
            }
        }

        public int TabWidth
        {
            get { return m_tabWidth; }
            set { m_tabWidth = value; ArrangeTabs(); }
        }

        public int TabHeight
        {
            get { return m_tabHeight; }
            set { m_tabHeight = value; m_tabPanel.Height = value; ArrangeTabs(); }
        }

        /// <summary>
        /// Colour of the strip behind the tab buttons.
        /// </summary>
        public Color TabColor
        {
            get { return m_tabPanel.BackColor; }
            set { m_tabPanel.BackColor = value; }
        }

        public Color TabColor_TopColor
        {
            get { return m_topColor; }
            set { m_topColor = value; ArrangeTabs(); }
        }

        public Color TabColor_TopColorClick
        {
            get { return m_topColorClick; }
            set { m_topColorClick = value; ArrangeTabs(); }
        }

        public Color TabColor_BackColor
        {
            get { return m_backColor; }
            set { m_backColor = value; ArrangeTabs(); }
        }

        public Color TabColor_BackColorClick
        {
            get { return m_backColorClick; }
            set { m_backColorClick = value; ArrangeTabs(); }
        }

        public Color TabColor_textColor
        {
            get { return m_textColor; }
            set { m_textColor = value; ArrangeTabs(); }
        }

        public Color TabColor_textColorClick
        {
            get { return m_textColorClick; }
            set { m_textColorClick = value; ArrangeTabs(); }
        }

        public Color TabSeparationColor
        {
            get { return m_separationColor; }
            set { m_separationColor = value; ArrangeTabs(); }
        }

        /// <summary>
        /// Places the buttons side by side, TabWidth apart, and gives them the strip's colours.
        /// </summary>
        private void ArrangeTabs()
        {
            for (int i = 0; i < m_tabs.Length; i++)
            {
                CustomTabButton tab = m_tabs[i];
                tab.SetBounds(i * m_tabWidth, 0, m_tabWidth, m_tabHeight);
                tab.m_topColor = m_topColor;
                tab.m_topColorClick = m_topColorClick;
                tab.m_backColor = m_backColor;
                tab.m_backColorClick = m_backColorClick;
                tab.m_textColor = m_textColor;
                tab.m_textColorClick = m_textColorClick;
                tab.TabSeparationColor = m_separationColor;
                tab.IsClick = i == m_selectedIndex;
                tab.Invalidate();
            }
        }

        private void ShowSelected()
        {
            for (int i = 0; i < Items.Count; i++)
            {
                Items[i].Visible = i == m_selectedIndex;
            }
            for (int i = 0; i < m_tabs.Length; i++)
            {
                m_tabs[i].IsClick = i == m_selectedIndex;
                m_tabs[i].Invalidate();
            }
        }

        private string TabName(int index)
        {
            return index >= 0 && index < m_tabs.Length ? m_tabs[index].TabButtonText : string.Empty;
        }

        private void Tab_Click(object sender, EventArgs e)
        {
            int index = Array.IndexOf(m_tabs, sender);
            if (index < 0)
            {
                return;
            }
            SelectedIndex = index;
            if (onClickTab != null)
            {
                onClickTab(index, TabName(index));
            }
        }
    }
}
