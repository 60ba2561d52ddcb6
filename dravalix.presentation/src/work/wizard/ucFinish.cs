/*
 * Shows the localized captions of the wizard's final page and proposes the next free work-type
 * code. InitData calls SetWorkInfo, which reads the highest C_Code beginning with W from tWorkType
 * through the socket database client. It then writes the next code into txtCode. The text boxes
 * and check boxes are public so code outside the control can read them.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using dravalix.common;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.work.wizard
{
    public partial class ucFinish : UserControl, IBasicStyle
    {
        #region Constructor

        public ucFinish()
        {
            this.InitializeComponent();
        }
        
        #endregion

        #region IBasicStyle 멤버

        public void InitControlText()
        {
            this.lblWorkName.Text = MultiLanguage.GetText(MultiLanUnique.TDC_WORKNAME);
            this.lblWorkCode.Text = MultiLanguage.GetText(MultiLanUnique.TDC_WORKCODE);
            this.chkSetEmp.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SET_EMPLOYE_WORK);

            this.chkRegPay.Text = MultiLanguage.GetText(MultiLanUnique.TDS_REG_PAYMONEY);
        }

        public void InitFont(Font font)
        {

        }

        public void InitData()
        {
            this.SetWorkInfo();
        }

        public void Destroy()
        {

        }
        #endregion        

        public void SetWorkInfo()
        {
            // pCode receives the code bytes and iLen its length as a 4-byte integer. Only one
            // record of the descending order is read, so the result is the largest code by string
            // order.
            byte[] pCode = new byte[5];
            byte[] iLen = new byte[4];
            string strWhere = "where c_code like 'W%' order by c_code desc";
            
            byte returnValue = SocketManager.UDBClient.dbRecordRead("tWorkType", 1, strWhere, new object[] { "C_Code", UDBClient.DefColType.COL_CHAR, pCode, pCode.Length, iLen });
            // A return of 0 means a code was read, and 1 starts numbering at W001. Any other value
            // leaves txtCode unchanged.
            if (returnValue == 0)
            {
                string pkCode = Common.GetString(pCode, 0, BitConverter.ToInt32(iLen, 0));

                int i;
                // A code whose rest, after dropping W, is not a number leaves txtCode unchanged.
                if (!int.TryParse(pkCode.Replace("W", ""), out i))
                {
                    return;
                }
                i++;

                // Three digits fit both the W000 format and txtCode's four-character limit. For
                // example, W012 gives 13 and then W013, while W999 gives 1000 and only the
                // warning.
                if (i > 999)
                {
                    MessageBoxEx.Show("You have exceeded the maximum number of wizard generated.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                this.txtCode.Text = String.Format("W{0:000}", i);
            }
            else if (returnValue == 1)
            {
                this.txtCode.Text = "W001";
            }
        }
    }
}
