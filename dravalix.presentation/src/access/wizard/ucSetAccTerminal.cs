/*
 * Lists every terminal from SystemConfig.TerminalInfo in a list view with checkboxes, adding each
 * terminal's access areas, which are read from the database one terminal at a time. InitData
 * rebuilds the list. GetCheckTerminals reads the checked rows back from the cell text into new
 * Terminal objects, so it depends on the column layout that MakeTerminalList builds.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

using dravalix.common;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.access.wizard
{
    public partial class ucSetAccTerminal : UserControl, IBasicStyle
    {       
        public ucSetAccTerminal()
        {
            InitializeComponent();
        }

        #region Interface IBasicStyle

        public void InitControlText()
        {
            lblAccTerminal.Text = MultiLanguage.GetText(MultiLanUnique.klACCTERMINAL_LIST);
            col_check.Text = MultiLanguage.GetText(MultiLanUnique.klCHECK);
            col_id.Text = MultiLanguage.GetText(MultiLanUnique.klID);
            col_name.Text = MultiLanguage.GetText(MultiLanUnique.klNAME);
            col_access.Text = MultiLanguage.GetText(MultiLanUnique.klACCESSGROUP_ACCAREACODE);
                
        }

        public void InitFont(Font font)
        {

        }

        public void InitData()
        {
            MakeTerminalList();
        }

        public void Destroy()
        {

        }
        #endregion

        /// <summary>
        /// For each terminal, runs one fetch that joins iAccessArea with cAccessArea on C_Code,
        /// filtered by L_TID, and collects the pairs as "code:name, " text.
        /// </summary>
        private void MakeTerminalList()
        {
            lsvTerminal.Items.Clear();

            foreach (Terminal t in SystemConfig.TerminalInfo.GetTerminals())
            {
                String aAccessAreaList = "";
                // Five bytes for the code and 31 for the name; each size buffer receives the byte
                // length as an Int32.
                byte[] aAccCode = new byte[5];
                byte[] aAccCodeSize = new byte[4];
                byte[] aAccName = new byte[31];
                byte[] aAccNameSize = new byte[4];
                String aQuery = String.Format(" Where a.L_TID={0}", t.ID);
                Byte result;

                try
                {
                    result = SocketManager.UDBClient.dbFetchRead("iAccessArea a left outer join cAccessArea b on a.C_Code = b.C_Code", 2, aQuery, "a.C_Code", UDBClient.DefColType.COL_CHAR, aAccCode, aAccCode.Length, aAccCodeSize, "b.C_Name", UDBClient.DefColType.COL_VCHAR, aAccName, aAccName.Length, aAccNameSize);
                    // A read result of 0 opens the fetch; each dbFetchGet returning 0 yields one
                    // row, and any other value ends the loop. The text keeps a trailing ", " after
                    // the last pair, e.g. "c1:n1, c2:n2, ".
                    while (result == 0)
                    {
                        result = SocketManager.UDBClient.dbFetchGet();
                        if (result == 0)
                        {
                            String acccode = Common.GetString(aAccCode, 0, BitConverter.ToInt32(aAccCodeSize, 0));
                            String accname = Common.GetString(aAccName, 0, BitConverter.ToInt32(aAccNameSize, 0));

                            // NUL characters are stripped from the code only, not from the name.
                            aAccessAreaList += String.Format("{0}:{1}, ", acccode.Replace("\0", ""), accname);
                        }
                    }
                }
                finally
                {
                    // Runs in finally so the fetch is closed even if a read throws.
                    SocketManager.UDBClient.dbFetchEnd();
                }

                // Pads the ID with zeros on the left to tidCipher digits, e.g. ID 7 with tidCipher
                // 4 gives "0007"; the result is both the item key and the ID column text.
                String strTID = t.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0');
                // The item's own text stays blank under the check column, so SubItems[1] is the
                // ID, [2] the name and [3] the areas.
                ListViewItem newitem1 = new ListViewItem();
                newitem1.Name = strTID;
                newitem1.SubItems.Add(strTID);
                newitem1.SubItems.Add(t.Name);
                newitem1.SubItems.Add(aAccessAreaList);
                lsvTerminal.Items.Add(newitem1);
            }
        }
        public Terminals GetCheckTerminals()
        {
            Terminals terminals = new Terminals();

            for (int i = 0; i < lsvTerminal.CheckedItems.Count; i++)
            {
                Terminal t = new Terminal();
                // Parses the padded text back into a number ("0007" gives 7); only ID and Name are
                // copied, and the access areas are not.
                t.ID = Convert.ToInt32(lsvTerminal.CheckedItems[i].SubItems[1].Text);
                t.Name = lsvTerminal.CheckedItems[i].SubItems[2].Text;

                terminals.Add(t);
            }

            return terminals;
        }
    }
}
