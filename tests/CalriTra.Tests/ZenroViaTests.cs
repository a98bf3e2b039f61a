/*
 * Checks the ZenroVia status lookup and reads its records from camelCase JSON with the
 * System.Text.Json web defaults, including fields missing from the JSON. Status.GetStatus maps a
 * StatusType to a shared Status instance and throws for an undefined type. A status read from JSON
 * is expected to equal that shared instance.
 */
using System.Text.Json;
using CalriTra.ZenroVia.Models;

namespace CalriTra.Tests
{
    /// <summary>
    /// Job 21: ZenroVia statuses and reading its verification records from JSON.
    /// </summary>
    public class ZenroViaTests
    {
        /// <summary>
        /// The web defaults use camelCase names and match them regardless of case, which the JSON
        /// below relies on.
        /// </summary>
        private static readonly JsonSerializerOptions Web = new JsonSerializerOptions(JsonSerializerDefaults.Web);

        [Fact]
        public void StatusLookupAndRecordsFromJson()
        {
            // GetStatus returns the very same object as Status.Active, not an equal copy.
            Assert.Same(Status.Active, Status.GetStatus(StatusType.Active));
            Assert.Equal("C3D71D3A-6532-48CF-869B-82D0F229986B", Status.GetStatus(StatusType.EPCIS).Id);

            var itemStatus = JsonSerializer.Deserialize<ItemStatus>(
                """{"data":{"verificationTimestamp":"2026-12-13T10:00:00Z","status":{"type":1,"id":"8f08564e-a2c9-4702-a436-b4ca532e2153","description":"Active Status"}}}""", Web);
            // The status read from JSON equals Status.Active by value, and the Z suffix yields a
            // UTC timestamp.
            Assert.Equal(Status.Active, itemStatus.Data.Status);
            Assert.Equal(new DateTime(2026, 12, 13, 10, 0, 0, DateTimeKind.Utc), itemStatus.Data.VerificationTimestamp);

            var order = JsonSerializer.Deserialize<Order>(
                """{"id":"7c9e6679-7425-40de-944b-e07fc1f90ae7","salesOrder":"SO1","masterSSCCNumber":["S1","S2"],"direction":2,"date1":"2026-12-01T00:00:00"}""", Web);
            Assert.Equal(("SO1", 2, new DateTime(2026, 12, 1)), (order.SalesOrder, order.Direction, order.Date1));
            Assert.Equal(new[] { "S1", "S2" }, order.MasterSSCCNumber);
            // Missing fields take their defaults: ShipToId is Guid.Empty and Date2 is null.
            Assert.Equal(Guid.Empty, order.ShipToId);
            Assert.Null(order.Date2);

            var container = JsonSerializer.Deserialize<OrderContainer>(
                """{"role":1,"number":"C1","containers":[{}],"items":[{"ndc":"12345-678-90","lotNum":"L1","expiry":"2027-06-30T00:00:00","amount":2,"manufacturer":{"id":"M1","logistics":1,"name":"Acme"}}]}""", Web);
            Assert.Equal("C1", container.Number);
            // An empty object in containers still counts as one container.
            Assert.Single(container.Containers);
            Assert.Equal(("L1", 2, new DateTime(2027, 6, 30)), (container.Items[0].LotNum, container.Items[0].Amount, container.Items[0].Expiry));
            // The manufacturer is compared by value with one built through its nine-argument
            // constructor, with only id, logistics and name filled.
            Assert.Equal(new Manufacturer("M1", 1, null, "Acme", null, null, null, null, null), container.Items[0].Manufacturer);

            var product = JsonSerializer.Deserialize<Product>("""{"id":"P1","ndc":"12345-678-90","class":2,"eltaVio":{"form":"Tablet","numericSize":100}}""", Web);
            // The JSON key class maps to the Class property.
            Assert.Equal(("P1", 2, "Tablet", 100m), (product.Id, product.Class, product.EltaVio.Form, product.EltaVio.NumericSize));
            // Even from an empty object, EltaVio is not null.
            Assert.NotNull(JsonSerializer.Deserialize<Product>("{}", Web).EltaVio);
        }

        [Fact]
        public void UndefinedStatusTypeThrows()
        {
            // An undefined StatusType throws ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => Status.GetStatus((StatusType)9));
        }
    }
}
