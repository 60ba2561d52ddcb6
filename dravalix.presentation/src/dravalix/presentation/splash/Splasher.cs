using System;
using System.Threading;
using System.Windows.Forms;

namespace dravalix.presentation.splash
{
    /// <summary>
    /// Holds the one start splash while the program loads. The splash runs its own message loop on a
    /// thread of its own, so it repaints while the loader works or waits, and the loader's thread gets
    /// no form (nor the synchronization context a form installs). Status may be set while no splash is shown.
    /// </summary>
    public static class Splasher
    {
        private static ISplash m_splash;
        private static string m_status;

        public static void Show(Type splashFormType)
        {
            if (m_splash != null)
                return;

            Form splash = null;
            ManualResetEvent loaded = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                splash = (Form)Activator.CreateInstance(splashFormType);
                splash.Load += delegate { loaded.Set(); };
                Application.Run(splash);
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            loaded.WaitOne();

            m_splash = (ISplash)splash;
            Show();
        }

        public static void Show()
        {
            if (m_splash == null)
                return;

            Invoke(() =>
            {
                m_splash.Show();
                m_splash.SetStatusInfo(m_status);
            });
        }

        public static void Hide()
        {
            if (m_splash != null)
                Invoke(m_splash.Hide);
        }

        public static void Close()
        {
            if (m_splash == null)
                return;

            Invoke(m_splash.SplashClose);
            m_splash = null;
        }

        public static string Status
        {
            get { return m_status; }
            set
            {
                m_status = value;
                if (m_splash != null)
                    Invoke(() => m_splash.SetStatusInfo(value));
            }
        }

        // Runs call on the splash's own thread.
        private static void Invoke(MethodInvoker call)
        {
            ((Control)m_splash).Invoke(call);
        }
    }
}
