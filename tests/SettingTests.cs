/*
 * Drives the environment settings form and its pages the way the program opens them, against the
 * database and main server reached through ports from UDB_PORT and SVR_PORT, and checks what Apply
 * stores and what a later opening shows. Each test object fills the static SystemConfig, Global
 * and SocketManager state in its constructor: it copies the shipped RManager.xml, connects the
 * database client and then the main server, and only after that reads the four server
 * configurations it will need. Tests open a form by invoking its protected OnLoad, set page
 * controls or page Config objects directly, invoke the private btnApply_Click, and then read the
 * result back through DBFunction or the XML file. Dispose writes the saved configurations back and
 * resets the three DDNS columns of tConfig.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using dravalix.common;
using dravalix.common.converter;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.view.setting;
using dravalix.socket;
using dravalix.socket.client;
using UNIONCOMM.SDK.UCBioBSP;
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
        /// <summary>
        /// Non-public instance members only, so Field, Call, Open and the OnLoad calls can reach
        /// the form's private fields and handlers.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// The temporary copy of RManager.xml; the local-pages test reads its saved edits back from
        /// this path.
        /// </summary>
        private readonly string configFile;
        private readonly DBFunction db = new DBFunction();
        /// <summary>
        /// Snapshots read before any test edits anything, written back by Dispose so one test's
        /// saved values do not carry into the next.
        /// </summary>
        private readonly ServerConfig savedServer;
        private readonly PasswordConfig savedPwd;
        private readonly MailConfig savedMail;
        private readonly TimeAttendance savedWork;
        /// <summary>
        /// Kept so Dispose closes this connection even if SocketManager.Client has been replaced
        /// meanwhile.
        /// </summary>
        private readonly ClientManager client;

        public SettingTests()
        {
            // A fixed temporary folder reused across runs; CreateDirectory does nothing when a
            // folder is already there.
            string startup = Path.Combine(Path.GetTempPath(), "dravalix-setting-tests");
            Directory.CreateDirectory(Path.Combine(startup, "log"));
            Directory.CreateDirectory(Path.Combine(startup, "config"));
            Global.StartupPath = startup;
            Global.LocalIpAddress = "127.0.0.1";
            // The loader's own settings file, read the way the loader reads it.
            string shipped = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries until a folder holds the loader's config file, e.g.
            // "/x/bin/Debug/" is trimmed to "/x/bin/Debug" so that GetDirectoryName gives "/x/bin"
            // rather than the same folder again; if no folder matches, GetDirectoryName reaches
            // null and Path.Combine throws.
            while (!File.Exists(Path.Combine(shipped, "dravalix.loader", "config", "RManager.xml")))
                shipped = Path.GetDirectoryName(shipped.TrimEnd(Path.DirectorySeparatorChar));
            configFile = Path.Combine(startup, "config", "RManager.xml");
            // Overwrites any earlier copy, so each test starts from the shipped values and not
            // from a previous test's Apply.
            File.Copy(Path.Combine(shipped, "dravalix.loader", "config", "RManager.xml"), configFile, true);
            SystemConfig.RemoteConfig = (RManager)XmlManager.XMLDeserialize(configFile, typeof(RManager));
            // An operator who holds every settings right named here, with mgrScope 2.
            SystemConfig.LogonInfo = new LogonInfo
            {
                uid = 1,
                cOffice = "****",
                auth = new AuthorityItem { mgrScope = 2, Set_local = true, Set_server = true, Set_pwd = true, Set_mail = true, Set_work = true, Set_etc = true }
            };
            SystemConfig.bDravalixWork = true;
            Global.ucBioAPI = new UCBioAPI();

            SocketManager.UDBClient = new UDBClient("SettingTests");
            string version = "", source = "";
            // Each database step must return 0 before the next: server connection, data source,
            // then database login; int.Parse throws if a port variable is set but not numeric.
            Assert.Equal(0, SocketManager.UDBClient.svrConnect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("UDB_PORT") ?? "9872"), ref version));
            Assert.Equal(0, SocketManager.UDBClient.dbGetsource("dravalix", "dravalix", "dravalix", ref source));
            Assert.Equal(0, SocketManager.UDBClient.dbConnect("dravalix", "dravalix", "dravalix"));
            client = new ClientManager(SocketType.SyncSocket);
            Assert.True(client.Connect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("SVR_PORT") ?? "9871")));
            SocketManager.Client = client;

            // Separate reads for the snapshots and for SystemConfig, so the form never works on
            // the instances Dispose restores.
            savedServer = db.GetServerConfig();
            savedPwd = db.GetPasswordConfig();
            savedMail = db.GetMailConfig();
            savedWork = db.GetWorkConfig();
            // What the loader reads at start.
            SystemConfig.ServerConfig = db.GetServerConfig();
            // NecessityField comes from its own query and is attached to ServerConfig, as the
            // loader does.
            SystemConfig.ServerConfig.NecessityField = db.GetNecessityField();
            SystemConfig.PwdConfig = db.GetPasswordConfig();
        }

        public void Dispose()
        {
            // Restores all four configurations even when the test failed before Apply.
            db.SetServerConfig(savedServer);
            db.SetPasswordConfig(savedPwd);
            db.SetMailConfig(savedMail);
            db.SetWorkConfig(savedWork);
            // Resets the three DDNS columns to fixed values rather than to snapshots, since none
            // of the four snapshots includes them; each column is given as name, type, value and
            // size, 4 for a long.
            SocketManager.UDBClient.dbRecordUpdate("tConfig", 3, "",
                "L_DDNS", UDBClient.DefColType.COL_LONG, 0, 4,
                "C_HostName", UDBClient.DefColType.COL_VCHAR, "", 0,
                "L_UpdateTerm", UDBClient.DefColType.COL_LONG, 0, 4);
            client.Close();
        }

        /// <summary>
        /// Looks only on the runtime type, so a private field declared in a base type is not found;
        /// a wrong name gives a NullReferenceException because GetField returns null.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        private static void Call(object owner, string name)
        {
            // Event handlers take (sender, EventArgs), so the owner stands in as the sender.
            owner.GetType().GetMethod(name, Private).Invoke(owner, new object[] { owner, EventArgs.Empty });
        }

        /// <summary>
        /// The control of a page that shows the given text id (the settings pages name their
        /// controls after it).
        /// </summary>
        private static T Find<T>(Control page, MultiLanUnique id, int index = 0) where T : Control
        {
            // Searches all nested controls by name; index picks among several controls with the
            // same name and throws if there are fewer matches.
            return (T)page.Controls.Find(id.ToString(), true)[index];
        }

        /// <summary>
        /// Opens the form as the program does: OnLoad sets texts and fonts and reads the settings.
        /// </summary>
        private static SetEnvirenmentFm Open()
        {
            SetEnvirenmentFm form = new SetEnvirenmentFm();
            // Raises Load without showing the form, so the pages are filled as at a real opening
            // but no window appears.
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
            // Downtime has no control set here; the page's Config object is edited directly.
            general.Config.downtime = new byte[] { 9, 5 };
            ucSetPasswordOption password = Field<ucSetPasswordOption>(form, "m_password");
            Field<TextBoxEx>(password, "txtDayLimit").Text = "90";
            ucSetMail mail = Field<ucSetMail>(form, "m_mail");
            Find<TextBoxEx>(mail, MultiLanUnique.TDE_SET_MAILSERVER).Text = "smtp.example.org";
            Find<TextBoxEx>(mail, MultiLanUnique.TDE_SET_MAILPORT).Text = "587";
            Field<TextBox>(Field<ucSetTNAOption>(form, "m_tnaOption"), "txtMoneyDigit").Text = "2";
            // Saves every page at once; the form is then disposed so the second Open reads only
            // what was stored.
            Call(form, "btnApply_Click");
            form.Dispose();

            ServerConfig server = db.GetServerConfig();
            // A checked box is stored as 1.
            Assert.Equal(1, server.Gerneral.transPicture);
            Assert.Equal(6, server.tidCipher);
            Assert.Equal(new byte[] { 9, 5 }, server.Gerneral.downtime);
            Assert.Equal(90, db.GetPasswordConfig().nDayLimit);
            Assert.Equal("smtp.example.org", db.GetMailConfig().sMailServer);
            Assert.Equal(2, db.GetWorkConfig().moneyDigit);

            // A fresh form must show the stored values, which proves the pages read them back at
            // load.
            form = Open();
            general = Field<ucServerGeneral>(form, "m_serverGerneral");
            Assert.True(Find<CheckBoxEx>(general, MultiLanUnique.TDE_SET_TRANSPICTURE).Checked);
            Assert.Equal("6", general.txtTidLength.Text);
            Assert.Equal("90", Field<TextBoxEx>(Field<ucSetPasswordOption>(form, "m_password"), "txtDayLimit").Text);
            mail = Field<ucSetMail>(form, "m_mail");
            Assert.Equal("smtp.example.org", Find<TextBoxEx>(mail, MultiLanUnique.TDE_SET_MAILSERVER).Text);
            Assert.Equal("587", Find<TextBoxEx>(mail, MultiLanUnique.TDE_SET_MAILPORT).Text);
            Assert.Equal("2", Field<TextBox>(Field<ucSetTNAOption>(form, "m_tnaOption"), "txtMoneyDigit").Text);
            form.Dispose();
        }

        [Fact]
        public void LocalPagesSaveToRManagerXmlAndAreReadAtTheNextStart()
        {
            SetEnvirenmentFm form = Open();
            Field<TextBoxEx>(Field<ucSetLocalGeneral>(form, "m_localGeneral"), "txtSearchLstMaxCnt").Text = "2000";
            Field<TextBoxEx>(Field<ucSetPicturePopup>(form, "m_picturePopup"), "txtMaxCount").Text = "7";
            Find<CheckBoxEx>(Field<ucSetAlarmPopup>(form, "m_alarmOption"), MultiLanUnique.TDS_DISCONNECT).Checked = true;
            // The main server's port: the second port box of the connection page.
            Find<TextBoxEx>(Field<ucSetConnection>(form, "m_connection"), MultiLanUnique.TDS_TCPPORT, 1).Text = "9999";
            Call(form, "btnApply_Click");
            form.Dispose();

            // The next start reads the file as the loader does.
            SystemConfig.RemoteConfig = (RManager)XmlManager.XMLDeserialize(configFile, typeof(RManager));
            RManager back = SystemConfig.RemoteConfig;
            Assert.Equal(2000, back.General.SearchLstMaxCnt);
            Assert.Equal(7, back.PicturePopup.MaxPopup);
            Assert.True(back.AlarmPopup.Disconnect);
            Assert.Equal(9999, back.Connection.DRAVALIX_ServerPort);
            // What no page edits stays as it was.
            Assert.Equal(50, back.General.CaptureQulity);
            Assert.Equal("INFO", back.General.LogLevel);
            Assert.Equal("dravalix", back.Connection.UdbAccount.OdbcName);

            form = Open();
            Assert.Equal("7", Field<TextBoxEx>(Field<ucSetPicturePopup>(form, "m_picturePopup"), "txtMaxCount").Text);
            Assert.True(Find<CheckBoxEx>(Field<ucSetAlarmPopup>(form, "m_alarmOption"), MultiLanUnique.TDS_DISCONNECT).Checked);
            Assert.Equal("9999", Find<TextBoxEx>(Field<ucSetConnection>(form, "m_connection"), MultiLanUnique.TDS_TCPPORT, 1).Text);
            form.Dispose();
        }

        [Fact]
        public void ApplyFollowsThePagesEditsAndTheServerGeneralRulesHoldInTConfig()
        {
            SetEnvirenmentFm form = Open();
            // A page is marked changed while its values differ from the saved ones, and Apply is on.
            CheckBoxEx disconnect = Find<CheckBoxEx>(Field<ucSetAlarmPopup>(form, "m_alarmOption"), MultiLanUnique.TDS_DISCONNECT);
            // The changed flag follows the value: checking sets it and unchecking back to the
            // saved state clears it again.
            disconnect.Checked = true;
            Assert.True(Field<SetEnvirenmentFm.UpdateSatus>(form, "m_updateStatus").alarmPopup);
            Assert.True(Field<Control>(form, "btnApply").Enabled);
            disconnect.Checked = false;
            Assert.False(Field<SetEnvirenmentFm.UpdateSatus>(form, "m_updateStatus").alarmPopup);

            // A reversed visitor ID range is saved in order; log days past 5000 read back as 5000.
            ucServerGeneral general = Field<ucServerGeneral>(form, "m_serverGerneral");
            // A reversed range of 900 to 100 must be stored as 100 to 900.
            general.Config.minVid = 900;
            general.Config.maxVid = 100;
            // 9000 is above the limit, so it must read back as 5000.
            Find<TextBoxEx>(general, MultiLanUnique.TDE_SET_AUTHLOGSTORDAYS).Text = "9000";
            Assert.True(Field<SetEnvirenmentFm.UpdateSatus>(form, "m_updateStatus").serverGeneral);
            Call(form, "btnApply_Click");
            form.Dispose();

            ServerConfig server = db.GetServerConfig();
            Assert.Equal(100, server.Gerneral.minVid);
            Assert.Equal(900, server.Gerneral.maxVid);
            Assert.Equal(5000, server.Gerneral.accesslogdays);
        }

        [Fact]
        public void FingerOrderAndTheBlacklistRuleReachTConfig()
        {
            // The finger order dialog: the second finger moved to the top, the last one cannot go
            // further down.
            SetFingerOrderFm orderFm = new SetFingerOrderFm("0516273849");
            ListView lsvFinger = Field<ListView>(orderFm, "lsvFinger");
            orderFm.Show();
            lsvFinger.Items[1].Selected = true;
            Call(orderFm, "btnTop_Click");
            lsvFinger.Items[0].Selected = false;
            lsvFinger.Items[9].Selected = true;
            Call(orderFm, "btnNext_Click");
            Call(orderFm, "btnApply_Click");
            Assert.Equal("5016273849", orderFm.FingerOrder);

            // Similar fingerprints allowed, then the blacklist turned on: Apply turns the first off.
            SetEnvirenmentFm form = Open();
            ucSetFPOption fingerprint = Field<ucSetFPOption>(form, "m_fingerprint");
            fingerprint.Config.fingerOrder = orderFm.FingerOrder;
            Field<CheckBoxEx>(fingerprint, "chkRegSameFP").Checked = true;
            Find<CheckBoxEx>(Field<ucServerGeneral>(form, "m_serverGerneral"), MultiLanUnique.TDE_SET_BLACKLISTMNG).Checked = true;
            Call(form, "btnApply_Click");
            form.Dispose();

            ServerConfig server = db.GetServerConfig();
            Assert.Equal("5016273849", server.FingerPrint.fingerOrder);
            Assert.Equal(1, server.Gerneral.blacklist);
            Assert.Equal(0, server.FingerPrint.regSameFp);
        }

        [Fact]
        public void TheOwnerIsUsableAgainWhenTheFormCloses()
        {
            // As the main window opens it: modal over its owner, with the wait dialog of its
            // constructor.
            using (Form owner = new Form())
            using (var timer = new System.Windows.Forms.Timer { Interval = 500 })
            {
                owner.Show();
                SetEnvirenmentFm form = new SetEnvirenmentFm();
                // ShowDialog blocks in its own message loop; the timer ticks inside that loop
                // after 500 ms and cancels the form, which lets ShowDialog return.
                timer.Tick += (s, e) => { timer.Stop(); Call(form, "btnCancel_Click"); };
                timer.Start();
                form.ShowDialog(owner);
                // The owner must be enabled again once the modal form closes.
                Assert.True(owner.Enabled);
            }
        }

        [Fact]
        public void DdnsSettingsLoadFromTConfigAndShowTheMainServersAnswer()
        {
            string host = "node123.ddns-provider.example";
            // Writes DDNS on, the host with its length as size, and an update term of 30, which
            // the combo box must show as "30 min".
            Assert.Equal(0, SocketManager.UDBClient.dbRecordUpdate("tConfig", 3, "",
                "L_DDNS", UDBClient.DefColType.COL_LONG, 1, 4,
                "C_HostName", UDBClient.DefColType.COL_VCHAR, host, host.Length,
                "L_UpdateTerm", UDBClient.DefColType.COL_LONG, 30, 4));
            using (SetDDNSFm form = new SetDDNSFm())
            {
                typeof(Form).GetMethod("OnLoad", Private).Invoke(form, new object[] { EventArgs.Empty });
                // The form shows only part of the stored host name, and the test expects exactly
                // that part.
                Assert.Equal("123", Field<TextBox>(form, "txtHostName").Text);
                Assert.Equal("30 min", Field<ComboBox>(form, "cbbUpdateTerm").Text);

                // No DDNS service stands behind the stand-in: it answers 1010, not connected, well
                // before the form's own 10 s timeout gives the same code.
                Call(form, "btnApply_Click");
                Label status = Field<Label>(form, "lblStatus");
                // The expected status text is the "not connected" message filled in with code
                // 1010.
                string notConnected = string.Format(MultiLanguage.GetText(MultiLanUnique.LU_KIOSK_NOT_CONNECT), "1010");
                // Polls for up to 5 s, pumping messages so the answer can update the label; the
                // assertion runs whether or not the text ever arrives.
                DateTime until = DateTime.Now.AddSeconds(5);
                while (status.Text != notConnected && DateTime.Now < until)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.Equal(notConnected, status.Text);
            }
        }
    }
}
