/*
 * A flat record of one lot's stock in a bin, with its vendor, buyer, last note and dates. The
 * dates are non-nullable, so a missing date reads as DateTime.MinValue.
 */
using System;

namespace CalriTra.Models
{
    public class ItemExpirationLookup
    {
        public string WarehouseCode { get; set; }
        public string BinLocation { get; set; }
        public string ItemCode { get; set; }
        public string ItemCodeDesc { get; set; }
        public int QuantityOnHand { get; set; }
        public int QuantityAllocated { get; set; }
        public string PrimaryVendorNo { get; set; }
        public string LotSerialNo { get; set; }
        public string NDC { get; set; }
        public string BuyerCode { get; set; }
        public DateTime ExpirationDate { get; set; }
        public DateTime LastReceivedDate { get; set; }
        public string LastNote { get; set; }
    }
}
