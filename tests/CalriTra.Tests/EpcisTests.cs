/*
 * Checks EPCIS data classes in two groups. The first covers a lot's received count, its receipt
 * status and property-change notifications on its child item IDs. The second covers reading item
 * pages, product groups, events and error details from JSON and MessagePack. Id builds a child
 * item with a given product type and received flag.
 */
using System.ComponentModel;
using System.Text.Json;
using CalriTra.BRISAREL.DTO;
using CalriTra.BRISAREL.Events;
using MessagePack;
using static CalriTra.BRISAREL.DTO.UniqueNdcLotNumbers;

namespace CalriTra.Tests
{
    /// <summary>
    /// Jobs 19 and 20: lot receipt status, item id change notifications and reading EPCIS
    /// payloads from JSON and MessagePack.
    /// </summary>
    public class EpcisTests
    {
        private static EpcChildItemId Id(string productType, bool received) =>
            new EpcChildItemId { ProductType = productType, WasReceived = received };

        [Fact]
        public void CountsReceivedDrugsAndNotifiesChanges()
        {
            // Of the four IDs, only the first is a received lower-case "drug". The unreceived
            // drug, the case and the capitalised "Drug" are not counted, giving 1. With one drug
            // unreceived, the status is partial.
            var lot = new UniqueNdcLotNumbers { ItemIds = { Id("drug", true), Id("drug", false), Id("case", true), Id("Drug", true) } };
            Assert.Equal(1, lot.QuantityReceived);
            Assert.Equal(ReceiptStatus.PartiallyReceived, lot.GetReceiptStatus());

            var changed = new List<string>();
            var itemId = new EpcChildItemId();
            // Setting ItemId, EventContentId and WasReceived raises PropertyChanged with each name
            // in that order. Setting ProductType raises nothing.
            itemId.PropertyChanged += (_, e) => changed.Add(e.PropertyName);
            itemId.ItemId = "urn:epc:1";
            itemId.EventContentId = 4;
            itemId.WasReceived = true;
            itemId.ProductType = "drug";
            Assert.Equal(new[] { "ItemId", "EventContentId", "WasReceived" }, changed);
        }

        [Fact]
        public void ReceiptStatusIsFullOrNoneOnlyOverDrugs()
        {
            // Case items never affect the status. With no drugs at all, the status is
            // FullyReceived, not NotYetReceived.
            Assert.Equal(ReceiptStatus.FullyReceived, new UniqueNdcLotNumbers { ItemIds = { Id("drug", true), Id("case", false) } }.GetReceiptStatus());
            Assert.Equal(ReceiptStatus.NotYetReceived, new UniqueNdcLotNumbers { ItemIds = { Id("drug", false), Id("case", true) } }.GetReceiptStatus());
            Assert.Equal(ReceiptStatus.FullyReceived, new UniqueNdcLotNumbers { ItemIds = { Id("case", false) } }.GetReceiptStatus());
        }

        [Fact]
        public void ReadsAnItemsPage()
        {
            var json = """
                {"links":[{"rel":"self","href":"/items?page=0"}],
                 "content":[{"itemId":"urn:epc:id:sgtin:1","productCode":"00312345678906","disposition":"active",
                   "createdTime":"2026-12-01T08:00:00Z","updatedTime":"2026-12-02T08:00:00Z",
                   "extension":{"lotNumber":"L1","receiverLocation":{"owner":"o1","custodian":"c1"},"chinaLicenseCode":7},
                   "containerSize":{"size":"Case","type":"SGTIN"},
                   "children":[{"itemId":"c1","lotNumber":"L1","children":[{"itemId":"c2","productType":"drug"}]}]}],
                 "page":{"size":20,"totalElements":1,"totalPages":1,"number":0}}
                """;
            // Camel-case JSON names map onto Pascal-case properties across the links, content and
            // page sections. The created time keeps its UTC kind from the trailing Z.
            var root = JsonSerializer.Deserialize<EPCIS_Items.ItemRoot>(json);

            var content = root.Content.Single();
            Assert.Equal("/items?page=0", root.Links[0].Href);
            Assert.Equal(new DateTime(2026, 12, 1, 8, 0, 0, DateTimeKind.Utc), content.CreatedTime);
            // ReceiverLocation compares by value, so a newly built one with the same owner and
            // custodian is equal.
            Assert.Equal(new EPCIS_Items.ReceiverLocation("o1", "c1"), content.Extension.ReceiverLocation);
            // ChinaLicenseCode is held untyped, so the deserializer leaves a JsonElement, which
            // the test reads as an integer.
            Assert.Equal(7, ((JsonElement)content.Extension.ChinaLicenseCode).GetInt32());
            Assert.Equal("SGTIN", content.ContainerSize.Type);
            Assert.Equal("drug", content.Children[0].Children[0].ProductType);
            Assert.Equal(20, root.Page.Size);
        }

        [Fact]
        public void ReadsAProductGroup()
        {
            var json = """
                {"epcisContents":[{"contentID":5,"itemId":"urn:1","requestIdentifier":"7c9e6679-7425-40de-944b-e07fc1f90ae7",
                  "createdTime":"2026-12-01T08:00:00","extension":{"lotNumber":"L1","itemExpirationDate":"2027-06-30T00:00:00"},
                  "containerSize":{"size":"Pallet","type":"SSCC"},
                  "children":[{"ID":1,"itemId":"c1","wasReceived":true,"disaggregated":true,"children":[{"ID":2,"parentID":1}]}]}]}
                """;
            // The product group reads a GUID request identifier and dates with no time zone. The
            // innermost child comes back with an empty Children list, not null. The absent updated
            // time stays DateTime.MinValue.
            var content = JsonSerializer.Deserialize<EPCIS_Items_ProductGroup_DataLayer>(json).EpcisContents.Single();

            Assert.Equal(Guid.Parse("7c9e6679-7425-40de-944b-e07fc1f90ae7"), content.RequestIdentifier);
            Assert.Equal(new DateTime(2027, 6, 30), content.Extension.ItemExpirationDate);
            Assert.Equal("Pallet", content.ContainerSize.size);
            Assert.True(content.Children[0].WasReceived && content.Children[0].Disaggregated);
            Assert.Equal(1, content.Children[0].Children[0].ParentID);
            Assert.Empty(content.Children[0].Children[0].Children);
            Assert.Equal(DateTime.MinValue, content.UpdatedTime);
        }

        [Fact]
        public void NullDateFailsToRead()
        {
            // A null createdTime raises JsonException, because the date property is a non-nullable
            // DateTime.
            Assert.Throws<JsonException>(() =>
                JsonSerializer.Deserialize<EPCIS_Items_ProductGroup_DataLayer>("""{"epcisContents":[{"createdTime":null}]}"""));
        }

        [Fact]
        public void ReadsEventsAndRoundTripsThemThroughMessagePack()
        {
            var json = """
                {"eventContents":[{"eventContentId":11,"eventId":3,"eventTime":"2026-12-01T08:00:00Z","eventType":"ObjectEvent",
                  "extension":{"extensionID":4,"sourceList":[{"type":"owning_party","source":"urn:src"}],"ilmd":{"lotNumber":"L1"}},
                  "bizTransactions":[{"bizTransactionID":8,"bizTransaction":"PO-1","type":"po"}],
                  "epcList":["urn:a"],"items":[{"ID":1,"itemId":"urn:a","Disaggregated":true,"children":[{"ID":2,"parentID":1,"ndc":"12345-678-90"}]}],
                  "orderId":"7c9e6679-7425-40de-944b-e07fc1f90ae7"}]}
                """;
            var events = JsonSerializer.Deserialize<EPCIS_Events_DataLayer>(json);
            // The same checks run on the object read from JSON and on its MessagePack round-trip
            // copy. Both paths must carry every asserted field, including the GUID order ID and
            // the nested item's NDC.
            var copy = MessagePackSerializer.Deserialize<EPCIS_Events_DataLayer>(MessagePackSerializer.Serialize(events));

            foreach (var content in new[] { events.EventContents.Single(), copy.EventContents.Single() })
            {
                // Event IDs are 64-bit, and the JSON key eventContentId fills the EventContentID
                // property.
                Assert.Equal((11L, 3L, "ObjectEvent"), (content.EventContentID, content.EventId, content.EventType));
                Assert.Equal(new DateTime(2026, 12, 1, 8, 0, 0, DateTimeKind.Utc), content.EventTime);
                Assert.Equal("urn:src", content.Extension.SourceList[0].Source);
                Assert.Equal("L1", content.Extension.Ilmd.LotNumber);
                // The JSON key bizTransaction lands on a property named Transaction, and the
                // capitalised Disaggregated key still sets the flag.
                Assert.Equal("PO-1", content.BizTransactions[0].Transaction);
                Assert.True(content.Items[0].Disaggregated);
                Assert.Equal("12345-678-90", content.Items[0].Children[0].NDC);
                Assert.Equal(Guid.Parse("7c9e6679-7425-40de-944b-e07fc1f90ae7"), content.OrderId);
                // Children is absent from the event JSON and stays null, unlike the empty child
                // lists in the product group.
                Assert.Null(content.Children);
            }
        }

        [Fact]
        public void ReadsErrorDetails()
        {
            var error = JsonSerializer.Deserialize<EPCIS_Events_ErrorDetails>(
                """{"errorDetails":{"errorCode":404,"errorType":"NotFound","reason":"No such event"}}""").Error;
            // The error fields are wrapped in errorDetails and read into Error. An empty object
            // leaves Error null.
            Assert.Equal((404, "NotFound", "No such event"), (error.Code, error.Type, error.Reason));
            Assert.Null(JsonSerializer.Deserialize<EPCIS_Events_ErrorDetails>("{}").Error);
        }
    }
}
