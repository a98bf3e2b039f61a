/*
 * Flat row shapes for reports on web customer activity: per-customer summaries, open carts and
 * their lines, web orders and search history. They hold no logic, and every member is a plain
 * settable property.
 */
using System;

namespace CalriTra.Classes
{
    /// <summary>
    /// One summary row per customer, combining last login time, search totals, open cart totals,
    /// and order, invoice and alert counts.
    /// </summary>
    public class WebCustomerActivitity
    {
        public int CustomerID { get; set; }
        public DateTime LastLoginTime { get; set; }
        public string Account { get; set; }
        public string CustomerName { get; set; }
        public string Searched { get; set; }
        public int NumSearches { get; set; }
        public string OpenCart { get; set; }
        public DateTime LastTimeAdded { get; set; }
        public int NumUniqueSkus { get; set; }
        public int TotalItems { get; set; }
        public decimal CartTotal { get; set; }
        public int NumOrders { get; set; }
        public int NumInvoices { get; set; }
        public int AlertCount { get; set; }
        public bool FromClarity { get; set; }
    }

    public class WebOpenCart
    {
        public string Account { get; set; }
        public string LastName { get; set; }
        public string OpenCart { get; set; }
        public DateTime LastTimeAdded { get; set; }
        public int NumUniqueSKUs { get; set; }
        public int TotalItems { get; set; }
        public Decimal CartTotal { get; set; }

        public bool FromClarity { get; set; }
    }

    /// <summary>
    /// One line of an open cart. Unlike WebOpenCart it carries no account or cart key, so which
    /// cart it belongs to must come from context.
    /// </summary>
    public class WebCustomerOpenCart
    {
        public Decimal ProductPrice { get; set; }
        public DateTime CartCreatedOn { get; set; }
        public int Quantity { get; set; }
        public string ProductSKU { get; set; }
        public string Name { get; set; }
        public DateTime ProductCreatedOn { get; set; }
        public Decimal Extension { get; set; }
        public bool FromClarity { get; set; }
    }

    /// <summary>
    /// The only class here without a FromClarity flag. Released and PickingSheetPrinted are
    /// strings, not booleans, so they are compared as text.
    /// </summary>
    public class WebOrders
    {
        public string Account { get; set; }
        public string LastName { get; set; }
        public string OrderNo { get; set; }
        public DateTime OrderDate { get; set; }
        public Decimal Amount { get; set; }
        public string Released { get; set; }
        public string PickingSheetPrinted { get; set; }
    }

    public class WebSearches
    {
        public string Account { get; set; }
        public string LastName { get; set; }
        public DateTime LastSearchTime { get; set; }
        public int NumSearches { get; set; }
        public string SearchTerm { get; set; }

        public bool FromClarity { get; set; }
    }
}
