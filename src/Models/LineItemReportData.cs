/*
 * Holds one order line for reporting: its submission and invoice dates, order and customer
 * references, item identity, and ordered and shipped quantities. The quantities are strings, so
 * they must be parsed before any arithmetic.
 */
using System;

namespace CalriTra.Models
{
    public class LineItemReportData
    {
        public DateTime DateSubmitted { get; set; }
        public string PurchaseOrder { get; set; }
        public string ErpCustomer { get; set; }
        public string MasItem { get; set; }
        public string ItemCodeDesc { get; set; }
        public string NDC { get; set; }
        public string DrugName { get; set; }
        public string Size { get; set; }
        public string QuantityOrdered { get; set; }
        public string OrderStatusResult { get; set; }
        public string ItemCode { get; set; }
        public DateTime InvoiceDate { get; set; }
        public string CustomerNo { get; set; }
        public string CustomerPoNo { get; set; }
        public string QuantityShipped { get; set; }
    }
}
