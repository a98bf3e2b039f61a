namespace CalriTra.Models
{
    /// <summary>
    /// The salesperson on an invoice.
    /// </summary>
    public class SalesPerson
    {
    }
}
