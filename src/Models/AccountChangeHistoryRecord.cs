/*
 * Holds one audit row per account field change, mapped by Dapper.Contrib to the named table, with
 * a database-generated key.
 */
using Dapper.Contrib.Extensions;
namespace CalriTra.Models
{
    [Table("ALVORIA_Intranet.CRM.AccountChangeHistory")]
    public class AccountChangeHistoryRecord
    {
        [Key]
        public int AccountChangeHistoryID { get; set; }
        public int AccountID { get; set; }
        public string? ChangeName { get; set; }
        public string? ChangeValue { get; set; }
        public string? ChangeUser { get; set; }
        public DateTime ChangeDate { get; set; }
    }
}
