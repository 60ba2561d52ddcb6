namespace dravalix.option.extraoption
{
    /// <summary>
    /// Request kind in Param3[0] of SEND_FACE_REG / SEND_IRIS_REG, which share one command value.
    /// </summary>
    public enum REQUESTUSER
    {
        USER_FACE = 1,
        USER_IRIS = 2
    }
}
