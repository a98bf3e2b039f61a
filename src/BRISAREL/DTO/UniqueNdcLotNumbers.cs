/*
 * Groups child item ids under one NDC and lot number and summarises how many "drug"-type items
 * were received. Both the received count and the receipt status filter ItemIds by
 * _eachProductType, so items of other types never affect either result.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalriTra.BRISAREL.DTO
{
    public class UniqueNdcLotNumbers
    {
        public string CompositeKey { get; set; }
        public string NDC { get; set; }
        public string LotNumber { get; set; }
        public int ProductCount { get; set; }
        public List<EpcChildItemId> ItemIds { get; set; } = new List<EpcChildItemId>();


        public const string _eachProductType = "drug";

        public int QuantityReceived
        {
            get
            {
                return ItemIds.Where(x => x.ProductType == _eachProductType).Where(x => x.WasReceived).Count();
            }
        }

        public enum ReceiptStatus
        {
            NotYetReceived,
            PartiallyReceived,
            FullyReceived
        }

        public ReceiptStatus GetReceiptStatus()
        {
            // All is true on an empty sequence, so a lot with no "drug" items reports
            // FullyReceived. With two drug items and one received, both checks fail and
            // PartiallyReceived results.
            if(ItemIds.Where(x => x.ProductType == _eachProductType).All(x => x.WasReceived))
            {
                return ReceiptStatus.FullyReceived;
            }
            else if (ItemIds.Where(x => x.ProductType == _eachProductType).All(x => !x.WasReceived))
            {
                return ReceiptStatus.NotYetReceived;
            }
            else
            {
                return ReceiptStatus.PartiallyReceived;
            }
        }
    }
}
