/*
 * Edits the settings record for one voice account: a server address, a login id and a password,
 * kept in fixed-width byte fields. GetExtraData splits the incoming record into the three buffers
 * and shows the decoded text in account 1's text boxes. SaveConfiguration does the reverse,
 * encoding those boxes into the same buffers and writing them back at the same offsets. The
 * buffers are shared scratch space for both directions. When the control loads, most of its layout
 * is hidden, so only account 1's three text boxes take part.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;

namespace dravalix.presentation.view.terminal
{
    public partial class ucTerminalOption_Voip : UserControl, IBasicStyle
    {
        public ucTerminalOption_Voip()
        {
            InitializeComponent();
        }

        #region PRIVATE_VARIABLES
        /// <summary>
        /// The buffers match the record's fields: 256 bytes of address at offset 0, 32 bytes of id
        /// at 256, and 32 bytes of password at 288.
        /// </summary>
        byte[] proxy_addr = new byte[256];
        byte[] account_id = new byte[32];
        byte[] account_pw = new byte[32];
        #endregion

        #region IBasicStyle
        public void InitControlText()
        {
            // Both account groups use the same localized word followed by their number, so the
            // titles read "<word> 1" and "<word> 2".
            grbProxy1.Text = string.Format("{0} 1", MultiLanguage.GetText(MultiLanUnique.LANG_12_2_171));
            grbProxy2.Text = string.Format("{0} 2", MultiLanguage.GetText(MultiLanUnique.LANG_12_2_171));
            grbSetServer.GroupTitle = MultiLanguage.GetText(MultiLanUnique.LANG_13_2_66);
            grbSetDepartment.GroupTitle = MultiLanguage.GetText(MultiLanUnique.LANG_13_2_11);
            lblIp1.Text = MultiLanguage.GetText(MultiLanUnique.LANG_13_2_69);
            lblUserName1.Text = MultiLanguage.GetText(MultiLanUnique.LANG_13_2_72);
            lblPwd1.Text = MultiLanguage.GetText(MultiLanUnique.LANG_13_2_80);
            lblIp2.Text = MultiLanguage.GetText(MultiLanUnique.LANG_13_2_69);
            lblUserName2.Text = MultiLanguage.GetText(MultiLanUnique.LANG_13_2_72);
            lblPwd2.Text = MultiLanguage.GetText(MultiLanUnique.LANG_13_2_80);
            btnAdd1.Text = MultiLanguage.GetText(MultiLanUnique.LANG_1_2_15);
            btnAdd2.Text = MultiLanguage.GetText(MultiLanUnique.LANG_1_2_15);
            lblPostList.Text = MultiLanguage.GetText(MultiLanUnique.LANG_13_2_71);
            lblPostTree.Text = MultiLanguage.GetText(MultiLanUnique.LANG_13_2_73);
        }

        public void InitFont(System.Drawing.Font font)
        {
        }

        public void InitData()
        {
            cbbIp1.Items.Add("sip.provider.example:9060");
            cbbIp2.Items.Add("sip.provider.example:9060");

            // Clearing first stops repeated calls from duplicating nodes. Each department becomes
            // a node reading "Code : Name", and the entry whose code is "****" is skipped.
            trvPost1.Nodes.Clear();
            TreeNode trvPost;
            foreach (CodeName codename in SystemConfig.DepartmentInfo.GetCodeNames())
            {
                if (codename.Code == "****")
                    continue;
                trvPost = new TreeNode(string.Format("{0} : {1}", codename.Code, codename.Name));
                trvPost1.Nodes.Add(trvPost);
            }
        }

        public void Destroy()
        {
        }
        #endregion

        public void GetExtraData(byte[] extraData, int nExtraLen, byte nCmd)
        {
            // Only command 0 is handled. For any other value the buffers and text boxes stay as
            // they were.
            if (nCmd == 0)
            {
                Common.memcpy(proxy_addr, 0, extraData, 0, 256);
                Common.memcpy(account_id, 0, extraData, 256, 32);
                Common.memcpy(account_pw, 0, extraData, 288, 32);

                string strAddr = Common.GetString(proxy_addr, 0, 256);
                string strId = Common.GetString(account_id, 0, 32);
                string strPw = Common.GetString(account_pw, 0, 32);

                // Each decoded string is assigned to its text box through SafeInvoke rather than
                // directly.
                this.SafeInvoke<ucTerminalOption_Voip, string>(l => l.txtIP1.Text = strAddr);
                this.SafeInvoke<ucTerminalOption_Voip, string>(l => l.txtUserName1.Text = strId);
                this.SafeInvoke<ucTerminalOption_Voip, string>(l => l.txtPwd1.Text = strPw);
            }
        }

        public void SaveConfiguration(byte[] extraData)
        {
            string strAddr = "";
            string strId = "";
            string strPw = "";

            // Clearing before copying stops a shorter value from keeping the tail of an older one.
            // Saving id "bob" after "admin01" would otherwise leave "bobin01" in the field.
            Array.Clear(proxy_addr, 0, 256);
            Array.Clear(account_id, 0, 32);
            Array.Clear(account_pw, 0, 32);

            strAddr = txtIP1.Text;
            strId = txtUserName1.Text;
            strPw = txtPwd1.Text;

            // Encoding.ASCII replaces any non-ASCII character with '?', so such characters do not
            // survive a save.
            byte[] Paddr = System.Text.Encoding.ASCII.GetBytes(strAddr);
            Common.memcpy(proxy_addr, 0, Paddr, 0, Paddr.Length);

            byte[] ID = System.Text.Encoding.ASCII.GetBytes(strId);
            // The id and password are cut to 32 bytes: a 40-character id keeps only its first 32.
            // A value of exactly 32 bytes fills its field with no zero byte after it.
            Common.memcpy(account_id, 0, ID, 0, Math.Min(ID.Length, account_id.Length));

            byte[] PW = System.Text.Encoding.ASCII.GetBytes(strPw);
            Common.memcpy(account_pw, 0, PW, 0, Math.Min(PW.Length, account_pw.Length));

            // The offsets here match the ones GetExtraData reads, so a saved record loads back
            // into the same boxes.
            Common.memcpy(extraData, 0, proxy_addr, 0, 256);
            Common.memcpy(extraData, 256, account_id, 0, 32);
            Common.memcpy(extraData, 288, account_pw, 0, 32);

        }

        /// <summary>
        /// After this runs, the second account, both register buttons, the address combo and both
        /// department trees are hidden. Only account 1's address, id and password boxes stay
        /// visible for editing.
        /// </summary>
        private void ucTerminalOption_Voip_Load(object sender, EventArgs e)
        {
            grbProxy2.Hide();
            lblIp2.Hide();
            lblPwd2.Hide();
            cbbIp2.Hide();
            txtUserName2.Hide();
            txtPwd2.Hide();
            btnAdd2.Hide();
            btnAdd1.Hide();
            cbbIp1.Hide();
            grbSetDepartment.Hide();
            lblPostList.Hide();
            lblPostTree.Hide();
            trvPost1.Hide();
            trvPost2.Hide();
        }
    }
}
