/*
 * Describes EPCIS event records as plain data that can be written as JSON through System.Text.Json
 * and as MessagePack. Each property carries the same string name under both attributes, so the two
 * wire forms line up and renaming one key changes both formats. EPCIS_Events_DataLayer wraps a
 * list of Content records. Each Content holds the common event header, fields used by object,
 * aggregation, transaction and transformation events, and joined order and shipping details.
 * Nested types supply the parts: Extension with its Sources, Destinations and IlmdData,
 * BusinessTransaction entries, EpcItemDetail, and EpcChildData, which nests recursively to form an
 * item hierarchy; none of them hold logic or shared state.
 */
using MessagePack;
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace CalriTra.BRISAREL.DTO
{
    /// <summary>
    /// String keys in the Key attributes make MessagePack write each object as a map keyed by name
    /// rather than as an array by position, so member order can change freely but the key strings
    /// must stay fixed.
    /// </summary>
    [MessagePackObject()]
    public class EPCIS_Events_DataLayer
    {
        /// <summary>
        /// Null, not empty, when the payload lacks eventContents, so callers must check before
        /// iterating.
        /// </summary>
        [Key("eventContents")]
        [JsonPropertyName("eventContents")]
        public List<Content> EventContents { get; set; }
        /// <summary>
        /// One flat type serves every event type, so fields belonging to other event kinds are
        /// simply left at their default values when the payload does not carry them.
        /// </summary>
        [MessagePackObject()]
        public class Content
        {
            /// <summary>
            /// The long ids default to 0 when their keys are missing, so 0 cannot be told apart
            /// from an absent id.
            /// </summary>
            [Key("eventContentId")]
            [JsonPropertyName("eventContentId")]
            public long EventContentID { get; set; }
            [Key("eventId")]
            [JsonPropertyName("eventId")]
            public long EventId { get; set; }
            [Key("eventExtId")]
            [JsonPropertyName("eventExtId")]
            public string EventExtId { get; set; }
            /// <summary>
            /// Nullable, so a missing eventTime stays null instead of becoming DateTime.MinValue;
            /// the offset is kept separately as a string and nothing here applies it to this value.
            /// </summary>
            [Key("eventTime")]
            [JsonPropertyName("eventTime")]
            public DateTime? EventTime { get; set; }
            [Key("eventTimeZoneOffset")]
            [JsonPropertyName("eventTimeZoneOffset")]
            public string EventTimeZoneOffset { get; set; }
            /// <summary>
            /// ProcessedTime and UpdatedTime are nullable for the same reason, unlike CreatedDate
            /// at the end of this class.
            /// </summary>
            [Key("processedTime")]
            [JsonPropertyName("processedTime")]
            public DateTime? ProcessedTime { get; set; }
            [Key("updatedTime")]
            [JsonPropertyName("updatedTime")]
            public DateTime? UpdatedTime { get; set; }
            [Key("eventType")]
            [JsonPropertyName("eventType")]
            public string EventType { get; set; }
            [Key("eventStatus")]
            [JsonPropertyName("eventStatus")]
            public string EventStatus { get; set; }
            /// <summary>
            /// May be null, so code reading SourceList, DestinationList or Ilmd has to check
            /// Extension first.
            /// </summary>
            [Key("extension")]
            [JsonPropertyName("extension")]
            public Extension Extension { get; set; }
            // ObjectEvent;
            [Key("bizStep")]
            [JsonPropertyName("bizStep")]
            public string BizStep { get; set; }
            [Key("disposition")]
            [JsonPropertyName("disposition")]
            public string Disposition { get; set; }
            [Key("readPoint")]
            [JsonPropertyName("readPoint")]
            public string ReadPoint { get; set; }
            [Key("bizLocation")]
            [JsonPropertyName("bizLocation")]
            public string BizLocation { get; set; }
            /// <summary>
            /// Each entry pairs a transaction identifier with its type; the list is null when the
            /// key is absent.
            /// </summary>
            [Key("bizTransactions")]
            [JsonPropertyName("bizTransactions")]
            public List<BusinessTransaction> BizTransactions { get; set; }
            // Aggregation Event
            [Key("parentEpc")]
            [JsonPropertyName("parentEpc")]
            public string ParentEpc { get; set; }
            /// <summary>
            /// EpcList holds bare EPC strings, while Items and Children hold full EpcChildData
            /// records that can nest further children.
            /// </summary>
            [Key("epcList")]
            [JsonPropertyName("epcList")]
            public List<string> EpcList { get; set; }
            [Key("items")]
            [JsonPropertyName("items")]
            public List<EpcChildData> Items { get; set; }
            // TransactionEvent
            [Key("epcQtyDetails")]
            [JsonPropertyName("epcQtyDetails")]
            public List<object> EpcQtyDetails { get; set; }
            // TransformationEvent
            [Key("epcItemDetails")]
            [JsonPropertyName("epcItemDetails")]
            public EpcItemDetail EpcItemDetails { get; set; }
            [Key("epcLogisticType")]
            [JsonPropertyName("epcLogisticType")]
            public string EpcLogisticType { get; set; }
            #region Parent EPC Fields
            /// <summary>
            /// Declared as object, so its shape is not fixed. System.Text.Json reads it as a
            /// JsonElement and MessagePack as primitives, arrays or dictionaries, so callers must
            /// inspect the runtime type before use. The same holds for EventSummary, InferredEpc
            /// and ActualEpc.
            /// </summary>
            [Key("parentEpcLogisticType")]
            [JsonPropertyName("parentEpcLogisticType")]
            public object ParentEpcLogisticType { get; set; }
            // Aggregation Event
            [Key("eventSummary")]
            [JsonPropertyName("eventSummary")]
            public object EventSummary { get; set; }
            #region EPCPath Fields
            // EPCPath
            [Key("inferredEpc")]
            [JsonPropertyName("inferredEpc")]
            public object InferredEpc { get; set; }
            [Key("actualEpc")]
            [JsonPropertyName("actualEpc")]
            public object ActualEpc { get; set; }
            #endregion

            #endregion
            #region Temporary Props
            /// <summary>
            /// Uses the same recursive EpcChildData type as Items, so one Content can carry a full
            /// nested item tree.
            /// </summary>
            [Key("children")]
            [JsonPropertyName("children")]
            public List<EpcChildData> Children { get; set; }


            #endregion
            #region Secondary Tables
            /// <summary>
            /// Guid fields fall back to Guid.Empty when the key is absent, and a JSON value that is
            /// not a valid Guid string makes System.Text.Json deserialization fail.
            /// </summary>
            [Key("orderId")]
            [JsonPropertyName("orderId")]
            public Guid OrderId { get; set; }
            [Key("statusId")]
            [JsonPropertyName("statusId")]
            public Guid StatusId { get; set; }
            [Key("statusDescription")]
            [JsonPropertyName("statusDescription")]
            public string StatusDescription { get; set; }
            [Key("customerPO")]
            [JsonPropertyName("customerPO")]
            public string CustomerPO { get; set; }
            // Ship From Entities & Locations Extension Info
            [Key("shipFromEntityId")]
            [JsonPropertyName("shipFromEntityId")]
            public Guid ShipFromEntityId { get; set; }
            /// <summary>
            /// Name and code accompany ShipFromEntityId. The location fields after them and the
            /// ShipTo fields below follow the same id, name, code pattern, six fields per side.
            /// </summary>
            [Key("shipFromEntityName")]
            [JsonPropertyName("shipFromEntityName")]
            public string ShipFromEntityName { get; set; }
            [Key("shipFromEntityCode")]
            [JsonPropertyName("shipFromEntityCode")]
            public string ShipFromEntityCode { get; set; }
            [Key("shipFromLocationId")]
            [JsonPropertyName("shipFromLocationId")]
            public Guid ShipFromLocationId { get; set; }
            [Key("shipFromLocationName")]
            [JsonPropertyName("shipFromLocationName")]
            public string ShipFromLocationName { get; set; }
            [Key("shipFromLocationCode")]
            [JsonPropertyName("shipFromLocationCode")]
            public string ShipFromLocationCode { get; set; }
            // Ship To Entities & Locations Extension Info
            [Key("shipToEntityId")]
            [JsonPropertyName("shipToEntityId")]
            public Guid ShipToEntityId { get; set; }
            [Key("shipToEntityName")]
            [JsonPropertyName("shipToEntityName")]
            public string ShipToEntityName { get; set; }
            [Key("shipToEntityCode")]
            [JsonPropertyName("shipToEntityCode")]
            public string ShipToEntityCode { get; set; }
            [Key("shipToLocationId")]
            [JsonPropertyName("shipToLocationId")]
            public Guid ShipToLocationId { get; set; }
            [Key("shipToLocationName")]
            [JsonPropertyName("shipToLocationName")]
            public string ShipToLocationName { get; set; }
            [Key("shipToLocationCode")]
            [JsonPropertyName("shipToLocationCode")]
            public string ShipToLocationCode { get; set; }
            #endregion
            /// <summary>
            /// Non-nullable, so a missing createdDate becomes DateTime.MinValue rather than null,
            /// unlike the nullable event timestamps above.
            /// </summary>
            [Key("createdDate")]
            [JsonPropertyName("createdDate")]
            public DateTime CreatedDate { get; set; }
        }
        /// <summary>
        /// A lighter EPC shape. BizStep and Children are object-typed here, so nested children
        /// arrive untyped, unlike EpcChildData where Children is a typed recursive list.
        /// </summary>
        [MessagePackObject()]
        public class Epc
        {
            [Key("itemId")]
            [JsonPropertyName("itemId")]
            public string ItemId { get; set; }
            [Key("itemIdPrefix")]
            [JsonPropertyName("itemIdPrefix")]
            public string ItemIdPrefix { get; set; }
            [Key("lotNumber")]
            [JsonPropertyName("lotNumber")]
            public string LotNumber { get; set; }
            /// <summary>
            /// Expiration dates are strings throughout this file, so no date parsing happens on
            /// deserialization and any format passes through as given.
            /// </summary>
            [Key("itemExpirationDate")]
            [JsonPropertyName("itemExpirationDate")]
            public string ItemExpirationDate { get; set; }
            [Key("itemProductCode")]
            [JsonPropertyName("itemProductCode")]
            public string ItemProductCode { get; set; }
            [Key("itemType")]
            [JsonPropertyName("itemType")]
            public string ItemType { get; set; }
            [Key("itemDisposition")]
            [JsonPropertyName("itemDisposition")]
            public string ItemDisposition { get; set; }
            [Key("productType")]
            [JsonPropertyName("productType")]
            public string ProductType { get; set; }
            [Key("bizStep")]
            [JsonPropertyName("bizStep")]
            public object BizStep { get; set; }
            [Key("children")]
            [JsonPropertyName("children")]
            public object Children { get; set; }
        }
        /// <summary>
        /// Children holds nested nodes of the same type, so the tree can be arbitrarily deep and
        /// both serializers recurse once per level. Nothing here checks that the ID and ParentID
        /// values agree with that nesting.
        /// </summary>
        [MessagePackObject()]
        public class EpcChildData
        {
            [Key("ID")]
            [JsonPropertyName("ID")]
            public long ID { get; set; }
            [Key("parentID")]
            [JsonPropertyName("parentID")]
            public long ParentID { get; set; }
            [Key("eventContentId")]
            [JsonPropertyName("eventContentId")]
            public long EventContentID { get; set; }
            [Key("itemId")]
            [JsonPropertyName("itemId")]
            public string ItemId { get; set; }
            [Key("itemIdPrefix")]
            [JsonPropertyName("itemIdPrefix")]
            public string ItemIdPrefix { get; set; }
            [Key("lotNumber")]
            [JsonPropertyName("lotNumber")]
            public string LotNumber { get; set; }
            [Key("itemExpirationDate")]
            [JsonPropertyName("itemExpirationDate")]
            public string ItemExpirationDate { get; set; }
            [Key("itemProductCode")]
            [JsonPropertyName("itemProductCode")]
            public string ItemProductCode { get; set; }
            [Key("itemType")]
            [JsonPropertyName("itemType")]
            public string ItemType { get; set; }
            [Key("itemDisposition")]
            [JsonPropertyName("itemDisposition")]
            public string ItemDisposition { get; set; }
            [Key("productType")]
            [JsonPropertyName("productType")]
            public string ProductType { get; set; }
            [Key("bizStep")]
            [JsonPropertyName("bizStep")]
            public string BizStep { get; set; }
            /// <summary>
            /// Null when the key is absent, so a leaf can show up with either null or an empty
            /// list; code walking the tree has to handle both.
            /// </summary>
            [Key("children")]
            [JsonPropertyName("children")]
            public List<EpcChildData> Children { get; set; }
            #region VI-2083 ChildItems Merged 
            /// <summary>
            /// The received, shipped and group flags are plain bools that default to false, so an
            /// absent flag reads the same as an explicit false.
            /// </summary>
            [Key("wasReceived")]
            [JsonPropertyName("wasReceived")]
            public bool WasReceived { get; set; }
            [Key("wasShipped")]
            [JsonPropertyName("wasShipped")]
            public bool WasShipped { get; set; }
            /// <summary>
            /// The key is spelled with a capital D in both attributes. System.Text.Json matches
            /// names case-sensitively by default, so a payload using lowercase disaggregated would
            /// leave this false.
            /// </summary>
            [Key("Disaggregated")]
            [JsonPropertyName("Disaggregated")]
            public bool Disaggregated { get; set; }   // Disaggregate info used for Disaggregate by Inner But Outer Never Seen by WH or Not
            [Key("anyCaseReceivedFromItemIdGroup")]
            [JsonPropertyName("anyCaseReceivedFromItemIdGroup")]
            public bool AnyCaseReceivedFromItemIdGroup { get; set; }
            [Key("partiallyReceived")]
            [JsonPropertyName("partiallyReceived")]
            public bool PartiallyReceived { get; set; }
            #endregion VI-2083
            [Key("ndc")]
            [JsonPropertyName("ndc")]
            public string NDC { get; set; }
        }
        /// <summary>
        /// Referenced from Content.EpcItemDetails as a single object rather than a list.
        /// ProductCodeType is object-typed and arrives untyped.
        /// </summary>
        [MessagePackObject()]
        public class EpcItemDetail
        {
            [Key("itemId")]
            [JsonPropertyName("itemId")]
            public string ItemId { get; set; }
            [Key("itemType")]
            [JsonPropertyName("itemType")]
            public string ItemType { get; set; }
            [Key("disposition")]
            [JsonPropertyName("disposition")]
            public string Disposition { get; set; }
            [Key("bizLocation")]
            [JsonPropertyName("bizLocation")]
            public string BizLocation { get; set; }
            [Key("productCode")]
            [JsonPropertyName("productCode")]
            public string ProductCode { get; set; }
            [Key("lotNumber")]
            [JsonPropertyName("lotNumber")]
            public string LotNumber { get; set; }
            [Key("itemExpirationDate")]
            [JsonPropertyName("itemExpirationDate")]
            public string ItemExpirationDate { get; set; }
            [Key("productCodeType")]
            [JsonPropertyName("productCodeType")]
            public object ProductCodeType { get; set; }
        }
        /// <summary>
        /// ExtAttrList, FirstAndLastName and QuantityList are object-typed and reach callers as a
        /// JsonElement or as MessagePack primitives, arrays or dictionaries.
        /// </summary>
        [MessagePackObject()]
        public class Extension
        {
            [Key("extensionID")]
            [JsonPropertyName("extensionID")]
            public long ExtensionID { get; set; }
            [Key("extAttrList")]
            [JsonPropertyName("extAttrList")]
            public object ExtAttrList { get; set; }
            [Key("firstAndLastName")]
            [JsonPropertyName("firstAndLastName")]
            public object FirstAndLastName { get; set; }
            /// <summary>
            /// Declared as IReadOnlyList, so callers cannot add entries through this property;
            /// changing it means assigning a whole new list through the setter.
            /// </summary>
            [Key("sourceList")]
            [JsonPropertyName("sourceList")]
            public IReadOnlyList<Sources> SourceList { get; set; }
            [Key("destinationList")]
            [JsonPropertyName("destinationList")]
            public IReadOnlyList<Destinations> DestinationList { get; set; }
            [Key("ilmd")]
            [JsonPropertyName("ilmd")]
            public IlmdData Ilmd { get; set; }
            [Key("quantityList")]
            [JsonPropertyName("quantityList")]
            public object QuantityList { get; set; }
        }
        /// <summary>
        /// Lot and expiry are strings, while manufactured date, work order and sku are object-typed
        /// and must be inspected before use.
        /// </summary>
        [MessagePackObject()]
        public class IlmdData
        {
            [Key("lotNumber")]
            [JsonPropertyName("lotNumber")]
            public string LotNumber { get; set; }
            [Key("itemExpirationDate")]
            [JsonPropertyName("itemExpirationDate")]
            public string ItemExpirationDate { get; set; }
            [Key("itemManufacturedDate")]
            [JsonPropertyName("itemManufacturedDate")]
            public object ItemManufacturedDate { get; set; }
            [Key("workOrderNumber")]
            [JsonPropertyName("workOrderNumber")]
            public object WorkOrderNumber { get; set; }
            [Key("sku")]
            [JsonPropertyName("sku")]
            public object Sku { get; set; }
        }
        /// <summary>
        /// Sources and Destinations have identical shapes with keys type and source; a Destinations
        /// entry also stores its value under the source key.
        /// </summary>
        [MessagePackObject()]
        public class Sources
        {
            [Key("type")]
            [JsonPropertyName("type")]
            public string Type { get; set; }
            [Key("source")]
            [JsonPropertyName("source")]
            public string Source { get; set; }
        }
        [MessagePackObject()]
        public class Destinations
        {
            [Key("type")]
            [JsonPropertyName("type")]
            public string Type { get; set; }
            [Key("source")]
            [JsonPropertyName("source")]
            public string Source { get; set; }
        }
        [MessagePackObject()]
        public class BusinessTransaction
        {
            [Key("bizTransactionID")]
            [JsonPropertyName("bizTransactionID")]
            public long BizTransactionID { get; set; }
            /// <summary>
            /// The C# name Transaction differs from the wire key bizTransaction, so code and
            /// payloads name this field differently.
            /// </summary>
            [Key("bizTransaction")]
            [JsonPropertyName("bizTransaction")]
            public string Transaction { get; set; }
            [Key("type")]
            [JsonPropertyName("type")]
            public string Type { get; set; }
        }
    }
}
