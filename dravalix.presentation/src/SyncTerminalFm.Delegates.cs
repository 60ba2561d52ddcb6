/*
 * Extends the sync terminal form with a private enum of display column positions and a public
 * two-integer delegate type.
 */
using System.Windows.Forms;

using dravalix.common;
using dravalix.socket;

using Constant = dravalix.datamodel.Constant;

namespace dravalix.presentation.view
{
    public partial class SyncTerminalFm : BasicStyle3Fm
    {
        // display index
        enum IDX { CHECK, ID, NAME, STATUS ,VERSION};

        /// <summary>
        /// Callbacks of this type receive tid and uid and return nothing.
        /// </summary>
        public delegate void UserMultiSendDelegate(int tid, int uid);
    }
}
