/*
 * A draggable map marker for one zone, labelled with its name or its code depending on remote
 * config, whose icon shows an aggregate status of the zone's terminals. Dragging it with the
 * mouse, on the control or on its icon, moves it inside its parent and raises onMoving with the
 * new location. Pressing Delete raises onUpdate with JOB.DELETE. UpdateZoneStatus() reduces every
 * mapped terminal's state to one status value, and UpdateZoneStatus(int) turns that value into the
 * icon image.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using dravalix.common;
using dravalix.datamodel;

namespace dravalix.presentation.view.map
{
    public class ucMapZone : UserControl
    {
        public delegate void ControlMoveDelegate(string code, int x, int y);
        public delegate void UpdateDelegate(JOB type, string code);
       
        /// <summary>
        /// Drag state: set on mouse down and cleared on mouse up; the start point is the grab
        /// offset inside the control, so each move shifts Location by the cursor's drift from that
        /// point.
        /// </summary>
        private bool mousing_left;
        private int startX_left, startY_left;

        private string m_strCode;
        private string m_strName;
        /// <summary>
        /// When true, Paint draws a red border; setting it does not repaint by itself.
        /// </summary>
        public bool IsActice = false;

        private IContainer components;
        private ToolTip toolTip1;
        private TextBox txtText;
        private ImageList imageList1;
        private PictureBox picIcon;
        
        /// <summary>
        /// Raised on every drag step with the zone code and the clamped new location.
        /// </summary>
        public event ControlMoveDelegate onMoving;

        public event UpdateDelegate onUpdate;

        public string Code
        {
            get { return this.m_strCode; }
        }

        public ucMapZone(string code, string name)
        {
            this.InitializeComponent();
            this.m_strCode = code;
            this.m_strName = name;
            
            // Text is shown as name or code, but the tooltips below always show both as "code -
            // name".
            if(SystemConfig.RemoteConfig.General.MapDisplayName)
            {
                this.txtText.Text = this.m_strName;
            }
            else
            {
                this.txtText.Text = this.m_strCode;
            }

            // Runs after InitializeComponent, so Size is 50x46 here; since 46 > 30 the bitmap is
            // 50x34, leaving the bottom 12 pixels free for the docked label.
            var ImageBackColor = new Bitmap(this.Size.Width, this.Size.Height > 30 ? this.Size.Height - 12 : this.Size.Height);

            using (Graphics g = Graphics.FromImage(ImageBackColor))
            {
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.DrawImage(dravalix.presentation.Properties.Resources.mapZone, new Rectangle(0, 0, this.Size.Width, this.Size.Height > 30 ? this.Size.Height - 12 : this.Size.Height));
            }

            this.BackgroundImage = ImageBackColor;
                    
            this.toolTip1.SetToolTip(this, string.Format("{0} - {1}", code, name));
            this.toolTip1.SetToolTip(this.picIcon, string.Format("{0} - {1}", code, name));
            this.toolTip1.SetToolTip(this.txtText, string.Format("{0} - {1}", code, name));
            
            this.txtText.Font = new System.Drawing.Font(SystemConfig.RemoteConfig.General.FontName, this.txtText.Font.Size, FontStyle.Regular);
            
        }
                
        /// <summary>
        /// OFFLINE wins at once: it is returned on the first offline terminal, or on the first
        /// ERROR terminal with any of the cover, crisis, dopt, fire or panic flags at 1. Otherwise
        /// any ERROR terminal gives ERROR, and no terminals or all others give ONILNE.
        /// </summary>
        public void UpdateZoneStatus()
        {
            bool isError = false;

            foreach (MapTerminal mapt in SystemConfig.MapTerminals.GetMapTerminals(this.m_strCode))
            {
                Terminal tml = SystemConfig.TerminalInfo.GetTerminal(mapt.TID);

                if (tml.Status == (int)TerminalStatus.OFFLINE)
                {
                    UpdateZoneStatus((int)TerminalStatus.OFFLINE);
                    return;
                }

                if (tml.Status == (int)TerminalStatus.ERROR)
                {
                    isError = true;

                    if (tml.TerminalStatus.cover == 1 || tml.TerminalStatus.crisis == 1 || tml.TerminalStatus.dopt == 1 || tml.TerminalStatus.fire == 1 || tml.TerminalStatus.panic == 1)
                    {
                        UpdateZoneStatus((int)TerminalStatus.OFFLINE);
                        return;
                    }
                }

            }

            if (isError)
            {
                UpdateZoneStatus((int)TerminalStatus.ERROR);
                return;
            }

            UpdateZoneStatus((int)TerminalStatus.ONILNE);
        }

        public void UpdateZoneStatus(int status)
        {
            this.SafeInvoke(l =>
            {
                // The status value is used directly as the index into imageList1, which holds
                // three images, so it must be 0 to 2, or the indexer throws.
                return this.picIcon.Image = this.imageList1.Images[status];
            });
        }

        private void ucMapZone_MouseDown(object sender, MouseEventArgs e)
        {
            this.mousing_left = true;
            this.startX_left = e.X;
            this.startY_left = e.Y;

        }

        private void ucMapZone_MouseMove(object sender, MouseEventArgs e)
        {
            //鼠标位置从自身开始算起
            if (this.mousing_left)
            {
                int offsetX = e.X - this.startX_left;
                int offsetY = e.Y - this.startY_left;
                // e.X stays relative to the control, so after the move the grab point is back
                // under the cursor and the next offset starts from zero.
                this.Location = new Point(this.Location.X + offsetX, this.Location.Y + offsetY);
                this.Left = this.Left < 0 ? 0 : this.Left;
                this.Top = this.Top < 0 ? 0 : this.Top;

                // Keeps the right and bottom edges inside the parent: with parent width 300, width
                // 50 and Left 280, 330 > 300 gives Left 250.
                this.Left = this.Parent.Size.Width < this.Left + this.Width ? this.Parent.Size.Width - this.Width : this.Left;
                this.Top = this.Parent.Size.Height < this.Top + this.Height ? this.Parent.Size.Height - this.Height : this.Top;

                if (this.onMoving != null)
                    this.onMoving(this.m_strCode, this.Location.X, this.Location.Y);

                // Repaints at once so the background and any active border follow the drag.
                this.Refresh();


            }
        }

        private void ucMapZone_MouseUp(object sender, MouseEventArgs e)
        {
            this.mousing_left = false;
        }

        private void ucMapZone_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (this.onUpdate != null)
                    this.onUpdate(JOB.DELETE, this.m_strCode);

            }
        }

        private void ucMapZone_Paint(object sender, PaintEventArgs e)
        {
            if (this.IsActice)
            {
                Pen p = new Pen(Color.Red, 2);
                e.Graphics.DrawRectangle(p, 0, 0, this.Size.Width, this.Size.Height);

            }
        }

        private void picIcon_MouseClick(object sender, MouseEventArgs e)
        {
            // Forwards icon clicks so the zone's own MouseClick and MouseDoubleClick subscribers
            // also fire for clicks on the icon.
            this.OnMouseClick(e);
        }

        private void picIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.OnMouseDoubleClick(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The icon is wired to the same drag handlers as the control, so a drag started on the
        /// icon moves the whole zone.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucMapZone));
            this.toolTip1 = new ToolTip(this.components);
            this.txtText = new TextBox();
            this.imageList1 = new ImageList(this.components);
            this.picIcon = new PictureBox();
            ((ISupportInitialize)this.picIcon).BeginInit();
            this.SuspendLayout();
            // 
            // txtText
            // 
            this.txtText.BackColor = Color.FromArgb(255, 228, 0);
            this.txtText.BorderStyle = BorderStyle.None;
            this.txtText.Dock = DockStyle.Bottom;
            this.txtText.Enabled = false;
            this.txtText.Location = new Point(0, 32);
            this.txtText.Name = "txtText";
            this.txtText.ReadOnly = true;
            this.txtText.Size = new Size(50, 14);
            this.txtText.TabIndex = 2;
            this.txtText.TextAlign = HorizontalAlignment.Center;
            // 
            // imageList1
            // 
            // The image stream (a .resx) never came with the first commit: blank placeholders, one a key.
            for (int i = 0; i < 3; i++) this.imageList1.Images.Add(new Bitmap(16, 16));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "icon_siren_red.png");
            this.imageList1.Images.SetKeyName(1, "icon_siren_green.png");
            this.imageList1.Images.SetKeyName(2, "icon_siren_yellow.png");
            // 
            // picIcon
            // 
            this.picIcon.BackColor = Color.Transparent;
            this.picIcon.Location = new Point(3, 3);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new Size(20, 20);
            this.picIcon.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picIcon.TabIndex = 3;
            this.picIcon.TabStop = false;
            this.picIcon.MouseClick += new MouseEventHandler(this.picIcon_MouseClick);
            this.picIcon.MouseDoubleClick += new MouseEventHandler(this.picIcon_MouseDoubleClick);
            this.picIcon.MouseDown += new MouseEventHandler(this.ucMapZone_MouseDown);
            this.picIcon.MouseMove += new MouseEventHandler(this.ucMapZone_MouseMove);
            this.picIcon.MouseUp += new MouseEventHandler(this.ucMapZone_MouseUp);
            // 
            // ucMapZone
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImageLayout = ImageLayout.None;
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.txtText);
            this.Name = "ucMapZone";
            this.Size = new Size(50, 46);
            this.Paint += new PaintEventHandler(this.ucMapZone_Paint);
            this.KeyDown += new KeyEventHandler(this.ucMapZone_KeyDown);
            this.MouseDown += new MouseEventHandler(this.ucMapZone_MouseDown);
            this.MouseMove += new MouseEventHandler(this.ucMapZone_MouseMove);
            this.MouseUp += new MouseEventHandler(this.ucMapZone_MouseUp);
            ((ISupportInitialize)this.picIcon).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
