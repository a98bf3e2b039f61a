/*
 * Holds the shared name, contact, salesperson number and sales division fields; Employee inherits
 * them and builds FullName from FirstName and LastName.
 */
using CalriTra.Classes;

namespace CalriTra.Models
{
    public class EmployeeBase
    {
        public string SalesPersonNo { get; set; }
        public string UDF_SALES_DIV { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Extension { get; set; }
        public string DirectNumber { get; set; }
    }
}
