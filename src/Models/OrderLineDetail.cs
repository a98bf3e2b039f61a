using CalriTra.Classes;
using System;
using System.Collections.Generic;

namespace CalriTra.Models
{
    /// <summary>
    /// An Item with order-line fields for quantity, price, discount, SOMS and coordinator work.
    /// </summary>
    public class OrderLineDetail : Item
    {
        public int LineID { get; set; }
        public int QuantityOrdered { get; set; }
        public int QuantityPacked { get; set; }
        public string NeedsPricing { get; set; }
        public string PromoCode1 { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal UnitCost { get; set; }
        public decimal PriceRequested { get; set; }
        public string PricingComplete { get; set; }
        public bool Allowed { get; set; }
        public string RejectionReason { get; set; }
        public string GTIN { get; set; }
        public string EDIItemCode { get; set; }
        public string QtyAdjustReason { get; set; }
        public string SalesOrderNo { get; set; }
        public string InvoiceNo { get; set; }
        public int QuantityAllowed { get; set; }
        public int QuantityShipped { get; set; }
        public int QuantityReceived { get; set; }
        public int QuantityBackordered { get; set; }
        public int QuantityInvoiced { get; set; }
        public DateTime DateCreated { get; set; }
        public int D404_QtyAllocated { get; set; }
        public bool IsAlreadyOnSO { get; set; }
        public bool AllowPromo { get; set; }
        public decimal Discount { get; set; }
        public string HasDiscount { get; set; }
        public decimal ExtensionAmt { get; set; }
        public string PullFromWarehouse { get; set; }
        public decimal PCA { get; set; }
        public decimal CounteredPrice { get; set; }
        public decimal FloorPrice { get; set; }
        public string POPastDue { get; set; }
        public string RecordID { get; set; }
        public string PriceRequest { get; set; }
        public string UserSelectedLot { get; set; }
        /// <summary>
        /// A public field, not a property, so serializers or mappers that only handle properties
        /// skip it.
        /// </summary>
        public List<ItemLot> ItemLots = new List<ItemLot>();

        // Promotion Related
        public decimal PromoAmt { get; set; }

        // LLF & PLF Related
        public string LineKey { get; set; }

        public string CoordinatorAction { get; set; }
        public string CoordinatorCredited { get; set; }
        public string Comment { get; set; }

        // SOMS Related
        public string SomsReason { get; set; }

        public string SomsReasonOther { get; set; }
        public string SomsFlag { get; set; }
        public int SomsFlagID { get; set; }
        public int SomsAverage { get; set; }
        public int SomsCurrent { get; set; }
        public string SomsStatus { get; set; }

        /// <summary>
        /// Net amount per shipped unit; nothing shipped or a non-positive net gives 0. For example,
        /// 100 extension with 10 discount over 9 shipped gives 10.
        /// </summary>
        public decimal NetPerUnit
        {
            get
            {
                if (QuantityShipped > 0 && ExtensionAmt - Discount > 0)
                    return (ExtensionAmt - Discount) / QuantityShipped;
                else
                    return 0;
            }
        }

        public int? CoordinatorQuantityAdded { get; set; }

        public string PrimaryBin { get; set; }
        public string Bins { get; set; }
        public string LotLocationToPullStockFrom { get; set; }
        public bool DailyLimitOverridden { get; set; }
        public bool SpecialCase { get; set; }
        public bool NewItem { get; set; }

        public bool NewPriceRequested { get; set; }
        public ItemAvailability ItemAvailability { get; set; } 
        public int QuarantineQuantity { get; set; }
        
        /// <summary>
        /// Unlike NetPerUnit, this can be negative when Discount exceeds ExtensionAmt.
        /// </summary>
        public decimal TotalAmt { get { return ExtensionAmt - Discount; } }
        
        public OrderLineDetail()
        {
            Allowed = true;
            PriceRequested = 0;
            Discount = 0;
            IsAlreadyOnSO = false;
            // Runs while QuantityOrdered is still 0, so QuantityAllowed starts at 0 and must be
            // set after the quantities load.
            QuantityAllowed = QuantityOrdered;
        }

        /// <summary>
        /// Get the total extension amount for this line detail
        /// </summary>
        /// <returns></returns>
        public decimal GetExtendedAmount()
        {
            // Quantity times unit price, rounded to cents; for example 3 × 1.235 gives 3.705,
            // which rounds to 3.70.
            return Math.Round(QuantityAllowed * UnitPrice, 2);
        }

        /// <summary>
        /// Method to return if a price was requested for this line detail (is it 0?)
        /// </summary>
        /// <returns></returns>
        public bool IsPriceRequested0()
        {
            // A requested price of 0 means no price was requested, not a free line.
            return this.PriceRequested == decimal.Zero;
        }

        /// <summary>
        /// Get the actual calculated discount that was either provided or requested for discounting
        /// </summary>
        /// <returns></returns>
        public decimal GetCalculatedDiscountRequested()
        {
            // Return the difference between the full amount and the requested
            return Math.Round(this.GetExtendedAmount() - GetRequestedExtnAmt(), 2);
        }

        /// <summary>
        /// Get the new extended amount if a price was requested (or not)
        /// </summary>
        /// <returns></returns>
        public decimal GetRequestedExtnAmt()
        {
            // Falls back to the unit price when no price was requested, so the discount then works
            // out to 0.
            return Math.Round(this.IsPriceRequested0() ? (QuantityAllowed * UnitPrice) : (this.PriceRequested * QuantityAllowed), 2);
        }

        /// <summary>
        /// Convenience method for sales guys, return true if lsp greater than floor price
        /// </summary>
        /// <param name="lineDetail"></param>
        /// <returns></returns>
        public static bool IsLSPHonored(OrderLineDetail lineDetail)
        {
            // && binds tighter than ||, so either a hard floor with LSP at or above FloorPrice, or
            // no hard floor; both cases need an LSP and IsHonored.
            return lineDetail.ItemCustomerInfo.LastSalePrice != null && lineDetail.IsHardFloorPrice
                    && lineDetail.ItemCustomerInfo.LastSalePrice >= lineDetail.FloorPrice &&
                    lineDetail.ItemCustomerInfo.IsHonored ||
                    (lineDetail.ItemCustomerInfo.LastSalePrice != null && !lineDetail.IsHardFloorPrice && lineDetail.ItemCustomerInfo.IsHonored);
        }

        /// <summary>
        /// Return the profit margin information for this item by determining the floor price and dead net
        /// </summary>
        /// <returns></returns>
        public decimal GetProfitMargin()
        {
            // A null or zero floor price gives 0 and avoids dividing by zero. For example, floor
            // 10 with dead net 8 gives 0.2.
            if (ItemCustomerInfo?.FloorPrice == null || ItemCustomerInfo.FloorPrice == 0)
                return 0;
            else
                return (ItemCustomerInfo.FloorPrice - this.DeadNet) / ItemCustomerInfo.FloorPrice ?? 0;
        }
        
        /// <summary>
        /// Create a shallow copy of this line item.
        /// Useful if we are picking and syncing UI channels together
        /// </summary>
        /// <returns></returns>
        public OrderLineDetail CloneDetail()
        {
            // A shallow copy; ItemLots and ItemAvailability stay shared with the original line.
            return (OrderLineDetail) this.MemberwiseClone();
        }
    }
}
