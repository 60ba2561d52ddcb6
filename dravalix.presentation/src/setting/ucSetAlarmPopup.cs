/*
 * Builds the local alarm-popup page on a SettingBinder over AlarmPopupConfig: popup count, size
 * and close time, the sound choice and file, and eight event check boxes. Setting Config fills the
 * controls through the binder; any later edit writes into that config and calls UpdateConfigValue,
 * which reports whether the page differs from SystemConfig.RemoteConfig.AlarmPopup. The sound-file
 * button sets the bound text box, so a picked file follows the same path as a typed one.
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
    /// Local page: how many alarm popups stay open, their size and time, the alarm sound, and
    /// which events raise a popup; kept in RManager.xml.
    /// </summary>
    public class ucSetAlarmPopup : UserControl, IBasicStyle
    {
        /// <summary>
        /// isNewValue is true while the edited values differ from
        /// SystemConfig.RemoteConfig.AlarmPopup.
        /// </summary>
        public delegate void UpdateDelegate(bool isNewValue);
        public event UpdateDelegate onUpdate;

        private readonly SettingBinder<AlarmPopupConfig> m_binder = new SettingBinder<AlarmPopupConfig>();
        private TextBoxEx txtSoundFile;
        private Button btnFindSound;

        public AlarmPopupConfig Config
        {
            get { return m_binder.Config; }
            // Show can raise Changed while filling, so onUpdate may fire during this assignment.
            set { m_binder.Show(value); }
        }

        public ucSetAlarmPopup()
        {
            AutoScroll = true;
            BackColor = Color.White;
            Size = new Size(716, 552);
            SettingBinder<AlarmPopupConfig> b = m_binder;
            Control grbPopup = b.Group(this, MultiLanUnique.AlarmPopup, 13, 10, 679, 185);
            b.Number(grbPopup, MultiLanUnique.MaxPopupCount, 28, 30, 260, 2, c => c.PopupMax, (c, v) => c.PopupMax = v);
            // A maxLength of 1 limits the size to a single digit, 0 to 9.
            b.Number(grbPopup, MultiLanUnique.PopupWindowSize, 28, 57, 260, 1, c => c.PopupSize, (c, v) => c.PopupSize = v);
            b.Number(grbPopup, MultiLanUnique.PopupCloseTime, 28, 84, 260, 3, c => c.PopupTime, (c, v) => c.PopupTime = v);
            // SoundType is the index: 0 no sound, 1 buzzer, 2 the sound file.
            b.Choice(grbPopup, MultiLanUnique.TDE_SET_ALARMSOUND, 28, 111, 260, 200, () => new string[]
                {
                    MultiLanguage.GetText(MultiLanUnique.TDE_SET_NOALARMSOUND),
                    MultiLanguage.GetText(MultiLanUnique.TDE_SET_ALARMBUZZ),
                    MultiLanguage.GetText(MultiLanUnique.TDE_SET_ALARMSOUND)
                }, c => c.SoundType, (c, v) => c.SoundType = v);
            // Kept in a field so the file dialog can put its result into the bound box.
            txtSoundFile = b.Text(grbPopup, MultiLanUnique.TDE_SET_ALARMFILEFIND, 28, 138, 260, 300, 255, c => c.SoundFile, (c, v) => c.SoundFile = v);
            btnFindSound = new Button();
            btnFindSound.Location = new Point(570, 137);
            btnFindSound.Size = new Size(80, 23);
            btnFindSound.Click += new EventHandler(btnFindSound_Click);
            grbPopup.Controls.Add(btnFindSound);

            Control grbEvent = b.Group(this, MultiLanUnique.TDC_EVENT, 13, 205, 679, 120);
            // These fields are bool, so Check is used rather than Flag.
            b.Check(grbEvent, MultiLanUnique.TDS_DISCONNECT, 28, 30, c => c.Disconnect, (c, v) => c.Disconnect = v);
            b.Check(grbEvent, MultiLanUnique.TDS_MATCHING_FAILED, 28, 55, c => c.MatchingFail, (c, v) => c.MatchingFail = v);
            b.Check(grbEvent, MultiLanUnique.TDC_COVER_OPEN, 28, 80, c => c.CoverOpen, (c, v) => c.CoverOpen = v);
            b.Check(grbEvent, MultiLanUnique.TDC_DOOR_PICK, 250, 30, c => c.DoorPick, (c, v) => c.DoorPick = v);
            b.Check(grbEvent, MultiLanUnique.TDC_NOT_CLOSE, 250, 55, c => c.NotClose, (c, v) => c.NotClose = v);
            b.Check(grbEvent, MultiLanUnique.TDC_LOCK_ERROR, 250, 80, c => c.LockError, (c, v) => c.LockError = v);
            b.Check(grbEvent, MultiLanUnique.TDC_BLACKLIST, 470, 30, c => c.Blacklist, (c, v) => c.Blacklist = v);
            b.Check(grbEvent, MultiLanUnique.TDS_DURESS_FINGER, 470, 55, c => c.DuressFinger, (c, v) => c.DuressFinger = v);
            // Changed only fires from a write, which needs Config set, so UpdateConfigValue never
            // compares against a null Config.
            b.Changed += UpdateConfigValue;
        }

        public void InitControlText()
        {
            m_binder.InitControlText();
            // The button is not bound, so its text is set here.
            btnFindSound.Text = MultiLanguage.GetText(MultiLanUnique.Find);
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

        private void btnFindSound_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Wave (*.wav)|*.wav";
                // Setting Text raises the binder's TextChanged, which writes SoundFile and raises
                // Changed; cancelling leaves the path as it was.
                if (dlg.ShowDialog() == DialogResult.OK)
                    txtSoundFile.Text = dlg.FileName;
            }
        }

        private void UpdateConfigValue()
        {
            if (onUpdate != null)
                onUpdate(m_binder.DiffersFrom(SystemConfig.RemoteConfig.AlarmPopup));
        }
    }
}
