/*
 * Declares two enums, ColumnType and ClickType, whose constants take implicit values starting at
 * 0.
 */
namespace dravalix.presentation.view
{
    public enum ColumnType
    {
        Monitoring,
        Terminal,
        Employee,
        Visitor,
        Blacklist
    }

    public enum ClickType
    {
        Find,
        SetColumns,
        Refresh,
        Save
    }
}
