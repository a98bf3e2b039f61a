/*
 * Six batch kinds, numbered 0 to 5 in declaration order.
 */
namespace CalriTra.Models
{
    public enum BatchType
    {
        //batch types
        PO,
        IM,
        AP,
        ReceivingPO,
        QuarantineAdjustment,
        Adjustment
    }
}
