/*
 * Edits the settings of eight zones kept in m_zone, one zone at a time. Choosing a zone in
 * cbbZone, or calling UpdateTab, copies that entry's number, name, type, response and double flags
 * and partition bitmask into the controls. btnApply writes the controls back into the same entry.
 * The shown entry's name array must not be null, and InitData must run first so that cbbType holds
 * the item for the stored type.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.common;

namespace dravalix.presentation.view.terminal
{
	public partial class ucTerminalMCPOption_Zone : UserControl, IBasicStyle
    {
        /// <summary>
        /// Entries are not created here; index i matches item i of cbbZone, so the combo index is
        /// used directly as the array index.
        /// </summary>
        public MCP_Zone[] m_zone = new MCP_Zone[8];
        /// <summary>
        /// Entry shown in the controls and written by btnApply; only the selection handler updates
        /// it.
        /// </summary>
        int m_zoneIndex;        

		public ucTerminalMCPOption_Zone()
		{
            InitializeComponent();
            m_zoneIndex = 0;
		}

        #region IBasicStyle 멤버

        public void InitControlText()
        {            
            btnApply.Text = MultiLanguage.GetText(MultiLanUnique.FID_SYSTEM_SUB_APPLY);	//적용

            lblZone.Text = MultiLanguage.GetText(MultiLanUnique.TKEY_Z_ZONE);   //존
            lblNumber.Text = MultiLanguage.GetText(MultiLanUnique.FID_INPUT_NUMBER);  //숫자
            lblName.Text = MultiLanguage.GetText(MultiLanUnique.FID_COMMON_NAME);  //이름
            lblType.Text = MultiLanguage.GetText(MultiLanUnique.FID_TERMINAL_INPUT_TYPE);  //타입
            
            chkResponse.Text = MultiLanguage.GetText(MultiLanUnique.TKEY_Z_RESPONSE);  //응답
            chkDouble.Text = MultiLanguage.GetText(MultiLanUnique.TKEY_Z_DOUBLE);  //더블
            lblPartition.Text = MultiLanguage.GetText(MultiLanUnique.TKEY_Z_PARTITION);  //파티션
        }

        public void InitFont(Font font)
        {
            
        }

        public void InitData()
        {
            cbbZone.Items.Clear();
            // Items "1" to "8" map combo index i to m_zone[i].
            for (int i = 0; i < 8; i++)
                cbbZone.Items.Add((i + 1).ToString());
            cbbZone.SelectedIndex = 0;
            cbbType.Items.Clear();
            // Item order is the stored type code. For example, FIRE at index 9 saves type 9, and a
            // stored type of 9 reselects it.
            cbbType.Items.Add("UNUSED"); //미사용
            cbbType.Items.Add("EXIT1");//EXIT1
            cbbType.Items.Add("EXIT2");//EXIT2
            cbbType.Items.Add("INSTANT");//INSTANT
            cbbType.Items.Add("INTERIOR");//INTERIOR
            cbbType.Items.Add("EMERGENCY24");//EMERGENCY24
            cbbType.Items.Add("SILENTPANIC");//SILENTPANIC
            cbbType.Items.Add("WATER");//수위
            cbbType.Items.Add("GAS"); //가스
            cbbType.Items.Add("FIRE"); //화재
            cbbType.Items.Add("ARMDIS"); //경비 경비해제 채널
            cbbType.SelectedIndex = 0;

            // Matches the 10-character cap btnApply uses when encoding the name.
            txtName.MaxLength = 10;          
        }

        public void Destroy()
        {
        }

        #endregion        

        public void UpdateTab()
        {
            // Reloads the controls from m_zone for the current selection.
            cbbZone_SelectedIndexChanged(this,new EventArgs());
        }

        private void cbbZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_zoneIndex = cbbZone.SelectedIndex;
            // txtNumber is hidden, but it still carries num, so Apply writes the loaded value
            // back.
            txtNumber.Text = m_zone[m_zoneIndex].num.ToString();
            txtName.Text = Encoding.ASCII.GetString(m_zone[m_zoneIndex].name);
            cbbType.SelectedIndex = m_zone[m_zoneIndex].type;
            chkResponse.Checked = (m_zone[m_zoneIndex].resp == 0 ? false : true);
            chkDouble.Checked = (m_zone[m_zoneIndex].dble == 0 ? false : true);
            byte partition = m_zone[m_zoneIndex].partition;

            // Bits 1, 2, 4 and 8 mean partitions 1 to 4. All boxes are cleared first so marks from
            // the previous zone don't remain.
            chkPartition1.Checked = false;
            chkPartition2.Checked = false;
            chkPartition3.Checked = false;
            chkPartition4.Checked = false;
            // Decodes from the high bit down. For 13, 8 is removed (partition 4), then 4
            // (partition 3), and the remaining 1 checks partition 1.
            if (partition > 8 || partition == 8)
            {
                partition -= 8;
                chkPartition4.Checked = true;
            }
            if (partition > 4 || partition == 4)
            {
                partition -= 4;
                chkPartition3.Checked = true;
            }
            if (partition > 2 || partition == 2)
            {
                partition -= 2;
                chkPartition2.Checked = true;
            }
            if (partition > 0)
            {
                chkPartition1.Checked = true;
            }


            
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Convert.ToByte throws unless the text is a number from 0 to 255; num is written
            // first, so the entry stays unchanged then.
            m_zone[m_zoneIndex].num = Convert.ToByte(txtNumber.Text);
            // Zeroing the buffer keeps a shorter new name from keeping the old name's tail.
            Array.Clear(m_zone[m_zoneIndex].name, 0, m_zone[m_zoneIndex].name.Length);
            // At most 10 characters are encoded from offset 0; the name array must hold that many
            // bytes.
            Encoding.ASCII.GetBytes(txtName.Text, 0, Common.GetLength(txtName.Text) > 10 ? 10 : Common.GetLength(txtName.Text), m_zone[m_zoneIndex].name, 0);
            m_zone[m_zoneIndex].type = (byte)cbbType.SelectedIndex;
            m_zone[m_zoneIndex].resp = chkResponse.Checked ? (byte)1 : (byte)0;
            m_zone[m_zoneIndex].dble = chkDouble.Checked ? (byte)1 : (byte)0;
            // Rebuilds the mask the loader decodes. For example, boxes 1 and 3 checked give 1 + 4
            // = 5.
            byte partition = 0;
            if (chkPartition1.Checked)
            {
                partition = 1;
            }
            if (chkPartition2.Checked)
            {
                partition += 2;
            }
            if (chkPartition3.Checked)
            {
                partition += 4;
            }
            if (chkPartition4.Checked)
            {
                partition += 8;
            }
            m_zone[m_zoneIndex].partition = partition;
        }
   
    }
}
