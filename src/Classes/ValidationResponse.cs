/*
 * A validation result that starts out valid, with no errors and empty message and reason lists.
 */
namespace CalriTra.Classes
{
    public class ValidationResponse : BaseResponse
    {
        /// <summary>
        /// Reasons is also set by its field initializer, so it is non-null either way.
        /// </summary>
        public ValidationResponse()
        {
            Valid = true;
            Errors = false;
            ErrorMessages = new List<string>();
            Reasons = new List<string>();
        }

        public bool Valid { get; set; }
        public bool Errors { get; set; }

        public List<string> Reasons = new List<string>();
    }
}
