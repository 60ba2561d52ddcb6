/*
 * Binds a FingerPrintConfig to the fingerprint settings panel and reports whether the edited
 * values differ from the stored server settings. The constructor fills the count and quality
 * lists, and the Config setter copies the config's fields into the controls. After that, each
 * change handler writes one control back into m_config and calls UpdateConfigValue, which raises
 * onUpdate with true or false. Config must be assigned before the user edits anything, because
 * every handler reads m_config. The MouseEnter handlers put a help text for the hovered control
 * into the bottom message label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using dravalix.controls;
using dravalix.common;
using dravalix.datamodel;

namespace dravalix.presentation.view.setting
{
    public partial class ucSetFPOption : UserControl, IBasicStyle
    {
        public ucSetFPOption()
        {
            InitializeComponent();

            // Entries are "1 EA" through "10 EA", so a list index is always the count minus one,
            // which the Config setter and both count handlers rely on.
            for (int i = 1; i <= 10; i++)
            {
                cbbFPRegCount.Items.Add(string.Format("{0} EA", i));
                cbbDownFPMaxCount.Items.Add(string.Format("{0} EA", i));
            }

            // Holds 101 entries, "0" to "100", so each index equals the number it shows.
            for (int i = 0; i <= 100; i++)
            {
                cbbCaptureQulity.Items.Add(i.ToString());
            }
        }

        /// <summary>
        /// Replaces the designer's placeholder captions with text from MultiLanguage for the
        /// current language.
        /// </summary>
        public void InitControlText()
        {
            this.btnSetFPRank.Text = MultiLanguage.GetText(MultiLanUnique.TID_Set_FPRegOrder);
            this.chkRegSameFP.Text = MultiLanguage.GetText(MultiLanUnique.TID_Set_AllowSameFPReg);
            this.lblFPRegCount.Text = MultiLanguage.GetText(MultiLanUnique.TID_Sys_FPRegCount);
            this.lblTemplateFormat.Text = MultiLanguage.GetText(MultiLanUnique.TID_Set_FPTemplateType);
            this.chkSaveAuthorizedFPImg.Text = MultiLanguage.GetText(MultiLanUnique.TID_Set_AutorizedSaveFPImg);
            this.chkSaveUnAuthorizedFPImg.Text = MultiLanguage.GetText(MultiLanUnique.TID_Set_UnAutorizedSaveFPImg);
            this.lblFPImgSavePath.Text = MultiLanguage.GetText(MultiLanUnique.TID_FPImgSavePath);
            this.chkFillMaxRegFP.Text = MultiLanguage.GetText(MultiLanUnique.TID_Set_FPMaxRegCount);
            this.lblDownFPMaxCount.Text = MultiLanguage.GetText(MultiLanUnique.TID_Set_FPDownMaxRegCount);
            this.chkFindUserFromFP.Text = MultiLanguage.GetText(MultiLanUnique.TID_Set_FPFind);
            this.lblLFDLevel.Text = MultiLanguage.GetText(MultiLanUnique.TID_Set_LFDLevel);
        }

        /// <summary>
        /// Raised with true when the edited values differ from
        /// SystemConfig.ServerConfig.FingerPrint and with false when every compared field matches,
        /// for example after the user puts a value back.
        /// </summary>
        public event UpdateDelegate onUpdate;
        public delegate void UpdateDelegate(bool isNewValue);

        /// <summary>
        /// The panel changes this object's fields in place and never copies it.
        /// </summary>
        private FingerPrintConfig m_config;
        public FingerPrintConfig Config
        {
            set
            {
                // Assigned first because setting the controls below can raise their change
                // handlers, and those handlers read and write m_config.
                m_config = value;
                // If setting chkRegSameFP.Checked raises its handler, that handler overwrites
                // FindUserByFP and InitFastSearch. These two values are saved here and restored
                // right after.
                var storedFindUserByFP = m_config.FindUserByFP;
                var storedInitFastSearch = m_config.InitFastSearch;
                chkRegSameFP.Checked = (m_config.regSameFp == 0) ? false : true;
                m_config.FindUserByFP = storedFindUserByFP;
                m_config.InitFastSearch = storedInitFastSearch;
                chkFillMaxRegFP.Checked = (m_config.fillFingerEmploye == 0) ? false : true;
                chkFindUserFromFP.Checked = (m_config.FindUserByFP == 0) ? false : true;
                // The index maps straight to the three designer items: 0 is UNION, 1 is ISO
                // Standard and 2 is ISO Extended.
                cbbTemplateFormat.SelectedIndex = m_config.TemplateFormat;
                // Stored counts run from 1 to 10 and indexes from 0 to 9. For example, regFpNum 3
                // selects index 2, which shows "3 EA".
                cbbFPRegCount.SelectedIndex = m_config.regFpNum - 1;
                cbbDownFPMaxCount.SelectedIndex = m_config.downFpNum - 1;
                chkSaveUnAuthorizedFPImg.Checked = (m_config.IsUnAuthorizedFingerSave == 0) ? false : true;
                chkSaveAuthorizedFPImg.Checked = (m_config.IsAuthorizedFingerSave == 0) ? false : true;
                txtFPSavePath.Text = m_config.FingerPath;
                // The index maps straight to the five levels from None (0) to Highest (4).
                cbbLFDLevel.SelectedIndex = m_config.LiveDetectLevel;
            }
            get
            {
                return m_config;
            }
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

        private void btnSetFPRank_Click(object sender, EventArgs e)
        {
            // A blank order, or one that is not exactly 10 characters, is replaced with the
            // default before it is given to the dialog.
            if (string.IsNullOrEmpty(m_config.fingerOrder.Trim()) || m_config.fingerOrder.Length != 10)
            {
                m_config.fingerOrder = "0516273849";
            }

            // Captured after the reset above, so a reset to the default alone does not count as a
            // change.
            string strOldValue = m_config.fingerOrder;

            SetFingerOrderFm fratetrank = new SetFingerOrderFm(m_config.fingerOrder);
            if (fratetrank.ShowDialog() == DialogResult.OK)
            {
                m_config.fingerOrder = fratetrank.FingerOrder;
            }

            // Makes sure that an order of the wrong length from the dialog never stays in the
            // config.
            if (m_config.fingerOrder.Length != 10)
            {
                m_config.fingerOrder = "0516273849";
            }

            // The update is reported only when the order really changed. Cancelling the dialog, or
            // confirming the same order, raises nothing.
            if (strOldValue != m_config.fingerOrder)
            {
                this.UpdateConfigValue();
            }
        }

        /// <summary>
        /// The two options exclude each other. Allowing similar fingerprints disables and clears
        /// search by fingerprint and turns InitFastSearch off. Disallowing them enables and checks
        /// the search and turns InitFastSearch on.
        /// </summary>
        private void chkRegSameFP_CheckedChanged(object sender, EventArgs e)
        {
            m_config.regSameFp = chkRegSameFP.Checked ? 1 : 0;

            //체크되어 있는 경우
            if (chkRegSameFP.Checked)
            {
                chkFindUserFromFP.Enabled = false;
                chkFindUserFromFP.Checked = false;
                m_config.InitFastSearch = false;
                // Set explicitly from the checkbox so the config is correct even if setting
                // Checked above raised no event.
                m_config.FindUserByFP = chkFindUserFromFP.Checked ? 1 : 0;
            }
            else
            {
                chkFindUserFromFP.Enabled = true;
                chkFindUserFromFP.Checked = true;
                m_config.InitFastSearch = true;
                m_config.FindUserByFP = chkFindUserFromFP.Checked ? 1 : 0;
            }

            this.UpdateConfigValue();
        }

        private void chkFillMaxRegFP_CheckedChanged(object sender, EventArgs e)
        {
            m_config.fillFingerEmploye = chkFillMaxRegFP.Checked ? 1 : 0;
            this.UpdateConfigValue();
        }

        private void cbbTemplateFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_config.TemplateFormat = cbbTemplateFormat.SelectedIndex;
            this.UpdateConfigValue();
        }

        private void cbbFPRegCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reverse of the mapping in the setter: index 4 stores regFpNum 5.
            m_config.regFpNum = cbbFPRegCount.SelectedIndex + 1;
            this.UpdateConfigValue();
        }

        private void cbbDownFPMaxCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_config.downFpNum = cbbDownFPMaxCount.SelectedIndex + 1;
            this.UpdateConfigValue();
        }

        private void chkFindUserFromFP_CheckedChanged(object sender, EventArgs e)
        {
            m_config.FindUserByFP = chkFindUserFromFP.Checked ? 1 : 0;
            this.UpdateConfigValue();
        }

        private void chkSaveUnAuthorizedFPImg_CheckedChanged(object sender, EventArgs e)
        {
            m_config.IsUnAuthorizedFingerSave = chkSaveUnAuthorizedFPImg.Checked ? 1 : 0;
            this.UpdateConfigValue();
        }

        private void chkSaveAuthorizedFPImg_CheckedChanged(object sender, EventArgs e)
        {
            m_config.IsAuthorizedFingerSave = chkSaveAuthorizedFPImg.Checked ? 1 : 0;
            this.UpdateConfigValue();
        }

        private void btnSetFPSavePath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            // Opens the folder browser at the current path. Cancelling leaves both the text box
            // and the config unchanged.
            dlg.SelectedPath = m_config.FingerPath;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtFPSavePath.Text = dlg.SelectedPath;
                m_config.FingerPath = dlg.SelectedPath;
                this.UpdateConfigValue();
            }
        }

        private void cbbLFDLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_config.LiveDetectLevel = cbbLFDLevel.SelectedIndex;
            this.UpdateConfigValue();
        }

        /// <summary>
        /// Compares eleven fields of m_config with the stored server values. InitFastSearch is not
        /// among them, so a change to it alone reports false.
        /// </summary>
        private void UpdateConfigValue()
        {
            if (SystemConfig.ServerConfig.FingerPrint.regSameFp != m_config.regSameFp ||
                SystemConfig.ServerConfig.FingerPrint.fillFingerEmploye != m_config.fillFingerEmploye ||
                SystemConfig.ServerConfig.FingerPrint.TemplateFormat != m_config.TemplateFormat ||
                SystemConfig.ServerConfig.FingerPrint.regFpNum != m_config.regFpNum ||
                SystemConfig.ServerConfig.FingerPrint.downFpNum != m_config.downFpNum ||
                SystemConfig.ServerConfig.FingerPrint.IsAuthorizedFingerSave != m_config.IsAuthorizedFingerSave ||
                SystemConfig.ServerConfig.FingerPrint.IsUnAuthorizedFingerSave != m_config.IsUnAuthorizedFingerSave ||
                SystemConfig.ServerConfig.FingerPrint.FingerPath != m_config.FingerPath ||
                SystemConfig.ServerConfig.FingerPrint.FindUserByFP != m_config.FindUserByFP ||
                SystemConfig.ServerConfig.FingerPrint.fingerOrder != m_config.fingerOrder ||
                SystemConfig.ServerConfig.FingerPrint.LiveDetectLevel != m_config.LiveDetectLevel)
            {
                // True means at least one compared field differs. The subscriber decides what to
                // do with it.
                if (onUpdate != null) onUpdate(true);
            }
            else
            {
                if (onUpdate != null) onUpdate(false);
            }
        }

        #region 인터넷 도움말
        /// <summary>
        /// Each handler in this region shows the help text for its control. Several labels share
        /// their combo box's handler, so hovering over the caption shows the same tip.
        /// </summary>
        private void btnSetFPRank_MouseEnter(object sender, EventArgs e)
        {
            this.lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.TID_GlobalConfig_FPRegOrder_Tip);
        }

        private void chkRegSameFP_MouseEnter(object sender, EventArgs e)
        {
            this.lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.TID_GlobalConfig_SameFPReg_Tip);
        }

        private void chkFillMaxRegFP_MouseEnter(object sender, EventArgs e)
        {
            this.lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.TID_GlobalConfig_FPMaxRegCount_Tip);
        }

        private void cbbTemplateFormat_MouseEnter(object sender, EventArgs e)
        {
            this.lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.TID_GlobalConfig_FPTemplateType_Tip);
        }

        private void cbbFPRegCount_MouseEnter(object sender, EventArgs e)
        {
            this.lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.TID_GlobalConfig_FPRegisterCount_Tip);
        }

        private void cbbDownFPMaxCount_MouseEnter(object sender, EventArgs e)
        {
            this.lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.TID_GlobalConfig_FPDonwMaxCount_Tip);
        }

        private void chkSaveUnAuthorizedFPImg_MouseEnter(object sender, EventArgs e)
        {
            this.lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.TID_GlobalConfig_UnAutorizedSaveFPImg_Tip);
        }

        private void chkSaveAuthorizedFPImg_MouseEnter(object sender, EventArgs e)
        {
            this.lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.TID_GlobalConfig_AutorizedSaveFPImg_Tip);
        }

        private void txtFPSavePath_MouseEnter(object sender, EventArgs e)
        {
            this.lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.TID_FPImgSavePath_GlobalConfig_Tip);
        }

        private void cbbCaptureQulity_MouseEnter(object sender, EventArgs e)
        {
        }

        private void txtDeviceID_MouseEnter(object sender, EventArgs e)
        {
        }

        private void chkFindUserFromFP_MouseEnter(object sender, EventArgs e)
        {
            this.lblMessage.Text = MultiLanguage.GetText(MultiLanUnique.TID_GlobalConfig_FPFind_Tip);
        }

        /// <summary>
        /// Moving the pointer onto the empty panel area clears the help text.
        /// </summary>
        private void ucSetFPOption_MouseEnter(object sender, EventArgs e)
        {
            this.lblMessage.Text = "";
        }
        #endregion
    }
}
