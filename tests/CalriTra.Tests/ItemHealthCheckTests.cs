/*
 * Builds one prescription item that passes every check, then changes copies of it to see which
 * reasons ItemHealthCheck reports. Every assertion compares the whole Reason sequence, so it pins
 * both the set of reasons and their order. Because each test starts from HealthyRxItem, any reason
 * that appears comes from the fields the test changed. The fields alone choose the rule set: IsOTC
 * for over-the-counter, ItemCode 90001 for the 9 series, 70001 for the 7 series, and neither for
 * prescription. CheckOptisourceFields is tested on its own and then shown to feed the health check
 * when the check's third argument is true.
 */
using CalriTra.Models;

namespace CalriTra.Tests
{
    /// <summary>
    /// Job 1: the item master health check, its three NDC/UPC regimes, the Opti-source rule order
    /// and the other field rules it reports.
    /// </summary>
    public class ItemHealthCheckTests
    {
        /// <summary>
        /// Every field the checks read holds a passing value, so a fresh copy reports no reasons.
        /// NDC carries hyphens and UPC is left unset, which is what the prescription rules accept.
        /// </summary>
        private static Item HealthyRxItem() => new Item
        {
            ItemCode = "12345", ItemType = "1", ProductType = "D", ItemCodeDesc = "Amoxicillin 500mg Cap",
            Refrigerated = "N", EnvironmentalHazard = "N", Form = "Capsule", Strength = "500mg",
            UDF_DRUG_NAME = "Amoxicillin", ManufacturerDescription = "Acme", Size = "100",
            PrimaryVendorNo = "V100", NDC = "12345-678-90", NDC10 = "1234-5678-90",
            ItemLength_Imperial = 2, ItemWidth_Imperial = 3, ItemHeight_Imperial = 4
        };

        [Fact]
        public void HealthyItemPassesAndFaultsAreReported()
        {
            var item = HealthyRxItem();
            var healthy = item.ItemHealthCheck(1, true, false);
            Assert.True(healthy.Healthy);
            Assert.Empty(healthy.Reason);
            // ItemVolume_CubicInches equals length × width × height: 2 × 3 × 4 = 24.
            Assert.Equal(24, item.ItemVolume_CubicInches);

            // One brand string trips two rules, the ampersand rule and the apostrophe rule, and
            // each is reported as a separate entry.
            item.Brand = "Smith's & Sons";
            item.ShipWeight = "heavy";
            // Changing the first argument from 1 to 2 and the second from true to false adds the
            // two vendor reasons at the end. The test does not show which argument triggers which.
            var result = item.ItemHealthCheck(2, false, false);
            Assert.False(result.Healthy);
            // The ampersand message is the only one with embedded <br> markers. The expected array
            // fixes the order in which the rules are reported.
            Assert.Equal(new[]
            {
                "<br>Remove the '&' character from the following fields: Brand <br>",
                "Remove Apostrophe From Brand Name",
                "Invalid ShipWeight Non-Numeric",
                "Multiple Vendors Set in Sage",
                "Not a Valid Vendor Number"
            }, result.Reason);
        }

        [Fact]
        public void EachRegimeHasItsOwnNdcAndUpcRules()
        {
            var rx = HealthyRxItem();
            // Prescription rules: clearing NDC10 and adding any UPC yields exactly these two
            // reasons, in this order.
            rx.NDC10 = null;
            rx.UPC = "1234567890";
            Assert.Equal(new[] { "No NDC10 Set", "No UPC Allowed On RX Items" }, rx.ItemHealthCheck(1, true, false).Reason);

            var otc = HealthyRxItem();
            // IsOTC switches to the over-the-counter rules, where a UPC is checked rather than
            // forbidden. 12345A fails both the 10-digit length rule and the numeric rule, and the
            // missing NDC10 is still reported after them.
            otc.IsOTC = true;
            otc.NDC10 = null;
            otc.UPC = "12345A";
            Assert.Equal(new[] { "UPC Length Is Not 10 Digits", "UPC is Not Numeric", "No NDC10 Set" },
                otc.ItemHealthCheck(1, true, false).Reason);
            // With a 10-digit numeric UPC and both NDC and NDC10 cleared, the over-the-counter
            // item passes.
            otc.UPC = "1234567890";
            otc.NDC = null;
            Assert.True(otc.ItemHealthCheck(1, true, false).Healthy);

            var swag = HealthyRxItem();
            // ItemCode 90001 puts the item in the 9 series, which requires a UPC and forbids both
            // NDC fields. Refrigerated is cleared here, yet no refrigeration reason appears.
            swag.ItemCode = "90001";
            swag.Refrigerated = null;
            Assert.Equal(new[] { "No UPC Set", "No NDC Allowed on 9 Series", "No NDC10 Allowed on 9 Series" },
                swag.ItemHealthCheck(1, true, false).Reason);
        }

        [Fact]
        public void OptiSourceRulesReportOnlyTheFirstMatch()
        {
            var item = HealthyRxItem();
            // Chargeback and admin rebate are both set on an item not under contract, yet only the
            // chargeback message comes back: the rules stop at the first match.
            item.Opti_Chargeback = 1m;
            item.Opti_AdminRebate = 1m;
            Assert.Equal("Charge Back Amount Set On Item That Is Not Under Opti Contract", item.CheckOptisourceFields(true));

            item.PurchasedUnderOptiContract = true;
            // Under contract, the boolean argument decides the result. False reports the
            // chargeback as set on a non-chargeback vendor; true returns an empty string.
            Assert.Equal("Charge Back Amount Set On Non Chargeback Vendor", item.CheckOptisourceFields(false));
            Assert.Equal("", item.CheckOptisourceFields(true));

            item.PurchasedUnderOptiContract = false;
            item.Opti_Chargeback = 0m;
            // With the chargeback cleared, the remaining admin and product rebates are listed
            // together in one message. ProductRebate appears as PSR Rebate in the text.
            item.Opti_ProductRebate = 2m;
            Assert.Equal("The Following Fields Are Set On a Item That Is Not Under Opti Contract: Admin Rebate, PSR Rebate",
                item.CheckOptisourceFields(true));
            // Passing true as the third argument makes the health check include the Opti-source
            // message among its reasons.
            Assert.Contains(item.CheckOptisourceFields(true), item.ItemHealthCheck(1, true, true).Reason);
        }

        [Fact]
        public void FieldRulesOnScheduleFlagsDescriptionAndNdcFormat()
        {
            var controlled = HealthyRxItem();
            // In the 7 series, an empty ItemSchedule and CS family are each reported, as is a null
            // Refrigerated. The cleared EnvironmentalHazard produces no reason.
            controlled.ItemCode = "70001";
            controlled.Refrigerated = null;
            controlled.EnvironmentalHazard = null;
            Assert.Equal(new[] { "Refrigerated Status Not Set", "Item Schedule Can Not Be Empty", "CS Family Can Not Be Empty" },
                controlled.ItemHealthCheck(1, true, false).Reason);

            var item = HealthyRxItem();
            // Outside the 7 series a schedule is rejected, ^H in the description needs IsHazmat,
            // and an NDC of bare digits fails the hyphen rule. The three reasons come in this
            // order.
            item.ItemSchedule = "2";
            item.ItemCodeDesc = "Amoxicillin ^H";
            item.NDC = "1234567890";
            Assert.Equal(new[]
            {
                "^H in description without setting item as hazmat.",
                "Item Schedule Must Be Empty",
                "NDC Must Be Formatted With Hyphens(-)"
            }, item.ItemHealthCheck(1, true, false).Reason);

            item = HealthyRxItem();
            // A hazmat item must also be ground only, and an asterisk in the description is a
            // separate fault.
            item.IsHazmat = true;
            item.ItemCodeDesc = "Amoxicillin * Cap";
            Assert.Equal(new[] { "* In Description", "Hazmat items must also be Ground Only." },
                item.ItemHealthCheck(1, true, false).Reason);
        }

        [Fact]
        public void ShortDateRules()
        {
            var shortDate = HealthyRxItem();
            // A short-dated item must have ExpirationDate; setting it is enough to pass.
            shortDate.ShortDate = true;
            Assert.Equal(new[] { "ShortDate Expiration Is Not Set" }, shortDate.ItemHealthCheck(1, true, false).Reason);
            shortDate.ExpirationDate = new DateTime(2027, 3, 1);
            Assert.True(shortDate.ItemHealthCheck(1, true, false).Healthy);

            var notShortDate = HealthyRxItem();
            // The reverse rule: a ^mm/YY tail in the description of an item not marked ShortDate
            // is reported, here ^12/25.
            notShortDate.ItemCodeDesc = "Amoxicillin ^12/25";
            Assert.Equal(new[] { "Item Is NOT Shortdate and Contains Short Date Expiration ^mm/YY" },
                notShortDate.ItemHealthCheck(1, true, false).Reason);
        }
    }
}
