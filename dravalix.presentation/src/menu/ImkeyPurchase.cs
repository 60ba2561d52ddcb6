/*
 * Opens an embedded browser that signs in to a web portal when the form loads. It posts the ID and
 * password given to the constructor as a URL-encoded login form.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace dravalix.presentation.view.menu
{
    public partial class ImkeyPurchase : Form
    {
        private string m_adminID;
        private string m_adminPW;

        public ImkeyPurchase(string id, string pw)
        {
            InitializeComponent();
            m_adminID = id;
            m_adminPW = pw;
        }

        private void ImkeyPurchase_Load(object sender, EventArgs e)
        {
            string url = "https://test.portal.example/web/enduser/login.do";
            // A null ID or password is sent as an empty field. EscapeDataString percent-encodes
            // separators, so a value like "a&b=c" goes out as "a%26b%3Dc" and cannot split or add
            // form fields.
            var postData = String.Format("j_username={0}&j_password={1}",
                Uri.EscapeDataString(m_adminID ?? String.Empty),
                Uri.EscapeDataString(m_adminPW ?? String.Empty));
            var data = Encoding.Default.GetBytes(postData);

            webBrowser1.Navigate(url, null, data, "Content-Type: application/x-www-form-urlencoded");
        }
    }
}
