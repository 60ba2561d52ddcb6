namespace dravalix.loader {
    using System;
    using System.IO;
    using System.Net;
    using System.Threading;
    using System.Windows.Forms;

    using dravalix.common;
    using dravalix.common.converter;
    using datamodel = dravalix.datamodel;
    using presentation = dravalix.presentation;

    internal class AutoUpdateManager {
        #region Private Data Members

        private String UPDATE_SERVER_URL = "http://127.0.0.1/";
        private String UPDATE_FILE_URL;
        private String PROCESS_NAME;

        private WebClient m_updateServerObject;
        private Uri m_updateFileURL;
        private Stream m_stream;
        private Boolean m_isUpdateList;

        /// <summary>
        /// Starts unsignalled. The completion handler signals it once per check.
        /// </summary>
        private AutoResetEvent autoReset = new AutoResetEvent(false);

        #endregion //Private Data Members

        #region Public Function


        /// <summary> Initializes a new instance of the AutoUpdateManager class </summary>
        public AutoUpdateManager() {
            UPDATE_SERVER_URL = datamodel.SystemConfig.RemoteConfig.AutoUpdate.UpdateAddress;
            UPDATE_FILE_URL = datamodel.SystemConfig.RemoteConfig.AutoUpdate.UpdateList;
            PROCESS_NAME = datamodel.SystemConfig.RemoteConfig.AutoUpdate.AfterExeFile;

            m_updateServerObject = new WebClient();
            m_updateServerObject.OpenReadCompleted += new OpenReadCompletedEventHandler(m_updateServerObject_OpenReadCompleted);

            m_updateFileURL = new Uri(UPDATE_SERVER_URL + UPDATE_FILE_URL);
        }

        /// <summary> Read INI file that include Update Server Address and Application Information </summary>
        private void ReadINIFile() {
            try {
                FileStream fileStream = new FileStream(Application.StartupPath + "\\config\\SmartAutoUpdater.ini",
                    FileMode.Open, FileAccess.Read);
                StreamReader streamReader = new StreamReader(fileStream);

                // The INI lines are read in fixed order: server address, list file, process name.
                UPDATE_SERVER_URL = streamReader.ReadLine();
                UPDATE_FILE_URL = streamReader.ReadLine();
                PROCESS_NAME = streamReader.ReadLine();

                streamReader.Close();
                fileStream.Close();
            } catch {
                MessageBox.Show("Failed to read a INI file!");
            }
        }

        /// <summary> Connect to the Update Server and Read the Update File using WebClient </summary>
        /// <returns> Status of UPDATE FILE</returns>
        public Boolean CheckUpdateList() {
            ConnectToUpdateServer();

            // Waits at most 5 seconds. If no signal arrives in time, the result is whatever
            // m_isUpdateList holds at that moment, which is false unless the handler has already
            // set it.
            autoReset.WaitOne(5000);

            if (m_updateServerObject != null)
                m_updateServerObject.Dispose();
            if (m_stream != null)
                m_stream.Close();

            return m_isUpdateList;
        }
        #endregion //Public Function

        #region Private Function

        /// <summary> Connect to the update server for check update information </summary>
        private void ConnectToUpdateServer() {
            try {
                m_updateServerObject.OpenReadAsync(m_updateFileURL);
            } catch {
                MessageBox.Show("Please check yout network connection is reachable.");
            }
        }

        /// <summary> Event handler for read operation completed. </summary>
        private void m_updateServerObject_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e) {
            try {
                // Result throws when the request failed or was cancelled, which sends control to
                // the catch below.
                m_stream = e.Result;

                // A null stream skips CheckUpdateInfo, so nothing sets the event and
                // CheckUpdateList returns only after its 5 second timeout.
                if (m_stream != null)
                    CheckUpdateInfo();
            } catch {
                MessageBox.Show("Failed to connect the update server.");

                m_isUpdateList = false;
                // Signals on failure so the caller is not held for the full timeout.
                autoReset.Set();
            }
        }

        /// <summary>
        /// Check update information
        /// 1. When LastUpdateList.txt holds no files and the new list is in use, an update is needed.
        /// 2. When a file in the new list has a later update date or a higher version, an update is needed.
        /// 3. if m_isUpdateList is false, don't updated and application is run.
        /// </summary>
        private void CheckUpdateInfo() {
            try {
                datamodel.UpdateList lsLastList = new datamodel.UpdateList();
                lsLastList = XmlManager.XMLDeserialize(
                    string.Format("{0}\\update log\\LastUpdateList.txt", Global.StartupPath),
                    typeof(datamodel.UpdateList)) as datamodel.UpdateList;

                datamodel.UpdateList lsNewList = new datamodel.UpdateList();
                lsNewList = XmlManager.XMLDeserialize(m_stream, typeof(datamodel.UpdateList)) as datamodel.UpdateList;

                // if the file needed to be updated is not registered then m_isUpdateList must be false
                if (lsNewList == null || !lsNewList.IsUsed || lsNewList.Contents == null) {
                    m_isUpdateList = false;
                    return;
                }

                // if there is no file in LastUpdateList.txt)
                if (lsLastList == null || lsLastList.Contents == null || lsLastList.Contents.Length == 0) {
                    if (lsNewList.IsUsed && lsNewList.Contents != null) {
                        m_isUpdateList = true;
                        return;
                    }
                }

                // if LastList has UpdateList, check last updated date and version.
                foreach (datamodel.Contents lsNewContents in lsNewList.Contents) {
                    foreach (datamodel.Contents lsLastContents in lsLastList.Contents) {
                        if (lsNewContents.FileName == lsLastContents.FileName) {
                            if ((Convert.ToDateTime(lsNewContents.UpdateDateTime) >
                                Convert.ToDateTime(lsLastContents.UpdateDateTime)) ||
                                (Convert.ToInt32(lsNewContents.Version.Replace(".", "")) >
                                Convert.ToInt32(lsLastContents.Version.Replace(".", "")))) {
                                m_isUpdateList = true;
                                return;
                            }
                        }
                    }
                }
            } catch {
                MessageBox.Show("Failed to check the update information.");

                m_isUpdateList = false;
                return;
            } finally {
                // Runs on every path through CheckUpdateInfo, including the early returns, so the
                // waiting CheckUpdateList always wakes once this method finishes.
                autoReset.Set();
            }
        }

        #endregion //Private Function
    }
}
