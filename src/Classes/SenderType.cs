/*
 * Seven sender kinds, numbered 0 to 6 in declaration order, so reordering them changes their
 * numeric values.
 */
namespace CalriTra.Classes
{
    public enum SenderType
    {
        LORVIVIOMarkup,
        Storefront,
        KeyStore,
        Integration,
        ShipCheck,
        OrderEntry,
        Clarity
    }
}
