/*
 * Pairs a server URL with an API key value.
 */
namespace CalriTra.Models
{
    public class Args
    {
        public string? ServerUrl { get; set; }
        public string? apiKey { get; set; }
    }
}
