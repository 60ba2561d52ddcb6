/*
 * Draws a one-row header of weekday buttons for the calendar grid. setRowColumns creates the
 * buttons in lblList from left to right. setText, which must run after the buttons have been sized
 * by layout, labels them Sunday to Saturday, with leading spaces worked out from the first
 * button's width.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Drawing;
using dravalix.datamodel;
using dravalix.common;

namespace dravalix.presentation
{
    public class CalanderYoilPanel : TableLayoutPanel
    {
        private System.Resources.ResourceManager m_ResourceManager = new System.Resources.ResourceManager("union.ipc.manager.Properties.Resources", Assembly.GetExecutingAssembly());
        public List<CalanderYoilButton> lblList = new List<CalanderYoilButton>();
        public void setRowColumns(int columns)
        {
            this.ColumnCount = columns;
            this.RowCount = 1;

            int i;
            for (i = 0; i < RowCount; i++)
            {
                this.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            }


            for (i = 0; i < ColumnCount; i++)
            {
                // Every column gets 100 percent; equal percent values share the width equally.
                this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            }


            int num = 0;
            for (i = 0; i < RowCount; i++)
            {
                for (int j = 0; j < ColumnCount; j++)
                {

                    CalanderYoilButton ctr = new CalanderYoilButton();
                    ctr.Margin = new Padding(0);
                    ctr.Dock = DockStyle.Fill;
                    lblList.Add(ctr);
                    Controls.Add(lblList[num++], j, 0);
                }
            }

        }
        public void setText()
        {
            string strBlank = null;
            // The blank count is width / 8 - 5, so a 120-pixel button gives 10 spaces; below 48
            // pixels the count is zero or less, the loop does not run and strBlank stays null,
            // which string concatenation treats as empty.
            int iStrTitleLen = (lblList[0].Size.Width / 2 / 2 / 2) - 5;
            for (int i = 0; i < iStrTitleLen; i++)
            {
                strBlank += " ";
            }

            // Needs at least seven buttons, with index 0 as Sunday, matching the Sunday-first
            // column order of the calendar grid.
            lblList[0].ButtonText = @strBlank + MultiLanguage.GetText(MultiLanUnique.TDC_ST_SUN);
            lblList[1].ButtonText = @strBlank + MultiLanguage.GetText(MultiLanUnique.TDC_ST_MON);
            lblList[2].ButtonText = @strBlank + MultiLanguage.GetText(MultiLanUnique.TDC_ST_TUE);
            lblList[3].ButtonText = @strBlank + MultiLanguage.GetText(MultiLanUnique.TDC_ST_WED);
            lblList[4].ButtonText = @strBlank + MultiLanguage.GetText(MultiLanUnique.TDC_ST_THU);
            lblList[5].ButtonText = @strBlank + MultiLanguage.GetText(MultiLanUnique.TDC_ST_FRI);
            lblList[6].ButtonText = @strBlank + MultiLanguage.GetText(MultiLanUnique.TDC_ST_SAT);
        }
        /// <summary>
        /// Disables every header button and leaves their texts unchanged.
        /// </summary>
        public void clearDay()
        {
            foreach (CalanderYoilButton ctr in lblList)
            {
                ctr.Enabled = false;
            }
        }
    }
}
