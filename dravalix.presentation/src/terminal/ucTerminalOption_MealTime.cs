/*
 * Checks the meal time windows on a terminal options page so that none overlap another. Five time
 * controls hold breakfast, lunch, dinner, snack and late snack as "HH:MM~HH:MM" text. When focus
 * leaves one, its handler turns the text into start and end minutes since midnight and passes
 * them, with the window's index, to ValidationCheck. ValidationCheck reads the other four
 * controls' current text and compares each set window with the one being checked. A clash shows a
 * message box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;

namespace dravalix.presentation.view.terminal
{
    public partial class ucTerminalOption_MealTime : UserControl, IBasicStyle
    {
        public ucTerminalOption_MealTime()
        {
            // Builds the group box, labels, duplicate checkbox and the five time controls. Each
            // control starts as "00:00~00:00" and has its Leave event wired to the matching
            // handler below.
            InitializeComponent();
        }

        /// <summary>
        /// 컨트롤의 출력문자열을 초기화시킨다.
        /// </summary>
        public void InitControlText()
        {            
            // Replaces the designer's placeholder texts with strings looked up at run time, so it
            // must run after the constructor has created the controls.
            grbInput.GroupTitle = MultiLanguage.GetText(MultiLanUnique.Ln00011750);
            lblBreakfast.Text = MultiLanguage.GetText(MultiLanUnique.Ln00010901);    //조식
            lblLunch.Text = MultiLanguage.GetText(MultiLanUnique.Ln00010902);        //중식
            lblDinner.Text = MultiLanguage.GetText(MultiLanUnique.Ln00010903);       //석식
            lblLateSack.Text = MultiLanguage.GetText(MultiLanUnique.Ln00010905);     //냐식
            lblSnack.Text = MultiLanguage.GetText(MultiLanUnique.Ln00010904);        //간식            
            chkDuplicate.Text = MultiLanguage.GetText(MultiLanUnique.Ln00014144);    //중복 인증 허용
        }

        public void InitFont(Font font)
        {
            // Child controls that don't set their own Font take this one through the WinForms
            // ambient Font property.
            Font = font;
        }

        public void InitData()
        {

        }

        public void Destroy()
        {            
        }


        /// <summary>
        /// Checks breakfast, index 0, against the other windows each time focus leaves its control.
        /// </summary>
        private void stBreakfast_Leave(object sender, EventArgs e)
        {
            // "00:00~00:00" means the window is unset, so leaving an unset control never shows a
            // message.
            if (stBreakfast.Text == "00:00~00:00")
            {
                return;
            }
            string[] str = stBreakfast.Text.Split('~');
            string[] sTime = str[0].Split(':');
            // Hours times 60 plus minutes, so "07:30" becomes 450. Convert.ToInt32 throws
            // FormatException on non-numeric parts, and a missing '~' or ':' makes the array
            // indexing throw.
            int iStart = Convert.ToInt32(sTime[0]) * 60 + Convert.ToInt32(sTime[1]);
            sTime = str[1].Split(':');
            int iEnd = Convert.ToInt32(sTime[0]) * 60 + Convert.ToInt32(sTime[1]);


            // A clash only shows the message, titled with the breakfast label's text key. The
            // typed text stays and focus still moves on.
            if (!ValidationCheck(0, iStart, iEnd))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.Ln00013975), MultiLanguage.GetText(MultiLanUnique.Ln00010901));   //시간대 중복확인
                return;
            }
        }

        /// <summary>
        /// Same steps as the breakfast handler, with index 1 so ValidationCheck skips the lunch
        /// control itself.
        /// </summary>
        private void stLunch_Leave(object sender, EventArgs e)
        {
            if (stLunch.Text == "00:00~00:00")
            {
                return;
            }
            string[] str = stLunch.Text.Split('~');
            string[] sTime = str[0].Split(':');
            int iStart = Convert.ToInt32(sTime[0]) * 60 + Convert.ToInt32(sTime[1]);
            sTime = str[1].Split(':');
            int iEnd = Convert.ToInt32(sTime[0]) * 60 + Convert.ToInt32(sTime[1]);

            if (!ValidationCheck(1, iStart, iEnd))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.Ln00013975), MultiLanguage.GetText(MultiLanUnique.Ln00010902));   //시간대 중복확인
                return;
            }
        }

        /// <summary>
        /// Same steps with index 2 for dinner. The caption uses the dinner text key.
        /// </summary>
        private void stDiner_Leave(object sender, EventArgs e)
        {
            if (stDiner.Text == "00:00~00:00")
            {
                return;
            }
            string[] str = stDiner.Text.Split('~');
            string[] sTime = str[0].Split(':');
            int iStart = Convert.ToInt32(sTime[0]) * 60 + Convert.ToInt32(sTime[1]);
            sTime = str[1].Split(':');
            int iEnd = Convert.ToInt32(sTime[0]) * 60 + Convert.ToInt32(sTime[1]);

            if (!ValidationCheck(2, iStart, iEnd))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.Ln00013975), MultiLanguage.GetText(MultiLanUnique.Ln00010903));   //시간대 중복확인
                return;
            }
        }

        /// <summary>
        /// Same steps with index 3 for the snack window.
        /// </summary>
        private void stSnack_Leave(object sender, EventArgs e)
        {
            if (stSnack.Text == "00:00~00:00")
            {
                return;
            }
            string[] str = stSnack.Text.Split('~');
            string[] sTime = str[0].Split(':');
            int iStart = Convert.ToInt32(sTime[0]) * 60 + Convert.ToInt32(sTime[1]);
            sTime = str[1].Split(':');
            int iEnd = Convert.ToInt32(sTime[0]) * 60 + Convert.ToInt32(sTime[1]);

            if (!ValidationCheck(3, iStart, iEnd))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.Ln00013975), MultiLanguage.GetText(MultiLanUnique.Ln00010904));   //시간대 중복확인
                return;
            }
        }

        /// <summary>
        /// Same steps with index 4 for the late snack window.
        /// </summary>
        private void stLateSnack_Leave(object sender, EventArgs e)
        {
            if (stLateSnack.Text == "00:00~00:00")
            {
                return;
            }
            string[] str = stLateSnack.Text.Split('~');
            string[] sTime = str[0].Split(':');
            int iStart = Convert.ToInt32(sTime[0]) * 60 + Convert.ToInt32(sTime[1]);
            sTime = str[1].Split(':');
            int iEnd = Convert.ToInt32(sTime[0]) * 60 + Convert.ToInt32(sTime[1]);

            if (!ValidationCheck(4, iStart, iEnd))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.Ln00013975), MultiLanguage.GetText(MultiLanUnique.Ln00010905));   //시간대 중복확인
                return;
            }
        }


        /// <summary>
        /// sep is the index of the window under test (0 breakfast, 1 lunch, 2 dinner, 3 snack, 4
        /// late snack), and that control is never compared with itself. sTime and eTime are minutes
        /// since midnight. Returns false as soon as any other set window overlaps, and true
        /// otherwise.
        /// </summary>
        private bool ValidationCheck(int sep, int sTime, int eTime)
        {
            // A window that runs past midnight (start later than end) is checked as two parts:
            // start to 23:59 and 00:00 to end.
            if (sTime > eTime)
            {
                // 1439 is 23*60+59, the last minute of the day. For 22:00~02:00, 1320 > 120, so
                // the two calls check 1320..1439 and 0..120, and both must pass.
                return ValidationCheck(sep, sTime, 1439) && ValidationCheck(sep, 0, eTime);
            }

            // Each block reads the other window's text afresh, so the check sees whatever is
            // currently typed in the other controls, not saved values. Unset windows are skipped.
            if (sep != 0 && stBreakfast.Text != "00:00~00:00")
            {
                string[] str = stBreakfast.Text.Split('~');
                string[] sTime1 = str[0].Split(':');
                int iStart = Convert.ToInt32(sTime1[0]) * 60 + Convert.ToInt32(sTime1[1]);
                sTime1 = str[1].Split(':');
                int iEnd = Convert.ToInt32(sTime1[0]) * 60 + Convert.ToInt32(sTime1[1]);

                // The other window clears only if it starts after both ends or ends before both.
                // Touching counts as overlap: breakfast 07:00~09:00 (420..540) against lunch
                // 09:00~13:00 (540..780) gives 420 > 540 false and 540 < 540 false, so the result
                // is false.
                if ((iStart > sTime) && (iStart > eTime))
                {

                }
                else if ((iEnd < sTime) && (iEnd < eTime))
                {

                }
                else
                {
                    return false;
                }
            }

            // Same comparison against lunch, skipped when lunch is the window under test.
            if (sep != 1 && stLunch.Text != "00:00~00:00")
            {
                string[] str = stLunch.Text.Split('~');
                string[] sTime1 = str[0].Split(':');
                int iStart = Convert.ToInt32(sTime1[0]) * 60 + Convert.ToInt32(sTime1[1]);
                sTime1 = str[1].Split(':');
                int iEnd = Convert.ToInt32(sTime1[0]) * 60 + Convert.ToInt32(sTime1[1]);

                if ((iStart > sTime) && (iStart > eTime))
                {

                }
                else if ((iEnd < sTime) && (iEnd < eTime))
                {

                }
                else
                {
                    return false;
                }
            }

            // Same comparison against dinner.
            if (sep != 2 && stDiner.Text != "00:00~00:00")
            {
                string[] str = stDiner.Text.Split('~');
                string[] sTime1 = str[0].Split(':');
                int iStart = Convert.ToInt32(sTime1[0]) * 60 + Convert.ToInt32(sTime1[1]);
                sTime1 = str[1].Split(':');
                int iEnd = Convert.ToInt32(sTime1[0]) * 60 + Convert.ToInt32(sTime1[1]);

                if ((iStart > sTime) && (iStart > eTime))
                {

                }
                else if ((iEnd < sTime) && (iEnd < eTime))
                {

                }
                else
                {
                    return false;
                }
            }
                        
            // Same comparison against the snack window.
            if (sep != 3 && stSnack.Text != "00:00~00:00")
            {
                string[] str = stSnack.Text.Split('~');
                string[] sTime1 = str[0].Split(':');
                int iStart = Convert.ToInt32(sTime1[0]) * 60 + Convert.ToInt32(sTime1[1]);
                sTime1 = str[1].Split(':');
                int iEnd = Convert.ToInt32(sTime1[0]) * 60 + Convert.ToInt32(sTime1[1]);

                if ((iStart > sTime) && (iStart > eTime))
                {

                }
                else if ((iEnd < sTime) && (iEnd < eTime))
                {

                }
                else
                {
                    return false;
                }
            }

            // Last block. It compares with late snack unless late snack is the window under test.
            if (sep != 4 && stLateSnack.Text != "00:00~00:00")
            {
                string[] str = stLateSnack.Text.Split('~');
                string[] sTime1 = str[0].Split(':');
                int iStart = Convert.ToInt32(sTime1[0]) * 60 + Convert.ToInt32(sTime1[1]);
                sTime1 = str[1].Split(':');
                int iEnd = Convert.ToInt32(sTime1[0]) * 60 + Convert.ToInt32(sTime1[1]);

                if ((iStart > sTime) && (iStart > eTime))
                {

                }
                else if ((iEnd < sTime) && (iEnd < eTime))
                {

                }
                else
                {
                    return false;
                }
            }


            // Reached only when every other set window lies wholly before or after the tested
            // range, or when all the others are unset.
            return true;
        }

    }
}    
