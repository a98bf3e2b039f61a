namespace CalriTra.Models
{
    /// <summary>
    /// The customer on an invoice.
    /// </summary>
    public class Customer
    {
    }
}
