/*
 * A resizable tool window listing terminals that answer a network search, keyed by terminal ID so
 * a repeated answer updates its row in place. Adding a row shows the window if it is hidden, and
 * closing by the user only hides it, so the one instance collects the answers of later searches.
 */
using System;
using System.Windows.Forms;

namespace dravalix.presentation.popup
{
    /// <summary>
    /// Lists the terminals that answer a network search, one row per terminal ID.
    /// </summary>
    public class TerminalSearchPopupFm : Form
    {
        private ListView lsvTerminal;

        public TerminalSearchPopupFm()
        {
            lsvTerminal = new ListView();
            lsvTerminal.Dock = DockStyle.Fill;
            lsvTerminal.FullRowSelect = true;
            lsvTerminal.View = View.Details;
            // Seven columns of 90 px; each row fills the first with the ID and the other six with
            // sub-items.
            foreach (string column in new string[] { "TID", "Type", "Version", "Serial", "IP", "MAC", "Firmware" })
                lsvTerminal.Columns.Add(column, 90);
            Controls.Add(lsvTerminal);
            ClientSize = new System.Drawing.Size(640, 240);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Text = "Terminal search";
        }

        public void TerminalSearch_Add(int tid, byte type, byte major, byte minor, string serial, string ip, string mac, string message, uint extraLen)
        {
            string key = tid.ToString();
            // Items are looked up by their Name, which Items.Add(key, text, imageIndex) sets to
            // the terminal ID as text.
            ListViewItem item = lsvTerminal.Items.ContainsKey(key) ? lsvTerminal.Items[key] : lsvTerminal.Items.Add(key, key, 0);
            // Clearing also drops the first sub-item, which holds the item text, so Text is set
            // again before the other columns are added.
            item.SubItems.Clear();
            item.Text = key;
            // Version shows as "major.minor", for example 2 and 13 as "2.13".
            item.SubItems.AddRange(new string[] { type.ToString(), string.Format("{0}.{1}", major, minor), serial, ip, mac, message });
            if (!Visible)
                Show();
        }

        /// <summary>
        /// Only a close by the user is turned into Hide; any other reason, such as the application
        /// exiting, goes on to the base handler.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The popup is kept for the next search: closing only hides it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
                return;
            }
            base.OnFormClosing(e);
        }
    }
}
