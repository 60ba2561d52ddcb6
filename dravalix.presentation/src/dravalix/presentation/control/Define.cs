namespace dravalix.presentation.control
{
    public static class Define
    {
        /// <summary>
        /// The access results (L_Result) the in/out board reads and TrackControl colours.
        /// </summary>
        public enum IA_EVENT
        {
            IN = 0,
            GO_AWAY = 32,
            NOT_ALLOWED_USER = 33
        }
    }
}
