/*
 * Builds preview codes and names for an access group made by the wizard. SetAccInfo has to run
 * before the user types: it checks the group's AccTime fields against fixed literals to choose the
 * time code, and it reads the highest stored C_Code starting with W to choose a three-digit
 * number. Each change to the name box then fills the three disabled boxes with "W<number> -
 * <name>". The time box instead shows "0000 - <name>" when SetAccInfo chose that code.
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
    public partial class ucSetAccGroup : UserControl, IBasicStyle
    {
        /// <summary>
        /// Set to "0000" only when every day field and Hol equal "0000" and HolGroup equals "****";
        /// otherwise it is empty.
        /// </summary>
        private string m_accTimeCode;
        /// <summary>
        /// Three-digit number without the W prefix; it stays null until SetAccInfo assigns it.
        /// </summary>
        public string m_accGroupCode;
        public ucSetAccGroup()
        {
            InitializeComponent();
        }

        #region Interface IBasicStyle

        public void InitControlText()
        {
            lblAccName.Text = MultiLanguage.GetText(MultiLanUnique.klACCESSGROUP_NAME);
            lblAccTime.Text = MultiLanguage.GetText(MultiLanUnique.klACCESSGROUP_ACCTIMECODE);
            lblAccArea.Text = MultiLanguage.GetText(MultiLanUnique.klACCESSGROUP_ACCAREACODE);
            lblAccGroup.Text = MultiLanguage.GetText(MultiLanUnique.klACCESSGROUP_ACCGRPCODE);
        }

        public void InitFont(Font font)
        {

        }

        /// <summary>
        /// Clearing txtAccName fires TextChanged, which returns early on empty text, so the other
        /// boxes stay empty.
        /// </summary>
        public void InitData()
        {
            txtAccName.Text = "";
            txtAccTime.Text = "";
            txtAccArea.Text = "";
            txtAccGroup.Text = "";
        }

        public void Destroy()
        {

        }
        #endregion

        /// <summary>
        /// Returns false only when the new number would pass 999; count is added to the current
        /// highest number.
        /// </summary>
        public Boolean SetAccInfo(AccGroup ag, int count)
        {
            Boolean bSameState = true;
            if (ag.AccTime.Sun !="0000")
            {
                bSameState = false;
            }
            if (ag.AccTime.Mon !="0000")
            {
                bSameState = false;
            }
            if (ag.AccTime.Tue !="0000")
            {
                bSameState = false;
            }
            if (ag.AccTime.Wed !="0000")
            {
                bSameState = false;
            }
            if (ag.AccTime.Thu !="0000")
            {
                bSameState = false;
            }
            if (ag.AccTime.Fri !="0000")
            {
                bSameState = false;
            }
            if (ag.AccTime.Sat !="0000")
            {
                bSameState = false;
            }
            if (ag.AccTime.HolGroup !="****")
            {
                bSameState = false;
            }
            if (ag.AccTime.Hol !="0000")
            {
                bSameState = false;
            }
            if (bSameState)
            {
                m_accTimeCode = "0000";
            }
            else
            {
                m_accTimeCode = "";
            }

            // Five bytes receive the code, and four bytes receive its length as an Int32 read back
            // with BitConverter.
            byte[] bIndex = new byte[5];
            byte[] bIndexSize = new byte[4];
            // Sorting descending and asking for one record yields the largest W code, compared as
            // text.
            String query = "where c_code like 'W%' order by c_code desc";
            Byte result = SocketManager.UDBClient.dbRecordRead("cAccessGroup", 1, query, "C_Code", UDBClient.DefColType.COL_CHAR, bIndex, bIndex.Length, bIndexSize);
            if (result == 0)
            {
                String maxNum = Common.GetString(bIndex, 0, BitConverter.ToInt32(bIndexSize, 0));
                int max = Convert.ToInt32(maxNum.Replace("W", ""));
                // Example: a stored highest code "W012" with count 3 gives 12 + 3 = 15, formatted
                // as "015".
                max = max + count;
                // Keeps the number within the three digits that the "{0:000}" format is given.
                if (max > 999)
                {
                    MessageBoxEx.Show("You have exceeded the maximum number of wizard generated.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                    return false;
                }

                m_accGroupCode = String.Format("{0:000}", max);
            }
            else if (result==1)
            {
                // Here the number comes from count alone, so count 2 gives "002"; any other result
                // leaves m_accGroupCode as it was and still returns true.
                m_accGroupCode = String.Format("{0:000}", count);
            }

            return true;
        }

        private void txtAccName_TextChanged(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtAccName.Text))
                return;

            // With m_accTimeCode "0000" and the name "Lab", the time box reads "0000 - Lab";
            // otherwise it reads "W015 - Lab" like the area and group boxes.
            txtAccTime.Text = this.m_accTimeCode == "0000" ? String.Format("{0} - {1}", m_accTimeCode, txtAccName.Text) : String.Format("W{0} - {1}", m_accGroupCode, txtAccName.Text);
            txtAccArea.Text = String.Format("W{0} - {1}", m_accGroupCode, txtAccName.Text);
            txtAccGroup.Text = String.Format("W{0} - {1}", m_accGroupCode, txtAccName.Text);
        }
    }
}
