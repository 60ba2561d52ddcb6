// The screens' images. The image files never came with the first commit: each is a blank placeholder.
namespace dravalix.presentation.Properties
{
    using System.Drawing;

    /// <summary>
    /// Exposes each screen image as a static read-only property. Every property calls Blank, so all
    /// of them give images of the same size, and none reads a file or a resource stream.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Builds a new 16 by 16 bitmap on every call, in the 32-bit ARGB pixel format that the
        /// Bitmap(int, int) constructor uses. Nothing is cached: each property read allocates a
        /// separate GDI+ image that keeps its handle until it is disposed or finalized. Two reads
        /// of one property never return the same reference, so code that compares a control's image
        /// with a property read by reference gets false.
        /// </summary>
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// The size is the same for every property, whatever its name suggests. A control that
        /// stretches its background, as the buttons of InfoAccessTimeFm do with
        /// ImageLayout.Stretch, scales the 16 by 16 image to its own bounds.
        /// </summary>
        internal static Bitmap AC6000 { get { return Blank(); } }
        internal static Bitmap FloppyDisk { get { return Blank(); } }
        internal static Bitmap Item_school { get { return Blank(); } }
        internal static Bitmap Item_work { get { return Blank(); } }
        internal static Bitmap NoneDot { get { return Blank(); } }
        internal static Bitmap add { get { return Blank(); } }
        internal static Bitmap bg_time { get { return Blank(); } }
        internal static Bitmap bg_time2 { get { return Blank(); } }
        internal static Bitmap bt_accesscontrol { get { return Blank(); } }
        /// <summary>
        /// Names ending in _enter or _click pair with the same name without the suffix; each member
        /// of a pair is built separately on every read.
        /// </summary>
        internal static Bitmap bt_accesscontrol_enter { get { return Blank(); } }
        internal static Bitmap bt_arw_01 { get { return Blank(); } }
        internal static Bitmap bt_arw_02 { get { return Blank(); } }
        internal static Bitmap bt_arw_03 { get { return Blank(); } }
        internal static Bitmap bt_arw_04 { get { return Blank(); } }
        internal static Bitmap bt_blacklist { get { return Blank(); } }
        internal static Bitmap bt_blacklist_enter { get { return Blank(); } }
        /// <summary>
        /// bt_blue and bt_blue_click are the up and down images of the apply button in
        /// InfoAccessTimeFm. Its BackgroundImage and ButtonUp both read bt_blue and so hold two
        /// distinct bitmaps.
        /// </summary>
        internal static Bitmap bt_blue { get { return Blank(); } }
        internal static Bitmap bt_blue_click { get { return Blank(); } }
        internal static Bitmap bt_calandar_left { get { return Blank(); } }
        internal static Bitmap bt_calandar_left_click { get { return Blank(); } }
        internal static Bitmap bt_calandar_right { get { return Blank(); } }
        internal static Bitmap bt_calandar_right_click { get { return Blank(); } }
        internal static Bitmap bt_closewin { get { return Blank(); } }
        internal static Bitmap bt_conversion { get { return Blank(); } }
        internal static Bitmap bt_conversion_enter { get { return Blank(); } }
        internal static Bitmap bt_fingerprint { get { return Blank(); } }
        internal static Bitmap bt_fingerprint_click { get { return Blank(); } }
        internal static Bitmap bt_green { get { return Blank(); } }
        internal static Bitmap bt_green_click { get { return Blank(); } }
        /// <summary>
        /// bt_gry and bt_gry_click serve the close button of InfoAccessTimeFm in the same way the
        /// blue pair serves its apply button.
        /// </summary>
        internal static Bitmap bt_gry { get { return Blank(); } }
        internal static Bitmap bt_gry_click { get { return Blank(); } }
        internal static Bitmap bt_icon_home { get { return Blank(); } }
        internal static Bitmap bt_icon_home_click { get { return Blank(); } }
        internal static Bitmap bt_locationmap { get { return Blank(); } }
        internal static Bitmap bt_locationmap_enter { get { return Blank(); } }
        internal static Bitmap bt_maxwin { get { return Blank(); } }
        internal static Bitmap bt_maxwin_enter { get { return Blank(); } }
        internal static Bitmap bt_maxwin_ex { get { return Blank(); } }
        internal static Bitmap bt_meal { get { return Blank(); } }
        internal static Bitmap bt_meal_enter { get { return Blank(); } }
        internal static Bitmap bt_menu_down { get { return Blank(); } }
        internal static Bitmap bt_menu_down_click { get { return Blank(); } }
        internal static Bitmap bt_menu_up { get { return Blank(); } }
        internal static Bitmap bt_menu_up_click { get { return Blank(); } }
        internal static Bitmap bt_monitoring { get { return Blank(); } }
        internal static Bitmap bt_monitoring_enter { get { return Blank(); } }
        internal static Bitmap bt_right_nev { get { return Blank(); } }
        internal static Bitmap bt_right_nev_click { get { return Blank(); } }
        internal static Bitmap bt_terminal { get { return Blank(); } }
        internal static Bitmap bt_terminal_enter { get { return Blank(); } }
        internal static Bitmap bt_tna { get { return Blank(); } }
        internal static Bitmap bt_tna_enter { get { return Blank(); } }
        internal static Bitmap bt_user { get { return Blank(); } }
        internal static Bitmap bt_user_enter { get { return Blank(); } }
        internal static Bitmap bt_visitor { get { return Blank(); } }
        internal static Bitmap bt_visitor_enter { get { return Blank(); } }
        internal static Bitmap btn_day1_1 { get { return Blank(); } }
        internal static Bitmap btn_day1_2 { get { return Blank(); } }
        internal static Bitmap btn_day1_3 { get { return Blank(); } }
        internal static Bitmap btn_day2_1 { get { return Blank(); } }
        internal static Bitmap btn_day2_2 { get { return Blank(); } }
        internal static Bitmap btn_day2_3 { get { return Blank(); } }
        internal static Bitmap clear { get { return Blank(); } }
        internal static Bitmap copylight_text { get { return Blank(); } }
        internal static Bitmap down { get { return Blank(); } }
        internal static Bitmap enter_key1600 { get { return Blank(); } }
        internal static Bitmap exit1 { get { return Blank(); } }
        internal static Bitmap face_ddown { get { return Blank(); } }
        internal static Bitmap face_down { get { return Blank(); } }
        internal static Bitmap face_start { get { return Blank(); } }
        internal static Bitmap face_up { get { return Blank(); } }
        internal static Bitmap face_uup { get { return Blank(); } }
        internal static Bitmap form_bottombg { get { return Blank(); } }
        internal static Bitmap form_leftbg { get { return Blank(); } }
        internal static Bitmap form_rightbg { get { return Blank(); } }
        internal static Bitmap form_topbg { get { return Blank(); } }
        internal static Bitmap icon_green_light { get { return Blank(); } }
        internal static Bitmap icon_red_light { get { return Blank(); } }
        internal static Bitmap img_callman { get { return Blank(); } }
        internal static Bitmap item_access { get { return Blank(); } }
        internal static Bitmap item_meal { get { return Blank(); } }
        internal static Bitmap list_colset { get { return Blank(); } }
        internal static Bitmap list_delete { get { return Blank(); } }
        internal static Bitmap list_refresh { get { return Blank(); } }
        internal static Bitmap list_save { get { return Blank(); } }
        internal static Bitmap list_search { get { return Blank(); } }
        internal static Bitmap login_box { get { return Blank(); } }
        internal static Bitmap login_tap { get { return Blank(); } }
        internal static Bitmap login_tap_basic { get { return Blank(); } }
        internal static Bitmap mapTerminal { get { return Blank(); } }
        internal static Bitmap mapZone { get { return Blank(); } }
        internal static Bitmap mov_icon { get { return Blank(); } }
        internal static Bitmap page_preview { get { return Blank(); } }
        internal static Bitmap page_setup { get { return Blank(); } }
        internal static Bitmap printer { get { return Blank(); } }
        internal static Bitmap refresh { get { return Blank(); } }
        internal static Bitmap sample { get { return Blank(); } }
        internal static Bitmap scanner { get { return Blank(); } }
        internal static Bitmap spoon2 { get { return Blank(); } }
        internal static Bitmap state_open_1 { get { return Blank(); } }
        internal static Bitmap state_tlock_1 { get { return Blank(); } }
        internal static Bitmap state_unlock_1 { get { return Blank(); } }
        internal static Bitmap step4_1 { get { return Blank(); } }
        internal static Bitmap step4_2 { get { return Blank(); } }
        internal static Bitmap step4_3 { get { return Blank(); } }
        internal static Bitmap step4_4 { get { return Blank(); } }
        internal static Bitmap step5_1 { get { return Blank(); } }
        internal static Bitmap step5_2 { get { return Blank(); } }
        internal static Bitmap step5_3 { get { return Blank(); } }
        internal static Bitmap step5_4 { get { return Blank(); } }
        internal static Bitmap step5_5 { get { return Blank(); } }
        internal static Bitmap system { get { return Blank(); } }
        internal static Bitmap text_dravalix_s { get { return Blank(); } }
        internal static Bitmap text_dravalix_s1 { get { return Blank(); } }
        internal static Bitmap treeview_dot1 { get { return Blank(); } }
        internal static Bitmap treeview_minus { get { return Blank(); } }
        internal static Bitmap up { get { return Blank(); } }
        internal static Bitmap welcome { get { return Blank(); } }
        internal static Bitmap worktime_clickinfo { get { return Blank(); } }
        internal static Bitmap worktime_info { get { return Blank(); } }
        internal static Bitmap worktime_textbox { get { return Blank(); } }
    }
}
