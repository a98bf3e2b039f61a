/*
 * Five order or document kinds, numbered 0 to 4.
 */
namespace CalriTra.ZenroVia.Models
{
    public enum OrderType
    {
        PO,
        ASN,
        SO,
        WO,
        EPCIS
    }
}
