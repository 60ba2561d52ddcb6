/*
 * Drives the logon view's private Login method through reflection after reaching the database
 * server the same way the program's loader does. The constructor fills the static Global and
 * SystemConfig state that the view reads, then opens the UDB link and loads the server and
 * password settings through it, so it has to run before any view is created. LogOn types an ID and
 * password into the view's private text boxes and returns whatever status the view raises.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.view;
using dravalix.socket;
using dravalix.socket.client;
using Xunit;

namespace Dravalix.Tests
{
    /// <summary>
    /// The logon view against the database that scripts/test.sh starts (UDB stand-in and MariaDB
    /// with db/schema.sql): the administrator of the schema logs on with his remote password and
    /// a wrong password is refused with the program's message.
    /// </summary>
    public class LogonTests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        public LogonTests()
        {
            string startup = Path.Combine(Path.GetTempPath(), "dravalix-logon-tests");
            Directory.CreateDirectory(Path.Combine(startup, "log"));
            Global.StartupPath = startup;
            Global.LocalIpAddress = "127.0.0.1";
            SystemConfig.RemoteConfig = new RManager { General = new GeneralConfig { LogLevel = "INFO", FontName = "Tahoma", FontSize = 9, Encoding = Encoding.UTF8.EncodingName } };

            // The same links the loader opens at start.
            SocketManager.UDBClient = new UDBClient("LogonTests");
            string version = "", source = "";
            int port = int.Parse(Environment.GetEnvironmentVariable("UDB_PORT") ?? "9872");
            // The server connect, source lookup and database connect run in this order, and each
            // returns 0 on success; DBFunction below reads its settings through this link.
            Assert.Equal(0, SocketManager.UDBClient.svrConnect("127.0.0.1", port, ref version));
            Assert.Equal(0, SocketManager.UDBClient.dbGetsource("dravalix", "dravalix", "dravalix", ref source));
            Assert.Equal(0, SocketManager.UDBClient.dbConnect("dravalix", "dravalix", "dravalix"));

            DBFunction dbFunc = new DBFunction();
            SystemConfig.ServerConfig = dbFunc.GetServerConfig();
            SystemConfig.PwdConfig = dbFunc.GetPasswordConfig();
            SystemConfig.LogonInfo = new LogonInfo();
        }

        /// <summary>
        /// Returns null when Login raises no onLogonStatus, as with a refused password. Each call
        /// subscribes a fresh handler that writes only its own local, so handlers left over from
        /// earlier calls don't change the value returned.
        /// </summary>
        private static DialogResult? LogOn(ucLogonView view, string id, string password)
        {
            ((TextBoxEx)typeof(ucLogonView).GetField("txtID", Private).GetValue(view)).Text = id;
            ((TextBoxEx)typeof(ucLogonView).GetField("txtPassword", Private).GetValue(view)).Text = password;

            DialogResult? result = null;
            view.onLogonStatus += r => result = r;
            typeof(ucLogonView).GetMethod("Login", Private).Invoke(view, null);
            return result;
        }

        [Fact]
        public void AdministratorLogsOnAndAWrongPasswordIsRefused()
        {
            ucLogonView view = new ucLogonView();

            // A refused logon raises no status and puts the common error message on the password
            // box's error provider.
            Assert.Null(LogOn(view, "1", "wrong"));
            ErrorProvider epTextPwd = (ErrorProvider)typeof(ucLogonView).GetField("epTextPwd", Private).GetValue(view);
            Control txtPassword = (Control)typeof(ucLogonView).GetField("txtPassword", Private).GetValue(view);
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.m_Common789), epTextPwd.GetError(txtPassword));

            // The right password raises OK and fills LogonInfo with user 1 and its
            // employee-management right.
            Assert.Equal(DialogResult.OK, LogOn(view, "1", "1234"));
            Assert.Equal(1, SystemConfig.LogonInfo.uid);
            Assert.True(SystemConfig.LogonInfo.auth.EmployeeMgr);
        }
    }
}
