/*
 * One row of an invoice search, with every amount and date kept as text. The three nullable
 * properties parse that text on each read and return null where it does not parse.
 */
using System;


namespace CalriTra.Models
{
    public class InvoiceSearchResult
    {
        public string InvoiceNumber { get; set; }
        public string TransType { get; set; }
        public string TransInfo { get; set; }
        public string TransDate { get; set; }
        public string TransAmount { get; set; }
        public string InvoiceBal { get; set; }
        public string InvoiceType { get; set; }
        public string SalesOrderNo { get; set; }
        public bool IsOldestRecord { get; set; }
        public string CustomerName { get; set; }
        public string CustomerNo { get; set; }
        public string CustomerPONo { get; set; }
        public string File { get; set; }
        public decimal? TransAmountValue
        {
            get
            {
                // Dollar signs and thousands commas are removed first, so "$1,234.50" yields
                // 1234.50. A null TransAmount, or text with parentheses or other symbols, gives
                // null. Parsing follows the current culture.
                if (!decimal.TryParse(TransAmount?.Replace("$", "").Replace(",", ""), out decimal result))
                {
                    return null;
                }

                return result;
            }
        }

        public decimal? InvoiceBalValue
        {
            get
            {
                // Uses the same cleanup and parsing as TransAmountValue, applied to InvoiceBal.
                if (!decimal.TryParse(InvoiceBal?.Replace("$", "").Replace(",", ""), out decimal result))
                {
                    return null;
                }

                return result;
            }
        }

        public DateTime? TransactionDate
        {
            get
            {
                // Parsed with the current culture's date formats; null when TransDate is null or
                // unreadable.
                if (!DateTime.TryParse(TransDate, out DateTime result))
                {
                    return null;
                }

                return result;
            }
        }
    }
}
