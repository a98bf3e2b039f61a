// Stand-in for the Dapper.Contrib package, which the package registry here does not serve:
// only the mapping attributes that the models use, which keep what they are given.
namespace Dapper.Contrib.Extensions
{
    /// <summary>
    /// Marks the property that holds the table's database-generated key.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class KeyAttribute : Attribute
    {
    }
}
