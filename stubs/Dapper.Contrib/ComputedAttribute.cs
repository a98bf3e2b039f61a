// Stand-in for the Dapper.Contrib package, which the package registry here does not serve:
// only the mapping attributes that the models use, which keep what they are given.
namespace Dapper.Contrib.Extensions
{
    /// <summary>
    /// Marks a property that the database computes, so it is never written back.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ComputedAttribute : Attribute
    {
    }
}
