// Stand-in for the Dapper.Contrib package, which the package registry here does not serve:
// only the mapping attributes that the models use, which keep what they are given.
namespace Dapper.Contrib.Extensions
{
    /// <summary>
    /// Names the database table that a class maps to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TableAttribute : Attribute
    {
        public TableAttribute(string tableName)
        {
            Name = tableName;
        }

        public string Name { get; set; }
    }
}
