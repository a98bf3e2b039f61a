namespace CalriTra.Models
{
    /// <summary>
    /// A role held by an employee; the permission checks match RoleName exactly.
    /// </summary>
    public class Role
    {
        public string RoleName { get; set; }
    }
}
