/*
 * Runs a four-page wizard that picks a whole-map image, places terminals on it, sets drawing areas
 * and then writes the result to the database. The constructor loads the terminals, map terminals
 * and map images from SystemConfig, passes the form's collections to the pages that edit them, and
 * hosts every page in pnlPage, showing one at a time. next() checks the current page before moving
 * on and pulls that page's collections back into the form's fields; before() only steps back and
 * restores button, header and step-image state. On finish the tables are cleared and refilled from
 * those collections, the SystemConfig caches are rebuilt from the rows whose writes succeeded, and
 * connected clients are notified.
 */
namespace dravalix.presentation.view.map
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Timers;
    using System.Windows.Forms;
    using dravalix.common;
    using dravalix.datamodel;
    using dravalix.socket;
    using dravalix.socket.client;

    using Microsoft.Win32;

    using dravalix.presentation.Properties;

    public class WizardMapFm : BasicStyleFm
	{
		#region Declare

		// -> 세로 840 -> 742
		// -> 가로 876 -> 854

		private ucSelectTotalMap m_selectTotalMap;
		private ucRegTerminalDraw m_regTerminalDraw;
		private ucRegDraw m_regDraw;
		private ucFinish m_finish;

		/// <summary>
		/// Terminals with no map placement yet: it starts with all terminals, and the constructor
		/// removes each one that already has a MapTerminal entry, matched by TID.
		/// </summary>
		public Terminals m_availableTerminals;

		// 설정 페이지간에 공유되는 항목들
		private MapTerminals m_mapTerminals;
        /// <summary>
        /// Holds every map image, including the whole-map entry that next() replaces on leaving
        /// page 0; btnFinish_Click writes this collection to tMapImage.
        /// </summary>
        private MapImages m_mapImages;

		/// <summary>
		/// Pages in wizard order; a page's position in this array is the index that next(),
		/// before() and UpdateMessage() switch on.
		/// </summary>
		private Control[] m_pages;

		/// <summary>
		/// Index of the page on screen, 0 to 3; only showPage assigns it.
		/// </summary>
		private int m_pageIndex;

		private IContainer components;
	
		private Panel pnlStatus;
		private Panel pnlPage;
		private Label lblTree4;
		private Label lblTree3;
		private Label lblTree2;
		private Label lblTree1;
		private Panel panel2;
		private Panel panel3;
		private Label lblMsg;
		private Label lblHeadTitle;
		private ucSubBtn btnFinish;
		private ucSubBtn btnNext;
		private ucSubBtn btnBefore;
		private ucSubBtn btnCancel;

		/// <summary>
		/// Receives the error entries for failed writes in btnFinish_Click.
		/// </summary>
		LogManager udb_log = new LogManager(LogType.Database);

		#endregion

		/// <summary>
		/// Builds the collections before the pages, because the terminal and drawing pages are
		/// handed these collection objects as they are created.
		/// </summary>
		public WizardMapFm()
		{
			InitializeComponent();

			// m_availableTerminals, m_mapImages, m_mapTerminals 인스턴스 생성
			m_availableTerminals = new Terminals();
            m_mapTerminals = new MapTerminals();
			m_mapImages = new MapImages();
		
			// 단말기, 터미널, 이미지 정보 읽어옴
			foreach (Terminal terminal in SystemConfig.TerminalInfo.GetTerminals())
			{
				m_availableTerminals.Add(terminal);
			}

			foreach (MapTerminal mapterminal in SystemConfig.MapTerminals.GetMapTerminals())
			{
				m_mapTerminals.Add(mapterminal);
				// After this loop m_availableTerminals holds only terminals that have no
				// MapTerminal entry.
				m_availableTerminals.Remove(mapterminal.TID);				
			}

			foreach (MapImage img in SystemConfig.MapImgs.GetMapImages())
			{
				m_mapImages.Add(img);
			}


			// UI 페이지
			m_selectTotalMap = new ucSelectTotalMap();
			
			m_regTerminalDraw = new ucRegTerminalDraw();
			m_regTerminalDraw.m_availableTerminals = m_availableTerminals;
			m_regTerminalDraw.m_mapTerminals = m_mapTerminals;
			m_regTerminalDraw.m_mapImages = m_mapImages;
			
			m_regDraw = new ucRegDraw();
			m_regDraw.m_mapImages = m_mapImages;
			
			m_finish = new ucFinish();

			m_pages = new Control[] {
					m_selectTotalMap,
					m_regTerminalDraw,
					m_regDraw,
					m_finish
				};
			

			// Every page is hidden and docked up front, so moving between pages only needs one
			// hide and one show.
			for (int i = 0; i < m_pages.Length; i++)
			{
				this.m_pages[i].Hide();
				this.m_pages[i].Dock = DockStyle.Fill;
				// this.Controls.Add로 바로 추가하게 되면 지역색이 바뀌는 등 겹쳐지는 문제
				this.pnlPage.Controls.Add(this.m_pages[i]);
			}

			showPage(0);

			// Back starts disabled because page 0 has nothing before it.
			this.btnBefore.Enabled = false;

		}

		/// <summary>
		/// Fills the first page from the saved whole-map image, if one exists.
		/// </summary>
		private void WizardMapFm_Load(object sender, EventArgs e)
		{
			m_selectTotalMap.InitData();
		}

        /// <summary>
        /// Applies localized text to the form, its four buttons, the four step labels and then to
        /// each page in turn.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();

            Text = MultiLanguage.GetText(MultiLanUnique.NSC_2694);
            btnCancel.Text = MultiLanguage.GetText(MultiLanUnique.PQ_CANCEL);
            btnBefore.Text = MultiLanguage.GetText(MultiLanUnique.NSC_2697);
            btnNext.Text = MultiLanguage.GetText(MultiLanUnique.NSC_2696);
            btnFinish.Text = MultiLanguage.GetText(MultiLanUnique.NSC_2698);
            
            lblTree1.Text = MultiLanguage.GetText(MultiLanUnique.LC_MAPSELECT);
            lblTree2.Text = MultiLanguage.GetText(MultiLanUnique.LC_REG_DRAW);
            lblTree3.Text = MultiLanguage.GetText(MultiLanUnique.LC_TOTAL_DRAW_AREA);
            lblTree4.Text = MultiLanguage.GetText(MultiLanUnique.NSC_2698);

            lblHeadTitle.Text = MultiLanguage.GetText(MultiLanUnique.LC_WIZARD_TITLE);
            lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.LC_WIZARD_MSG_1);

            m_selectTotalMap.InitControlText();
            m_regTerminalDraw.InitControlText();
            m_regDraw.InitControlText();
            m_finish.InitControlText();
        }
        /// <summary>
        /// Pushes the form font to the buttons and to every page, so the pages match the form.
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();
            btnBefore.Font = Font;
            btnNext.Font = Font;
            btnFinish.Font = Font;
            btnCancel.Font = Font;

            m_selectTotalMap.InitFont(Font);
            m_regTerminalDraw.InitFont(Font);
            m_regDraw.InitFont(Font);
            m_finish.InitFont(Font);
        }

		/// <summary>
		/// Shows page i and makes it current; it does not hide the page shown before, so callers
		/// call hidePage on the old index first.
		/// </summary>
		private void showPage(int i)
		{
			if (i > m_pages.Length || i < 0)
			{
				throw(new ArgumentOutOfRangeException());
			}

			m_pageIndex = i;
			m_pages[i].Show();
		}

		private void hidePage(int i)
		{
			if (i > m_pages.Length || i < 0)
			{
				throw(new ArgumentOutOfRangeException());
			}

			m_pages[i].Hide();
		}

		/// <summary>
		/// Moves forward one page after checking the current one: page 0 needs a selected map file,
		/// page 1 needs at least one row in the terminal list, page 2 moves on with no check. Page
		/// 3 has no branch, so there Next only refreshes the header.
		/// </summary>
		private void next()
		{
			if (m_pageIndex == 0)
			{
				// m_selectTotalMap 에서 맵 이미지 선택 여부 확인
				// 후에 페이지 이동
				if (string.IsNullOrEmpty(m_selectTotalMap.txtMapPath.Text))
				{
					MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LC_MSG_62));
				}
				else
				{
					hidePage(m_pageIndex);
					showPage(m_pageIndex + 1);
					
					// 맵 이미지를 선택하면 기존에 추가했던 맵이미지 삭제 후 m_mapImages에 추가(**** 코드명)
					m_mapImages.Remove("****");
					// The earlier "****" entry is removed first so the new whole image replaces it
					// instead of sitting beside it; its bytes and size come from the buffer the
					// first page filled.
					MapImage img = new MapImage();
					img.Code = "****";
					img.Name = "Whole Image";
					img.FileName = m_selectTotalMap.txtMapPath.Text;
					img.FileData = m_selectTotalMap.ImgBuffer;
					img.FileSize = m_selectTotalMap.ImgBuffer.Length;
					m_mapImages.Add(img);
					pnlStatus.BackgroundImage = Resources.step4_2;
					// The terminal page's InitData runs after the new image is in m_mapImages, the
					// collection that page was given in the constructor.
					m_regTerminalDraw.InitData();
				}

				this.btnBefore.Enabled = true;
			}
			else if (m_pageIndex == 1)
			{
				// ListView에 선택된 단말만 추가
				if (this.m_regTerminalDraw.lsvData.Items.Count > 0)
				{
					hidePage(m_pageIndex);
					showPage(m_pageIndex + 1);
					pnlStatus.BackgroundImage = Resources.step4_3;
				
                    // Takes the terminal page's collections back into the form and hands the
                    // images to the drawing page before its InitData runs.
                    m_regDraw.m_mapImages = m_mapImages = m_regTerminalDraw.m_mapImages;
					m_mapTerminals = m_regTerminalDraw.m_mapTerminals;

					// 페이지 이동전 클래스 초기화
					m_regDraw.InitData();
				}
				else
				{
					MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LC_SELECT_TERMINAL));
				}
			}
			else if (m_pageIndex == 2)
			{
				hidePage(m_pageIndex);
				showPage(m_pageIndex + 1);
				pnlStatus.BackgroundImage = Resources.step4_4;

				// m_mapTerminals 정보는 다음 페이지(ucFinish)로 전달
                m_finish.m_mapImages = m_mapImages = m_regDraw.m_mapImages;
				// m_mapTerminals is taken from the terminal page, not the drawing page; m_finish
				// gets the same collections that btnFinish_Click later saves.
				m_finish.m_mapTerminals = m_mapTerminals = m_regTerminalDraw.m_mapTerminals;
				
				// 페이지 이동전 클래스 초기화
				m_finish.InitData();

				// Page 3 is the last one, so Next is turned off and Finish appears.
				btnNext.Enabled = false;
				btnFinish.Visible = true;
			}

			UpdateMessage();
		}

		/// <summary>
		/// Steps back one page, then sets Back, Next, Finish and the step image for the page now
		/// current; the collections edited on later pages are left as they are. Going from page 3
		/// to 2 re-enables Next and hides Finish; going from 1 to 0 disables Back.
		/// </summary>
		private void before()
		{
			if (m_pageIndex > 0)
			{
				hidePage(m_pageIndex);
				showPage(m_pageIndex - 1);
			}

			if (m_pageIndex == 0)
			{
				this.btnBefore.Enabled = false;
				pnlStatus.BackgroundImage = Resources.step4_1;
			}
			else if (m_pageIndex == 1)
			{
				this.btnBefore.Enabled = true;
				pnlStatus.BackgroundImage = Resources.step4_2;
			}
			else if (m_pageIndex == 2)
			{
				btnNext.Enabled = true;
				btnFinish.Visible = false;
				pnlStatus.BackgroundImage = Resources.step4_3;
			}
			else if (m_pageIndex == 3)
			{
				pnlStatus.BackgroundImage = Resources.step4_4;
			}

			UpdateMessage();
		}

		/// <summary>
		/// Resets all four step labels to the form font, then bolds the current step's label and
		/// sets the header title and message for that page. Example: at index 2, lblTree3 is bold
		/// and the header shows the drawing-area title and the third message.
		/// </summary>
		private void UpdateMessage()
		{
			Font font = new Font(Font, FontStyle.Bold);

			lblTree1.Font = Font;
			lblTree2.Font = Font;
			lblTree3.Font = Font;
			lblTree4.Font = Font;

			if (m_pageIndex == 0)
			{
				lblTree1.Font = font;
				
				lblHeadTitle.Text = MultiLanguage.GetText(MultiLanUnique.LC_WIZARD_TITLE);
				lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.LC_WIZARD_MSG_1);
			}
			else if (m_pageIndex == 1)
			{
				lblTree2.Font = font;
				
				lblHeadTitle.Text = MultiLanguage.GetText(MultiLanUnique.LC_REG_DRAW);
				lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.LC_WIZARD_MSG_2);
			}
			else if (m_pageIndex == 2)
			{
				lblTree3.Font = font;

				lblHeadTitle.Text = MultiLanguage.GetText(MultiLanUnique.LC_TOTAL_DRAW_AREA);
				lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.LC_WIZARD_MSG_3);
			}
			else if (m_pageIndex == 3)
			{
				lblTree4.Font = font;

				lblHeadTitle.Text = MultiLanguage.GetText(MultiLanUnique.LC_FINISH);
				lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.LC_WIZARD_MSG_4);
			}
			
		}

		#region Event Methods
		
		#region Button Click

		private void btnBefore_Click(object sender, EventArgs e)
		{
			before();
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			next();
		}

		/// <summary>
		/// Clears tMapImage and iMapDrawing and the image cache, then writes each image; only
		/// images whose write returns 0 go back into SystemConfig.MapImgs, get a drawing row and
		/// get an audit entry. The map terminals follow the same clear-and-rewrite pattern. Then
		/// all clients get a general notify, a message is shown and the form closes with OK.
		/// </summary>
		private void btnFinish_Click(object sender, EventArgs e)
		{
			DBFunction dbFunction = new DBFunction();

			byte result = SocketManager.UDBClient.dbRecordDelete("tMapImage", "");
			result = SocketManager.UDBClient.dbRecordDelete("iMapDrawing", "");

			SystemConfig.MapImgs.Clear();

			foreach (MapImage mapImage in m_mapImages.GetMapImages())
			{
				// Each column is passed as name, type, value and byte length, with the long
				// columns at 4 bytes; the count 5 matches the five columns listed.
				result = SocketManager.UDBClient.dbRecordWrite("tMapImage", 5, new object[] { "C_Code", UDBClient.DefColType.COL_CHAR, mapImage.Code, Common.GetLength(mapImage.Code), "C_Name", UDBClient.DefColType.COL_VCHAR, mapImage.Name, Common.GetLength(mapImage.Name), "C_FileName", UDBClient.DefColType.COL_VCHAR, mapImage.FileName, Common.GetLength(mapImage.FileName), "L_FileSize", UDBClient.DefColType.COL_LONG, mapImage.FileSize, 4, "B_FileData", UDBClient.DefColType.COL_LVBINARY, mapImage.FileData, mapImage.FileData.Length });

				// A failed image write is logged and left out of the cache, and the loop goes
				// on with the rest.
				if (result != 0)
				{
					udb_log.Error("[W:iMapItem] Fail to Regist Map Item");
					continue;
				}
				SystemConfig.MapImgs.Add(mapImage);

				// A drawing row is written only when both PosX and PosY are positive. Example:
				// PosX 120 with PosY 0 writes no iMapDrawing row.
				if (mapImage.PosX > 0 && mapImage.PosY > 0)
				{
					result = SocketManager.UDBClient.dbRecordWrite("iMapDrawing", 3, new object[] { "C_MapCode", UDBClient.DefColType.COL_VCHAR, mapImage.Code, Common.GetLength(mapImage.Code), "L_PosX", UDBClient.DefColType.COL_LONG, mapImage.PosX, 4, "L_PosY", UDBClient.DefColType.COL_LONG, mapImage.PosY, 4 });

				}

				// The "****" entry is audited as a terminal-position insert carrying its file
				// name; every other image is audited as a drawing-position insert carrying its
				// code.
				if (mapImage.Code == "****")
				{
					dbFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_LOCATION, LOG.DETAIL_TERMINALPOSITION, LOG.PROC_INSERT, "", mapImage.FileName);
				}
				else
				{
					dbFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_LOCATION, LOG.DETAIL_DRAWINGPOSITION, LOG.PROC_INSERT, mapImage.Code, "");
				}			
			}

			// Terminal rows are replaced as a whole like the images above; a failed write is
			// logged and the terminal is left out of SystemConfig.MapTerminals.
			result = SocketManager.UDBClient.dbRecordDelete("iMapTerminal", "");
					
			SystemConfig.MapTerminals.Clear();

			foreach (MapTerminal mapTerminal in m_mapTerminals.GetMapTerminals())
			{
				result = SocketManager.UDBClient.dbRecordWrite("iMapTerminal", 6, new object[] { "C_MapCode", UDBClient.DefColType.COL_VCHAR, mapTerminal.MapCode, Common.GetLength(mapTerminal.MapCode), "L_TID", UDBClient.DefColType.COL_LONG, mapTerminal.TID, 4, "L_Type", UDBClient.DefColType.COL_LONG, mapTerminal.Type, 4, "L_PosX", UDBClient.DefColType.COL_LONG, mapTerminal.PosX, 4, "L_PosY", UDBClient.DefColType.COL_LONG, mapTerminal.PosY, 4, "L_Size", UDBClient.DefColType.COL_LONG, mapTerminal.Size, 4 });

				if (result != 0)
				{
					udb_log.Error("[W:iMapItem] Fail to Regist Map Item");
				}
				else
				{
					SystemConfig.MapTerminals.Add(mapTerminal);
				}
			}

			// Client에 info chg 전달
            SocketFunction socket = new SocketFunction();
            // Clients are notified once after both loops, whatever the individual write results
            // were.
            socket.BroadcastClientModify(JOB.FI_MISC, JOB.FT_REQ_GENERAL_NOTIFY, 0, new CHANGED_USERDATA_PROPERTY_1(), new CHANGED_USERDATA_PROPERTY_2());

			MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.NSC_1736));
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Closes without any database write or cache change.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		#endregion



		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the step panel on top, the header panel, the page host pnlPage at 825 by 490 to
		/// fit the pages, and the four buttons along the bottom, with Finish hidden until the last
		/// page.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlStatus = new Panel();
			this.lblTree4 = new Label();
			this.lblTree3 = new Label();
			this.lblTree2 = new Label();
			this.lblTree1 = new Label();
			this.pnlPage = new Panel();
			this.panel2 = new Panel();
			this.panel3 = new Panel();
			this.lblMsg = new Label();
			this.lblHeadTitle = new Label();
			this.btnFinish = new ucSubBtn();
			this.btnNext = new ucSubBtn();
			this.btnBefore = new ucSubBtn();
			this.btnCancel = new ucSubBtn();
			this.pnlStatus.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			base.SuspendLayout();
			this.pnlStatus.BackColor = Color.White;
			this.pnlStatus.BackgroundImage = Resources.step4_1;
			this.pnlStatus.BackgroundImageLayout = ImageLayout.Stretch;
			this.pnlStatus.Controls.Add(this.lblTree4);
			this.pnlStatus.Controls.Add(this.lblTree3);
			this.pnlStatus.Controls.Add(this.lblTree2);
			this.pnlStatus.Controls.Add(this.lblTree1);
			this.pnlStatus.Location = new Point(15, 34);
			this.pnlStatus.Name = "pnlStatus";
			this.pnlStatus.Size = new Size(825, 70);
			this.pnlStatus.TabIndex = 8;
			this.lblTree4.BackColor = Color.Transparent;
			this.lblTree4.Location = new Point(658, 45);
			this.lblTree4.Name = "lblTree4";
			this.lblTree4.Size = new Size(130, 12);
			this.lblTree4.TabIndex = 1;
			this.lblTree4.Text = "#식단가 설정";
			this.lblTree4.TextAlign = ContentAlignment.MiddleCenter;
			this.lblTree3.BackColor = Color.Transparent;
			this.lblTree3.Location = new Point(451, 45);
			this.lblTree3.Name = "lblTree3";
			this.lblTree3.Size = new Size(130, 12);
			this.lblTree3.TabIndex = 0;
			this.lblTree3.Text = "#전체 도면 구역 설정";
			this.lblTree3.TextAlign = ContentAlignment.MiddleCenter;
			this.lblTree2.BackColor = Color.Transparent;
			this.lblTree2.Location = new Point(241, 45);
			this.lblTree2.Name = "lblTree2";
			this.lblTree2.Size = new Size(130, 12);
			this.lblTree2.TabIndex = 0;
			this.lblTree2.Text = "#구역별 단말기 설정";
			this.lblTree2.TextAlign = ContentAlignment.MiddleCenter;
			this.lblTree1.BackColor = Color.Transparent;
			this.lblTree1.Location = new Point(35, 45);
			this.lblTree1.Name = "lblTree1";
			this.lblTree1.Size = new Size(130, 12);
			this.lblTree1.TabIndex = 0;
			this.lblTree1.Text = "#전체 맵 선택";
			this.lblTree1.TextAlign = ContentAlignment.MiddleCenter;
			this.pnlPage.Location = new Point(15, 198);
			this.pnlPage.Name = "pnlPage";
			this.pnlPage.Size = new Size(825, 490);
			this.pnlPage.TabIndex = 9;
			this.panel2.BackColor = Color.FromArgb(219, 219, 219);
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Location = new Point(15, 119);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(825, 70);
			this.panel2.TabIndex = 12;
			this.panel3.BackColor = Color.White;
			this.panel3.Controls.Add(this.lblMsg);
			this.panel3.Controls.Add(this.lblHeadTitle);
			this.panel3.Location = new Point(17, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(790, 70);
			this.panel3.TabIndex = 10;
			this.lblMsg.ForeColor = Color.FromArgb(56, 56, 56);
			this.lblMsg.Location = new Point(20, 31);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new Size(750, 29);
			this.lblMsg.TabIndex = 1;
			this.lblMsg.Text = "The first interior page subtitle will help a user complete a certain task in the Sample wizard by clarifying the task in some way.";
			this.lblHeadTitle.AutoSize = true;
			this.lblHeadTitle.ForeColor = Color.FromArgb(33, 102, 197);
			this.lblHeadTitle.Location = new Point(12, 9);
			this.lblHeadTitle.Name = "lblHeadTitle";
			this.lblHeadTitle.Size = new Size(207, 13);
			this.lblHeadTitle.TabIndex = 0;
			this.lblHeadTitle.Text = "Welcome to the Meal Setup Wizard";
			this.btnFinish.BackColor = Color.FromArgb(0, 166, 94);
			this.btnFinish.ButtonColor = Color.FromArgb(0, 166, 94);
			this.btnFinish.ButtonDownColor = Color.Empty;
			this.btnFinish.ButtonText = "#완료";
			this.btnFinish.ButtonTextColor = Color.White;
			this.btnFinish.ButtonTextDownColor = Color.FromArgb(146, 205, 25);
			this.btnFinish.Location = new Point(654, 700);
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Size = new Size(90, 30);
			this.btnFinish.TabIndex = 20;
			this.btnFinish.Visible = false;
			this.btnFinish.Click += new EventHandler(this.btnFinish_Click);
			this.btnNext.BackColor = Color.FromArgb(124, 124, 126);
			this.btnNext.ButtonColor = Color.FromArgb(124, 124, 126);
			this.btnNext.ButtonDownColor = Color.Empty;
			this.btnNext.ButtonText = "#다음";
			this.btnNext.ButtonTextColor = Color.White;
			this.btnNext.ButtonTextDownColor = Color.FromArgb(146, 205, 25);
			this.btnNext.Location = new Point(558, 700);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new Size(90, 30);
			this.btnNext.TabIndex = 21;
			this.btnNext.Click += new EventHandler(this.btnNext_Click);
			this.btnBefore.BackColor = Color.FromArgb(124, 124, 126);
			this.btnBefore.ButtonColor = Color.FromArgb(124, 124, 126);
			this.btnBefore.ButtonDownColor = Color.Empty;
			this.btnBefore.ButtonText = "#이전";
			this.btnBefore.ButtonTextColor = Color.White;
			this.btnBefore.ButtonTextDownColor = Color.FromArgb(146, 205, 25);
			this.btnBefore.Location = new Point(459, 700);
			this.btnBefore.Name = "btnBefore";
			this.btnBefore.Size = new Size(90, 30);
			this.btnBefore.TabIndex = 18;
			this.btnBefore.Click += new EventHandler(this.btnBefore_Click);
			this.btnCancel.BackColor = Color.FromArgb(101, 118, 136);
			this.btnCancel.ButtonColor = Color.FromArgb(101, 118, 136);
			this.btnCancel.ButtonDownColor = Color.Empty;
			this.btnCancel.ButtonText = "#취소";
			this.btnCancel.ButtonTextColor = Color.White;
			this.btnCancel.ButtonTextDownColor = Color.FromArgb(146, 205, 25);
			this.btnCancel.Location = new Point(750, 700);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(90, 30);
			this.btnCancel.TabIndex = 19;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			base.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(854, 742);
			base.Controls.Add(this.btnFinish);
			base.Controls.Add(this.btnNext);
			base.Controls.Add(this.btnBefore);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.panel2);
			base.Controls.Add(this.pnlPage);
			base.Controls.Add(this.pnlStatus);
			base.ForeColor = SystemColors.ControlText;
			base.Name = "WizardMapFm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "#식수 설정 마법사";
			this.Load += new EventHandler(this.WizardMapFm_Load);
			base.Controls.SetChildIndex(this.pnlStatus, 0);
			base.Controls.SetChildIndex(this.pnlPage, 0);
			base.Controls.SetChildIndex(this.panel2, 0);
			base.Controls.SetChildIndex(this.btnCancel, 0);
			base.Controls.SetChildIndex(this.btnBefore, 0);
			base.Controls.SetChildIndex(this.btnNext, 0);
			base.Controls.SetChildIndex(this.btnFinish, 0);
			this.pnlStatus.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			base.ResumeLayout(false);
		}

	}

}
