namespace dravalix.presentation.view.monitor
{
    /// <summary>
    /// This ClickType is separate from the one in dravalix.presentation.view; qualify by namespace
    /// when both are imported.
    /// </summary>
    public enum ClickType
    {
        Clear,
        SetColumns
    }
}
