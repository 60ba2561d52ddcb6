/*
 * Turns socket command packets into updates on the employee form. SelectSocketCmdUI switches on
 * the packet's command and handles the user ID and mobile key commands. It moves each control
 * change onto the form's thread with Invoke, and it ignores other commands.
 */
using System;
using System.Windows.Forms;

using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;

namespace dravalix.presentation.view.employee
{
    public partial class InfoEmployeeFm : BasicStyle3Fm
    {
        public delegate void UpdateDelegate(JOB info, int id);

        private void SelectSocketCmdUI(SocketReceivedInfoEvent e)
        {
            switch ((int)e.PacketHeader.Command)
            {
                case (int)dravalix.socket.SocketResult.SENDED_USER_ID:
                case (int)dravalix.socket.SocketResult.SENDED_USER_ID_EX:
                    // Invoke runs the delegate on the thread that owns the form's handle and waits
                    // for it, so the controls are not touched from whichever thread raised the
                    // socket event.
                    this.Invoke((MethodInvoker)delegate
                    {
                        // Pads the ID with leading zeros to uidCipher digits, e.g. Param2 42 with
                        // uidCipher 6 gives "000042"; longer numbers are not cut.
                        txtID.Text = e.PacketHeader.Param2.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
                        if(SystemConfig.ServerConfig.Gerneral.uniquetype == 1)
                        {
                            txtUnique.Text = txtID.Text;
                        }
                    });
                    break;
                case (int)dravalix.socket.SocketResult.ADDED_MOBILE_KEY_INFO:
                    Invoke((MethodInvoker)delegate 
                    {
                        this.RemoveMobileKeyInfo(e.PacketHeader.Param1);
                    });
                    break;
                case (int)dravalix.socket.SocketResult.REMOVED_MOBILE_KEY_INFO:
                    Invoke((MethodInvoker)delegate 
                    {
                        dtpMobile_Start.Enabled = true;
                        dtpMobile_End.Enabled = false;
                        txtMobile_CountryCode.Enabled = true;
                        txtMobile_PhoneNumber.Enabled = true;
                        RemoveMobileKeyInfo(e.PacketHeader.Param1);
                    });
                    break;
                default:
                    break;
            }
        }

    }
}
