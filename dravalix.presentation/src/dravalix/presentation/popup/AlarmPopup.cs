/*
 * Keeps the open alarm popups in a static list, newest at index 0, and places them in a column at
 * the bottom right of the primary screen's working area. A caller adds a popup with Insert and
 * then calls Show, which sizes the newest popup, shows it and re-tiles the whole column. Close
 * takes a popup out of the list by index and closes it. Remove only drops one from the list, for a
 * popup that has already closed itself.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using dravalix.datamodel;

namespace dravalix.presentation.popup
{
    /// <summary>
    /// The open alarm popups, newest first, tiled from the bottom right of the screen upwards.
    /// </summary>
    public static class AlarmPopup
    {
        private static List<AlarmPopupFm> PopupList = new List<AlarmPopupFm>();

        public static int Count
        {
            get { return PopupList.Count; }
        }

        public static void Insert(AlarmPopupFm dlg)
        {
            // Inserting at index 0 is what makes Show act on the popup added last.
            PopupList.Insert(0, dlg);
        }

        /// <summary>
        /// Shows the newest popup. PopupSize 1 and 2 make it larger than the default.
        /// </summary>
        public static void Show()
        {
            // Show needs Insert to have run first: on an empty list the indexer throws
            // ArgumentOutOfRangeException.
            AlarmPopupFm dlg = PopupList[0];
            if (SystemConfig.RemoteConfig.AlarmPopup.PopupSize == 1)
                dlg.Scale(new SizeF(1.2f, 1.2f));
            else if (SystemConfig.RemoteConfig.AlarmPopup.PopupSize == 2)
                dlg.Scale(new SizeF(1.5f, 1.5f));
            // The popup is scaled before it is shown and tiled after, so SetAutoLocation stacks it
            // by its scaled height.
            dlg.Show();
            SetAutoLocation();
        }

        public static void SetAutoLocation()
        {
            // Stacks from the working-area bottom upwards, newest lowest. With bottom 1040 and two
            // popups 150 high, the newest is placed at y 890 and the next at 740, both
            // right-aligned.
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            int y = area.Bottom;
            foreach (AlarmPopupFm dlg in PopupList)
            {
                y -= dlg.Height;
                dlg.Location = new Point(area.Right - dlg.Width, y);
            }
        }

        public static void Close(int index)
        {
            AlarmPopupFm dlg = PopupList[index];
            PopupList.RemoveAt(index);
            dlg.Close();
        }

        public static void Remove(AlarmPopupFm obj)
        {
            PopupList.Remove(obj);
        }
    }
}
