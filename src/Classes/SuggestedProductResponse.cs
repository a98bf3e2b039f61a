/*
 * One suggested product row: item code, NDC, description, manufacturer, size, decimal price, and
 * its storefront product and variant IDs.
 */
namespace CalriTra.Classes
{
    public class SuggestedProductResponse
    {
        public string ItemCode { get; set; }
        public string NDC { get; set; }
        public string Description { get; set; }
        public string Manufacturer { get; set; }
        public string Size { get; set; }
        public decimal Price { get; set; }
        public int StorefrontID { get; set; }
        public int StorefrontVariantID { get; set; }
    }
}
