/*
 * Builds the general terminal-options page: after the constructor creates the controls,
 * InitControlText, InitFont and InitData fill in localized titles, fonts and the choice lists, and
 * UpdateControlValue later rebuilds the sound-volume list for a given terminal type name. The
 * combo boxes, ID-length box and auto-enter check box are public fields, so a containing form can
 * read and set the selections directly. The combo-box indexes are what map to setting values, so
 * the order in which items are added matters.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;

using dravalix.common;
using dravalix.datamodel;
using dravalix.controls;

namespace dravalix.presentation.view.terminal
{
    public partial class ucTerminalOption_General : UserControl, IBasicStyle
    {
        public ucTerminalOption_General()
        {
            InitializeComponent();
        }

        public void InitControlText()
        {
            grbFPLevel.GroupTitle = MultiLanguage.GetText(MultiLanUnique.TXT_TERMINAL_OP_FP_LEVEL);  //#지문 인증 레벨
            grbAccessLevel.GroupTitle = MultiLanguage.GetText(MultiLanUnique.TXT_TERMINAL_OP_AC_LEVEL);  //#접근 레벨
            grbEtc.GroupTitle = MultiLanguage.GetText(MultiLanUnique.TXT_TERMINAL_OP_ETc);  //#기타 사항
            
            lblAntipassbackLevel.Text = MultiLanguage.GetText(MultiLanUnique.TXT_TERMINAL_OP_ACLEVEL_ANTI);  //#안티패스백
            lblLimitedLevel.Text = MultiLanguage.GetText(MultiLanUnique.TXT_TERMINAL_OP_ACLEVEL_LIMIT);   //#인증제한
            lblSoundVolume.Text = MultiLanguage.GetText(MultiLanUnique.TXT_TERMINAL_OP_SOUND_VOLUME); //#사운드 볼륨
            chkAutoEnter.Text = MultiLanguage.GetText(MultiLanUnique.TXT_TERMINAL_OP_AUTO_ENTER_USE); //#자동 엔터키 사용
            lblIdLength.Text = MultiLanguage.GetText(MultiLanUnique.TXT_TERMINAL_OP_USERID_LENGTH); //#사용자 아이디 길이
            lblUserKey.Text = MultiLanguage.GetText(MultiLanUnique.TXT_TERMINAL_OP_USERKEY);                   //#사용자 키                       
        }

        /// <summary>
        /// Each combo box gets the font assigned directly, while labels and group boxes are not
        /// assigned one here.
        /// </summary>
        public void InitFont(Font font)
        {
            this.Font = font;
            cbbVerifyLevel.Font = font;
            cbbAntipassbackLevel.Font = font;
            cbbIdentifyLevel.Font = font;
            cbbAntipassbackLevel.Font = font;
            cbbLimitedLevel.Font = font;
            cbbSoundVolume.Font = font;

            cbbUserKey.Font = font;
        }

        /// <summary>
        /// Items are appended without clearing first, so calling this twice duplicates every list
        /// except the sound volumes, which UpdateControlValue clears.
        /// </summary>
        public void InitData()
        {
            // Verify levels run 1 to 9, so the index is the level minus 1; for example, "5:Normal"
            // is index 4.
            cbbVerifyLevel.Items.Add("1:Lowest");
            cbbVerifyLevel.Items.Add("2:Lower");
            cbbVerifyLevel.Items.Add("3:Low");
            cbbVerifyLevel.Items.Add("4:Below Normal");
            cbbVerifyLevel.Items.Add("5:Normal");
            cbbVerifyLevel.Items.Add("6:Above Normal");
            cbbVerifyLevel.Items.Add("7:High");
            cbbVerifyLevel.Items.Add("8:Higher");
            cbbVerifyLevel.Items.Add("9:Highest");

            // Identify levels start at 3, so here the index is the level minus 3; "5:Normal" is
            // index 2, not 4 as in the verify list.
            cbbIdentifyLevel.Items.Add("3:Low");
            cbbIdentifyLevel.Items.Add("4:Below Normal");
            cbbIdentifyLevel.Items.Add("5:Normal");
            cbbIdentifyLevel.Items.Add("6:Above Normal");
            cbbIdentifyLevel.Items.Add("7:High");
            cbbIdentifyLevel.Items.Add("8:Higher");
            cbbIdentifyLevel.Items.Add("9:Highest");

            // Index order is use, not use, force (0, 1, 2); the limited-level list has only use
            // and a second not-use text (0, 1).
            cbbAntipassbackLevel.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_USE));
            cbbAntipassbackLevel.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_NOT_USE));
            cbbAntipassbackLevel.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_FORCE));

            cbbLimitedLevel.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_USE));
            cbbLimitedLevel.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_NOT_USE2));

            cbbUserKey.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_STANDARD));
            cbbUserKey.Items.Add(MultiLanguage.GetText(MultiLanUnique.TXT_CARD_NO));

            // Fills the initial volume choices "0" to "20" (21 entries).
            for (int i = 0; i < 21; i++)
            {
                cbbSoundVolume.Items.Add(i.ToString());
            }
        }


        public void Destroy()
        {

        }

        /// <summary>
        /// AC 1000일경우 볼륨레벨 5까지 AC7000일경우 레벨 15까지
        /// </summary>
        /// <param name="tType">단말기 이름</param>
        public void UpdateControlValue(string tType)
        {
            int iVolume = 0;

            // Every listed name and any unknown name give a maximum of 5; only "AC7000" gives 15.
            switch (tType)
            {
                case "AC1000":
                case "AC2100":
                case "AC2500":
                case "AC2200":
                case "AC4000":
                case "AC5000":
                case "AC5100":
                case "AC6000":
                    iVolume = 5;
                    break;
                case "AC7000":
                    iVolume = 15;
                    break;
                default:
                    iVolume = 5;
                    break;
            }

            // The old items are removed, so any previous selection has to be set again by the
            // caller.
            cbbSoundVolume.Items.Clear();

            // The bound is inclusive, so a maximum of 5 yields 6 entries ("0" to "5") and 15
            // yields 16.
            for (int i = 0; i <= iVolume; i++)
            {
                cbbSoundVolume.Items.Add(i.ToString());
            }
        }

        /// <summary>
        /// 사용자 아이디 길이는 최소 2~8까지 
        /// </summary>
        private void txtIdLength_TextChanged(object sender, EventArgs e)
        {
            int iValue;
            // Empty or non-numeric text is left as is; the box accepts only one digit, so the
            // parsed value is 0 to 9.
            if (!int.TryParse(txtIdLength.Text, out iValue))
                return;

            // The result is clamped to 2..8: 0 or 1 becomes "2" and 9 becomes "8". Setting Text
            // raises this handler again, but the new value then lies inside the range, so the
            // second call changes nothing.
            if (iValue < 2)
                txtIdLength.Text = "2";

            if (iValue > 8)
                txtIdLength.Text = "8";
        }
    }
}
