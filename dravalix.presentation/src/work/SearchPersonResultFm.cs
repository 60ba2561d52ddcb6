/*
 * Shows one employee's daily work results for a chosen period in a list view whose columns the
 * user can configure, and can export that list to CSV or print it. Column settings live in two
 * parallel arrays. m_stDefContent is a fixed catalogue whose positions match the IDX enum.
 * m_stUseContent holds the user's order, visibility and widths; LoadUseOutputConfig reads it from
 * a per-user registry key, and SaveUseOutputConfig writes it back after the settings dialog. A
 * search checks the inputs and builds a WHERE clause, then streams rows through
 * SocketManager.UDBClient into WorkResult objects. GetContentString turns each shown column of a
 * row into text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

using dravalix.common;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.work {
	public partial class SearchPersonResultFm : BasicStyle3Fm {
		/// <summary>
		/// Column identifiers numbered 0 to 45 in declaration order. This order must match the
		/// order in which CreateDefaultOutputConfig creates its entries, because each entry's
		/// nDefIndex is its position and GetContentString switches on these values.
		/// </summary>
		public enum IDX {
			OUPUT_PERIOD_RESULT_ID = 0,
			OUPUT_PERIOD_RESULT_NAME,
			OUPUT_PERIOD_RESULT_UNIQUE,
			OUPUT_PERIOD_RESULT_OFFICE,
			OUPUT_PERIOD_RESULT_POST,
			OUPUT_PERIOD_RESULT_STAFF,
			OUPUT_PERIOD_RESULT_WORKDATE,
			OUPUT_PERIOD_RESULT_WEEKOFDAY,
			OUPUT_PERIOD_RESULT_SHIFT,
			OUPUT_PERIOD_RESULT_IN,
			OUPUT_PERIOD_RESULT_OUT,
			OUPUT_PERIOD_RESULT_LATE,
			OUPUT_PERIOD_RESULT_LACK,
			OUPUT_PERIOD_RESULT_WT1IN,
			OUPUT_PERIOD_RESULT_WT1OUT,
			OUPUT_PERIOD_RESULT_WT1LATE,
			OUPUT_PERIOD_RESULT_WT1LACK,
			OUPUT_PERIOD_RESULT_WT1TIME,
			OUPUT_PERIOD_RESULT_WT2IN,
			OUPUT_PERIOD_RESULT_WT2OUT,
			OUPUT_PERIOD_RESULT_WT2LATE,
			OUPUT_PERIOD_RESULT_WT2LACK,
			OUPUT_PERIOD_RESULT_WT2TIME,
			OUPUT_PERIOD_RESULT_WT3IN,
			OUPUT_PERIOD_RESULT_WT3OUT,
			OUPUT_PERIOD_RESULT_WT3LATE,
			OUPUT_PERIOD_RESULT_WT3LACK,
			OUPUT_PERIOD_RESULT_WT3TIME,
			OUPUT_PERIOD_RESULT_WT4IN,
			OUPUT_PERIOD_RESULT_WT4OUT,
			OUPUT_PERIOD_RESULT_WT4LATE,
			OUPUT_PERIOD_RESULT_WT4LACK,
			OUPUT_PERIOD_RESULT_WT4TIME,
			OUPUT_PERIOD_RESULT_WT5IN,
			OUPUT_PERIOD_RESULT_WT5OUT,
			OUPUT_PERIOD_RESULT_WT5LATE,
			OUPUT_PERIOD_RESULT_WT5LACK,
			OUPUT_PERIOD_RESULT_WT5TIME,
			OUPUT_PERIOD_RESULT_WT6IN,
			OUPUT_PERIOD_RESULT_WT6OUT,
			OUPUT_PERIOD_RESULT_WT6LATE,
			OUPUT_PERIOD_RESULT_WT6LACK,
			OUPUT_PERIOD_RESULT_WT6TIME,
			OUPUT_PERIOD_RESULT_MONEY,
			OUPUT_PERIOD_RESULT_MODIFY,
			OUPUT_PERIOD_RESULT_REMARK			
		};

		/// <summary>
		/// Number of catalogue entries filled by CreateDefaultOutputConfig; it ends at 46. Every
		/// loop over either column array uses it as its bound, and the registry string is expected
		/// to be 6 times this long.
		/// </summary>
		private int m_cntContent = 0;
		/// <summary>
		/// Loaded from and saved to the registry (default 100) and handed to the settings dialog;
		/// this form does nothing else with it.
		/// </summary>
		private Byte nPageContent;
		/// <summary>
		/// Loaded from and saved to the registry (default 0) and handed to the settings dialog,
		/// like nPageContent.
		/// </summary>
		private Byte fSameMerge;
		/// <summary>
		/// Used only to record a failed fetch in btnSearch_Click.
		/// </summary>
		private LogManager log = new LogManager(LogType.Manager);
		/// <summary>
		/// Catalogue of every possible column, indexed by IDX. Each entry holds the localized
		/// title, a default width and a default visibility flag. Of its 50 slots, only the first
		/// m_cntContent are filled.
		/// </summary>
		private stDefContent[] m_stDefContent = new stDefContent[50];
		/// <summary>
		/// The user's column layout in display order. Each entry points back into m_stDefContent
		/// through nDefIndex and carries its own visibility flag and width.
		/// </summary>
		private stDefContent[] m_stUseContent = new stDefContent[50];

		/// <summary>
		/// The setup order matters. Loading copies defaults from the catalogue and uses
		/// m_cntContent. Building the layout reads m_stUseContent. Only then is the employee list
		/// filled.
		/// </summary>
		public SearchPersonResultFm() {
			InitializeComponent();
			// Takes 90% of the main form's size, truncated by the int cast; a 1280x1024 main form
			// gives 1152x921.
			this.Size = new Size((int)(Global.MainFormSize.Width * 0.9),
										(int)(Global.MainFormSize.Height * 0.9));

			// Must run before LoadUseOutputConfig, which falls back to these entries and needs
			// m_cntContent set.
			CreateDefaultOutputConfig();
			LoadUseOutputConfig();
			// Builds the list columns from the loaded layout before any rows can be added.
			RefreshListLayout();
			RefreshData();
		}

		/// <summary>
		/// Replaces the designer's placeholder texts with localized strings and resets both date
		/// pickers.
		/// </summary>
		public override void InitControlText() {
			base.InitControlText();
			Text = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_TITLE);

			BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_INFO);

			lblEmployee.Text = MultiLanguage.GetText(MultiLanUnique.LOG_SELECT_EMPLOYEE);
			lblFind.Text = MultiLanguage.GetText(MultiLanUnique.LOG_FIND);

			btnSearch.Text = MultiLanguage.GetText(MultiLanUnique.UIID_SEARCH);

			btnSave.Text = MultiLanguage.GetText(MultiLanUnique.UIID_FILE_SAVE);
			btnPrint.Text = MultiLanguage.GetText(MultiLanUnique.UIID_PRINT);
			btnSet.Text = MultiLanguage.GetText(MultiLanUnique.UIID_SET);
			btnReset.Text = MultiLanguage.GetText(MultiLanUnique.UIID_RESET);
			btnClose.Text = MultiLanguage.GetText(MultiLanUnique.UIID_CLOSE);

			rdbType0.Text = MultiLanguage.GetText(MultiLanUnique.LOG_TYPE_ALL);
			rdbType1.Text = MultiLanguage.GetText(MultiLanUnique.LOG_TYPE_NODATA);

			grbPeriod.Text = MultiLanguage.GetText(MultiLanUnique.LOG_PERIOD);
			// The localized date format replaces the designer's fixed pattern on both pickers.
			dtpStart.CustomFormat = MultiLanguage.GetText(MultiLanUnique.LOG_DATEFORMAT);
			dtpEnd.CustomFormat = MultiLanguage.GetText(MultiLanUnique.LOG_DATEFORMAT);

			ctmPreview.Text = MultiLanguage.GetText(MultiLanUnique.UIID_PREVIEW);
			ctmPageSetup.Text = MultiLanguage.GetText(MultiLanUnique.UIID_PAGESET);
			ctmPagePrint.Text = MultiLanguage.GetText(MultiLanUnique.UIID_PRINT);

			// Both pickers start on the current date and time, so an untouched search covers a
			// single day.
			dtpStart.Value = dtpEnd.Value = System.DateTime.Now;
		}

		/// <summary>
		/// ColorButton instances get the form font explicitly. btnReset is not listed here and
		/// keeps the small font set in the designer.
		/// </summary>
		public override void InitFont() {
			base.InitFont();

			btnSearch.Font = this.Font;

			btnPrint.Font = this.Font;
			btnSet.Font = this.Font;
			btnSave.Font = this.Font;
			btnClose.Font = this.Font;
		}

		/// <summary>
		/// Fills the catalogue in IDX order. Each entry's nDefIndex is its own position, which is
		/// why m_stDefContent[nDefIndex] finds the title later. Any nonzero fOutput shows the
		/// column by default, and 0 hides it.
		/// </summary>
		private void CreateDefaultOutputConfig() {
			// Restarts at 0 so that repeated calls overwrite the same slots instead of appending.
			m_cntContent = 0;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_ID);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 80;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_NAME);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 80;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_UNIQUE);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 80;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_OFFICE);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 80;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_POST);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 80;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_STAFF);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 80;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WORKDATE);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 80;
			// The work date gets flag 2 instead of 1. RefreshListLayout and the fetch loop only
			// test for nonzero, so here it behaves as visible.
			m_stDefContent[m_cntContent].fOutput = 2;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WEEKOFDAY);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_SHIFT);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 80;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_IN);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_OUT);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_LATE);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_LACK);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 60;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT1IN);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			// For each of the six WT groups, the in, out, late and lack columns start hidden, and
			// only the group's time column starts visible.
			m_stDefContent[m_cntContent].fOutput = 0;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT1OUT);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			m_stDefContent[m_cntContent].fOutput = 0;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT1LATE);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			m_stDefContent[m_cntContent].fOutput = 0;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT1LACK);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			m_stDefContent[m_cntContent].fOutput = 0;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT1TIME);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 60;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT2IN);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			m_stDefContent[m_cntContent].fOutput = 0;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT2OUT);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			m_stDefContent[m_cntContent].fOutput = 0;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT2LATE);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			m_stDefContent[m_cntContent].fOutput = 0;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT2LACK);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			m_stDefContent[m_cntContent].fOutput = 0;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT2TIME);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 60;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT3IN);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			m_stDefContent[m_cntContent].fOutput = 0;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT3OUT);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			m_stDefContent[m_cntContent].fOutput = 0;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT3LATE);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			m_stDefContent[m_cntContent].fOutput = 0;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT3LACK);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			m_stDefContent[m_cntContent].fOutput = 0;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT3TIME);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 60;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT4IN);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			m_stDefContent[m_cntContent].fOutput = 0;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT4OUT);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			m_stDefContent[m_cntContent].fOutput = 0;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT4LATE);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			m_stDefContent[m_cntContent].fOutput = 0;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT4LACK);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			m_stDefContent[m_cntContent].fOutput = 0;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT4TIME);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 60;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT5IN);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			m_stDefContent[m_cntContent].fOutput = 0;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT5OUT);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			m_stDefContent[m_cntContent].fOutput = 0;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT5LATE);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			m_stDefContent[m_cntContent].fOutput = 0;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT5LACK);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			m_stDefContent[m_cntContent].fOutput = 0;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT5TIME);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 60;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT6IN);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			m_stDefContent[m_cntContent].fOutput = 0;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT6OUT);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			m_stDefContent[m_cntContent].fOutput = 0;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT6LATE);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			m_stDefContent[m_cntContent].fOutput = 0;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT6LACK);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 80;
			m_stDefContent[m_cntContent].fOutput = 0;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_WT6TIME);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 60;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_MONEY);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 60;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			// The modify column is titled with the common "true" text, the same text
			// GetContentString writes into rows whose modify flag is 1.
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_TRUE);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 40;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_REMARK);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 80;
			m_stDefContent[m_cntContent].fOutput = 0;
			m_cntContent++;
		}

		/// <summary>
		/// Restores the user layout from the registry, falling back to the catalogue defaults. The
		/// column string packs 6 characters per column: a 2-digit catalogue index, a 1-digit
		/// visibility flag and a 3-digit width. For example, "130040" means catalogue entry 13,
		/// hidden, 40 pixels wide.
		/// </summary>
		private void LoadUseOutputConfig() {
			try {
				string strResult = "";

				// A missing key leaves strResult empty, so the length check below chooses the
				// defaults.
				RegistryKey myKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\Column Width");
				if (myKey != null) {
					strResult = System.Convert.ToString(myKey.GetValue("COutputPersonResultDlg"));
					myKey.Close();
				}
				// Accepts the stored layout only if it has exactly one 6-character entry per
				// catalogue column, 276 characters for 46 columns. A string from a different
				// column count is ignored as a whole.
				if (strResult.Length == 6 * m_cntContent) {
					for (int lop = 0; lop < m_cntContent; lop++) {
						if (m_stUseContent[lop] == null) {
							m_stUseContent[lop] = new stDefContent();
						}
						// Slices the three fixed-width fields of entry lop. If a field is not
						// numeric, Convert throws and the catch restores the defaults.
						m_stUseContent[lop].nDefIndex = (byte)System.Convert.ToInt32(strResult.Substring(6 * lop, 2));
						m_stUseContent[lop].fOutput = (byte)System.Convert.ToInt32(strResult.Substring(6 * lop + 2, 1));
						m_stUseContent[lop].nColSize = (byte)System.Convert.ToInt32(strResult.Substring(6 * lop + 3, 3));
					}

					// The page and merge keys are read only on this path. If either key is absent,
					// or a value doesn't parse, the exception goes to the catch, which also
					// replaces the layout that was just read.
					myKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\PageContent");
					strResult = System.Convert.ToString(myKey.GetValue("COutputPersonResultDlg"));
					// An empty value, including one missing from an existing key, becomes the
					// default 100.
					if (strResult.Equals("")) strResult = "100";
					nPageContent = (Byte)int.Parse(strResult);
					myKey.Close();

					myKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\SameMerge Option");
					strResult = System.Convert.ToString(myKey.GetValue("COutputPersonResultDlg"));
					if (strResult.Equals("")) strResult = "0";
					fSameMerge = (Byte)int.Parse(strResult);
					myKey.Close();
				} else {
					for (int lop = 0; lop < m_cntContent; lop++) {
						if (m_stUseContent[lop] == null) {
							m_stUseContent[lop] = new stDefContent();
						}
						m_stUseContent[lop].nDefIndex = m_stDefContent[lop].nDefIndex;
						m_stUseContent[lop].fOutput = m_stDefContent[lop].fOutput;
						m_stUseContent[lop].nColSize = m_stDefContent[lop].nColSize;
					}
					nPageContent = 100;
					fSameMerge = 0;
				}
			} catch (Exception) {
				// Same default copy as the else branch. Any failure above ends here, so the form
				// always leaves this method with a full layout.
				for (int lop = 0; lop < m_cntContent; lop++) {
					if (m_stUseContent[lop] == null) {
						m_stUseContent[lop] = new stDefContent();
					}
					m_stUseContent[lop].nDefIndex = m_stDefContent[lop].nDefIndex;
					m_stUseContent[lop].fOutput = m_stDefContent[lop].fOutput;
					m_stUseContent[lop].nColSize = m_stDefContent[lop].nColSize;
				}
				nPageContent = 100;
				fSameMerge = 0;
			}
		}

		/// <summary>
		/// Rebuilds the list's columns from m_stUseContent, in its order and skipping hidden
		/// entries. Existing rows are cleared first because their subitems would no longer line up
		/// with the new columns.
		/// </summary>
		private void RefreshListLayout() {
			lsvResult.Items.Clear();
			lsvResult.Columns.Clear();

			for (int lop = 0; lop < m_cntContent; lop++) {
				if (m_stUseContent[lop].fOutput != 0) {
					ColumnHeader ch = new ColumnHeader();
					// The title comes from the catalogue through nDefIndex, not from the user
					// entry's position. Moving a column therefore carries its title with it.
					ch.Text = m_stDefContent[m_stUseContent[lop].nDefIndex].strTitle;
					ch.TextAlign = HorizontalAlignment.Center;
					ch.Width = m_stUseContent[lop].nColSize;
					lsvResult.Columns.Add(ch);
				}
			}
		}

		/// <summary>
		/// Fills the employee combo, which the search needs before it can run.
		/// </summary>
		private void RefreshData() {
			cbbEmployee.Items.Clear();

			List<User> ul = SystemConfig.UserInfo.GetUsers(0, 1, 0);

			foreach (User user in ul) {
				// Each entry reads "ID : Name", with the ID zero-padded to uidCipher digits; ID 42
				// with uidCipher 6 gives "000042 : Name". The search later passes this text to
				// Common.GetCode to build the UID filter, and txtFind matches against it.
				cbbEmployee.Items.Add(string.Format("{0} : {1}", user.ID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), user.Name));
			}
		}

		/// <summary>
		/// Validates the inputs, builds the filter and streams matching rows into the list, one row
		/// per fetched record, with a progress dialog.
		/// </summary>
		private void btnSearch_Click(object sender, EventArgs e) {
			// If a date picker has focus, focus moves to the top-level control and back, so the
			// picker leaves and re-enters focus before its Value is read below.
			if (dtpStart.Focused) {
				this.TopLevelControl.Focus();
				dtpStart.Focus();
			}
			if (dtpEnd.Focused) {
				this.TopLevelControl.Focus();
				dtpEnd.Focus();
			}

			// The search requires a selected employee; with empty combo text it shows a message
			// and stops.
			if (!string.IsNullOrEmpty(cbbEmployee.Text) == false) {
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TNA_EMPLOYEE));
				return;
			}

			// A start date after the end date is rejected, and focus goes to the start picker.
			if (dtpStart.Value > dtpEnd.Value) {
				dtpStart.Focus();
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TNA_INVALID_PERIOD));
				return;
			}
			// The span is compared with both pickers' time of day included. A 31-day span passes,
			// and anything beyond 31 days is rejected.
			TimeSpan ts = dtpEnd.Value - dtpStart.Value;
			if (ts.TotalDays > 31) {
				dtpEnd.Focus();
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TNA_OVER_31DAYS));
				return;
			}
			// Eight-digit year-month-day strings compare in the same order as the dates they
			// encode, so the string comparisons in the filter below select the intended range.
			string sDate = dtpStart.Value.ToString("yyyyMMdd");
			string eDate = dtpEnd.Value.ToString("yyyyMMdd");
			// The previous results are cleared before any database call, so a failed search leaves
			// an empty list.
			lsvResult.Items.Clear();
			lblStatus.Text = "";

			// Both bounds are inclusive.
			string sDateFilter = String.Format(" where C_WorkDate >= '{0}' and C_WorkDate <= '{1}' ", sDate, eDate);

			// When the second option is checked, only rows whose L_Complete is 0 are kept.
			if (rdbType1.Checked) {
				sDateFilter += " and L_Complete = 0 ";
			}

			// call for dbGetRecordCount (from DB Server)
			string strCondition;
			// Restricts the rows to the one selected employee.
			strCondition = String.Format(" and L_UID = {0}", Common.GetCode(cbbEmployee.Text));
			sDateFilter += strCondition;
			int iCount = 0;
			// The count only supplies the total for the progress message; fResult is overwritten
			// by the fetch below.
			Byte fResult = SocketManager.UDBClient.dbGetRecordCount("wWorkResult", sDateFilter, ref iCount);
			// Ordering is appended after the count call, so only the fetch query carries it.
			sDateFilter += " order by L_UID, C_WorkDate";

			// Shown before the fetch and always closed in the finally block.
			WaitDialog.Show(true);
			WaitDialog.Message(Global.strProcessing);

			// Bound receive buffers for the fetch. Each text column pairs a data buffer with a
			// 4-byte buffer that receives the value's length, which GetString then uses.
			// Fixed-size numeric columns all share bytInt as their length slot, which is never
			// read.
			Byte[] tmpUid = new Byte[4];
			Byte[] bytInt = new Byte[4];
			Byte[] iNameLen = new Byte[31];
			Byte[] iNameVar = new Byte[4];
			Byte[] iUniqueLen = new Byte[21];
			Byte[] iUniqueVar = new Byte[4];
			Byte[] iDIncludeLen = new Byte[9];
			Byte[] iDIncludeVar = new Byte[4];
			Byte[] iDRetiredLen = new Byte[9];
			Byte[] iDRetiredVar = new Byte[4];
			Byte[] iCOfficeLen = new Byte[31];
			Byte[] iCOfficeVar = new Byte[4];
			Byte[] iNOfficeLen = new Byte[31];
			Byte[] iNOfficeVar = new Byte[4];
			Byte[] iCPostLen = new Byte[31];
			Byte[] iCPostVar = new Byte[4];
			Byte[] iNPostLen = new Byte[31];
			Byte[] iNPostVar = new Byte[4];
			Byte[] iCStaffLen = new Byte[31];
			Byte[] iCStaffVar = new Byte[4];
			Byte[] iNStaffLen = new Byte[31];
			Byte[] iNStaffVar = new Byte[4];
			Byte[] iWorkDateLen = new Byte[9];
			Byte[] iWorkDateVar = new Byte[4];
			Byte[] iCShiftLen = new Byte[3];
			Byte[] iCShiftVar = new Byte[4];
			Byte[] iNShiftLen = new Byte[31];
			Byte[] iNShiftVar = new Byte[4];
			Byte[] iWorkState = new Byte[4];
			Byte[] iComplete = new Byte[4];
			Byte[] iMultiRange = new Byte[4];
			Byte[] iInTime = new Byte[4];
			Byte[] iOutTime = new Byte[4];
			Byte[] iLateTime = new Byte[4];
			Byte[] iLackTime = new Byte[4];
			Byte[] iWT1In = new Byte[4];
			Byte[] iWT1Out = new Byte[4];
			Byte[] iWT1Late = new Byte[4];
			Byte[] iWT1Lack = new Byte[4];
			Byte[] iWT1Time = new Byte[4];
			Byte[] iWT2In = new Byte[4];
			Byte[] iWT2Out = new Byte[4];
			Byte[] iWT2Late = new Byte[4];
			Byte[] iWT2Lack = new Byte[4];
			Byte[] iWT2Time = new Byte[4];
			Byte[] iWT3In = new Byte[4];
			Byte[] iWT3Out = new Byte[4];
			Byte[] iWT3Late = new Byte[4];
			Byte[] iWT3Lack = new Byte[4];
			Byte[] iWT3Time = new Byte[4];
			Byte[] iWT4In = new Byte[4];
			Byte[] iWT4Out = new Byte[4];
			Byte[] iWT4Late = new Byte[4];
			Byte[] iWT4Lack = new Byte[4];
			Byte[] iWT4Time = new Byte[4];
			Byte[] iWT5In = new Byte[4];
			Byte[] iWT5Out = new Byte[4];
			Byte[] iWT5Late = new Byte[4];
			Byte[] iWT5Lack = new Byte[4];
			Byte[] iWT5Time = new Byte[4];
			Byte[] iWT6In = new Byte[4];
			Byte[] iWT6Out = new Byte[4];
			Byte[] iWT6Late = new Byte[4];
			Byte[] iWT6Lack = new Byte[4];
			Byte[] iWT6Time = new Byte[4];
			Byte[] iPayMoney = new Byte[8];
			Byte[] iModify = new Byte[4];
			Byte[] iRemarkLen = new Byte[251];
			Byte[] iRemarkVar = new Byte[4];

			// Counts the rows added, for the progress message.
			int lop = 0;
			try {
				// Opens a fetch on wWorkResult with 51 column bindings, the exact number of name,
				// type, buffer, size and length groups that follow. Each group must stay in this
				// order, and the count must change whenever a binding is added or removed.
				fResult = SocketManager.UDBClient.dbFetchRead("wWorkResult", 51, sDateFilter,
					"L_UID", UDBClient.DefColType.COL_LONG, tmpUid, 4, bytInt,
					"C_Name", UDBClient.DefColType.COL_VCHAR, iNameLen, iNameLen.Length, iNameVar,
					"C_Unique", UDBClient.DefColType.COL_VCHAR, iUniqueLen, iUniqueLen.Length, iUniqueVar,
					"C_OfficeCode", UDBClient.DefColType.COL_VCHAR, iCOfficeLen, iCOfficeLen.Length, iCOfficeVar,
					"C_OfficeName", UDBClient.DefColType.COL_CHAR, iNOfficeLen, iNOfficeLen.Length, iNOfficeVar,
					"C_PostCode", UDBClient.DefColType.COL_CHAR, iCPostLen, iCPostLen.Length, iCPostVar,
					"C_PostName", UDBClient.DefColType.COL_CHAR, iNPostLen, iNPostLen.Length, iNPostVar,
					"C_StaffCode", UDBClient.DefColType.COL_CHAR, iCStaffLen, iCStaffLen.Length, iCStaffVar,
					"C_StaffName", UDBClient.DefColType.COL_CHAR, iNStaffLen, iNStaffLen.Length, iNStaffVar,
					"C_WorkDate", UDBClient.DefColType.COL_CHAR, iWorkDateLen, iWorkDateLen.Length, iWorkDateVar,
					"C_ShiftCode", UDBClient.DefColType.COL_VCHAR, iCShiftLen, iCShiftLen.Length, iCShiftVar,
					"C_ShiftName", UDBClient.DefColType.COL_CHAR, iNShiftLen, iNShiftLen.Length, iNShiftVar,
					"L_WorkState", UDBClient.DefColType.COL_LONG, iWorkState, 4, bytInt,
					"L_Complete", UDBClient.DefColType.COL_LONG, iComplete, 4, bytInt,
					"L_InTime", UDBClient.DefColType.COL_LONG, iInTime, 4, bytInt,
					"L_OutTime", UDBClient.DefColType.COL_LONG, iOutTime, 4, bytInt,
					"L_LateTime", UDBClient.DefColType.COL_LONG, iLateTime, 4, bytInt,
					"L_LackTime", UDBClient.DefColType.COL_LONG, iLackTime, 4, bytInt,

					"L_WT1In", UDBClient.DefColType.COL_LONG, iWT1In, 4, bytInt,
					"L_WT1Out", UDBClient.DefColType.COL_LONG, iWT1Out, 4, bytInt,
					"L_WT1Late", UDBClient.DefColType.COL_LONG, iWT1Late, 4, bytInt,
					"L_WT1Lack", UDBClient.DefColType.COL_LONG, iWT1Lack, 4, bytInt,
					"L_WT1Time", UDBClient.DefColType.COL_LONG, iWT1Time, 4, bytInt,
					"L_WT2In", UDBClient.DefColType.COL_LONG, iWT2In, 4, bytInt,
					"L_WT2Out", UDBClient.DefColType.COL_LONG, iWT2Out, 4, bytInt,
					"L_WT2Late", UDBClient.DefColType.COL_LONG, iWT2Late, 4, bytInt,
					"L_WT2Lack", UDBClient.DefColType.COL_LONG, iWT2Lack, 4, bytInt,
					"L_WT2Time", UDBClient.DefColType.COL_LONG, iWT2Time, 4, bytInt,

					"L_WT3In", UDBClient.DefColType.COL_LONG, iWT3In, 4, bytInt,
					"L_WT3Out", UDBClient.DefColType.COL_LONG, iWT3Out, 4, bytInt,
					"L_WT3Late", UDBClient.DefColType.COL_LONG, iWT3Late, 4, bytInt,
					"L_WT3Lack", UDBClient.DefColType.COL_LONG, iWT3Lack, 4, bytInt,
					"L_WT3Time", UDBClient.DefColType.COL_LONG, iWT3Time, 4, bytInt,
					"L_WT4In", UDBClient.DefColType.COL_LONG, iWT4In, 4, bytInt,
					"L_WT4Out", UDBClient.DefColType.COL_LONG, iWT4Out, 4, bytInt,
					"L_WT4Late", UDBClient.DefColType.COL_LONG, iWT4Late, 4, bytInt,
					"L_WT4Lack", UDBClient.DefColType.COL_LONG, iWT4Lack, 4, bytInt,
					"L_WT4Time", UDBClient.DefColType.COL_LONG, iWT4Time, 4, bytInt,
					"L_WT5In", UDBClient.DefColType.COL_LONG, iWT5In, 4, bytInt,
					"L_WT5Out", UDBClient.DefColType.COL_LONG, iWT5Out, 4, bytInt,
					"L_WT5Late", UDBClient.DefColType.COL_LONG, iWT5Late, 4, bytInt,
					"L_WT5Lack", UDBClient.DefColType.COL_LONG, iWT5Lack, 4, bytInt,
					"L_WT5Time", UDBClient.DefColType.COL_LONG, iWT5Time, 4, bytInt,
					"L_WT6In", UDBClient.DefColType.COL_LONG, iWT6In, 4, bytInt,
					"L_WT6Out", UDBClient.DefColType.COL_LONG, iWT6Out, 4, bytInt,
					"L_WT6Late", UDBClient.DefColType.COL_LONG, iWT6Late, 4, bytInt,
					"L_WT6Lack", UDBClient.DefColType.COL_LONG, iWT6Lack, 4, bytInt,
					"L_WT6Time", UDBClient.DefColType.COL_LONG, iWT6Time, 4, bytInt,
					"D_PayMoney", UDBClient.DefColType.COL_DOUBLE, iPayMoney, 8, bytInt,
					"L_Modify", UDBClient.DefColType.COL_LONG, iModify, 4, bytInt,
					"C_Remark", UDBClient.DefColType.COL_CHAR, iRemarkLen, iRemarkLen.Length, iRemarkVar);
				// A result of 0 means success. The loop keeps pulling rows until dbFetchGet
				// returns anything else.
				while (fResult == 0) {
					// Each call overwrites the bound buffers with the next row, so every value is
					// copied into a new WorkResult before the next call.
					fResult = SocketManager.UDBClient.dbFetchGet();
					if (fResult == 0) {
						WorkResult rs = new WorkResult();
						// Numeric columns are decoded from their 4-byte buffers in the machine's
						// byte order; the money column is decoded from 8 bytes as a double.
						rs.uid = BitConverter.ToInt32(tmpUid, 0);
						// Text is cut to the length the server reported for this row, so leftover
						// bytes from a longer previous value are not shown.
						rs.name = Common.GetString(iNameLen, 0, BitConverter.ToInt32(iNameVar, 0));
						rs.unique = Common.GetString(iUniqueLen, 0, BitConverter.ToInt32(iUniqueVar, 0));
						rs.dInclude = Common.GetString(iDIncludeLen, 0, BitConverter.ToInt32(iDIncludeVar, 0));
						rs.dRetired = Common.GetString(iDRetiredLen, 0, BitConverter.ToInt32(iDRetiredVar, 0));
						rs.cOffice = Common.GetString(iCOfficeLen, 0, BitConverter.ToInt32(iCOfficeVar, 0));
						rs.nOffice = Common.GetString(iNOfficeLen, 0, BitConverter.ToInt32(iNOfficeVar, 0));
						rs.cPost = Common.GetString(iCPostLen, 0, BitConverter.ToInt32(iCPostVar, 0));
						rs.nPost = Common.GetString(iNPostLen, 0, BitConverter.ToInt32(iNPostVar, 0));
						rs.cStaff = Common.GetString(iCStaffLen, 0, BitConverter.ToInt32(iCStaffVar, 0));
						rs.nStaff = Common.GetString(iNStaffLen, 0, BitConverter.ToInt32(iNStaffVar, 0));
						rs.workDate = Common.GetString(iWorkDateLen, 0, BitConverter.ToInt32(iWorkDateVar, 0));
						rs.cShift = Common.GetString(iCShiftLen, 0, BitConverter.ToInt32(iCShiftVar, 0));
						rs.nShift = Common.GetString(iNShiftLen, 0, BitConverter.ToInt32(iNShiftVar, 0));
						rs.complete = BitConverter.ToInt32(iComplete, 0);
						rs.workState = BitConverter.ToInt32(iWorkState, 0);
						rs.multiRange = BitConverter.ToInt32(iMultiRange, 0);
						rs.intime = BitConverter.ToInt32(iInTime, 0);
						rs.outtime = BitConverter.ToInt32(iOutTime, 0);
						rs.latetime = BitConverter.ToInt32(iLateTime, 0);
						rs.lacktime = BitConverter.ToInt32(iLackTime, 0);

						rs.wtin[0] = BitConverter.ToInt32(iWT1In, 0);
						rs.wtout[0] = BitConverter.ToInt32(iWT1Out, 0);
						rs.wtlate[0] = BitConverter.ToInt32(iWT1Late, 0);
						rs.wtlack[0] = BitConverter.ToInt32(iWT1Lack, 0);
						rs.wttime[0] = BitConverter.ToInt32(iWT1Time, 0);
						rs.wtin[1] = BitConverter.ToInt32(iWT2In, 0);
						rs.wtout[1] = BitConverter.ToInt32(iWT2Out, 0);
						rs.wtlate[1] = BitConverter.ToInt32(iWT2Late, 0);
						rs.wtlack[1] = BitConverter.ToInt32(iWT2Lack, 0);
						rs.wttime[1] = BitConverter.ToInt32(iWT2Time, 0);
						rs.wtin[2] = BitConverter.ToInt32(iWT3In, 0);
						rs.wtout[2] = BitConverter.ToInt32(iWT3Out, 0);
						rs.wtlate[2] = BitConverter.ToInt32(iWT3Late, 0);
						rs.wtlack[2] = BitConverter.ToInt32(iWT3Lack, 0);
						rs.wttime[2] = BitConverter.ToInt32(iWT3Time, 0);
						rs.wtin[3] = BitConverter.ToInt32(iWT4In, 0);
						rs.wtout[3] = BitConverter.ToInt32(iWT4Out, 0);
						rs.wtlate[3] = BitConverter.ToInt32(iWT4Late, 0);
						rs.wtlack[3] = BitConverter.ToInt32(iWT4Lack, 0);
						rs.wttime[3] = BitConverter.ToInt32(iWT4Time, 0);
						rs.wtin[4] = BitConverter.ToInt32(iWT5In, 0);
						rs.wtout[4] = BitConverter.ToInt32(iWT5Out, 0);
						rs.wtlate[4] = BitConverter.ToInt32(iWT5Late, 0);
						rs.wtlack[4] = BitConverter.ToInt32(iWT5Lack, 0);
						rs.wttime[4] = BitConverter.ToInt32(iWT5Time, 0);
						rs.wtin[5] = BitConverter.ToInt32(iWT6In, 0);
						rs.wtout[5] = BitConverter.ToInt32(iWT6Out, 0);
						rs.wtlate[5] = BitConverter.ToInt32(iWT6Late, 0);
						rs.wtlack[5] = BitConverter.ToInt32(iWT6Lack, 0);
						rs.wttime[5] = BitConverter.ToInt32(iWT6Time, 0);

						rs.paymoney = BitConverter.ToDouble(iPayMoney, 0);
						rs.fmodify = BitConverter.ToInt32(iModify, 0);
						rs.remark = Common.GetString(iRemarkLen, 0, BitConverter.ToInt32(iRemarkVar, 0));

						// Builds one list row in the same order as the columns from
						// RefreshListLayout. The first visible column becomes the item text, and
						// each later visible column becomes a subitem. Hidden columns are skipped
						// in both places, so cells and headers stay aligned.
						bool first = true;
						ListViewItem item = null;
						for (int lop1 = 0; lop1 < m_cntContent; lop1++) {
							if (m_stUseContent[lop1].fOutput != 0) {
								strCondition = GetContentString(m_stUseContent[lop1].nDefIndex, rs);
								if (first) {
									item = new ListViewItem(strCondition);
									first = false;
								} else {
									item.SubItems.Add(strCondition);
								}
							}
						}
						// Rows are added as they arrive.
						lsvResult.Items.Add(item);

						lop++;
						// Reports progress as rows added out of the earlier record count.
						WaitDialog.Message(Global.strProcessing, lop, iCount);
					}
				} // while
				// Only an error response is logged; any other nonzero result simply ends the loop.
				if (fResult == (byte)UDBClient.DefRsp.RSP_ERROR) {
					log.Error("[FR:wWorkResult] Fail to get Period Result.!!!");
				}
			} finally {
				// fetch end
				SocketManager.UDBClient.dbFetchEnd();

				// Runs even if the fetch throws, so the wait dialog never stays open. The status
				// label then shows how many rows made it into the list.
				WaitDialog.Close();
				lblStatus.Text = String.Format("{0} : {1}",
					MultiLanguage.GetText(MultiLanUnique.TNA_ITEMS), lsvResult.Items.Count);
			}
		}

		/// <summary>
		/// Opens the print menu at the button's top-left corner, since the empty Point is (0, 0)
		/// relative to the button.
		/// </summary>
		private void btnPrint_Click(object sender, EventArgs e) {
			ctmPrint.Show(btnPrint, new Point());
		}

		/// <summary>
		/// Preview and print both use the localized result title as the page heading, and both
		/// print whatever the list currently holds.
		/// </summary>
		private void mnuPreview_Click(object sender, EventArgs e) {
			lsvResult.Preview(MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_TITLE));
		}

		private void mnuPageSetup_Click(object sender, EventArgs e) {
			lsvResult.PageSetup();
		}

		private void mnuPrint_Click(object sender, EventArgs e) {
			lsvResult.Print(MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_TITLE));
		}

		/// <summary>
		/// Exports the list's current contents, in on-screen column order, to a user-chosen file.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e) {
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Filter = "Text Files (*.csv) |*.csv";
			// The suggested name carries a time stamp down to the second, so repeated exports get
			// different default names.
			sfd.FileName = String.Format("OUTPUT_PERIOD_RESULT_{0}.csv", System.DateTime.Now.ToString("yyyyMMdd-HHmmss"));
			if (sfd.ShowDialog(this) == DialogResult.Cancel) {
				return;
			}
			// SaveTextFile reports success as a bool. Failure shows a fixed English message
			// instead of a localized one.
			if (lsvResult.SaveTextFile(sfd.FileName)) {
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.COMMON_FINISHMSG));
			} else {
				MessageBoxEx.Show("Please, Check file.!!!");
			}
		}

		/// <summary>
		/// Opens the column settings dialog with the catalogue, the current layout and the page and
		/// merge options.
		/// </summary>
		private void btnSet_Click(object sender, EventArgs e) {
			SetConfigFm setConfigDlg = new SetConfigFm();
			setConfigDlg.m_nCntContent = m_cntContent;
			setConfigDlg.m_stDefContent = m_stDefContent;
			setConfigDlg.m_stUseContent = m_stUseContent;
			setConfigDlg.m_nPageContent = nPageContent;
			setConfigDlg.m_fSameMerge = fSameMerge;

			// Cancel leaves the layout, the registry and the list untouched.
			if (setConfigDlg.ShowDialog() == DialogResult.Cancel) return;

			// On OK, the dialog's values replace the current ones and are persisted before the
			// columns are rebuilt.
			m_stUseContent = setConfigDlg.m_stUseContent;
			nPageContent = setConfigDlg.m_nPageContent;
			fSameMerge = setConfigDlg.m_fSameMerge;
			SaveUseOutputConfig();

			// Rebuilding the layout clears the current rows, so a new search is needed to see data
			// in the new columns.
			RefreshListLayout();
		}

		private void btnClose_Click(object sender, EventArgs e) {
			this.Close();
		}

		/// <summary>
		/// Sizes every column to fit its header text. The column widths stored in the registry are
		/// not changed.
		/// </summary>
		private void btnReset_Click(object sender, EventArgs e) {
			lsvResult.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
		}

		/// <summary>
		/// Formats one field of a fetched row for display, chosen by a catalogue index that must
		/// equal an IDX value. Minute counts are passed to WorkUtil converters, and the lateness,
		/// lack and WT time columns also pass the server's minuteDigit setting.
		/// </summary>
		private string GetContentString(Byte idx, WorkResult wr) {
			string sText = null;
			dravalix.common.work.WorkUtil wrk = new dravalix.common.work.WorkUtil();

			switch (idx) {
				case (Byte)IDX.OUPUT_PERIOD_RESULT_ID:
					sText = wr.uid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_NAME:
					sText = wr.name;
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_UNIQUE:
					sText = wr.unique;
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_OFFICE:
					sText = wr.nOffice;
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_POST:
					sText = wr.nPost;
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_STAFF:
					sText = wr.nStaff;
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WORKDATE:
					// Slices the stored eight-character work date into year, month and day and
					// joins them with hyphens. The date must be at least eight characters, or
					// Substring throws.
					sText = String.Format("{0:d4}-{1:d2}-{2:d2}", wr.workDate.Substring(0, 4), wr.workDate.Substring(4, 2), wr.workDate.Substring(6, 2));
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WEEKOFDAY:
					// Builds a DateTime from the same three slices. A non-numeric slice or an
					// impossible calendar date throws here.
					System.DateTime workDt = new System.DateTime(System.Convert.ToInt32(wr.workDate.Substring(0, 4)),
															System.Convert.ToInt32(wr.workDate.Substring(4, 2)),
															System.Convert.ToInt32(wr.workDate.Substring(6, 2)));
					// DayOfWeek runs from Sunday = 0 to Saturday = 6, and this value indexes
					// SystemConfig.yoil.
					sText = SystemConfig.yoil[(byte)workDt.DayOfWeek];
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_SHIFT:
					sText = wr.nShift;
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_IN:
					// In and out times use the D-prefixed converter; durations below use the other
					// converter with minuteDigit.
					sText = wrk.ConvDHHMMfromMinute(wr.intime);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_OUT:
					sText = wrk.ConvDHHMMfromMinute(wr.outtime);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_LATE:
					sText = wrk.ConvHHMMfromMinute(wr.latetime, SystemConfig.ServerConfig.TNA.minuteDigit);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_LACK:
					sText = wrk.ConvHHMMfromMinute(wr.lacktime, SystemConfig.ServerConfig.TNA.minuteDigit);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT1IN:
					sText = wrk.ConvDHHMMfromMinute(wr.wtin[0]);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT1OUT:
					sText = wrk.ConvDHHMMfromMinute(wr.wtout[0]);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT1LATE:
					sText = wrk.ConvHHMMfromMinute(wr.wtlate[0], SystemConfig.ServerConfig.TNA.minuteDigit);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT1LACK:
					sText = wrk.ConvHHMMfromMinute(wr.wtlack[0], SystemConfig.ServerConfig.TNA.minuteDigit);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT1TIME:
					sText = wrk.ConvHHMMfromMinute(wr.wttime[0], SystemConfig.ServerConfig.TNA.minuteDigit);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT2IN:
					sText = wrk.ConvDHHMMfromMinute(wr.wtin[1]);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT2OUT:
					sText = wrk.ConvDHHMMfromMinute(wr.wtout[1]);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT2LATE:
					sText = wrk.ConvHHMMfromMinute(wr.wtlate[1], SystemConfig.ServerConfig.TNA.minuteDigit);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT2LACK:
					sText = wrk.ConvHHMMfromMinute(wr.wtlack[1], SystemConfig.ServerConfig.TNA.minuteDigit);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT2TIME:
					sText = wrk.ConvHHMMfromMinute(wr.wttime[1], SystemConfig.ServerConfig.TNA.minuteDigit);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT3IN:
					sText = wrk.ConvDHHMMfromMinute(wr.wtin[2]);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT3OUT:
					sText = wrk.ConvDHHMMfromMinute(wr.wtout[2]);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT3LATE:
					sText = wrk.ConvHHMMfromMinute(wr.wtlate[2], SystemConfig.ServerConfig.TNA.minuteDigit);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT3LACK:
					sText = wrk.ConvHHMMfromMinute(wr.wtlack[2], SystemConfig.ServerConfig.TNA.minuteDigit);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT3TIME:
					sText = wrk.ConvHHMMfromMinute(wr.wttime[2], SystemConfig.ServerConfig.TNA.minuteDigit);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT4IN:
					sText = wrk.ConvDHHMMfromMinute(wr.wtin[3]);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT4OUT:
					sText = wrk.ConvDHHMMfromMinute(wr.wtout[3]);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT4LATE:
					sText = wrk.ConvHHMMfromMinute(wr.wtlate[3], SystemConfig.ServerConfig.TNA.minuteDigit);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT4LACK:
					sText = wrk.ConvHHMMfromMinute(wr.wtlack[3], SystemConfig.ServerConfig.TNA.minuteDigit);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT4TIME:
					sText = wrk.ConvHHMMfromMinute(wr.wttime[3], SystemConfig.ServerConfig.TNA.minuteDigit);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT5IN:
					sText = wrk.ConvDHHMMfromMinute(wr.wtin[4]);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT5OUT:
					sText = wrk.ConvDHHMMfromMinute(wr.wtout[4]);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT5LATE:
					sText = wrk.ConvHHMMfromMinute(wr.wtlate[4], SystemConfig.ServerConfig.TNA.minuteDigit);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT5LACK:
					sText = wrk.ConvHHMMfromMinute(wr.wtlack[4], SystemConfig.ServerConfig.TNA.minuteDigit);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT5TIME:
					sText = wrk.ConvHHMMfromMinute(wr.wttime[4], SystemConfig.ServerConfig.TNA.minuteDigit);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT6IN:
					sText = wrk.ConvDHHMMfromMinute(wr.wtin[5]);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT6OUT:
					sText = wrk.ConvDHHMMfromMinute(wr.wtout[5]);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT6LATE:
					sText = wrk.ConvHHMMfromMinute(wr.wtlate[5], SystemConfig.ServerConfig.TNA.minuteDigit);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT6LACK:
					sText = wrk.ConvHHMMfromMinute(wr.wtlack[5], SystemConfig.ServerConfig.TNA.minuteDigit);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_WT6TIME:
					sText = wrk.ConvHHMMfromMinute(wr.wttime[5], SystemConfig.ServerConfig.TNA.minuteDigit);
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_MONEY:
					// The number of decimals comes from moneyDigit; with moneyDigit 2 the format
					// is "f2", and 1234.5 shows as "1234.50".
					sText = wr.paymoney.ToString(String.Format("f{0}", SystemConfig.ServerConfig.TNA.moneyDigit));
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_MODIFY:
					// Only a flag of exactly 1 shows the localized "true" text; every other value
					// leaves the cell blank.
					if (wr.fmodify == 1) {
						sText = MultiLanguage.GetText(MultiLanUnique.COMMON_TRUE);
					} else {
						sText = "";
					}
					break;
				case (Byte)IDX.OUPUT_PERIOD_RESULT_REMARK:
					sText = wr.remark;
					break;
				// An index outside the catalogue produces the literal text "error" in that cell
				// instead of throwing.
				default:
					sText = "error";
					break;
			}
			return sText;
		}

		/// <summary>
		/// Writes the layout in the format LoadUseOutputConfig parses. Each entry must stay 6
		/// characters long, so nDefIndex must stay below 100 and fOutput a single digit. The page
		/// and merge options go to their own keys under the same value name.
		/// </summary>
		private void SaveUseOutputConfig() {
			string saveOpt = "";
			string fmt;

			for (int lop = 0; lop < m_cntContent; lop++) {
				// Index 13, flag 0 and width 40 become "130040".
				fmt = String.Format("{0:00}{1}{2:000}",
                    m_stUseContent[lop].nDefIndex,
					(Byte)m_stUseContent[lop].fOutput,
					(Byte)m_stUseContent[lop].nColSize);
				saveOpt += fmt;
			}

			// CreateSubKey opens the key or creates it if it is missing, so the first save also
			// creates the keys that loading looks for.
			RegistryKey myKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\Column Width");
			if (myKey != null) {
				myKey.SetValue("COutputPersonResultDlg", saveOpt);
				myKey.Close();
			}

			// Stored as decimal text, which LoadUseOutputConfig parses back with int.Parse.
			saveOpt = string.Format("{0}", nPageContent);

			myKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\PageContent");
			if (myKey != null) {
				myKey.SetValue("COutputPersonResultDlg", saveOpt);
				myKey.Close();
			}

			// Stored the same way as the page option; an empty value loads back as 0.
			saveOpt = string.Format("{0}", fSameMerge);

			myKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\SameMerge Option");
			if (myKey != null) {
				myKey.SetValue("COutputPersonResultDlg", saveOpt);
				myKey.Close();
			}
		}

		/// <summary>
		/// Selects the first employee entry whose "ID : Name" text contains the typed text; a match
		/// can be part of the ID or part of the name. The comparison is case-sensitive.
		/// </summary>
		private void txtFind_TextChanged(object sender, EventArgs e) {
			for (int lop = 0; lop < cbbEmployee.Items.Count; lop++) {
				// Every string contains the empty string, so clearing the box selects the first
				// entry. If nothing matches, the current selection stays as it was.
				if (cbbEmployee.Items[lop].ToString().Contains(txtFind.Text)) {
					cbbEmployee.SelectedIndex = lop;
					break;
				}
			}
		}
	}
}
