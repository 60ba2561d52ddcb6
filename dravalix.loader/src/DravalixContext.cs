/*
 * Starts the application: it shows a splash screen, installs handlers for unhandled exceptions,
 * runs a loader's Load then Start, and then makes a new main form the context's main form. A
 * failure while loading is shown and logged but does not stop startup, so the main form opens
 * either way. Both exception handlers log the error and write the current remote configuration to
 * config\RManager.xml. The UI-thread handler also releases any mouse capture on every open form.
 */
namespace dravalix.loader {
    using System;
    using System.Threading;
    using System.Windows.Forms;

    using dravalix.common;
    using dravalix.common.converter;
    using dravalix.datamodel;
    using presentation = dravalix.presentation;
    using presentation.splash;

    public class DravalixContext : ApplicationContext {
        private LogManager log = new LogManager(LogType.Manager, Application.StartupPath);

        public DravalixContext() {
            //---------------- for StartSplashFm ----------------
            Splasher.Show(typeof(StartSplashFm));
            Splasher.Status = "Start Remote Access";

            // These handlers are attached before the loader runs, so unhandled errors from that
            // point on are logged.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            IDravalixLoader loader;
            try {
                loader = new DravalixLoader();
                loader.Load();
                loader.Start();

                loader = null;
            } catch (Exception ee) {
                MessageBox.Show(ee.Message);
                log.Error(Common.ExtractExceptionMsg(ee));
            }

            presentation.MainFm mainFm = new presentation.MainFm();
            mainFm.Text = "Remote Manager";
            // Once this is set, closing this form ends the context's message loop, which leads to
            // ExitThreadCore.
            this.MainForm = mainFm;
        }

        private void Application_ThreadException(object sender, ThreadExceptionEventArgs e) {
            log.Error(Common.ExtractExceptionMsg(e.Exception));
            // Mono keeps the mouse captured by a control whose click threw: let it go, as Windows does.
            foreach (Form form in Application.OpenForms)
                ReleaseCapture(form);

            XmlManager.XMLSerialize(string.Format("{0}\\config\\RManager.xml", Global.StartupPath),
                    SystemConfig.RemoteConfig, typeof(RManager));
        }
        /// <summary>
        /// Walks the control tree depth-first and clears Capture on each control that holds it, so
        /// a capture held by a nested child is found too.
        /// </summary>
        private static void ReleaseCapture(Control control) {
            if (control.Capture)
                control.Capture = false;
            foreach (Control child in control.Controls)
                ReleaseCapture(child);
        }
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e) {
            Exception ex = e.ExceptionObject as Exception;
            log.Error(Common.ExtractExceptionMsg(ex));

            XmlManager.XMLSerialize(string.Format("{0}\\config\\RManager.xml", Global.StartupPath),
                    SystemConfig.RemoteConfig, typeof(RManager));
        }

        /// <summary>
        /// Base shutdown runs first, and the stop line is logged afterward.
        /// </summary>
        protected override void ExitThreadCore() {
            base.ExitThreadCore();

            log.Info("<---------- Stop DRAVALIX Remote Manager ---------->");
        }
    }
}
