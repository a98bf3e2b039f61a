/*
 * Two status enums; the description enum adds Received after the shared EPCIS and Active values.
 */
namespace CalriTra.ZenroVia.Models
{
    public enum StatusType
    {
        EPCIS,
        Active
    }

    public enum StatusDescriptionEnum
    {
        EPCIS,
        Active,
        Received
    }
}
