namespace dravalix.loader {
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;

    using dravalix.common;
    using dravalix.common.converter;
    using dravalix.common.crypto;
    using dravalix.datamodel;
    using dravalix.presentation.splash;
    using dravalix.socket;
    using dravalix.socket.client;

    /// <summary>
    /// Reads config\RManager.xml, opens the UDB and main server links and reads the server's
    /// settings. The code lists are read by the main form after logon, not here.
    /// </summary>
    internal class DravalixLoader : IDravalixLoader {
        private LogManager log;

        public void Load() {
            Global.StartupPath = Application.StartupPath;
            Global.Version = Application.ProductVersion;
            Global.LocalIpAddress = GetLocalIpAddress();
            // Every LogManager writes into the log folder beside the program.
            Directory.CreateDirectory(Path.Combine(Global.StartupPath, "log"));
            log = new LogManager(LogType.Manager);

            Splasher.Status = "Load configuration";
            string file = string.Format("{0}\\config\\RManager.xml", Global.StartupPath);
            SystemConfig.RemoteConfig = XmlManager.XMLDeserialize(file, typeof(RManager)) as RManager;
            if (SystemConfig.RemoteConfig == null)
                throw new FileLoadException("Failed to read the configuration.", file);

            // The account is kept encrypted in the file when IsEncrypt is set; Global holds it plain.
            var account = SystemConfig.RemoteConfig.Connection.UdbAccount;
            Global.DRAVALIX_Name = Plain(account.OdbcName, account.IsEncrypt);
            Global.DRAVALIX_User = Plain(account.UDBAccId, account.IsEncrypt);
            Global.DRAVALIX_Pwd = Plain(account.UDBAccPwd, account.IsEncrypt);

            if (SystemConfig.RemoteConfig.General.AutoUpdate != 0) {
                Splasher.Status = "Check update list";
                if (new AutoUpdateManager().CheckUpdateList())
                    RunUpdater();
            }
        }

        public void Start() {
            ConnectionConfig conn = SystemConfig.RemoteConfig.Connection;

            Splasher.Status = "Connect to database server";
            SocketManager.UDBClient = new UDBClient("RemoteManager");
            string version = "";
            string source = "";
            if (SocketManager.UDBClient.svrConnect(conn.UDBServerIP, conn.UDBServerPort, ref version) == 0) {
                Global.UDBVersion = version;
                SystemConfig.isUDBSvrConnected =
                    SocketManager.UDBClient.dbGetsource(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd, ref source) == 0
                    && SocketManager.UDBClient.dbConnect(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd) == 0;
            }
            if (!SystemConfig.isUDBSvrConnected)
                log.Error(string.Format("[C:UDB] Fail to connect UDB_Server {0}:{1}", conn.UDBServerIP, conn.UDBServerPort));

            Splasher.Status = "Connect to DRAVALIX server";
            // The sync client hands the server's replies on to the screens; the async one reads and drops them.
            SocketManager.Client = new ClientManager(SocketType.SyncSocket);
            SystemConfig.isSvrConnected = SocketManager.Client.Connect(conn.DRAVALIX_ServerIP, conn.DRAVALIX_ServerPort);
            if (!SystemConfig.isSvrConnected)
                log.Error(string.Format("Fail to connect DRAVALIX_Server {0}:{1}", conn.DRAVALIX_ServerIP, conn.DRAVALIX_ServerPort));

            SystemConfig.LogonInfo = new LogonInfo();
            if (SystemConfig.isUDBSvrConnected) {
                Splasher.Status = "Load server configuration";
                DBFunction dbFunc = new DBFunction();
                SystemConfig.ServerConfig = dbFunc.GetServerConfig();
                SystemConfig.ServerConfig.NecessityField = dbFunc.GetNecessityField();
                SystemConfig.PwdConfig = dbFunc.GetPasswordConfig();
            }
        }

        private static string Plain(string value, bool encrypted) {
            if (!encrypted || string.IsNullOrEmpty(value))
                return value;

            byte[] plain = new byte[256];
            Seed256.RNativeAPI_DecrytoString(plain, value);
            return Common.GetString(plain).Replace("\0", "");
        }

        private static string GetLocalIpAddress() {
            foreach (IPAddress ip in Dns.GetHostAddresses(Dns.GetHostName()))
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    return ip.ToString();
            return IPAddress.Loopback.ToString();
        }

        /// <summary>
        /// The updater program replaces the files and then starts AfterExeFile again.
        /// </summary>
        private void RunUpdater() {
            string updater = Path.Combine(Global.StartupPath, "SmartAutoUpdater.exe");
            if (!File.Exists(updater)) {
                log.Error("Update found, but SmartAutoUpdater.exe is missing");
                return;
            }
            Process.Start(updater);
            Environment.Exit(0);
        }
    }
}
