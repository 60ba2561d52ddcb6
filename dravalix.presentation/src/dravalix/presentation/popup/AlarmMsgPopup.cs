using System.Threading;
using System.Windows.Forms;

namespace dravalix.presentation.popup
{
    /// <summary>
    /// A warning for the operator that does not hold up the caller, which may be the socket thread.
    /// </summary>
    public static class AlarmMsgPopup
    {
        public static void Show(string msg)
        {
            Thread thread = new Thread(() => MessageBox.Show(msg, "DRAVALIX", MessageBoxButtons.OK, MessageBoxIcon.Warning));
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }
    }
}
