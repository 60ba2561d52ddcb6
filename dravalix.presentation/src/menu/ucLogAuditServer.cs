/*
 * Shows rows of the tAuditServer table in a list view and lets logon uid 0 filter, export, print
 * and delete them. AddSearchCondition turns the two date pickers and the section, detail and
 * process combos into a where clause. btnSearch_Click and btnDelete_Click both send that same
 * clause through SocketManager.UDBClient: the first for a count and then a row fetch, the second
 * for a delete. Filters go out as numeric codes, picked by comparing combo text with MultiLanguage
 * texts, and fetched codes are mapped back to texts by switches, so both sides must keep the same
 * numbering. The combos stay empty until InitControlText fills them; after that,
 * cbbSection_SelectedIndexChanged rebuilds the detail combo whenever the section changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;


using dravalix.common;
using dravalix.controls;
using dravalix.socket;
using dravalix.socket.client;
using dravalix.datamodel;

namespace dravalix.presentation.view.menu
{
	/// <summary>
	/// Admin screen listing the tAuditServer audit trail, with filters for period, section, detail
	/// and process, plus CSV export and printing. Reading and deleting entries require logon uid 0.
	/// </summary>
	public class ucLogAuditServer : System.Windows.Forms.UserControl, IBasicStyle
	{
		/// <summary>
		/// Owns the tool tip and the print menu, which are both created with this container, so
		/// disposing it in Dispose also disposes those two.
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Lower bound of the period. Its check box decides whether AddSearchCondition writes the
        /// bound at all, and btnSearch_Click compares its value with dtpEndDate before querying.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        /// <summary>
        /// Holds the fetched rows. Its item count gates export, printing and deletion, and it does
        /// its own CSV writing, preview and printing.
        /// </summary>
        private dravalix.controls.ListViewEx lsvData;
		private System.Windows.Forms.Label lblFromTo;
		private System.Windows.Forms.Label lblPeriod;
        /// <summary>
        /// Upper bound of the period. When its check box is ticked, AddSearchCondition writes it
        /// with 59 as the seconds.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        /// <summary>
        /// The seven headers sit in lsvData in the order date, user, section, detail, process,
        /// target, remark, as set in InitializeComponent. btnSearch_Click adds sub-items in that
        /// same order, so moving a column means moving its SubItems.Add as well.
        /// </summary>
        private System.Windows.Forms.ColumnHeader col_date;
        private System.Windows.Forms.ColumnHeader col_id;
        private System.Windows.Forms.ColumnHeader col_section;
        private System.Windows.Forms.ColumnHeader col_target;
        private System.Windows.Forms.ColumnHeader col_proc;
        /// <summary>
        /// Shows "Count: n" over lsvData after a search. Here n is the number of rows actually
        /// added, or 0 when the count finds nothing.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        private dravalix.controls.ColorButton btnSearch;
        private dravalix.controls.ColorButton btnDelete;
        private System.Windows.Forms.ColumnHeader col_remark;
        private System.Windows.Forms.Label lblSection;
        /// <summary>
        /// Index 0 is "All". AddSearchCondition maps the text of any other entry to an L_Section
        /// code, and each change of selection rebuilds cbbDetail.
        /// </summary>
        private System.Windows.Forms.ComboBox cbbSection;
        /// <summary>
        /// Save and Print stay enabled for every uid, unlike Delete. They act only on rows already
        /// in the list, and only uid 0 can load rows.
        /// </summary>
        private dravalix.controls.ColorButton btnSave;
        private dravalix.controls.ColorButton btnPrint;
        private System.Windows.Forms.Label lblContent;
        /// <summary>
        /// Process filter. Besides the entries from InitControlText, it can gain a TXT_SET entry
        /// from cbbSection_SelectedIndexChanged.
        /// </summary>
        private System.Windows.Forms.ComboBox cbbProcess;
        /// <summary>
        /// Opened at btnPrint. Its three items forward to lsvData's preview, page setup and print.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ctmPrint;
        private System.Windows.Forms.ToolStripMenuItem mnuPreview;
        private System.Windows.Forms.ToolStripMenuItem mnuPageSetup;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.Label lblDetail;
        /// <summary>
        /// Detail filter, rebuilt for the chosen section by cbbSection_SelectedIndexChanged. It has
        /// no change handler of its own.
        /// </summary>
        private System.Windows.Forms.ComboBox cbbDetail;
        private System.Windows.Forms.ColumnHeader col_detail;

        /// <summary>
        /// Builds the controls, locks Delete for any uid other than 0, presets the period to today
        /// and hooks the list view's progress event. The combos stay empty here; InitControlText
        /// fills them.
        /// </summary>
        public ucLogAuditServer()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // Only logon uid 0 gets an enabled Delete button. btnDelete_Click checks the uid again
            // as well.
            if (SystemConfig.LogonInfo.uid != 0)
            {
                this.btnDelete.Enabled = false;
            }

            // Time Setting
            DateTime now = System.DateTime.Now;

            // The default period is the whole of today, from 00:00:00 to 23:59:59.
            DateTime start = new DateTime(now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 0, 0, 0);
            // The designer does not change Checked on either picker, so both keep the control
            // default of ticked, and a first search is limited to today.
            dtpStartDate.Value = start;

            // The picker shows minutes only, and AddSearchCondition appends "59" to the minute
            // string, so when ticked this end is queried as yyyyMMdd235959 for today.
            DateTime end = new DateTime(now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 23, 59, 59);
            dtpEndDate.Value = end;

            // Relays the list view's progress messages to the wait dialog during its long
            // operations.
            lsvData.onUpdateMsg += new dravalix.controls.ListViewEx.UpdateMsgDelegate(this.onUpdateMsg);
        }

        #region IBasicStyle Memebers

        /// <summary>
        /// Texts come from MultiLanguage, and AddSearchCondition later compares combo text against
        /// the same lookups. Running this again after a language change rebuilds the combos, so the
        /// two stay in step.
        /// </summary>
        public void InitControlText()
        {
            // Labels, buttons and column headers take their texts from MultiLanguage here,
            // replacing the texts set in InitializeComponent.
            this.lblPeriod.Text     = MultiLanguage.GetText(MultiLanUnique.LBL_PERIOD);
            this.lblSection.Text    = MultiLanguage.GetText(MultiLanUnique.LBL_SECTION);
            this.lblDetail.Text     = MultiLanguage.GetText(MultiLanUnique.LBL_DETAIL);
            this.lblContent.Text    = MultiLanguage.GetText(MultiLanUnique.LBL_PROCESS);
            this.btnSearch.Text     = MultiLanguage.GetText(MultiLanUnique.BTN_SEARCH);
            this.btnDelete.Text     = MultiLanguage.GetText(MultiLanUnique.BTN_DELETE);
            this.btnSave.Text       = MultiLanguage.GetText(MultiLanUnique.BTN_SAVE);
            this.btnPrint.Text      = MultiLanguage.GetText(MultiLanUnique.BTN_PRINT);

            // Column headers reuse several label keys, so one MultiLanguage entry names both a
            // filter and its column.
            this.col_date.Text      = MultiLanguage.GetText(MultiLanUnique.COL_DATE);
            this.col_id.Text        = MultiLanguage.GetText(MultiLanUnique.LBL_USER);
            this.col_section.Text   = MultiLanguage.GetText(MultiLanUnique.LBL_SECTION);
            this.col_detail.Text    = MultiLanguage.GetText(MultiLanUnique.LBL_DETAIL);
            this.col_target.Text    = MultiLanguage.GetText(MultiLanUnique.COL_TARGET);
            this.col_proc.Text      = MultiLanguage.GetText(MultiLanUnique.LBL_PROCESS);
            this.col_remark.Text    = MultiLanguage.GetText(MultiLanUnique.COL_REMARK);

            // Index 0 of each combo must be "All", because AddSearchCondition skips the filter
            // only at index 0. Below that, the order of the entries does not matter, since filters
            // are matched by text.
            this.cbbSection.Items.Clear();
            // Clearing first lets this method run more than once without doubling the entries.
            this.cbbSection.Items.Add(   MultiLanguage.GetText(MultiLanUnique.LBL_ALL));
            // Each entry below needs a matching branch in AddSearchCondition and a case in the
            // section switch of btnSearch_Click. Without them, the entry filters as L_Section = 0,
            // and rows with its code show as UDR_EVENT.
            this.cbbSection.Items.Add(   MultiLanguage.GetText(MultiLanUnique.TXT_SERVER_MANAGER));
            this.cbbSection.Items.Add(   MultiLanguage.GetText(MultiLanUnique.TXT_DB_MANAGER));
            this.cbbSection.Items.Add(   MultiLanguage.GetText(MultiLanUnique.TXT_DB_ADMIN));
            this.cbbSection.Items.Add(   MultiLanguage.GetText(MultiLanUnique.TXT_AGENT));
            this.cbbSection.Items.Add(   MultiLanguage.GetText(MultiLanUnique.TXT_CLIENT));
            this.cbbSection.Items.Add(   MultiLanguage.GetText(MultiLanUnique.TXT_PROCESS));
            this.cbbSection.Items.Add(   MultiLanguage.GetText(MultiLanUnique.TXT_AUDIT));
            this.cbbSection.Items.Add(   MultiLanguage.GetText(MultiLanUnique.TXT_LICENSE));
            this.cbbSection.Items.Add(   MultiLanguage.GetText(MultiLanUnique.MSG_CAPTION_UPDATE));
            this.cbbSection.Items.Add(   MultiLanguage.GetText(MultiLanUnique.TXT_UPDATE_SERVICE));
			this.cbbSection.Items.Add(   MultiLanguage.GetText(MultiLanUnique.CMB_UPDATE_SETTING));
			this.cbbSection.Items.Add(MultiLanguage.GetText(MultiLanUnique.CMB_BACKUP_SETTING));
            this.cbbSection.Items.Add(   MultiLanguage.GetText(MultiLanUnique.LBL_HELP));
            this.cbbSection.Items.Add(   MultiLanguage.GetText(MultiLanUnique.MNU_SETTING));
            
            //Initialize Default value
            this.cbbSection.SelectedIndex = 0;

            // Setting the section to index 0 above raises SelectedIndexChanged, so
            // cbbSection_SelectedIndexChanged has already put "All" into this combo. The lines
            // here rebuild it the same way.
            this.cbbDetail.Items.Clear();
            this.cbbDetail.Items.Add( MultiLanguage.GetText(MultiLanUnique.LBL_ALL));
            this.cbbDetail.SelectedIndex = 0;

            // TXT_SET is not part of this base list. Clearing here also removes any TXT_SET
            // entries that cbbSection_SelectedIndexChanged added earlier.
            this.cbbProcess.Items.Clear();
            this.cbbProcess.Items.Add(   MultiLanguage.GetText(MultiLanUnique.LBL_ALL));
            // These six entries map to process codes 1 to 6 in AddSearchCondition. The two agent
            // entries below map to 7 and 8.
            this.cbbProcess.Items.Add(   MultiLanguage.GetText(MultiLanUnique.TXT_ADD));
            this.cbbProcess.Items.Add(   MultiLanguage.GetText(MultiLanUnique.TXT_EDIT));
            this.cbbProcess.Items.Add(   MultiLanguage.GetText(MultiLanUnique.TXT_DELETE));
            this.cbbProcess.Items.Add(   MultiLanguage.GetText(MultiLanUnique.TXT_VIEW));
            this.cbbProcess.Items.Add(   MultiLanguage.GetText(MultiLanUnique.TXT_PRINT));
            this.cbbProcess.Items.Add(   MultiLanguage.GetText(MultiLanUnique.TXT_EXPORT));
            
            this.cbbProcess.Items.Add(   MultiLanguage.GetText(MultiLanUnique.TXT_AGENT_START));
            this.cbbProcess.Items.Add(   MultiLanguage.GetText(MultiLanUnique.TXT_AGENT_END));

            // Starting on "All" means no process condition is written until the user picks one.
            this.cbbProcess.SelectedIndex = 0;
            
        }

        /// <summary>
        /// Sets the user control's font. No child control sets a Font in InitializeComponent, so
        /// all of them inherit this one.
        /// </summary>
        public void InitFont(Font font)
        {
            this.Font = font;
        }

        /// <summary>
        /// Loads nothing. Rows are fetched only by btnSearch_Click.
        /// </summary>
        public void InitData()
        {
        }

        /// <summary>
        /// Releases nothing here; the components container is freed in Dispose.
        /// </summary>
        public void Destroy()
        {
        }

		#endregion

        /// <summary>
        /// Rebuilds the detail list for the chosen section, always with "All" first. The texts must
        /// equal those tested in AddSearchCondition. Resetting to index 0 keeps a detail filter
        /// from one section from carrying over to another.
        /// </summary>
        private void cbbSection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing also throws away the old selection. Without the reset below, SelectedIndex
            // would be -1, and AddSearchCondition would treat it as a real filter and write
            // L_Detail = 0.
            cbbDetail.Items.Clear();
            cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_ALL));

            // Sections are matched by their translated text, as AddSearchCondition matches them. A
            // section text that matches no branch, such as "All" itself, is left with only "All"
            // in the detail combo.
            if ( cbbSection.Text ==  MultiLanguage.GetText(MultiLanUnique.TXT_SERVER_MANAGER))
            {
                // LBL_GENERAL maps to detail code 0 whatever the section. "General" under one
                // section is told apart from "General" under another only by the L_Section
                // condition written with it.
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_GENERAL));
                // After General at 0, the server manager details map to codes 1 to 5.
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_DISTRIBUTE));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_LOGTYPE));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_OPTION));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_REMOTE));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_RESTORE));
            }
            else if ( cbbSection.Text == MultiLanguage.GetText(MultiLanUnique.TXT_DB_MANAGER) )
            {
                // Database manager details map to 0, then 10 to 17, in AddSearchCondition.
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_GENERAL)); 
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_DB_USERS));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_PERMISSION));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_USER_WORK));
                cbbDetail.Items.Add( MultiLanguage.GetText(MultiLanUnique.TXT_EXTRA_FIELD));
                cbbDetail.Items.Add( MultiLanguage.GetText(MultiLanUnique.TXT_CODE));
                cbbDetail.Items.Add( MultiLanguage.GetText(MultiLanUnique.CMB_DATA_MANAGEMENT));
                cbbDetail.Items.Add( MultiLanguage.GetText(MultiLanUnique.LBL_LEVEL));
                cbbDetail.Items.Add( MultiLanguage.GetText(MultiLanUnique.MNU_BOARD));
                // This adds an entry to the process combo, not the detail combo. It stays there
                // after the section changes, and it is added again each time this section is
                // chosen.
                cbbProcess.Items.Add( MultiLanguage.GetText(MultiLanUnique.TXT_SET));
            }
            else if (cbbSection.Text == MultiLanguage.GetText(MultiLanUnique.TXT_DB_ADMIN))
            {
                // Database admin and agent offer only General, so their one detail filter is
                // L_Detail = 0.
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_GENERAL));
            }
            else if (cbbSection.Text == MultiLanguage.GetText(MultiLanUnique.TXT_AGENT))
            {
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_GENERAL));
            }
            else if (cbbSection.Text == MultiLanguage.GetText(MultiLanUnique.TXT_CLIENT))
            {
                // Client details map to codes 20 to 23.
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_NORMAL));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_DOWNLOAD));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_UPLOAD));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_BUILD));
            }
            else if (cbbSection.Text == MultiLanguage.GetText(MultiLanUnique.TXT_PROCESS))
            {
                // Process details map to codes 30 and 31.
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_ACQUISITION));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_MATCHING));
            }
            else if (cbbSection.Text == MultiLanguage.GetText(MultiLanUnique.TXT_AUDIT))
            {
                // Audit details map to codes 40 to 46.
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_VERIFICATION));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.CMB_PERSONAL_SEARCH));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_IDENTIFICATION));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.CMB_TWO_PERSON_AREA));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_DELETE_ALL));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.CMB_START_AUDIT));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_EXTERNAL_START));
            }
            else if (cbbSection.Text == MultiLanguage.GetText(MultiLanUnique.TXT_LICENSE))
            {
                // License details map to codes 50 to 53.
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_EMERGENCY));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.COL_REV));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.MNU_IGNORE));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_TERMINATED));
            }
            else if (cbbSection.Text == MultiLanguage.GetText(MultiLanUnique.MSG_CAPTION_UPDATE))
            {
                // Update details map to codes 60 and 61.
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_USERS));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_REMOTE));
            }
            else if (cbbSection.Text == MultiLanguage.GetText(MultiLanUnique.TXT_UPDATE_SERVICE))
            {
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.MNU_CLIENT));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.MNU_FINGERPRINT_SENSOR));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_FACE_MODULE));
                // MNU_RF_MODULE and LBL_RF_MODULE are separate keys, tested in AddSearchCondition
                // as 72 and 78. If both keys return the same text, the earlier branch wins, and 72
                // is written for either entry.
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.MNU_RF_MODULE));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.MNU_WALLET));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.SCANSIGMA_MODULE));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.AXON_MODULE));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_TERMINAL));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_QRCODE_MODULE));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_RF_MODULE));
            }
            else if (cbbSection.Text == MultiLanguage.GetText(MultiLanUnique.CMB_UPDATE_SETTING))
			{
                // Update setting details map to codes 80 to 86.
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_START));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_STOP));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_RESTART));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_CHECK_VERSION));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_CONNECT_UPDATE_SERVER));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_SEND_UPDATE_FILE));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_DISCONNECT_UPDATE_SERVER));
			}
			else if (cbbSection.Text == MultiLanguage.GetText(MultiLanUnique.CMB_BACKUP_SETTING))
			{
			    // Backup setting details map to codes 90 to 95.
			    cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_SERVER_COUNT));
			    cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_DEVICE_SERVER));
			    cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_DEVICE_CAGENT));
			    cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_DEVICE_BWALLET));
			    cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_COMPLETE));
			    cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.BTN_INIT));
			}
			else if (cbbSection.Text == MultiLanguage.GetText(MultiLanUnique.LBL_HELP))
            {
                // Help details map to codes 100 to 104.
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_HELP_MANUAL));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_HELP_VERSION));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_HELP_LICENSE));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_HELP_SUPPORT));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_HELP_CONTACT));
            }
            else if (cbbSection.Text == MultiLanguage.GetText(MultiLanUnique.MNU_SETTING))
            {
                // Setting details map to codes 110 to 121: twelve codes for the twelve entries.
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_GENERAL));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_LANGUAGE));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_FONT));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_COLOR));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_LOGIN));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_PASSWORD));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_DISPLAY));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_SOUND));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_ALARM));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_NOTICE));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_EXPORT));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_INIT));
            }

            // cbbDetail has no SelectedIndexChanged handler, so this reset only changes what
            // AddSearchCondition will read.
            cbbDetail.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads the matching entries in two steps: first a count, to refuse an empty or oversized
        /// result, then a fetch of the rows.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The list is cleared before the permission check, so a refused search also empties
            // the screen.
            this.lsvData.Items.Clear();
            // Only logon uid 0 may read this log. The constructor also disables Delete for every
            // other uid, but Search stays enabled and is refused here.
            if (SystemConfig.LogonInfo.uid != 0)
            {
                // The refusal returns before any request is sent and before the wait dialog opens.
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_NO_PERMIT_1));
                return;
            }

            // Both picker values are compared even when a check box is cleared and that bound will
            // not be used.
            if ( this.dtpStartDate.Value > this.dtpEndDate.Value )
            {
                // MSG_ERR_102 is shown and nothing is queried. The list was already emptied above.
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_ERR_102));
                return;
            }

            string where = "";
            // where is now either empty or a clause starting with "where". The count uses it as it
            // is; the fetch uses it with the order clause added.
            AddSearchCondition(ref where);

            int tCount = 0;
            // The count is taken with the same condition that the fetch uses, so the progress
            // total and the row limit both refer to the rows about to be read.
            byte ret = SocketManager.UDBClient.dbGetRecordCount("tAuditServer", where, ref tCount);
            // If the count request returns anything but RSP_OK, neither limit check runs. The
            // fetch still goes ahead, and tCount, with whatever value the call left, serves as the
            // progress total.
            if (ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
            {
                // With no rows the tooltip still gets reset to zero, so an earlier count is not
                // left showing.
                if (tCount < 1)
                {
                    this.toolTip.SetToolTip(this.lsvData, string.Format("Count: 0" ));
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.NO_DATA));
                    return;
                }   
                else if (tCount > SystemConfig.RemoteConfig.General.SearchLstMaxCnt )
                {
                    // Example: with SearchLstMaxCnt 1000 and 1500 matching rows, the message shows
                    // the INF_SEARCH_LIST_MAX_COUNT text followed by "Count: 1500", and nothing is
                    // fetched until the filter is narrowed. Exactly 1000 rows still pass.
                    MessageBoxEx.Show(string.Format( "{0} Count: {1}", MultiLanguage.GetText(MultiLanUnique.INF_SEARCH_LIST_MAX_COUNT), tCount ) );
                    return;
                }
            }
            
            // The wait dialog opens only after every early return above, so none of them has to
            // close it. From here on, the finally block closes it.
            WaitDialog.Show(true);
            // Before the first row this shows the text alone. After each row, the same text is
            // shown with the counts.
            WaitDialog.Message(Global.strProcessing);

            string strSQL;

            // The size of each buffer caps what can be received for its column: 15 bytes for the
            // event time, 31 for the target and 128 for the remark. Each il buffer starts as a
            // zero Int32 and later receives that column's length.
            byte[] bEventTime = new byte[15];
            byte[] ilEventTime = BitConverter.GetBytes(0);
            // A long column needs exactly 4 bytes, since BitConverter.ToInt32 reads 4 bytes from
            // offset 0.
            byte[] bLogonID = new byte[4];
            byte[] ilLogonID = BitConverter.GetBytes(0);
            byte[] bSection = new byte[4];
            byte[] ilSection = BitConverter.GetBytes(0);
            byte[] bDetail = new byte[4];
            byte[] ilDetail = BitConverter.GetBytes(0);
            byte[] bProcess = new byte[4];
            byte[] ilProcess = BitConverter.GetBytes(0);
            byte[] bTarget = new byte[31];
            byte[] ilTarget = BitConverter.GetBytes(0);
            byte[] bRemark = new byte[128];
            byte[] ilRemark = BitConverter.GetBytes(0);

            // Counts the rows added to the list. It drives the progress text and the final
            // tooltip.
            int i = 0;

            // Newest entries come first. The condition may be empty, and then only the order
            // clause is sent.
            strSQL = where + " Order by C_EventTime Desc";
            // dbFetchRead sits inside the try, so the finally block runs dbFetchEnd even when the
            // read itself was refused.
            try
            {
                // The 7 must equal the number of column groups that follow. Each group is a column
                // name, its type, a receive buffer, that buffer's length and a 4-byte buffer for
                // the received length. The same buffers are refilled on every dbFetchGet, so each
                // row's values are turned into ints and strings before the next call.
                ret = SocketManager.UDBClient.dbFetchRead("tAuditServer", 7, strSQL,
                    "C_EventTime", UDBClient.DefColType.COL_CHAR,       bEventTime, bEventTime.Length,  ilEventTime,
                    "L_LogonID",   UDBClient.DefColType.COL_LONG,       bLogonID,   bLogonID.Length,    ilLogonID,
                    "L_Section",   UDBClient.DefColType.COL_LONG,       bSection,   bSection.Length,    ilSection,
                    "L_Detail",    UDBClient.DefColType.COL_LONG,       bDetail,    bDetail.Length,     ilDetail,
                    "L_Process",   UDBClient.DefColType.COL_LONG,       bProcess,   bProcess.Length,    ilProcess,
                    "C_Target",    UDBClient.DefColType.COL_CHAR,    bTarget,    bTarget.Length,     ilTarget,
                    "C_Remark",    UDBClient.DefColType.COL_CHAR,    bRemark,    bRemark.Length,     ilRemark );

                // The loop ends on the first non-OK code from dbFetchGet. Only DBQueryFail is
                // reported; any other code is taken as the end of the rows.
                while(ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK )
                {
                    // Each call refills the seven buffers bound by dbFetchRead with the next row.
                    // The first call happens only if dbFetchRead returned RSP_OK; otherwise its
                    // code skips the loop and goes straight to the RSP_ERROR check below.
                    ret = SocketManager.UDBClient.dbFetchGet();
                    if (ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    {
                        // Each text column is cut to the length the server wrote into its 4-byte
                        // length buffer, not to the size of the buffer.
                        string eventTime    = Common.GetString(bEventTime, 0, BitConverter.ToInt32(ilEventTime, 0));
                        // Long columns arrive as 4 raw bytes and are read as Int32 in the
                        // platform's byte order.
                        int logonID         = BitConverter.ToInt32(bLogonID, 0);
                        int section         = BitConverter.ToInt32(bSection, 0);
                        int detail          = BitConverter.ToInt32(bDetail, 0);
                        int proc            = BitConverter.ToInt32(bProcess, 0);
                        string target       = Common.GetString(bTarget, 0, BitConverter.ToInt32(ilTarget, 0));
                        string remark       = Common.GetString(bRemark, 0, BitConverter.ToInt32(ilRemark, 0));

                        // Inserts run from the rightmost offset leftward, so each earlier offset
                        // still points into the untouched part of the string. A stamp in the form
                        // yyyyMMddHHmmss becomes "yyyy-MM-dd HH:mm:ss": ":" goes in at 12, then at
                        // 10, a space at 8, and "-" at 6 and 4. Doing them left to right would
                        // shift every later offset by one per insert. A stamp shorter than 13
                        // characters throws ArgumentOutOfRangeException here, inside the try, so
                        // the finally block still ends the fetch.
                        string sDate = eventTime.Insert(12, ":").Insert(10, ":").Insert(8, " ").Insert(6, "-").Insert(4, "-");

                        // The formatted date is the item's own text and fills the first column.
                        // The six sub-items added below fill the other columns in order.
                        ListViewItem item = new ListViewItem(sDate);

                        string user;
                        // A negative logon ID is shown as "Global Master" and 0 as the system
                        // master. Only positive IDs are looked up in the user table.
                        if (logonID < 0)
                            user = "Global Master";
                        else if (logonID == 0)
                            user = MultiLanguage.GetText(MultiLanUnique.SYS_MASTER);
                        else
                            user = SystemConfig.UserInfo.GetUser(logonID).Name;

                        // Pads the ID to uidCipher digits. With uidCipher 4, ID 7 shows as "0007 :
                        // name".
                        string userInfo = string.Format("{0} : {1}", logonID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), user);
                        // Example: with uidCipher 4, logon ID 0 gives "0000 : " followed by the
                        // SYS_MASTER text, and -1 gives "00-1", since PadLeft puts the zeros
                        // before the sign. An ID longer than uidCipher digits is not cut.
                        item.SubItems.Add(userInfo);

                        // These section codes are the stored L_Section values and must match
                        // AddSearchCondition. Any code without a case, including one with no entry
                        // in the section combo, is shown as UDR_EVENT. sDate is reused here only
                        // as a scratch string for each column's text.
                        switch (section)
                        {
                            // Code 0 has its own text, separate from the UDR_EVENT fallback.
                            case 0: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_UNKNOWN_SECTION); break;
                            case 1: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_SERVER_MANAGER); break;
                            case 2: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_DB_MANAGER); break;
                            case 3: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_DB_ADMIN); break;
                            case 4: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_AGENT); break;
                            case 5: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_CLIENT); break;
                            case 6: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_PROCESS); break;
						    case 7: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_AUDIT); break;
						    case 8: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_LICENSE); break;
						    case 9: sDate = MultiLanguage.GetText(MultiLanUnique.MSG_CAPTION_UPDATE); break;
						    case 10: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_UPDATE_SERVICE); break;
						    // The numbering skips 11, both here and in AddSearchCondition, so no
						    // section entry produces it.
						    case 12: sDate = MultiLanguage.GetText(MultiLanUnique.CMB_UPDATE_SETTING); break;
                            case 13: sDate = MultiLanguage.GetText(MultiLanUnique.CMB_BACKUP_SETTING); break;
						    case 14: sDate = MultiLanguage.GetText(MultiLanUnique.LBL_HELP); break;
						    case 15: sDate = MultiLanguage.GetText(MultiLanUnique.MNU_SETTING); break;
                            default: sDate = MultiLanguage.GetText(MultiLanUnique.UDR_EVENT); break;
                        }
                        item.SubItems.Add(sDate);

                        // Codes run in blocks of ten per section, for example 10–17 for the
                        // database manager and 110–121 for settings. Codes without a case fall
                        // back to UDR_EVENT.
                        switch (detail)
                        {
                            // Code 0 is General for every section. The previous column shows which
                            // section it belongs to.
                            case 0: sDate = MultiLanguage.GetText(MultiLanUnique.LBL_GENERAL); break;
                            case 1: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_DISTRIBUTE); break;
                            case 2: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_LOGTYPE); break;
                            case 3: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_OPTION); break;
                            case 4: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_REMOTE); break;
                            case 5: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_RESTORE); break;
                            case 10: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_DB_USERS); break;
                            case 11: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_PERMISSION); break;
                            case 12: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_USER_WORK); break;
                            case 13: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_EXTRA_FIELD); break;
                            case 14: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_CODE); break;
                            case 15: sDate = MultiLanguage.GetText(MultiLanUnique.CMB_DATA_MANAGEMENT);break;
                            case 16: sDate = MultiLanguage.GetText(MultiLanUnique.LBL_LEVEL);break;
                            case 17: sDate = MultiLanguage.GetText(MultiLanUnique.MNU_BOARD);break;
                            case 20: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_NORMAL); break;
                            case 21: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_DOWNLOAD); break;
                            case 22: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_UPLOAD); break;
                            case 23: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_BUILD); break;
                            case 30: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_ACQUISITION); break;
						    case 31: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_MATCHING); break;
						    case 40: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_VERIFICATION); break;
						    case 41: sDate = MultiLanguage.GetText(MultiLanUnique.CMB_PERSONAL_SEARCH); break;
						    case 42: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_IDENTIFICATION); break;
						    case 43: sDate = MultiLanguage.GetText(MultiLanUnique.CMB_TWO_PERSON_AREA); break;
						    case 44: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_DELETE_ALL); break;
						    case 45: sDate = MultiLanguage.GetText(MultiLanUnique.CMB_START_AUDIT); break;
                            case 46: sDate = MultiLanguage.GetText(MultiLanUnique.LBL_EXTERNAL_START); break;
                            case 50: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_EMERGENCY); break;
                            case 51: sDate = MultiLanguage.GetText(MultiLanUnique.COL_REV); break;
                            case 52: sDate = MultiLanguage.GetText(MultiLanUnique.MNU_IGNORE); break;
                            case 53: sDate = MultiLanguage.GetText(MultiLanUnique.LBL_TERMINATED); break;
                            case 60: sDate = MultiLanguage.GetText(MultiLanUnique.LBL_USERS); break;
                            case 61: sDate = MultiLanguage.GetText(MultiLanUnique.LBL_REMOTE); break;
                            case 70: sDate = MultiLanguage.GetText(MultiLanUnique.MNU_CLIENT); break;
                            case 71: sDate = MultiLanguage.GetText(MultiLanUnique.LBL_FACE_MODULE); break;
                            case 72: sDate = MultiLanguage.GetText(MultiLanUnique.MNU_RF_MODULE); break;
                            case 73: sDate = MultiLanguage.GetText(MultiLanUnique.MNU_WALLET); break;
                            case 74: sDate = MultiLanguage.GetText(MultiLanUnique.SCANSIGMA_MODULE); break;
                            case 75: sDate = MultiLanguage.GetText(MultiLanUnique.AXON_MODULE); break;
                            case 76: sDate = MultiLanguage.GetText(MultiLanUnique.LBL_TERMINAL); break;
                            case 77: sDate = MultiLanguage.GetText(MultiLanUnique.LBL_QRCODE_MODULE); break;
                            case 78: sDate = MultiLanguage.GetText(MultiLanUnique.LBL_RF_MODULE); break;
                            case 80: sDate = MultiLanguage.GetText(MultiLanUnique.LBL_START); break;
                            case 81: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_STOP); break;
                            case 82: sDate = MultiLanguage.GetText(MultiLanUnique.LBL_RESTART); break;
                            case 83: sDate = MultiLanguage.GetText(MultiLanUnique.LBL_CHECK_VERSION); break;
                            case 84: sDate = MultiLanguage.GetText(MultiLanUnique.LBL_CONNECT_UPDATE_SERVER); break;
                            case 85: sDate = MultiLanguage.GetText(MultiLanUnique.LBL_SEND_UPDATE_FILE); break;
                            case 86: sDate = MultiLanguage.GetText(MultiLanUnique.LBL_DISCONNECT_UPDATE_SERVER); break;
                            case 90: sDate = MultiLanguage.GetText(MultiLanUnique.LBL_SERVER_COUNT); break;
                            case 91: sDate = MultiLanguage.GetText(MultiLanUnique.LBL_DEVICE_SERVER); break;
                            case 92: sDate = MultiLanguage.GetText(MultiLanUnique.LBL_DEVICE_CAGENT); break;
                            case 93: sDate = MultiLanguage.GetText(MultiLanUnique.LBL_DEVICE_BWALLET); break;
                            case 94: sDate = MultiLanguage.GetText(MultiLanUnique.LBL_COMPLETE); break;
                            case 95: sDate = MultiLanguage.GetText(MultiLanUnique.BTN_INIT); break;
						    case 100: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_HELP_MANUAL); break;
						    case 101: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_HELP_VERSION); break;
						    case 102: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_HELP_LICENSE); break;
						    case 103: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_HELP_SUPPORT); break;
						    case 104: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_HELP_CONTACT); break;
						    case 110: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_GENERAL); break;
						    case 111: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_LANGUAGE); break;
						    case 112: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_FONT); break;
						    case 113: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_COLOR); break;
						    case 114: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_LOGIN); break;
						    case 115: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_PASSWORD); break;
						    case 116: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_DISPLAY); break;
						    case 117: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_SOUND); break;
						    case 118: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_ALARM); break;
						    case 119: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_NOTICE); break;
						    case 120: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_EXPORT); break;
						    case 121: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_INIT); break;

                            default: sDate = MultiLanguage.GetText(MultiLanUnique.UDR_EVENT); break;
                        }
                        item.SubItems.Add(sDate);

                        // Codes 20–22 can be displayed but cannot be chosen in the process combo.
                        // Unlisted codes fall back to UDR_EVENT.
                        switch (proc)
                        {
                            // Unlike the section and detail switches, this one has no case 0.
                            case 1: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_ADD); break;
                            case 2: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_EDIT); break;
                            case 3: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_DELETE); break;
                            case 4: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_VIEW); break;
                            case 5: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_PRINT); break;
                            case 6: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_EXPORT); break;
                            case 7: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_AGENT_START); break;
                            case 8: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_AGENT_END); break;
                            // Code 9 can be chosen only while the process combo holds TXT_SET,
                            // which cbbSection_SelectedIndexChanged adds when the database manager
                            // section is picked.
                            case 9: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_SET); break;
                            case 20: sDate = MultiLanguage.GetText(MultiLanUnique.CMB_FILE_DOWNLOAD); break;
                            case 21: sDate = MultiLanguage.GetText(MultiLanUnique.TXT_SIGN_FILE_DOWNLOAD); break;
                            case 22: sDate = MultiLanguage.GetText(MultiLanUnique.CMB_FILE_UPLOAD); break;
                        
                            default: sDate = MultiLanguage.GetText(MultiLanUnique.UDR_EVENT); break;
                        }
                        item.SubItems.Add(sDate);
                        // Target and remark are shown as received, without any code mapping.
                        item.SubItems.Add(target);
                        item.SubItems.Add(remark);

                        // Rows are added one at a time while the fetch runs, in the newest-first
                        // order of the query.
                        this.lsvData.Items.Add(item);

                        i++;
                        // Example: after the 250th of 400 counted rows, this reports 250 of 400.
                        WaitDialog.Message(Global.strProcessing, i, tCount);
                    }
                }
                if ( ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR )
                {
                    // The message is fixed English, not a MultiLanguage text. Rows added before
                    // the error stay in the list.
                    MessageBoxEx.Show("[FR:tAuditServer] Fail to get AuditServer");
                }
            }
            finally
            {
                // This runs even if a row throws while being formatted, so the fetch opened by
                // dbFetchRead always ends and the wait dialog always closes. The tooltip shows i,
                // the number of rows actually added, which can be less than tCount.
                ret = SocketManager.UDBClient.dbFetchEnd();

                WaitDialog.Close();
                this.toolTip.SetToolTip(this.lsvData, string.Format("Count: {0}", i) );
            }
        }

        /// <summary>
        /// ListViewEx passes the total before the current count, while WaitDialog.Message takes the
        /// current count first, so the order is swapped here.
        /// </summary>
        private void onUpdateMsg(int tCount, int cCount, string msg)
        {
            WaitDialog.Message(msg, cCount, tCount);
        }

        /// <summary>
        /// Writes the rows already in the list to a CSV file the user picks. It sends no query, so
        /// the file holds what is on screen.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // An empty list is refused before the file dialog opens.
            if (this.lsvData.Items.Count == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.NO_DATA));
                return;
            }

            SaveFileDialog sfd = new SaveFileDialog();

            // The dialog opens in C:\. With RestoreDirectory set, the process's current directory
            // is put back after the dialog closes.
            sfd.InitialDirectory = @"C:\";
            sfd.Filter = "CSV Files (*.csv) |*.csv";
            // The default file name carries the current date as yyyyMMdd.
            sfd.FileName = string.Format("AuditServerLog_{0}.csv", DateTime.Now.ToString("yyyyMMdd"));
            // FilterIndex is 1-based, so 1 selects the only filter, the CSV one.
            sfd.FilterIndex = 1;
            sfd.RestoreDirectory = true;

            bool errChk;
            // Cancel leaves the method with nothing written and no wait dialog shown.
            if( sfd.ShowDialog(this) == DialogResult.OK )
            {
                // The wait dialog opens before the file name check, so the refusal path has to
                // close it before showing its message.
                WaitDialog.Show(true);
                // The test is case-sensitive and checks only the final three characters. A name
                // ending in ".CSV" is refused, and one ending in "csv" without a dot is accepted.
                if( !sfd.FileName.EndsWith("csv") )
                {
                    WaitDialog.Close();
                    MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.MSG_ERR_114) );
                    return;
                }
                // Only a true result shows the success message. A false result closes the dialog
                // with no message from this method.
                errChk = this.lsvData.SaveTextFile( sfd.FileName, 0 );
                WaitDialog.Close();
                if ( errChk == true )
                {
                    // The success box appears only after the wait dialog has closed.
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_SUCCESS_EXPORT) , "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Shows the print menu rather than printing directly. The menu items then act on the
        /// listed rows.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // With no rows, the menu is not shown at all.
            if (this.lsvData.Items.Count == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.NO_DATA));
                return;
            }

            // An empty Point places the menu at the button's own top-left corner.
            this.ctmPrint.Show(this.btnPrint, new Point());
        }

        /// <summary>
        /// Removes entries from tAuditServer on the server using the current filter. It runs only
        /// after a permission check, a non-empty list and a confirmation.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // This check does not depend on the constructor having disabled the button.
            if (SystemConfig.LogonInfo.uid != 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_NO_PERMIT_1));
                return;
            }

            // Deletion is allowed only after a search has listed at least one row. The rows are
            // not sent; only the filter is.
            if (this.lsvData.Items.Count < 1)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.NO_RESULT_TO_DELETE));
                return;
            }

            // Only Cancel stops the delete. Closing the box any other way proceeds only if
            // MessageBoxEx returns something other than Cancel.
            if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.DELETE_SELECTED_RESULT), "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }

            // The confirmation is asked before the wait dialog opens, so a cancel needs no
            // cleanup.
            WaitDialog.Show(true);

            string where = "";
            AddSearchCondition(ref where);
            // The delete uses the filter controls as they are now, not the rows in the list. If a
            // picker, check box or combo changed after the last search, a different set of entries
            // is removed than the one on screen. With both date check boxes cleared and every
            // combo on "All", AddSearchCondition passes an empty condition.
            byte ret = SocketManager.UDBClient.dbRecordDelete("tAuditServer", where);

            // The dialog is closed before either result message appears.
            WaitDialog.Close();

            // The list is cleared only when the delete succeeds. On failure the old rows stay on
            // screen.
            if (ret == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
            {
                this.lsvData.Items.Clear();
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.DELETE_SUCCESS));
            }
            else
            {
                // Like the fetch error, this message is fixed English text.
                MessageBoxEx.Show("[D:tAuditServer] Fail to delete AuditServer");
            }
        }

        /// <summary>
        /// Appends the period, section, detail and process filters to strSql as a where clause.
        /// Only the first condition written adds "where". Every later one adds " and ", so the
        /// caller must pass an empty string or an existing clause that already begins with "where".
        /// If no check box is ticked and every combo is on "All", strSql is left unchanged.
        /// </summary>
        private void AddSearchCondition(ref string strSql)
        {
            // Example: start ticked at 00:00, end ticked at 23:59, section database manager,
            // detail All and process Add give "where C_EventTime >= 'yyyyMMdd000000' and
            // C_EventTime <= 'yyyyMMdd235959' and  L_Section = 2 and  L_Process = 1" with that
            // day's digits. There are two spaces after each "and", because " and " and each
            // condition both bring one.
            string add = "";

            if ( this.dtpStartDate.Checked == true )
            {
                // The pickers show minutes only, so the bounds get seconds added here. The start
                // is padded with "00" and the end with "59", making an end of 23:59 match through
                // second 59 of that minute. Both sides are fixed-width digit strings, so the text
                // comparison on C_EventTime orders the same way as time does.
                add = string.Format(" C_EventTime >= '{0}00'", dtpStartDate.Value.ToString("yyyyMMddHHmm"));
                if (string.IsNullOrEmpty(strSql))
                {
                    strSql += "where";
                }
                strSql += add;
            }

            if (this.dtpEndDate.Checked == true )
            {
                // Example: an end picker at 17:45 gives C_EventTime <= 'yyyyMMdd174559', so events
                // logged during that minute are included.
                add = string.Format(" C_EventTime <= '{0}59'", dtpEndDate.Value.ToString("yyyyMMddHHmm"));
                if (string.IsNullOrEmpty(strSql))
                {
                    strSql += "where";
                }
                else
                {
                    strSql += " and ";
                }
                strSql += add;
            }

            // L_Section
            if (cbbSection.SelectedIndex != 0)
            {
                // If the text matches no branch, n stays 0 and L_Section = 0 is written.
                // btnSearch_Click shows that code as TXT_UNKNOWN_SECTION.
                int n = 0;
                if (cbbSection.Text == MultiLanguage.GetText(MultiLanUnique.TXT_SERVER_MANAGER))
                {
                    n = 1;
                }
                else if (cbbSection.Text == MultiLanguage.GetText(MultiLanUnique.TXT_DB_MANAGER))
                {
                    n = 2;
                }
                else if (cbbSection.Text == MultiLanguage.GetText(MultiLanUnique.TXT_DB_ADMIN))
                {
                    n = 3;
                }
                else if (cbbSection.Text == MultiLanguage.GetText(MultiLanUnique.TXT_AGENT))
                {
                    n = 4;
                }
                else if (cbbSection.Text == MultiLanguage.GetText(MultiLanUnique.TXT_CLIENT))
                {
                    n = 5;
                }
                else if (cbbSection.Text == MultiLanguage.GetText(MultiLanUnique.TXT_PROCESS))
                {
                    n = 6;
                }
                else if (cbbSection.Text == MultiLanguage.GetText(MultiLanUnique.TXT_AUDIT))
                {
                    n = 7;
                }
                else if (cbbSection.Text == MultiLanguage.GetText(MultiLanUnique.TXT_LICENSE))
                {
                    n = 8;
                }
                else if (cbbSection.Text == MultiLanguage.GetText(MultiLanUnique.MSG_CAPTION_UPDATE))
                {
                    n = 9;
                }
                else if (cbbSection.Text == MultiLanguage.GetText(MultiLanUnique.TXT_UPDATE_SERVICE))
                {
                    n = 10;
                }
                else if (cbbSection.Text == MultiLanguage.GetText(MultiLanUnique.CMB_UPDATE_SETTING))
                {
                    n = 12;
                }
                else if (cbbSection.Text == MultiLanguage.GetText(MultiLanUnique.CMB_BACKUP_SETTING))
                {
                    n = 13;
                }
                else if (cbbSection.Text == MultiLanguage.GetText(MultiLanUnique.LBL_HELP))
                {
                    n = 14;
                }
                else if (cbbSection.Text == MultiLanguage.GetText(MultiLanUnique.MNU_SETTING))
                {
                    n = 15;
                }

                // An empty strSql means no date bound was written, so this condition opens the
                // clause.
                if (string.IsNullOrEmpty(strSql))
                {
                    strSql += "where";
                }
                else
                {
                    strSql += " and ";
                }
                // The code goes in as a bare integer, so L_Section is compared as a number.
                strSql += string.Format(" L_Section = {0}", n);
            }


            // L_Detail
            if (cbbDetail.SelectedIndex != 0)
            {
                // n starts at 0, which is also the General code, so a text that matches no branch
                // filters the same as General.
                int n = 0;
                if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.LBL_GENERAL))
                {
                    n = 0;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_DISTRIBUTE))
                {
                    n = 1;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_LOGTYPE))
                {
                    n = 2;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_OPTION))
                {
                    n = 3;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_REMOTE))
                {
                    n = 4;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_RESTORE))
                {
                    n = 5;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_DB_USERS))
                {
                    // Each branch mirrors one case of the detail switch in btnSearch_Click. Adding
                    // a detail means adding it there, here and in the section's list in
                    // cbbSection_SelectedIndexChanged.
                    n = 10;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_PERMISSION))
                {
                    n = 11;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_USER_WORK))
                {
                    n = 12;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_EXTRA_FIELD))
                {
                    n = 13;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_CODE))
                {
                    n = 14;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.CMB_DATA_MANAGEMENT))
                {
                    n = 15;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.LBL_LEVEL))
                {
                    n = 16;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.MNU_BOARD))
                {
                    n = 17;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_NORMAL))
                {
                    n = 20;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_DOWNLOAD))
                {
                    n = 21;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_UPLOAD))
                {
                    n = 22;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_BUILD))
                {
                    n = 23;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_ACQUISITION))
                {
                    n = 30;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_MATCHING))
                {
                    n = 31;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_VERIFICATION))
                {
                    n = 40;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.CMB_PERSONAL_SEARCH))
                {
                    n = 41;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_IDENTIFICATION))
                {
                    n = 42;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.CMB_TWO_PERSON_AREA))
                {
                    n = 43;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_DELETE_ALL))
                {
                    n = 44;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.CMB_START_AUDIT))
                {
                    n = 45;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.LBL_EXTERNAL_START))
                {
                    n = 46;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_EMERGENCY))
                {
                    n = 50;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.COL_REV))
                {
                    n = 51;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.MNU_IGNORE))
                {
                    n = 52;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.LBL_TERMINATED))
                {
                    n = 53;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.LBL_USERS))
                {
                    n = 60;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.LBL_REMOTE))
                {
                    n = 61;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.MNU_CLIENT))
                {
                    n = 70;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.LBL_FACE_MODULE))
                {
                    n = 71;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.MNU_RF_MODULE))
                {
                    n = 72;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.MNU_WALLET))
                {
                    n = 73;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.SCANSIGMA_MODULE))
                {
                    n = 74;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.AXON_MODULE))
                {
                    n = 75;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.LBL_TERMINAL))
                {
                    n = 76;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.LBL_QRCODE_MODULE))
                {
                    n = 77;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.LBL_RF_MODULE))
                {
                    n = 78;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.LBL_START))
                {
                    n = 80;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_STOP))
                {
                    n = 81;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.LBL_RESTART))
                {
                    n = 82;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.LBL_CHECK_VERSION))
                {
                    n = 83;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.LBL_CONNECT_UPDATE_SERVER))
                {
                    n = 84;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.LBL_SEND_UPDATE_FILE))
                {
                    n = 85;
                }
                else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.LBL_DISCONNECT_UPDATE_SERVER))
                {
                    n = 86;
                }
				else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.LBL_SERVER_COUNT))
				{
				    n = 90;
				}
				else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.LBL_DEVICE_SERVER))
				{
				    n = 91;
				}
				else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.LBL_DEVICE_CAGENT))
				{
				    n = 92;
				}
				else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.LBL_DEVICE_BWALLET))
				{
				    n = 93;
				}
				else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.LBL_COMPLETE))
				{
				    n = 94;
				}
				else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.BTN_INIT))
				{
				    n = 95;
				}
				else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_HELP_MANUAL))
				{
				    n = 100;
				}
				else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_HELP_VERSION))
				{
				    n = 101;
				}
				else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_HELP_LICENSE))
				{
				    n = 102;
				}
				else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_HELP_SUPPORT))
				{
				    n = 103;
				}
				else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_HELP_CONTACT))
				{
				    n = 104;
				}
				else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_GENERAL))
				{
				    n = 110;
				}
				else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_LANGUAGE))
				{
				    n = 111;
				}
				else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_FONT))
				{
				    n = 112;
				}
				else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_COLOR))
				{
				    n = 113;
				}
				else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_LOGIN))
				{
				    n = 114;
				}
				else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_PASSWORD))
				{
				    n = 115;
				}
				else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_DISPLAY))
				{
				    n = 116;
				}
				else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_SOUND))
				{
				    n = 117;
				}
				else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_ALARM))
				{
				    n = 118;
				}
				else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_NOTICE))
				{
				    n = 119;
				}
				else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_EXPORT))
				{
				    n = 120;
				}
				else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TXT_SETTING_INIT))
				{
				    n = 121;
                }

                if( string.IsNullOrEmpty(strSql) )
                {
                    strSql += "where";
                }
                else
                {
                    strSql += " and ";
                }
                strSql += string.Format(" L_Detail = {0}", n);
            }

            // L_Process
            if (cbbProcess.SelectedIndex != 0)
            {
                // 0 is not a process code in the display switch. A text that matches no branch
                // here writes L_Process = 0, and btnSearch_Click shows that code as UDR_EVENT.
                int n = 0;
                if (cbbProcess.Text == MultiLanguage.GetText(MultiLanUnique.TXT_ADD))
                {
                    n = 1;
                }
                else if (cbbProcess.Text == MultiLanguage.GetText(MultiLanUnique.TXT_EDIT))
                {
                    n = 2;
                }
                else if (cbbProcess.Text == MultiLanguage.GetText(MultiLanUnique.TXT_DELETE))
                {
                    n = 3;
                }
                else if (cbbProcess.Text == MultiLanguage.GetText(MultiLanUnique.TXT_VIEW))
                {
                    n = 4;
                }
                else if (cbbProcess.Text == MultiLanguage.GetText(MultiLanUnique.TXT_PRINT))
                {
                    n = 5;
                }
                else if (cbbProcess.Text == MultiLanguage.GetText(MultiLanUnique.TXT_EXPORT))
                {
                    n = 6;
                }
                else if (cbbProcess.Text == MultiLanguage.GetText(MultiLanUnique.TXT_AGENT_START))
                {
                    n = 7;
                }
                else if (cbbProcess.Text == MultiLanguage.GetText(MultiLanUnique.TXT_AGENT_END))
                {
                    n = 8;
                }
                else if (cbbProcess.Text == MultiLanguage.GetText(MultiLanUnique.TXT_SET))
                {
                    n = 9;
                }
                
                if (string.IsNullOrEmpty(strSql))
                {
                    strSql += "where";
                }
                else
                {
                    strSql += " and ";
                }
                strSql += string.Format(" L_Process = {0}", n);
            }
        }

        /// <summary>
        /// The three print menu actions work on the rows already in lsvData. None of them queries
        /// the server again.
        /// </summary>
        private void mnuPreview_Click(object sender, EventArgs e)
        {
            this.lsvData.Preview("");
        }

        private void mnuPageSetup_Click(object sender, EventArgs e)
        {
            this.lsvData.PageSetup();
        }

        private void mnuPrint_Click(object sender, EventArgs e)
        {
            this.lsvData.Print(MultiLanguage.GetText(MultiLanUnique.MNU_CLIENT));
        }

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container, which holds the tool tip and the print menu, is released
			// only on an explicit Dispose, not during finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base call disposes the child controls in Controls, including lsvData and the
			// combos.
			base.Dispose( disposing );
		}

        /// <summary>
        /// Both date pickers show a check box and minutes only. The check box decides whether that
        /// bound is used, and AddSearchCondition adds the seconds itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.lblFromTo = new System.Windows.Forms.Label();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.lsvData = new dravalix.controls.ListViewEx();
            this.col_date = new System.Windows.Forms.ColumnHeader();
            this.col_id = new System.Windows.Forms.ColumnHeader();
            this.col_section = new System.Windows.Forms.ColumnHeader();
            this.col_detail = new System.Windows.Forms.ColumnHeader();
            this.col_proc = new System.Windows.Forms.ColumnHeader();
            this.col_target = new System.Windows.Forms.ColumnHeader();
            this.col_remark = new System.Windows.Forms.ColumnHeader();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnSearch = new dravalix.controls.ColorButton();
            this.btnDelete = new dravalix.controls.ColorButton();
            this.lblSection = new System.Windows.Forms.Label();
            this.cbbSection = new System.Windows.Forms.ComboBox();
            this.btnSave = new dravalix.controls.ColorButton();
            this.btnPrint = new dravalix.controls.ColorButton();
            this.lblContent = new System.Windows.Forms.Label();
            this.cbbProcess = new System.Windows.Forms.ComboBox();
            this.ctmPrint = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.lblDetail = new System.Windows.Forms.Label();
            this.cbbDetail = new System.Windows.Forms.ComboBox();
            this.ctmPrint.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartDate.Location = new System.Drawing.Point(91, 10);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.ShowCheckBox = true;
            this.dtpStartDate.Size = new System.Drawing.Size(157, 21);
            this.dtpStartDate.TabIndex = 7;
            // 
            // lblFromTo
            // 
            this.lblFromTo.AutoSize = true;
            this.lblFromTo.Location = new System.Drawing.Point(254, 14);
            this.lblFromTo.Name = "lblFromTo";
            this.lblFromTo.Size = new System.Drawing.Size(14, 12);
            this.lblFromTo.TabIndex = 15;
            this.lblFromTo.Text = "~";
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(13, 14);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(63, 12);
            this.lblPeriod.TabIndex = 14;
            this.lblPeriod.Text = "#기간 지정";
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndDate.Location = new System.Drawing.Point(274, 10);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.ShowCheckBox = true;
            this.dtpEndDate.Size = new System.Drawing.Size(157, 21);
            this.dtpEndDate.TabIndex = 6;
            // 
            // lsvData
            // 
            this.lsvData.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.lsvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_date,
            this.col_id,
            this.col_section,
            this.col_detail,
            this.col_proc,
            this.col_target,
            this.col_remark});
            this.lsvData.CurRectSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.lsvData.FullRowSelect = true;
            this.lsvData.GridLines = true;
            this.lsvData.GridLinesColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.lsvData.Location = new System.Drawing.Point(3, 76);
            this.lsvData.Message = "There are no items to show in this view";
            this.lsvData.Name = "lsvData";
            this.lsvData.Size = new System.Drawing.Size(932, 421);
            this.lsvData.SortList = true;
            this.lsvData.TabIndex = 23;
            this.lsvData.UseCompatibleStateImageBehavior = false;
            this.lsvData.View = System.Windows.Forms.View.Details;
            // 
            // col_date
            // 
            this.col_date.Text = "#지정 날짜";
            this.col_date.Width = 140;
            // 
            // col_id
            // 
            this.col_id.Text = "#아이디";
            this.col_id.Width = 120;
            // 
            // col_section
            // 
            this.col_section.Text = "#작업 분류";
            this.col_section.Width = 120;
            // 
            // col_detail
            // 
            this.col_detail.Text = "#상세 분류";
            this.col_detail.Width = 120;
            // 
            // col_proc
            // 
            this.col_proc.Text = "#작업 내용";
            this.col_proc.Width = 120;
            // 
            // col_target
            // 
            this.col_target.Text = "#작업 대상";
            this.col_target.Width = 120;
            // 
            // col_remark
            // 
            this.col_remark.Text = "#기타 사항";
            this.col_remark.Width = 120;
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.InitialDelay = 100;
            this.toolTip.ReshowDelay = 100;
            // 
            // btnSearch
            // 
            this.btnSearch.AccessibleDescription = "";
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSearch.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSearch.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnSearch.ButtonText = "#조회";
            this.btnSearch.ButtonTextColor = System.Drawing.Color.White;
            this.btnSearch.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnSearch.Location = new System.Drawing.Point(653, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(90, 25);
            this.btnSearch.TabIndex = 54;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleDescription = "";
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.btnDelete.ButtonColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.btnDelete.ButtonDownColor = System.Drawing.Color.FromArgb(92, 82, 92);
            this.btnDelete.ButtonText = "#삭제";
            this.btnDelete.ButtonTextColor = System.Drawing.Color.White;
            this.btnDelete.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnDelete.Location = new System.Drawing.Point(845, 39);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 25);
            this.btnDelete.TabIndex = 53;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblSection
            // 
            this.lblSection.AutoSize = true;
            this.lblSection.Location = new System.Drawing.Point(13, 41);
            this.lblSection.Name = "lblSection";
            this.lblSection.Size = new System.Drawing.Size(35, 12);
            this.lblSection.TabIndex = 14;
            this.lblSection.Text = "#분류";
            // 
            // cbbSection
            // 
            this.cbbSection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSection.FormattingEnabled = true;
            this.cbbSection.Location = new System.Drawing.Point(62, 37);
            this.cbbSection.Name = "cbbSection";
            this.cbbSection.Size = new System.Drawing.Size(147, 20);
            this.cbbSection.TabIndex = 55;
            this.cbbSection.SelectedIndexChanged += new System.EventHandler(this.cbbSection_SelectedIndexChanged);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleDescription = "";
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSave.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSave.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnSave.ButtonText = "#저장";
            this.btnSave.ButtonTextColor = System.Drawing.Color.White;
            this.btnSave.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnSave.Location = new System.Drawing.Point(749, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 25);
            this.btnSave.TabIndex = 54;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.AccessibleDescription = "";
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnPrint.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnPrint.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnPrint.ButtonText = "#인쇄";
            this.btnPrint.ButtonTextColor = System.Drawing.Color.White;
            this.btnPrint.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnPrint.Location = new System.Drawing.Point(845, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(90, 25);
            this.btnPrint.TabIndex = 54;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // lblContent
            // 
            this.lblContent.AutoSize = true;
            this.lblContent.Location = new System.Drawing.Point(461, 41);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(35, 12);
            this.lblContent.TabIndex = 14;
            this.lblContent.Text = "#내용";
            // 
            // cbbProcess
            // 
            this.cbbProcess.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbProcess.FormattingEnabled = true;
            this.cbbProcess.Location = new System.Drawing.Point(510, 37);
            this.cbbProcess.Name = "cbbProcess";
            this.cbbProcess.Size = new System.Drawing.Size(147, 20);
            this.cbbProcess.TabIndex = 55;
            // 
            // ctmPrint
            // 
            this.ctmPrint.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPreview,
            this.mnuPageSetup,
            this.mnuPrint});
            this.ctmPrint.Name = "contextMenuStrip1";
            this.ctmPrint.Size = new System.Drawing.Size(132, 70);
            // 
            // mnuPreview
            // 
            this.mnuPreview.Image = global::dravalix.presentation.Properties.Resources.page_preview;
            this.mnuPreview.Name = "mnuPreview";
            this.mnuPreview.Size = new System.Drawing.Size(131, 22);
            this.mnuPreview.Text = "Pre&View";
            this.mnuPreview.Click += new System.EventHandler(this.mnuPreview_Click);
            // 
            // mnuPageSetup
            // 
            this.mnuPageSetup.Image = global::dravalix.presentation.Properties.Resources.page_setup;
            this.mnuPageSetup.Name = "mnuPageSetup";
            this.mnuPageSetup.Size = new System.Drawing.Size(131, 22);
            this.mnuPageSetup.Text = "Page&Setup";
            this.mnuPageSetup.Click += new System.EventHandler(this.mnuPageSetup_Click);
            // 
            // mnuPrint
            // 
            this.mnuPrint.Image = global::dravalix.presentation.Properties.Resources.printer;
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Size = new System.Drawing.Size(131, 22);
            this.mnuPrint.Text = "&Print";
            this.mnuPrint.Click += new System.EventHandler(this.mnuPrint_Click);
            // 
            // lblDetail
            // 
            this.lblDetail.AutoSize = true;
            this.lblDetail.Location = new System.Drawing.Point(223, 42);
            this.lblDetail.Name = "lblDetail";
            this.lblDetail.Size = new System.Drawing.Size(63, 12);
            this.lblDetail.TabIndex = 14;
            this.lblDetail.Text = "#상세 분류";
            // 
            // cbbDetail
            // 
            this.cbbDetail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDetail.FormattingEnabled = true;
            this.cbbDetail.Location = new System.Drawing.Point(300, 38);
            this.cbbDetail.Name = "cbbDetail";
            this.cbbDetail.Size = new System.Drawing.Size(147, 20);
            this.cbbDetail.TabIndex = 55;
            // 
            // ucLogAuditServer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.cbbProcess);
            this.Controls.Add(this.cbbDetail);
            this.Controls.Add(this.cbbSection);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.dtpStartDate);
            this.Controls.Add(this.lsvData);
            this.Controls.Add(this.lblContent);
            this.Controls.Add(this.lblDetail);
            this.Controls.Add(this.lblFromTo);
            this.Controls.Add(this.lblSection);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.dtpEndDate);
            this.Name = "ucLogAuditServer";
            this.Size = new System.Drawing.Size(940, 500);
            this.ctmPrint.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
