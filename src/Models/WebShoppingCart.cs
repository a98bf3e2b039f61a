namespace CalriTra.Models
{
    /// <summary>
    /// A customer's web shopping cart.
    /// </summary>
    public class WebShoppingCart
    {
    }
}
