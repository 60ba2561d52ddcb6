using System;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;

namespace dravalix.presentation.view.employee
{
    public partial class InfoEmployeeFm : BasicStyle3Fm
    {
        private void btnRegIris_Click(object sender, System.EventArgs e)
        {
            RegIrisFm regIrisFm = new RegIrisFm();
            if (regIrisFm.ShowDialog(this) == DialogResult.OK)
            {
                if (regIrisFm.m_irisLen > 0)
                {
                    d_iris = (byte[])regIrisFm.m_pIrisData.Clone();
                    l_iris = regIrisFm.m_irisLen;
                }
                byte[] temp = new byte[4];

                //登记完成后，再读取虹膜数据，同刷新功能
                Common.memcpy(temp, 0, d_iris, 8, 4);
                m_irisd.IrisNumber = BitConverter.ToInt32(temp, 0);

                if (m_irisd.IrisNumber == 0)
                {
                    this.btnRegIris.Enabled = true;
                    this.btnDeleteIris.Enabled = false;
                }
                if (m_irisd.IrisNumber >= 6)
                {
                    this.btnRegIris.Enabled = true;
                    this.btnDeleteIris.Enabled = true;
                }
                else
                {
                    this.btnRegIris.Enabled = true;
                    this.btnDeleteIris.Enabled = true;
                }
            }
        }

        private void btnDeleteIris_Click(object sender, System.EventArgs e)
        {
            m_irisd = new IRIS_DATA();
            d_iris = new byte[80000];
            this.l_iris = 0;
            this.btnRegIris.Enabled = true;
            this.btnDeleteIris.Enabled = false;
            MessageBoxEx.Show(MultiLanguage.GetText((MultiLanUnique)6450), MultiLanguage.GetText((MultiLanUnique)13960));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
