/*
 * Displays and loads a price table for five meals (breakfast, lunch, dinner, late snack, snack),
 * each with four menu price boxes. RefreshData either resets all twenty boxes to "0" or fills them
 * from the iMealPay table through the socket database client, picking the row of boxes by each
 * record's meal type. Each meal row has a checkbox. When it is checked, the first box's value is
 * copied into the other three and they are disabled. While it stays checked, the first box's
 * TextChanged handler keeps copying every edit across. The label texts are replaced with localized
 * strings when the control is built.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dravalix.socket;
using dravalix.datamodel;
using dravalix.common;

using dravalix.socket.client;

namespace dravalix.presentation.view.meal.wizard
{
    public partial class ucMealPay : UserControl, IBasicStyle
    {
        public ucMealPay()
        {
            // The labels only exist after InitializeComponent, so it must run before
            // InitControlText.
            InitializeComponent();
            InitControlText();
        }

        /// <summary>
        /// Overwrites the designer's meal and single-price label texts. The Menu1–Menu4 column
        /// headers keep their designer text.
        /// </summary>
        public void InitControlText()
        {
            lblBreakfast.Text = MultiLanguage.GetText(MultiLanUnique.USC_MEAL_PAY_BREAK_FAST);
            lblLunch.Text     = MultiLanguage.GetText(MultiLanUnique.USC_MEAL_PAY_LUNCH);
            lblDinner.Text    = MultiLanguage.GetText(MultiLanUnique.USC_MEAL_PAY_DINNER);
            lblLateSnack.Text = MultiLanguage.GetText(MultiLanUnique.USC_MEAL_PAY_LASTDINNER);
            lblSnack.Text     = MultiLanguage.GetText(MultiLanUnique.USC_MEAL_PAY_SNACK);

            lblSinglePay.Text = MultiLanguage.GetText(MultiLanUnique.USC_MEAL_PAY_SINGLE);
        }

        #region Interface Implements
        
        public void InitFont(Font font)
        {
        }
        
        public void InitData() 
        {
        }

        public void Destroy() 
        {
        }

        #endregion

        /// <summary>
        /// With isInit true, the boxes are reset and the database is not read. Setting a first
        /// box's Text still fires its TextChanged handler, which is harmless here because every box
        /// becomes "0".
        /// </summary>
        public void RefreshData(bool isInit)
        {
            if (isInit)
            {
                txtBreakfast1.Text = "0";
                txtBreakfast2.Text = "0";
                txtBreakfast3.Text = "0";
                txtBreakfast4.Text = "0";

                txtLunch1.Text  = "0";
                txtLunch2.Text  = "0";
                txtLunch3.Text  = "0";
                txtLunch4.Text  = "0";

                txtDinner1.Text = "0";
                txtDinner2.Text = "0";
                txtDinner3.Text = "0";
                txtDinner4.Text = "0";

                txtLateSnack1.Text  = "0";
                txtLateSnack2.Text  = "0";
                txtLateSnack3.Text  = "0";
                txtLateSnack4.Text  = "0";

                txtSnack1.Text  = "0";
                txtSnack2.Text  = "0";
                txtSnack3.Text  = "0";
                txtSnack4.Text  = "0";
                return;
            }

            // Each 4-byte buffer is bound to one column, and every dbFetchGet call refills it for
            // the current row. All five bindings share retBuf as their return slot.
            byte[] typeBuf = new byte[4];
            byte[] menu1Buf = new byte[4];
            byte[] menu2Buf = new byte[4];
            byte[] menu3Buf = new byte[4];
            byte[] menu4Buf = new byte[4];
            byte[] retBuf   = new byte[4];

            byte ret = 0;
            // Records come back ordered by meal type. If two records have the same type, the later
            // one overwrites the boxes.
            string sqlTail = "order by L_MealType";
            #region DBQuery
            try
            {
                // The 5 matches the five column bindings that follow. Each binding is a group of
                // name, column type, buffer, buffer size and return buffer.
                ret = SocketManager.UDBClient.dbFetchRead("iMealPay", 5, sqlTail, new object[] {
                                                            "L_MealType", UDBClient.DefColType.COL_LONG, typeBuf, 4, retBuf,
                                                            "L_Menu1", UDBClient.DefColType.COL_LONG, menu1Buf, 4, retBuf,
                                                            "L_Menu2", UDBClient.DefColType.COL_LONG, menu2Buf, 4, retBuf,
                                                            "L_Menu3", UDBClient.DefColType.COL_LONG, menu3Buf, 4, retBuf,
                                                            "L_Menu4", UDBClient.DefColType.COL_LONG, menu4Buf, 4, retBuf});
                // A nonzero ret skips reading, so the boxes keep whatever text they already had.
                if (ret == 0)
                {
                    while (SocketManager.UDBClient.dbFetchGet() == 0)
                    {
                        // BitConverter reads the bytes in machine byte order. On little-endian
                        // hardware, bytes 88 13 00 00 (hex) become 5000.
                        int typeIndex = BitConverter.ToInt32(typeBuf, 0);
                        int menu1 = BitConverter.ToInt32(menu1Buf, 0);
                        int menu2 = BitConverter.ToInt32(menu2Buf, 0);
                        int menu3 = BitConverter.ToInt32(menu3Buf, 0);
                        int menu4 = BitConverter.ToInt32(menu4Buf, 0);
                        // A meal type with no matching case is skipped. Setting a first box here
                        // fires its TextChanged handler. For example, with chkLunch checked and a
                        // record of 5000/6000/7000/8000, txtLunch1 = 5000 first copies 5000 into
                        // boxes 2–4. The next lines then overwrite them with 6000, 7000 and 8000,
                        // so the four boxes can differ while the checkbox is checked.
                        switch (typeIndex)
                        {
                            case (int)EnumMeal.MealType.BreakFast:
                                txtBreakfast1.Text = menu1.ToString();
                                txtBreakfast2.Text = menu2.ToString();
                                txtBreakfast3.Text = menu3.ToString();
                                txtBreakfast4.Text = menu4.ToString();
                                break;
                            case (int)EnumMeal.MealType.Lunch:
                                txtLunch1.Text = menu1.ToString();
                                txtLunch2.Text = menu2.ToString();
                                txtLunch3.Text = menu3.ToString();
                                txtLunch4.Text = menu4.ToString();
                                break;
                            case (int)EnumMeal.MealType.Dinner:
                                txtDinner1.Text = menu1.ToString();
                                txtDinner2.Text = menu2.ToString();
                                txtDinner3.Text = menu3.ToString();
                                txtDinner4.Text = menu4.ToString();
                                break;
                            case (int)EnumMeal.MealType.LateDinner:
                                txtLateSnack1.Text = menu1.ToString();
                                txtLateSnack2.Text = menu2.ToString();
                                txtLateSnack3.Text = menu3.ToString();
                                txtLateSnack4.Text = menu4.ToString();
                                break;
                            case (int)EnumMeal.MealType.Snack:
                                txtSnack1.Text = menu1.ToString();
                                txtSnack2.Text = menu2.ToString();
                                txtSnack3.Text = menu3.ToString();
                                txtSnack4.Text = menu4.ToString();
                                break;
                            default:
                                break;
                        }
                        // The menu buffers are zeroed after each record, so any value the next
                        // fetch leaves unwritten reads as 0 rather than the previous record's
                        // value. typeBuf is not cleared.
                        Array.Clear(menu1Buf, 0, menu1Buf.Length);
                        Array.Clear(menu2Buf, 0, menu2Buf.Length);
                        Array.Clear(menu3Buf, 0, menu3Buf.Length);
                        Array.Clear(menu4Buf, 0, menu4Buf.Length);
                    }
                }
            }
            finally
            {
                // Ends the fetch on every path: after the loop, when ret is nonzero, and when an
                // exception is thrown.
                SocketManager.UDBClient.dbFetchEnd();
            }
            #endregion
        }

        /// <summary>
        /// Checking copies box 1 into boxes 2–4 and locks them. For example, with box 1 at 3500,
        /// all four boxes show 3500. Unchecking only unlocks them, so they keep the copied values
        /// until edited.
        /// </summary>
        private void chkBreakfast_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBreakfast.Checked)
            {
                txtBreakfast2.Text = txtBreakfast1.Text;
                txtBreakfast3.Text = txtBreakfast1.Text;
                txtBreakfast4.Text = txtBreakfast1.Text;

                txtBreakfast2.Enabled = false;
                txtBreakfast3.Enabled = false;
                txtBreakfast4.Enabled = false;
            }
            else
            {
                txtBreakfast2.Enabled = true;
                txtBreakfast3.Enabled = true;
                txtBreakfast4.Enabled = true;
            }
        }

        /// <summary>
        /// Same copy-and-lock rule as breakfast, applied to the lunch row.
        /// </summary>
        private void chkLunch_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLunch.Checked)
            {
                txtLunch2.Text = txtLunch1.Text;
                txtLunch3.Text = txtLunch1.Text;
                txtLunch4.Text = txtLunch1.Text;

                txtLunch2.Enabled = false;
                txtLunch3.Enabled = false;
                txtLunch4.Enabled = false;
            }
            else
            {
                txtLunch2.Enabled = true;
                txtLunch3.Enabled = true;
                txtLunch4.Enabled = true;
            }
        }

        /// <summary>
        /// Same copy-and-lock rule, applied to the dinner row.
        /// </summary>
        private void chkDinner_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDinner.Checked)
            {
                txtDinner2.Text = txtDinner1.Text;
                txtDinner3.Text = txtDinner1.Text;
                txtDinner4.Text = txtDinner1.Text;

                txtDinner2.Enabled = false;
                txtDinner3.Enabled = false;
                txtDinner4.Enabled = false;
            }
            else
            {
                txtDinner2.Enabled = true;
                txtDinner3.Enabled = true;
                txtDinner4.Enabled = true;
            }
        }

        /// <summary>
        /// Same copy-and-lock rule, applied to the late snack row.
        /// </summary>
        private void chkLateSnack_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLateSnack.Checked)
            {
                txtLateSnack2.Text = txtLateSnack1.Text;
                txtLateSnack3.Text = txtLateSnack1.Text;
                txtLateSnack4.Text = txtLateSnack1.Text;

                txtLateSnack2.Enabled = false;
                txtLateSnack3.Enabled = false;
                txtLateSnack4.Enabled = false;
            }
            else
            {
                txtLateSnack2.Enabled = true;
                txtLateSnack3.Enabled = true;
                txtLateSnack4.Enabled = true;
            }
        }

        /// <summary>
        /// Same copy-and-lock rule, applied to the snack row.
        /// </summary>
        private void chkSnack_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSnack.Checked)
            {
                txtSnack2.Text = txtSnack1.Text;
                txtSnack3.Text = txtSnack1.Text;
                txtSnack4.Text = txtSnack1.Text;

                txtSnack2.Enabled = false;
                txtSnack3.Enabled = false;
                txtSnack4.Enabled = false;
            }
            else
            {
                txtSnack2.Enabled = true;
                txtSnack3.Enabled = true;
                txtSnack4.Enabled = true;
            }
        }

        /// <summary>
        /// Only box 1 of each row has a TextChanged handler. While the checkbox is checked, this
        /// keeps boxes 2–4 equal to box 1 after each edit. When it is unchecked, edits to box 1
        /// stay in box 1.
        /// </summary>
        private void txtBreakfast1_TextChanged(object sender, EventArgs e)
        {
            if (chkBreakfast.Checked)
            {
                txtBreakfast2.Text = txtBreakfast1.Text;
                txtBreakfast3.Text = txtBreakfast1.Text;
                txtBreakfast4.Text = txtBreakfast1.Text;
            }
        }

        /// <summary>
        /// Lunch counterpart: mirrors txtLunch1 into the other lunch boxes while chkLunch is
        /// checked.
        /// </summary>
        private void txtLunch1_TextChanged(object sender, EventArgs e)
        {
            if (chkLunch.Checked)
            {
                txtLunch2.Text = txtLunch1.Text;
                txtLunch3.Text = txtLunch1.Text;
                txtLunch4.Text = txtLunch1.Text;
            }
        }

        /// <summary>
        /// Dinner counterpart: mirrors txtDinner1 while chkDinner is checked.
        /// </summary>
        private void txtDinner1_TextChanged(object sender, EventArgs e)
        {
            if (chkDinner.Checked)
            {
                txtDinner2.Text = txtDinner1.Text;
                txtDinner3.Text = txtDinner1.Text;
                txtDinner4.Text = txtDinner1.Text;
            }
        }

        /// <summary>
        /// Late snack counterpart: mirrors txtLateSnack1 while chkLateSnack is checked.
        /// </summary>
        private void txtLateSnack1_TextChanged(object sender, EventArgs e)
        {
            if (chkLateSnack.Checked)
            {
                txtLateSnack2.Text = txtLateSnack1.Text;
                txtLateSnack3.Text = txtLateSnack1.Text;
                txtLateSnack4.Text = txtLateSnack1.Text;
            }
        }

        /// <summary>
        /// Snack counterpart: mirrors txtSnack1 while chkSnack is checked. This also runs when
        /// RefreshData sets txtSnack1.
        /// </summary>
        private void txtSnack1_TextChanged(object sender, EventArgs e)
        {
            if (chkSnack.Checked)
            {
                txtSnack2.Text = txtSnack1.Text;
                txtSnack3.Text = txtSnack1.Text;
                txtSnack4.Text = txtSnack1.Text;
            }
        }
    }
}
