namespace CalriTra.Models
{
    /// <summary>
    /// An item's demand figures.
    /// </summary>
    public class DemandInfo
    {
    }
}
