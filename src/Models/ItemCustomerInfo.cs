namespace CalriTra.Models
{
    /// <summary>
    /// An item's pricing history for one customer: last sale price, floor price and whether the
    /// last sale price is honored.
    /// </summary>
    public class ItemCustomerInfo
    {
        public decimal? LastSalePrice { get; set; }
        public decimal? FloorPrice { get; set; }
        public bool IsHonored { get; set; }
    }
}
