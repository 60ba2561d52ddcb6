/*
 * Builds a search window with four tabs, one docked user control per tab for in/out, late, lack
 * and absent states. The constructor creates the four controls and adds them to the tab control in
 * the same order as the tab buttons' Tag values 0 to 3. InitControlText and InitFont then pass
 * localized text and the form font down to the tab control and to each child control.
 */
using System.Drawing;
using System.Windows.Forms;

using dravalix.controls;
using dravalix.common;
using dravalix.datamodel;

namespace dravalix.presentation.view.work
{
    /// <summary>
    /// 작업현황 - 검색 화면
    /// </summary>
    public partial class SearchWorkStateFm : BasicStyle3Fm
    {
        private ucOutputStateInOut m_inout;
        private ucOutputStateLate m_late;
        private ucOutputStateLack m_lack;
        private ucOutputStateAbsent m_absent;

        public SearchWorkStateFm()
        {
            InitializeComponent();

            // Scales the window to 90% of the main form size, truncated to int, so a 1000x800 main
            // form gives 900x720.
            Size = new Size((int)(Global.MainFormSize.Width * 0.9), (int)(Global.MainFormSize.Height * 0.9));

            m_inout = new ucOutputStateInOut();
            m_inout.Dock = DockStyle.Fill;
            // Items are added in tab order, so each item's index matches its tab button's Tag.
            tabMain.Items.Add(m_inout);
            m_late = new ucOutputStateLate();
            m_late.Dock = DockStyle.Fill;
            tabMain.Items.Add(m_late);
            m_lack = new ucOutputStateLack();
            m_lack.Dock = DockStyle.Fill;
            tabMain.Items.Add(m_lack);
            m_absent = new ucOutputStateAbsent();
            m_absent.Dock = DockStyle.Fill;
            tabMain.Items.Add(m_absent);

            tabMain.SelectedIndex = 0;
        }

        public override void InitControlText()
        {
            base.InitControlText();
            
            //인원별 작업현황 확인
            this.Text = MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_WORK_STATE);
            BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_WORK_STATE);
            tab_inout.TabButtonText    = MultiLanguage.GetText(MultiLanUnique.IDS_OUTPUT_STATE_INOUT);        //출퇴근현황
            tab_late.TabButtonText     = MultiLanguage.GetText(MultiLanUnique.MLU_Report_T_30);                 //지각현황
            tab_lack.TabButtonText     = MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_STATELACK);                 //조퇴현황
            tab_absent.TabButtonText   = MultiLanguage.GetText(MultiLanUnique.wd_OutputStateAbsent);               //결근현황

            m_inout.InitControlText();
            m_late.InitControlText();
            m_lack.InitControlText();
            m_absent.InitControlText();
        }

        public override void InitFont()
        {
            base.InitFont();

            tabMain.Font = this.Font;

            // Each child gets the form's font, so all four tabs share it.
            m_inout.InitFont(this.Font);
            m_late.InitFont(this.Font);
            m_lack.InitFont(this.Font);
            m_absent.InitFont(this.Font);
        }
    }
}
