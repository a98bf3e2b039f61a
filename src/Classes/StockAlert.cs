/*
 * A stock alert record holding SKU, product name, creation time and a FromClarity flag.
 */
namespace CalriTra.Classes
{
    public class StockAlert
    {
        public string SKU { get; set; }
        public string Name { get; set; }
        public System.DateTime CreatedOn { get; set; }
        public bool FromClarity { get; set; }
    }
}
