/*
 * Checks the yes/no rules that decide whether an item may be sold, shipped or returned, each
 * against fixed field values. Dates come in as a today argument rather than from the clock, so the
 * expiry and state checks give the same answer on every run. The tests show flag fields matched by
 * exact case and state codes matched regardless of case.
 */
using CalriTra.Models;

namespace CalriTra.Tests
{
    /// <summary>
    /// Job 3: the rules that decide whether an item may be sold, shipped or returned.
    /// </summary>
    public class ItemRuleTests
    {
        [Fact]
        public void SaleAndShippingRules()
        {
            var today = new DateTime(2026, 12, 13);
            var item = new Item
            {
                ShortDate = true, ExpirationDate = today.AddMonths(4), IsGroundOnly = true, Refrigerated = "Y",
                EnvironmentalHazard = "N", ProductType = "D", InactiveItem = "Y", AllowReturns = "N", BuyerCode = "SD",
                CSGDailyLimit = 5
            };

            // An expiry four months after today is blocked for AZ but not for CA. The same item
            // counts as expired once today is five months later.
            Assert.True(item.IsExpirationBlockedByState("AZ", today));
            Assert.False(item.IsExpirationBlockedByState("CA", today));
            Assert.False(item.IsExpiredProduct(today));
            Assert.True(item.IsExpiredProduct(today.AddMonths(5)));
            // State codes match regardless of case: hi is treated like HI, which this ground-only
            // item may not ship to.
            Assert.True(item.IsHazmatOrGroundBadState("hi"));
            Assert.False(item.IsHazmatOrGroundBadState("TX"));
            // Refrigerated Y makes the item air only; a later test shows lowercase y does not.
            Assert.True(item.IsAirOnly());
            // InactiveItem Y makes the item discontinued and not active. For this mix of fields
            // IsBadItem is true and IsMisconfigured is false.
            Assert.True(item.IsDiscontinued());
            Assert.False(item.IsActive());
            Assert.True(item.IsBadItem());
            Assert.False(item.IsMisconfigured());
            // CSGDailyLimit is returned as set, while the RSG limit falls back to 9999999 when
            // none is given.
            Assert.Equal(5, item.GetCSGLimit());
            Assert.Equal(9999999, item.GetRSGLimit());
            // AllowReturns N blocks returns, and buyer code SD is excluded.
            Assert.True(item.AreReturnsBlocked());
            Assert.True(item.IsExcludedBuyerCode());
        }

        [Fact]
        public void UnsetDatesNeverBlockOrExpire()
        {
            // With ShortDate set but no ExpirationDate, the state block does not apply. The very
            // old date set below is likewise treated as unset and never counts as expired.
            var item = new Item { ShortDate = true };
            Assert.False(item.IsExpirationBlockedByState("AZ", new DateTime(2026, 12, 13)));
            item.ExpirationDate = new DateTime(1753, 1, 1);
            Assert.False(item.IsExpiredProduct(new DateTime(2026, 12, 13)));
        }

        [Fact]
        public void SlashAndSwagItemsAreExempt()
        {
            // An ItemCode starting with a slash exempts the item from the discontinued, bad and
            // misconfigured checks, even with ProductType D.
            var slash = new Item { ItemCode = "/TRAIN", ProductType = "D" };
            Assert.False(slash.IsDiscontinued());
            Assert.False(slash.IsBadItem());
            Assert.False(slash.IsMisconfigured());
            Assert.False(new Item { ItemCode = "90001" }.IsMisconfigured());
            // A 9-series code is not misconfigured, but a plain code with only Refrigerated set
            // is.
            Assert.True(new Item { ItemCode = "12345", Refrigerated = "N" }.IsMisconfigured());
            Assert.False(new Item { ProductType = "F", UPC = "1234567890" }.IsDiscontinued());
            Assert.False(new Item { NDC10 = "1234-5678-90" }.IsBadItem());
        }

        [Fact]
        public void OnlyHazmatOrGroundItemsAreBlockedFromAlaskaAndHawaii()
        {
            // A plain item may ship to AK; IsHazmat alone is enough to block it.
            Assert.False(new Item().IsHazmatOrGroundBadState("AK"));
            Assert.True(new Item { IsHazmat = true }.IsHazmatOrGroundBadState("AK"));
            Assert.False(new Item { Refrigerated = "y" }.IsAirOnly());
            Assert.False(new Item { BuyerCode = "PA" }.IsExcludedBuyerCode());
        }
    }
}
