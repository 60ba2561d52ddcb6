/*
 * Manages picture popup windows: a static stack of real-time popups and a single reused list-click
 * popup, both exposed through PicturePopup's static properties. Real-time popups are inserted at
 * index 0, so the newest is first. They are sized and placed from RemoteConfig.PicturePopup and,
 * when auto-positioning is on, tiled row by row across the primary screen. When such a popup
 * raises onClose, it is removed and the rest are re-tiled. The list-click popup is refreshed in
 * place, recreated periodically, and its cached fields are cleared when it closes.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using dravalix.socket;
using static dravalix.datamodel.SystemConfig;
using dravalix.datamodel;
using dravalix.common;

namespace dravalix.presentation.popup
{
    #region"Picture Popup"

    /// <summary>
    /// 显示界面时的弹窗
    /// </summary>
    public class PicturePopup
    {
        /// <summary>
        /// 实时弹窗
        /// </summary>
        public static RealTimePicture RealTime { get; set; }

        /// <summary>
        /// 列表点击弹窗
        /// </summary>
        public static ListClickPicture ListClick { get; set; }

        /// <summary>
        /// 上一次弹窗的类型
        /// </summary>
        public static int LastPopup { get; set; }

        /// <summary>
        /// The values of LastPopup: 0 the real-time popups, else the list-click popup.
        /// </summary>
        public enum LAST_POPUP
        {
            RealTime = 0,
            ListClick = 1,
        }
    }

    /// <summary>
    /// 实时弹窗
    /// </summary>
    public class RealTimePicture
    {
        /// <summary>
        /// Static, so every RealTimePicture instance shares one list; index 0 is always the most
        /// recently inserted form.
        /// </summary>
        private static List<PicturePopupFm> PopupList = new List<PicturePopupFm>();

        
        /// <summary>
        /// No onClose handler is attached here, so a form added this way leaves the list only
        /// through Remove or Close.
        /// </summary>
        public void Insert(PicturePopupFm dlg)
        {
            PopupList.Insert(0,dlg);
        }

        public void Insert(int tid, int uid, string name, string eventtime, byte[] buff)
        {
            PicturePopupFm dlg = new PicturePopupFm();
            // Subscribing lets a closing form remove itself from the list and trigger re-tiling of
            // the others.
            dlg.onClose+=picPopupDlg_onClose;

            dlg.TID = tid;
            dlg.UID = uid;
            dlg.Name = name;
            dlg.EventTime = eventtime;
            dlg.DataBuff = buff;
            PopupList.Insert(0, dlg);
        }

        public void Show()
        {
            Show(0);
        }
        /// <summary>
        /// Always displays PopupList[0], the newest form, whatever index is passed; with an empty
        /// list the indexer throws, so an Insert must come first.
        /// </summary>
        private void Show(int index)
        {
            PicturePopupFm dlg;
            dlg = PopupList[0];

            if (RemoteConfig.PicturePopup.AutoPostion)
            {
                // With auto-positioning, this origin is provisional because SetAutoLocation below
                // reassigns Location for every form.
                dlg.PopLocation = new System.Drawing.Point(0, 0);
            }
            else
            {
                dlg.PopLocation = new System.Drawing.Point(RemoteConfig.PicturePopup.PosX, RemoteConfig.PicturePopup.PosY);
            }

            // Only 1 and 2 select the larger sizes; any other value falls through to 285x355.
            if (RemoteConfig.PicturePopup.PopupSize == 1)
            {
                dlg.PopSize = new System.Drawing.Size(310, 375);
            }
            else if (RemoteConfig.PicturePopup.PopupSize == 2)
            {
                dlg.PopSize = new System.Drawing.Size(427, 532);
            }
            else
            { 
                dlg.PopSize = new System.Drawing.Size(285, 355);
            }
            if (RemoteConfig.PicturePopup.TopMost)
                dlg.TopMost = true;
          
            dlg.Show();
            SetAutoLocation();
        }

        /// <summary>
        /// Tiling uses its own cell sizes per PopupSize and assigns Size directly to each form.
        /// </summary>
        private static void SetAutoLocation()
        {
            if (RemoteConfig.PicturePopup.AutoPostion)
            {
                int tw = 0, th = 0;
                if (RemoteConfig.PicturePopup.PopupSize == 1)
                {
                    tw = 342;
                    th = 426;
                }
                else if (RemoteConfig.PicturePopup.PopupSize == 2)
                {
                    tw = 427;
                    th = 532;
                }
                else
                { 
                    tw = 285;
                    th = 355;
                }

                int screenwidth = Screen.PrimaryScreen.Bounds.Width;
                int lastx = 0, lasty = 0;

                // Example with screen width 1920 and the default 285-pixel cell: forms 0 to 5 sit
                // at x 0, 285 … 1425; form 6 would end at 1995 > 1920, so it wraps to (0, 355).
                for (int i = 0; i < PopupList.Count; i++)
                {
                    PicturePopupFm tmpDlg = PopupList[i];
                    tmpDlg.Size = new System.Drawing.Size(tw, th);
                    if (i == 0)
                        lastx = 0;
                    else
                    {
                        lastx = lastx + tw;
                        // Every form except the newest gets UpdateColor(false), setting it apart
                        // from the newest one at index 0.
                        tmpDlg.UpdateColor(false);
                    }

                    if (screenwidth < lastx + tw)
                    {
                        lastx = 0;
                        lasty = lasty + th;
                    }
                    tmpDlg.Location = new System.Drawing.Point(lastx, lasty);
                }
            }
        }

        /// <summary>
        /// Returns null only for an empty list; an out-of-range index on a non-empty list throws.
        /// </summary>
        public PicturePopupFm Get(int index)
        {
            if (PopupList.Count > 0)
                return PopupList[index];
            return null;
        }

        /// <summary>
        /// Linear scan with string equality; with duplicate event times the newest match wins
        /// because it sits nearest the front.
        /// </summary>
        public PicturePopupFm Get(string eventTime)
        {
            foreach (PicturePopupFm dlg in PopupList)
            {
                if (dlg.EventTime == eventTime)
                    return dlg;
            }
            return null;
        }

        /// <summary>
        /// Removes by position without re-tiling the remaining forms.
        /// </summary>
        public void Close(int index)
        {
            PopupList[index].Dispose();
            PopupList[index].Close();
            PopupList.RemoveAt(index);
        }

        void picPopupDlg_onClose(PicturePopupFm obj)
        {
            PopupList.Remove(obj);

            SetAutoLocation();
        }

        /// <summary>
        /// Drops the form from the list without closing it or re-tiling.
        /// </summary>
        public void Remove(PicturePopupFm obj)
        {
            PopupList.Remove(obj);
        }

        public bool Contains(string eventTime)
        {
            foreach (PicturePopupFm dlg in PopupList)
            {
                if (dlg.EventTime == eventTime)
                    return true;
            }
            return false;
        }

        public int Count
        {
            get
            {
                return PopupList.Count;
            }
        }
    }


    /// <summary>
    /// 列表点击弹窗
    /// </summary>
    public class ListClickPicture
    {
        /// <summary>
        /// 终端ID
        /// </summary>
        public int TID { get; set; }

        /// <summary>
        /// 考勤点ID
        /// </summary>
        public int UID { get; set; }

        /// <summary>
        /// 考勤点名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 事件发生时间
        /// </summary>
        public string EventTime { get; set; }

        /// <summary>
        /// 图片
        /// </summary>
        public byte[] DataBuff { get; set; }

        /// <summary>
        /// 列表点击弹窗
        /// </summary>
        private PicturePopupFm ClickPicPopup;

        /// <summary>
        /// 用于更新的计数
        /// </summary>
        private int IncreasingCount = 0;

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="tid"></param>
        /// <param name="uid"></param>
        /// <param name="name"></param>
        /// <param name="eventtime"></param>
        /// <param name="buff"></param>
        public void Update(int tid, int uid, string name, string eventtime, byte[] buff)
        {
            // Counter trace: the first call creates the form and sets the count to 1, and calls 2
            // to 11 raise it to 11; the 12th call sees 11 > 10, replaces the form and restarts at
            // 1, so each form serves eleven updates.
            if (ClickPicPopup == null || IncreasingCount > 10)
            {
                IncreasingCount = 0;

                // The old window is closed before its replacement is created.
                if (ClickPicPopup != null)
                    ClickPicPopup.Close();
                ClickPicPopup = new PicturePopupFm();
                ClickPicPopup.onClose += ClickPicPopup_onClose;
            }
            IncreasingCount++;

            // Chained assignments store each value both on the form and on this object, so Show
            // can reuse DataBuff later.
            ClickPicPopup.TID = TID = tid;
            ClickPicPopup.UID = UID = uid;
            ClickPicPopup.Name = Name = name;
            ClickPicPopup.EventTime = EventTime = eventtime;
           
            ClickPicPopup.DataBuff = DataBuff = buff;

            ClickPicPopup.UpdateInfo();
        }

        private void ClickPicPopup_onClose(PicturePopupFm obj)
        {
            // Clearing the form reference makes the next Update create a fresh window.
            TID = 0;
            UID = 0;
            Name = "";
            EventTime = "";
            DataBuff = null;
            ClickPicPopup = null;
        }

        /// <summary>
        /// 显示弹窗
        /// </summary>
        public void Show()
        {
            // Does nothing when no form exists, whether none was created yet or the last one
            // closed.
            if (ClickPicPopup != null)
            {
                ClickPicPopup.UpdatePicture(this.DataBuff);
                if (RemoteConfig.PicturePopup.PopupSize == 1)
                {
                    ClickPicPopup.PopSize = new System.Drawing.Size(325, 395);
                }
                else if (RemoteConfig.PicturePopup.PopupSize == 2)
                {
                    ClickPicPopup.PopSize = new System.Drawing.Size(427, 532);
                }
                else
                {
                    ClickPicPopup.PopSize = new System.Drawing.Size(285, 355);
                }

                int screenwidth = Screen.PrimaryScreen.Bounds.Width;
                var x = Global.MainFormLocation.X;
                // Right-aligns the popup with the main form's right edge, 90 pixels below its top:
                // a main form at x=100 with width 1200 and a 325-wide popup gives x = 975.
                ClickPicPopup.PopLocation = new System.Drawing.Point(x + Global.MainFormSize.Width - ClickPicPopup.PopSize.Width, Global.MainFormLocation.Y + 90);

                ClickPicPopup.TopMost = true;
                ClickPicPopup.Show();
            }
        }
    }
    #endregion

}
