namespace dravalix.loader {
    /// <summary>
    /// Prepares what the main form reads at its start: Load reads the local settings, Start opens
    /// the links to the servers and reads the server's settings.
    /// </summary>
    internal interface IDravalixLoader {
        void Load();
        void Start();
    }
}
