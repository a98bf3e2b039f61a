namespace CalriTra.Classes
{
    /// <summary>
    /// Values shared across the library.
    /// </summary>
    public static class GlobalConstants
    {
        /// <summary>
        /// Keyed by the domain-user prefixes that Employee.HealthCheck accepts; the value names the
        /// domain.
        /// </summary>
        public static readonly Dictionary<string, string> DomainPrefixes = new Dictionary<string, string>
        {
            { "TORLEVEX", "TORLEVEX" }
        };
    }
}
