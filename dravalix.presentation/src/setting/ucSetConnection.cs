using System;
using System.Drawing;
using System.Windows.Forms;
using dravalix.datamodel;

namespace dravalix.presentation.view.setting
{
    /// <summary>
    /// Local page: the addresses and ports of the database (UDB) server and of the main server,
    /// kept in RManager.xml. Apply closes a link whose address changed.
    /// </summary>
    public class ucSetConnection : UserControl, IBasicStyle
    {
        /// <summary>
        /// isNewValue is true while the edited values differ from
        /// SystemConfig.RemoteConfig.Connection.
        /// </summary>
        public delegate void UpdateDelegate(bool isNewValue);
        public event UpdateDelegate onUpdate;

        private readonly SettingBinder<ConnectionConfig> m_binder = new SettingBinder<ConnectionConfig>();
        private ConnectionConfig m_config;

        public ConnectionConfig Config
        {
            get { return m_config; }
            set
            {
                m_config = value;
                InitData();
            }
        }

        public ucSetConnection()
        {
            AutoScroll = true;
            BackColor = Color.White;
            Size = new Size(716, 552);
            Control grbUDB = m_binder.Group(this, MultiLanUnique.TDS_DATABASE_SERVER, 13, 10, 679, 95);
            m_binder.Text(grbUDB, MultiLanUnique.TDS_IPADDRESS, 28, 30, 223, 150, 15, c => c.UDBServerIP, (c, v) => c.UDBServerIP = v);
            m_binder.Number(grbUDB, MultiLanUnique.TDS_TCPPORT, 28, 57, 223, 5, c => c.UDBServerPort, (c, v) => c.UDBServerPort = v);
            Control grbServer = m_binder.Group(this, MultiLanUnique.TDS_AUTH_SERVER, 13, 115, 679, 95);
            m_binder.Text(grbServer, MultiLanUnique.TDS_IPADDRESS, 28, 30, 223, 150, 15, c => c.DRAVALIX_ServerIP, (c, v) => c.DRAVALIX_ServerIP = v);
            m_binder.Number(grbServer, MultiLanUnique.TDS_TCPPORT, 28, 57, 223, 5, c => c.DRAVALIX_ServerPort, (c, v) => c.DRAVALIX_ServerPort = v);
            m_binder.Changed += UpdateConfigValue;
        }

        public void InitControlText()
        {
            m_binder.InitControlText();
        }

        public void InitFont(Font font)
        {
            this.Font = font;
        }

        /// <summary>
        /// Shows the page's config again, as the tree does each time the page is chosen.
        /// </summary>
        public void InitData()
        {
            if (m_config != null)
                m_binder.Show(m_config);
        }

        public void Destroy()
        {
        }

        private void UpdateConfigValue()
        {
            if (onUpdate != null)
                onUpdate(m_binder.DiffersFrom(SystemConfig.RemoteConfig.Connection));
        }
    }
}
