/*
 * Maps an item ID to its NDC in full, ten-digit and compressed forms, along with the product type,
 * an optional sellable unit count and the WasSentToRts flag.
 */
namespace CalriTra.Models
{
    public class GTINProducts
    {
        public string ItemId { get; set; }
        public string NDC { get; set; }
        public string NDC10 { get; set; }
        public string NDC10Compressed { get; set; }
        public string ProductType { get; set; }
        public int? SellableUnitCount { get; set; }
        public bool WasSentToRts { get; set; }
    }
}
