/*
 * Item code, description and sales division of one featured product.
 */
namespace CalriTra.Models
{
    public class FeaturedProduct
    {
        public string ItemCode { get; set; }
        public string ItemDesc { get; set; }
        public string SalesDiv { get; set; }
    }
}
