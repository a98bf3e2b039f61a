namespace CalriTra.Models
{
    /// <summary>
    /// A lot of an item held in stock.
    /// </summary>
    public class ItemLot
    {
    }
}
