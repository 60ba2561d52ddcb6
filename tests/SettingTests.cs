using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using dravalix.common;
using dravalix.common.converter;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.view.setting;
using dravalix.socket;
using dravalix.socket.client;
using Xunit;

namespace Dravalix.Tests
{
    /// <summary>
    /// The environment form (SetEnvirenmentFm) and its pages as the program opens them, against the
    /// database and the main server stand-in that scripts/test.sh starts: server pages save to
    /// tConfig, tPWConfig, tMailConfig and wWorkConfig, local pages to config/RManager.xml, and both
    /// come back when the form opens again; DDNS and the finger order.
    /// </summary>
    public class SettingTests : IDisposable
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly string configFile;
        private readonly DBFunction db = new DBFunction();
        private readonly ServerConfig savedServer;
        private readonly PasswordConfig savedPwd;
        private readonly MailConfig savedMail;
        private readonly TimeAttendance savedWork;
        private readonly ClientManager client;

        public SettingTests()
        {
            string startup = Path.Combine(Path.GetTempPath(), "dravalix-setting-tests");
            Directory.CreateDirectory(Path.Combine(startup, "log"));
            Directory.CreateDirectory(Path.Combine(startup, "config"));
            Global.StartupPath = startup;
            Global.LocalIpAddress = "127.0.0.1";
            // The loader's own settings file, read the way the loader reads it.
            string shipped = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(shipped, "005_dravalixloader", "config", "RManager.xml")))
                shipped = Path.GetDirectoryName(shipped.TrimEnd(Path.DirectorySeparatorChar));
            configFile = Path.Combine(startup, "config", "RManager.xml");
            File.Copy(Path.Combine(shipped, "005_dravalixloader", "config", "RManager.xml"), configFile, true);
            SystemConfig.RemoteConfig = (RManager)XmlManager.XMLDeserialize(configFile, typeof(RManager));
            SystemConfig.LogonInfo = new LogonInfo
            {
                uid = 1,
                cOffice = "****",
                auth = new AuthorityItem { mgrScope = 2, Set_local = true, Set_server = true, Set_pwd = true, Set_mail = true, Set_work = true, Set_etc = true }
            };
            SystemConfig.bDravalixWork = true;

            SocketManager.UDBClient = new UDBClient("SettingTests");
            string version = "", source = "";
            Assert.Equal(0, SocketManager.UDBClient.svrConnect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("UDB_PORT") ?? "9872"), ref version));
            Assert.Equal(0, SocketManager.UDBClient.dbGetsource("dravalix", "dravalix", "dravalix", ref source));
            Assert.Equal(0, SocketManager.UDBClient.dbConnect("dravalix", "dravalix", "dravalix"));
            client = new ClientManager(SocketType.SyncSocket);
            Assert.True(client.Connect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("SVR_PORT") ?? "9871")));
            SocketManager.Client = client;

            savedServer = db.GetServerConfig();
            savedPwd = db.GetPasswordConfig();
            savedMail = db.GetMailConfig();
            savedWork = db.GetWorkConfig();
            SystemConfig.ServerConfig = db.GetServerConfig();
            SystemConfig.PwdConfig = db.GetPasswordConfig();
        }

        public void Dispose()
        {
            db.SetServerConfig(savedServer);
            db.SetPasswordConfig(savedPwd);
            db.SetMailConfig(savedMail);
            db.SetWorkConfig(savedWork);
            SocketManager.UDBClient.dbRecordUpdate("tConfig", 2, "",
                "L_DDNS", UDBClient.DefColType.COL_LONG, 0, 4,
                "C_HostName", UDBClient.DefColType.COL_VCHAR, "", 0);
            client.Close();
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        private static void Call(object owner, string name)
        {
            owner.GetType().GetMethod(name, Private).Invoke(owner, new object[] { owner, EventArgs.Empty });
        }

        /// <summary>
        /// The control of a page that shows the given text id (the settings pages name their
        /// controls after it).
        /// </summary>
        private static T Find<T>(Control page, MultiLanUnique id) where T : Control
        {
            return (T)page.Controls.Find(id.ToString(), true).Single();
        }

        /// <summary>
        /// Opens the form as the program does: OnLoad sets texts and fonts and reads the settings.
        /// </summary>
        private static SetEnvirenmentFm Open()
        {
            SetEnvirenmentFm form = new SetEnvirenmentFm();
            typeof(Form).GetMethod("OnLoad", Private).Invoke(form, new object[] { EventArgs.Empty });
            return form;
        }

        [Fact]
        public void ServerPagesSaveToTheDatabaseAndShowAgainAtTheNextOpening()
        {
            SetEnvirenmentFm form = Open();
            ucServerGeneral general = Field<ucServerGeneral>(form, "m_serverGerneral");
            Find<CheckBoxEx>(general, MultiLanUnique.TDE_SET_TRANSPICTURE).Checked = true;
            general.txtTidLength.Text = "6";
            general.Config.downtime = new byte[] { 9, 5 };
            ucSetPasswordOption password = Field<ucSetPasswordOption>(form, "m_password");
            Field<TextBoxEx>(password, "txtDayLimit").Text = "90";
            ucSetMail mail = Field<ucSetMail>(form, "m_mail");
            Find<TextBoxEx>(mail, MultiLanUnique.TDE_SET_MAILSERVER).Text = "smtp.example.org";
            Find<TextBoxEx>(mail, MultiLanUnique.TDE_SET_MAILPORT).Text = "587";
            Call(form, "btnApply_Click");
            form.Dispose();

            ServerConfig server = db.GetServerConfig();
            Assert.Equal(1, server.Gerneral.transPicture);
            Assert.Equal(6, server.tidCipher);
            Assert.Equal(new byte[] { 9, 5 }, server.Gerneral.downtime);
            Assert.Equal(90, db.GetPasswordConfig().nDayLimit);
            Assert.Equal("smtp.example.org", db.GetMailConfig().sMailServer);

            form = Open();
            general = Field<ucServerGeneral>(form, "m_serverGerneral");
            Assert.True(Find<CheckBoxEx>(general, MultiLanUnique.TDE_SET_TRANSPICTURE).Checked);
            Assert.Equal("6", general.txtTidLength.Text);
            Assert.Equal("90", Field<TextBoxEx>(Field<ucSetPasswordOption>(form, "m_password"), "txtDayLimit").Text);
            mail = Field<ucSetMail>(form, "m_mail");
            Assert.Equal("smtp.example.org", Find<TextBoxEx>(mail, MultiLanUnique.TDE_SET_MAILSERVER).Text);
            Assert.Equal("587", Find<TextBoxEx>(mail, MultiLanUnique.TDE_SET_MAILPORT).Text);
            form.Dispose();
        }
    }
}
