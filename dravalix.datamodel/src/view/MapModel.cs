namespace dravalix.datamodel
{
    /// <summary>
    /// The log class of a terminal event (NOTIFY_TO_CLIENT Param2 high word) that the location
    /// view reads: the same codes the monitor's event list handles (3 user, 6 zone, 100 and up
    /// the alarm unit's classes).
    /// </summary>
    public enum LOGCLASS
    {
        USER = 3,
        ZONE = 6,
        ACU = 100,
    }

    /// <summary>
    /// The detail of a terminal event (Param2 low word): the user panic code, and the high byte
    /// of a zone event that arms or disarms the zone in its low byte.
    /// </summary>
    public enum LOGDETAIL
    {
        LOC_USER_PANIC = 39,
        LOC_ZONE_ARM = 0x46,
        LOC_ZONE_DISARM = 0x47,
    }

    /// <summary>
    /// The qualifier digit of an alarm unit's event text (Alarm_data.Qualifier): 1 a new event,
    /// 3 a restore.
    /// </summary>
    public enum ACUQUALIFIR
    {
        NEW = 1,
        RESTORE = 3,
    }
}
