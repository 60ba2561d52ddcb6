/*
 * A WinForms bar that maps the 24 hours of a day onto its width minus 2 pixels and holds rows of
 * time slots. Slots can be added by clicking, resized by dragging their edges, set from code and
 * read back as "HH:mm~HH:mm" strings. Slots are stored as pixel rectangles in
 * LineValues[row].Rect, and each conversion between slot pixels and minutes uses (Width - 2) /
 * 1440 pixels per minute. A drag needs the mouse events in order: MouseMove over an edge selects
 * it, MouseDown arms it, further MouseMove calls resize it, and MouseUp empties tiny slots and
 * clears the selection. Clicks and drags report the new span through onChangedValue, while the
 * SetValue and ChangeValue methods write rectangles without raising it.
 */
namespace dravalix.controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class ucTimeLine : UserControl
    {
        /// <summary>
        /// Owns contextMenuStrip1, which is created with it as container, so disposing it in
        /// Dispose also releases the menu.
        /// </summary>
        private IContainer components;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem ctmInit;
        private ToolStripMenuItem ctmIntervalDisplay;
        private ToolStripMenuItem ctmOutlineDisplay;
        private ToolStripMenuItem ctmShowValue;
        private ToolStripMenuItem ctmTimeDisplay;
        /// <summary>
        /// True from a MouseDown on a hovered edge until MouseUp; MouseMove resizes a slot only
        /// while it is set.
        /// </summary>
        private bool bIsActive;
        /// <summary>
        /// Which edge of the selected slot is being dragged: true for the left (start) edge, false
        /// for the right (end) edge.
        /// </summary>
        private bool bIsStart;
        /// <summary>
        /// Backing value of UnitTime, in minutes per tick mark; it is always at least 1, so the
        /// tick division in the paint handler never divides by zero.
        /// </summary>
        private int m_nInterval = 1;
        /// <summary>
        /// Backing value of TimeCount, the number of slots per row; its setter keeps it between 1
        /// and 12.
        /// </summary>
        private int m_rectCount = 1;
        /// <summary>
        /// Row of the slot whose edge the mouse last hovered, or -1 when there is none;
        /// nSelectRect2 holds the slot index within that row.
        /// </summary>
        private int nSelectRect1 = -1;
        private int nSelectRect2 = -1;
        private ToolStripMenuItem viewToolStripMenuItem;

        public ucTimeLine()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Marks every slot of every row empty and reports each one as "00:00~00:00", ignoring the
        /// callback's answer. Expects LineValues to be set and each row's Rect to hold at least
        /// TimeCount entries, as OnLoad arranges.
        /// </summary>
        public void Clear()
        {
            for (int i = 0;
                 i < this.LineValues.Length;
                 i++)
            {
                for (int j = 0;
                     j < this.TimeCount;
                     j++)
                {
                    // X and Width of -1 mark the slot free, because the click and SetValue paths
                    // treat Width <= 0 as free. GetValue reads negative values as 0, so the slot
                    // reads 00:00~00:00. Height is left unchanged.
                    this.LineValues[i].Rect[j].X = -1f;
                    this.LineValues[i].Rect[j].Width = -1f;
                    if (this.onChangedValue != null)
                    {
                        this.onChangedValue(i, j, "00:00~00:00");
                    }
                }
            }
            this.Invalidate();
        }

        private void ctmInit_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        /// <summary>
        /// Each View toggle flips the menu check and the matching property together, so the menu
        /// shows what Paint will draw; Invalidate makes the change visible at once.
        /// </summary>
        private void ctmIntervalDisplay_Click(object sender, EventArgs e)
        {
            if (this.ctmIntervalDisplay.Checked)
            {
                this.ctmIntervalDisplay.Checked = false;
                this.IntervalDisplay = false;
            }
            else
            {
                this.ctmIntervalDisplay.Checked = true;
                this.IntervalDisplay = true;
            }
            this.Invalidate();
        }

        /// <summary>
        /// Same toggle pattern, for the silver border that the paint handler draws last.
        /// </summary>
        private void ctmOutlineDisplay_Click(object sender, EventArgs e)
        {
            if (this.ctmOutlineDisplay.Checked)
            {
                this.ctmOutlineDisplay.Checked = false;
                this.OutLineDisplay = false;
            }
            else
            {
                this.ctmOutlineDisplay.Checked = true;
                this.OutLineDisplay = true;
            }
            this.Invalidate();
        }

        /// <summary>
        /// Shows every row's slots in a message box, one "{index}th Time : span" line per slot with
        /// a blank line between rows, using the strings GetValue returns.
        /// </summary>
        private void ctmShowValue_Click(object sender, EventArgs e)
        {
            string[][] value = this.GetValue();
            string text = "";
            for (int i = 0;
                 i < value.Length;
                 i++)
            {
                for (int j = 0;
                     j < this.TimeCount;
                     j++)
                {
                    text += string.Format("{0}th Time : {1}\r", j, value[i][j]);
                }
                text += "\r";
            }
            MessageBox.Show(text, "Set Time");
        }

        /// <summary>
        /// Same toggle pattern, for the hour labels. Existing slots keep their height until the
        /// next resize, while slots created afterwards leave room for the labels.
        /// </summary>
        private void ctmTimeDisplay_Click(object sender, EventArgs e)
        {
            if (this.ctmTimeDisplay.Checked)
            {
                this.ctmTimeDisplay.Checked = false;
                this.TimeDisplay = false;
            }
            else
            {
                this.ctmTimeDisplay.Checked = true;
                this.TimeDisplay = true;
            }
            this.Invalidate();
        }

        /// <summary>
        /// Converts each slot back to a "HH:mm~HH:mm" string, row by row and slot by slot, counting
        /// negative X or Width as 0. With Width 302 there are 300/1440 ≈ 0.2083 px per minute, so X
        /// 150 with Width 12.5 gives 720 and 780 minutes, which reads as 12:00~13:00.
        /// </summary>
        public string[][] GetValue()
        {
            string[][] result = new string[this.LineValues.Length][];
            for (int i = 0; i < this.LineValues.Length; i++)
            {
                result[i] = new string[this.TimeCount];
                for (int j = 0; j < this.TimeCount; j++)
                {
                    double pixelsPerMinute = (this.Width - 2) / 1440.0;
                    double startMinutes = (this.LineValues[i].Rect[j].X < 0f) ? 0.0 : (((double) this.LineValues[i].Rect[j].X) / pixelsPerMinute);
                    double endMinutes = ((((this.LineValues[i].Rect[j].X < 0f) ? 0f : this.LineValues[i].Rect[j].X) +
                                    ((this.LineValues[i].Rect[j].Width < 0f) ? 0f : this.LineValues[i].Rect[j].Width)) / pixelsPerMinute);
                    // Rounds to the nearest minute, where the mouse handlers truncate; a span
                    // ending at the bar's right edge is 1440 minutes and reads as 24:00 here.
                    int startHour = ((int) Math.Round(startMinutes)) / 60;
                    int startMinute = ((int) Math.Round(startMinutes)) % 60;
                    int endHour = ((int) Math.Round(endMinutes)) / 60;
                    int endMinute = ((int) Math.Round(endMinutes)) % 60;
                    result[i][j] = string.Format("{0:d2}:{1:d2}~{2:d2}:{3:d2}", new object[] { startHour, startMinute, endHour, endMinute });
                }
            }
            return result;
        }

        /// <summary>
        /// Disposes the container, and with it the context menu, only on an explicit dispose, then
        /// defers to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the context menu (Initialize, Show Value and a Display submenu of three toggles)
        /// and wires the paint, mouse and resize handlers. The menu is not attached here;
        /// ShowContextMenu attaches it. Double buffering keeps the frequent repaints during a drag
        /// from flickering.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            contextMenuStrip1 = new ContextMenuStrip(components);
            ctmInit = new ToolStripMenuItem();
            ctmShowValue = new ToolStripMenuItem();
            viewToolStripMenuItem = new ToolStripMenuItem();
            ctmTimeDisplay = new ToolStripMenuItem();
            ctmIntervalDisplay = new ToolStripMenuItem();
            ctmOutlineDisplay = new ToolStripMenuItem();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { ctmInit, ctmShowValue, viewToolStripMenuItem });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(139, 70);
            ctmInit.Name = "ctmInit";
            ctmInit.Size = new Size(138, 22);
            ctmInit.Text = "&Initialize";
            ctmInit.Click += new EventHandler(ctmInit_Click);
            ctmShowValue.Name = "ctmShowValue";
            ctmShowValue.Size = new Size(138, 22);
            ctmShowValue.Text = "&Show Value";
            ctmShowValue.Click += new EventHandler(ctmShowValue_Click);
            viewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { ctmTimeDisplay, ctmIntervalDisplay, ctmOutlineDisplay });
            viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            viewToolStripMenuItem.Size = new Size(138, 22);
            viewToolStripMenuItem.Text = "&Display";
            ctmTimeDisplay.Name = "ctmTimeDisplay";
            ctmTimeDisplay.Size = new Size(113, 22);
            ctmTimeDisplay.Text = "&Time";
            ctmTimeDisplay.Click += new EventHandler(ctmTimeDisplay_Click);
            ctmIntervalDisplay.Name = "ctmIntervalDisplay";
            ctmIntervalDisplay.Size = new Size(113, 22);
            ctmIntervalDisplay.Text = "&Interval";
            ctmIntervalDisplay.Click += new EventHandler(ctmIntervalDisplay_Click);
            ctmOutlineDisplay.Name = "ctmOutlineDisplay";
            ctmOutlineDisplay.Size = new Size(113, 22);
            ctmOutlineDisplay.Text = "&Outline";
            ctmOutlineDisplay.Click += new EventHandler(ctmOutlineDisplay_Click);
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.AliceBlue;
            Cursor = Cursors.Default;
            DoubleBuffered = true;
            Name = "ucTimeLine";
            Size = new Size(300, 30);
            Paint += new PaintEventHandler(ucTimeLine_Paint);
            MouseMove += new MouseEventHandler(ucTimeLine_MouseMove);
            MouseClick += new MouseEventHandler(ucTimeLine_MouseClick);
            MouseDown += new MouseEventHandler(ucTimeLine_MouseDown);
            Resize += new EventHandler(ucTimeLine_Resize);
            MouseUp += new MouseEventHandler(ucTimeLine_MouseUp);
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Syncs the menu checks with the display properties, then fills in any missing row object
        /// or Rect array, sized to TimeCount at that moment. Clear, GetValue, the click handler and
        /// SetValue index Rect up to TimeCount without a null check, so rows assigned after load,
        /// or a larger TimeCount, need arrays already sized to match.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.ctmTimeDisplay.Checked = this.TimeDisplay;
            this.ctmIntervalDisplay.Checked = this.IntervalDisplay;
            this.ctmOutlineDisplay.Checked = this.OutLineDisplay;
            if (this.LineValues != null)
            {
                int length = this.LineValues.Length;
                for (int i = 0; i < length; i++)
                {
                    if (this.LineValues[i] == null)
                    {
                        this.LineValues[i] = new LineValue();
                    }
                    if (this.LineValues[i].Rect == null)
                    {
                        // A new RectangleF array is all zeros (X 0, Width 0), which the click and
                        // SetValue paths treat as free slots.
                        this.LineValues[i].Rect = new RectangleF[this.TimeCount];
                    }
                }
            }
        }

        /// <summary>
        /// Adds a slot where the bar is clicked, but only with LineValues set and IsSetAllow on. It
        /// ignores right clicks, which open the context menu when one is shown, and skips while a
        /// drag is armed. WinForms raises MouseClick after MouseUp, which has already cleared the
        /// drag state, so a click that ends a drag still reaches the hit test.
        /// </summary>
        private void ucTimeLine_MouseClick(object sender, MouseEventArgs e)
        {
            if ((this.LineValues != null) && this.IsSetAllow)
            {
                if ((((this.nSelectRect1 <= -1) || (this.nSelectRect2 <= -1)) || !this.bIsActive) && (e.Button != MouseButtons.Right))
                {
                    bool isInside = false;
                    for (int i = 0; i < this.LineValues.Length; i++)
                    {
                        for (int j = 0; j < this.TimeCount; j++)
                        {
                            // A click inside or on the edge of any slot in any row counts as a
                            // hit. Cleared slots (X -1, Width -1) never match, while an all-zero
                            // slot matches only a click at x 0.
                            if ((this.LineValues[i].Rect[j].X <= e.X) && (e.X <= (this.LineValues[i].Rect[j].X + this.LineValues[i].Rect[j].Width)))
                            {
                                isInside = true;
                                break;
                            }
                        }
                    }
                    if (!isInside)
                    {
                        // New slots always go into row 0, in its first free slot. They start 10 px
                        // wide, which at Width 302 is about 48 minutes, and stop at the bar's right end.
                        for (int k = 0; k < this.TimeCount; k++)
                        {
                            if (this.LineValues[0].Rect[k].Width <= 0f)
                            {
                                if (this.TimeDisplay)
                                {
                                    // With hour labels on, the slot runs from y 2 down to where
                                    // the label band, twice the font size tall, begins; otherwise
                                    // it runs from y 2 to the bottom.
                                    this.LineValues[0].Rect[k] = new RectangleF(e.X, 2f, Math.Max(0f, Math.Min(10f, this.Width - 2 - e.X)), Height - ((float)((this.Font.Size * 2f))) - 2f);
                                }
                                else
                                {
                                    // The integer Rectangle converts implicitly to RectangleF, so
                                    // position and size are whole pixels here.
                                    this.LineValues[0].Rect[k] = new Rectangle(e.X, 2, Math.Max(0, Math.Min(10, this.Width - 2 - e.X)), this.Height - 2);
                                }
                                if (this.onChangedValue != null)
                                {
                                    // Truncates to whole minutes. A click at X 150 with Width 302
                                    // gives X 150 and width 10, which is 720 to 768 minutes,
                                    // reported as 12:00~12:48.
                                    double pixelsPerMinute = (this.Width - 2) / 1440.0;
                                    int start = ((int)(this.LineValues[0].Rect[k].X / pixelsPerMinute));
                                    int end = ((int)((this.LineValues[0].Rect[k].X + this.LineValues[0].Rect[k].Width) / pixelsPerMinute));
                                    // A zero-width slot, as from a click at or past Width - 2,
                                    // gives start equal to end and is reported as 00:00~00:00; its
                                    // Width of 0 leaves it free for the next click.
                                    if (start < end)
                                    {
                                        int startHour = start / 60;
                                        int startMinute = start % 60;
                                        int endHour = end / 60;
                                        int endMinute = end % 60;
                                        bool accepted = this.onChangedValue(0, k, string.Format("{0:d2}:{1:d2}~{2:d2}:{3:d2}", startHour, startMinute, endHour, endMinute));
                                        if (!accepted)
                                        {
                                            // A rejected slot becomes an all-zero rectangle, which
                                            // counts as free again, and the listener is then told
                                            // the slot is empty.
                                            this.LineValues[0].Rect[k] = new Rectangle();
                                            this.onChangedValue(0, k, "00:00~00:00");
                                        }
                                    }
                                    else
                                    {
                                        this.onChangedValue(0, k, "00:00~00:00");
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Arms a drag only when the preceding MouseMove left an edge selected; pressing elsewhere
        /// leaves bIsActive false, so a plain click does not start a drag.
        /// </summary>
        private void ucTimeLine_MouseDown(object sender, MouseEventArgs e)
        {
            if ((this.nSelectRect1 > -1) && (this.nSelectRect2 > -1))
            {
                this.bIsActive = true;
            }
        }

        /// <summary>
        /// Handles both hovering and dragging. While a drag is armed, it first moves the selected
        /// edge to the pointer, then looks for an edge under the pointer to set the cursor and the
        /// selection. When editing is off, it only resets the cursor.
        /// </summary>
        private void ucTimeLine_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.IsSetAllow)
            {
                this.Cursor = Cursors.Default;
            }
            else
            {
                if (((this.nSelectRect1 > -1) && (this.nSelectRect2 > -1)) && this.bIsActive)
                {
                    // The span before this move, kept so a rejected change can be put back
                    // exactly.
                    float x = this.LineValues[this.nSelectRect1].Rect[this.nSelectRect2].X;
                    float width = this.LineValues[this.nSelectRect1].Rect[this.nSelectRect2].Width;
                    if (this.bIsStart)
                    {
                        // The left edge is clamped at 0 and follows the pointer while the right
                        // edge stays put: X 100 with Width 50, dragged to 90, becomes X 90 with
                        // Width 60. Dragging past the right edge leaves a negative width, which
                        // MouseUp turns into an empty slot.
                        int newX = e.X;
                        if (newX < 0)
                        {
                            newX = 0;
                        }
                        if (this.LineValues[this.nSelectRect1].Rect[this.nSelectRect2].X > newX)
                        {
                            float grow = this.LineValues[this.nSelectRect1].Rect[this.nSelectRect2].X - newX;
                            this.LineValues[this.nSelectRect1].Rect[this.nSelectRect2].X = newX;
                            this.LineValues[this.nSelectRect1].Rect[this.nSelectRect2].Width += grow;
                        }
                        else if (this.LineValues[this.nSelectRect1].Rect[this.nSelectRect2].X < newX)
                        {
                            float shrink = newX - this.LineValues[this.nSelectRect1].Rect[this.nSelectRect2].X;
                            this.LineValues[this.nSelectRect1].Rect[this.nSelectRect2].X = newX;
                            this.LineValues[this.nSelectRect1].Rect[this.nSelectRect2].Width -= shrink;
                        }
                        else
                        {
                            this.LineValues[this.nSelectRect1].Rect[this.nSelectRect2].X = newX;
                        }
                    }
                    else
                    {
                        // The right edge is clamped to Width - 2, the end of the 1440-minute span,
                        // and the width is set so that edge lands on the pointer while X stays
                        // put.
                        int newRight = e.X;
                        if (newRight > (this.Width - 2))
                        {
                            newRight = this.Width - 2;
                        }
                        float right = this.LineValues[this.nSelectRect1].Rect[this.nSelectRect2].X + this.LineValues[this.nSelectRect1].Rect[this.nSelectRect2].Width;
                        if (right > newRight)
                        {
                            float newWidth = newRight - this.LineValues[this.nSelectRect1].Rect[this.nSelectRect2].X;
                            this.LineValues[this.nSelectRect1].Rect[this.nSelectRect2].Width = newWidth;
                        }
                        else if (right < newRight)
                        {
                            float grow = newRight - right;
                            this.LineValues[this.nSelectRect1].Rect[this.nSelectRect2].Width += grow;
                        }
                    }
                    if (this.onChangedValue != null)
                    {
                        double pixelsPerMinute = (this.Width - 2) / 1440.0;
                        // Truncates minutes as the click handler does. A span that starts and ends
                        // in the same truncated minute, or is inverted, reports 00:00~00:00 and is
                        // kept, not rolled back.
                        int start = (int)(this.LineValues[this.nSelectRect1].Rect[this.nSelectRect2].X / pixelsPerMinute);
                        int end = (int)((this.LineValues[this.nSelectRect1].Rect[this.nSelectRect2].X + this.LineValues[this.nSelectRect1].Rect[this.nSelectRect2].Width) / pixelsPerMinute);
                        if (start < end)
                        {
                            int hour = start / 60;
                            int minute = start % 60;
                            int endHour = end / 60;
                            int endMinute = end % 60;
                            // An end at the bar's right edge is 1440 minutes, 24:00, and is
                            // reported as 23:59 instead; GetValue does not do this.
                            if ((endHour == 0x18) && (endMinute == 0))
                            {
                                endHour = 0x17;
                                endMinute = 0x3b;
                            }
                            bool accepted = this.onChangedValue(this.nSelectRect1, this.nSelectRect2, string.Format("{0:d2}:{1:d2}~{2:d2}:{3:d2}", new object[] { hour, minute, endHour, endMinute }));
                            if (!accepted)
                            {
                                // Restores the span from before this move.
                                this.LineValues[this.nSelectRect1].Rect[this.nSelectRect2].X = x;
                                this.LineValues[this.nSelectRect1].Rect[this.nSelectRect2].Width = width;
                            }
                        }
                        else
                        {
                            this.onChangedValue(this.nSelectRect1, this.nSelectRect2, "00:00~00:00");
                        }
                    }
                }
                // Finds an edge only where e.X equals its rounded position. During a drag the moved edge
                // sits at e.X and is found again. If it was rolled back or capped, nothing
                // matches, the selection resets, and later moves stop resizing.
                if (this.LineValues != null)
                {
                    // Rows are searched in order and the first matching edge wins; a slot's left
                    // edge is tested before its right one, so a zero-width slot is grabbed by its
                    // left edge.
                    for (int i = 0; i < this.LineValues.Length; i++)
                    {
                        if (this.LineValues[i].Rect != null)
                        {
                            for (int j = 0; j < this.m_rectCount; j++)
                            {
                                if (e.X == (int) Math.Round(this.LineValues[i].Rect[j].X))
                                {
                                    this.Cursor = Cursors.VSplit;
                                    this.nSelectRect1 = i;
                                    this.nSelectRect2 = j;
                                    this.bIsStart = true;
                                    this.Invalidate();
                                    return;
                                }
                                if (e.X == (int) Math.Round(this.LineValues[i].Rect[j].X + this.LineValues[i].Rect[j].Width))
                                {
                                    this.Cursor = Cursors.VSplit;
                                    this.nSelectRect1 = i;
                                    this.nSelectRect2 = j;
                                    this.bIsStart = false;
                                    this.Invalidate();
                                    return;
                                }
                                this.Cursor = Cursors.Default;
                                this.nSelectRect1 = -1;
                                this.nSelectRect2 = -1;
                            }
                        }
                    }
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// Ends a drag. A slot left narrower than 1 px, including one dragged inverted, becomes
        /// empty with X -1 and Width 0. The selection and the drag flag are cleared on every
        /// release, dragged or not, so the next drag needs a fresh hover.
        /// </summary>
        private void ucTimeLine_MouseUp(object sender, MouseEventArgs e)
        {
            if (((this.nSelectRect1 > -1) && (this.nSelectRect2 > -1)) && this.bIsActive)
            {
                int mouseX = e.X;
                float x = this.LineValues[this.nSelectRect1].Rect[this.nSelectRect2].X;
                if (!(mouseX > x) && (mouseX < x))
                {
                    this.LineValues[this.nSelectRect1].Rect[this.nSelectRect2].X = mouseX;
                }
                if (this.LineValues[this.nSelectRect1].Rect[this.nSelectRect2].Width < 1f)
                {
                    this.LineValues[this.nSelectRect1].Rect[this.nSelectRect2].X = -1f;
                    this.LineValues[this.nSelectRect1].Rect[this.nSelectRect2].Width = 0f;
                }
            }
            this.bIsActive = false;
            this.nSelectRect1 = -1;
            this.nSelectRect2 = -1;
        }

        /// <summary>
        /// Draws the hour labels, baseline and background first, then every row's slots, then the
        /// optional silver border, and the tick marks on top.
        /// </summary>
        private void ucTimeLine_Paint(object sender, PaintEventArgs e)
        {
            if (this.TimeDisplay)
            {
                // Hour labels 1 to 23 sit at multiples of (Width - 2) / 24, shifted left by half
                // the font size for one digit and by the full size for two, at Height minus the
                // font size minus 4.
                double hourWidth = (this.Width - 2) / 24.0;
                for (int i = 1; i < 0x18; i++)
                {
                    e.Graphics.DrawString(string.Format("{0}", i), this.Font, new SolidBrush(this.ForeColor), (float)((i < 10) ? (((int)Math.Round((double)(hourWidth * i))) - (this.Font.Size / 2f)) : (((int)Math.Round((double)(hourWidth * i))) - this.Font.Size)), (this.Height - (this.Font.Size + 4f)));
                }
                using (Pen pen = new Pen(this.SplitColor))
                {
                    e.Graphics.DrawLine(pen, (float)0f, (float)(Height - ((float)((this.Font.Size * 2f)))), this.Width - 2, (float)(Height - ((float)((this.Font.Size * 2f)))));
                }
                // The background fill stops at Height minus twice the font size, leaving the label
                // band below it uncovered.
                RectangleF[] rects = new RectangleF[] { new RectangleF(0f, 0f, this.Width - 2, Height - ((float)this.Font.Size * 2f)) };
                e.Graphics.FillRectangles(new SolidBrush(this.RectColor), rects);
            }
            else
            {
                using (Pen pen = new Pen(this.SplitColor))
                {
                    e.Graphics.DrawLine(pen, 0, this.Height - 1, this.Width - 2, this.Height - 1);
                }
                Rectangle[] rects = new Rectangle[] { new Rectangle(0, 0, this.Width - 2, this.Height) };
                e.Graphics.FillRectangles(new SolidBrush(this.RectColor), rects);
            }
            if (this.LineValues != null)
            {
                for (int j = 0; j < this.LineValues.Length; j++)
                {
                    GradientModeLineColor color;
                    LineValue lineValue = this.LineValues[j];
                    if (lineValue != null)
                    {
                        // A row whose ColorIndex is past the end of LineColors, or that has no
                        // LineColors at all, is filled plain white.
                        if ((this.LineColors == null) || ((this.LineColors.Length - 1) < lineValue.ColorIndex))
                        {
                            color = new GradientModeLineColor
                            {
                                GradientEndColor = Color.White,
                                GradientStartColor = Color.White,
                                GradientMode = LinearGradientMode.Horizontal
                            };
                        }
                        else
                        {
                            color = this.LineColors[lineValue.ColorIndex];
                        }
                        // The gradient spans the whole bar rather than each slot, so a slot shows
                        // the colours found at its position on the day; all slots in a row share
                        // one brush.
                        Rectangle rect = new Rectangle(0, 0, this.Width - 2, this.Height);
                        using (LinearGradientBrush brush = new LinearGradientBrush(rect, color.GradientStartColor, color.GradientEndColor, color.GradientMode))
                        {
                            if (lineValue.Rect != null)
                            {
                                e.Graphics.FillRectangles(brush, lineValue.Rect);
                            }
                        }
                    }
                }
            }
            if (this.OutLineDisplay)
            {
                using (Pen pen = new Pen(Color.Silver))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
                }
            }
            if (this.IntervalDisplay)
            {
                // Draws one tick every UnitTime minutes across the 1440-minute day. UnitTime 60
                // gives 24 intervals and ticks 1 to 23, every third one 8 px tall and the rest 5
                // px, standing on the label baseline or the bottom edge. Integer division drops
                // any remainder, so UnitTime 7 gives 205 intervals.
                int tickCount = 0x5a0 / this.m_nInterval;
                double tickWidth = (this.Width - 2) / ((double)tickCount);
                int baseline = this.TimeDisplay ? (this.Height - ((int)(this.Font.Size * 2f))) : this.Height;
                using (Pen pen = new Pen(this.SplitColor))
                {
                    for (int k = 1; k < tickCount; k++)
                    {
                        e.Graphics.DrawLine(pen, (int)Math.Round((double)(tickWidth * k)), ((k % 3) == 0) ? (baseline - 8) : (baseline - 5), (int)Math.Round((double)(tickWidth * k)), baseline);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps slot heights in step with the control's height and the label band. X and Width
        /// stay in pixels and are not rescaled, so after a width change GetValue reads them against
        /// the new pixels-per-minute.
        /// </summary>
        private void ucTimeLine_Resize(object sender, EventArgs e)
        {
            if (this.LineValues != null)
            {
                for (int i = 0; i < this.LineValues.Length; i++)
                {
                    if (this.LineValues[i].Rect != null)
                    {
                        for (int j = 0; j < this.m_rectCount; j++)
                        {
                            if (this.TimeDisplay)
                            {
                                this.LineValues[i].Rect[j].Height = this.Height - ((float)((this.Font.Size * 2f))) - 2f;
                            }
                            else
                            {
                                this.LineValues[i].Rect[j].Height = this.Height - 2;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Overwrites slot rectIdx of row lineIdx with the given span, without checking overlap,
        /// hour ranges or whether rectIdx fits the row. Pixels are truncated: with Width 302,
        /// 12:00~13:00 becomes X 150 and Width 12, which GetValue reads back as 12:00~12:58. It
        /// neither repaints nor raises onChangedValue.
        /// </summary>
        public bool ChangeValue(int lineIdx, int rectIdx, int sHour, int sMinute, int eHour, int eMinute, out string errMsg)
        {
            // Refuses a row index at or beyond LineValues.Length.
            if (this.LineValues.Length < (lineIdx + 1))
            {
                errMsg = "Not allocated.";
                return false;
            }
            int startMinutes = (sHour * 60) + sMinute;
            int endMinutes = (eHour * 60) + eMinute;
            // Equal start and end pass, giving a zero-width slot that the click and SetValue paths
            // treat as free.
            if (startMinutes > endMinutes)
            {
                errMsg = "The start time is greater than the end time.";
                return false;
            }
            double pixelsPerMinute = (this.Width - 2) / 1440.0;
            int x = (int)(startMinutes * pixelsPerMinute);
            int width = ((int)(endMinutes * pixelsPerMinute)) - x;
            if (this.TimeDisplay)
            {
                this.LineValues[lineIdx].Rect[rectIdx] = new RectangleF(x, 2f, width, Height - ((float)((this.Font.Size * 2f))) - 2f);
            }
            else
            {
                this.LineValues[lineIdx].Rect[rectIdx] = new Rectangle(x, 2, width, this.Height - 2);
            }
            errMsg = "OK";
            return true;
        }

        /// <summary>
        /// Same as the next overload, with the message discarded.
        /// </summary>
        public bool SetValue(int idx, int sHour, int sMinute, int eHour, int eMinute) =>
            this.SetValue(idx, sHour, sMinute, eHour, eMinute, out string errMsg);

        /// <summary>
        /// Puts the span into the first free slot (Width &lt;= 0) of row idx and keeps fractional
        /// pixels: with Width 302, 12:00~13:00 is X 150 to 162.5 and reads back unchanged. Returns
        /// false with a message when the row is missing, the times are reversed, the span lies
        /// wholly inside an existing slot, or no slot is free. It does not repaint or raise
        /// onChangedValue.
        /// </summary>
        public bool SetValue(int idx, int sHour, int sMinute, int eHour, int eMinute, out string errMsg)
        {
            if (this.LineValues.Length < (idx + 1))
            {
                errMsg = "Not allocated.";
                return false;
            }
            int startMinutes = (sHour * 60) + sMinute;
            int endMinutes = (eHour * 60) + eMinute;
            if (startMinutes > endMinutes)
            {
                errMsg = "The start time is greater than the end time.";
                return false;
            }
            double pixelsPerMinute = (this.Width - 2) / 1440.0;
            float x = (float) ((startMinutes * pixelsPerMinute));
            float end = (float) ((endMinutes * pixelsPerMinute));
            for (int i = 0; i < this.TimeCount; i++)
            {
                // Refuses only a span lying wholly inside an existing slot, so a partly
                // overlapping span still goes in. An all-zero slot spans 0 to 0 and refuses only
                // 00:00~00:00, while a cleared slot (X -1, Width -1) refuses nothing.
                if ((this.LineValues[idx].Rect[i].X <= x) && (end <= (this.LineValues[idx].Rect[i].X + this.LineValues[idx].Rect[i].Width)))
                {
                    errMsg = "Already exists in that time.";
                    return false;
                }
            }
            for (int j = 0; j < this.TimeCount; j++)
            {
                if (this.LineValues[idx].Rect[j].Width <= 0f)
                {
                    if (this.TimeDisplay)
                    {
                        this.LineValues[idx].Rect[j] = new RectangleF(x, 2f, end - x, Height - ((float) ((this.Font.Size * 2f))) - 2f);
                        errMsg = "OK";
                        return true;
                    }
                    this.LineValues[idx].Rect[j] = new RectangleF(x, 2f, end - x, this.Height - 2);
                    errMsg = "OK";
                    return true;
                }
            }
            errMsg = "No free slot.";
            return false;
        }

        /// <summary>
        /// Same effect as ChangeValue: overwrites slot recIdx with truncated pixel positions and no
        /// overlap or slot-range check.
        /// </summary>
        public bool SetValue(int idx, int recIdx, int sHour, int sMinute, int eHour, int eMinute, out string errMsg)
        {
            if (this.LineValues.Length < (idx + 1))
            {
                errMsg = "Not allocated.";
                return false;
            }
            int startMinutes = (sHour * 60) + sMinute;
            int endMinutes = (eHour * 60) + eMinute;
            if (startMinutes > endMinutes)
            {
                errMsg = "The start time is greater than the end time.";
                return false;
            }
            double pixelsPerMinute = (this.Width - 2) / 1440.0;
            int x = (int)(startMinutes * pixelsPerMinute);
            int width = ((int)(endMinutes * pixelsPerMinute)) - x;
            if (this.TimeDisplay)
            {
                this.LineValues[idx].Rect[recIdx] = new RectangleF(x, 2f, width, Height - ((float)((this.Font.Size * 2f))) - 2f);
            }
            else
            {
                this.LineValues[idx].Rect[recIdx] = new RectangleF(x, 2f, width, this.Height - 2);
            }
            errMsg = "OK";
            return true;
        }

        /// <summary>
        /// Receives the row index, the slot index and the span as "HH:mm~HH:mm", or "00:00~00:00"
        /// for an empty slot.
        /// </summary>
        public delegate bool ChangedValueDelegate(int index1, int index2, string value);

        /// <summary>
        /// A false return rejects the change, and the control rolls it back.
        /// </summary>
        public event ChangedValueDelegate onChangedValue;

        /// <summary>
        /// Slots per row. Any value outside 1 to 12 resets it to 1 rather than clamping, so 13
        /// gives 1. OnLoad sizes the Rect arrays from it, so raising it later needs longer arrays.
        /// </summary>
        [Category("TimeLine"), Description("Time Count (Max 12)")]
        public virtual int TimeCount
        {
            get => 
                this.m_rectCount;
            set
            {
                if ((value < 1) || (value > 12))
                {
                    this.m_rectCount = 1;
                }
                else
                {
                    this.m_rectCount = value;
                }
            }
        }

        /// <summary>
        /// Gates adding slots by click and hovering or dragging edges; Clear, the menu and the
        /// SetValue methods work whatever its value.
        /// </summary>
        [Category("TimeLine"), Description("Allow Setting line")]
        public bool IsSetAllow { get; set; }

        /// <summary>
        /// Rows of slots. Paint draws them in array order, so later rows cover earlier ones where
        /// they overlap.
        /// </summary>
        [Category("TimeLine"), Description("Time line value")]
        public LineValue[] LineValues { get; set; }

        /// <summary>
        /// Minutes per tick mark. Zero, negative values and values of 0x599 or more reset it to 1;
        /// it affects only how the tick marks are drawn.
        /// </summary>
        [Category("TimeLine"), Description("Unit of time (Min Minute 1)")]
        public int UnitTime
        {
            get => 
                this.m_nInterval;
            set
            {
                if ((value <= 0) || (value >= 0x599))
                {
                    this.m_nInterval = 1;
                }
                else
                {
                    this.m_nInterval = value;
                }
            }
        }

        [Category("TimeLine"), Description("Interval Display")]
        public bool IntervalDisplay { get; set; }

        /// <summary>
        /// Turns on the hour labels along the bottom; slot heights and the tick baseline then leave
        /// a band twice the font size tall.
        /// </summary>
        [Category("TimeLine"), Description("Time Display")]
        public bool TimeDisplay { get; set; }

        [Category("TimeLine"), Description("OutLine Display")]
        public bool OutLineDisplay { get; set; }

        /// <summary>
        /// Colour of the baseline and the tick marks.
        /// </summary>
        [Category("TimeLine"), Description("Split Corlor")]
        public Color SplitColor { get; set; }

        /// <summary>
        /// Background colour of the bar behind the slots.
        /// </summary>
        [Category("TimeLine"), Description("Rectangle Color")]
        public Color RectColor { get; set; }

        /// <summary>
        /// Gradients indexed by each row's ColorIndex; a row with no matching entry is painted
        /// white.
        /// </summary>
        [Category("TimeLine"), Description("Rectangle Color")]
        public GradientModeLineColor[] LineColors { get; set; }

        /// <summary>
        /// The getter reports whether any context menu is attached, not only this control's own.
        /// The setter attaches the built-in menu or removes whichever menu is attached.
        /// </summary>
        [Category("TimeLine"), Description("Show Context Menu")]
        public bool ShowContextMenu
        {
            get => 
                !(ReferenceEquals(this.ContextMenuStrip, null));
            set
            {
                this.ContextMenuStrip = value ? this.contextMenuStrip1 : null;
            }
        }
    }
}
