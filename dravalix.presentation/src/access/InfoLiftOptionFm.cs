/*
 * Lets the user pick, for one access group, which lift floors it may reach, as a row of floor
 * checkboxes stored as an 8-byte bitmask in the cAccessLiftOption table. On load, GetFloorText
 * builds one checkbox per configured floor in chkBox, then GetLoadLiftInfo reads the group's row
 * and checks box i when bit i%8 of byte i/8 is set. btnOK_Click packs the boxes back into the same
 * bit layout, deletes the group's old row and writes the new one. The check-all handlers act on
 * blocks of 16 indexes, the same blocks that GetFloorText spreads across the four group boxes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using dravalix.common;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.access
{
    public partial class InfoLiftOptionFm : BasicStyle3Fm
    {
        /// <summary>
        /// Group code used in the WHERE clause of both the read and the delete, and written as
        /// C_Code; it must be set before the form loads.
        /// </summary>
        public string strAccessGroupCode = "";
        /// <summary>
        /// One box per floor, basements first; the array index is the bit position in the stored
        /// mask.
        /// </summary>
        private CheckBox[] chkBox;
        byte[] d_LiftFloor = new byte[8];
        byte[] l_LiftFloor = new byte[4];

        /* Constructor */
        public InfoLiftOptionFm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// GetFloorText must run first, because GetLoadLiftInfo indexes into chkBox.
        /// </summary>
        private void InfoLiftOptionFm_Load(object sender, EventArgs e)
        {
            GetFloorText();
            GetLoadLiftInfo();
        }

        public override void InitControlText()
        {
            base.InitControlText();
            BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.LT_14235); //"#출입그룹에 포함될 출입구역을 설정한다."
            btnOK.Text = MultiLanguage.GetText(MultiLanUnique.OK);               //"#확인"
            btnClose.Text = MultiLanguage.GetText(MultiLanUnique.Close);         //"#닫기"
        }

        /// <summary>
        /// Each floor index i is laid out at Left = 30 + (i % 16) * 50 and Top 20 in its group box;
        /// for example i = 17 lands in gbFloor2 at Left 80.
        /// </summary>
        private void GetFloorText()
        {
            int i = 0;
            int LocationLeft = 30;
            int Size = 50;
            int floorCount = SystemConfig.ServerConfig.Gerneral.BasementFloorCount + SystemConfig.ServerConfig.Gerneral.GroundFloorCount;

            chkBox = new CheckBox[floorCount];

            // Basements are numbered downward, so with 3 basements the indexes 0, 1, 2 become B3,
            // B2, B1.
            for (i = 0; i < SystemConfig.ServerConfig.Gerneral.BasementFloorCount; i++)
            {
                chkBox[i] = new CheckBox();
                chkBox[i].Name = "chk_B" + (SystemConfig.ServerConfig.Gerneral.BasementFloorCount - i).ToString();
                chkBox[i].Text = "B" + (SystemConfig.ServerConfig.Gerneral.BasementFloorCount - i).ToString();
                chkBox[i].Left = LocationLeft + (i % 16) * Size;
                chkBox[i].Top = 20;
                chkBox[i].Width = Size;
                gbFloor1.Controls.Add(chkBox[i]);
            }
            // Ground floors start at G1 right after the basements: with 2 basements, i = 2 gives 2
            // - (2 - 1) = G1.
            for (i = SystemConfig.ServerConfig.Gerneral.BasementFloorCount; i < Math.Min(16, floorCount); i++)
            {
                chkBox[i] = new CheckBox();
                chkBox[i].Name = "chk_G" + (i - (SystemConfig.ServerConfig.Gerneral.BasementFloorCount - 1)).ToString();
                chkBox[i].Text = "G" + (i - (SystemConfig.ServerConfig.Gerneral.BasementFloorCount - 1)).ToString();
                chkBox[i].Left = LocationLeft + (i % 16) * Size;
                chkBox[i].Top = 20;
                chkBox[i].Width = Size;
                gbFloor1.Controls.Add(chkBox[i]);
            }
            // Continues from the i the previous loop stopped at, and runs only when there are more
            // than 16 floors; i / 16 picks the row of 16 the box goes into.
            for (; floorCount > 16 && i < floorCount; i++)
            {
                chkBox[i] = new CheckBox();
                chkBox[i].Name = "chk_G" + (i - SystemConfig.ServerConfig.Gerneral.BasementFloorCount + 1).ToString();
                chkBox[i].Text = "G" + (i - SystemConfig.ServerConfig.Gerneral.BasementFloorCount + 1).ToString();
                chkBox[i].Left = LocationLeft + (i % 16) * Size;
                chkBox[i].Top = 20;
                chkBox[i].Width = Size;
                switch (i / 16)
                {
                    case 0: gbFloor1.Controls.Add(chkBox[i]); break;
                    case 1: gbFloor2.Controls.Add(chkBox[i]); break;
                    case 2: gbFloor3.Controls.Add(chkBox[i]); break;
                    case 3: gbFloor4.Controls.Add(chkBox[i]); break;
                }
            }
        }

        /// <summary>
        /// Uses the same 50-pixel cell width as GetFloorText.
        /// </summary>
        void SetPosition(CheckBox chkBox, int Left, int Top)
        {
            chkBox.Left = Left;
            chkBox.Top = Top;
            chkBox.Width = 50;
        }

        private void GetLoadLiftInfo()
        {
            byte[] b_LiftFloor = new byte[8];
            byte[] TempBuf = new byte[4];
            string strSql = "";

            // Single quotes in the code are doubled so that the value stays inside the SQL string
            // literal.
            strSql = string.Format("where C_Code = '{0}'", (strAccessGroupCode ?? "").Replace("'", "''"));

            // Reads B_LiftFloor into an 8-byte buffer, enough for 64 floors.
            byte result = SocketManager.UDBClient.dbRecordRead("cAccessLiftOption", 1, strSql, "B_LiftFloor", UDBClient.DefColType.COL_LVBINARY, b_LiftFloor, b_LiftFloor.Length, TempBuf);

            // When the result is neither OK nor ERROR, the boxes keep their default unchecked
            // state and no message is shown.
            if (result == (int)UDBClient.DefRsp.RSP_OK)
            {
                int j = 0;
                BitArray ba;
                for (int i = 0; i < chkBox.Length; i++)
                {
                    // j follows i % 8, so box i reads bit j of byte i / 8, least significant bit
                    // first; for example box 10 reads bit 2 of byte 1.
                    ba = new BitArray(BitConverter.GetBytes(b_LiftFloor[i / 8]).ToArray());
                    chkBox[i].Checked = ba[j];
                    j++;
                    j %= 8;
                }
            }
            else if (result == (int)UDBClient.DefRsp.RSP_ERROR)
            {
                MessageBoxEx.Show("[R:cLiftOption] Fail to Get LiftOption");
            }
        }

        /// <summary>
        /// Each member is a distinct power of two, so the members can be combined with | and tested
        /// with &amp;.
        /// </summary>
        [Flags]
        public enum BitFlags
        {
            Flag1 = 1,
            Flag2 = 2,
            Flag3 = 4,
            Flag4 = 8,
            Flag5 = 16,
            Flag6 = 32,
        }

        /// <summary>
        /// Walks the 32 bits from the most significant one by testing the top bit and then shifting
        /// value left, and adds a space after every fourth bit, including the last; 5 gives seven
        /// "0000 " groups followed by "0101 ".
        /// </summary>
        public string ConvertInt32ToBinaryString(int value)
        {
            string result = "";
            const int mask = 1 << 31;     // 1000 0000 0000 0000 0000 0000 0000 0000

            for (int i = 1; i <= 32; i++)
            {
                result += (value & mask) == 0 ? "0" : "1";

                value <<= 1;

                if (i % 4 == 0)
                {
                    result += " ";
                }
            }
            return result;
        }

        /// <summary>
        /// Packs bits least significant first: bits 1,0,1,0,0,0,0,0 give the byte 5.
        /// </summary>
        private byte[] BitArrayToByteArray(BitArray bits)
        {
            int numBytes = bits.Length / 8;
            if (bits.Length % 8 > 0)
            {
                numBytes++;
            }
            byte[] bytes = new byte[numBytes];
            byte a = 0;
            byte mask = 1;
            int j = 0;
            for (int i = 0; i < bits.Length; i++)
            {
                if (bits[i])
                {
                    a += mask;
                }
                if ((i + 1) % 8 == 0)
                {
                    bytes[j] = a;
                    ++j;
                    a = 0;
                    mask = 1;
                }
                else
                {
                    mask *= 2;
                }
            }
            return bytes;
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            byte[] C_Code = Common.GetBytes(strAccessGroupCode);
            // Eight bytes hold up to 64 floors; bytes with no floors stay zero.
            byte[] b_LiftFloor = new byte[64 / 8];
			int idx = 0;
			// Collects eight boxes at a time; CopyTo turns nums[0] into the lowest bit of the
			// target byte, which matches the layout that GetLoadLiftInfo reads.
			BitArray nums = new BitArray(8);
            for (int i = 0; i < chkBox.Length; i++)
            {
                nums[idx] = chkBox[i].Checked;
                idx++;

                // A full group of eight is flushed into byte i / 8, so i = 7 fills byte 0.
                if (idx % 8 == 0)
                {
                    idx %= 8;
                    nums.CopyTo(b_LiftFloor, i / 8);
                    nums.SetAll(false);
                }
                else
                {
                    // Flushes the last, partial byte: with 10 floors, i = 9 writes boxes 8 and 9
                    // into bits 0 and 1 of byte 1.
                    if (i + 1 == chkBox.Length)
                    {
                        nums.CopyTo(b_LiftFloor, i / 8);
                        nums.SetAll(false);
                    }
                }
            }

			string strSql = "";

			strSql = string.Format("where C_Code = '{0}'", (strAccessGroupCode ?? "").Replace("'", "''"));
			bool allowSave = true;						
			byte rtnValue = 0;
			// Auto-commit is turned off so that the delete and the write of the new row run as one
			// sequence.
			SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);
			// The old row is removed first, so the group is left with only the newly written row.
			rtnValue = SocketManager.UDBClient.dbRecordDelete("cAccessLiftOption", strSql);
			// On failure auto-commit is turned back on, the write is skipped and the error message
			// is shown below.
			if (rtnValue != (int)UDBClient.DefRsp.RSP_OK)
			{
				SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
				SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
				allowSave = false;
			}
			else
			{					
				// Writes two columns: the group code as CHAR and the packed floor mask as long
				// binary.
				rtnValue = SocketManager.UDBClient.dbRecordWrite("cAccessLiftOption", 2, "C_Code", UDBClient.DefColType.COL_CHAR, C_Code, C_Code.Length, "B_LiftFloor", UDBClient.DefColType.COL_LVBINARY, b_LiftFloor, b_LiftFloor.Length);
				if (rtnValue != (int)UDBClient.DefRsp.RSP_OK)
				{
					SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
					SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
					allowSave = false;
				}
				else
				{
					// On success auto-commit is set off and then back on before the form closes.
					SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);
					SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
				}
			}

			// On failure the form stays open, so the user can retry.
			if (allowSave == false)
			{
				MessageBox.Show(MultiLanguage.GetText(MultiLanUnique.LT_10938)); //LT_10938 #정보를 추가하지 못했습니다.
				return;
			}

            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each check-all or uncheck-all handler covers one block of 16 indexes, clamped to the
        /// number of floors; the designer creates these boxes hidden.
        /// </summary>
        private void chk_1to16_CheckAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < Math.Min(16, chkBox.Length); i++)
            {
                chkBox[i].Checked = true;
            }
        }

        private void chk_1to16_UnCheckAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < Math.Min(16, chkBox.Length); i++)
            {
                chkBox[i].Checked = false;
            }
        }

        private void chk_17to32_CheckAll_Click(object sender, EventArgs e)
        {
            for (int i = 16; i < Math.Min(32, chkBox.Length); i++)
            {
                chkBox[i].Checked = true;
            }
        }

        private void chk_17to32_UnCheckAll_Click(object sender, EventArgs e)
        {
            for (int i = 16; i < Math.Min(32, chkBox.Length); i++)
            {
                chkBox[i].Checked = false;
            }
        }

        private void chk_33to48_CheckAll_Click(object sender, EventArgs e)
        {
            for (int i = 32; i < Math.Min(48, chkBox.Length); i++)
            {
                chkBox[i].Checked = true;
            }
        }

        /// <summary>
        /// Covers indexes 32 to 47, the same block as chk_33to48_CheckAll.
        /// </summary>
        private void chk_33to47_UnCheckAll_Click(object sender, EventArgs e)
        {
            for (int i = 32; i < Math.Min(48, chkBox.Length); i++)
            {
                chkBox[i].Checked = false;
            }
        }

        private void chk_49to64_CheckAll_Click(object sender, EventArgs e)
        {
            for (int i = 48; i < Math.Min(64, chkBox.Length); i++)
            {
                chkBox[i].Checked = true;
            }
        }

        private void chk_49to64_UnCheckAll_Click(object sender, EventArgs e)
        {
            for (int i = 48; i < Math.Min(64, chkBox.Length); i++)
            {
                chkBox[i].Checked = false;
            }
        }
    }
}
