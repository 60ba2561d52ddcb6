/*
 * Hosts the local general-settings page. Assigning Config copies a GeneralConfig into the
 * language, font, list-count, color, encoding, door-remote and monitor controls, and each
 * control's change handler writes the edited value back into that same object. After every write,
 * UpdateConfigValue compares the whole object with SystemConfig.RemoteConfig.General and raises
 * onUpdate with true when anything differs, so the host can tell whether there are unsaved edits.
 * The auto-update address, list and executable boxes follow the same path through AutoUpConfig and
 * UpdateAutoUpConfigValue. InitControlText must fill the door-remote list before Config is
 * assigned, and both config objects must be set before the user edits anything, since the handlers
 * dereference them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using dravalix.common;
using dravalix.datamodel;
using dravalix.controls;

namespace dravalix.presentation.view.setting
{
    public partial class ucSetLocalGeneral : UserControl, IBasicStyle
    {
        /// <summary>
        /// Raised after every edit; isNewValue is true when the edited settings differ from the
        /// saved ones, and false when they all match again.
        /// </summary>
        public delegate void UpdateDelegate(Boolean isNewValue);
        public event UpdateDelegate onUpdate;

        /// <summary>
        /// Working copy that every handler below edits in place; it is null until Config is
        /// assigned, so Config must be set before any control can raise a change event.
        /// </summary>
        private GeneralConfig m_config = null;
        public GeneralConfig Config
        {
            get { return m_config; }
            set
            {
                // Stored before any control is touched: setting the controls below can raise their
                // change handlers, which write into m_config, so it must already point at the new
                // object.
                m_config = value;

                // The index follows the order of the language names added in the constructor;
                // ComboBox throws ArgumentOutOfRangeException for an index at or past the item
                // count.
                cbbLanguage.SelectedIndex = m_config.Language;

                // Same format as ChangeFont builds, e.g. Name:Arial, Size:9, Bold:False,
                // Color:Black.
                txtFont.Text = String.Format("Name:{0}, Size:{1}, Bold:{2}, Color:{3}",
                                           m_config.FontName,
                                           m_config.FontSize,
                                           m_config.FontBold,
                                           m_config.FontColor);
                chkMapDisplayName.Checked = m_config.MapDisplayName;

                // cbbRemoteCtrl has no items until InitControlText adds its three entries, so an
                // index of 0 to 2 only works once that has run.
                cbbRemoteCtrl.SelectedIndex = m_config.DoorRemoteCtrol;

                // The text assignments feed the TextChanged handlers, which parse the text
                // straight back into m_config.
                txtMonitorLstMaxCnt.Text = m_config.MonitorLstMaxCnt.ToString();
                txtSearchLstMaxCnt.Text = m_config.SearchLstMaxCnt.ToString();

                chkClientMonitor.Checked = m_config.ClientMonitor;
                chkTerminalMonitor.Checked = m_config.TerminalMonitor;
                chkMemSyncMonitor.Checked = m_config.SystemSyncMonitor;

                txtInitMonitorLstCount.Text = m_config.InitMonitorLstViewCnt.ToString();

                // AutoUpdate is stored as an int; any non-zero value counts as on.
                if (m_config.AutoUpdate != 0)
                    chkAutoUpdate.Checked = true;
                else
                    chkAutoUpdate.Checked = false;

                // Visible is false while the checkbox or any parent is hidden, and the designer
                // hides chkAutoUpdate, so this picks the compact layout unless the box has been
                // made visible. If setting Checked raised CheckedChanged, that handler laid out by
                // Checked alone; this block runs afterwards and decides the final positions.
                if (chkAutoUpdate.Visible && chkAutoUpdate.Checked)
                {
                    this.grbAutoUpInfo.Visible = true;

                    // Expanded layout moves each group down 100 pixels: 110, 374, 506, keeping the
                    // 6-pixel gaps (110 + 258 height = 368, then 374; 374 + 126 = 500, then 506).
                    this.grbGeneral.Location = new Point(10, 110);
                    this.grbLimit.Location = new Point(10, 374);
                    this.grbMonitor.Location = new Point(10, 506);
                }
                else
                {
                    this.grbAutoUpInfo.Visible = false;

                    // Compact layout: 10 + 258 (grbGeneral height) + 6 = 274, and 274 + 126
                    // (grbLimit height) + 6 = 406.
                    this.grbGeneral.Location = new Point(10, 10);
                    this.grbLimit.Location = new Point(10, 274);
                    this.grbMonitor.Location = new Point(10, 406);
                }

                // Colors are stored as R,G,B strings written by the ColorChanged handlers and
                // turned back into a Color by Common.GetColor.
                cbbFailLstColor.SelectedColor = Common.GetColor(m_config.AuthFailListColor);
                cbbNoAuthLstColor.SelectedColor = Common.GetColor(m_config.NoAuthUserListColor);
                // The encoding is matched by display name, the same EncodingName strings the
                // constructor puts in the list.
                cbbEncoding.Text = m_config.Encoding;

                chkMenuCollapsed.Checked = m_config.MenuCollapsed;
            }
        }

        private AutoUpdateConfig m_autoUpConfig = null;
        public AutoUpdateConfig AutoUpConfig
        {
            get { return m_autoUpConfig; }
            set
            {
                // Stored first because the three TextChanged handlers fired by the assignments
                // below write into m_autoUpConfig.
                m_autoUpConfig = value;

                txtUpIpAddress.Text = value.UpdateAddress;
                txtUpList.Text = value.UpdateList;
                txtUpExeFile.Text = value.AfterExeFile;
            }
        }

        public ucSetLocalGeneral()
        {
            InitializeComponent();

            // A language's position in this list becomes the integer stored in
            // GeneralConfig.Language through SelectedIndex.
            List<String> itemList = MultiLanguage.GetColumnText();
            foreach (String str in itemList)
            {
                cbbLanguage.Items.Add(str);
            }

            // Items are EncodingName display strings, e.g. Unicode (UTF-8) for UTF8, and that
            // string, not a code page, is what gets stored; the Default entry's name depends on
            // the runtime and system.
            cbbEncoding.Items.Add(System.Text.Encoding.Default.EncodingName);
            cbbEncoding.Items.Add(System.Text.Encoding.ASCII.EncodingName);
            cbbEncoding.Items.Add(System.Text.Encoding.UTF7.EncodingName);
            cbbEncoding.Items.Add(System.Text.Encoding.UTF8.EncodingName);
            cbbEncoding.Items.Add(System.Text.Encoding.UTF32.EncodingName);
            cbbEncoding.Items.Add(System.Text.Encoding.Unicode.EncodingName);
            cbbEncoding.Items.Add(System.Text.Encoding.BigEndianUnicode.EncodingName);
        }

        /// <summary>
        /// Replaces the designer's placeholder captions with localized text. It also rebuilds
        /// cbbRemoteCtrl's three choices, whose indexes 0 to 2 are the values stored in
        /// DoorRemoteCtrol; clearing the list resets the selection, so this must run before Config
        /// is assigned.
        /// </summary>
        public void InitControlText()
        {
            this.grbGeneral.GroupTitle = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_10165);
            this.lblLanguage.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_13898);
            this.lblFont.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_1720);
            this.chkAutoUpdate.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_13899);
            this.lblEncoding.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_13901);
            this.chkMapDisplayName.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_13902);
            this.lblFailLstColor.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_13933);
            this.lblNoAuthLstColor.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_13934);
            this.chkMenuCollapsed.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_14204);

            this.lblInitMonitorLstCount.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_13900);

            cbbRemoteCtrl.Items.Clear();
            cbbRemoteCtrl.Items.Add(MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_10813));
            cbbRemoteCtrl.Items.Add(MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_10814));
            cbbRemoteCtrl.Items.Add(MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_10815));

            this.grbLimit.GroupTitle = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_2235);

            this.lblRemoteCtrl.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_10812);
            this.lblMonitorLstMaxCnt.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_1690);
            this.lblSearchLstMaxCtn.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_1695);

            this.grbMonitor.GroupTitle = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_2250);
            
            this.chkTerminalMonitor.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_1835);
            this.chkClientMonitor.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_1830);
            this.chkMemSyncMonitor.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_14207);
            

            this.grbAutoUpInfo.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_13999);
            this.lblIpAddre.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_14000);
            this.lblUpdateList.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_14001);
            this.lblExeFile.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_14002);
            
        }

        /// <summary>
        /// Chained assignment gives the control and its three group boxes the same Font instance;
        /// child controls that do not set their own Font inherit it.
        /// </summary>
        public void InitFont(Font font)
        {
            this.Font =
            this.grbGeneral.Font =
            this.grbLimit.Font =
            this.grbMonitor.Font = font;

        }

        public void InitData()
        {

        }

        public void Destroy()
        {

        }

        #region Private Event Function

        /// <summary>
        /// Stores the list position, matching the order built in the constructor.
        /// </summary>
        private void cbbLanguage_SelectedIndexChanged(Object sender, EventArgs e)
        {
            m_config.Language = cbbLanguage.SelectedIndex;

            UpdateConfigValue();
        }

        /// <summary>
        /// Seeds the dialog from the saved settings in SystemConfig.RemoteConfig.General, not from
        /// m_config. An empty name falls back to this control's font name, and a size below 8 is
        /// raised to 8, e.g. a stored 0 opens as 8 points.
        /// </summary>
        private void btnSetFont_Click(object sender, EventArgs e)
        {
            Font font = new Font(String.IsNullOrEmpty(SystemConfig.RemoteConfig.General.FontName) ? this.Font.Name : SystemConfig.RemoteConfig.General.FontName,
                                 SystemConfig.RemoteConfig.General.FontSize < 8f ? 8f : SystemConfig.RemoteConfig.General.FontSize,
                                 SystemConfig.RemoteConfig.General.FontBold ? FontStyle.Bold : FontStyle.Regular);

            FontDialog fontDialog = new FontDialog();
            fontDialog.ShowColor = true;
            fontDialog.Font = font;
            // FontColor holds a color name, as ChangeFont writes it from Color.Name, so FromName
            // reads it back.
            fontDialog.Color = Color.FromName(SystemConfig.RemoteConfig.General.FontColor);
            fontDialog.ShowApply = true;

            // Any result other than Cancel is taken as acceptance.
            if (fontDialog.ShowDialog(this) != DialogResult.Cancel)
            {
                ChangeFont(fontDialog.Font, fontDialog.Color);
            }
        }

        private void txtFont_Click(object sender, EventArgs e)
        {
            // Clicking the summary box opens the same font dialog as the button.
            btnSetFont.PerformClick();
        }

        private void txtInitMonitorLstCount_TextChanged(object sender, EventArgs e)
        {
            // Empty text is ignored, leaving the previous count in m_config and raising no
            // onUpdate. With MaxLength 5 the largest input, 99999, fits in an int; Convert.ToInt32
            // throws FormatException on non-digit text, which the box's OnlyDigit setting
            // restricts.
            if (!String.IsNullOrEmpty(txtInitMonitorLstCount.Text))
            {
                m_config.InitMonitorLstViewCnt = Convert.ToInt32(txtInitMonitorLstCount.Text);

                UpdateConfigValue();
            }
        }

        private void chkMapDisplayName_CheckedChanged(object sender, EventArgs e)
        {
            m_config.MapDisplayName = chkMapDisplayName.Checked;

            UpdateConfigValue();
        }

        private void cbbRemoteCtrl_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Stores 0 to 2, or -1 when the selection has been cleared.
            m_config.DoorRemoteCtrol = cbbRemoteCtrl.SelectedIndex;

            UpdateConfigValue();
        }

        private void chkAutoUpdate_CheckedChanged(object sender, EventArgs e)
        {
            // Stored as 1 or 0 to match the int field the Config setter reads.
            m_config.AutoUpdate = chkAutoUpdate.Checked ? 1 : 0;

            // Unlike the Config setter, this lays out by Checked alone; the positions are the same
            // two layouts worked out there.
            if (chkAutoUpdate.Checked)
            {
                this.grbAutoUpInfo.Visible = true;

                this.grbGeneral.Location = new Point(10, 110);
                this.grbLimit.Location = new Point(10, 374);
                this.grbMonitor.Location = new Point(10, 506);
            }
            else
            {
                this.grbAutoUpInfo.Visible = false;

                this.grbGeneral.Location = new Point(10, 10);
                this.grbLimit.Location = new Point(10, 274);
                this.grbMonitor.Location = new Point(10, 406);
            }

            UpdateConfigValue();
        }

        private void txtUpIpAddress_TextChanged(object sender, EventArgs e)
        {
            // Each of the three boxes writes its own field; UpdateAutoUpConfigValue then compares
            // only these three fields.
            m_autoUpConfig.UpdateAddress = txtUpIpAddress.Text;

            UpdateAutoUpConfigValue();
        }

        private void txtUpList_TextChanged(object sender, EventArgs e)
        {
            m_autoUpConfig.UpdateList = txtUpList.Text;

            UpdateAutoUpConfigValue();
        }

        private void txtUpExeFile_TextChanged(object sender, EventArgs e)
        {
            m_autoUpConfig.AfterExeFile = txtUpExeFile.Text;

            UpdateAutoUpConfigValue();
        }

        private void txtMonitorLstMaxCnt_TextChanged(object sender, EventArgs e)
        {
            // Empty text becomes 0 rather than being ignored. Writing "0" back into the box raises
            // TextChanged again, so this handler re-enters with "0", parses it and calls
            // UpdateConfigValue a second time before the outer call returns.
            if (String.IsNullOrEmpty(txtMonitorLstMaxCnt.Text))
            {
                m_config.MonitorLstMaxCnt = 0;
                txtMonitorLstMaxCnt.Text = "0";

                UpdateConfigValue();

                return;
            }

            // MaxLength 4 caps the value at 9999.
            m_config.MonitorLstMaxCnt = Convert.ToInt32(txtMonitorLstMaxCnt.Text);

            UpdateConfigValue();
        }

        private void txtSearchLstMaxCnt_TextChanged(object sender, EventArgs e)
        {
            // Same empty-to-0 handling and re-entry as the monitor-list box.
            if (String.IsNullOrEmpty(txtSearchLstMaxCnt.Text))
            {
                m_config.SearchLstMaxCnt = 0;
                txtSearchLstMaxCnt.Text = "0";

                UpdateConfigValue();

                return;
            }

            // MaxLength 7 caps the value at 9999999, still within int range.
            m_config.SearchLstMaxCnt = Convert.ToInt32(txtSearchLstMaxCnt.Text);

            UpdateConfigValue();
        }

        private void chkClientMonitor_CheckedChanged(object sender, EventArgs e)
        {
            m_config.ClientMonitor = chkClientMonitor.Checked;

            UpdateConfigValue();
        }

        private void chkTerminalMonitor_CheckedChanged(object sender, EventArgs e)
        {
            m_config.TerminalMonitor = chkTerminalMonitor.Checked;

            UpdateConfigValue();
        }

        private void chkMemSyncMonitor_CheckedChanged(object sender, EventArgs e)
        {
            m_config.SystemSyncMonitor = chkMemSyncMonitor.Checked;

            UpdateConfigValue();
        }

        #endregion

        #region Private Event Function Group

        private void ChangeFont(Font ft,Color color)
        {
            // Fields are written before the summary text is built, so txtFont shows exactly what
            // was stored; Color.Name gives a name such as Red for known colors and a hex ARGB
            // string otherwise.
            m_config.FontName = ft.Name;
            m_config.FontSize = ft.Size;
            m_config.FontColor = color.Name;
            m_config.FontBold = ft.Bold;

            txtFont.Text = String.Format("Name:{0}, Size:{1}, Bold:{2}, Color:{3}",
                                           m_config.FontName,
                                           m_config.FontSize,
                                           m_config.FontBold,
                                           m_config.FontColor);

            UpdateConfigValue();
        }

        private void cbbFailLstColor_ColorChanged(object sender, ColorChangeArgs e)
        {
            // Only R, G and B are kept and alpha is dropped, e.g. Color.Orange becomes 255,165,0.
            m_config.AuthFailListColor = String.Format("{0},{1},{2}",
                cbbFailLstColor.SelectedColor.R,
                cbbFailLstColor.SelectedColor.G,
                cbbFailLstColor.SelectedColor.B);

            UpdateConfigValue();
        }

        private void cbbNoAuthLstColor_ColorChanged(object sender, ColorChangeArgs e)
        {
            // Same R,G,B format as the fail-list color.
            m_config.NoAuthUserListColor = String.Format("{0},{1},{2}",
                cbbNoAuthLstColor.SelectedColor.R,
                cbbNoAuthLstColor.SelectedColor.G,
                cbbNoAuthLstColor.SelectedColor.B);

            UpdateConfigValue();
        }

        private void cbbEncoding_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the display name, not the Encoding object, so the Config setter can restore
            // it by Text.
            m_config.Encoding = cbbEncoding.Text;

            UpdateConfigValue();
        }

        private void chkMenuCollapsed_CheckedChanged(object sender, EventArgs e)
        {
            m_config.MenuCollapsed = chkMenuCollapsed.Checked;

            UpdateConfigValue();
        }

        /// <summary>
        /// Compares every field of the working copy with the saved
        /// SystemConfig.RemoteConfig.General values; any single difference reports true, and
        /// undoing all edits reports false again. MainLogoPath is compared too, though this page
        /// never edits it, so a difference there keeps the result true. FontSize is compared as an
        /// exact float.
        /// </summary>
        private void UpdateConfigValue()
        {
            if (SystemConfig.RemoteConfig.General.Language != m_config.Language ||
                SystemConfig.RemoteConfig.General.FontName != m_config.FontName ||
                SystemConfig.RemoteConfig.General.FontColor != m_config.FontColor ||
                SystemConfig.RemoteConfig.General.FontSize != m_config.FontSize ||
                SystemConfig.RemoteConfig.General.FontBold != m_config.FontBold ||
                SystemConfig.RemoteConfig.General.MapDisplayName != m_config.MapDisplayName ||
                SystemConfig.RemoteConfig.General.DoorRemoteCtrol != m_config.DoorRemoteCtrol ||
                SystemConfig.RemoteConfig.General.MonitorLstMaxCnt != m_config.MonitorLstMaxCnt ||
                SystemConfig.RemoteConfig.General.SearchLstMaxCnt != m_config.SearchLstMaxCnt ||
                SystemConfig.RemoteConfig.General.TerminalMonitor != m_config.TerminalMonitor ||
                SystemConfig.RemoteConfig.General.ClientMonitor != m_config.ClientMonitor ||
                SystemConfig.RemoteConfig.General.SystemSyncMonitor != m_config.SystemSyncMonitor ||
                SystemConfig.RemoteConfig.General.InitMonitorLstViewCnt != m_config.InitMonitorLstViewCnt ||
                SystemConfig.RemoteConfig.General.Encoding != m_config.Encoding ||
                SystemConfig.RemoteConfig.General.AuthFailListColor != m_config.AuthFailListColor ||
                SystemConfig.RemoteConfig.General.NoAuthUserListColor != m_config.NoAuthUserListColor ||
                SystemConfig.RemoteConfig.General.MainLogoPath != m_config.MainLogoPath ||
                SystemConfig.RemoteConfig.General.AutoUpdate != m_config.AutoUpdate ||
                SystemConfig.RemoteConfig.General.MenuCollapsed != m_config.MenuCollapsed )
            {
                // The null check covers having no subscribers.
                if (onUpdate != null)
                    onUpdate(true);
            }
            else
            {
                if (onUpdate != null)
                    onUpdate(false);
            }
            
        }

        /// <summary>
        /// Checks only the three auto-update fields, so its false result says nothing about pending
        /// general-setting edits, and UpdateConfigValue in turn ignores these fields.
        /// </summary>
        private void UpdateAutoUpConfigValue()
        {
            if (SystemConfig.RemoteConfig.AutoUpdate.UpdateAddress != m_autoUpConfig.UpdateAddress ||
                SystemConfig.RemoteConfig.AutoUpdate.UpdateList != m_autoUpConfig.UpdateList ||
                SystemConfig.RemoteConfig.AutoUpdate.AfterExeFile != m_autoUpConfig.AfterExeFile)
            {
                if (onUpdate != null)
                    onUpdate(true);
            }
            else
            {
                if (onUpdate != null)
                    onUpdate(false);
            }
        }

        #endregion

        #region Private Mouse Event Function Group

        /// <summary>
        /// Each mouse-enter handler puts a localized hint for its setting in the bottom message
        /// bar; the designer wires labels to the same handler as the control they caption.
        /// </summary>
        private void cbbLanguage_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_13700);
        }

        private void txtFont_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_13701);
        }

        private void chkMapDisplayName_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_13702);
        }

        private void chkAutoUpdate_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_13703);
        }

        private void txtInitMonitorLstCount_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_13704);
        }

        private void cbbFailLstColor_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_13705);
        }

        private void cbbNoAuthLstColor_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_13706);
        }

        private void cbbRemoteCtrl_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_13707);
        }

        private void txtMonitorLstMaxCnt_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_13708);
        }

        private void txtSearchLstMaxCnt_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_13709);
        }

        private void chkClientMonitor_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_13710);
        }

        private void chkTerminalMonitor_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_13711);
        }

        private void chkMemSyncMonitor_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_13712);
        }

        private void txtMainLogoPath_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_13713);
        }

        private void cbbEncoding_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_13714);
        }

        private void chkMenuCollapsed_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.LTN_PRESENTATION_13831);
        }

        /// <summary>
        /// Wired to the three group boxes, so moving onto empty group area clears the hint.
        /// </summary>
        private void ucSetLocalGeneral_MouseEnter(object sender, EventArgs e)
        {
            lblMessage.Text = "";
        }

        #endregion
    }
}
