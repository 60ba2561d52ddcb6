/*
 * Builds a scrollable mail settings page whose every control is created and bound through one
 * SettingBinder, each control with a getter and setter on MailConfig. Setting Config first turns
 * null into an empty MailConfig. It then snapshots that config's values into m_saved and shows
 * them. Each later Changed from the binder compares the controls against that snapshot and reports
 * the result through onUpdate. Reading Config takes the config back from the binder. InitData does
 * nothing here, so the page shows new values only when Config is set again.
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
    /// Server page: the tMailConfig row, the mail server and its account, the addresses, and the
    /// events that send a mail. The form holds the config; the page remembers the values it was
    /// given to tell an edit from the saved state.
    /// </summary>
    public class ucSetMail : UserControl, IBasicStyle
    {
        /// <summary>
        /// isNewValue is true while the edited values differ from those last given to Config.
        /// </summary>
        public delegate void UpdateDelegate(bool isNewValue);
        public event UpdateDelegate onUpdate;

        private readonly SettingBinder<MailConfig> m_binder = new SettingBinder<MailConfig>();
        /// <summary>
        /// Values of the config as last given to Config, the base for DiffersFrom; it stays null
        /// until Config is first set.
        /// </summary>
        private object[] m_saved;

        /// <summary>
        /// A missing tMailConfig row (GetMailConfig gives null) shows as an empty config.
        /// </summary>
        public MailConfig Config
        {
            get { return m_binder.Config; }
            set
            {
                // Null and a real row go through the same path, so the snapshot and the shown
                // values come from the same object.
                MailConfig config = value ?? new MailConfig();
                // The snapshot is taken before Show, so any Changed raised while the values are
                // shown already finds a base to compare with.
                m_saved = m_binder.Values(config);
                m_binder.Show(config);
            }
        }

        public ucSetMail()
        {
            AutoScroll = true;
            BackColor = Color.White;
            Size = new Size(716, 552);
            SettingBinder<MailConfig> b = m_binder;
            // The mail group spans y 10 to 320; its first-row flags sit in columns at x 28, 250
            // and 470, and the fields below step 27 pixels, from y 55 to 271.
            Control grb = b.Group(this, MultiLanUnique.MailSetting, 13, 10, 679, 310);
            b.Flag(grb, MultiLanUnique.TDE_SET_USEMAIL, 28, 28, c => c.nMailFlag, (c, v) => c.nMailFlag = v);
            b.Flag(grb, MultiLanUnique.TDE_SET_ATTACHPICTURE, 250, 28, c => c.nAttachPicture, (c, v) => c.nAttachPicture = v);
            b.Flag(grb, MultiLanUnique.TDS_SMTP_SECURITY, 470, 28, c => c.nSecurity, (c, v) => c.nSecurity = v);
            b.Text(grb, MultiLanUnique.TDE_SET_MAILSERVER, 28, 55, 223, 300, 127, c => c.sMailServer, (c, v) => c.sMailServer = v);
            b.Number(grb, MultiLanUnique.TDE_SET_MAILPORT, 28, 82, 223, 5, c => c.nMailPort, (c, v) => c.nMailPort = v);
            b.Text(grb, MultiLanUnique.TDE_SET_MAILID, 28, 109, 223, 300, 127, c => c.sMailID, (c, v) => c.sMailID = v);
            // The password box only masks what is displayed; the binder still reads and writes the
            // value through sMailPWD.
            b.Text(grb, MultiLanUnique.TDE_SET_MAILPWD, 28, 136, 223, 300, 127, c => c.sMailPWD, (c, v) => c.sMailPWD = v).UseSystemPasswordChar = true;
            b.Text(grb, MultiLanUnique.TDE_SET_MAILSENDER, 28, 163, 223, 300, 127, c => c.sMailSender, (c, v) => c.sMailSender = v);
            b.Text(grb, MultiLanUnique.TDE_SET_MAILFROM, 28, 190, 223, 300, 127, c => c.sMailFROM, (c, v) => c.sMailFROM = v);
            // The TO, CC and BCC fields pass 420 and 255 where the single-value fields above pass
            // 300 and 127.
            b.Text(grb, MultiLanUnique.TDE_SET_MAILTO, 28, 217, 223, 420, 255, c => c.sMailTO, (c, v) => c.sMailTO = v);
            b.Text(grb, MultiLanUnique.TDE_SET_MAILCC, 28, 244, 223, 420, 255, c => c.sMailCC, (c, v) => c.sMailCC = v);
            b.Text(grb, MultiLanUnique.TDE_SET_MAILBCC, 28, 271, 223, 420, 255, c => c.sMailBCC, (c, v) => c.sMailBCC = v);

            // The event group starts at y 330, ten pixels below the mail group, and lays out its
            // twelve flags as three columns of four, 25 pixels apart.
            grb = b.Group(this, MultiLanUnique.TDC_EVENT, 13, 330, 679, 145);
            b.Flag(grb, MultiLanUnique.TDS_DISCONNECT, 28, 28, c => c.nDisconnect, (c, v) => c.nDisconnect = v);
            b.Flag(grb, MultiLanUnique.TDC_COVER_OPEN, 28, 53, c => c.nCoverOpen, (c, v) => c.nCoverOpen = v);
            b.Flag(grb, MultiLanUnique.TDC_DOOR_PICK, 28, 78, c => c.nDoorPick, (c, v) => c.nDoorPick = v);
            b.Flag(grb, MultiLanUnique.TDC_NOT_CLOSE, 28, 103, c => c.nNotClose, (c, v) => c.nNotClose = v);
            b.Flag(grb, MultiLanUnique.TDC_LOCK_ERROR, 250, 28, c => c.nLockError, (c, v) => c.nLockError = v);
            b.Flag(grb, MultiLanUnique.EmergencyControl, 250, 53, c => c.nEmergency, (c, v) => c.nEmergency = v);
            b.Flag(grb, MultiLanUnique.TDC_EXTERNAL_DEVICE, 250, 78, c => c.nExternal, (c, v) => c.nExternal = v);
            b.Flag(grb, MultiLanUnique.TDC_BLACKLIST, 250, 103, c => c.nBlacklist, (c, v) => c.nBlacklist = v);
            b.Flag(grb, MultiLanUnique.TDS_COUNTER_ERROR, 470, 28, c => c.nCounterError, (c, v) => c.nCounterError = v);
            b.Flag(grb, MultiLanUnique.TDS_MATCHING_FAILED, 470, 53, c => c.nMatchingFail, (c, v) => c.nMatchingFail = v);
            b.Flag(grb, MultiLanUnique.TDS_DURESS_FINGER, 470, 78, c => c.nDuress, (c, v) => c.nDuress = v);
            b.Flag(grb, MultiLanUnique.TDS_NO_PERMISSION, 470, 103, c => c.nNoPermission, (c, v) => c.nNoPermission = v);
            b.Changed += UpdateConfigValue;
        }

        public void InitControlText()
        {
            m_binder.InitControlText();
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

        private void UpdateConfigValue()
        {
            // Changes made before Config is first set are not reported, since there is no snapshot
            // to compare against.
            if (onUpdate != null && m_saved != null)
                onUpdate(m_binder.DiffersFrom(m_saved));
        }
    }
}
