namespace CalriTra.Models
{
    /// <summary>
    /// One line of a picking list: the item, its bin and sales order, and how far picking has got.
    /// </summary>
    public class PickingListDetail
    {
        public string Bin { get; set; }
        public string ItemCode { get; set; }
        public string SalesOrderNo { get; set; }
        public int QuantityOrdered { get; set; }
        public int QuantityPacked { get; set; }
        public int QuantityChecked { get; set; }
        public int PreviousScans { get; set; }
        public bool Complete { get; set; }
        public bool Skipped { get; set; }
    }
}
