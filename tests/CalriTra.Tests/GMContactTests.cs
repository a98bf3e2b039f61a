/*
 * Checks a sales contact's derived merge code, its prospect and protected-territory tests, and the
 * fixed class lists it returns. It uses one contact with a short account number and one with a
 * long one.
 */
using CalriTra.Models;

namespace CalriTra.Tests
{
    /// <summary>
    /// Job 14: the sales contact's merge code, prospect and territory checks and its class lists.
    /// </summary>
    public class GMContactTests
    {
        [Fact]
        public void ContactHelpers()
        {
            var contact = new GMContact { SageAccountNumber = "1234", SalesPersonNo = "0005" };

            // A four-digit account number is padded with leading zeros to nine digits. The
            // ten-digit number below is kept as given.
            Assert.Equal("000001234", contact.MergeCode);
            Assert.False(contact.IsProspect());
            Assert.True(contact.IsInProtectedTerritory());
            Assert.True(new GMContact { SageAccountNumber = "p" }.IsProspect());
            Assert.Equal(new[] { "Chain", "Independent" }, contact.GetContactClass());
            Assert.Equal("Distributor", contact.GetContactTradeClass()[0]);
            Assert.Equal(10, contact.GetContactTradeClass().Count);
            Assert.Equal("Cancer", contact.GetContactSpecialty()[0]);
        }

        [Fact]
        public void LongAccountNumbersAndOtherSalesPeopleStayAsTheyAre()
        {
            var contact = new GMContact { SageAccountNumber = "1234567890", SalesPersonNo = "0007" };
            Assert.Equal("1234567890", contact.MergeCode);
            Assert.False(contact.IsInProtectedTerritory());
        }
    }
}
