/*
 * Builds the main menu screen: nine module buttons, each tagged with a MainClassType and enabled
 * only when the logged-on user's auth flags allow it (TNA and meal also need a SystemConfig
 * feature switch). Clicking a button passes its type to MainControl.ChangeView, and the conversion
 * button returns to MainControl.PreView. The constructor also shows the logged-on user's name and
 * stored picture. Resize switches between a compact 124-pixel grid and a wider grid with 30-pixel
 * gaps. Msg adds, replaces or removes keyed notice text under a lock that the timer tick shares
 * when it joins the notices into a label that creeps upward.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.Properties;
using dravalix.socket;

namespace dravalix.presentation.view
{
  public class ucMainView_Basic : UserControl, IBasicStyle
  {
    /// <summary>
    /// Guards m_Msg between Msg, which writes it, and timer_msg_Tick, which reads its values.
    /// </summary>
    private readonly object _noticeSyncLock = new object();
    private IContainer components;
    private Label lblAccUser;
    private Panel pnlLogin;
    private PanelEx pnlMainBtn;
    private ucMainBtn m_monitor;
    private ucMainBtn m_terminal;
    private ucMainBtn m_user;
    private ucMainBtn m_visitor;
    private ucMainBtn m_blacklist;
    private ucMainBtn m_access;
    private ucMainBtn m_location;
    private ucMainBtn m_tna;
    private PictureBoxEx btnConversion;
    private PictureBox picLoginUser;
    private ucMainBtn m_meal;
    private PictureBox picLog;
    private PictureBox picDravalixText;
    private Label lblNotice;
    private PanelEx pnlMsg;
    private System.Windows.Forms.Timer timer_msg;
    /// <summary>
    /// One notice per key: posting again with the same key replaces the text instead of adding a
    /// line.
    /// </summary>
    private System.Collections.Generic.Dictionary<string, string> m_Msg = new System.Collections.Generic.Dictionary<string, string>();

    public ucMainView_Basic()
    {
      this.InitializeComponent();
      // Each button raises onClick with this Type, which mb_onClick forwards to ChangeView.
      this.m_monitor.Type = MainClassType.Monitor;
      this.m_terminal.Type = MainClassType.Terminal;
      this.m_user.Type = MainClassType.Employee;
      this.m_visitor.Type = MainClassType.Visitor;
      this.m_blacklist.Type = MainClassType.Blacklist;
      this.m_access.Type = MainClassType.Access;
      this.m_location.Type = MainClassType.Location;
      this.m_tna.Type = MainClassType.TimeAndAttendance;
      this.m_meal.Type = MainClassType.Meal;
      if (!SystemConfig.LogonInfo.auth.MonitorMgr)
        this.m_monitor.Enabled = false;
      if (!SystemConfig.LogonInfo.auth.TerminalMgr)
        this.m_terminal.Enabled = false;
      if (!SystemConfig.LogonInfo.auth.EmployeeMgr)
        this.m_user.Enabled = false;
      if (!SystemConfig.LogonInfo.auth.VisitorMgr)
        this.m_visitor.Enabled = false;
      if (!SystemConfig.LogonInfo.auth.BlacklistMgr)
        this.m_blacklist.Enabled = false;
      if (!SystemConfig.LogonInfo.auth.AccessMgr)
        this.m_access.Enabled = false;
      if (!SystemConfig.LogonInfo.auth.MapMgr)
        this.m_location.Enabled = false;
      // TNA needs both the bDravalixWork feature switch and the TNAMgr permission; meal below
      // follows the same rule.
      if (!SystemConfig.bDravalixWork || !SystemConfig.LogonInfo.auth.TNAMgr)
        this.m_tna.Enabled = false;
      if (!SystemConfig.bDravalixMeal || !SystemConfig.LogonInfo.auth.MealMgr)
        this.m_meal.Enabled = false;
      // A uid of 0 gets a localized label and skips the picture lookup.
      if (SystemConfig.LogonInfo.uid == 0U)
      {
        this.lblAccUser.Text = MultiLanguage.GetText(MultiLanUnique.MAIVIEW_0001);
      }
      else
      {
        this.lblAccUser.Text = SystemConfig.LogonInfo.sName;
        // Any failure while reading or decoding the stored picture is swallowed, leaving
        // picLoginUser empty.
        try
        {
          // Bytes 4..7 of Picture are read as an Int32 length in BitConverter's byte order, and
          // the image data follows from offset 8. Bytes 0..3 are skipped. For example, a length of
          // 1000 copies Picture[8..1007].
          UserPicture userPictuer = new DBFunction().GetUserPictuer(SystemConfig.LogonInfo.uid);
          if (userPictuer != null)
          {
            byte[] numArray1 = new byte[4];
            for (int index2 = 0; index2 < 4; ++index2)
              numArray1[index2] = userPictuer.Picture[index2 + 4];
            int int32 = BitConverter.ToInt32(numArray1, 0);
            byte[] numArray2 = new byte[int32];
            int index3;
            for (index3 = 0; index3 < numArray2.Length; ++index3)
              numArray2[index3] = userPictuer.Picture[index3 + 8];
            // A stored length of 0 yields no image, so the picture box stays empty.
            if (numArray2.Length > 0)
            {
              // The stream is left open because a Bitmap built from a stream needs that stream for
              // its whole lifetime.
              MemoryStream input = new MemoryStream(numArray2);
              Bitmap bitmap = new Bitmap(input);
              this.picLoginUser.Image = bitmap;
            }
          }
        }
        catch
        {
        }
      }
    }

    public void InitControlText()
    {
      this.m_monitor.InitControlText();
      this.m_terminal.InitControlText();
      this.m_user.InitControlText();
      this.m_visitor.InitControlText();
      this.m_access.InitControlText();
      this.m_tna.InitControlText();
      this.m_meal.InitControlText();
      this.m_blacklist.InitControlText();
      this.m_location.InitControlText();
    }

    public void InitFont(Font font)
    {
      this.Font = font;
      this.pnlMsg.Font = font;
      this.m_monitor.InitFont(font);
      this.m_terminal.InitFont(font);
      this.m_user.InitFont(font);
      this.m_visitor.InitFont(font);
      this.m_blacklist.InitFont(font);
      this.m_access.InitFont(font);
      this.m_location.InitFont(font);
      this.m_tna.InitFont(font);
      this.m_meal.InitFont(font);
      // Named users keep their name; only the guest label is fetched again, so it follows a
      // language change.
      if (SystemConfig.LogonInfo.uid != 0U)
        return;
      this.lblAccUser.Text = MultiLanguage.GetText(MultiLanUnique.MAIVIEW_0001);
    }

    public void InitData()
    {
      // Falls back to the built-in image when the server configuration has no logo.
      if (SystemConfig.ServerConfig.Gerneral.GetLogoImage() == null)
        this.picLog.BackgroundImage = Resources.img_callman;
      else
        this.picLog.BackgroundImage = SystemConfig.ServerConfig.Gerneral.GetLogoImage();
    }

    public void Destroy()
    {
    }

    private void mb_onClick(MainClassType type)
    {
      MainControl.ChangeView(type, SubClassType.None);
    }

    private void btnHome_Click(object sender, EventArgs e)
    {
      // Goes back to whatever view MainControl.PreView holds, with no sub view.
      MainControl.ChangeView(MainControl.PreView, SubClassType.None);
    }

    private void ucMainView_Resize(object sender, EventArgs e)
    {
      // The compact layout is used when either dimension is too small. For example, 1600x900 fails
      // the height test and gets the 744x372 grid.
      if (this.Width < 1524 || this.Height < 918)
      {
        this.pnlMainBtn.Size = new Size(744, 372);
        // Centers the button panel in this control. At 1024x768 it lands at (140, 198).
        this.pnlMainBtn.Location = new Point(this.Width / 2 - this.pnlMainBtn.Width / 2, this.Height / 2 - this.pnlMainBtn.Height / 2);
        this.m_monitor.Size = new Size(124, 124);
        this.m_terminal.Size = new Size(124, 124);
        this.m_terminal.Location = new Point(124, 0);
        this.m_user.Size = new Size(124, 124);
        this.m_user.Location = new Point(248, 124);
        this.m_visitor.Size = new Size(124, 124);
        this.m_visitor.Location = new Point(372, 124);
        this.m_blacklist.Size = new Size(124, 124);
        this.m_blacklist.Location = new Point(496, 124);
        this.m_access.Size = new Size(124, 124);
        this.m_access.Location = new Point(620, 124);
        this.m_location.Size = new Size(124, 124);
        this.m_location.Location = new Point(0, 248);
        this.m_tna.Size = new Size(124, 124);
        this.m_tna.Location = new Point(248, 248);
        this.m_meal.Size = new Size(124, 124);
        this.m_meal.Location = new Point(372, 248);
        this.picDravalixText.Size = new Size(485, 99);
        this.picDravalixText.Location = new Point(this.m_terminal.Location.X + this.m_terminal.Width + 10, 0);
        this.picDravalixText.BackgroundImageLayout = ImageLayout.Stretch;
        this.picLog.Size = new Size(248, 124);
        this.picLog.Location = new Point(0, 124);
      }
      else
      {
        // Each cell grows by gap to 154 pixels, and each column or row offset adds one gap per
        // step. For example, m_user sits at 248+60=308, which is 2*154. The panel becomes 924x552,
        // so at 1920x1080 it is placed at (498, 264).
        int gap = 30;
        this.pnlMainBtn.Size = new Size(744 + gap * 6, 372 + gap * 6);
        int x = this.Width / 2 - this.pnlMainBtn.Width / 2;
        int y = this.Height / 2 - this.pnlMainBtn.Height / 2;
        this.pnlMainBtn.Location = new Point(x, y);
        this.m_monitor.Size = new Size(124 + gap, 124 + gap);
        this.m_terminal.Size = new Size(124 + gap, 124 + gap);
        this.m_terminal.Location = new Point(124 + gap, 0);
        this.m_user.Size = new Size(124 + gap, 124 + gap);
        this.m_user.Location = new Point(248 + gap * 2, 124 + gap);
        this.m_visitor.Size = new Size(124 + gap, 124 + gap);
        this.m_visitor.Location = new Point(372 + gap * 3, 124 + gap);
        this.m_blacklist.Size = new Size(124 + gap, 124 + gap);
        this.m_blacklist.Location = new Point(496 + gap * 4, 124 + gap);
        this.m_access.Size = new Size(124 + gap, 124 + gap);
        this.m_access.Location = new Point(620 + gap * 5, 124 + gap);
        this.m_location.Size = new Size(124 + gap, 124 + gap);
        this.m_location.Location = new Point(0, 248 + gap * 2);
        this.m_tna.Size = new Size(124 + gap, 124 + gap);
        this.m_tna.Location = new Point(248 + gap * 2, 248 + gap * 2);
        this.m_meal.Size = new Size(124 + gap, 124 + gap);
        this.m_meal.Location = new Point(372 + gap * 3, 248 + gap * 2);
        this.picDravalixText.Size = new Size(496 + gap * 4, 124 + gap);
        this.picDravalixText.Location = new Point(248 + gap * 2, 0);
        this.picDravalixText.BackgroundImageLayout = ImageLayout.Center;
        this.picLog.Size = new Size(248 + gap * 2, 124 + gap);
        this.picLog.Location = new Point(0, 124 + gap);
      }
      // Keeps the login panel's right edge one tenth of the width in from the right. With width
      // 1024 and the panel 125 wide, X = 1024-102-125 = 797.
      this.pnlLogin.Location = new Point(this.Width - this.Width / 10 - this.pnlLogin.Width, 0);
    }

    /// <summary>
    /// Wired to every button's onEnter. It resets each button through InitControl, so entering one
    /// button clears the state left on the others.
    /// </summary>
    private void button_onEnter(string name)
    {
      this.m_monitor.InitControl();
      this.m_terminal.InitControl();
      this.m_user.InitControl();
      this.m_visitor.InitControl();
      this.m_blacklist.InitControl();
      this.m_access.InitControl();
      this.m_location.InitControl();
      this.m_tna.InitControl();
      this.m_meal.InitControl();
    }

    /// <summary>
    /// Same reset, wired to the button panel's MouseEnter, so moving into the gaps between buttons
    /// also clears them.
    /// </summary>
    private void button_onEnter(object sender, EventArgs e)
    {
      this.m_monitor.InitControl();
      this.m_terminal.InitControl();
      this.m_user.InitControl();
      this.m_visitor.InitControl();
      this.m_blacklist.InitControl();
      this.m_access.InitControl();
      this.m_location.InitControl();
      this.m_tna.InitControl();
      this.m_meal.InitControl();
    }

    /// <summary>
    /// A null or empty msg removes the key, and removing an absent key does nothing. Otherwise the
    /// text is added or overwritten.
    /// </summary>
    public void Msg(string key, string msg)
    {
      object noticeSyncLock = this._noticeSyncLock;
      Monitor.Enter(noticeSyncLock);
      try
      {
        if (string.IsNullOrEmpty(msg))
        {
          this.m_Msg.Remove(key);
        }
        else
        {
          if (!this.m_Msg.ContainsKey(key))
            this.m_Msg.Add(key, msg);
          else
            this.m_Msg[key] = msg;
        }
      }
      finally
      {
        Monitor.Exit(noticeSyncLock);
      }
    }

    /// <summary>
    /// Joins the notices in dictionary order, one per line, then moves the label up one pixel per
    /// tick until its Y is 1 or less. With no notices it hides the label and puts it back at (8,
    /// 82), so the next notice scrolls up from the start again.
    /// </summary>
    private void timer_msg_Tick(object sender, EventArgs e)
    {
      if (this.m_Msg.Count > 0)
      {
        this.lblNotice.Visible = true;
        string str = "";
        object noticeSyncLock = this._noticeSyncLock;
        Monitor.Enter(noticeSyncLock);
        try
        {
          // The string is built while holding the lock so a concurrent Msg cannot change the
          // dictionary during enumeration.
          foreach (string msg in this.m_Msg.Values)
            str += msg + Environment.NewLine;
        }
        finally
        {
          Monitor.Exit(noticeSyncLock);
        }
        this.lblNotice.Text = str;
        if (this.lblNotice.Location.Y <= 1)
          return;
        this.lblNotice.Location = new Point(this.lblNotice.Location.X, this.lblNotice.Location.Y - 1);
      }
      else
      {
        this.lblNotice.Visible = false;
        this.lblNotice.Location = new Point(8, 82);
      }
    }

    /// <summary>
    /// Disposing components also disposes timer_msg, which was created with that container.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: it creates the controls, places them at their 1024x768 positions and hooks
    /// up click, enter, tick and resize handlers. timer_msg is enabled here, so notice polling
    /// starts as soon as the control is built.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (ucMainView_Basic));
      this.pnlMainBtn = new PanelEx();
      this.picDravalixText = new PictureBox();
      this.picLog = new PictureBox();
      this.m_monitor = new ucMainBtn();
      this.m_terminal = new ucMainBtn();
      this.m_user = new ucMainBtn();
      this.m_visitor = new ucMainBtn();
      this.m_blacklist = new ucMainBtn();
      this.m_access = new ucMainBtn();
      this.m_location = new ucMainBtn();
      this.m_tna = new ucMainBtn();
      this.m_meal = new ucMainBtn();
      this.timer_msg = new System.Windows.Forms.Timer(this.components);
      this.lblNotice = new Label();
      this.pnlMsg = new PanelEx();
      this.btnConversion = new PictureBoxEx();
      this.pnlLogin = new Panel();
      this.picLoginUser = new PictureBox();
      this.lblAccUser = new Label();
      this.pnlMainBtn.SuspendLayout();
      ((ISupportInitialize) this.picDravalixText).BeginInit();
      ((ISupportInitialize) this.picLog).BeginInit();
      this.pnlMsg.SuspendLayout();
      ((ISupportInitialize) this.btnConversion).BeginInit();
      this.pnlLogin.SuspendLayout();
      ((ISupportInitialize) this.picLoginUser).BeginInit();
      this.SuspendLayout();
      this.pnlMainBtn.Controls.Add(picDravalixText);
      this.pnlMainBtn.Controls.Add(picLog);
      this.pnlMainBtn.Controls.Add(m_monitor);
      this.pnlMainBtn.Controls.Add(m_terminal);
      this.pnlMainBtn.Controls.Add(m_user);
      this.pnlMainBtn.Controls.Add(m_visitor);
      this.pnlMainBtn.Controls.Add(m_blacklist);
      this.pnlMainBtn.Controls.Add(m_access);
      this.pnlMainBtn.Controls.Add(m_location);
      this.pnlMainBtn.Controls.Add(m_tna);
      this.pnlMainBtn.Controls.Add(m_meal);
      this.pnlMainBtn.DoubleBuffered = true;
      this.pnlMainBtn.Location = new Point(140, 188);
      this.pnlMainBtn.Name = "pnlMainBtn";
      this.pnlMainBtn.ShowScrollbar = false;
      this.pnlMainBtn.Size = new Size(744, 372);
      this.pnlMainBtn.TabIndex = 11;
      this.pnlMainBtn.MouseEnter += new EventHandler(this.button_onEnter);
      this.picDravalixText.BackgroundImage = Resources.text_dravalix_s;
      this.picDravalixText.BackgroundImageLayout = ImageLayout.Stretch;
      this.picDravalixText.Location = new Point(248, 0);
      this.picDravalixText.Name = "picDravalixText";
      this.picDravalixText.Size = new Size(502, 99);
      this.picDravalixText.TabIndex = 10;
      this.picDravalixText.TabStop = false;
      this.picLog.BackgroundImageLayout = ImageLayout.Stretch;
      this.picLog.Location = new Point(0, 124);
      this.picLog.Name = "picLog";
      this.picLog.Size = new Size(248, 124);
      this.picLog.TabIndex = 9;
      this.picLog.TabStop = false;
      this.m_monitor.BackColor = SystemColors.Control;
      this.m_monitor.BackgroundImage = (Image) componentResourceManager.GetObject("m_monitor.BackgroundImage");
      this.m_monitor.BackgroundImageLayout = ImageLayout.Stretch;
      this.m_monitor.Location = new Point(0, 0);
      this.m_monitor.Name = "m_monitor";
      this.m_monitor.Size = new Size(124, 124);
      this.m_monitor.TabIndex = 0;
      this.m_monitor.onClick += new ucMainBtn.ClickDelegate(this.mb_onClick);
      this.m_monitor.onEnter += new ucMainBtn.CtrEnterDelegate(this.button_onEnter);
      this.m_terminal.BackColor = SystemColors.Control;
      this.m_terminal.BackgroundImage = (Image) componentResourceManager.GetObject("m_terminal.BackgroundImage");
      this.m_terminal.BackgroundImageLayout = ImageLayout.Stretch;
      this.m_terminal.Location = new Point(124, 0);
      this.m_terminal.Name = "m_terminal";
      this.m_terminal.Size = new Size(124, 124);
      this.m_terminal.TabIndex = 1;
      this.m_terminal.onClick += new ucMainBtn.ClickDelegate(this.mb_onClick);
      this.m_terminal.onEnter += new ucMainBtn.CtrEnterDelegate(this.button_onEnter);
      this.m_user.BackColor = SystemColors.Control;
      this.m_user.BackgroundImage = (Image) componentResourceManager.GetObject("m_user.BackgroundImage");
      this.m_user.BackgroundImageLayout = ImageLayout.Stretch;
      this.m_user.Location = new Point(248, 124);
      this.m_user.Name = "m_user";
      this.m_user.Size = new Size(124, 124);
      this.m_user.TabIndex = 2;
      this.m_user.onClick += new ucMainBtn.ClickDelegate(this.mb_onClick);
      this.m_user.onEnter += new ucMainBtn.CtrEnterDelegate(this.button_onEnter);
      this.m_visitor.BackColor = SystemColors.Control;
      this.m_visitor.BackgroundImage = (Image) componentResourceManager.GetObject("m_visitor.BackgroundImage");
      this.m_visitor.BackgroundImageLayout = ImageLayout.Stretch;
      this.m_visitor.Location = new Point(372, 124);
      this.m_visitor.Name = "m_visitor";
      this.m_visitor.Size = new Size(124, 124);
      this.m_visitor.TabIndex = 3;
      this.m_visitor.onClick += new ucMainBtn.ClickDelegate(this.mb_onClick);
      this.m_visitor.onEnter += new ucMainBtn.CtrEnterDelegate(this.button_onEnter);
      this.m_blacklist.BackColor = SystemColors.Control;
      this.m_blacklist.BackgroundImage = (Image) componentResourceManager.GetObject("m_blacklist.BackgroundImage");
      this.m_blacklist.BackgroundImageLayout = ImageLayout.Stretch;
      this.m_blacklist.Location = new Point(496, 124);
      this.m_blacklist.Name = "m_blacklist";
      this.m_blacklist.Size = new Size(124, 124);
      this.m_blacklist.TabIndex = 4;
      this.m_blacklist.onClick += new ucMainBtn.ClickDelegate(this.mb_onClick);
      this.m_blacklist.onEnter += new ucMainBtn.CtrEnterDelegate(this.button_onEnter);
      this.m_access.BackColor = SystemColors.Control;
      this.m_access.BackgroundImage = (Image) componentResourceManager.GetObject("m_access.BackgroundImage");
      this.m_access.BackgroundImageLayout = ImageLayout.Stretch;
      this.m_access.Location = new Point(620, 124);
      this.m_access.Name = "m_access";
      this.m_access.Size = new Size(124, 124);
      this.m_access.TabIndex = 5;
      this.m_access.onClick += new ucMainBtn.ClickDelegate(this.mb_onClick);
      this.m_access.onEnter += new ucMainBtn.CtrEnterDelegate(this.button_onEnter);
      this.m_location.BackColor = SystemColors.Control;
      this.m_location.BackgroundImage = (Image) componentResourceManager.GetObject("m_location.BackgroundImage");
      this.m_location.BackgroundImageLayout = ImageLayout.Stretch;
      this.m_location.Location = new Point(0, 248);
      this.m_location.Name = "m_location";
      this.m_location.Size = new Size(124, 124);
      this.m_location.TabIndex = 6;
      this.m_location.onClick += new ucMainBtn.ClickDelegate(this.mb_onClick);
      this.m_location.onEnter += new ucMainBtn.CtrEnterDelegate(this.button_onEnter);
      this.m_tna.BackColor = SystemColors.Control;
      this.m_tna.BackgroundImage = (Image) componentResourceManager.GetObject("m_tna.BackgroundImage");
      this.m_tna.BackgroundImageLayout = ImageLayout.Stretch;
      this.m_tna.Location = new Point(248, 248);
      this.m_tna.Name = "m_tna";
      this.m_tna.Size = new Size(124, 124);
      this.m_tna.TabIndex = 7;
      this.m_tna.onClick += new ucMainBtn.ClickDelegate(this.mb_onClick);
      this.m_tna.onEnter += new ucMainBtn.CtrEnterDelegate(this.button_onEnter);
      this.m_meal.BackColor = SystemColors.Control;
      this.m_meal.BackgroundImage = (Image) componentResourceManager.GetObject("m_meal.BackgroundImage");
      this.m_meal.BackgroundImageLayout = ImageLayout.Stretch;
      this.m_meal.Location = new Point(372, 248);
      this.m_meal.Name = "m_meal";
      this.m_meal.Size = new Size(124, 124);
      this.m_meal.TabIndex = 8;
      this.m_meal.onClick += new ucMainBtn.ClickDelegate(this.mb_onClick);
      this.m_meal.onEnter += new ucMainBtn.CtrEnterDelegate(this.button_onEnter);
      this.timer_msg.Enabled = true;
      this.timer_msg.Tick += new EventHandler(this.timer_msg_Tick);
      this.lblNotice.AutoSize = true;
      this.lblNotice.Location = new Point(8, 82);
      this.lblNotice.Name = "lblNotice";
      this.lblNotice.Size = new Size(53, 12);
      this.lblNotice.TabIndex = 13;
      this.lblNotice.Text = "\uACF5\uC9C0\uC0AC\uD56D";
      this.pnlMsg.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
      this.pnlMsg.Controls.Add(lblNotice);
      this.pnlMsg.DoubleBuffered = true;
      this.pnlMsg.Location = new Point(522, 647);
      this.pnlMsg.Name = "pnlMsg";
      this.pnlMsg.ShowScrollbar = false;
      this.pnlMsg.Size = new Size(480, 100);
      this.pnlMsg.TabIndex = 14;
      this.btnConversion.BackColor = Color.Transparent;
      this.btnConversion.BackgroundImage = Resources.bt_conversion;
      this.btnConversion.BackgroundImageLayout = ImageLayout.Stretch;
      this.btnConversion.ButtonDown = Resources.bt_conversion;
      this.btnConversion.ButtonEnter = Resources.bt_conversion_enter;
      this.btnConversion.ButtonLeave = Resources.bt_conversion;
      this.btnConversion.ButtonText = "";
      this.btnConversion.ButtonTextAlign = ContentAlignment.MiddleCenter;
      this.btnConversion.ButtonTextColor = Color.Empty;
      this.btnConversion.ButtonTextSize = 1;
      this.btnConversion.ButtonUp = null;
      this.btnConversion.Location = new Point(5, 5);
      this.btnConversion.Name = "btnConversion";
      this.btnConversion.Size = new Size(50, 50);
      this.btnConversion.TabIndex = 12;
      this.btnConversion.TabStop = false;
      this.btnConversion.Click += new EventHandler(this.btnHome_Click);
      this.pnlLogin.Anchor = AnchorStyles.Right | AnchorStyles.Top;
      this.pnlLogin.BackColor = SystemColors.Control;
      this.pnlLogin.BackgroundImage = Resources.login_tap_basic;
      this.pnlLogin.BackgroundImageLayout = ImageLayout.Stretch;
      this.pnlLogin.Controls.Add(picLoginUser);
      this.pnlLogin.Controls.Add(lblAccUser);
      this.pnlLogin.Location = new Point(760, 5);
      this.pnlLogin.Name = "pnlLogin";
      this.pnlLogin.Size = new Size(125, 165);
      this.pnlLogin.TabIndex = 8;
      this.picLoginUser.BackColor = Color.Transparent;
      this.picLoginUser.Location = new Point(28, 61);
      this.picLoginUser.Name = "picLoginUser";
      this.picLoginUser.Size = new Size(70, 70);
      this.picLoginUser.SizeMode = PictureBoxSizeMode.StretchImage;
      this.picLoginUser.TabIndex = 13;
      this.picLoginUser.TabStop = false;
      this.lblAccUser.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Bottom;
      this.lblAccUser.BackColor = Color.Transparent;
      this.lblAccUser.ForeColor = Color.White;
      this.lblAccUser.Location = new Point(3, 140);
      this.lblAccUser.Name = "lblAccUser";
      this.lblAccUser.Size = new Size(119, 20);
      this.lblAccUser.TabIndex = 7;
      this.lblAccUser.Text = "#Master";
      this.lblAccUser.TextAlign = ContentAlignment.MiddleCenter;
      this.AutoScaleMode = AutoScaleMode.None;
      this.BackColor = Color.Transparent;
      this.BackgroundImageLayout = ImageLayout.Stretch;
      this.Controls.Add(pnlMsg);
      this.Controls.Add(btnConversion);
      this.Controls.Add(pnlMainBtn);
      this.Controls.Add(pnlLogin);
      this.DoubleBuffered = true;
      this.Name = "ucMainView_Basic";
      this.Size = new Size(1024, 768);
      this.Resize += new EventHandler(this.ucMainView_Resize);
      this.pnlMainBtn.ResumeLayout(false);
      ((ISupportInitialize) this.picDravalixText).EndInit();
      ((ISupportInitialize) this.picLog).EndInit();
      this.pnlMsg.ResumeLayout(false);
      this.pnlMsg.PerformLayout();
      ((ISupportInitialize) this.btnConversion).EndInit();
      this.pnlLogin.ResumeLayout(false);
      ((ISupportInitialize) this.picLoginUser).EndInit();
      this.ResumeLayout(false);
    }
  }
}
