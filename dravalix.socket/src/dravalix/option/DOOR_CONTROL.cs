namespace dravalix.option
{
    /// <summary>
    /// Door action sent in Param3[0] of SEND_OPENDOOR: 0 opens, 1 unlocks, 2 locks.
    /// </summary>
    public enum DOOR_CONTROL
    {
        OPEN = 0,
        UNLOCK_CONTROL = 1,
        LOCK_CONTROL = 2,
        DONT_OPEN_BUT_BUTTON_MODE = 3
    }
}
