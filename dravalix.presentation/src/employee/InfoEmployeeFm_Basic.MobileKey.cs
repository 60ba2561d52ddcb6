/*
 * Handles socket events for a mobile key on the employee form. A received message writes the
 * zero-padded ID into the ID field. Cancel and timeout events are marshalled onto the UI thread
 * through Invoke and routed by job type to RemoveMobileKeyInTable. A cancel clears the stored key
 * and reopens the mobile input fields, while a timeout only shows a message.
 */
using System;
using System.Windows.Forms;

using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.view.employee;

namespace dravalix.presentation.view.employee
{
    public partial class InfoEmployeeFm_Basic : BasicStyle3Fm_Basic
    {
        /// <summary>
        /// Signature that Invoke uses to pass a job kind and the ID taken from Param1 to
        /// RemoveMobileKeyInTable.
        /// </summary>
        public delegate void UpdateDelegate(JOB info, int id);

        public void RemoveMobileKeyReceivedMessage(SocketReceivedInfoEvent e)
        {
            try
            {
                // Pads Param2 with leading zeros to uidCipher characters. For example, 42 with a
                // width of 6 becomes 000042, and a longer value is left as is.
                txtID.Text = e.PacketHeader.Param2.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');

                // When uniquetype is 1, the unique field mirrors the padded ID.
                if (SystemConfig.ServerConfig.Gerneral.uniquetype == 1)
                {
                    txtUnique.Text = txtID.Text;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported with one generic message, and the form stays
                // open.
                loger.Error(ex.Message, ex);
                dravalix.common.MessageBoxEx.Show(this, SystemConfig.GetMessage("ERRMSG_819"), "DRAVALIX");
            }
        }

        public void RemoveMobileKeyCancelReceivedMessage(SocketReceivedInfoEvent e)
        {
            try
            {
                // this event handler should be called from UI thread
                Invoke(new UpdateDelegate(RemoveMobileKeyInTable), new object[] { JOB.REMOVE_CANCELRESULT, e.PacketHeader.Param1 });
            }
            catch (Exception ex)
            {
                loger.Error(ex.Message, ex);
                dravalix.common.MessageBoxEx.Show(this, SystemConfig.GetMessage("ERRMSG_819"), "DRAVALIX");
            }
        }

        public void CheckMobileKeyTimeoutOccurrence(SocketReceivedInfoEvent e)
        {
            try
            {
                // Invoke blocks the socket thread until RemoveMobileKeyInTable has run on the UI
                // thread.
                Invoke(new UpdateDelegate(RemoveMobileKeyInTable), new object[] { JOB.REMOVE_TIMEOUT, e.PacketHeader.Param1 });
            }
            catch (Exception ex)
            {
                loger.Error(ex.Message, ex);
                dravalix.common.MessageBoxEx.Show(this, SystemConfig.GetMessage("ERRMSG_819"), "DRAVALIX");
            }
        }

        private void RemoveMobileKeyInTable(JOB job, int id)
        {
            switch (job)
            {
                case JOB.REMOVE_TABLERESULT:
                    // Clears the stored key for this ID, then re-enables the start date and phone
                    // fields and disables the end date.
                    this.RemoveMobileKeyInfo(id);

                    dtpMobile_Start.Enabled = true;
                    dtpMobile_End.Enabled = false;

                    txtMobile_CountryCode.Enabled = true;
                    txtMobile_PhoneNumber.Enabled = true;

                    break;

                case JOB.REMOVE_CANCELRESULT:
                    this.RemoveMobileKeyInfo(id);

                    dtpMobile_Start.Enabled = true;
                    dtpMobile_End.Enabled = false;

                    txtMobile_CountryCode.Enabled = true;
                    txtMobile_PhoneNumber.Enabled = true;

                    break;

                // A timeout leaves the stored key and the controls unchanged. Job values not
                // listed here do nothing.
                case JOB.REMOVE_TIMEOUT:
                    this.UpdateMessage(SystemConfig.GetMessage("MESSAGE_100"));
                    break;
            }
        }
    }
}
