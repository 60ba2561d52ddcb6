using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Windows.Forms;
using dravalix.common;
using dravalix.common.converter;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.loader;
using dravalix.presentation;
using dravalix.presentation.view;
using dravalix.presentation.view.menu;
using dravalix.socket;
using dravalix.socket.client;
using Xunit;

namespace Dravalix.Tests
{
    /// <summary>
    /// The program's window (MainFm) as a user has it after logging on, against the stand-ins that
    /// scripts/test.sh starts: what it does under Mono after a failed help, after a click that
    /// throws and after a closed dialog. Clicks go to the program as the X server hands them over.
    /// </summary>
    public class MonoMendTests : IDisposable
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly string logon = DateTime.Now.ToString("yyyyMMddHHmmss");
        private readonly MainFm main;
        private readonly System.Threading.ThreadExceptionEventHandler onThreadException;

        public MonoMendTests()
        {
            string startup = Path.Combine(Path.GetTempPath(), "dravalix-mono-tests");
            Directory.CreateDirectory(Path.Combine(startup, "log"));
            Directory.CreateDirectory(Path.Combine(startup, "config"));
            Global.StartupPath = startup;
            Global.LocalIpAddress = "127.0.0.1";
            Global.Version = "1.0";
            // What the loader reads and opens at start.
            string shipped = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(shipped, "dravalix.loader", "config", "RManager.xml")))
                shipped = Path.GetDirectoryName(shipped.TrimEnd(Path.DirectorySeparatorChar));
            SystemConfig.RemoteConfig = (RManager)XmlManager.XMLDeserialize(Path.Combine(shipped, "dravalix.loader", "config", "RManager.xml"), typeof(RManager));
            SocketManager.UDBClient = new UDBClient("MonoMendTests");
            string version = "", source = "";
            Assert.Equal(0, SocketManager.UDBClient.svrConnect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("UDB_PORT") ?? "9872"), ref version));
            Assert.Equal(0, SocketManager.UDBClient.dbGetsource("dravalix", "dravalix", "dravalix", ref source));
            Assert.Equal(0, SocketManager.UDBClient.dbConnect("dravalix", "dravalix", "dravalix"));
            SocketManager.Client = new ClientManager(SocketType.SyncSocket);
            Assert.True(SocketManager.Client.Connect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("SVR_PORT") ?? "9871")));
            SystemConfig.isUDBSvrConnected = SystemConfig.isSvrConnected = true;
            SystemConfig.LogonInfo = new LogonInfo();
            DBFunction db = new DBFunction();
            SystemConfig.ServerConfig = db.GetServerConfig();
            SystemConfig.ServerConfig.NecessityField = db.GetNecessityField();
            SystemConfig.PwdConfig = db.GetPasswordConfig();
            // The first start's master password "1" would ask for a new one first.
            SystemConfig.ServerConfig.MasterPwd = "master";
            // The loader's own handler (its constructor starts the program): an exception in a message
            // handler is logged and the forms stay.
            object context = FormatterServices.GetUninitializedObject(typeof(DravalixContext));
            typeof(DravalixContext).GetField("log", Private).SetValue(context, new LogManager(LogType.Manager, startup));
            onThreadException = (System.Threading.ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(System.Threading.ThreadExceptionEventHandler), context, "Application_ThreadException");
            Application.ThreadException += onThreadException;

            // The administrator logs on in the window's logon view.
            main = new MainFm();
            main.Show();
            ucLogonView view = Field<ucLogonView>(main, "m_logon");
            Field<TextBoxEx>(view, "txtID").Text = "1";
            Field<TextBoxEx>(view, "txtPassword").Text = "1234";
            view.GetType().GetMethod("Login", Private).Invoke(view, null);
            Pump(1000);
        }

        public void Dispose()
        {
            // Closed as the exit menu closes it, after its question.
            typeof(MainFm).GetField("bClose", Private).SetValue(main, true);
            main.Close();
            main.Dispose();
            MainControl.onChangedMainControl -= (MainControl.ChangeMainClassHandler)Delegate.CreateDelegate(typeof(MainControl.ChangeMainClassHandler), main, "MainControl_onChangedMainControl");
            MainControl.onShowSlideMenu -= (MainControl.ShowSlideHandler)Delegate.CreateDelegate(typeof(MainControl.ShowSlideHandler), main, "MainControl_onShowSlideMenu");
            Application.ThreadException -= onThreadException;
            SocketManager.UDBClient.dbRecordDelete("tLogonHistory", string.Format("where L_UID = 1 and C_IP = '127.0.0.1' and C_DateTime >= '{0}'", logon));
            SocketManager.UDBClient.dbRecordDelete("tClientLog", string.Format("where L_LogonID = 1 and C_IPAddr = '127.0.0.1' and C_EventTime >= '{0}'", logon));
            SocketManager.Client.Close();
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        private static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        [DllImport("libX11.so.6")]
        private static extern IntPtr XOpenDisplay(IntPtr name);

        [DllImport("libX11.so.6")]
        private static extern int XWarpPointer(IntPtr display, IntPtr from, IntPtr to, int fromX, int fromY, uint fromWidth, uint fromHeight, int x, int y);

        [DllImport("libX11.so.6")]
        private static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, IntPtr xevent);

        [DllImport("libX11.so.6")]
        private static extern int XCloseDisplay(IntPtr display);

        private static long time;

        /// <summary>
        /// A left click on the control as the X server hands it over: the pointer moves onto the
        /// control's window, which gets a ButtonPress and a ButtonRelease (64-bit Xlib's
        /// XButtonEvent in a 192-byte XEvent), a second after the last click so that no two make
        /// a double click.
        /// </summary>
        private static void Click(Control control)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            XWarpPointer(display, IntPtr.Zero, control.Handle, 0, 0, 0, 0, 2, 2);
            IntPtr xevent = Marshal.AllocHGlobal(192);
            foreach (int type in new[] { 4, 5 })
            {
                Marshal.Copy(new byte[192], 0, xevent, 192);
                Marshal.WriteInt32(xevent, 0, type);
                Marshal.WriteIntPtr(xevent, 32, control.Handle);
                Marshal.WriteInt64(xevent, 56, time += 1000);
                Marshal.WriteInt32(xevent, 64, 2);
                Marshal.WriteInt32(xevent, 68, 2);
                Marshal.WriteInt32(xevent, 84, 1);
                Marshal.WriteInt32(xevent, 88, 1);
                XSendEvent(display, control.Handle, false, (IntPtr)(type == 4 ? 1 << 2 : 1 << 3), xevent);
            }
            XCloseDisplay(display);
            Marshal.FreeHGlobal(xevent);
            Pump(1000);
        }

        [Fact]
        public void AnOfficeOperatorGetsTheEndOfAUserSynch()
        {
            // An operator limited to his office; another client's user synch of no changes: its
            // begin and its end, which carries the count of changes where a user's ID would be.
            SystemConfig.LogonInfo.auth.mgrScope = 1;
            SystemConfig.LogonInfo.cOffice = "0001";
            MethodInfo receive = typeof(MainFm).GetMethod("Server_onSocketReceive", Private);
            foreach (JOB step in new[] { JOB.USER_SYNCH_BEGIN, JOB.USER_SYNCH_END })
            {
                PACKET_HEADER ph = new PACKET_HEADER { Command = (byte)SocketManager.CMD.BROADCAST_SYNCH_DATA, ClientID = (ushort)(SystemConfig.CID + 1), Param1 = (int)JOB.JOB_USER, Param2 = (int)step };
                receive.Invoke(main, new object[] { SocketManager.Client, new SocketReceivedInfoEvent { PacketHeader = ph, ExtraData = new byte[0] } });
            }
            Assert.Equal(0, Field<int>(main, "m_nSynchCount"));
        }

        [Fact]
        public void AfterTheHelpFailsTheNextClickReachesItsControl()
        {
            // The help entry of the slide menu, opened as a user opens it.
            Control monitor = Field<Control>(main, "m_monitor");
            Click(Field<Control>(monitor, "btnShwoSlideMenu"));
            ucSlideTabMenu menu = Field<ucSlideTabMenu>(main, "m_slideTab");
            Click(Field<Control>(menu, "btnHelp").Controls["lblText"]);
            Control help = menu.Controls.Find("TDM_PROGRAM_HELP", true).Single();

            // The manual never came with the program, so the help fails; the home button clicked
            // next opens the home view.
            Click(help.Controls["lblText"]);
            Click(Field<Control>(monitor, "btnHome"));
            Assert.True(Field<Control>(main, "m_main").Visible);
        }

        [Fact]
        public void AfterAClickThrowsTheNextClickReachesItsControl()
        {
            // A control whose click throws, as the terminal options' "other terminals" button does
            // for an offline terminal; the home button clicked next opens the home view.
            Label thrower = new Label { Text = "throws", Location = new Point(0, 0) };
            thrower.Click += (s, e) => { throw new FormatException(); };
            main.Controls.Add(thrower);
            thrower.BringToFront();
            Click(thrower);
            Click(Field<Control>(Field<Control>(main, "m_monitor"), "btnHome"));
            Assert.True(Field<Control>(main, "m_main").Visible);
        }

        [Fact]
        public void AClosedDialogIsNotLeftToTheFinalizer()
        {
            SetMobileKeyLoginFm dialog = null;
            using (Timer timer = new Timer { Interval = 500 })
            {
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    dialog = Application.OpenForms.OfType<SetMobileKeyLoginFm>().Single();
                    dialog.GetType().GetMethod("btnClose_Click", Private).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                };
                timer.Start();
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.MobileKey);
            }
            // Disposed as it closes, so the finalizer does not dispose it with its owner set.
            Assert.True(dialog.IsDisposed);

            dialog = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            MainControl.ChangeView(MainClassType.Employee);
            Assert.True(Field<Control>(main, "m_employee").Visible);
        }
    }
}
