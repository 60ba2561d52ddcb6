/*
 * Lets an operator issue fingerprint smart cards with a site key. The constructor reads a
 * card-info record and a card-layout table through the socket database client and fills
 * lsvCardLayout with one row per sector. The row holds the sector, block, key type and site key.
 * The Create button starts timer_issue. Each tick stops the timer, opens the device, reads the
 * card serial and lists it in lsvCardList. It then writes a sector trailer for every layout row
 * and restarts the timer only if all of this succeeded. The layout list view is both the display
 * and the only source of the values written to the card.
 */
using System;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;

namespace dravalix.presentation.view.menu
{
	/// <summary>
	/// CreateFPCardFm에 대한 요약 설명입니다.
	/// </summary>
	public class CreateFPCardFm : BasicStyle3Fm
	{
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grbCardLayout;
		private System.Windows.Forms.GroupBox grbCardList;
		/// <summary>
		/// Filled once by DisplayFpCardLayout; timer_issue_Tick later parses its column texts back
		/// into sector, block, key type and key bytes, so their format must stay in step with both
		/// methods.
		/// </summary>
		private System.Windows.Forms.ListView lsvCardLayout;
		/// <summary>
		/// One row per card attempt, newest inserted at index 0; the issuing code always updates
		/// Items[0] as the current card.
		/// </summary>
		private System.Windows.Forms.ListView lsvCardList;
		private System.Windows.Forms.ColumnHeader col_sector;
		private System.Windows.Forms.ColumnHeader col_keyType;
		private System.Windows.Forms.ColumnHeader col_keyValue;
		private System.Windows.Forms.ColumnHeader col_cardSerial;
		private System.Windows.Forms.ColumnHeader col_result;
		/// <summary>
		/// Drives the repeated issuing loop; its interval is set to 1000 ms in InitializeComponent.
		/// </summary>
		private System.Windows.Forms.Timer timer_issue;
		private dravalix.common.LogManager log = new dravalix.common.LogManager(dravalix.common.LogType.Manager);
		private System.Windows.Forms.ColumnHeader col_block;
        private ColorButton btnCreate;
        private ColorButton btcClose;

		public CreateFPCardFm()
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();

			// 카드 발행을 위한 카드 선택 Layout 리스트 조회
			if (!DisplayFpCardLayout())
			{
                // Without a usable layout there is nothing to write, so Create stays disabled for
                // the life of the form.
                btnCreate.Enabled = false;
				return;
			}
			else
				btnCreate.Enabled = true;
		}

		public override void InitControlText()
		{
			base.InitControlText();

			// Replaces the designer placeholder texts, such as "#섹터", with localized strings.
			this.Text						=   MultiLanguage.GetText(MultiLanUnique._7385);     //"카드 발행";
			this.BasicStyleMessage			=   MultiLanguage.GetText(MultiLanUnique._13856);    // 지문카드 사용시 카드 포멧을 미리 셋팅하는 기능입니다. 정해진 Sector, Block에 대한 Site Key값을 셋팅하여 향후 정해진 포멧에 따라 카드를 Access할 수 있도록 카드를 발행하는 기능입니다.
			this.grbCardLayout.Text			=   MultiLanguage.GetText(MultiLanUnique._7310);     // 카드 Layout
			this.grbCardList.Text			=   MultiLanguage.GetText(MultiLanUnique._7315);     // 카드 목록
			this.btnCreate.Text				=   MultiLanguage.GetText(MultiLanUnique._13622);	// 카드 발행
			this.btcClose.Text				=   MultiLanguage.GetText(MultiLanUnique._150);      // 닫기

			this.col_sector.Text			=   MultiLanguage.GetText(MultiLanUnique._3885);     // #섹터
			this.col_block.Text				=   MultiLanguage.GetText(MultiLanUnique._3890);     // #블럭
			this.col_keyType.Text			=   MultiLanguage.GetText(MultiLanUnique._3905);     // #KeyType
			this.col_keyValue.Text			=   MultiLanguage.GetText(MultiLanUnique._3910);     // #Site Key
			this.col_cardSerial.Text		=   MultiLanguage.GetText(MultiLanUnique._3915);     // #카드시리얼
			this.col_result.Text			=   MultiLanguage.GetText(MultiLanUnique._1495);     // #결과
		}
		public override void InitFont()
		{
			// Adds nothing beyond the base font setup.
			base.InitFont();
		}

		/********************************************************************/
		/*	Function Name 	: DisplayFpCardLayout							*/
		/*	Paramter		:												*/
		/*	Return			: 												*/
		/*	Desc			: 카드 정보 읽기								*/
		/********************************************************************/
		private bool DisplayFpCardLayout()
		{
			/* 카드 사이즈	*/
			byte[] L_CardSize		= new byte[4];
			// Each value buffer pairs with an N_ buffer that the client fills for the same column;
			// only N_KeyValue is read later, as the length of the key text.
			byte[] N_CardSize		= new byte[4];
			/* 카드 타입	*/
			byte[] L_CardType		= new byte[4];
			byte[] N_CardType		= new byte[4];
			/* 카드 읽기	*/
			byte[] L_ReadType		= new byte[4];
			byte[] N_ReadType		= new byte[4];
			/* 카드 템플릿 사이즈	*/
			byte[] L_TemplateSize	= new byte[4];
			byte[] N_TemplateSize	= new byte[4];
			/* 카드 템플릿 갯수	*/
			byte[] L_TemplateCount	= new byte[4];
			byte[] N_TemplateCount	= new byte[4];
			/* 섹터 번호	*/
			byte[] L_Sector			= new byte[4];
			byte[] N_Sector			= new byte[4];
			/* KeyType		*/
			byte[] L_KeyType		= new byte[4];
			byte[] N_KeyType		= new byte[4];
			/* KeyValue		*/
			byte[] C_KeyValue		= new byte[20];
			byte[] N_KeyValue		= new byte[4];
			/* Block		*/
			byte[] L_Block			= new byte[4];
			byte[] N_Block			= new byte[4];

			// 카드 정보 테이블 조회
			byte result = SocketManager.UDBClient.dbRecordRead("iCardInfo", 5, "",
								  "L_CardSize"		, dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_CardSize		, 4, N_CardSize,
								  "L_CardType"		, dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_CardType		, 4, N_CardType,
								  "L_ReadType"		, dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_ReadType		, 4, N_ReadType,
								  "L_TemplateSize"	, dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_TemplateSize	, 4, N_TemplateSize,
								  "L_TemplateCount"	, dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_TemplateCount	, 4, N_TemplateCount);
			// Only RSP_ERROR is treated as failure here; any other result falls through to the
			// card-type check.
			if (result == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR)
			{
				log.Error("[R:iFpCardLayout] Fail to Get CardInfo");
				return false;		
			}

			// Only card type DBDEF_FP_4 has a layout to issue; any other type shows the "no
			// layout" message and disables Create.
			if(BitConverter.ToInt32(L_CardType, 0) != (int)DefBase.DBDEF_FP_4)
			{
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique._6225));	// "카드 Layout이 정해져 있지 않습니다."
				return false;
			}

			// The finally makes sure dbFetchEnd runs even if row parsing throws, for example
			// Substring on key text shorter than 12 characters.
			try
			{
				// 카드 Layout 정보 조회
				result = SocketManager.UDBClient.dbFetchRead("iCardLayout", 4, "",
						"L_Sector"		, dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_Sector		, L_Sector.Length	, N_Sector,
						"L_KeyType"		, dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_KeyType	, L_KeyType.Length	, N_KeyType,
						"C_KeyValue"	, dravalix.socket.client.UDBClient.DefColType.COL_CHAR, C_KeyValue	, C_KeyValue.Length	, N_KeyValue,
						"L_Block"		, dravalix.socket.client.UDBClient.DefColType.COL_LONG, L_Block		, L_Block.Length	, N_Block);

				// dbFetchRead opens the fetch, and each dbFetchGet refills the same buffers with
				// the next row; the loop ends at the first non-OK result, whether end of data or
				// error.
				while(result == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
				{
					result = SocketManager.UDBClient.dbFetchGet();
					if(result == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
					{
						// Padded to three digits, e.g. 5 becomes "005"; Convert.ToByte in the
						// issuing code parses it back to 5.
						string szSector		= BitConverter.ToInt32(L_Sector, 0).ToString("d3");
						int iKeyType		= BitConverter.ToInt32(L_KeyType, 0);
						int iBlock			= BitConverter.ToInt32(L_Block, 0);
						string	szKeyValue;

						// The character count passed is the length the fetch returned for the
						// column.
						szKeyValue = Common.GetString(C_KeyValue, 0, BitConverter.ToInt32(N_KeyValue, 0));
			
						ListViewItem item = new ListViewItem(szSector);
						item.SubItems.Add(iBlock.ToString());
						// Any key type other than KEY_A is shown, and later written, as "B".
						if (iKeyType == (int)UNIONCOMM.SDK.UCBioBSP.UCBioAPI.SmartCard.AUTH_MODE.KEY_A)
							item.SubItems.Add("A");
						else
							item.SubItems.Add("B");
						// Splits the first 12 characters into six pairs, e.g. "A1B2C3D4E5F6"
						// becomes "A1 B2 C3 D4 E5 F6"; characters past 12 are dropped, and the
						// issuing code strips the spaces again.
						item.SubItems.Add(string.Format("{0} {1} {2} {3} {4} {5}", 
							szKeyValue.Substring(0,2),
							szKeyValue.Substring(2,2),
							szKeyValue.Substring(4,2),
							szKeyValue.Substring(6,2),
							szKeyValue.Substring(8,2),
							szKeyValue.Substring(10,2)));

						lsvCardLayout.Items.Add(item);
					}
				}
			}
			finally
			{
				SocketManager.UDBClient.dbFetchEnd();
			}

			// A fetch error is only logged; rows read before it stay in the list and still count
			// below.
			if (result == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR)
				log.Error("[FR:iFpCardSector] Fail to get Card Layout.!!!");

			// Also catches a fetch that returned no rows at all.
			if(lsvCardLayout.Items.Count == 0)
			{
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique._6225));	// "카드 Layout이 정해져 있지 않습니다."
				return false;
			}

			return true;
		}

		/// <summary>
		/// Issuing begins on the first tick, one interval after the click.
		/// </summary>
		private void btnCreate_Click(object sender, System.EventArgs e)
		{
			// 카드 발행 Timer 시작
			timer_issue.Start();
		}

		/********************************************************************/
		/*	Function Name 	: btcClose_Click								*/
		/*	Paramter		: 												*/
		/*	Return			: 												*/
		/*	Desc			: 창 닫기										*/
		/********************************************************************/
		private void btcClose_Click(object sender, System.EventArgs e)
		{
			// Closing also raises FormClosing, which stops the timer.
			Close();
		}

		/********************************************************************/
		/*	Function Name 	: timer_issue_Tick								*/
		/*	Paramter		: 												*/
		/*	Return			: 												*/
		/*	Desc			: 카드 발행용 Timer								*/
		/********************************************************************/
		private void timer_issue_Tick(object sender, System.EventArgs e)
		{
			// Stopped first so a new tick cannot re-enter this handler while it waits in a message
			// box, which pumps messages; every early return below therefore ends the issuing loop
			// until Create is pressed again.
			timer_issue.Stop();

            try
            {
                // Sound errors are ignored so that a missing wav file never stops issuing. Play
                // returns without waiting for the sound; Load first reads the file here, since
                // Mono's Play reads it on a pool thread, where a missing file ends the program.
                System.Media.SoundPlayer sndCreatingCard = new System.Media.SoundPlayer(String.Format("{0}\\CARD_1.wav", Global.StartupPath));
                sndCreatingCard.Load();
                sndCreatingCard.Play();
            }
            catch { }

            // Any exception is swallowed and leaves the timer stopped, while the finally closes
            // the device on every path, including the early returns.
            try {
                byte[] szSerial = new byte[128];
                uint result;
                byte snLen;
                UNIONCOMM.SDK.UCBioBSP.UCBioAPI.SmartCard smartcard;

                // 장치 Open
                if ((result = Global.ucBioAPI.OpenDevice(0xFF)) != UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Error.NONE)
                {
                    BSPErrorMsg(MultiLanguage.GetText(MultiLanUnique._6710), result);	// "지문 장치가 장착되어 있는지?"
                    return;
                }
                smartcard = new UNIONCOMM.SDK.UCBioBSP.UCBioAPI.SmartCard(Global.ucBioAPI);

                byte[] snData = new byte[24];
                // 카드 시리얼 번호 읽어오기
                if ((result = smartcard.ReadSerial(out snData)) == UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Error.NONE)
                {
                    // 카드 시리얼 Byte 순서 변경
                    byte[] tempBuf = new byte[24];
                    // With a configured serial format, bytes are picked in the configured order,
                    // e.g. count 4 with indices {3,2,1,0} takes the first four bytes reversed;
                    // HexToStr then writes them into szSerial.
                    if (SystemConfig.RemoteConfig.CardSerialFormat.TotalSerialByteNum > 0)
                    {
                        for (int i = 0; i < SystemConfig.RemoteConfig.CardSerialFormat.TotalSerialByteNum; i++)
                            tempBuf[i] = snData[SystemConfig.RemoteConfig.CardSerialFormat.GetByteIndex()[i]];

                        Common.HexToStr(szSerial, tempBuf, SystemConfig.RemoteConfig.CardSerialFormat.TotalSerialByteNum);
                    }
                    else
                    {
                        // Without a format, every byte of the array returned by ReadSerial is
                        // used.
                        snLen = (byte)snData.Length;
                        Common.HexToStr(szSerial, snData, snLen);
                    }

                    ListViewItem item;
                    item = new ListViewItem(Common.GetString(szSerial));
                    item.SubItems.Add("");
                    // Inserted at the top so the sector results below can address this card as
                    // Items[0].
                    lsvCardList.Items.Insert(0, item);
                }
                else if (result == 1538u || result == 1539u)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique._6630));    // "카드를 대 주세요."
                    return;
                }
                else if (result == 4u)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique._6635));    // "지문을 잘 눌러 주세요."
                    return;
                }
                else
                {
                    BSPErrorMsg("Failed to get Card Serial Number!", result);
                    return;
                }

                // RF power is turned on before the per-sector writes; the failure path below turns
                // it off.
                result = smartcard.RFPowerOn();
                
                // 카드에 Write															********
                // 카드에 각 Sector설정
                byte[] defKeyA = new byte[4] { 0xFF, 0x07, 0x80, 0x69 };
                byte[] defKeyB = new byte[4] { 0x0F, 0x00, 0xFF, 0x00 };
                // These buffers are reused for every layout row.
                byte[] accessBit = new byte[4];
                byte[] keyValue = new byte[20];
                byte[] KeyA = new byte[6];
                byte[] KeyB = new byte[6];
                bool sectorResult = true;

                // Rows are written in list order, and the first failure stops the loop.
                int cnt = lsvCardLayout.Items.Count;
                for (int i = 0; i < cnt; i++)
                {
                    byte sector = Convert.ToByte(lsvCardLayout.Items[i].SubItems[0].Text);
                    // Reads the texts DisplayFpCardLayout produced: "005" gives sector 5, and the
                    // key text loses its spaces to give the 12 characters again.
                    byte block = Convert.ToByte(lsvCardLayout.Items[i].SubItems[1].Text);
                    string keyType = lsvCardLayout.Items[i].SubItems[2].Text;
                    string strKeyvalue = lsvCardLayout.Items[i].SubItems[3].Text;

                    byte[] keyValues = Common.GetBytes(strKeyvalue.Replace(" ", ""));
                    Common.memcpy(keyValue, 0, keyValues, 0, keyValues.Length);

                    // The site key goes into the key slot named by the row's type, and the other
                    // slot gets six 0xFF bytes; StrToHex turns the 12 characters into the six key
                    // bytes.
                    if (keyType == "A") // Key A를 Default로 Access bit는 A기준으로
                    {
                        // Key A를 Default로 Access bit는 A기준
                        Common.memcpy(accessBit, 0, defKeyA, 0, 4);

                        //Key사이트에는 B가 있을 수 있으니 가린다.
                        Common.StrToHex(keyValue, ref KeyA, 12);
                        KeyB = new byte[6] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
                    }
                    else // Key B를 Default로 Access bit는 B기준으로
                    {
                        // Key B를 Default로 Access bit는 B기준
                        Common.memcpy(accessBit, 0, defKeyB, 0, 4);

                        //Key사이트에는 A가 있을 수 있으니 가린다.
                        KeyA = new byte[6] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
                        Common.StrToHex(keyValue, ref KeyB, 12);
                    }

                    // keyValue has already been converted by StrToHex, so its first six bytes are
                    // reused as an all-0xFF value. That value is passed as the sixth argument of
                    // WriteSectorTrailer, with KEY_A auth mode and the LED on.
                    keyValue[0] = 0xFF;
                    keyValue[1] = 0xFF;
                    keyValue[2] = 0xFF;
                    keyValue[3] = 0xFF;
                    keyValue[4] = 0xFF;
                    keyValue[5] = 0xFF;
                    result = smartcard.WriteSectorTrailer(
                        sector,
                        block,
                        accessBit,
                        KeyA,
                        KeyB,
                        keyValue,
                        UNIONCOMM.SDK.UCBioBSP.UCBioAPI.SmartCard.AUTH_MODE.KEY_A,
                        UNIONCOMM.SDK.UCBioBSP.UCBioAPI.SmartCard.LED_MODE.ON
                        );
                    // Set after each successful sector, so the row shows success only if no later
                    // sector fails.
                    if (result == UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Error.NONE)
                        lsvCardList.Items[0].SubItems[1].Text = MultiLanguage.GetText(MultiLanUnique._2595);
                    else if (result == 1537u)
                    {
                        // Shows the "initial cards only" message, and the card is marked failed
                        // below.
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique._5910));    // "초기 카드만 사용이 가능합니다."
                        sectorResult = false;
                        break;
                    }
                    else if (result == 1538u || result == 1539u)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique._6630));    // "카드를 대 주세요."
                        sectorResult = false;
                        break;
                    }
                    else
                    {
                        BSPErrorMsg("Failed to get Card Serial Number!", result);
                        sectorResult = false;
                        break;
                    }
                }
                // 카드에 Write															********

                if (!sectorResult)
                {
                    // Marks the current card failed, turns RF off and returns without restarting
                    // the timer.
                    lsvCardList.Items[0].SubItems[1].Text = MultiLanguage.GetText(MultiLanUnique._2600);	// 실패
                    result = smartcard.RFPowerOff();
                    return;
                }

                try
                {
                    // A second sound marks a card whose sectors were all written; errors are
                    // ignored as with the first sound.
                    System.Media.SoundPlayer sndCard = new
                        System.Media.SoundPlayer(String.Format("{0}\\CARD_2.wav", Global.StartupPath));
                    sndCard.Load();
                    sndCard.Play();
                }
                catch { }

                // Restarting only here keeps the loop going one card per second until a failure,
                // an exception or the form closing.
                timer_issue.Start();
            }
            catch
            {
            }
            finally
            {
                // Runs for every path after OpenDevice was attempted, including when it failed.
                Global.ucBioAPI.CloseDevice(0xFF);
            }
		}

		/********************************************************************/
		/*	Function Name 	: BSPErrorMsg									*/
		/*	Paramter		: 												*/
		/*	Return			: 												*/
		/*	Desc			: Native Error Messege							*/
		/********************************************************************/
		private void BSPErrorMsg(string szMsg, uint err)
		{
			// Appends the numeric device code to the caller's message.
			string msg = string.Format("{0} (Error : 0x{1})", szMsg, err);
			MessageBoxEx.Show(msg);
		}

		private void CreateFPCardFm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Stops the loop so no tick touches the device or the list views while the form
			// closes.
			timer_issue.Stop();
		}

		/// <summary>
		/// 사용중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns timer_issue, since the timer was created with this.components, so
			// disposing it also disposes the timer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.grbCardLayout = new System.Windows.Forms.GroupBox();
			this.lsvCardLayout = new System.Windows.Forms.ListView();
			this.col_sector = new System.Windows.Forms.ColumnHeader();
			this.col_block = new System.Windows.Forms.ColumnHeader();
			this.col_keyType = new System.Windows.Forms.ColumnHeader();
			this.col_keyValue = new System.Windows.Forms.ColumnHeader();
			this.grbCardList = new System.Windows.Forms.GroupBox();
			this.lsvCardList = new System.Windows.Forms.ListView();
			this.col_cardSerial = new System.Windows.Forms.ColumnHeader();
			this.col_result = new System.Windows.Forms.ColumnHeader();
			this.timer_issue = new System.Windows.Forms.Timer(this.components);
			this.btnCreate = new ColorButton();
			this.btcClose = new ColorButton();
			this.grbCardLayout.SuspendLayout();
			this.grbCardList.SuspendLayout();
			this.SuspendLayout();
			// 
			// grbCardLayout
			// 
			this.grbCardLayout.Controls.Add(this.lsvCardLayout);
			this.grbCardLayout.Location = new System.Drawing.Point(37, 125);
			this.grbCardLayout.Name = "grbCardLayout";
			this.grbCardLayout.Size = new System.Drawing.Size(450, 200);
			this.grbCardLayout.TabIndex = 8;
			this.grbCardLayout.TabStop = false;
			this.grbCardLayout.Text = "groupBox1";
			// 
			// lsvCardLayout
			// 
			this.lsvCardLayout.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.col_sector,
																							 this.col_block,
																							 this.col_keyType,
																							 this.col_keyValue});
			this.lsvCardLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lsvCardLayout.GridLines = true;
			this.lsvCardLayout.Location = new System.Drawing.Point(3, 17);
			this.lsvCardLayout.Name = "lsvCardLayout";
			this.lsvCardLayout.Size = new System.Drawing.Size(444, 180);
			this.lsvCardLayout.TabIndex = 0;
			this.lsvCardLayout.UseCompatibleStateImageBehavior = false;
			this.lsvCardLayout.View = System.Windows.Forms.View.Details;
			// 
			// col_sector
			// 
			this.col_sector.Text = "#섹터";
			this.col_sector.Width = 100;
			// 
			// col_block
			// 
			this.col_block.Text = "#블럭";
			this.col_block.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_block.Width = 100;
			// 
			// col_keyType
			// 
			this.col_keyType.Text = "#키타입";
			this.col_keyType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_keyType.Width = 100;
			// 
			// col_keyValue
			// 
			this.col_keyValue.Text = "#사이트키";
			this.col_keyValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_keyValue.Width = 100;
			// 
			// grbCardList
			// 
			this.grbCardList.Controls.Add(this.lsvCardList);
			this.grbCardList.Location = new System.Drawing.Point(37, 331);
			this.grbCardList.Name = "grbCardList";
			this.grbCardList.Size = new System.Drawing.Size(450, 200);
			this.grbCardList.TabIndex = 9;
			this.grbCardList.TabStop = false;
			this.grbCardList.Text = "groupBox2";
			// 
			// lsvCardList
			// 
			this.lsvCardList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						   this.col_cardSerial,
																						   this.col_result});
			this.lsvCardList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lsvCardList.GridLines = true;
			this.lsvCardList.Location = new System.Drawing.Point(3, 17);
			this.lsvCardList.Name = "lsvCardList";
			this.lsvCardList.Size = new System.Drawing.Size(444, 180);
			this.lsvCardList.TabIndex = 0;
			this.lsvCardList.UseCompatibleStateImageBehavior = false;
			this.lsvCardList.View = System.Windows.Forms.View.Details;
			// 
			// col_cardSerial
			// 
			this.col_cardSerial.Text = "#카드 시리얼";
			this.col_cardSerial.Width = 100;
			// 
			// col_result
			// 
			this.col_result.Text = "#결과";
			this.col_result.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_result.Width = 100;
			// 
			// timer_issue
			// 
			this.timer_issue.Interval = 1000;
			this.timer_issue.Tick += new System.EventHandler(this.timer_issue_Tick);
			// 
			// btnCreate
			// 
			this.btnCreate.AccessibleDescription = "";
			this.btnCreate.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
			this.btnCreate.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
			this.btnCreate.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
			this.btnCreate.ButtonText = "#카드 발행";
			this.btnCreate.ButtonTextColor = System.Drawing.Color.White;
			this.btnCreate.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
			this.btnCreate.Location = new System.Drawing.Point(289, 539);
			this.btnCreate.Name = "btnCreate";
			this.btnCreate.Size = new System.Drawing.Size(99, 25);
			this.btnCreate.TabIndex = 50;
			this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
			// 
			// btcClose
			// 
			this.btcClose.AccessibleDescription = "";
			this.btcClose.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
			this.btcClose.ButtonColor = System.Drawing.Color.FromArgb(92, 92, 92);
			this.btcClose.ButtonDownColor = System.Drawing.Color.FromArgb(114, 114, 116);
			this.btcClose.ButtonText = "#닫기";
			this.btcClose.ButtonTextColor = System.Drawing.Color.White;
			this.btcClose.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
			this.btcClose.Location = new System.Drawing.Point(394, 539);
			this.btcClose.Name = "btcClose";
			this.btcClose.Size = new System.Drawing.Size(90, 25);
			this.btcClose.TabIndex = 49;
			this.btcClose.Click += new System.EventHandler(this.btcClose_Click);
			// 
			// CreateFPCardFm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BasicStyleMessage = "지문카드 사용시 카드 포멧을 미리 셋팅하는 기능입니다. 정해진 Sector, Block" +
				"에 대한 Site Key값을 셋팅하여 향후 정해진 포멧에 따라 카드를 Access할 수 있도" +
				"록 카드를 발행하는 기능입니다.";
			this.BasicStyleTopSize = new System.Drawing.Size(446, 65);
			this.ClientSize = new System.Drawing.Size(526, 592);
			this.Controls.Add(this.btnCreate);
			this.Controls.Add(this.btcClose);
			this.Controls.Add(this.grbCardLayout);
			this.Controls.Add(this.grbCardList);
			this.Font = new System.Drawing.Font("굴림", 9F);
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Name = "CreateFPCardFm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "CreateFPCardFm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CreateFPCardFm_FormClosing);
			this.Controls.SetChildIndex(this.grbCardList, 0);
			this.Controls.SetChildIndex(this.grbCardLayout, 0);
			this.Controls.SetChildIndex(this.btcClose, 0);
			this.Controls.SetChildIndex(this.btnCreate, 0);
			this.grbCardLayout.ResumeLayout(false);
			this.grbCardList.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
