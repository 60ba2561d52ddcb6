/*
 * A zoomable, pannable view of a background image with zone markers (ucMapZone) placed in pnlMain.
 * The mouse wheel changes the control's Size, and each Resize moves every marker by scaling its
 * stored position from a 640x480 reference space to the new size. A left-button drag moves Left
 * and Top within bounds set by ParentSize, which the host must set before zooming or panning. All
 * zoom and pan handling is gated on IsReSize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dravalix.controls;
using dravalix.datamodel;

namespace dravalix.presentation.view.map
{
    public class ucZoneLocation : UserControl, IBasicStyle
    {
        /// <summary>
        /// While false, the wheel, press, drag and release handlers do nothing. The constructor
        /// starts it false.
        /// </summary>
        private bool IsReSize;
        /// <summary>
        /// The press point in the control's own coordinates. MouseMove uses it so the grabbed point
        /// stays under the cursor.
        /// </summary>
        private Point MouseDownLocation;
        private System.ComponentModel.IContainer components;
        private Label lblZoneLocation;
        public PanelEx pnlMain;
        /// <summary>
        /// When unset it is 0x0, so zoom-out stops at 0x0 and panning allows Left down to -Width.
        /// </summary>
        public Size ParentSize { get; set; }

        public ucZoneLocation()
        {
            InitializeComponent();
            this.IsReSize = false;
        }

        public void InitControlText()
        {
            lblZoneLocation.Text = common.MultiLanguage.GetText(MultiLanUnique.Title_ZonePositionImage);
        }

        public void InitFont(System.Drawing.Font font)
        {
            this.Font = base.Font;
        }

        public void InitData()
        {
        }

        public void Destroy()
        {    
        }
        #region ScrollHandler
        /// <summary>
        /// Zoom steps by 20 pixels per wheel event in both directions. The control never shrinks
        /// below ParentSize. With a parent of 600x400 and a size of 610x420, one step down gives
        /// 590x400, so it snaps to 600x400.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            if (this.IsReSize)
            {
                Size size = this.Size;
                if (e.Delta > 0)
                {
                    size.Height = size.Height + 20;
                    size.Width = size.Width + 20;

                    // Setting Size raises Resize, which moves the zone markers to match the new
                    // size.
                    this.Size = size;
                }
                if (e.Delta < 0)
                {
                    size.Height = size.Height - 20;
                    size.Width = size.Width - 20;

                    if (ParentSize.Height <= size.Height &&
                        ParentSize.Width <= size.Width)
                    {
                        this.Size = size;
                        return;
                    }
                    this.Size = ParentSize;
                }
            }
        }

        private void ucZoneLocation_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.IsReSize && e.Button == MouseButtons.Left)
            {
                // MouseUp restores the default cursor.
                MouseDownLocation = e.Location;
                this.Cursor = Cursors.SizeAll;
            }
        }

        private void ucZoneLocation_MouseMove(object sender, MouseEventArgs e)
        {
            // Panning keeps Left within [ParentSize.Width - Width, 0] and Top likewise, so the
            // zoomed image always covers the parent. A move past the lower bound is ignored rather
            // than clamped, and a move past zero snaps to 0.
            if (this.IsReSize && e.Button == MouseButtons.Left)
            {
                // e.X + Left - MouseDownLocation.X is the new Left that keeps the pressed point
                // under the cursor. Pressed at X 100 and moved to X 90 with Left 0, it gives -10.
                if (e.X + this.Left - this.MouseDownLocation.X < 0)
                {
                    if (ParentSize.Width - this.Size.Width < e.X + this.Left - this.MouseDownLocation.X)
                    {
                        this.Left = e.X + this.Left - this.MouseDownLocation.X;
                    }
                }
                else
                {
                    this.Left = 0;
                }

                if (e.Y + this.Top - this.MouseDownLocation.Y < 0)
                {
                    if (ParentSize.Height - this.Size.Height < e.Y + this.Top - this.MouseDownLocation.Y)
                    {
                        this.Top = e.Y + this.Top - this.MouseDownLocation.Y;
                    }
                }
                else
                {
                    this.Top = 0;
                }
            }
        }

        private void ucZoneLocation_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.IsReSize)
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Zone positions are stored in a 640x480 reference space and scaled to the current size.
        /// PosX 320 at a width of 1280 gives 640. Multiplying before dividing keeps integer
        /// precision.
        /// </summary>
        private void ucZoneLocation_Resize(object sender, EventArgs e)
        {
            // Only direct children of pnlMain are moved. Each marker's stored position is found by
            // its Code in SystemConfig.MapImgs.
            foreach (Control con in this.pnlMain.Controls)
            {
                if (con is ucMapZone)
                {
                    MapImage image = SystemConfig.MapImgs.GetMapImage(((ucMapZone)con).Code);
                    int locX = this.Size.Width * image.PosX / 640;
                    // PosY 240 at a height of 400 gives 200.
                    int locY = this.Size.Height * image.PosY / 480;

                    con.Location = new Point(locX, locY);
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer wires the mouse and resize handlers to this control itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblZoneLocation = new Label();
            this.pnlMain = new PanelEx();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblZoneLocation
            // 
            this.lblZoneLocation.AutoSize = true;
            this.lblZoneLocation.BackColor = Color.Transparent;
            this.lblZoneLocation.ForeColor = SystemColors.ControlDark;
            this.lblZoneLocation.Location = new Point(10, 10);
            this.lblZoneLocation.Name = "lblZoneLocation";
            this.lblZoneLocation.Size = new Size(128, 12);
            this.lblZoneLocation.TabIndex = 1;
            this.lblZoneLocation.Text = "#Zone Position Image";
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlMain.BackColor = Color.FromArgb(79, 79, 79);
            this.pnlMain.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlMain.Controls.Add(this.lblZoneLocation);
            this.pnlMain.Location = new Point(8, 8);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(584, 384);
            this.pnlMain.TabIndex = 2;
            // 
            // ucZoneLocation
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(129, 129, 129);
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Controls.Add(this.pnlMain);
            this.Name = "ucZoneLocation";
            this.Size = new Size(600, 400);
            this.MouseMove += new MouseEventHandler(this.ucZoneLocation_MouseMove);
            this.MouseDown += new MouseEventHandler(this.ucZoneLocation_MouseDown);
            this.Resize += new EventHandler(this.ucZoneLocation_Resize);
            this.MouseUp += new MouseEventHandler(this.ucZoneLocation_MouseUp);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
