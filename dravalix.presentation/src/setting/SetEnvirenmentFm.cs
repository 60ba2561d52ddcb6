/*
 * A settings dialog that splits local client settings and server-wide settings into twelve editor
 * pages. The pages sit stacked in one panel, and a tree menu picks which page is visible. Load
 * reads the server, password, required-field, mail and time-attendance settings from the database.
 * InitCofig then copies the live SystemConfig values into fresh working objects and hands each
 * page its own part. Eleven pages report edits through onUpdate callbacks that set flags in an
 * UpdateSatus object, and any set flag enables Apply. Apply writes back only the flagged sections
 * to SystemConfig, the database, the registry and an XML file, broadcasts changes to other
 * clients, rebuilds the working copies and raises onChangeEnvirenments; Init swaps in defaults
 * without saving anything.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using dravalix.datamodel;
using dravalix.common;
using dravalix.common.crypto;
using dravalix.common.converter;
using dravalix.socket;
using dravalix.socket.client;
using System.Threading;

namespace dravalix.presentation.view.setting
{
    public partial class SetEnvirenmentFm : BasicStyle3Fm
    {
        /// <summary>
        /// Logger for the database category. ChangeCryptoInfo uses it to record each user row whose
        /// update is not acknowledged.
        /// </summary>
        private LogManager udb_log = new LogManager(LogType.Database);

        #region 근태업무 [설정 - 서버 환경 관리]

        #region Push Data

        /// <summary>
        /// Working copy of the client-side sections (General, AutoUpdate, Connection, PicturePopup,
        /// AlarmPopup, Other). InitCofig and btnInit_Click rebuild it, and pages keep references to
        /// its sub-objects, so an edit on a page changes these objects directly.
        /// </summary>
        private RManager m_RConfig;
        /// <summary>
        /// Working copy of the server sections Gerneral, FingerPrint, Emergency and TNA, built the
        /// same way as m_RConfig and given to the server, fingerprint, terminal-control and
        /// time-attendance pages.
        /// </summary>
        private ServerConfig m_svrConfig;
        /// <summary>
        /// Working copy of the password policy that is given to the password page; Apply reads the
        /// page's Config rather than this field.
        /// </summary>
        private PasswordConfig m_pwdConfig;
        /// <summary>
        /// Unlike the other sections, Load assigns this straight from the database and it is not
        /// rebuilt field by field. Apply replaces it with the mail page's Config before saving.
        /// </summary>
        private MailConfig m_mailConfig;
        /// <summary>
        /// Holds one dirty flag per page. It stays null until InitCofig runs during Load, so the
        /// page callbacks and the OK/Apply handlers rely on Load having finished. Each InitCofig
        /// call replaces it with a new instance, which clears every flag after each Apply.
        /// </summary>
        private UpdateSatus m_updateStatus;

        #endregion

        #region Common Data

        /// <summary>
        /// Maps each SelectControlEnum value to its page control. SelectPanel walks it to show
        /// exactly one page and hide the rest.
        /// </summary>
        private Hashtable panelTable = new Hashtable();
        private Image plusImg = Properties.Resources.treeview_minus;
        private Image minusImg = Properties.Resources.treeview_dot1;
        private Image nodeImg = Properties.Resources.NoneDot;
        /// <summary>
        /// Used to draw a node's Tag text in trvSelectMenu_DrawNode and to measure that text in
        /// NodeBounds. Both use the same font, so the measured width matches the drawn text.
        /// </summary>
        private Font tagFont = new Font("Helvetica", 8, FontStyle.Bold);

        #endregion

        #region Private Data

        /// <summary>
        /// Arguments in order: language changed, font changed, terminal-ID length changed, user-ID
        /// length changed, and fingerprint section applied. The last one is true whenever the
        /// fingerprint flag was set, even if no value actually differed.
        /// </summary>
        public delegate void ChangeEnvirenmentsHandler(bool cLan, bool cFont, bool cTidLen, bool cUidLen, bool cFP);
        /// <summary>
        /// Raised once at the end of each Apply, after every flagged section has been stored, and
        /// only when there is at least one subscriber.
        /// </summary>
        public event ChangeEnvirenmentsHandler onChangeEnvirenments;

        /// <summary>
        /// Each page is created once in the constructor and lives as long as the dialog.
        /// FormClosing unsubscribes the page and calls its Destroy.
        /// </summary>
        private ucSetLocalGeneral m_localGeneral;
        private ucSetConnection m_connection;
        private ucSetPicturePopup m_picturePopup;
        private ucSetAlarmPopup m_alarmOption;
        private ucServerGeneral m_serverGerneral;
        private ucSetFPOption m_fingerprint;
        private ucSetTerminalControl m_terminalControl;
        private ucSetNecessityField m_necessifyField;
        private ucSetPasswordOption m_password;
        private ucSetMail m_mail;
        private ucSetTNAOption m_tnaOption;
        private ucOtherOption m_otherOption;

        /// <summary>
        /// Apply sets this to true. btnOk_Click reads it to return DialogResult.OK when anything
        /// was applied during this session and Cancel otherwise.
        /// </summary>
        private bool isNewSetting = false;
        private int m_origEncryptedUserinfo;
        #endregion

        /// <summary>
        /// Keys for panelTable. EmergencyControl selects the terminal-control page and
        /// NecessityFeld selects the required-field page; each value maps to the page added under
        /// it in the constructor.
        /// </summary>
        public enum SelectControlEnum
        {
            LocalGeneral,
            Connection,
            AlarmPopup,
            PicturePopup,
            ServerGeneral,
            FPOption,
            EmergencyControl,
            NecessityFeld,
            Password,
            Mail,
            TNAOption,
            OtherOption
        }

        /// <summary>
        /// One flag per page. Each onUpdate handler stores the boolean its page passes, so a page
        /// can clear its own flag as well as set it. UpdateControlEnable, btnOk_Click and
        /// btnApply_Click read these flags.
        /// </summary>
        public class UpdateSatus
        {
            public bool localGeneral { get; set; }
            public bool connection { get; set; }
            public bool alarmPopup { get; set; }
            public bool picturePopup { get; set; }
            public bool serverGeneral { get; set; }
            public bool fingerprint { get; set; }
            public bool necessifyField { get; set; }
            public bool mail { get; set; }
            public bool password { get; set; }
            public bool emergencyControl { get; set; }
            public bool tnaOption { get; set; }
            public bool otherOption { get; set; }
        }

        #endregion

        /// <summary>
        /// Builds all pages, wires their callbacks, stacks them in pnlControl and registers them in
        /// panelTable. Settings are not loaded here; Load does that and fills the pages.
        /// </summary>
        public SetEnvirenmentFm()
        {
            // The wait dialog opened here stays open across InitializeComponent and page creation,
            // and is closed at the end of SetEnvirenmentFm_Load once the configuration has been
            // loaded.
            WaitDialog.Show(false);
            WaitDialog.Message(Global.strProcessing);
            InitializeComponent();
            WaitDialog.Message("Init control..");
            // From here on, each page except the required-field page gets its onUpdate wired to a
            // handler that records that page's dirty flag and refreshes the Apply button.
            m_localGeneral = new ucSetLocalGeneral();
            m_localGeneral.onUpdate += new ucSetLocalGeneral.UpdateDelegate(m_localGeneral_onUpdate);

            m_connection = new ucSetConnection();
            m_connection.onUpdate += new ucSetConnection.UpdateDelegate(m_connection_onUpdate);

            m_alarmOption = new ucSetAlarmPopup();
            m_alarmOption.onUpdate += new ucSetAlarmPopup.UpdateDelegate(m_alarmOption_onUpdate);

            m_picturePopup = new ucSetPicturePopup();
            m_picturePopup.onUpdate += new ucSetPicturePopup.UpdateDelegate(m_picturePopup_onUpdate);

            m_serverGerneral = new ucServerGeneral();
            m_serverGerneral.onUpdate += new ucServerGeneral.UpdateDelegate(m_serverGerneral_onUpdate);

            m_fingerprint = new ucSetFPOption();
            m_fingerprint.onUpdate += new ucSetFPOption.UpdateDelegate(m_fingerprint_onUpdate);

            m_terminalControl = new ucSetTerminalControl();
            m_terminalControl.onUpdate += new ucSetTerminalControl.UpdateDelegate(m_terminalControl_onUpdate);

            // This page gets no onUpdate subscription, so nothing in this form ever sets its flag
            // in UpdateSatus.
            m_necessifyField = new ucSetNecessityField();

            m_mail = new ucSetMail();
            m_mail.onUpdate += new ucSetMail.UpdateDelegate(m_mail_onUpdate);

            m_password = new ucSetPasswordOption();
            m_password.onUpdate += new ucSetPasswordOption.UpdateDelegate(m_password_onUpdate);

            m_tnaOption = new ucSetTNAOption();
            m_tnaOption.onUpdate += new ucSetTNAOption.UpdateDelegate(m_tnaOption_onUpdate);

            m_otherOption = new ucOtherOption();
            m_otherOption.onUpdate += new ucOtherOption.UpdateDelegate(m_otherOption_onUpdate);


            // All twelve pages go into pnlControl at once. AddRange keeps the array order, so the
            // first page added is at the front of the z-order.
            pnlControl.Controls.AddRange(
                new Control[] 
                {
                    m_localGeneral, 
                    m_connection, 
                    m_alarmOption, 
                    m_picturePopup, 
                    m_serverGerneral, 
                    m_fingerprint, 
                    m_mail, 
                    m_password,
                    m_terminalControl,
                    m_tnaOption,
                    m_otherOption,
                    m_necessifyField
                });

            // The same twelve pages again, used only by the loop below that sets docking and
            // visibility.
            Control[] controls = 
            {
                    m_localGeneral, 
                    m_connection, 
                    m_alarmOption, 
                    m_picturePopup, 
                    m_serverGerneral, 
                    m_fingerprint, 
                    m_mail, 
                    m_password,
                    m_terminalControl,
                    m_tnaOption,
                    m_otherOption,
                    m_necessifyField

            };

            // Every page fills the panel and starts visible. Until the first tree selection calls
            // SelectPanel, the page at the front of pnlControl's z-order (local general) is the
            // one that shows.
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i].Dock = DockStyle.Fill;
                controls[i].Visible = true;
            }

            // Hashtable.Add throws if a key is added twice, so each enum value can map to only one
            // page. SelectPanel only knows the pages registered here.
            panelTable.Add(SelectControlEnum.LocalGeneral, m_localGeneral);
            panelTable.Add(SelectControlEnum.Connection, m_connection);
            panelTable.Add(SelectControlEnum.AlarmPopup, m_alarmOption);
            panelTable.Add(SelectControlEnum.PicturePopup, m_picturePopup);
            panelTable.Add(SelectControlEnum.ServerGeneral, m_serverGerneral);
            panelTable.Add(SelectControlEnum.FPOption, m_fingerprint);
            panelTable.Add(SelectControlEnum.EmergencyControl, m_terminalControl);
            panelTable.Add(SelectControlEnum.NecessityFeld, m_necessifyField);
            panelTable.Add(SelectControlEnum.Mail, m_mail);
            panelTable.Add(SelectControlEnum.Password, m_password);
            panelTable.Add(SelectControlEnum.TNAOption, m_tnaOption);
            panelTable.Add(SelectControlEnum.OtherOption, m_otherOption);

        }

        /// <summary>
        /// The order matters: the tree is built first, the server-side settings are then fetched
        /// into SystemConfig, and only after that does InitCofig copy them into working objects for
        /// the pages.
        /// </summary>
        private void SetEnvirenmentFm_Load(object sender, EventArgs e)
        {

            WaitDialog.Message("Init tree menu..");
            // InitTree only needs SystemConfig.bDravalixWork and the language texts, so it can run
            // before the database reads.
            InitTree();

            DBFunction dbFunc = new DBFunction();

            // GetServerConfig replaces the whole ServerConfig object. NecessityField and TNA must
            // therefore be attached after this call, or they would land on the discarded instance.
            SystemConfig.ServerConfig = dbFunc.GetServerConfig();
            SystemConfig.PwdConfig = dbFunc.GetPasswordConfig();
            SystemConfig.ServerConfig.NecessityField = dbFunc.GetNecessityField();
            // The mail settings are kept only in this form, not in SystemConfig, so Apply saves
            // them from m_mailConfig directly.
            m_mailConfig = dbFunc.GetMailConfig();
            SystemConfig.ServerConfig.TNA = dbFunc.GetWorkConfig();

            WaitDialog.Message("Init configuration..");
            // InitCofig must run after the fetches above because it copies from
            // SystemConfig.ServerConfig and SystemConfig.PwdConfig. It also creates
            // m_updateStatus, which the page callbacks write to.
            InitCofig();

            m_origEncryptedUserinfo = SystemConfig.ServerConfig.Gerneral.encryptedUserinfo;

            // Closes the wait dialog that the constructor opened.
            WaitDialog.Close();
            // Brings the window to the front once the wait dialog has gone (Activate rather than
            // user32's SetForegroundWindow, which Mono lacks).
            this.Activate();
        }

        /// <summary>
        /// Each page handler in this group follows the same pattern: store the page's reported
        /// state in its own flag, then recompute whether Apply is enabled.
        /// </summary>
        private void m_localGeneral_onUpdate(bool isNewValue)
        {
            m_updateStatus.localGeneral = isNewValue;
            UpdateControlEnable();
        }

        private void m_connection_onUpdate(bool isNewValue)
        {
            m_updateStatus.connection = isNewValue;
            UpdateControlEnable();
        }

        private void m_alarmOption_onUpdate(bool isNewValue)
        {
            m_updateStatus.alarmPopup = isNewValue;
            UpdateControlEnable();
        }

        private void m_picturePopup_onUpdate(bool isNewValue)
        {
            m_updateStatus.picturePopup = isNewValue;
            UpdateControlEnable();
        }

        /// <summary>
        /// The config argument is ignored. Apply reads m_serverGerneral.Config directly when it
        /// saves.
        /// </summary>
        private void m_serverGerneral_onUpdate(bool isNewValue, ServerGeneralConfig config)
        {
            m_updateStatus.serverGeneral = isNewValue;
            UpdateControlEnable();
        }

        private void m_fingerprint_onUpdate(bool isNewValue)
        {
            m_updateStatus.fingerprint = isNewValue;
            UpdateControlEnable();
        }

        private void m_terminalControl_onUpdate(bool isNewValue)
        {
            m_updateStatus.emergencyControl = isNewValue;
            UpdateControlEnable();
        }

        private void m_password_onUpdate(bool isNewValue)
        {
            m_updateStatus.password = isNewValue;
            UpdateControlEnable();
        }

        private void m_mail_onUpdate(bool isNewValue)
        {
            m_updateStatus.mail = isNewValue;
            UpdateControlEnable();
        }

        private void m_tnaOption_onUpdate(bool isNewValue)
        {
            m_updateStatus.tnaOption = isNewValue;
            UpdateControlEnable();
        }

        private void m_otherOption_onUpdate(bool isNewValue)
        {
            m_updateStatus.otherOption = isNewValue;
            UpdateControlEnable();
        }

        /// <summary>
        /// Apply is enabled while at least one flag is set. For example, if the local page reports
        /// true and later false while no other flag is set, the button turns off again. This check
        /// includes necessifyField, which no handler in this form sets.
        /// </summary>
        private void UpdateControlEnable()
        {
            if (m_updateStatus.localGeneral || m_updateStatus.alarmPopup ||
               m_updateStatus.picturePopup || m_updateStatus.connection ||
               m_updateStatus.serverGeneral || m_updateStatus.fingerprint ||
               m_updateStatus.emergencyControl || m_updateStatus.necessifyField ||
               m_updateStatus.mail || m_updateStatus.password ||
               m_updateStatus.tnaOption || m_updateStatus.otherOption
                )
            {
                btnApply.Enabled = true;
                return;
            }
            btnApply.Enabled = false;
        }

        /// <summary>
        /// Re-reads every caption for the current language: the window title, the header message,
        /// the four buttons, then each page's own texts. Apply calls it after a local-general
        /// change.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();

            this.Text = MultiLanguage.GetText(MultiLanUnique.InitEnvirenment);

            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.InitEnvirenment2);

            btnInit.Text = MultiLanguage.GetText(MultiLanUnique.btnInit);
            btnOk.Text = MultiLanguage.GetText(MultiLanUnique.btnOk);
            btnCancel.Text = MultiLanguage.GetText(MultiLanUnique.btnCancel);
            btnApply.Text = MultiLanguage.GetText(MultiLanUnique.btnApply);

            m_localGeneral.InitControlText();
            m_connection.InitControlText();
            m_picturePopup.InitControlText();
            m_alarmOption.InitControlText();
            m_serverGerneral.InitControlText();
            m_fingerprint.InitControlText();
            m_terminalControl.InitControlText();
            m_necessifyField.InitControlText();
            m_password.InitControlText();
            m_mail.InitControlText();
            m_tnaOption.InitControlText();
            m_otherOption.InitControlText();

        }

        /// <summary>
        /// Pushes the base form font to the tree, the buttons and every page. Because this.Font is
        /// set to base.Font first, the local page and the other pages receive the same font.
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();

            this.Font = base.Font;
            this.trvSelectMenu.Font = base.Font;

            m_localGeneral.InitFont(base.Font);
            m_connection.InitFont(this.Font);
            m_picturePopup.InitFont(this.Font);
            m_alarmOption.InitFont(this.Font);
            m_serverGerneral.InitFont(this.Font);
            m_fingerprint.InitFont(this.Font);
            m_necessifyField.InitFont(this.Font);
            m_password.InitFont(this.Font);
            m_terminalControl.InitFont(this.Font);
            m_mail.InitFont(this.Font);
            m_tnaOption.InitFont(this.Font);
            m_otherOption.InitFont(this.Font);
            btnInit.Font = this.Font;
            btnOk.Font = this.Font;
            btnApply.Font = this.Font;
            btnCancel.Font = this.Font;

        }

        /// <summary>
        /// The keys are copied into an ArrayList before the loop. Every registered page is visited:
        /// the matching one is shown and all others are hidden. If panelName has no entry, every
        /// page ends up hidden.
        /// </summary>
        private void SelectPanel(SelectControlEnum panelName)
        {
            ICollection collection = this.panelTable.Keys;
            ArrayList arr = new ArrayList(collection);
            foreach (Object obj in arr)
            {
                SelectControlEnum control = (SelectControlEnum)obj;
                // Every value in panelTable is a page control added in the constructor, so this
                // cast always yields a control.
                Control ctrl = this.panelTable[control] as Control;

                if (control.Equals(panelName))
                {
                    ctrl.Visible = true;
                }
                else
                {
                    ctrl.Visible = false;
                }
            }

        }

        /// <summary>
        /// The node layout here is what AfterSelect's index switches rely on. Root 0 is local with
        /// 4 children, root 1 is server with 5 children, and root 2 is the password page. Root 3 is
        /// T&amp;A when bDravalixWork is set and the other-options page otherwise; root 4 (other
        /// options) exists only when bDravalixWork is set. Adding or reordering nodes requires the same
        /// change in AfterSelect.
        /// </summary>
        private void InitTree()
        {
            // Clearing first lets Apply call this again after a language or font change and
            // rebuild the labels instead of appending a second set of nodes.
            trvSelectMenu.Nodes.Clear();
            // Every label gets these trailing spaces. AfterSelect never reads node text; it
            // dispatches only on Level and Index.
            string separation = "     ";
            trvSelectMenu.Nodes.Add(MultiLanguage.GetText(MultiLanUnique.SetEnvirenment) + separation);
            trvSelectMenu.Nodes[0].Nodes.Add(MultiLanguage.GetText(MultiLanUnique.General) + separation);
            trvSelectMenu.Nodes[0].Nodes.Add(MultiLanguage.GetText(MultiLanUnique.ConnectionSetting) + separation);
            trvSelectMenu.Nodes[0].Nodes.Add(MultiLanguage.GetText(MultiLanUnique.AlarmPopup) + separation);
            trvSelectMenu.Nodes[0].Nodes.Add(MultiLanguage.GetText(MultiLanUnique.PicturePopup) + separation);

            // Every node uses image index 1, while SelectedImageIndex is set to 0 at the end of
            // this method, so the selected node draws a different image.
            trvSelectMenu.Nodes[0].ImageIndex = 1;
            trvSelectMenu.Nodes[0].Nodes[0].ImageIndex = 1;
            trvSelectMenu.Nodes[0].Nodes[1].ImageIndex = 1;
            trvSelectMenu.Nodes[0].Nodes[2].ImageIndex = 1;
            trvSelectMenu.Nodes[0].Nodes[3].ImageIndex = 1;


            trvSelectMenu.Nodes.Add(MultiLanguage.GetText(MultiLanUnique.ServerSetting) + separation);
            trvSelectMenu.Nodes[1].Nodes.Add(MultiLanguage.GetText(MultiLanUnique.General) + separation);
            trvSelectMenu.Nodes[1].Nodes.Add(MultiLanguage.GetText(MultiLanUnique.FingerprintSession) + separation);
            trvSelectMenu.Nodes[1].Nodes.Add(MultiLanguage.GetText(MultiLanUnique.EmergencyControl) + separation);
            trvSelectMenu.Nodes[1].Nodes.Add(MultiLanguage.GetText(MultiLanUnique.EssentialInfomationSetting) + separation);
            trvSelectMenu.Nodes[1].Nodes.Add(MultiLanguage.GetText(MultiLanUnique.MailSetting) + separation);
            trvSelectMenu.Nodes[1].ImageIndex = 1;
            trvSelectMenu.Nodes[1].Nodes[0].ImageIndex = 1;
            trvSelectMenu.Nodes[1].Nodes[1].ImageIndex = 1;
            trvSelectMenu.Nodes[1].Nodes[2].ImageIndex = 1;
            trvSelectMenu.Nodes[1].Nodes[3].ImageIndex = 1;
            trvSelectMenu.Nodes[1].Nodes[4].ImageIndex = 1;

            trvSelectMenu.Nodes.Add(MultiLanguage.GetText(MultiLanUnique.PasswordPolicy) + separation);
            trvSelectMenu.Nodes[2].ImageIndex = 1;
            // This flag decides whether the time-attendance root is inserted before the
            // other-options root, which shifts other-options from index 3 to index 4.
            if (SystemConfig.bDravalixWork)
            {
                trvSelectMenu.Nodes.Add(MultiLanguage.GetText(MultiLanUnique.TNAoption) + separation);
                trvSelectMenu.Nodes[3].ImageIndex = 1;

                trvSelectMenu.Nodes.Add(MultiLanguage.GetText(MultiLanUnique.etcOption) + separation);
                trvSelectMenu.Nodes[4].ImageIndex = 1;
            }
            else
            {
                trvSelectMenu.Nodes.Add(MultiLanguage.GetText(MultiLanUnique.etcOption) + separation);
                trvSelectMenu.Nodes[3].ImageIndex = 1;
            }

            trvSelectMenu.SelectedImageIndex = 0;
            // The designer turns ShowPlusMinus off, so the tree stays fully expanded and users
            // select pages without collapsing branches.
            trvSelectMenu.ExpandAll();
        }
        private void SetEnvirenmentFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Under Mono the wait dialog shown in the constructor disables the owner and, closed
            // while this dialog is modal, never enables it again.
            if (Owner != null)
                Owner.Enabled = true;
            // The eleven handlers wired in the constructor are removed so that pages cannot call
            // back into this form after it closes. The required-field page never had one.
            m_localGeneral.onUpdate -= m_localGeneral_onUpdate;
            m_connection.onUpdate -= m_connection_onUpdate;
            m_alarmOption.onUpdate -= m_alarmOption_onUpdate;
            m_picturePopup.onUpdate -= m_picturePopup_onUpdate;
            m_serverGerneral.onUpdate -= m_serverGerneral_onUpdate;
            m_fingerprint.onUpdate -= m_fingerprint_onUpdate;
            m_terminalControl.onUpdate -= m_terminalControl_onUpdate;
            m_mail.onUpdate -= m_mail_onUpdate;
            m_password.onUpdate -= m_password_onUpdate;
            m_tnaOption.onUpdate -= m_tnaOption_onUpdate;
            m_otherOption.onUpdate -= m_otherOption_onUpdate;



            // Destroy is called on all twelve pages, including the required-field page that has no
            // subscription.
            m_localGeneral.Destroy();
            m_connection.Destroy();
            m_picturePopup.Destroy();
            m_alarmOption.Destroy();
            m_serverGerneral.Destroy();
            m_fingerprint.Destroy();
            m_necessifyField.Destroy();
            m_password.Destroy();
            m_terminalControl.Destroy();
            m_mail.Destroy();
            m_tnaOption.Destroy();
            m_otherOption.Destroy();
        }

        #region[TreeNode Event]
        /// <summary>
        /// Resets node fonts, bolds the selected node, then picks a page from the node's Level and
        /// Index. Every page switch is gated by a permission flag in SystemConfig.LogonInfo.auth.
        /// When the flag is missing, a message box appears and the page that was already visible
        /// stays.
        /// </summary>
        private void trvSelectMenu_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // New regular and bold fonts, derived from the form font, are created on every
            // selection.
            Font normalFont = new Font(Font, FontStyle.Regular);
            Font boldFont = new System.Drawing.Font(Font, FontStyle.Bold);

            // Only two levels exist (roots and their direct children), so this pass returns every
            // node to regular weight before the selected one is bolded.
            foreach (TreeNode tn in trvSelectMenu.Nodes)
            {
                for (int i = 0; i < tn.Nodes.Count; i++)
                {
                    tn.Nodes[i].NodeFont = normalFont;
                }
                tn.NodeFont = normalFont;
            }

            ((TreeView)sender).SelectedNode.NodeFont = boldFont;
            // A root selection shows a representative page: the local root shows local general,
            // the server root shows server general, and the rest show their own page.
            if (((TreeView)sender).SelectedNode.Level == 0)
            {
                int _selectIndex = ((TreeView)sender).SelectedNode.Index;
                switch (_selectIndex)
                {
                    case 0:
                        this.Text = MultiLanguage.GetText(MultiLanUnique.SetEnvirenment);
                        // The title is set before the permission check, so it changes even when
                        // access is refused.
                        if (SystemConfig.LogonInfo.auth.Set_local)
                        {
                            SelectPanel(SelectControlEnum.LocalGeneral);
                            // Only this root path re-enables these three group boxes on the local
                            // general page; choosing the local general child node does not touch
                            // them.
                            m_localGeneral.grbGeneral.Enabled = true;
                            m_localGeneral.grbLimit.Enabled = true;
                            m_localGeneral.grbMonitor.Enabled = true;
                        }
                        else
                        {
                            MessageBoxEx.Show((MultiLanguage.GetText(MultiLanUnique.NoPrivilegeSetting)), MultiLanguage.GetText(MultiLanUnique.SetLocal));
                        }
                        break;

                    case 1:
                        this.Text = MultiLanguage.GetText(MultiLanUnique.ServerSetting);
                        if (SystemConfig.LogonInfo.auth.Set_server)
                        {
                            SelectPanel(SelectControlEnum.ServerGeneral);
                        }
                        else
                        {
                            MessageBoxEx.Show((MultiLanguage.GetText(MultiLanUnique.NoPrivilegeSetting)), MultiLanguage.GetText(MultiLanUnique.ServerGerneral));
                        }

                        break;

                    case 2:
                        this.Text = MultiLanguage.GetText(MultiLanUnique.IDPasswordChangeCondition);
                        if (SystemConfig.LogonInfo.auth.Set_pwd)
                        {
                            SelectPanel(SelectControlEnum.Password);
                        }
                        else
                        {
                            MessageBoxEx.Show((MultiLanguage.GetText(MultiLanUnique.NoPrivilegeSetting)), MultiLanguage.GetText(MultiLanUnique.PasswordOption));
                        }
                        break;

                    // Which page index 3 means depends on bDravalixWork and must agree with InitTree.
                    case 3:
                        if (SystemConfig.bDravalixWork)
                        {
                            this.Text = MultiLanguage.GetText(MultiLanUnique.TNAoption);
                            if (SystemConfig.LogonInfo.auth.Set_work)
                            {
                                SelectPanel(SelectControlEnum.TNAOption);
                            }
                            else
                            {
                                MessageBoxEx.Show((MultiLanguage.GetText(MultiLanUnique.NoPrivilegeSetting)), MultiLanguage.GetText(MultiLanUnique.WorkConfig));
                            }
                        }
                        else
                        {
                            this.Text = MultiLanguage.GetText(MultiLanUnique.etcOption);
                            if (SystemConfig.LogonInfo.auth.Set_etc)
                            {
                                SelectPanel(SelectControlEnum.OtherOption);
                            }
                            else
                            {
                                MessageBoxEx.Show((MultiLanguage.GetText(MultiLanUnique.NoPrivilegeSetting)), MultiLanguage.GetText(MultiLanUnique.WorkConfig));
                            }
                        }
                        break;

                    // This node exists only when bDravalixWork is set, so this case is reached only
                    // then.
                    case 4:
                        this.Text = MultiLanguage.GetText(MultiLanUnique.etcOption);
                        if (SystemConfig.LogonInfo.auth.Set_etc)
                        {
                            SelectPanel(SelectControlEnum.OtherOption);
                        }
                        else
                        {
                            MessageBoxEx.Show((MultiLanguage.GetText(MultiLanUnique.NoPrivilegeSetting)), MultiLanguage.GetText(MultiLanUnique.OtherConfig));
                        }
                        break;
                }
            }
            else if (((TreeView)sender).SelectedNode.Level == 1)
            {
                // Children of root 0 all require Set_local. Children of root 1 require Set_server,
                // except the mail node, which requires Set_mail.
                if (((TreeView)sender).SelectedNode.Parent.Index == 0)
                {
                    // The local title applies to all four local children and is set before the
                    // permission check.
                    this.Text = MultiLanguage.GetText(MultiLanUnique.Local);
                    int _seletIndex = ((TreeView)sender).SelectedNode.Index;
                    switch (_seletIndex)
                    {
                        case 0:
                            if (SystemConfig.LogonInfo.auth.Set_local)
                            {
                                SelectPanel(SelectControlEnum.LocalGeneral);
                            }
                            else
                            {
                                MessageBoxEx.Show((MultiLanguage.GetText(MultiLanUnique.NoPrivilegeSetting)), MultiLanguage.GetText(MultiLanUnique.SetLocal));
                            }
                            break;

                        case 1:
                            if (SystemConfig.LogonInfo.auth.Set_local)
                            {
                                // The connection page reloads its data each time it is shown,
                                // which no other page here does.
                                m_connection.InitData();
                                SelectPanel(SelectControlEnum.Connection);
                            }
                            else
                            {
                                MessageBoxEx.Show((MultiLanguage.GetText(MultiLanUnique.NoPrivilegeSetting)), MultiLanguage.GetText(MultiLanUnique.SetLocal));
                            }
                            break;

                        case 2:
                            if (SystemConfig.LogonInfo.auth.Set_local)
                            {
                                SelectPanel(SelectControlEnum.AlarmPopup);
                            }
                            else
                            {
                                MessageBoxEx.Show((MultiLanguage.GetText(MultiLanUnique.NoPrivilegeSetting)), MultiLanguage.GetText(MultiLanUnique.SetLocal));
                            }
                            break;

                        case 3:
                            if (SystemConfig.LogonInfo.auth.Set_local)
                            {
                                SelectPanel(SelectControlEnum.PicturePopup);
                            }
                            else
                            {
                                MessageBoxEx.Show((MultiLanguage.GetText(MultiLanUnique.NoPrivilegeSetting)), MultiLanguage.GetText(MultiLanUnique.SetLocal));
                            }
                            break;
                    }
                }
                else if (((TreeView)sender).SelectedNode.Parent.Index == 1)
                {

                    // Server title for all server children. The mail case replaces it with its own
                    // title.
                    this.Text = MultiLanguage.GetText(MultiLanUnique.SetServer);
                    switch (((TreeView)sender).SelectedNode.Index)
                    {
                        case 0:    //Server General
                            if (SystemConfig.LogonInfo.auth.Set_server)
                            {
                                SelectPanel(SelectControlEnum.ServerGeneral);
                            }
                            else
                            {
                                MessageBoxEx.Show((MultiLanguage.GetText(MultiLanUnique.NoPrivilegeSetting)), MultiLanguage.GetText(MultiLanUnique.ServerGerneral));
                            }

                            break;

                        case 1:     //FP option
                            if (SystemConfig.LogonInfo.auth.Set_server)
                            {
                                SelectPanel(SelectControlEnum.FPOption);
                            }
                            else
                            {
                                MessageBoxEx.Show((MultiLanguage.GetText(MultiLanUnique.NoPrivilegeSetting)), MultiLanguage.GetText(MultiLanUnique.ServerGerneral));
                            }

                            break;

                        case 2:     //Terminal control
                            if (SystemConfig.LogonInfo.auth.Set_server)
                            {
                                SelectPanel(SelectControlEnum.EmergencyControl);
                            }
                            else
                            {
                                MessageBoxEx.Show((MultiLanguage.GetText(MultiLanUnique.NoPrivilegeSetting)), MultiLanguage.GetText(MultiLanUnique.ServerGerneral));
                            }
                            break;

                        case 3:      //Necessity Field
                            if (SystemConfig.LogonInfo.auth.Set_server)
                            {
                                SelectPanel(SelectControlEnum.NecessityFeld);
                            }
                            else
                            {
                                MessageBoxEx.Show((MultiLanguage.GetText(MultiLanUnique.NoPrivilegeSetting)), MultiLanguage.GetText(MultiLanUnique.ServerGerneral));
                            }
                            break;


                        case 4:
                            // Replaces the server title set above, so the mail page shows its own
                            // caption.
                            this.Text = MultiLanguage.GetText(MultiLanUnique.MailSetting);
                            if (SystemConfig.LogonInfo.auth.Set_mail)
                            {
                                SelectPanel(SelectControlEnum.Mail);
                            }
                            else
                            {
                                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.NoPrivilegeSetting), MultiLanguage.GetText(MultiLanUnique.MailOption));
                            }
                            break;

                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds new working objects field by field from SystemConfig, so pages edit these objects
        /// and live settings stay unchanged until Apply assigns them back. It also replaces
        /// m_updateStatus, which clears every dirty flag. Load calls it once, and Apply calls it
        /// again at the end so the pages start from the freshly saved values.
        /// </summary>
        private void InitCofig()
        {
            // A new flag object means nothing counts as changed right after loading or after an
            // Apply.
            m_updateStatus = new UpdateSatus();

            #region [General Config Init]
            m_RConfig = new RManager();

            m_RConfig.General = new GeneralConfig();
            m_RConfig.General.Language = SystemConfig.RemoteConfig.General.Language;
            m_RConfig.General.FontName = SystemConfig.RemoteConfig.General.FontName;
            m_RConfig.General.FontSize = SystemConfig.RemoteConfig.General.FontSize;
            m_RConfig.General.FontColor = SystemConfig.RemoteConfig.General.FontColor;
            m_RConfig.General.FontBold = SystemConfig.RemoteConfig.General.FontBold;
            m_RConfig.General.MapDisplayName = SystemConfig.RemoteConfig.General.MapDisplayName;
            m_RConfig.General.DoorRemoteCtrol = SystemConfig.RemoteConfig.General.DoorRemoteCtrol;
            m_RConfig.General.MonitorLstMaxCnt = SystemConfig.RemoteConfig.General.MonitorLstMaxCnt;
            m_RConfig.General.SearchLstMaxCnt = SystemConfig.RemoteConfig.General.SearchLstMaxCnt;
            m_RConfig.General.TerminalMonitor = SystemConfig.RemoteConfig.General.TerminalMonitor;
            m_RConfig.General.ClientMonitor = SystemConfig.RemoteConfig.General.ClientMonitor;
            m_RConfig.General.SystemSyncMonitor = SystemConfig.RemoteConfig.General.SystemSyncMonitor;
            m_RConfig.General.InitMonitorLstViewCnt = SystemConfig.RemoteConfig.General.InitMonitorLstViewCnt;
            m_RConfig.General.Encoding = SystemConfig.RemoteConfig.General.Encoding;
            m_RConfig.General.AuthFailListColor = SystemConfig.RemoteConfig.General.AuthFailListColor;
            m_RConfig.General.NoAuthUserListColor = SystemConfig.RemoteConfig.General.NoAuthUserListColor;
            m_RConfig.General.AutoUpdate = SystemConfig.RemoteConfig.General.AutoUpdate;
            m_RConfig.General.MenuCollapsed = SystemConfig.RemoteConfig.General.MenuCollapsed;
            m_RConfig.General.CaptureQulity = SystemConfig.RemoteConfig.General.CaptureQulity;
            m_RConfig.General.FaceRegTerminal = SystemConfig.RemoteConfig.General.FaceRegTerminal;
            m_RConfig.General.FPRegTerminal = SystemConfig.RemoteConfig.General.FPRegTerminal;
            m_RConfig.General.MainLogoPath = SystemConfig.RemoteConfig.General.MainLogoPath;
            m_RConfig.General.LogLevel = SystemConfig.RemoteConfig.General.LogLevel;

            // The page receives a reference to m_RConfig.General. When Apply later assigns the
            // page's Config into SystemConfig, it stores this same object.
            m_localGeneral.Config = m_RConfig.General;
            #endregion

            #region [AutoUpdate Config Init]

            m_RConfig.AutoUpdate = new AutoUpdateConfig();
            m_RConfig.AutoUpdate.UpdateAddress = SystemConfig.RemoteConfig.AutoUpdate.UpdateAddress;
            m_RConfig.AutoUpdate.UpdateList = SystemConfig.RemoteConfig.AutoUpdate.UpdateList;
            m_RConfig.AutoUpdate.AfterExeFile = SystemConfig.RemoteConfig.AutoUpdate.AfterExeFile;

            // The auto-update settings are edited on the local general page, next to the general
            // section.
            m_localGeneral.AutoUpConfig = m_RConfig.AutoUpdate;
            #endregion

            #region [Connect Config Init]

            m_RConfig.Connection = new ConnectionConfig();
            m_RConfig.Connection.UDBServerIP = SystemConfig.RemoteConfig.Connection.UDBServerIP;
            m_RConfig.Connection.UDBServerPort = SystemConfig.RemoteConfig.Connection.UDBServerPort;
            m_RConfig.Connection.DRAVALIX_ServerIP = SystemConfig.RemoteConfig.Connection.DRAVALIX_ServerIP;
            m_RConfig.Connection.DRAVALIX_ServerPort = SystemConfig.RemoteConfig.Connection.DRAVALIX_ServerPort;
            m_RConfig.Connection.ServiceManagerPort = SystemConfig.RemoteConfig.Connection.ServiceManagerPort;

            // The connection page gets its own copy of the endpoints. Apply compares this copy
            // with the live values to decide which sockets to close.
            m_connection.Config = m_RConfig.Connection;
            #endregion

            #region [PictruePopup Config Init]

            m_RConfig.PicturePopup = new PicturePopupConfig();
            m_RConfig.PicturePopup.MaxPopup             = SystemConfig.RemoteConfig.PicturePopup.MaxPopup;
            m_RConfig.PicturePopup.PopupSize            = SystemConfig.RemoteConfig.PicturePopup.PopupSize;
            m_RConfig.PicturePopup.CloseTime            = SystemConfig.RemoteConfig.PicturePopup.CloseTime;
            m_RConfig.PicturePopup.TerminalList         = SystemConfig.RemoteConfig.PicturePopup.TerminalList;
            m_RConfig.PicturePopup.RegPictureMain       = SystemConfig.RemoteConfig.PicturePopup.RegPictureMain;

            m_RConfig.PicturePopup.TopMost              = SystemConfig.RemoteConfig.PicturePopup.TopMost;
            m_RConfig.PicturePopup.AutoPostion          = SystemConfig.RemoteConfig.PicturePopup.AutoPostion;
            m_RConfig.PicturePopup.PosX                 = SystemConfig.RemoteConfig.PicturePopup.PosX;
            m_RConfig.PicturePopup.PosY                 = SystemConfig.RemoteConfig.PicturePopup.PosY;
            m_RConfig.PicturePopup.OnlySuccess          = SystemConfig.RemoteConfig.PicturePopup.OnlySuccess;

            // Picture-popup working copy handed to its page; Apply assigns the page's Config back
            // wholesale.
            m_picturePopup.Config = m_RConfig.PicturePopup;
            #endregion

            #region [AlarmPopup Config Init]
            m_RConfig.AlarmPopup          = new AlarmPopupConfig();
            m_RConfig.AlarmPopup.PopupMax       = SystemConfig.RemoteConfig.AlarmPopup.PopupMax;
            m_RConfig.AlarmPopup.PopupSize      = SystemConfig.RemoteConfig.AlarmPopup.PopupSize;
            m_RConfig.AlarmPopup.PopupTime      = SystemConfig.RemoteConfig.AlarmPopup.PopupTime;
            m_RConfig.AlarmPopup.SoundType      = SystemConfig.RemoteConfig.AlarmPopup.SoundType;
            m_RConfig.AlarmPopup.SoundFile      = SystemConfig.RemoteConfig.AlarmPopup.SoundFile;
            m_RConfig.AlarmPopup.MatchingFail   = SystemConfig.RemoteConfig.AlarmPopup.MatchingFail;
            m_RConfig.AlarmPopup.Disconnect     = SystemConfig.RemoteConfig.AlarmPopup.Disconnect;

            m_RConfig.AlarmPopup.CoverOpen      = SystemConfig.RemoteConfig.AlarmPopup.CoverOpen;
            m_RConfig.AlarmPopup.DoorPick       = SystemConfig.RemoteConfig.AlarmPopup.DoorPick;
            m_RConfig.AlarmPopup.NotClose       = SystemConfig.RemoteConfig.AlarmPopup.NotClose;
            m_RConfig.AlarmPopup.LockError      = SystemConfig.RemoteConfig.AlarmPopup.LockError;
            m_RConfig.AlarmPopup.Blacklist      = SystemConfig.RemoteConfig.AlarmPopup.Blacklist;
            m_RConfig.AlarmPopup.DuressFinger   = SystemConfig.RemoteConfig.AlarmPopup.DuressFinger;
            // The alarm bits are moved through their integer value into the new object's own
            // holder, instead of assigning the live holder object.
            int _acu = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.GetValue();
            m_RConfig.AlarmPopup.ACUAlarm.SetBits(_acu);
            
            m_alarmOption.Config = m_RConfig.AlarmPopup;
            #endregion

            #region [ServerGeneral Config Inti]

            // Server settings get a new container object, so the sections below hang off
            // m_svrConfig rather than the live ServerConfig.
            m_svrConfig = new ServerConfig();
            m_svrConfig.Gerneral = new ServerGeneralConfig();
            m_svrConfig.Gerneral.uniquetype  = SystemConfig.ServerConfig.Gerneral.uniquetype;
            m_svrConfig.Gerneral.autoup     = SystemConfig.ServerConfig.Gerneral.autoup;
            m_svrConfig.Gerneral.autoSynUserOnlyConnTerminal = SystemConfig.ServerConfig.Gerneral.autoSynUserOnlyConnTerminal;
            m_svrConfig.Gerneral.downtime   = SystemConfig.ServerConfig.Gerneral.downtime;
            m_svrConfig.Gerneral.savemode   = SystemConfig.ServerConfig.Gerneral.savemode;
            m_svrConfig.Gerneral.doorevent  = SystemConfig.ServerConfig.Gerneral.doorevent;
            m_svrConfig.Gerneral.IsUserOverwrite = SystemConfig.ServerConfig.Gerneral.IsUserOverwrite;
            m_svrConfig.Gerneral.transPicture = SystemConfig.ServerConfig.Gerneral.transPicture;
            m_svrConfig.Gerneral.autodown   = SystemConfig.ServerConfig.Gerneral.autodown;
            m_svrConfig.Gerneral.blacklist  = SystemConfig.ServerConfig.Gerneral.blacklist;

            m_svrConfig.Gerneral.authdata               = SystemConfig.ServerConfig.Gerneral.authdata;
            m_svrConfig.Gerneral.encryptedPacket        = SystemConfig.ServerConfig.Gerneral.encryptedPacket;
            m_svrConfig.Gerneral.encryptedUserinfo      = SystemConfig.ServerConfig.Gerneral.encryptedUserinfo;
            m_svrConfig.Gerneral.adminRestrict          = SystemConfig.ServerConfig.Gerneral.adminRestrict;
            m_svrConfig.Gerneral.defNotAccess           = SystemConfig.ServerConfig.Gerneral.defNotAccess;
            m_svrConfig.Gerneral.blockingTime           = SystemConfig.ServerConfig.Gerneral.blockingTime;
            m_svrConfig.Gerneral.picturepath            = SystemConfig.ServerConfig.Gerneral.picturepath;
            m_svrConfig.Gerneral.picturepath2           = SystemConfig.ServerConfig.Gerneral.picturepath2;
            m_svrConfig.Gerneral.tSockPort              = SystemConfig.ServerConfig.Gerneral.tSockPort;
            m_svrConfig.Gerneral.polltime               = SystemConfig.ServerConfig.Gerneral.polltime;
            m_svrConfig.Gerneral.LoginAsUniqueID        = SystemConfig.ServerConfig.Gerneral.LoginAsUniqueID;
            m_svrConfig.Gerneral.useVid                 = SystemConfig.ServerConfig.Gerneral.useVid;
            m_svrConfig.Gerneral.minVid                 = SystemConfig.ServerConfig.Gerneral.minVid;
            m_svrConfig.Gerneral.maxVid                 = SystemConfig.ServerConfig.Gerneral.maxVid;
            m_svrConfig.Gerneral.accesslogdays          = SystemConfig.ServerConfig.Gerneral.accesslogdays;
            m_svrConfig.Gerneral.eventlogdays           = SystemConfig.ServerConfig.Gerneral.eventlogdays;
            m_svrConfig.Gerneral.cmddowndays            = SystemConfig.ServerConfig.Gerneral.cmddowndays;
            m_svrConfig.Gerneral.MainLogoData           = SystemConfig.ServerConfig.Gerneral.MainLogoData;

            m_svrConfig.Gerneral.Language               = SystemConfig.ServerConfig.Gerneral.Language;
            m_svrConfig.Gerneral.BasementFloorCount     = SystemConfig.ServerConfig.Gerneral.BasementFloorCount;
            m_svrConfig.Gerneral.GroundFloorCount       = SystemConfig.ServerConfig.Gerneral.GroundFloorCount;


            // Apply compares the encryptedUserinfo of this config with the live value to decide
            // whether every user record must be rewritten.
            m_serverGerneral.Config      = m_svrConfig.Gerneral;
            #endregion

            #region [Fingerprint Config Init]
            m_svrConfig.FingerPrint                 = new FingerPrintConfig();
            m_svrConfig.FingerPrint.regSameFp       = SystemConfig.ServerConfig.FingerPrint.regSameFp;
            m_svrConfig.FingerPrint.levelSameFp     = SystemConfig.ServerConfig.FingerPrint.levelSameFp;
            m_svrConfig.FingerPrint.fillFingerEmploye = SystemConfig.ServerConfig.FingerPrint.fillFingerEmploye;
            m_svrConfig.FingerPrint.TemplateFormat  = SystemConfig.ServerConfig.FingerPrint.TemplateFormat;
            m_svrConfig.FingerPrint.regFpNum        = SystemConfig.ServerConfig.FingerPrint.regFpNum;
            m_svrConfig.FingerPrint.downFpNum       = SystemConfig.ServerConfig.FingerPrint.downFpNum;

            m_svrConfig.FingerPrint.fingerOrder     = SystemConfig.ServerConfig.FingerPrint.fingerOrder;
            m_svrConfig.FingerPrint.IsAuthorizedFingerSave       = SystemConfig.ServerConfig.FingerPrint.IsAuthorizedFingerSave;
            m_svrConfig.FingerPrint.IsUnAuthorizedFingerSave       = SystemConfig.ServerConfig.FingerPrint.IsUnAuthorizedFingerSave;
            m_svrConfig.FingerPrint.FingerPath = SystemConfig.ServerConfig.FingerPrint.FingerPath;
            m_svrConfig.FingerPrint.FindUserByFP = SystemConfig.ServerConfig.FingerPrint.FindUserByFP;
            m_svrConfig.FingerPrint.InitFastSearch  = SystemConfig.ServerConfig.FingerPrint.InitFastSearch;
            m_svrConfig.FingerPrint.LiveDetectLevel = SystemConfig.ServerConfig.FingerPrint.LiveDetectLevel;

            // Apply compares TemplateFormat and regSameFp in this working copy with the live
            // values to decide whether to delete stored templates and whether to start or stop the
            // search engine.
            m_fingerprint.Config     = m_svrConfig.FingerPrint;
            #endregion

            #region [Emergency Config]
            m_svrConfig.Emergency            = new EmergencyConfig();
            m_svrConfig.Emergency.fireRange  = SystemConfig.ServerConfig.Emergency.fireRange;
            m_svrConfig.Emergency.fireOpen   = SystemConfig.ServerConfig.Emergency.fireOpen;
            m_svrConfig.Emergency.fireAlarm  = SystemConfig.ServerConfig.Emergency.fireAlarm;
            m_svrConfig.Emergency.fireFinish = SystemConfig.ServerConfig.Emergency.fireFinish;
            m_svrConfig.Emergency.panicRange = SystemConfig.ServerConfig.Emergency.panicRange;
            m_svrConfig.Emergency.panicOpen  = SystemConfig.ServerConfig.Emergency.panicOpen;
            m_svrConfig.Emergency.panicAlarm = SystemConfig.ServerConfig.Emergency.panicAlarm;
            m_svrConfig.Emergency.panicFinish = SystemConfig.ServerConfig.Emergency.panicFinish;
            m_svrConfig.Emergency.crisisRange = SystemConfig.ServerConfig.Emergency.crisisRange;
            m_svrConfig.Emergency.crisisOpen  = SystemConfig.ServerConfig.Emergency.crisisOpen;
            m_svrConfig.Emergency.crisisAlarm = SystemConfig.ServerConfig.Emergency.crisisAlarm;
            m_svrConfig.Emergency.crisisFinish = SystemConfig.ServerConfig.Emergency.crisisFinish;

            // Fire, panic and crisis settings for the terminal-control page. Apply saves them
            // together with the other server sections.
            m_terminalControl.Config = m_svrConfig.Emergency;
            #endregion

            #region [Password Config]
            m_pwdConfig                                 = new PasswordConfig();
            m_pwdConfig.nDayLimit                       = SystemConfig.PwdConfig.nDayLimit;
            m_pwdConfig.nWrongLimit                     = SystemConfig.PwdConfig.nWrongLimit;
            m_pwdConfig.szFirstChgPW                    = SystemConfig.PwdConfig.szFirstChgPW;
            m_pwdConfig.szUpperLowerSame                = SystemConfig.PwdConfig.szUpperLowerSame;
            m_pwdConfig.nInitValue                      = SystemConfig.PwdConfig.nInitValue;
            m_pwdConfig.szInitPwd                       = SystemConfig.PwdConfig.szInitPwd;
            m_pwdConfig.szNotAllowOldPW                 = SystemConfig.PwdConfig.szNotAllowOldPW;
            m_pwdConfig.szNotAllowDupChar               = SystemConfig.PwdConfig.szNotAllowDupChar;
            m_pwdConfig.szNotAllowSameID                = SystemConfig.PwdConfig.szNotAllowSameID;
            m_pwdConfig.nLengthMin                      = SystemConfig.PwdConfig.nLengthMin;
            m_pwdConfig.nLengthMax                      = SystemConfig.PwdConfig.nLengthMax;
            m_pwdConfig.szCreateOpt                     = SystemConfig.PwdConfig.szCreateOpt;
            m_pwdConfig.szOptUpper                      = SystemConfig.PwdConfig.szOptUpper;
            m_pwdConfig.szOptLower                      = SystemConfig.PwdConfig.szOptLower;
            m_pwdConfig.szOptNumber                     = SystemConfig.PwdConfig.szOptNumber;
            m_pwdConfig.szOptSymbol                     = SystemConfig.PwdConfig.szOptSymbol;

            // Password-policy working copy. Apply assigns the page's Config straight into
            // SystemConfig.PwdConfig.
            m_password.Config                           = m_pwdConfig;
            #endregion

            #region [Mail Config]
            // The mail page gets m_mailConfig itself: the object loaded in Load, or the one stored
            // by the previous Apply.
            m_mail.Config = m_mailConfig;

            #endregion

            #region [TNA Config]
            m_svrConfig.TNA                     = new TimeAttendance();

            //일별처리 설정값
            m_svrConfig.TNA.autoExecTime        = SystemConfig.ServerConfig.TNA.autoExecTime;     //자동 처리 시간(시스템공유)
            // The settings shared across the system are always copied from the server values. Only
            // the three last-processing values below depend on the logon scope.
            m_svrConfig.TNA.minuteDigit         = SystemConfig.ServerConfig.TNA.minuteDigit;      //최소 근무시간 단위(시스템공유)
            m_svrConfig.TNA.moneyDigit          = SystemConfig.ServerConfig.TNA.moneyDigit;       //금액단위(시스템공유)
            m_svrConfig.TNA.sumPeriodType       = SystemConfig.ServerConfig.TNA.sumPeriodType;    //집계기간(시스템공유)
            m_svrConfig.TNA.sumStartDay         = SystemConfig.ServerConfig.TNA.sumStartDay;      //집계시작일(시스템공유)
            m_svrConfig.TNA.timeShape           = SystemConfig.ServerConfig.TNA.timeShape;        //근무시간 표시 유형(시스템공유)

            //마지막 처리일 초기화 => SystemConfig.ServerConfig.TNA.xx 값은 관리자가 보고 있는 값이 정상이기 때문에 사용자 기준으로 초기화 한다
            if (SystemConfig.LogonInfo.auth.mgrScope == 2 || SystemConfig.RemoteConfig.WorkLastProc == null)
            {
                //총관리자는 서버 결과를 보고 초기화 한다
                m_svrConfig.TNA.wLastResultDate = SystemConfig.ServerConfig.TNA.wLastResultDate;  //최근처리된 결과 일자(시스템공유)
                // Taken from the server when the scope is 2, or when no local last-processing
                // record exists yet.
                m_svrConfig.TNA.wLastSumDate = SystemConfig.ServerConfig.TNA.wLastSumDate;      //최근처리된 집계 일자(시스템공유)
                m_svrConfig.TNA.wLastSumWeek = SystemConfig.ServerConfig.TNA.wLastSumWeek;      //최근처리된 집계주차(시스템공유)
            }
            else
            {
                // Scopes other than 2 with a local record show the last-processing values kept
                // locally in RemoteConfig.WorkLastProc instead of the server's.
                m_svrConfig.TNA.wLastResultDate = SystemConfig.RemoteConfig.WorkLastProc.LastProcResultDate;  //최근처리된 결과 일자(시스템공유)
                m_svrConfig.TNA.wLastSumDate = SystemConfig.RemoteConfig.WorkLastProc.LastProcSummDate;      //최근처리된 집계 일자(시스템공유)
                m_svrConfig.TNA.wLastSumWeek = SystemConfig.RemoteConfig.WorkLastProc.LastProcSummWeek;      //최근처리된 집계주차(시스템공유)
            }

            // The remaining time-attendance settings are copied from the server whatever the
            // scope.
            m_svrConfig.TNA.nStartWeekDay = SystemConfig.ServerConfig.TNA.nStartWeekDay;  //주근무시간 집계 시작일
            m_svrConfig.TNA.nAlarmWeekTotal = SystemConfig.ServerConfig.TNA.nAlarmWeekTotal;      //주간누계 과로 인지 경고알림 시간
            m_svrConfig.TNA.nAlarmWeekExtra = SystemConfig.ServerConfig.TNA.nAlarmWeekExtra;      //주간연장 과로 인지 경고알림 시간
            m_svrConfig.TNA.nSaeAllUsed = SystemConfig.ServerConfig.TNA.nSaeAllUsed;  //전체 출근부 사용 유무
            m_svrConfig.TNA.nNeisUsed = SystemConfig.ServerConfig.TNA.nNeisUsed;      //NEIS 출근부 사용 유무
            m_svrConfig.TNA.NeisSavePath = SystemConfig.ServerConfig.TNA.NeisSavePath;      //NEIS 저장경로
            m_svrConfig.TNA.nSidoUsed = SystemConfig.ServerConfig.TNA.nSidoUsed;      //시도 출근부 사용 유무
            m_svrConfig.TNA.SidoSavePath = SystemConfig.ServerConfig.TNA.SidoSavePath;      //시도 저장경로
            m_svrConfig.TNA.SidoFilename = SystemConfig.ServerConfig.TNA.SidoFilename;      //시도 파일이름

            // Apply assigns this page's Config into SystemConfig.ServerConfig.TNA and saves it
            // with SetWorkConfig.
            m_tnaOption.Config                  = m_svrConfig.TNA;
            #endregion

            #region [ETC Config]
           // The other-options section holds one flag plus two integration sub-configs. Each is
           // rebuilt with its on/off switch, address, port and login fields.
           m_RConfig.Other = new OtherConfig();
           m_RConfig.Other.Net2Used = SystemConfig.RemoteConfig.Other.Net2Used;
           
            //Paxton
            m_RConfig.Other.Paxton = new PaxtonConfig();
            m_RConfig.Other.Paxton.Used = SystemConfig.RemoteConfig.Other.Paxton.Used;
            m_RConfig.Other.Paxton.IpAddress = SystemConfig.RemoteConfig.Other.Paxton.IpAddress;
            m_RConfig.Other.Paxton.Port = SystemConfig.RemoteConfig.Other.Paxton.Port;
            m_RConfig.Other.Paxton.UserID = SystemConfig.RemoteConfig.Other.Paxton.UserID;
            m_RConfig.Other.Paxton.UserPw = SystemConfig.RemoteConfig.Other.Paxton.UserPw;

            //Avigilon
            m_RConfig.Other.Avigilon = new AvigilonConfig();
            m_RConfig.Other.Avigilon.Used = SystemConfig.RemoteConfig.Other.Avigilon.Used;
            m_RConfig.Other.Avigilon.Address = SystemConfig.RemoteConfig.Other.Avigilon.Address;
            m_RConfig.Other.Avigilon.Port = SystemConfig.RemoteConfig.Other.Avigilon.Port;
            m_RConfig.Other.Avigilon.UserID = SystemConfig.RemoteConfig.Other.Avigilon.UserID;
            m_RConfig.Other.Avigilon.UserPw = SystemConfig.RemoteConfig.Other.Avigilon.UserPw;

            // Apply assigns the page's Config into RemoteConfig and then uses its first
            // integration's Used flag to register or remove a startup entry.
            m_otherOption.Config = m_RConfig.Other;
            #endregion
        }

        /// <summary>
        /// After confirmation, replaces each working object with defaults and hands it to its page.
        /// Nothing is written to SystemConfig and no flag is set here, so the defaults are saved
        /// only through a later Apply.
        /// </summary>
        private void btnInit_Click(object sender, EventArgs e)
        {            
            if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.DoYouWanttoReturnInitalSetting),
                MultiLanguage.GetText(MultiLanUnique.btnOk), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                #region [General Config Init]
                // Fields not set below keep whatever a new GeneralConfig starts with, including
                // the font settings.
                m_RConfig.General = new GeneralConfig();
                m_RConfig.General.Language = 0;
                m_RConfig.General.MapDisplayName = false;
                m_RConfig.General.AutoUpdate = 0;
                m_RConfig.General.DoorRemoteCtrol = 0;
                m_RConfig.General.TerminalMonitor = true;
                m_RConfig.General.ClientMonitor = true;
                m_RConfig.General.SystemSyncMonitor = true;

                m_RConfig.General.MonitorLstMaxCnt = 5000;
                m_RConfig.General.SearchLstMaxCnt = 10000;

                m_RConfig.General.InitMonitorLstViewCnt = 0;
                // Uses the name of the platform's default encoding, so the default stored here can
                // differ from one machine or runtime to another.
                m_RConfig.General.Encoding = Encoding.Default.EncodingName;
                m_RConfig.General.AuthFailListColor = "255,255,0";
                m_RConfig.General.NoAuthUserListColor = "255,255,0";
                m_RConfig.General.AutoUpdate = 0;
                m_RConfig.General.MenuCollapsed = true;

                m_localGeneral.Config = m_RConfig.General;
                #endregion

                #region [ AutoUpdate Config Init]
                m_RConfig.AutoUpdate = new AutoUpdateConfig();
                m_RConfig.AutoUpdate.UpdateAddress = "http://127.0.0.1/";
                m_RConfig.AutoUpdate.UpdateList = "DravalixUpdateList.txt";
                m_RConfig.AutoUpdate.AfterExeFile = "DRAVALIX_RManager.exe";

                m_localGeneral.AutoUpConfig = m_RConfig.AutoUpdate;
                #endregion

                #region [ Connect Config Init]
                m_RConfig.Connection = new ConnectionConfig();
                m_RConfig.Connection.UDBServerIP = "127.0.0.1";
                m_RConfig.Connection.UDBServerPort = 9872;
                m_RConfig.Connection.DRAVALIX_ServerIP = "127.0.0.1";
                m_RConfig.Connection.DRAVALIX_ServerPort = 9871;
                m_RConfig.Connection.ServiceManagerPort = 9874;

                m_connection.Config = m_RConfig.Connection;
                #endregion

                #region [ PictruePopup Config Init]
                m_RConfig.PicturePopup = new PicturePopupConfig();
                m_RConfig.PicturePopup.MaxPopup = 5;
                m_RConfig.PicturePopup.PopupSize = 1;
                m_RConfig.PicturePopup.CloseTime = 100;
                m_RConfig.PicturePopup.TerminalList = "";
                m_RConfig.PicturePopup.OnlySuccess = false;

                m_picturePopup.Config = m_RConfig.PicturePopup;
                #endregion

                #region [ AlarmPopup Config Init]
                m_RConfig.AlarmPopup = new AlarmPopupConfig();
                m_RConfig.AlarmPopup.PopupMax = 5;
                m_RConfig.AlarmPopup.PopupSize = 1;
                m_RConfig.AlarmPopup.PopupTime = 100;
                m_RConfig.AlarmPopup.SoundType = 0;
                m_RConfig.AlarmPopup.SoundFile = "";
                m_RConfig.AlarmPopup.MatchingFail = false;
                m_RConfig.AlarmPopup.Disconnect = false;

                m_RConfig.AlarmPopup.CoverOpen = false;
                m_RConfig.AlarmPopup.DoorPick = false;
                m_RConfig.AlarmPopup.NotClose = false;
                m_RConfig.AlarmPopup.LockError = false;
                m_RConfig.AlarmPopup.Blacklist = false;
                m_RConfig.AlarmPopup.DuressFinger = false;

                m_alarmOption.Config = m_RConfig.AlarmPopup;
                #endregion

                #region [ ServerGeneral Config Inti]
                // Only four fields are set; the rest keep the ServerGeneralConfig constructor
                // defaults. If encryptedUserinfo's default differs from the live value, a later
                // Apply of this page will rewrite every user record through ChangeCryptoInfo.
                m_svrConfig.Gerneral = new ServerGeneralConfig();
                m_svrConfig.Gerneral.uniquetype = 1;
                m_svrConfig.Gerneral.autoup = 1;
                m_svrConfig.Gerneral.tSockPort = 9870;
                m_svrConfig.Gerneral.polltime = 10;

                m_serverGerneral.Config = m_svrConfig.Gerneral;
                #endregion

                #region [ Fingerprint Config Init]
                // Fingerprint defaults. regSameFp set to 0 means a later Apply of this page takes
                // the engine-initialisation branch.
                m_svrConfig.FingerPrint = new FingerPrintConfig();
                m_svrConfig.FingerPrint.regSameFp = 0;
                m_svrConfig.FingerPrint.fillFingerEmploye = 0;
                m_svrConfig.FingerPrint.TemplateFormat = 0;
                m_svrConfig.FingerPrint.regFpNum = 5;
                m_svrConfig.FingerPrint.downFpNum = 5;
                m_svrConfig.FingerPrint.IsUnAuthorizedFingerSave = 0;
                m_svrConfig.FingerPrint.IsAuthorizedFingerSave = 0;
                m_svrConfig.FingerPrint.fingerOrder = "0516273849";
                m_svrConfig.FingerPrint.FingerPath = "";
                m_svrConfig.FingerPrint.FindUserByFP = 0;
                m_svrConfig.FingerPrint.LiveDetectLevel = 0;

                m_fingerprint.Config = m_svrConfig.FingerPrint;
                #endregion

                #region [ Emergency Config]
                // Emergency, password and mail get bare new objects, so all their fields take
                // constructor defaults.
                m_svrConfig.Emergency = new EmergencyConfig();

                m_terminalControl.Config = m_svrConfig.Emergency;
                #endregion

                #region[Password Config Init]
                m_pwdConfig = new PasswordConfig();

                m_password.Config = m_pwdConfig;
                #endregion

                #region [Mail Config]
                m_mailConfig = new MailConfig();

                m_mail.Config = m_mailConfig;

                #endregion

                #region  [TNA Config]
                m_svrConfig.TNA                     =   new TimeAttendance();
                // An eight-digit year-month-day string, the same format Apply writes from the date
                // pickers.
                m_svrConfig.TNA.wLastResultDate = "20150101";
                m_svrConfig.TNA.wLastSumDate = "20150101";

                m_tnaOption.Config                  = m_svrConfig.TNA;
                #endregion

                #region [etc Config]
                // Net2Used is not set here, so it takes the OtherConfig constructor default.
                m_RConfig.Other = new OtherConfig();
                m_RConfig.Other.Paxton = new PaxtonConfig();
                m_RConfig.Other.Paxton.Used = false;
                m_RConfig.Other.Paxton.IpAddress = "127.0.0.1";
                m_RConfig.Other.Paxton.Port = 8025;
                m_RConfig.Other.Paxton.UserID = "System engineer";
                m_RConfig.Other.Paxton.UserPw = "net2";

                m_RConfig.Other.Avigilon = new AvigilonConfig();
                m_RConfig.Other.Avigilon.Used = false;
                m_RConfig.Other.Avigilon.Address = "127.0.0.1";
                m_RConfig.Other.Avigilon.Port = 9875;
                m_RConfig.Other.Avigilon.UserID = "admin";
                m_RConfig.Other.Avigilon.UserPw = "";

                m_otherOption.Config = m_RConfig.Other;
                #endregion
            }
        }

        /// <summary>
        /// When any flag in this list is set, the Apply handler runs first, which sets
        /// isNewSetting, so the dialog result becomes OK. With nothing pending, the result reflects
        /// whether an earlier Apply ran during this session. This list leaves out necessifyField.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (m_updateStatus.localGeneral  || 
                m_updateStatus.alarmPopup    ||
                m_updateStatus.picturePopup  || 
                m_updateStatus.connection    ||
                m_updateStatus.serverGeneral || 
                m_updateStatus.fingerprint   || 
                m_updateStatus.emergencyControl || 
                m_updateStatus.mail          || 
                m_updateStatus.password      ||
                m_updateStatus.tnaOption     ||
                m_updateStatus.otherOption
                )
            {
                #region[체크는 확인음 신경쓰지 않고 그냥 저장..]
                 // Runs Apply's full save path through the button's click handler, then closes.
                 btnApply.PerformClick();
                 Close();
                #endregion
            }

            // isNewSetting is true only after an Apply has completed at least once during this
            // session.
            if (isNewSetting)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
            Close();
        }

        /// <summary>
        /// Closes without saving. SystemConfig changes only if Apply was clicked earlier, and the
        /// pending working copies are discarded.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saves each flagged section in a fixed order: local sections, server general,
        /// fingerprint, emergency, one database write for those three server sections, then mail,
        /// password, time-attendance and other options. It then rebuilds the working copies, writes
        /// RemoteConfig to XML and notifies subscribers.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // This wait dialog is closed at the end of this method.
            WaitDialog.Show(true);
            WaitDialog.Message(Global.strProcessing);

            // These five results are computed along the way and passed to onChangeEnvirenments at
            // the end.
            bool changedLanguage = false;
            bool changedFont = false;
            bool isChangedTidLen = false;
            bool isChangedUidLen = false;
            bool isChangedFP = false;

            DBFunction dbFunc = new DBFunction();
            SocketFunction socketFunc = new SocketFunction();
            // Language and font are compared with the live values before they are overwritten. For
            // example, a font size changed from 9 to 10 sets changedFont, while a new colour alone
            // sets it as well.
            if (m_updateStatus.localGeneral)
            {
                if (SystemConfig.RemoteConfig.General.Language != m_localGeneral.Config.Language)
                {
                    changedLanguage = true;
                }

                if (SystemConfig.RemoteConfig.General.FontName != m_localGeneral.Config.FontName || 
                    SystemConfig.RemoteConfig.General.FontSize != m_localGeneral.Config.FontSize ||
                    SystemConfig.RemoteConfig.General.FontBold != m_localGeneral.Config.FontBold ||
                    SystemConfig.RemoteConfig.General.FontColor != m_localGeneral.Config.FontColor)
                {
                    changedFont = true;
                }

                // From here on, the live config and the page share this object until InitCofig, at
                // the end of this method, gives the page a fresh copy.
                SystemConfig.RemoteConfig.General = m_localGeneral.Config;
                SystemConfig.RemoteConfig.AutoUpdate = m_localGeneral.AutoUpConfig;
                // The tree is rebuilt only for a language or font change, so its labels pick up
                // the new texts. Rebuilding clears the current selection.
                if (changedLanguage || changedFont)
                {
                    InitTree(); //언어 변경시 모든 Form을 ReInitLanguage() 함수로 갱신하고 tree menu만 Refresh한다.
                }
                // Captions and fonts are refreshed whenever the local general section is applied,
                // even if neither actually changed.
                InitControlText();
                InitFont();
                SystemConfig.RemoteConfig.AutoUpdate = m_localGeneral.AutoUpConfig;

                // Each applied section writes one audit entry for the logged-on user, with empty
                // detail fields.
                dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid,
                                                LOG.SECTION_ENVIRONMENT,
                                                LOG.DETAIL_LOCAL_GENERAL,
                                                LOG.PROC_MODIFY,
                                                "",
                                                "");
            }

            // A socket is closed only when its own IP or port changed. The matching connected flag
            // is cleared with it, so an unchanged endpoint keeps its connection.
            if (m_updateStatus.connection)
            {
                if (SystemConfig.RemoteConfig.Connection.UDBServerIP != m_connection.Config.UDBServerIP ||
                    SystemConfig.RemoteConfig.Connection.UDBServerPort != m_connection.Config.UDBServerPort)
                {
                    SystemConfig.RemoteConfig.Connection.UDBServerIP = m_connection.Config.UDBServerIP;
                    SystemConfig.RemoteConfig.Connection.UDBServerPort = m_connection.Config.UDBServerPort;
                    SocketManager.UDBClient.Close();
                    SystemConfig.isUDBSvrConnected = false;
                }

                if (SystemConfig.RemoteConfig.Connection.DRAVALIX_ServerIP != m_connection.Config.DRAVALIX_ServerIP ||
                    SystemConfig.RemoteConfig.Connection.DRAVALIX_ServerPort != m_connection.Config.DRAVALIX_ServerPort)
                {
                    SystemConfig.RemoteConfig.Connection.DRAVALIX_ServerIP = m_connection.Config.DRAVALIX_ServerIP;
                    SystemConfig.RemoteConfig.Connection.DRAVALIX_ServerPort = m_connection.Config.DRAVALIX_ServerPort;

                    SystemConfig.isSvrConnected = false;
                    SocketManager.Client.Close();

                }

                // The service-manager port is copied whether or not it changed; it has no
                // connection to close here.
                SystemConfig.RemoteConfig.Connection.ServiceManagerPort = m_connection.Config.ServiceManagerPort;

                dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid,
                                                LOG.SECTION_ENVIRONMENT,
                                                LOG.DETAIL_LOCAL_CONNECT,
                                                LOG.PROC_MODIFY,
                                                "",
                                                "");
            }

            if (m_updateStatus.alarmPopup)
            {
                SystemConfig.RemoteConfig.AlarmPopup = m_alarmOption.Config;

                dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid,
                                                LOG.SECTION_ENVIRONMENT,
                                                LOG.DETAIL_LOCAL_ALARM,
                                                LOG.PROC_MODIFY,
                                                "",
                                                "");
            }

            if (m_updateStatus.picturePopup)
            {
                SystemConfig.RemoteConfig.PicturePopup = m_picturePopup.Config;

                dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid,
                                                LOG.SECTION_ENVIRONMENT,
                                                LOG.DETAIL_LOCAL_PICTURE,
                                                LOG.PROC_MODIFY,
                                                "",
                                                "");
            }

            // ChangeCryptoInfo runs before the new general config replaces the live one, because
            // the comparison needs the old encryptedUserinfo value.
            if (m_updateStatus.serverGeneral)
            {
                if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo != m_serverGerneral.Config.encryptedUserinfo)
                {
                    ChangeCryptoInfo(m_serverGerneral.Config.encryptedUserinfo);
                }

                // An empty length box counts as 8. For example, if the live uidCipher is 8 and the
                // box is empty, nothing changed; if the box holds 10, the flag is set.
                // Convert.ToInt32 throws on non-numeric text.
                if(SystemConfig.ServerConfig.uidCipher != (string.IsNullOrEmpty(m_serverGerneral.txtUidLength.Text)?8:Convert.ToInt32(m_serverGerneral.txtUidLength.Text)))
                {
                    isChangedUidLen = true;
                }

                if(SystemConfig.ServerConfig.tidCipher != (string.IsNullOrEmpty(m_serverGerneral.txtTidLength.Text)?8:Convert.ToInt32(m_serverGerneral.txtTidLength.Text)))
                {
                    isChangedTidLen = true;
                }

                // The server general section is replaced here but is not saved until the combined
                // SetServerConfig call further down.
                SystemConfig.ServerConfig.Gerneral = m_serverGerneral.Config;

                #region [블랙리스트 사용과 지문 중복 체크 설정의 상호관계]

                //블랙리스트 사용이 체크 되어 있으면 지문중복 체크을 자동 해제 하고 기능 정지시킨다.
                if (m_serverGerneral.Config.blacklist == 1 && m_fingerprint.Config.regSameFp == 1)
                {
                    // This must come before the fingerprint block: setting the fingerprint flag
                    // here makes that block save regSameFp at 0 and take the engine-initialisation
                    // branch, even if the fingerprint page itself was never edited.
                    m_fingerprint.Config.regSameFp = 0;
                    m_updateStatus.fingerprint = true;
                }

                #endregion

                // Terminal and user ID lengths fall back to 8 when the box is empty, but the
                // unique length keeps its current value when its box is empty.
                SystemConfig.ServerConfig.tidCipher = string.IsNullOrEmpty(m_serverGerneral.txtTidLength.Text) ? 8 : Convert.ToInt32(m_serverGerneral.txtTidLength.Text);
                SystemConfig.ServerConfig.uidCipher = string.IsNullOrEmpty(m_serverGerneral.txtUidLength.Text) ? 8 : Convert.ToInt32(m_serverGerneral.txtUidLength.Text);
                SystemConfig.ServerConfig.uniqueCipher = string.IsNullOrEmpty(m_serverGerneral.txtUniqueLength.Text) ? SystemConfig.ServerConfig.uniqueCipher : Convert.ToInt32(m_serverGerneral.txtUniqueLength.Text);
            }

            // Set as soon as the section is applied, whether or not any fingerprint value actually
            // differs.
            if (m_updateStatus.fingerprint)
            {
                isChangedFP = true;
                
                #region [ Template Format이 변경되고 basic 포맷일 경우, 기존 지문 삭제. fast search data 생성. ]
                // A template-format change asks for confirmation. Yes deletes every row of the
                // template table through the UDB client (empty condition), tells all clients, then
                // rebuilds the fast-search data from the database on a background thread.
                if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat != m_fingerprint.Config.TemplateFormat)
                {
                    if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ChangedFPFormatToBasic), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        byte ret = SocketManager.UDBClient.dbRecordDelete("iUserFinger", @"");
                        // Clients are notified and the data rebuilt only when the delete is
                        // acknowledged. On any other response the new format is still stored
                        // below.
                        if (ret == (byte)UDBClient.DefRsp.RSP_OK)
                        {
                            // With JOB.ALL, the ID argument is passed as 0.
                            int MinEmpID = 0;
                            socketFunc.BroadcastClientModify(JOB.JOB_PREF_BASE, JOB.ALL, MinEmpID, CHANGED_USERDATA_PROPERTY_1.NONE, CHANGED_USERDATA_PROPERTY_2.NONE);

                            List<UserFinger> usrFinger = dbFunc.GetUserFingerList();
                            // The thread captures the list read just before it and is not joined,
                            // so Apply carries on while the data is built.
                            Thread fastSearchThread = new Thread(delegate() { Common.CreateFastSearchData(usrFinger.ToArray()); });
                            fastSearchThread.Start();
                        }
                    }
                    else
                    {
                        //TemplateFormat 원래 값으로 복구한다.
                        m_fingerprint.Config.TemplateFormat = SystemConfig.ServerConfig.FingerPrint.TemplateFormat;
                    }
                }
                #endregion

                #region [ Engine 초기화  ]
                // Engine state follows regSameFp: 0 starts the engine if it is not running, any
                // other value stops it if it is. For example, enabling the blacklist above forces
                // 0 and therefore starts the engine.
                if (m_fingerprint.Config.regSameFp == 0)
                {
                    if (!SystemConfig.ServerConfig.FingerPrint.InitFastSearch)
                    {
                        Global.BioAPI_fastSearch = new UNIONCOMM.SDK.UCBioBSP.UCBioAPI.FastSearch(Global.ucBioAPI);
                        // A return value of 0 is treated as success. Only then is InitFastSearch
                        // set and the data rebuilt.
                        uint iRet = Global.BioAPI_fastSearch.InitEngine();
                        if (iRet == 0)
                        {
                            SystemConfig.ServerConfig.FingerPrint.InitFastSearch = true;
                            UNIONCOMM.SDK.UCBioBSP.UCBioAPI.FastSearch.INIT_INFO_0 info;
                            // The search type is changed and written back only if fetching the
                            // current init info also returned 0.
                            iRet = Global.BioAPI_fastSearch.GetInitInfo(out info);
                            if (iRet == 0)
                            {
                                info.SearchType = 2;
                                Global.BioAPI_fastSearch.SetInitInfo(info);
                            }
                            //FastSearch Engine 초기화시 Data Refresh

                            List<UserFinger> usrFinger = dbFunc.GetUserFingerList();
                            // The UI thread sleeps around the start of the rebuild thread, 100 ms
                            // before and 500 ms after, while the wait dialog is open.
                            Thread.Sleep(100);
                            Thread fastSearchThread = new Thread(delegate() { Common.CreateFastSearchData(usrFinger.ToArray()); });
                            fastSearchThread.Start();
                            Thread.Sleep(500);
                        }
                        else
                        {
                            // The failure message includes the engine's return code, and
                            // InitFastSearch stays false.
                            MessageBoxEx.Show("Failed to initialize FastSearch Engine! " + iRet);
                            SystemConfig.ServerConfig.FingerPrint.InitFastSearch = false;
                        }
                    }
                }
                else
                {
                    if (SystemConfig.ServerConfig.FingerPrint.InitFastSearch == true)
                    {
                        Global.BioAPI_fastSearch.TerminateEngine();
                        SystemConfig.ServerConfig.FingerPrint.InitFastSearch = false;
                    }
                }
                #endregion

                // The page config takes the live engine flag computed above before it replaces the
                // live FingerPrint object, so the engine state is not lost in the swap.
                m_fingerprint.Config.InitFastSearch = SystemConfig.ServerConfig.FingerPrint.InitFastSearch;
                SystemConfig.ServerConfig.FingerPrint = m_fingerprint.Config;
            }

            if (m_updateStatus.emergencyControl)
            {
                SystemConfig.ServerConfig.Emergency = m_terminalControl.Config;
            }

            // Server general, fingerprint and emergency are saved with one SetServerConfig call.
            // Audit entries and the single broadcast happen only if that call succeeds;
            // SystemConfig already holds the new values either way.
            if (m_updateStatus.serverGeneral || m_updateStatus.fingerprint || m_updateStatus.emergencyControl)
            {
                if (dbFunc.SetServerConfig(SystemConfig.ServerConfig))
                {
                    if (m_updateStatus.serverGeneral)
                    {
                        dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid,
                                                        LOG.SECTION_ENVIRONMENT,
                                                        LOG.DETAIL_SERVER_GENERAL,
                                                        LOG.PROC_MODIFY,
                                                        "",
                                                        "");
                    }

                    if (m_updateStatus.fingerprint)
                    {
                        dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid,
                                                        LOG.SECTION_ENVIRONMENT,
                                                        LOG.DETAIL_SERVER_FINGERPRINT,
                                                        LOG.PROC_MODIFY,
                                                        "",
                                                        "");
                    }

                    if (m_updateStatus.emergencyControl)
                    {
                        dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid,
                                                        LOG.SECTION_ENVIRONMENT,
                                                        LOG.DETAIL_SERVER_EMERGENCY,
                                                        LOG.PROC_MODIFY,
                                                        "",
                                                        "");
                    }
                    // One modify broadcast covers all three server sections and carries the
                    // logged-on user's ID.
                    socketFunc.BroadcastClientModify(JOB.JOB_PREF_BASE, JOB.MODIFY, SystemConfig.LogonInfo.uid, CHANGED_USERDATA_PROPERTY_1.NONE, CHANGED_USERDATA_PROPERTY_2.NONE);
                }

            }
            
            if (m_updateStatus.mail)
            {
                // The page's object becomes m_mailConfig, and InitCofig at the end hands the same
                // object back to the page.
                m_mailConfig = m_mail.Config;
                if (dbFunc.SetMailConfig(m_mailConfig))
                {
                    dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid,
                                                    LOG.SECTION_ENVIRONMENT,
                                                    LOG.DETAIL_SERVER_MAIL,
                                                    LOG.PROC_MODIFY,
                                                    "",
                                                    "");
                    socketFunc.BroadcastClientModify(JOB.JOB_PREF_BASE, JOB.MODIFY, SystemConfig.LogonInfo.uid, CHANGED_USERDATA_PROPERTY_1.NONE, CHANGED_USERDATA_PROPERTY_2.NONE);
                }
            }

            if (m_updateStatus.password)
            {
                // The live policy is replaced before the database save. Its broadcast uses the
                // access job category rather than the base one.
                SystemConfig.PwdConfig = m_password.Config;
                if (dbFunc.SetPasswordConfig(SystemConfig.PwdConfig))
                {
                    dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid,
                                                    LOG.SECTION_ENVIRONMENT,
                                                    LOG.DETAIL_SERVER_PWD_SECURITY,
                                                    LOG.PROC_MODIFY,
                                                    "",
                                                    "");
                    socketFunc.BroadcastClientModify(JOB.JOB_PREF_BASE_ACCESS, JOB.MODIFY, SystemConfig.LogonInfo.uid, CHANGED_USERDATA_PROPERTY_1.NONE, CHANGED_USERDATA_PROPERTY_2.NONE);
                }
            }

            if (m_updateStatus.tnaOption)
            {
                // A local last-processing record is created if none exists. Its result and summary
                // dates come from the page's date pickers as eight-digit year-month-day strings.
                SystemConfig.ServerConfig.TNA = m_tnaOption.Config;

                if (SystemConfig.RemoteConfig.WorkLastProc == null)
                {
                    SystemConfig.RemoteConfig.WorkLastProc = new WorkLastProcConfig();
                }
                SystemConfig.RemoteConfig.WorkLastProc.LastProcResultDate = m_tnaOption.dtpLastProc.Value.ToString("yyyyMMdd");  //결과-마지막 처리일

                // The result date is also written to a registry value through RegistryUtil, next
                // to the copy kept in RemoteConfig.
                RegistryUtil regUtil = new RegistryUtil(@"Software\RalbeTor\Remote Manager\Work_Result");
                regUtil.WriteRegistry("Last_Proc_Date", SystemConfig.RemoteConfig.WorkLastProc.LastProcResultDate);   

                SystemConfig.RemoteConfig.WorkLastProc.LastProcSummDate = m_tnaOption.dtpLastSum.Value.ToString("yyyyMMdd");    //결과-마지막 집계 일
                // The summary week is reset to 1 locally. The server's TNA copy gets the same
                // reset only for scope 2, matching how InitCofig picks the source for these
                // values.
                SystemConfig.RemoteConfig.WorkLastProc.LastProcSummWeek = 1;    //결과-마지막 집계 주차

                if (SystemConfig.LogonInfo.auth.mgrScope == 2)
                {
                    SystemConfig.ServerConfig.TNA.wLastSumWeek = 1;
                }


                // The audit entry and the broadcast to other clients happen only when the work
                // config is saved.
                if (dbFunc.SetWorkConfig(SystemConfig.ServerConfig.TNA))
                {
                    dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid,
                                                    LOG.SECTION_ENVIRONMENT,
                                                    LOG.DETAIL_SERVER_TNA,
                                                    LOG.PROC_MODIFY,
                                                    "",
                                                    "");
                    socketFunc.BroadcastClientModify(JOB.JOB_PREF_PROCESS, JOB.MODIFY, SystemConfig.LogonInfo.uid, CHANGED_USERDATA_PROPERTY_1.NONE, CHANGED_USERDATA_PROPERTY_2.NONE);
                }
            }

            if (m_updateStatus.otherOption)
            {
                // The integration settings are stored first; the page then sets up the first
                // integration's access settings.
                SystemConfig.RemoteConfig.Other         = m_otherOption.Config;

                //Paxton 쪽 경로 설정.
                m_otherOption.SetRemoteAccessConfig();

                #region[상대 프로그램 자동으로 올리고 빼기..]
                // Any registry or process error in this block is swallowed by the empty catch. The
                // audit entry after the block is written regardless.
                try
                {
                    // Opens the current user's Run key for writing. OpenSubKey returns null when
                    // the key is missing, and the resulting exception ends up in the catch.
                    RegistryKey Key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
                    if(m_otherOption.Config.Paxton.Used == true)
                    {
                        // Registers the helper executable from the program's startup folder so it
                        // starts at logon.
                        Key.SetValue("QEManager", Global.StartupPath + "\\QEManager.exe");
                        
                        #region[프로그램은 중복실행이 안되도록 해서 이미 실행중일 경우 처리]

                        // Looks for a process with exactly the helper's name. If one is found, a
                        // message is shown; otherwise a new instance is started from the startup
                        // folder.
                        uint QE_IsRun = 0;
                        Process[] thisProcessList = Process.GetProcesses();
                        foreach (Process pr in thisProcessList)
                        {
                            String TempName = pr.ProcessName;
                            if (TempName.Equals("QEManager"))
                            {
                                QE_IsRun = 1;
                                break;
                            }
                        }

                        if (QE_IsRun == 1)
                        {
                            MessageBox.Show("QEManager..Already app. is Running");
                        }
                        else if (QE_IsRun == 0)
                        {
                            Process process = new Process();
                            process.StartInfo.FileName = Global.StartupPath + "\\QEManager.exe";
                            process.Start();
                        }

                        #endregion
                    }
                    else
                    {
                        // Passing false means no exception when the value is already absent.
                        Key.DeleteValue("QEManager", false);
                        
                        #region[실행중인 프로세서 종료]
                        Process[] thisProcessList = Process.GetProcesses();
                        foreach(Process pr in thisProcessList)
                        {
                            // Matches by prefix, so any process whose name begins with the
                            // helper's name is killed.
                            if(pr.ProcessName.StartsWith("QEManager"))
                            {
                                pr.Kill();
                            }
                        }
                        #endregion
                    }
                    // Reached only when nothing above threw.
                    Key.Close();
                }
                catch
                {
                }
                #endregion
                
                dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid,
                                                LOG.SECTION_ENVIRONMENT,
                                                LOG.DETAIL_SERVER_OTHERMODULE,
                                                LOG.PROC_MODIFY,
                                                "",
                                                "");
            }

            #region[UI Conf Save]
            // Rebuilds every working copy from the updated SystemConfig and clears every dirty
            // flag, so Apply reports nothing pending afterwards.
            InitCofig();
            // Only the client-side RemoteConfig goes to the XML file; the server sections were
            // written to the database above.
            XmlManager.XMLSerialize(Global.StartupPath + "\\config\\RManager.xml", SystemConfig.RemoteConfig, typeof(RManager));

            #endregion

            if (onChangeEnvirenments != null)
            {
                onChangeEnvirenments(changedLanguage, changedFont, isChangedTidLen, isChangedUidLen, isChangedFP);
            }

            // Disables Apply until a page reports a new change, and marks the session as having
            // applied settings for btnOk_Click.
            btnApply.Enabled = false;
            isNewSetting = true;
            WaitDialog.Close();
        }

        /// <summary>
        /// Rewrites the name, unique value, password and remote password of every cached user. When
        /// crypto is 1 each field is encrypted first; for any other value the four fields are
        /// written back as they are read from the cached user list. A failed update is logged and
        /// the loop moves on to the next user.
        /// </summary>
        private void ChangeCryptoInfo(int crypto)
        {
            List<User> _users = SystemConfig.UserInfo.GetUsers();

            for(int i = 0; i < _users.Count; ++i)
            {
                User _user = _users[i];
                String name = _user.Name;
                String unique = _user.Unique;
                String remotePW = _user.RemotePW;
                String Password = _user.Password;
                byte[] crypto_buf;
                if(crypto == 1)//encryption
                {
                    // One 65-byte buffer is reused for all four fields. It is cleared between uses
                    // because the whole buffer is turned into a string, and bytes left over from a
                    // longer earlier result would otherwise end up in the next field.
                    crypto_buf = new byte[65];
                    Seed256.RNativeAPI_EncrytoString(crypto_buf, name);//encryption
                    name = Common.GetString(crypto_buf);
                    // NUL characters are stripped out of the decoded string.
                    name = name.Replace("\0", "");
                    Array.Clear(crypto_buf, 0, crypto_buf.Length);
                    Seed256.RNativeAPI_EncrytoString(crypto_buf, unique);//encryption
                    unique = Common.GetString(crypto_buf);
                    unique = unique.Replace("\0", "");
                    Array.Clear(crypto_buf, 0, crypto_buf.Length);
                    Seed256.RNativeAPI_EncrytoString(crypto_buf, Password);//encryption
                    Password = Common.GetString(crypto_buf);
                    Password = Password.Replace("\0", "");
                    Array.Clear(crypto_buf, 0, crypto_buf.Length);
                    Seed256.RNativeAPI_EncrytoString(crypto_buf, remotePW);//encryption
                    remotePW = Common.GetString(crypto_buf);
                    remotePW = remotePW.Replace("\0", "");
                }

                // The row is chosen by the user's numeric ID.
                String sqlWhere = String.Format("where L_ID = {0}", _user.ID);
                // The count 4 matches the four column groups in the array, each given as name,
                // column type, value and length.
                byte ret = SocketManager.UDBClient.dbRecordUpdate("tUser", 4, sqlWhere, new object[] {
                                                                      "C_Name", UDBClient.DefColType.COL_VCHAR, name, Common.GetLength(name),
                                                                      "C_Unique", UDBClient.DefColType.COL_VCHAR, unique, Common.GetLength(unique),
                                                                      "C_Password", UDBClient.DefColType.COL_VCHAR, Password, Common.GetLength(Password),
                                                                      "C_RemotePW", UDBClient.DefColType.COL_VCHAR, remotePW, Common.GetLength(remotePW)});
                if (ret != (int)UDBClient.DefRsp.RSP_OK) udb_log.Error(string.Format("[U:tUser] Encryp,Decryption failure UID:{0}", _user.ID));
                // Reports progress as the current index out of the total user count on the wait
                // dialog opened by Apply.
                WaitDialog.Message(string.Format("{0} ID:{1}", Global.strProcessing, _user.ID), i, _users.Count);

            }
        }


        #region [ Custom Methods]

        /// <summary>
        /// Draws a selected node as white text on green, using the node's own font or the tree
        /// font. Other nodes get default drawing. Any Tag text is drawn in yellow to the right, and
        /// a dotted focus frame covers the node plus its tag.
        /// </summary>
        private void trvSelectMenu_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                // Draw a custom background for selected node.
                e.Graphics.FillRectangle(Brushes.Green, NodeBounds(e.Node));
                // Set the node font based on if the node is selected or not.
                Font nodeFont = e.Node.NodeFont;
                // NodeFont is null until AfterSelect assigns one, so the tree font is used in that
                // case.
                if (nodeFont == null)
                    nodeFont = ((TreeView)sender).Font;
                e.Graphics.DrawString(e.Node.Text, nodeFont, Brushes.White, Rectangle.Inflate(e.Bounds, 2, 0));
            }
            else
            {
                // Default drawing covers only the node itself; the tag and focus frame below are
                // drawn in both cases.
                e.DrawDefault = true;
            }

            // Draw the custom tag, if there is one
            if (e.Node.Tag != null)
                e.Graphics.DrawString(e.Node.Tag.ToString(), tagFont, Brushes.Yellow, e.Bounds.Right + 2, e.Bounds.Top);


            // If the node has focus, draw the focus rectangle large, making 
            // it cover the tag, if there is one.
            if ((e.State & TreeNodeStates.Focused) != 0)
            {
                using (Pen focusPen = new Pen(Color.Black))
                {
                    focusPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    Rectangle focusBounds = NodeBounds(e.Node);
                    // The frame is shrunk by one pixel because DrawRectangle's outline extends one
                    // pixel beyond the given width and height.
                    focusBounds.Size = new Size(focusBounds.Width - 1, focusBounds.Height - 1);
                    e.Graphics.DrawRectangle(focusPen, focusBounds);
                }
            }

        }
        /// <summary>
        /// Widens a node's bounds to the right so they include its tag text. Nodes without a Tag
        /// keep their normal bounds.
        /// </summary>
        private Rectangle NodeBounds(TreeNode node)
        {
            // Set the return value to the normal node bounds.
            Rectangle bounds = node.Bounds;
            if (node.Tag != null)
            {
                // Retrieve a Graphics object from the TreeView handle
                // and use it to calculate the display width of the tag.
                Graphics g = this.trvSelectMenu.CreateGraphics();
                // Tag width is the measured text width plus 6 pixels of padding, using the same
                // font that draws the tag.
                int tagWidth = (int)g.MeasureString
                    (node.Tag.ToString(), tagFont).Width + 6;

                // Adjust the node bounds using the calculated value.
                bounds.Offset(tagWidth / 2, 0);
                // The offset and inflate together keep the left edge and add the full tag width on
                // the right. For example, a tag width of 36 moves the rectangle 18 to the right,
                // then inflates it by 18 on each side, so the left edge is unchanged and the width
                // grows by 36.
                bounds = Rectangle.Inflate(bounds, tagWidth / 2, 0);
                g.Dispose();
            }

            return bounds;
        }
        #endregion

        /// <summary>
        /// The small untitled panel at the bottom-left opens the server-address dialog on
        /// double-click. Confirming writes RemoteConfig to the same XML file Apply writes to.
        /// </summary>
        private void btnDB_DoubleClick(object sender, EventArgs e)
        {
            ChangeSvrAddreFm dbSettingFm = new ChangeSvrAddreFm();
            if (dbSettingFm.ShowDialog() == DialogResult.OK)
                XmlManager.XMLSerialize(Global.StartupPath + "\\config\\RManager.xml", SystemConfig.RemoteConfig, typeof(RManager));
        }
    }
}
