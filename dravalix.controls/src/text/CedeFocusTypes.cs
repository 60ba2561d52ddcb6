namespace dravalix.controls.text
{
    /// <summary>
    /// Which field receives the focus: the one after or before the field that cedes it, or the
    /// field that was selected last.
    /// </summary>
    internal enum Direction
    {
        Next,
        Previous,
        Last
    }

    /// <summary>
    /// Where the caret goes in the field that receives the focus when nothing is selected.
    /// </summary>
    internal enum Action
    {
        None,
        Home,
        End
    }

    /// <summary>
    /// Whether the text of the field that receives the focus is selected.
    /// </summary>
    internal enum Selection
    {
        None,
        All
    }
}
