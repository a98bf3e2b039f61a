namespace CalriTra.Models
{
    /// <summary>
    /// A category an item is listed under.
    /// </summary>
    public class Category
    {
    }
}
