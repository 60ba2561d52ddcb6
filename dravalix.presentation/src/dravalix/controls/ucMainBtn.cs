/*
 * A Windows Forms tile that stands for one MainClassType and shows a localized caption over a
 * background image chosen by that type. On Load it sets the caption and the normal image, then
 * stores the label's resting position. When the pointer enters, it raises onEnter, swaps to the
 * hover image and starts timer_slide, which lifts the label toward the vertical center and then
 * appends a count read from SystemConfig. Leaving the tile, clicking it or calling InitControl
 * puts the image, the label position and, except on click, the caption back. A release inside the
 * tile after a press runs the click path, which raises onClick with the tile's Type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.datamodel;
using dravalix.presentation.Properties;

namespace dravalix.controls
{
    public class ucMainBtn : UserControl
    {
        /// <summary>
        /// Signature of onClick; the handler receives the Type of the tile that was clicked.
        /// </summary>
        public delegate void ClickDelegate(MainClassType type);

        /// <summary>
        /// Signature of onEnter; the handler receives this control's Name, not its caption.
        /// </summary>
        public delegate void CtrEnterDelegate(string name);

        private IContainer components;

        /// <summary>
        /// Picks the caption, both images and the count suffix; it must be set before Load, because
        /// Load reads it to build the initial look.
        /// </summary>
        public MainClassType Type;

        private string m_strFontName;

        /// <summary>
        /// True once a hover slide has started; it stops MouseEnter from restarting the slide when
        /// the pointer moves between the tile and its label, since both raise the same handler.
        /// </summary>
        private bool isCtrlEnter;

        /// <summary>
        /// Resting label position, captured at Load; every reset path moves the label back here.
        /// </summary>
        private Point m_lblLocation;

        private float m_fontSize = 9f;

        /// <summary>
        /// Pixels the label has moved so far in the current slide; MouseEnter sets it to 0.
        /// </summary>
        private int m_nMoving;

        /// <summary>
        /// Total pixels the slide must cover, from the label's center to the tile's center,
        /// computed on each MouseEnter.
        /// </summary>
        private int m_nHeight;

        /// <summary>
        /// Caption without the count suffix, kept so resets can remove the appended count.
        /// </summary>
        private string m_text;

        private Label lblText;

        /// <summary>
        /// Set by MouseDown; MouseUp treats a release as a click only while this is set.
        /// </summary>
        private bool isMouseDown;

        /// <summary>
        /// Windows Forms timer with a 1 ms interval; its ticks run on the UI thread, so the handler
        /// can move the label directly.
        /// </summary>
        private Timer timer_slide;

        public event ClickDelegate onClick;

        public event CtrEnterDelegate onEnter;

        public ucMainBtn()
        {
            // Builds the label and timer and wires the mouse handlers on both the tile and the
            // label.
            InitializeComponent();
            m_strFontName = Font.Name;
        }

        private void ucMainBtn_Load(object sender, EventArgs e)
        {
            // Text and image come first, and the label position is stored last, so m_lblLocation
            // holds the position in effect when the control loads.
            InitControlText();
            UpdateImage(0);
            m_lblLocation = lblText.Location;
        }

        /// <summary>
        /// Looks up the caption for Type with MultiLanguage.GetText and writes it to both m_text
        /// and the label; any type without a case gets an empty caption.
        /// </summary>
        public void InitControlText()
        {
            switch (Type)
            {
                case MainClassType.Monitor:
                    {
                        string text = (m_text = MultiLanguage.GetText(MultiLanUnique.ksStatus));
                        text = (lblText.Text = text);
                        break;
                    }
                case MainClassType.Terminal:
                    {
                        string text = (m_text = MultiLanguage.GetText(MultiLanUnique.ksDevice));
                        text = (lblText.Text = text);
                        break;
                    }
                case MainClassType.Employee:
                    {
                        string text = (m_text = MultiLanguage.GetText(MultiLanUnique.ksUser));
                        text = (lblText.Text = text);
                        break;
                    }
                case MainClassType.Visitor:
                    {
                        string text = (m_text = MultiLanguage.GetText(MultiLanUnique.ksVisitor));
                        text = (lblText.Text = text);
                        break;
                    }
                case MainClassType.Blacklist:
                    {
                        string text = (m_text = MultiLanguage.GetText(MultiLanUnique.ksBlackList));
                        text = (lblText.Text = text);
                        break;
                    }
                case MainClassType.Access:
                    {
                        string text = (m_text = MultiLanguage.GetText(MultiLanUnique.ksAccessControl));
                        text = (lblText.Text = text);
                        break;
                    }
                case MainClassType.Location:
                    {
                        string text = (m_text = MultiLanguage.GetText(MultiLanUnique.ksLocationMap));
                        text = (lblText.Text = text);
                        break;
                    }
                case MainClassType.TimeAndAttendance:
                    {
                        string text = (m_text = MultiLanguage.GetText(MultiLanUnique.ksTnA));
                        text = (lblText.Text = text);
                        break;
                    }
                case MainClassType.Meal:
                    {
                        string text = (m_text = MultiLanguage.GetText(MultiLanUnique.ksFood));
                        text = (lblText.Text = text);
                        break;
                    }
                default:
                    m_text = (lblText.Text = "");
                    break;
            }
        }

        /// <summary>
        /// mv 0 selects the normal image and mv 1 the "_enter" hover image; an unmapped type falls
        /// back to Resources.sample, and any other mv leaves the image as it is.
        /// </summary>
        private void UpdateImage(int mv)
        {
            if (mv == 0)
            {
                switch (Type)
                {
                    case MainClassType.Monitor:
                        BackgroundImage = Resources.bt_monitoring;
                        break;
                    case MainClassType.Terminal:
                        BackgroundImage = Resources.bt_terminal;
                        break;
                    case MainClassType.Employee:
                        BackgroundImage = Resources.bt_user;
                        break;
                    case MainClassType.Visitor:
                        BackgroundImage = Resources.bt_visitor;
                        break;
                    case MainClassType.Blacklist:
                        BackgroundImage = Resources.bt_blacklist;
                        break;
                    case MainClassType.Access:
                        BackgroundImage = Resources.bt_accesscontrol;
                        break;
                    case MainClassType.Location:
                        BackgroundImage = Resources.bt_locationmap;
                        break;
                    case MainClassType.TimeAndAttendance:
                        BackgroundImage = Resources.bt_tna;
                        break;
                    case MainClassType.Meal:
                        BackgroundImage = Resources.bt_meal;
                        break;
                    default:
                        BackgroundImage = Resources.sample;
                        break;
                }
            }
            else if (mv == 1)
            {
                switch (Type)
                {
                    default:
                        BackgroundImage = Resources.sample;
                        break;
                    case MainClassType.Monitor:
                        BackgroundImage = Resources.bt_monitoring_enter;
                        break;
                    case MainClassType.Terminal:
                        BackgroundImage = Resources.bt_terminal_enter;
                        break;
                    case MainClassType.Employee:
                        BackgroundImage = Resources.bt_user_enter;
                        break;
                    case MainClassType.Visitor:
                        BackgroundImage = Resources.bt_visitor_enter;
                        break;
                    case MainClassType.Blacklist:
                        BackgroundImage = Resources.bt_blacklist_enter;
                        break;
                    case MainClassType.Access:
                        BackgroundImage = Resources.bt_accesscontrol_enter;
                        break;
                    case MainClassType.Location:
                        BackgroundImage = Resources.bt_locationmap_enter;
                        break;
                    case MainClassType.TimeAndAttendance:
                        BackgroundImage = Resources.bt_tna_enter;
                        break;
                    case MainClassType.Meal:
                        BackgroundImage = Resources.bt_meal_enter;
                        break;
                }
            }
        }

        /// <summary>
        /// Replaces the label's font and stores its name.
        /// </summary>
        public void InitFont(Font font)
        {
            m_strFontName = font.Name;
            lblText.Font = font;
        }

        /// <summary>
        /// Changes only the label, not m_text, so the next leave or InitControl puts the stored
        /// caption back.
        /// </summary>
        public void SetText(string txt)
        {
            lblText.Text = txt;
        }

        /// <summary>
        /// Public reset to the resting look: stops the slide, restores the normal image, position
        /// and base caption; any exception is swallowed, and isMouseDown is left as it is.
        /// </summary>
        public void InitControl()
        {
            isCtrlEnter = false;
            try
            {
                timer_slide.Stop();
                UpdateImage(0);
                lblText.Location = m_lblLocation;
                lblText.Text = m_text;
            }
            catch
            {
            }
        }

        private void ucMainBtn_MouseEnter(object sender, EventArgs e)
        {
            // Runs only if no slide is active; moving from the tile onto its label raises
            // MouseEnter again and would otherwise restart the animation.
            if (!isCtrlEnter)
            {
                if (onEnter != null)
                {
                    onEnter(Name);
                }
                UpdateImage(1);
                try
                {
                    lblText.Location = m_lblLocation;
                    m_nMoving = 0;
                    m_fontSize = 9f;
                    // Distance from the label's center up to the tile's center; for example, a
                    // label at Y 102 with height 47 in a tile 151 high gives 102 + 23 - 75 = 50
                    // pixels.
                    m_nHeight = lblText.Location.Y + lblText.Size.Height / 2 - Size.Height / 2;
                    timer_slide.Start();
                    // Set after the timer starts; if anything above throws, the flag stays false
                    // and the next enter tries again.
                    isCtrlEnter = true;
                }
                catch
                {
                }
            }
        }

        private void ucMainBtn_MouseLeave(object sender, EventArgs e)
        {
            // Moving from the tile onto its child label raises MouseLeave while the pointer is
            // still over the tile, so the hover state is cleared only when the pointer is really
            // outside.
            if (!MouseLocationIsInSide())
            {
                isCtrlEnter = false;
                isMouseDown = false;
                UpdateImage(0);
                try
                {
                    timer_slide.Stop();
                    lblText.Location = m_lblLocation;
                    lblText.Text = m_text;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Restores the normal image and resting position and clears both flags before raising
        /// onClick with Type; the caption text is not reset here.
        /// </summary>
        private void ucMainBtn_MouseClick(object sender, MouseEventArgs e)
        {
            UpdateImage(0);
            try
            {
                lblText.Location = m_lblLocation;
            }
            catch
            {
            }
            isCtrlEnter = false;
            isMouseDown = false;
            if (onClick != null)
            {
                onClick(Type);
            }
        }

        private void ucMainBtn_Resize(object sender, EventArgs e)
        {
            // Keeps a 2-pixel margin on each side: a tile 186 wide gives a label 182 wide.
            lblText.Size = new Size(Width - 4, lblText.Size.Height);
            // Pins the label to the bottom with a 2-pixel gap; a 151-high tile with a 47-high
            // label puts it at Y 102.
            lblText.Location = new Point(2, Size.Height - lblText.Size.Height - 2);
        }

        private void Moving()
        {
            float fontSize = 9f;
            int moved = 0;
            int distance = lblText.Location.Y + lblText.Size.Height / 2 - Size.Height / 2;
            while (moved < distance)
            {
                int step = moved / 3;
                if (step < 1)
                {
                    step = 1;
                }
                else if (moved + step > distance)
                {
                    step = distance - moved;
                }
                Point location = lblText.Location;
                location.Y -= step;
                SafeCallMethod.SafeInvoke(this, (ucMainBtn l) => lblText.Location = location);
                if (fontSize < 11f)
                {
                    fontSize += 0.1f;
                }
                moved += step;
                System.Threading.Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Compares the screen pointer position with the tile's screen rectangle, whose top-left
        /// comes from PointToScreen of (0,0); the comparisons are strict, so the edge pixels count
        /// as outside.
        /// </summary>
        private bool MouseLocationIsInSide()
        {
            int x = MousePosition.X;
            int y = MousePosition.Y;
            Point point = PointToScreen(default(Point));
            int right = point.X + Size.Width;
            int bottom = point.Y + Size.Height;
            if (x > point.X && x < right && y > point.Y && y < bottom)
            {
                return true;
            }
            return false;
        }

        private void timer_slide_Tick(object sender, EventArgs e)
        {
            // The step is half the distance already moved, at least 1 and capped at what remains,
            // so the slide speeds up; with m_nHeight 50, m_nMoving goes 1, 2, 3, 4, 6, 9, 13, 19,
            // 28, 42, 50.
            int step = m_nMoving / 2;
            if (step < 1)
            {
                step = 1;
            }
            else if (m_nMoving + step > m_nHeight)
            {
                step = m_nHeight - m_nMoving;
            }
            Point location = lblText.Location;
            location.Y -= step;
            lblText.Location = location;
            if (m_fontSize < 11f)
            {
                m_fontSize += 0.1f;
            }
            m_nMoving += step;
            // If m_nHeight is zero or negative, the first tick still moves the label up 1 pixel
            // and then ends the slide here.
            if (m_nMoving >= m_nHeight)
            {
                timer_slide.Stop();
                // Appends a count on a second line; Monitor and unknown types have no case and
                // keep the caption unchanged.
                switch (Type)
                {
                    case MainClassType.Terminal:
                        lblText.Text = m_text + Environment.NewLine + SystemConfig.TerminalInfo.Count;
                        break;
                    case MainClassType.Employee:
                        // Employee and Blacklist both count from UserInfo.GetUsers, with different
                        // arguments.
                        lblText.Text = m_text + Environment.NewLine + SystemConfig.UserInfo.GetUsers(0, 1, 0).Count;
                        break;
                    case MainClassType.Visitor:
                        lblText.Text = m_text + Environment.NewLine + SystemConfig.VisitorInfo.Count;
                        break;
                    case MainClassType.Blacklist:
                        lblText.Text = m_text + Environment.NewLine + SystemConfig.UserInfo.GetUsers(1).Count;
                        break;
                    case MainClassType.Access:
                        {
                            // This count and the Location, TimeAndAttendance and Meal counts below
                            // subtract one from the collection size and are clamped at 0, so an
                            // empty collection shows 0 instead of -1.
                            int count = SystemConfig.AccessInfo.Count - 1;
                            if (count < 0)
                            {
                                count = 0;
                            }
                            lblText.Text = m_text + Environment.NewLine + count;
                            break;
                        }
                    case MainClassType.Location:
                        {
                            int count = SystemConfig.MapImgs.Count - 1;
                            if (count < 0)
                            {
                                count = 0;
                            }
                            lblText.Text = m_text + Environment.NewLine + count;
                            break;
                        }
                    case MainClassType.TimeAndAttendance:
                        {
                            int count = SystemConfig.WorkTypeInfo.Count - 1;
                            if (count < 0)
                            {
                                count = 0;
                            }
                            lblText.Text = m_text + Environment.NewLine + count;
                            break;
                        }
                    case MainClassType.Meal:
                        {
                            int count = SystemConfig.MealTypeInfo.Count - 1;
                            if (count < 0)
                            {
                                count = 0;
                            }
                            lblText.Text = m_text + Environment.NewLine + count;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Marks a press that began over the tile or its label; MouseUp checks it.
        /// </summary>
        private void ucMainBtn_MouseDown(object sender, MouseEventArgs e)
        {
            isMouseDown = true;
        }

        /// <summary>
        /// A release outside the tile cancels the press; a release inside after a press runs the
        /// click handler directly.
        /// </summary>
        private void ucMainBtn_MouseUp(object sender, MouseEventArgs e)
        {
            if (!MouseLocationIsInSide())
            {
                isMouseDown = false;
            }
            else if (isMouseDown)
            {
                ucMainBtn_MouseClick(sender, e);
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns timer_slide, before the base control cleans
        /// up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: the label subscribes to the same mouse handlers as the tile, so a
        /// pointer over the caption acts like a pointer over the tile, and DoubleBuffered reduces
        /// flicker while the label moves.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            lblText = new System.Windows.Forms.Label();
            timer_slide = new System.Windows.Forms.Timer(components);
            SuspendLayout();
            lblText.BackColor = System.Drawing.Color.Transparent;
            lblText.ForeColor = System.Drawing.Color.White;
            lblText.Location = new System.Drawing.Point(3, 117);
            lblText.Name = "lblText";
            lblText.Size = new System.Drawing.Size(180, 47);
            lblText.TabIndex = 0;
            lblText.Text = "버튼에 대한 설명";
            lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblText.MouseClick += new System.Windows.Forms.MouseEventHandler(ucMainBtn_MouseClick);
            lblText.MouseDown += new System.Windows.Forms.MouseEventHandler(ucMainBtn_MouseDown);
            lblText.MouseEnter += new System.EventHandler(ucMainBtn_MouseEnter);
            lblText.MouseLeave += new System.EventHandler(ucMainBtn_MouseLeave);
            lblText.MouseUp += new System.Windows.Forms.MouseEventHandler(ucMainBtn_MouseUp);
            timer_slide.Interval = 1;
            timer_slide.Tick += new System.EventHandler(timer_slide_Tick);
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.SystemColors.Control;
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            Controls.Add(lblText);
            DoubleBuffered = true;
            base.Name = "ucMainBtn";
            base.Size = new System.Drawing.Size(186, 151);
            Load += new System.EventHandler(ucMainBtn_Load);
            MouseClick += new System.Windows.Forms.MouseEventHandler(ucMainBtn_MouseClick);
            MouseDown += new System.Windows.Forms.MouseEventHandler(ucMainBtn_MouseDown);
            MouseEnter += new System.EventHandler(ucMainBtn_MouseEnter);
            MouseLeave += new System.EventHandler(ucMainBtn_MouseLeave);
            MouseUp += new System.Windows.Forms.MouseEventHandler(ucMainBtn_MouseUp);
            Resize += new System.EventHandler(ucMainBtn_Resize);
            ResumeLayout(false);
        }
    }
}
