/*
 * A small colored card showing an event's time, zone and terminal, with its background color
 * picked once in the constructor from the event result code. SetInfo fills all three labels and
 * adds "(Z)" and "(T)" prefixes, while the single properties set text exactly as given. A
 * double-click on the card or on any of its three labels raises onDoubleClick with whatever TID
 * holds at that moment, 0 if never set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;

namespace dravalix.presentation.control
{
    public partial class TrackControl : UserControl
    {
        public event DoubleClickDelegate onDoubleClick;
        public delegate void DoubleClickDelegate(int tid);

        public int TID { get; set; }
        public TrackControl(int nResult)
        {
            InitializeComponent();
            // Any code other than the three listed falls through to default and gets the same
            // green as IN.
            switch (nResult)
            {
                case (int)Define.IA_EVENT.IN:
                    this.BackColor = Color.ForestGreen;
                    break;
                case (int)Define.IA_EVENT.GO_AWAY:
                    this.BackColor = Color.DarkOrange;
                    break;
                case (int)Define.IA_EVENT.NOT_ALLOWED_USER:
                    this.BackColor = Color.IndianRed;
                    break;
                default:
                    this.BackColor = Color.ForestGreen;
                    break;
            }
        }

        public string EventTime
        {
            get { return lblEventTime.Text; }
            set { lblEventTime.Text = value; }
        }

        public string Zone
        {
            get { return lblZone.Text; }
            set { lblZone.Text = value; }
        }

        public string Terminal
        {
            get { return lblTerminal.Text; }
            set { lblTerminal.Text = value; }
        }

        public void SetInfo(string evTime,string zoneinfo, string tinfo)
        {
            lblEventTime.Text = evTime;
            lblZone.Text = String.Format("(Z) {0}", zoneinfo);
            lblTerminal.Text = String.Format("(T) {0}", tinfo);
        }

        private void TrackControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // With no handler attached the double-click is simply ignored.
            if (onDoubleClick != null)
            {
                onDoubleClick(TID);
            }
        }
    }
}
