/*
 * A request for suggested products, given item codes, a customer number and a price file.
 */
namespace CalriTra.Classes
{
    public class SuggestedProductRequest
    {
        public string[] ItemCodes { get; set; }

        public string CustomerNo { get; set; }

        public string PriceFile { get; set; }
    }
}
