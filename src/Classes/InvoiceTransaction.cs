namespace CalriTra.Classes
{
    /// <summary>
    /// A transaction posted against an invoice.
    /// </summary>
    public class InvoiceTransaction
    {
    }
}
