namespace CalriTra.Models
{
    /// <summary>
    /// An order line item's availability.
    /// </summary>
    public class ItemAvailability
    {
    }
}
