/*
 * Checks the States lookup: search by name or abbreviation regardless of case, each state's
 * sales-tax amount, exemption flag and tax item code, null for unknown input, and that each lookup
 * hands back its own copy.
 */
using CalriTra.Classes;

namespace CalriTra.Tests
{
    /// <summary>
    /// Job 15: looking up states and their sales-tax settings.
    /// </summary>
    public class StatesTests
    {
        [Fact]
        public void LooksUpStatesIgnoringCase()
        {
            var states = new States();
            var minnesota = states.GetStateByAbbreviation("mn");

            // There are 51 distinct abbreviations because District of Columbia is listed along
            // with the states.
            Assert.Equal(51, states.GetAllStates().Select(s => s.Abbreviation).Distinct().Count());
            Assert.Equal("NY", states.GetStateByName("new york").Abbreviation);
            Assert.Equal("DC", states.GetStateByName("District of Columbia").Abbreviation);
            Assert.Equal(("Minnesota", 1.8m, false, "/TAXMN"),
                (minnesota.Name, minnesota.StateTaxAmount, minnesota.IsStateTaxExempt, minnesota.StateTaxItemCode));
            Assert.True(states.GetStateByAbbreviation("TX").IsStateTaxExempt);
        }

        [Fact]
        public void UnknownStatesGiveNullAndCopiesAreIndependent()
        {
            var states = new States();
            Assert.Null(states.GetStateByName("Puerto Rico"));
            Assert.Null(states.GetStateByAbbreviation(null));

            // Changing a returned state does not change what the next lookup returns.
            states.GetStateByAbbreviation("MN").StateTaxAmount = 0m;
            Assert.Equal(1.8m, states.GetStateByAbbreviation("MN").StateTaxAmount);
        }
    }
}
