// Stand-in for the Dapper.Contrib package, which the package registry here does not serve:
// only the mapping attributes that the models use, which keep what they are given.
namespace Dapper.Contrib.Extensions
{
    /// <summary>
    /// Says whether a property is written to the table on insert and update.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class WriteAttribute : Attribute
    {
        public WriteAttribute(bool write)
        {
            Write = write;
        }

        public bool Write { get; set; }
    }
}
