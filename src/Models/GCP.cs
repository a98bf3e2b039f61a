/*
 * Pairs a prefix string with the length stored for it in GCPLength.
 */
namespace CalriTra.Models
{
    public class GCP
    {
        public string Prefix { get; set; }
        public int GCPLength { get; set; }
    }
}
