namespace CalriTra.Classes
{
    /// <summary>
    /// Base of the response classes, carrying the error messages that a call reports.
    /// </summary>
    public class BaseResponse
    {
        public List<string> ErrorMessages { get; set; }
    }
}
