namespace drameVik
{
    /// <summary>
    /// What a licence manager checks keys against, and how it reports them.
    /// </summary>
    public class LicenceOptions
    {
        /// <summary>
        /// The product code a key must carry.
        /// </summary>
        public string ProductCode { get; set; }

        public string ManufacturerToDisplay { get; set; }

        public string DriverDescription { get; set; }

        /// <summary>
        /// Prints a status line each time a licence is set.
        /// </summary>
        public bool ConsoleFriendly { get; set; }

        /// <summary>
        /// Logs why a key was refused.
        /// </summary>
        public bool DebugMode { get; set; }
    }
}
