/*
 * Broadcasts main-view change requests to one static event and records the last main view chosen
 * from a fixed set of types. ChangeView does nothing when no handler is subscribed, so PreView
 * changes only after a handler has run.
 */
using dravalix.datamodel;

namespace dravalix.presentation
{
    public static class MainControl
    {
        public static event ChangeMainClassHandler onChangedMainControl;

        public static MainClassType PreView { get; set; }

        public static void ChangeView(MainClassType type, SubClassType subMenu)
        {
            if (MainControl.onChangedMainControl != null)
            {
                MainControl.onChangedMainControl(type, subMenu);

                // Only these main views are stored in PreView. Any other type still raises the
                // event but keeps the earlier PreView value.
                if (type == MainClassType.Employee || type == MainClassType.Visitor || type == MainClassType.Access || type == MainClassType.Terminal || type == MainClassType.Blacklist || type == MainClassType.Monitor || type == MainClassType.Access || type == MainClassType.Location || type == MainClassType.TimeAndAttendance)
                {
                    MainControl.PreView = type;
                }
            }
        }

        public static void ChangeView(MainClassType type)
        {
            ChangeView(type, SubClassType.None);
        }

        public static event ShowSlideHandler onShowSlideMenu;

        public static void ShowSlideMenu()
        {
            MainControl.onShowSlideMenu();
        }

        public delegate void ChangeMainClassHandler(MainClassType type, SubClassType subMenu);

        public delegate void ShowSlideHandler();
    }
}
