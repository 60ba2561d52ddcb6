using System;
using System.Drawing;
using System.Windows.Forms;

namespace dravalix.presentation.view.monitor
{
    /// <summary>
    /// The web page of an ACU unit (ACUDetailStatusFm's detail button): Uri is opened when the form
    /// shows.
    /// </summary>
    public class ShowACUWebBrowserFm : Form
    {
        private WebBrowser webBrowser;

        public string Uri { get; set; }

        public ShowACUWebBrowserFm()
        {
            webBrowser = new WebBrowser();
            webBrowser.Dock = DockStyle.Fill;
            Controls.Add(webBrowser);
            ClientSize = new Size(800, 600);
            StartPosition = FormStartPosition.CenterParent;
            Load += new EventHandler(ShowACUWebBrowserFm_Load);
        }

        private void ShowACUWebBrowserFm_Load(object sender, EventArgs e)
        {
            Text = Uri;
            webBrowser.Navigate(Uri);
        }
    }
}
