// Stand-in for the Dapper.Contrib package, which the package registry here does not serve:
// only the mapping attributes that the models use, which keep what they are given.
namespace Dapper.Contrib.Extensions
{
    /// <summary>
    /// Marks the property that holds a key that the caller supplies, so an insert writes it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ExplicitKeyAttribute : Attribute
    {
    }
}
