/*
 * The payload for one customer payment applied against a set of invoices and credits, with their
 * amounts, the payment amount, method, check or card number and transaction ID.
 */
using System.Collections.Generic;

namespace CalriTra.Classes
{
    public class WebPaymentTransaction
    {
        /// <summary>
        /// Both lists start null until they are set.
        /// </summary>
        public List<string> Invoices { get; set; }
        public List<string> Credits { get; set; }
        public decimal InvoiceAmount { get; set; }
        public decimal CreditAmount { get; set; }
        public decimal PaymentAmount { get; set; }
        public string CustomerNo { get; set; }
        public string TransactionID { get; set; }
        public string CheckCardNo { get; set; }
        public string PaymentMethod { get; set; }
    }
}
