/*
 * Shows a modal pick list of either map drawings or terminals that are not yet placed, and returns
 * the chosen one through public properties. The MapType passed to the constructor fixes which
 * columns are labelled and which query fills the list. On Load, RefreshContent builds the rows
 * from the server database, filters them against the sets in SystemConfig and in the caller's
 * properties, then adds back every DelCode entry. The caller must set MapImages or MapTerminals,
 * DelCode and, for terminals, MapCode before showing the form. After a select or double-click, the
 * caller reads MapCode or TID plus Name when DialogResult is OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.common;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.map
{
    public partial class SelectItemMapFm : BasicStyleFm
    {
        public MapImages MapImages { get; set; }
        public MapTerminals MapTerminals { get; set; }
        public string MapCode { get; set; }
        public int TID { get; set; }
        public string Name { get; set; }
        MapType m_type;
        /// <summary>
        /// Codes or terminal IDs that are added to the list even when the database query or the
        /// filters would leave them out.
        /// </summary>
        public List<string> DelCode;
        private LogManager log = new LogManager(LogType.Manager);
        public SelectItemMapFm(MapType type)
        {
            InitializeComponent();
            m_type = type;
            // Cancel is the default, so closing the form any way other than a successful select
            // reports Cancel to the caller.
            this.DialogResult = DialogResult.Cancel;
        }

        private void SelectTerminalMapFm_Load(object sender, EventArgs e)
        {
            RefreshContent();
        }

        public override void InitControlText()
        {
            if (m_type == MapType.Drawing)
            {
                this.Text = MultiLanguage.GetText(MultiLanUnique.MapImportMap);
                col_id.Text = MultiLanguage.GetText(MultiLanUnique.MapCode);
                col_name.Text = MultiLanguage.GetText(MultiLanUnique.Name);
                // A drawing has no type, so the third column is blanked and given zero width to
                // hide it.
                col_type.Text = "";
                col_type.Width = 0;
            }
            else if (m_type == MapType.Terminal)
            {
                this.Text = MultiLanguage.GetText(MultiLanUnique.MapImportTerminal);
                col_id.Text = MultiLanguage.GetText(MultiLanUnique.TerminalID);
                col_name.Text = MultiLanguage.GetText(MultiLanUnique.Name);
                col_type.Text = MultiLanguage.GetText(MultiLanUnique.MapOutputType);
            }

            this.btnSelect.Text = MultiLanguage.GetText(MultiLanUnique.Select);
            this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.Close);
        }

        public override void InitFont()
        {
            base.InitFont();
            this.btnSelect.Font = this.Font;
            this.btnClose.Font = this.Font;
        }

        private void RefreshContent()
        {
            if (m_type == MapType.Drawing)
            {
                foreach (MapImage image in SystemConfig.MapImgs.GetMapImages())
                {
                    // An image whose code equals "****" is never offered.
                    if (image.Code == "****")
                        continue;

                    // Doubling single quotes keeps a code that contains an apostrophe inside the
                    // SQL string literal.
                    string _szQuery = string.Format("where C_MapCode = '{0}'", image.Code?.Replace("'", "''"));

                    byte[] pcMapCode = new byte[5];
                    byte[] pnLength = new byte[4];

                    // Reads at most one C_MapCode from iMapDrawing for this code; only the
                    // returned status is used, not the buffer.
                    byte status = SocketManager.UDBClient.dbRecordRead("iMapDrawing", 1, _szQuery, "C_MapCode", UDBClient.DefColType.COL_CHAR, pcMapCode, pcMapCode.Length, pnLength);

                    // A drawing is listed only when no iMapDrawing record has its code and the
                    // caller's MapImages does not already hold it.
                    if (status == (byte)UDBClient.DefRsp.RSP_NODATA && !MapImages.Contains(image.Code))
                    {
                        ListViewItem item = new ListViewItem(image.Code);
                        item.Name = image.Code;
                        item.SubItems.Add(image.Name);

                        this.lsvMapItem.Items.Add(item);
                    }

                    if (status == (byte)UDBClient.DefRsp.RSP_ERROR)
                    {
                        log.Error("[FR:tTerminal] Fail to Terminal Info");
                    }
                }
                // Runs after the query loop, so a DelCode entry already in the list by key is not
                // added twice.
                foreach(string code in DelCode)
                {
                    if (!this.lsvMapItem.Items.ContainsKey(code))
                    {
                        MapImage image = SystemConfig.MapImgs.GetMapImage(code);

                        ListViewItem item = new ListViewItem(code);
                        item.Name = code;
                        item.SubItems.Add(image.Name);

                        this.lsvMapItem.Items.Add(item);
                    }
                }
            }
            else if (m_type == MapType.Terminal)
            {
                byte[] pnTID = new byte[4], pnTIDLen = new byte[4];
                byte[] pszName = new byte[31], pszNameLen = new byte[4];
                byte[] pnWork = new byte[4], pnWorkLen = new byte[4];
                byte[] pnMeal = new byte[4], pnMealLen = new byte[4];
                byte[] pnSchool = new byte[4], pnSchoolLen = new byte[4];

                // Excludes terminals already placed on a map other than MapCode, so terminals on
                // the current map stay eligible for the later filters.
                string _szQuery = $"where (L_ID) not in (select L_TID from iMapTerminal where C_MapCode <> '{MapCode?.Replace("'", "''")}')";

                byte status;
                try
                {
                    // Binds five columns to the byte buffers; each successful dbFetchGet
                    // overwrites them with the next row, so values must be read before the next
                    // call.
                    status = SocketManager.UDBClient.dbFetchRead("tTerminal", 5, _szQuery,
                        "L_ID", UDBClient.DefColType.COL_LONG, pnTID, pnTID.Length, pnTIDLen,
                        "C_Name", UDBClient.DefColType.COL_VCHAR, pszName, pszName.Length, pszNameLen,
                        "L_FnWork", UDBClient.DefColType.COL_LONG, pnWork, pnWork.Length, pnWorkLen,
                        "L_FnMeal", UDBClient.DefColType.COL_LONG, pnMeal, pnMeal.Length, pnMealLen,
                        "L_FnSchool", UDBClient.DefColType.COL_LONG, pnSchool, pnSchool.Length, pnSchoolLen);
                                        
                    // A 0 from the fetch start opens the read without copying a row; each 0 from
                    // dbFetchGet means a row was copied into the buffers. Any other value ends the
                    // loop.
                    while (status == 0)
                    {
                        status = SocketManager.UDBClient.dbFetchGet();

                        if (status == 0)
                        {
                            int TID = BitConverter.ToInt32(pnTID, 0);
                            // A terminal is skipped if it is already in either the global
                            // SystemConfig set or the caller's MapTerminals.
                            if (!SystemConfig.MapTerminals.Contains(TID) //필드-관제중심그룹에 속한 단말기 키오스크 중에
                                && !MapTerminals.Contains(TID)) //도면-관제중심그룹에 속한 단말기 키오스크 중에
                            {
                                // Decodes only the byte count reported in pszNameLen from the
                                // 31-byte name buffer.
                                string szName = Common.GetString(pszName, 0, BitConverter.ToInt32(pszNameLen, 0));
                                int fnWork = BitConverter.ToInt32(pnWork, 0);
                                int fnMeal = BitConverter.ToInt32(pnMeal, 0);
                                int fnSchool = BitConverter.ToInt32(pnSchool, 0);
                                // The ID is zero-padded to tidCipher digits, so with tidCipher 6,
                                // TID 42 shows as "000042". Padding makes the list's ascending
                                // text sort follow numeric order.
                                ListViewItem item = new ListViewItem(TID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
                                item.Name = TID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0');
                                item.SubItems.Add(szName);
                                string szTag = "";
                                // Flags are checked in a fixed order: meal, then school, then
                                // work. A terminal with both fnMeal and fnWork set to 1 is tagged
                                // as a meal kiosk, and one with no flag set to 1 is tagged as
                                // normal.
                                if (fnMeal == 1)
                                {
                                    szTag = MultiLanguage.GetText(MultiLanUnique.MealKiosk);
                                }
                                else if (fnSchool == 1)
                                {
                                    szTag = MultiLanguage.GetText(MultiLanUnique.SchoolKiosk);
                                }
                                else if (fnWork == 1)
                                {
                                    szTag = MultiLanguage.GetText(MultiLanUnique.WorkKiosk);
                                }
                                else
                                {
                                    szTag = MultiLanguage.GetText(MultiLanUnique.NormalKiosk);
                                }
                                item.SubItems.Add(szTag);

                                lsvMapItem.Items.Add(item);
                            }
                        }
                    }

                    if (status == (byte)UDBClient.DefRsp.RSP_ERROR)
                    {
                        log.Error("[FR:tTerminal] Fail to Terminal Info");
                    }
                }
                finally
                {
                    // Runs even if the fetch throws, so the server-side fetch is always ended
                    // before the method returns.
                    status = SocketManager.UDBClient.dbFetchEnd();
                }
            }
            // This loop sits outside both branches. For a Drawing list, the earlier DelCode loop
            // has already added every entry, so this loop adds nothing there.
            foreach (string terminalId in DelCode)
            {
                if (!this.lsvMapItem.Items.ContainsKey(terminalId.ToString()))
                {
                    // Terminal details come from the cached SystemConfig.TerminalInfo instead of
                    // the database, because these IDs may have been left out by the query.
                    Terminal terminal = SystemConfig.TerminalInfo.GetTerminal(Convert.ToInt32(terminalId));
                    ListViewItem item = new ListViewItem(terminalId.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
                    // The item key is set to the DelCode string as given, unlike the padded keys
                    // used for rows from the query.
                    item.Name = terminalId;
                    item.SubItems.Add(terminal.Name);
                    string szTag = "";
                    if (terminal.FnMeal == 1)
                    {
                        szTag = MultiLanguage.GetText(MultiLanUnique.MealKiosk);
                    }
                    else if (terminal.FnSchool == 1)
                    {
                        szTag = MultiLanguage.GetText(MultiLanUnique.SchoolKiosk);
                    }
                    else if (terminal.FnWork == 1)
                    {
                        szTag = MultiLanguage.GetText(MultiLanUnique.WorkKiosk);
                    }
                    else
                    {
                        szTag = MultiLanguage.GetText(MultiLanUnique.NormalKiosk);
                    }
                    item.SubItems.Add(szTag);
                    
                    this.lsvMapItem.Items.Add(item);
                }
            }
        }
        
        /// <summary>
        /// Accepts only when a row is selected. Close runs in both cases, so the dialog closes as
        /// Cancel when nothing is selected.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (lsvMapItem.SelectedItems.Count > 0)
            {
                if (m_type == MapType.Drawing)
                {
                    this.MapCode = lsvMapItem.SelectedItems[0].SubItems[0].Text;
                }
                else if (m_type == MapType.Terminal)
                {
                    // Convert.ToInt32 drops the padding, so "000042" becomes 42.
                    this.TID = Convert.ToInt32(lsvMapItem.SelectedItems[0].SubItems[0].Text);
                }
                // The second column holds the drawing or terminal name for both list types.
                this.Name = lsvMapItem.SelectedItems[0].SubItems[1].Text;


                this.DialogResult = DialogResult.OK;
            }

            this.Close();
        }

        /// <summary>
        /// Accepts the first selected row at once, with no separate button press. With
        /// FullRowSelect on, clicking anywhere on the row selects it.
        /// </summary>
        private void lsvTerminal_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (m_type == MapType.Drawing)
            {
                this.MapCode = lsvMapItem.SelectedItems[0].SubItems[0].Text;
            }
            else if (m_type == MapType.Terminal)
            {
                this.TID = Convert.ToInt32(lsvMapItem.SelectedItems[0].SubItems[0].Text);
            }
            this.Name = lsvMapItem.SelectedItems[0].SubItems[1].Text;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Leaves DialogResult at the Cancel value set in the constructor.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
