using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;

namespace dravalix.presentation.view.terminal
{
    /// <summary>
    /// Lock tab of a terminal's options: the lock/open schedule of its door, kept as the MCP
    /// schedule of reader 1 (the same 300 bytes as Schedule_Config_Ex.bSchedule), and the seconds
    /// the door stays open (Terminal_Config_Ex2.DoorOpen).
    /// </summary>
    public class ucTerminalOption_Lock : ucTerminalMCPOption_Lock
    {
        private Label lblDoorSec;
        public TextBoxEx txtDoorSec;

        public ucTerminalOption_Lock()
        {
            cbbReader.Enabled = false;

            lblDoorSec = new Label();
            lblDoorSec.AutoSize = true;
            lblDoorSec.Location = new Point(5, 333);
            txtDoorSec = new TextBoxEx();
            txtDoorSec.AllowedChar = TextBoxEx.AllowedCharType.OnlyDigit;
            txtDoorSec.Location = new Point(145, 330);
            txtDoorSec.Size = new Size(117, 21);
            txtDoorSec.MaxLength = 5;
            txtDoorSec.TextAlign = HorizontalAlignment.Center;
            txtDoorSec.Text = "0";
            Controls.Add(lblDoorSec);
            Controls.Add(txtDoorSec);
        }

        public byte[] m_scheduletmp
        {
            get { return m_schedule[0].scheduletmp; }
            set { m_schedule[0].scheduletmp = value; }
        }

        public new void InitControlText()
        {
            base.InitControlText();
            lblDoorSec.Text = MultiLanguage.GetText(MultiLanUnique.TDS_DOOROPEN_DURATION);
        }
    }
}
