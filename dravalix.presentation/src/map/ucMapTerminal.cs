/*
 * Draws one access-control terminal on a map as a square control: a background picture for the
 * terminal's function, a status icon, a label with the name or padded TID, and an optional video
 * icon. The constructor and UpdateSize build the label and picture from SystemConfig through
 * SetText and SetImage. UpdateTerminalStatus chooses the status icon and sets it through
 * SafeInvoke. Mouse handlers on the control and on both picture boxes share the drag fields, so
 * the control moves inside its parent and reports through onMoving, while Delete and right clicks
 * raise onUpdate. Menu items save the size to the database, send door commands, or hand DVR
 * settings to a separate LivePlayer process with WM_COPYDATA.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using dravalix.common;
using dravalix.common.converter;
using dravalix.datamodel;
using dravalix.presentation.Properties;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.map
{
    public partial class ucMapTerminal : UserControl
    {
        /// <summary>
        /// Raised while dragging, with the terminal id and the new location.
        /// </summary>
        public delegate void ControlMoveDelegate(int tid, int x, int y);
        /// <summary>
        /// Raised with DELETE on the Delete key and with LOAD on a right click.
        /// </summary>
        public delegate void UpdateDelegate(JOB type, int tid);

        /// <summary>
        /// Field order follows the Win32 COPYDATASTRUCT (data tag, byte count, pointer), because it
        /// is marshalled as is for WM_COPYDATA.
        /// </summary>
        public struct COPYDATASTRUCT_DVR
        {
            public IntPtr dwData;
            public int    cbData;
            public IntPtr lpData;
        }

        /// <summary>
        /// Raised on every MouseMove while a drag is active, so one drag produces many calls.
        /// </summary>
        public event ControlMoveDelegate onMoving;

        /// <summary>
        /// Both places that raise it check for null first, so having no subscriber is allowed.
        /// </summary>
        public event UpdateDelegate onUpdate;

        /// <summary>
        /// Set by MouseDown for any button and cleared by MouseUp. MouseMove moves the control only
        /// while it is true, so a drag with the right button also moves it.
        /// </summary>
        private bool mousing_left;
        /// <summary>
        /// Set once in the constructor. It is the key for terminal lookups, the database update,
        /// door commands and the DVR lookup.
        /// </summary>
        private int  m_nTID;

        /// <summary>
        /// Shown on the label only when MapDisplayName is on; otherwise the label shows the padded
        /// TID.
        /// </summary>
        private string m_strName;
        /// <summary>
        /// The grab point in the coordinates of the control that got MouseDown, which can be this
        /// control, picIcon or picVideo.
        /// </summary>
        private int    startX_left;
        private int    startY_left;
        /// <summary>
        /// Public field set by the owner. Paint draws a red border while it is true.
        /// </summary>
        public bool IsActice;
        #region Default design function

        /// <summary>
        /// Owns the tooltip, image list and context menu, which Dispose releases through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Docked to the bottom, disabled and read-only, so it only shows the label and takes no
        /// input.
        /// </summary>
        private TextBox txtText;
        private ToolTip toolTip1;
        /// <summary>
        /// Shows the status image that UpdateTerminalStatus picks from imageList1.
        /// </summary>
        private PictureBox picIcon;
        /// <summary>
        /// Holds the status images by index, in the order UpdateTerminalStatus expects.
        /// </summary>
        private ImageList imageList1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem ctmSize;
        private ToolStripMenuItem ctmTSize_20;
        private ToolStripMenuItem ctmTSize_40;
        private ToolStripMenuItem ctmTSize_50;
        private ToolStripMenuItem ctmTSize_60;
        private ToolStripMenuItem ctmTSize_80;
        private ToolStripMenuItem ctmTSize_100;
        private ToolStripMenuItem ctmControl;
        private ToolStripMenuItem ctmUnlock;
        private ToolStripMenuItem ctmOpen;
        private ToolStripMenuItem ctmLock;
        /// <summary>
        /// Hidden by the designer; SetImage shows it only for terminals with a DVR.
        /// </summary>
        private PictureBox picVideo;
        private ToolStripMenuItem ctmLiveVideo;
        private ToolStripMenuItem ctmControlACU1;
        private ToolStripMenuItem ctmUnlock_ACU1;
        private ToolStripMenuItem ctmOpen_ACU1;
        private ToolStripMenuItem ctmLock_ACU1;
        private ToolStripMenuItem ctmControlACU2;
        private ToolStripMenuItem ctmUnlock_ACU2;
        private ToolStripMenuItem ctmOpen_ACU2;
        private ToolStripMenuItem ctmLock_ACU2;
        private ToolStripMenuItem ctmControlACU3;
        private ToolStripMenuItem ctmUnlock_ACU3;
        private ToolStripMenuItem ctmOpen_ACU3;
        private ToolStripMenuItem ctmLock_ACU3;
        private ToolStripMenuItem ctmControlACU4;
        private ToolStripMenuItem ctmUnlock_ACU4;
        private ToolStripMenuItem ctmOpen_ACU4;
        private ToolStripMenuItem ctmLock_ACU4;
        #endregion

        public int TID
        {
            get { return m_nTID; }
        }

        /// <summary>
        /// SetText can grow Height, and SetImage then sizes the background bitmap from that Height,
        /// so they must run in this order. ShowContextMenu is true at this point because the
        /// designer assigned contextMenuStrip1.
        /// </summary>
        public ucMapTerminal(int tid, string name)
        {
            InitializeComponent();

            m_nTID     = tid;
            m_strName  = name;

            SetText();
            SetImage(tid);

            //툴팁 표시
            toolTip1.SetToolTip(this , string.Format("{0} - {1}", tid, name));
            // Each child control needs its own tooltip, because hovering a child does not show the
            // parent's tooltip.
            toolTip1.SetToolTip(picIcon, string.Format("{0} - {1}", tid, name));
            toolTip1.SetToolTip(txtText, string.Format("{0} - {1}", tid, name));

            // The configured font name is applied after SetText has measured the name, keeping the
            // current size. A later UpdateSize replaces it with this.Font.Name.
            txtText.Font = new Font(SystemConfig.RemoteConfig.General.FontName, txtText.Font.Size, FontStyle.Regular);
        }
        /// <summary>
        /// This changes only the control's own menu. picIcon keeps contextMenuStrip1 from the
        /// designer, so right-clicking the icon still opens the menu.
        /// </summary>
        public bool ShowContextMenu
        {
            get
            {
                // The result depends only on the control's own ContextMenuStrip, not on picIcon's.
                if (this.ContextMenuStrip != null)
                    return true;

                return false;
            }
            set
            {
                if (value)
                    this.ContextMenuStrip = contextMenuStrip1;
                else
                    this.ContextMenuStrip = null;
            }
        }
        /// <summary>
        /// Sets the label text, grows the control for long names, then writes the localized texts
        /// for every menu item. UpdateSize resets Size and the label size before calling it again,
        /// so any growth starts again from the new size.
        /// </summary>
        private void SetText()
        {
            if (SystemConfig.RemoteConfig.General.MapDisplayName)
            {
                txtText.Text = m_strName;

                using (Graphics g = txtText.CreateGraphics())
                {
                    // The measured width is for the whole string in the label's current font.
                    SizeF size = g.MeasureString(txtText.Text, txtText.Font);

                    // When names are shown, the control grows by one label height for each whole
                    // multiple of its width that the text spans. For example, 120 px of text in a
                    // 50 px control gives n = 2, and the label becomes three lines high.
                    if( this.Width < size.Width * txtText.Text.Length )
                    {
                        // Integer truncation: at 120 / 50, n is 2, not 2.4.
                        int n = (int)size.Width / this.Width;
                        this.Height += (txtText.Size.Height * n);
                        txtText.Size = new Size(txtText.Size.Width, txtText.Size.Height * (n + 1));
                    }
                }
            }
            else
            {
                // With names hidden, the TID is zero-padded to tidCipher digits. For example, TID
                // 7 with tidCipher 4 shows "0007".
                txtText.Text = m_nTID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0');
            }

            //MultiLanguage
            ctmControl.Text = MultiLanguage.GetText(MultiLanUnique.TDS_DOOR_CONTROL);
            ctmSize.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SIZE);
            ctmOpen.Text = MultiLanguage.GetText(MultiLanUnique.TDM_OPEN_DOOR);
            ctmUnlock.Text = MultiLanguage.GetText(MultiLanUnique.TDM_DOOR_UNLOCK);
            ctmLock.Text = MultiLanguage.GetText(MultiLanUnique.TDM_DOOR_LOCK);
            ctmLiveVideo.Text = MultiLanguage.GetText(MultiLanUnique.TDS_LIVE_VIDEO);

            // The ACU number is a literal placed after the localized door label, giving the door
            // label followed by 1, and likewise 2 to 4 below.
            ctmControlACU1.Text = $"{MultiLanguage.GetText(MultiLanUnique.TDS_DOOR)} {1}";
            ctmOpen_ACU1.Text = MultiLanguage.GetText(MultiLanUnique.TDM_OPEN_DOOR);
            ctmUnlock_ACU1.Text = MultiLanguage.GetText(MultiLanUnique.TDM_DOOR_UNLOCK);
            ctmLock_ACU1.Text = MultiLanguage.GetText(MultiLanUnique.TDM_DOOR_LOCK);

            ctmControlACU2.Text = $"{MultiLanguage.GetText(MultiLanUnique.TDS_DOOR)} {2}";
            ctmOpen_ACU2.Text = MultiLanguage.GetText(MultiLanUnique.TDM_OPEN_DOOR);
            ctmUnlock_ACU2.Text = MultiLanguage.GetText(MultiLanUnique.TDM_DOOR_UNLOCK);
            ctmLock_ACU2.Text = MultiLanguage.GetText(MultiLanUnique.TDM_DOOR_LOCK);

            ctmControlACU3.Text = $"{MultiLanguage.GetText(MultiLanUnique.TDS_DOOR)} {3}";
            ctmOpen_ACU3.Text = MultiLanguage.GetText(MultiLanUnique.TDM_OPEN_DOOR);
            ctmUnlock_ACU3.Text = MultiLanguage.GetText(MultiLanUnique.TDM_DOOR_UNLOCK);
            ctmLock_ACU3.Text = MultiLanguage.GetText(MultiLanUnique.TDM_DOOR_LOCK);

            ctmControlACU4.Text = $"{MultiLanguage.GetText(MultiLanUnique.TDS_DOOR)} {4}";
            ctmOpen_ACU4.Text = MultiLanguage.GetText(MultiLanUnique.TDM_OPEN_DOOR);
            ctmUnlock_ACU4.Text = MultiLanguage.GetText(MultiLanUnique.TDM_DOOR_UNLOCK);
            ctmLock_ACU4.Text = MultiLanguage.GetText(MultiLanUnique.TDM_DOOR_LOCK);
        }
        /// <summary>
        /// Builds a new background bitmap at the current size and shows or hides menu items for the
        /// terminal type and DVR. It runs again on every UpdateSize.
        /// </summary>
        private void SetImage(int tid)
        {
            // The fields of this terminal are read directly below, so tid must be present in
            // TerminalInfo.
            Terminal t = SystemConfig.TerminalInfo.GetTerminal(tid);

            // The function picture leaves room for the label at the bottom. With a 50x50 control
            // and a 13-pixel label, it is 50x37. If the label is taller than the control, the full
            // height is used.
            Bitmap backImage = new Bitmap(Size.Width, Size.Height > txtText.Size.Height ? Size.Height - txtText.Size.Height : Size.Height);
            using (Graphics g = Graphics.FromImage(backImage))
            {
                // High-quality settings, because the resource picture is scaled to whatever size
                // the control has.
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                // Only one picture is drawn, in priority order: work, meal, school, and access
                // otherwise.
                if (t.FnWork == 1) { g.DrawImage(Resources.Item_work, new Rectangle(0, 0, Size.Width, Size.Height > txtText.Size.Height ? Size.Height - txtText.Size.Height : Size.Height)); }
                else if (t.FnMeal == 1) { g.DrawImage(Resources.item_meal, new Rectangle(0, 0, Size.Width, Size.Height > txtText.Size.Height ? Size.Height - txtText.Size.Height : Size.Height)); }
                else if (t.FnSchool == 1) { g.DrawImage(Resources.Item_school, new Rectangle(0, 0, Size.Width, Size.Height > txtText.Size.Height ? Size.Height - txtText.Size.Height : Size.Height)); }
                else { g.DrawImage(Resources.item_access, new Rectangle(0, 0, Size.Width, Size.Height > txtText.Size.Height ? Size.Height - txtText.Size.Height : Size.Height)); }
            }
            // BackgroundImageLayout is None, so the bitmap is drawn at the top left at its own
            // size and stays above the docked label.
            this.BackgroundImage = backImage;

            // Type 2 terminals get four per-ACU control menus in place of the single control menu.
            if (t.Type == (int)TerminalType.MCP040)
            {
                ctmControl.Visible = false;
                ctmControlACU1.Visible = true;
                ctmControlACU2.Visible = true;
                ctmControlACU3.Visible = true;
                ctmControlACU4.Visible = true;
            }
            else
            {
                ctmControl.Visible = true;
                ctmControlACU1.Visible = false;
                ctmControlACU2.Visible = false;
                ctmControlACU3.Visible = false;
                ctmControlACU4.Visible = false;
            }

            // The video icon and Live Video item need both a context menu and a DVR. Setting
            // ShowContextMenu later does not update them until SetImage runs again.
            if (ShowContextMenu && t.DVRID > 0)
            {
                picVideo.Visible = true;
                ctmLiveVideo.Visible = true;
            }
            else
            {
                picVideo.Visible = false;
                ctmLiveVideo.Visible = false;
            }
        }
        /// <summary>
        /// The packed status word is wrapped in Terminal_status_2. Its GetTerminalStatus splits the
        /// word into fields, and the overload below maps those fields to an icon.
        /// </summary>
        public void UpdateTerminalStatus(uint state)
        {
            Terminal_status_2 ts = new Terminal_status_2();
            ts.nTS = state;

            Terminal_state tState = ts.GetTerminalStatus();

            UpdateTerminalStatus(tState);
        }
        /// <summary>
        /// The checks run in priority order and the first match wins: disconnected, fire, panic,
        /// crisis, door picked, cover, not closed, lock error, terminal lock, external input, open,
        /// closed, unlocked. Reordering them changes which alarm hides the others.
        /// </summary>
        public void UpdateTerminalStatus(Terminal_state ts)
        {
            // Every branch assigns a value, and the last else gives 3, so the initial 0 is never
            // used.
            int imgIndex = 0;

            //이미지 지정
            //통신상태가 끊김 이면 
            if (ts.conn == 0)
                imgIndex = 2;
            //화재
            else if (ts.fire == 1)
                imgIndex = 14;
            //비상 호출
            else if (ts.panic == 1)
                imgIndex = 15;
            //위급상태
            else if (ts.crisis == 1)
                imgIndex = 16;
            //문열림
            else if (ts.door == 3)
            {
                //출입문 Pick 수신
                if (SystemConfig.RemoteConfig.AlarmPopup.DoorPick)
                    imgIndex = 10;
                else
                    imgIndex = 6;
            }
            else if ((ts.cover == 1) && SystemConfig.RemoteConfig.AlarmPopup.CoverOpen)//Cover 수신
            {
                // The cover state counts only when the CoverOpen alarm is enabled. Otherwise it
                // falls through to the later checks.
                imgIndex = 12;
            }
            else if (ts.door == 4)
            {
                // Door state 4 shows the not-closed image only when the NotClose alarm is enabled,
                // and the plain open image otherwise.
                if (SystemConfig.RemoteConfig.AlarmPopup.NotClose)
                    imgIndex = 9;//미폐쇄
                else
                    imgIndex = 6;//문열림
            }
            //기기 Lock 에러 수신
            else if ((ts.dlock == 1) && SystemConfig.RemoteConfig.AlarmPopup.LockError)
            {
                // The lock-error state counts only when the LockError alarm is on, the same as the
                // cover check.
                imgIndex = 11;
            }
            else if (ts.tlock == 1)
            {
                // A tlock value of 1 maps to image 4 and a value of 2 to image 5.
                imgIndex = 4;
            }
            else if (ts.tlock == 2)
            {
                imgIndex = 5;
            }
            else if (ts.extnal1 == 1 || ts.extnal2 == 1 || ts.extnal3 == 1 || ts.extnal4 == 1)
            {
                // Any one of the four external inputs is enough.
                imgIndex = 13;
            }
            else if (ts.door == 1)
            {
                imgIndex = 6;
            }
            else if (ts.door == 0)
            {
                // For example, a connected terminal with no alarms, door 0 and dopt 0 shows 7;
                // with dopt 1 it shows 8.
                if (ts.dopt == 0)
                    imgIndex = 7;
                else
                    imgIndex = 8;
            }
            else if (ts.door == 2)
            {
                // Door 2 gives 3 when dopt is 0 and 8 otherwise. Any door value not handled above
                // also gives 3.
                if (ts.dopt == 0)
                    imgIndex = 3;
                else
                    imgIndex = 8;
            }
            else
                imgIndex = 3;

            // Each index must stay within the 17 images, 0 to 16, loaded into imageList1 in
            // InitializeComponent.
            this.SafeInvoke(l => picIcon.Image = imageList1.Images[imgIndex]);
        }
        /// <summary>
        /// Resizes everything from one side length. At 50, the control is 50x50, the label 50x16,
        /// the font 10, both icons 25x25, the status icon at (3,3) and the video icon at (3,31).
        /// </summary>
        public void UpdateSize(int nSize)
        {
            // Zero or negative sizes fall back to 50, which is the designer size.
            if (nSize <= 0)
                nSize = 50;

            Size = new Size(nSize , nSize);
            // The label is a third of the side, so at 60 it is 20 high.
            txtText.Size = new Size(nSize , nSize/3);

            // nSize / 5 is integer division done before the float conversion. For example, 50
            // gives 10 and 44 gives 8, not 8.8.
            float fSize = nSize / 5;
            // This uses the control's own font name, not the configured font set in the
            // constructor.
            txtText.Font = new Font(this.Font.Name, fSize, FontStyle.Regular, GraphicsUnit.Point, 129);
            // SetText and SetImage must run after the new Size is set, because they measure
            // against Width, Height and the text box height.
            SetText();
            SetImage(m_nTID);
            
            // Integer halving, so 25 at 50 and 12 at 25.
            picIcon.Size = new Size(nSize/2 , nSize/2);
            picVideo.Size = new Size(nSize / 2, nSize / 2);

            picIcon.Location = new Point(3, 3);
            // The video icon goes directly under the status icon. At size 60, both are 30x30, the
            // icon is at (3,3) and the video icon at (3,36).
            picVideo.Location = new Point(3, 6 + picVideo.Height);
        }
        #region MouseEvent
        /// <summary>
        /// Wired to picIcon and picVideo as well, so a drag can start on any of the three.
        /// </summary>
        private void ucMapTerminal_MouseDown(object sender, MouseEventArgs e)
        {
            mousing_left = true;
            this.startX_left = e.X;
            this.startY_left = e.Y;
        }

        private void ucMapTerminal_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.mousing_left)
            {
                // e.X and e.Y are relative to the control that was grabbed. That control moves
                // with the drag, so the offset from the grab point stays the delta to apply. This
                // also holds when the drag starts on picIcon or picVideo.
                int dx = e.X - this.startX_left;
                int dy = e.Y - this.startY_left;
                this.Location = new Point(this.Location.X + dx, this.Location.Y + dy);

                // The position is kept inside the parent: first the left and top edges at 0, then
                // the right and bottom edges at the parent size.
                Left = Left < 0 ? 0 : Left;
                Top = Top < 0 ? 0 : Top;

                // When the control is wider than the parent, this gives a negative Left and
                // overrides the clamp at 0. For example, with a parent 400 wide and a control 50
                // wide, a Left of 380 becomes 350.
                Left = Parent.Size.Width < Left + Width ? Parent.Size.Width - Width : Left;
                Top = Parent.Size.Height < Top + Height ? Parent.Size.Height - Height : Top;

                // Listeners receive the position after it has been kept inside the parent.
                if( onMoving != null )
                    onMoving.Invoke(m_nTID, Location.X, Location.Y);

                // Repaints at once, so the control follows the pointer during the drag.
                this.Refresh();
            }
        }

        /// <summary>
        /// Ending the drag only clears the flag. The position has already been reported on each
        /// move.
        /// </summary>
        private void ucMapTerminal_MouseUp(object sender, MouseEventArgs e)
        {
            mousing_left = false;
        }

        /// <summary>
        /// Reaches this handler only while the control has focus, which MouseClick gives on left
        /// clicks.
        /// </summary>
        private void ucMapTerminal_KeyDown(object sender, KeyEventArgs e)
        {
            if( (e.KeyCode == Keys.Delete) && (onUpdate != null) )
                onUpdate(JOB.DELETE, m_nTID);
        }
        /// <summary>
        /// Also wired to both picture boxes, so clicks on the icons act the same as clicks on the
        /// control.
        /// </summary>
        private void ucMapTerminal_MouseClick(object sender, MouseEventArgs e)
        {
            if( e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // A right click asks the owner to load this terminal; the context menu opens
                // separately.
                if( onUpdate != null )
                    onUpdate(JOB.LOAD, TID);
            }
            else
            {
                // A left click takes focus so that the Delete key reaches KeyDown.
                this.Focus();
            }
        }

        /// <summary>
        /// Opens the terminal info dialog as a modal window, which blocks the map until it is
        /// closed.
        /// </summary>
        private void ucMapTerminal_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            InfoTerminalMap t = new InfoTerminalMap(TID);
            t.ShowDialog();
        }
        #endregion

        /// <summary>
        /// DoubleBuffered is set in the designer, so redrawing the border during a drag does not
        /// flicker.
        /// </summary>
        private void ucMapTerminal_Paint(object sender, PaintEventArgs e)
        {
            // The border is drawn only while painting, so callers must Invalidate after changing
            // IsActice.
            if( IsActice )
            {
                Pen p = new Pen(Color.Red, 2);
                e.Graphics.DrawRectangle(p, 0, 0, this.Size.Width, this.Size.Height);
            }
        }

        /// <summary>
        /// Each size item passes its fixed side length. UpdateTerminalSize saves it before
        /// resizing.
        /// </summary>
        private void ctmTSize_20_Click(object sender, EventArgs e)
        {
            UpdateTerminalSize(20);
        }

        private void ctmTSize_40_Click(object sender, EventArgs e)
        {
            UpdateTerminalSize(40);
        }

        private void ctmTSize_50_Click(object sender, EventArgs e)
        {
            UpdateTerminalSize(50);
        }

        private void ctmTSize_60_Click(object sender, EventArgs e)
        {
            UpdateTerminalSize(60);
        }

        private void ctmTSize_80_Click(object sender, EventArgs e)
        {
            UpdateTerminalSize(80);
        }

        private void ctmTSize_100_Click(object sender, EventArgs e)
        {
            UpdateTerminalSize(100);
        }

        /// <summary>
        /// Writes the new size to the L_Size column of the iMapTerminal row whose L_TID matches.
        /// Only after that succeeds does it update the cached map terminal and redraw.
        /// </summary>
        private void UpdateTerminalSize(int size)
        {
            string szWhere = string.Format(" Where L_TID ={0}", TID);
            byte ret = SocketManager.UDBClient.dbRecordUpdate(
                 "iMapTerminal"
                , 1
                , szWhere
                , "L_Size"    , UDBClient.DefColType.COL_LONG, size                  , 4
            );
            // The cached MapTerminal and the on-screen size change only when the database update
            // returns 0. Any other result leaves both unchanged with no message.
            if (ret == 0)
            {
                // The cached entry for this TID is changed without a null check, so it must exist.
                MapTerminal mapTerminal = SystemConfig.MapTerminals.GetMapTerminal(TID);
                mapTerminal.Size = size;
                SystemConfig.MapTerminals.Update(mapTerminal);
                UpdateSize(size);
            }
        }

        /// <summary>
        /// The third argument selects the action as used here: 0 opens, 1 unlocks and 2 locks.
        /// </summary>
        private void ctmUnlock_Click(object sender, EventArgs e)
        {
            // Each click creates a new SocketFunction and sends the command with the logged-on
            // user's uid.
            SocketFunction sFun = new SocketFunction();
            sFun.SendDoorOpenCommand(TID, SystemConfig.LogonInfo.uid, 1);
        }

        private void ctmOpen_Click(object sender, EventArgs e)
        {
            SocketFunction sFun = new SocketFunction();
            sFun.SendDoorOpenCommand(TID, SystemConfig.LogonInfo.uid, 0);
        }

        private void ctmLock_Click(object sender, EventArgs e)
        {
            SocketFunction sFun = new SocketFunction();
            sFun.SendDoorOpenCommand(TID, SystemConfig.LogonInfo.uid, 2);
        }

        /// <summary>
        /// Opens live video for this terminal through the external player.
        /// </summary>
        private void ctmLiveVideo_Click(object sender, EventArgs e)
        {
            ExcuteDVRPlayer(m_nTID);
        }

        /// <summary>
        /// The fourth argument is the ACU number, 1 to 4, matching the ACU1 to ACU4 menus.
        /// </summary>
        private void ctmACU_Open1_Click(object sender, EventArgs e)
        {
            // Open uses action 0 with the ACU number, the same action code as the single-door Open
            // item.
            SocketFunction sFun = new SocketFunction();
            sFun.SendDoorOpenCommand(TID, SystemConfig.LogonInfo.uid, 0, 1);
        }

        private void ctmACU_Open2_Click(object sender, EventArgs e)
        {
            SocketFunction sFun = new SocketFunction();
            sFun.SendDoorOpenCommand(TID, SystemConfig.LogonInfo.uid, 0, 2);
        }

        private void ctmACU_Open3_Click(object sender, EventArgs e)
        {
            SocketFunction sFun = new SocketFunction();
            sFun.SendDoorOpenCommand(TID, SystemConfig.LogonInfo.uid, 0, 3);
        }

        private void ctmACU_Open4_Click(object sender, EventArgs e)
        {
            SocketFunction sFun = new SocketFunction();
            sFun.SendDoorOpenCommand(TID, SystemConfig.LogonInfo.uid, 0, 4);
        }

        private void ctmACU_Unlock1_Click(object sender, EventArgs e)
        {
            SocketFunction sFun = new SocketFunction();
            sFun.SendDoorOpenCommand(TID, SystemConfig.LogonInfo.uid, 1, 1);
        }

        private void ctmACU_Unlock2_Click(object sender, EventArgs e)
        {
            SocketFunction sFun = new SocketFunction();
            sFun.SendDoorOpenCommand(TID, SystemConfig.LogonInfo.uid, 1, 2);
        }

        private void ctmACU_Unlock3_Click(object sender, EventArgs e)
        {
            SocketFunction sFun = new SocketFunction();
            sFun.SendDoorOpenCommand(TID, SystemConfig.LogonInfo.uid, 1, 3);
        }

        private void ctmACU_Unlock4_Click(object sender, EventArgs e)
        {
            SocketFunction sFun = new SocketFunction();
            sFun.SendDoorOpenCommand(TID, SystemConfig.LogonInfo.uid, 1, 4);
        }

        private void ctmACU_Lock1_Click(object sender, EventArgs e)
        {
            SocketFunction sFun = new SocketFunction();
            sFun.SendDoorOpenCommand(TID, SystemConfig.LogonInfo.uid, 2, 1);
        }

        private void ctmACU_Lock2_Click(object sender, EventArgs e)
        {
            SocketFunction sFun = new SocketFunction();
            sFun.SendDoorOpenCommand(TID, SystemConfig.LogonInfo.uid, 2, 2);
        }

        private void ctmACU_Lock3_Click(object sender, EventArgs e)
        {
            SocketFunction sFun = new SocketFunction();
            sFun.SendDoorOpenCommand(TID, SystemConfig.LogonInfo.uid, 2, 3);
        }

        private void ctmACU_Lock4_Click(object sender, EventArgs e)
        {
            SocketFunction sFun = new SocketFunction();
            sFun.SendDoorOpenCommand(TID, SystemConfig.LogonInfo.uid, 2, 4);
        }

        /// <summary>
        /// Finds or starts the LivePlayer process and waits for its window. It then looks up the
        /// terminal's DVR and sends the DVR address, login and channels to that window as a
        /// DVRConfig block. The message is sent only when the terminal has a DVR entry whose id is
        /// in the DVR table; otherwise nothing happens.
        /// </summary>
        private void ExcuteDVRPlayer(int tid)
        {
            // FindWindow matches on the window title only. A result of 0 means no window matched.
            int hWnd = (int)WinAPI.FindWindow(null, string.Format("LivePlayer"));

            // The player is started only when no window titled "LivePlayer" exists. An existing
            // instance is reused.
            if( hWnd <= 0 )
            {
                ProcessStartInfo psInfo = new ProcessStartInfo();
                // The player is expected next to the application under Global.StartupPath.
                psInfo.FileName = $@"{Global.StartupPath}\LivePlayer.exe";
                Process.Start(psInfo);
            }

            // This polls up to 10 times with 500 ms sleeps on the UI thread, so the map can freeze
            // for about 5 seconds while a newly started player opens its window.
            for (int i = 0; i < 10; i++)
            {
                hWnd = (int)WinAPI.FindWindow(null, string.Format("LivePlayer"));

                if( hWnd > 0 )
                    break;

                System.Threading.Thread.Sleep(500);
            }

            if( hWnd > 0 )
            {
                // The indexer is used directly, so tid must be a key of m_mapTerminalDVRInfo. The
                // null check that follows covers only a null entry.
                Terminal_DvrInfo tInfo = SystemConfig.m_mapTerminalDVRInfo[tid];
                if ((tInfo != null) && SystemConfig.m_mapDVRInfo.ContainsKey(tInfo.dvrID))
                {
                    DvrInfo dInfo = SystemConfig.m_mapDVRInfo[tInfo.dvrID];

                    DVRConfig config = new DVRConfig();

                    // Each string is copied as bytes into a fixed array in config, for the length
                    // that Common.GetLength returns.
                    Common.memcpy(config.ip, 0, Common.GetBytes(dInfo.dvrIP), 0, Common.GetLength(dInfo.dvrIP));
                    config.port = dInfo.dvrPort;
                    Common.memcpy(config.id, 0, Common.GetBytes(dInfo.dvrLoginID), 0, Common.GetLength(dInfo.dvrLoginID));
                    Common.memcpy(config.pwd, 0, Common.GetBytes(dInfo.dvrLoginPW), 0, Common.GetLength(dInfo.dvrLoginPW));
                    config.port = dInfo.dvrPort;
                    // Only the first two channel entries of the terminal are sent.
                    config.channel[0] = tInfo.chnl[0];
                    config.channel[1] = tInfo.chnl[1];

                    COPYDATASTRUCT_DVR cData;
                    // This is the dwData tag sent with the copy; the player receives it alongside
                    // the bytes.
                    cData.dwData = (IntPtr)1129;
                    // cbData comes from Marshal.SizeOf(config) but the bytes come from
                    // StructToByte. Both must describe the same DVRConfig layout, or the player
                    // reads the wrong length.
                    cData.cbData = Marshal.SizeOf(config);
                    byte[] buf = DataManager.StructToByte(config);
                    // Unmanaged memory, so the pointer stays valid for the player's process during
                    // SendMessage. It is freed below.
                    IntPtr ptr = Marshal.AllocHGlobal(buf.Length);
                    Marshal.Copy(buf, 0, ptr, buf.Length);
                    cData.lpData = ptr;

                    // cptr holds a marshalled copy of cData, including the lpData pointer, so
                    // lpData must stay allocated until SendMessage returns.
                    IntPtr cptr = IntPtrAlloc(cData);
                    // SendMessage does not return until the player has handled WM_COPYDATA, so
                    // both blocks can be freed right after it. The player must copy the data
                    // inside its handler, because neither pointer is valid afterwards.
                    WinAPI.SendMessage((IntPtr)hWnd, WinAPI.WM_COPYDATA, IntPtr.Zero, cptr);

                    // Both blocks are freed here; removing these lines would leak unmanaged memory
                    // on every Live Video click.
                    Marshal.FreeHGlobal(cData.lpData);
                    Marshal.FreeHGlobal(cptr);
                }
            }
            else
            {
                // Reached when the player window still has not appeared after all the polling
                // attempts.
                MessageBoxEx.Show("Not Found LivePlayer");
            }
        }
        /// <summary>
        /// Allocates an unshared unmanaged block the size of param and copies param into it. The
        /// caller owns the pointer and must free it with FreeHGlobal. fDeleteOld is false because
        /// the block is new and holds nothing to release.
        /// </summary>
        public static IntPtr IntPtrAlloc<T>(T param)
        {
            // The size comes from the marshalled layout of T, which for COPYDATASTRUCT_DVR is its
            // three fields in order.
            IntPtr retval = Marshal.AllocHGlobal(Marshal.SizeOf(param));
            Marshal.StructureToPtr(param, retval, false);
            return retval;
        }

        /// <summary>
        /// Releasing components disposes the tooltip, image list and context menu. The base call
        /// disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucMapTerminal));
            this.txtText = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctmSize = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmTSize_20 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmTSize_40 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmTSize_50 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmTSize_60 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmTSize_80 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmTSize_100 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmControlACU1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmUnlock_ACU1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmOpen_ACU1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmLock_ACU1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmControlACU2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmUnlock_ACU2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmOpen_ACU2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmLock_ACU2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmControlACU3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmUnlock_ACU3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmOpen_ACU3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmLock_ACU3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmControlACU4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmUnlock_ACU4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmOpen_ACU4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmLock_ACU4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmControl = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmUnlock = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmLock = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmLiveVideo = new System.Windows.Forms.ToolStripMenuItem();
            this.picVideo = new System.Windows.Forms.PictureBox();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVideo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // txtText
            // 
            this.txtText.BackColor = System.Drawing.Color.FromArgb(255, 228, 0);
            this.txtText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtText.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtText.Enabled = false;
            this.txtText.Location = new System.Drawing.Point(0, 37);
            this.txtText.Multiline = true;
            this.txtText.Name = "txtText";
            this.txtText.ReadOnly = true;
            this.txtText.Size = new System.Drawing.Size(50, 13);
            this.txtText.TabIndex = 1;
            this.txtText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // imageList1
            // 
            // The image stream (a .resx) never came with the first commit: blank placeholders, one a key.
            for (int i = 0; i < 17; i++) this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "dot.png");
            this.imageList1.Images.SetKeyName(1, "select.png");
            this.imageList1.Images.SetKeyName(2, "state_disconnect_1.png");
            this.imageList1.Images.SetKeyName(3, "state_connect_1.png");
            this.imageList1.Images.SetKeyName(4, "state_tlock_1.png");
            this.imageList1.Images.SetKeyName(5, "state_shutdown_1.png");
            this.imageList1.Images.SetKeyName(6, "state_open_1.png");
            this.imageList1.Images.SetKeyName(7, "state_close_1.png");
            this.imageList1.Images.SetKeyName(8, "state_unlock_1.png");
            this.imageList1.Images.SetKeyName(9, "state_notclose_1.png");
            this.imageList1.Images.SetKeyName(10, "state_doorPick_1.png");
            this.imageList1.Images.SetKeyName(11, "state_lockError_1.png");
            this.imageList1.Images.SetKeyName(12, "state_cover_1.png");
            this.imageList1.Images.SetKeyName(13, "state_check_1.png");
            this.imageList1.Images.SetKeyName(14, "state_fire_1.png");
            this.imageList1.Images.SetKeyName(15, "state_panic_1.png");
            this.imageList1.Images.SetKeyName(16, "state_crisis_1.png");
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmSize,
            this.ctmControlACU1,
            this.ctmControlACU2,
            this.ctmControlACU3,
            this.ctmControlACU4,
            this.ctmControl,
            this.ctmLiveVideo});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 180);
            // 
            // ctmSize
            // 
            this.ctmSize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmTSize_20,
            this.ctmTSize_40,
            this.ctmTSize_50,
            this.ctmTSize_60,
            this.ctmTSize_80,
            this.ctmTSize_100});
            this.ctmSize.Name = "ctmSize";
            this.ctmSize.Size = new System.Drawing.Size(152, 22);
            this.ctmSize.Text = "&Size";
            // 
            // ctmTSize_20
            // 
            this.ctmTSize_20.Name = "ctmTSize_20";
            this.ctmTSize_20.Size = new System.Drawing.Size(95, 22);
            this.ctmTSize_20.Text = "&20";
            this.ctmTSize_20.Click += new System.EventHandler(this.ctmTSize_20_Click);
            // 
            // ctmTSize_40
            // 
            this.ctmTSize_40.Name = "ctmTSize_40";
            this.ctmTSize_40.Size = new System.Drawing.Size(95, 22);
            this.ctmTSize_40.Text = "&40";
            this.ctmTSize_40.Click += new System.EventHandler(this.ctmTSize_40_Click);
            // 
            // ctmTSize_50
            // 
            this.ctmTSize_50.Name = "ctmTSize_50";
            this.ctmTSize_50.Size = new System.Drawing.Size(95, 22);
            this.ctmTSize_50.Text = "&50";
            this.ctmTSize_50.Click += new System.EventHandler(this.ctmTSize_50_Click);
            // 
            // ctmTSize_60
            // 
            this.ctmTSize_60.Name = "ctmTSize_60";
            this.ctmTSize_60.Size = new System.Drawing.Size(95, 22);
            this.ctmTSize_60.Text = "&60";
            this.ctmTSize_60.Click += new System.EventHandler(this.ctmTSize_60_Click);
            // 
            // ctmTSize_80
            // 
            this.ctmTSize_80.Name = "ctmTSize_80";
            this.ctmTSize_80.Size = new System.Drawing.Size(95, 22);
            this.ctmTSize_80.Text = "&80";
            this.ctmTSize_80.Click += new System.EventHandler(this.ctmTSize_80_Click);
            // 
            // ctmTSize_100
            // 
            this.ctmTSize_100.Name = "ctmTSize_100";
            this.ctmTSize_100.Size = new System.Drawing.Size(95, 22);
            this.ctmTSize_100.Text = "&100";
            this.ctmTSize_100.Click += new System.EventHandler(this.ctmTSize_100_Click);
            // 
            // ctmControlACU1
            // 
            this.ctmControlACU1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmUnlock_ACU1,
            this.ctmOpen_ACU1,
            this.ctmLock_ACU1});
            this.ctmControlACU1.Name = "ctmControlACU1";
            this.ctmControlACU1.Size = new System.Drawing.Size(152, 22);
            this.ctmControlACU1.Text = "&ControlACU1";
            // 
            // ctmUnlock_ACU1
            // 
            this.ctmUnlock_ACU1.Image = global::dravalix.presentation.Properties.Resources.state_unlock_1;
            this.ctmUnlock_ACU1.Name = "ctmUnlock_ACU1";
            this.ctmUnlock_ACU1.Size = new System.Drawing.Size(145, 22);
            this.ctmUnlock_ACU1.Text = "#출입문 해정";
            this.ctmUnlock_ACU1.Click += new System.EventHandler(this.ctmACU_Unlock1_Click);
            // 
            // ctmOpen_ACU1
            // 
            this.ctmOpen_ACU1.Image = global::dravalix.presentation.Properties.Resources.state_open_1;
            this.ctmOpen_ACU1.Name = "ctmOpen_ACU1";
            this.ctmOpen_ACU1.Size = new System.Drawing.Size(145, 22);
            this.ctmOpen_ACU1.Text = "#출입문 열기";
            this.ctmOpen_ACU1.Click += new System.EventHandler(this.ctmACU_Open1_Click);
            // 
            // ctmLock_ACU1
            // 
            this.ctmLock_ACU1.Image = global::dravalix.presentation.Properties.Resources.state_tlock_1;
            this.ctmLock_ACU1.Name = "ctmLock_ACU1";
            this.ctmLock_ACU1.Size = new System.Drawing.Size(145, 22);
            this.ctmLock_ACU1.Text = "#출입문 시정";
            this.ctmLock_ACU1.Click += new System.EventHandler(this.ctmACU_Lock1_Click);
            // 
            // ctmControlACU2
            // 
            this.ctmControlACU2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmUnlock_ACU2,
            this.ctmOpen_ACU2,
            this.ctmLock_ACU2});
            this.ctmControlACU2.Name = "ctmControlACU2";
            this.ctmControlACU2.Size = new System.Drawing.Size(152, 22);
            this.ctmControlACU2.Text = "&ControlACU2";
            // 
            // ctmUnlock_ACU2
            // 
            this.ctmUnlock_ACU2.Image = global::dravalix.presentation.Properties.Resources.state_unlock_1;
            this.ctmUnlock_ACU2.Name = "ctmUnlock_ACU2";
            this.ctmUnlock_ACU2.Size = new System.Drawing.Size(145, 22);
            this.ctmUnlock_ACU2.Text = "#출입문 해정";
            this.ctmUnlock_ACU2.Click += new System.EventHandler(this.ctmACU_Unlock2_Click);
            // 
            // ctmOpen_ACU2
            // 
            this.ctmOpen_ACU2.Image = global::dravalix.presentation.Properties.Resources.state_open_1;
            this.ctmOpen_ACU2.Name = "ctmOpen_ACU2";
            this.ctmOpen_ACU2.Size = new System.Drawing.Size(145, 22);
            this.ctmOpen_ACU2.Text = "#출입문 열기";
            this.ctmOpen_ACU2.Click += new System.EventHandler(this.ctmACU_Open2_Click);
            // 
            // ctmLock_ACU2
            // 
            this.ctmLock_ACU2.Image = global::dravalix.presentation.Properties.Resources.state_tlock_1;
            this.ctmLock_ACU2.Name = "ctmLock_ACU2";
            this.ctmLock_ACU2.Size = new System.Drawing.Size(145, 22);
            this.ctmLock_ACU2.Text = "#출입문 시정";
            this.ctmLock_ACU2.Click += new System.EventHandler(this.ctmACU_Lock2_Click);
            // 
            // ctmControlACU3
            // 
            this.ctmControlACU3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmUnlock_ACU3,
            this.ctmOpen_ACU3,
            this.ctmLock_ACU3});
            this.ctmControlACU3.Name = "ctmControlACU3";
            this.ctmControlACU3.Size = new System.Drawing.Size(152, 22);
            this.ctmControlACU3.Text = "&ControlACU3";
            // 
            // ctmUnlock_ACU3
            // 
            this.ctmUnlock_ACU3.Image = global::dravalix.presentation.Properties.Resources.state_unlock_1;
            this.ctmUnlock_ACU3.Name = "ctmUnlock_ACU3";
            this.ctmUnlock_ACU3.Size = new System.Drawing.Size(152, 22);
            this.ctmUnlock_ACU3.Text = "#출입문 해정";
            this.ctmUnlock_ACU3.Click += new System.EventHandler(this.ctmACU_Unlock3_Click);
            // 
            // ctmOpen_ACU3
            // 
            this.ctmOpen_ACU3.Image = global::dravalix.presentation.Properties.Resources.state_open_1;
            this.ctmOpen_ACU3.Name = "ctmOpen_ACU3";
            this.ctmOpen_ACU3.Size = new System.Drawing.Size(152, 22);
            this.ctmOpen_ACU3.Text = "#출입문 열기";
            this.ctmOpen_ACU3.Click += new System.EventHandler(this.ctmACU_Open3_Click);
            // 
            // ctmLock_ACU3
            // 
            this.ctmLock_ACU3.Image = global::dravalix.presentation.Properties.Resources.state_tlock_1;
            this.ctmLock_ACU3.Name = "ctmLock_ACU3";
            this.ctmLock_ACU3.Size = new System.Drawing.Size(152, 22);
            this.ctmLock_ACU3.Text = "#출입문 시정";
            this.ctmLock_ACU3.Click += new System.EventHandler(this.ctmACU_Lock3_Click);
            // 
            // ctmControlACU4
            // 
            this.ctmControlACU4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmUnlock_ACU4,
            this.ctmOpen_ACU4,
            this.ctmLock_ACU4});
            this.ctmControlACU4.Name = "ctmControlACU4";
            this.ctmControlACU4.Size = new System.Drawing.Size(152, 22);
            this.ctmControlACU4.Text = "&ControlACU4";
            // 
            // ctmUnlock_ACU4
            // 
            this.ctmUnlock_ACU4.Image = global::dravalix.presentation.Properties.Resources.state_unlock_1;
            this.ctmUnlock_ACU4.Name = "ctmUnlock_ACU4";
            this.ctmUnlock_ACU4.Size = new System.Drawing.Size(152, 22);
            this.ctmUnlock_ACU4.Text = "#출입문 해정";
            this.ctmUnlock_ACU4.Click += new System.EventHandler(this.ctmACU_Unlock4_Click);
            // 
            // ctmOpen_ACU4
            // 
            this.ctmOpen_ACU4.Image = global::dravalix.presentation.Properties.Resources.state_open_1;
            this.ctmOpen_ACU4.Name = "ctmOpen_ACU4";
            this.ctmOpen_ACU4.Size = new System.Drawing.Size(152, 22);
            this.ctmOpen_ACU4.Text = "#출입문 열기";
            this.ctmOpen_ACU4.Click += new System.EventHandler(this.ctmACU_Open4_Click);
            // 
            // ctmLock_ACU4
            // 
            this.ctmLock_ACU4.Image = global::dravalix.presentation.Properties.Resources.state_tlock_1;
            this.ctmLock_ACU4.Name = "ctmLock_ACU4";
            this.ctmLock_ACU4.Size = new System.Drawing.Size(152, 22);
            this.ctmLock_ACU4.Text = "#출입문 시정";
            this.ctmLock_ACU4.Click += new System.EventHandler(this.ctmACU_Lock4_Click);
            // 
            // ctmControl
            // 
            this.ctmControl.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmUnlock,
            this.ctmOpen,
            this.ctmLock});
            this.ctmControl.Name = "ctmControl";
            this.ctmControl.Size = new System.Drawing.Size(152, 22);
            this.ctmControl.Text = "&Control";
            // 
            // ctmUnlock
            // 
            this.ctmUnlock.Image = global::dravalix.presentation.Properties.Resources.state_unlock_1;
            this.ctmUnlock.Name = "ctmUnlock";
            this.ctmUnlock.Size = new System.Drawing.Size(152, 22);
            this.ctmUnlock.Text = "#출입문 해정";
            this.ctmUnlock.Click += new System.EventHandler(this.ctmUnlock_Click);
            // 
            // ctmOpen
            // 
            this.ctmOpen.Image = global::dravalix.presentation.Properties.Resources.state_open_1;
            this.ctmOpen.Name = "ctmOpen";
            this.ctmOpen.Size = new System.Drawing.Size(152, 22);
            this.ctmOpen.Text = "#출입문 열기";
            this.ctmOpen.Click += new System.EventHandler(this.ctmOpen_Click);
            // 
            // ctmLock
            // 
            this.ctmLock.Image = global::dravalix.presentation.Properties.Resources.state_tlock_1;
            this.ctmLock.Name = "ctmLock";
            this.ctmLock.Size = new System.Drawing.Size(152, 22);
            this.ctmLock.Text = "#출입문 시정";
            this.ctmLock.Click += new System.EventHandler(this.ctmLock_Click);
            // 
            // ctmLiveVideo
            // 
            this.ctmLiveVideo.Name = "ctmLiveVideo";
            this.ctmLiveVideo.Size = new System.Drawing.Size(152, 22);
            this.ctmLiveVideo.Text = "&Live Video";
            this.ctmLiveVideo.Click += new System.EventHandler(this.ctmLiveVideo_Click);
            // 
            // picVideo
            // 
            this.picVideo.Image = global::dravalix.presentation.Properties.Resources.mov_icon;
            this.picVideo.Location = new System.Drawing.Point(24, 0);
            this.picVideo.Name = "picVideo";
            this.picVideo.Size = new System.Drawing.Size(20, 20);
            this.picVideo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picVideo.TabIndex = 2;
            this.picVideo.TabStop = false;
            this.picVideo.Visible = false;
            this.picVideo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucMapTerminal_MouseClick);
            this.picVideo.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ucMapTerminal_MouseDoubleClick);
            this.picVideo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ucMapTerminal_MouseDown);
            this.picVideo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ucMapTerminal_MouseMove);
            this.picVideo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ucMapTerminal_MouseUp);
            // 
            // picIcon
            // 
            this.picIcon.ContextMenuStrip = this.contextMenuStrip1;
            this.picIcon.Location = new System.Drawing.Point(2, 2);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(16, 16);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picIcon.TabIndex = 2;
            this.picIcon.TabStop = false;
            this.picIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucMapTerminal_MouseClick);
            this.picIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ucMapTerminal_MouseDoubleClick);
            this.picIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ucMapTerminal_MouseDown);
            this.picIcon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ucMapTerminal_MouseMove);
            this.picIcon.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ucMapTerminal_MouseUp);
            // 
            // ucMapTerminal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.picVideo);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.txtText);
            this.DoubleBuffered = true;
            this.Name = "ucMapTerminal";
            this.Size = new System.Drawing.Size(50, 50);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucMapTerminal_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ucMapTerminal_KeyDown);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucMapTerminal_MouseClick);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ucMapTerminal_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ucMapTerminal_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ucMapTerminal_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ucMapTerminal_MouseUp);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picVideo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
