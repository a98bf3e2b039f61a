namespace CalriTra.Models
{
    /// <summary>
    /// One price level of an item's price file.
    /// </summary>
    public class PriceFileRecord
    {
    }
}
