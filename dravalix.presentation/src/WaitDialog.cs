/*
 * Runs one LoadingFm modally on a background thread so the caller can keep working while the
 * spinner stays live. The form and its thread sit in static fields, so only one wait dialog exists
 * at a time. m_ManualRsEvt is reset when a show starts and set when the form becomes visible or
 * Close ends, so Show and Close first wait for any pending show. m_CloseManualRsEvt is unset while
 * ShowDialog runs, so Close can wait for the dialog thread to leave it. Message hands progress
 * text to the form with Invoke.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Security.Permissions;
namespace dravalix.presentation.view
{
    public class WaitDialog
    {
        static Thread t;
        static LoadingFm loadingDlg;

        public static IWin32Window m_owner;

        /// <summary>
        /// Copied onto the form in ShowForm and reset to false by Close.
        /// </summary>
        public static bool m_bParentFm = false;

        /// <summary>
        /// Set true as soon as the thread starts, before the form is visible.
        /// </summary>
        public static bool IsActive { get; set; }

        #region Wait the dialog to shutdown, ensure the Thread safe.

        static ManualResetEvent m_ManualRsEvt = new ManualResetEvent(true);
        static ManualResetEvent m_CloseManualRsEvt = new ManualResetEvent(true);

        #endregion
        public static void Show(bool bParenFm)
        {
            try
            {
                m_bParentFm = bParenFm;
                // Waits up to 10 s for an earlier show to reach its Shown event; after the timeout
                // it goes on anyway.
                m_ManualRsEvt.WaitOne(10000);
                if (IsActive)
                {
                    // An open dialog is closed first; the pause gives its thread time to wind
                    // down.
                    Close();
                    Thread.Sleep(500);
                }
                // From here on, later Show or Close calls wait until this new form is shown.
                m_ManualRsEvt.Reset();
                t = new Thread(new ThreadStart(ShowForm));
                // As a background thread, the dialog does not keep the process alive on exit.
                t.IsBackground = true;
                t.Start();
                IsActive = true;
            }
            catch
            {

                IsActive = false;
            }
        }

        public static void Close()
        {
            try
            {
                m_bParentFm = false;
                // Waits up to 20 s for the form to be shown, so loadingDlg is set and its handle
                // exists for Invoke.
                m_ManualRsEvt.WaitOne(20000);
                if (loadingDlg != null)
                    loadingDlg.Invoke(new StatusChangedHandle1(delegate()
                    {
                        loadingDlg.Close();
                        // Under Mono the dialog thread's modal loop does not see the Close
                        // until another message comes; ending the thread's loop lets
                        // ShowDialog return now.
                        Application.ExitThread();
                    }));
                // Waits up to 10 s for ShowForm's finally block, which runs once ShowDialog
                // returns.
                m_CloseManualRsEvt.WaitOne(10000);
                if (t != null)
                {
                    if (t.IsAlive)
                        t.Abort();
                }
            }
            catch (System.Security.SecurityException)
            {

            }
            catch (Exception ex)
            {
                // The "1-" prefix tells this path apart from the "2-" errors in ShowForm.
                MessageBox.Show("1-" + ex.ToString());
            }
            finally
            {
                // Runs on every path, so state is cleared and a later Show does not wait out its
                // timeout.
                t = null;
                loadingDlg = null;
                IsActive = false;
                m_ManualRsEvt.Set();
            }
        }

        /// <summary>
        /// 显示消息
        /// </summary>
        /// <param name="msg">消息内容</param>
        public static void Message(string msg)
        {
            // Zero counts show the text alone and clear taskbar progress.
            Message(msg, 0, 0);
        }

        /// <summary>
        /// 显示消息
        /// </summary>
        /// <param name="msg">消息内容</param>
        /// <param name="cCount">完成任务数</param>
        /// <param name="tCount">总任务数</param>
        public static void Message(string msg, int cCount, int tCount)
        {
            try
            {
                if (t.IsAlive)
                {
                    if (loadingDlg != null)
                    {
                        // Calls made on the dialog's own thread are skipped, and any error is
                        // swallowed.
                        if (loadingDlg.InvokeRequired)
                            loadingDlg.Invoke(new StatusChangedHandle(loadingDlg.SetMessage), new object[] { msg, cCount, tCount });
                    }
                }
            }
            catch 
            {

            }
        }

        private delegate void StatusChangedHandle(string msg, int c, int t);
        private delegate void StatusChangedHandle1();

        private static void ShowForm()
        {
            try
            {
                // Reset before the form exists, so Close waits for this thread's ShowDialog.
                m_CloseManualRsEvt.Reset();
                loadingDlg = new LoadingFm();
                loadingDlg.onShow += new LoadingFm.ShowDelegate(loadingDlg_onShow);
                // Must happen before ShowDialog, because the form reads it in Load.
                loadingDlg.m_bParentFm = m_bParentFm;
                loadingDlg.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show("2-" + ex.ToString());
            }
            finally
            {
                // Signals even when creating or showing the form threw, so Close is not left
                // waiting.
                m_CloseManualRsEvt.Set();
            }
        }

        static void loadingDlg_onShow()
        {
            // Runs on the dialog thread once the form is visible, releasing any pending Show or
            // Close.
            m_ManualRsEvt.Set();
        }

    }
}
