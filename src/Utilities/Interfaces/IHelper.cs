/*
 * A contract for string and number utilities: parsing to a nullable int, escaping, padding,
 * substring and replace helpers, bin and number formatting, salted hashing and search term
 * splitting.
 */
namespace CalriTra.Utilities.Interfaces
{
    public interface IHelper
    {
        int? ToNullableInt(string s);

        string EscapeCharacters(string inputString);

        string AddToStartOfString(string s, int digitCount = 7);

        string Right(string sValue, int iMaxLength);

        string ReplaceFirst(string text, string search, string replace);

        string FormatBin(string bin);

        /// <summary>
        /// Returns its two results through ref parameters rather than a return value.
        /// </summary>
        void DeterminePatternLength(string b, ref int lengthOfCurrentPattern, ref bool isCurrentPatternAlpha);

        string HashString(string text, string salt = "");
        Tuple<string, string> SearchTermProcessor(string searchTerm);

        string FormatNumber(string strNumber);
    }
}
