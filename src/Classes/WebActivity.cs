/*
 * An activity log row that Dapper.Contrib maps to the Web.ActivityTracking table: login ID,
 * customer number and description.
 */
using Dapper.Contrib.Extensions;

namespace CalriTra.Classes
{
    [Table("Web.ActivityTracking")]
    public class WebActivity
    {
        public int WebLoginID { get; set;}
        public string CustomerNo { get; set;}
        public string Description { get; set;}
    }
}
