/*
 * Checks the values an item derives from its own fields: dead and true net cost, contract price,
 * normalized description, default new-item values, GS1 company prefix and the XML character check.
 * Each derived value exists only after its method is called, so all four methods run before any
 * assertion. SetBuyerCode is tested through a small helper that builds a fresh item for each case.
 */
using CalriTra.Models;

namespace CalriTra.Tests
{
    /// <summary>
    /// Job 2: the cost and description values an item derives from its fields.
    /// </summary>
    public class ItemValueTests
    {
        [Fact]
        public void CostValuesAndDerivedFields()
        {
            var item = new Item
            {
                StandardUnitCost = 20m, Opti_ProductRebate = 1m, Opti_ProgramRebate = 1m, Opti_WAC_Diff = 1m,
                Opti_Chargeback = 2m, Opti_DSA_Rebate = 1m, Opti_SpecialHandling = 1m, ShortDateRebate = 1m,
                Opti_AdminRebate = 3m, NDC = "12345-678-90", ProductClass = "Generic",
                ActiveIngredient1 = "Amoxicillin", Strength = "500mg", Form = "Capsule", UnitDose = true, ItemSchedule = "2"
            };
            item.CalculateDeadNet();
            item.CalculateTrueNet();
            // The description joins ingredient, strength, form, UD for UnitDose and C plus the
            // schedule. 500mg becomes 500 mg, and schedule 2 becomes C2.
            item.GenerateNormalizedDescription();
            // Defaults fill ItemType 1, ProductType D and DSCSAExemption Not Exempt, and the
            // ProductClass already given is kept.
            item.SetDefaultNewItemValues();

            Assert.Equal(12m, item.DeadNet);
            Assert.Equal(9.999999999999999m, item.TrueNet);
            Assert.Equal(18m, item.ContractPrice);
            Assert.Equal("Amoxicillin 500 mg Capsule UD C2", item.NormalizedDescription);
            Assert.Equal(("1", "D", "Not Exempt", "Generic"), (item.ItemType, item.ProductType, item.DSCSAExemption, item.ProductClass));
            // The prefix is 003 followed by the first NDC segment, 12345.
            Assert.Equal("00312345", item.GetCompanyGS1Prefix());
            // HasBadXMLData returns null when no field has bad characters and the field's name
            // otherwise; here Brand, for a value with angle brackets.
            Assert.Null(item.HasBadXMLData());
            item.Brand = "<Acme>";
            Assert.Equal("Brand", item.HasBadXMLData());
        }

        [Fact]
        public void NormalizedDescriptionLeavesOutTheOtherForm()
        {
            // Two active ingredients are joined with a space, and the form Other is left out.
            var item = new Item { ActiveIngredient1 = "Zinc", ActiveIngredient2 = "Oxide", Strength = "20gm", Form = "Other" };
            item.GenerateNormalizedDescription();
            Assert.Equal("Zinc Oxide 20 gm", item.NormalizedDescription);
        }

        [Fact]
        public void BuyerCodeFollowsThePlannerCodeUnlessExcluded()
        {
            // A new item per case keeps one case's BuyerCode from carrying over into the next.
            string BuyerFor(string plannerCode, string buyerCode = null)
            {
                var item = new Item { PlannerCode = plannerCode, BuyerCode = buyerCode };
                item.SetBuyerCode();
                return item.BuyerCode;
            }

            // Planner codes *1, *2 and *7 map to PA, PN and PX, and *D maps to P*. An existing
            // buyer code such as ZZ or AL is left as it was.
            Assert.Equal("PA", BuyerFor("*1"));
            Assert.Equal("PN", BuyerFor("*2"));
            Assert.Equal("PX", BuyerFor("*7"));
            Assert.Equal("P*", BuyerFor("*D"));
            Assert.Equal("ZZ", BuyerFor("*Q", "ZZ"));
            Assert.Equal("AL", BuyerFor("*1", "AL"));
        }
    }
}
