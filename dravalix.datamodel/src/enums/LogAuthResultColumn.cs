/*
 * Names sixteen authentication-log result columns, numbered implicitly from Check = 0 through
 * Coordinate = 15.
 */
namespace dravalix.datamodel.enums
{
    public enum LogAuthResultColumn
    {
        Check,
        Date,
        Time,
        TerminalID,
        UserID,
        UserName,
        Unique,
        Office,
        Class,
        Mode,
        Type,
        CardSerial,
        Result,
        Property,
        ExternalDevice,
        Coordinate
    }
}
