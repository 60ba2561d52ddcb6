using System;
using dravalix.datamodel;

namespace dravalix.common.work
{
    /// <summary>
    /// Time-and-attendance text helpers. Clock times are minutes counted from the start of the
    /// day before the work date: 0-1439 is that day ("-HH:MM"), 1440-2879 the work date
    /// (" HH:MM" or "HH:MM") and 2880 on the next day ("+HH:MM"). Durations are plain minutes
    /// ("HH:MM"). A negative minute count means no time and shows as "".
    /// </summary>
    public class WorkUtil
    {
        private static readonly MultiLanUnique[] timeUnitText =
        {
            MultiLanUnique.TDC_TIME_UNIT0, MultiLanUnique.TDC_TIME_UNIT1, MultiLanUnique.TDC_TIME_UNIT2,
            MultiLanUnique.TDC_TIME_UNIT3, MultiLanUnique.TDC_TIME_UNIT4, MultiLanUnique.TDC_TIME_UNIT5,
            MultiLanUnique.TDC_TIME_UNIT6, MultiLanUnique.TDC_TIME_UNIT7, MultiLanUnique.TDC_TIME_UNIT8
        };

        public string ConvDHHMMfromMinute(int minute)
        {
            if (minute < 0)
                return "";
            char day = minute < 1440 ? '-' : (minute < 2880 ? ' ' : '+');
            int m = minute < 1440 ? minute : (minute < 2880 ? minute - 1440 : minute - 2880);
            return string.Format("{0}{1:D2}:{2:D2}", day, m / 60, m % 60);
        }

        /// <summary>
        /// Reads "HH:MM", " HH:MM", "-HH:MM" or "+HH:MM" (hours 0-23). Anything else gives -1.
        /// </summary>
        public int ConvDHHMMtoMinute(string time)
        {
            if (time == null)
                return -1;
            int offset = 1440;
            if (time.Length == 6)
            {
                if (time[0] == '-')
                    offset = 0;
                else if (time[0] == '+')
                    offset = 2880;
                else if (time[0] != ' ')
                    return -1;
                time = time.Substring(1);
            }
            int minute = ConvHHMMtoMinute(time);
            if (minute < 0 || time.Length != 5 || minute >= 1440)
                return -1;
            return offset + minute;
        }

        public string ConvHHMMfromMinute(int minute)
        {
            if (minute < 0)
                return "";
            return string.Format("{0:D2}:{1:D2}", minute / 60, minute % 60);
        }

        /// <summary>
        /// With the server's time shape 1 the duration shows as hours with minuteDigit decimals,
        /// for example 90 minutes and 2 digits give "1.50"; otherwise as "HH:MM".
        /// </summary>
        public string ConvHHMMfromMinute(int minute, int minuteDigit)
        {
            if (minute < 0)
                return "";
            if (SystemConfig.ServerConfig == null || SystemConfig.ServerConfig.TNA == null
                || SystemConfig.ServerConfig.TNA.timeShape != 1)
                return ConvHHMMfromMinute(minute);
            return (minute / 60.0).ToString("F" + Math.Max(minuteDigit, 0));
        }

        /// <summary>
        /// Reads "H:MM" with any number of hour digits; minutes 0-59. Anything else gives -1.
        /// </summary>
        public int ConvHHMMtoMinute(string time)
        {
            if (time == null)
                return -1;
            string t = time.Trim();
            int colon = t.IndexOf(':');
            if (colon < 1 || t.Length - colon != 3)
                return -1;
            int hour = Digits(t.Substring(0, colon));
            int minute = Digits(t.Substring(colon + 1));
            if (hour < 0 || minute < 0 || minute > 59)
                return -1;
            return hour * 60 + minute;
        }

        private static int Digits(string s)
        {
            int value = 0;
            foreach (char c in s)
            {
                if (c < '0' || c > '9')
                    return -1;
                value = value * 10 + (c - '0');
            }
            return value;
        }

        /// <summary>
        /// The name of a day of the week, 0 being Sunday as in DayOfWeek.
        /// </summary>
        public string GetDayofWeekString(int dayOfWeek)
        {
            if (dayOfWeek < 0 || dayOfWeek > 6)
                return "";
            return MultiLanguage.GetText(MultiLanUnique.TDC_DAYOFWEEK0 + dayOfWeek);
        }

        /// <summary>
        /// The text of a time unit (ShiftDetail.Unit, WorkTimeDetail.Unit); "" for an unknown one.
        /// </summary>
        public string GetTimeUnitStringFromValue(int unit)
        {
            if (unit < 0 || unit >= timeUnitText.Length)
                return "";
            return MultiLanguage.GetText(timeUnitText[unit]);
        }

        /// <summary>
        /// The unit whose text is given; 0 when none has it.
        /// </summary>
        public int GetTimeUnitValueFromString(string text)
        {
            for (int unit = 0; unit < timeUnitText.Length; unit++)
            {
                if (MultiLanguage.GetText(timeUnitText[unit]) == text)
                    return unit;
            }
            return 0;
        }

        /// <summary>
        /// The date of the week-th startDay of the month, where startDay is 1 for Sunday to 7
        /// for Saturday (the order of the weekday lists).
        /// </summary>
        public DateTime GetDateWithDayOfWeek(int year, int month, int week, int startDay)
        {
            DateTime first = new DateTime(year, month, 1);
            int dayOfWeek = ((startDay - 1) % 7 + 7) % 7;
            int diff = (dayOfWeek - (int)first.DayOfWeek + 7) % 7;
            return first.AddDays(diff + (week - 1) * 7);
        }
    }
}
