/*
 * Carries one item's stock in a warehouse bin: its lot, expiration and received dates, its on-hand
 * and allocated counts, and fields for moving a quantity to a new bin. Only
 * IsTransferringToMainWarehouse has an explicit default, false; every other field starts at its
 * type default.
 */
using System;

namespace CalriTra.Models
{
    public class ItemBinLocation
    {
        public string WarehouseCode { get; set; }
        public string BinLocation { get; set; }
        public string NewBinLocation { get; set; }
        public string NewBinLocationValue { get; set; }
        public string BinLocationPrimary1 { get; set; }
        public string Aisle { get; set; }
        public string ItemCode { get; set; }
        public int QuantityOnHand { get; set; }
        public int QuantityToTransfer { get; set; }
        public int QuantityAllocated { get; set; }
        public string PurchaseOrderNo { get; set; }
        public string LotSerialNo { get; set; }
        public string NDC10 { get; set; }
        public string AutoCompleteDisplayText { get; set; }
        public DateTime ExpirationDate { get; set; }
        public DateTime LastReceivedDate { get; set; }
        public bool IsTransferringToMainWarehouse { get; set; } = false;
    }
}
