namespace CalriTra.Models
{
    /// <summary>
    /// A receipt of goods against a purchase order.
    /// </summary>
    public class PurchaseOrderReceipt
    {
    }
}
