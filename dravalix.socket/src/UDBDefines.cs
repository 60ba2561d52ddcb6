namespace dravalix.socket
{
    /// <summary>
    /// Table expressions passed as the table name of dbFetchRead / dbRecordRead.
    /// </summary>
    public static class DBQuery
    {
        /// <summary>
        /// Meal windows (a) joined to the meal codes that use them (b) through b.C_Code2.
        /// </summary>
        public const string Q_FROM_IMEAL_JOIN_TMEALINFO = "iMeal a, tMealInfo b";
    }

    /// <summary>
    /// Text column widths; a receive buffer is one byte longer.
    /// </summary>
    public enum DefColLength
    {
        // A meal time is a sign followed by HHmm, such as "+0200".
        MEALTIME1 = 5,
        MEALTIME2 = 5
    }
}
