namespace CalriTra.Models
{
    /// <summary>
    /// A department an employee belongs to; the permission checks read its ID or exact name.
    /// </summary>
    public class Department
    {
        public int DepartmentID { get; set; }
        public string DepartmentName { get; set; }
    }
}
