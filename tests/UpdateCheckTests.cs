/*
 * Runs the start-up update check against a local HTTP server that answers one request with an
 * update list. The local last list names the same file with a lower version, so the check finds
 * something newer. The test points the global startup path and remote configuration at temp data,
 * shows the splash, and calls CheckUpdateList on an AutoUpdateManager created by name. The finally
 * block closes the splash and server, deletes the temp folder and puts both globals back.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using dravalix.common;
using dravalix.datamodel;
using dravalix.loader;
using dravalix.presentation.splash;
using Xunit;

namespace Dravalix.Tests
{
    /// <summary>
    /// The automatic update check as the program runs it at start (DravalixContext, DravalixLoader.Load):
    /// the splash is shown, then AutoUpdateManager reads the update server's list, here served by an
    /// HttpListener on 127.0.0.1, whose file is newer than the one in update log\LastUpdateList.txt.
    /// </summary>
    public class UpdateCheckTests
    {
        private const string List = "<?xml version=\"1.0\" encoding=\"utf-8\"?><UpdateList><IsUsed>true</IsUsed>"
            + "<Contents><FileName>dravalix.loader.exe</FileName><Version>1.0.0.2</Version>"
            + "<UpdateDateTime>2024-06-01 10:00:00</UpdateDateTime></Contents></UpdateList>";

        [Fact]
        public void UpdateListIsFoundWhileTheSplashShows()
        {
            // Binding port 0 lets the system pick a free port, which is released so the
            // HttpListener can take it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            HttpListener server = new HttpListener();
            server.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            server.Start();
            Task.Run(() =>
            {
                // Serves exactly one request, then closes the response.
                HttpListenerContext request = server.GetContext();
                byte[] body = Encoding.UTF8.GetBytes(List);
                request.Response.OutputStream.Write(body, 0, body.Length);
                request.Response.Close();
            });

            // The current globals are saved so the finally block can restore them for other tests.
            string startup = Global.StartupPath;
            RManager config = SystemConfig.RemoteConfig;
            Global.StartupPath = Path.Combine(Path.GetTempPath(), "dravalix-update-tests");
            Directory.CreateDirectory(Path.Combine(Global.StartupPath, "update log"));
            File.WriteAllText(Path.Combine(Global.StartupPath, "update log", "LastUpdateList.txt"), List.Replace("1.0.0.2", "1.0.0.1"));
            SystemConfig.RemoteConfig = new RManager { AutoUpdate = new AutoUpdateConfig {
                UpdateAddress = string.Format("http://127.0.0.1:{0}/", port), UpdateList = "DravalixUpdateList.txt" } };
            try
            {
                Splasher.Show(typeof(StartSplashFm));
                Splasher.Status = "Check update list";
                // The manager type is looked up by name in the loader's assembly, and
                // CheckUpdateList is invoked with no arguments; its result is cast to bool.
                object manager = Activator.CreateInstance(typeof(DravalixContext).Assembly.GetType("dravalix.loader.AutoUpdateManager"));
                Assert.True((bool)manager.GetType().GetMethod("CheckUpdateList").Invoke(manager, null));
            }
            finally
            {
                Splasher.Close();
                server.Close();
                Directory.Delete(Global.StartupPath, true);
                Global.StartupPath = startup;
                SystemConfig.RemoteConfig = config;
            }
        }
    }
}
