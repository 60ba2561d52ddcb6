namespace dravalix.common
{
    /// <summary>
    /// The kinds of LogManager, one log file each (see the LogManager constructor).
    /// </summary>
    public enum LogType
    {
        Manager,
        Database,
        Socket,
        QEManager,
        BEManager,

        // The kinds of a terminal log request (Param3[1] of the request packet); 3 sends the
        // period as extra data.
        CursorLogs = 1,
        AllLogs = 2,
        UserPeriodLogs = 3,
    }
}
