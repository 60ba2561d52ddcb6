namespace dravalix.datamodel
{
    /// <summary>
    /// Answers of the mobile key web service to a MOBILEKEY_STATUS request (Param2 of the reply)
    /// that leave the key unusable. The code names no numbers for them, so they take values the
    /// other mobile key codes (Common.GetMkeyErrorCode) do not use.
    /// </summary>
    public enum MkeyErrorCode
    {
        ERR_MKEYWEBSERVICE_SUCCESS_BLOCK = 601,
        ERR_MKEYWEBSERVICE_ALREADY_BLOCK = 602,
        ERR_MKEYWEBSERVICE_PRIVATEKEY_EXPIRED = 603,
    }
}
