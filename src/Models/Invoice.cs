/*
 * Holds one invoice: its header, ship-to, amount and package fields, plus attached line items,
 * tracking numbers, customer, transactions and a PDF file name. Items and TrackingNos start as
 * empty lists, while Customer, InvoiceTransactions and SalesPerson stay null until assigned.
 * OrderTotal and FirstItem are recomputed from the stored values on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalriTra.Models
{
    public class Invoice
    {
        // sage fields
        public string InvoiceNo { get; set; }
        public string SalesOrderNo { get; set; }
        public SalesPerson SalesPerson { get; set; } // sage fields for salesperson
        public string InvoiceType { get; set; }  // SA = SALES, CM = CREDIT MEMO
        public string ARDivisionNo { get; set; }  // default of 00
        public string CustomerNo { get; set; }
        public DateTime InvoiceDate { get; set; }
        public DateTime InvoiceDueDate { get; set; }
        public decimal NonTaxableSalesAmt { get; set; }
        public decimal SalesTaxAmt { get; set; }
        public decimal FreightAmt { get; set; }
        public decimal DiscountAmt { get; set; }
        public DateTime TransactionDate { get; set; }
        public DateTime ShipDate { get; set; }
        public int NumberOfPackages { get; set; }
        public int GrossWeight { get; set; }
        public string ShipWeight { get; set; }
        
        public string ShipToFixed { get; set; } //boolean values to say if any of these are fixed with an X
        public string ShipToAddressFixed { get; set; }
        public string ShipToCityFixed { get; set; }

        public string ShipToName { get; set; }
        public string ShipToState { get; set; }
        public string ShipToCity { get; set; }
        public string ShipToZipCode { get; set; }

        public string CustomerPONo { get; set; }
        public string UDF_C2FORM { get; set; }
        public string ShipVia { get; set; }            
        public string UDF_SALES_DIV { get; set; }
        public string ShipToAddress1 { get; set; }
        public string ShipToAddress2 { get; set; }
        public string ShipToAddress3 { get; set; }
        public string EmailAddress { get; set; }

        // FileName, if null it means there is no pdf file of this transaction
        public string File { get; set; }

        // EltaVio added fields for order tracking                    
        public decimal InvoiceAmount { get; set; }  
        public decimal Balance { get; set; }

        /// <summary>
        /// A get-only relative path ending in a slash, the same for every instance.
        /// </summary>
        public string InvoiceRootPath { get; } = "PDF/MAS_ALVORIA/SO_INVOICE/";
        public List<string> TrackingNos { get; set; } = new List<string>();
        public Customer Customer { get; set; }
        public List<OrderLineDetail> Items { get; set; }
        /// <summary>
        /// Null when Items is empty.
        /// </summary>
        public OrderLineDetail FirstItem => Items.FirstOrDefault();
        public string EmailCollection { get; set; }
        public List<Classes.InvoiceTransaction> InvoiceTransactions { get; set; }
        /// <summary>
        /// Sales tax is not part of the total. Example: 100.00 in non-taxable sales plus 10.00
        /// freight minus a 5.00 discount gives 105.00.
        /// </summary>
        public decimal OrderTotal => NonTaxableSalesAmt + FreightAmt - DiscountAmt;
        public bool ShowDetails { get; set; }

        public Invoice()
        {
            Items = new List<OrderLineDetail>();
        }

        /// <summary>
        /// Returns false at the first item whose ordered and shipped quantities differ, such as 5
        /// ordered and 4 shipped. It returns true when all quantities match, and also when Items is
        /// empty.
        /// </summary>
        public bool IsInvQtyMatchOrdered()
        {
            foreach (OrderLineDetail item in Items)
            {
                if (item.QuantityOrdered != item.QuantityShipped) return false;
            }

            return true;
        }
    }
}
