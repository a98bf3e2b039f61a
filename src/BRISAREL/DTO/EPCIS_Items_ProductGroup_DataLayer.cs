/*
 * Describes EPCIS item contents grouped by product, for JSON through System.Text.Json only; unlike
 * the event data layer, these types carry no MessagePack attributes.
 * EPCIS_Items_ProductGroup_DataLayer wraps a list of EpcisContent records. Each record holds
 * product and location fields, an EpcisExtension with lot, expiry and sender and receiver parties,
 * a container size, and a tree of EpcisChild nodes. The types hold no logic or shared state.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace CalriTra.BRISAREL.DTO
{
    public class EPCIS_Items_ProductGroup_DataLayer
    {
        /// <summary>
        /// Null, not empty, when the payload omits epcisContents.
        /// </summary>
        [JsonPropertyName("epcisContents")]
        public List<EpcisContent> EpcisContents { get; set; }
        #region Child Classes
        public class EpcisContent
        {
            [JsonPropertyName("contentID")]
            public long ContentID { get; set; }
            [JsonPropertyName("itemIdPrefix")]
            public string ItemIdPrefix { get; set; }
            [JsonPropertyName("itemId")]
            public string ItemId { get; set; }
            [JsonPropertyName("eventId")]
            public long EventId { get; set; }
            /// <summary>
            /// A JSON value that is not a valid Guid string fails deserialization, and an absent
            /// key leaves Guid.Empty.
            /// </summary>
            [JsonPropertyName("requestIdentifier")]
            public Guid RequestIdentifier { get; set; }
            [JsonPropertyName("productCode")]
            public string ProductCode { get; set; }
            [JsonPropertyName("productCodeType")]
            public string ProductCodeType { get; set; }
            [JsonPropertyName("disposition")]
            public string Disposition { get; set; }
            /// <summary>
            /// CreatedTime and UpdatedTime are non-nullable, so missing keys give DateTime.MinValue
            /// and a JSON null fails deserialization.
            /// </summary>
            [JsonPropertyName("createdTime")]
            public DateTime CreatedTime { get; set; }
            [JsonPropertyName("updatedTime")]
            public DateTime UpdatedTime { get; set; }
            [JsonPropertyName("itemType")]
            public string ItemType { get; set; }
            [JsonPropertyName("dosageForm")]
            public string DosageForm { get; set; }
            [JsonPropertyName("strength")]
            public string Strength { get; set; }
            [JsonPropertyName("uomLogisticType")]
            public string UomLogisticType { get; set; }
            [JsonPropertyName("bizLocation")]
            public string BizLocation { get; set; }
            [JsonPropertyName("bizStep")]
            public string BizStep { get; set; }
            [JsonPropertyName("productType")]
            public string ProductType { get; set; }
            [JsonPropertyName("extension")]
            public EpcisExtension Extension { get; set; }
            #region Child EPC Data Collection
            /// <summary>
            /// Not initialized here, so Children is null when the key is absent, unlike
            /// EpcisChild.Children, which starts as an empty list.
            /// </summary>
            [JsonPropertyName("children")]
            public List<EpcisChild> Children { get; set; }
            #endregion
            [JsonPropertyName("containerSize")]
            public EpcisContainerSize ContainerSize { get; set; }
        }
        /// <summary>
        /// Pairs a size label with an identifier type. The C# properties are lowercase, but the
        /// JSON names come from the attributes.
        /// </summary>
        public class EpcisContainerSize
        {
            //[{"size":"Case","type":"SGTIN"},{"size":"Pkg","type":"GRAI"},{"size":"Pallet","type":"SSCC"},{"size":"Carton","type":"SGTIN"},{"size":"Kit","type":"SGLN"},{"size":"Bin","type":"SGCN"}]
            [JsonPropertyName("size")]
            public string size { get; set; }
            [JsonPropertyName("type")]
            public string type { get; set; }
        }
        public class EpcisExtension
        {
            [JsonPropertyName("extensionID")]
            public long ExtensionID { get; set; }
            [JsonPropertyName("contentID")]
            public long ContentID { get; set; }
            [JsonPropertyName("lotNumber")]
            public string LotNumber { get; set; }
            /// <summary>
            /// A DateTime here, unlike the string expiry fields in the event data layer. The JSON
            /// value must be in a date format System.Text.Json accepts, or deserialization fails; a
            /// missing key gives DateTime.MinValue.
            /// </summary>
            [JsonPropertyName("itemExpirationDate")]
            public DateTime ItemExpirationDate { get; set; }
            [JsonPropertyName("receiverLocationOwner")]
            public string ReceiverLocationOwner { get; set; }
            [JsonPropertyName("receiverLocationCustodian")]
            public string ReceiverLocationCustodian { get; set; }
            [JsonPropertyName("senderLocationOwner")]
            public string SenderLocationOwner { get; set; }
            [JsonPropertyName("senderLocationCustodian")]
            public string SenderLocationCustodian { get; set; }
            [JsonPropertyName("chinaLicenseCode")]
            public string ChinaLicenseCode { get; set; }
        }
        /// <summary>
        /// One node in a nested child tree whose Children can go to any depth; the bool flags
        /// default to false when absent.
        /// </summary>
        public class EpcisChild
        {
            [JsonPropertyName("ID")]
            public long ID { get; set; }
            [JsonPropertyName("eventContentID")]
            public long EventContentID { get; set; }
            [JsonPropertyName("parentID")]
            public long ParentID { get; set; }
            [JsonPropertyName("itemIdPrefix")]
            public string ItemIdPrefix { get; set; }
            [JsonPropertyName("itemId")]
            public string ItemId { get; set; }
            [JsonPropertyName("productCode")]
            public string ProductCode { get; set; }
            [JsonPropertyName("itemType")]
            public string ItemType { get; set; }
            [JsonPropertyName("lotNumber")]
            public string LotNumber { get; set; }
            [JsonPropertyName("itemExpirationDate")]
            public DateTime ItemExpirationDate { get; set; }
            [JsonPropertyName("wasReceived")]
            public bool WasReceived { get; set; }
            [JsonPropertyName("wasShipped")]
            public bool WasShipped { get; set; }
            /// <summary>
            /// The JSON name is lowercase disaggregated, whereas EpcChildData in the event data
            /// layer uses Disaggregated. Default matching is case-sensitive, so payloads must use
            /// this exact spelling.
            /// </summary>
            [JsonPropertyName("disaggregated")]
            public bool Disaggregated { get; set; }
            #region VI-2083 Childeren Merged
            [JsonPropertyName("anyCaseReceivedFromItemIdGroup")]
            public bool AnyCaseReceivedFromItemIdGroup { get; set; }
            [JsonPropertyName("partiallyReceived")]
            public bool PartiallyReceived { get; set; }
            #endregion
            [JsonPropertyName("ndc")]
            public string NDC { get; set; }
            /// <summary>
            /// Starts as an empty list so code can add children without a null check, but a payload
            /// with an explicit children null still sets it to null.
            /// </summary>
            [JsonPropertyName("children")]
            public List<EpcisChild> Children { get; set; } = new List<EpcisChild>();
        }
        #endregion Child Classes
    }
}
