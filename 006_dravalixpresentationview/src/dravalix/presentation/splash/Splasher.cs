using System;
using System.Windows.Forms;

namespace dravalix.presentation.splash
{
    /// <summary>
    /// Holds the one start splash while the program loads. It runs on the caller's thread and lets
    /// the splash repaint on each status change. Status may be set while no splash is shown.
    /// </summary>
    public static class Splasher
    {
        private static ISplash m_splash;
        private static string m_status;

        public static void Show(Type splashFormType)
        {
            if (m_splash != null)
                return;

            m_splash = (ISplash)Activator.CreateInstance(splashFormType);
            Show();
        }

        public static void Show()
        {
            if (m_splash == null)
                return;

            m_splash.Show();
            m_splash.SetStatusInfo(m_status);
            Application.DoEvents();
        }

        public static void Hide()
        {
            if (m_splash != null)
                m_splash.Hide();
        }

        public static void Close()
        {
            if (m_splash == null)
                return;

            m_splash.SplashClose();
            m_splash = null;
        }

        public static string Status
        {
            get { return m_status; }
            set
            {
                m_status = value;
                if (m_splash != null)
                {
                    m_splash.SetStatusInfo(value);
                    Application.DoEvents();
                }
            }
        }
    }
}
