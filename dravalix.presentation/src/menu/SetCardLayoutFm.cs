/*
 * Edits and stores the card layout: one iCardInfo record holding capacity, card type, read type,
 * serial format or template size, and template count, plus per-sector rows in iCardLayout, all
 * reached through SocketManager.UDBClient. On load the form reads iCardInfo, selects the capacity
 * and card type, and fills either the data-card list or the fingerprint list from iCardLayout. The
 * card-type radios and the tab control keep each other in step. Users build rows with Add, Delete
 * and Init, and running totals are kept in label text. Apply rewrites both tables from the form in
 * one transaction, and the capacity text decides how many sectors both sector pickers offer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using dravalix.common;
using dravalix.socket;
using dravalix.datamodel;
using dravalix.socket.client;
using dravalix.controls;

namespace dravalix.presentation.view.menu
{
    public partial class SetCardLayoutFm : BasicStyle3Fm
    {
        /// <summary>
        /// Used only to record database failures while loading or saving.
        /// </summary>
        private LogManager log = new LogManager(LogType.Manager);

        /// <summary>
        /// Only builds the designer controls; captions and combo items come later from
        /// InitControlText.
        /// </summary>
        public SetCardLayoutFm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the designer's placeholder captions with MultiLanguage texts and fills the
        /// capacity, template-size and template-count lists that the load and save code parse back.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();

            this.Text = MultiLanguage.GetText(MultiLanUnique.TDS_CARDLAYOUT_INFO);
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDE_CARDLAYOUT);
            lblCardCapacity.Text = MultiLanguage.GetText(MultiLanUnique.TDS_CARD_CAPACITY);
            lblCardSector.Text = MultiLanguage.GetText(MultiLanUnique.TDS_CARD_SECTOR);
            lblCardType.Text = MultiLanguage.GetText(MultiLanUnique.TDS_CARD_TYPE);
            rdbType0.Text = MultiLanguage.GetText(MultiLanUnique.TDS_CARD_TYPE0);
            rdbType1.Text = MultiLanguage.GetText(MultiLanUnique.TDS_CARD_TYPE1);
            btnApply.Text = MultiLanguage.GetText(MultiLanUnique.TDM_APPLY);
            grbCardInfo.Text = MultiLanguage.GetText(MultiLanUnique.TDS_CARD_INFO);
            btnClose.Text = MultiLanguage.GetText(MultiLanUnique.TDM_CLOSE);
            btnSendToTerminal.Text = MultiLanguage.GetText(MultiLanUnique.TDM_SEND_TO_TERMINAL);
            tab_data.Text = MultiLanguage.GetText(MultiLanUnique.TDS_CARD_TYPE0);
            tab_fingerprint.Text = MultiLanguage.GetText(MultiLanUnique.TDS_CARD_TYPE1);

            // The sizes are read back from the item text, in the "{0} K" form the load code
            // selects with, which the text tables (5335, 5340, 5345) no longer give.
            this.cbbCardCapacity.Items.Add(string.Format("{0} K", 1));
            this.cbbCardCapacity.Items.Add(string.Format("{0} K", 4));
            this.cbbCardCapacity.Items.Add(string.Format("{0} K", 8));
            // Moving from no selection to index 0 fires cbbCardCapacity_SelectedIndexChanged,
            // which sets txtCardSector to "16" and fills both sector pickers from it.
            this.cbbCardCapacity.SelectedIndex = 0;

            grbDT_ReadType.Text = MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_TYPE);
            grbDT_SerialType.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SERIAL_TYPE);
            grbDT_SectorInfo.Text = MultiLanguage.GetText(MultiLanUnique.TDC_FR_SECTORINFO);
            lblDT_Sector.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SECTOR);
            lblDT_Block.Text = MultiLanguage.GetText(MultiLanUnique.TDS_BLOCK);
            lblDT_DataStart.Text = MultiLanguage.GetText(MultiLanUnique.TDS_START);
            lblDT_DataLength.Text = MultiLanguage.GetText(MultiLanUnique.TDS_LENGTH);
            lblDT_KeyType.Text = MultiLanguage.GetText(MultiLanUnique.TDS_KEYTYPE);
            lblDT_KeyValue.Text = MultiLanguage.GetText(MultiLanUnique.TDS_KEYVALUE);
            lblDT_CardSize.Text = MultiLanguage.GetText(MultiLanUnique.TDC_ST_CARDSIZE);

            rdbDT_ReadType0.Text = MultiLanguage.GetText(MultiLanUnique.TDS_READ_TYPE0);
            rdbDT_ReadType1.Text = MultiLanguage.GetText(MultiLanUnique.TDS_READ_TYPE1);

            btnDT_Add.Text = MultiLanguage.GetText(MultiLanUnique.TDM_ADD);
            btnDT_Delete.Text = MultiLanguage.GetText(MultiLanUnique.TDM_DELETE);
            btnDT_Init.Text = MultiLanguage.GetText(MultiLanUnique.TDM_INITIALIZATION);

            col_dataSector.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SECTOR);
            col_dataBlock.Text = MultiLanguage.GetText(MultiLanUnique.TDS_BLOCK);
            col_dataStart.Text = MultiLanguage.GetText(MultiLanUnique.TDS_START);
            col_dataLength.Text = MultiLanguage.GetText(MultiLanUnique.TDS_LENGTH);
            col_dataKeyType.Text = MultiLanguage.GetText(MultiLanUnique.TDS_KEYTYPE);
            col_dataKeyValue.Text = MultiLanguage.GetText(MultiLanUnique.TDS_KEYVALUE);
            col_dataAIDCode.Text = "AID Code";

            grbFPInfo.Text = MultiLanguage.GetText(MultiLanUnique.TDS_FP_INFO);
            lblFP_TemplateSize.Text = MultiLanguage.GetText(MultiLanUnique.TDC_ST_TEMPLATESIZE);
            lblFP_TemplateCount.Text = MultiLanguage.GetText(MultiLanUnique.TDC_ST_TEMPLATECOUNT);
            lblFP_MinSector.Text = MultiLanguage.GetText(MultiLanUnique.TDC_ST_MINSECTOR);
            grbFP_SectorInfo.Text = MultiLanguage.GetText(MultiLanUnique.TDC_FR_SECTORINFO);
            lblFP_SectorNum.Text = MultiLanguage.GetText(MultiLanUnique.TDC_ST_SECTORNUM);
            lblFP_SectorCount.Text = MultiLanguage.GetText(MultiLanUnique.TDC_ST_SECTORCOUNT);
            lblFP_KeyType.Text = MultiLanguage.GetText(MultiLanUnique.TDS_KEYTYPE);
            lblFP_KeyValue.Text = MultiLanguage.GetText(MultiLanUnique.TDS_KEYVALUE);

            btnFP_Add.Text = MultiLanguage.GetText(MultiLanUnique.TDM_ADD);
            btnFP_Delete.Text = MultiLanguage.GetText(MultiLanUnique.TDM_DELETE);
            btnFP_Init.Text = MultiLanguage.GetText(MultiLanUnique.TDM_INITIALIZATION);

            col_sector.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SECTOR);
            col_keytype.Text = MultiLanguage.GetText(MultiLanUnique.TDS_KEYTYPE);
            col_keyvalue.Text = MultiLanguage.GetText(MultiLanUnique.TDS_KEYVALUE);

            // These item texts double as numbers. CalculateMinimumSector and SaveFpCardLayout
            // parse the selected text, and the load code selects an item by the stored number's
            // text, so each item must be a plain integer.
            this.cbbFP_TemplateSize.Items.Add("256");
            this.cbbFP_TemplateSize.Items.Add("320");
            this.cbbFP_TemplateSize.Items.Add("400");
            this.cbbFP_TemplateSize.Items.Add("800");

            // Same rule as the size list: counts are parsed from the text and selected by it, for
            // example a stored 2 selects "2".
            this.cbbFP_TemplateCount.Items.Add("1");
            this.cbbFP_TemplateCount.Items.Add("2");
            this.cbbFP_TemplateCount.Items.Add("3");
            this.cbbFP_TemplateCount.Items.Add("4");
            this.cbbFP_TemplateCount.Items.Add("5");
        }

        public override void InitFont()
        {
            base.InitFont();
        }

        /// <summary>
        /// Reads iCardInfo, sets capacity and card type, then loads the row list for that type. It
        /// restores the read type, serial format, or template settings and finally rebuilds both
        /// sector pickers. Several steps fire event handlers, so the order of the statements
        /// matters.
        /// </summary>
        private void CardLayoutFm_Load(object sender, EventArgs e)
        {
            byte[] c1 = new byte[4];
            byte[] c2 = new byte[4];
            byte[] c3 = new byte[4];
            byte[] c4 = new byte[4];
            byte[] c5 = new byte[4];
            byte[] length = new byte[4];

            int cardSize = 1;
            int cardType = 0;
            int readType = 0;
            int templateType = 0;
            int templateCount = 0;

            // Each value is a 4-byte binary column decoded with BitConverter.ToInt32. All five
            // share one length buffer because only the values are used.
            byte ret = SocketManager.UDBClient.dbRecordRead("iCardInfo", 5, "", "L_CardSize", UDBClient.DefColType.COL_BINARY, c1, 4, length,
                "L_CardType", UDBClient.DefColType.COL_BINARY, c2, 4, length,
                "L_ReadType", UDBClient.DefColType.COL_BINARY, c3, 4, length,
                "L_TemplateSize", UDBClient.DefColType.COL_BINARY, c4, 4, length,
                "L_TemplateCount", UDBClient.DefColType.COL_BINARY, c5, 4, length
                );
            // Any response other than RSP_OK keeps the defaults above: 1 K, data card, read type
            // 0, format 0, count 0.
            if (ret == (byte)UDBClient.DefRsp.RSP_OK)
            {
                cardSize = BitConverter.ToInt32(c1, 0);
                cardType = BitConverter.ToInt32(c2, 0);
                readType = BitConverter.ToInt32(c3, 0);
                templateType = BitConverter.ToInt32(c4, 0);
                templateCount = BitConverter.ToInt32(c5, 0);
            }
            else if (ret == (byte)UDBClient.DefRsp.RSP_ERROR)
            {
                log.Error("[R:iFpCardLayout] Fail to Get FpCard");
                this.Close();
            }

            // Setting the text selects the matching "{0} K" item and fires
            // cbbCardCapacity_SelectedIndexChanged, which clears both list views. That is why this
            // comes before the lists are loaded further down. For example, a stored 4 selects "4
            // K", which gives 64 sectors.
            this.cbbCardCapacity.Text = string.Format("{0} K", cardSize);
            // Checking a type radio switches the tab through rdbType0_CheckedChanged or
            // rdbType1_CheckedChanged, so the tab test below follows the stored card type.
            if (cardType == 0)
            {
                this.rdbType0.Checked = true;
            }
            else
            {
                this.rdbType1.Checked = true;
            }
            // Uses 16 sectors per capacity unit, the same rule as the capacity handler: 1 gives
            // 16, 4 gives 64, 8 gives 128.
            txtCardSector.Text = (cardSize * 16).ToString();


            // The block items are "0", "1" and "2", so an item's index equals its text. btnDT_Add
            // stores SelectedIndex, and lsvData_SelectedIndexChanged selects by text.
            this.cbbDT_Block.Items.Add("0");
            this.cbbDT_Block.Items.Add("1");
            this.cbbDT_Block.Items.Add("2");
            this.cbbDT_Block.SelectedIndex = 0;

            this.rdbDT_KeyType0.Checked = true;
            // The total must be "0" before LoadCardLayout_Data, which adds each row's length to
            // it.
            this.txtDT_CardDataSize.Text = "0";

            // The data rows are read only when the data-card tab is showing, which the type radio
            // above set from the stored card type.
            if (this.tabControl1.SelectedIndex == 0)
            {
                LoadCardLayout_Data();
            }
            else
            {
                // Unchecking also raises CheckedChanged, and rdbDT_ReadType0_CheckedChanged does
                // not test Checked, so its enable/disable layout is applied here too.
                this.rdbDT_ReadType0.Checked = false;
                this.rdbDT_SerialType0.Checked = false;
                this.cbbDT_Block.SelectedIndex = 0;
            }
            
            // Checking a read-type radio runs its handler, which enables or disables the sector
            // editor; types 1 and 2 also rebuild cbbDT_Sector. A value outside 0 to 2 checks
            // nothing here.
            if (readType == 0)
            {
                this.rdbDT_ReadType0.Checked = true;
            }
            else if (readType == 1)
            {
                this.rdbDT_ReadType1.Checked = true;
            }
            else if (readType == 2)
            {
                this.rdbDT_ReadType2.Checked = true;
            }
            // The column L_TemplateSize holds the serial format (0 to 3) for data cards but the
            // template size in bytes for fingerprint cards. For a fingerprint card such as 400
            // none of these branches match.
            if (templateType == 0)
            {
                this.rdbDT_SerialType0.Checked = true;
            }
            else if (templateType == 1)
            {
                this.rdbDT_SerialType1.Checked = true;
            }
            else if (templateType == 2)
            {
                this.rdbDT_SerialType2.Checked = true;
            }
            else if (templateType == 3)
            {
                this.rdbDT_SerialType3.Checked = true;
            }

            // The count must start at "0" because LoadCardLayout_FP adds one per row read.
            this.txtFP_SectorCount.Text = "0";
            this.rdbFP_KeyType0.Checked = true;
            // For a fingerprint card the stored size and count select their combo items by text,
            // for example "400" and "2", and the rows go into lsvFP. Otherwise the first choices,
            // 256 and 1, are shown.
            if (cardType == 1)
            {
                this.cbbFP_TemplateSize.Text = templateType.ToString();
                this.cbbFP_TemplateCount.Text = templateCount.ToString();
                LoadCardLayout_FP();
            }
            else
            {
                this.cbbFP_TemplateSize.Text = "256";
                this.cbbFP_TemplateCount.Text = "1";
            }
            // Runs after both combos have text, so txtFP_MinSector matches what is shown.
            CalculateMinimumSector();

            // Both pickers are rebuilt from the final txtCardSector value, so they hold the sector
            // count of the stored capacity.
            InitializeSectorNumber_Data();
            InitializeSectorNumber_FP();
        }

        /// <summary>
        /// Removing "K" from "4 K" leaves "4 ", which Convert.ToInt32 accepts because surrounding
        /// whitespace is allowed; this gives 64 sectors. Any capacity change discards the rows in
        /// both lists and rebuilds both sector pickers to the new count.
        /// </summary>
        private void cbbCardCapacity_SelectedIndexChanged(object sender, EventArgs e)
        {
            string size_str = cbbCardCapacity.Text.Replace("K", "");
            txtCardSector.Text = (Convert.ToInt32(size_str) * 16).ToString();

            lsvData.Items.Clear();
            lsvFP.Items.Clear();
            InitializeSectorNumber_Data();
            InitializeSectorNumber_FP();
        }

        /// <summary>
        /// Works with tabControl1_SelectedIndexChanged to keep radio and tab in step. Changing the
        /// tab fires that handler, which sees rdbType0 already checked and does nothing, so the
        /// pair does not loop.
        /// </summary>
        private void rdbType0_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbType0.Checked)
            {
                tabControl1.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Mirror of rdbType0_CheckedChanged for the fingerprint tab, index 1.
        /// </summary>
        private void rdbType1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbType1.Checked)
            {
                tabControl1.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Lets the tab drive the radios as well. Each branch acts only when the matching radio is
        /// not yet checked, so the radio handler's tab change ends here.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0 && !rdbType0.Checked)
            {
                rdbType0.Checked = true;
            }
            else if (tabControl1.SelectedIndex == 1 && !rdbType1.Checked)
            {
                rdbType1.Checked = true;
            }
        }

        /// <summary>
        /// Saves only the layout of the checked card type. Both save methods rewrite iCardInfo and
        /// iCardLayout, so the stored layout afterwards is that one type's.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (cbbCardCapacity.SelectedIndex < 0)
            {
                MessageBoxEx.Show("Please select the card capacity.");
                return;
            }

            if (rdbType0.Checked)
            {
                SaveDataCardLayout();
            }
            else
            {
                SaveFpCardLayout();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the terminal sync dialog with send type SEND_CARDLAYOUT and waits for it to close.
        /// Nothing on this form is saved by this button.
        /// </summary>
        private void btnSendToTerminal_Click(object sender, EventArgs e)
        {
            SyncTerminalFm fm = new SyncTerminalFm();
            fm.m_SendType = SocketManager.CMD.SEND_CARDLAYOUT;
            fm.ShowDialog();
        }

        /// <summary>
        /// Writes a data-card layout: one iCardInfo record and one iCardLayout row per list entry,
        /// numbered by list position. All writes share one transaction that is committed only if
        /// every step succeeded.
        /// </summary>
        private void SaveDataCardLayout()
        {
            // The running total of row lengths may not exceed 24. For example, rows of length 16
            // and 10 total 26 and are refused before anything is written.
            if (Convert.ToInt32(txtDT_CardDataSize.Text) > 24)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_OVER_CARDDATA));
                return;
            }

            bool bSet = true;
            // Autocommit is turned off so the deletes and writes below form one transaction. Both
            // endings at the bottom commit or roll back and then turn autocommit back on.
            SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);

            // A nonzero result from any step is logged and clears bSet. Later steps still run, and
            // the final rollback undoes them.
            byte ret = SocketManager.UDBClient.dbRecordDelete("iCardInfo", "");
            if (ret != 0)
            {
                log.Error("[D:iCardInfo] Fail to Set DataCard");
                bSet = false;
            }

            ret = SocketManager.UDBClient.dbRecordDelete("iCardLayout", "");
            if (ret != 0)
            {
                log.Error("[D:iCardLayout] Fail to Set DataCard");
                bSet = false;
            }

            // "4 K" becomes "4 ", which parses to 4, as in the capacity handler.
            int cardSize = Convert.ToInt32(cbbCardCapacity.Text.Replace("K", ""));
            int cardType = rdbType0.Checked ? 0 : 1;
            int readType = 0;
            if (rdbDT_ReadType0.Checked)
            {
                readType = 0;
            }
            else if (rdbDT_ReadType1.Checked)
            {
                readType = 1;
            }
            else if (rdbDT_ReadType2.Checked)
            {
                readType = 2;
            }
            // The serial format is stored only for serial read (type 0). For types 1 and 2 it is
            // written as 0, and templateCount is 0 for every data card.
            int templateType = 0;
            if (readType == 0)
            {
                if (rdbDT_SerialType0.Checked)
                {
                    templateType = 0;
                }
                if (rdbDT_SerialType1.Checked)
                {
                    templateType = 1;
                }
                if (rdbDT_SerialType2.Checked)
                {
                    templateType = 2;
                }
                if (rdbDT_SerialType3.Checked)
                {
                    templateType = 3;
                }
            }
            int templateCount = 0;
            // Five 4-byte binary columns, the same layout the load handler decodes.
            ret = SocketManager.UDBClient.dbRecordWrite("iCardInfo", 5,
                "L_CardSize", UDBClient.DefColType.COL_BINARY, cardSize, 4,
                "L_CardType", UDBClient.DefColType.COL_BINARY, cardType, 4,
                "L_ReadType", UDBClient.DefColType.COL_BINARY, readType, 4,
                "L_TemplateSize", UDBClient.DefColType.COL_BINARY, templateType, 4,
                "L_TemplateCount", UDBClient.DefColType.COL_BINARY, templateCount, 4
                );
            if (ret != 0)
            {
                log.Error("[W:iCardInfo] Fail to Set DataCard");
                bSet = false;
            }

            int index = 0;
            int sector = 0;
            int block = 0;
            int start = 0;
            int length = 0;
            int keytype = 0;
            string keyvalue;
            string aid;
            int item_count = lsvData.Items.Count;
            // bSet is part of the loop test, so the loop stops after the first failed write. Rows
            // are written in display order, and lsvData sorts ascending by its zero-padded sector
            // text, so L_Index follows sector order ("002" before "010"). LoadCardLayout_Data
            // reads the rows back in L_Index order.
            for (int i = 0; bSet && i < item_count; i++)
            {
                index = i;
                sector = Convert.ToInt32(lsvData.Items[i].SubItems[0].Text);
                block = Convert.ToInt32(lsvData.Items[i].SubItems[1].Text);
                start = Convert.ToInt32(lsvData.Items[i].SubItems[2].Text);
                length = Convert.ToInt32(lsvData.Items[i].SubItems[3].Text);
                // The text "A" maps to KEY_A, and anything else to KEY_B.
                keytype = lsvData.Items[i].SubItems[4].Text == "A" ? (int)UNIONCOMM.SDK.UCBioBSP.UCBioAPI.SmartCard.AUTH_MODE.KEY_A:(int)UNIONCOMM.SDK.UCBioBSP.UCBioAPI.SmartCard.AUTH_MODE.KEY_B;
                keyvalue = lsvData.Items[i].SubItems[5].Text;
                // The list shows the key as six space-separated pairs. Removing the spaces turns
                // "12 34 56 78 9A BC" into "123456789ABC", the 12-character form
                // LoadCardLayout_Data splits back into pairs.
                keyvalue = keyvalue.Replace(" ", "");
                // The AID is taken only in MAD mode and only when the row has the seventh column
                // btnDT_Add adds in that mode. Otherwise "ffff" is stored.
                if (rdbDT_ReadType2.Checked && lsvData.Items[i].SubItems.Count > 6)
                {
                    aid = lsvData.Items[i].SubItems[6].Text;
                }
                else
                {
                    aid = "ffff";
                }

                // The key and AID are character columns whose sizes come from Common.GetLength.
                // The other six columns are 4-byte binary.
                ret = SocketManager.UDBClient.dbRecordWrite("iCardLayout", 8,
                    "L_Index", UDBClient.DefColType.COL_BINARY, index, 4,
                    "L_Sector", UDBClient.DefColType.COL_BINARY, sector, 4,
                    "L_Block", UDBClient.DefColType.COL_BINARY, block, 4,
                    "L_Start", UDBClient.DefColType.COL_BINARY, start, 4,
                    "L_Length", UDBClient.DefColType.COL_BINARY, length, 4,
                    "L_KeyType", UDBClient.DefColType.COL_BINARY, keytype, 4,
                    "C_KeyValue", UDBClient.DefColType.COL_CHAR, keyvalue, Common.GetLength(keyvalue),
                    "C_AIDCode", UDBClient.DefColType.COL_VCHAR, aid, Common.GetLength(aid)
                    );
                if (ret != 0)
                {
                    log.Error("[W:iCardLayout] Fail to Set DataCard");
                    bSet = false;
                }
            }
            if (bSet)
            {
                // After commit and restoring autocommit, the change is recorded in the audit log
                // as a "Standard Card" modification by the logged-on user.
                SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_COMMIT);
                SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

                DBFunction dbF = new DBFunction();
                dbF.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_SETTING, LOG.DETAIL_SET_CARD_LAYOUT, LOG.PROC_MODIFY, "Standard Card", "");
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_CARDLAYOUT_SETOK));
            }
            else
            {
                // The rollback undoes the deletes too, so a failed save leaves the tables as they
                // were before Apply.
                SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_ROLLBACK);
                SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_CARDLAYOUT_SETNG));
            }     
        }

        /// <summary>
        /// Writes a fingerprint-card layout in the same transactional pattern as
        /// SaveDataCardLayout: one iCardInfo record with template size and count, and one
        /// iCardLayout row per listed sector.
        /// </summary>
        private void SaveFpCardLayout()
        {
            // The list must hold at least as many sectors as CalculateMinimumSector computed. For
            // example, 10 rows against a minimum of 11 are refused before any write.
            if (lsvFP.Items.Count < Convert.ToInt32(txtFP_MinSector.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_LACK_SECTOR));
                return;
            }

            bool bSet = true;
            SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);

            byte ret = SocketManager.UDBClient.dbRecordDelete("iCardInfo", "");
            if (ret != 0)
            {
                log.Error("[D:iCardInfo] Fail to Set FpCard");
                bSet = false;
            }

            ret = SocketManager.UDBClient.dbRecordDelete("iCardLayout", "");
            if (ret != 0)
            {
                log.Error("[D:iCardLayout] Fail to Set FpCard");
                bSet = false;
            }

            int cardSize = Convert.ToInt32(cbbCardCapacity.Text.Replace("K", ""));
            int cardType = rdbType0.Checked ? 0 : 1;
            int readType = 0;
            // L_TemplateSize receives the template size itself (256, 320, 400 or 800), and
            // readType is always 0 for this card type.
            int templateType = Convert.ToInt32(cbbFP_TemplateSize.Text);
            int templateCount = Convert.ToInt32(cbbFP_TemplateCount.Text);

            ret = SocketManager.UDBClient.dbRecordWrite("iCardInfo", 5,
                "L_CardSize", UDBClient.DefColType.COL_BINARY, cardSize, 4,
                "L_CardType", UDBClient.DefColType.COL_BINARY, cardType, 4,
                "L_ReadType", UDBClient.DefColType.COL_BINARY, readType, 4,
                "L_TemplateSize", UDBClient.DefColType.COL_BINARY, templateType, 4,
                "L_TemplateCount", UDBClient.DefColType.COL_BINARY, templateCount, 4
                );
            if (ret != 0)
            {
                log.Error("[W:iCardInfo] Fail to Set FpCard");
                bSet = false;
            }

            int sector = 0;
            int block = 0;
            int start = 0;
            int length = 0;
            int keytype = 0;
            string keyvalue;
            int item_count = lsvFP.Items.Count;
            // The loop stops on the first failed write, as in the data save. Rows carry no
            // L_Index; block, start and length are written as 0, and the key loses its spaces as
            // for data rows.
            for (int i = 0; bSet && i < item_count; i++)
            {
                sector = Convert.ToInt32(lsvFP.Items[i].SubItems[0].Text);
                if (lsvFP.Items[i].SubItems[1].Text == "A")
                {
                    keytype = (int)UNIONCOMM.SDK.UCBioBSP.UCBioAPI.SmartCard.AUTH_MODE.KEY_A;
                }
                else
                {
                    keytype = (int)UNIONCOMM.SDK.UCBioBSP.UCBioAPI.SmartCard.AUTH_MODE.KEY_B;
                }
                keyvalue = lsvFP.Items[i].SubItems[2].Text;
                keyvalue = keyvalue.Replace(" ", "");

                block = 0;
                start = 0;
                length = 0;
                ret = SocketManager.UDBClient.dbRecordWrite("iCardLayout", 6,
                    "L_Sector", UDBClient.DefColType.COL_BINARY, sector, 4,
                    "L_Block", UDBClient.DefColType.COL_BINARY, block, 4,
                    "L_Start", UDBClient.DefColType.COL_BINARY, start, 4,
                    "L_Length", UDBClient.DefColType.COL_BINARY, length, 4,
                    "L_KeyType", UDBClient.DefColType.COL_BINARY, keytype, 4,
                    "C_KeyValue", UDBClient.DefColType.COL_CHAR, keyvalue, Common.GetLength(keyvalue)
                    );
                if (ret != 0)
                {
                    log.Error("[W:iCardLayout] Fail to Set FpCard");
                    bSet = false;
                }
            }
            if (bSet)
            {
                SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_COMMIT);
                SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

                DBFunction dbF = new DBFunction();
                // Same audit entry as the data save, labelled "FP Card".
                dbF.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_SETTING, LOG.DETAIL_SET_CARD_LAYOUT, LOG.PROC_MODIFY, "FP Card", "");
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_CARDLAYOUT_SETOK));
            }
            else
            {
                SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_ROLLBACK);
                SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_CARDLAYOUT_SETNG));
            }
        }

        #region Data
        /// <summary>
        /// Reads iCardLayout rows in L_Index order into lsvData and adds each row's length to
        /// txtDT_CardDataSize. It returns false only when the store answers RSP_ERROR.
        /// </summary>
        private bool LoadCardLayout_Data()
        {
            bool ret = true;

            byte[] i_Sector = new byte[4];
            byte[] i_Block = new byte[4];
            byte[] i_Start = new byte[4];
            byte[] i_Length = new byte[4];
            byte[] i_KeyType = new byte[4];
            // The buffer sizes are passed to the fetch as capacities. The actual string lengths
            // come back in i_KeyValueLen and i_AIDCodeLen.
            byte[] str_KeyValue = new byte[20];
            byte[] i_KeyValueLen = new byte[4];
            byte[] str_AIDCode = new byte[17];
            byte[] i_AIDCodeLen = new byte[4];
            byte[] length = new byte[4];

            try
            {
                // dbFetchRead binds these buffers, and each dbFetchGet refills them with the next
                // row. Values are therefore converted inside the loop before the next call
                // overwrites them.
                byte API_ret = SocketManager.UDBClient.dbFetchRead("iCardLayout", 7, "order by L_Index",
                "L_Sector", UDBClient.DefColType.COL_BINARY, i_Sector, i_Sector.Length, length,
                "L_Block", UDBClient.DefColType.COL_BINARY, i_Block, i_Block.Length, length,
                "L_Start", UDBClient.DefColType.COL_BINARY, i_Start, i_Start.Length, length,
                "L_Length", UDBClient.DefColType.COL_BINARY, i_Length, i_Length.Length, length,
                "L_KeyType", UDBClient.DefColType.COL_BINARY, i_KeyType, i_KeyType.Length, length,
                "C_KeyValue", UDBClient.DefColType.COL_CHAR, str_KeyValue, str_KeyValue.Length, i_KeyValueLen,
                "C_AIDCode", UDBClient.DefColType.COL_VCHAR, str_AIDCode, str_AIDCode.Length, i_AIDCodeLen
                );

                // The loop ends on the first non-OK reply. Only RSP_ERROR is treated as a failure;
                // any other code ends the read quietly.
                while (API_ret == (byte)UDBClient.DefRsp.RSP_OK)
                {
                    API_ret = SocketManager.UDBClient.dbFetchGet();
                    if (API_ret == (byte)UDBClient.DefRsp.RSP_OK)
                    {
                        int nSector = BitConverter.ToInt32(i_Sector, 0);
                        int nBlock = BitConverter.ToInt32(i_Block, 0);
                        int nStart = BitConverter.ToInt32(i_Start, 0);
                        int nLength = BitConverter.ToInt32(i_Length, 0);
                        int nKeyType = BitConverter.ToInt32(i_KeyType, 0);
                        string sKeyValue = Common.GetString(str_KeyValue, 0, BitConverter.ToInt32(i_KeyValueLen, 0));
                        string sAIDCode = Common.GetString(str_AIDCode, 0, BitConverter.ToInt32(i_AIDCodeLen, 0));

                        // The sector is padded to three digits so the ascending text sort orders
                        // sectors numerically ("009" before "010"). The Name serves as the item
                        // key.
                        ListViewItem item = new ListViewItem(nSector.ToString().PadLeft(3, '0'));
                        item.Name = nSector.ToString().PadLeft(3, '0');
                        item.SubItems.Add(nBlock.ToString());
                        item.SubItems.Add(nStart.ToString());
                        item.SubItems.Add(nLength.ToString());
                        if (nKeyType == (int)UNIONCOMM.SDK.UCBioBSP.UCBioAPI.SmartCard.AUTH_MODE.KEY_A)
                        {
                            item.SubItems.Add("A");
                        }
                        else
                        {
                            item.SubItems.Add("B");
                        }
                        // Expects a key of at least 12 characters and shows it as six pairs, the
                        // inverse of the space removal done when saving.
                        item.SubItems.Add(string.Format("{0} {1} {2} {3} {4} {5}", sKeyValue.Substring(0, 2), sKeyValue.Substring(2, 2),
                            sKeyValue.Substring(4, 2), sKeyValue.Substring(6, 2), sKeyValue.Substring(8, 2), sKeyValue.Substring(10, 2)));
                        item.SubItems.Add(sAIDCode);
                        lsvData.Items.Add(item);

                        txtDT_CardDataSize.Text = (Convert.ToInt32(txtDT_CardDataSize.Text) + nLength).ToString();
                    }
                }
                if (API_ret == (byte)UDBClient.DefRsp.RSP_ERROR)
                {
                    log.Error("[FR:iFpCardSector] Fail to get FpCardSector.!!!");
                    ret = false;
                }
            }
            finally
            {
                // dbFetchEnd runs in finally, so the fetch is closed even if converting a row
                // throws.
                SocketManager.UDBClient.dbFetchEnd();
            }

            return ret;
        }

        /// <summary>
        /// Checks the editor fields and appends one row. Each key box must hold exactly 2
        /// characters, and start must be below 16. Start plus length may not exceed 16: start 10
        /// with length 6 passes, length 7 is refused. In MAD mode both AID boxes must hold 2
        /// characters. No duplicate-sector check is made here.
        /// </summary>
        private void btnDT_Add_Click(object sender, EventArgs e)
        {
            if (txtDT_KeyValue1.Text.Length != 2 || txtDT_KeyValue2.Text.Length != 2 || txtDT_KeyValue3.Text.Length != 2
                || txtDT_KeyValue4.Text.Length != 2 || txtDT_KeyValue5.Text.Length != 2 || txtDT_KeyValue6.Text.Length != 2)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_KEYVALUE));
                return;
            }
            if (Convert.ToInt32(txtDT_DataStart.Text) >= 16)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_DATASTART));
                return;
            }
            if (Convert.ToInt32(txtDT_DataStart.Text) + Convert.ToInt32(txtDT_DataLength.Text) > 16)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_DATALENGTH));
                return;
            }
            if (rdbDT_ReadType2.Checked)
            {
                if (txtDT_AidCode1.Text.Length != 2 || txtDT_AidCode2.Text.Length != 2)
                {
                    MessageBoxEx.Show("Please input AID code value");
                    return;
                }
            }
            

            // The picker items are already three digits, so padding keeps the text sort and key
            // consistent with loaded rows.
            ListViewItem item = new ListViewItem(cbbDT_Sector.Text.PadLeft(3, '0'));
            item.Name = cbbDT_Sector.Text.PadLeft(3, '0');
            item.SubItems.Add(cbbDT_Block.SelectedIndex.ToString());
            item.SubItems.Add(txtDT_DataStart.Text);
            item.SubItems.Add(txtDT_DataLength.Text);
            if (rdbDT_KeyType0.Checked)
            {
                item.SubItems.Add("A");
            }
            else
            {
                item.SubItems.Add("B");
            }
            item.SubItems.Add(string.Format("{0} {1} {2} {3} {4} {5}", txtDT_KeyValue1.Text, txtDT_KeyValue2.Text, txtDT_KeyValue3.Text, txtDT_KeyValue4.Text, txtDT_KeyValue5.Text, txtDT_KeyValue6.Text));
            if (rdbDT_ReadType2.Checked)
            {
                // The AID is shown as two pairs, for example "ab cd", as the seventh column that
                // SaveDataCardLayout looks for.
                item.SubItems.Add(string.Format("{0} {1}", txtDT_AidCode1.Text, txtDT_AidCode2.Text));
            }
            lsvData.Items.Add(item);

            // The label keeps the sum of row lengths. For example, a total of 9 plus a new length
            // of 4 gives 13, and SaveDataCardLayout refuses totals above 24.
            txtDT_CardDataSize.Text = (Convert.ToInt32(txtDT_CardDataSize.Text) + Convert.ToInt32(txtDT_DataLength.Text)).ToString();
        }

        /// <summary>
        /// The length is subtracted before removal, because once the row is removed
        /// SelectedItems[0] no longer refers to it.
        /// </summary>
        private void btnDT_Delete_Click(object sender, EventArgs e)
        {
            if (lsvData.SelectedItems.Count < 1)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_NONE_SELECTRECORD));
                return;
            }
            this.txtDT_CardDataSize.Text = (Convert.ToInt32(this.txtDT_CardDataSize.Text) - Convert.ToInt32(this.lsvData.SelectedItems[0].SubItems[3].Text)).ToString();
            this.lsvData.Items.Remove(this.lsvData.SelectedItems[0]);
        }

        /// <summary>
        /// Clears the rows and resets the total together, so the 24 limit check stays correct.
        /// </summary>
        private void btnDT_Init_Click(object sender, EventArgs e)
        {
            this.txtDT_CardDataSize.Text = "0";
            this.lsvData.Items.Clear();
        }

        /// <summary>
        /// Serial read mode: enables the serial-format choices, disables the whole sector editor
        /// and hides the AID fields. The handler does not test Checked, so it also runs when this
        /// radio is unchecked.
        /// </summary>
        private void rdbDT_ReadType0_CheckedChanged(object sender, EventArgs e)
        {
            this.grbDT_SerialType.Enabled = true;
            this.rdbDT_SerialType0.Enabled = true;
            this.rdbDT_SerialType1.Enabled = true;
            this.rdbDT_SerialType2.Enabled = true;
            this.rdbDT_SerialType3.Enabled = true;

            this.grbDT_SectorInfo.Enabled = false;
            this.lblDT_Sector.Enabled = false;
            this.lblDT_CardSize.Enabled = false;
            this.lblDT_DataStart.Enabled = false;
            this.lblDT_Block.Enabled = false;
            this.lblDT_DataLength.Enabled = false;
            this.lblDT_KeyType.Enabled = false;
            this.lblDT_KeyValue.Enabled = false;
            this.lblDT_AppCode.Enabled = false;
            this.txtDT_CardDataSize.Enabled = false;
            this.lsvData.Enabled = false;
            this.cbbDT_Sector.Enabled = false;
            this.cbbDT_Block.Enabled = false;
            this.txtDT_DataStart.Enabled = false;
            this.txtDT_DataLength.Enabled = false;
            this.rdbDT_KeyType0.Enabled = false;
            this.rdbDT_KeyType1.Enabled = false;
            this.txtDT_KeyValue1.Enabled = false;
            this.txtDT_KeyValue2.Enabled = false;
            this.txtDT_KeyValue3.Enabled = false;
            this.txtDT_KeyValue4.Enabled = false;
            this.txtDT_KeyValue5.Enabled = false;
            this.txtDT_KeyValue6.Enabled = false;
            this.btnDT_Init.Enabled = false;
            this.btnDT_Add.Enabled = false;
            this.btnDT_Delete.Enabled = false;
            this.lblDT_AppCode.Visible = false;
            this.txtDT_AidCode1.Visible = false;
            this.txtDT_AidCode2.Visible = false;
        }

        /// <summary>
        /// Card-data read mode, the reverse of serial mode. The sector picker is rebuilt from
        /// txtCardSector and the AID fields stay hidden. Like the other read-type handlers, it runs
        /// on both check and uncheck.
        /// </summary>
        private void rdbDT_ReadType1_CheckedChanged(object sender, EventArgs e)
        {
            this.grbDT_SerialType.Enabled = false;
            this.rdbDT_SerialType0.Enabled = false;
            this.rdbDT_SerialType1.Enabled = false;
            this.rdbDT_SerialType2.Enabled = false;
            this.rdbDT_SerialType3.Enabled = false;
            InitializeSectorNumber_Data();

            this.grbDT_SectorInfo.Enabled = true;
            this.lblDT_Sector.Enabled = true;
            this.lblDT_CardSize.Enabled = true;
            this.lblDT_DataStart.Enabled = true;
            this.lblDT_Block.Enabled = true;
            this.lblDT_DataLength.Enabled = true;
            this.lblDT_KeyType.Enabled = true;
            this.lblDT_KeyValue.Enabled = true;
            this.lblDT_AppCode.Enabled = true;
            this.txtDT_CardDataSize.Enabled = true;
            this.lsvData.Enabled = true;
            this.cbbDT_Sector.Enabled = true;
            this.cbbDT_Block.Enabled = true;
            this.txtDT_DataStart.Enabled = true;
            this.txtDT_DataLength.Enabled = true;
            this.rdbDT_KeyType0.Enabled = true;
            this.rdbDT_KeyType1.Enabled = true;
            this.txtDT_KeyValue1.Enabled = true;
            this.txtDT_KeyValue2.Enabled = true;
            this.txtDT_KeyValue3.Enabled = true;
            this.txtDT_KeyValue4.Enabled = true;
            this.txtDT_KeyValue5.Enabled = true;
            this.txtDT_KeyValue6.Enabled = true;
            this.btnDT_Init.Enabled = true;
            this.btnDT_Add.Enabled = true;
            this.btnDT_Delete.Enabled = true;
            this.lblDT_AppCode.Visible = false;
            this.txtDT_AidCode1.Visible = false;
            this.txtDT_AidCode2.Visible = false;
        }

        /// <summary>
        /// MAD mode enables the sector editor like card-data mode, then decides AID visibility from
        /// the sector currently chosen.
        /// </summary>
        private void rdbDT_ReadType2_CheckedChanged(object sender, EventArgs e)
        {
            this.grbDT_SerialType.Enabled = false;
            this.rdbDT_SerialType0.Enabled = false;
            this.rdbDT_SerialType1.Enabled = false;
            this.rdbDT_SerialType2.Enabled = false;
            this.rdbDT_SerialType3.Enabled = false;
            InitializeSectorNumber_Data();

            this.grbDT_SectorInfo.Enabled = true;
            this.lblDT_Sector.Enabled = true;
            this.lblDT_CardSize.Enabled = true;
            this.lblDT_DataStart.Enabled = true;
            this.lblDT_Block.Enabled = true;
            this.lblDT_DataLength.Enabled = true;
            this.lblDT_KeyType.Enabled = true;
            this.lblDT_KeyValue.Enabled = true;
            this.lblDT_AppCode.Enabled = true;
            this.txtDT_CardDataSize.Enabled = true;
            this.lsvData.Enabled = true;
            this.cbbDT_Sector.Enabled = true;
            this.cbbDT_Block.Enabled = true;
            this.txtDT_DataStart.Enabled = true;
            this.txtDT_DataLength.Enabled = true;
            this.rdbDT_KeyType0.Enabled = true;
            this.rdbDT_KeyType1.Enabled = true;
            this.txtDT_KeyValue1.Enabled = true;
            this.txtDT_KeyValue2.Enabled = true;
            this.txtDT_KeyValue3.Enabled = true;
            this.txtDT_KeyValue4.Enabled = true;
            this.txtDT_KeyValue5.Enabled = true;
            this.txtDT_KeyValue6.Enabled = true;
            this.btnDT_Add.Enabled = true;
            this.btnDT_Delete.Enabled = true;
            this.lblDT_AppCode.Visible = true;
            this.txtDT_AidCode1.Visible = true;
            this.txtDT_AidCode2.Visible = true;

            // An empty picker counts as 0, but the length test keeps the AID hidden. "000" shows
            // the AID boxes. Any other sector hides them and fills "ff" and "ff", which pass
            // btnDT_Add's two-character AID check.
            string sSector = cbbDT_Sector.Text;
            int nSector = (sSector.Length > 0 ? Convert.ToInt32(sSector) : 0);
            if (nSector == 0 && sSector.Length > 0)
            {
                this.lblDT_AppCode.Visible = true;
                this.txtDT_AidCode1.Visible = true;
                this.txtDT_AidCode2.Visible = true;
            }
            else
            {
                this.txtDT_AidCode1.Text = "ff";
                this.txtDT_AidCode2.Text = "ff";
                this.lblDT_AppCode.Visible = false;
                this.txtDT_AidCode1.Visible = false;
                this.txtDT_AidCode2.Visible = false;
            }
        }

        /// <summary>
        /// Lists sectors 000 to N-1; for example, 1 K gives 000 to 015. The clear keeps repeated
        /// calls from duplicating items.
        /// </summary>
        private void InitializeSectorNumber_Data()
        {
            cbbDT_Sector.Items.Clear();
            int sector_count = Convert.ToInt32(txtCardSector.Text);
            for (int i = 0; i < sector_count; i++)
            {
                string num = string.Format("{0:d3}", i);
                cbbDT_Sector.Items.Add(num);
            }
        }

        /// <summary>
        /// Copies the selected row back into the editor so it can be re-added with changes. The AID
        /// fields are left as they are.
        /// </summary>
        private void lsvData_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lsvData.SelectedItems.Count > 0)
            {
                cbbDT_Sector.Text = lsvData.SelectedItems[0].SubItems[0].Text;
                cbbDT_Block.Text = lsvData.SelectedItems[0].SubItems[1].Text;
                txtDT_DataStart.Text = lsvData.SelectedItems[0].SubItems[2].Text;
                txtDT_DataLength.Text = lsvData.SelectedItems[0].SubItems[3].Text;
                if (lsvData.SelectedItems[0].SubItems[4].Text == "A")
                {
                    rdbDT_KeyType0.Checked = true;
                }
                else
                {
                    rdbDT_KeyType1.Checked = true;
                }
                // Add and Load both join the key with single spaces, so the split yields six
                // pairs.
                string[] keyvalue = lsvData.SelectedItems[0].SubItems[5].Text.Split(' ');
                txtDT_KeyValue1.Text = keyvalue[0];
                txtDT_KeyValue2.Text = keyvalue[1];
                txtDT_KeyValue3.Text = keyvalue[2];
                txtDT_KeyValue4.Text = keyvalue[3];
                txtDT_KeyValue5.Text = keyvalue[4];
                txtDT_KeyValue6.Text = keyvalue[5];
            }
        }

        /// <summary>
        /// In MAD mode the AID boxes are shown only for sector "000". Any other sector hides them
        /// and fills in "ff", the same rule as in rdbDT_ReadType2_CheckedChanged.
        /// </summary>
        private void cbbDT_Sector_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rdbDT_ReadType2.Checked)
            {
                string sSector = cbbDT_Sector.Text;
                int nSector = Convert.ToInt32(sSector);
                if (nSector == 0 && sSector.Length > 0)
                {
                    this.lblDT_AppCode.Visible = true;
                    this.txtDT_AidCode1.Visible = true;
                    this.txtDT_AidCode2.Visible = true;
                }
                else
                {
                    this.txtDT_AidCode1.Text = "ff";
                    this.txtDT_AidCode2.Text = "ff";
                    this.lblDT_AppCode.Visible = false;
                    this.txtDT_AidCode1.Visible = false;
                    this.txtDT_AidCode2.Visible = false;
                }
            }
        }

        #endregion

        #region FP

        /// <summary>
        /// Reads sector, key type and key for every iCardLayout row into lsvFP and adds one to
        /// txtFP_SectorCount per row. No order clause is passed; the list's ascending sort sets the
        /// display order.
        /// </summary>
        private bool LoadCardLayout_FP()
        {
            bool ret = true;

            byte[] i_Sector = new byte[4];
            byte[] i_KeyType = new byte[4];
            byte[] str_KeyValue = new byte[20];
            byte[] i_KeyValueLen = new byte[4];
            byte[] length = new byte[4];

            try
            {
                // Buffers are bound once and refilled by each dbFetchGet, as in
                // LoadCardLayout_Data; dbFetchEnd in finally always closes the fetch.
                byte API_ret = SocketManager.UDBClient.dbFetchRead("iCardLayout", 3, "",
                "L_Sector", UDBClient.DefColType.COL_BINARY, i_Sector, i_Sector.Length, length,
                "L_KeyType", UDBClient.DefColType.COL_BINARY, i_KeyType, i_KeyType.Length, length,
                "C_KeyValue", UDBClient.DefColType.COL_CHAR, str_KeyValue, str_KeyValue.Length, i_KeyValueLen
                );

                while (API_ret == (byte)UDBClient.DefRsp.RSP_OK)
                {
                    API_ret = SocketManager.UDBClient.dbFetchGet();
                    if (API_ret == (byte)UDBClient.DefRsp.RSP_OK)
                    {
                        int nSector = BitConverter.ToInt32(i_Sector, 0);
                        int nKeyType = BitConverter.ToInt32(i_KeyType, 0);
                        string sKeyValue = Common.GetString(str_KeyValue, 0, BitConverter.ToInt32(i_KeyValueLen, 0));

                        ListViewItem item = new ListViewItem(nSector.ToString().PadLeft(3, '0'));
                        item.Name = nSector.ToString().PadLeft(3, '0');
                        if (nKeyType == (int)UNIONCOMM.SDK.UCBioBSP.UCBioAPI.SmartCard.AUTH_MODE.KEY_A)
                        {
                            item.SubItems.Add("A");
                        }
                        else
                        {
                            item.SubItems.Add("B");
                        }
                        // The stored key needs at least 12 characters to be split into the six
                        // displayed pairs.
                        item.SubItems.Add(string.Format("{0} {1} {2} {3} {4} {5}", sKeyValue.Substring(0, 2), sKeyValue.Substring(2, 2),
                            sKeyValue.Substring(4, 2), sKeyValue.Substring(6, 2), sKeyValue.Substring(8, 2), sKeyValue.Substring(10, 2)));
                        lsvFP.Items.Add(item);

                        txtFP_SectorCount.Text = (Convert.ToInt32(txtFP_SectorCount.Text) + 1).ToString();
                    }
                }
                if (API_ret == (byte)UDBClient.DefRsp.RSP_ERROR)
                {
                    log.Error("[FR:iFpCardSector] Fail to get FpCardSector.!!!");
                    ret = false;
                }
            }
            finally
            {
                SocketManager.UDBClient.dbFetchEnd();
            }

            return ret;
        }

        /// <summary>
        /// The space needed is the FpCard_Header size plus count times template size, divided by 48
        /// and rounded up. For example, a total of 520 bytes gives 520 / 48 = 10 with remainder 40,
        /// so 11. An empty count text counts as 0 templates, leaving only the header.
        /// </summary>
        private void CalculateMinimumSector()
        {
            int tempSize;
            int tempCount;
            tempSize = Convert.ToInt32(cbbFP_TemplateSize.Text);
            if (String.IsNullOrEmpty(cbbFP_TemplateCount.Text))
            {
                tempCount = 0;
            }
            else
            {
                tempCount = Convert.ToInt32(cbbFP_TemplateCount.Text);
            }
            int minSize = Marshal.SizeOf(new FpCard_Header());
            int fpStorage = minSize + tempCount * tempSize;
            txtFP_MinSector.Text = (fpStorage / 48).ToString();
            if (fpStorage % 48 > 0)
            {
                txtFP_MinSector.Text = (Convert.ToInt32(txtFP_MinSector.Text) + 1).ToString();
            }
        }
        /// <summary>
        /// Needs a chosen sector and six two-character key parts. A sector already in the list is
        /// refused by looking up its padded text as the item key.
        /// </summary>
        private void btnFP_Add_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(cbbFP_SectorNum.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_SECTOR));
                return;
            }
            if (txtFP_KeyValue1.Text.Length != 2 || txtFP_KeyValue2.Text.Length != 2 || txtFP_KeyValue3.Text.Length != 2
                || txtFP_KeyValue4.Text.Length != 2 || txtFP_KeyValue5.Text.Length != 2 || txtFP_KeyValue6.Text.Length != 2)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_KEYVALUE));
                return;
            }

            // Normalises the number to three digits, for example 7 becomes "007", matching the
            // Name given to loaded rows so ContainsKey finds duplicates.
            string sSector = string.Format("{0:d3}", Convert.ToInt32(cbbFP_SectorNum.Text));
            if (lsvFP.Items.ContainsKey(sSector))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_EXIST_SECTOR));
                return;
            }

            ListViewItem item = new ListViewItem(sSector);
            item.Name = sSector;
            if (rdbFP_KeyType0.Checked)
            {
                item.SubItems.Add("A");
            }
            else
            {
                item.SubItems.Add("B");
            }
            item.SubItems.Add(string.Format("{0} {1} {2} {3} {4} {5}", txtFP_KeyValue1.Text, txtFP_KeyValue2.Text, txtFP_KeyValue3.Text, txtFP_KeyValue4.Text, txtFP_KeyValue5.Text, txtFP_KeyValue6.Text));
            lsvFP.Items.Add(item);

            txtFP_SectorCount.Text = (Convert.ToInt32(txtFP_SectorCount.Text) + 1).ToString();
        }

        /// <summary>
        /// Removes the row and lowers the displayed count by one, keeping it equal to the number of
        /// rows.
        /// </summary>
        private void btnFP_Delete_Click(object sender, EventArgs e)
        {
            if (lsvFP.SelectedItems.Count < 1)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_NONE_SELECTRECORD));
                return;
            }
            this.lsvFP.Items.Remove(this.lsvFP.SelectedItems[0]);
            this.txtFP_SectorCount.Text = (Convert.ToInt32(this.txtFP_SectorCount.Text) - 1).ToString();
        }

        /// <summary>
        /// Clears the rows and resets the count together.
        /// </summary>
        private void btnFP_Init_Click(object sender, EventArgs e)
        {
            this.lsvFP.Items.Clear();
            this.txtFP_SectorCount.Text = "0";
        }

        /// <summary>
        /// Each size change recomputes txtFP_MinSector, which SaveFpCardLayout checks against the
        /// row count.
        /// </summary>
        private void cbbFP_TemplateSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            CalculateMinimumSector();
        }

        /// <summary>
        /// Each count change also recomputes the minimum sector count.
        /// </summary>
        private void cbbFP_TemplateCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            CalculateMinimumSector();
        }

        /// <summary>
        /// Copies the selected row back into the sector picker, key-type radios and six key boxes.
        /// </summary>
        private void lsvFP_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lsvFP.SelectedItems.Count > 0)
            {
                cbbFP_SectorNum.Text = lsvFP.SelectedItems[0].SubItems[0].Text;
                if (lsvFP.SelectedItems[0].SubItems[1].Text == "A")
                {
                    rdbFP_KeyType0.Checked = true;
                }
                else
                {
                    rdbFP_KeyType1.Checked = true;
                }
                // The key was joined with single spaces, so the split gives six pairs.
                string[] keyvalue = lsvFP.SelectedItems[0].SubItems[2].Text.Split(' ');
                txtFP_KeyValue1.Text = keyvalue[0];
                txtFP_KeyValue2.Text = keyvalue[1];
                txtFP_KeyValue3.Text = keyvalue[2];
                txtFP_KeyValue4.Text = keyvalue[3];
                txtFP_KeyValue5.Text = keyvalue[4];
                txtFP_KeyValue6.Text = keyvalue[5];
            }
        }

        /// <summary>
        /// Offers N-1 sectors starting at 001, so sector 000 is never offered. For example, 1 K
        /// gives 001 to 015.
        /// </summary>
        private void InitializeSectorNumber_FP()
        {
            cbbFP_SectorNum.Items.Clear();
            int sector_count = Convert.ToInt32(txtCardSector.Text) - 1;
            for (int i = 0; i < sector_count; i++)
            {
                string num = string.Format("{0:d3}", (i + 1));
                cbbFP_SectorNum.Items.Add(num);
            }
        } 
        #endregion
    }
}
