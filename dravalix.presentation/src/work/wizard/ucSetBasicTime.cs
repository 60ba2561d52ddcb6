/*
 * Sets up the wizard page for basic clock-in and clock-out times, each picked with a time control
 * that offers three day divisions: yesterday, today and overnight. The constructor fills those
 * divisions. InitData puts default times in both pickers and starts a timer that blinks the click
 * hint picture and then hides it. The pickers are public so code outside the control can read the
 * chosen times.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.datamodel;

namespace dravalix.presentation.view.work.wizard
{
    public partial class ucSetBasicTime : UserControl, IBasicStyle
    {
        #region Constructor

        public ucSetBasicTime()
        {
            this.InitializeComponent();

            // Indexes 0, 1 and 2 give both pickers the same three day names. Only the button
            // images differ between start and end.
            this.tsStart.SetDivContext(0, MultiLanguage.GetText(MultiLanUnique.TDS_YESTERDAY), Properties.Resources.btn_day1_1);
            this.tsStart.SetDivContext(1, MultiLanguage.GetText(MultiLanUnique.TDS_TODAY), Properties.Resources.btn_day1_2);
            this.tsStart.SetDivContext(2, MultiLanguage.GetText(MultiLanUnique.TDS_OVERNIGHT), Properties.Resources.btn_day1_3);

            this.tsEnd.SetDivContext(0, MultiLanguage.GetText(MultiLanUnique.TDS_YESTERDAY), Properties.Resources.btn_day2_1);
            this.tsEnd.SetDivContext(1, MultiLanguage.GetText(MultiLanUnique.TDS_TODAY), Properties.Resources.btn_day2_2);
            this.tsEnd.SetDivContext(2, MultiLanguage.GetText(MultiLanUnique.TDS_OVERNIGHT), Properties.Resources.btn_day2_3);
        }
        
        #endregion

        #region IBasicStyle 멤버

        public void InitControlText()
        {
            this.lblStartTime.Text = MultiLanguage.GetText(MultiLanUnique.TDC_INTIME);
            this.lblEndTime.Text = MultiLanguage.GetText(MultiLanUnique.TDC_OUTTIME);

            // The legend pairs the markers -, * and + with the yesterday, today and overnight
            // names in that order.
            this.lblWorktimeInfo.Text = String.Format("-{0} *{1} +{2}", MultiLanguage.GetText(MultiLanUnique.TDS_YESTERDAY), MultiLanguage.GetText(MultiLanUnique.TDS_TODAY), MultiLanguage.GetText(MultiLanUnique.TDS_OVERNIGHT));
        }

        public void InitFont(Font font)
        {

        }

        public void InitData()
        {
            // These defaults are written on every InitData call and replace any earlier choice.
            tsStart.Time = "09:00";
            tsEnd.Time = "18:00";

            this.timer_msg.Start();
        }

        public void Destroy()
        {
        }
        #endregion

        /// <summary>
        /// The designer interval is 2000 ms. So the hint stays shown for two seconds, is hidden for
        /// 500 ms and is shown again for 1000 ms. The tick that finds the interval at 1000 then
        /// stops the timer and hides the hint for good.
        /// </summary>
        private void timer_msg_Tick(object sender, EventArgs e)
        {
            if (timer_msg.Interval == 1000)
            {
                this.timer_msg.Stop();
                this.picClickInfo.Visible = false;
                return;
            }
            if (this.picClickInfo.Visible)
            {
                this.picClickInfo.Visible = false;
                this.timer_msg.Interval = 500;
            }
            else
            {
                this.picClickInfo.Visible = true;
                this.timer_msg.Interval = 1000;
            }
        }
    }
}
