/*
 * A map panel that holds terminal markers. It keeps each marker's stored position, given in a
 * 640x480 reference frame, scaled to the current size. The mouse wheel grows or shrinks it, but
 * never below ParentSize, and left-dragging moves it. Every resize, including one caused by the
 * wheel, runs MapReLocation, so the markers follow the scale.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using dravalix.common;
using dravalix.datamodel;
using dravalix.controls;


namespace dravalix.presentation.view.map
{
    public class ucTerminalLocation : UserControl, IBasicStyle
    {
        public string Code { get; set; }
        /// <summary>
        /// Lower bound for wheel shrinking; also read by the drag code.
        /// </summary>
        public Size ParentSize { get; set; }
        /// <summary>
        /// Point where the left button went down, relative to the control that got the event;
        /// dragging measures cursor movement from here.
        /// </summary>
        private Point MouseDownLocation;

        private IContainer components;
        private Label lblTerminalLocation;
        public PanelEx pnlMain;

        public ucTerminalLocation()
        {
            InitializeComponent();
        }

        public void InitControlText()
        {
            this.lblTerminalLocation.Text = MultiLanguage.GetText(MultiLanUnique.ML_ITEM_PROP_331);
        }

        public void InitFont(Font font)
        {
            this.Font = font;
        }

        public void InitData()
        {

        }

        public void Destroy()
        {

        }
        #region 鼠标事件定义

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Each wheel event changes both sides by a fixed 30 pixels, whatever the size of
            // Delta.
            if (e.Delta > 0)
            {
                Size s = this.Size;
                s.Height = s.Height + 30;
                s.Width = s.Width + 30;
                this.Size = s;
            }
            if (e.Delta < 0)
            {
                Size s = this.Size;
                s.Height = s.Height - 30;
                s.Width = s.Width - 30;
                // Shrinks only while both sides stay at least ParentSize, and otherwise snaps to
                // ParentSize: with ParentSize 600x400 and size 620x420, one notch would give
                // 590x390, so the size becomes 600x400.
                if (ParentSize.Height <= s.Height && ParentSize.Width <= s.Width)
                {
                    this.Size =s;
                }
                else
                {
                    this.Size = ParentSize;
                }
            }
        }
        #region 鼠标拖动
        private void ucTerminalLocation_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag; the move cursor shows until any button is
            // released.
            if (e.Button == MouseButtons.Left)
            {
                MouseDownLocation = e.Location;
                this.Cursor = Cursors.SizeAll;
            }
        }

        private void ucTerminalLocation_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The candidate left edge is the current Left plus the cursor's drift from the
                // grab point, e.g. Left 0, grab X 100 and cursor X 90 give -10.
                if (e.X + this.Left - MouseDownLocation.X < 10)
                {
                    Size s = ParentSize;
                    if (s.Width - this.Size.Width < e.X + this.Left - MouseDownLocation.X)
                    {
                        this.Left = e.X + this.Left - MouseDownLocation.X;
                    }
                }
                else
                {
                    this.Left = 10;
                }

                if (e.Y + this.Top - MouseDownLocation.Y < 15)
                {
                    Size s = ParentSize;
                    if (s.Height - this.Size.Height < e.Y + this.Top - MouseDownLocation.Y)
                    {
                        this.Top = e.Y + this.Top - MouseDownLocation.Y;
                    }
                }
                else
                {
                    this.Top = 15;
                }
            }
        }

        private void ucTerminalLocation_MouseUp(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
        #endregion
        #endregion
        #region 控件大小改变时重新调整终端位置

        private void ucTerminalLocation_Resize(object sender, EventArgs e)
        {
            // Fires for wheel zooming as well as external resizing.
            MapReLocation();
        }
        private void MapReLocation()
        {
            foreach (System.Windows.Forms.Control cont in pnlMain.Controls)
            {
                if (cont is ucMapTerminal)
                {
                    MapTerminal mapTerminal = SystemConfig.MapTerminals.GetMapTerminal(((ucMapTerminal)cont).TID);
                    // Scales from the 640x480 reference frame with integer division: width 600 and
                    // PosX 320 give 300.
                    int dx = (this.Size.Width * mapTerminal.PosX) / 640;
                    int dy = (this.Size.Height * mapTerminal.PosY) / 480;
                    cont.Location = new System.Drawing.Point(dx, dy);
                }
            }
        }
        #endregion

        private void pnlMain_MouseClick(object sender, MouseEventArgs e)
        {
            this.OnMouseClick(e);
            // Takes focus after forwarding the click, so later keyboard input goes to this
            // control.
            this.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTerminalLocation = new Label();
            this.pnlMain = new PanelEx();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTerminalLocation
            // 
            this.lblTerminalLocation.AutoSize = true;
            this.lblTerminalLocation.BackColor = Color.Transparent;
            this.lblTerminalLocation.ForeColor = SystemColors.ControlDark;
            this.lblTerminalLocation.Location = new Point(10, 10);
            this.lblTerminalLocation.Name = "lblTerminalLocation";
            this.lblTerminalLocation.Size = new Size(149, 12);
            this.lblTerminalLocation.TabIndex = 0;
            this.lblTerminalLocation.Text = "#Terminal Position Image";
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlMain.BackColor = Color.FromArgb(79, 79, 79);
            this.pnlMain.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlMain.Controls.Add(this.lblTerminalLocation);
            this.pnlMain.Location = new Point(8, 8);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(584, 384);
            this.pnlMain.TabIndex = 1;
            this.pnlMain.MouseMove += new MouseEventHandler(this.ucTerminalLocation_MouseMove);
            this.pnlMain.MouseClick += new MouseEventHandler(this.pnlMain_MouseClick);
            this.pnlMain.MouseDown += new MouseEventHandler(this.ucTerminalLocation_MouseDown);
            this.pnlMain.MouseUp += new MouseEventHandler(this.ucTerminalLocation_MouseUp);
            // 
            // ucTerminalLocation
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(129, 129, 129);
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Controls.Add(this.pnlMain);
            this.Name = "ucTerminalLocation";
            this.Size = new Size(600, 400);
            this.MouseMove += new MouseEventHandler(this.ucTerminalLocation_MouseMove);
            this.MouseDown += new MouseEventHandler(this.ucTerminalLocation_MouseDown);
            this.Resize += new EventHandler(this.ucTerminalLocation_Resize);
            this.MouseUp += new MouseEventHandler(this.ucTerminalLocation_MouseUp);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
