/*
 * Implements a clock-style time picker built from picture digits: four pictures show HH:mm, and a
 * separate day picture marks the time as previous day, same day or next day. Clicking a digit
 * picture stores the slot being edited in m_curNum, trims the shared ctmNum menu to the digits
 * allowed in that slot and opens it. Choosing a menu item then updates both the picture and the
 * matching int field. The day menu on picDiv sets m_day in the same way. The Time property turns
 * these five fields into text such as "-12:34" and parses that text back, redrawing the digits.
 * Each menu handler and the Time setter raise TimeValueChanged only when a stored value differs
 * from what it was.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.CodeDom;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;


namespace dravalix.controls
{
    public partial class ucTimeSet1 : UserControl
    {

        /// <summary>
        /// This delegate is declared inside the class, so within the class the bare name
        /// EventHandler means this type. That is why the designer code spells System.EventHandler
        /// in full when it wires the menu and picture events.
        /// </summary>
        public delegate void EventHandler(object sender, EventArgs e);
       
        /// <summary>
        /// Null while nobody is subscribed, so every raise checks it first. Subscribers receive a
        /// boxed DivType or DigitSlot as sender, never the control itself.
        /// </summary>
        public event EventHandler TimeValueChanged;

        /// <summary>
        /// This is the day marker kept in m_day. Yesterday is the first member, value 0, so it is
        /// the field's default until the constructor's Time assignment moves m_day to Today.
        /// </summary>
        enum DivType
        {
            Yesterday, Today, Tomorrow
        }
        /// <summary>
        /// Names which digit picture the shared ctmNum menu is editing. H1 and H2 are the hour tens
        /// and units, and m1 and m2 are the minute tens and units, matching the pictures from left
        /// to right and the order Hour and Minute join them.
        /// </summary>
        enum DigitSlot
        {
            H1, H2, m1, m2
        }

        /// <summary>
        /// The pic_*_Click handlers set this just before opening ctmNum, and the ctm_N_Click
        /// handlers switch on it to choose the field and picture to change. Its default is H1.
        /// </summary>
        private DigitSlot m_curNum;
        /// <summary>
        /// Read by the Time getter. The Time setter and the day menu handlers also pass it as the
        /// event sender.
        /// </summary>
        private DivType m_day;

        /// <summary>
        /// This property has only a setter. Assigning it swaps the menu that picDiv opens; it does
        /// not give the whole control a menu. Assigning null makes the next picDiv_Click throw,
        /// because that handler calls Show on this menu.
        /// </summary>
        [Category("TimeSet")]
        [Description("ContextMenuStrip")]
        public ContextMenuStrip ContextMenuStrip
        {
            set
            {
                this.picDiv.ContextMenuStrip = value;
            }
        }

        /// <summary>
        /// Replaces the day picture directly. The next pick from the day menu overwrites it again
        /// with that item's image.
        /// </summary>
        [Category("TimeSet")]
        [Description("TimeDivImage")]
        public Image TimeDivImage
        {
            set
            {
                this.picDiv.Image = value;
            }
        }

        public ucTimeSet1()
        {
            // Must run first, because every statement below uses menu items and pictures that it
            // creates.
            InitializeComponent();

            ctm_0.Text = "0";
            ctm_1.Text = "1";
            ctm_2.Text = "2";
            ctm_3.Text = "3";
            ctm_4.Text = "4";
            ctm_5.Text = "5";
            ctm_6.Text = "6";
            ctm_7.Text = "7";
            ctm_8.Text = "8";
            ctm_9.Text = "9";
            // Goes through the Time setter. '0' is not a day sign, so m_day moves from its default
            // Yesterday to Today and changed becomes true. No handler can be attached inside the
            // constructor yet, so no event fires. The digit fields are already 0, so only the day
            // changes.
            this.Time = "00:00";
        }

        /// <summary>
        /// Sets the caption and image of one day menu item: 0 is the item that selects Yesterday, 1
        /// selects Today and 2 selects Tomorrow. Any other idx leaves all three unchanged. The
        /// image set here is what the day handlers later copy into picDiv.
        /// </summary>
        public void SetDivContext(int idx, string text, Image img)
        {
            if (idx == 0)
            { ctmEve.Text = text; ctmEve.Image = img; return; }
            if (idx == 1)
            { ctmToday.Text = text; ctmToday.Image = img; return; }
            if (idx == 2)
            { ctmOvernight.Text = text; ctmOvernight.Image = img; return; }

        }
        /// <summary>
        /// Text form of the selected time: a one-char day marker followed by HH:mm. The getter
        /// always yields six chars, so its output can be fed straight back to the setter through
        /// the six-char branch.
        /// </summary>
        public string Time
        {
            get
            {
                string dayMark = "",time;

                // Maps m_day to the marker the setter accepts: '-' for Yesterday, ' ' for Today
                // and '+' for Tomorrow. Example: m_day Tomorrow with digits 0, 9, 3, 0 gives
                // "+09:30".
                if (m_day == DivType.Yesterday)
                    dayMark = "-";
                else if (m_day == DivType.Today)
                    dayMark = " ";
                else if (m_day == DivType.Tomorrow)
                    dayMark = "+";

                 time = String.Format("{0}{1}{2}:{3}{4}",dayMark,m_H1, m_H2, m_m1, m_m2);

                try{
                    DateTime t = new DateTime(2001, 1, 1, m_H1, m_H2, m_m1, m_m2);
                    return time;
                }
                catch
                {
                    // Any exception from the DateTime constructor is reported as
                    // InvalidTimeZoneException, with the same text the setter uses for a bad
                    // length.
                    throw new InvalidTimeZoneException("Wrong time");
                }
            }
            // Accepts "HH:mm" (five chars) or a marker plus "HH:mm" (six chars). The first char
            // alone decides the day: '-' gives Yesterday, '+' gives Tomorrow, and anything else,
            // including a space or a digit, gives Today. Only the four digit pictures are redrawn
            // here; picDiv's image is left as it is.
            set
            {
                // Collects whether the day or any digit differs, so one Time assignment raises at
                // most one event however many fields change.
                bool changed = false;

                // A null value throws here. An empty one throws IndexOutOfRangeException on
                // cArray[0] below, before any field changes.
                char[] cArray = value.ToCharArray();

                // The day is settled before the length is checked, so a value that then fails the
                // length test still leaves m_day changed.
                if (cArray[0] == '-')
                {
                    if (m_day != DivType.Yesterday)
                    {
                        m_day = DivType.Yesterday;

                        changed = true;
                    }
                }
                else if (cArray[0] == '+')
                {
                    if (m_day != DivType.Tomorrow)
                    {
                        m_day = DivType.Tomorrow;

                        changed = true;
                    }
                }
                else
                {
                    if (m_day != DivType.Today)
                    {
                        m_day = DivType.Today;

                        changed = true;
                    }
                }


                // Five chars: positions 0 and 1 are hour digits, 2 is the separator (its char is
                // not checked), and 3 and 4 are minute digits. Because cArray[0] was also read as
                // the day sign, a five-char value gets Today. One starting with '-' or '+' reaches
                // Convert.ToInt32 on that sign and throws FormatException after m_day has changed.
                if (cArray.Length == 5)
                {
                    // The pictures are updated before the ints. A non-digit char leaves its
                    // picture as it was and then throws in Convert.ToInt32, so earlier slots may
                    // already be redrawn and stored.
                    SetH1(cArray[0]);
                    SetH2(cArray[1]);
                    SetM1(cArray[3]);
                    SetM2(cArray[4]);

                    // Each digit field is overwritten regardless; changed only records whether any of
                    // them differed, so an unchanged value raises no event.
                    if (m_H1 != Convert.ToInt32(cArray[0].ToString()))
                        changed = true;
                    m_H1 = Convert.ToInt32(cArray[0].ToString());

                    if (m_H2 != Convert.ToInt32(cArray[1].ToString()))
                        changed = true;
                    m_H2 = Convert.ToInt32(cArray[1].ToString());

                    if (m_m1 != Convert.ToInt32(cArray[3].ToString()))
                        changed = true;
                    m_m1 = Convert.ToInt32(cArray[3].ToString());

                    if (m_m2 != Convert.ToInt32(cArray[4].ToString()))
                        changed = true;
                    m_m2 = Convert.ToInt32(cArray[4].ToString());

                 
                }
                else if (cArray.Length == 6)
                {
                    // Six chars: position 0 is the day marker, 1 and 2 the hour, 3 the separator
                    // (not checked), and 4 and 5 the minute. Example: "+07:45" sets Tomorrow, m_H1
                    // 0, m_H2 7, m_m1 4 and m_m2 5.
                    SetH1(cArray[1]);
                    SetH2(cArray[2]);
                    SetM1(cArray[4]);
                    SetM2(cArray[5]);

                    if (m_H1 != Convert.ToInt32(cArray[1].ToString()))
                        changed = true;
                    m_H1 = Convert.ToInt32(cArray[1].ToString());

                    if (m_H2 != Convert.ToInt32(cArray[2].ToString()))
                        changed = true;
                    m_H2 = Convert.ToInt32(cArray[2].ToString());

                    if (m_m1 != Convert.ToInt32(cArray[4].ToString()))
                        changed = true;
                    m_m1 = Convert.ToInt32(cArray[4].ToString());

                    if (m_m2 != Convert.ToInt32(cArray[5].ToString()))
                        changed = true;
                    m_m2 = Convert.ToInt32(cArray[5].ToString());

                }
                else
                {
                    // Any other length, including the empty string, ends here (an empty string
                    // fails earlier on cArray[0]). m_day has already been updated and no event
                    // is raised.
                    throw new InvalidTimeZoneException("Wrong time");
                }


                // The sender is the boxed DivType from m_day even when only digits changed. A
                // handler therefore sees the day here, not which slot moved.
                if (TimeValueChanged != null)
                {
                    if (changed)
                    {
                        TimeValueChanged(m_day, new EventArgs());
                    }
                }
            }
        }
        /// <summary>
        /// Joins the two hour digits as text and parses the result. For example, m_H1 1 and m_H2 5
        /// give "15", so 15, and 0 and 7 give "07", which parses to 7.
        /// </summary>
        public int Hour
        {
            get
            {
                string strHour = string.Format("{0}{1}", m_H1, m_H2);
                return Convert.ToInt32(strHour);
            }
        }

        /// <summary>
        /// Same join and parse for the minute digits: m_m1 4 and m_m2 5 give 45.
        /// </summary>
        public int Minute
        {
            get
            {
                string strMinute = string.Format("{0}{1}", m_m1, m_m2);
                return Convert.ToInt32(strMinute);
            }
        }

        /// <summary>
        /// Each field holds one decimal digit. It is set either by the Time setter or by a digit
        /// menu click, and together with m_day these fields are what Time reports.
        /// </summary>
        int m_H1, m_H2, m_m1, m_m2;



        /// <summary>
        /// m_day is assigned before the raise so handlers reading Time see the new marker. The
        /// picture is copied from the item, so it is cleared until SetDivContext supplies an image.
        /// </summary>
        private void ctmEve_Click(object sender, EventArgs e)
        {
            if (m_day != DivType.Yesterday)
            {
                m_day = DivType.Yesterday;

                // Raised with the boxed DivType as sender, matching the Time setter's event.
                if (TimeValueChanged != null)
                {
                    TimeValueChanged(m_day, new EventArgs());
                }
            }

            m_day = DivType.Yesterday;
            this.picDiv.Image = ctmEve.Image;
        }

        /// <summary>
        /// Follows the same steps as ctmEve_Click for Today. The picture comes from ctmToday's
        /// image, and an event fires only when the day actually moves.
        /// </summary>
        private void ctmDay_Click(object sender, EventArgs e)
        {
            if (m_day != DivType.Today)
            {
                m_day = DivType.Today;

                if (TimeValueChanged != null) TimeValueChanged(m_day, new EventArgs());
            }

            m_day = DivType.Today;
            this.picDiv.Image = ctmToday.Image;

        }

        /// <summary>
        /// Follows the same steps for Tomorrow, copying ctmOvernight's image into picDiv.
        /// </summary>
        private void ctmNext_Click(object sender, EventArgs e)
        {
            if (m_day != DivType.Tomorrow)
            {
                m_day = DivType.Tomorrow;

                if (TimeValueChanged != null) TimeValueChanged(m_day, new EventArgs());
            }

            m_day = DivType.Tomorrow;
            this.picDiv.Image = ctmOvernight.Image;
        }

        /// <summary>
        /// Writes digit 0 into the slot chosen by the last digit-picture click. The picture is
        /// always redrawn, but the field and the event change only when the digit differs. The
        /// sender is the boxed DigitSlot, so handlers get the slot that changed rather than the
        /// day. The nine handlers below follow the same pattern for 1 to 9.
        /// </summary>
        private void ctm_0_Click(object sender, EventArgs e)
        {
            switch (m_curNum)
            {
                case DigitSlot.H1:
                    this.pic_H1.Image = dravalix.controls.Resource.num_0;
                    if (m_H1 != 0)
                    {
                        m_H1 = 0;
                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.H2:
                    this.pic_H2.Image = dravalix.controls.Resource.num_0;
                    if (m_H2 != 0)
                    {
                        m_H2 = 0;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.m1:
                    this.pic_m1.Image = dravalix.controls.Resource.num_0;
                    if (m_m1 != 0)
                    {
                        m_m1 = 0;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.m2:
                    this.pic_m2.Image = dravalix.controls.Resource.num_0;
                    if (m_m2 != 0)
                    {
                        m_m2 = 0;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
            }

        }

        /// <summary>
        /// Digit 1, with the same steps as ctm_0_Click.
        /// </summary>
        private void ctm_1_Click(object sender, EventArgs e)
        {
            switch (m_curNum)
            {
                case DigitSlot.H1:
                    this.pic_H1.Image = dravalix.controls.Resource.num_1;
                    if (m_H1 != 1)
                    {
                        m_H1 = 1;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.H2:
                    this.pic_H2.Image = dravalix.controls.Resource.num_1;
                    if (m_H2 != 1)
                    {
                        m_H2 = 1;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.m1:
                    this.pic_m1.Image = dravalix.controls.Resource.num_1;
                    if (m_m1 != 1)
                    {
                        m_m1 = 1;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.m2:
                    this.pic_m2.Image = dravalix.controls.Resource.num_1;
                    if (m_m2 != 1)
                    {
                        m_m2 = 1;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
            }
        }

        /// <summary>
        /// Digit 2; for slot H1 this is the largest digit pic_H1_Click leaves visible.
        /// </summary>
        private void ctm_2_Click(object sender, EventArgs e)
        {
            switch (m_curNum)
            {
                case DigitSlot.H1:
                    this.pic_H1.Image = dravalix.controls.Resource.num_2;
                    if (m_H1 != 2)
                    {
                        m_H1 = 2;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.H2:
                    this.pic_H2.Image = dravalix.controls.Resource.num_2;
                    if (m_H2 != 2)
                    {
                        m_H2 = 2;
                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.m1:
                    this.pic_m1.Image = dravalix.controls.Resource.num_2;
                    if (m_m1 != 2)
                    {
                        m_m1 = 2;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.m2:
                    this.pic_m2.Image = dravalix.controls.Resource.num_2;
                    if (m_m2 != 2)
                    {
                        m_m2 = 2;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
            }
        }

        /// <summary>
        /// Digit 3, the first item pic_H1_Click hides, so after that click it is offered only for
        /// the other slots.
        /// </summary>
        private void ctm_3_Click(object sender, EventArgs e)
        {
            switch (m_curNum)
            {
                case DigitSlot.H1:
                    this.pic_H1.Image = dravalix.controls.Resource.num_3;
                    if (m_H1 != 3)
                    {
                        m_H1 = 3;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.H2:
                    this.pic_H2.Image = dravalix.controls.Resource.num_3;
                    if (m_H2 != 3)
                    {
                        m_H2 = 3;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.m1:
                    this.pic_m1.Image = dravalix.controls.Resource.num_3;
                    if (m_m1 != 3)
                    {
                        m_m1 = 3;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.m2:
                    this.pic_m2.Image = dravalix.controls.Resource.num_3;
                    if (m_m2 != 3)
                    {
                        m_m2 = 3;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());

                    }
                    break;
            }
        }

        /// <summary>
        /// Digit 4, with the same steps; visible after clicks on H2, m1 or m2.
        /// </summary>
        private void ctm_4_Click(object sender, EventArgs e)
        {
            switch (m_curNum)
            {
                case DigitSlot.H1:
                    this.pic_H1.Image = dravalix.controls.Resource.num_4;
                    if (m_H1 != 4)
                    {
                        m_H1 = 4;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.H2:
                    this.pic_H2.Image = dravalix.controls.Resource.num_4;
                    if (m_H2 != 4)
                    {
                        m_H2 = 4;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.m1:
                    this.pic_m1.Image = dravalix.controls.Resource.num_4;
                    if (m_m1 != 4)
                    {
                        m_m1 = 4;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.m2:
                    this.pic_m2.Image = dravalix.controls.Resource.num_4;
                    if (m_m2 != 4)
                    {
                        m_m2 = 4;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());

                    }
                    break;
            }
        }

        /// <summary>
        /// Digit 5, the largest digit pic_m1_Click leaves visible for the minute tens.
        /// </summary>
        private void ctm_5_Click(object sender, EventArgs e)
        {
            switch (m_curNum)
            {
                case DigitSlot.H1:
                    this.pic_H1.Image = dravalix.controls.Resource.num_5;
                    if (m_H1 != 5)
                    {
                        m_H1 = 5;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.H2:
                    this.pic_H2.Image = dravalix.controls.Resource.num_5;
                    if (m_H2 != 5)
                    {
                        m_H2 = 5;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.m1:
                    this.pic_m1.Image = dravalix.controls.Resource.num_5;
                    if (m_m1 != 5)
                    {
                        m_m1 = 5;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.m2:
                    this.pic_m2.Image = dravalix.controls.Resource.num_5;
                    if (m_m2 != 5)
                    {
                        m_m2 = 5;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());

                    }
                    break;
            }
        }

        /// <summary>
        /// Digit 6, offered only after clicks on H2 or m2, because both the H1 and m1 handlers hide
        /// items 6 to 9.
        /// </summary>
        private void ctm_6_Click(object sender, EventArgs e)
        {
            switch (m_curNum)
            {
                case DigitSlot.H1:
                    this.pic_H1.Image = dravalix.controls.Resource.num_6;
                    if (m_H1 != 6)
                    {
                        m_H1 = 6;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.H2:
                    this.pic_H2.Image = dravalix.controls.Resource.num_6;
                    if (m_H2 != 6)
                    {
                        m_H2 = 6;
                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.m1:
                    this.pic_m1.Image = dravalix.controls.Resource.num_6;
                    if (m_m1 != 6)
                    {
                        m_m1 = 6;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.m2:
                    this.pic_m2.Image = dravalix.controls.Resource.num_6;
                    if (m_m2 != 6)
                    {
                        m_m2 = 6;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
            }
        }

        /// <summary>
        /// Digit 7, with the same steps and visibility as digit 6.
        /// </summary>
        private void ctm_7_Click(object sender, EventArgs e)
        {
            switch (m_curNum)
            {
                case DigitSlot.H1:
                    this.pic_H1.Image = dravalix.controls.Resource.num_7;
                    if (m_H1 != 7)
                    {
                        m_H1 = 7;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.H2:
                    this.pic_H2.Image = dravalix.controls.Resource.num_7;
                    if (m_H2 != 7)
                    {
                        m_H2 = 7;
                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.m1:
                    this.pic_m1.Image = dravalix.controls.Resource.num_7;
                    if (m_m1 != 7)
                    {
                        m_m1 = 7;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.m2:
                    this.pic_m2.Image = dravalix.controls.Resource.num_7;
                    if (m_m2 != 7)
                    {
                        m_m2 = 7;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
            }
        }

        /// <summary>
        /// Digit 8, with the same steps and visibility as digit 6.
        /// </summary>
        private void ctm_8_Click(object sender, EventArgs e)
        {
            switch (m_curNum)
            {
                case DigitSlot.H1:
                    this.pic_H1.Image = dravalix.controls.Resource.num_8;
                    if (m_H1 != 8)
                    {
                        m_H1 = 8;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.H2:
                    this.pic_H2.Image = dravalix.controls.Resource.num_8;
                    if (m_H2 != 8)
                    {
                        m_H2 = 8;
                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.m1:
                    this.pic_m1.Image = dravalix.controls.Resource.num_8;
                    if (m_m1 != 8)
                    {
                        m_m1 = 8;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.m2:
                    this.pic_m2.Image = dravalix.controls.Resource.num_8;
                    if (m_m2 != 8)
                    {
                        m_m2 = 8;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
            }
        }

        /// <summary>
        /// Digit 9, the last of the ten digit handlers, with the same steps as ctm_0_Click.
        /// </summary>
        private void ctm_9_Click(object sender, EventArgs e)
        {

            switch (m_curNum)
            {
                case DigitSlot.H1:
                    this.pic_H1.Image = dravalix.controls.Resource.num_9;
                    if (m_H1 != 9)
                    {
                        m_H1 = 9;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.H2:
                    this.pic_H2.Image = dravalix.controls.Resource.num_9;
                    if (m_H2 != 9)
                    {
                        m_H2 = 9;
                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.m1:
                    this.pic_m1.Image = dravalix.controls.Resource.num_9;
                    if (m_m1 != 9)
                    {
                        m_m1 = 9;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
                case DigitSlot.m2:
                    this.pic_m2.Image = dravalix.controls.Resource.num_9;
                    if (m_m2 != 9)
                    {
                        m_m2 = 9;

                        if (TimeValueChanged != null) TimeValueChanged(m_curNum, new EventArgs());
                    }
                    break;
            }
        }

        /// <summary>
        /// Picks the digit image for the hour-tens picture from a character. Characters other than
        /// '0' to '9' match no case and leave the picture unchanged. Only the Time setter calls
        /// this method and the three below.
        /// </summary>
        private void SetH1(char strH1)
        {
            switch (strH1)
            {
                case '0':
                    this.pic_H1.Image = dravalix.controls.Resource.num_0;

                    break;
                case '1':
                    this.pic_H1.Image = dravalix.controls.Resource.num_1;

                    break;
                case '2':
                    this.pic_H1.Image = dravalix.controls.Resource.num_2;

                    break;
                case '3':
                    this.pic_H1.Image = dravalix.controls.Resource.num_3;

                    break;
                case '4':
                    this.pic_H1.Image = dravalix.controls.Resource.num_4;

                    break;
                case '5':
                    this.pic_H1.Image = dravalix.controls.Resource.num_5;

                    break;
                case '6':
                    this.pic_H1.Image = dravalix.controls.Resource.num_6;

                    break;
                case '7':
                    this.pic_H1.Image = dravalix.controls.Resource.num_7;

                    break;
                case '8':
                    this.pic_H1.Image = dravalix.controls.Resource.num_8;

                    break;
                case '9':
                    this.pic_H1.Image = dravalix.controls.Resource.num_9;

                    break;
            }
        }

        /// <summary>
        /// Same character-to-image mapping as SetH1, for the hour-units picture.
        /// </summary>
        private void SetH2(char strH2)
        {
            switch (strH2)
            {
                case '0':
                    this.pic_H2.Image = dravalix.controls.Resource.num_0;

                    break;
                case '1':
                    this.pic_H2.Image = dravalix.controls.Resource.num_1;

                    break;
                case '2':
                    this.pic_H2.Image = dravalix.controls.Resource.num_2;

                    break;
                case '3':
                    this.pic_H2.Image = dravalix.controls.Resource.num_3;

                    break;
                case '4':
                    this.pic_H2.Image = dravalix.controls.Resource.num_4;

                    break;
                case '5':
                    this.pic_H2.Image = dravalix.controls.Resource.num_5;

                    break;
                case '6':
                    this.pic_H2.Image = dravalix.controls.Resource.num_6;

                    break;
                case '7':
                    this.pic_H2.Image = dravalix.controls.Resource.num_7;

                    break;
                case '8':
                    this.pic_H2.Image = dravalix.controls.Resource.num_8;

                    break;
                case '9':
                    this.pic_H2.Image = dravalix.controls.Resource.num_9;

                    break;
            }
        }

        /// <summary>
        /// Same mapping, for the minute-tens picture.
        /// </summary>
        private void SetM1(char strm1)
        {
            switch (strm1)
            {
                case '0':
                    this.pic_m1.Image = dravalix.controls.Resource.num_0;

                    break;
                case '1':
                    this.pic_m1.Image = dravalix.controls.Resource.num_1;

                    break;
                case '2':
                    this.pic_m1.Image = dravalix.controls.Resource.num_2;

                    break;
                case '3':
                    this.pic_m1.Image = dravalix.controls.Resource.num_3;

                    break;
                case '4':
                    this.pic_m1.Image = dravalix.controls.Resource.num_4;

                    break;
                case '5':
                    this.pic_m1.Image = dravalix.controls.Resource.num_5;

                    break;
                case '6':
                    this.pic_m1.Image = dravalix.controls.Resource.num_6;

                    break;
                case '7':
                    this.pic_m1.Image = dravalix.controls.Resource.num_7;

                    break;
                case '8':
                    this.pic_m1.Image = dravalix.controls.Resource.num_8;

                    break;
                case '9':
                    this.pic_m1.Image = dravalix.controls.Resource.num_9;

                    break;
            }
        }

        /// <summary>
        /// Same mapping, for the minute-units picture.
        /// </summary>
        private void SetM2(char strm2)
        {
            switch (strm2)
            {
                case '0':
                    this.pic_m2.Image = dravalix.controls.Resource.num_0;

                    break;
                case '1':
                    this.pic_m2.Image = dravalix.controls.Resource.num_1;

                    break;
                case '2':
                    this.pic_m2.Image = dravalix.controls.Resource.num_2;

                    break;
                case '3':
                    this.pic_m2.Image = dravalix.controls.Resource.num_3;

                    break;
                case '4':
                    this.pic_m2.Image = dravalix.controls.Resource.num_4;

                    break;
                case '5':
                    this.pic_m2.Image = dravalix.controls.Resource.num_5;

                    break;
                case '6':
                    this.pic_m2.Image = dravalix.controls.Resource.num_6;

                    break;
                case '7':
                    this.pic_m2.Image = dravalix.controls.Resource.num_7;

                    break;
                case '8':
                    this.pic_m2.Image = dravalix.controls.Resource.num_8;

                    break;
                case '9':
                    this.pic_m2.Image = dravalix.controls.Resource.num_9;

                    break;
            }
        }

   

        /// <summary>
        /// Opens whatever menu is currently attached to picDiv, which is the day menu unless the
        /// ContextMenuStrip property replaced it. The menu appears just below the day picture,
        /// placed relative to the whole control at x 0.
        /// </summary>
        private void picDiv_Click(object sender, EventArgs e)
        {
            picDiv.ContextMenuStrip.Show(this, 0, this.picDiv.Height);
        }

        /// <summary>
        /// m_curNum is set before the menu opens, because the item click handler reads it to know
        /// which slot to change. Items 3 to 9 are hidden so the hour tens offers 0, 1 and 2. Items
        /// 0 to 2 are not touched here, and no handler hides them.
        /// </summary>
        private void pic_H1_Click(object sender, EventArgs e)
        {
            m_curNum = DigitSlot.H1;

            ctm_3.Visible = false;
            ctm_4.Visible = false;
            ctm_5.Visible = false;
            ctm_6.Visible = false;
            ctm_7.Visible = false;
            ctm_8.Visible = false;
            ctm_9.Visible = false;
            ctmNum.Show(this.pic_H1, 0, this.pic_H1.Height);
        }

        /// <summary>
        /// Makes all ten digits visible, undoing what the H1 and m1 handlers hid, because ctmNum is
        /// shared by all four pictures and keeps its last visibility.
        /// </summary>
        private void pic_H2_Click(object sender, EventArgs e)
        {
            m_curNum = DigitSlot.H2;

            ctm_0.Visible = true;
            ctm_1.Visible = true;
            ctm_2.Visible = true;
            ctm_3.Visible = true;
            ctm_4.Visible = true;
            ctm_5.Visible = true;
            ctm_6.Visible = true;
            ctm_7.Visible = true;
            ctm_8.Visible = true;
            ctm_9.Visible = true;
            ctmNum.Show(this.pic_H2, 0, this.pic_H2.Height);
        }

        /// <summary>
        /// Offers 0 to 5 for the minute tens. Items 3 to 5 are made visible again in case
        /// pic_H1_Click hid them, and 6 to 9 are hidden.
        /// </summary>
        private void pic_m1_Click(object sender, EventArgs e)
        {
            m_curNum = DigitSlot.m1;

            ctm_3.Visible = true;
            ctm_4.Visible = true;
            ctm_5.Visible = true;
            ctm_6.Visible = false;
            ctm_7.Visible = false;
            ctm_8.Visible = false;
            ctm_9.Visible = false;
            ctmNum.Show(this.pic_m1, 0, this.pic_m1.Height);
        }

        /// <summary>
        /// Like pic_H2_Click, it makes all ten digits visible for the minute units and opens the
        /// menu below this picture.
        /// </summary>
        private void pic_m2_Click(object sender, EventArgs e)
        {
            m_curNum = DigitSlot.m2;

            ctm_0.Visible = true;
            ctm_1.Visible = true;
            ctm_2.Visible = true;
            ctm_3.Visible = true;
            ctm_4.Visible = true;
            ctm_5.Visible = true;
            ctm_6.Visible = true;
            ctm_7.Visible = true;
            ctm_8.Visible = true;
            ctm_9.Visible = true;
            ctmNum.Show(this.pic_m2, 0, this.pic_m2.Height);
        }

        /// <summary>
        /// Hooked to Resize by InitializeComponent. The body does nothing, so the pictures stay at
        /// their designer positions: day at x 3, H1 at 40, H2 at 68, the colon at 98, m1 at 112 and
        /// m2 at 140.
        /// </summary>
        private void ucTimeSet_Resize(object sender, EventArgs e)
        {
        }
    
    }
}
