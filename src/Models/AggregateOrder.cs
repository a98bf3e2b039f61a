/*
 * Ties a sales order number to an aggregation id that defaults to Guid.Empty.
 */
namespace CalriTra.Models
{
    public class AggregateOrder
    {
        public Guid AggregateID { get; set; } = Guid.Empty;
        public string? SalesOrderNo { get; set; }
        public DateTime DateAggregated { get; set; }
    }
}
