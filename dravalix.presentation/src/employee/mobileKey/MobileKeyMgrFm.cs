/*
 * Hosts two mobile-key views, a batch page and a history page, in one custom tab control, and
 * passes localized text, font and teardown on to both. Pages are added in the order that matches
 * the tab buttons' Tag values, 0 then 1.
 */
using System.Windows.Forms;
using dravalix.common;
using dravalix.datamodel;
using dravalix.controls;

namespace dravalix.presentation.view.employee.mobileKey
{
    public partial class MobileKeyMgrFm : BasicStyle3Fm
    {
        private ucMobileKeyBatch m_batch;
        private ucMobileKeyHistory m_history;

        public MobileKeyMgrFm()
        {
            InitializeComponent();

            // Added first, so it becomes page 0, paired with tab_batch.
            m_batch = new ucMobileKeyBatch();
            this.customTabControl1.Items.Add(m_batch);

            m_history = new ucMobileKeyHistory();
            this.customTabControl1.Items.Add(m_history);

            // Page 0 shows first, matching tab_batch marked as clicked.
            this.customTabControl1.SelectedIndex = 0;
        }

        public override void InitControlText()
        {
            base.InitControlText();

            this.Text = MultiLanguage.GetText(MultiLanUnique.LANG_CCSC1214II);
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.LANG_CCSC2583Ex);
            this.tab_batch.TabButtonText = MultiLanguage.GetText(MultiLanUnique.LANG_CCSC3336WX);
            this.tab_history.TabButtonText = MultiLanguage.GetText(MultiLanUnique.LANG_CCSC1182AK);

            // Each page then sets its own texts.
            this.m_batch.InitControlText();
            this.m_history.InitControlText();
        }

        public override void InitFont()
        {
            base.InitFont();

            // Both pages get this form's font after base.InitFont.
            this.m_batch.InitFont(this.Font);
            this.m_history.InitFont(this.Font);
        }

        private void MobileKeyMgrFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both pages are torn down when the form starts closing.
            this.m_batch.Destroy();
            this.m_history.Destroy();
        }
    }
}
