/*
 * Edits the password policy held in a PasswordConfig and reports whether the edits differ from the
 * stored system-wide copy. Assigning Config loads every field into the controls. Each control's
 * change handler writes its value back into that same object and calls UpdateConfigValue, which
 * compares all fields with SystemConfig.PwdConfig and raises onUpdate. InitControlText must run
 * before Config is assigned, because it fills the init-method list whose index Config restores.
 * Mouse-enter handlers show a localized hint for each setting in the bottom message label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.datamodel;

namespace dravalix.presentation.view.setting
{
    public partial class ucSetPasswordOption : UserControl, IBasicStyle
    {
        /// <summary>
        /// Subscribers receive true when at least one edited field differs from
        /// SystemConfig.PwdConfig and false when all of them match.
        /// </summary>
        public delegate void UpdateDelegate(bool isNewValue);
        public event UpdateDelegate onUpdate;

        /// <summary>
        /// Working copy that every change handler writes into; it stays null until Config is
        /// assigned, so handlers dereferencing it need Config set before any control value changes.
        /// </summary>
        private PasswordConfig m_config;
        public PasswordConfig Config
        {
            set
            {
                // Stored before the controls are filled because filling them can raise their
                // change handlers, which write back into m_config and call UpdateConfigValue;
                // onUpdate may therefore fire several times during one load.
                m_config = value;

                txtDayLimit.Text = m_config.nDayLimit.ToString();
                txtWrongLimit.Text = m_config.nWrongLimit.ToString();

                // Any value other than "Y", including null, loads as unchecked, and the first edit
                // of that box then writes "N".
                chkFirstChange.Checked = m_config.szFirstChgPW == "Y";
                chkSameUpperLower.Checked = m_config.szUpperLowerSame == "Y";

                // Accepts -1 or an index of the items added by InitControlText (0 or 1); ComboBox
                // throws ArgumentOutOfRangeException for any other value, including when the list
                // is still empty.
                cbbInitMethod.SelectedIndex = m_config.nInitValue;
                txtInitPwd.Text = m_config.szInitPwd;

                chkNotAllowOldPwd.Checked = m_config.szNotAllowOldPW == "Y";
                chkNotAllowDuplPwd.Checked = m_config.szNotAllowDupChar == "Y";
                chkNotAllowSameID.Checked = m_config.szNotAllowSameID == "Y";

                // Min is loaded before max, but its handler compares against m_config.nLengthMax,
                // which already holds the loaded value since m_config was assigned first; e.g. min
                // 8 with max 6 loads as 0.
                txtMinLength.Text = m_config.nLengthMin.ToString();
                txtMaxLength.Text = m_config.nLengthMax.ToString();

                chkCharOption.Checked = m_config.szCreateOpt == "Y";
                chkIncludeUpper.Checked = m_config.szOptUpper == "Y";
                chkIncludeLower.Checked = m_config.szOptLower == "Y";
                chkIncludeNumber.Checked = m_config.szOptNumber == "Y";
                chkIncludeSymbol.Checked = m_config.szOptSymbol == "Y";
                // Called directly so that grbCharOption's enabled state follows the loaded flag
                // even if the assignment above raised no CheckedChanged.
                chkCharOption_CheckedChanged(this, new EventArgs());
            }
            get { return m_config; }
        }

        public ucSetPasswordOption()
        {
            InitializeComponent();
        }

        public void InitControlText()
        {
            grbUseOption.GroupTitle = MultiLanguage.GetText(MultiLanUnique.p1015);
            lblDayLimit.Text = MultiLanguage.GetText(MultiLanUnique.p1016);
            lblWrongLimit.Text = MultiLanguage.GetText(MultiLanUnique.p1017);
            chkFirstChange.Text = MultiLanguage.GetText(MultiLanUnique.p1018);

            grbInitOption.GroupTitle = MultiLanguage.GetText(MultiLanUnique.p1020);
            lblInitMethod.Text = MultiLanguage.GetText(MultiLanUnique.p1019);
            lblInitPwd.Text = MultiLanguage.GetText(MultiLanUnique.p1020);

            grbCreateOption.GroupTitle = MultiLanguage.GetText(MultiLanUnique.p1014);
            chkNotAllowOldPwd.Text = MultiLanguage.GetText(MultiLanUnique.p1021);
            chkNotAllowDuplPwd.Text = MultiLanguage.GetText(MultiLanUnique.p1022);
            chkSameUpperLower.Text = MultiLanguage.GetText(MultiLanUnique.p1023);
            chkNotAllowSameID.Text = MultiLanguage.GetText(MultiLanUnique.p1024);
            lblLengthLimit.Text = MultiLanguage.GetText(MultiLanUnique.p1025);
            lblFromTo.Text = MultiLanguage.GetText(MultiLanUnique.p574);
            chkCharOption.Text = MultiLanguage.GetText(MultiLanUnique.p1026);
            chkIncludeUpper.Text = MultiLanguage.GetText(MultiLanUnique.p1027);
            chkIncludeLower.Text = MultiLanguage.GetText(MultiLanUnique.p1028);
            chkIncludeNumber.Text = MultiLanguage.GetText(MultiLanUnique.p1029);
            chkIncludeSymbol.Text = MultiLanguage.GetText(MultiLanUnique.p1030);

            // Cleared first so repeated calls leave exactly two items; their order fixes what
            // nInitValue 0 and 1 mean.
            cbbInitMethod.Items.Clear();
            cbbInitMethod.Items.Add(MultiLanguage.GetText(MultiLanUnique.p1031));
            cbbInitMethod.Items.Add(MultiLanguage.GetText(MultiLanUnique.p481));
        }

        /// <summary>
        /// Applies the font to the control itself and to the three gradation group boxes.
        /// </summary>
        public void InitFont(Font font)
        {
            this.Font = font;
            grbUseOption.Font = font;
            grbInitOption.Font = font;
            grbCreateOption.Font = font;
        }

        public void InitData()
        {
        }

        public void Destroy()
        {

        }

        private void txtDayLimit_TextChanged(object sender, EventArgs e)
        {
            // An empty box maps to 0; otherwise the text is parsed, and the designer's MaxLength
            // of 5 keeps it to at most five characters.
            if (string.IsNullOrEmpty(txtDayLimit.Text))
                m_config.nDayLimit = 0;
            else m_config.nDayLimit = Convert.ToInt32(txtDayLimit.Text);

            UpdateConfigValue();
        }

        private void txtWrongLimit_TextChanged(object sender, EventArgs e)
        {
            // Same rule as the day limit: empty stores 0, otherwise at most five characters are
            // parsed.
            if (string.IsNullOrEmpty(txtWrongLimit.Text))
                m_config.nWrongLimit = 0;
            else m_config.nWrongLimit = Convert.ToInt32(txtWrongLimit.Text);

            UpdateConfigValue();
        }

        private void chkFirstChange_CheckedChanged(object sender, EventArgs e)
        {
            m_config.szFirstChgPW = chkFirstChange.Checked ? "Y" : "N";
            UpdateConfigValue();
        }

        private void chkSameUpperLower_CheckedChanged(object sender, EventArgs e)
        {
            m_config.szUpperLowerSame = chkSameUpperLower.Checked ? "Y" : "N";
            UpdateConfigValue();
        }

        private void cbbInitMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the raw list index, so it depends on the item order built in InitControlText.
            m_config.nInitValue = cbbInitMethod.SelectedIndex;
            UpdateConfigValue();
        }

        private void txtInitPwd_TextChanged(object sender, EventArgs e)
        {
            // Null or empty text normalizes both the box and the config to "", so the stored value
            // is never null after this handler runs.
            if (string.IsNullOrEmpty(txtInitPwd.Text))
            {
                txtInitPwd.Text = "";
                m_config.szInitPwd = "";
            }
            else m_config.szInitPwd = txtInitPwd.Text;

            UpdateConfigValue();
        }

        private void chkNotAllowOldPwd_CheckedChanged(object sender, EventArgs e)
        {
            m_config.szNotAllowOldPW = chkNotAllowOldPwd.Checked ? "Y" : "N";
            UpdateConfigValue();
        }

        private void chkNotAllowDuplPwd_CheckedChanged(object sender, EventArgs e)
        {
            m_config.szNotAllowDupChar = chkNotAllowDuplPwd.Checked ? "Y" : "N";
            UpdateConfigValue();
        }

        private void chkNotAllowSameID_CheckedChanged(object sender, EventArgs e)
        {
            m_config.szNotAllowSameID = chkNotAllowSameID.Checked ? "Y" : "N";
            UpdateConfigValue();
        }

        private void txtMinLength_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtMinLength.Text))
                m_config.nLengthMin = 0;
            else
            {
                int val = Convert.ToInt32(txtMinLength.Text);
                // A minimum above the current maximum resets to 0. For example, with max 12,
                // typing 1 then 5 first stores 1, then 15 > 12 stores 0 and the box shows 0. While
                // max is 0 (empty box), any positive minimum resets to 0.
                if (val > m_config.nLengthMax)
                    val = 0;

                m_config.nLengthMin = val;
                // Writing the text back raises TextChanged again and also normalizes leading
                // zeros, so "08" becomes "8". The second pass produces the same text, so the
                // handler does not keep repeating.
                txtMinLength.Text = val.ToString();
            }

            UpdateConfigValue();
        }

        private void txtMaxLength_TextChanged(object sender, EventArgs e)
        {
            // The maximum is stored without comparing it to the minimum, so lowering it leaves an
            // existing larger minimum unchanged.
            if (string.IsNullOrEmpty(txtMaxLength.Text))
                m_config.nLengthMax = 0;
            else m_config.nLengthMax = Convert.ToInt32(txtMaxLength.Text);

            UpdateConfigValue();
        }

        private void chkCharOption_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling grbCharOption only blocks editing of the four include boxes; their stored
            // flags keep their values.
            if (chkCharOption.Checked)
                grbCharOption.Enabled = true;
            else grbCharOption.Enabled = false;

            // The flag is written after the enable step and also runs when called directly from
            // the Config setter.
            m_config.szCreateOpt = chkCharOption.Checked ? "Y" : "N";
            UpdateConfigValue();
        }

        private void chkIncludeUpper_CheckedChanged(object sender, EventArgs e)
        {
            m_config.szOptUpper = chkIncludeUpper.Checked ? "Y" : "N";
            UpdateConfigValue();
        }

        private void chkIncludeLower_CheckedChanged(object sender, EventArgs e)
        {
            m_config.szOptLower = chkIncludeLower.Checked ? "Y" : "N";
            UpdateConfigValue();
        }

        private void chkIncludeNumber_CheckedChanged(object sender, EventArgs e)
        {
            m_config.szOptNumber = chkIncludeNumber.Checked ? "Y" : "N";
            UpdateConfigValue();
        }

        private void chkIncludeSymbol_CheckedChanged(object sender, EventArgs e)
        {
            m_config.szOptSymbol = chkIncludeSymbol.Checked ? "Y" : "N";
            UpdateConfigValue();
        }

        /// <summary>
        /// Compares all sixteen edited fields with SystemConfig.PwdConfig, using value equality for
        /// both ints and strings. A field added to PasswordConfig needs its own clause here, or
        /// edits to it will not raise onUpdate(true). For example, changing the day limit from 90
        /// to 60 raises true, and changing it back to 90 raises false.
        /// </summary>
        private void UpdateConfigValue()
        {
            if (SystemConfig.PwdConfig.nDayLimit != m_config.nDayLimit ||
                SystemConfig.PwdConfig.nWrongLimit != m_config.nWrongLimit ||
                SystemConfig.PwdConfig.szFirstChgPW != m_config.szFirstChgPW ||
                SystemConfig.PwdConfig.szUpperLowerSame != m_config.szUpperLowerSame ||
                SystemConfig.PwdConfig.nInitValue != m_config.nInitValue ||
                SystemConfig.PwdConfig.szInitPwd != m_config.szInitPwd ||
                SystemConfig.PwdConfig.szNotAllowOldPW != m_config.szNotAllowOldPW ||
                SystemConfig.PwdConfig.szNotAllowDupChar != m_config.szNotAllowDupChar ||
                SystemConfig.PwdConfig.szNotAllowSameID != m_config.szNotAllowSameID ||
                SystemConfig.PwdConfig.nLengthMin != m_config.nLengthMin ||
                SystemConfig.PwdConfig.nLengthMax != m_config.nLengthMax ||
                SystemConfig.PwdConfig.szCreateOpt != m_config.szCreateOpt ||
                SystemConfig.PwdConfig.szOptUpper != m_config.szOptUpper ||
                SystemConfig.PwdConfig.szOptLower != m_config.szOptLower ||
                SystemConfig.PwdConfig.szOptNumber != m_config.szOptNumber ||
                SystemConfig.PwdConfig.szOptSymbol != m_config.szOptSymbol)
            {
                // The event is raised on every call, not only when the outcome changes, and the
                // null check covers the case where no subscriber is attached.
                if (onUpdate != null)
                    onUpdate(true);
            }
            else
            {
                if (onUpdate != null)
                    onUpdate(false);
            }
        }

        #region mouse event

        /// <summary>
        /// Each hint handler replaces lblMessage with a localized text. The designer wires labels
        /// to the same handler as their inputs, e.g. lblDayLimit to this one.
        /// </summary>
        private void txtDayLimit_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.p1355);
        }

        private void txtWrongLimit_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.p1356);
        }

        private void chkFirstChange_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.p1357);
        }

        private void chkSameUpperLower_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.p1358);
        }

        private void cbbInitMethod_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.p1359);
        }

        private void txtInitPwd_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.p1360);
        }

        private void chkNotAllowOldPwd_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.p1361);
        }

        private void chkNotAllowDuplPwd_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.p1362);
        }

        private void chkNotAllowSameID_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.p1363);
        }

        /// <summary>
        /// Shared by lblLengthLimit and both length text boxes, so the whole length row shows one
        /// hint.
        /// </summary>
        private void lblLengthLimit_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.p1364);
        }

        private void chkCharOption_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.p1365);
        }

        private void chkIncludeUpper_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.p1366);
        }

        private void chkIncludeLower_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.p1367);
        }

        private void chkIncludeNumber_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.p1368);
        }

        private void chkIncludeSymbol_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.p1369);
        }
        /// <summary>
        /// Wired to the control and its three gradation group boxes, so moving from a setting onto
        /// the background clears the hint.
        /// </summary>
        private void ucSetPasswordOption_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = "";
        }

        #endregion mouse event
    }
}
