/*
 * Window that lists terminals and holds their network and security settings, built on
 * BasicStyleFm. Its UDP client handlers turn disconnect, receive, send and connect events into
 * short text lines passed to UpdateUIListBoxInfo.
 */
using System;
using System.Windows.Forms;
using dravalix.controls;
using dravalix.socket.client;
using dravalix.common;

namespace dravalix.presentation.view.menu{
    public partial class TerminalFinderFm : BasicStyleFm {

        private UDPSocketClient client;
        public TerminalFinderFm(){
            // InitializeComponent builds every control and wires the button Click handlers, so it
            // must run first.
            InitializeComponent();
        }
        private void btnSearch_Click(object sender, EventArgs e) {
        }

        private void btnApply_Click(object sender, EventArgs e) {
        }

        private void btnClose_Click(object sender, EventArgs e) {
            Close();
        }
        
        void client_OnDisconnect(UDPSocketClient sender) {
            UpdateUIListBoxInfo("Disconnected");
        }

        /// <summary>
        /// Each payload yields two lines: "abc" gives "receiveData : abc", then an empty separator
        /// line.
        /// </summary>
        void client_OnReceive(string receiveData) {
            string content = string.Format("receiveData : {0}", receiveData);
            UpdateUIListBoxInfo(content);
            UpdateUIListBoxInfo("");
        }

        void client_OnSend(UDPSocketClient sender, int bytesSent) {
            string content = string.Format("Sent {0} bytes to server.", bytesSent);
            UpdateUIListBoxInfo(content);
        }

        void client_OnConnect(UDPSocketClient sender, bool connected) {

            // A false connected flag produces no message.
            if (connected) {
                UpdateUIListBoxInfo("Connection Accepted.....");
            }
        }

        public void MainForm_FormClosing(Object sender, FormClosingEventArgs e) {
        }

        private void UpdateUIListBoxInfo(string content) {
        }

   }
}
