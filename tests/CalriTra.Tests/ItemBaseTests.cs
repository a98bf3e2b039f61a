/*
 * Checks ItemBase's classification methods, which read the schedule code, the controlled-substance
 * family and two separate REMS fields. It also checks per-unit pricing derived from the size text.
 */
using CalriTra.Models;

namespace CalriTra.Tests
{
    /// <summary>
    /// Job 4: drug classification, REMS programs, ground shipping and unit price on ItemBase.
    /// </summary>
    public class ItemBaseTests
    {
        [Fact]
        public void ClassifiesAndPricesPerUnit()
        {
            // Size "30X2" gives 30 units, and the markup of 60 divided by 30 gives a per-unit
            // price of 2. With IsHazmat set, ground shipping is required.
            var item = new ItemBase { ItemSchedule = "C3N", REMType = "CLOZAPINE", IsHazmat = true, Size = "30X2", DiscountMarkup1 = 60m };

            Assert.True(item.IsControlledSubstance());
            Assert.True(item.IsC3_C5());
            Assert.False(item.IsC2());
            Assert.True(item.IsClozapine());
            Assert.False(item.IsGabapentin());
            Assert.True(item.MustShipGround());
            Assert.Equal(30m, item.GetNumberOfUnits());
            Assert.Equal(2m, item.GetPricePerUnit());
        }

        [Fact]
        public void RemsChecksReadTheirOwnSources()
        {
            var item = new ItemBase { CSFamily = "gaba-c5", REMType = "VIGABATRIN (EDENBRIDGE)" };
            // Gabapentin is recognised from the lower-case CSFamily. IsIPledge follows
            // REMSType.REMType, and the Edenbridge check stays false even though the REMType
            // string names it.
            item.REMSType.REMType = "ISOTRETINOIN";
            Assert.True(item.IsGabapentin());
            Assert.True(item.IsIPledge());
            Assert.False(item.IsVigabatrin_Edenbridge());

            item.REMSType.REMType = "VIGABATRIN";
            Assert.True(item.IsVigabatrin_Aurobindo());
            Assert.False(item.IsVigabatrin_Edenbridge());
            // IsClozapine matches case-sensitively.
            Assert.False(new ItemBase { REMType = "clozapine" }.IsClozapine());
        }

        [Fact]
        public void ScheduleMatchesBySubstring()
        {
            // Schedule "2N5" counts as both C2 and C3–C5, because each check looks for its digit
            // anywhere in the code.
            var item = new ItemBase { ItemSchedule = "2N5" };
            Assert.True(item.IsC2());
            Assert.True(item.IsC3_C5());
            Assert.False(new ItemBase().IsControlledSubstance());
        }

        [Fact]
        public void UnitsFallBackToOneAndAMissingSizePricesAtZero()
        {
            // "100 ml" gives 100 units, but "0" and "10 TAB" give the fallback of 1. With no size,
            // the per-unit price is 0 rather than the markup.
            Assert.Equal(100m, new ItemBase { Size = "100 ml" }.GetNumberOfUnits());
            Assert.Equal(1m, new ItemBase { Size = "0" }.GetNumberOfUnits());
            Assert.Equal(1m, new ItemBase { Size = "10 TAB" }.GetNumberOfUnits());
            Assert.Equal(0m, new ItemBase { DiscountMarkup1 = 5m }.GetPricePerUnit());
        }
    }
}
