using Dapper.Contrib.Extensions;

namespace CalriTra.Models;

/// <summary>
/// POCO
/// </summary>
[Table("ALVORIA_Intranet.Analytics.LargeBuyLog")]
public class LargeBuyLogRecord
{
    /// <summary>
    /// ID of the LargeBuyLog Record
    /// </summary>
    [Dapper.Contrib.Extensions.Key] public int LogID { get; set; }

    /// <summary>
    /// Sales Order Number
    /// </summary>
    public string SalesOrderNo { get; set; }

    /// <summary>
    /// Item Code of the order
    /// </summary>
    public string ItemCode { get; set; }

    /// <summary>
    /// Old Quantity
    /// </summary>
    public int OldItemQuantity { get; set; }

    /// <summary>
    /// Updated Quantity
    /// </summary>
    public int NewItemQuantity { get; set; }

    /// <summary>
    /// On hand quantity at time of creation of record
    /// </summary>
    public int OnHandQuantityAtCreation { get; set; }

    /// <summary>
    /// State of the Large Buy C1 Order Approval
    /// </summary>
    public string ApprovalState { get; set; }
}
