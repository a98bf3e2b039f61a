/*
 * Tracks one received item through quarantine: its serial number, GTIN, lot and item code,
 * quantity, optional expiry, purchase order and receipt references, and flags for being moved in,
 * having EPCIS content, being moved out and a pending transfer. BinLocations starts as an empty
 * list rather than null, and IsDetailExpanded starts false.
 */
using MessagePack;
using System;
using System.Collections.Generic;

namespace CalriTra.Models
{
    public class EPCISQuarantine
    {
        public long EPCISQuarantineID { get; set; }

        public string SerialNumber { get; set; }

        public string GTIN { get; set; }

        public string Lot { get; set; }

        public string ItemCode { get; set; }

        public int Quantity { get; set; }

        public DateTime? ExpirationDate { get; set; }

        public string PurchaseOrderNumber { get; set; }

        public string ReceiptNumber { get; set; }

        public int TicketReference { get; set; }

        public bool HasBeenMovedIntoQuarantine { get; set; }

        public bool HasReceivedEPCISContent { get; set; }

        public bool HasBeenMovedOutOfQuarantine { get; set; }

        public bool IsTransferPending { get; set; }

        public DateTime DateCreated { get; set; }

        public List<ItemBinLocation> BinLocations { get; set; } = new List<ItemBinLocation>();

        public bool IsDetailExpanded { get; set; } = false;
    }
}
