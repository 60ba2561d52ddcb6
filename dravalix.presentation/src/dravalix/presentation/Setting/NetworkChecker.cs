namespace dravalix.presentation.Setting
{
    /// <summary>
    /// Whether the network checker is collecting: while it is, the main form stores each
    /// terminal's network answer through DBFunction.GetNetworkChecker_1.
    /// </summary>
    public static class NetworkChecker
    {
        public static bool IsCheck;
    }
}
