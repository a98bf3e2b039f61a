namespace CalriTra.Classes
{
    /// <summary>
    /// Result of a health check: whether the record is healthy and each reason it is not. Reason
    /// starts empty so the checks can add to it straight away.
    /// </summary>
    public class HealthCheckResponse
    {
        public bool Healthy { get; set; }
        public List<string> Reason { get; set; } = new List<string>();
    }
}
