/*
 * Wraps an error payload under errorDetails with a numeric code, a type string and a reason; the
 * C# names Code and Type differ from the JSON keys errorCode and errorType.
 */
using System.Text.Json.Serialization;

namespace CalriTra.BRISAREL.Events
{
    public class EPCIS_Events_ErrorDetails
    {
        [JsonPropertyName("errorDetails")]
        public ErrorDetails Error { get; set; }
        public class ErrorDetails
        {
            [JsonPropertyName("errorCode")]
            public int Code { get; set; }

            [JsonPropertyName("errorType")]
            public string Type { get; set; }

            [JsonPropertyName("reason")]
            public string Reason { get; set; }
        }
    }
}
