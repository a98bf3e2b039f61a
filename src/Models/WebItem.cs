namespace CalriTra.Models
{
    /// <summary>
    /// An item as shown in the web store.
    /// </summary>
    public class WebItem
    {
    }
}
