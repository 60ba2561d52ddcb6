/*
 * Confirmation panel that asks whether to reset the existing meal code settings. The designer
 * preselects the keep-settings option, and the constructor replaces the designer's placeholder
 * texts with localized strings. rdbInit is public so a host can read whether reset was chosen.
 */
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.datamodel;
using dravalix.presentation.view;
namespace dravalix.presentation.view.meal
{
    public partial class ucInitMeal : UserControl, IBasicStyle
    {

        public ucInitMeal()
        {
            InitializeComponent();

            InitControlText();
        }

        #region IBasicStyle 멤버

        public void InitControlText()
        {
            lblQustion.Text = MultiLanguage.GetText(MultiLanUnique.GSTR_MSG_INIT_MEALSETTING);
            rdbInit.Text = MultiLanguage.GetText(MultiLanUnique.GSTR_CAP_MEALCODE_INIT);
            rdbNotInit.Text = MultiLanguage.GetText(MultiLanUnique.GSTR_CAP_KEEP_SETTING);
        }

        public void InitFont(System.Drawing.Font font)
        {

        }

        public void InitData()
        {
        }

        public void Destroy()
        {
        }

        #endregion
    }
}
