using System;

namespace CalriTra.Models
{
    /// <summary>
    ///	[ActiveQuarantineTransferTrackerID] [BIGINT] IDENTITY(1,1) NOT NULL,
	/// [BatchNo] [varchar](255) NOT NULL,
	/// [PurchaseOrderNumber] [varchar](255) NULL,
	/// [ReceiptNumber] [varchar](255) NOT NULL,
	/// [ItemCode] [varchar](255) NOT NULL,
	/// [LotSerialNumber] [varchar](255) NULL,
	/// [Quantity] [int] NOT NULL,
	/// [DestinationWarehouseCode] [varchar](255) NOT NULL,
	/// [DestinationBinLocation] [varchar](255) NULL,
	/// [DateCreated] [datetime] NOT NULL,
    /// </summary>
    public class ActiveQuarantineTransferTracker
    {
        /// <summary>
        /// The BIGINT identity column is mapped to long so values beyond the int range still fit.
        /// </summary>
        public long ActiveQuarantineTransferTrackerID { get; set; }
        public string? BatchNo { get; set; }
        public string? PurchaseOrderNumber { get; set; }
        public string? ReceiptNumber { get; set; }
        public string? ItemCode { get; set; }
        /// <summary>
        /// Nullable in the table, because not every transferred item carries a lot or serial
        /// number.
        /// </summary>
        public string? LotSerialNumber { get;set; }
        public int Quantity { get; set; }
        public string? DestinationWarehouseCode { get; set; }
        public string? DestinationBinLocation { get; set; }
        /// <summary>
        /// The column is NOT NULL, so this stays a non-nullable DateTime.
        /// </summary>
        public DateTime DateCreated { get; set; }
    }
}
