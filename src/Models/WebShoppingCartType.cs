/*
 * Four shopping cart kinds; Normal is 0 and therefore the default.
 */
namespace CalriTra.Models
{
    public enum WebShoppingCartType
    {

        Normal,
        GroundOnly,
        Fridge,
        C2

    }
}
