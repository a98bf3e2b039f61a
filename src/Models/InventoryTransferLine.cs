/*
 * Represents one line of an inventory adjustment or transfer request, mapped by Dapper.Contrib to
 * the table named in the Table attribute. A line records the item, source and target bin and
 * warehouse, the quantity change, and the kind of adjustment: transfer, shortage or overage,
 * damage, vendor return, disposal or controlled substance. It also holds four submitting user and
 * date pairs for the form, warehouse, finance and controls stages. Properties marked Computed,
 * such as NDC, Price and ItemBinLocation, are left out when Dapper.Contrib inserts or updates the
 * row but can still be filled from query results.
 */
using Dapper.Contrib.Extensions;
using System;

namespace CalriTra.Models
{
    [Table("ALVORIA_Intranet.WHSE.InventoryAdjustmentForm")]
    public class InventoryTransferLine
    {
        /// <summary>
        /// Key tells Dapper.Contrib that the database generates LineID, so Insert leaves it out and
        /// returns the new value.
        /// </summary>
        [Key]
        public int LineID { get; set; }
        public string GroupID { get; set; }
        public string ApprovalState { get; set; }
        public bool ControlsApproved { get; set; }
        public string ItemCode { get; set; }
        [Computed]
        public string NDC { get; set; }
        [Computed]
        public string Manufacturer { get; set; }
        public string Note { get; set; }
        public string WarehouseSubmissionUser { get; set; }
        public string FinanceSubmissionUser { get; set; }
        public string FormSubmissionUser { get; set; }
        public string ControlsSubmissionUser { get; set; }
        [Computed]
        public string FormSubmissionUserEmail { get; set; }
        public DateTime? FormSubmissionDate { get; set; }
        public DateTime? WarehouseSubmissionDate { get; set; }
        public DateTime? FinanceSubmissionDate { get; set; }
        public DateTime? ControlsSubmissionDate { get; set; }
        public string ProductLot{ get; set; }
        public string BinLocation { get; set; }
        public string Warehouse { get; set; }
        public string TransferBinLocation { get; set; }
        public string TransferWarehouse { get; set; }
        public bool IsAdding { get; set; }
        public bool IsTransferItem { get; set; }
        public bool IsApproved { get; set; }
        public bool IsShortageOverage { get; set; }
        public bool IsDamaged { get; set; }
        public bool IsVendorReturn { get; set; }
        public string RANumber { get; set; }
        public bool IsDisposal { get; set; }
        public string DisposalMethod { get; set; }
        public bool IsControlledSubstance { get; set; }
        public int QuantityChange { get; set; }
        public string DamagedState { get; set; }
        public string AffectedPO { get; set; }
        [Computed]
        public decimal Price { get; set; }
        [Computed]
        public string VendorName { get; set; }
        [Computed]
        public ItemBinLocation? ItemBinLocation { get; set; }
        /// <summary>
        /// This is a shallow copy: ItemBinLocation is the same object in the clone and the
        /// original, so changing its contents affects both.
        /// </summary>
        public InventoryTransferLine GetMemberwiseClone()
        {
            return (InventoryTransferLine)this.MemberwiseClone();
        }
    }
}
