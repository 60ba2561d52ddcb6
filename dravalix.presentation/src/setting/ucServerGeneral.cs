/*
 * Builds the server settings page on a SettingBinder over ServerGeneralConfig, in three group
 * boxes: general flags, picture paths, and server and log values. Setting Config fills the bound
 * controls through the binder and then fills the three unbound ID-length boxes from
 * SystemConfig.ServerConfig. Both the binder's Changed event and the length boxes' text changes
 * call UpdateConfigValue, which tells onUpdate whether anything now differs from the saved server
 * config. InitControlText should run before Config is set so the language list has items to
 * select.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;

namespace dravalix.presentation.view.setting
{
    /// <summary>
    /// Server page: the general settings of the tConfig row, and the ID lengths, which Apply reads
    /// from txtTidLength, txtUidLength and txtUniqueLength. The DDNS button opens the server's DDNS
    /// registration.
    /// </summary>
    public class ucServerGeneral : UserControl, IBasicStyle
    {
        /// <summary>
        /// isNewValue is true while the edited values differ from SystemConfig.ServerConfig.
        /// </summary>
        public delegate void UpdateDelegate(bool isNewValue, ServerGeneralConfig config);
        /// <summary>
        /// Raised only after Config has been set, since UpdateConfigValue returns early until then.
        /// </summary>
        public event UpdateDelegate onUpdate;

        private readonly SettingBinder<ServerGeneralConfig> m_binder = new SettingBinder<ServerGeneralConfig>();
        public TextBoxEx txtTidLength;
        public TextBoxEx txtUidLength;
        public TextBoxEx txtUniqueLength;
        private Button btnDDNS;

        /// <summary>
        /// Returns the binder's live config object, the one every bound control writes into.
        /// </summary>
        public ServerGeneralConfig Config
        {
            get { return m_binder.Config; }
            set
            {
                // The binder fills first, and its fill can raise Changed while the length boxes
                // still hold old text; the three assignments below raise TextChanged again, so the
                // last report covers the complete page.
                m_binder.Show(value);
                txtTidLength.Text = SystemConfig.ServerConfig.tidCipher.ToString();
                txtUidLength.Text = SystemConfig.ServerConfig.uidCipher.ToString();
                txtUniqueLength.Text = SystemConfig.ServerConfig.uniqueCipher.ToString();
            }
        }

        public ucServerGeneral()
        {
            AutoScroll = true;
            BackColor = Color.White;
            Size = new Size(716, 552);
            // Each call both places a control and binds it, so the order of these calls fixes the
            // order of Values.
            SettingBinder<ServerGeneralConfig> b = m_binder;
            Control grb = b.Group(this, MultiLanUnique.ServerGerneral, 13, 10, 679, 240);
            // Left column at x 28, right column at x 360, rows 25 pixels apart.
            b.Flag(grb, MultiLanUnique.TDE_SET_SAME_IDUNIQUE, 28, 28, c => c.uniquetype, (c, v) => c.uniquetype = v);
            b.Flag(grb, MultiLanUnique.TDE_SET_AUTOUPLOAD, 28, 53, c => c.autoup, (c, v) => c.autoup = v);
            b.Flag(grb, MultiLanUnique.TDE_SET_SAVEONLYSUCCESS, 28, 78, c => c.savemode, (c, v) => c.savemode = v);
            b.Flag(grb, MultiLanUnique.TDE_SET_SAVEDOOREVENT, 28, 103, c => c.doorevent, (c, v) => c.doorevent = v);
            b.Flag(grb, MultiLanUnique.TDE_SET_OVERWRITEUSER, 28, 128, c => c.IsUserOverwrite, (c, v) => c.IsUserOverwrite = v);
            b.Flag(grb, MultiLanUnique.TDE_SET_TRANSPICTURE, 28, 153, c => c.transPicture, (c, v) => c.transPicture = v);
            b.Flag(grb, MultiLanUnique.TDE_SET_AUTOSYNCUSER, 28, 178, c => c.autodown, (c, v) => c.autodown = v);
            // The daily time of the automatic download: hour and minute.
            b.Number(grb, 240, 176, 35, 2, c => c.downtime[0], (c, v) => c.downtime[0] = (byte)v);
            // A plain separator, neither localized nor bound.
            AddText(grb, ":", 278, 180);
            // Two digits at most keep the value within 0 to 99, so the cast to byte cannot wrap.
            b.Number(grb, 290, 176, 35, 2, c => c.downtime[1], (c, v) => c.downtime[1] = (byte)v);
            b.Flag(grb, MultiLanUnique.TDE_SET_AUTOSYNCUSER_ONLYCONNTERMINAL, 28, 203, c => c.autoSynUserOnlyConnTerminal, (c, v) => c.autoSynUserOnlyConnTerminal = v);
            b.Flag(grb, MultiLanUnique.TDE_SET_BLACKLISTMNG, 360, 28, c => c.blacklist, (c, v) => c.blacklist = v);
            b.Flag(grb, MultiLanUnique.TDE_SET_INCLUDEAUTHDATA, 360, 53, c => c.authdata, (c, v) => c.authdata = v);
            b.Flag(grb, MultiLanUnique.TDE_SET_ENCRYPTEDPACKET, 360, 78, c => c.encryptedPacket, (c, v) => c.encryptedPacket = v);
            b.Flag(grb, MultiLanUnique.TDE_SET_ENCRYPTEDUSER, 360, 103, c => c.encryptedUserinfo, (c, v) => c.encryptedUserinfo = v);
            b.Flag(grb, MultiLanUnique.TDE_SET_ADMINRESTRICT, 360, 128, c => c.adminRestrict, (c, v) => c.adminRestrict = v);
            b.Flag(grb, MultiLanUnique.TDE_SET_DEFAULTNOTACCESS, 360, 153, c => c.defNotAccess, (c, v) => c.defNotAccess = v);
            b.Flag(grb, MultiLanUnique.TDE_SET_LOGIN_UNIQUE, 360, 178, c => c.LoginAsUniqueID, (c, v) => c.LoginAsUniqueID = v);
            b.Number(grb, MultiLanUnique.TDE_SET_BLOCKINGTIME, 360, 201, 560, 4, c => c.blockingTime, (c, v) => c.blockingTime = v);

            grb = b.Group(this, MultiLanUnique.TDE_SET_PIC1PATH, 13, 260, 679, 90);
            // The group title and the first label use the same text key.
            b.Text(grb, MultiLanUnique.TDE_SET_PIC1PATH, 28, 28, 223, 420, 255, c => c.picturepath, (c, v) => c.picturepath = v);
            b.Text(grb, MultiLanUnique.TDE_SET_PIC2PATH, 28, 55, 223, 420, 255, c => c.picturepath2, (c, v) => c.picturepath2 = v);

            grb = b.Group(this, MultiLanUnique.SetServer, 13, 360, 679, 200);
            b.Number(grb, MultiLanUnique.TDE_SET_TERMINAL_PORT, 28, 28, 223, 5, c => c.tSockPort, (c, v) => c.tSockPort = v);
            b.Number(grb, MultiLanUnique.TDE_SET_TERMINAL_POLLTIME, 28, 55, 223, 3, c => c.polltime, (c, v) => c.polltime = v);
            // A null getter and setter leave these boxes unbound; the Config setter fills them and
            // UpdateConfigValue compares them directly.
            txtTidLength = b.Number(grb, MultiLanUnique.TDE_SET_TERMINAL_IDLENTH, 28, 82, 223, 2, null, null);
            txtUidLength = b.Number(grb, MultiLanUnique.TDE_SET_USER_IDLENTH, 28, 109, 223, 2, null, null);
            txtUniqueLength = b.Number(grb, MultiLanUnique.TDE_SET_UNIQUE_LENTH, 28, 136, 223, 2, null, null);
            b.Flag(grb, MultiLanUnique.TDE_SET_VISITOR_IDRANGE, 28, 165, c => c.useVid, (c, v) => c.useVid = v);
            // Nine digits keep both range ends within int, so the binder's parse cannot overflow.
            b.Number(grb, 223, 163, 80, 9, c => c.minVid, (c, v) => c.minVid = v);
            AddText(grb, "~", 308, 167);
            b.Number(grb, 323, 163, 80, 9, c => c.maxVid, (c, v) => c.maxVid = v);
            b.Number(grb, MultiLanUnique.TDE_SET_AUTHLOGSTORDAYS, 360, 28, 580, 4, c => c.accesslogdays, (c, v) => c.accesslogdays = v);
            b.Number(grb, MultiLanUnique.TDE_SET_EVENTLOGSTORDAYS, 360, 55, 580, 4, c => c.eventlogdays, (c, v) => c.eventlogdays = v);
            b.Number(grb, MultiLanUnique.TDE_SET_TCOMMANDSTORDAYS, 360, 82, 580, 4, c => c.cmddowndays, (c, v) => c.cmddowndays = v);
            // The items are the column texts from MultiLanguage, re-read on each InitControlText,
            // and the selected index is stored as Language.
            b.Choice(grb, MultiLanUnique.TDE_SET_SERVERLANGUAGE, 360, 109, 540, 120, () => MultiLanguage.GetColumnText().ToArray(), c => c.Language, (c, v) => c.Language = v);
            btnDDNS = new Button();
            btnDDNS.Location = new Point(500, 136);
            btnDDNS.Size = new Size(160, 23);
            btnDDNS.Click += new EventHandler(btnDDNS_Click);
            grb.Controls.Add(btnDDNS);

            b.Changed += UpdateConfigValue;
            // Unbound boxes never raise the binder's Changed, so they report through
            // UpdateConfigValue themselves.
            txtTidLength.TextChanged += (s, e) => UpdateConfigValue();
            txtUidLength.TextChanged += (s, e) => UpdateConfigValue();
            txtUniqueLength.TextChanged += (s, e) => UpdateConfigValue();
        }

        private static void AddText(Control parent, string text, int x, int y)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Text = text;
            lbl.Location = new Point(x, y);
            parent.Controls.Add(lbl);
        }

        public void InitControlText()
        {
            m_binder.InitControlText();
            // The button is not bound, so its text is set here rather than by the binder.
            btnDDNS.Text = MultiLanguage.GetText(MultiLanUnique.TDS_DDNS_CONFIGRATION);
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

        private void btnDDNS_Click(object sender, EventArgs e)
        {
            // The dialog is modal to this page and is disposed when it closes.
            using (SetDDNSFm ddnsFm = new SetDDNSFm())
            {
                ddnsFm.ShowDialog(this);
            }
        }

        private void UpdateConfigValue()
        {
            // No report before the first Config assignment or without a listener; the null check
            // also keeps DiffersFrom from reading a null Config.
            if (m_binder.Config == null || onUpdate == null)
                return;
            // The length boxes compare as text, so with tidCipher 8 a box reading "08" counts as
            // changed though the number is equal; the config passed on is the binder's live
            // object.
            onUpdate(m_binder.DiffersFrom(SystemConfig.ServerConfig.Gerneral) ||
                     txtTidLength.Text != SystemConfig.ServerConfig.tidCipher.ToString() ||
                     txtUidLength.Text != SystemConfig.ServerConfig.uidCipher.ToString() ||
                     txtUniqueLength.Text != SystemConfig.ServerConfig.uniqueCipher.ToString(),
                     m_binder.Config);
        }
    }
}
