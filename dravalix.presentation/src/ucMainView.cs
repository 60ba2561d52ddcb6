/*
 * The main menu view: nine menu buttons in a grid, a logo, a login panel and a notice area. The
 * constructor tags each button with its MainClassType, disables buttons the logged-on account has
 * no right to, and loads the account's name and picture. A button click passes that type to
 * MainControl.ChangeView. Resize switches between a compact grid and an enlarged one and centres
 * it. Msg stores notices by key under a lock, and the timer joins them into a label that scrolls
 * up one pixel per tick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.Properties;
using dravalix.socket;

namespace dravalix.presentation.view
{
    public partial class ucMainView : UserControl, IBasicStyle
    {
        /// <summary>
        /// Guards m_Msg between the Msg writers and the timer, which reads its values.
        /// </summary>
        private readonly object _noticeSyncLock = new object();
        /// <summary>
        /// One notice per key; a later Msg with the same key replaces the text, and an empty text
        /// removes the entry.
        /// </summary>
        private Dictionary<string, string> m_Msg = new Dictionary<string, string>();

        public ucMainView()
        {
            // Must run before the Type assignments below, because it creates the button instances.
            InitializeComponent();
            m_monitor.Type = MainClassType.Monitor;
            m_terminal.Type = MainClassType.Terminal;
            m_user.Type = MainClassType.Employee;
            m_visitor.Type = MainClassType.Visitor;
            m_blacklist.Type = MainClassType.Blacklist;
            m_access.Type = MainClassType.Access;
            m_location.Type = MainClassType.Location;
            m_tna.Type = MainClassType.TimeAndAttendance;
            m_meal.Type = MainClassType.Meal;

            // Each button is disabled when the account's rights lack the matching flag;
            // time-and-attendance and meal also need the system-wide flags bDravalixWork and
            // bDravalixMeal.
            if (!SystemConfig.LogonInfo.auth.MonitorMgr)
            {
                m_monitor.Enabled = false;
            }
            if (!SystemConfig.LogonInfo.auth.TerminalMgr)
            {
                m_terminal.Enabled = false;
            }
            if (!SystemConfig.LogonInfo.auth.EmployeeMgr)
            {
                m_user.Enabled = false;
            }
            if (!SystemConfig.LogonInfo.auth.VisitorMgr)
            {
                m_visitor.Enabled = false;
            }
            if (!SystemConfig.LogonInfo.auth.BlacklistMgr)
            {
                m_blacklist.Enabled = false;
            }
            if (!SystemConfig.LogonInfo.auth.AccessMgr)
            {
                m_access.Enabled = false;
            }
            if (!SystemConfig.LogonInfo.auth.MapMgr)
            {
                m_location.Enabled = false;
            }
            if (!(SystemConfig.bDravalixWork && SystemConfig.LogonInfo.auth.TNAMgr))
            {
                m_tna.Enabled = false;
            }
            if (!(SystemConfig.bDravalixMeal && SystemConfig.LogonInfo.auth.MealMgr))
            {
                m_meal.Enabled = false;
            }

            // uid 0 shows a localized text instead of a name, and no picture is loaded for it.
            if (SystemConfig.LogonInfo.uid == 0)
            {
                this.lblAccUser.Text = MultiLanguage.GetText((long)MultiLanUnique.DravalixLogo1);
            }
            else
            {
                this.lblAccUser.Text = SystemConfig.LogonInfo.sName;
                try
                {
                    // Any failure here, such as a database error, a Picture array too short for
                    // the stated length, or bytes that are not an image, is swallowed by the empty
                    // catch, which leaves picLoginUser blank.
                    DBFunction func = new DBFunction();
                    UserPicture userPic = func.GetUserPictuer(SystemConfig.LogonInfo.uid);
                    if (userPic != null)
                    {
                        int i = 0;
                        // Bytes at offsets 4 to 7 of Picture are read as an Int32 length, and the
                        // image bytes follow from offset 8; the first four bytes are skipped.
                        // Example: a length of 1000 copies Picture[8] through Picture[1007].
                        byte[] len = new byte[4];
                        for (i = 0; i < 4; i++)
                        {
                            len[i] = userPic.Picture[i + 4];
                        }
                        int l = BitConverter.ToInt32(len, 0);
                        byte[] contents = new byte[l];
                        for (i = 0; i < contents.Length; i++)
                        {
                            contents[i] = userPic.Picture[i + 4 + 4];
                        }
                        // A stored length of zero leaves the picture box without an image.
                        if (contents.Length > 0)
                        {
                            System.IO.MemoryStream stream = new System.IO.MemoryStream(contents);
                            // The stream is left open because a GDI+ Bitmap built from a stream
                            // needs that stream for as long as the bitmap is used.
                            Bitmap bmp = new Bitmap(stream);
                            this.picLoginUser.Image = bmp;
                        }
                    }
                }
                catch
                { }
            }
        }

        #region
        /// <summary>
        /// Forwards the text refresh to each of the nine buttons.
        /// </summary>
        public void InitControlText()
        {  
            m_monitor.InitControlText();
            m_terminal.InitControlText();
            m_user.InitControlText();
            m_visitor.InitControlText();
            m_blacklist.InitControlText();
            m_access.InitControlText();
            m_location.InitControlText();
            m_tna.InitControlText();
            m_meal.InitControlText();
        }

        /// <summary>
        /// The font goes to this control, the notice panel and each button.
        /// </summary>
        public void InitFont(Font font)
        {
            this.Font = font;
            pnlMsg.Font = font;
            m_monitor.InitFont(font);
            m_terminal.InitFont(font);
            m_user.InitFont(font);
            m_visitor.InitFont(font);
            m_blacklist.InitFont(font);
            m_access.InitFont(font);
            m_location.InitFont(font);
            m_tna.InitFont(font);
            m_meal.InitFont(font);

            // For uid 0 the label is read again so it follows the current language text.
            if (SystemConfig.LogonInfo.uid == 0)
            {
                this.lblAccUser.Text = MultiLanguage.GetText((long)MultiLanUnique.DravalixLogo1);
            }
        }

        public void InitData()
        {
            // A null logo from the server configuration falls back to the built-in image.
            if (SystemConfig.ServerConfig.Gerneral.GetLogoImage() == null)
            {
                this.picLog.BackgroundImage = Resources.img_callman;
            }
            else
            {
                this.picLog.BackgroundImage = SystemConfig.ServerConfig.Gerneral.GetLogoImage();
            }
        }

        public void Destroy()
        {
        }
        #endregion

        /// <summary>
        /// The type arrives from the clicked button, which was tagged in the constructor.
        /// </summary>
        private void mb_onClick(MainClassType type)
        {
            MainControl.ChangeView(type, SubClassType.None);
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            // Returns to whatever view MainControl.PreView holds.
            MainControl.ChangeView(MainControl.PreView, SubClassType.None);            
        }

        private void ucMainView_Resize(object sender, EventArgs e)
        {
            // The compact layout applies when either dimension is below its threshold. Example: a
            // 1024x768 control gives a 744x496 panel at x = 512 - 372 = 140, y = 384 - 248 = 136.
            // A control smaller than the panel gives negative coordinates.
            if (this.Width < 1524 || this.Height < 918)
            {
                pnlMainBtn.Size = new Size(744, 496);
                int x = (this.Width / 2) - (pnlMainBtn.Width / 2);
                int y = (this.Height / 2) - (pnlMainBtn.Height / 2);
                pnlMainBtn.Location = new Point(x, y);

                m_monitor.Size = new Size(124, 124);

                m_terminal.Size = new Size(124, 124);
                m_terminal.Location = new Point(124, 0);

                m_user.Size = new Size(124, 124);
                m_user.Location = new Point(248, 124);

                m_visitor.Size = new Size(124, 124);
                m_visitor.Location = new Point(372, 124);

                m_blacklist.Size = new Size(124, 124);
                m_blacklist.Location = new Point(496, 124);

                m_access.Size = new Size(124, 124);
                m_access.Location = new Point(620, 124);

                m_location.Size = new Size(124, 124);
                m_location.Location = new Point(0, 248);

                m_tna.Size = new Size(124, 124);
                m_tna.Location = new Point(248, 248);

                m_meal.Size = new Size(124, 124);
                m_meal.Location = new Point(372, 248);

                // The text image starts 10 pixels right of the terminal button: 124 + 124 + 10 =
                // 258.
                picDravalixText.Size = new Size(485, 99);
                picDravalixText.Location
                    = new Point(m_terminal.Location.X + m_terminal.Width + 10, 0);
                picDravalixText.BackgroundImageLayout = ImageLayout.Stretch;

                picLog.Size = new Size(248, 124);
                picLog.Location = new Point(248, 372);
            }
            else
            {
                // Each cell grows by free, so column n starts at 124n + 30n = 154n. Example: a
                // 1600x1000 control gives a 924x676 panel at x = 800 - 462 = 338, y = 500 - 338 =
                // 162.
                int free = 30;
                pnlMainBtn.Size = new Size(744 + (free * 6), 496 + (free * 6));
                int x = (this.Width / 2) - (pnlMainBtn.Width / 2);
                int y = (this.Height / 2) - (pnlMainBtn.Height / 2);
                pnlMainBtn.Location = new Point(x, y);

                m_monitor.Size = new Size(124 + free, 124 + free);

                m_terminal.Size = new Size(124 + free, 124 + free);
                m_terminal.Location = new Point(124 + free, 0);

                m_user.Size = new Size(124 + free, 124 + free);
                m_user.Location = new Point(248 + (free * 2), 124 + free);

                m_visitor.Size = new Size(124 + free, 124 + free);
                m_visitor.Location = new Point(372 + (free * 3), 124 + free);

                m_blacklist.Size = new Size(124 + free, 124 + free);
                m_blacklist.Location = new Point(496 + (free * 4), 124 + free);

                m_access.Size = new Size(124 + free, 124 + free);
                m_access.Location = new Point(620 + (free * 5), 124 + free);

                m_location.Size = new Size(124 + free, 124 + free);
                m_location.Location = new Point(0, 248 + (free * 2));

                m_tna.Size = new Size(124 + free, 124 + free);
                m_tna.Location = new Point(248 + (free * 2), 248 + (free * 2));

                m_meal.Size = new Size(124 + free, 124 + free);
                m_meal.Location = new Point(372 + (free * 3), 248 + (free * 2));

                picDravalixText.Size = new Size(496 + (free * 4), 124 + free);
                picDravalixText.Location = new Point(248 + (free * 2), 0);
                // Center keeps the text image at its own size inside the larger 316x154 box, where
                // the compact layout stretches it.
                picDravalixText.BackgroundImageLayout = ImageLayout.Center;

                picLog.Size = new Size(248 + (free * 2), 124 + free);
                picLog.Location = new Point(248 + (free * 2), 372 + (free * 3));
            }

            // The login panel's right edge sits one tenth of the width from the control's right
            // edge. Example: a width of 1024 gives x = 1024 - 102 - 125 = 797.
            this.pnlLogin.Location = new Point(this.Width - (this.Width / 10) - this.pnlLogin.Width, 0);
        }

        /// <summary>
        /// Serves the buttons' onEnter event and ignores the name. Every button is reset through
        /// InitControl, not only the one entered.
        /// </summary>
        private void button_onEnter(string name)
        {            
            m_monitor.InitControl();
            m_terminal.InitControl();
            m_user.InitControl();
            m_visitor.InitControl();
            m_blacklist.InitControl();
            m_access.InitControl();
            m_location.InitControl();
            m_tna.InitControl();
            m_meal.InitControl();
        }

        /// <summary>
        /// Same reset as the overload above, wired to the button panel's MouseEnter.
        /// </summary>
        private void button_onEnter(object sender, EventArgs e)
        {           
            m_monitor.InitControl();
            m_terminal.InitControl();
            m_user.InitControl();
            m_visitor.InitControl();
            m_blacklist.InitControl();
            m_access.InitControl();
            m_location.InitControl();
            m_tna.InitControl();
            m_meal.InitControl();
        }

        /// <summary>
        /// 更新信息内容
        /// </summary>
        /// <param name="msg">信息内容</param>
        public void Msg ( string key , string msg )
        {
            // A null or empty msg removes the key; removing a key that is absent does nothing. A
            // null key throws from the Dictionary.
            lock ( this._noticeSyncLock )
            {
                if ( string.IsNullOrEmpty ( msg ) )
                {
                    this.m_Msg.Remove ( key );
                }
                else if ( !this.m_Msg.ContainsKey ( key ) )
                {
                    this.m_Msg.Add ( key , msg );
                }
                else
                {
                    this.m_Msg [ key ] = msg;
                }
            }
        }

        /// <summary>
        /// A notice keyed by one of the program's text ids.
        /// </summary>
        public void Msg(MultiLanUnique key, string msg)
        {
            // The enum member's name becomes the key, so it shares entries with string keys of the
            // same text.
            Msg(key.ToString(), msg);
        }

        private void timer_msg_Tick(object sender, EventArgs e)
        {
            // Count is read outside the lock, and the values are copied under it.
            if (this.m_Msg.Count > 0)
            {
                this.lblNotice.Visible = true;
                string strContent = "";
                lock (this._noticeSyncLock)
                {
                    foreach (string strValue in this.m_Msg.Values)
                    {
                        // Each notice gets its own line, in the dictionary's enumeration order.
                        strContent += strValue + Environment.NewLine;
                    }
                }
                this.lblNotice.Text = strContent;
                // The label rises one pixel per tick until Y reaches 1. From the starting Y of 82
                // that takes 81 ticks; after that it stays put while notices remain.
                if (this.lblNotice.Location.Y > 1)
                {
                    this.lblNotice.Location = new System.Drawing.Point(lblNotice.Location.X, this.lblNotice.Location.Y - 1);
                }
            }
            else
            {
                this.lblNotice.Visible = false;
                // Restores the starting position so the next notice scrolls up from the bottom
                // again.
                this.lblNotice.Location = new System.Drawing.Point(8, 82);
            }
        }
    }
}
