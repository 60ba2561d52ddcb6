using System.Windows.Forms;

using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.popup;
using dravalix.presentation.view;
using dravalix.presentation.view.access;
using dravalix.presentation.view.map;
using dravalix.socket;

namespace dravalix.presentation
{
    public partial class MainFm : Form
    {
        /// <summary>
        /// Rebuilds the title from the current logon after a restore, since the operator and
        /// connection values may differ from those shown before.
        /// </summary>
        private void onDBRestored(MainFm fm)
        {
            // The user ID is left-padded with zeros to the server's configured width, e.g. 42 with
            // a width of 5 shows as 00042.
            this.lblTitle.Text = string.Format("{0} [{1} {2} : {3}] (CONNECT:{4})", new object[] { MultiLanguage.GetText(MultiLanUnique.LTT_UNISCOPE_NET), MultiLanguage.GetText(MultiLanUnique.LTT_UID), SystemConfig.LogonInfo.uid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), SystemConfig.LogonInfo.sName, SystemConfig.CID });
            // The window caption mirrors the label so the taskbar shows the same text.
            this.Text = this.lblTitle.Text;
        }

        private void onDBRestoreEnded(MainFm fm)
        {
            // Reloads the access view once the restore has finished.
            this.m_access.InitData();
        }

        private void onUpdateLayout(MainFm fm)
        {
            this.m_location.InitData();
        }

        private void onDBInfoChanged(MainFm fm)
        {
            this.NotifierFm.Show("", "Changed database infomation", 10, 10, 10, 10, global::dravalix.presentation.Properties.Resources.add);
        }

        private delegate void MessageBoxDelegate(string msg);

        private enum ResizeLocation
        {
            top,
            left,
            right,
            bottom,
            bottomleft,
            bottomright,
            none
        }

        public delegate void SetListDelegate();
    }
}
