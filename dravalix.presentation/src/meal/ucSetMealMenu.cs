/*
 * Transparent strip of four link-style labels, each opening a meal-setting view after checking the
 * logged-on user's Meal_set permission. InitFont sizes the strip to fit the labels and lays them
 * out from the right edge. The strip hides itself through timer_close. HideMenu starts a
 * one-second delay, and leaving the strip starts a 100 ms delay. Entering the strip or any label
 * stops the timer, so the pointer can move between labels without the strip closing.
 */
using System;
using System.Windows.Forms;
using dravalix.common;
using dravalix.datamodel;
using System.Drawing;
using System.Drawing.Imaging;


namespace dravalix.presentation.view.meal
{
    public partial class ucSetMealMenu : UserControl, IBasicStyle
    {
        public int m_nStartPosition = 50;
        /// <summary>
        /// Holds the width computed in InitFont; stays at 500 until InitFont runs.
        /// </summary>
        int m_totalWidth = 500;



        public ucSetMealMenu()
        {
            InitializeComponent(); 
            // Enables transparency for the Transparent BackColor set below, and double buffering
            // to reduce flicker on repaint.
            SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor |
                                   ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            TabStop = false;
            this.BackColor = Color.Transparent;
        }

        #region 배경그림 그리기기능


        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);

        }

        #endregion



        #region IBasicStyle 멤버

        public void InitControlText()
        {
            btnWizard.Text = MultiLanguage.GetText(MultiLanUnique.GSTR_MSG_MEAL_SETTING);
            btnSetCode.Text = MultiLanguage.GetText(MultiLanUnique.GSTR_MSG_SETTING_CODES);
            btnRegMealsCode.Text = MultiLanguage.GetText(MultiLanUnique.GSTR_MSG_REGISTER_CODE);
            btnRegMealPay.Text = MultiLanguage.GetText(MultiLanUnique.GSTR_CAP_SET_UPMENUPRICE);
        }

        public void InitFont(Font font)
        {

            this.Font = font;
            // Labels plus 100 px of margins: four 20 px gaps and a 20 px left edge. Example:
            // widths 75, 63, 63, 47 give 248 + 100 = 348.
            this.Width = m_totalWidth = btnRegMealPay.Width + btnRegMealsCode.Width + btnSetCode.Width + btnWizard.Width + 100;
            // Placed right to left at y = 15. With the widths above, the X values are 253, 170, 87
            // and 20, so the leftmost label ends 20 px from the edge.
            btnRegMealPay.Location = new Point(this.Width - btnRegMealPay.Width - 20, 15);
            btnRegMealsCode.Location = new Point(btnRegMealPay.Location.X - btnRegMealsCode.Width - 20, 15);
            btnSetCode.Location = new Point(btnRegMealsCode.Location.X - btnSetCode.Width - 20, 15);
            btnWizard.Location = new Point(btnSetCode.Location.X - btnWizard.Width - 20, 15);

        }

        public void InitData()
        {
        }

        public void Destroy()
        {
        }

        #endregion


        public void ShowMenu()
        {
            this.Show();
        }

        public void HideMenu()
        {

            // Resets the interval because MouseLeave may have left it at 100 ms.
            timer_close.Interval = 1000;


            timer_close.Start();
        }

        private void btnWizard_Click(object sender, EventArgs e)
        {

            // Every button applies the same permission check and shows a message instead of
            // switching views.
            if (!SystemConfig.LogonInfo.auth.Meal_set)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.GSTR_MSG_NOT_AUTH_USER));
                return;
            }

            MainControl.ChangeView(MainClassType.Meal, SubClassType.WizardMeal);

        }
        private void btnSetCode_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Meal_set)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.GSTR_MSG_NOT_AUTH_USER));
                return;
            }

            MainControl.ChangeView(MainClassType.Meal, SubClassType.SetMealCode);

        }
        private void btnRegMealsCode_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Meal_set)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.GSTR_MSG_NOT_AUTH_USER));
                return;
            }
            MainControl.ChangeView(MainClassType.Meal, SubClassType.SetMealsCode);

        }
        private void btnRegMealPay_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Meal_set)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.GSTR_MSG_NOT_AUTH_USER));
                return;
            }

            MainControl.ChangeView(MainClassType.Meal, SubClassType.SetMealPay);
        }


        private void ucSetMealMenu_MouseEnter(object sender, EventArgs e)
        {
            // Also wired to each label's MouseEnter, so moving from the strip onto a label cancels
            // the pending hide.
            timer_close.Stop();
        }

        private void ucSetMealMenu_MouseLeave(object sender, EventArgs e)
        {
            timer_close.Interval = 100;
            timer_close.Start();
        }

        private void timer_close_Tick(object sender, EventArgs e)
        {
            // Stopping the timer makes the hide fire once per start.
            this.Hide();
            timer_close.Stop();
        }

        private void ucSetMealMenu_Paint(object sender, PaintEventArgs e)
        {

        }

    }
}
