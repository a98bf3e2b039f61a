/*
 * Checks an invoice's total, its first line and whether shipped quantities match what was ordered.
 * It then checks that a search result's text amounts and date are parsed into nullable values.
 */
using CalriTra.Models;

namespace CalriTra.Tests
{
    /// <summary>
    /// Jobs 6 and 7: invoice totals and the parsed amounts and dates of an invoice search result.
    /// </summary>
    public class InvoiceTests
    {
        [Fact]
        public void InvoiceTotalsAndShippedQuantities()
        {
            var first = new OrderLineDetail { ItemCode = "A", QuantityOrdered = 2, QuantityShipped = 2 };
            var invoice = new Invoice { NonTaxableSalesAmt = 100m, FreightAmt = 10m, DiscountAmt = 5m, SalesTaxAmt = 7m };
            invoice.Items.Add(first);
            invoice.Items.Add(new OrderLineDetail { ItemCode = "B", QuantityOrdered = 1, QuantityShipped = 1 });

            // 105 is 100 non-taxable plus 10 freight minus 5 discount. The 7 of sales tax is left
            // out of this total.
            Assert.Equal(105m, invoice.OrderTotal);
            Assert.True(invoice.IsInvQtyMatchOrdered());
            Assert.Same(first, invoice.FirstItem);

            // Shipping none of line B's one ordered unit breaks the match.
            invoice.Items[1].QuantityShipped = 0;
            Assert.False(invoice.IsInvQtyMatchOrdered());
        }

        [Fact]
        public void EmptyInvoiceMatchesAndHasNoFirstItem()
        {
            var invoice = new Invoice();
            // With no lines the match holds, and FirstItem is null rather than throwing.
            Assert.True(invoice.IsInvQtyMatchOrdered());
            Assert.Null(invoice.FirstItem);
        }

        [Fact]
        public void SearchResultParsesAmountsAndDates()
        {
            var result = new InvoiceSearchResult { TransAmount = "$1,234.50", InvoiceBal = "-12.5", TransDate = "2026-12-13" };
            // The dollar sign and thousands separator are accepted. Text that does not parse, and
            // an unset balance, give null instead of an exception.
            Assert.Equal(1234.50m, result.TransAmountValue);
            Assert.Equal(-12.5m, result.InvoiceBalValue);
            Assert.Equal(new DateTime(2026, 12, 13), result.TransactionDate);
        }

        [Fact]
        public void UnparseableSearchValuesGiveNull()
        {
            var result = new InvoiceSearchResult { TransAmount = "N/A", TransDate = "not a date" };
            Assert.Null(result.TransAmountValue);
            Assert.Null(result.InvoiceBalValue);
            Assert.Null(result.TransactionDate);
        }
    }
}
