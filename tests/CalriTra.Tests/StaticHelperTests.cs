/*
 * Checks StaticHelper's enum description helpers and its null-or-empty test for sequences, using a
 * private enum with one member that has a Description and one that does not.
 */
using System.ComponentModel;
using CalriTra.Classes;

namespace CalriTra.Tests
{
    /// <summary>
    /// Job 16: enum descriptions and the null-or-empty check.
    /// </summary>
    public class StaticHelperTests
    {
        private enum Shipping
        {
            [Description("Next Day Air")] Air,
            Ground
        }

        [Fact]
        public void DescribesEnumsAndChecksLists()
        {
            // The Description attribute text is used when present and the member name otherwise.
            // An undefined value such as 7 comes back as its number in text.
            Assert.Equal("Next Day Air", StaticHelper.GetEnumDescription(Shipping.Air));
            Assert.Equal("Ground", StaticHelper.GetEnumDescription(Shipping.Ground));
            Assert.Equal("7", StaticHelper.GetEnumDescription((Shipping)7));
            // The list follows declaration order.
            Assert.Equal(new[] { "Next Day Air", "Ground" }, StaticHelper.GetEnumDescriptionList<Shipping>());
            Assert.True(StaticHelper.IsNullOrEmpty<int>(null));
            Assert.True(StaticHelper.IsNullOrEmpty(new List<int>()));
            Assert.False(StaticHelper.IsNullOrEmpty(new[] { 1 }));
        }
    }
}
